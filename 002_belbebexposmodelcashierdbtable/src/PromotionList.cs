/*
 * Maps one row of the PromotionList table to an object for LINQ to SQL. Each column attribute ties
 * a property to a column name, a SQL type and the private field that the context reads and writes
 * directly. Every setter works the same way. It does nothing when the new value equals the stored
 * one. Otherwise it raises PropertyChanging, stores the value, then raises PropertyChanged with
 * the property's name. The changing event fires before the field is overwritten, so a tracking
 * context or a bound view can still see the old value.
 */
namespace belbebex.pos.model.cashierdb.table
{
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;

    [Table(Name="main.PromotionList")]
    public class PromotionList : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Named as the Storage of the detailLocalId column, so LINQ to SQL fills this field
        /// directly when loading a row, without going through the setter and without raising change
        /// events.
        /// </summary>
        private string _detailLocalID;

        /// <summary>
        /// Mapped as DECIMAL(11, 3), which allows eleven digits with three after the point, so the
        /// largest value the column type describes is 99999999.999. The same limit applies to
        /// _quantity.
        /// </summary>
        private decimal _discountAmount;

        private long _goodsID;

        private int _guideID;

        private bool _isRefund;

        private string _localID;

        private string _memo;

        private long _packageID;

        /// <summary>
        /// Like every numeric field here, it stays 0 until set, because the constructor assigns
        /// nothing.
        /// </summary>
        private int _promotionID;

        private decimal _quantity;
        private int _type;
        /// <summary>
        /// One args object shared by all instances and passed on every PropertyChanging call. Its
        /// empty property name tells listeners only that some value in this row is about to change,
        /// not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Leaves every field at its default: strings null, numbers 0 and isRefund false. A new row
        /// therefore has a null localId until a caller assigns one.
        /// </summary>
        public PromotionList()
        {
        }

        /// <summary>
        /// AutoSync.Never, used on every column here, tells LINQ to SQL not to read the value back
        /// from the database after an insert or update. DebuggerNonUserCode makes the debugger step
        /// over these accessors.
        /// </summary>
        [Column(Storage="_detailLocalID", Name="detailLocalId", DbType="varchar(100)", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public string detailLocalId
        {
            get
            {
                return this._detailLocalID;
            }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null,
                // raises no events and leaves the row unmodified in change tracking.
                if (this._detailLocalID != value)
                {
                    // Must come before the assignment. A LINQ to SQL context tracking this object
                    // copies the original values when this event fires, and raising it after the
                    // write would lose the old value.
                    this.SendPropertyChanging();
                    this._detailLocalID = value;
                    this.SendPropertyChanged("detailLocalId");
                }
            }
        }

        [Column(Storage="_discountAmount", Name="discountAmount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public decimal discountAmount
        {
            get
            {
                return this._discountAmount;
            }
            set
            {
                if (this._discountAmount != value)
                {
                    this.SendPropertyChanging();
                    this._discountAmount = value;
                    this.SendPropertyChanged("discountAmount");
                }
            }
        }

        /// <summary>
        /// goodsId, promotionId and type are the columns marked CanBeNull=false. As value types
        /// these properties cannot hold null in any case, so an unset one is saved as 0.
        /// </summary>
        [Column(Storage="_goodsID", Name="goodsId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public long goodsId
        {
            get
            {
                return this._goodsID;
            }
            set
            {
                if (this._goodsID != value)
                {
                    this.SendPropertyChanging();
                    this._goodsID = value;
                    this.SendPropertyChanged("goodsId");
                }
            }
        }

        [Column(Storage="_guideID", Name="guideId", DbType="integer", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public int guideId
        {
            get
            {
                return this._guideID;
            }
            set
            {
                if (this._guideID != value)
                {
                    this.SendPropertyChanging();
                    this._guideID = value;
                    this.SendPropertyChanged("guideId");
                }
            }
        }

        /// <summary>
        /// A TINYINT(1) column exposed as bool; a new object holds false until a value is set.
        /// </summary>
        [Column(Storage="_isRefund", Name="isRefund", DbType="TINYINT(1)", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public bool isRefund
        {
            get
            {
                return this._isRefund;
            }
            set
            {
                if (this._isRefund != value)
                {
                    this.SendPropertyChanging();
                    this._isRefund = value;
                    this.SendPropertyChanged("isRefund");
                }
            }
        }

        /// <summary>
        /// localId is the only primary key, and LINQ to SQL uses it to find this row for updates
        /// and deletes. It is not database-generated, so it must be assigned before insert, and
        /// LINQ to SQL does not allow it to change once the object is tracked.
        /// </summary>
        [Column(Storage="_localID", Name="localId", DbType="VARCHAR (36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public string localId
        {
            get
            {
                return this._localID;
            }
            set
            {
                if (this._localID != value)
                {
                    this.SendPropertyChanging();
                    this._localID = value;
                    this.SendPropertyChanged("localId");
                }
            }
        }

        [Column(Storage="_memo", Name="memo", DbType="varchar(100)", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public string memo
        {
            get
            {
                return this._memo;
            }
            set
            {
                if (this._memo != value)
                {
                    this.SendPropertyChanging();
                    this._memo = value;
                    this.SendPropertyChanged("memo");
                }
            }
        }

        [Column(Storage="_packageID", Name="packageId", DbType="integer", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public long packageId
        {
            get
            {
                return this._packageID;
            }
            set
            {
                if (this._packageID != value)
                {
                    this.SendPropertyChanging();
                    this._packageID = value;
                    this.SendPropertyChanged("packageId");
                }
            }
        }

        [Column(Storage="_promotionID", Name="promotionId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public int promotionId
        {
            get
            {
                return this._promotionID;
            }
            set
            {
                if (this._promotionID != value)
                {
                    this.SendPropertyChanging();
                    this._promotionID = value;
                    this.SendPropertyChanged("promotionId");
                }
            }
        }

        [Column(Storage="_quantity", Name="quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public decimal quantity
        {
            get
            {
                return this._quantity;
            }
            set
            {
                if (this._quantity != value)
                {
                    this.SendPropertyChanging();
                    this._quantity = value;
                    this.SendPropertyChanged("quantity");
                }
            }
        }

        [Column(Storage="_type", Name="type", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                if (this._type != value)
                {
                    this.SendPropertyChanging();
                    this._type = value;
                    this.SendPropertyChanged("type");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // Copies the delegate to a local before the null check, so a handler removed between
            // the check and the call cannot cause a null invocation.
            PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if (propertyChanging != null)
                propertyChanging(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Allocates new args on each call because each carries the property's name. Unlike the
        /// changing event, this lets subscribers tell which column was written.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
