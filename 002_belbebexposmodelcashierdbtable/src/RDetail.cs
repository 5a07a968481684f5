#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Diagnostics;
	
	/// <summary>
	/// 销售记录表。包括销售条码、商品规格信息、会员信息等
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.RDetail")]
	public class RDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Backing field for Amount. LINQ to SQL uses the Storage name on the column attribute to
		/// write loaded values directly into fields like this one, so loading a row neither runs
		/// the setter nor raises any events. A Nullable field holds null for a NULL column value,
		/// and a newly constructed RDetail starts with null here.
		/// </summary>
		private System.Nullable<decimal> _Amount;
		
		/// <summary>
		/// Like every string field in this class, this starts as null on a new object. Neither the
		/// field nor the setter checks the column length declared in the mapping.
		/// </summary>
		private string _BarCode;
		
		private System.Nullable<int> _CatID;
		
		/// <summary>
		/// Nullable int ids such as this one keep "no value" (null) apart from 0, so a caller can
		/// tell an unset id from a stored zero.
		/// </summary>
		private System.Nullable<int> _ClerkID;
		
		private System.Nullable<decimal> _DefSCore;
		
		private System.Nullable<decimal> _DefSCoreRate;
		
		private string _Description;
		
		private string _DesKNo;
		
		private System.Nullable<int> _dietPromotionID;
		
		private string _DscFlag;
		
		/// <summary>
		/// This is one of the few non-nullable numeric fields. It starts at 0 on a new object and
		/// has no null state, which matches the CanBeNull=false on its column.
		/// </summary>
		private decimal _DscRate;
		
		private System.Nullable<decimal> _DscTotal;
		
		private System.Nullable<decimal> _flavorprice;
		
		private System.Nullable<int> _freeGoodsID;
		
		private System.Nullable<decimal> _Gaijiahou;
		
		private System.Nullable<int> _guideID;
		
		private System.Nullable<decimal> _HandDscTotal;
		
		private System.Nullable<int> _HandUserID;
		
		/// <summary>
		/// Backing field for the primary key column. It is null on a freshly constructed object
		/// until a caller assigns a value.
		/// </summary>
		private string _ID;
		
		/// <summary>
		/// Several flags are kept as strings mapped to one-character columns rather than as bools.
		/// Their setters compare by string value, so null and an empty string count as different
		/// values and switching between them raises both events.
		/// </summary>
		private string _IsAdjust;
		
		private string _IsBarCodeProd;
		
		/// <summary>
		/// A non-nullable bool, so false is its starting value. The Nullable&lt;bool&gt; fields
		/// further down, such as _IsPackage, can also be null.
		/// </summary>
		private bool _IsCanDel;
		
		private string _IsChange;
		
		/// <summary>
		/// A Nullable&lt;bool&gt; field has three states: null, false and true. The setter's guard
		/// treats each of them as distinct.
		/// </summary>
		private System.Nullable<bool> _isChangedPrice;
		
		private string _IsDel;
		
		private string _IsDsc;
		
		private bool _IsDscOpen;
		
		private string _IsIntCount;
		
		private string _IsLargess;
		
		private System.Nullable<bool> _IsPackage;
		
		private System.Nullable<bool> _IsPackageRetail;
		
		private bool _IsPriceOpen;
		
		private string _ispricetag;
		
		private bool _IsQtyOpen;
		
		private System.Nullable<bool> _isTiWeight;
		
		private string _Isweigh;
		
		private System.Nullable<decimal> _mljTotal;
		
		private string _PackageNotice;
		
		private string _ParentRetailLocalID;
		
		private string _PControl;
		
		private System.Nullable<int> _posPromotionID;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _PrimeSalePrice;
		
		private string _ProdCode;
		
		private System.Nullable<int> _ProdID;
		
		private string _ProdName;
		
		private System.Nullable<int> _PromotionType;
		
		private System.Nullable<int> _RecOrder;
		
		private string _RetailLocalID;
		
		private string _RNoID;
		
		private decimal _SalePrice;
		
		private string _SpecNotice;
		
		private string _Taste;
		
		private System.Nullable<decimal> _Total;
		
		private string _TradeFlag;
		
		private System.Nullable<decimal> _VipDscPrice;
		
		private System.Nullable<decimal> _VipPrice;
		
		private System.Nullable<decimal> _VipPrice2;
		
		private System.Nullable<decimal> _VipPrice3;
		
		private System.Nullable<decimal> _VipPrice4;
		
		private System.Nullable<decimal> _VipPrice5;
		
		/// <summary>
		/// The reason id and the reason text are stored side by side. Nothing in this class keeps
		/// the two consistent with each other.
		/// </summary>
		private System.Nullable<int> _FreeReasonId;
		
		private string _FreeReasonString;
		
		private string _jhtgCode;
		
		private string _jhtgWayCode;
		
		/// <summary>
		/// This field and the four value-typed fields after it start at 0 or false rather than
		/// null, because decimal, int and bool have no null state.
		/// </summary>
		private decimal _coupnDsc;
		
		private decimal _coupnSalePrice;
		
		private int _changedPriceType;
		
		private decimal _changedPrice;
		
		private bool _isSpecFree;
		
		/// <summary>
		/// Created once and shared by every RDetail instance. Because its property name is empty,
		/// PropertyChanging tells listeners only that something on the object is about to change,
		/// not which property. Reusing one object also avoids an allocation on every setter call.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Leaves every field at its default: string and Nullable fields are null, decimal and int
		/// fields are 0, and bool fields are false. No events are raised while the object is being
		/// constructed.
		/// </summary>
		public RDetail()
		{
		}
		
		/// <summary>
		/// Every property in this class follows this pattern: the getter returns the backing field,
		/// and the setter does nothing unless the new value differs. For example, setting Amount
		/// from null to null raises nothing, while setting it from null to 5 fires
		/// PropertyChanging, stores 5, then fires PropertyChanged with "Amount". AutoSync.Never
		/// means LINQ to SQL does not read the column back into the object after an insert or
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", Name="Amount", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				// This guard keeps repeated assignments quiet. Decimal equality compares values,
				// so storing 1.00 over 1.0 counts as no change: no events fire and the field keeps
				// its earlier 1.0 representation.
				if ((this._Amount != value))
				{
					// Raised before the field is overwritten, so a listener can still read the old
					// value through the getter.
					this.SendPropertyChanging();
					this._Amount = value;
					// Raised after the write. It passes the property name, and listeners read the
					// new value through the getter.
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		/// <summary>
		/// String properties compare with the string inequality operator, which checks contents
		/// rather than references. Assigning a different string instance with the same characters
		/// raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", Name="BarCode", DbType="VARChar（18）null", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				if ((this._BarCode != value))
				{
					this.SendPropertyChanging();
					this._BarCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CatID", Name="CatID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> CatID
		{
			get
			{
				return this._CatID;
			}
			set
			{
				if ((this._CatID != value))
				{
					this.SendPropertyChanging();
					this._CatID = value;
					this.SendPropertyChanged("CatID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClerkID", Name="ClerkID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ClerkID
		{
			get
			{
				return this._ClerkID;
			}
			set
			{
				if ((this._ClerkID != value))
				{
					this.SendPropertyChanging();
					this._ClerkID = value;
					this.SendPropertyChanged("ClerkID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefSCore", Name="DefSCore", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> DefSCore
		{
			get
			{
				return this._DefSCore;
			}
			set
			{
				if ((this._DefSCore != value))
				{
					this.SendPropertyChanging();
					this._DefSCore = value;
					this.SendPropertyChanged("DefSCore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefSCoreRate", Name="DefSCoreRate", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> DefSCoreRate
		{
			get
			{
				return this._DefSCoreRate;
			}
			set
			{
				if ((this._DefSCoreRate != value))
				{
					this.SendPropertyChanging();
					this._DefSCoreRate = value;
					this.SendPropertyChanged("DefSCoreRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", Name="Description", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// Here the column name DesK_No differs from the property name. The change event carries
		/// "DesKNo", the property name, so listeners have to match on that rather than on the
		/// column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesKNo", Name="DesK_No", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DesKNo
		{
			get
			{
				return this._DesKNo;
			}
			set
			{
				if ((this._DesKNo != value))
				{
					this.SendPropertyChanging();
					this._DesKNo = value;
					this.SendPropertyChanged("DesKNo");
				}
			}
		}
		
		/// <summary>
		/// The backing field is spelled _dietPromotionID, while the property and the column use
		/// "Id". The Storage value has to name the field exactly as it is declared for the mapping
		/// to find it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietPromotionID", Name="dietPromotionId", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> dietPromotionId
		{
			get
			{
				return this._dietPromotionID;
			}
			set
			{
				if ((this._dietPromotionID != value))
				{
					this.SendPropertyChanging();
					this._dietPromotionID = value;
					this.SendPropertyChanged("dietPromotionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DscFlag", Name="DscFlag", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DscFlag
		{
			get
			{
				return this._DscFlag;
			}
			set
			{
				if ((this._DscFlag != value))
				{
					this.SendPropertyChanging();
					this._DscFlag = value;
					this.SendPropertyChanged("DscFlag");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the non-nullable decimal property. Unlike the Money columns,
		/// this column's DbType fixes three decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DscRate", Name="DscRate", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal DscRate
		{
			get
			{
				return this._DscRate;
			}
			set
			{
				if ((this._DscRate != value))
				{
					this.SendPropertyChanging();
					this._DscRate = value;
					this.SendPropertyChanged("DscRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DscTotal", Name="DscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> DscTotal
		{
			get
			{
				return this._DscTotal;
			}
			set
			{
				if ((this._DscTotal != value))
				{
					this.SendPropertyChanging();
					this._DscTotal = value;
					this.SendPropertyChanged("DscTotal");
				}
			}
		}
		
		/// <summary>
		/// The column flavor_price maps to a property without the underscore, and the change
		/// notification uses "flavorprice".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flavorprice", Name="flavor_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freeGoodsID", Name="freeGoodsId", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> freeGoodsId
		{
			get
			{
				return this._freeGoodsID;
			}
			set
			{
				if ((this._freeGoodsID != value))
				{
					this.SendPropertyChanging();
					this._freeGoodsID = value;
					this.SendPropertyChanged("freeGoodsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gaijiahou", Name="Gaijiahou", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Gaijiahou
		{
			get
			{
				return this._Gaijiahou;
			}
			set
			{
				if ((this._Gaijiahou != value))
				{
					this.SendPropertyChanging();
					this._Gaijiahou = value;
					this.SendPropertyChanged("Gaijiahou");
				}
			}
		}
		
		/// <summary>
		/// The column is guide_Id, the field is _guideID, and the property and event name are
		/// guideId. Only the Storage value ties these three spellings together.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandDscTotal", Name="HandDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> HandDscTotal
		{
			get
			{
				return this._HandDscTotal;
			}
			set
			{
				if ((this._HandDscTotal != value))
				{
					this.SendPropertyChanging();
					this._HandDscTotal = value;
					this.SendPropertyChanged("HandDscTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandUserID", Name="HandUserID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> HandUserID
		{
			get
			{
				return this._HandUserID;
			}
			set
			{
				if ((this._HandUserID != value))
				{
					this.SendPropertyChanging();
					this._HandUserID = value;
					this.SendPropertyChanged("HandUserID");
				}
			}
		}
		
		/// <summary>
		/// IsPrimaryKey marks this as the identity LINQ to SQL uses to tell rows apart and to
		/// locate a row for updates and deletes. Its setter notifies the same way as any other
		/// property, so changing it on an object is reported as an ordinary property change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", Name="ID", DbType="varchar ", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAdjust", Name="IsAdjust", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsAdjust
		{
			get
			{
				return this._IsAdjust;
			}
			set
			{
				if ((this._IsAdjust != value))
				{
					this.SendPropertyChanging();
					this._IsAdjust = value;
					this.SendPropertyChanged("IsAdjust");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsBarCodeProd", Name="IsBarCodeProd", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsBarCodeProd
		{
			get
			{
				return this._IsBarCodeProd;
			}
			set
			{
				if ((this._IsBarCodeProd != value))
				{
					this.SendPropertyChanging();
					this._IsBarCodeProd = value;
					this.SendPropertyChanged("IsBarCodeProd");
				}
			}
		}
		
		/// <summary>
		/// A TINYINT(1) column mapped to a non-nullable bool. Because false is already the default,
		/// setting false on a new object raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCanDel", Name="IsCanDel", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsCanDel
		{
			get
			{
				return this._IsCanDel;
			}
			set
			{
				if ((this._IsCanDel != value))
				{
					this.SendPropertyChanging();
					this._IsCanDel = value;
					this.SendPropertyChanged("IsCanDel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChange", Name="IsChange", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsChange
		{
			get
			{
				return this._IsChange;
			}
			set
			{
				if ((this._IsChange != value))
				{
					this.SendPropertyChanging();
					this._IsChange = value;
					this.SendPropertyChanged("IsChange");
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;bool&gt; has three states, so the guard sees null, false and true as
		/// different. Going from null to false does raise both events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDel", Name="IsDel", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsDel
		{
			get
			{
				return this._IsDel;
			}
			set
			{
				if ((this._IsDel != value))
				{
					this.SendPropertyChanging();
					this._IsDel = value;
					this.SendPropertyChanged("IsDel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDsc", Name="IsDsc", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsDsc
		{
			get
			{
				return this._IsDsc;
			}
			set
			{
				if ((this._IsDsc != value))
				{
					this.SendPropertyChanging();
					this._IsDsc = value;
					this.SendPropertyChanged("IsDsc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDscOpen", Name="IsDscOpen", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsDscOpen
		{
			get
			{
				return this._IsDscOpen;
			}
			set
			{
				if ((this._IsDscOpen != value))
				{
					this.SendPropertyChanging();
					this._IsDscOpen = value;
					this.SendPropertyChanged("IsDscOpen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIntCount", Name="IsIntCount", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsIntCount
		{
			get
			{
				return this._IsIntCount;
			}
			set
			{
				if ((this._IsIntCount != value))
				{
					this.SendPropertyChanging();
					this._IsIntCount = value;
					this.SendPropertyChanged("IsIntCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLargess", Name="IsLargess", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsLargess
		{
			get
			{
				return this._IsLargess;
			}
			set
			{
				if ((this._IsLargess != value))
				{
					this.SendPropertyChanging();
					this._IsLargess = value;
					this.SendPropertyChanged("IsLargess");
				}
			}
		}
		
		/// <summary>
		/// This is the nullable form of the TINYINT(1) bool columns. A NULL column reaches callers
		/// as null rather than as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPackage", Name="IsPackage", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> IsPackage
		{
			get
			{
				return this._IsPackage;
			}
			set
			{
				if ((this._IsPackage != value))
				{
					this.SendPropertyChanging();
					this._IsPackage = value;
					this.SendPropertyChanged("IsPackage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPackageRetail", Name="IsPackageRetail", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> IsPackageRetail
		{
			get
			{
				return this._IsPackageRetail;
			}
			set
			{
				if ((this._IsPackageRetail != value))
				{
					this.SendPropertyChanging();
					this._IsPackageRetail = value;
					this.SendPropertyChanged("IsPackageRetail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPriceOpen", Name="IsPriceOpen", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsPriceOpen
		{
			get
			{
				return this._IsPriceOpen;
			}
			set
			{
				if ((this._IsPriceOpen != value))
				{
					this.SendPropertyChanging();
					this._IsPriceOpen = value;
					this.SendPropertyChanged("IsPriceOpen");
				}
			}
		}
		
		/// <summary>
		/// The column is is_price_tag, and notification uses the property name "ispricetag".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispricetag", Name="is_price_tag", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ispricetag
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsQtyOpen", Name="IsQtyOpen", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsQtyOpen
		{
			get
			{
				return this._IsQtyOpen;
			}
			set
			{
				if ((this._IsQtyOpen != value))
				{
					this.SendPropertyChanging();
					this._IsQtyOpen = value;
					this.SendPropertyChanged("IsQtyOpen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTiWeight", Name="isTiWeight", DbType="BOOL", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isTiWeight
		{
			get
			{
				return this._isTiWeight;
			}
			set
			{
				if ((this._isTiWeight != value))
				{
					this.SendPropertyChanging();
					this._isTiWeight = value;
					this.SendPropertyChanged("isTiWeight");
				}
			}
		}
		
		/// <summary>
		/// Mapped as a VARCHAR(50) string, not a bool. The setter stores any text without checking
		/// it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Isweigh", Name="Isweigh", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Isweigh
		{
			get
			{
				return this._Isweigh;
			}
			set
			{
				if ((this._Isweigh != value))
				{
					this.SendPropertyChanging();
					this._Isweigh = value;
					this.SendPropertyChanged("Isweigh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mljTotal", Name="mljTotal", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> mljTotal
		{
			get
			{
				return this._mljTotal;
			}
			set
			{
				if ((this._mljTotal != value))
				{
					this.SendPropertyChanging();
					this._mljTotal = value;
					this.SendPropertyChanged("mljTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageNotice", Name="PackageNotice", DbType="VARCHAR2(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PackageNotice
		{
			get
			{
				return this._PackageNotice;
			}
			set
			{
				if ((this._PackageNotice != value))
				{
					this.SendPropertyChanging();
					this._PackageNotice = value;
					this.SendPropertyChanged("PackageNotice");
				}
			}
		}
		
		/// <summary>
		/// Declared the same way as RetailLocalId below, as a VARCHAR(50) string. This class stores
		/// the two independently and never checks one against the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentRetailLocalID", Name="ParentRetailLocalId", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ParentRetailLocalId
		{
			get
			{
				return this._ParentRetailLocalID;
			}
			set
			{
				if ((this._ParentRetailLocalID != value))
				{
					this.SendPropertyChanging();
					this._ParentRetailLocalID = value;
					this.SendPropertyChanged("ParentRetailLocalId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PControl", Name="PControl", DbType="varchar(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PControl
		{
			get
			{
				return this._PControl;
			}
			set
			{
				if ((this._PControl != value))
				{
					this.SendPropertyChanging();
					this._PControl = value;
					this.SendPropertyChanged("PControl");
				}
			}
		}
		
		/// <summary>
		/// The column PosPromotionId is backed by _posPromotionID, and the event uses
		/// "PosPromotionId".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posPromotionID", Name="PosPromotionId", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PosPromotionId
		{
			get
			{
				return this._posPromotionID;
			}
			set
			{
				if ((this._posPromotionID != value))
				{
					this.SendPropertyChanging();
					this._posPromotionID = value;
					this.SendPropertyChanged("PosPromotionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", Name="Price", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimeSalePrice", Name="PrimeSalePrice", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> PrimeSalePrice
		{
			get
			{
				return this._PrimeSalePrice;
			}
			set
			{
				if ((this._PrimeSalePrice != value))
				{
					this.SendPropertyChanging();
					this._PrimeSalePrice = value;
					this.SendPropertyChanged("PrimeSalePrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdCode", Name="ProdCode", DbType="varchar(18)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ProdCode
		{
			get
			{
				return this._ProdCode;
			}
			set
			{
				if ((this._ProdCode != value))
				{
					this.SendPropertyChanging();
					this._ProdCode = value;
					this.SendPropertyChanged("ProdCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdID", Name="ProdID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ProdID
		{
			get
			{
				return this._ProdID;
			}
			set
			{
				if ((this._ProdID != value))
				{
					this.SendPropertyChanging();
					this._ProdID = value;
					this.SendPropertyChanged("ProdID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdName", Name="ProdName", DbType="Varchar(40)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ProdName
		{
			get
			{
				return this._ProdName;
			}
			set
			{
				if ((this._ProdName != value))
				{
					this.SendPropertyChanging();
					this._ProdName = value;
					this.SendPropertyChanged("ProdName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionType", Name="PromotionType", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PromotionType
		{
			get
			{
				return this._PromotionType;
			}
			set
			{
				if ((this._PromotionType != value))
				{
					this.SendPropertyChanging();
					this._PromotionType = value;
					this.SendPropertyChanged("PromotionType");
				}
			}
		}
		
		/// <summary>
		/// A nullable int. This class only stores the value; it neither assigns nor orders rows by
		/// it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecOrder", Name="RecOrder", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> RecOrder
		{
			get
			{
				return this._RecOrder;
			}
			set
			{
				if ((this._RecOrder != value))
				{
					this.SendPropertyChanging();
					this._RecOrder = value;
					this.SendPropertyChanged("RecOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailLocalID", Name="RetailLocalId", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string RetailLocalId
		{
			get
			{
				return this._RetailLocalID;
			}
			set
			{
				if ((this._RetailLocalID != value))
				{
					this.SendPropertyChanging();
					this._RetailLocalID = value;
					this.SendPropertyChanged("RetailLocalId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RNoID", Name="RNoID", DbType="varChar(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string RNoID
		{
			get
			{
				return this._RNoID;
			}
			set
			{
				if ((this._RNoID != value))
				{
					this.SendPropertyChanging();
					this._RNoID = value;
					this.SendPropertyChanged("RNoID");
				}
			}
		}
		
		/// <summary>
		/// Unlike the nullable Price above, this is a non-nullable decimal with CanBeNull=false. A
		/// new object holds 0 here until a value is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", Name="SalePrice", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal SalePrice
		{
			get
			{
				return this._SalePrice;
			}
			set
			{
				if ((this._SalePrice != value))
				{
					this.SendPropertyChanging();
					this._SalePrice = value;
					this.SendPropertyChanged("SalePrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpecNotice", Name="SpecNotice", DbType="VARCHAR2(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string SpecNotice
		{
			get
			{
				return this._SpecNotice;
			}
			set
			{
				if ((this._SpecNotice != value))
				{
					this.SendPropertyChanging();
					this._SpecNotice = value;
					this.SendPropertyChanged("SpecNotice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Taste", Name="Taste", DbType="VARCHAR2(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Taste
		{
			get
			{
				return this._Taste;
			}
			set
			{
				if ((this._Taste != value))
				{
					this.SendPropertyChanging();
					this._Taste = value;
					this.SendPropertyChanged("Taste");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of Price, Amount and the other amount fields. This class computes
		/// nothing, so a caller must set this value again whenever the values it depends on change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", Name="Total", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
				}
			}
		}
		
		/// <summary>
		/// A one-character string column. The setter accepts any string, including longer ones or
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeFlag", Name="TradeFlag", DbType="Char（1）", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TradeFlag
		{
			get
			{
				return this._TradeFlag;
			}
			set
			{
				if ((this._TradeFlag != value))
				{
					this.SendPropertyChanging();
					this._TradeFlag = value;
					this.SendPropertyChanged("TradeFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipDscPrice", Name="VipDscPrice", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipDscPrice
		{
			get
			{
				return this._VipDscPrice;
			}
			set
			{
				if ((this._VipDscPrice != value))
				{
					this.SendPropertyChanging();
					this._VipDscPrice = value;
					this.SendPropertyChanged("VipDscPrice");
				}
			}
		}
		
		/// <summary>
		/// VipPrice through VipPrice3 are Money columns, while VipPrice4 and VipPrice5 are DECIMAL.
		/// All five are exposed as Nullable&lt;decimal&gt;, so callers see the same C# type
		/// whichever database type is behind it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice", Name="VipPrice", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice
		{
			get
			{
				return this._VipPrice;
			}
			set
			{
				if ((this._VipPrice != value))
				{
					this.SendPropertyChanging();
					this._VipPrice = value;
					this.SendPropertyChanged("VipPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice2", Name="VipPrice2", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice2
		{
			get
			{
				return this._VipPrice2;
			}
			set
			{
				if ((this._VipPrice2 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice2 = value;
					this.SendPropertyChanged("VipPrice2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice3", Name="VipPrice3", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice3
		{
			get
			{
				return this._VipPrice3;
			}
			set
			{
				if ((this._VipPrice3 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice3 = value;
					this.SendPropertyChanged("VipPrice3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice4", Name="VipPrice4", DbType="DECIMAL", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice4
		{
			get
			{
				return this._VipPrice4;
			}
			set
			{
				if ((this._VipPrice4 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice4 = value;
					this.SendPropertyChanged("VipPrice4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice5", Name="VipPrice5", DbType="DECIMAL", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice5
		{
			get
			{
				return this._VipPrice5;
			}
			set
			{
				if ((this._VipPrice5 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice5 = value;
					this.SendPropertyChanged("VipPrice5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreeReasonId", Name="FreeReasonId", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> FreeReasonId
		{
			get
			{
				return this._FreeReasonId;
			}
			set
			{
				if ((this._FreeReasonId != value))
				{
					this.SendPropertyChanging();
					this._FreeReasonId = value;
					this.SendPropertyChanged("FreeReasonId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreeReasonString", Name="FreeReasonString", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string FreeReasonString
		{
			get
			{
				return this._FreeReasonString;
			}
			set
			{
				if ((this._FreeReasonString != value))
				{
					this.SendPropertyChanging();
					this._FreeReasonString = value;
					this.SendPropertyChanged("FreeReasonString");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares this column non-null, as it does for jhtgWayCode below. The setter
		/// performs no null check of its own; it only compares and notifies.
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
		/// This and coupnSalePrice are non-nullable decimal columns with CanBeNull=false. Both are
		/// zero on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coupnDsc", Name="coupnDsc", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal coupnDsc
		{
			get
			{
				return this._coupnDsc;
			}
			set
			{
				if ((this._coupnDsc != value))
				{
					this.SendPropertyChanging();
					this._coupnDsc = value;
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
		/// The field declaration order differs from the property order here: _changedPriceType is
		/// declared before _changedPrice. This has no effect, because Storage maps columns to
		/// fields by name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changedPrice", Name="changed_price", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal changedPrice
		{
			get
			{
				return this._changedPrice;
			}
			set
			{
				if ((this._changedPrice != value))
				{
					this.SendPropertyChanging();
					this._changedPrice = value;
					this.SendPropertyChanged("changedPrice");
				}
			}
		}
		
		/// <summary>
		/// A plain int that is 0 on a new object. The class gives no meaning to particular values.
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
		/// The last mapped column. Like the other non-nullable TINYINT(1) bools, it starts as
		/// false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSpecFree", Name="isSpecFree", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isSpecFree
		{
			get
			{
				return this._isSpecFree;
			}
			set
			{
				if ((this._isSpecFree != value))
				{
					this.SendPropertyChanging();
					this._isSpecFree = value;
					this.SendPropertyChanged("isSpecFree");
				}
			}
		}
		
		/// <summary>
		/// Raised by every setter just before a real change, always with the shared empty-name
		/// arguments. A DataContext tracking this object can subscribe here to snapshot the
		/// original values before the first modification.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each real change, carrying the C# property name rather than the column
		/// name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached, so on an object with no listeners a setter
		/// only compares and assigns. The method is virtual, so a subclass can override it to alter
		/// or suppress the changing notification for every property at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null test skips the call when there are no subscribers. Invoking a null event
			// delegate would throw NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				// Passes the same static arguments object on every call, so a handler cannot use
				// PropertyName to find out which property is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new PropertyChangedEventArgs on each call, but only when someone is listening.
		/// The name passed in is the property name, for example "DesKNo" rather than "DesK_No".
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// The event arguments carry exactly the string the setter passed, so renaming a
				// property without updating its setter's string would make listeners see the old
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
