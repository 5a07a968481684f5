/*
 * Maps rows of the main.HistLsDetail table to objects through LINQ to SQL attributes, so a
 * DataContext can query, insert and update them. Each column has a private backing field named by
 * its Storage setting, and LINQ to SQL reads and writes that field directly when loading rows,
 * bypassing the setters. Code that assigns a public property goes through the setter instead. The
 * setter raises PropertyChanging before the assignment and PropertyChanged after it, and does so
 * only when the new value differs from the stored one. Those events are how the DataContext change
 * tracker learns which entities to include in the next update.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table {
	/// <summary>
	/// Four members carry IsPrimaryKey: ID, OrganID, POSID and StoreID. An instance's identity
	/// within a DataContext is the combination of all four, and updates and deletes locate the row
	/// by that combination.
	/// </summary>
	[Table(Name="main.HistLsDetail")]	
	public class HistLsDetail: INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region GeneratedCode
		/// <summary>
		/// Raised by every setter just before its field changes. The LINQ to SQL change tracker
		/// subscribes to this event to snapshot an entity's original values, so a change made
		/// without raising it goes unnoticed.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Passes the shared _emptyChangingEventArgs, so listeners learn that the object is about
		/// to change but not which property; the name arrives only with the later PropertyChanged.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
				PropertyChanging(this, _emptyChangingEventArgs);
		}

		/// <summary>
		/// Creates new event args on each call. The name passed is the literal written in each
		/// setter, which equals the C# property name, for example "Amount".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// One instance with an empty property name is reused by every PropertyChanging call on
		/// every HistLsDetail, which avoids an allocation per change. Static initialization
		/// guarantees it exists before any instance setter runs, even though it is declared after
		/// the methods.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

		#endregion
	
		/// <summary>
		/// Leaves every field at its default: nullable columns and strings are null, and the int
		/// key parts OrganID, POSID and StoreID are 0.
		/// </summary>
		public HistLsDetail()
		{
		}
		
		/// <summary>
		/// Backing fields named by each column's Storage setting. Because LINQ to SQL fills them
		/// directly when materializing rows, loading an entity raises no change events.
		/// </summary>
		private System.Nullable<decimal> _amount;
		private string _barCode;
		private System.Nullable<int> _clerkID;
		private System.Nullable<int> _clsID;
		private System.Nullable<int> _colorID;
		private string _dscFlag;
		private System.Nullable<decimal> _dscTotal;
		private System.Nullable<decimal> _handDscTotal;
		private System.Nullable<int> _handUserID;
		private string _id;
		private global::System.String _isUpSend;
		private string _lsID;
		private System.Nullable<decimal> _mljTotal;
		private int _organID;
		private int _posid;
		private System.Nullable<decimal> _price;
		private System.Nullable<int> _prodID;
		private System.Nullable<int> _sizeID;
		private int _storeID;
		private System.Nullable<decimal> _total;
		private string _tradeFlag;
		private System.Nullable<decimal> _tranDscTotal;
		private string _uploadTime;
		
		/// <summary>
		/// A Money column is mapped to decimal?, so a database NULL becomes null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="Amount", DbType="Money", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				// Uses the lifted decimal? comparison. Null against null counts as equal and
				// raises nothing, and null against 5 raises both events. 1.0 against 1.00 is also
				// equal as decimals, so the field keeps 1.0 and no events fire.
				if ((this._amount != value))
				{
					// This call must come before the assignment so that a snapshot taken by a
					// handler still sees the old value.
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barCode", Name="BarCode", DbType="VARChar(18)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string BarCode
		{
			get
			{
				return this._barCode;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string from another
				// instance raises nothing. Null and the empty string count as different values.
				if ((this._barCode != value))
				{
					this.SendPropertyChanging();
					this._barCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clerkID", Name="ClerkID", DbType="Int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ClerkID
		{
			get
			{
				return this._clerkID;
			}
			set
			{
				if ((this._clerkID != value))
				{
					this.SendPropertyChanging();
					this._clerkID = value;
					this.SendPropertyChanged("ClerkID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clsID", Name="ClsID", DbType="Int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ClsID
		{
			get
			{
				return this._clsID;
			}
			set
			{
				if ((this._clsID != value))
				{
					this.SendPropertyChanging();
					this._clsID = value;
					this.SendPropertyChanged("ClsID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_colorID", Name="ColorID", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ColorID
		{
			get
			{
				return this._colorID;
			}
			set
			{
				if ((this._colorID != value))
				{
					this.SendPropertyChanging();
					this._colorID = value;
					this.SendPropertyChanged("ColorID");
				}
			}
		}
		
		/// <summary>
		/// A single-character column held as a string. Nothing in the setter limits the length of
		/// the value assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscFlag", Name="DscFlag", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string DscFlag
		{
			get
			{
				return this._dscFlag;
			}
			set
			{
				if ((this._dscFlag != value))
				{
					this.SendPropertyChanging();
					this._dscFlag = value;
					this.SendPropertyChanged("DscFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscTotal", Name="DscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> DscTotal
		{
			get
			{
				return this._dscTotal;
			}
			set
			{
				if ((this._dscTotal != value))
				{
					this.SendPropertyChanging();
					this._dscTotal = value;
					this.SendPropertyChanged("DscTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_handDscTotal", Name="HandDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> HandDscTotal
		{
			get
			{
				return this._handDscTotal;
			}
			set
			{
				if ((this._handDscTotal != value))
				{
					this.SendPropertyChanging();
					this._handDscTotal = value;
					this.SendPropertyChanged("HandDscTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_handUserID", Name="HandUserID", DbType="Int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> HandUserID
		{
			get
			{
				return this._handUserID;
			}
			set
			{
				if ((this._handUserID != value))
				{
					this.SendPropertyChanging();
					this._handUserID = value;
					this.SendPropertyChanged("HandUserID");
				}
			}
		}
		
		/// <summary>
		/// This string key part has CanBeNull=false, yet it holds null on a new instance until
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string ID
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
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUpSend", Name="IsUpSend", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public global::System.String IsUpSend
		{
			get
			{
				return this._isUpSend;
			}
			set
			{
				if ((this._isUpSend != value))
				{
					this.SendPropertyChanging();
					this._isUpSend = value;
					this.SendPropertyChanged("IsUpSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lsID", Name="LsID", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string LsID
		{
			get
			{
				return this._lsID;
			}
			set
			{
				if ((this._lsID != value))
				{
					this.SendPropertyChanging();
					this._lsID = value;
					this.SendPropertyChanged("LsID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mljTotal", Name="MljTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> MljTotal
		{
			get
			{
				return this._mljTotal;
			}
			set
			{
				if ((this._mljTotal != value))
				{
					this.SendPropertyChanging();
					this._mljTotal = value;
					this.SendPropertyChanged("MljTotal");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated=true makes LINQ to SQL leave this member out of INSERT statements. Because
		/// AutoSync=Never, the generated value is not read back, so after SubmitChanges the
		/// property still holds the value it had before.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organID", Name="OrganID", DbType="Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int OrganID
		{
			get
			{
				return this._organID;
			}
			set
			{
				if ((this._organID != value))
				{
					this.SendPropertyChanging();
					this._organID = value;
					this.SendPropertyChanged("OrganID");
				}
			}
		}
		
		/// <summary>
		/// POSID uses the same key and generation settings as OrganID, so it has the same insert
		/// and read-back behaviour.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posid", Name="POSID", DbType="Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int POSID
		{
			get
			{
				return this._posid;
			}
			set
			{
				if ((this._posid != value))
				{
					this.SendPropertyChanging();
					this._posid = value;
					this.SendPropertyChanged("POSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", Name="Price", DbType="Money", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._price;
			}
			set
			{
				if ((this._price != value))
				{
					this.SendPropertyChanging();
					this._price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodID", Name="ProdID", DbType="Int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sizeID", Name="SizeID", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> SizeID
		{
			get
			{
				return this._sizeID;
			}
			set
			{
				if ((this._sizeID != value))
				{
					this.SendPropertyChanging();
					this._sizeID = value;
					this.SendPropertyChanged("SizeID");
				}
			}
		}
		
		/// <summary>
		/// StoreID uses the same key and generation settings as OrganID, so it also keeps its
		/// pre-insert value after SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storeID", Name="StoreID", DbType="Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int StoreID
		{
			get
			{
				return this._storeID;
			}
			set
			{
				if ((this._storeID != value))
				{
					this.SendPropertyChanging();
					this._storeID = value;
					this.SendPropertyChanged("StoreID");
				}
			}
		}
		
		/// <summary>
		/// Total, like the other Money members, uses decimal?, so null and 0 are different values
		/// and changing one to the other raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", Name="Total", DbType="Money", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("Total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradeFlag", Name="TradeFlag", DbType="Char（1）null", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string TradeFlag
		{
			get
			{
				return this._tradeFlag;
			}
			set
			{
				if ((this._tradeFlag != value))
				{
					this.SendPropertyChanging();
					this._tradeFlag = value;
					this.SendPropertyChanged("TradeFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tranDscTotal", Name="TranDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> TranDscTotal
		{
			get
			{
				return this._tranDscTotal;
			}
			set
			{
				if ((this._tranDscTotal != value))
				{
					this.SendPropertyChanging();
					this._tranDscTotal = value;
					this.SendPropertyChanged("TranDscTotal");
				}
			}
		}
		
		/// <summary>
		/// A time value kept as text of at most 19 characters. No parsing or format check happens
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uploadTime", Name="UploadTime", DbType="VARCHAR(19)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string UploadTime
		{
			get
			{
				return this._uploadTime;
			}
			set
			{
				if ((this._uploadTime != value))
				{
					this.SendPropertyChanging();
					this._uploadTime = value;
					this.SendPropertyChanged("UploadTime");
				}
			}
		}
	}
}
