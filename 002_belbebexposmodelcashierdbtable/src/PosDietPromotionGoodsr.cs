/*
 * Maps rows of the main.Pos_Diet_Promotion_Goods_r table to objects for LINQ to SQL and reports
 * property writes to whatever is tracking the object. Each mapped property names its backing field
 * in Storage, so rows the data context loads are written straight into the fields and raise no
 * events. Writes made by application code go through the setters, which raise PropertyChanging
 * before assigning and PropertyChanged after, and do nothing when the value is unchanged. The row
 * identity is localid, which the caller supplies, while id is mapped as an ordinary column.
 */
namespace belbebex.pos.model.cashierdb.table {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    /// <summary>
    /// The table name is used exactly as written, including the main. prefix, when LINQ to SQL
    /// builds its SQL for this type.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Diet_Promotion_Goods_r")]
    public class PosDietPromotionGoodsr : INotifyPropertyChanging, INotifyPropertyChanged {
        
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// no argument object is allocated per write; the empty name says the object as a whole is
        /// about to change rather than naming one member.
        /// </summary>
        private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");
        
        private System.Nullable<System.DateTime> _createat;
        
        private string _createby;
        
        private System.Nullable<int> _dietpromotionid;
        
        private System.Nullable<System.DateTime> _enddate;
        
        private System.Nullable<System.DateTime> _endtime;
        
        private bool _exclude;

        private System.Nullable<int> _goodsid;
        
        private System.Nullable<int> _id;
        
        private System.Nullable<bool> _isdeleted;
        
        private System.Nullable<bool> _isuse;
        
        private System.Nullable<System.DateTime> _lastupdateat;
        
        private string _lastupdateby;
        
        private string _localid;
        
        private System.Nullable<System.DateTime> _startdate;
        
        private System.Nullable<System.DateTime> _starttime;
        
        private string _week;
        
        public PosDietPromotionGoodsr() {
        }
        
        /// <summary>
        /// AutoSync Never on this and the other columns means the data context does not read the
        /// value back from the database after an insert or update, so the object keeps exactly what
        /// was assigned to it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> createat {
            get {
                return this._createat;
            }
            set {
                // The lifted != on a nullable treats two nulls as equal and null against a value
                // as unequal: assigning null over null raises no events, while assigning a date
                // over null raises both.
                if ((this._createat != value)) {
                    // Raised before the field is overwritten so a change tracker can capture the
                    // object's original values first; swapping this with the assignment would let
                    // it record the new value as the original.
                    this.SendPropertyChanging();
                    this._createat = value;
                    // The name passed is the C# property name createat, not the column name
                    // create_at, so listeners that bind by property name find a match.
                    this.SendPropertyChanged("createat");
                }
            }
        }
        
