/*
 * Maps one row of the main.Pos_Sale__Order_Detail table to a mutable object that reports its own
 * changes. Each public property is bound through a Column attribute to a private backing field, a
 * column name, a DbType and a nullability setting. Every setter takes the same path. If the new
 * value equals the stored one, nothing happens. Otherwise it raises PropertyChanging, stores the
 * value, then raises PropertyChanged with the property's name. Both events go through the two
 * protected virtual helpers at the end of the class, which share one cached empty-name argument
 * for the changing event. No property is computed from another; each field is read and written on
 * its own.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Diagnostics;
	

	/// <summary>
	/// The Table attribute ties the class to this schema-qualified table name, including the double
	/// underscore. LINQ to SQL uses that name whenever a DataContext builds queries, inserts or
	/// updates for this type, so it must match the store exactly.
	/// </summary>
	[Table(Name="main.Pos_Sale__Order_Detail")]
	public class PosSaleOrderDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object of this type and passed with every
		/// PropertyChanging event, so raising that event allocates nothing. Its property name is
		/// String.Empty, so a changing listener learns that this object is about to change but not
		/// which property.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields are named by each Column's Storage value, and LINQ to SQL reads and
		/// writes them directly. Loading a row therefore fills them without running the setters or
		/// raising any event. Renaming a field means renaming its Storage string too.
		/// </summary>
		private decimal _addprice;
		
		private string _barcode;
		
		/// <summary>
		/// Nullable fields start as null and map to columns that accept null. Non-nullable value
		/// fields such as _addprice start at 0, or at false for the two plain bool fields, until
		/// something assigns them.
		/// </summary>
		private System.Nullable<decimal> _cashierdiscount;
		
		private System.Nullable<decimal> _changedprice;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _datailname;
		
		private string _des;
		
		private string _detailLocalCode;
		
		private System.Nullable<int> _detailoldid;
		
		private decimal _discountzhengdanamount;
		
		private decimal _dscRate;
		
		private System.Nullable<long> _freegoodsid;
		
		private string _freereason;
		
		private System.Nullable<decimal> _gaijiahou;
		
		private System.Nullable<long> _goodsid;
		
		private System.Nullable<int> _guideID;
		
		/// <summary>
		/// Holds the row key; the id property below describes how the key is mapped and filled.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// _ischange, _isChangedPrice and _ischangeprice are three separate fields and columns.
		/// Setting one leaves the other two and _changedprice untouched, so any link between them
		/// lives outside this class.
		/// </summary>
		private System.Nullable<bool> _ischange;
		
		private System.Nullable<bool> _isChangedPrice;
		
		private System.Nullable<bool> _ischangeprice;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _ispackage;
		
		private System.Nullable<bool> _isprinted;
		
		private System.Nullable<bool> _isproduced;
		
		private System.Nullable<bool> _isrefund;
		
		/// <summary>
		/// Unlike the other is-prefixed fields, _isRenew is a string, matching its CHAR(1) column.
		/// It is compared as text, not as a bool.
		/// </summary>
		private string _isRenew;
		
		private System.Nullable<bool> _isserved;
		
		private System.Nullable<bool> _issupply;
		
		private System.Nullable<System.DateTime> _lastsyncat;
		
		/// <summary>
		/// _lastupdateat is the only non-nullable DateTime field. An object built with the
		/// constructor holds DateTime.MinValue here until a value is assigned.
		/// </summary>
		private System.DateTime _lastupdateat;
		
		private string _localid;
		
		private System.Nullable<long> _packageid;
		
		private System.Nullable<long> _parentpackagid;
		
		private string _parentRetailLocalID;
		
		private decimal _primeSaleprice;
		
		private int _promotionid;
		
		private System.Nullable<int> _promotiontype;
		
		private decimal _quantity;
		
		private System.Nullable<decimal> _receivedamount;
		
		private System.Nullable<decimal> _refundamount;
		
		private string _remark;
		
		private string _retailLocalID;
		
		private string _saleid;
		
		private decimal _saleprice;
		
		private decimal _salepriceactual;
		
		private System.Nullable<int> _status;
		
		private decimal _totalamount;
		
		private System.Nullable<int> _transTerminal;
		
		private System.Nullable<decimal> _vipDscPrice;
		
		private System.Nullable<decimal> _zhengdanyouhui;
		
		private System.Nullable<decimal> _zhengdanzhekou;
		
		private int _posorderrowid;
		
		private int _orderrowchanged;
		
		private System.Nullable<decimal> _dscQuantity;
		
		/// <summary>
		/// _istiweight and _isUnPayRefund are plain bools that default to false. The other flag
		/// fields are bool? and start as null, a third state distinct from false.
		/// </summary>
		private bool _istiweight;
		
		private bool _isUnPayRefund;
		
		private decimal _limitQuantity;
		
		private decimal _saleTaxRate;
		
		private string _jhtgCode;
		
		private string _jhtgWayCode;
		
		private decimal _coupndsc;
		
		private decimal _coupnSalePrice;
		
		private decimal _boxPrice;
		
		private int _changedPriceType;

		/// <summary>
		/// The constructor assigns nothing, so every field keeps its language default. No
		/// notification can reach anyone during construction, because no handler can be attached
		/// before the object exists.
		/// </summary>
		public PosSaleOrderDetail()
		{
		}
		
		/// <summary>
		/// DECIMAL(11,3) allows 11 digits, 3 of them after the point, so the largest value the
		/// column holds is 99999999.999. The C# decimal field accepts much larger values, so that
		/// limit only applies at the store. CanBeNull=false pairs the non-null column with a
		/// non-nullable decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addprice", Name="add_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal addprice
		{
			get
			{
				return this._addprice;
			}
			set
			{
				// Decimal equality ignores trailing zeros. Assigning 5.00m when 5.0m is stored
				// counts as no change: no event fires, and the stored value keeps its single
				// decimal place.
				if ((this._addprice != value))
				{
					// PropertyChanging must fire before the field is overwritten, because a
					// tracking DataContext captures the original value at that moment. If it fired
					// after the assignment, the captured original would already hold the new value
					// and the change could go unrecorded as an update.
					this.SendPropertyChanging();
					this._addprice = value;
					// The string passed must equal the public property name, here addprice, not
					// the column name add_price or the field name. Listeners that filter by name
					// rely on it, so renaming the property must also change this literal.
					this.SendPropertyChanged("addprice");
				}
			}
		}
		
		/// <summary>
		/// No CanBeNull is given, so under LINQ to SQL's default the column counts as nullable and
		/// a null barcode is written as a database null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barcode", Name="bar_code", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string barcode
		{
			get
			{
				return this._barcode;
			}
			set
			{
				// String != compares characters ordinally and is case-sensitive. Setting an equal
				// string held in a different instance raises nothing, while changing "abc" to
				// "ABC" raises both events. Changing null to an empty string also counts as a
				// change.
				if ((this._barcode != value))
				{
					this.SendPropertyChanging();
					this._barcode = value;
					this.SendPropertyChanged("barcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierdiscount", Name="cashier_discount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> cashierdiscount
		{
			get
			{
				return this._cashierdiscount;
			}
			set
			{
				// The lifted != treats two nulls as equal and null as unequal to any value. Null
				// to null raises nothing, while null to 0 raises both events, even though 0 is
				// what the non-nullable decimal fields start with.
				if ((this._cashierdiscount != value))
				{
					this.SendPropertyChanging();
					this._cashierdiscount = value;
					this.SendPropertyChanged("cashierdiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changedprice", Name="changed_price", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> changedprice
		{
			get
			{
				return this._changedprice;
			}
			set
			{
				// Setting changedprice does not touch isChangedPrice, ischangeprice, ischange or
				// Gaijiahou; each is written only through its own setter.
				if ((this._changedprice != value))
				{
					this.SendPropertyChanging();
					this._changedprice = value;
					this.SendPropertyChanged("changedprice");
				}
			}
		}
		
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
				// DateTime equality compares ticks only. Two values with the same ticks but a
				// different Kind, say Local versus Utc, count as equal, so no event fires and the
				// stored value keeps its old Kind.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		/// <summary>
		/// The property, field and column all use the spelling datail, so queries and notification
		/// listeners must use datailname exactly as written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datailname", Name="datail_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string datailname
		{
			get
			{
				return this._datailname;
			}
			set
			{
				if ((this._datailname != value))
				{
					this.SendPropertyChanging();
					this._datailname = value;
					this.SendPropertyChanged("datailname");
				}
			}
		}
		
		/// <summary>
		/// des and remark both map to 225-character text columns. The setter checks no length, so
		/// longer text is passed on to the store as it is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_des", Name="des", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string des
		{
			get
			{
				return this._des;
			}
			set
			{
				if ((this._des != value))
				{
					this.SendPropertyChanging();
					this._des = value;
					this.SendPropertyChanged("des");
				}
			}
		}
		
		/// <summary>
		/// The property name, column name and notification string are all DetailLocalCode with a
		/// capital D, while the field starts with a lowercase d.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailLocalCode", Name="DetailLocalCode", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DetailLocalCode
		{
			get
			{
				return this._detailLocalCode;
			}
			set
			{
				if ((this._detailLocalCode != value))
				{
					this.SendPropertyChanging();
					this._detailLocalCode = value;
					this.SendPropertyChanged("DetailLocalCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailoldid", Name="detail_old_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> detailoldid
		{
			get
			{
				return this._detailoldid;
			}
			set
			{
				if ((this._detailoldid != value))
				{
					this.SendPropertyChanging();
					this._detailoldid = value;
					this.SendPropertyChanged("detailoldid");
				}
			}
		}
		
		/// <summary>
		/// This non-null decimal starts at 0 on a new object, so an insert without an assignment
		/// writes 0 rather than leaving the column empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountzhengdanamount", Name="discount_zhengdan_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal discountzhengdanamount
		{
			get
			{
				return this._discountzhengdanamount;
			}
			set
			{
				if ((this._discountzhengdanamount != value))
				{
					this.SendPropertyChanging();
					this._discountzhengdanamount = value;
					this.SendPropertyChanged("discountzhengdanamount");
				}
			}
		}
		
		/// <summary>
		/// With three decimal places, a rate such as 0.85 fits the column, while a value such as
		/// 0.8575 has more digits after the point than the column's scale keeps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscRate", Name="DscRate", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal DscRate
		{
			get
			{
				return this._dscRate;
			}
			set
			{
				if ((this._dscRate != value))
				{
					this.SendPropertyChanging();
					this._dscRate = value;
					this.SendPropertyChanged("DscRate");
				}
			}
		}
		
		/// <summary>
		/// Columns declared with DbType long map to Nullable&lt;long&gt;; goodsid, packageid and
		/// parentpackagid follow the same pattern, so each can be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freegoodsid", Name="freegoodsid", DbType="long", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> freegoodsid
		{
			get
			{
				return this._freegoodsid;
			}
			set
			{
				if ((this._freegoodsid != value))
				{
					this.SendPropertyChanging();
					this._freegoodsid = value;
					this.SendPropertyChanged("freegoodsid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freereason", Name="free_reason", DbType="VARCHAR2(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string freereason
		{
			get
			{
				return this._freereason;
			}
			set
			{
				if ((this._freereason != value))
				{
					this.SendPropertyChanging();
					this._freereason = value;
					this.SendPropertyChanged("freereason");
				}
			}
		}
		
		/// <summary>
		/// Gaijiahou is a nullable DECIMAL(11, 3) column whose name, field and notification string
		/// all use the same spelling apart from the field's lowercase g.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gaijiahou", Name="Gaijiahou", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Gaijiahou
		{
			get
			{
				return this._gaijiahou;
			}
			set
			{
				if ((this._gaijiahou != value))
				{
					this.SendPropertyChanging();
					this._gaijiahou = value;
					this.SendPropertyChanged("Gaijiahou");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="long", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> goodsid
		{
			get
			{
				return this._goodsid;
			}
			set
			{
				if ((this._goodsid != value))
				{
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}
		
		/// <summary>
		/// The property is guideId, the field _guideID and the column guide_Id. The event carries
		/// the property spelling guideId, so code matching on the field or column spelling will not
		/// see it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> guideId
		{
			get
			{
				return this._guideID;
			}
			set
			{
				if ((this._guideID != value))
				{
					this.SendPropertyChanging();
					this._guideID = value;
					this.SendPropertyChanged("guideId");
				}
			}
		}
		
		/// <summary>
		/// IsPrimaryKey makes this the identity LINQ to SQL uses to track and update the row, and
		/// IsDbGenerated means the store assigns it on insert. With AutoSync.Never, the DataContext
		/// does not copy the generated value back after SubmitChanges. A new object therefore keeps
		/// its prior value, 0 for a fresh instance, until the row is loaded again.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
					// Setting id raises the same two events as any other column; nothing in this
					// setter treats a key change differently from an ordinary field change.
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ischange", Name="is_change", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> ischange
		{
			get
			{
				return this._ischange;
			}
			set
			{
				if ((this._ischange != value))
				{
					this.SendPropertyChanging();
					this._ischange = value;
					this.SendPropertyChanged("ischange");
				}
			}
		}
		
		/// <summary>
		/// isChangedPrice uses DbType BOOL, while the neighbouring flags use TINYINT(1). All of
		/// them are bool? on the C# side and compare the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isChangedPrice", Name="is_Changed_Price", DbType="BOOL", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isChangedPrice
		{
			get
			{
				return this._isChangedPrice;
			}
			set
			{
				if ((this._isChangedPrice != value))
				{
					this.SendPropertyChanging();
					this._isChangedPrice = value;
					this.SendPropertyChanged("isChangedPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ischangeprice", Name="is_change_price", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> ischangeprice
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
		
		/// <summary>
		/// Each flag setter compares bool? values with lifted !=. Going from null to false
		/// therefore raises both events, while false to false raises none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isfreeofcharge
		{
			get
			{
				return this._isfreeofcharge;
			}
			set
			{
				if ((this._isfreeofcharge != value))
				{
					this.SendPropertyChanging();
					this._isfreeofcharge = value;
					this.SendPropertyChanged("isfreeofcharge");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> ispackage
		{
			get
			{
				return this._ispackage;
			}
			set
			{
				if ((this._ispackage != value))
				{
					this.SendPropertyChanging();
					this._ispackage = value;
					this.SendPropertyChanged("ispackage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isprinted", Name="is_printed", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isprinted
		{
			get
			{
				return this._isprinted;
			}
			set
			{
				if ((this._isprinted != value))
				{
					this.SendPropertyChanging();
					this._isprinted = value;
					this.SendPropertyChanged("isprinted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isproduced", Name="is_produced", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isproduced
		{
			get
			{
				return this._isproduced;
			}
			set
			{
				if ((this._isproduced != value))
				{
					this.SendPropertyChanging();
					this._isproduced = value;
					this.SendPropertyChanged("isproduced");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isrefund
		{
			get
			{
				return this._isrefund;
			}
			set
			{
				if ((this._isrefund != value))
				{
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
				}
			}
		}
		
		/// <summary>
		/// The setter accepts any string, including empty text or more than one character. The
		/// CHAR(1) width is only a property of the column, not something checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRenew", Name="isRenew", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isRenew
		{
			get
			{
				return this._isRenew;
			}
			set
			{
				if ((this._isRenew != value))
				{
					this.SendPropertyChanging();
					this._isRenew = value;
					this.SendPropertyChanged("isRenew");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isserved", Name="is_served", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isserved
		{
			get
			{
				return this._isserved;
			}
			set
			{
				if ((this._isserved != value))
				{
					this.SendPropertyChanging();
					this._isserved = value;
					this.SendPropertyChanged("isserved");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issupply", Name="is_supply", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> issupply
		{
			get
			{
				return this._issupply;
			}
			set
			{
				if ((this._issupply != value))
				{
					this.SendPropertyChanging();
					this._issupply = value;
					this.SendPropertyChanged("issupply");
				}
			}
		}
		
		/// <summary>
		/// lastsyncat and createat can be null, while lastupdateat cannot. A fresh object has no
		/// sync or create time, but it does have a non-null update time of DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastsyncat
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
		
		/// <summary>
		/// CanBeNull=false matches the non-nullable DateTime type, so every stored row carries a
		/// value in last_update_at. Nothing in the class sets it automatically when other
		/// properties change.
		/// </summary>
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
		
		/// <summary>
		/// localid is a free text column of up to 36 characters; nothing in the class fills it or
		/// checks its format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="long", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> packageid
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
		
		/// <summary>
		/// The property, field and column keep the spelling packag. Queries must refer to
		/// parentpackagid exactly as written here, not to packageid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentpackagid", Name="parent_packag_id", DbType="long", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> parentpackagid
		{
			get
			{
				return this._parentpackagid;
			}
			set
			{
				if ((this._parentpackagid != value))
				{
					this.SendPropertyChanging();
					this._parentpackagid = value;
					this.SendPropertyChanged("parentpackagid");
				}
			}
		}
		
		/// <summary>
		/// The property uses Id while the field uses ID. ParentRetailLocalId maps to a 50-character
		/// column, while RetailLocalId below maps to a 225-character one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentRetailLocalID", Name="ParentRetailLocalId", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ParentRetailLocalId
		{
			get
			{
				return this._parentRetailLocalID;
			}
			set
			{
				if ((this._parentRetailLocalID != value))
				{
					this.SendPropertyChanging();
					this._parentRetailLocalID = value;
					this.SendPropertyChanged("ParentRetailLocalId");
				}
			}
		}
		
		/// <summary>
		/// primeSaleprice, saleprice and salepriceactual are three independent non-null decimal
		/// columns; setting one never recalculates another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primeSaleprice", Name="primeSaleprice", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal primeSaleprice
		{
			get
			{
				return this._primeSaleprice;
			}
			set
			{
				if ((this._primeSaleprice != value))
				{
					this.SendPropertyChanging();
					this._primeSaleprice = value;
					this.SendPropertyChanged("primeSaleprice");
				}
			}
		}
		
		/// <summary>
		/// promotionid is a non-nullable int, so a row with no promotion can only carry an int
		/// value, starting at 0. promotiontype, below it, can hold null instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int promotionid
		{
			get
			{
				return this._promotionid;
			}
			set
			{
				if ((this._promotionid != value))
				{
					this.SendPropertyChanging();
					this._promotionid = value;
					this.SendPropertyChanged("promotionid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotiontype", Name="promotion_type", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> promotiontype
		{
			get
			{
				return this._promotiontype;
			}
			set
			{
				if ((this._promotiontype != value))
				{
					this.SendPropertyChanging();
					this._promotiontype = value;
					this.SendPropertyChanged("promotiontype");
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11,3) lets the quantity carry up to three decimal places, for example 1.250, so
		/// quantities need not be whole numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal quantity
		{
			get
			{
				return this._quantity;
			}
			set
			{
				if ((this._quantity != value))
				{
					this.SendPropertyChanging();
					this._quantity = value;
					this.SendPropertyChanged("quantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> receivedamount
		{
			get
			{
				return this._receivedamount;
			}
			set
			{
				if ((this._receivedamount != value))
				{
					this.SendPropertyChanging();
					this._receivedamount = value;
					this.SendPropertyChanged("receivedamount");
				}
			}
		}
		
		/// <summary>
		/// refund_amount is declared as plain DECIMAL with no precision or scale, unlike
		/// received_amount just above, which uses DECIMAL(11, 3).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_refundamount", Name="refund_amount", DbType="DECIMAL", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> refundamount
		{
			get
			{
				return this._refundamount;
			}
			set
			{
				if ((this._refundamount != value))
				{
					this.SendPropertyChanging();
					this._refundamount = value;
					this.SendPropertyChanged("refundamount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string remark
		{
			get
			{
				return this._remark;
			}
			set
			{
				if ((this._remark != value))
				{
					this.SendPropertyChanging();
					this._remark = value;
					this.SendPropertyChanged("remark");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retailLocalID", Name="RetailLocalId", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string RetailLocalId
		{
			get
			{
				return this._retailLocalID;
			}
			set
			{
				if ((this._retailLocalID != value))
				{
					this.SendPropertyChanging();
					this._retailLocalID = value;
					this.SendPropertyChanged("RetailLocalId");
				}
			}
		}
		
		/// <summary>
		/// saleid is a string column mapped with CanBeNull=false; jhtgCode and jhtgWayCode are the
		/// only other string columns here mapped that way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleid", Name="sale_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string saleid
		{
			get
			{
				return this._saleid;
			}
			set
			{
				if ((this._saleid != value))
				{
					this.SendPropertyChanging();
					this._saleid = value;
					this.SendPropertyChanged("saleid");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salepriceactual", Name="sale_price_actual", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal salepriceactual
		{
			get
			{
				return this._salepriceactual;
			}
			set
			{
				if ((this._salepriceactual != value))
				{
					this.SendPropertyChanging();
					this._salepriceactual = value;
					this.SendPropertyChanged("salepriceactual");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}
		
		/// <summary>
		/// totalamount is stored, not computed. If quantity goes from 1 to 2 while saleprice is 10,
		/// totalamount keeps whatever it held before, and no totalamount event fires from those
		/// setters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal totalamount
		{
			get
			{
				return this._totalamount;
			}
			set
			{
				if ((this._totalamount != value))
				{
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
				}
			}
		}
		
		/// <summary>
		/// TransTerminal is a nullable int column whose property and notification name start with a
		/// capital T.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> TransTerminal
		{
			get
			{
				return this._transTerminal;
			}
			set
			{
				if ((this._transTerminal != value))
				{
					this.SendPropertyChanging();
					this._transTerminal = value;
					this.SendPropertyChanged("TransTerminal");
				}
			}
		}
		
		/// <summary>
		/// VipDscPrice maps to plain decimal with no precision or scale, as do refundamount and
		/// coupnSalePrice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipDscPrice", Name="VipDscPrice", DbType="decimal", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipDscPrice
		{
			get
			{
				return this._vipDscPrice;
			}
			set
			{
				if ((this._vipDscPrice != value))
				{
					this.SendPropertyChanging();
					this._vipDscPrice = value;
					this.SendPropertyChanged("VipDscPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanyouhui", Name="zhengdanyouhui", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> zhengdanyouhui
		{
			get
			{
				return this._zhengdanyouhui;
			}
			set
			{
				if ((this._zhengdanyouhui != value))
				{
					this.SendPropertyChanging();
					this._zhengdanyouhui = value;
					this.SendPropertyChanged("zhengdanyouhui");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanzhekou", Name="zhengdanzhekou", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> zhengdanzhekou
		{
			get
			{
				return this._zhengdanzhekou;
			}
			set
			{
				if ((this._zhengdanzhekou != value))
				{
					this.SendPropertyChanging();
					this._zhengdanzhekou = value;
					this.SendPropertyChanged("zhengdanzhekou");
				}
			}
		}
		
		/// <summary>
		/// posOrderRowId is an ordinary non-null integer column, separate from the generated id
		/// key. No code in this class assigns it, so it stays 0 until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posorderrowid", Name="posOrderRowId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int posOrderRowId
		{
			get
			{
				return this._posorderrowid;
			}
			set
			{
				if ((this._posorderrowid != value))
				{
					this.SendPropertyChanging();
					this._posorderrowid = value;
					this.SendPropertyChanged("posOrderRowId");
				}
			}
		}
		
		/// <summary>
		/// orderRowChanged is an int, not a bool, so any integer value can be stored; a fresh
		/// object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderrowchanged", Name="orderRowChanged", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int orderRowChanged
		{
			get
			{
				return this._orderrowchanged;
			}
			set
			{
				if ((this._orderrowchanged != value))
				{
					this.SendPropertyChanging();
					this._orderrowchanged = value;
					this.SendPropertyChanged("orderRowChanged");
				}
			}
		}
		
		/// <summary>
		/// DscQuantity is nullable, unlike quantity. A null here and a 0 are different values, and
		/// switching between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscQuantity", Name="DscQuantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> DscQuantity
		{
			get
			{
				return this._dscQuantity;
			}
			set
			{
				if ((this._dscQuantity != value))
				{
					this.SendPropertyChanging();
					this._dscQuantity = value;
					this.SendPropertyChanged("DscQuantity");
				}
			}
		}
		
		/// <summary>
		/// Because isTiWeight is a plain bool, it has only two states. A fresh object is false, and
		/// assigning false again raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_istiweight", Name="isTiWeight", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isTiWeight
		{
			get
			{
				return this._istiweight;
			}
			set
			{
				if ((this._istiweight != value))
				{
					this.SendPropertyChanging();
					this._istiweight = value;
					this.SendPropertyChanged("isTiWeight");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUnPayRefund", Name="isUnPayRefund", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isUnPayRefund
		{
			get
			{
				return this._isUnPayRefund;
			}
			set
			{
				if ((this._isUnPayRefund != value))
				{
					this.SendPropertyChanging();
					this._isUnPayRefund = value;
					this.SendPropertyChanged("isUnPayRefund");
				}
			}
		}
		
		/// <summary>
		/// limitQuantity is a non-null DECIMAL(11, 3) that starts at 0; nothing in this class
		/// compares it with quantity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_limitQuantity", Name="limit_quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal limitQuantity
		{
			get
			{
				return this._limitQuantity;
			}
			set
			{
				if ((this._limitQuantity != value))
				{
					this.SendPropertyChanging();
					this._limitQuantity = value;
					this.SendPropertyChanged("limitQuantity");
				}
			}
		}
		
		/// <summary>
		/// saleTaxRate is stored with three decimal places and is not applied to any price inside
		/// this class.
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
		/// The jhtg-prefixed properties are two separate 255-character columns. Each raises its own
		/// notification under its own name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jhtgCode", Name="jhtgCode", DbType="VARCHAR(255)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string jhtgCode
		{
			get
			{
				return this._jhtgCode;
			}
			set
			{
				if ((this._jhtgCode != value))
				{
					this.SendPropertyChanging();
					this._jhtgCode = value;
					this.SendPropertyChanged("jhtgCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jhtgWayCode", Name="jhtgWayCode", DbType="VARCHAR(255)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string jhtgWayCode
		{
			get
			{
				return this._jhtgWayCode;
			}
			set
			{
				if ((this._jhtgWayCode != value))
				{
					this.SendPropertyChanging();
					this._jhtgWayCode = value;
					this.SendPropertyChanged("jhtgWayCode");
				}
			}
		}
		
		/// <summary>
		/// coupnDsc and coupnSalePrice are both non-null decimals that start at 0, but coupnDsc is
		/// DECIMAL(11,3) while coupnSalePrice has no declared scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coupndsc", Name="coupnDsc", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal coupnDsc
		{
			get
			{
				return this._coupndsc;
			}
			set
			{
				if ((this._coupndsc != value))
				{
					this.SendPropertyChanging();
					this._coupndsc = value;
					this.SendPropertyChanged("coupnDsc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coupnSalePrice", Name="coupnSalePrice", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal coupnSalePrice
		{
			get
			{
				return this._coupnSalePrice;
			}
			set
			{
				if ((this._coupnSalePrice != value))
				{
					this.SendPropertyChanging();
					this._coupnSalePrice = value;
					this.SendPropertyChanged("coupnSalePrice");
				}
			}
		}
		
		/// <summary>
		/// boxPrice is a non-null decimal(11,3) that starts at 0 and is not added into totalamount
		/// by this class.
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
		/// changedPriceType is a non-nullable int that starts at 0, and its setter follows the same
		/// compare, notify, store, notify sequence as every other property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changedPriceType", Name="changedPriceType", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int changedPriceType
		{
			get
			{
				return this._changedPriceType;
			}
			set
			{
				if ((this._changedPriceType != value))
				{
					this.SendPropertyChanging();
					this._changedPriceType = value;
					this.SendPropertyChanged("changedPriceType");
				}
			}
		}

		/// <summary>
		/// PropertyChanging is raised before a field changes, with an empty property name.
		/// PropertyChanged is raised after, with the property's name. A set that finds an equal
		/// value raises neither.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Because this method is virtual, a subclass can hook every change. An override that skips
		/// the base call stops the changing event for all properties, and with it a DataContext's
		/// capture of original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check skips the raise when no handler is attached, as on a freshly
			// constructed object that no DataContext or binding has subscribed to.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing side, this allocates a new PropertyChangedEventArgs per call. It
		/// only runs after a value has actually changed, so setting an equal value allocates
		/// nothing.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Handlers receive this object as sender and the exact property-name string passed
				// by the setter. That string matches the public property, not the column.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
