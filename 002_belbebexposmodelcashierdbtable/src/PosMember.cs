/*
 * Maps one row of the main.Pos_Member table to a LINQ to SQL entity whose public properties read
 * and write the private fields named as Storage in each Column attribute. Every setter compares
 * the incoming value with the stored one. Only when they differ does it raise PropertyChanging,
 * write the field, then raise PropertyChanged with the property's own name. The two protected Send
 * methods are the only place the events are raised, so a listener sees the old state before the
 * write and the new state after it. The primary key is the string localid, while the numeric id is
 * an ordinary column. No setter checks lengths or ranges against the declared DbType.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// LINQ to SQL uses this name, including the main. prefix, in the SQL it generates for queries,
	/// inserts, updates and deletes on this type.
	/// </summary>
	[Table(Name="main.Pos_Member")]
	public class PosMember : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Private Fields
/// <summary>
/// Because every Column attribute names one of these fields as Storage, LINQ to SQL writes them
/// directly when it materializes a row, bypassing the setters, so loading a member raises no change
/// events.
/// </summary>
private System.String _birthday;
private System.Nullable<System.Int32> _buytimes;
private System.String _cardFaceNum;
private System.Nullable<System.DateTime> _createat;
private System.String _createby;
private System.String _email;
/// <summary>
/// gradeid, id and status are non-nullable value types, so a new instance holds 0 in each until
/// assigned, and a database NULL in these columns has no representation here.
/// </summary>
private System.Int32 _gradeid;
private System.Int64 _id;
private System.String _idcode;
private System.Nullable<System.Boolean> _isdeleted;
private System.Nullable<System.Decimal> _largessscore;
private System.Nullable<System.DateTime> _lastupdateat;
private System.String _lastupdateby;
private System.String _localid;
private System.String _memo;
private System.Nullable<System.Decimal> _overscore;
private System.String _phone1;
private System.Nullable<System.DateTime> _regDate;
private System.String _regsource;
private System.Nullable<System.Decimal> _remainingscore;
private System.Nullable<System.Int32> _sex;
private System.Int32 _status;
private System.Nullable<System.Decimal> _sumconsume;
private System.Nullable<System.Decimal> _sumfeed;
private System.Nullable<System.Decimal> _sumscore;
private System.String _vipcode;
private System.String _vipname;
private System.Nullable<System.Decimal> _vipstore;
private System.Nullable<System.Decimal> _vipstoretotal;

    /// <summary>
    /// Static and shared by every PosMember, so raising PropertyChanging allocates nothing; each
    /// handler receives this same args object whichever property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    #endregion
    
    
		/// <summary>
		/// Leaves every string and nullable field null and every value-type field 0. That includes
		/// localid and vipcode, whose columns are declared CanBeNull=false; nothing here fills them
		/// in.
		/// </summary>
		public PosMember()
		{
		}
		
		/// <summary>
		/// AutoSync.Never, used on every column in this class, tells LINQ to SQL not to read the
		/// value back after an insert or update. DebuggerNonUserCode lets the debugger step over
		/// these accessors under Just My Code.
		/// </summary>
		[Column(Storage="_birthday", Name="birthday", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String birthday
		{
			get
			{
				return this._birthday;
			}
			set
			{
                // For strings, != compares contents, so assigning an equal but separate string
                // instance fires no events and keeps the old instance; null and an empty string
                // count as different.
                if ((this._birthday != value))
                {
					// Changing must be raised before the field is overwritten so a listener such
					// as a DataContext can record the entity's state as it was. Raising it after
					// the assignment would hand listeners the new value as the old one.
					this.SendPropertyChanging();
					this._birthday = value;
					this.SendPropertyChanged("birthday");
				}
			}
		}
		
		[Column(Storage="_buytimes", Name="buy_times", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Int32> buytimes
		{
			get
			{
				return this._buytimes;
			}
			set
			{
                // Lifted nullable comparison: assigning null when the field is already null fires
                // nothing, while going from null to 0 (or 0 to null) counts as a change and raises
                // both events.
                if ((this._buytimes != value))
                {
					this.SendPropertyChanging();
					this._buytimes = value;
					// The name passed is the C# property name, not the column name ("buytimes",
					// not "buy_times"), so renaming a property means updating this string too or
					// bound listeners will look for the wrong member.
					this.SendPropertyChanged("buytimes");
				}
			}
		}
		
		[Column(Storage="_cardFaceNum", Name="cardFaceNum", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String cardFaceNum
		{
			get
			{
				return this._cardFaceNum;
			}
			set
			{
                if ((this._cardFaceNum != value))
                {
					this.SendPropertyChanging();
					this._cardFaceNum = value;
					this.SendPropertyChanged("cardFaceNum");
				}
			}
		}
		
		[Column(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
		
		[Column(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String createby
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
		
		[Column(Storage="_email", Name="email", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String email
		{
			get
			{
				return this._email;
			}
			set
			{
                if ((this._email != value))
                {
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		[Column(Storage="_gradeid", Name="grade_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.Int32 gradeid
		{
			get
			{
				return this._gradeid;
			}
			set
			{
                if ((this._gradeid != value))
                {
					this.SendPropertyChanging();
					this._gradeid = value;
					this.SendPropertyChanged("gradeid");
				}
			}
		}
		
		/// <summary>
		/// Although named id, this Int64 is not part of the key; LINQ to SQL identifies rows by
		/// localid, so two objects with equal id but different localid are separate entities.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.Int64 id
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
		
		[Column(Storage="_idcode", Name="id_code", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String idcode
		{
			get
			{
				return this._idcode;
			}
			set
			{
                if ((this._idcode != value))
                {
					this.SendPropertyChanging();
					this._idcode = value;
					this.SendPropertyChanged("idcode");
				}
			}
		}
		
		/// <summary>
		/// Maps the tinyint(1) column to a three-state value: null, false or true. Moving from null
		/// to false is a change and raises both events.
		/// </summary>
		[Column(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Boolean> isdeleted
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
		/// DECIMAL(11, 3) allows up to 8 digits before the point and 3 after; the setter does no
		/// rounding, so a value with more places reaches the database as given.
		/// </summary>
		[Column(Storage="_largessscore", Name="largessscore", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> largessscore
		{
			get
			{
				return this._largessscore;
			}
			set
			{
                // Decimal equality ignores trailing zeros: with 1.0 stored, assigning 1.000
                // compares equal, fires no events and leaves the field holding 1.0.
                if ((this._largessscore != value))
                {
					this.SendPropertyChanging();
					this._largessscore = value;
					this.SendPropertyChanged("largessscore");
				}
			}
		}
		
		[Column(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
		
		[Column(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String lastupdateby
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
		/// This column is the sole primary key, so LINQ to SQL uses localid to build its identity
		/// cache and to form the WHERE clause of updates and deletes; the 36-character limit is not
		/// checked here.
		/// </summary>
		[Column(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.String localid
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
		
		[Column(Storage="_memo", Name="memo", DbType="varchar(225)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String memo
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
		
		[Column(Storage="_overscore", Name="overscore", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> overscore
		{
			get
			{
				return this._overscore;
			}
			set
			{
                if ((this._overscore != value))
                {
					this.SendPropertyChanging();
					this._overscore = value;
					this.SendPropertyChanged("overscore");
				}
			}
		}
		
		[Column(Storage="_phone1", Name="phone1", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String phone1
		{
			get
			{
				return this._phone1;
			}
			set
			{
                if ((this._phone1 != value))
                {
					this.SendPropertyChanging();
					this._phone1 = value;
					this.SendPropertyChanged("phone1");
				}
			}
		}
		
		[Column(Storage="_regDate", Name="regDate", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> regDate
		{
			get
			{
				return this._regDate;
			}
			set
			{
                if ((this._regDate != value))
                {
					this.SendPropertyChanging();
					this._regDate = value;
					this.SendPropertyChanged("regDate");
				}
			}
		}
		
		/// <summary>
		/// The column is declared one character wide, but the setter accepts a string of any
		/// length.
		/// </summary>
		[Column(Storage="_regsource", Name="reg_source", DbType="VARCHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String regsource
		{
			get
			{
				return this._regsource;
			}
			set
			{
                if ((this._regsource != value))
                {
					this.SendPropertyChanging();
					this._regsource = value;
					this.SendPropertyChanged("regsource");
				}
			}
		}
		
		[Column(Storage="_remainingscore", Name="remaining_score", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> remainingscore
		{
			get
			{
				return this._remainingscore;
			}
			set
			{
                if ((this._remainingscore != value))
                {
					this.SendPropertyChanging();
					this._remainingscore = value;
					this.SendPropertyChanged("remainingscore");
				}
			}
		}
		
		[Column(Storage="_sex", Name="sex", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Int32> sex
		{
			get
			{
				return this._sex;
			}
			set
			{
                if ((this._sex != value))
                {
					this.SendPropertyChanging();
					this._sex = value;
					this.SendPropertyChanged("sex");
				}
			}
		}
		
		/// <summary>
		/// As a non-nullable Int32, status compares by value, so assigning the current number,
		/// including 0 on a fresh object, raises no events.
		/// </summary>
		[Column(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.Int32 status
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
		
		[Column(Storage="_sumconsume", Name="sum_consume", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> sumconsume
		{
			get
			{
				return this._sumconsume;
			}
			set
			{
                if ((this._sumconsume != value))
                {
					this.SendPropertyChanging();
					this._sumconsume = value;
					this.SendPropertyChanged("sumconsume");
				}
			}
		}
		
		[Column(Storage="_sumfeed", Name="sum_feed", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> sumfeed
		{
			get
			{
				return this._sumfeed;
			}
			set
			{
                if ((this._sumfeed != value))
                {
					this.SendPropertyChanging();
					this._sumfeed = value;
					this.SendPropertyChanged("sumfeed");
				}
			}
		}
		
		[Column(Storage="_sumscore", Name="sum_score", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> sumscore
		{
			get
			{
				return this._sumscore;
			}
			set
			{
                if ((this._sumscore != value))
                {
					this.SendPropertyChanging();
					this._sumscore = value;
					this.SendPropertyChanged("sumscore");
				}
			}
		}
		
		/// <summary>
		/// The column is declared CanBeNull=false, yet the property type is string and the setter
		/// accepts null without complaint, so null can reach the database layer.
		/// </summary>
		[Column(Storage="_vipcode", Name="vip_code", DbType="VARCHAR(13)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.String vipcode
		{
			get
			{
				return this._vipcode;
			}
			set
			{
                if ((this._vipcode != value))
                {
					this.SendPropertyChanging();
					this._vipcode = value;
					this.SendPropertyChanged("vipcode");
				}
			}
		}
		
		[Column(Storage="_vipname", Name="vip_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.String vipname
		{
			get
			{
				return this._vipname;
			}
			set
			{
                if ((this._vipname != value))
                {
					this.SendPropertyChanging();
					this._vipname = value;
					this.SendPropertyChanged("vipname");
				}
			}
		}
		
		[Column(Storage="_vipstore", Name="vip_store", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> vipstore
		{
			get
			{
				return this._vipstore;
			}
			set
			{
                if ((this._vipstore != value))
                {
					this.SendPropertyChanging();
					this._vipstore = value;
					this.SendPropertyChanged("vipstore");
				}
			}
		}
		
		/// <summary>
		/// Like the other DECIMAL(11, 3) columns, this follows the nullable decimal rules above:
		/// null to 0 is a change, and 5 to 5.000 is not.
		/// </summary>
		[Column(Storage="_vipstoretotal", Name="vip_store_total", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.Decimal> vipstoretotal
		{
			get
			{
				return this._vipstoretotal;
			}
			set
			{
                if ((this._vipstoretotal != value))
                {
					this.SendPropertyChanging();
					this._vipstoretotal = value;
					this.SendPropertyChanged("vipstoretotal");
				}
			}
		}
		
		/// <summary>
		/// INotifyPropertyChanging and INotifyPropertyChanged are implemented through these two
		/// events; LINQ to SQL and data binding subscribe to them rather than polling the fields.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
    
		/// <summary>
		/// Virtual so a subclass can add work to every property change in one place; an override
		/// that skips the base call silences PropertyChanged for all properties.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// With no subscribers, nothing is allocated and the setter's write is the only effect.
			if ((PropertyChanged != null))
			{
				// A new args object is created per call because, unlike the changing event, this
				// one carries the specific property name.
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
        /// <summary>
        /// Takes no property name, matching every setter's call, and relies on the shared static
        /// args instead of building one per change.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((PropertyChanging != null)) {
                // Raised from inside each setter before assignment, so handlers that read the
                // object here still see every field at its previous value.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
	}
}
