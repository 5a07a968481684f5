/*
 * Maps one row of the main.Pos_Sale_Payment table onto a LINQ to SQL entity, keeping each column's
 * value in a private field that the mapping reads and writes directly through the field named in
 * its Storage setting. Every public property setter follows the same pattern: it does nothing when
 * the new value equals the stored one; otherwise it raises PropertyChanging through
 * SendPropertyChanging, stores the value, and then raises PropertyChanged with the property's own
 * name. A DataContext that tracks this object relies on that order to learn about a change before
 * the old value is overwritten. Data-bound code can refresh from the named event that follows.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table {
    /// <summary>
    /// TableAttribute binds the class to main.Pos_Sale_Payment. Changing Name points every query,
    /// insert and update for this type at a different table, while renaming the class itself leaves
    /// the mapping as it is.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sale_Payment")]
	public class PosSalePayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single read-only instance with an empty property name is passed with every
		/// PropertyChanging event, so no allocation happens per change. Listeners learn only that
		/// some property is about to change, not which one.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each field here is named by a ColumnAttribute's Storage, so rows read from the database
		/// are written straight into these fields without running any setter, and no change events
		/// fire while an object is being loaded. Because the constructor sets nothing, decimals,
		/// ints and bools start at 0 or false, and every string and Nullable field starts as null.
		/// </summary>
		private decimal _amount;
		
		private decimal _amountRefunded;
		
		private decimal _discountAmount;
		
		/// <summary>
		/// The Nullable&lt;int&gt; type matches a column mapped without CanBeNull=false, so a
		/// database NULL arrives as null rather than being turned into 0.
		/// </summary>
		private System.Nullable<int> _guideID;
		
		private int _hzfhAndMarkState;
		
		private int _id;
		
		private System.Nullable<bool> _isbalance;
		
		private bool _isdelete;
		
		private bool _isHzfCscanBpAymenCode;
		
		private int _isManualMark;
		
		private System.Nullable<bool> _isrefund;
		
		private string _isRenew;
		
		private System.Nullable<int> _isscore;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _localid;
		
		private string _memo;
		
		private decimal _merchantDiscountAmount;
		
		private System.Nullable<decimal> _oldbanlance;
		
		private string _otherCode;
		
		private string _outtradeno;
		
		private string _paymentcode;
		
		private System.Nullable<int> _payType;
		
		private string _payVipID;
		
		private decimal _platDiscountAmount;
		
		private int _pospaymentid;
		
		private string _pospaymentname;
		
		private string _possaleid;
		
		private decimal _receiptAmount;
		
		private string _remark;
		
		private string _salecode;
		
		private string _saleType;
		
		private decimal _storeamount;
		
		private System.Nullable<int> _transTerminal;
		
		private System.Nullable<long> _vipid;
		
		private string _yhqcOde;
		
		private string _yhqtYpe;
		
		private string _payVipCardNo;
		
		private string _payVipName;
		
		private string _payVipTel;

		private decimal _localamount;

		private decimal _amountRemaining;

		private decimal _amountLocalRemaining;

		private int _isSelected;
		
    /// <summary>
    /// Leaves every field at its default value. LINQ to SQL needs a public parameterless
    /// constructor to create instances when it materializes rows.
    /// </summary>
    public PosSalePayment() {
		}

		/// <summary>
		/// DECIMAL(11,3) allows 11 digits, 3 of them after the point, so values up to 99999999.999
		/// fit the column. The C# decimal field can hold more fractional digits, for example
		/// 1.2345, and what becomes of the extra digit on save depends on the database provider.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				// The inequality test means that assigning the value already held raises no events
				// and leaves a tracked entity unmodified. For example, setting amount to 10.500
				// when it holds 10.5 compares equal as decimals, so nothing fires and the field
				// keeps 10.5.
				if ((this._amount != value))
				{
					// PropertyChanging has to fire before the field is written, so that a tracker
					// listening to it can still see the old value. Swapping this line with the
					// assignment would expose only the new value.
					this.SendPropertyChanging();
					this._amount = value;
					// The string passed is the property name, not the column name. Here both are
					// amount, but discount_Amount, for instance, is reported as discountAmount,
					// and data-binding listeners match on that property name.
					this.SendPropertyChanged("amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amountRefunded", Name="AmountRefunded", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal AmountRefunded
		{
			get
			{
				return this._amountRefunded;
			}
			set
			{
				// All three decimal amount columns (this one, amount and the Money-typed ones) are
				// stored independently; no setter in this class adjusts one when another changes.
				if ((this._amountRefunded != value))
				{
					this.SendPropertyChanging();
					this._amountRefunded = value;
					this.SendPropertyChanged("AmountRefunded");
				}
			}
		}
		
		/// <summary>
		/// DbType Money differs from the decimal(11,3) used by amount. The DbType string is handed
		/// to the provider unchanged, while the C# side is decimal in both cases.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountAmount", Name="discount_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal discountAmount
		{
			get
			{
				return this._discountAmount;
			}
			set
			{
				if ((this._discountAmount != value))
				{
					this.SendPropertyChanging();
					this._discountAmount = value;
					this.SendPropertyChanged("discountAmount");
				}
			}
		}
		
		/// <summary>
		/// The column guide_Id, the property guideId and the field _guideID all differ in spelling.
		/// The Storage string must match the field name exactly, because the mapping finds the
		/// field by that name.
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
				// For Nullable<int>, the lifted != treats two nulls as equal and treats null
				// versus any number as different. Changing from null to 0 therefore raises both
				// events, but null to null raises neither.
				if ((this._guideID != value))
				{
					this.SendPropertyChanging();
					this._guideID = value;
					this.SendPropertyChanged("guideId");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable int mapped with CanBeNull=false, so a newly constructed object holds 0
		/// here until it is assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hzfhAndMarkState", Name="HZFHandMarkState", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int HZFHandMarkState
		{
			get
			{
				return this._hzfhAndMarkState;
			}
			set
			{
				if ((this._hzfhAndMarkState != value))
				{
					this.SendPropertyChanging();
					this._hzfhAndMarkState = value;
					this.SendPropertyChanged("HZFHandMarkState");
				}
			}
		}
		
		/// <summary>
		/// IsPrimaryKey makes id the identity LINQ to SQL uses to recognise the same row across
		/// queries, and IsDbGenerated tells it the database assigns the value on insert.
		/// AutoSync.Never means the mapping does not copy column values back into this object after
		/// an insert or update.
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
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;bool&gt; on a tinyint(1) column gives three states: true, false, and null
		/// for a NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isbalance", Name="is_balance", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isbalance
		{
			get
			{
				return this._isbalance;
			}
			set
			{
				if ((this._isbalance != value))
				{
					this.SendPropertyChanging();
					this._isbalance = value;
					this.SendPropertyChanged("isbalance");
				}
			}
		}
		
		/// <summary>
		/// Unlike isbalance and isrefund, this flag is a plain bool, so it can't hold null and
		/// reads false on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdelete", Name="isdelete", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isdelete
		{
			get
			{
				return this._isdelete;
			}
			set
			{
				if ((this._isdelete != value))
				{
					this.SendPropertyChanging();
					this._isdelete = value;
					this.SendPropertyChanged("isdelete");
				}
			}
		}
		
		/// <summary>
		/// The Storage field name and the property name differ in letter case. The event reports
		/// the property name isHzfCscanBPaymenCode, not the field name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isHzfCscanBpAymenCode", Name="isHzfCscanBPaymenCode", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isHzfCscanBPaymenCode
		{
			get
			{
				return this._isHzfCscanBpAymenCode;
			}
			set
			{
				if ((this._isHzfCscanBpAymenCode != value))
				{
					this.SendPropertyChanging();
					this._isHzfCscanBpAymenCode = value;
					this.SendPropertyChanged("isHzfCscanBPaymenCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isManualMark", Name="is_Manual_Mark", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int isManualMark
		{
			get
			{
				return this._isManualMark;
			}
			set
			{
				if ((this._isManualMark != value))
				{
					this.SendPropertyChanging();
					this._isManualMark = value;
					this.SendPropertyChanged("isManualMark");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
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
		/// The value is held as a string rather than a char, so a value of any length can be
		/// assigned here; the CHAR(1) limit exists only on the database side.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isscore", Name="is_score", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> isscore
		{
			get
			{
				return this._isscore;
			}
			set
			{
				if ((this._isscore != value))
				{
					this.SendPropertyChanging();
					this._isscore = value;
					this.SendPropertyChanged("isscore");
				}
			}
		}
		
		/// <summary>
		/// No code in this class sets the timestamp. It changes only when a caller assigns it or a
		/// row is loaded.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				// String != compares contents ordinally. Assigning an equal string from another
				// source raises nothing, while a change in letter case alone, such as "a" to "A",
				// raises both events.
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_merchantDiscountAmount", Name="merchant_Discount_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal merchantDiscountAmount
		{
			get
			{
				return this._merchantDiscountAmount;
			}
			set
			{
				if ((this._merchantDiscountAmount != value))
				{
					this.SendPropertyChanging();
					this._merchantDiscountAmount = value;
					this.SendPropertyChanged("merchantDiscountAmount");
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;decimal&gt;, unlike amount, so a NULL column value stays null instead of
		/// reading as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oldbanlance", Name="old_banlance", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> oldbanlance
		{
			get
			{
				return this._oldbanlance;
			}
			set
			{
				if ((this._oldbanlance != value))
				{
					this.SendPropertyChanging();
					this._oldbanlance = value;
					this.SendPropertyChanged("oldbanlance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otherCode", Name="Other_Code", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string OtherCode
		{
			get
			{
				return this._otherCode;
			}
			set
			{
				if ((this._otherCode != value))
				{
					this.SendPropertyChanging();
					this._otherCode = value;
					this.SendPropertyChanged("OtherCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_outtradeno", Name="out_trade_no", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string outtradeno
		{
			get
			{
				return this._outtradeno;
			}
			set
			{
				if ((this._outtradeno != value))
				{
					this.SendPropertyChanging();
					this._outtradeno = value;
					this.SendPropertyChanged("outtradeno");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares this column not-null, yet the field starts as null, so a new object
		/// holds null here until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paymentcode", Name="payment_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string paymentcode
		{
			get
			{
				return this._paymentcode;
			}
			set
			{
				if ((this._paymentcode != value))
				{
					this.SendPropertyChanging();
					this._paymentcode = value;
					this.SendPropertyChanged("paymentcode");
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;int&gt; column: null, 0 and any other number are three distinct values, and
		/// moving between any two of them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", Name="Pay_Type", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payVipID", Name="payVipId", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string payVipId
		{
			get
			{
				return this._payVipID;
			}
			set
			{
				if ((this._payVipID != value))
				{
					this.SendPropertyChanging();
					this._payVipID = value;
					this.SendPropertyChanged("payVipId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_platDiscountAmount", Name="plat_Discount_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal platDiscountAmount
		{
			get
			{
				return this._platDiscountAmount;
			}
			set
			{
				if ((this._platDiscountAmount != value))
				{
					this.SendPropertyChanging();
					this._platDiscountAmount = value;
					this.SendPropertyChanged("platDiscountAmount");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable int that starts at 0 on a new object, so 0 can't be told apart from "not
		/// yet set" by reading the property alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pospaymentid", Name="pos_payment_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int pospaymentid
		{
			get
			{
				return this._pospaymentid;
			}
			set
			{
				if ((this._pospaymentid != value))
				{
					this.SendPropertyChanging();
					this._pospaymentid = value;
					this.SendPropertyChanged("pospaymentid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pospaymentname", Name="pos_payment_name", DbType="VARCHAR2(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string pospaymentname
		{
			get
			{
				return this._pospaymentname;
			}
			set
			{
				if ((this._pospaymentname != value))
				{
					this.SendPropertyChanging();
					this._pospaymentname = value;
					this.SendPropertyChanged("pospaymentname");
				}
			}
		}
		
		/// <summary>
		/// Also mapped with CanBeNull=false, so like paymentcode it reads null until a value is
		/// assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_possaleid", Name="pos_sale_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string possaleid
		{
			get
			{
				return this._possaleid;
			}
			set
			{
				if ((this._possaleid != value))
				{
					this.SendPropertyChanging();
					this._possaleid = value;
					this.SendPropertyChanged("possaleid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receiptAmount", Name="receipt_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal receiptAmount
		{
			get
			{
				return this._receiptAmount;
			}
			set
			{
				if ((this._receiptAmount != value))
				{
					this.SendPropertyChanging();
					this._receiptAmount = value;
					this.SendPropertyChanged("receiptAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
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
		/// A CHAR(50) column held as a string; the setter compares the whole string as given,
		/// including any trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salecode", Name="sale_code", DbType="CHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string salecode
		{
			get
			{
				return this._salecode;
			}
			set
			{
				if ((this._salecode != value))
				{
					this.SendPropertyChanging();
					this._salecode = value;
					this.SendPropertyChanged("salecode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleType", Name="saleType", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string saleType
		{
			get
			{
				return this._saleType;
			}
			set
			{
				if ((this._saleType != value))
				{
					this.SendPropertyChanging();
					this._saleType = value;
					this.SendPropertyChanged("saleType");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable decimal(11,3), so its range matches amount's: up to 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storeamount", Name="store_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal storeamount
		{
			get
			{
				return this._storeamount;
			}
			set
			{
				if ((this._storeamount != value))
				{
					this.SendPropertyChanging();
					this._storeamount = value;
					this.SendPropertyChanged("storeamount");
				}
			}
		}
		
		/// <summary>
		/// The property name uses Pascal case, and the event reports TransTerminal, so bound
		/// listeners must use that exact case.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="int", AutoSync=AutoSync.Never)]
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
		/// The field _yhqcOde is spelled with mixed case; Storage refers to it by that spelling,
		/// and the property and event both use YHQCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yhqcOde", Name="YHQCode", DbType="char(22)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string YHQCode
		{
			get
			{
				return this._yhqcOde;
			}
			set
			{
				if ((this._yhqcOde != value))
				{
					this.SendPropertyChanging();
					this._yhqcOde = value;
					this.SendPropertyChanged("YHQCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yhqtYpe", Name="YHQType", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string YHQType
		{
			get
			{
				return this._yhqtYpe;
			}
			set
			{
				if ((this._yhqtYpe != value))
				{
					this.SendPropertyChanging();
					this._yhqtYpe = value;
					this.SendPropertyChanged("YHQType");
				}
			}
		}
		
		/// <summary>
		/// The three payVip string columns below are independent of payVipId and of each other;
		/// setting one never touches the rest.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payVipCardNo", Name="payVipCardNo", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string payVipCardNo
		{
			get
			{
				return this._payVipCardNo;
			}
			set
			{
				if ((this._payVipCardNo != value))
				{
					this.SendPropertyChanging();
					this._payVipCardNo = value;
					this.SendPropertyChanged("payVipCardNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payVipName", Name="payVipName", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string payVipName
		{
			get
			{
				return this._payVipName;
			}
			set
			{
				if ((this._payVipName != value))
				{
					this.SendPropertyChanging();
					this._payVipName = value;
					this.SendPropertyChanged("payVipName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payVipTel", Name="payVipTel", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string payVipTel
		{
			get
			{
				return this._payVipTel;
			}
			set
			{
				if ((this._payVipTel != value))
				{
					this.SendPropertyChanging();
					this._payVipTel = value;
					this.SendPropertyChanged("payVipTel");
				}
			}
		}

		/// <summary>
		/// A plain decimal field, so a newly constructed object reads 0 here rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localamount", Name="local_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal localamount
		{
			get
			{
				return this._localamount;
			}
			set
			{
				if ((this._localamount != value))
				{
					this.SendPropertyChanging();
					this._localamount = value;
					this.SendPropertyChanged("localamount");
				}
			}
		}

		/// <summary>
		/// Like every setter here, it stores only the value it is given. Nothing in this class
		/// derives it from amount or AmountRefunded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amountRemaining", Name="AmountRemaining", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal AmountRemaining
		{
			get
			{
				return this._amountRemaining;
			}
			set
			{
				if ((this._amountRemaining != value))
				{
					this.SendPropertyChanging();
					this._amountRemaining = value;
					this.SendPropertyChanged("AmountRemaining");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amountLocalRemaining", Name="AmountLocalRemaining", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal AmountLocalRemaining
		{
			get
			{
				return this._amountLocalRemaining;
			}
			set
			{
				if ((this._amountLocalRemaining != value))
				{
					this.SendPropertyChanging();
					this._amountLocalRemaining = value;
					this.SendPropertyChanged("AmountLocalRemaining");
				}
			}
		}

		/// <summary>
		/// An int, not a bool: any integer can be stored, and the default is 0 until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSelected", Name="IsSelected", DbType="int", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int IsSelected
		{
			get
			{
				return this._isSelected;
			}
			set
			{
				if ((this._isSelected != value))
				{
					this.SendPropertyChanging();
					this._isSelected = value;
					this.SendPropertyChanged("IsSelected");
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-named args before a field changes. A DataContext that
		/// tracks this entity subscribes here to notice edits.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field already holds its new value, carrying the name of the property
		/// that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is attached, so an object created with new and never
		/// attached raises no notifications. It is virtual so a subclass can replace or extend the
		/// notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new PropertyChangedEventArgs is allocated on each call, unlike the changing side,
		/// because it carries the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
