/*
 * Maps a row of main.scale_range_supplier to an object through LINQ to SQL. The row pairs a
 * supplier id with a scale's local id and numeric scale id, plus tenant, branch, audit,
 * soft-delete and version columns. Its shape and behaviour match ScaleRangeGoods, with supplierId
 * in place of goodsId. Each setter compares the values, raises PropertyChanging, writes the field,
 * then raises PropertyChanged naming the property; an unchanged value raises nothing.
 * SendPropertyChanging and SendPropertyChanged are the only places the events are raised, so
 * overriding them intercepts every property change.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;
namespace belbebex.pos.model.cashierdb.table
{
	
	/// <summary>
	/// 秤的促销分类供应商信息
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.scale_range_supplier")]
	public class ScaleRangeSupplier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all properties and instances and passed on every PropertyChanging raise. Its
		/// property name is empty, so a handler cannot tell from it which member is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Fields take their type defaults after construction (null strings, zero numbers,
		/// DateTime.MinValue, false). The two key strings need values before the object can be
		/// inserted.
		/// </summary>
		private string _localId;
		
		private string _scaleLocalId;
		
		private long _id;
		
		private long _tenantId;
		
		private long _branchId;
		
		private long _scaleId;
		
		private long _supplierId;
		
		private string _createBy;
		
		private System.DateTime _createAt;
		
		private string _lastUpdateBy;
		
		private System.DateTime _lastUpdateAt;
		
		private bool _isDeleted;
		
		private long _version;
		
		public ScaleRangeSupplier()
		{
		}
		
		/// <summary>
		/// Part of a two-column primary key with scaleLocalId, and the pair identifies the row to
		/// LINQ to SQL. CanBeNull=false marks the column non-nullable, and AutoSync.Never stops the
		/// value from being refreshed from the database after insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localId", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string localId
		{
			get
			{
				return this._localId;
			}
			set
			{
				// The early return keeps a write of the current value from raising either event,
				// so listeners hear only about real changes.
				if ((this._localId != value))
				{
					// Raising PropertyChanging before the assignment gives a change tracker the
					// chance to record the old value. Moving this call after the assignment would
					// hand listeners the new value as the original.
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
				}
			}
		}
		
		/// <summary>
		/// Second key column. Rows sharing a localId are distinct only when their scaleLocalId
		/// differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scaleLocalId", Name="scale_local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string scaleLocalId
		{
			get
			{
				return this._scaleLocalId;
			}
			set
			{
				if ((this._scaleLocalId != value))
				{
					this.SendPropertyChanging();
					this._scaleLocalId = value;
					this.SendPropertyChanged("scaleLocalId");
				}
			}
		}
		
		/// <summary>
		/// Without IsDbGenerated and with AutoSync.Never, LINQ to SQL sends the held number on
		/// insert, 0 unless assigned, and does not read a generated value back into the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantId", Name="tenant_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchId", Name="branch_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scaleId", Name="scale_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long scaleId
		{
			get
			{
				return this._scaleId;
			}
			set
			{
				if ((this._scaleId != value))
				{
					this.SendPropertyChanging();
					this._scaleId = value;
					this.SendPropertyChanged("scaleId");
				}
			}
		}
		
		/// <summary>
		/// The supplier this row refers to, with the SQL integer column mapped to a 64-bit long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierId", Name="supplier_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long supplierId
		{
			get
			{
				return this._supplierId;
			}
			set
			{
				if ((this._supplierId != value))
				{
					this.SendPropertyChanging();
					this._supplierId = value;
					this.SendPropertyChanged("supplierId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createBy", Name="create_by", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string createBy
		{
			get
			{
				return this._createBy;
			}
			set
			{
				if ((this._createBy != value))
				{
					this.SendPropertyChanging();
					this._createBy = value;
					this.SendPropertyChanged("createBy");
				}
			}
		}
		
		/// <summary>
		/// The class never fills audit times itself; a new object holds DateTime.MinValue until
		/// assigned. The setter compares only ticks, so a value that differs only in DateTimeKind
		/// raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createAt", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime createAt
		{
			get
			{
				return this._createAt;
			}
			set
			{
				if ((this._createAt != value))
				{
					this.SendPropertyChanging();
					this._createAt = value;
					this.SendPropertyChanged("createAt");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the 50-character size of the column type, so a longer string
		/// reaches the database unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastUpdateBy", Name="last_update_by", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string lastUpdateBy
		{
			get
			{
				return this._lastUpdateBy;
			}
			set
			{
				if ((this._lastUpdateBy != value))
				{
					this.SendPropertyChanging();
					this._lastUpdateBy = value;
					this.SendPropertyChanged("lastUpdateBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastUpdateAt", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime lastUpdateAt
		{
			get
			{
				return this._lastUpdateAt;
			}
			set
			{
				if ((this._lastUpdateAt != value))
				{
					this.SendPropertyChanging();
					this._lastUpdateAt = value;
					this.SendPropertyChanged("lastUpdateAt");
				}
			}
		}
		
		/// <summary>
		/// Soft-delete flag, TINYINT(1) in the table and bool here. Flipping it changes one column
		/// only; nothing in this class deletes the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool isDeleted
		{
			get
			{
				return this._isDeleted;
			}
			set
			{
				if ((this._isDeleted != value))
				{
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
				}
			}
		}
		
		/// <summary>
		/// A plain column with no IsVersion flag, so LINQ to SQL does not use it for concurrency
		/// checks, and nothing in this class increments it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", Name="version", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long version
		{
			get
			{
				return this._version;
			}
			set
			{
				if ((this._version != value))
				{
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invokes PropertyChanging only if a handler is subscribed, otherwise it does nothing.
		/// Being protected virtual, it lets a subclass change notification behaviour for all
		/// properties in one place.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created per call with the literal name passed by the
		/// setter. That name matches the property, so name-based listeners can look the member up.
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
