/*
 * Maps one row of the main.Pos_Table_Order table to an object that LINQ to SQL can load, track and
 * write back. Each property setter compares the new value with its private field and, only when
 * they differ, raises PropertyChanging, stores the value and then raises PropertyChanged. A
 * DataContext that tracks the object uses the first event to copy the original values, and
 * bindings use the second to refresh. Every Column names a Storage field, so rows loaded from the
 * database fill the fields directly and raise no events.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.Pos_Table_Order")]
	public class PosTableOrder : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		
		/// <summary>
		/// One shared argument object with an empty property name is passed on every
		/// PropertyChanging event, which avoids an allocation per change. Listeners therefore learn
		/// that the object is about to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;

        private int _tableId;

        private string _tableCode;

        private int _eatPeople;

        private string _orderId;

        private string _orderCode;

        private decimal _amount;

        private decimal _totalAmount;

        private string _createAt;

        private string _tableOpenAt;

        private string _version;

        private int _orderStatus;

        private long _vipid;

    public PosTableOrder()
		{
		}
		
		/// <summary>
		/// The database assigns the key on insert, so the value held here is not sent in the
		/// INSERT. With AutoSync.Never the generated number is not copied back into _id after
		/// SubmitChanges.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// When the value is unchanged, the guard skips both events and the store, so
				// assigning the same id again does not mark the entity as modified.
				if ((this._id != value))
				{
					// PropertyChanging fires before the assignment so that the tracker can still
					// copy the old value. Raising it after the store would lose the original value
					// needed for the update.
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[Column(Storage="_tableId", Name="tableId", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int tableId
		{
			get
			{
				return this._tableId;
			}
			set
			{
				if ((this._tableId != value))
				{
					this.SendPropertyChanging();
					this._tableId = value;
					this.SendPropertyChanged("tableId");
				}
			}
		}
		
		[Column(Storage="_tableCode", Name="tableCode", DbType="VARCHAR (50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tableCode
		{
			get
			{
				return this._tableCode;
			}
			set
			{
				// String != compares contents, so an equal but separate string raises nothing. A
				// change between null and an empty string does count as a change.
				if ((this._tableCode != value))
				{
					this.SendPropertyChanging();
					this._tableCode = value;
					this.SendPropertyChanged("tableCode");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false declares eatPeople as a non-null column to the mapping. The setter
		/// itself accepts any int, including zero or negative numbers.
		/// </summary>
		[Column(Storage="_eatPeople", Name="eatPeople", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int eatPeople
		{
			get
			{
				return this._eatPeople;
			}
			set
			{
				if ((this._eatPeople != value))
				{
					this.SendPropertyChanging();
					this._eatPeople = value;
					this.SendPropertyChanged("eatPeople");
				}
			}
		}
		
		[Column(Storage="_orderId", Name="orderId", DbType="VARCHAR (50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string orderId
		{
			get
			{
				return this._orderId;
			}
			set
			{
				if ((this._orderId != value))
				{
					this.SendPropertyChanging();
					this._orderId = value;
					this.SendPropertyChanged("orderId");
				}
			}
		}
		
		[Column(Storage="_orderCode", Name="orderCode", DbType="VARCHAR (50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// amount and totalAmount are separate columns. Nothing in this class computes one from the
		/// other or checks that they agree.
		/// </summary>
		[Column(Storage="_amount", Name="amount", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				// Decimal != compares numeric value, not scale. For example, setting 10.50m when
				// 10.5m is held counts as equal, so no event fires and the field keeps 10.5m.
				if ((this._amount != value))
				{
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}
		
		[Column(Storage="_totalAmount", Name="totalAmount", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal totalAmount
		{
			get
			{
				return this._totalAmount;
			}
			set
			{
				if ((this._totalAmount != value))
				{
					this.SendPropertyChanging();
					this._totalAmount = value;
					this.SendPropertyChanged("totalAmount");
				}
			}
		}
		
		/// <summary>
		/// The time is kept as text. This class neither parses nor formats it, and the setter does
		/// not enforce the 50-character column size.
		/// </summary>
		[Column(Storage="_createAt", Name="createAt", DbType="VARCHAR (50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string createAt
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
		[Column(Storage = "_tableOpenAt", Name = "tableOpenAt", DbType = "VARCHAR (50)", AutoSync = AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tableOpenAt
		{
			get
			{
				return this._tableOpenAt;
			}
			set
			{
				if ((this._tableOpenAt != value))
				{
					this.SendPropertyChanging();
					this._tableOpenAt = value;
					this.SendPropertyChanged("tableOpenAt");
				}
			}
		}
		
		[Column(Storage="_version", Name="version", DbType="VARCHAR (50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string version
		{
			get
			{
				return this._version;
			}
			set
			{
				if ((this._version != value))
				{
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
				}
			}
		}
		
		[Column(Storage="_orderStatus", Name="orderStatus", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int orderStatus
		{
			get
			{
				return this._orderStatus;
			}
			set
			{
				if ((this._orderStatus != value))
				{
					this.SendPropertyChanging();
					this._orderStatus = value;
					this.SendPropertyChanged("orderStatus");
				}
			}
		}
		
		/// <summary>
		/// The column type is integer while the property is long. The field name _vipid differs in
		/// case from vipId, and only the Storage string links them.
		/// </summary>
		[Column(Storage="_vipid", Name="vipId", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public long vipId
		{
			get
			{
				return this._vipid;
			}
			set
			{
				if ((this._vipid != value))
				{
					this.SendPropertyChanging();
					this._vipid = value;
					this.SendPropertyChanged("vipId");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// It is virtual so that a subclass can change how notification is raised. It does nothing
		/// when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new argument object carries the name. That name must equal
		/// the public property name, for example vipId rather than _vipid, for bindings to match
		/// it.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
