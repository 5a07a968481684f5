/*
 * Maps one row of the main.Branch table to an object that LINQ to SQL can load, track and write
 * back. Each column gets a private backing field, named in the Column attribute's Storage, and a
 * public property. The setter acts only when the value really changes. In that case it raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's own name. A
 * DataContext and any bound UI learn of edits only through these two events, so every write that
 * should be persisted has to go through the property rather than the field.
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
	/// The row identity for LINQ to SQL is localid, the only column marked IsPrimaryKey. The
	/// integer id is an ordinary column here, so two Branch objects with the same id but different
	/// localid are tracked as separate rows.
	/// </summary>
	[Table(Name="main.Branch")]
	public class Branch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every Branch and every property. It carries an empty property
		/// name, so PropertyChanging listeners learn that something is about to change but not
		/// what.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _address;
		
		private string _branchcode;
		
		private string _branchname;
		
		/// <summary>
		/// This is a plain int, so a Branch that has not been loaded or assigned reads 0, not null.
		/// </summary>
		private int _branchstatus;
		
		/// <summary>
		/// The nullable ints mirror columns without CanBeNull=false. For these, null means no value
		/// and is distinct from 0.
		/// </summary>
		private System.Nullable<int> _branchType;
		
		private string _business;
		
		private System.Nullable<int> _commercialType;
		
		private string _contacts;
		
		private System.DateTime _createat;
		
		private string _createby;
		
		private string _geolocation;
		
		/// <summary>
		/// This is not the key and is not marked IsDbGenerated, so whatever value the caller sets
		/// is written as is.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// This flag is held as an int backed by integer(1), unlike the bool TINYINT(1) flags
		/// below. Callers therefore test it against numbers such as 0 and 1.
		/// </summary>
		private int _isAllowNegativeStockSell;
		
		private bool _iscontrolrange;
		
		private bool _isdeleted;
		
		private bool _isManageGoods;
		
		private bool _isUseAi;
		
		private bool _isusehqgoods;
		
		private bool _isUseOrderPay;
		
		private System.DateTime _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _meituanbusiness;
		
		private string _meituantoken;
		
		private string _memo;
		
		private string _organtype;
		
		private string _phone;
		
		private System.Nullable<int> _subcode;
		
		private System.Nullable<int> _takeoutstatus;

		public Branch()
		{
		}

		/// <summary>
		/// Because Storage names the field, LINQ to SQL fills _address directly when it
		/// materializes a row. Loading from the database therefore raises no change events.
		/// AutoSync.Never means no column value is read back into the object after insert or
		/// update.
		/// </summary>
		[Column(Storage="_address", Name="address", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				// String != compares contents. Setting "A" over "A" does nothing: no events fire
				// and the row is not marked dirty. Setting "B" raises PropertyChanging, stores "B"
				// and raises PropertyChanged("address").
				if ((this._address != value))
				{
					// PropertyChanging must fire before the field changes so that a change tracker
					// can still see the old value. Swapping these two lines would hand it the new
					// value as the original.
					this.SendPropertyChanging();
					this._address = value;
					// The name passed is the C# property name, "address", not the column name. For
					// branchcode this means listeners receive "branchcode" rather than
					// "branch_code".
					this.SendPropertyChanged("address");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false declares the column non-null to the mapping, but the setter itself
		/// accepts null like any other string.
		/// </summary>
		[Column(Storage="_branchcode", Name="branch_code", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string branchcode
		{
			get
			{
				return this._branchcode;
			}
			set
			{
				if ((this._branchcode != value))
				{
					this.SendPropertyChanging();
					this._branchcode = value;
					this.SendPropertyChanged("branchcode");
				}
			}
		}
		
		[Column(Storage="_branchname", Name="branch_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string branchname
		{
			get
			{
				return this._branchname;
			}
			set
			{
				if ((this._branchname != value))
				{
					this.SendPropertyChanging();
					this._branchname = value;
					this.SendPropertyChanged("branchname");
				}
			}
		}
		
		[Column(Storage="_branchstatus", Name="branch_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public int branchstatus
		{
			get
			{
				return this._branchstatus;
			}
			set
			{
				if ((this._branchstatus != value))
				{
					this.SendPropertyChanging();
					this._branchstatus = value;
					this.SendPropertyChanged("branchstatus");
				}
			}
		}
		
		[Column(Storage="_branchType", Name="branchType", DbType="integer", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<int> branchType
		{
			get
			{
				return this._branchType;
			}
			set
			{
				// Nullable != is lifted. null against null counts as equal, so nothing is raised.
				// null against 0 counts as different, so assigning 0 to an empty branchType fires
				// both events.
				if ((this._branchType != value))
				{
					this.SendPropertyChanging();
					this._branchType = value;
					this.SendPropertyChanged("branchType");
				}
			}
		}
		
		[Column(Storage="_business", Name="business", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string business
		{
			get
			{
				return this._business;
			}
			set
			{
				if ((this._business != value))
				{
					this.SendPropertyChanging();
					this._business = value;
					this.SendPropertyChanged("business");
				}
			}
		}
		
		[Column(Storage="_commercialType", Name="commercialType", DbType="integer", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<int> commercialType
		{
			get
			{
				return this._commercialType;
			}
			set
			{
				if ((this._commercialType != value))
				{
					this.SendPropertyChanging();
					this._commercialType = value;
					this.SendPropertyChanged("commercialType");
				}
			}
		}
		
		[Column(Storage="_contacts", Name="contacts", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string contacts
		{
			get
			{
				return this._contacts;
			}
			set
			{
				if ((this._contacts != value))
				{
					this.SendPropertyChanging();
					this._contacts = value;
					this.SendPropertyChanged("contacts");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable DateTime, so an unset value is DateTime.MinValue rather than null.
		/// </summary>
		[Column(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public System.DateTime createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. The same clock reading
				// assigned as Local and then as Utc therefore raises no events.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[Column(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		[Column(Storage="_geolocation", Name="geolocation", DbType="VARCHAR(59)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string geolocation
		{
			get
			{
				return this._geolocation;
			}
			set
			{
				if ((this._geolocation != value))
				{
					this.SendPropertyChanging();
					this._geolocation = value;
					this.SendPropertyChanged("geolocation");
				}
			}
		}
		
		/// <summary>
		/// The column is declared Integer and non-null, but the getter and setter carry no key or
		/// generation behaviour. Its value is only what was loaded or assigned.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="Integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// Note the DbType "integer(1)" versus "TINYINT(1)" on the bool flags. The CLR type follows
		/// that split, int here and bool there.
		/// </summary>
		[Column(Storage="_isAllowNegativeStockSell", Name="isAllowNegativeStockSell", DbType="integer(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public int isAllowNegativeStockSell
		{
			get
			{
				return this._isAllowNegativeStockSell;
			}
			set
			{
				if ((this._isAllowNegativeStockSell != value))
				{
					this.SendPropertyChanging();
					this._isAllowNegativeStockSell = value;
					this.SendPropertyChanged("isAllowNegativeStockSell");
				}
			}
		}
		
		/// <summary>
		/// The TINYINT(1) columns map to bool, so the column's 0 and 1 appear in code as false and
		/// true.
		/// </summary>
		[Column(Storage="_iscontrolrange", Name="is_control_range", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public bool iscontrolrange
		{
			get
			{
				return this._iscontrolrange;
			}
			set
			{
				if ((this._iscontrolrange != value))
				{
					this.SendPropertyChanging();
					this._iscontrolrange = value;
					this.SendPropertyChanged("iscontrolrange");
				}
			}
		}
		
		[Column(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public bool isdeleted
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
		
		[Column(Storage="_isManageGoods", Name="isManageGoods", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public bool isManageGoods
		{
			get
			{
				return this._isManageGoods;
			}
			set
			{
				if ((this._isManageGoods != value))
				{
					this.SendPropertyChanging();
					this._isManageGoods = value;
					this.SendPropertyChanged("isManageGoods");
				}
			}
		}
		
		[Column(Storage="_isUseAi", Name="isUseAi", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public bool isUseAi
		{
			get
			{
				return this._isUseAi;
			}
			set
			{
				if ((this._isUseAi != value))
				{
					this.SendPropertyChanging();
					this._isUseAi = value;
					this.SendPropertyChanged("isUseAi");
				}
			}
		}
		
		[Column(Storage="_isusehqgoods", Name="is_use_hq_goods", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public bool isusehqgoods
		{
			get
			{
				return this._isusehqgoods;
			}
			set
			{
				if ((this._isusehqgoods != value))
				{
					this.SendPropertyChanging();
					this._isusehqgoods = value;
					this.SendPropertyChanged("isusehqgoods");
				}
			}
		}
		
		[Column(Storage="_isUseOrderPay", Name="isUseOrderPay", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public bool isUseOrderPay
		{
			get
			{
				return this._isUseOrderPay;
			}
			set
			{
				if ((this._isUseOrderPay != value))
				{
					this.SendPropertyChanging();
					this._isUseOrderPay = value;
					this.SendPropertyChanged("isUseOrderPay");
				}
			}
		}
		
		/// <summary>
		/// The column is declared TIMESTAMP, but with AutoSync.Never any value the database assigns
		/// on write is not copied back. The object keeps what was last set or loaded.
		/// </summary>
		[Column(Storage="_lastupdateat", Name="last_update_at", DbType="TIMESTAMP", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public System.DateTime lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
				if ((this._lastupdateat != value))
				{
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}
		
		[Column(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}
		
		/// <summary>
		/// This is the primary key, up to 36 characters and non-null. It is the value LINQ to SQL
		/// uses to match this object to its row.
		/// </summary>
		[Column(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				// Changing the key goes through the same notify path as any other column. Nothing
				// here stops the key being reassigned on an object that is already tracked.
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[Column(Storage="_meituanbusiness", Name="meituan_business", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string meituanbusiness
		{
			get
			{
				return this._meituanbusiness;
			}
			set
			{
				if ((this._meituanbusiness != value))
				{
					this.SendPropertyChanging();
					this._meituanbusiness = value;
					this.SendPropertyChanged("meituanbusiness");
				}
			}
		}
		
		[Column(Storage="_meituantoken", Name="meituan_token", DbType="text", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string meituantoken
		{
			get
			{
				return this._meituantoken;
			}
			set
			{
				if ((this._meituantoken != value))
				{
					this.SendPropertyChanging();
					this._meituantoken = value;
					this.SendPropertyChanged("meituantoken");
				}
			}
		}
		
		[Column(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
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
		/// A one-character fixed-width column that the mapping declares non-null.
		/// </summary>
		[Column(Storage="_organtype", Name="organtype", DbType="CHAR(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public string organtype
		{
			get
			{
				return this._organtype;
			}
			set
			{
				if ((this._organtype != value))
				{
					this.SendPropertyChanging();
					this._organtype = value;
					this.SendPropertyChanged("organtype");
				}
			}
		}
		
		[Column(Storage="_phone", Name="phone", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this.SendPropertyChanging();
					this._phone = value;
					this.SendPropertyChanged("phone");
				}
			}
		}
		
		[Column(Storage="_subcode", Name="subcode", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<int> subcode
		{
			get
			{
				return this._subcode;
			}
			set
			{
				if ((this._subcode != value))
				{
					this.SendPropertyChanging();
					this._subcode = value;
					this.SendPropertyChanged("subcode");
				}
			}
		}
		
		/// <summary>
		/// Nullable like branchType, so only a change between null and a number, or between two
		/// different numbers, raises events.
		/// </summary>
		[Column(Storage="_takeoutstatus", Name="take_out_status", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<int> takeoutstatus
		{
			get
			{
				return this._takeoutstatus;
			}
			set
			{
				if ((this._takeoutstatus != value))
				{
					this.SendPropertyChanging();
					this._takeoutstatus = value;
					this.SendPropertyChanged("takeoutstatus");
				}
			}
		}
		
		/// <summary>
		/// PropertyChanging is raised before a store and PropertyChanged after it, and only when
		/// the value actually differs.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual, so a subclass can replace or extend notification for every property at
		/// once, since all setters call it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null. This check lets setters run on an
			// untracked Branch without throwing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This is called after the field is stored, so handlers that read the property see the new
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built per call because it carries the specific property
				// name, unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
