/*
 * Maps rows of the main.Pos_Order_AlertPrint table to PosOrderAlertPrint objects for LINQ to SQL.
 * Each row pairs an orderCode and an alertType with a printAt time and the newValue and oldValue
 * strings. Each setter does nothing for an equal value; otherwise it raises PropertyChanging,
 * stores the value, and raises PropertyChanged with the property name, so a tracking DataContext
 * can keep the original values.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table {
	
	
	[Table(Name="main.Pos_Order_AlertPrint")]
	public class PosOrderAlertPrint : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// Shared by every instance, so PropertyChanging handlers cannot tell which property is
		/// about to change. PropertyChanged, raised below, names it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _orderCode;
		
		private int _alertType;
		
		private System.DateTime _printAt;
		
		private string _newValue;
		
		private string _oldValue;

		public PosOrderAlertPrint()
		{
		}
		
		/// <summary>
		/// id is the primary key and is generated by the database (IsDbGenerated), so inserts do
		/// not supply it. With AutoSync.Never, the generated value is not copied back into this
		/// object after the insert.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[Column(Storage="_orderCode", Name="orderCode", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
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
		/// alertType is a plain int, so an object that is never assigned one holds 0.
		/// </summary>
		[Column(Storage="_alertType", Name="alertType", DbType="integer", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int alertType
		{
			get
			{
				return this._alertType;
			}
			set
			{
				if ((this._alertType != value))
				{
					this.SendPropertyChanging();
					this._alertType = value;
					this.SendPropertyChanged("alertType");
				}
			}
		}
		
		/// <summary>
		/// printAt is a non-nullable DateTime, so an object whose printAt was never set carries
		/// DateTime.MinValue into an insert.
		/// </summary>
		[Column(Storage="_printAt", Name="printAt", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public System.DateTime printAt
		{
			get
			{
				return this._printAt;
			}
			set
			{
				// DateTime != compares ticks, so reassigning the same instant raises no events.
				if ((this._printAt != value))
				{
					this.SendPropertyChanging();
					this._printAt = value;
					this.SendPropertyChanged("printAt");
				}
			}
		}
		
		/// <summary>
		/// newValue and oldValue are nullable strings of up to 255 characters, stored side by side
		/// on the same row.
		/// </summary>
		[Column(Storage="_newValue", Name="newValue", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string newValue
		{
			get
			{
				return this._newValue;
			}
			set
			{
				if ((this._newValue != value))
				{
					this.SendPropertyChanging();
					this._newValue = value;
					this.SendPropertyChanged("newValue");
				}
			}
		}
		
		[Column(Storage="_oldValue", Name="oldValue", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string oldValue
		{
			get
			{
				return this._oldValue;
			}
			set
			{
				if ((this._oldValue != value))
				{
					this.SendPropertyChanging();
					this._oldValue = value;
					this.SendPropertyChanged("oldValue");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Uses the C# property name, which matches the column name for every property in this
		/// class.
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
