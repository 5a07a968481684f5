/*
 * Maps one row of main.scale_range_category onto a LINQ to SQL entity with change notification,
 * keyed by the pair localId and scaleLocalId. Each setter ignores an assignment equal to the
 * stored value. Otherwise it runs the Changing hook, raises PropertyChanging, writes the field,
 * raises PropertyChanged with the property name and runs the Changed hook, in that order so a
 * tracker sees the old value before it is replaced. Loads bypass this path by filling the fields
 * directly, and all instances share one static PropertyChanging argument object.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.scale_range_category")]
	public partial class ScaleRangeCategory: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Its empty name tells PropertyChanging listeners that the object is about to change
		/// without saying which property; reusing one instance avoids an allocation per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Until set, the string fields are null, the long fields 0, the dates DateTime.MinValue
		/// and isDeleted false. LINQ to SQL writes these fields directly, through the Storage
		/// names, when it loads a row.
		/// </summary>
		private string _localId;
		
		private string _scaleLocalId;
		
		private long _id;
		
		private long _tenantId;
		
		private long _branchId;
		
		private long _scaleId;
		
		private long _categoryId;
		
		private string _createBy;
		
		private System.DateTime _createAt;
		
		private string _lastUpdateBy;
		
		private System.DateTime _lastUpdateAt;
		
		private bool _isDeleted;
		
		private long _version;
		
		/// <summary>
		/// OnCreated runs after the fields hold their defaults, so a hook body there sees those
		/// defaults and can replace them.
		/// </summary>
		public ScaleRangeCategory()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This member and scaleLocalId are both key members, so a row is identified by the pair.
		/// For example, localId "a" with scaleLocalId "s1" and localId "a" with "s2" are two
		/// identities. Set both before the object is attached, since a tracked entity's key members
		/// cannot change.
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
				// An equal value ends the setter early; strings are compared by content, and null
				// differs from the empty string.
				if ((this._localId != value))
				{
					this.OnlocalIdChanging(value);
					// Raised before the write; if it came after, a snapshot taken on this event
					// would capture the new value as the original.
					this.SendPropertyChanging();
					this._localId = value;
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
		/// id is not a key and, like every column here, uses AutoSync.Never, so a value the
		/// database assigns on insert is not copied back into this object.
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
		/// A plain long with no lookup or validation; any value, including 0 or a negative number,
		/// is stored and sent on.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categoryId", Name="category_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long categoryId
		{
			get
			{
				return this._categoryId;
			}
			set
			{
				if ((this._categoryId != value))
				{
					this.OncategoryIdChanging(value);
					this.SendPropertyChanging();
					this._categoryId = value;
					this.SendPropertyChanged("categoryId");
					this.OncategoryIdChanged();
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
		/// Date inequality ignores Kind, so replacing a local time with a UTC value of the same
		/// ticks raises no events.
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
		/// A plain flag: setting it only changes the field and raises the events.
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
		
		/// <summary>
		/// Stored as given; nothing here increments it or marks it for conflict detection.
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
					this.OnversionChanging(value);
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
					this.OnversionChanged();
				}
			}
		}
		
		/// <summary>
		/// Subscribers see only sets made after they attach; rows filled by a load raise nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The delegate is copied before the test, so a handler removed concurrently cannot cause a
		/// null call between the test and the invocation.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New arguments are allocated on each raise so the property name travels with the event.
		/// </summary>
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
		/// Partial hooks: without a body in another part of this class, calls to them do nothing
		/// and their arguments are not evaluated. A Changing hook runs before the field is written,
		/// a Changed hook after both events.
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
		partial void OncategoryIdChanging(long value);
		partial void OncategoryIdChanged();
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
