#pragma warning disable 1591

namespace belbebex.pos.model.orderdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Data;
	using System.Diagnostics;

	/// <summary>
	/// The main. prefix is part of the table name LINQ to SQL puts into generated SQL, so every
	/// query and update for this type targets main.Pos_Order_Info; only members carrying
	/// ColumnAttribute below are read or written, and the class declares no association members.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Order_Info")]
	public class PosOrderInfo : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		
		/// <summary>
		/// Each backing field is named in its column's Storage setting, so when LINQ to SQL builds
		/// an object from a row it writes these fields directly, bypassing the setters, and loading
		/// raises no change events.
		/// </summary>
		private string _address;
		
		/// <summary>
		/// Like several other time-like columns, this one is kept as a varchar(30) string; this
		/// class never parses or formats it, so its text layout is whatever callers store, and
		/// ordering by it in SQL compares text, not time.
		/// </summary>
		private string _allocationdate;
		
		private System.Nullable<int> _amount;
		
		private string _appointmentdate;
		
		private string _arrivedate;
		
		private System.Nullable<int> _branchid;
		
		private string _branchname;
		
		private string _cashier;
		
		private string _consignee;
		
		/// <summary>
		/// Unlike the nullable fields, createat cannot be null, so a fresh instance holds
		/// default(DateTime) until a value is assigned.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private System.Nullable<int> _createscore;
		
		private System.Nullable<decimal> _deliverFee;
		
		/// <summary>
		/// The four plain decimal amounts (discount, give, package and trunc) start at 0 rather
		/// than null, matching their CanBeNull=false columns, while deliverFee, income,
		/// receivedamount and totalamount are Nullable&lt;decimal&gt; and start null.
		/// </summary>
		private decimal _discountamount;
		
		private string _dispatchermobile;
		
		private string _dispatchername;
		
		private System.Nullable<int> _eatpeople;
		
		private System.Nullable<int> _eatstatus;
		
		private string _elemeorderstatus;
		
		private decimal _giveamount;
		
		/// <summary>
		/// The key field starts null on a new instance even though its column is mapped
		/// CanBeNull=false, so a value has to be assigned before the object is inserted.
		/// </summary>
		private string _id;
		
		private System.Nullable<decimal> _income;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _isrefund;
		
		private string _isSend;
		
		private System.Nullable<bool> _isuseprivilege;
		
		private string _lastupdateat;
		
		private string _lastupdateby;
		
		private string _meituandayseq;
		
		private string _meituanrefundreason;
		
		private System.Nullable<int> _memberinfoid;
		
		private string _mobilephone;
		
		private System.Nullable<int> _mtOrMySend;
		
		private string _ordercode;
		
		private System.Nullable<int> _ordermode;
		
		private System.Nullable<int> _orderstatus;
		
		private decimal _packageFee;
		
		private string _payat;
		
		private System.Nullable<int> _paystatus;
		
		private string _poscode;
		
		private System.Nullable<int> _printRefundBill;
		
		private System.Nullable<System.DateTime> _receiveat;
		
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		private string _tablecode;
		
		private string _tableopenat;
		
		private System.Nullable<int> _tenantid;
		
		private System.Nullable<decimal> _totalamount;
		
		private decimal _truncamount;
		
		private string _takeOutName;
		
		private string _takeOutIdent;
		
		private int _updatestate;
		
		private System.Nullable<int> _usescore;
		
		/// <summary>
		/// Adds no initialisation, so every field keeps its CLR default (null for strings and
		/// Nullable fields, zero for decimal and int, default(DateTime) for createat) and no
		/// handler is attached to either event.
		/// </summary>
		public PosOrderInfo()
		{
		}
		
		/// <summary>
		/// AutoSync.Never, set on every column here, tells LINQ to SQL not to read the value back
		/// from the database after an insert or update, so the object keeps exactly what it sent.
		/// DbType records a 200-character column, but the setter checks no length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", Name="address", DbType="VARCHAR(200)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				// String != compares contents, so assigning equal text held in a different string
				// instance raises no events; null and an empty string count as different, so
				// swapping one for the other raises both events.
				if ((this._address != value))
				{
					// Raised before the assignment so a listener can still read the old value from
					// this object, which a change tracker needs in order to record the original
					// state.
					this.SendPropertyChanging();
					this._address = value;
					// The literal has to match the property name exactly, including case, because
					// listeners find the changed property by this string; a misspelt name would
					// announce a property that does not exist.
					this.SendPropertyChanged(@"address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_allocationdate", Name="allocation_date", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string allocationdate
		{
			get
			{
				return this._allocationdate;
			}
			set
			{
				if ((this._allocationdate != value))
				{
					this.SendPropertyChanging();
					this._allocationdate = value;
					this.SendPropertyChanged(@"allocationdate");
				}
			}
		}
		
		/// <summary>
		/// amount is an int column, separate from the decimal(11,3) columns such as totalamount, so
		/// it cannot hold fractional values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="amount", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				// For Nullable<int> the != is lifted: null against null counts as equal and raises
				// nothing, while null against 0 differs, so changing amount from null to 0 raises
				// both events and a listening tracker sees a change.
				if ((this._amount != value))
				{
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged(@"amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_appointmentdate", Name="appointment_date", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string appointmentdate
		{
			get
			{
				return this._appointmentdate;
			}
			set
			{
				if ((this._appointmentdate != value))
				{
					this.SendPropertyChanging();
					this._appointmentdate = value;
					this.SendPropertyChanged(@"appointmentdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_arrivedate", Name="arrive_date", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string arrivedate
		{
			get
			{
				return this._arrivedate;
			}
			set
			{
				if ((this._arrivedate != value))
				{
					this.SendPropertyChanging();
					this._arrivedate = value;
					this.SendPropertyChanged(@"arrivedate");
				}
			}
		}
		
		/// <summary>
		/// branchid and branchname are independent columns; nothing in this class keeps the name
		/// consistent with the id when either one is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> branchid
		{
			get
			{
				return this._branchid;
			}
			set
			{
				if ((this._branchid != value))
				{
					this.SendPropertyChanging();
					this._branchid = value;
					this.SendPropertyChanged(@"branchid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchname", Name="branch_name", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"branchname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string cashier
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
					this.SendPropertyChanged(@"cashier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_consignee", Name="consignee", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string consignee
		{
			get
			{
				return this._consignee;
			}
			set
			{
				if ((this._consignee != value))
				{
					this.SendPropertyChanging();
					this._consignee = value;
					this.SendPropertyChanged(@"consignee");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false on a non-nullable DateTime means the column is always written with a
		/// value; an instance whose createat was never set sends default(DateTime).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"createby");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createscore", Name="create_score", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> createscore
		{
			get
			{
				return this._createscore;
			}
			set
			{
				if ((this._createscore != value))
				{
					this.SendPropertyChanging();
					this._createscore = value;
					this.SendPropertyChanged(@"createscore");
				}
			}
		}
		
		/// <summary>
		/// decimal(11,3) declares 11 digits with 3 after the point, so the largest value it
		/// describes is 99999999.999; a C# decimal such as 1.2345 carries a fourth decimal place
		/// that nothing in this setter trims before it reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deliverFee", Name="deliverFee", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> deliverFee
		{
			get
			{
				return this._deliverFee;
			}
			set
			{
				if ((this._deliverFee != value))
				{
					this.SendPropertyChanging();
					this._deliverFee = value;
					this.SendPropertyChanged(@"deliverFee");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false pairs with the non-nullable decimal type, so here a discount of 0 and a
		/// discount that was never set look the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal discountamount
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
					this.SendPropertyChanged(@"discountamount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dispatchermobile", Name="dispatcher_mobile", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string dispatchermobile
		{
			get
			{
				return this._dispatchermobile;
			}
			set
			{
				if ((this._dispatchermobile != value))
				{
					this.SendPropertyChanging();
					this._dispatchermobile = value;
					this.SendPropertyChanged(@"dispatchermobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dispatchername", Name="dispatcher_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string dispatchername
		{
			get
			{
				return this._dispatchername;
			}
			set
			{
				if ((this._dispatchername != value))
				{
					this.SendPropertyChanging();
					this._dispatchername = value;
					this.SendPropertyChanged(@"dispatchername");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatpeople", Name="eat_people", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> eatpeople
		{
			get
			{
				return this._eatpeople;
			}
			set
			{
				if ((this._eatpeople != value))
				{
					this.SendPropertyChanging();
					this._eatpeople = value;
					this.SendPropertyChanged(@"eatpeople");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatstatus", Name="eat_status", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> eatstatus
		{
			get
			{
				return this._eatstatus;
			}
			set
			{
				if ((this._eatstatus != value))
				{
					this.SendPropertyChanging();
					this._eatstatus = value;
					this.SendPropertyChanged(@"eatstatus");
				}
			}
		}
		
		/// <summary>
		/// This status is a varchar(50) string, while orderstatus and paystatus are nullable ints;
		/// this class converts nothing between the two kinds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_elemeorderstatus", Name="eleme_order_status", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string elemeorderstatus
		{
			get
			{
				return this._elemeorderstatus;
			}
			set
			{
				if ((this._elemeorderstatus != value))
				{
					this.SendPropertyChanging();
					this._elemeorderstatus = value;
					this.SendPropertyChanged(@"elemeorderstatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_giveamount", Name="give_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal giveamount
		{
			get
			{
				return this._giveamount;
			}
			set
			{
				if ((this._giveamount != value))
				{
					this.SendPropertyChanging();
					this._giveamount = value;
					this.SendPropertyChanged(@"giveamount");
				}
			}
		}
		
		/// <summary>
		/// IsPrimaryKey makes id the identity LINQ to SQL uses to track this object and to find its
		/// row for updates and deletes. Changing id on an object it already tracks is rejected when
		/// changes are submitted, so a different key means a different object. The column holds up
		/// to 36 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string id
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
					this.SendPropertyChanged(@"id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_income", Name="income", DbType="decimal(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> income
		{
			get
			{
				return this._income;
			}
			set
			{
				if ((this._income != value))
				{
					this.SendPropertyChanging();
					this._income = value;
					this.SendPropertyChanged(@"income");
				}
			}
		}
		
		/// <summary>
		/// TINYINT(1) columns surface as bool?, so each of these values can be true, false or null;
		/// because null differs from false both in this setter and in lifted comparisons, a test
		/// such as isdeleted == false skips rows whose value is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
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
					this.SendPropertyChanged(@"isdeleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"isfreeofcharge");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"isrefund");
				}
			}
		}
		
		/// <summary>
		/// Unlike the TINYINT(1) is_ columns, IsSend is a varchar(20) string, and its property and
		/// event name begin with a capital letter, so listeners matching by name have to use IsSend
		/// exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSend", Name="IsSend", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string IsSend
		{
			get
			{
				return this._isSend;
			}
			set
			{
				if ((this._isSend != value))
				{
					this.SendPropertyChanging();
					this._isSend = value;
					this.SendPropertyChanged(@"IsSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isuseprivilege", Name="is_use_privilege", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isuseprivilege
		{
			get
			{
				return this._isuseprivilege;
			}
			set
			{
				if ((this._isuseprivilege != value))
				{
					this.SendPropertyChanging();
					this._isuseprivilege = value;
					this.SendPropertyChanged(@"isuseprivilege");
				}
			}
		}
		
		/// <summary>
		/// lastupdateat is text, unlike the DATETIME createat, so comparing the two needs a
		/// conversion that this class does not provide.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string lastupdateat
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
					this.SendPropertyChanged(@"lastupdateat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"lastupdateby");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_meituandayseq", Name="meituan_day_seq", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string meituandayseq
		{
			get
			{
				return this._meituandayseq;
			}
			set
			{
				if ((this._meituandayseq != value))
				{
					this.SendPropertyChanging();
					this._meituandayseq = value;
					this.SendPropertyChanged(@"meituandayseq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_meituanrefundreason", Name="meituanrefundreason", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string meituanrefundreason
		{
			get
			{
				return this._meituanrefundreason;
			}
			set
			{
				if ((this._meituanrefundreason != value))
				{
					this.SendPropertyChanging();
					this._meituanrefundreason = value;
					this.SendPropertyChanged(@"meituanrefundreason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memberinfoid", Name="member_info_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> memberinfoid
		{
			get
			{
				return this._memberinfoid;
			}
			set
			{
				if ((this._memberinfoid != value))
				{
					this.SendPropertyChanging();
					this._memberinfoid = value;
					this.SendPropertyChanged(@"memberinfoid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobilephone", Name="mobile_phone", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string mobilephone
		{
			get
			{
				return this._mobilephone;
			}
			set
			{
				if ((this._mobilephone != value))
				{
					this.SendPropertyChanging();
					this._mobilephone = value;
					this.SendPropertyChanged(@"mobilephone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mtOrMySend", Name="mtOrMySend", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> mtOrMySend
		{
			get
			{
				return this._mtOrMySend;
			}
			set
			{
				if ((this._mtOrMySend != value))
				{
					this.SendPropertyChanging();
					this._mtOrMySend = value;
					this.SendPropertyChanged(@"mtOrMySend");
				}
			}
		}
		
		/// <summary>
		/// ordercode and poscode are declared as fixed-length char(20), unlike the varchar text
		/// columns; the setter neither pads nor trims the value it stores.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordercode", Name="order_code", DbType="char(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ordercode
		{
			get
			{
				return this._ordercode;
			}
			set
			{
				if ((this._ordercode != value))
				{
					this.SendPropertyChanging();
					this._ordercode = value;
					this.SendPropertyChanged(@"ordercode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordermode", Name="order_mode", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ordermode
		{
			get
			{
				return this._ordermode;
			}
			set
			{
				if ((this._ordermode != value))
				{
					this.SendPropertyChanging();
					this._ordermode = value;
					this.SendPropertyChanged(@"ordermode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderstatus", Name="order_status", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> orderstatus
		{
			get
			{
				return this._orderstatus;
			}
			set
			{
				if ((this._orderstatus != value))
				{
					this.SendPropertyChanging();
					this._orderstatus = value;
					this.SendPropertyChanged(@"orderstatus");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable like discountamount, so a fresh instance writes 0 to this column rather
		/// than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageFee", Name="packageFee", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal packageFee
		{
			get
			{
				return this._packageFee;
			}
			set
			{
				if ((this._packageFee != value))
				{
					this.SendPropertyChanging();
					this._packageFee = value;
					this.SendPropertyChanged(@"packageFee");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payat", Name="pay_at", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string payat
		{
			get
			{
				return this._payat;
			}
			set
			{
				if ((this._payat != value))
				{
					this.SendPropertyChanging();
					this._payat = value;
					this.SendPropertyChanged(@"payat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paystatus", Name="pay_status", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> paystatus
		{
			get
			{
				return this._paystatus;
			}
			set
			{
				if ((this._paystatus != value))
				{
					this.SendPropertyChanging();
					this._paystatus = value;
					this.SendPropertyChanged(@"paystatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_poscode", Name="pos_code", DbType="char(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string poscode
		{
			get
			{
				return this._poscode;
			}
			set
			{
				if ((this._poscode != value))
				{
					this.SendPropertyChanging();
					this._poscode = value;
					this.SendPropertyChanged(@"poscode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printRefundBill", Name="printRefundBill", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> printRefundBill
		{
			get
			{
				return this._printRefundBill;
			}
			set
			{
				if ((this._printRefundBill != value))
				{
					this.SendPropertyChanging();
					this._printRefundBill = value;
					this.SendPropertyChanged(@"printRefundBill");
				}
			}
		}
		
		/// <summary>
		/// Besides createat, receiveat is the only DATETIME column, and unlike createat it is
		/// nullable, so an unset value stays null instead of becoming default(DateTime).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receiveat", Name="receive_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> receiveat
		{
			get
			{
				return this._receiveat;
			}
			set
			{
				if ((this._receiveat != value))
				{
					this.SendPropertyChanging();
					this._receiveat = value;
					this.SendPropertyChanged(@"receiveat");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so an unset value reads null rather than 0; in C# an expression such as 10m +
		/// receivedamount gives null when receivedamount is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"receivedamount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanged(@"remark");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablecode", Name="table_code", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string tablecode
		{
			get
			{
				return this._tablecode;
			}
			set
			{
				if ((this._tablecode != value))
				{
					this.SendPropertyChanging();
					this._tablecode = value;
					this.SendPropertyChanged(@"tablecode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableopenat", Name="table_open_at", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string tableopenat
		{
			get
			{
				return this._tableopenat;
			}
			set
			{
				if ((this._tableopenat != value))
				{
					this.SendPropertyChanging();
					this._tableopenat = value;
					this.SendPropertyChanged(@"tableopenat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantid", Name="tenant_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> tenantid
		{
			get
			{
				return this._tenantid;
			}
			set
			{
				if ((this._tenantid != value))
				{
					this.SendPropertyChanging();
					this._tenantid = value;
					this.SendPropertyChanged(@"tenantid");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike truncamount and discountamount; this class derives no amount from the
		/// others, so totalamount holds only what callers store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> totalamount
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
					this.SendPropertyChanged(@"totalamount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_truncamount", Name="trunc_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal truncamount
		{
			get
			{
				return this._truncamount;
			}
			set
			{
				if ((this._truncamount != value))
				{
					this.SendPropertyChanging();
					this._truncamount = value;
					this.SendPropertyChanged(@"truncamount");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable INT, so a fresh instance writes 0 to this column unless the caller
		/// assigns another value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatestate", Name="update_state", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int updatestate
		{
			get
			{
				return this._updatestate;
			}
			set
			{
				if ((this._updatestate != value))
				{
					this.SendPropertyChanging();
					this._updatestate = value;
					this.SendPropertyChanged(@"updatestate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usescore", Name="use_score", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> usescore
		{
			get
			{
				return this._usescore;
			}
			set
			{
				if ((this._usescore != value))
				{
					this.SendPropertyChanging();
					this._usescore = value;
					this.SendPropertyChanged(@"usescore");
				}
			}
		}
		
		/// <summary>
		/// takeOutName and takeOutIdent are declared after usescore while their fields sit before
		/// updatestate; LINQ to SQL maps each member by its own attribute, so this order does not
		/// affect the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeOutName", Name="takeOutName", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string takeOutName
		{
			get
			{
				return this._takeOutName;
			}
			set
			{
				if ((this._takeOutName != value))
				{
					this.SendPropertyChanging();
					this._takeOutName = value;
					this.SendPropertyChanged(@"takeOutName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeOutIdent", Name="takeOutIdent", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string takeOutIdent
		{
			get
			{
				return this._takeOutIdent;
			}
			set
			{
				if ((this._takeOutIdent != value))
				{
					this.SendPropertyChanging();
					this._takeOutIdent = value;
					this.SendPropertyChanged(@"takeOutIdent");
				}
			}
		}
		
		/// <summary>
		/// Raised by every setter through SendPropertyChanging; LINQ to SQL's change tracker can
		/// subscribe to it and copy an object's original values before its first edit.
		/// </summary>
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised by every setter after the field is stored, carrying the name of the property that
		/// changed.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual so a derived class can change how this notice goes out; every
		/// setter calls it before touching its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
            // Copying the delegate into h before the null test means that if another thread
            // unsubscribes between the test and the call, no null delegate is invoked.
            System.ComponentModel.PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				// Passes the shared args with their empty name for every property, so handlers
				// cannot tell from the args which property is about to change.
				h(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the new value is stored, with that property's own name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
            System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				// New args are created on each call because each one carries a name; with no
				// subscribers nothing is allocated, since the null check skips the call.
				h(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Created once for the type and reused by every instance and every setter, so raising
		/// PropertyChanging allocates nothing.
		/// </summary>
		private static readonly System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(@"");
	}
}
#pragma warning restore 1591
