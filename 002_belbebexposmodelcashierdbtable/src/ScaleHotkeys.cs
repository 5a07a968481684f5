/*
 * Maps one row of the main.scale_hot_keys table onto an object that LINQ to SQL can load, track
 * and write back. Each column is held in a private field and exposed through a property. When the
 * new value differs from the stored one, each setter runs the same sequence: the partial Changing
 * hook, a PropertyChanging event, the field write, a PropertyChanged event naming the property,
 * then the partial Changed hook. PropertyChanging has to come before the write, because a change
 * tracker listening to it needs the old values still in place. All instances share one static
 * argument object for PropertyChanging.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.scale_hot_keys")]
	public partial class ScaleHotkeys: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise on
		/// every instance, so no argument object is allocated per set. Listeners learn only that
		/// some property on the sender is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each column attribute names its field through Storage, so LINQ to SQL writes these
		/// fields directly when it loads a row. Loading therefore runs no setters and raises no
		/// events.
		/// </summary>
		private string _localId;
		
		private string _scaleLocalId;
		
		private long _id;
		
		private long _tenantId;
		
		private long _branchId;
		
		private long _scaleId;
		
		private string _hotKeys;
		
		private long _goodsId;
		
		private string _createBy;
		
		private System.DateTime _createAt;
		
		private string _lastUpdateBy;
		
		private System.DateTime _lastUpdateAt;
		
		private bool _isDeleted;
		
		private long _version;
		
		/// <summary>
		/// Fields keep their type defaults until set: strings are null, longs 0, dates
		/// DateTime.MinValue and isDeleted false. A fresh object with no assignments has version 0
		/// and createAt equal to DateTime.MinValue, and OnCreated sees those defaults.
		/// </summary>
		public ScaleHotkeys()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This member and scaleLocalId below are both marked as primary key, so LINQ to SQL
		/// identifies a row by the pair. A key member of a tracked entity may not be changed, so
		/// set both before the object is attached or inserted.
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
				// Assigning the value already stored does nothing: no hooks and no events run, so
				// the entity is not marked as changed. The string test is by content and treats
				// null as distinct from empty, so going from null to "" counts as a change.
				if ((this._localId != value))
				{
					this.OnlocalIdChanging(value);
					// Comes before the field write so a listener that snapshots the object still
					// reads the old value; after the assignment, the tracker would record the new
					// value as the original.
					this.SendPropertyChanging();
					this._localId = value;
					// Listeners that filter by name match on this literal, so it has to be edited
					// together with any rename of the property.
					this.SendPropertyChanged("localId");
					this.OnlocalIdChanged();
				}
			}
		}
		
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
					this.OnscaleLocalIdChanging(value);
					this.SendPropertyChanging();
					this._scaleLocalId = value;
					this.SendPropertyChanged("scaleLocalId");
					this.OnscaleLocalIdChanged();
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Never, used on every column in this class, means LINQ to SQL does not read
		/// values back after an insert or update. If the database assigns id, the object keeps what
		/// it held, 0 for a new one.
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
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
					this.OntenantIdChanging(value);
					this.SendPropertyChanging();
					this._tenantId = value;
					this.SendPropertyChanged("tenantId");
					this.OntenantIdChanged();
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
					this.OnbranchIdChanging(value);
					this.SendPropertyChanging();
					this._branchId = value;
					this.SendPropertyChanged("branchId");
					this.OnbranchIdChanged();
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
					this.OnscaleIdChanging(value);
					this.SendPropertyChanging();
					this._scaleId = value;
					this.SendPropertyChanged("scaleId");
					this.OnscaleIdChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter checks neither length nor null; any string, including one longer than 255
		/// characters, is stored in memory exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hotKeys", Name="hot_keys", DbType="varchar(255)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string hotKeys
		{
			get
			{
				return this._hotKeys;
			}
			set
			{
				if ((this._hotKeys != value))
				{
					this.OnhotKeysChanging(value);
					this.SendPropertyChanging();
					this._hotKeys = value;
					this.SendPropertyChanged("hotKeys");
					this.OnhotKeysChanged();
				}
			}
		}
		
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
					this.OngoodsIdChanging(value);
					this.SendPropertyChanging();
					this._goodsId = value;
					this.SendPropertyChanged("goodsId");
					this.OngoodsIdChanged();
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
					this.OncreateByChanging(value);
					this.SendPropertyChanging();
					this._createBy = value;
					this.SendPropertyChanged("createBy");
					this.OncreateByChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime inequality compares ticks only, so assigning a value with the same ticks but a
		/// different Kind raises no events and leaves the old Kind in the field.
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
					this.OncreateAtChanging(value);
					this.SendPropertyChanging();
					this._createAt = value;
					this.SendPropertyChanged("createAt");
					this.OncreateAtChanged();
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
					this.OnlastUpdateByChanging(value);
					this.SendPropertyChanging();
					this._lastUpdateBy = value;
					this.SendPropertyChanged("lastUpdateBy");
					this.OnlastUpdateByChanged();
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
					this.OnlastUpdateAtChanging(value);
					this.SendPropertyChanging();
					this._lastUpdateAt = value;
					this.SendPropertyChanged("lastUpdateAt");
					this.OnlastUpdateAtChanged();
				}
			}
		}
		
		/// <summary>
		/// This mapping omits CanBeNull=false, but a bool cannot hold null, so the object carries
		/// true or false.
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
					this.OnisDeletedChanging(value);
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
					this.OnisDeletedChanged();
				}
			}
		}
		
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
					this.OnversionChanging(value);
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
					this.OnversionChanged();
				}
			}
		}
		
		/// <summary>
		/// In the code shown, these are raised by the two Send methods below and not while fields
		/// are filled during a load.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The handler is copied into a local before the null check, so a subscriber removed on
		/// another thread between the check and the call cannot cause a null invocation.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#region Extensibility Method Definitions
		/// <summary>
		/// Each hook is a partial method. Where no other part of this class gives it a body, calls
		/// to it do nothing and their arguments are not evaluated. A Changing hook receives the
		/// incoming value while the field still holds the old one.
		/// </summary>
		partial void OnCreated();
		partial void OnlocalIdChanging(string value);
		partial void OnlocalIdChanged();
		partial void OnscaleLocalIdChanging(string value);
		partial void OnscaleLocalIdChanged();
		partial void OnidChanging(long value);
		partial void OnidChanged();
		partial void OntenantIdChanging(long value);
		partial void OntenantIdChanged();
		partial void OnbranchIdChanging(long value);
		partial void OnbranchIdChanged();
		partial void OnscaleIdChanging(long value);
		partial void OnscaleIdChanged();
		partial void OnhotKeysChanging(string value);
		partial void OnhotKeysChanged();
		partial void OngoodsIdChanging(long value);
		partial void OngoodsIdChanged();
		partial void OncreateByChanging(string value);
		partial void OncreateByChanged();
		partial void OncreateAtChanging(System.DateTime value);
		partial void OncreateAtChanged();
		partial void OnlastUpdateByChanging(string value);
		partial void OnlastUpdateByChanged();
		partial void OnlastUpdateAtChanging(System.DateTime value);
		partial void OnlastUpdateAtChanged();
		partial void OnisDeletedChanging(bool value);
		partial void OnisDeletedChanged();
		partial void OnversionChanging(long value);
		partial void OnversionChanged();
		#endregion
	}
}
#pragma warning restore 1591
