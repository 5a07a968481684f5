/*
 * Maps a row of the main.SpecGroup table to a LINQ to SQL entity with seven columns, keyed by
 * local_id. Each setter compares the new value with the stored one, and only on a difference
 * raises PropertyChanging, assigns, then raises PropertyChanged with the property's name. A
 * change-tracking DataContext therefore sees the old values before they are replaced. Columns name
 * their backing fields as Storage, so loading rows sets fields directly without events.
 */
namespace belbebex.pos.model.cashierdb.table {
#pragma warning disable 1591

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.SpecGroup")]
	public class SpecGroup : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Reused for every PropertyChanging event, with an empty property name, so handlers cannot
		/// learn from it which property is changing.
		/// </summary>
		private static readonly global::System.ComponentModel.PropertyChangingEventArgs _emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");
		
		private string _code;
		
		/// <summary>
		/// Nullable, so a row without a creation time reads as null rather than DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _createAt;
		
		private int _id;
		
		private bool _isDeleted;
		
		private string _localid;
		
		private string _name;
		
		/// <summary>
		/// Nullable sbyte: holds -128 to 127 or null.
		/// </summary>
		private System.Nullable<sbyte> _optionMode;
		
    public SpecGroup()
		{
		}
		
		/// <summary>
		/// code is required and at most 29 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="VARCHAR(29)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createAt", Name="createAt", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createAt
		{
			get
			{
				return this._createAt;
			}
			set
			{
				// Lifted != on nullable values: null to null raises nothing, and null to a date,
				// or a date to null, counts as a change.
				if ((this._createAt != value))
				{
					this.SendPropertyChanging();
					this._createAt = value;
					this.SendPropertyChanged("createAt");
				}
			}
		}
		
		/// <summary>
		/// id is marked not-null but is not the key. Identity comes from local_id alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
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
		/// The isDeleted column is stored as tinyint(1) and exposed as a required bool, false for a
		/// new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDeleted", Name="isDeleted", DbType="tinyint(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Primary key: must be non-null, unique and at most 36 characters. The property name is
		/// spelled localid, and that spelling is what PropertyChanged reports.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		/// <summary>
		/// name is required and allows up to 200 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="VARCHAR(200)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_optionMode", Name="optionMode", DbType="tinyint(11)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<sbyte> optionMode
		{
			get
			{
				return this._optionMode;
			}
			set
			{
				// Comparison is lifted as for createAt, so changing optionMode between null and 0
				// does raise both events.
				if ((this._optionMode != value))
				{
					this.SendPropertyChanging();
					this._optionMode = value;
					this.SendPropertyChanged("optionMode");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Reads the handler once and invokes it only if something is attached. It always runs
			// before the field is assigned.
			this.PropertyChanging?.Invoke(this, _emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// Sends the caller's property name, for example "optionMode" when that value goes from
			// 1 to 2.
			PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
}
#pragma warning restore 1591
