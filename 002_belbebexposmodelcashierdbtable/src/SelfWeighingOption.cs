/*
 * Maps one row of the main.SelfWeighingOption table to an object for LINQ to SQL, with thirteen
 * columns held in private fields and exposed through properties. Every setter follows the same
 * sequence: it ignores a value equal to the current one; otherwise it raises PropertyChanging,
 * stores the value, and raises PropertyChanged with the property's name. That sequence lets a
 * listening DataContext record the row's old state before the first edit and send an update on
 * SubmitChanges. Each column names its field as Storage, so rows read from the database fill the
 * fields directly and raise no events.
 */
namespace belbebex.pos.model.cashierdb.table {
	#pragma warning disable 1591

	///<summary>
	///** 自助称配置明细 */
	///<summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.SelfWeighingOption")]
	public class SelfWeighingOption : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is created for the whole class and passed with every PropertyChanging
		/// event. Its property name is empty, so a listener cannot tell from it which column is
		/// about to change.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");
		
		/// <summary>
		/// Backing field for the primary key column local_id. It must be non-null, unique in the
		/// table and at most 36 characters long when the object is inserted.
		/// </summary>
		private string _localId;
		
		private int _id;
		
		/// <summary>
		/// Tenant and branch ids are held as 64-bit longs, although their columns are declared
		/// integer.
		/// </summary>
		private long _tenantId;
		
		private long _branchId;
		
		private string _createdBy;
		
		/// <summary>
		/// createdAt and updatedAt are non-nullable DateTime values, so a field that was never set
		/// holds DateTime.MinValue rather than null.
		/// </summary>
		private System.DateTime _createdAt;
		
		private string _updatedBy;
		
		private System.DateTime _updatedAt;
		
		/// <summary>
		/// A new object starts with deleted false, goodsId 0 and selfWeighingGoodsId 0 until a
		/// setter or the database fills them.
		/// </summary>
		private bool _deleted;
		
		private int _goodsId;
		
		private string _goodsName;
		
		private string _goodsCode;
		
		private int _selfWeighingGoodsId;
		
		public SelfWeighingOption()
		{
		}
		
		/// <summary>
		/// AutoSync.Never means this value is not read back from the database after an insert or
		/// update. The object keeps whatever the caller assigned.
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
				// String != compares contents, not references. Assigning "A1" over "A1" raises
				// nothing, while null over "A1" or "A1" over null raises both events.
				if ((this._localId != value))
				{
					// PropertyChanging must fire before the field is overwritten, because a
					// tracking DataContext copies the original values at that moment. Moving it
					// after the assignment would make the copy already hold the new value, and the
					// change would not be saved.
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
				}
			}
		}
		
		/// <summary>
		/// Unlike local_id, this id column is not part of the key. The mapping itself does not stop
		/// two rows from sharing the same id.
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
		/// The deleted flag is stored in a TINYINT(1) column and exposed as a bool.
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
		/// goods_id is declared not-null. An int cannot hold null anyway, so an unset value reaches
		/// the database as 0.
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
		
		/// <summary>
		/// Goods name and code columns are limited to 50 characters. The mapping allows them to be
		/// null.
		/// </summary>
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
		/// With no subscriber, for example an object not attached to a DataContext, this does
		/// nothing and the setter just stores the value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh argument object is created on each call. Setting goodsCode from "A1" to "B2"
		/// sends one event whose name is "goodsCode".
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
