/*
 * Maps one row of the main.Pos_Table table to a LINQ to SQL entity with fifteen columns, and
 * reports each real value change through INotifyPropertyChanging and INotifyPropertyChanged. Every
 * setter follows the same order: compare with the stored value, call the column's Changing hook,
 * raise PropertyChanging, write the field, raise PropertyChanged with the property name, then call
 * the Changed hook. The partial hooks let another part of this partial class check or react to
 * edits without editing these setters. Rows are identified by localid, while id is an ordinary
 * column.
 */
#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Diagnostics;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Table")]
	public partial class PosTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Created once and reused for every changing notification, so setters do not allocate an
		/// args object on each edit; handlers cannot tell from it which property is about to
		/// change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");
		
		private System.Nullable<int> _areaid;
		
		private string _code;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<int> _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _memo;
		
		private string _name;
		
		private System.Nullable<int> _num;
		
		private System.Nullable<int> _status;
		
		private System.Nullable<int> _tablestatus;
		
		private System.Nullable<int> _type;

    #region 可扩展性方法定义
		/// <summary>
		/// Partial methods with no implementing declaration are removed by the compiler together
		/// with their calls, so these hooks cost nothing unless another part of the class defines
		/// them.
		/// </summary>
		partial void OnCreated();
		
		/// <summary>
		/// Each column has a pair of hooks: the Changing one receives the incoming value before the
		/// field is written, and the Changed one runs after both notifications have been raised.
		/// </summary>
		partial void OnareaidChanged();
		
		partial void OnareaidChanging(System.Nullable<int> value);
		
		partial void OncodeChanged();
		
		partial void OncodeChanging(string value);
		
		partial void OncreateatChanged();
		
		partial void OncreateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OncreatebyChanged();
		
		partial void OncreatebyChanging(string value);
		
		partial void OnidChanged();
		
		partial void OnidChanging(System.Nullable<int> value);
		
		partial void OnisdeletedChanged();
		
		partial void OnisdeletedChanging(System.Nullable<bool> value);
		
		partial void OnlastupdateatChanged();
		
		partial void OnlastupdateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OnlastupdatebyChanged();
		
		partial void OnlastupdatebyChanging(string value);
		
		partial void OnlocalidChanged();
		
		partial void OnlocalidChanging(string value);
		
		partial void OnmemoChanged();
		
		partial void OnmemoChanging(string value);
		
		partial void OnnameChanged();
		
		partial void OnnameChanging(string value);
		
		partial void OnnumChanged();
		
		partial void OnnumChanging(System.Nullable<int> value);
		
		partial void OnstatusChanged();
		
		partial void OnstatusChanging(System.Nullable<int> value);
		
		partial void OntablestatusChanged();
		
		partial void OntablestatusChanging(System.Nullable<int> value);
		
		partial void OntypeChanged();
		
		partial void OntypeChanging(System.Nullable<int> value);
        #endregion

        public PosTable()
		{
			// Runs whatever OnCreated body another part of the class supplies; this constructor
			// sets no fields itself, so every column starts as null.
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.Never, used on every column here, means LINQ to SQL does not read values back
		/// after an insert or update, so database-generated values would not appear on this object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areaid", Name="area_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> areaid
		{
			get
			{
				return this._areaid;
			}
			set
			{
				// Nullable comparison is lifted: setting 5 over 5 or null over null does nothing,
				// while null to 0 counts as a change and fires both events and both hooks.
				if ((this._areaid != value))
				{
					// The hook runs before any notification, so it sees the old field value and
					// the proposed one side by side.
					this.OnareaidChanging(value);
					// The changing event must come before the write so that listeners such as a
					// DataContext change tracker can still observe the old value.
					this.SendPropertyChanging();
					this._areaid = value;
					// The string passed here must match the property name exactly, or bound
					// listeners will ignore the notification.
					this.SendPropertyChanged("areaid");
					this.OnareaidChanged();
				}
			}
		}
		
		/// <summary>
		/// The code column is declared as fixed-width CHAR(20), unlike the VARCHAR text columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				// String inequality compares by value and case, so assigning "A" over "a" counts
				// as a change, and assigning an equal string instance raises nothing.
				if ((this._code != value))
				{
					this.OncodeChanging(value);
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
					this.OncodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				if ((this._createat != value))
				{
					this.OncreateatChanging(value);
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
					this.OncreateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.OncreatebyChanging(value);
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
					this.OncreatebyChanged();
				}
			}
		}
		
		/// <summary>
		/// Not the primary key, so LINQ to SQL does not use it to identify tracked rows; it can be
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> id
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
		/// The TINYINT(1) column is surfaced as a nullable bool, giving three states: true, false
		/// and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="isdeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<bool> isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((this._isdeleted != value))
				{
					this.OnisdeletedChanging(value);
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
					this.OnisdeletedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
				if ((this._lastupdateat != value))
				{
					this.OnlastupdateatChanging(value);
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
					this.OnlastupdateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.OnlastupdatebyChanging(value);
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
					this.OnlastupdatebyChanged();
				}
			}
		}
		
		/// <summary>
		/// The only column marked IsPrimaryKey, so LINQ to SQL uses localid to identify and match
		/// tracked rows; it should be set before the object is attached and left unchanged after,
		/// since tracking depends on it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				if ((this._localid != value))
				{
					this.OnlocalidChanging(value);
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
					this.OnlocalidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.OnmemoChanging(value);
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
					this.OnmemoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_num", Name="num", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> num
		{
			get
			{
				return this._num;
			}
			set
			{
				if ((this._num != value))
				{
					this.OnnumChanging(value);
					this.SendPropertyChanging();
					this._num = value;
					this.SendPropertyChanged("num");
					this.OnnumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.OnstatusChanging(value);
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
					this.OnstatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored separately from status; both are plain nullable ints and this class places no
		/// limit on their values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablestatus", Name="table_status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> tablestatus
		{
			get
			{
				return this._tablestatus;
			}
			set
			{
				if ((this._tablestatus != value))
				{
					this.OntablestatusChanging(value);
					this.SendPropertyChanging();
					this._tablestatus = value;
					this.SendPropertyChanged("tablestatus");
					this.OntablestatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", Name="type", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> type
		{
			get
			{
				return this._type;
			}
			set
			{
				if ((this._type != value))
				{
					this.OntypeChanging(value);
					this.SendPropertyChanging();
					this._type = value;
					this.SendPropertyChanged("type");
					this.OntypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised before a field is overwritten, always with the shared args object.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field is overwritten, with the name of the changed property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add work around the notification; with no subscribers nothing
		/// happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this allocates a new args object per call so that it can
		/// carry the property name.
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
#pragma warning restore 1591
