#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The Name carries a "main." qualifier, so the generated SQL addresses the Goods table through
	/// that schema or database name, not through the bare table name. Every public property below
	/// maps to exactly one column, and that column's name can differ from the property name
	/// (barcode maps to bar_code).
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Goods")]
	public class Goods : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed on every PropertyChanging call, whichever property is
		/// changing. A handler therefore cannot learn from these arguments which member is about to
		/// change. Only PropertyChanged carries the real name.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Every field from here to _boxPrice is a Storage target. LINQ to SQL writes these fields
		/// directly when it materializes a row, and reads them when it builds an insert or update,
		/// so no events fire during a query.
		/// </summary>
		private string _barcode;
		
		private int _catid;
		
		private string _comeFrom;
		
		/// <summary>
		/// Nullable because create_at has no CanBeNull=false, so a database NULL round-trips as
		/// null rather than failing to materialize.
		/// </summary>
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private int _expirationdate;
		
		private string _goodscode;
		
		private string _goodsname;
		
		private int _goodsstatus;
		
		private int _goodstype;
		
		private int _goodsunitid;
		
		private string _goodsunitname;
		
		private System.Nullable<decimal> _goodTare;
		
		/// <summary>
		/// The integer id column is mapped but is not the key. Identity tracking, updates and
		/// deletes use localid, so two rows with the same id are still separate entities here.
		/// </summary>
		private int _id;
		
		private string _imagename;
		
		private string _isAllowChangePrice;
		
		private string _isAllowVipDiscount;
		
		private bool _ischangeprice;
		
		private bool _isdeleted;
		
		private bool _isdirty;
		
		private System.Nullable<bool> _isdsc;
		
		private bool _isforpoints;
		
		private bool _ishotgood;
		
		private bool _isnewgood;
		
		private System.Nullable<bool> _ispricetag;
		
		private System.Nullable<bool> _isshow;
		
		private System.Nullable<bool> _isstore;
		
		private bool _istakeout;
		
		private bool _istemp;
		
		/// <summary>
		/// Unlike the other dates this one is non-nullable. A new Goods therefore starts with
		/// DateTime.MinValue here, and that is what gets written if nothing sets it before an
		/// insert.
		/// </summary>
		private System.DateTime _lastsyncat;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		/// <summary>
		/// Backing field of the primary key. It starts as null, so a new instance has no identity
		/// until localid is assigned.
		/// </summary>
		private string _localid;
		
		private string _memo;
		
		/// <summary>
		/// The member price fields are non-nullable decimals and start at 0. A row inserted without
		/// setting them stores 0 rather than NULL.
		/// </summary>
		private decimal _memprice;
		
		private decimal _memprice2;
		
		private decimal _memPrice3;
		
		private decimal _memPrice4;
		
		private decimal _memPrice5;
		
		private string _mnemonic;
		
		/// <summary>
		/// Declared as decimal, while _orderid below is an int, so the two order values keep
		/// different types and must not be assumed interchangeable when copying.
		/// </summary>
		private decimal _neworderid;
		
		private int _orderid;
		
		private int _packingunitid;
		
		private string _packingunitname;
		
		private int _parentid;
		
		private decimal _pointsvalue;
		
		private int _pricetype;
		
		private decimal _purchaseprice;
		
		private decimal _saleprice;
		
		private decimal _shippingprice;
		
		private string _standardname;
		
		private int _standardorlevel;
		
		private decimal _takeoutprice;
		
		private int _toweigh;
		
		private decimal _unitrelation;
		
		private string _webimagename;
		
		private string _weighplu;
		
		private int _supplierId;
		
		private int _brandId;
		
		private decimal _saleTaxRate;
		
		private decimal _boxPrice;

		/// <summary>
		/// Leaves every field at its CLR default: strings null, numbers 0, bools false, nullables
		/// null. Columns marked CanBeNull=false that hold strings, such as mnemonic and localid,
		/// therefore have to be given values before an insert.
		/// </summary>
		public Goods()
		{
		}
		
		/// <summary>
		/// Storage names the field that LINQ to SQL reads and writes. AutoSync.Never means the
		/// value is not re-read from the database after an insert or update, so a database default
		/// or trigger result will not show up on this object until it is queried again.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barcode", Name="bar_code", DbType="CHAR(13)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string barcode
		{
			get
			{
				return this._barcode;
			}
			set
			{
				// This guard makes setting an equal value a no-op: no events fire and the tracker
				// sees no modification. For strings the comparison is by value and case-sensitive,
				// so "ABC" replacing "ABC" does nothing, but "abc" replacing "ABC" counts as a
				// change.
				if ((this._barcode != value))
				{
					// Changing must be raised while the field still holds the old value. A tracker
					// that snapshots the original on this event would otherwise capture the new
					// value and compute no difference on submit.
					this.SendPropertyChanging();
					this._barcode = value;
					this.SendPropertyChanged("barcode");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the non-nullable int. Setting catid to 0 on a fresh instance
		/// fires no events, because the field already defaults to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catid", Name="cat_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int catid
		{
			get
			{
				return this._catid;
			}
			set
			{
				if ((this._catid != value))
				{
					this.SendPropertyChanging();
					this._catid = value;
					this.SendPropertyChanged("catid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comeFrom", Name="comeFrom", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string comeFrom
		{
			get
			{
				return this._comeFrom;
			}
			set
			{
				if ((this._comeFrom != value))
				{
					this.SendPropertyChanging();
					this._comeFrom = value;
					this.SendPropertyChanged("comeFrom");
				}
			}
		}
		
		/// <summary>
		/// Maps DATETIME to Nullable&lt;DateTime&gt;, so the property can be cleared back to null,
		/// and null is then stored as a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// Lifted comparison: null versus null counts as equal, so nothing fires, while
				// null versus a date, or a date versus null, counts as a change and raises both
				// events.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Held as a plain int (DbType int). Whatever unit or encoding the number uses is decided
		/// by the code that reads and writes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expirationdate", Name="expiration_date", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int expirationdate
		{
			get
			{
				return this._expirationdate;
			}
			set
			{
				if ((this._expirationdate != value))
				{
					this.SendPropertyChanging();
					this._expirationdate = value;
					this.SendPropertyChanged("expirationdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodscode", Name="goods_code", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodscode
		{
			get
			{
				return this._goodscode;
			}
			set
			{
				if ((this._goodscode != value))
				{
					this.SendPropertyChanging();
					this._goodscode = value;
					this.SendPropertyChanged("goodscode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsname", Name="goods_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsname
		{
			get
			{
				return this._goodsname;
			}
			set
			{
				if ((this._goodsname != value))
				{
					this.SendPropertyChanging();
					this._goodsname = value;
					this.SendPropertyChanged("goodsname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsstatus", Name="goods_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int goodsstatus
		{
			get
			{
				return this._goodsstatus;
			}
			set
			{
				if ((this._goodsstatus != value))
				{
					this.SendPropertyChanging();
					this._goodsstatus = value;
					this.SendPropertyChanged("goodsstatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodstype", Name="goods_type", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int goodstype
		{
			get
			{
				return this._goodstype;
			}
			set
			{
				if ((this._goodstype != value))
				{
					this.SendPropertyChanging();
					this._goodstype = value;
					this.SendPropertyChanged("goodstype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsunitid", Name="goods_unit_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int goodsunitid
		{
			get
			{
				return this._goodsunitid;
			}
			set
			{
				if ((this._goodsunitid != value))
				{
					this.SendPropertyChanging();
					this._goodsunitid = value;
					this.SendPropertyChanged("goodsunitid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsunitname", Name="goods_unit_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsunitname
		{
			get
			{
				return this._goodsunitname;
			}
			set
			{
				if ((this._goodsunitname != value))
				{
					this.SendPropertyChanging();
					this._goodsunitname = value;
					this.SendPropertyChanged("goodsunitname");
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11,3) allows 11 significant digits, 3 of them after the point. 12345678.123 fits
		/// exactly, while a value with a fourth decimal depends on the database's rounding when
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodTare", Name="GoodTare", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> GoodTare
		{
			get
			{
				return this._goodTare;
			}
			set
			{
				if ((this._goodTare != value))
				{
					this.SendPropertyChanging();
					this._goodTare = value;
					this.SendPropertyChanged("GoodTare");
				}
			}
		}
		
		/// <summary>
		/// Declared INTEGER and non-null but without IsPrimaryKey. LINQ to SQL treats it as an
		/// ordinary column and includes whatever value it holds, including the default 0, in
		/// inserts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imagename", Name="imagename", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string imagename
		{
			get
			{
				return this._imagename;
			}
			set
			{
				if ((this._imagename != value))
				{
					this.SendPropertyChanging();
					this._imagename = value;
					this.SendPropertyChanged("imagename");
				}
			}
		}
		
		/// <summary>
		/// Although the name reads like a flag, this column is a string of up to 50 characters, so
		/// its allowed values are whatever the writers of this table agree on, not true/false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAllowChangePrice", Name="isAllowChangePrice", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isAllowChangePrice
		{
			get
			{
				return this._isAllowChangePrice;
			}
			set
			{
				// Ordinary string inequality applies here, so null and an empty string count as
				// different values: going from null to "" raises both events.
				if ((this._isAllowChangePrice != value))
				{
					this.SendPropertyChanging();
					this._isAllowChangePrice = value;
					this.SendPropertyChanged("isAllowChangePrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAllowVipDiscount", Name="isAllowVipDiscount", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isAllowVipDiscount
		{
			get
			{
				return this._isAllowVipDiscount;
			}
			set
			{
				if ((this._isAllowVipDiscount != value))
				{
					this.SendPropertyChanging();
					this._isAllowVipDiscount = value;
					this.SendPropertyChanged("isAllowVipDiscount");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable bool over TINYINT(1). The provider converts between 0/1 and false/true,
		/// and a new instance starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ischangeprice", Name="is_change_price", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool ischangeprice
		{
			get
			{
				return this._ischangeprice;
			}
			set
			{
				if ((this._ischangeprice != value))
				{
					this.SendPropertyChanging();
					this._ischangeprice = value;
					this.SendPropertyChanged("ischangeprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdirty", Name="is_dirty", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isdirty
		{
			get
			{
				return this._isdirty;
			}
			set
			{
				if ((this._isdirty != value))
				{
					this.SendPropertyChanging();
					this._isdirty = value;
					this.SendPropertyChanged("isdirty");
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;bool&gt; gives three states: true, false and null (unset). Code reading
		/// isdsc must handle null rather than treat it as false implicitly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdsc", Name="is_dsc", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isdsc
		{
			get
			{
				return this._isdsc;
			}
			set
			{
				if ((this._isdsc != value))
				{
					this.SendPropertyChanging();
					this._isdsc = value;
					this.SendPropertyChanged("isdsc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isforpoints", Name="is_for_points", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isforpoints
		{
			get
			{
				return this._isforpoints;
			}
			set
			{
				if ((this._isforpoints != value))
				{
					this.SendPropertyChanging();
					this._isforpoints = value;
					this.SendPropertyChanged("isforpoints");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ishotgood", Name="is_hot_good", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool ishotgood
		{
			get
			{
				return this._ishotgood;
			}
			set
			{
				if ((this._ishotgood != value))
				{
					this.SendPropertyChanging();
					this._ishotgood = value;
					this.SendPropertyChanged("ishotgood");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isnewgood", Name="is_new_good", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isnewgood
		{
			get
			{
				return this._isnewgood;
			}
			set
			{
				if ((this._isnewgood != value))
				{
					this.SendPropertyChanging();
					this._isnewgood = value;
					this.SendPropertyChanged("isnewgood");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispricetag", Name="is_pricetag", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> ispricetag
		{
			get
			{
				return this._ispricetag;
			}
			set
			{
				if ((this._ispricetag != value))
				{
					this.SendPropertyChanging();
					this._ispricetag = value;
					this.SendPropertyChanged("ispricetag");
				}
			}
		}
		
		/// <summary>
		/// Uses DbType BOOL where the sibling flags use TINYINT(1). Both are exposed as
		/// Nullable&lt;bool&gt;, so callers see the same three states either way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isshow", Name="is_show", DbType="BOOL", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isshow
		{
			get
			{
				return this._isshow;
			}
			set
			{
				if ((this._isshow != value))
				{
					this.SendPropertyChanging();
					this._isshow = value;
					this.SendPropertyChanged("isshow");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isstore", Name="is_store", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isstore
		{
			get
			{
				return this._isstore;
			}
			set
			{
				if ((this._isstore != value))
				{
					this.SendPropertyChanging();
					this._isstore = value;
					this.SendPropertyChanged("isstore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_istakeout", Name="is_take_out", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool istakeout
		{
			get
			{
				return this._istakeout;
			}
			set
			{
				if ((this._istakeout != value))
				{
					this.SendPropertyChanging();
					this._istakeout = value;
					this.SendPropertyChanged("istakeout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_istemp", Name="is_temp", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool istemp
		{
			get
			{
				return this._istemp;
			}
			set
			{
				if ((this._istemp != value))
				{
					this.SendPropertyChanging();
					this._istemp = value;
					this.SendPropertyChanged("istemp");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false with a non-nullable DateTime, so this column can never round-trip a
		/// NULL. A NULL in the database would fail when the row is materialized.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime lastsyncat
		{
			get
			{
				return this._lastsyncat;
			}
			set
			{
				// DateTime inequality compares only the tick count and ignores Kind. A UTC and a
				// local value with the same ticks compare equal, so switching only the Kind raises
				// no events and marks nothing modified.
				if ((this._lastsyncat != value))
				{
					this.SendPropertyChanging();
					this._lastsyncat = value;
					this.SendPropertyChanged("lastsyncat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastupdateat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// The only IsPrimaryKey column, a string of up to 36 characters. LINQ to SQL uses it for
		/// identity caching, so two queries returning the same localid yield the same tracked
		/// instance within one DataContext.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				// The setter itself allows any change. However, LINQ to SQL refuses changes to
				// identity members of an entity it is already tracking, so altering localid after
				// attach leads to an error when changes are submitted.
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Stored as DECIMAL(11,3). A value with more than three decimals, such as 9.9995, is
		/// limited by the column, not by this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memprice", Name="mem_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal memprice
		{
			get
			{
				return this._memprice;
			}
			set
			{
				// Decimal equality ignores trailing zeros: 1.5m and 1.500m compare equal, so
				// replacing one with the other fires nothing and the scale of the stored value is
				// not updated.
				if ((this._memprice != value))
				{
					this.SendPropertyChanging();
					this._memprice = value;
					this.SendPropertyChanged("memprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memprice2", Name="mem_price2", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal memprice2
		{
			get
			{
				return this._memprice2;
			}
			set
			{
				if ((this._memprice2 != value))
				{
					this.SendPropertyChanging();
					this._memprice2 = value;
					this.SendPropertyChanged("memprice2");
				}
			}
		}
		
		/// <summary>
		/// memPrice3 through memPrice5 use DbType DECIMAL with no precision or scale, unlike
		/// memprice and memprice2. Their precision therefore comes from the database's default for
		/// DECIMAL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memPrice3", Name="mem_Price3", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal memPrice3
		{
			get
			{
				return this._memPrice3;
			}
			set
			{
				if ((this._memPrice3 != value))
				{
					this.SendPropertyChanging();
					this._memPrice3 = value;
					this.SendPropertyChanged("memPrice3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memPrice4", Name="mem_Price4", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal memPrice4
		{
			get
			{
				return this._memPrice4;
			}
			set
			{
				if ((this._memPrice4 != value))
				{
					this.SendPropertyChanging();
					this._memPrice4 = value;
					this.SendPropertyChanged("memPrice4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memPrice5", Name="mem_Price5", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal memPrice5
		{
			get
			{
				return this._memPrice5;
			}
			set
			{
				if ((this._memPrice5 != value))
				{
					this.SendPropertyChanging();
					this._memPrice5 = value;
					this.SendPropertyChanged("memPrice5");
				}
			}
		}
		
		/// <summary>
		/// A CHAR(10) column marked CanBeNull=false that holds a string. The constructor leaves it
		/// null, so the value must be set before an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mnemonic", Name="mnemonic", DbType="CHAR(10)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Mapped as DECIMAL with no precision, and CanBeNull=false. A new instance therefore
		/// starts at 0m.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_neworderid", Name="new_order_id", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal neworderid
		{
			get
			{
				return this._neworderid;
			}
			set
			{
				if ((this._neworderid != value))
				{
					this.SendPropertyChanging();
					this._neworderid = value;
					this.SendPropertyChanged("neworderid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderid", Name="order_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int orderid
		{
			get
			{
				return this._orderid;
			}
			set
			{
				if ((this._orderid != value))
				{
					this.SendPropertyChanging();
					this._orderid = value;
					this.SendPropertyChanged("orderid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packingunitid", Name="packing_unit_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int packingunitid
		{
			get
			{
				return this._packingunitid;
			}
			set
			{
				if ((this._packingunitid != value))
				{
					this.SendPropertyChanging();
					this._packingunitid = value;
					this.SendPropertyChanged("packingunitid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packingunitname", Name="packing_unit_name", DbType="nvarchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string packingunitname
		{
			get
			{
				return this._packingunitname;
			}
			set
			{
				if ((this._packingunitname != value))
				{
					this.SendPropertyChanging();
					this._packingunitname = value;
					this.SendPropertyChanged("packingunitname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentid", Name="parent_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int parentid
		{
			get
			{
				return this._parentid;
			}
			set
			{
				if ((this._parentid != value))
				{
					this.SendPropertyChanging();
					this._parentid = value;
					this.SendPropertyChanged("parentid");
				}
			}
		}
		
		/// <summary>
		/// Non-null DECIMAL(11,3). Like the prices, it can hold three fractional digits, for
		/// example 12.345.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pointsvalue", Name="points_value", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal pointsvalue
		{
			get
			{
				return this._pointsvalue;
			}
			set
			{
				if ((this._pointsvalue != value))
				{
					this.SendPropertyChanging();
					this._pointsvalue = value;
					this.SendPropertyChanged("pointsvalue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pricetype", Name="price_type", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int pricetype
		{
			get
			{
				return this._pricetype;
			}
			set
			{
				if ((this._pricetype != value))
				{
					this.SendPropertyChanging();
					this._pricetype = value;
					this.SendPropertyChanged("pricetype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_purchaseprice", Name="purchase_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal purchaseprice
		{
			get
			{
				return this._purchaseprice;
			}
			set
			{
				if ((this._purchaseprice != value))
				{
					this.SendPropertyChanging();
					this._purchaseprice = value;
					this.SendPropertyChanged("purchaseprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal saleprice
		{
			get
			{
				return this._saleprice;
			}
			set
			{
				if ((this._saleprice != value))
				{
					this.SendPropertyChanging();
					this._saleprice = value;
					this.SendPropertyChanged("saleprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shippingprice", Name="shipping_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal shippingprice
		{
			get
			{
				return this._shippingprice;
			}
			set
			{
				if ((this._shippingprice != value))
				{
					this.SendPropertyChanging();
					this._shippingprice = value;
					this.SendPropertyChanged("shippingprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_standardname", Name="standard_name", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string standardname
		{
			get
			{
				return this._standardname;
			}
			set
			{
				if ((this._standardname != value))
				{
					this.SendPropertyChanging();
					this._standardname = value;
					this.SendPropertyChanged("standardname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_standardorlevel", Name="standard_or_level", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int standardorlevel
		{
			get
			{
				return this._standardorlevel;
			}
			set
			{
				if ((this._standardorlevel != value))
				{
					this.SendPropertyChanging();
					this._standardorlevel = value;
					this.SendPropertyChanged("standardorlevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeoutprice", Name="takeout_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal takeoutprice
		{
			get
			{
				return this._takeoutprice;
			}
			set
			{
				if ((this._takeoutprice != value))
				{
					this.SendPropertyChanging();
					this._takeoutprice = value;
					this.SendPropertyChanged("takeoutprice");
				}
			}
		}
		
		/// <summary>
		/// Held as an int, not a bool. Any non-zero value is a distinct state, and the mapping
		/// itself assigns no meaning to the numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_toweigh", Name="to_weigh", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int toweigh
		{
			get
			{
				return this._toweigh;
			}
			set
			{
				if ((this._toweigh != value))
				{
					this.SendPropertyChanging();
					this._toweigh = value;
					this.SendPropertyChanged("toweigh");
				}
			}
		}
		
		/// <summary>
		/// Non-null decimal(11,3) with a default of 0m. Code that divides by this value must guard
		/// against that default itself, since nothing here does.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitrelation", Name="unit_relation", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal unitrelation
		{
			get
			{
				return this._unitrelation;
			}
			set
			{
				if ((this._unitrelation != value))
				{
					this.SendPropertyChanging();
					this._unitrelation = value;
					this.SendPropertyChanged("unitrelation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_webimagename", Name="webimagename", DbType="varchar(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string webimagename
		{
			get
			{
				return this._webimagename;
			}
			set
			{
				if ((this._webimagename != value))
				{
					this.SendPropertyChanging();
					this._webimagename = value;
					this.SendPropertyChanged("webimagename");
				}
			}
		}
		
		/// <summary>
		/// DbType VARCHAR has no length here, so the column's limit comes from the database
		/// definition and not from this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_weighplu", Name="weigh_plu", DbType="VARCHAR", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string weighplu
		{
			get
			{
				return this._weighplu;
			}
			set
			{
				if ((this._weighplu != value))
				{
					this.SendPropertyChanging();
					this._weighplu = value;
					this.SendPropertyChanged("weighplu");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable int, so "no supplier" can only be expressed by a chosen number such as
		/// the default 0, never by null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierId", Name="supplierId", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int supplierId
		{
			get
			{
				return this._supplierId;
			}
			set
			{
				if ((this._supplierId != value))
				{
					this.SendPropertyChanging();
					this._supplierId = value;
					this.SendPropertyChanged("supplierId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brandId", Name="brandId", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int brandId
		{
			get
			{
				return this._brandId;
			}
			set
			{
				if ((this._brandId != value))
				{
					this.SendPropertyChanging();
					this._brandId = value;
					this.SendPropertyChanged("brandId");
				}
			}
		}
		
		/// <summary>
		/// Non-null decimal(11,3). Whether 0.13 or 13 stands for a given rate is not fixed by this
		/// mapping; it only keeps three decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleTaxRate", Name="saleTaxRate", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal saleTaxRate
		{
			get
			{
				return this._saleTaxRate;
			}
			set
			{
				if ((this._saleTaxRate != value))
				{
					this.SendPropertyChanging();
					this._saleTaxRate = value;
					this.SendPropertyChanged("saleTaxRate");
				}
			}
		}
		
		/// <summary>
		/// The last mapped column. Like the other prices it is a non-null decimal(11,3) that starts
		/// at 0m.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxPrice", Name="box_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal boxPrice
		{
			get
			{
				return this._boxPrice;
			}
			set
			{
				if ((this._boxPrice != value))
				{
					this.SendPropertyChanging();
					this._boxPrice = value;
					this.SendPropertyChanged("boxPrice");
				}
			}
		}
		
		/// <summary>
		/// Raised before a mapped field is overwritten, always with the shared empty-name
		/// arguments. A DataContext can subscribe to this to copy original values only for entities
		/// that actually change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field has changed, with the public property name. The Changing/Changed
		/// pair fires only when the setter's inequality check passes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can intercept or extend the notification. Every setter calls it
		/// before assigning, so an override still sees the old field value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the call does nothing, so a Goods used outside a DataContext
			// pays only for the null test.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed in is the public property name, for example "saleprice", not the
		/// database column name "sale_price".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh arguments object is created on every change, unlike the shared instance
				// used for PropertyChanging, because each call carries a different property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
