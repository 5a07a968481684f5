/*
 * Maps one row of main.RoleRight to a LINQ to SQL entity that holds a generated integer key, a
 * char(7) code column, six nullable integer columns and a nullable role identifier. Each setter
 * skips values equal to the stored one. Otherwise it runs its Changing hook, raises
 * PropertyChanging, writes the field named as the column's Storage, raises PropertyChanged and
 * runs its Changed hook. LINQ to SQL fills the fields directly when it loads a row, so loading
 * raises no events and calls no hooks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;


namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.RoleRight")]
	public partial class RoleRight : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// This single argument object with an empty name is shared by every PropertyChanging event
		/// of every RoleRight, so no allocation happens per change.
		/// </summary>
		private static PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// _id is a plain int, so a new object starts with 0 until a value is assigned or loaded.
		/// </summary>
		private int _id;

		private string _mdlCode;

		private int? _right1;

		private int? _right2;

		private int? _right3;

		private int? _right4;

		private int? _right5;

		private int? _right6;

		private int? _roleID;

		public RoleRight()
		{
			OnCreated();
		}

		/// <summary>
		/// ID is the key and is marked as generated by the database. Because AutoSync is Never,
		/// LINQ to SQL does not copy the generated value back after an insert, so the property
		/// keeps what it held, 0 for a new object, until the row is read again.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// This is a plain int comparison, so assigning 0 to a new object compares equal
				// and raises nothing.
				if ((this._id != value))
				{
					// Hook, PropertyChanging, then the write. This order gives listeners the old
					// value before the field changes. A throw from either the hook or a handler
					// leaves the field unchanged.
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts strings of any length and does no padding. The char(7) width appears
		/// only in the mapping, so only the database enforces it.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_mdlCode", Name="MdlCode", DbType="char(7)", AutoSync = AutoSync.Never)]
		public string MdlCode
		{
			get
			{
				return this._mdlCode;
			}
			set
			{
				if ((this._mdlCode != value))
				{
					this.OnMdlCodeChanging(value);
					this.SendPropertyChanging();
					this._mdlCode = value;
					this.SendPropertyChanged("MdlCode");
					this.OnMdlCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Right1 through Right6 share one pattern. Each nullable int uses a lifted !=, so null to
		/// 0 is a change while null to null is not, and each raises its own name in
		/// PropertyChanged.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_right1", Name="Right1", DbType="int", AutoSync = AutoSync.Never)]
		public int? Right1
		{
			get
			{
				return this._right1;
			}
			set
			{
				if ((this._right1 != value))
				{
					this.OnRight1Changing(value);
					this.SendPropertyChanging();
					this._right1 = value;
					this.SendPropertyChanged("Right1");
					this.OnRight1Changed();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_right2", Name="Right2", DbType="int", AutoSync = AutoSync.Never)]
		public int? Right2
		{
			get
			{
				return this._right2;
			}
			set
			{
				if ((this._right2 != value))
				{
					this.OnRight2Changing(value);
					this.SendPropertyChanging();
					this._right2 = value;
					this.SendPropertyChanged("Right2");
					this.OnRight2Changed();
				}
			}
		}

        [DebuggerNonUserCode()]
        [Column(Storage = "_right3", Name = "Right3", DbType = "int", AutoSync = AutoSync.Never)]
        public int? Right3
        {
            get
            {
                return this._right3;
            }
            set
            {
                if ((this._right3 != value))
                {
                    this.OnRight3Changing(value);
                    this.SendPropertyChanging();
                    this._right3 = value;
                    this.SendPropertyChanged("Right3");
                    this.OnRight3Changed();
                }
            }
        }

        [DebuggerNonUserCode()]
        [Column(Storage = "_right4", Name = "Right4", DbType = "int", AutoSync = AutoSync.Never)]
        public int? Right4
        {
            get
            {
                return this._right4;
            }
            set
            {
                if ((this._right4 != value))
                {
                    this.OnRight4Changing(value);
                    this.SendPropertyChanging();
                    this._right4 = value;
                    this.SendPropertyChanged("Right4");
                    this.OnRight4Changed();
                }
            }
        }

        [DebuggerNonUserCode()]
        [Column(Storage = "_right5", Name = "Right5", DbType = "int", AutoSync = AutoSync.Never)]
        public int? Right5
        {
            get
            {
                return this._right5;
            }
            set
            {
                if ((this._right5 != value))
                {
                    this.OnRight5Changing(value);
                    this.SendPropertyChanging();
                    this._right5 = value;
                    this.SendPropertyChanged("Right5");
                    this.OnRight5Changed();
                }
            }
        }

        [DebuggerNonUserCode()]
        [Column(Storage = "_right6", Name = "Right6", DbType = "int", AutoSync = AutoSync.Never)]
        public int? Right6
        {
            get
            {
                return this._right6;
            }
            set
            {
                if ((this._right6 != value))
                {
                    this.OnRight6Changing(value);
                    this.SendPropertyChanging();
                    this._right6 = value;
                    this.SendPropertyChanged("Right6");
                    this.OnRight6Changed();
                }
            }
        }

        /// <summary>
        /// RoleID is nullable, so a row can hold no role value. The mapping declares no
        /// association, so no related object is loaded through it.
        /// </summary>
        [DebuggerNonUserCode()]
        [Column(Storage = "_roleID", Name = "RoleID", DbType = "INT", AutoSync = AutoSync.Never)]
        public int? RoleID
        {
            get
            {
                return this._roleID;
            }
            set
            {
                if ((this._roleID != value))
                {
                    this.OnRoleIDChanging(value);
                    this.SendPropertyChanging();
                    this._roleID = value;
                    this.SendPropertyChanged("RoleID");
                    this.OnRoleIDChanged();
                }
            }
        }

        /// <summary>
        /// A change tracker can subscribe to PropertyChanging to capture old values, and views can
        /// subscribe to PropertyChanged to refresh. Both are raised only from the setters.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null check means setting a property on an object with no subscribers only writes the
		/// field and calls the hooks.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, RoleRight._emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a fresh argument object carries the property name, so
		/// listeners can tell which column changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #region Extensibility
        partial void OnCreated();
		/// <summary>
		/// OnIDChanging takes a plain int, while the other value hooks take int?, matching their
		/// property types.
		/// </summary>
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnMdlCodeChanging(string value);
		partial void OnMdlCodeChanged();
		partial void OnRight1Changing(int? value);
		partial void OnRight1Changed();
		partial void OnRight2Changing(int? value);
		partial void OnRight2Changed();
		partial void OnRight3Changing(int? value);
		partial void OnRight3Changed();
		partial void OnRight4Changing(int? value);
		partial void OnRight4Changed();
		partial void OnRight5Changing(int? value);
		partial void OnRight5Changed();
		partial void OnRight6Changing(int? value);
		partial void OnRight6Changed();
		partial void OnRoleIDChanging(int? value);
		partial void OnRoleIDChanged();
        #endregion

	}
	
}
#pragma warning restore 1591
