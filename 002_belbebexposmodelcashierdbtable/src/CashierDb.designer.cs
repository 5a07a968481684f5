namespace belbebex.pos.model.cashierdb.table {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Package")]
	public class Package : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _barCode;
		private System.DateTime _createat;
		private string _createby;
		private System.Nullable<int> _goodsUnitID;
		private string _goodsUnitName;
		private int _id;
		private string _imagename;
		private bool _isdeleted;
		private bool _isdirty;
		private string _isDsc;
		private string _isHere;
		private string _isOrder;
		private string _isScore;
		private bool _isshow;
		private string _isTake;
		private string _isTakeout;
		private System.Nullable<bool> _isWeigh;
		private System.DateTime _lastsyncat;
		private System.DateTime _lastupdateat;
		private string _lastupdateby;
		private string _localid;
		private string _mnemonic;
		private decimal _neworderid;
		private int _orderid;
		private string _packagecode;
		private string _packagename;
		private int _packagestatus;
		private string _parentlocalid;
		private decimal _purchaseprice;
		private decimal _saleprice;
		private decimal _shippingprice;
		private decimal _takeoutprice;
		private decimal _totalprice;
		private System.Nullable<decimal> _vipprice;
		private System.Nullable<decimal> _vipPrice2;
		private decimal _vipPrice3;
		private decimal _vipPrice4;
		private decimal _vipPrice5;
		private string _webimagename;
		private decimal _boxPrice;
		private string _isAllowChangePrice;
		private System.Nullable<int> _maxgroup;

		public Package()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barCode", Name="barCode", DbType="char(13)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime createat
		{
			get
			{
				return this._createat;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsUnitID", Name="goodsUnitId", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> goodsUnitId
		{
			get
			{
				return this._goodsUnitID;
			}
			set
			{
				if ((this._goodsUnitID != value))
				{
					this.SendPropertyChanging();
					this._goodsUnitID = value;
					this.SendPropertyChanged("goodsUnitId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsUnitName", Name="goodsUnitName", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsUnitName
		{
			get
			{
				return this._goodsUnitName;
			}
			set
			{
				if ((this._goodsUnitName != value))
				{
					this.SendPropertyChanging();
					this._goodsUnitName = value;
					this.SendPropertyChanged("goodsUnitName");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDsc", Name="isDsc", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isDsc
		{
			get
			{
				return this._isDsc;
			}
			set
			{
				if ((this._isDsc != value))
				{
					this.SendPropertyChanging();
					this._isDsc = value;
					this.SendPropertyChanged("isDsc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isHere", Name="isHere", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isHere
		{
			get
			{
				return this._isHere;
			}
			set
			{
				if ((this._isHere != value))
				{
					this.SendPropertyChanging();
					this._isHere = value;
					this.SendPropertyChanged("isHere");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOrder", Name="isOrder", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isOrder
		{
			get
			{
				return this._isOrder;
			}
			set
			{
				if ((this._isOrder != value))
				{
					this.SendPropertyChanging();
					this._isOrder = value;
					this.SendPropertyChanged("isOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isScore", Name="isScore", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isScore
		{
			get
			{
				return this._isScore;
			}
			set
			{
				if ((this._isScore != value))
				{
					this.SendPropertyChanging();
					this._isScore = value;
					this.SendPropertyChanged("isScore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isshow", Name="is_show", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isshow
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTake", Name="isTake", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isTake
		{
			get
			{
				return this._isTake;
			}
			set
			{
				if ((this._isTake != value))
				{
					this.SendPropertyChanging();
					this._isTake = value;
					this.SendPropertyChanged("isTake");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTakeout", Name="isTakeout", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isTakeout
		{
			get
			{
				return this._isTakeout;
			}
			set
			{
				if ((this._isTakeout != value))
				{
					this.SendPropertyChanging();
					this._isTakeout = value;
					this.SendPropertyChanged("isTakeout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isWeigh", Name="isWeigh", DbType="BOOL", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isWeigh
		{
			get
			{
				return this._isWeigh;
			}
			set
			{
				if ((this._isWeigh != value))
				{
					this.SendPropertyChanging();
					this._isWeigh = value;
					this.SendPropertyChanged("isWeigh");
				}
			}
		}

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
				if ((this._lastsyncat != value))
				{
					this.SendPropertyChanging();
					this._lastsyncat = value;
					this.SendPropertyChanged("lastsyncat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packagecode", Name="package_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string packagecode
		{
			get
			{
				return this._packagecode;
			}
			set
			{
				if ((this._packagecode != value))
				{
					this.SendPropertyChanging();
					this._packagecode = value;
					this.SendPropertyChanged("packagecode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packagename", Name="package_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string packagename
		{
			get
			{
				return this._packagename;
			}
			set
			{
				if ((this._packagename != value))
				{
					this.SendPropertyChanging();
					this._packagename = value;
					this.SendPropertyChanged("packagename");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packagestatus", Name="package_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int packagestatus
		{
			get
			{
				return this._packagestatus;
			}
			set
			{
				if ((this._packagestatus != value))
				{
					this.SendPropertyChanging();
					this._packagestatus = value;
					this.SendPropertyChanged("packagestatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentlocalid", Name="parent_local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string parentlocalid
		{
			get
			{
				return this._parentlocalid;
			}
			set
			{
				if ((this._parentlocalid != value))
				{
					this.SendPropertyChanging();
					this._parentlocalid = value;
					this.SendPropertyChanged("parentlocalid");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalprice", Name="total_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal totalprice
		{
			get
			{
				return this._totalprice;
			}
			set
			{
				if ((this._totalprice != value))
				{
					this.SendPropertyChanging();
					this._totalprice = value;
					this.SendPropertyChanged("totalprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipprice", Name="vip_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> vipprice
		{
			get
			{
				return this._vipprice;
			}
			set
			{
				if ((this._vipprice != value))
				{
					this.SendPropertyChanging();
					this._vipprice = value;
					this.SendPropertyChanged("vipprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice2", Name="vipPrice2", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> vipPrice2
		{
			get
			{
				return this._vipPrice2;
			}
			set
			{
				if ((this._vipPrice2 != value))
				{
					this.SendPropertyChanging();
					this._vipPrice2 = value;
					this.SendPropertyChanged("vipPrice2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice3", Name="vipPrice3", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal vipPrice3
		{
			get
			{
				return this._vipPrice3;
			}
			set
			{
				if ((this._vipPrice3 != value))
				{
					this.SendPropertyChanging();
					this._vipPrice3 = value;
					this.SendPropertyChanged("vipPrice3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice4", Name="vipPrice4", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal vipPrice4
		{
			get
			{
				return this._vipPrice4;
			}
			set
			{
				if ((this._vipPrice4 != value))
				{
					this.SendPropertyChanging();
					this._vipPrice4 = value;
					this.SendPropertyChanged("vipPrice4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice5", Name="vipPrice5", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal vipPrice5
		{
			get
			{
				return this._vipPrice5;
			}
			set
			{
				if ((this._vipPrice5 != value))
				{
					this.SendPropertyChanging();
					this._vipPrice5 = value;
					this.SendPropertyChanged("vipPrice5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_webimagename", Name="webimagename", DbType="varchar(255)", AutoSync=AutoSync.Never)]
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
				if ((this._isAllowChangePrice != value))
				{
					this.SendPropertyChanging();
					this._isAllowChangePrice = value;
					this.SendPropertyChanged("isAllowChangePrice");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxgroup", Name="max_group", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> maxgroup
		{
			get
			{
				return this._maxgroup;
			}
			set
			{
				if ((this._maxgroup != value))
				{
					this.SendPropertyChanging();
					this._maxgroup = value;
					this.SendPropertyChanged("maxgroup");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Package_Group")]
	public class PackageGroup : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private System.Nullable<System.DateTime> _created;
		private string _groupname;
		private int _id;
		private bool _isdeleted;
		private bool _ismain;
		private string _localid;
		private int _packageid;
		private string _parentlocalid;
		private int _quantityrequired;
		private System.Nullable<int> _total;
		private System.Nullable<int> _mintotal;

		public PackageGroup()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_created", Name="created", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> created
		{
			get
			{
				return this._created;
			}
			set
			{
				if ((this._created != value))
				{
					this.SendPropertyChanging();
					this._created = value;
					this.SendPropertyChanged("created");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupname", Name="group_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string groupname
		{
			get
			{
				return this._groupname;
			}
			set
			{
				if ((this._groupname != value))
				{
					this.SendPropertyChanging();
					this._groupname = value;
					this.SendPropertyChanged("groupname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ismain", Name="is_main", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool ismain
		{
			get
			{
				return this._ismain;
			}
			set
			{
				if ((this._ismain != value))
				{
					this.SendPropertyChanging();
					this._ismain = value;
					this.SendPropertyChanged("ismain");
				}
			}
		}
		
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
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int packageid
		{
			get
			{
				return this._packageid;
			}
			set
			{
				if ((this._packageid != value))
				{
					this.SendPropertyChanging();
					this._packageid = value;
					this.SendPropertyChanged("packageid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentlocalid", Name="parent_local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string parentlocalid
		{
			get
			{
				return this._parentlocalid;
			}
			set
			{
				if ((this._parentlocalid != value))
				{
					this.SendPropertyChanging();
					this._parentlocalid = value;
					this.SendPropertyChanged("parentlocalid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantityrequired", Name="quantity_required", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int quantityrequired
		{
			get
			{
				return this._quantityrequired;
			}
			set
			{
				if ((this._quantityrequired != value))
				{
					this.SendPropertyChanging();
					this._quantityrequired = value;
					this.SendPropertyChanged("quantityrequired");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", Name="total", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mintotal", Name="min_total", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> mintotal
		{
			get
			{
				return this._mintotal;
			}
			set
			{
				if ((this._mintotal != value))
				{
					this.SendPropertyChanging();
					this._mintotal = value;
					this.SendPropertyChanged("mintotal");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
