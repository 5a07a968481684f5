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
	/// The schema-qualified name main.Pos_Sale_Detail is what generated SQL targets. Column names
	/// in queries come from each ColumnAttribute Name, not from the C# member name, and the two
	/// often differ below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sale_Detail")]
	public class PosSaleDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is reused for every PropertyChanging raise, so announcing a change
		/// allocates nothing. Every handler receives the same name whichever property is about to
		/// change. Listeners needing the exact member must wait for PropertyChanged.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// Each backing field is read and written by its property and also, through the Storage
		/// setting, directly by LINQ to SQL. Renaming a field without updating the matching Storage
		/// string breaks the mapping for that column.
		/// </summary>
		private decimal _AmountReturned;
		
		private string _barcode;
		
		private decimal _BarcodeSingleWipeOutAmount;
		
		private string _batchID;
		
		/// <summary>
		/// Nullable fields start as null after construction, while plain decimal, int and bool
		/// fields start at 0 or false. A new row therefore writes zeros and false into those
		/// columns rather than NULL unless they are assigned.
		/// </summary>
		private System.Nullable<int> _catId;
		
		private System.Nullable<int> _cashier;
		
		private System.Nullable<decimal> _cashierdiscount;
		
		private System.Nullable<decimal> _changedprice;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _datailname;
		
		private string _des;
		
		private string _detailLocalCode;
		
		private System.Nullable<decimal> _discountamount;
		
		private decimal _discountzhengdanamount;
		
		private decimal _dscRate;
		
		private System.Nullable<decimal> _flavorprice;
		
		private System.Nullable<decimal> _freecount;
		
		private System.Nullable<long> _freegoodsid;
		
		private string _freereason;
		
		private System.Nullable<long> _goodsid;
		
		private System.Nullable<int> _guideID;
		
		/// <summary>
		/// Holds 0 on a freshly built instance until the database generates the key during insert.
		/// </summary>
		private int _id;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _isHandle;
		
		private System.Nullable<bool> _ispackage;
		
		private System.Nullable<bool> _isprinted;
		
		private System.Nullable<bool> _isproduced;
		
		private System.Nullable<bool> _isrefund;
		
		private string _isRenew;
		
		private System.Nullable<bool> _isserved;
		
		private System.Nullable<bool> _issupply;
		
		private System.Nullable<System.DateTime> _lastsyncat;
		
		/// <summary>
		/// Non-nullable DateTime, so an instance that never gets a value carries DateTime.MinValue
		/// rather than null.
		/// </summary>
		private System.DateTime _lastupdateat;
		
		private string _localid;
		
		private System.Nullable<long> _packageid;
		
		private decimal _packagerealprice;
		
		private System.Nullable<long> _parentpackagid;
		
		private System.Nullable<int> _payType;
		
		private decimal _primeSaleprice;
		
		private decimal _printpriceactual;
		
		private int _promotionid;
		
		private System.Nullable<int> _promotiontype;
		
		private decimal _quantity;
		
		private decimal _quantityReturned;
		
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		/// <summary>
		/// The one string column mapped with CanBeNull=false, yet construction leaves it null. A
		/// value must be assigned before insert for the non-null mapping to hold.
		/// </summary>
		private string _saleid;
		
		private decimal _saleprice;
		
		private decimal _salepriceactual;
		
		private string _specInfo;
		
		private string _tmRemainTimes;
		
		private decimal _totalamount;
		
		private System.Nullable<int> _transTerminal;
		
		private System.Nullable<decimal> _vipDscPrice;
		
		private System.Nullable<long> _vipid;
		
		private System.Nullable<decimal> _zhengdanyouhui;
		
		private System.Nullable<decimal> _zhengdanzhekou;
		
		private int _posorderrowid;
		
		private int _orderrowchanged;

        private System.Nullable<decimal> _addprice;

        /// <summary>
        /// Plain bool fields, like the later flag fields, have only true and false, unlike the
        /// bool? fields above that can also be null.
        /// </summary>
        private bool _istiweight;
        private bool _isUnPayRefund;
		
		private int _priceType;
		
		private decimal _limitQuantity;
		
		private decimal _saleTaxRate;
		
		private decimal _coupndsc;
		
		private decimal _boxPrice;
		
		private decimal _roundingoff;
		
		private int _status;
		
		private int _changedPriceType;
		
		private string _vipPrice;

		private System.Nullable<int> _catparid;

		private decimal _money;

		private string _productweight;

		private bool _deleteman;

		private bool _removecount;

		private decimal _extractPrice;

		private bool _active;

		private bool _isWeigh;

		private string _goodscode;

		private bool _isTableFee;

		private string _changShiPrachShi;
		
		/// <summary>
		/// Performs no initialization, so every field keeps its CLR default. LINQ to SQL needs this
		/// parameterless constructor to create instances before copying column values into the
		/// Storage fields.
		/// </summary>
		public PosSaleDetail()
		{
		}
		
		/// <summary>
		/// Property and column share the name AmountReturned. decimal(11,3) means 11 digits in
		/// total with 3 after the point, so the largest value the column declares room for is
		/// 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountReturned", Name="AmountReturned", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal AmountReturned
		{
			get
			{
				return this._AmountReturned;
			}
			set
			{
				// Assigning an equal value returns without raising either event. Decimal equality
				// ignores trailing zeros, so setting 5.000m over 5m counts as no change.
				if ((this._AmountReturned != value))
				{
					// Raised before the field is overwritten so a change tracker listening here
					// can still read the old value. Moving it after the assignment would expose
					// only the new value.
					this.SendPropertyChanging();
					// The store sits between the two events, so a PropertyChanged handler reading
					// AmountReturned already sees the new amount.
					this._AmountReturned = value;
					// The literal must match the property name, not the column name, because
					// binding looks the property up by this string. Renaming the property without
					// updating the literal leaves bound views stale.
					this.SendPropertyChanged("AmountReturned");
				}
			}
		}
		
		/// <summary>
		/// The C# member barcode maps to column bar_code, so LINQ queries use barcode while raw SQL
		/// uses bar_code. String inequality is ordinal, so replacing "ab1" with "AB1" counts as a
		/// change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barcode", Name="bar_code", DbType="varchar(50)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string barcode
		{
			get
			{
				return this._barcode;
			}
			set
			{
				if ((this._barcode != value))
				{
					this.SendPropertyChanging();
					this._barcode = value;
					this.SendPropertyChanged("barcode");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable decimal column, so an instance that is never assigned writes 0 here, not
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarcodeSingleWipeOutAmount", Name="BarcodeSingleWipeOutAmount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal BarcodeSingleWipeOutAmount
		{
			get
			{
				return this._BarcodeSingleWipeOutAmount;
			}
			set
			{
				if ((this._BarcodeSingleWipeOutAmount != value))
				{
					this.SendPropertyChanging();
					this._BarcodeSingleWipeOutAmount = value;
					this.SendPropertyChanged("BarcodeSingleWipeOutAmount");
				}
			}
		}
		
		/// <summary>
		/// The field is spelled _batchID, while the property and the notification literal are
		/// batchId. Storage must follow the field spelling and SendPropertyChanged the property
		/// spelling, and the two differ only in letter case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_batchID", Name="batchId", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string batchId
		{
			get
			{
				return this._batchID;
			}
			set
			{
				if ((this._batchID != value))
				{
					this.SendPropertyChanging();
					this._batchID = value;
					this.SendPropertyChanged("batchId");
				}
			}
		}
		
		/// <summary>
		/// With Nullable&lt;int&gt;, null != 0 is true, so moving catId from null to 0 raises both
		/// events. Going from null to null raises neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catId", Name="cat_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> catId
		{
			get
			{
				return this._catId;
			}
			set
			{
				if ((this._catId != value))
				{
					this.SendPropertyChanging();
					this._catId = value;
					this.SendPropertyChanged("catId");
				}
			}
		}
		
		/// <summary>
		/// Nullable int mapped to an int column. Reading .Value while the property is null throws
		/// InvalidOperationException, so callers check HasValue or use GetValueOrDefault.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				if ((this._cashier != value))
				{
					this.SendPropertyChanging();
					this._cashier = value;
					this.SendPropertyChanged("cashier");
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11, 3) with a space declares the same precision and scale as decimal(11,3)
		/// elsewhere. Being decimal?, this discount can be NULL, unlike the non-nullable discount
		/// and rate columns further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierdiscount", Name="cashier_discount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> cashierdiscount
		{
			get
			{
				return this._cashierdiscount;
			}
			set
			{
				if ((this._cashierdiscount != value))
				{
					this.SendPropertyChanging();
					this._cashierdiscount = value;
					this.SendPropertyChanged("cashierdiscount");
				}
			}
		}
		
		/// <summary>
		/// Lifted decimal? comparison compares numeric values when both sides are set, so replacing
		/// 9.9m with 9.90m raises nothing. Replacing 9.9m with null always raises.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changedprice", Name="changed_price", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> changedprice
		{
			get
			{
				return this._changedprice;
			}
			set
			{
				if ((this._changedprice != value))
				{
					this.SendPropertyChanging();
					this._changedprice = value;
					this.SendPropertyChanged("changedprice");
				}
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind. A local and a UTC value with
		/// identical ticks are therefore treated as unchanged here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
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
		
		/// <summary>
		/// Field, property and column all keep the spelling datailname / datail_name, and queries
		/// must use exactly that spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datailname", Name="datail_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The setter does not measure length against the declared 225. Any limit on long text is
		/// applied only by the database when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_des", Name="des", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The property and column are both DetailLocalCode with a capital D, while the field is
		/// _detailLocalCode. Only the Storage string ties them together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailLocalCode", Name="DetailLocalCode", DbType="varchar(36)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// A nullable discount: null and 0 are distinct states, and switching between them raises
		/// both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> discountamount
		{
			get
			{
				return this._discountamount;
			}
			set
			{
				if ((this._discountamount != value))
				{
					this.SendPropertyChanging();
					this._discountamount = value;
					this.SendPropertyChanged("discountamount");
				}
			}
		}
		
		/// <summary>
		/// Column discount_zhengdan_amount is non-nullable and starts at 0, unlike zhengdanyouhui
		/// and zhengdanzhekou further down, which can be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountzhengdanamount", Name="discount_zhengdan_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Stored at scale 3, so a rate such as 0.8755 has one more fractional digit than the
		/// column declares. Only values with at most three places survive a round trip unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscRate", Name="DscRate", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Nullable decimal with the same 11,3 shape as the other price columns. It is left null
		/// until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flavorprice", Name="flavor_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> flavorprice
		{
			get
			{
				return this._flavorprice;
			}
			set
			{
				if ((this._flavorprice != value))
				{
					this.SendPropertyChanging();
					this._flavorprice = value;
					this.SendPropertyChanged("flavorprice");
				}
			}
		}
		
		/// <summary>
		/// Kept as a decimal rather than an integer count, so fractional values such as 0.5 are
		/// representable. Null and 0 are separate states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freecount", Name="freecount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> freecount
		{
			get
			{
				return this._freecount;
			}
			set
			{
				if ((this._freecount != value))
				{
					this.SendPropertyChanging();
					this._freecount = value;
					this.SendPropertyChanged("freecount");
				}
			}
		}
		
		/// <summary>
		/// Nullable long. The column name freegoodsid equals the member name, so no translation
		/// applies between query and SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freegoodsid", Name="freegoodsid", DbType="long", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Free text column free_reason. The property name drops the underscore, and
		/// SendPropertyChanged uses the property spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freereason", Name="free_reason", DbType="VARCHAR2(255)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Nullable long mapped to goods_id. An instance built with the parameterless constructor
		/// leaves it null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="long", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Three spellings meet here: field _guideID, property guideId and column guide_Id. Each
		/// must be kept in its own place when editing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The primary key is generated by the database on insert. With AutoSync.OnInsert, the mapping
		/// reads the generated value back into this property after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, CanBeNull=false, IsDiscriminator=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get
			{
				return this._id;
			}
			// LINQ to SQL identifies tracked entities by this key, and it rejects a changed key on
			// a tracked row at SubmitChanges. The setter itself places no limit on the value.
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
		/// bool? over a TINYINT(1) column, so it can be true, false or null. Null is a separate
		/// state from false for any caller that tests it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Same tri-state shape as isfreeofcharge. Moving from null to false raises both events
		/// because the lifted != treats them as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isHandle", Name="isHandle", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isHandle
		{
			get
			{
				return this._isHandle;
			}
			set
			{
				if ((this._isHandle != value))
				{
					this.SendPropertyChanging();
					this._isHandle = value;
					this.SendPropertyChanged("isHandle");
				}
			}
		}
		
		/// <summary>
		/// Column is_package. This flag is stored independently of packageid and parentpackagid,
		/// and no setter keeps them in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable flag over is_printed. A new instance reports null until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isprinted", Name="is_printed", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable flag over is_produced, following the same compare-then-notify pattern as the
		/// other flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isproduced", Name="is_produced", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable flag over is_refund. It is separate from isUnPayRefund below, which is a plain
		/// bool and never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Not a bool despite its name: a CHAR(1) string, so any single character or null may
		/// appear. Comparisons are by string value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRenew", Name="isRenew", DbType="CHAR(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable flag over is_served. Null, false and true are three distinct states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isserved", Name="is_served", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable flag over is_supply, raising both events on any change among null, false and
		/// true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issupply", Name="is_supply", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Nullable, unlike lastupdateat, so a row can carry no sync time at all.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// CanBeNull=false with a non-nullable DateTime. Unless set, the row writes
		/// DateTime.MinValue into last_update_at.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// varchar(36) text id with the same declared length as DetailLocalCode and saleid. The
		/// setter does not check its format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable long over package_id. Nothing here links its value to ispackage or
		/// parentpackagid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="long", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Non-nullable decimal over package_real_price, so it reads 0 until assigned, even on rows
		/// that are not packages.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packagerealprice", Name="package_real_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal packagerealprice
		{
			get
			{
				return this._packagerealprice;
			}
			set
			{
				if ((this._packagerealprice != value))
				{
					this.SendPropertyChanging();
					this._packagerealprice = value;
					this.SendPropertyChanged("packagerealprice");
				}
			}
		}
		
		/// <summary>
		/// Member and column keep the spelling parentpackagid / parent_packag_id, and queries must
		/// match it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentpackagid", Name="parent_packag_id", DbType="long", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The property PayType maps to column Pay_Type. The nullable int lets a row carry no pay
		/// type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", Name="Pay_Type", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PayType
		{
			get
			{
				return this._payType;
			}
			set
			{
				if ((this._payType != value))
				{
					this.SendPropertyChanging();
					this._payType = value;
					this.SendPropertyChanged("PayType");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable decimal, so a new row holds 0. Nothing here ties it to saleprice or
		/// salepriceactual.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primeSaleprice", Name="primeSaleprice", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The property Printpriceactual maps to column Printprice_actual. It starts at 0 and
		/// changes only through assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printpriceactual", Name="Printprice_actual", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal Printpriceactual
		{
			get
			{
				return this._printpriceactual;
			}
			set
			{
				if ((this._printpriceactual != value))
				{
					this.SendPropertyChanging();
					this._printpriceactual = value;
					this.SendPropertyChanged("Printpriceactual");
				}
			}
		}
		
		/// <summary>
		/// A plain int, so "no promotion" can only be expressed by a number such as 0. This differs
		/// from promotiontype next, which can be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable int over promotion_type. It can be null while promotionid is non-nullable, so
		/// the pair may hold null alongside a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotiontype", Name="promotion_type", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Decimal with three fractional places, so a quantity like 1.235 fits in the column. A new
		/// instance starts at 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Non-nullable decimal that starts at 0. No setter compares it with quantity, so a larger
		/// value is not rejected here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantityReturned", Name="QuantityReturned", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal QuantityReturned
		{
			get
			{
				return this._quantityReturned;
			}
			set
			{
				if ((this._quantityReturned != value))
				{
					this.SendPropertyChanging();
					this._quantityReturned = value;
					this.SendPropertyChanged("QuantityReturned");
				}
			}
		}
		
		/// <summary>
		/// Nullable decimal over received_amount. Null and 0 differ and both are reachable through
		/// the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Free text with the same declared VARCHAR2(225) shape as des. The setter does not check
		/// its length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Column sale_id is declared non-nullable. Assigning null to an already null field raises
		/// nothing, because null != null is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleid", Name="sale_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Non-nullable decimal over sale_price. Nothing in this class derives it from, or writes
		/// it into, the other price fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Column sale_price_actual at scale 3. It is set only through this property, never
		/// computed from saleprice or discounts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salepriceactual", Name="sale_price_actual", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// The property specInfo maps to column spec_Info, which differs only by the underscore and
		/// letter case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specInfo", Name="spec_Info", DbType="varchar(255)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string specInfo
		{
			get
			{
				return this._specInfo;
			}
			set
			{
				if ((this._specInfo != value))
				{
					this.SendPropertyChanging();
					this._specInfo = value;
					this.SendPropertyChanged("specInfo");
				}
			}
		}
		
		/// <summary>
		/// Kept as text of up to 20 declared characters rather than a number. "03" and "3"
		/// therefore count as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tmRemainTimes", Name="tmRemainTimes", DbType="VARCHAR2(20)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tmRemainTimes
		{
			get
			{
				return this._tmRemainTimes;
			}
			set
			{
				if ((this._tmRemainTimes != value))
				{
					this.SendPropertyChanging();
					this._tmRemainTimes = value;
					this.SendPropertyChanged("tmRemainTimes");
				}
			}
		}
		
		/// <summary>
		/// Holds whatever the caller assigns. For example, quantity 2 at saleprice 3.5 leaves this
		/// at 0 unless code elsewhere stores 7.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The property TransTerminal maps to column Trans_Terminal. It is a nullable int, null on
		/// a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The DbType gives decimal with no precision or scale, unlike the 11,3 columns around it.
		/// The property is a nullable decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipDscPrice", Name="VipDscPrice", DbType="decimal", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// The property type is long?. LINQ queries therefore compare it as a long even though the
		/// mapping declares the column as int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> vipid
		{
			get
			{
				return this._vipid;
			}
			set
			{
				if ((this._vipid != value))
				{
					this.SendPropertyChanging();
					this._vipid = value;
					this.SendPropertyChanged("vipid");
				}
			}
		}
		
		/// <summary>
		/// Nullable decimal over the column of the same name, null until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanyouhui", Name="zhengdanyouhui", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// Nullable decimal with the same shape as zhengdanyouhui. Neither is derived from
		/// discountzhengdanamount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanzhekou", Name="zhengdanzhekou", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Non-nullable integer column posOrderRowId. An unset row therefore writes 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posorderrowid", Name="posOrderRowId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// An int rather than a bool, so it can hold any integer. It starts at 0 on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderrowchanged", Name="orderRowChanged", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
        /// Nullable price over the addprice column, laid out with the spaced attribute style but
        /// mapped identically to the others.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_addprice", Name = "addprice", DbType = "DECIMAL(11, 3)", AutoSync = AutoSync.Never, CanBeNull = true, IsDiscriminator = false, IsPrimaryKey = false, IsDbGenerated = false, IsVersion = false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<decimal> addprice
        {
            get
            {
                return this._addprice;
            }
            set
            {
                if ((this._addprice != value))
                {
                    this.SendPropertyChanging();
                    this._addprice = value;
                    this.SendPropertyChanged("addprice");
                }
            }
        }

        /// <summary>
        /// Field _istiweight, property and column isTiWeight. It is a plain bool, so false and
        /// "never set" cannot be told apart.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_istiweight", Name = "isTiWeight", DbType = "TINYINT(1)", AutoSync = AutoSync.Never, CanBeNull = false, IsDiscriminator = false, IsPrimaryKey = false, IsDbGenerated = false, IsVersion = false)]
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

        /// <summary>
        /// Column and ColumnAttribute name the same attribute type, since C# lets the Attribute
        /// suffix be omitted. The mapping is unaffected by which spelling is used.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage = "_isUnPayRefund", Name = "isUnPayRefund", DbType = "TINYINT(1)", AutoSync = AutoSync.Never, CanBeNull = false, IsDiscriminator = false, IsPrimaryKey = false, IsDbGenerated = false, IsVersion = false)]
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
		/// A non-nullable int that starts at 0. Its values carry no meaning inside this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_priceType", Name="priceType", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int priceType
		{
			get
			{
				return this._priceType;
			}
			set
			{
				if ((this._priceType != value))
				{
					this.SendPropertyChanging();
					this._priceType = value;
					this.SendPropertyChanged("priceType");
				}
			}
		}
		
		/// <summary>
		/// The property limitQuantity maps to column limit_quantity. No setter checks quantity
		/// against it.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_limitQuantity", Name="limit_quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Rate column at scale 3, so 0.125 is stored exactly while 0.1255 has more digits than the
		/// column declares.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_saleTaxRate", Name="saleTaxRate", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The property coupnDsc maps to column coupnDsc, while the field is the all-lowercase
		/// _coupndsc.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_coupndsc", Name="coupnDsc", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		
		/// <summary>
		/// The property boxPrice maps to column box_price. It is non-nullable and starts at 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_boxPrice", Name="box_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// The property RoundingOff maps to column rounding_off, and the notification literal uses
		/// the capitalized property spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_roundingoff", Name="rounding_off", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal RoundingOff
		{
			get
			{
				return this._roundingoff;
			}
			set
			{
				if ((this._roundingoff != value))
				{
					this.SendPropertyChanging();
					this._roundingoff = value;
					this.SendPropertyChanged("RoundingOff");
				}
			}
		}
		
		/// <summary>
		/// A plain int, so reading it always yields a number, 0 on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int status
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
		/// A plain int over an integer column, separate from priceType. It starts at 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_changedPriceType", Name="changedPriceType", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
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
		/// Text rather than a number, unlike VipDscPrice. Equality is by string, so replacing "9.9"
		/// with "9.90" raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_vipPrice", Name="vipPrice", DbType="varchar(20)", AutoSync=AutoSync.Never, CanBeNull=true, IsDiscriminator=false, IsPrimaryKey=false, IsDbGenerated=false, IsVersion=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipPrice
		{
			get
			{
				return this._vipPrice;
			}
			set
			{
				if ((this._vipPrice != value))
				{
					this.SendPropertyChanging();
					this._vipPrice = value;
					this.SendPropertyChanged("vipPrice");
				}
			}
		}

		/// <summary>
		/// Uses the short attribute form. The omitted settings such as IsPrimaryKey and
		/// IsDbGenerated default to false, matching the explicit columns above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catparid", Name="catparid", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> catparid
		{
			get
			{
				return this._catparid;
			}
			set
			{
				if ((this._catparid != value))
				{
					this.SendPropertyChanging();
					this._catparid = value;
					this.SendPropertyChanged("catparid");
				}
			}
		}

		/// <summary>
		/// A decimal property over a DECIMAL(11,3) column that starts at 0 after construction.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_money", Name="money", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal money
		{
			get
			{
				return this._money;
			}
			set
			{
				if ((this._money != value))
				{
					this.SendPropertyChanging();
					this._money = value;
					this.SendPropertyChanged("money");
				}
			}
		}

		/// <summary>
		/// Weight kept as text of up to 20 declared characters. Numeric formatting differences
		/// count as changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productweight", Name="productweight", DbType="varchar(20)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string productweight
		{
			get
			{
				return this._productweight;
			}
			set
			{
				if ((this._productweight != value))
				{
					this.SendPropertyChanging();
					this._productweight = value;
					this.SendPropertyChanged("productweight");
				}
			}
		}

		/// <summary>
		/// Plain bool over a TINYINT(1) column, false on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleteman", Name="deleteman", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool deleteman
		{
			get
			{
				return this._deleteman;
			}
			set
			{
				if ((this._deleteman != value))
				{
					this.SendPropertyChanging();
					this._deleteman = value;
					this.SendPropertyChanged("deleteman");
				}
			}
		}

		/// <summary>
		/// Plain bool flag, independent of quantity and QuantityReturned. Nothing here keeps them
		/// aligned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_removecount", Name="removecount", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool removecount
		{
			get
			{
				return this._removecount;
			}
			set
			{
				if ((this._removecount != value))
				{
					this.SendPropertyChanging();
					this._removecount = value;
					this.SendPropertyChanged("removecount");
				}
			}
		}

		/// <summary>
		/// A decimal price that starts at 0, set only through assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_extractPrice", Name="extractPrice", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal extractPrice
		{
			get
			{
				return this._extractPrice;
			}
			set
			{
				if ((this._extractPrice != value))
				{
					this.SendPropertyChanging();
					this._extractPrice = value;
					this.SendPropertyChanged("extractPrice");
				}
			}
		}

		/// <summary>
		/// Plain bool that starts false, so a new instance reports inactive until it is set to
		/// true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", Name="active", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool active
		{
			get
			{
				return this._active;
			}
			set
			{
				if ((this._active != value))
				{
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
				}
			}
		}

		/// <summary>
		/// A flag separate from isTiWeight. The two can be set independently, and neither setter
		/// touches the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isWeigh", Name="isWeigh", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isWeigh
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

		/// <summary>
		/// The property goodscode maps to column goods_code. It is separate from goodsid, which
		/// holds a numeric id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodscode", Name="goods_code", DbType="varchar(50)", AutoSync=AutoSync.Never, CanBeNull=true)]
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

		/// <summary>
		/// Plain bool flag, false on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTableFee", Name="isTableFee", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isTableFee
		{
			get
			{
				return this._isTableFee;
			}
			set
			{
				if ((this._isTableFee != value))
				{
					this.SendPropertyChanging();
					this._isTableFee = value;
					this.SendPropertyChanged("isTableFee");
				}
			}
		}

		/// <summary>
		/// The last mapped column, a text value of up to 50 declared characters with no parsing in
		/// the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changShiPrachShi", Name="changShiPrachShi", DbType="varchar(50)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string changShiPrachShi
		{
			get
			{
				return this._changShiPrachShi;
			}
			set
			{
				if ((this._changShiPrachShi != value))
				{
					this.SendPropertyChanging();
					this._changShiPrachShi = value;
					this.SendPropertyChanged("changShiPrachShi");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL change tracking subscribes here to learn that a value is about to change.
		/// Every setter raises it before writing its field.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field holds the new value, carrying the property's name for binding and
		/// other listeners.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add behaviour before the base raise. Overriding without
		/// calling the base stops PropertyChanging reaching subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers there is nothing to call, so the method simply returns.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Virtual like its partner. The name passed in is forwarded unchanged, so it must match a
		/// real property for listeners to resolve it.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on every raise so each notification carries its own
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
