/*
 * Maps rows of main.Pos_Menu for LINQ to SQL with the same setter pattern as PosMemberGrade. On a
 * real change, each setter raises PropertyChanging, stores the value, then raises PropertyChanged
 * with the property's name. local_id is again the only primary key, and every column uses
 * AutoSync.Never. Scheduling data is stored in mixed forms: cron_start_at and cron_end_at are
 * nullable datetimes, while start_time, end_time and day_setting are plain strings. This class
 * neither parses these strings nor checks them against each other.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The name includes the main schema prefix, so this mapping targets main.Pos_Menu.
	/// </summary>
	[Table(Name="main.Pos_Menu")]
	public class PosMenu : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One empty-name instance serves every PropertyChanging raise in this class, so the event
		/// never says which property is changing.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

		/// <summary>
		/// A new object starts with localid null, menutype and status 0, isactive and isdeleted
		/// false, and every nullable column null.
		/// </summary>
		public PosMenu()
		{
		}

		private System.Nullable<System.DateTime> _createat;

		[Column(Storage="_createat", AutoSync=AutoSync.Never, Name="create_at", DbType="datetime")]
		[DebuggerNonUserCode()]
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

		private string _createby;

		/// <summary>
		/// create_by is declared varchar(50) here, wider than the varchar(20) used for the same
		/// column name in Pos_Member_Grade. Neither class enforces the size.
		/// </summary>
		[Column(Storage="_createby", AutoSync=AutoSync.Never, Name="create_by", DbType="varchar(50)")]
		[DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((_createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		private System.Nullable<System.DateTime> _cronendat;

		/// <summary>
		/// cron_end_at and cron_start_at are set independently and neither setter compares them, so
		/// an end earlier than the start can be stored.
		/// </summary>
		[Column(Storage="_cronendat", AutoSync=AutoSync.Never, Name="cron_end_at", DbType="datetime")]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> cronendat
		{
			get
			{
				return this._cronendat;
			}
			set
			{
				// A change from null to a date, or from a date to null, counts as different and
				// raises both events.
				if ((this._cronendat != value))
				{
					this.SendPropertyChanging();
					this._cronendat = value;
					this.SendPropertyChanged("cronendat");
				}
			}
		}

		private System.Nullable<System.DateTime> _cronstartat;

		[Column(Storage="_cronstartat", AutoSync=AutoSync.Never, Name="cron_start_at", DbType="datetime")]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> cronstartat
		{
			get
			{
				return this._cronstartat;
			}
			set
			{
				if ((this._cronstartat != value))
				{
					this.SendPropertyChanging();
					this._cronstartat = value;
					this.SendPropertyChanged("cronstartat");
				}
			}
		}

		private int _id;

		[Column(Storage="_id", AutoSync=AutoSync.Never, Name="id", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if (this._id != value)
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}

		private bool _isactive;

		/// <summary>
		/// isactive and isdeleted are separate non-null flags, so any of the four combinations can
		/// be stored; nothing here ties them together.
		/// </summary>
		[Column(Storage="_isactive", AutoSync=AutoSync.Never, Name="is_active", CanBeNull=false, DbType="tinyint(1)")]
		[DebuggerNonUserCode()]
		public bool isactive
		{
			get
			{
				return this._isactive;
			}
			set
			{
				if ((_isactive != value))
				{
					this.SendPropertyChanging();
					this._isactive = value;
					this.SendPropertyChanged("isactive");
				}
			}
		}

		private bool _isdeleted;

		[Column(Storage="_isdeleted", AutoSync=AutoSync.Never, Name="is_deleted", CanBeNull=false, DbType="tinyint(1)")]
		[DebuggerNonUserCode()]
		public bool isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((_isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}

		private System.Nullable<System.DateTime> _lastupdateat;

		[Column(Storage="_lastupdateat", AutoSync=AutoSync.Never, Name="last_update_at", DbType="datetime")]
		[DebuggerNonUserCode()]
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

		private string _lastupdateby;

		[Column(Storage="_lastupdateby", AutoSync=AutoSync.Never, Name="last_update_by", DbType="varchar(50)")]
		[DebuggerNonUserCode()]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((_lastupdateby != value))
				{
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}

		private string _localid;

		/// <summary>
		/// The only primary key in this mapping; LINQ to SQL identifies, updates and deletes the
		/// row through local_id, not id.
		/// </summary>
		[Column(Storage="_localid", AutoSync=AutoSync.Never, Name="local_id", CanBeNull=false, IsPrimaryKey=true, DbType="VARCHAR(36)")]
		[DebuggerNonUserCode()]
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

		private string _memo;

		/// <summary>
		/// memo allows 255 characters here, against 50 in Pos_Member_Grade.
		/// </summary>
		[Column(Storage="_memo", AutoSync=AutoSync.Never, Name="memo", DbType="varchar(255)")]
		[DebuggerNonUserCode()]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((_memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}

		private string _menucode;

		/// <summary>
		/// With no CanBeNull setting, LINQ to SQL treats this string column as nullable by default.
		/// </summary>
		[Column(Storage="_menucode", AutoSync=AutoSync.Never, Name="menu_code", DbType="VARCHAR(20)")]
		[DebuggerNonUserCode()]
		public string menucode
		{
			get
			{
				return this._menucode;
			}
			set
			{
				if ((_menucode != value))
				{
					this.SendPropertyChanging();
					this._menucode = value;
					this.SendPropertyChanged("menucode");
				}
			}
		}

		private string _menuname;

		[Column(Storage="_menuname", AutoSync=AutoSync.Never, Name="menu_name", DbType="varchar(20)")]
		[DebuggerNonUserCode()]
		public string menuname
		{
			get
			{
				return this._menuname;
			}
			set
			{
				if ((_menuname != value))
				{
					this.SendPropertyChanging();
					this._menuname = value;
					this.SendPropertyChanged("menuname");
				}
			}
		}

		private int _menutype;

		/// <summary>
		/// menutype and status are non-null ints; the setters accept any value and a new object
		/// holds 0.
		/// </summary>
		[Column(Storage="_menutype", AutoSync=AutoSync.Never, Name="menu_type", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public int menutype
		{
			get
			{
				return this._menutype;
			}
			set
			{
				if ((this._menutype != value))
				{
					this.SendPropertyChanging();
					this._menutype = value;
					this.SendPropertyChanged("menutype");
				}
			}
		}

		private int _status;

		[Column(Storage="_status", AutoSync=AutoSync.Never, Name="status", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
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

		private System.Nullable<int> _isCustomPrice;

		/// <summary>
		/// Mapped as a nullable int rather than bool, so null, meaning unset, stays distinct from
		/// 0.
		/// </summary>
		[Column(Storage="_isCustomPrice", AutoSync=AutoSync.Never, Name="is_custom_price", DbType="integer", CanBeNull=true)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> isCustomPrice
		{
			get
			{
				return this._isCustomPrice;
			}
			set
			{
				if ((this._isCustomPrice != value))
				{
					this.SendPropertyChanging();
					this._isCustomPrice = value;
					this.SendPropertyChanged("isCustomPrice");
				}
			}
		}

		private System.Nullable<int> _dayType;

		[Column(Storage="_dayType", AutoSync=AutoSync.Never, Name="day_type", DbType="integer", CanBeNull=true)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> dayType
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

		private string _daySetting;

		/// <summary>
		/// day_setting is free text up to 255 characters, stored exactly as given with no parsing.
		/// </summary>
		[Column(Storage="_daySetting", AutoSync=AutoSync.Never, Name="day_setting", DbType="varchar(255)", CanBeNull=true)]
		[DebuggerNonUserCode()]
		public string daySetting
		{
			get
			{
				return this._daySetting;
			}
			set
			{
				// String comparison is by content, so reassigning identical text raises nothing.
				if ((this._daySetting != value))
				{
					this.SendPropertyChanging();
					this._daySetting = value;
					this.SendPropertyChanged("daySetting");
				}
			}
		}

		private System.Nullable<int> _isDaySet;

		[Column(Storage="_isDaySet", AutoSync=AutoSync.Never, Name="is_day_set", DbType="integer", CanBeNull=true)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> isDaySet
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

		private System.Nullable<int> _longTermTime;

		/// <summary>
		/// A nullable int; the mapping gives no unit, and null means no value is set.
		/// </summary>
		[Column(Storage="_longTermTime", AutoSync=AutoSync.Never, Name="long_term_time", DbType="integer", CanBeNull=true)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> longTermTime
		{
			get
			{
				return this._longTermTime;
			}
			set
			{
				if ((this._longTermTime != value))
				{
					this.SendPropertyChanging();
					this._longTermTime = value;
					this.SendPropertyChanged("longTermTime");
				}
			}
		}

		private string _startTime;

		/// <summary>
		/// Times are held as text up to 30 characters, not DateTime. The setter compares them
		/// exactly, so "09:00" replacing "9:00" counts as a change and raises both events.
		/// </summary>
		[Column(Storage="_startTime", AutoSync=AutoSync.Never, Name="start_time", DbType="varchar(30)", CanBeNull=true)]
		[DebuggerNonUserCode()]
		public string startTime
		{
			get
			{
				return this._startTime;
			}
			set
			{
				if ((this._startTime != value))
				{
					this.SendPropertyChanging();
					this._startTime = value;
					this.SendPropertyChanged("startTime");
				}
			}
		}

		private string _endTime;

		[Column(Storage="_endTime", AutoSync=AutoSync.Never, Name="end_time", DbType="varchar(30)", CanBeNull=true)]
		[DebuggerNonUserCode()]
		public string endTime
		{
			get
			{
				return this._endTime;
			}
			set
			{
				if ((this._endTime != value))
				{
					this.SendPropertyChanging();
					this._endTime = value;
					this.SendPropertyChanged("endTime");
				}
			}
		}

		/// <summary>
		/// Raised with the shared empty-name args before a field is overwritten, giving a tracking
		/// DataContext the chance to keep the old state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after the new value is stored, carrying the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a derived class can change notification. It does nothing when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object is built on each call so each raise carries its own property name.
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
