/*
 * Maps one row of main.Pos_Config to an object for LINQ to SQL, with a backing field and a mapped
 * property per column. Every setter skips unchanged values; otherwise it runs a Changing hook,
 * raises PropertyChanging, writes the field, raises PropertyChanged with the property name, and
 * runs a Changed hook. The string local_id is the primary key, while id is an ordinary required
 * integer that the database does not generate. Warning 1591 is disabled for the class and restored
 * after it.
 */
#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using global::System;
	using global::System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using global::System.Data;
	using global::System.Collections.Generic;
	using global::System.Reflection;
	using global::System.Linq;
	using global::System.Linq.Expressions;
	using global::System.ComponentModel;
	using global::System.Diagnostics;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Config")]
	public partial class PosConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Extensibility Method Definitions
		/// <summary>
		/// These bodiless partial hooks compile away unless another part of this partial class
		/// implements them. Each Changing hook sees the new value before the field is written.
		/// </summary>
		partial void OnCreated();
		partial void OnconfigChanged();
		partial void OnconfigChanging(string value);
		partial void OncreateatChanged();
		partial void OncreateatChanging(System.Nullable<System.DateTime> value);
		partial void OncreatebyChanged();
		partial void OncreatebyChanging(string value);
		partial void OnidChanged();
		partial void OnidChanging(int value);
		partial void OnisdeletedChanged();
		partial void OnisdeletedChanging(System.Nullable<bool> value);
		partial void OnisdirtyChanged();
		partial void OnisdirtyChanging(System.Nullable<bool> value);
		partial void OnlastupdateatChanged();
		partial void OnlastupdateatChanging(System.Nullable<System.DateTime> value);
		partial void OnlastupdatebyChanged();
		partial void OnlastupdatebyChanging(string value);
		partial void OnlocalidChanged();
		partial void OnlocalidChanging(string value);
		partial void OnpackagenameChanged();
		partial void OnpackagenameChanging(string value);
		partial void OnposconfgversionChanged();
		partial void OnposconfgversionChanging(string value);
		#endregion
		
		/// <summary>
		/// One shared argument instance for every PropertyChanging event in this class. It names no
		/// particular property.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _config;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private int _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isdirty;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _packagename;
		
		private string _posconfgversion;
		
		/// <summary>
		/// The constructor sets no columns. Strings and nullable fields start null and id starts at
		/// 0 until OnCreated, the caller, or a loaded row sets them.
		/// </summary>
		public PosConfig()
		{
			OnCreated();
		}
		
        /// <summary>
        /// The TEXT column holds the whole config value as one string. This class does not parse or
        /// validate it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_config", Name = "config", DbType = "TEXT", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string config
		{
			get
			{
				return this._config;
			}
			set
			{
				if ((this._config != value))
				{
					this.OnconfigChanging(value);
					this.SendPropertyChanging();
					this._config = value;
					this.SendPropertyChanged("config");
					this.OnconfigChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createat", Name = "create_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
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
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createby", Name = "create_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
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
		/// Here id is neither a key nor database-generated, so whatever the caller sets, including
		/// the default 0, is written as the column value on insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
        /// <summary>
        /// A TINYINT(1) column surfaced as a nullable bool. Null means no value was stored, and the
        /// setter treats moving from null to false as a change that raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isdeleted", Name = "is_deleted", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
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
		
        /// <summary>
        /// This column has the same nullable-bool behaviour as isdeleted. The setter does not set
        /// or clear it automatically when other properties change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isdirty", Name = "is_dirty", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<bool> isdirty
		{
			get
			{
				return this._isdirty;
			}
			set
			{
				if ((this._isdirty != value))
				{
					this.OnisdirtyChanging(value);
					this.SendPropertyChanging();
					this._isdirty = value;
					this.SendPropertyChanged("isdirty");
					this.OnisdirtyChanged();
				}
			}
		}
		
        /// <summary>
        /// This field is not updated automatically when other columns change. It changes only when
        /// assigned or loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lastupdateat", Name = "last_update_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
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
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lastupdateby", Name = "last_update_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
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
        /// local_id is the only primary key, so LINQ to SQL identifies rows of this table by it.
        /// The field starts null, so it must be assigned before the object is inserted, since
        /// CanBeNull=false forbids null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_localid", Name = "local_id", DbType = "VARCHAR(36)", AutoSync = AutoSync.Never, CanBeNull=false, IsPrimaryKey = true)]
        [DebuggerNonUserCode()]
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
		
        /// <summary>
        /// VARCHAR(20) is declared in the mapping only. The setter accepts strings of any length
        /// and leaves that limit to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_packagename", Name = "package_name", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string packagename
		{
			get
			{
				return this._packagename;
			}
			set
			{
				if ((this._packagename != value))
				{
					this.OnpackagenameChanging(value);
					this.SendPropertyChanging();
					this._packagename = value;
					this.SendPropertyChanged("packagename");
					this.OnpackagenameChanged();
				}
			}
		}
		
        /// <summary>
        /// The property name follows the column pos_confg_version as written. The setter applies
        /// the same VARCHAR(20) mapping and unchecked length as packagename.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_posconfgversion", Name = "pos_confg_version", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string posconfgversion
		{
			get
			{
				return this._posconfgversion;
			}
			set
			{
				if ((this._posconfgversion != value))
				{
					this.OnposconfgversionChanging(value);
					this.SendPropertyChanging();
					this._posconfgversion = value;
					this.SendPropertyChanged("posconfgversion");
					this.OnposconfgversionChanged();
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging only when there are subscribers, passing the shared argument
		/// object, so no allocation happens per change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates a new argument object per change carrying the C# property name, such as
		/// "lastupdateat" rather than last_update_at.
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
