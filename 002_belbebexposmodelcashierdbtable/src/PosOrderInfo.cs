/*
 * Represents one row of the main.Pos_Order_Info table as a LINQ to SQL entity. Each public
 * property stands for one column, and its ColumnAttribute names that column, its backing field and
 * its database type. Every setter follows the same path: it compares the new value with the stored
 * field, and only when they differ it calls SendPropertyChanging, writes the field, then calls
 * SendPropertyChanged with the property's own name. The two events are the class's only outgoing
 * signal, so any tracker or binding that subscribes learns only of edits made through the
 * properties. Apart from the id key, the class computes or validates nothing, and no property
 * depends on another.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The "main." qualifier is part of the table name the mapping uses in its SQL. Nothing else in
	/// the class refers to the table, so renaming it means changing only this string.
	/// </summary>
	[System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Order_Info")]
	public class PosOrderInfo : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// SendPropertyChanging passes this one instance on every raise, so the args are identical
		/// whichever property is being set. Listeners learn which property changed only from
		/// PropertyChanged, which carries the name.
		/// </summary>
		private static readonly System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");
		
		/// <summary>
		/// Each column's Storage setting names one of these backing fields. LINQ to SQL writes such
		/// fields directly when it fills an object from a row, so loading raises no change events.
		/// Renaming a field without updating its Storage string breaks that column's mapping.
		/// </summary>
		private string _address;
		
		private string _allocationdate;
		
		private System.Nullable<int> _amount;
		
		private string _appointmentdate;
		
		private string _arrivedate;
		
		private System.Nullable<int> _branchid;
		
		private string _branchname;
		
		private string _cashier;
		
		private System.Nullable<int> _confirmOrderSource;
		
		private string _consignee;
		
		/// <summary>
		/// This is a non-nullable DateTime, so a new object holds default(DateTime) until createat
		/// is assigned. Because the column is marked CanBeNull=false, that default is the value
		/// stored if nothing is set.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private System.Nullable<int> _createscore;
		
		private string _deliverFee;
		
		private string _deliveryAt;
		
		/// <summary>
		/// Like the three plain decimal fields below, this starts at 0 in a new object rather than
		/// null.
		/// </summary>
		private int _deliveryType;
		
		private decimal _discountamount;
		
		private string _dispatcherMobile;
		
		private string _dispatcherName;
		
		private System.Nullable<int> _eatpeople;
		
		private System.Nullable<int> _eatstatus;
		
		private string _elemeorderstatus;
		
		private string _extractEndTime;
		
		private string _extractStartTime;
		
		private decimal _giveamount;
		
		/// <summary>
		/// This holds the primary key value. It starts as null even though the column is not
		/// nullable, so callers must assign an id before the row can be stored.
		/// </summary>
		private string _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _isrefund;
		
		private System.Nullable<bool> _isuseprivilege;
		
		private string _lastupdateat;
		
		private string _lastupdateby;
		
		private string _meituandayseq;
		
		private System.Nullable<int> _memberinfoid;
		
		private string _mobilephone;
		
		private string _ordercode;
		
		private System.Nullable<int> _ordermode;
		
		private System.Nullable<int> _flashordertype;
		
		private string _orderResource;
		
		private System.Nullable<int> _orderstatus;
		
		private string _packageFee;
		
		private string _payat;
		
		private System.Nullable<int> _paystatus;
		
		private System.Nullable<int> _payway;
		
		private string _pickAt;
		
		private string _poscode;
		
		private System.Nullable<int> _printRefundBill;
		
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		private string _riderReceivedAt;
		
		private string _shippingStatus;
		
		private string _subscribeDeliveryEndTime;
		
		private string _subscribeDeliveryStartTime;
		
		private string _tablecode;
		
		private string _tableopenat;
		
		private System.Nullable<int> _tenantid;
		
		private System.Nullable<decimal> _totalamount;
		
		/// <summary>
		/// The field name differs from the TransTerminal property and from the Trans_Terminal
		/// column. Only the Storage string has to match this field name for the mapping to work.
		/// </summary>
		private System.Nullable<int> _transTerminal;
		
		private decimal _truncamount;
		
		private System.Nullable<int> _usescore;
		
		private System.Nullable<long> _vipid;
		
		private string _takeOutBarCode;
		
		private System.Nullable<int> _elemeSubResource;
		
		/// <summary>
		/// The field's casing (lowincome) differs from the lowIncomeOrder property. The mapping
		/// finds the field through its Storage string, so both names must change together.
		/// </summary>
		private System.Nullable<bool> _lowincomeOrder;
		
		private string _orderAttributeModify;
		
		/// <summary>
		/// The constructor leaves every field at its type default and raises no events, because it
		/// assigns the fields without going through the setters.
		/// </summary>
		public PosOrderInfo() {
		}
		
		/// <summary>
		/// AutoSync.Never, used on every column here, means values are not read back after an
		/// insert or update. A value the database fills in itself stays invisible on this object
		/// until it is reloaded.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", Name="address", DbType="VARCHAR(200)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				// Strings are compared by content here. Assigning "A1" over a stored "A1" raises
				// neither event, so an assignment that changes nothing is never reported as an
				// edit.
				if ((this._address != value))
				{
					// The changing notice goes out before the field write, so a listener can still
					// read the old value through the getter at that moment.
					this.SendPropertyChanging();
					this._address = value;
					// This comes after the write, so handlers that read the property see the new
					// value.
					this.SendPropertyChanged("address");
				}
			}
		}
		
		/// <summary>
		/// The value is free text limited to 30 characters by the column type. The setter does no
		/// parsing or length check, so format and length are enforced only by whatever stores the
		/// row.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_allocationdate", Name="allocation_date", DbType="varchar(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					// The event carries the property name "allocationdate", not the column name
					// "allocation_date". Handlers that filter by name must use property names.
					this.SendPropertyChanged("allocationdate");
				}
			}
		}
		
		/// <summary>
		/// This nullable int uses the lifted != operator. Going from null to null raises nothing;
		/// null to 0 raises both events because null differs from 0; 3 to 3 raises nothing.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="amount", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				if ((this._amount != value))
				{
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_appointmentdate", Name="appointment_date", DbType="varchar(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("appointmentdate");
				}
			}
		}
		
		/// <summary>
		/// Like the other date-like string columns, this is compared as text. "2" and "02" count as
		/// different values, and setting one over the other raises both events.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_arrivedate", Name="arrive_date", DbType="varchar(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("arrivedate");
				}
			}
		}
		
		/// <summary>
		/// A null here is stored as a NULL column value. A caller that needs "no branch" must use
		/// null, because 0 is a distinct value that the setter compares and stores as is.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("branchid");
				}
			}
		}
		
		/// <summary>
		/// The name is capped at 30 characters by the column type, but the setter accepts longer
		/// strings unchanged.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchname", Name="branch_name", DbType="varchar(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="VARCHAR(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("cashier");
				}
			}
		}
		
		/// <summary>
		/// Only the int value is held; the class gives no meaning to any particular code, and any
		/// int, including negatives, passes the setter.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_confirmOrderSource", Name="confirmOrderSource", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> confirmOrderSource
		{
			get
			{
				return this._confirmOrderSource;
			}
			set
			{
				if ((this._confirmOrderSource != value))
				{
					this.SendPropertyChanging();
					this._confirmOrderSource = value;
					this.SendPropertyChanged("confirmOrderSource");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_consignee", Name="consignee", DbType="VARCHAR(20)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("consignee");
				}
			}
		}
		
		/// <summary>
		/// DateTime inequality compares ticks only and ignores Kind. Assigning a value with the
		/// same ticks but a different DateTimeKind raises no event and keeps the old Kind in the
		/// field.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Unlike createat, which is a DateTime, this and lastupdateby are plain text. Nothing here
		/// links the creator text to the last-updater text.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// createscore and usescore are separate nullable counts. No balance between them is
		/// computed or checked in this class.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_createscore", Name="create_score", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("createscore");
				}
			}
		}
		
		/// <summary>
		/// The fee is kept as text, so arithmetic needs parsing by the caller. Because the setter
		/// compares text, "5" and "5.0" count as different, and switching between them raises both
		/// events.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_deliverFee", Name="deliverFee", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string deliverFee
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
					this.SendPropertyChanged("deliverFee");
				}
			}
		}
		
		/// <summary>
		/// Along with pickAt, riderReceivedAt, extractStartTime and extractEndTime, this is a time
		/// held as varchar(50) text with no parsing. Ordering these in SQL sorts by text, not by
		/// time.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_deliveryAt", Name="deliveryAt", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string deliveryAt
		{
			get
			{
				return this._deliveryAt;
			}
			set
			{
				if ((this._deliveryAt != value))
				{
					this.SendPropertyChanging();
					this._deliveryAt = value;
					this.SendPropertyChanged("deliveryAt");
				}
			}
		}
		
		/// <summary>
		/// This is a non-nullable int, so a new object already holds 0. Assigning 0 to a fresh
		/// object therefore raises no events, and 0 is what gets stored if the value is never set.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_deliveryType", Name="deliveryType", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public int deliveryType
		{
			get
			{
				return this._deliveryType;
			}
			set
			{
				if ((this._deliveryType != value))
				{
					this.SendPropertyChanging();
					this._deliveryType = value;
					this.SendPropertyChanged("deliveryType");
				}
			}
		}
		
		/// <summary>
		/// Decimal equality compares numeric value, not scale. Setting 1.00m over a stored 1.0m
		/// raises nothing and leaves 1.0m in the field. The decimal(11,3) column holds up to 8
		/// integer digits and 3 fractional digits, so values up to 99999999.999 fit.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="decimal(11,3)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("discountamount");
				}
			}
		}
		
		/// <summary>
		/// The dispatcher's name and mobile are independent strings. Setting one never clears or
		/// checks the other.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_dispatcherMobile", Name="dispatcherMobile", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string dispatcherMobile
		{
			get
			{
				return this._dispatcherMobile;
			}
			set
			{
				if ((this._dispatcherMobile != value))
				{
					this.SendPropertyChanging();
					this._dispatcherMobile = value;
					this.SendPropertyChanged("dispatcherMobile");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_dispatcherName", Name="dispatcherName", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string dispatcherName
		{
			get
			{
				return this._dispatcherName;
			}
			set
			{
				if ((this._dispatcherName != value))
				{
					this.SendPropertyChanging();
					this._dispatcherName = value;
					this.SendPropertyChanged("dispatcherName");
				}
			}
		}
		
		/// <summary>
		/// Null and 0 are distinct values here, so a caller can tell a missing count from a count
		/// of zero.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatpeople", Name="eat_people", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("eatpeople");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatstatus", Name="eat_status", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("eatstatus");
				}
			}
		}
		
		/// <summary>
		/// The status is held as text of up to 50 characters, while orderstatus below is an int.
		/// The two are not kept in step by this class.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_elemeorderstatus", Name="eleme_order_status", DbType="VARCHAR(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("elemeorderstatus");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_extractEndTime", Name="extractEndTime", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string extractEndTime
		{
			get
			{
				return this._extractEndTime;
			}
			set
			{
				if ((this._extractEndTime != value))
				{
					this.SendPropertyChanging();
					this._extractEndTime = value;
					this.SendPropertyChanged("extractEndTime");
				}
			}
		}
		
		/// <summary>
		/// Start and end are stored independently, and nothing checks that the start comes before
		/// the end.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_extractStartTime", Name="extractStartTime", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string extractStartTime
		{
			get
			{
				return this._extractStartTime;
			}
			set
			{
				if ((this._extractStartTime != value))
				{
					this.SendPropertyChanging();
					this._extractStartTime = value;
					this.SendPropertyChanged("extractStartTime");
				}
			}
		}
		
		/// <summary>
		/// The column is CanBeNull=false and the field is a plain decimal, so an amount that is
		/// never set is stored as 0, not NULL.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_giveamount", Name="give_amount", DbType="decimal(11,3)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("giveamount");
				}
			}
		}
		
		/// <summary>
		/// This is the primary key, and it is the only column marked IsPrimaryKey. The mapping uses
		/// this value to find the row for an update or delete, so it must be unique and set before
		/// the row is stored.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string id
		{
			get
			{
				return this._id;
			}
			set
			{
				// The key is compared as a string, so keys that differ only in letter case count
				// as different values here and raise the events.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// The nullable bool has three states. Going from null to false raises both events, even
		/// though false may look like "unset" to a reader. The class only stores the flag and does
		/// not act on it.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		/// <summary>
		/// The same three-state rule applies here: null, false and true are each distinct to the
		/// setter's comparison.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// The refund flag is independent of printRefundBill. Setting one does not change the
		/// other.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// This flag is stored as given, and nothing in the class checks it against any amount
		/// field.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_isuseprivilege", Name="is_use_privilege", DbType="TINYINT(1)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("isuseprivilege");
				}
			}
		}
		
		/// <summary>
		/// The last-update time is text, unlike createat, so comparing the two needs conversion by
		/// the caller. Nothing updates this value automatically when other properties change.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="VARCHAR(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// This value is held as VARCHAR(50) text. Sorting on it in SQL compares text, so "10"
		/// sorts before "9".
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_meituandayseq", Name="meituan_day_seq", DbType="VARCHAR(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("meituandayseq");
				}
			}
		}
		
		/// <summary>
		/// memberinfoid is a nullable int while vipid is a nullable long. The two are separate
		/// columns and are not cross-checked.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_memberinfoid", Name="member_info_id", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("memberinfoid");
				}
			}
		}
		
		/// <summary>
		/// The phone is stored as text of up to 20 characters, so leading zeros and signs are kept
		/// exactly as given.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobilephone", Name="mobile_phone", DbType="VARCHAR(20)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("mobilephone");
				}
			}
		}
		
		/// <summary>
		/// ordercode and poscode are mapped to fixed-length char(20) columns. The setter compares
		/// the exact string held in the field.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordercode", Name="order_code", DbType="char(20)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("ordercode");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordermode", Name="order_mode", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("ordermode");
				}
			}
		}
		
		/// <summary>
		/// This nullable int is stored as given, and the class gives no meaning to any particular
		/// value.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_flashordertype", Name="flash_order_type", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> flashordertype
		{
			get
			{
				return this._flashordertype;
			}
			set
			{
				if ((this._flashordertype != value))
				{
					this.SendPropertyChanging();
					this._flashordertype = value;
					this.SendPropertyChanged("flashordertype");
				}
			}
		}
		
		/// <summary>
		/// orderResource is text while confirmOrderSource and elemeSubResource are ints. They are
		/// separate columns that the class does not relate.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderResource", Name="orderResource", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string orderResource
		{
			get
			{
				return this._orderResource;
			}
			set
			{
				if ((this._orderResource != value))
				{
					this.SendPropertyChanging();
					this._orderResource = value;
					this.SendPropertyChanged("orderResource");
				}
			}
		}
		
		/// <summary>
		/// The status is an int code with no allowed range enforced here. Any int, or null, passes
		/// the setter.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderstatus", Name="order_status", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("orderstatus");
				}
			}
		}
		
		/// <summary>
		/// Like deliverFee, this fee is text, so "3" and "3.00" are different values to the setter.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageFee", Name="packageFee", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string packageFee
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
					this.SendPropertyChanged("packageFee");
				}
			}
		}
		
		/// <summary>
		/// The payment time is text, and nothing links it to paystatus. Setting the status does not
		/// stamp a time.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_payat", Name="pay_at", DbType="VARCHAR(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("payat");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_paystatus", Name="pay_status", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("paystatus");
				}
			}
		}
		
		/// <summary>
		/// This is an int code for the payment method, stored as given.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_payway", Name="pay_way", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> payway
		{
			get
			{
				return this._payway;
			}
			set
			{
				if ((this._payway != value))
				{
					this.SendPropertyChanging();
					this._payway = value;
					this.SendPropertyChanged("payway");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_pickAt", Name="pickAt", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string pickAt
		{
			get
			{
				return this._pickAt;
			}
			set
			{
				if ((this._pickAt != value))
				{
					this.SendPropertyChanging();
					this._pickAt = value;
					this.SendPropertyChanged("pickAt");
				}
			}
		}
		
		/// <summary>
		/// POS code and order code are separate fixed-length columns, each compared as an exact
		/// string.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_poscode", Name="pos_code", DbType="char(20)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("poscode");
				}
			}
		}
		
		/// <summary>
		/// This is an int rather than a bool, so values other than 0 and 1 are accepted unchanged.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_printRefundBill", Name="printRefundBill", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("printRefundBill");
				}
			}
		}
		
		/// <summary>
		/// This nullable decimal lets null mean "not recorded", which differs from 0. Going from
		/// null to 0m raises both events.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// The remark is limited to 200 characters by the column type only; the setter stores
		/// longer text as given.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="varchar(200)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_riderReceivedAt", Name="riderReceivedAt", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string riderReceivedAt
		{
			get
			{
				return this._riderReceivedAt;
			}
			set
			{
				if ((this._riderReceivedAt != value))
				{
					this.SendPropertyChanging();
					this._riderReceivedAt = value;
					this.SendPropertyChanged("riderReceivedAt");
				}
			}
		}
		
		/// <summary>
		/// Shipping status is text, so its values compare by exact characters, letter case
		/// included.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_shippingStatus", Name="shippingStatus", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string shippingStatus
		{
			get
			{
				return this._shippingStatus;
			}
			set
			{
				if ((this._shippingStatus != value))
				{
					this.SendPropertyChanging();
					this._shippingStatus = value;
					this.SendPropertyChanged("shippingStatus");
				}
			}
		}
		
		/// <summary>
		/// Both delivery window bounds are text and are never compared with each other here.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_subscribeDeliveryEndTime", Name="subscribeDeliveryEndTime", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string subscribeDeliveryEndTime
		{
			get
			{
				return this._subscribeDeliveryEndTime;
			}
			set
			{
				if ((this._subscribeDeliveryEndTime != value))
				{
					this.SendPropertyChanging();
					this._subscribeDeliveryEndTime = value;
					this.SendPropertyChanged("subscribeDeliveryEndTime");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_subscribeDeliveryStartTime", Name="subscribeDeliveryStartTime", DbType="varchar(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string subscribeDeliveryStartTime
		{
			get
			{
				return this._subscribeDeliveryStartTime;
			}
			set
			{
				if ((this._subscribeDeliveryStartTime != value))
				{
					this.SendPropertyChanging();
					this._subscribeDeliveryStartTime = value;
					this.SendPropertyChanged("subscribeDeliveryStartTime");
				}
			}
		}
		
		/// <summary>
		/// The table code and tableopenat are separate strings. Setting one does not set or clear
		/// the other.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablecode", Name="table_code", DbType="VARCHAR(50)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("tablecode");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableopenat", Name="table_open_at", DbType="varchar(30)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("tableopenat");
				}
			}
		}
		
		/// <summary>
		/// tenantid is nullable, so rows can be stored without a tenant. Nothing here filters by
		/// it.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantid", Name="tenant_id", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("tenantid");
				}
			}
		}
		
		/// <summary>
		/// The total is nullable and is not derived from the other amounts. totalamount,
		/// discountamount, giveamount, truncamount and receivedamount are each set and stored
		/// independently.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("totalamount");
				}
			}
		}
		
		/// <summary>
		/// The property is capitalised differently from the other properties, and its events carry
		/// "TransTerminal". Handlers matching on lowercase names will miss it.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// This non-nullable decimal follows the same rule as discountamount: 2.50m over 2.5m
		/// raises nothing, and a never-set value is stored as 0.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_truncamount", Name="trunc_amount", DbType="decimal(11,3)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("truncamount");
				}
			}
		}
		
		/// <summary>
		/// usescore is nullable, so "no points used" can be null or 0. The two are distinct to the
		/// setter.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_usescore", Name="use_score", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanged("usescore");
				}
			}
		}
		
		/// <summary>
		/// The CLR type is a 64-bit long although the DbType text reads "integer". The setter's
		/// lifted comparison treats null and 0L as different.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="integer", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		/// The bar code column allows up to 225 characters, and the setter stores the string
		/// unchanged.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeOutBarCode", Name="takeOutBarCode", DbType="varchar(225)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string takeOutBarCode
		{
			get
			{
				return this._takeOutBarCode;
			}
			set
			{
				if ((this._takeOutBarCode != value))
				{
					this.SendPropertyChanging();
					this._takeOutBarCode = value;
					this.SendPropertyChanged("takeOutBarCode");
				}
			}
		}
		
		/// <summary>
		/// This nullable int is stored as given, and the class does not tie it to orderResource.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_elemeSubResource", Name="elemeSubResource", DbType="int", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> elemeSubResource
		{
			get
			{
				return this._elemeSubResource;
			}
			set
			{
				if ((this._elemeSubResource != value))
				{
					this.SendPropertyChanging();
					this._elemeSubResource = value;
					this.SendPropertyChanged("elemeSubResource");
				}
			}
		}
		
		/// <summary>
		/// The property name is also the column name here, while the backing field uses different
		/// casing, as noted on the field.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lowincomeOrder", Name="lowIncomeOrder", DbType="BOOL", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> lowIncomeOrder
		{
			get
			{
				return this._lowincomeOrder;
			}
			set
			{
				if ((this._lowincomeOrder != value))
				{
					this.SendPropertyChanging();
					this._lowincomeOrder = value;
					this.SendPropertyChanged("lowIncomeOrder");
				}
			}
		}
		
		/// <summary>
		/// With room for 8000 characters, this is the widest text column. The setter's content
		/// comparison runs over the whole string on every assignment, so its cost grows with the
		/// text length.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderAttributeModify", Name="orderAttributeModify", DbType="varchar(8000)", AutoSync=System.Data.Linq.Mapping.AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string orderAttributeModify
		{
			get
			{
				return this._orderAttributeModify;
			}
			set
			{
				if ((this._orderAttributeModify != value))
				{
					this.SendPropertyChanging();
					this._orderAttributeModify = value;
					this.SendPropertyChanged("orderAttributeModify");
				}
			}
		}
		
		/// <summary>
		/// A field-like event that is null until a handler subscribes. The SendPropertyChanging
		/// helper checks for that before raising.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this just before writing its field. Being protected virtual, an
		/// override in a subclass changes or suppresses the changing notice for all properties at
		/// once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared static args are passed here, so this raise allocates nothing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Every setter calls this right after writing its field, passing its own property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call because it has to carry the specific
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
