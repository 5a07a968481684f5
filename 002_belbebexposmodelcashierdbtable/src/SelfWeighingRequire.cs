/*
 * Maps one row of the main.SelfWeighingRequire table to a LINQ to SQL entity, column for column
 * the same layout as SelfWeighingOption. Each property setter skips equal values, otherwise raises
 * PropertyChanging, writes the backing field, then raises PropertyChanged naming the property. A
 * DataContext subscribed to these events can take a snapshot of the old values and later write
 * only the changed row. Loads from the database go straight into the fields named by Storage, so
 * reading rows triggers no notifications.
 */
namespace belbebex.pos.model.cashierdb.table {
	#pragma warning disable 1591

	///<summary>
	///** 自助称处理要求 */
	///<summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.SelfWeighingRequire")]
	public class SelfWeighingRequire : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// A single static argument object with an empty property name is reused for every
		/// PropertyChanging notification from any instance of this class.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");
		
		/// <summary>
		/// Primary key storage for local_id. The value must be present, at most 36 characters and
		/// distinct from every other row before insert.
		/// </summary>
		private string _localId;
		
		private int _id;
		
		/// <summary>
		/// tenantId and branchId are longs mapped to columns declared integer, and are marked
		/// not-null.
		/// </summary>
		private long _tenantId;
		
		private long _branchId;
		
		private string _createdBy;
		
		/// <summary>
		/// Both timestamps are plain DateTime, so they can never be null here. Unset ones read as
		/// DateTime.MinValue.
		/// </summary>
		private System.DateTime _createdAt;
		
		private string _updatedBy;
		
		private System.DateTime _updatedAt;
		
		/// <summary>
		/// The bool defaults to false on construction, as goodsId and selfWeighingGoodsId default
		/// to 0.
		/// </summary>
		private bool _deleted;
		
		private int _goodsId;
		
		private string _goodsName;
		
		private string _goodsCode;
		
		private int _selfWeighingGoodsId;
		
		public SelfWeighingRequire()
		{
		}
		
		/// <summary>
		/// The key column is never refreshed from the database after a write, because AutoSync is
		/// Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localId", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string localId
		{
			get
			{
				return this._localId;
			}
			set
			{
				// Because string equality is by value, re-assigning the same text is a no-op with
				// no events. A switch between null and text always counts as a change.
				if ((this._localId != value))
				{
					// The order matters. A change-tracking DataContext copies the current values
					// when PropertyChanging fires, so the field has to still hold the old value
					// here.
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
				}
			}
		}
		
		/// <summary>
		/// The id column carries no primary key flag. Row identity comes only from local_id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Declared CanBeNull=false although a long already cannot be null. A new object therefore
		/// stores 0 unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantId", Name="tenant_id", DbType="integer", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public long tenantId
		{
			get
			{
				return this._tenantId;
			}
			set
			{
				if ((this._tenantId != value))
				{
					this.SendPropertyChanging();
					this._tenantId = value;
					this.SendPropertyChanged("tenantId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchId", Name="branch_id", DbType="integer", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public long branchId
		{
			get
			{
				return this._branchId;
			}
			set
			{
				if ((this._branchId != value))
				{
					this.SendPropertyChanging();
					this._branchId = value;
					this.SendPropertyChanged("branchId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createdBy", Name="created_by", DbType="VARCHAR(200)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string createdBy
		{
			get
			{
				return this._createdBy;
			}
			set
			{
				if ((this._createdBy != value))
				{
					this.SendPropertyChanging();
					this._createdBy = value;
					this.SendPropertyChanged("createdBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createdAt", Name="created_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime createdAt
		{
			get
			{
				return this._createdAt;
			}
			set
			{
				if ((this._createdAt != value))
				{
					this.SendPropertyChanging();
					this._createdAt = value;
					this.SendPropertyChanged("createdAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatedBy", Name="updated_by", DbType="VARCHAR(200)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string updatedBy
		{
			get
			{
				return this._updatedBy;
			}
			set
			{
				if ((this._updatedBy != value))
				{
					this.SendPropertyChanging();
					this._updatedBy = value;
					this.SendPropertyChanged("updatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatedAt", Name="updated_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime updatedAt
		{
			get
			{
				return this._updatedAt;
			}
			set
			{
				if ((this._updatedAt != value))
				{
					this.SendPropertyChanging();
					this._updatedAt = value;
					this.SendPropertyChanged("updatedAt");
				}
			}
		}
		
		/// <summary>
		/// The deleted column is a TINYINT(1) read and written as a bool.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleted", Name="deleted", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				if ((this._deleted != value))
				{
					this.SendPropertyChanging();
					this._deleted = value;
					this.SendPropertyChanged("deleted");
				}
			}
		}
		
		/// <summary>
		/// goods_id is required by the mapping. For a new object the default 0 is what gets stored
		/// if nothing is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsId", Name="goods_id", DbType="integer", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int goodsId
		{
			get
			{
				return this._goodsId;
			}
			set
			{
				if ((this._goodsId != value))
				{
					this.SendPropertyChanging();
					this._goodsId = value;
					this.SendPropertyChanged("goodsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsName", Name="goods_name", DbType="VARCHAR(50)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsName
		{
			get
			{
				return this._goodsName;
			}
			set
			{
				if ((this._goodsName != value))
				{
					this.SendPropertyChanging();
					this._goodsName = value;
					this.SendPropertyChanged("goodsName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsCode", Name="goods_code", DbType="VARCHAR(50)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsCode
		{
			get
			{
				return this._goodsCode;
			}
			set
			{
				if ((this._goodsCode != value))
				{
					this.SendPropertyChanging();
					this._goodsCode = value;
					this.SendPropertyChanged("goodsCode");
				}
			}
		}
		
		/// <summary>
		/// self_weighing_goods_id has no CanBeNull setting, but as an int it still cannot carry
		/// null into the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_selfWeighingGoodsId", Name="self_weighing_goods_id", DbType="integer", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int selfWeighingGoodsId
		{
			get
			{
				return this._selfWeighingGoodsId;
			}
			set
			{
				if ((this._selfWeighingGoodsId != value))
				{
					this.SendPropertyChanging();
					this._selfWeighingGoodsId = value;
					this.SendPropertyChanged("selfWeighingGoodsId");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when a handler is attached. A detached object simply updates its
		/// field with no notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the exact property name passed by the setter. For example, setting goodsName from
		/// "apple" to "pear" yields one event named "goodsName".
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
