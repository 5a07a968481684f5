/*
 * Maps one row of the SaleDetailAbnormal table to an object for LINQ to SQL, with one public
 * property per column, each backed by the private field named in its ColumnAttribute Storage
 * setting. Every setter compares the incoming value with the stored one. Only when they differ
 * does it raise PropertyChanging, store the value and raise PropertyChanged with the property's
 * own name. PropertyChanging always carries one shared argument with an empty property name, so
 * listeners learn that the object is about to change but not which member. Every column is mapped
 * with AutoSync.Never, so after a submit the object keeps what the code assigned or what a query
 * loaded, and database-side values are not copied back.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The TableAttribute binds this class to the named table. Implementing INotifyPropertyChanging
	/// lets a LINQ to SQL DataContext track an attached instance by listening for PropertyChanging,
	/// instead of keeping a snapshot of every loaded object. It copies original values only when an
	/// object announces it is about to change. That only works while every setter raises
	/// PropertyChanging before it overwrites its field, which each property below does.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.SaleDetailAbnormal")]
	public class SaleDetailAbnormal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance shared by all objects and all setters, so raising PropertyChanging
		/// allocates nothing. Its empty property name is the conventional way to say that any
		/// member may be changing. A listener that needs to know which member changed must wait for
		/// PropertyChanged.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each field below is the Storage target of a column. When a query materializes a row,
		/// LINQ to SQL writes straight into these fields and bypasses the setters, so loading
		/// raises no change events. Only assignments made through the properties are announced.
		/// </summary>
		private System.Nullable<int> _cashier;

		private System.Nullable<decimal> _cashierdiscount;

		private System.Nullable<decimal> _changedprice;

		private System.Nullable<System.DateTime> _createat;

		private string _datailname;

		/// <summary>
		/// Non-nullable, so a new instance holds 0 here until a setter or a load replaces it.
		/// </summary>
		private int _deleteType;

		private string _des;

		private string _detailLocalCode;

		private System.Nullable<decimal> _discountamount;

		private decimal _dscRate;

		private System.Nullable<decimal> _flavorprice;

		private System.Nullable<decimal> _freecount;

		private System.Nullable<int> _freegoodsid;

		private string _freereason;

		private System.Nullable<int> _goodsid;

		private System.Nullable<int> _guideID;

		/// <summary>
		/// Holds the primary key. On a fresh instance it is 0 until assigned or loaded.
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
		/// Unlike _createat and _lastsyncat this is not nullable, so a new instance holds
		/// default(DateTime) rather than null.
		/// </summary>
		private System.DateTime _lastupdateat;

		private string _localid;

		private System.Nullable<int> _packageid;

		private decimal _packagerealprice;

		private System.Nullable<int> _parentpackagid;

		private System.Nullable<int> _payType;

		private decimal _primeSaleprice;

		private int _promotionid;

		private System.Nullable<int> _promotiontype;

		private decimal _quantity;

		private System.Nullable<decimal> _receivedamount;

		private string _remark;

		private string _saleid;

		private decimal _saleprice;

		private decimal _salepriceactual;

		private string _specInfo;

		private string _tmRemainTimes;

		private decimal _totalamount;

		private System.Nullable<int> _transTerminal;

		private System.Nullable<decimal> _vipDscPrice;

		private System.Nullable<long> _vipid;

		private int _weightType;

		private System.Nullable<decimal> _zhengdanyouhui;

		private System.Nullable<decimal> _zhengdanzhekou;

		private decimal _boxPrice;

		/// <summary>
		/// Assigns nothing, so every field starts at its type's default: null for strings and
		/// nullable members, 0 for ints and decimals, default(DateTime) for lastupdateat. No change
		/// events fire during construction, because no setter runs.
		/// </summary>
		public SaleDetailAbnormal()
		{
		}

		/// <summary>
		/// AutoSync.Never tells LINQ to SQL not to refresh this member from the database after an
		/// insert or update. The same setting is used on every column of the class.
		/// DebuggerNonUserCode makes the debugger step over these accessors when only user code is
		/// being debugged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> cashier
		{
		    
		    get
		    {
		        return this._cashier;
		    }
		    set
		    {
		        // The lifted != on Nullable<int> treats null as a distinct value. Going from null
		        // to 5 or from 5 to null raises both events, while assigning null over null, or 5
		        // over 5, does nothing at all.
		        if ((_cashier != value))
		        {
		            // PropertyChanging must fire while the field still holds the old value, so a
		            // change tracker listening to it can record the original before it is lost.
		            this.SendPropertyChanging();
		            this._cashier = value;
		            // The event carries the property name, not the column name, so bindings and
		            // listeners must use "cashier" spellings as written here.
		            this.SendPropertyChanged("cashier");
		        }
		    }
		}
		
		/// <summary>
		/// The property drops the underscore that the column name cashier_discount keeps.
		/// DECIMAL(11, 3) allows eleven digits with three after the point, so the largest storable
		/// magnitude is 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierdiscount", Name="cashier_discount", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> cashierdiscount
		{
		    
		    get
		    {
		        return this._cashierdiscount;
		    }
		    set
		    {
		        // Decimal equality compares numeric value and ignores scale. Assigning 1.500m over
		        // a stored 1.5m counts as equal, raises no event and leaves the field holding 1.5m
		        // with its original scale.
		        if ((_cashierdiscount != value))
		        {
		            this.SendPropertyChanging();
		            this._cashierdiscount = value;
		            this.SendPropertyChanged("cashierdiscount");
		        }
		    }
		}
		
		/// <summary>
		/// Nullable like the other price adjustment columns. null and 0 are different values here,
		/// and moving between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changedprice", Name="changed_price", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> changedprice
		{
		    
		    get
		    {
		        return this._changedprice;
		    }
		    set
		    {
		        // Same guard as the other setters. A value equal to the stored one is dropped
		        // silently, so assigning the same value twice never marks the object as changed.
		        if ((_changedprice != value))
		        {
		            this.SendPropertyChanging();
		            this._changedprice = value;
		            this.SendPropertyChanged("changedprice");
		        }
		    }
		}
		
		/// <summary>
		/// Nullable, unlike lastupdateat, so a missing creation time stays null rather than
		/// becoming default(DateTime).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
		    
		    get
		    {
		        return this._createat;
		    }
		    set
		    {
		        // DateTime equality compares ticks only and ignores Kind. A Utc value and a Local
		        // value with the same ticks count as equal here, so switching Kind alone raises no
		        // event and keeps the stored Kind.
		        if ((_createat != value))
		        {
		            this.SendPropertyChanging();
		            this._createat = value;
		            this.SendPropertyChanged("createat");
		        }
		    }
		}
		
		/// <summary>
		/// The property and the column both use the spelling datailname, which must be kept as is
		/// to keep matching the table. The column is declared VARCHAR(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datailname", Name="datail_name", DbType="VARCHAR(50)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string datailname
		{
		    
		    get
		    {
		        return this._datailname;
		    }
		    set
		    {
		        // String != compares characters ordinally, not references. "a" to "A" raises
		        // events, while an equal string built separately does not. null and the empty
		        // string are different, so replacing one with the other also raises events.
		        if ((_datailname != value))
		        {
		            this.SendPropertyChanging();
		            this._datailname = value;
		            this.SendPropertyChanged("datailname");
		        }
		    }
		}
		
		/// <summary>
		/// CanBeNull=false with a plain int, so the column is mapped as required, and a new object
		/// contributes 0 unless the caller sets something else.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleteType", Name="deleteType", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int deleteType
		{
		    
		    get
		    {
		        return this._deleteType;
		    }
		    set
		    {
		        // Because ints compare by value, assigning 0 to a fresh instance is treated as no
		        // change and raises no event.
		        if ((_deleteType != value))
		        {
		            this.SendPropertyChanging();
		            this._deleteType = value;
		            this.SendPropertyChanged("deleteType");
		        }
		    }
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_des", Name="des", DbType="VARCHAR2(225)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string des
		{
		    
		    get
		    {
		        return this._des;
		    }
		    set
		    {
		        // String comparison as in datailname: a null to empty-string swap raises both
		        // events.
		        if ((_des != value))
		        {
		            this.SendPropertyChanging();
		            this._des = value;
		            this.SendPropertyChanged("des");
		        }
		    }
		}
		
		/// <summary>
		/// Here the property, the column and the event name all share the spelling DetailLocalCode,
		/// while the field uses a lower-case first letter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailLocalCode", Name="DetailLocalCode", DbType="varchar(36)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DetailLocalCode
		{
		    
		    get
		    {
		        return this._detailLocalCode;
		    }
		    set
		    {
		        // Changes here raise PropertyChanged with "DetailLocalCode", matching the property
		        // rather than the field name.
		        if ((_detailLocalCode != value))
		        {
		            this.SendPropertyChanging();
		            this._detailLocalCode = value;
		            this.SendPropertyChanged("DetailLocalCode");
		        }
		    }
		}
		
		/// <summary>
		/// Nullable DECIMAL(11, 3), mapped from the column discount_amount with the underscore
		/// removed in the property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> discountamount
		{
		    
		    get
		    {
		        return this._discountamount;
		    }
		    set
		    {
		        if ((_discountamount != value))
		        {
		            this.SendPropertyChanging();
		            this._discountamount = value;
		            this.SendPropertyChanged("discountamount");
		        }
		    }
		}
		
		/// <summary>
		/// Non-nullable decimal(11,3), so a new instance holds 0 here, which the column will
		/// receive as 0.000 unless it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscRate", Name="DscRate", DbType="decimal(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal DscRate
		{
		    
		    get
		    {
		        return this._dscRate;
		    }
		    set
		    {
		        // Decimal value equality applies, so 0m and 0.000m are the same and assigning
		        // either over the default raises nothing.
		        if ((_dscRate != value))
		        {
		            this.SendPropertyChanging();
		            this._dscRate = value;
		            this.SendPropertyChanged("DscRate");
		        }
		    }
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flavorprice", Name="flavor_price", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> flavorprice
		{
		    
		    get
		    {
		        return this._flavorprice;
		    }
		    set
		    {
		        if ((_flavorprice != value))
		        {
		            this.SendPropertyChanging();
		            this._flavorprice = value;
		            this.SendPropertyChanged("flavorprice");
		        }
		    }
		}
		
		/// <summary>
		/// Nullable DECIMAL(11, 3), so fractional values down to 0.001 fit in the column. null is
		/// kept distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freecount", Name="freecount", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> freecount
		{
		    
		    get
		    {
		        return this._freecount;
		    }
		    set
		    {
		        if ((_freecount != value))
		        {
		            this.SendPropertyChanging();
		            this._freecount = value;
		            this.SendPropertyChanged("freecount");
		        }
		    }
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freegoodsid", Name="freegoodsid", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> freegoodsid
		{
		    
		    get
		    {
		        return this._freegoodsid;
		    }
		    set
		    {
		        if ((_freegoodsid != value))
		        {
		            this.SendPropertyChanging();
		            this._freegoodsid = value;
		            this.SendPropertyChanged("freegoodsid");
		        }
		    }
		}
		
		/// <summary>
		/// Mapped from free_reason. The string may be null because CanBeNull is not set on this
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freereason", Name="free_reason", DbType="VARCHAR2(255)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string freereason
		{
		    
		    get
		    {
		        return this._freereason;
		    }
		    set
		    {
		        if ((_freereason != value))
		        {
		            this.SendPropertyChanging();
		            this._freereason = value;
		            this.SendPropertyChanged("freereason");
		        }
		    }
		}
		
		/// <summary>
		/// Mapped from goods_id. The lifted nullable comparison applies as for cashier.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> goodsid
		{
		    
		    get
		    {
		        return this._goodsid;
		    }
		    set
		    {
		        if ((_goodsid != value))
		        {
		            this.SendPropertyChanging();
		            this._goodsid = value;
		            this.SendPropertyChanged("goodsid");
		        }
		    }
		}
		
		/// <summary>
		/// The field _guideID, the column guide_Id and the property and event name guideId use
		/// three different spellings. Listeners must match "guideId", and a rename must keep the
		/// Storage string in step with the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> guideId
		{
		    
		    get
		    {
		        return this._guideID;
		    }
		    set
		    {
		        if ((_guideID != value))
		        {
		            this.SendPropertyChanging();
		            this._guideID = value;
		            // The name raised here is the property's, not the field's or the column's.
		            this.SendPropertyChanged("guideId");
		        }
		    }
		}
		
		/// <summary>
		/// The primary key. IsDbGenerated means the database supplies it, but with AutoSync.Never
		/// the generated number is not written back into id after an insert, so the in-memory
		/// object keeps whatever it held before, 0 for a new instance, until it is read again.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
		    
		    get
		    {
		        return this._id;
		    }
		    set
		    {
		        // Same value-change guard as every other column, so setting id to its current
		        // value raises no events.
		        if ((_id != value))
		        {
		            this.SendPropertyChanging();
		            this._id = value;
		            this.SendPropertyChanged("id");
		        }
		    }
		}
		
		/// <summary>
		/// A nullable bool stored as TINYINT(1). null, false and true are three distinct states,
		/// and this property's setter raises events for a move between any two of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isfreeofcharge
		{
		    
		    get
		    {
		        return this._isfreeofcharge;
		    }
		    set
		    {
		        // The lifted comparison treats null and false as different, so assigning false to
		        // a fresh instance counts as a change.
		        if ((_isfreeofcharge != value))
		        {
		            this.SendPropertyChanging();
		            this._isfreeofcharge = value;
		            this.SendPropertyChanged("isfreeofcharge");
		        }
		    }
		}
		
		/// <summary>
		/// Stored as TINYINT(1) like the other flag columns, and nullable in the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isHandle", Name="isHandle", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isHandle
		{
		    
		    get
		    {
		        return this._isHandle;
		    }
		    set
		    {
		        if ((_isHandle != value))
		        {
		            this.SendPropertyChanging();
		            this._isHandle = value;
		            this.SendPropertyChanged("isHandle");
		        }
		    }
		}
		
		/// <summary>
		/// The nullable flag follows the same three-state rule as isfreeofcharge.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> ispackage
		{
		    
		    get
		    {
		        return this._ispackage;
		    }
		    set
		    {
		        if ((_ispackage != value))
		        {
		            this.SendPropertyChanging();
		            this._ispackage = value;
		            this.SendPropertyChanged("ispackage");
		        }
		    }
		}
		
		/// <summary>
		/// The nullable flag is mapped from is_printed, and the setter follows the same guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isprinted", Name="is_printed", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isprinted
		{
		    
		    get
		    {
		        return this._isprinted;
		    }
		    set
		    {
		        if ((_isprinted != value))
		        {
		            this.SendPropertyChanging();
		            this._isprinted = value;
		            this.SendPropertyChanged("isprinted");
		        }
		    }
		}
		
		/// <summary>
		/// The nullable flag is mapped from is_produced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isproduced", Name="is_produced", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isproduced
		{
		    
		    get
		    {
		        return this._isproduced;
		    }
		    set
		    {
		        if ((_isproduced != value))
		        {
		            this.SendPropertyChanging();
		            this._isproduced = value;
		            this.SendPropertyChanged("isproduced");
		        }
		    }
		}
		
		/// <summary>
		/// The nullable flag is mapped from is_refund, with null kept distinct from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isrefund
		{
		    
		    get
		    {
		        return this._isrefund;
		    }
		    set
		    {
		        if ((_isrefund != value))
		        {
		            this.SendPropertyChanging();
		            this._isrefund = value;
		            this.SendPropertyChanged("isrefund");
		        }
		    }
		}
		
		/// <summary>
		/// Unlike the other is-named members this is a one-character string column, CHAR(1), not a
		/// bool. Comparison and events follow the string rules, so "1" and "1 " differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRenew", Name="isRenew", DbType="CHAR(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isRenew
		{
		    
		    get
		    {
		        return this._isRenew;
		    }
		    set
		    {
		        if ((_isRenew != value))
		        {
		            this.SendPropertyChanging();
		            this._isRenew = value;
		            this.SendPropertyChanged("isRenew");
		        }
		    }
		}
		
		/// <summary>
		/// The nullable flag is mapped from is_served.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isserved", Name="is_served", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isserved
		{
		    
		    get
		    {
		        return this._isserved;
		    }
		    set
		    {
		        if ((_isserved != value))
		        {
		            this.SendPropertyChanging();
		            this._isserved = value;
		            this.SendPropertyChanged("isserved");
		        }
		    }
		}
		
		/// <summary>
		/// The nullable flag is mapped from is_supply.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issupply", Name="is_supply", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> issupply
		{
		    
		    get
		    {
		        return this._issupply;
		    }
		    set
		    {
		        if ((_issupply != value))
		        {
		            this.SendPropertyChanging();
		            this._issupply = value;
		            this.SendPropertyChanged("issupply");
		        }
		    }
		}
		
		/// <summary>
		/// Nullable, so an object that has never been synced can keep null here. Ticks-only
		/// DateTime equality applies in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastsyncat
		{
		    
		    get
		    {
		        return this._lastsyncat;
		    }
		    set
		    {
		        if ((_lastsyncat != value))
		        {
		            this.SendPropertyChanging();
		            this._lastsyncat = value;
		            this.SendPropertyChanged("lastsyncat");
		        }
		    }
		}
		
		/// <summary>
		/// CanBeNull=false on a plain DateTime. A new object sends default(DateTime) to the column
		/// unless this is assigned first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime lastupdateat
		{
		    
		    get
		    {
		        return this._lastupdateat;
		    }
		    set
		    {
		        // Assigning default(DateTime) to a fresh instance equals the stored value and
		        // raises no event.
		        if ((_lastupdateat != value))
		        {
		            this.SendPropertyChanging();
		            this._lastupdateat = value;
		            this.SendPropertyChanged("lastupdateat");
		        }
		    }
		}
		
		/// <summary>
		/// A varchar(36) string mapped from local_id. It may be null, unlike saleid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string localid
		{
		    
		    get
		    {
		        return this._localid;
		    }
		    set
		    {
		        if ((_localid != value))
		        {
		            this.SendPropertyChanging();
		            this._localid = value;
		            this.SendPropertyChanged("localid");
		        }
		    }
		}
		
		/// <summary>
		/// Mapped from package_id. The nullable int follows the same comparison as cashier.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> packageid
		{
		    
		    get
		    {
		        return this._packageid;
		    }
		    set
		    {
		        if ((_packageid != value))
		        {
		            this.SendPropertyChanging();
		            this._packageid = value;
		            this.SendPropertyChanged("packageid");
		        }
		    }
		}
		
		/// <summary>
		/// This required decimal starts at 0 on a new instance. The mapping declares the column
		/// non-nullable, unlike changedprice or flavorprice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packagerealprice", Name="package_real_price", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal packagerealprice
		{
		    
		    get
		    {
		        return this._packagerealprice;
		    }
		    set
		    {
		        if ((_packagerealprice != value))
		        {
		            this.SendPropertyChanging();
		            this._packagerealprice = value;
		            this.SendPropertyChanged("packagerealprice");
		        }
		    }
		}
		
		/// <summary>
		/// The property, column parent_packag_id and event name keep the spelling packag as
		/// written, and the Storage string must match the field exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentpackagid", Name="parent_packag_id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> parentpackagid
		{
		    
		    get
		    {
		        return this._parentpackagid;
		    }
		    set
		    {
		        if ((_parentpackagid != value))
		        {
		            this.SendPropertyChanging();
		            this._parentpackagid = value;
		            this.SendPropertyChanged("parentpackagid");
		        }
		    }
		}
		
		/// <summary>
		/// The property is PayType, the column Pay_Type, and the field _payType. The event uses
		/// "PayType".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", Name="Pay_Type", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PayType
		{
		    
		    get
		    {
		        return this._payType;
		    }
		    set
		    {
		        if ((_payType != value))
		        {
		            this.SendPropertyChanging();
		            this._payType = value;
		            this.SendPropertyChanged("PayType");
		        }
		    }
		}

		/// <summary>
		/// This required decimal(11,3) is named identically in property, column and event.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primeSaleprice", Name="primeSaleprice", DbType="decimal(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal primeSaleprice
		{
		    
		    get
		    {
		        return this._primeSaleprice;
		    }
		    set
		    {
		        if ((_primeSaleprice != value))
		        {
		            this.SendPropertyChanging();
		            this._primeSaleprice = value;
		            this.SendPropertyChanged("primeSaleprice");
		        }
		    }
		}
		
		/// <summary>
		/// A plain int marked CanBeNull=false, unlike promotiontype beside it, so a new instance
		/// carries 0 rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int promotionid
		{
		    
		    get
		    {
		        return this._promotionid;
		    }
		    set
		    {
		        if ((_promotionid != value))
		        {
		            this.SendPropertyChanging();
		            this._promotionid = value;
		            this.SendPropertyChanged("promotionid");
		        }
		    }
		}
		
		/// <summary>
		/// This is the nullable companion to promotionid. null here does not imply anything about
		/// promotionid's value, since each setter changes only its own field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotiontype", Name="promotion_type", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> promotiontype
		{
		    
		    get
		    {
		        return this._promotiontype;
		    }
		    set
		    {
		        if ((_promotiontype != value))
		        {
		            this.SendPropertyChanging();
		            this._promotiontype = value;
		            this.SendPropertyChanged("promotiontype");
		        }
		    }
		}
		
		/// <summary>
		/// A required DECIMAL(11,3), so quantities can carry three decimal places, for example
		/// 1.250. A new instance holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal quantity
		{
		    
		    get
		    {
		        return this._quantity;
		    }
		    set
		    {
		        // Decimal equality ignores scale, so 2m over 2.000m raises no event.
		        if ((_quantity != value))
		        {
		            this.SendPropertyChanging();
		            this._quantity = value;
		            this.SendPropertyChanged("quantity");
		        }
		    }
		}

		/// <summary>
		/// Nullable DECIMAL(11, 3), mapped from received_amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> receivedamount
		{
		    
		    get
		    {
		        return this._receivedamount;
		    }
		    set
		    {
		        if ((_receivedamount != value))
		        {
		            this.SendPropertyChanging();
		            this._receivedamount = value;
		            this.SendPropertyChanged("receivedamount");
		        }
		    }
		}

		/// <summary>
		/// The column type string is VARCHAR2(225) as written. The property accepts any length, and
		/// no check happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="VARCHAR2(225)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string remark
		{
		    
		    get
		    {
		        return this._remark;
		    }
		    set
		    {
		        if ((_remark != value))
		        {
		            this.SendPropertyChanging();
		            this._remark = value;
		            this.SendPropertyChanged("remark");
		        }
		    }
		}
		
		/// <summary>
		/// This is the only string column mapped with CanBeNull=false, so the mapping treats
		/// sale_id as required even though the property itself accepts null without complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleid", Name="sale_id", DbType="VARCHAR(36)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string saleid
		{
		    
		    get
		    {
		        return this._saleid;
		    }
		    set
		    {
		        if ((_saleid != value))
		        {
		            this.SendPropertyChanging();
		            this._saleid = value;
		            this.SendPropertyChanged("saleid");
		        }
		    }
		}
		
		/// <summary>
		/// A required DECIMAL(11,3) mapped from sale_price. A new instance holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal saleprice
		{
		    
		    get
		    {
		        return this._saleprice;
		    }
		    set
		    {
		        if ((_saleprice != value))
		        {
		            this.SendPropertyChanging();
		            this._saleprice = value;
		            this.SendPropertyChanged("saleprice");
		        }
		    }
		}

		/// <summary>
		/// This required decimal is mapped from sale_price_actual. It is separate from saleprice
		/// and primeSaleprice, and no setter here derives one from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salepriceactual", Name="sale_price_actual", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal salepriceactual
		{
		    
		    get
		    {
		        return this._salepriceactual;
		    }
		    set
		    {
		        if ((_salepriceactual != value))
		        {
		            this.SendPropertyChanging();
		            this._salepriceactual = value;
		            this.SendPropertyChanged("salepriceactual");
		        }
		    }
		}
		
		/// <summary>
		/// Mapped from the column spec_Info, whose mixed case is kept in the Name string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specInfo", Name="spec_Info", DbType="varchar(255)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string specInfo
		{
		    
		    get
		    {
		        return this._specInfo;
		    }
		    set
		    {
		        if ((_specInfo != value))
		        {
		            this.SendPropertyChanging();
		            this._specInfo = value;
		            this.SendPropertyChanged("specInfo");
		        }
		    }
		}
		
		/// <summary>
		/// A string column declared VARCHAR2(20), stored and compared as text, not as a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tmRemainTimes", Name="tmRemainTimes", DbType="VARCHAR2(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tmRemainTimes
		{
		    
		    get
		    {
		        return this._tmRemainTimes;
		    }
		    set
		    {
		        if ((_tmRemainTimes != value))
		        {
		            this.SendPropertyChanging();
		            this._tmRemainTimes = value;
		            this.SendPropertyChanged("tmRemainTimes");
		        }
		    }
		}
		
		/// <summary>
		/// A required DECIMAL(11, 3). Nothing in this class computes it from quantity or prices, so
		/// callers must set it themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal totalamount
		{
		    
		    get
		    {
		        return this._totalamount;
		    }
		    set
		    {
		        if ((_totalamount != value))
		        {
		            this.SendPropertyChanging();
		            this._totalamount = value;
		            this.SendPropertyChanged("totalamount");
		        }
		    }
		}
		
		/// <summary>
		/// Mapped from Trans_Terminal, and the event carries "TransTerminal".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> TransTerminal
		{
		    
		    get
		    {
		        return this._transTerminal;
		    }
		    set
		    {
		        if ((_transTerminal != value))
		        {
		            this.SendPropertyChanging();
		            this._transTerminal = value;
		            this.SendPropertyChanged("TransTerminal");
		        }
		    }
		}
		
		/// <summary>
		/// Nullable, with a DbType of plain "decimal" carrying no precision or scale, unlike the
		/// other money columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipDscPrice", Name="VipDscPrice", DbType="decimal", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> VipDscPrice
		{
		    
		    get
		    {
		        return this._vipDscPrice;
		    }
		    set
		    {
		        if ((_vipDscPrice != value))
		        {
		            this.SendPropertyChanging();
		            this._vipDscPrice = value;
		            this.SendPropertyChanged("VipDscPrice");
		        }
		    }
		}
		
		/// <summary>
		/// The property is a nullable long, and the lifted comparison treats null and 0L as
		/// different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> vipid
		{
		    
		    get
		    {
		        return this._vipid;
		    }
		    set
		    {
		        if ((_vipid != value))
		        {
		            this.SendPropertyChanging();
		            this._vipid = value;
		            this.SendPropertyChanged("vipid");
		        }
		    }
		}

		/// <summary>
		/// A required int that starts at 0 on a new instance, like deleteType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_weightType", Name="weightType", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int weightType
		{
		    
		    get
		    {
		        return this._weightType;
		    }
		    set
		    {
		        if ((_weightType != value))
		        {
		            this.SendPropertyChanging();
		            this._weightType = value;
		            this.SendPropertyChanged("weightType");
		        }
		    }
		}
		
		/// <summary>
		/// A nullable DECIMAL(11, 3) whose property, column and event all use the name
		/// zhengdanyouhui.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanyouhui", Name="zhengdanyouhui", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> zhengdanyouhui
		{
		    
		    get
		    {
		        return this._zhengdanyouhui;
		    }
		    set
		    {
		        if ((_zhengdanyouhui != value))
		        {
		            this.SendPropertyChanging();
		            this._zhengdanyouhui = value;
		            this.SendPropertyChanged("zhengdanyouhui");
		        }
		    }
		}
		
		/// <summary>
		/// A nullable DECIMAL(11, 3) named zhengdanzhekou throughout, following the same setter
		/// guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanzhekou", Name="zhengdanzhekou", DbType="DECIMAL(11, 3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> zhengdanzhekou
		{
		    
		    get
		    {
		        return this._zhengdanzhekou;
		    }
		    set
		    {
		        if ((_zhengdanzhekou != value))
		        {
		            this.SendPropertyChanging();
		            this._zhengdanzhekou = value;
		            this.SendPropertyChanged("zhengdanzhekou");
		        }
		    }
		}
		
		/// <summary>
		/// A required decimal(11,3) mapped from box_price. It starts at 0 and, like the other
		/// columns, is not refreshed from the database after a submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxPrice", Name="box_price", DbType="decimal(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal boxPrice
		{
		    get
		    {
		        return this._boxPrice;
		    }
		    set
		    {
		        // As with every setter, an equal value, including 0m over 0.000m, leaves the
		        // object unchanged and silent.
		        if ((_boxPrice != value))
		        {
		            this.SendPropertyChanging();
		            this._boxPrice = value;
		            this.SendPropertyChanged("boxPrice");
		        }
		    }
		}
		
        /// <summary>
        /// This is raised before a setter overwrites its field, always with the shared empty-name
        /// argument. LINQ to SQL subscribes to it to capture original values of tracked objects.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// This is raised after a setter stores a new value, with that property's name, and is the
        /// event that data binding listens to.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a derived class can add work before each change or suppress the notification.
		/// An override that skips the base call stops change trackers from seeing modifications.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
		    // Copying the delegate to a local first means a handler removed on another thread
		    // between the null check and the call cannot leave a null delegate to invoke.
		    var h = this.PropertyChanging;
		    if (h != null)
		    {
		        // The same static argument object goes to every handler on every change, so
		        // handlers must not rely on its PropertyName.
		        h(this, emptyChangingEventArgs);
		    }
		}
		
		/// <summary>
		/// Called by each setter after the field is assigned, so handlers reading the property see
		/// the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
		    var h = this.PropertyChanged;
		    if (h != null)
		    {
		        // A new argument object is created per call because each carries a different
		        // property name, for example "quantity" after the quantity setter runs.
		        h(this, new PropertyChangedEventArgs(propertyName));
		    }
		}
	}
}
