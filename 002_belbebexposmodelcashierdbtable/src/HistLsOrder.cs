/*
 * Maps rows of the main.HistLsOrder table to objects through LINQ to SQL attributes. It uses the
 * same change-notification pattern as HistLsDetail: each setter compares the values, raises
 * PropertyChanging, assigns the field, then raises PropertyChanged. The only primary key is the
 * string ID, which has no database generation, so the caller supplies it. Dates and other text
 * columns are plain strings whose sizes appear only in DbType.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table {
	/// <summary>
	/// There are no OrganID, POSID or StoreID key parts here; identity within a DataContext rests
	/// on ID alone.
	/// </summary>
	[Table(Name="main.HistLsOrder")]	
	public class HistLsOrder: INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region GeneratedCode
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
				PropertyChanging(this, _emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Because the arguments are shared and carry an empty name, PropertyChanging never says
		/// which property is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

		#endregion
	
		/// <summary>
		/// Every string field starts as null, and RNo and Total start as null.
		/// </summary>
		public HistLsOrder()
		{
		}
		
		/// <summary>
		/// LINQ to SQL writes these fields directly, as named by each column's Storage setting,
		/// when loading rows, so loaded values raise no events.
		/// </summary>
		private string _adr;
		private string _id;
		private string _lsID;
		private string _makeDate;
		private string _memo;
		private string _orderCustCode;
		private string _orderCuStName;
		private string _prodStatus;
		private System.Nullable<int> _rnO;
		private string _telphone;
		private System.Nullable<decimal> _total;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adr", Name="Adr", DbType="varchar(40)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Adr
		{
			get
			{
				return this._adr;
			}
			set
			{
				if ((this._adr != value))
				{
					this.SendPropertyChanging();
					this._adr = value;
					this.SendPropertyChanged("Adr");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false with no IsDbGenerated means a new instance holds null here until the
		/// caller assigns an ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="varchar (36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// Ordinal string comparison, so assigning the same ID text again raises neither
				// event.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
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
		
		/// <summary>
		/// A date kept as text of at most 19 characters. No parsing or format check happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_makeDate", Name="MakeDate", DbType="varchar(19)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string MakeDate
		{
			get
			{
				return this._makeDate;
			}
			set
			{
				if ((this._makeDate != value))
				{
					this.SendPropertyChanging();
					this._makeDate = value;
					this.SendPropertyChanged("MakeDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="Memo", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderCustCode", Name="OrderCustCode", DbType="varchar(10)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string OrderCustCode
		{
			get
			{
				return this._orderCustCode;
			}
			set
			{
				if ((this._orderCustCode != value))
				{
					this.SendPropertyChanging();
					this._orderCustCode = value;
					this.SendPropertyChanged("OrderCustCode");
				}
			}
		}
		
		/// <summary>
		/// OrderCUstName is the name that PropertyChanged reports and that queries must use. It
		/// matches the column Name, not the storage field _orderCuStName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderCuStName", Name="OrderCUstName", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string OrderCUstName
		{
			get
			{
				return this._orderCuStName;
			}
			set
			{
				if ((this._orderCuStName != value))
				{
					this.SendPropertyChanging();
					this._orderCuStName = value;
					this.SendPropertyChanged("OrderCUstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodStatus", Name="ProdStatus", DbType="char(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProdStatus
		{
			get
			{
				return this._prodStatus;
			}
			set
			{
				if ((this._prodStatus != value))
				{
					this.SendPropertyChanging();
					this._prodStatus = value;
					this.SendPropertyChanged("ProdStatus");
				}
			}
		}
		
		/// <summary>
		/// RNo is backed by _rnO. A NULL in the database reads back as null, not 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rnO", Name="RNo", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> RNo
		{
			get
			{
				return this._rnO;
			}
			set
			{
				// A change from null to 3 raises both events, while 3 to 3 raises neither.
				if ((this._rnO != value))
				{
					this.SendPropertyChanging();
					this._rnO = value;
					this.SendPropertyChanged("RNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telphone", Name="Telphone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Telphone
		{
			get
			{
				return this._telphone;
			}
			set
			{
				if ((this._telphone != value))
				{
					this.SendPropertyChanging();
					this._telphone = value;
					this.SendPropertyChanged("Telphone");
				}
			}
		}
		
		/// <summary>
		/// A money column held as decimal?, so NULL stays distinct from 0 and changing 0 to null
		/// raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", Name="Total", DbType="money", AutoSync=AutoSync.Never)]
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
	}
}
