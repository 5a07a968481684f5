/*
 * Maps rows of the main.Pos_Member_Grade table to objects for LINQ to SQL, with one public
 * property per column backed by the private field named in that column's Storage setting. Each
 * setter compares the new value with its field and acts only on a difference. When the value
 * differs, it raises PropertyChanging, writes the field, then raises PropertyChanged with the
 * property's own name, so a tracking DataContext can capture the old state before it is
 * overwritten. Because Storage points LINQ to SQL at the fields directly, loading a row fills them
 * without going through the setters or raising events. local_id is the sole primary key, and every
 * column uses AutoSync.Never, so no database-generated values are read back after insert or
 * update.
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
	/// The name carries the main schema prefix, so queries through this mapping target
	/// main.Pos_Member_Grade rather than a table inferred from the class name.
	/// </summary>
	[Table(Name="main.Pos_Member_Grade")]
	public class PosMemberGrade : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name is passed on every PropertyChanging
		/// raise. Listeners learn that the object is about to change but not which property, and no
		/// args object is allocated per change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

		/// <summary>
		/// Leaves every field at its type default: strings and nullable columns null, int and
		/// decimal columns 0, bools false. A new object therefore has no key until localid is
		/// assigned.
		/// </summary>
		public PosMemberGrade()
		{
		}

		/// <summary>
		/// LINQ to SQL reads and writes this field directly through the Storage mapping, bypassing
		/// the setter.
		/// </summary>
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
				// For nullable values, null compared with null counts as equal and raises nothing.
				// Null compared with a date counts as different, so clearing a set value still
				// notifies.
				if ((this._createat != value))
				{
					// Raised before the field changes so a tracking DataContext can record the old
					// value first. If it came after the assignment, the new value would be seen as
					// the original.
					this.SendPropertyChanging();
					this._createat = value;
					// The string must match the property name exactly, since binding listeners use
					// it to find the member to refresh.
					this.SendPropertyChanged("createat");
				}
			}
		}

		private string _createby;

   		/// <summary>
   		/// varchar(20) is only the declared column size; no length check is made here, so longer
   		/// strings are passed to the database as they are.
   		/// </summary>
   		[Column(Storage = "_createby", AutoSync=AutoSync.Never, Name = "create_by", DbType = "varchar(20)")]
		[DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				// String inequality compares contents, not references, so assigning an equal copy
				// raises no events.
				if ((_createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}

		private System.Nullable<decimal> _discountrate;

		/// <summary>
		/// DECIMAL(11, 3) allows three digits after the point and up to eight before it, e.g.
		/// 12345678.125. The setter accepts any decimal and leaves fitting it to this precision to
		/// the database.
		/// </summary>
		[Column(Storage="_discountrate", AutoSync=AutoSync.Never, Name="discount_rate", DbType="DECIMAL(11, 3)")]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> discountrate
		{
			get
			{
				return this._discountrate;
			}
			set
			{
				// Decimal equality is by value, so assigning 0.90 while 0.9 is held counts as no
				// change: no events fire and the stored value keeps its old scale.
				if ((_discountrate != value))
				{
					this.SendPropertyChanging();
					this._discountrate = value;
					this.SendPropertyChanged("discountrate");
				}
			}
		}

		private string _gradecode;

   		/// <summary>
   		/// CanBeNull=false declares grade_code non-nullable in the mapping, while the string field
   		/// itself starts null on a new object.
   		/// </summary>
   		[Column(Storage="_gradecode", AutoSync=AutoSync.Never, Name="grade_code", CanBeNull=false, DbType="varchar(4)")]
		[DebuggerNonUserCode()]
		public string gradecode
		{
			get
			{
				return this._gradecode;
			}
			set
			{
				if ((_gradecode != value))
				{
					this.SendPropertyChanging();
					this._gradecode = value;
					this.SendPropertyChanged("gradecode");

				}
			}
		}

		private string _gradename;

   		[Column(Storage="_gradename", AutoSync=AutoSync.Never, Name="grade_name", DbType="varchar(30)")]
		[DebuggerNonUserCode()]
		public string gradename
		{
			get
			{
				return this._gradename;
			}
			set
			{
				if ((_gradename != value))
				{
					this.SendPropertyChanging();
					this._gradename = value;
					this.SendPropertyChanged("gradename");

				}
			}
		}

		private int _id;

		/// <summary>
		/// id is mapped as an ordinary integer column, not the key; row identity rests on localid.
		/// </summary>
		[Column(Storage="_id", AutoSync=AutoSync.Never, Name="id", CanBeNull=false, DbType="integer")]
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
		
		private bool _isdeleted;

		/// <summary>
		/// The tinyint(1) column surfaces as a non-null bool, so it has no unset state and a new
		/// object holds false.
		/// </summary>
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

		private System.Nullable<bool> _isonlinedefault;

		/// <summary>
		/// Unlike isdeleted, this flag is nullable and so has three states: null, false and true.
		/// </summary>
		[Column(Storage="_isonlinedefault", AutoSync=AutoSync.Never, Name="is_online_default", DbType="tinyint(1)")]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isonlinedefault
		{
			get
			{
				return this._isonlinedefault;
			}
			set
			{
				if ((_isonlinedefault != value))
				{
					this.SendPropertyChanging();
					this._isonlinedefault = value;
					this.SendPropertyChanged("isonlinedefault");

				}
			}
		}

		
		private int _ispackagedisc;

		/// <summary>
		/// Stored as a plain non-null int rather than bool; the setter accepts any int value, and 0
		/// is the starting value.
		/// </summary>
		[Column(Storage="_ispackagedisc", AutoSync=AutoSync.Never, Name="is_package_disc", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public int ispackagedisc
		{
			get
			{
				return this._ispackagedisc;
			}
			set
			{
				if ((_ispackagedisc != value))
				{
					this.SendPropertyChanging();
					this._ispackagedisc = value;
					this.SendPropertyChanged("ispackagedisc");
				}
			}
		}
		
		private int _ispromotiondisc;

		[Column(Storage="_ispromotiondisc", AutoSync=AutoSync.Never, Name="is_promotion_disc", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public int ispromotiondisc
		{
			get
			{
				return this._ispromotiondisc;
			}
			set
			{
				if ((_ispromotiondisc != value))
				{
					this.SendPropertyChanging();
					this._ispromotiondisc = value;
					this.SendPropertyChanged("ispromotiondisc");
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

		[Column(Storage="_lastupdateby", AutoSync=AutoSync.Never, Name="last_update_by", DbType="varchar(20)")]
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
		/// IsPrimaryKey makes local_id the only key LINQ to SQL uses to identify this row for
		/// identity tracking, updates and deletes.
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

		[Column(Storage="_memo", AutoSync=AutoSync.Never, Name="memo", DbType="varchar(50)")]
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

		private System.Nullable<decimal> _pointsfactor;

		/// <summary>
		/// This column keeps two decimal places, where discount_rate and score_rate keep three.
		/// </summary>
		[Column(Storage="_pointsfactor", AutoSync=AutoSync.Never, Name="points_factor", DbType="decimal(11,2)")]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> pointsfactor
		{
			get
			{
				return this._pointsfactor;
			}
			set
			{
				if ((_pointsfactor != value))
				{
					this.SendPropertyChanging();
					this._pointsfactor = value;
					this.SendPropertyChanged("pointsfactor");
				}
			}
		}

		private System.Nullable<int> _preferentialpolicy;

		[Column(Storage="_preferentialpolicy", AutoSync=AutoSync.Never, Name="preferential_policy", DbType="int")]
		[DebuggerNonUserCode()]
		public System.Nullable<int> preferentialpolicy
		{
			get
			{
				return this._preferentialpolicy;
			}
			set
			{
				if ((this._preferentialpolicy != value))
				{
					this.SendPropertyChanging();
					this._preferentialpolicy = value;
					this.SendPropertyChanged("preferentialpolicy");
				}
			}
		}

		private System.Nullable<decimal> _scorerate;

		[Column(Storage="_scorerate", AutoSync=AutoSync.Never, Name="score_rate", DbType="decimal(11,3)")]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> scorerate
		{
			get
			{
				return this._scorerate;
			}
			set
			{
				if ((_scorerate != value))
				{
					this.SendPropertyChanging();
					this._scorerate = value;
					this.SendPropertyChanged("scorerate");
				}
			}
		}

		private System.Nullable<int> _scoreusage;

		[Column(Storage="_scoreusage", AutoSync=AutoSync.Never, Name="score_usage", DbType="int")]
		[DebuggerNonUserCode()]
		public System.Nullable<int> scoreusage
		{
			get
			{
				return this._scoreusage;
			}
			set
			{
				if ((this._scoreusage != value))
				{
					this.SendPropertyChanging();
					this._scoreusage = value;
					this.SendPropertyChanged("scoreusage");
				}
			}
		}

		private int _tosavepoints;

		[Column(Storage="_tosavepoints", AutoSync=AutoSync.Never, Name="to_save_points", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public int tosavepoints
		{
			get
			{
				return this._tosavepoints;
			}
			set
			{
				if (this._tosavepoints != value)
				{
					this.SendPropertyChanging();
					this._tosavepoints = value;
					this.SendPropertyChanged("tosavepoints");
				}
			}
		}
		
		private int _usevipprice;

		[Column(Storage="_usevipprice", AutoSync=AutoSync.Never, Name="usevip_price", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public int usevipprice
		{
			get
			{
				return this._usevipprice;
			}
			set
			{
				if ((this._usevipprice != value))
				{
					this.SendPropertyChanging();
					this._usevipprice = value;
					this.SendPropertyChanged("usevipprice");
				}
			}
		}

		private int _scorePayState;

		[Column(Storage="_scorePayState", AutoSync=AutoSync.Never, Name="scorePayState", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public int scorePayState
		{
			get
			{
				return this._scorePayState;
			}
			set
			{
				if ((this._scorePayState != value))
				{
					this.SendPropertyChanging();
					this._scorePayState = value;
					this.SendPropertyChanged("scorePayState");
				}
			}
		}

		private System.Nullable <decimal> _scorePayMax;

		/// <summary>
		/// CanBeNull=true together with Nullable&lt;decimal&gt; lets a row leave this value unset.
		/// Assigning null over null raises no events.
		/// </summary>
		[Column(Storage="_scorePayMax", AutoSync=AutoSync.Never, Name="scorePayMax", CanBeNull=true, DbType="DECIMAL")]
		[DebuggerNonUserCode()]
		public System.Nullable <decimal> scorePayMax
		{
			get
			{
				return this._scorePayMax;
			}
			set
			{
				if ((this._scorePayMax != value))
				{
					this.SendPropertyChanging();
					this._scorePayMax = value;
					this.SendPropertyChanged("scorePayMax");
				}
			}
		}

		private System.Nullable<decimal> _scorePayMin;

		[Column(Storage="_scorePayMin", AutoSync=AutoSync.Never, Name="scorePayMin", CanBeNull=true, DbType="DECIMAL")]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> scorePayMin
		{
			get
			{
				return this._scorePayMin;
			}
			set
			{
				if ((this._scorePayMin != value))
				{
					this.SendPropertyChanging();
					this._scorePayMin = value;
					this.SendPropertyChanged("scorePayMin");
				}
			}
		}
		
		private decimal _scorePayLimit;

		[Column(Storage="_scorePayLimit", AutoSync=AutoSync.Never, Name="scorePayLimit", CanBeNull=false, DbType="int")]
		[DebuggerNonUserCode()]
		public decimal scorePayLimit
		{
			get
			{
				return this._scorePayLimit;
			}
			set
			{
				if ((this._scorePayLimit != value))
				{
					this.SendPropertyChanging();
					this._scorePayLimit = value;
					this.SendPropertyChanged("scorePayLimit");
				}
			}
		}

		/// <summary>
		/// Raised with the shared empty-name args, before any field is written.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after the new value is stored, and carries the changed property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can replace how notification is raised. With no subscribers,
		/// nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object is built on each call because, unlike the changing event, this one
		/// carries a per-property name.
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
