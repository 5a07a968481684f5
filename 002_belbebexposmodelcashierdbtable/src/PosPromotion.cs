/*
 * Maps one row of the main.Pos_Promotion table onto a LINQ to SQL entity, with one private backing
 * field and one public property per column. Every setter compares the incoming value with the
 * stored one and, only when they differ, raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's name. This order lets a DataContext that tracks the object
 * record its old state before the change. The string localid is the primary key. Every column uses
 * AutoSync.Never, so nothing is read back into the object after a submit. Dates and times are held
 * as plain strings.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Data.Linq;
using global::System.Data.Linq.Mapping;
using global::System.Diagnostics;
namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The mapped name carries the main schema prefix, so queries built from this mapping address
	/// that qualified table name rather than a bare Pos_Promotion.
	/// </summary>
	[global::System.Data.Linq.Mapping.Table(Name="main.Pos_Promotion")]
	public class PosPromotion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is shared by every setter. Raising
		/// PropertyChanging therefore allocates nothing, and handlers cannot tell from these
		/// arguments which property is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The seven weekday flags are independent columns. Nothing in this class keeps them
		/// consistent with isDaySet, dayType or daySetting, so a caller that changes one must
		/// update the others itself.
		/// </summary>
		private bool _applytofri;
		
		private bool _applytomon;
		
		private bool _applytosat;
		
		private bool _applytosun;
		
		private bool _applytothu;
		
		private bool _applytotue;
		
		private bool _applytowed;
		
		/// <summary>
		/// Nullable, so a row with no audit time loads as null. A new object starts as null too,
		/// not as a default date.
		/// </summary>
		private System.Nullable<System.DateTime> _auditeat;
		
		private string _auditeby;
		
		private string _branchids;
		
		/// <summary>
		/// A non-nullable DateTime starts at DateTime.MinValue. If a caller inserts a new object
		/// without setting createat, that minimum value is what gets sent to the create_at column.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private int _effectrule;
		
		private string _enddate;
		
		private string _endtime;
		
		private int _forcustomertype;
		
		private int _forscopetype;
		
		private int _goodsscope;
		
		/// <summary>
		/// Although named id, this integer is not the key in this mapping. Changing it does not
		/// change which row the DataContext considers this object to be.
		/// </summary>
		private int _id;
		
		private bool _isdeleted;
		
		/// <summary>
		/// Nullable bool gives three states: true, false and null. The setter's comparison treats
		/// null and false as different, so going from null to false raises both events.
		/// </summary>
		private System.Nullable<bool> _issuperposition;
		
		private System.Nullable<bool> _isuse;
		
		private System.DateTime _lastupdateat;
		
		private string _lastupdateby;
		
		/// <summary>
		/// The primary key. It is a string of up to 36 characters that the caller must supply,
		/// because AutoSync.Never means no database-assigned value ever comes back.
		/// </summary>
		private string _localid;
		
		private System.Nullable<int> _memgradeid;
		
		private string _memo;
		
		private string _promotioncode;
		
		private string _promotionname;
		
		private int _promotionstatus;
		
		private int _promotiontype;
		
		private string _startdate;
		
		private string _starttime;
		
		private int _timeorreduce;
		
		private int _includeScope;
		
		private int _excludeScope;
		
		private bool _isDaySet;
		
		private int _dayType;
		
		private string _daySetting;
		
		private bool _isScore;
		
		private bool _isCoupon;
		
		private bool _orderLimit;
		
		private bool _memberDayLimit;
		
		private bool _memberLimit;
		
    /// <summary>
    /// Leaves every field at its default: bools false, ints 0, strings null, nullable fields null
    /// and DateTime fields MinValue. The mapped columns are not filled until a caller or the
    /// DataContext sets them.
    /// </summary>
    public PosPromotion()
		{
		}
		
		/// <summary>
		/// The Storage argument points LINQ to SQL at the backing field, so rows loaded from the
		/// database are written straight into _applytofri. They bypass this setter and raise no
		/// change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytofri", Name="apply_to_fri", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool applytofri
		{
			get
			{
				return this._applytofri;
			}
			set
			{
				// This guard keeps repeated assignments silent. For example, setting applytofri to
				// true when it is already true raises neither event and leaves the entity
				// unmodified in the change tracker.
				if ((this._applytofri != value))
				{
					// Must run before the field is written. A tracking DataContext uses this
					// notification to capture the current value, so reversing the two lines would
					// record the new value as the original.
					this.SendPropertyChanging();
					this._applytofri = value;
					// The string passed here has to match the property name exactly. Listeners
					// bound by name would miss the update if it were misspelled.
					this.SendPropertyChanged("applytofri");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytomon", Name="apply_to_mon", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool applytomon
		{
			get
			{
				return this._applytomon;
			}
			set
			{
				if ((this._applytomon != value))
				{
					this.SendPropertyChanging();
					this._applytomon = value;
					this.SendPropertyChanged("applytomon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytosat", Name="apply_to_sat", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool applytosat
		{
			get
			{
				return this._applytosat;
			}
			set
			{
				if ((this._applytosat != value))
				{
					this.SendPropertyChanging();
					this._applytosat = value;
					this.SendPropertyChanged("applytosat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytosun", Name="apply_to_sun", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool applytosun
		{
			get
			{
				return this._applytosun;
			}
			set
			{
				if ((this._applytosun != value))
				{
					this.SendPropertyChanging();
					this._applytosun = value;
					this.SendPropertyChanged("applytosun");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytothu", Name="apply_to_thu", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool applytothu
		{
			get
			{
				return this._applytothu;
			}
			set
			{
				if ((this._applytothu != value))
				{
					this.SendPropertyChanging();
					this._applytothu = value;
					this.SendPropertyChanged("applytothu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytotue", Name="apply_to_tue", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool applytotue
		{
			get
			{
				return this._applytotue;
			}
			set
			{
				if ((this._applytotue != value))
				{
					this.SendPropertyChanging();
					this._applytotue = value;
					this.SendPropertyChanged("applytotue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytowed", Name="apply_to_wed", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool applytowed
		{
			get
			{
				return this._applytowed;
			}
			set
			{
				if ((this._applytowed != value))
				{
					this.SendPropertyChanging();
					this._applytowed = value;
					this.SendPropertyChanged("applytowed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditeat", Name="audite_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> auditeat
		{
			get
			{
				return this._auditeat;
			}
			set
			{
				// Nullable comparison is lifted. Null against null counts as equal and raises
				// nothing. Null against a date, or two different dates, counts as unequal and
				// fires both events.
				if ((this._auditeat != value))
				{
					this.SendPropertyChanging();
					this._auditeat = value;
					this.SendPropertyChanged("auditeat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditeby", Name="audite_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string auditeby
		{
			get
			{
				return this._auditeby;
			}
			set
			{
				if ((this._auditeby != value))
				{
					this.SendPropertyChanging();
					this._auditeby = value;
					this.SendPropertyChanged("auditeby");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares branch_ids as a non-null TEXT column, but the setter accepts null
		/// without complaint. Any rejection of null happens at the database when the change is
		/// submitted. All branch identifiers live in this single string, and this class does not
		/// split or validate it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchids", Name="branch_ids", DbType="TEXT", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string branchids
		{
			get
			{
				return this._branchids;
			}
			set
			{
				if ((this._branchids != value))
				{
					this.SendPropertyChanging();
					this._branchids = value;
					this.SendPropertyChanged("branchids");
				}
			}
		}
		
		/// <summary>
		/// Unlike auditeat, this is a non-nullable DateTime mapped to a non-null column, so a
		/// loaded row always has a value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", CanBeNull=false, AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", CanBeNull=false, AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_effectrule", Name="effect_rule", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int effectrule
		{
			get
			{
				return this._effectrule;
			}
			set
			{
				if ((this._effectrule != value))
				{
					this.SendPropertyChanging();
					this._effectrule = value;
					this.SendPropertyChanged("effectrule");
				}
			}
		}
		
		/// <summary>
		/// The end date is stored as VARCHAR(20) text, not as a date type. This class neither
		/// parses it nor checks it against startdate, and the same holds for the time strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enddate", Name="end_date", DbType="VARCHAR(20)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string enddate
		{
			get
			{
				return this._enddate;
			}
			set
			{
				if ((this._enddate != value))
				{
					this.SendPropertyChanging();
					this._enddate = value;
					this.SendPropertyChanged("enddate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endtime", Name="end_time", DbType="VARCHAR(20)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string endtime
		{
			get
			{
				return this._endtime;
			}
			set
			{
				if ((this._endtime != value))
				{
					this.SendPropertyChanging();
					this._endtime = value;
					this.SendPropertyChanged("endtime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_forcustomertype", Name="for_customer_type", DbType="INT", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int forcustomertype
		{
			get
			{
				return this._forcustomertype;
			}
			set
			{
				if ((this._forcustomertype != value))
				{
					this.SendPropertyChanging();
					this._forcustomertype = value;
					this.SendPropertyChanged("forcustomertype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_forscopetype", Name="for_scope_type", DbType="INT", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int forscopetype
		{
			get
			{
				return this._forscopetype;
			}
			set
			{
				if ((this._forscopetype != value))
				{
					this.SendPropertyChanging();
					this._forscopetype = value;
					this.SendPropertyChanged("forscopetype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsscope", Name="goods_scope", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int goodsscope
		{
			get
			{
				return this._goodsscope;
			}
			set
			{
				if ((this._goodsscope != value))
				{
					this.SendPropertyChanging();
					this._goodsscope = value;
					this.SendPropertyChanged("goodsscope");
				}
			}
		}
		
		/// <summary>
		/// Mapped to a column of type integer. It has no IsPrimaryKey flag, so identity tracking
		/// relies on localid alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", CanBeNull=false, AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issuperposition", Name="is_superposition", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> issuperposition
		{
			get
			{
				return this._issuperposition;
			}
			set
			{
				if ((this._issuperposition != value))
				{
					this.SendPropertyChanging();
					this._issuperposition = value;
					this.SendPropertyChanged("issuperposition");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isuse", Name="is_use", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isuse
		{
			get
			{
				return this._isuse;
			}
			set
			{
				if ((this._isuse != value))
				{
					this.SendPropertyChanging();
					this._isuse = value;
					this.SendPropertyChanged("isuse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", CanBeNull=false, AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}
		
		/// <summary>
		/// The only IsPrimaryKey column, and it is what the DataContext uses to identify the
		/// object. LINQ to SQL rejects a key change on a tracked entity when changes are submitted,
		/// so set localid before the object is inserted or attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", CanBeNull=false, IsPrimaryKey=true, AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// Nullable INT column. Null and any integer are distinct states, and moving between them
		/// raises both change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memgradeid", Name="mem_grade_id", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> memgradeid
		{
			get
			{
				return this._memgradeid;
			}
			set
			{
				if ((this._memgradeid != value))
				{
					this.SendPropertyChanging();
					this._memgradeid = value;
					this.SendPropertyChanged("memgradeid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}
		
		/// <summary>
		/// Declared varchar(20) and non-null. The setter enforces neither the length nor the null
		/// rule, so an oversized or null code only fails when the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotioncode", Name="promotion_code", DbType="varchar(20)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string promotioncode
		{
			get
			{
				return this._promotioncode;
			}
			set
			{
				if ((this._promotioncode != value))
				{
					this.SendPropertyChanging();
					this._promotioncode = value;
					this.SendPropertyChanged("promotioncode");
				}
			}
		}
		
		/// <summary>
		/// Has the same 20-character type as promotioncode but no CanBeNull=false. It may be left
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionname", Name="promotion_name", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string promotionname
		{
			get
			{
				return this._promotionname;
			}
			set
			{
				if ((this._promotionname != value))
				{
					this.SendPropertyChanging();
					this._promotionname = value;
					this.SendPropertyChanged("promotionname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionstatus", Name="promotion_status", DbType="INT", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int promotionstatus
		{
			get
			{
				return this._promotionstatus;
			}
			set
			{
				if ((this._promotionstatus != value))
				{
					this.SendPropertyChanging();
					this._promotionstatus = value;
					this.SendPropertyChanged("promotionstatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotiontype", Name="promotion_type", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int promotiontype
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startdate", Name="start_date", DbType="VARCHAR(20)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string startdate
		{
			get
			{
				return this._startdate;
			}
			set
			{
				if ((this._startdate != value))
				{
					this.SendPropertyChanging();
					this._startdate = value;
					this.SendPropertyChanged("startdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_starttime", Name="start_time", DbType="VARCHAR(20)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string starttime
		{
			get
			{
				return this._starttime;
			}
			set
			{
				if ((this._starttime != value))
				{
					this.SendPropertyChanging();
					this._starttime = value;
					this.SendPropertyChanged("starttime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_timeorreduce", Name="time_or_reduce", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int timeorreduce
		{
			get
			{
				return this._timeorreduce;
			}
			set
			{
				if ((this._timeorreduce != value))
				{
					this.SendPropertyChanging();
					this._timeorreduce = value;
					this.SendPropertyChanged("timeorreduce");
				}
			}
		}
		
		/// <summary>
		/// The column name is camelCase and identical to the property name, unlike the snake_case
		/// names used by most other columns. The Name value must match the table's column exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_includeScope", Name="includeScope", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int includeScope
		{
			get
			{
				return this._includeScope;
			}
			set
			{
				if ((this._includeScope != value))
				{
					this.SendPropertyChanging();
					this._includeScope = value;
					this.SendPropertyChanged("includeScope");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excludeScope", Name="excludeScope", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int excludeScope
		{
			get
			{
				return this._excludeScope;
			}
			set
			{
				if ((this._excludeScope != value))
				{
					this.SendPropertyChanging();
					this._excludeScope = value;
					this.SendPropertyChanged("excludeScope");
				}
			}
		}
		
		/// <summary>
		/// Non-null TINYINT(1) mapped to bool. Each day-related field has its own setter and raises
		/// its own events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDaySet", Name="isDaySet", DbType="TINYINT(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool isDaySet
		{
			get
			{
				return this._isDaySet;
			}
			set
			{
				if ((this._isDaySet != value))
				{
					this.SendPropertyChanging();
					this._isDaySet = value;
					this.SendPropertyChanged("isDaySet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dayType", Name="dayType", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int dayType
		{
			get
			{
				return this._dayType;
			}
			set
			{
				if ((this._dayType != value))
				{
					this.SendPropertyChanging();
					this._dayType = value;
					this.SendPropertyChanged("dayType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_daySetting", Name="daySetting", DbType="VARCHAR(20)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string daySetting
		{
			get
			{
				return this._daySetting;
			}
			set
			{
				if ((this._daySetting != value))
				{
					this.SendPropertyChanging();
					this._daySetting = value;
					this.SendPropertyChanged("daySetting");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isScore", Name="isScore", DbType="TINYINT(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool isScore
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCoupon", Name="isCoupon", DbType="int", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool isCoupon
		{
			get
			{
				return this._isCoupon;
			}
			set
			{
				if ((this._isCoupon != value))
				{
					this.SendPropertyChanging();
					this._isCoupon = value;
					this.SendPropertyChanged("isCoupon");
				}
			}
		}
		
		/// <summary>
		/// The column is order_limit, but the change notification uses the property name
		/// orderLimit. Listeners always receive property names, never column names.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderLimit", Name="order_limit", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool orderLimit
		{
			get
			{
				return this._orderLimit;
			}
			set
			{
				if ((this._orderLimit != value))
				{
					this.SendPropertyChanging();
					this._orderLimit = value;
					this.SendPropertyChanged("orderLimit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memberDayLimit", Name="member_day_limit", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool memberDayLimit
		{
			get
			{
				return this._memberDayLimit;
			}
			set
			{
				if ((this._memberDayLimit != value))
				{
					this.SendPropertyChanging();
					this._memberDayLimit = value;
					this.SendPropertyChanged("memberDayLimit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memberLimit", Name="member_limit", DbType="tinyint(1)", CanBeNull=false, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool memberLimit
		{
			get
			{
				return this._memberLimit;
			}
			set
			{
				if ((this._memberLimit != value))
				{
					this.SendPropertyChanging();
					this._memberLimit = value;
					this.SendPropertyChanged("memberLimit");
				}
			}
		}
		
		/// <summary>
		/// Raised from SendPropertyChanging before a field changes, always with the shared
		/// empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised from SendPropertyChanged after a field has changed, carrying the name of the
		/// property that was written.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can intercept every pre-change notification. When no handler
		/// is subscribed, the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new event arguments for each call, so every notification carries the name given
		/// by the setter. It does nothing when no handler is subscribed.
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
