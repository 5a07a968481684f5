/*
 * Maps the main.PosRoutConfig table to an object for LINQ to SQL, keyed by the string localid and
 * carrying two VARCHAR(100) text columns. Each setter follows the same pattern as
 * PosPromotionGoods: it compares the values, raises PropertyChanging with a shared empty-name
 * argument, stores the value, and then raises PropertyChanged with the property name, so a
 * DataContext can track edits.
 */
#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.PosRoutConfig")]
	public class PosRoutConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _localid;
		
		private string _poshomeurl;
		
		private string _serverportname;
		
		public PosRoutConfig()
		{
		}
		
		/// <summary>
		/// This single string column is the whole primary key and is not generated by the database,
		/// so each row needs its localid before insert. The setter treats ids that differ only in
		/// case as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_poshomeurl", Name="pos_home_url", DbType="VARCHAR(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string poshomeurl
		{
			get
			{
				return this._poshomeurl;
			}
			set
			{
				if ((this._poshomeurl != value))
				{
					this.SendPropertyChanging();
					this._poshomeurl = value;
					this.SendPropertyChanged("poshomeurl");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serverportname", Name="server_port_name", DbType="VARCHAR(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string serverportname
		{
			get
			{
				return this._serverportname;
			}
			set
			{
				if ((this._serverportname != value))
				{
					this.SendPropertyChanging();
					this._serverportname = value;
					this.SendPropertyChanged("serverportname");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires with no property name and does nothing when no listener is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
