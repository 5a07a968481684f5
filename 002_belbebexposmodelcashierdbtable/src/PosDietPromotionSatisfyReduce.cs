/*
 * Maps rows of main.Pos_Diet_Promotion_Satisfy_Reduce to objects for LINQ to SQL, each row holding
 * a satisfy amount and a reduction amount together with dietpromotionid, goodsid and packageid
 * links. Every column except the localid key is a nullable value or a string, so a row can leave
 * any of them empty. Backing fields named in Storage are filled directly when rows load, raising
 * no events. Setters raise PropertyChanging, assign, then raise PropertyChanged, and do nothing
 * when the value is unchanged.
 */
namespace belbebex.pos.model.cashierdb.table {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    /// <summary>
    /// The table name is used as written, with its main. prefix, in the SQL LINQ to SQL builds.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Diet_Promotion_Satisfy_Reduce")]
    public class PosDietPromotionSatisfyReduce : INotifyPropertyChanging, INotifyPropertyChanged {
        
        /// <summary>
        /// A single shared empty-name argument serves every PropertyChanging event, so writes do
        /// not allocate one each.
        /// </summary>
        private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");
        
        /// <summary>
        /// Every field of a new instance starts as null, so any column not assigned before insert
        /// is sent as null.
        /// </summary>
        private System.Nullable<System.DateTime> _createat;
        
        private string _createby;
        
        private System.Nullable<int> _dietpromotionid;
        
        private System.Nullable<int> _goodsid;
        
        private System.Nullable<int> _id;
        
        private System.Nullable<bool> _isdeleted;
        
        private System.Nullable<System.DateTime> _lastupdateat;
        
        private string _lastupdateby;
        
        private string _localid;
        
        private System.Nullable<int> _packageid;
        
        private System.Nullable<decimal> _reduction;
        
        private System.Nullable<decimal> _satisfy;
        
        public PosDietPromotionSatisfyReduce() {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> createat {
            get {
                return this._createat;
            }
            set {
                // The lifted != treats null and null as equal but null and a value as unequal, so
                // clearing a set date raises both events.
                if ((this._createat != value)) {
                    // Raised before the write so a tracker can save the original values first.
                    this.SendPropertyChanging();
                    this._createat = value;
                    this.SendPropertyChanged("createat");
                }
            }
        }
        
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
        /// Not marked as key, so id takes no part in identity tracking and may repeat across rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never)]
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
        /// The only key column: the caller assigns it before insert because the database does not
        /// generate it, and within one context each localid maps to a single object; LINQ to SQL
        /// does not support changing it on an object it tracks.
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
        
        /// <summary>
        /// Nullable like goodsid; the class enforces no rule about which of goodsid and packageid
        /// is set, so a row may carry either, both or neither.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="int", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> packageid {
            get {
                return this._packageid;
            }
            set {
                if ((this._packageid != value)) {
                    this.SendPropertyChanging();
                    this._packageid = value;
                    this.SendPropertyChanged("packageid");
                }
            }
        }
        
        /// <summary>
        /// decimal(11,3) allows 11 digits with 3 after the point, so at most 99999999.999 in the
        /// column; the setter accepts any decimal, so 12.3456 is held unchanged in memory until
        /// stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reduction", Name="reduction", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> reduction {
            get {
                return this._reduction;
            }
            set {
                // Decimal comparison is by value: 5.0m over 5m raises nothing, while null over 0m
                // is a change and raises both events.
                if ((this._reduction != value)) {
                    this.SendPropertyChanging();
                    this._reduction = value;
                    this.SendPropertyChanged("reduction");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_satisfy", Name="satisfy", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> satisfy {
            get {
                return this._satisfy;
            }
            set {
                if ((this._satisfy != value)) {
                    this.SendPropertyChanging();
                    this._satisfy = value;
                    this.SendPropertyChanged("satisfy");
                }
            }
        }
        
        /// <summary>
        /// A tracking data context subscribes here; with no subscriber, nothing is raised.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add work around each notification.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            // Guarded because invoking an event with no subscribers would throw
            // NullReferenceException.
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// New arguments per call, since each carries the name of the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
