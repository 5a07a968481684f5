/*
 * Maps one row of the Pos_Order_WaitPeiSong table to an object that LINQ to SQL can track. Each
 * setter raises PropertyChanging, stores the value and then raises PropertyChanged, but only when
 * the new value differs from the stored one, so a DataContext can see which rows were touched.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Linq.Expressions;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.Pos_Order_WaitPeiSong")]
	public class PosOrderWaitPeiSong : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every PropertyChanging call on every object. Its empty name
		/// tells listeners only that something is about to change, not which property.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs _emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _localid;
		
		private string _id;
		
		private string _orderCode;
		
		private System.DateTime _createAt;
		
		public PosOrderWaitPeiSong()
		{
		}
		
		/// <summary>
		/// The database fills localid on insert, but AutoSync.Never stops LINQ to SQL from reading
		/// it back. After SubmitChanges a new object therefore keeps the value it held before, 0
		/// for a freshly constructed one.
		/// </summary>
		[Column(Storage="_localid", Name="localid", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int localid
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
		
		[Column(Storage="_id", Name="id", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string id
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
		
		[Column(Storage="_orderCode", Name="orderCode", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string orderCode
		{
			get
			{
				return this._orderCode;
			}
			set
			{
				if ((this._orderCode != value))
				{
					this.SendPropertyChanging();
					this._orderCode = value;
					this.SendPropertyChanged("orderCode");
				}
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks only, so assigning the same instant with a different
		/// Kind raises no events and keeps the old Kind.
		/// </summary>
		[Column(Storage="_createAt", Name="createAt", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
					this.SendPropertyChanging();
					this._createAt = value;
					this.SendPropertyChanged("createAt");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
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
