/*
 * Maps one row of the main.Pos_Area table to a LINQ to SQL entity keyed by the string localid. The
 * integer id is a separate, nullable column. Apart from the key, which declares no null rule at
 * all, every column is nullable, including the deleted flag and the audit timestamps. When LINQ to
 * SQL loads a row, it fills the private fields named by Storage directly, bypassing the setters.
 * Code that edits an instance goes through setters that raise PropertyChanging, store the value,
 * then raise PropertyChanged, and skip both events when the value is unchanged.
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
    /// Binds the class to the Pos_Area table in the main schema; the column names use underscores,
    /// while the property names drop them.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Area")]
    public class PosArea : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One allocation serves every PropertyChanging raise; its empty name means that listeners
        /// are not told which column is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _code;
        
        private System.Nullable<System.DateTime> _createat;
        
        private string _createby;
        
        /// <summary>
        /// Unlike the same column in the other tables here, id is nullable, so a row can exist
        /// without one.
        /// </summary>
        private System.Nullable<int> _id;
        
        private System.Nullable<bool> _isdeleted;
        
        private System.Nullable<System.DateTime> _lastupdateat;
        
        private string _lastupdateby;
        
        private string _localid;
        
        private string _memo;
        
        private string _name;
        
        public PosArea()
        {
        }
        
        /// <summary>
        /// CHAR(20) is a fixed-width column, so code is limited to 20 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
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
        
        /// <summary>
        /// create_at and last_update_at are nullable datetimes; null means the time was never
        /// recorded, not a default date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> createat
        {
            get
            {
                return this._createat;
            }
            set
            {
                // Nullable DateTime comparison is lifted: two nulls are equal, and null against
                // any date differs, so clearing a set date raises the events.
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
        /// The id column is neither the key nor database-generated in this mapping, so its value
        /// comes only from what code or the loaded row puts here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> id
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
        /// The deleted flag is a nullable bool stored as TINYINT(1), so it has three states: true,
        /// false and null. A check such as isdeleted == true treats null the same as false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="isdeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
                    this.SendPropertyChanged("isdeleted");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
        
        /// <summary>
        /// The entity key is this 36-character string; LINQ to SQL matches tracked objects and
        /// targets updates and deletes by it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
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
        /// memo allows up to 255 characters, the widest text column in this table.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                // The comparison is on string contents and is case-sensitive, so changing only the
                // letter case counts as a change and raises both events.
                if ((this._name != value))
                {
                    this.SendPropertyChanging();
                    this._name = value;
                    this.SendPropertyChanged("name");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Invoked by each setter before it writes a field; if no one has subscribed, it does
        /// nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new argument is created for each call, naming the property that just changed.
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
