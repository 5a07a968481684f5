/*
 * Maps one row of the Pos_Payment table to a LINQ to SQL entity: payment code and name, currency
 * fields, a set of flags, fixed amounts and voucher limits. Every property follows one pattern.
 * The setter compares the new value with its backing field and only when they differ calls
 * SendPropertyChanging, stores the value, then calls SendPropertyChanged with the property name. A
 * DataContext listening to these events can snapshot the row before its first change and later
 * update only the altered columns. Identity comes from the string localid, which the object itself
 * must carry before insert because the database does not generate it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Linq.Expressions;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.Pos_Payment")]
	public class PosPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This args object is reused for every PropertyChanging raise across all instances, so no
		/// allocation happens per change. Its empty property name means listeners cannot tell which
		/// member is about to change.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs _emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private string _changCode;
		
		private string _currencycode;
		
		private long _currencyid;
		
		private string _currencyname;
		
		private decimal _currencyrate;
		
		private System.Nullable<decimal> _fixnum;
		
		private System.Nullable<decimal> _fixvalue;
		
		private int _id;
		
		private bool _isdefault;
		
		private bool _isdeleted;
		
		private bool _iseditable;
		
		private string _isGetCode;
		
		private System.Nullable<int> _isOpenCashbox;
		
		private System.Nullable<bool> _isscore;
		
		private System.Nullable<int> _isStore;
		
		private System.Nullable<int> _isvoucher;
		
		private string _localid;
		
		private string _nodsc;
		
		private System.Nullable<int> _ordernumber;
		
		private string _paymentcode;
		
		private string _paymentname;
		
		private int _paymentstatus;
		
		private bool _tochange;
		
		private bool _toopencashbox;
		
		private bool _isRound;
		
		private bool _voucherUsageLimit;
		
		private decimal _voucherUsageLimitAmount;
		
		public PosPayment()
		{
		}
		
		/// <summary>
		/// Storage names the backing field, so when LINQ to SQL loads a row it writes _changCode
		/// directly, bypassing the setter and raising no events. Only assignments made by
		/// application code go through the comparison and notification path.
		/// </summary>
		[Column(Storage="_changCode", Name="ChangCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ChangCode
		{
			get
			{
				return this._changCode;
			}
			set
			{
				if ((this._changCode != value))
				{
					this.SendPropertyChanging();
					this._changCode = value;
					this.SendPropertyChanged("ChangCode");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false describes the column to LINQ to SQL, but the setter itself accepts null.
		/// String != compares contents, so assigning an equal string from another instance, for
		/// example "USD" over "USD", raises nothing.
		/// </summary>
		[Column(Storage="_currencycode", Name="currency_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string currencycode
		{
			get
			{
				return this._currencycode;
			}
			set
			{
				if ((this._currencycode != value))
				{
					this.SendPropertyChanging();
					this._currencycode = value;
					this.SendPropertyChanged("currencycode");
				}
			}
		}
		
		[Column(Storage="_currencyid", Name="currency_id", DbType="BIGINT(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public long currencyid
		{
			get
			{
				return this._currencyid;
			}
			set
			{
				if ((this._currencyid != value))
				{
					this.SendPropertyChanging();
					this._currencyid = value;
					this.SendPropertyChanged("currencyid");
				}
			}
		}
		
		[Column(Storage="_currencyname", Name="currency_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string currencyname
		{
			get
			{
				return this._currencyname;
			}
			set
			{
				if ((this._currencyname != value))
				{
					this.SendPropertyChanging();
					this._currencyname = value;
					this.SendPropertyChanged("currencyname");
				}
			}
		}
		
		/// <summary>
		/// Decimal equality is numeric, so setting currencyrate from 1.5m to 1.5000m compares
		/// equal. No events fire and the field keeps the old scale, 1.5. The setter does not
		/// enforce the DECIMAL(8,4) column limits.
		/// </summary>
		[Column(Storage="_currencyrate", Name="currency_rate", DbType="DECIMAL(8,4)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal currencyrate
		{
			get
			{
				return this._currencyrate;
			}
			set
			{
				if ((this._currencyrate != value))
				{
					this.SendPropertyChanging();
					this._currencyrate = value;
					this.SendPropertyChanged("currencyrate");
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison treats null and 0 as different, so setting fixnum from null to 0
		/// raises both events. Setting null over null raises none.
		/// </summary>
		[Column(Storage="_fixnum", Name="fix_num", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> fixnum
		{
			get
			{
				return this._fixnum;
			}
			set
			{
				if ((this._fixnum != value))
				{
					this.SendPropertyChanging();
					this._fixnum = value;
					this.SendPropertyChanged("fixnum");
				}
			}
		}
		
		[Column(Storage="_fixvalue", Name="fix_value", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> fixvalue
		{
			get
			{
				return this._fixvalue;
			}
			set
			{
				if ((this._fixvalue != value))
				{
					this.SendPropertyChanging();
					this._fixvalue = value;
					this.SendPropertyChanged("fixvalue");
				}
			}
		}
		
		/// <summary>
		/// id is a plain non-key integer column. Entity identity for tracking comes from localid
		/// alone, so two objects with the same id are still distinct if their localid values
		/// differ.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		
		[Column(Storage="_isdefault", Name="is_default", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isdefault
		{
			get
			{
				return this._isdefault;
			}
			set
			{
				if ((this._isdefault != value))
				{
					this.SendPropertyChanging();
					this._isdefault = value;
					this.SendPropertyChanged("isdefault");
				}
			}
		}
		
		[Column(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		
		[Column(Storage="_iseditable", Name="is_editable", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool iseditable
		{
			get
			{
				return this._iseditable;
			}
			set
			{
				if ((this._iseditable != value))
				{
					this.SendPropertyChanging();
					this._iseditable = value;
					this.SendPropertyChanged("iseditable");
				}
			}
		}
		
		[Column(Storage="_isGetCode", Name="IsGetCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string IsGetCode
		{
			get
			{
				return this._isGetCode;
			}
			set
			{
				if ((this._isGetCode != value))
				{
					this.SendPropertyChanging();
					this._isGetCode = value;
					this.SendPropertyChanged("IsGetCode");
				}
			}
		}
		
		[Column(Storage="_isOpenCashbox", Name="isOpenCashbox", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> isOpenCashbox
		{
			get
			{
				return this._isOpenCashbox;
			}
			set
			{
				if ((this._isOpenCashbox != value))
				{
					this.SendPropertyChanging();
					this._isOpenCashbox = value;
					this.SendPropertyChanged("isOpenCashbox");
				}
			}
		}
		
		/// <summary>
		/// isscore is a nullable bool with three states. A change from null to false counts as a
		/// change and notifies, even though both read as "not true".
		/// </summary>
		[Column(Storage="_isscore", Name="is_score", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isscore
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
		
		[Column(Storage="_isStore", Name="isStore", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> isStore
		{
			get
			{
				return this._isStore;
			}
			set
			{
				if ((this._isStore != value))
				{
					this.SendPropertyChanging();
					this._isStore = value;
					this.SendPropertyChanged("isStore");
				}
			}
		}
		
		[Column(Storage="_isvoucher", Name="is_voucher", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> isvoucher
		{
			get
			{
				return this._isvoucher;
			}
			set
			{
				if ((this._isvoucher != value))
				{
					this.SendPropertyChanging();
					this._isvoucher = value;
					this.SendPropertyChanged("isvoucher");
				}
			}
		}
		
		/// <summary>
		/// localid is the primary key and is not database-generated, so it must be assigned before
		/// the object is inserted. LINQ to SQL keys its identity cache on this value and will not
		/// submit a change to it on an entity it is already tracking.
		/// </summary>
		[Column(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[Column(Storage="_nodsc", Name="Nodsc", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Nodsc
		{
			get
			{
				return this._nodsc;
			}
			set
			{
				if ((this._nodsc != value))
				{
					this.SendPropertyChanging();
					this._nodsc = value;
					this.SendPropertyChanged("Nodsc");
				}
			}
		}
		
		[Column(Storage="_ordernumber", Name="order_number", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ordernumber
		{
			get
			{
				return this._ordernumber;
			}
			set
			{
				if ((this._ordernumber != value))
				{
					this.SendPropertyChanging();
					this._ordernumber = value;
					this.SendPropertyChanged("ordernumber");
				}
			}
		}
		
		[Column(Storage="_paymentcode", Name="payment_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		
		[Column(Storage="_paymentname", Name="payment_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string paymentname
		{
			get
			{
				return this._paymentname;
			}
			set
			{
				if ((this._paymentname != value))
				{
					this.SendPropertyChanging();
					this._paymentname = value;
					this.SendPropertyChanged("paymentname");
				}
			}
		}
		
		/// <summary>
		/// As a non-nullable int, paymentstatus is 0 on a newly constructed object until assigned.
		/// The same default applies to the other non-nullable value columns such as currencyid and
		/// id.
		/// </summary>
		[Column(Storage="_paymentstatus", Name="payment_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int paymentstatus
		{
			get
			{
				return this._paymentstatus;
			}
			set
			{
				if ((this._paymentstatus != value))
				{
					this.SendPropertyChanging();
					this._paymentstatus = value;
					this.SendPropertyChanged("paymentstatus");
				}
			}
		}
		
		[Column(Storage="_tochange", Name="to_change", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool tochange
		{
			get
			{
				return this._tochange;
			}
			set
			{
				if ((this._tochange != value))
				{
					this.SendPropertyChanging();
					this._tochange = value;
					this.SendPropertyChanged("tochange");
				}
			}
		}
		
		[Column(Storage="_toopencashbox", Name="to_open_cashbox", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool toopencashbox
		{
			get
			{
				return this._toopencashbox;
			}
			set
			{
				if ((this._toopencashbox != value))
				{
					this.SendPropertyChanging();
					this._toopencashbox = value;
					this.SendPropertyChanged("toopencashbox");
				}
			}
		}
		
		[Column(Storage="_isRound", Name="is_round", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isRound
		{
			get
			{
				return this._isRound;
			}
			set
			{
				if ((this._isRound != value))
				{
					this.SendPropertyChanging();
					this._isRound = value;
					this.SendPropertyChanged("isRound");
				}
			}
		}
		
		/// <summary>
		/// Although the column type is tinyint(3), the property is a bool, so in memory it holds
		/// only true or false. The setter notifies only when it flips between them.
		/// </summary>
		[Column(Storage="_voucherUsageLimit", Name="voucher_usage_limit", DbType="tinyint(3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool voucherUsageLimit
		{
			get
			{
				return this._voucherUsageLimit;
			}
			set
			{
				if ((this._voucherUsageLimit != value))
				{
					this.SendPropertyChanging();
					this._voucherUsageLimit = value;
					this.SendPropertyChanged("voucherUsageLimit");
				}
			}
		}
		
		/// <summary>
		/// A new object starts with 0m here. As with currencyrate, assigning a value that differs
		/// only in trailing zeros raises no events.
		/// </summary>
		[Column(Storage="_voucherUsageLimitAmount", Name="voucher_usage_limit_amount", DbType="decimal(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal voucherUsageLimitAmount
		{
			get
			{
				return this._voucherUsageLimitAmount;
			}
			set
			{
				if ((this._voucherUsageLimitAmount != value))
				{
					this.SendPropertyChanging();
					this._voucherUsageLimitAmount = value;
					this.SendPropertyChanged("voucherUsageLimitAmount");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This runs before the field is overwritten, so a handler that reads the property during
		/// PropertyChanging still sees the old value. Derived types may override it, and an
		/// override that skips raising the event hides the change from any listening DataContext.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object carries the exact string each setter passes, which is the property
		/// name rather than the column name, for example "currencycode" rather than
		/// "currency_code". Renaming a property therefore also means updating the literal in its
		/// setter.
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
#pragma warning restore 1591
