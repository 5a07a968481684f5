/*
 * Maps one row of the Pos_Sale_Order table onto an object for LINQ to SQL, holding the order's
 * amounts, timestamps, integer codes for cashier, attendants and table, member fields, flags and a
 * string key. The mapping reads and writes each private field directly by its Storage name, while
 * application code goes through the public setters. Every setter compares the new value with the
 * stored one. Only when they differ does it raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property name. Both events are fired only from the two Send methods at
 * the end, so change tracking and data binding see each real edit, changing before changed.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Diagnostics;

	/// <summary>
	/// Implementing INotifyPropertyChanging lets a LINQ to SQL DataContext hold off copying an
	/// entity's original values until the first PropertyChanging event, instead of copying every
	/// entity it loads.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sale_Order")]
	public class PosSaleOrder : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name serves every changing event, so
		/// no allocation happens per set, and a listener learns that something will change but not
		/// which property.
		/// </summary>
		private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

		private int _cashier;

		private decimal _changeamount;

		/// <summary>
		/// Non-nullable DateTime fields start at DateTime.MinValue on a new object and keep it
		/// until a setter assigns a real time.
		/// </summary>
		private System.DateTime _checkoutat;

		private System.DateTime _createat;

		/// <summary>
		/// Nullable fields map to columns without CanBeNull=false, so null here stands for a
		/// database NULL.
		/// </summary>
		private System.Nullable<int> _deliverystatus;

		private string _des;

		private decimal _discountamount;

		private string _eFutureRcode;

		private System.Nullable<int> _eFutureVseqno;

		private decimal _giveamount;

		private System.Nullable<int> _guideID;

		private string _id;

		private bool _iscancel;

		private bool _isfreeofcharge;

		private bool _isrefund;

		private string _isScore;

		private System.Nullable<System.DateTime> _lastsyncat;

		private int _openattendant;

		private int _orderattendant;

		private int _orderstatus;

		private System.Nullable<System.DateTime> _payat;

		private string _poscode;

		private string _posOrderid;

		private string _possalecol;

		private int _promotionid;

		private decimal _receivedamount;

		private string _remark;

		private string _retreatreason;

		private string _salecode;

		private int _salemode;

		private string _saleordercode;

		private int _serviceattendant;

		private decimal _servicefee;

		private System.Nullable<int> _status;

		private System.Nullable<int> _tableamount;

		private int _tableid;

		private System.DateTime _tableopenat;

		private decimal _totalamount;

		private System.Nullable<int> _transTerminal;

		private decimal _truncamount;

		private System.Nullable<long> _vipid;

		private string _vipPhone;

		private bool _isToPay;

		private bool _isdeleted;

		private int _version;

		private decimal _boxPrice;

		public PosSaleOrder()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				// Each setter follows the same order: compare, announce the change, assign,
				// announce the result. Moving the assignment before SendPropertyChanging would
				// show listeners the new value too early.
				if ((this._cashier != value))
				{
					this.SendPropertyChanging();
					this._cashier = value;
					this.SendPropertyChanged("cashier");
				}
			}
		}

		/// <summary>
		/// DECIMAL(11,3) keeps three digits after the point and eight before it. For example, 7.25
		/// is held as 7.250, and the largest value is 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changeamount", Name="change_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal changeamount
		{
			get
			{
				return this._changeamount;
			}
			set
			{
				if ((this._changeamount != value))
				{
					this.SendPropertyChanging();
					this._changeamount = value;
					this.SendPropertyChanged("changeamount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkoutat", Name="checkout_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.DateTime checkoutat
		{
			get
			{
				return this._checkoutat;
			}
			set
			{
				// DateTime != compares ticks only, so two values with equal ticks but a different
				// Kind count as equal and raise no events.
				if ((this._checkoutat != value))
				{
					this.SendPropertyChanging();
					this._checkoutat = value;
					this.SendPropertyChanged("checkoutat");
				}
			}
		}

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
					this.SendPropertyChanged("createat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deliverystatus", Name="delivery_status", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> deliverystatus
		{
			get
			{
				return this._deliverystatus;
			}
			set
			{
				// The lifted != on Nullable<int> treats null versus null as equal, so no events
				// fire; null versus 0 differs, so both events fire.
				if ((this._deliverystatus != value))
				{
					this.SendPropertyChanging();
					this._deliverystatus = value;
					this.SendPropertyChanged("deliverystatus");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_des", Name="des", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string des
		{
			get
			{
				return this._des;
			}
			set
			{
				// Strings compare by content, so assigning an equal string raises nothing, while
				// null and an empty string count as different values.
				if ((this._des != value))
				{
					this.SendPropertyChanging();
					this._des = value;
					this.SendPropertyChanged("des");
				}
			}
		}

		/// <summary>
		/// The amount columns here all share the DECIMAL(11,3) precision, so each one rounds to the
		/// same three places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.SendPropertyChanged("discountamount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eFutureRcode", Name="eFutureRcode", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string eFutureRcode
		{
			get
			{
				return this._eFutureRcode;
			}
			set
			{
				if ((this._eFutureRcode != value))
				{
					this.SendPropertyChanging();
					this._eFutureRcode = value;
					this.SendPropertyChanged("eFutureRcode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eFutureVseqno", Name="eFutureVseqno", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> eFutureVseqno
		{
			get
			{
				return this._eFutureVseqno;
			}
			set
			{
				if ((this._eFutureVseqno != value))
				{
					this.SendPropertyChanging();
					this._eFutureVseqno = value;
					this.SendPropertyChanged("eFutureVseqno");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_giveamount", Name="give_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.SendPropertyChanged("giveamount");
				}
			}
		}

		/// <summary>
		/// The backing field is _guideID, the column is guide_Id and the property and event name
		/// are guideId. The Storage string must match the field name exactly, because the mapping
		/// finds the field by that text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// The key is a string that is not marked as database-generated, so its value must come
		/// from the object itself. LINQ to SQL rejects a change to the key of an entity it is
		/// tracking, so set it before the object is inserted or attached.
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
				// Because this is the identity member, a setter call with a different value on a
				// tracked object still raises both events, but the change is refused when changes
				// are submitted.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}

		/// <summary>
		/// The bool flags map to TINYINT(1) columns, which hold false as 0 and true as 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscancel", Name="is_cancel", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool iscancel
		{
			get
			{
				return this._iscancel;
			}
			set
			{
				if ((this._iscancel != value))
				{
					this.SendPropertyChanging();
					this._iscancel = value;
					this.SendPropertyChanged("iscancel");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isfreeofcharge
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isrefund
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
		/// Unlike the other flags, this one is held as a one-character string rather than a bool,
		/// so code that reads it makes string comparisons, and null is a separate third state.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isScore", Name="isScore", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastsyncat
		{
			get
			{
				return this._lastsyncat;
			}
			set
			{
				// A null last-sync time compared with any real time counts as different, so the
				// first assignment of a time always raises both events.
				if ((this._lastsyncat != value))
				{
					this.SendPropertyChanging();
					this._lastsyncat = value;
					this.SendPropertyChanged("lastsyncat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_openattendant", Name="open_attendant", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int openattendant
		{
			get
			{
				return this._openattendant;
			}
			set
			{
				if ((this._openattendant != value))
				{
					this.SendPropertyChanging();
					this._openattendant = value;
					this.SendPropertyChanged("openattendant");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderattendant", Name="order_attendant", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int orderattendant
		{
			get
			{
				return this._orderattendant;
			}
			set
			{
				if ((this._orderattendant != value))
				{
					this.SendPropertyChanging();
					this._orderattendant = value;
					this.SendPropertyChanged("orderattendant");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderstatus", Name="order_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int orderstatus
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payat", Name="pay_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> payat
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

		/// <summary>
		/// Although declared CanBeNull=false, the string field starts as null on a new object, so
		/// it needs a value before the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_poscode", Name="pos_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.SendPropertyChanged("poscode");
				}
			}
		}

		/// <summary>
		/// This column allows NULL, so an order may exist without a value here, unlike the required
		/// string key above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posOrderid", Name="pos_Order_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string posOrderid
		{
			get
			{
				return this._posOrderid;
			}
			set
			{
				if ((this._posOrderid != value))
				{
					this.SendPropertyChanging();
					this._posOrderid = value;
					this.SendPropertyChanged("posOrderid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_possalecol", Name="pos_sale_col", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string possalecol
		{
			get
			{
				return this._possalecol;
			}
			set
			{
				if ((this._possalecol != value))
				{
					this.SendPropertyChanging();
					this._possalecol = value;
					this.SendPropertyChanged("possalecol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal receivedamount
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="varchar(255)", AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanged("remark");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retreatreason", Name="retreat_reason", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string retreatreason
		{
			get
			{
				return this._retreatreason;
			}
			set
			{
				if ((this._retreatreason != value))
				{
					this.SendPropertyChanging();
					this._retreatreason = value;
					this.SendPropertyChanged("retreatreason");
				}
			}
		}

		/// <summary>
		/// Required like poscode: the field starts null, yet the column is declared non-nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salecode", Name="sale_code", DbType="CHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salemode", Name="sale_mode", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int salemode
		{
			get
			{
				return this._salemode;
			}
			set
			{
				if ((this._salemode != value))
				{
					this.SendPropertyChanging();
					this._salemode = value;
					this.SendPropertyChanged("salemode");
				}
			}
		}

		/// <summary>
		/// Optional, unlike salecode, so null here is a valid stored state.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleordercode", Name="sale_order_code", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string saleordercode
		{
			get
			{
				return this._saleordercode;
			}
			set
			{
				if ((this._saleordercode != value))
				{
					this.SendPropertyChanging();
					this._saleordercode = value;
					this.SendPropertyChanged("saleordercode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serviceattendant", Name="service_attendant", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int serviceattendant
		{
			get
			{
				return this._serviceattendant;
			}
			set
			{
				if ((this._serviceattendant != value))
				{
					this.SendPropertyChanging();
					this._serviceattendant = value;
					this.SendPropertyChanged("serviceattendant");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_servicefee", Name="service_fee", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal servicefee
		{
			get
			{
				return this._servicefee;
			}
			set
			{
				if ((this._servicefee != value))
				{
					this.SendPropertyChanging();
					this._servicefee = value;
					this.SendPropertyChanged("servicefee");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableamount", Name="table_amount", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> tableamount
		{
			get
			{
				return this._tableamount;
			}
			set
			{
				if ((this._tableamount != value))
				{
					this.SendPropertyChanging();
					this._tableamount = value;
					this.SendPropertyChanged("tableamount");
				}
			}
		}

		/// <summary>
		/// This is a plain int with no null state, so an order with no table still holds some
		/// integer here, 0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableid", Name="table_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int tableid
		{
			get
			{
				return this._tableid;
			}
			set
			{
				if ((this._tableid != value))
				{
					this.SendPropertyChanging();
					this._tableid = value;
					this.SendPropertyChanged("tableid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableopenat", Name="table_open_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.DateTime tableopenat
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
		/// The same three-place precision applies here, so 100 is stored as 100.000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		/// The property and its event name use a capital T, while the field is _transTerminal and
		/// the column is Trans_Terminal. Listeners must match on "TransTerminal".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_truncamount", Name="trunc_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.SendPropertyChanged("truncamount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPhone", Name="vip_Phone", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string vipPhone
		{
			get
			{
				return this._vipPhone;
			}
			set
			{
				if ((this._vipPhone != value))
				{
					this.SendPropertyChanging();
					this._vipPhone = value;
					this.SendPropertyChanged("vipPhone");
				}
			}
		}

		/// <summary>
		/// The event name is "IsToPay", following the property's casing rather than the field's.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isToPay", Name="IsToPay", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool IsToPay
		{
			get
			{
				return this._isToPay;
			}
			set
			{
				if ((this._isToPay != value))
				{
					this.SendPropertyChanging();
					this._isToPay = value;
					this.SendPropertyChanged("IsToPay");
				}
			}
		}

		/// <summary>
		/// This is a stored flag only; nothing in this class filters rows on it, so queries must
		/// test it themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="isdeleted", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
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

		/// <summary>
		/// This int is not marked IsVersion, so LINQ to SQL treats it as an ordinary column and
		/// does not use it for concurrency checks on update. Any increment must come from calling
		/// code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", Name="version", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int version
		{
			get
			{
				return this._version;
			}
			set
			{
				if ((this._version != value))
				{
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
				}
			}
		}

		/// <summary>
		/// The lower-case DbType gives the same DECIMAL(11,3) precision as the other amount
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxPrice", Name="box_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		/// This is the event that the shared empty-name args object is passed to.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This runs before the field is assigned, so handlers still read the old value through the
		/// getter. A subclass can override it to add or suppress notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object is created per call because it carries the property name. That name is
		/// the C# property name, not the column name; for example, "changeamount" is sent, not
		/// "change_amount".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
