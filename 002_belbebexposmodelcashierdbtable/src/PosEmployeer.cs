/*
 * Maps the main.Pos_Employee_r table to a LINQ to SQL entity with three columns, employee_id,
 * pos_authority and local_id, which is the string primary key. Its setters follow the same
 * sequence as PosEmployee: skip equal values, call the Changing hook and raise PropertyChanging,
 * then store the field, raise PropertyChanged with the property name and call the Changed hook.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Employee_r")]
	public partial class PosEmployeer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args reused for every PropertyChanging event, so listeners learn only
		/// that some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Plain int that is 0 on a new instance; no association attribute links it to another
        /// table, so any link to another row rests on matching values alone.
        /// </summary>
        private int _employeeid;
		
		private string _localid;
		
		private string _posauthority;
		
		public PosEmployeer()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeid", Name="employee_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int employeeid
		{
			get
			{
				return this._employeeid;
			}
			set
			{
				if ((this._employeeid != value))
				{
					this.onemployeeidChanging(value);
					this.SendPropertyChanging();
					this._employeeid = value;
					this.SendPropertyChanged("employeeid");
					this.onemployeeidChanged();
				}
			}
		}
		
		/// <summary>
		/// Primary key for this table; as with PosEmployee.localid, it must be set before LINQ to
		/// SQL starts tracking the instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.onlocalidChanging(value);
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
					this.onlocalidChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared as a non-null VARCHAR(10), yet the setter neither limits the length nor rejects
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posauthority", Name="pos_authority", DbType="VARCHAR(10)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string posauthority
		{
			get
			{
				return this._posauthority;
			}
			set
			{
				if ((this._posauthority != value))
				{
					this.onposauthorityChanging(value);
					this.SendPropertyChanging();
					this._posauthority = value;
					this.SendPropertyChanged("posauthority");
					this.onposauthorityChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        #region Partial Methods
        partial void OnCreated();

        partial void onemployeeidChanging(int value);
		
		partial void onlocalidChanging(string value);
		
		partial void onposauthorityChanging(string value);

        partial void onemployeeidChanged();

        partial void onlocalidChanged();

        partial void onposauthorityChanged();
        #endregion
		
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
