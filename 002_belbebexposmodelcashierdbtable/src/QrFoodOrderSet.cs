/*
 * Maps the QrFoodOrderSet table, a set of option name and value pairs, to a LINQ to SQL entity
 * keyed on OptName. Both setters skip equal strings, raise PropertyChanging before storing the
 * value, and raise PropertyChanged with the property name after.
 */
namespace belbebex.pos.model.cashierdb.table
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;

    [Table(Name="main.QrFoodOrderSet")]
    public class QrFoodOrderSet : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared across all instances and reused for every PropertyChanging call. The empty name
        /// does not identify which option changed.
        /// </summary>
        private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _optName;

        private string _optValue;

        public QrFoodOrderSet()
        {
        }

        /// <summary>
        /// OptName is the primary key, limited to 20 characters and non-null, so a lookup by name
        /// finds at most one row. LINQ to SQL does not allow it to change once the object is
        /// tracked.
        /// </summary>
        [Column(Storage="_optName", Name="OptName", DbType="varchar(20)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public string OptName
        {
            get
            {
                return this._optName;
            }
            set
            {
                // String != compares contents, so reassigning the same name, or null over null,
                // raises no events.
                if ((this._optName != value))
                {
                    this.SendPropertyChanging();
                    this._optName = value;
                    this.SendPropertyChanged("OptName");
                }
            }
        }

        /// <summary>
        /// OptValue is an optional column of up to 50 characters, so every option value is held as
        /// text. A new object leaves it null.
        /// </summary>
        [Column(Storage="_optValue", Name="OptValue", DbType="varchar(50)", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public string OptValue
        {
            get
            {
                return this._optValue;
            }
            set
            {
                if ((this._optValue != value))
                {
                    this.SendPropertyChanging();
                    this._optValue = value;
                    this.SendPropertyChanged("OptValue");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, _emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