        /// <summary>
        /// String != compares contents, so assigning a different string instance holding the same
        /// text raises no events; varchar(30) is the declared column width, and the setter itself
        /// does not check length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string createby {
            get {
                return this._createby;
            }
            set {
                if ((this._createby != value)) {
                    this.SendPropertyChanging();
                    this._createby = value;
                    this.SendPropertyChanged("createby");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> dietpromotionid {
            get {
                return this._dietpromotionid;
            }
            set {
                if ((this._dietpromotionid != value)) {
                    this.SendPropertyChanging();
                    this._dietpromotionid = value;
                    this.SendPropertyChanged("dietpromotionid");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enddate", Name="end_date", DbType="date", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> enddate {
            get {
                return this._enddate;
            }
            set {
                if ((this._enddate != value)) {
                    this.SendPropertyChanging();
                    this._enddate = value;
                    this.SendPropertyChanged("enddate");
                }
            }
        }
        
        /// <summary>
        /// Declared with the time column type, as starttime is, but carried in memory as a nullable
        /// DateTime, so the value also holds a date part that the column type does not describe.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endtime", Name="end_time", DbType="time", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> endtime {
            get {
                return this._endtime;
            }
            set {
                if ((this._endtime != value)) {
                    this.SendPropertyChanging();
                    this._endtime = value;
                    this.SendPropertyChanged("endtime");
                }
            }
        }
        
        /// <summary>
        /// Unlike the other columns this one is a plain bool with CanBeNull false, so a new
        /// instance starts as false and assigning false to it raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exclude", Name="exclude", DbType="TINYINT(1)", AutoSync=AutoSync.Never, IsPrimaryKey=false, IsDbGenerated=false, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool exclude {
            get {
                return this._exclude;
            }
            set {
                if ((this._exclude != value)) {
                    this.SendPropertyChanging();
                    this._exclude = value;
                    this.SendPropertyChanged("exclude");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> goodsid {
            get {
                return this._goodsid;
            }
            set {
                if ((this._goodsid != value)) {
                    this.SendPropertyChanging();
                    this._goodsid = value;
                    this.SendPropertyChanged("goodsid");
                }
            }
        }
        
        /// <summary>
        /// IsPrimaryKey is false, so id plays no part in LINQ to SQL identity tracking; two loaded
        /// rows with the same id but different localid values become separate objects.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", IsPrimaryKey=false, AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }
        
        /// <summary>
        /// Holds three states, null, true and false; assigning false over null counts as a change
        /// and raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<bool> isdeleted {
            get {
                return this._isdeleted;
            }
            set {
                if ((this._isdeleted != value)) {
                    this.SendPropertyChanging();
                    this._isdeleted = value;
                    this.SendPropertyChanged("isdeleted");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isuse", Name="is_use", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<bool> isuse {
            get {
                return this._isuse;
            }
            set {
                if ((this._isuse != value)) {
                    this.SendPropertyChanging();
                    this._isuse = value;
                    this.SendPropertyChanged("isuse");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> lastupdateat {
            get {
                return this._lastupdateat;
            }
            set {
                if ((this._lastupdateat != value)) {
                    this.SendPropertyChanging();
                    this._lastupdateat = value;
                    this.SendPropertyChanged("lastupdateat");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string lastupdateby {
            get {
                return this._lastupdateby;
            }
            set {
                if ((this._lastupdateby != value)) {
                    this.SendPropertyChanging();
                    this._lastupdateby = value;
                    this.SendPropertyChanged("lastupdateby");
                }
            }
        }
        
        /// <summary>
        /// The primary key: IsDbGenerated false means the caller must assign it before insert, and
        /// LINQ to SQL uses it for identity, so within one context each localid maps to a single
        /// object; LINQ to SQL does not support changing the key of an object it already tracks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, IsDbGenerated=false, AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public string localid {
            get {
                return this._localid;
            }
            set {
                if ((this._localid != value)) {
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startdate", Name="start_date", DbType="date", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> startdate {
            get {
                return this._startdate;
            }
            set {
                if ((this._startdate != value)) {
                    this.SendPropertyChanging();
                    this._startdate = value;
                    this.SendPropertyChanged("startdate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_starttime", Name="start_time", DbType="time", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> starttime {
            get {
                return this._starttime;
            }
            set {
                if ((this._starttime != value)) {
                    this.SendPropertyChanging();
                    this._starttime = value;
                    this.SendPropertyChanged("starttime");
                }
            }
        }
        
        /// <summary>
        /// Kept as free text of up to 20 characters in the column; this class neither parses nor
        /// checks its contents.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_week", Name="week", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string week {
            get {
                return this._week;
            }
            set {
                if ((this._week != value)) {
                    this.SendPropertyChanging();
                    this._week = value;
                    this.SendPropertyChanged("week");
                }
            }
        }
        
        /// <summary>
        /// A data context that tracks this object subscribes here; with no subscriber,
        /// SendPropertyChanging skips raising the event.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add work around each notification; every setter calls it
        /// before assigning.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            // Checked first because invoking an event that has no subscribers would throw a
            // NullReferenceException.
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument object is built per call because, unlike the changing event, it carries
        /// the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
