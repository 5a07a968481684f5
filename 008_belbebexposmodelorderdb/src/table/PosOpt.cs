/*
 * Maps one row of the PosOpt table, keyed by the pair Ftype and OptName, to an object that reports
 * its own changes. Every setter does nothing when the new value equals the stored one. Otherwise
 * it raises PropertyChanging, stores the value and then raises PropertyChanged with the property's
 * name, so a listener on these events can tell which rows were modified.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Linq.SqlClient;
using System.Diagnostics;

namespace belbebex.pos.model.orderdb.table
{
	/// <summary>
	/// The main prefix is SQLite's schema name for the primary database file.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.PosOpt")]
	public class PosOpt : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private string _ftype;
		private string _optName;
		private string _optValue;
		private int _updatestate;

		public PosOpt()
		{
		}
		/// <summary>
		/// Ftype and OptName are both marked IsPrimaryKey, so a row is identified by the pair and
		/// neither may be null; Ftype is a single character and OptName is at most 20.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ftype", Name="Ftype", DbType="char(1)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Ftype
		{
			get
			{
				return this._ftype;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance raises no events, while null and the empty string count as different.
				if ((this._ftype != value))
				{
					this.SendPropertyChanging();
					this._ftype = value;
					this.SendPropertyChanged("Ftype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_optName", Name="OptName", DbType="varchar(20)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string OptName
		{
			get
			{
				return this._optName;
			}
			set
			{
				if ((this._optName != value))
				{
					this.SendPropertyChanging();
					this._optName = value;
					this.SendPropertyChanged("OptName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_optValue", Name="OptValue", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string OptValue
		{
			get
			{
				return this._optValue;
			}
			set
			{
				if ((this._optValue != value))
				{
					this.SendPropertyChanging();
					this._optValue = value;
					this.SendPropertyChanged("OptValue");
				}
			}
		}
		/// <summary>
		/// The name sent to PropertyChanged is the property name updatestate, not the column name
		/// update_state, so listeners must match on the C# name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatestate", Name="update_state", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int updatestate
		{
			get
			{
				return this._updatestate;
			}
			set
			{
				if ((this._updatestate != value))
				{
					this.SendPropertyChanging();
					this._updatestate = value;
					this.SendPropertyChanged("updatestate");
				}
			}
		}
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// listeners learn only that something on this row is about to change, not which property.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// The delegate is copied to a local first so a handler removed on another thread
			// between the null check and the call cannot turn the call into a null invocation.
			PropertyChangingEventHandler handler = this.PropertyChanging;

			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;

			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
