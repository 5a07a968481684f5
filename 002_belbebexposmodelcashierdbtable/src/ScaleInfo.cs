/*
 * Maps one row of main.scale_info onto a change-notifying object for LINQ to SQL, keyed by localId
 * alone. Each property stores one column in a private field. When the value really changes, its
 * setter calls the partial Changing hook, raises PropertyChanging with the shared empty-named
 * arguments, writes the field, raises PropertyChanged with the property name and calls the partial
 * Changed hook. The write has to come after PropertyChanging so a tracker can still read the old
 * state. The string columns scaleName, ip, modelType and messageResult are mapped as nullable; the
 * other strings are not.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.scale_info")]
	public partial class ScaleInfo: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and every property. PropertyChanging listeners get an empty
		/// property name, so they cannot tell which column is about to change, only that the object
		/// is.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// These fields are the Storage targets named in the column attributes. LINQ to SQL fills
		/// them directly on load, so loaded values do not pass through the setters, hooks or
		/// events.
		/// </summary>
		private string _localId;
		
		private long _id;
		
		private string _scaleName;
		
		private string _ip;
		
		private long _tenantId;
		
		private long _branchId;
		
		private string _modelType;
		
		private bool _rangeAll;
		
		private bool _rangeCategory;
		
		private bool _rangeGoods;
		
		private bool _rangeSupplier;
		
		private bool _useStatus;
		
		private int _operatorTerminal;
		
		private int _heartbeatStatus;
		
		private System.DateTime _synchronousTime;
		
		private string _messageResult;
		
		private string _createBy;
		
		private System.DateTime _createAt;
		
		private string _lastUpdateBy;
		
		private System.DateTime _lastUpdateAt;
		
		private bool _isDeleted;
		
		private long _version;
		
		private bool _isUpload;
		
		private string _scaleCode;
		
		/// <summary>
		/// Until assigned, strings are null, numeric fields 0, bool flags false and the three dates
		/// DateTime.MinValue. For example, a new object reports heartbeatStatus 0 and
		/// synchronousTime DateTime.MinValue.
		/// </summary>
		public ScaleInfo()
		{
			OnCreated();
		}
		
		/// <summary>
		/// localId is the only key member in this class, so LINQ to SQL identifies a row by it
		/// alone. Set it before the object is attached or inserted, since a key member of a tracked
		/// entity cannot be changed.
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
				// Re-assigning the stored value is a no-op. Strings are compared by content, so a
				// different string object with the same characters raises nothing.
				if ((this._localId != value))
				{
					this.OnlocalIdChanging(value);
					// Must precede the write so that a tracker which snapshots the object on this
					// event still reads the old value.
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
					this.OnlocalIdChanged();
				}
			}
		}
		
		/// <summary>
		/// With AutoSync.Never, as on every column here, LINQ to SQL does not reload this value
		/// after an insert or update. A database-assigned id therefore does not show up on the
		/// object without a fresh query.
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
		
		/// <summary>
		/// There is no CanBeNull=false here, so null is a valid value; setting null over an
		/// existing name counts as a change and raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scaleName", Name="scale_name", DbType="VARCHAR(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string scaleName
		{
			get
			{
				return this._scaleName;
			}
			set
			{
				if ((this._scaleName != value))
				{
					this.OnscaleNameChanging(value);
					this.SendPropertyChanging();
					this._scaleName = value;
					this.SendPropertyChanged("scaleName");
					this.OnscaleNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter neither parses nor checks the string; it is kept exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ip", Name="ip", DbType="VARCHAR(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string ip
		{
			get
			{
				return this._ip;
			}
			set
			{
				if ((this._ip != value))
				{
					this.OnipChanging(value);
					this.SendPropertyChanging();
					this._ip = value;
					this.SendPropertyChanged("ip");
					this.OnipChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modelType", Name="model_type", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string modelType
		{
			get
			{
				return this._modelType;
			}
			set
			{
				if ((this._modelType != value))
				{
					this.OnmodelTypeChanging(value);
					this.SendPropertyChanging();
					this._modelType = value;
					this.SendPropertyChanged("modelType");
					this.OnmodelTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// The four range flags are independent bools; nothing in this class stops several from
		/// being true at once, or all from being false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rangeAll", Name="range_all", DbType="TINYINT(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool rangeAll
		{
			get
			{
				return this._rangeAll;
			}
			set
			{
				if ((this._rangeAll != value))
				{
					this.OnrangeAllChanging(value);
					this.SendPropertyChanging();
					this._rangeAll = value;
					this.SendPropertyChanged("rangeAll");
					this.OnrangeAllChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rangeCategory", Name="range_category", DbType="TINYINT(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool rangeCategory
		{
			get
			{
				return this._rangeCategory;
			}
			set
			{
				if ((this._rangeCategory != value))
				{
					this.OnrangeCategoryChanging(value);
					this.SendPropertyChanging();
					this._rangeCategory = value;
					this.SendPropertyChanged("rangeCategory");
					this.OnrangeCategoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rangeGoods", Name="range_goods", DbType="TINYINT(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool rangeGoods
		{
			get
			{
				return this._rangeGoods;
			}
			set
			{
				if ((this._rangeGoods != value))
				{
					this.OnrangeGoodsChanging(value);
					this.SendPropertyChanging();
					this._rangeGoods = value;
					this.SendPropertyChanged("rangeGoods");
					this.OnrangeGoodsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rangeSupplier", Name="range_supplier", DbType="TINYINT(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool rangeSupplier
		{
			get
			{
				return this._rangeSupplier;
			}
			set
			{
				if ((this._rangeSupplier != value))
				{
					this.OnrangeSupplierChanging(value);
					this.SendPropertyChanging();
					this._rangeSupplier = value;
					this.SendPropertyChanged("rangeSupplier");
					this.OnrangeSupplierChanged();
				}
			}
		}
		
		/// <summary>
		/// Changing useStatus from false to true raises one pair of events; assigning true again
		/// raises none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_useStatus", Name="use_status", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool useStatus
		{
			get
			{
				return this._useStatus;
			}
			set
			{
				if ((this._useStatus != value))
				{
					this.OnuseStatusChanging(value);
					this.SendPropertyChanging();
					this._useStatus = value;
					this.SendPropertyChanged("useStatus");
					this.OnuseStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// An int with no range check in the setter; any value, such as -1 or 300, is stored and
		/// reported just like 0 or 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorTerminal", Name="operator_terminal", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int operatorTerminal
		{
			get
			{
				return this._operatorTerminal;
			}
			set
			{
				if ((this._operatorTerminal != value))
				{
					this.OnoperatorTerminalChanging(value);
					this.SendPropertyChanging();
					this._operatorTerminal = value;
					this.SendPropertyChanged("operatorTerminal");
					this.OnoperatorTerminalChanged();
				}
			}
		}
		
		/// <summary>
		/// As with operatorTerminal, the setter stores any int and gives no meaning to particular
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_heartbeatStatus", Name="heartbeat_status", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int heartbeatStatus
		{
			get
			{
				return this._heartbeatStatus;
			}
			set
			{
				if ((this._heartbeatStatus != value))
				{
					this.OnheartbeatStatusChanging(value);
					this.SendPropertyChanging();
					this._heartbeatStatus = value;
					this.SendPropertyChanged("heartbeatStatus");
					this.OnheartbeatStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// A non-nullable DateTime that holds DateTime.MinValue until assigned. Inequality is by
		/// ticks alone, so a value that differs only in Kind is treated as unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_synchronousTime", Name="synchronous_time", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime synchronousTime
		{
			get
			{
				return this._synchronousTime;
			}
			set
			{
				if ((this._synchronousTime != value))
				{
					this.OnsynchronousTimeChanging(value);
					this.SendPropertyChanging();
					this._synchronousTime = value;
					this.SendPropertyChanged("synchronousTime");
					this.OnsynchronousTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable text column; the setter takes any length, and the 400-character size appears
		/// only in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_messageResult", Name="message_result", DbType="varchar(400) ", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string messageResult
		{
			get
			{
				return this._messageResult;
			}
			set
			{
				if ((this._messageResult != value))
				{
					this.OnmessageResultChanging(value);
					this.SendPropertyChanging();
					this._messageResult = value;
					this.SendPropertyChanged("messageResult");
					this.OnmessageResultChanged();
				}
			}
		}
		
		/// <summary>
		/// createBy and lastUpdateBy are declared non-null, but their setters accept null like any
		/// other value, and nothing in this class fills them in.
		/// </summary>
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
		/// The creation and update times are plain properties; this class never stamps them itself.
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
		/// Setting isDeleted only changes the field and raises the events; this class neither
		/// removes the row nor filters it out.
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
		/// The setter stores whatever it is given, no code in this class increments the value, and
		/// the mapping does not mark it as a version member for conflict checks.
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
		/// Name gives the exact SQL column name, here isUpload and below scaleCode, neither in
		/// snake_case. Renaming the property leaves the column unchanged, while editing Name
		/// changes which column is read and written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUpload", Name="isUpload", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool isUpload
		{
			get
			{
				return this._isUpload;
			}
			set
			{
				if ((this._isUpload != value))
				{
					this.OnisUploadChanging(value);
					this.SendPropertyChanging();
					this._isUpload = value;
					this.SendPropertyChanged("isUpload");
					this.OnisUploadChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared non-null with a VARCHAR(50) size, yet the setter stores any string as given,
		/// including null or a longer one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scaleCode", Name="scaleCode", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string scaleCode
		{
			get
			{
				return this._scaleCode;
			}
			set
			{
				if ((this._scaleCode != value))
				{
					this.OnscaleCodeChanging(value);
					this.SendPropertyChanging();
					this._scaleCode = value;
					this.SendPropertyChanged("scaleCode");
					this.OnscaleCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Subscribers attached after a load see only later property sets, since loading fills
		/// fields without raising these.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Reading the delegate into a local first means a concurrent unsubscribe between the
			// null test and the call cannot produce a null invocation.
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A fresh PropertyChangedEventArgs is allocated on each raise so the property name
			// reaches listeners.
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks, one pair per column plus OnCreated. Without a body elsewhere in the
		/// partial class, calls to them do nothing and their arguments are not evaluated. Given a
		/// body, a Changing hook sees the incoming value while the field still holds the old one,
		/// and a Changed hook runs after both events.
		/// </summary>
		partial void OnCreated();
		partial void OnlocalIdChanging(string value);
		partial void OnlocalIdChanged();
		partial void OnidChanging(long value);
		partial void OnidChanged();
		partial void OnscaleNameChanging(string value);
		partial void OnscaleNameChanged();
		partial void OnipChanging(string value);
		partial void OnipChanged();
		partial void OntenantIdChanging(long value);
		partial void OntenantIdChanged();
		partial void OnbranchIdChanging(long value);
		partial void OnbranchIdChanged();
		partial void OnmodelTypeChanging(string value);
		partial void OnmodelTypeChanged();
		partial void OnrangeAllChanging(bool value);
		partial void OnrangeAllChanged();
		partial void OnrangeCategoryChanging(bool value);
		partial void OnrangeCategoryChanged();
		partial void OnrangeGoodsChanging(bool value);
		partial void OnrangeGoodsChanged();
		partial void OnrangeSupplierChanging(bool value);
		partial void OnrangeSupplierChanged();
		partial void OnuseStatusChanging(bool value);
		partial void OnuseStatusChanged();
		partial void OnoperatorTerminalChanging(int value);
		partial void OnoperatorTerminalChanged();
		partial void OnheartbeatStatusChanging(int value);
		partial void OnheartbeatStatusChanged();
		partial void OnsynchronousTimeChanging(System.DateTime value);
		partial void OnsynchronousTimeChanged();
		partial void OnmessageResultChanging(string value);
		partial void OnmessageResultChanged();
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
		partial void OnisUploadChanging(bool value);
		partial void OnisUploadChanged();
		partial void OnscaleCodeChanging(string value);
		partial void OnscaleCodeChanged();
		#endregion
	}
}
#pragma warning restore 1591
