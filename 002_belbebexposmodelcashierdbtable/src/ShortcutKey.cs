/*
 * Maps a row of the main.Shortcut_Key table, a key code, name and value, to a LINQ to SQL entity
 * whose setters raise PropertyChanging before and PropertyChanged after each real change. LINQ to
 * SQL fills the fields directly when loading, so only assignments made by code are tracked.
 */
namespace belbebex.pos.model.cashierdb.table {
#pragma warning disable 1591

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Shortcut_Key")]
	public class ShortcutKey : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Shared, read-only argument with an empty property name, reused for every
		/// PropertyChanging event raised by any ShortcutKey.
		/// </summary>
		private static readonly global::System.ComponentModel.PropertyChangingEventArgs _emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");
		
		private string _keycode;
		
		private string _keyname;
		
		private string _keyvalue;
		
    public ShortcutKey()
		{
		}
		
		/// <summary>
		/// key_code is the primary key: required, at most 30 characters, and never re-read from the
		/// database after a write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keycode", Name="key_code", DbType="VARCHAR(30)", IsPrimaryKey=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string keycode
		{
			get
			{
				return this._keycode;
			}
			set
			{
				if ((this._keycode != value))
				{
					this.SendPropertyChanging();
					this._keycode = value;
					this.SendPropertyChanged("keycode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyname", Name="key_name", DbType="VARCHAR(30)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string keyname
		{
			get
			{
				return this._keyname;
			}
			set
			{
				if ((this._keyname != value))
				{
					this.SendPropertyChanging();
					this._keyname = value;
					this.SendPropertyChanged("keyname");
				}
			}
		}
		
		/// <summary>
		/// key_value is shorter than the other two columns, at most 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyvalue", Name="key_value", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string keyvalue
		{
			get
			{
				return this._keyvalue;
			}
			set
			{
				if ((this._keyvalue != value))
				{
					this.SendPropertyChanging();
					this._keyvalue = value;
					this.SendPropertyChanged("keyvalue");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// The null-conditional call reads the event once and does nothing when no handler is
			// attached.
			this.PropertyChanging?.Invoke(this, _emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// Creates a new argument per call carrying the changed property's name, such as
			// "keyname".
			PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
}
#pragma warning restore 1591
