/*
 * Maps one row of main.BrandV4 to a LINQ to SQL entity with code, names, parentId, state and
 * tenant and branch links. Each property writes to the field named by its Storage. When the value
 * really changes, the setter raises PropertyChanging first and PropertyChanged after. Change
 * tracking relies on that order to see the old value before it is replaced.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The key is the database-generated integer id. Two objects with the same id are treated as
	/// the same row.
	/// </summary>
	[Table(Name="main.BrandV4")]
	public class BrandV4 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// branchId is optional while tenantId is required. A brand row can exist with no branch
		/// but always carries a tenant number, defaulting to 0 if never set.
		/// </summary>
		private System.Nullable<int> _branchID;
		
		private string _code;
		
		private string _externalCode;
		
		private int _id;
		
		private bool _isDeleted;
		
		private string _memo;
		
		private string _mnemonic;
		
		private string _name;
		
		/// <summary>
		/// parentId is a non-null int. A brand with no parent therefore still reads as a number, 0
		/// by default, never as null.
		/// </summary>
		private int _parentID;
		
		private int _state;
		
		private int _tenantID;

		private string _westName;

		public BrandV4()
		{
		}
		
		[Column(Storage="_branchID", Name="branchId", DbType="integer", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<int> branchId
		{
			get
			{
				return this._branchID;
			}
			set
			{
				if ((this._branchID != value))
				{
					this.SendPropertyChanging();
					this._branchID = value;
					this.SendPropertyChanged("branchId");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares code, memo, mnemonic and name non-null. Their setters still accept
		/// null without complaint.
		/// </summary>
		[Column(Storage="_code", Name="code", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
		[Column(Storage="_externalCode", Name="externalCode", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string externalCode
		{
			get
			{
				return this._externalCode;
			}
			set
			{
				if ((this._externalCode != value))
				{
					this.SendPropertyChanging();
					this._externalCode = value;
					this.SendPropertyChanged("externalCode");
				}
			}
		}
		
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// The column lacks CanBeNull=false, yet the property is a plain bool. In memory a brand is
		/// either deleted or not, with no null state.
		/// </summary>
		[Column(Storage="_isDeleted", Name="isDeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool isDeleted
		{
			get
			{
				return this._isDeleted;
			}
			set
			{
				// Bool comparison: assigning the same flag again is a no-op and does not mark the
				// object changed.
				if ((this._isDeleted != value))
				{
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
				}
			}
		}
		
		/// <summary>
		/// Unlike Branch.memo, this memo is declared non-null, so a brand without a note would
		/// carry an empty string rather than null.
		/// </summary>
		[Column(Storage="_memo", Name="memo", DbType="VARCHAR (255)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}
		
		/// <summary>
		/// The mnemonic is declared as a fixed-width CHAR(10) column, not VARCHAR.
		/// </summary>
		[Column(Storage="_mnemonic", Name="mnemonic", DbType="CHAR(10)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string mnemonic
		{
			get
			{
				return this._mnemonic;
			}
			set
			{
				if ((this._mnemonic != value))
				{
					this.SendPropertyChanging();
					this._mnemonic = value;
					this.SendPropertyChanged("mnemonic");
				}
			}
		}
		
		[Column(Storage="_name", Name="name", DbType="VARCHAR (100)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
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
		
		[Column(Storage="_parentID", Name="parentId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public int parentId
		{
			get
			{
				return this._parentID;
			}
			set
			{
				if ((this._parentID != value))
				{
					this.SendPropertyChanging();
					this._parentID = value;
					this.SendPropertyChanged("parentId");
				}
			}
		}
		
		/// <summary>
		/// state is a non-null int with no range check here. Any int, including negatives, is
		/// stored and raises the events when it differs.
		/// </summary>
		[Column(Storage="_state", Name="state", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public int state
		{
			get
			{
				return this._state;
			}
			set
			{
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		[Column(Storage="_tenantID", Name="tenantId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public int tenantId
		{
			get
			{
				return this._tenantID;
			}
			set
			{
				if ((this._tenantID != value))
				{
					this.SendPropertyChanging();
					this._tenantID = value;
					this.SendPropertyChanged("tenantId");
				}
			}
		}
		
		/// <summary>
		/// westName is the one optional name column; name itself is declared non-null.
		/// </summary>
		[Column(Storage="_westName", Name="westName", DbType="VARCHAR (50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string westName
		{
			get
			{
				return this._westName;
			}
			set
			{
				if ((this._westName != value))
				{
					this.SendPropertyChanging();
					this._westName = value;
					this.SendPropertyChanged("westName");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is shared by all setters. It raises nothing when no handler is attached, so an
		/// object used outside a DataContext still works.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This runs after assignment, so a handler reading the property sees the stored value
		/// under the given property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
