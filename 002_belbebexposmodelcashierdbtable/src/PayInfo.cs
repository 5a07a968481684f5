/*
 * Maps one row of the main.PayInfo table to a LINQ to SQL entity keyed by an integer ID that the
 * database assigns. Most columns are short fixed-width strings or nullable numbers. When LINQ to
 * SQL loads a row, it writes each column straight into the private field named by Storage.
 * Application code goes through setters that raise PropertyChanging before the write and
 * PropertyChanged after it, and only when the new value differs from the old one.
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
    /// Binds the class to the PayInfo table in the main schema; column names match the property
    /// names here.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.PayInfo")]
    public class PayInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Reused for every PropertyChanging event; its empty property name tells listeners that
        /// the entity is changing without naming a column.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _changeCode;
        
        /// <summary>
        /// ExchgRate and GatherRate are the only value-type columns allowed to be null, so an
        /// absent rate is null rather than zero.
        /// </summary>
        private System.Nullable<decimal> _exchgRate;
        
        private System.Nullable<int> _gatherRate;
        
        private int _id;
        
        private string _isChange;
        
        private string _isGetCode;
        
        private string _noDsc;
        
        private string _payCode;
        
        private string _payName;
        
        public PayInfo()
        {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changeCode", Name="ChangeCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string ChangeCode
        {
            get
            {
                return this._changeCode;
            }
            set
            {
                if ((this._changeCode != value))
                {
                    this.SendPropertyChanging();
                    this._changeCode = value;
                    this.SendPropertyChanged("ChangeCode");
                }
            }
        }
        
        /// <summary>
        /// MONEY is read into a nullable decimal; null means the row has no rate, which is
        /// different from a rate of 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exchgRate", Name="ExchgRate", DbType="MONEY", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> ExchgRate
        {
            get
            {
                return this._exchgRate;
            }
            set
            {
                // The lifted != treats two nulls as equal and null versus a value as different, so
                // setting null over 6.5 raises both events, while setting null over null raises
                // neither.
                if ((this._exchgRate != value))
                {
                    this.SendPropertyChanging();
                    this._exchgRate = value;
                    this.SendPropertyChanged("ExchgRate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRate", Name="GatherRate", DbType="INT", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> GatherRate
        {
            get
            {
                return this._gatherRate;
            }
            set
            {
                if ((this._gatherRate != value))
                {
                    this.SendPropertyChanging();
                    this._gatherRate = value;
                    this.SendPropertyChanged("GatherRate");
                }
            }
        }
        
        /// <summary>
        /// IsDbGenerated marks ID as filled in by the database on insert, so the value set in code
        /// before an insert is not what the table stores.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int ID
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
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// IsChange, IsGetCode, NoDsc, PayCode and ChangeCode are each a single CHAR(1), so each
        /// holds one character or null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isChange", Name="IsChange", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string IsChange
        {
            get
            {
                return this._isChange;
            }
            set
            {
                if ((this._isChange != value))
                {
                    this.SendPropertyChanging();
                    this._isChange = value;
                    this.SendPropertyChanged("IsChange");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isGetCode", Name="IsGetCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string IsGetCode
        {
            get
            {
                return this._isGetCode;
            }
            set
            {
                if ((this._isGetCode != value))
                {
                    this.SendPropertyChanging();
                    this._isGetCode = value;
                    this.SendPropertyChanged("IsGetCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_noDsc", Name="NoDsc", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string NoDsc
        {
            get
            {
                return this._noDsc;
            }
            set
            {
                if ((this._noDsc != value))
                {
                    this.SendPropertyChanging();
                    this._noDsc = value;
                    this.SendPropertyChanged("NoDsc");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payCode", Name="PayCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string PayCode
        {
            get
            {
                return this._payCode;
            }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance raises no events.
                if ((this._payCode != value))
                {
                    this.SendPropertyChanging();
                    this._payCode = value;
                    this.SendPropertyChanged("PayCode");
                }
            }
        }
        
        /// <summary>
        /// PayName is limited to 8 characters by its CHAR(8) column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payName", Name="PayName", DbType="CHAR(8)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string PayName
        {
            get
            {
                return this._payName;
            }
            set
            {
                if ((this._payName != value))
                {
                    this.SendPropertyChanging();
                    this._payName = value;
                    this.SendPropertyChanged("PayName");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called by every setter just before a field changes; if no handler is attached, it does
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
        /// Allocates a new argument for each call so that subscribers learn which property changed.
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
