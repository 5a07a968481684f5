/*
 * Maps one row of the main.scale_range_goods table to an object through LINQ to SQL attributes.
 * The row carries a goods id next to a scale's local id and numeric scale id, plus tenant, branch,
 * audit, soft-delete and version columns. Every mapped property uses the same setter: when the new
 * value differs from the stored one, it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property name. An equal value raises nothing. The two Send methods are
 * where both events leave the object, so any listener sees each change made through the
 * properties.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;
namespace belbebex.pos.model.cashierdb.table
{
	
	/// <summary>
	/// 秤的促销分类商品信息
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.scale_range_goods")]
	public class ScaleRangeGoods : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is passed with every PropertyChanging event, from every property and every
		/// object of this class. It carries an empty property name, so handlers learn that
		/// something is about to change but not which property, and no event-args object is
		/// allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The empty constructor leaves every backing field at its default: strings null, numbers
		/// 0, dates DateTime.MinValue and flags false. Both key strings therefore stay null until
		/// they are assigned.
		/// </summary>
		private string _localId;
		
		private string _scaleLocalId;
		
		private long _id;
		
		private long _tenantId;
		
		private long _branchId;
		
		private long _scaleId;
		
		private long _goodsId;
		
		private string _createBy;
		
		private System.DateTime _createAt;
		
		private string _lastUpdateBy;
		
		private System.DateTime _lastUpdateAt;
		
		private bool _isDeleted;
		
		private long _version;
		
		public ScaleRangeGoods()
		{
		}
		
		/// <summary>
		/// First half of a composite primary key, together with scaleLocalId, and LINQ to SQL
		/// identifies a tracked row by both values. CanBeNull=false declares the column
		/// non-nullable, so a string has to be assigned before the row is inserted. AutoSync.Never
		/// means the value is never read back from the database after a submit.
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
				// String inequality compares content, so assigning an equal but distinct string
				// instance raises no events and keeps the old instance.
				if ((this._localId != value))
				{
					// PropertyChanging fires before the field is overwritten. A listener such as
					// LINQ to SQL's change tracker can copy the original values at this moment,
					// which it could not do after the assignment.
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
				}
			}
		}
		
		/// <summary>
		/// Second key column. Because the key is the pair (localId, scaleLocalId), two rows may
		/// share a localId only if their scaleLocalId values differ.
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
		/// Not part of the key and not marked IsDbGenerated, so LINQ to SQL writes whatever number
		/// the object holds, which is 0 for a new object unless it is set. With AutoSync.Never, no
		/// database-assigned value is fetched afterwards.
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
		/// The goods reference this row holds. Like the other integer columns, it maps a SQL
		/// integer onto a 64-bit long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsId", Name="goods_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long goodsId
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
		/// DateTime inequality compares ticks only. Re-assigning the same instant with a different
		/// DateTimeKind therefore raises no events and keeps the old Kind.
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
		/// Soft-delete flag stored as TINYINT(1) and exposed as bool. The setter only changes the
		/// flag and never removes the row, and writing false over false raises nothing.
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
		/// The setter only raises events and never increments this number, and no IsVersion flag is
		/// set. LINQ to SQL therefore treats it as an ordinary column whose value is whatever the
		/// caller assigns.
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
		/// Raises PropertyChanging with the shared empty-name arguments only when a handler is
		/// attached; with no handler the call does nothing. It is protected virtual, so a subclass
		/// can replace or extend the notification for every property at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new PropertyChangedEventArgs on each call, carrying the name string the setter
		/// passes. Each setter passes its own property's exact name, so listeners that react by
		/// name, such as data binding, can find the changed member.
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
