/*
 * Maps one row of the main.bill_scheme_exchang_check table to a LINQ to SQL entity with three
 * integer columns. Each property setter follows the same order: skip if the value is unchanged,
 * raise PropertyChanging, store the field, then raise PropertyChanged with the column's property
 * name. A DataContext change tracker can listen to these two events to notice edits.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "main.bill_scheme_exchang_check")]
    public class BillSchemeExchangCheck: INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _id;

        private int _schemeid;

        private int _goodsrule;

        public BillSchemeExchangCheck()
        {
        }

        /// <summary>
        /// The id is the primary key, is generated by the database and cannot be null;
        /// AutoSync.Never means LINQ to SQL does not read it back after an insert or update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", Name = "id", DbType = "integer", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never,  CanBeNull = false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                // Assigning the current value raises no events, so a listener sees no edit for
                // that assignment.
                if ((_id != value))
                {
                    // PropertyChanging fires before the field is overwritten, so a listener can
                    // still read the old value.
                    this.SendPropertyChanging();
                    _id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_schemeid", Name = "scheme_id", DbType = "integer", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int scheme_id
        {
            get
            {
                return _schemeid;
            }
            set
            {
                if ((_schemeid != value))
                {
                    this.SendPropertyChanging();
                    _schemeid = value;
                    this.SendPropertyChanged("scheme_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_goodsrule", Name = "goods_rule", DbType = "integer", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int goods_rule
        {
            get
            {
                return _goodsrule;
            }
            set
            {
                if ((_goodsrule != value))
                {
                    this.SendPropertyChanging();
                    _goodsrule = value;
                    this.SendPropertyChanged("goods_rule");
                }
            }
        }

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with one shared args object whose property name is empty, so
        /// listeners learn that an edit is coming but not which property it is for.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The object is static and shared by every instance and property, so a change allocates no
        /// new args for PropertyChanging.
        /// </summary>
        private static readonly System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");
    }
}
