/*
 * Maps one row of the main.Pos_Authority table to a LINQ to SQL entity keyed by an integer id that
 * the database assigns. Rows carry a code and a parentcode of the same width, an optional order
 * key, optional branch and tenant ids, a non-null deleted flag, and nullable audit fields. When
 * LINQ to SQL loads a row, it writes each column straight into the private field named by Storage.
 * Edits made through the setters raise PropertyChanging before the store and PropertyChanged after
 * it, and only when the new value differs from the current one.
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
    /// Binds the class to the Pos_Authority table in the main schema; column names with underscores
    /// map to property names without them.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Authority")]
    public class PosAuthority : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared by all PropertyChanging raises; its empty property name tells listeners only that
        /// the entity is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// branch_id, tenant_id and order_key are nullable ints, so an absent value is null and
        /// never read as 0.
        /// </summary>
        private System.Nullable<int> _branchid;
        
        private string _code;
        
        private System.Nullable<System.DateTime> _createat;
        
        private string _createby;
        
        private int _id;
        
        private bool _isdeleted;
        
        private System.Nullable<System.DateTime> _lastupdateat;
        
        private string _lastupdateby;
        
        private string _memo;
        
        private string _name;
        
        private System.Nullable<int> _orderkey;
        
        private string _parentcode;
        
        private System.Nullable<int> _tenantid;
        
        public PosAuthority()
        {
        }
        
        /// <summary>
        /// A null branchid means that no branch id is stored for the row; the setter treats null
        /// and 0 as different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="INT", AutoSync=AutoSync.Never)]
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
                    this.SendPropertyChanged("branchid");
                }
            }
        }
        
        /// <summary>
        /// Codes are limited to 10 characters by VARCHAR(10).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string code
        {
            get
            {
                return this._code;
            }
            set
            {
                if ((this._code != value))
                {
                    this.SendPropertyChanging();
                    this._code = value;
                    this.SendPropertyChanged("code");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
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
        
        /// <summary>
        /// The key is generated by the database on insert and declared non-null, so a new instance
        /// holds 0 until a value is assigned or loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
        
        /// <summary>
        /// Here the deleted flag is a non-null bool, so every row is either deleted or not, with no
        /// third state.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool isdeleted
        {
            get
            {
                return this._isdeleted;
            }
            set
            {
                // Because the flag is a plain bool, setting true over false raises the events
                // once, and setting true again raises nothing.
                if ((this._isdeleted != value))
                {
                    this.SendPropertyChanging();
                    this._isdeleted = value;
                    this.SendPropertyChanged("isdeleted");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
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
        /// name is the only text column in this class declared CanBeNull=false, and it is limited
        /// to 20 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.SendPropertyChanging();
                    this._name = value;
                    this.SendPropertyChanged("name");
                }
            }
        }
        
        /// <summary>
        /// order_key is an optional integer; a null orderkey holds no number, which differs from 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderkey", Name="order_key", DbType="INT", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> orderkey
        {
            get
            {
                return this._orderkey;
            }
            set
            {
                if ((this._orderkey != value))
                {
                    this.SendPropertyChanging();
                    this._orderkey = value;
                    this.SendPropertyChanged("orderkey");
                }
            }
        }
        
        /// <summary>
        /// parentcode has the same VARCHAR(10) width as code, so any code value fits in it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentcode", Name="parentcode", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string parentcode
        {
            get
            {
                return this._parentcode;
            }
            set
            {
                if ((this._parentcode != value))
                {
                    this.SendPropertyChanging();
                    this._parentcode = value;
                    this.SendPropertyChanged("parentcode");
                }
            }
        }
        
        /// <summary>
        /// tenant_id is optional; null means that no tenant id is stored for the row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantid", Name="tenant_id", DbType="INT", AutoSync=AutoSync.Never)]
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
                    this.SendPropertyChanged("tenantid");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Each setter calls this before it writes its field, so a change tracker can copy the row
        /// while it still holds the old values; with no subscribers, nothing happens.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Raised after the field holds the new value, with a fresh argument that names the
        /// property, so handlers reading the property see the updated value.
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
