/*
 * Maps the PromotionSupplierV4 table to a LINQ to SQL entity. Each row links a promotion id to a
 * supplier id, with an exclude flag, a tenant id and a deleted flag. Setters follow the same
 * pattern as the other table classes: equal values are ignored, PropertyChanging fires before the
 * field is written, and PropertyChanged with the property name fires after. The id key is marked
 * as database-generated, so callers leave it at 0 when creating a row.
 */
namespace belbebex.pos.model.cashierdb.table
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;

    /// <summary>
    /// 促销供应商
    /// </summary>
    [Table(Name="main.PromotionSupplierV4")]
    public class PromotionSupplierV4 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared args object for all PropertyChanging calls. Its empty name tells
        /// listeners only that something in the row is about to change.
        /// </summary>
        private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _dietPromotionID;

        /// <summary>
        /// Maps to a non-null TINYINT(1) column exposed as bool, so a new object carries false
        /// until it is set.
        /// </summary>
        private bool _exclude;

        /// <summary>
        /// Marked IsDbGenerated, so the database assigns it on insert. With AutoSync.Never, the
        /// generated value is not copied back into this field by the context.
        /// </summary>
        private int _id;

        private bool _isDeleted;

        private int _supplierID;

        private int _tenantID;

        /// <summary>
        /// Leaves every field at its default: ids 0, and both exclude and isDeleted false.
        /// </summary>
        public PromotionSupplierV4()
        {
        }

        /// <summary>
        /// 促销方案id
        /// </summary>
        [Column(Storage="_dietPromotionID", Name="dietPromotionId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public int dietPromotionId
        {
            get
            {
                return this._dietPromotionID;
            }
            set
            {
                if (this._dietPromotionID != value)
                {
                    this.SendPropertyChanging();
                    this._dietPromotionID = value;
                    this.SendPropertyChanged("dietPromotionId");
                }
            }
        }

        /// <summary>
        /// 是否排除
        /// </summary>
        [Column(Storage="_exclude", Name="exclude", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public bool exclude
        {
            get
            {
                return this._exclude;
            }
            set
            {
                // A bool compared with !=, so assigning the current value raises no events and
                // marks nothing as changed.
                if (this._exclude != value)
                {
                    this.SendPropertyChanging();
                    this._exclude = value;
                    this.SendPropertyChanged("exclude");
                }
            }
        }

        /// <summary>
        /// id
        /// </summary>
        [Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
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
                    // As with any primary key, LINQ to SQL does not allow this value to change
                    // once the object is tracked.
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// 是否删除
        /// 0否  1是
        /// </summary>
        [Column(Storage="_isDeleted", Name="isDeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never), DebuggerNonUserCode]
        public bool isDeleted
        {
            get
            {
                return this._isDeleted;
            }
            set
            {
                if (this._isDeleted != value)
                {
                    this.SendPropertyChanging();
                    this._isDeleted = value;
                    this.SendPropertyChanged("isDeleted");
                }
            }
        }

        /// <summary>
        /// 供应商ID
        /// </summary>
        [Column(Storage="_supplierID", Name="supplierId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public int supplierId
        {
            get
            {
                return this._supplierID;
            }
            set
            {
                // No association to a supplier table is declared, so supplierId is a plain integer
                // stored as given.
                if (this._supplierID != value)
                {
                    this.SendPropertyChanging();
                    this._supplierID = value;
                    this.SendPropertyChanged("supplierId");
                }
            }
        }

        /// <summary>
        /// 租户ID
        /// </summary>
        [Column(Storage="_tenantID", Name="tenantId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public int tenantId
        {
            get
            {
                return this._tenantID;
            }
            set
            {
                if (this._tenantID != value)
                {
                    this.SendPropertyChanging();
                    this._tenantID = value;
                    this.SendPropertyChanged("tenantId");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs before each field write so that a tracking context can snapshot the row's original
        /// values first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, _emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates args per call so that each names the property that changed, letting listeners
        /// tell which column was written.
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
