/*
 * Maps rows of main.PosProdAlloc to LINQ to SQL objects holding three nullable int columns. Each
 * setter raises PropertyChanging before it writes and PropertyChanged after it, and only when the
 * value actually differs. This lets a tracking DataContext capture the old state first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.PosProdAlloc")]
	public class PosProdAlloc: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance is reused by every setter, so the changing notice never names
		/// the property.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		#region Attributes
		
		/// <summary>
		/// OrderNo is not part of the key, so it can be updated on an existing row.
		/// </summary>
		private System.Nullable<int> _orderNo;
		
		private System.Nullable<int> _posID;
		
		private System.Nullable<int> _prodID;

        public PosProdAlloc()
        {
        }

        #endregion

        #region All column defination
        [Column(Storage="_orderNo", Name="OrderNo", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> OrderNo
		{
			get
			{
				return this._orderNo;
			}
			set
			{
				// Nullable comparison counts null and 0 as different, so setting OrderNo from null
				// to 0 raises both events. Setting 5 to 5 raises neither.
				if ((this._orderNo != value))
				{
					this.SendPropertyChanging();
					this._orderNo = value;
					this.SendPropertyChanged("OrderNo");
				}
			}
		}
		
		/// <summary>
		/// PosID and ProdID together form a composite key, and both are supplied by the caller on
		/// insert; with AutoSync.Never no values are read back into this object.
		/// </summary>
		[Column(Storage="_posID", Name="PosID", DbType="INT", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> PosID
		{
			get
			{
				return this._posID;
			}
			set
			{
				if ((this._posID != value))
				{
					this.SendPropertyChanging();
					this._posID = value;
					this.SendPropertyChanged("PosID");
				}
			}
		}
		
		/// <summary>
		/// ProdID forms the key together with PosID, so both must be set before an insert.
		/// </summary>
		[Column(Storage="_prodID", Name="ProdID", DbType="INT", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ProdID
		{
			get
			{
				return this._prodID;
			}
			set
			{
				if ((this._prodID != value))
				{
					this.SendPropertyChanging();
					this._prodID = value;
					this.SendPropertyChanged("ProdID");
				}
			}
		}
		#endregion
		
		#region Change-Notification Events
		
		/// <summary>
		/// When nothing has subscribed, the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, PosProdAlloc._emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object carries the given property name to subscribers.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
