/*
 * Maps one row of the main.Pos_Sequence table to a LINQ to SQL entity with four column properties,
 * keyed by table_name. Each setter does nothing when the value is unchanged. Otherwise it raises
 * PropertyChanging before storing the new value and PropertyChanged after, so a change-tracking
 * context can record the prior state before it is overwritten.
 */
namespace belbebex.pos.model.orderdb.table
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sequence")]
    public class PosSequence : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
	    
	    private System.Nullable<System.DateTime> _date;
	    
	    private string _tableid;
	    
	    private string _tablename;
	    
	    private int _updatestate;

		/// <summary>
		/// One shared, nameless changing-args instance is reused for every PropertyChanging
		/// notification, so raising it allocates nothing; listeners learn only that some property
		/// is about to change, not which one.
		/// </summary>
		private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

        public PosSequence()
        {
        }

		/// <summary>
		/// AutoSync.Never means the value is not read back from the database after an insert or
		/// update, so the in-memory value stays as it was set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", Name="date", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> date
        {
            get
            {
                return this._date;
            }
            set
            {
                // This is a lifted nullable comparison: null over null counts as equal and raises
                // nothing, while null over a date, or a date over null, counts as a change.
                if ((this._date != value))
                {
                    this.SendPropertyChanging();
                    this._date = value;
                    this.SendPropertyChanged("date");
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableid", Name="table_id", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string tableid
        {
            get
            {
                return this._tableid;
            }
            set
            {
                if ((this._tableid != value))
                {
                    this.SendPropertyChanging();
                    this._tableid = value;
                    this.SendPropertyChanged("tableid");
                }
            }
        }

		/// <summary>
		/// table_name is the only primary key column and cannot be null, so each table name
		/// identifies at most one row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablename", Name="table_name", DbType="VARCHAR(30)", IsPrimaryKey=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public string tablename
        {
            get
            {
                return this._tablename;
            }
            set
            {
                if ((this._tablename != value))
                {
                    this.SendPropertyChanging();
                    this._tablename = value;
                    this.SendPropertyChanged("tablename");
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatestate", Name="update_state", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int updatestate
        {
            get
            {
                return this._updatestate;
            }
            set
            {
                // Assigning the current value, for example 0 over 0, fires no events, so the
                // entity is not reported as changed.
                if ((this._updatestate != value))
                {
                    this.SendPropertyChanging();
                    this._updatestate = value;
                    this.SendPropertyChanged("updatestate");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // Copying the delegate into a local before the null check keeps a concurrent
            // unsubscribe from leaving the invocation with a null handler.
            global::System.ComponentModel.PropertyChangingEventHandler h = this.PropertyChanging;
            if ((h != null))
            {
                h(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChanged;
            if ((h != null))
            {
                // Unlike the shared changing args, a new args object is built for each call so
                // that it can carry the property name.
                h(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
