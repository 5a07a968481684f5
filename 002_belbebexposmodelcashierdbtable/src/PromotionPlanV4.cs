/*
 * Maps the PromotionPlanV4 table to a LINQ to SQL entity. Each row pairs a promotion id with a
 * start time, an end time, a tenant id and a deleted flag. As in the other table classes, each
 * setter skips equal values, raises PropertyChanging before writing the field, and raises
 * PropertyChanged with the property name afterwards. The primary key id is marked as filled by the
 * database rather than by callers.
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
    /// 促销方案
    /// </summary>
    [Table(Name="main.PromotionPlanV4")]
    public class PromotionPlanV4 : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once for the type and reused on every PropertyChanging call. Its empty property
        /// name says only that some value in the row is about to change.
        /// </summary>
        private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _dietPromotionID;

        private DateTime _endTime;

        /// <summary>
        /// Marked IsDbGenerated, so the database assigns it on insert. With AutoSync.Never on that
        /// column, the context does not copy the generated value back into this field after insert.
        /// </summary>
        private int _id;

        private bool _isDeleted;

        private DateTime _startTime;

        private int _tenantID;

        /// <summary>
        /// Leaves all fields at their defaults: ids 0, isDeleted false, and both times
        /// DateTime.MinValue, even though the time columns are declared non-null.
        /// </summary>
        public PromotionPlanV4()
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
                // Setting the same value raises neither event, so an unchanged assignment does not
                // mark the row as modified for the context.
                if (this._dietPromotionID != value)
                {
                    this.SendPropertyChanging();
                    this._dietPromotionID = value;
                    this.SendPropertyChanged("dietPromotionId");
                }
            }
        }

        /// <summary>
        /// 促销结束时间
        /// </summary>
        [Column(Storage="_endTime", Name="endTime", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public DateTime endTime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                // DateTime != compares ticks only. A new value that differs from the stored one
                // only in its Kind counts as equal, so it raises no events and is not stored.
                if (this._endTime != value)
                {
                    this.SendPropertyChanging();
                    this._endTime = value;
                    this.SendPropertyChanged("endTime");
                }
            }
        }

        /// <summary>
        /// ID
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
                // The key raises the same events as any column. LINQ to SQL does not allow a
                // primary key to change once it tracks the object.
                if (this._id != value)
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        /// <summary>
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
        /// 促销开始时间
        /// </summary>
        [Column(Storage="_startTime", Name="startTime", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false), DebuggerNonUserCode]
        public DateTime startTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                // Same tick-only comparison as endTime. Nothing here orders startTime relative to
                // endTime, so each is stored exactly as given.
                if (this._startTime != value)
                {
                    this.SendPropertyChanging();
                    this._startTime = value;
                    this.SendPropertyChanged("startTime");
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
                // No association to another table is declared for tenantId, so it is a plain
                // integer stored as given.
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
        /// Raised before each write so that a tracking context can keep the row's original values.
        /// The args name no property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, _emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new args per call so that each carries the changed property's name, letting
        /// listeners tell which column was written.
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
