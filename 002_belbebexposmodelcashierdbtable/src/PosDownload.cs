/*
 * Maps each row of main.Pos_Download to a PosDownload object for LINQ to SQL. Each row pairs a
 * table name string with a sync time string under a database-generated integer key. Setters raise
 * PropertyChanging before storing and PropertyChanged after, with partial hooks around both, so a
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Download")]
	public partial class PosDownload : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This cached args object with an empty property name is reused for every PropertyChanging
		/// call.
		/// </summary>
		private static readonly System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");

		private int _id;
		
		/// <summary>
		/// The sync time is a string, not a DateTime, so it is stored and compared as text.
		/// Ordering two values only matches time order if their text format sorts that way.
		/// </summary>
		private string _synctime;
		
		private string _tablename;

        #region 可扩展方法
		partial void OnCreated();
		
		partial void OnidChanged();
		
		partial void OnidChanging(int value);
		
		partial void OnsynctimeChanged();
		
		partial void OnsynctimeChanging(string value);
		
		partial void OntablenameChanged();
		
		partial void OntablenameChanging(string value);
        #endregion

		/// <summary>
		/// Only OnCreated runs here, so the key starts at 0 and both strings start as null despite
		/// their columns being mapped non-null.
		/// </summary>
		public PosDownload()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_synctime", Name="synctime", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string synctime
		{
			get
			{
				return this._synctime;
			}
			set
			{
				// String != compares content, so reassigning identical text raises no events and
				// leaves the row unmodified.
				if ((this._synctime != value))
				{
					this.OnsynctimeChanging(value);
					this.SendPropertyChanging();
					this._synctime = value;
					this.SendPropertyChanged("synctime");
					this.OnsynctimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablename", Name="tablename", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tablename
		{
			get
			{
				return this._tablename;
			}
			set
			{
				if ((this._tablename != value))
				{
					this.OntablenameChanging(value);
					this.SendPropertyChanging();
					this._tablename = value;
					this.SendPropertyChanged("tablename");
					this.OntablenameChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The method does nothing without subscribers and can be overridden by derived classes.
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
