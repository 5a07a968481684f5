/*
 * Maps rows of main.Pos_PrintTagConfig to objects for LINQ to SQL. Each mapped column is a private
 * field behind a public property. Every setter first checks whether the value really changes. If
 * it does, the setter raises PropertyChanging before the write and PropertyChanged with the
 * property's name after it. A DataContext that tracks the object can then record the old state
 * before the field is overwritten.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.Pos_PrintTagConfig")]
	public class PosPrintTagConfig: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance is reused for every PropertyChanging call, so setters do not
		/// allocate. As a result, PropertyChanging listeners are not told which property is about
		/// to change; only PropertyChanged carries the name.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Both events stay null until something subscribes. The Send methods check for null before
		/// raising them.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		#region Attributes
		
		private string _autoTxt;
		
		private string _barCode;
		
		private System.Nullable<int> _heightM;
		
		private System.Nullable<bool> _isBargraph;
		
		private System.Nullable<bool> _isBold;
		
		private System.Nullable<bool> _isdeleted;
		
		private bool _isshowlblname;
		
		private System.Nullable<int> _leftDistance;
		
		private string _localid;
		
		private string _name;
		
		private string _printplanid;
		
		private System.Nullable<int> _size;
		
		private System.Nullable<int> _topDistance;
		
		private System.Nullable<int> _widthM;
		
		private System.Nullable<int> _rowCnt;

        /// <summary>
        /// A new instance starts with every nullable field null, every string null and
        /// isshowlblname false.
        /// </summary>
        public PosPrintTagConfig()
        {
        }

        #endregion

        #region All column defination
        /// <summary>
        /// Storage names the backing field, so LINQ to SQL writes loaded rows straight into
        /// _autoTxt. Loading therefore does not go through this setter or raise change events.
        /// </summary>
        [Column(Storage="_autoTxt", Name="autoTxt", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string autoTxt
		{
			get
			{
				return this._autoTxt;
			}
			set
			{
				// An assignment that leaves the value unchanged raises no events and marks nothing
				// as modified.
				if ((this._autoTxt != value))
				{
					// The changing notice must come before the write. If the two were swapped, a
					// tracker would snapshot the new value as the original and the update would be
					// lost.
					this.SendPropertyChanging();
					this._autoTxt = value;
					this.SendPropertyChanged("autoTxt");
				}
			}
		}
		
		[Column(Storage="_barCode", Name="barCode", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string barCode
		{
			get
			{
				return this._barCode;
			}
			set
			{
				if ((this._barCode != value))
				{
					this.SendPropertyChanging();
					this._barCode = value;
					this.SendPropertyChanged("barCode");
				}
			}
		}
		
		[Column(Storage="_heightM", Name="heightM", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> heightM
		{
			get
			{
				return this._heightM;
			}
			set
			{
				// The lifted != operator on nullable ints treats null and 0 as different. Setting
				// heightM from null to 0 raises both events, while null to null raises none.
				if ((this._heightM != value))
				{
					this.SendPropertyChanging();
					this._heightM = value;
					this.SendPropertyChanged("heightM");
				}
			}
		}
		
		/// <summary>
		/// The one-digit TINYINT column is read as a nullable bool, so a row can hold true, false
		/// or null.
		/// </summary>
		[Column(Storage="_isBargraph", Name="isBargraph", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isBargraph
		{
			get
			{
				return this._isBargraph;
			}
			set
			{
				if ((this._isBargraph != value))
				{
					this.SendPropertyChanging();
					this._isBargraph = value;
					this.SendPropertyChanged("isBargraph");
				}
			}
		}
		
		[Column(Storage="_isBold", Name="isBold", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isBold
		{
			get
			{
				return this._isBold;
			}
			set
			{
				if ((this._isBold != value))
				{
					this.SendPropertyChanging();
					this._isBold = value;
					this.SendPropertyChanged("isBold");
				}
			}
		}
		
		[Column(Storage="_isdeleted", Name="isdeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other flags, this column has CanBeNull=false and a plain bool property, so a
		/// null in the database cannot be represented here. The property name also differs from the
		/// column name is_show_lbl_name; queries use the property, and SQL uses the column.
		/// </summary>
		[Column(Storage="_isshowlblname", Name="is_show_lbl_name", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isshowlblname
		{
			get
			{
				return this._isshowlblname;
			}
			set
			{
				if ((this._isshowlblname != value))
				{
					this.SendPropertyChanging();
					this._isshowlblname = value;
					this.SendPropertyChanged("isshowlblname");
				}
			}
		}
		
		[Column(Storage="_leftDistance", Name="leftDistance", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> leftDistance
		{
			get
			{
				return this._leftDistance;
			}
			set
			{
				if ((this._leftDistance != value))
				{
					this.SendPropertyChanging();
					this._leftDistance = value;
					this.SendPropertyChanged("leftDistance");
				}
			}
		}
		
		/// <summary>
		/// localid is the primary key and is never generated or read back (AutoSync.Never). The
		/// caller must set it before inserting. LINQ to SQL rejects a change to the identity member
		/// of an object it already tracks.
		/// </summary>
		[Column(Storage="_localid", Name="localid", DbType="VARCHAR(255)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[Column(Storage="_name", Name="name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		/// <summary>
		/// The column is named print_plan_id and holds at most 36 characters, while the property is
		/// printplanid.
		/// </summary>
		[Column(Storage="_printplanid", Name="print_plan_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string printplanid
		{
			get
			{
				return this._printplanid;
			}
			set
			{
				if ((this._printplanid != value))
				{
					this.SendPropertyChanging();
					this._printplanid = value;
					this.SendPropertyChanged("printplanid");
				}
			}
		}
		
		[Column(Storage="_size", Name="size", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> size
		{
			get
			{
				return this._size;
			}
			set
			{
				if ((this._size != value))
				{
					this.SendPropertyChanging();
					this._size = value;
					this.SendPropertyChanged("size");
				}
			}
		}
		
		[Column(Storage="_topDistance", Name="topDistance", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> topDistance
		{
			get
			{
				return this._topDistance;
			}
			set
			{
				if ((this._topDistance != value))
				{
					this.SendPropertyChanging();
					this._topDistance = value;
					this.SendPropertyChanged("topDistance");
				}
			}
		}
		
		[Column(Storage="_widthM", Name="widthM", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> widthM
		{
			get
			{
				return this._widthM;
			}
			set
			{
				if ((this._widthM != value))
				{
					this.SendPropertyChanging();
					this._widthM = value;
					this.SendPropertyChanged("widthM");
				}
			}
		}
		
		[Column(Storage="_rowCnt", Name="rowCnt", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> rowCnt
		{
			get
			{
				return this._rowCnt;
			}
			set
			{
				if ((this._rowCnt != value))
				{
					this.SendPropertyChanging();
					this._rowCnt = value;
					this.SendPropertyChanged("rowCnt");
				}
			}
		}
		#endregion
		
		#region Change-Notification Events
		
		/// <summary>
		/// This method is protected virtual, so a subclass can replace how change-start notices are
		/// raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, PosPrintTagConfig._emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call so it carries the property name. The names passed in
		/// must match the property names exactly for bindings to react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
