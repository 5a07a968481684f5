/*
 * Maps rows of main.HistOtherLs onto a LINQ to SQL entity with text columns (LsNo, TradeFlag,
 * IsUpSend, sDateTime, UploadTime), an optional Total and an optional CashierID. Its key is
 * composite, made of the string ID plus the OrganID, POSID and StoreID integers. Two rows may
 * therefore share an ID as long as any of those integers differ. All eleven setters follow one
 * pattern: an equal value is ignored; otherwise PropertyChanging is raised, the field is written,
 * and PropertyChanged is raised.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name=@"main.HistOtherLs")]
	public class HistOtherLs : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Nullable<int> _cashierID;

		private string _id;

		private string _isUpSend;

		private string _lsNo;

		private int _organID;

		private int _posid;

		private string _sDateTime;

		private int _storeID;

		private System.Nullable<decimal> _total;

		private string _tradeFlag;

		private string _uploadTime;

		public HistOtherLs()
		{
		}

		/// <summary>
		/// This value is nullable, so a row may have no cashier. Assigning null over null counts as
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_cashierID", Name=@"CashierID", DbType=@"INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> CashierID {
			get {
				return this._cashierID;
			}
			set {
				if ((this._cashierID != value)) {
					this.SendPropertyChanging();
					this._cashierID = value;
					this.SendPropertyChanged("CashierID");
				}
			}
		}

		/// <summary>
		/// First of four key members; the DataContext treats the combination of ID, OrganID, POSID
		/// and StoreID as the row's identity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_id", Name=@"ID", DbType=@"varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ID {
			get {
				return this._id;
			}
			set {
				if ((this._id != value)) {
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// This flag is a single-character text column rather than a bool, so callers compare
		/// strings. The setter accepts null, an empty string or any text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_isUpSend", Name=@"IsUpSend", DbType=@"CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsUpSend {
			get {
				return this._isUpSend;
			}
			set {
				if ((this._isUpSend != value)) {
					this.SendPropertyChanging();
					this._isUpSend = value;
					this.SendPropertyChanged("IsUpSend");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_lsNo", Name=@"LsNo", DbType=@"Char(15)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LsNo {
			get {
				return this._lsNo;
			}
			set {
				if ((this._lsNo != value)) {
					this.SendPropertyChanging();
					this._lsNo = value;
					this.SendPropertyChanged("LsNo");
				}
			}
		}

		/// <summary>
		/// This key member is marked as database-generated. AutoSync.Never means LINQ to SQL does
		/// not copy the stored value back into this object after an insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_organID", Name=@"OrganID", DbType=@"Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int OrganID {
			get {
				return this._organID;
			}
			set {
				if ((this._organID != value)) {
					this.SendPropertyChanging();
					this._organID = value;
					this.SendPropertyChanged("OrganID");
				}
			}
		}

		/// <summary>
		/// Same key and generation mapping as OrganID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_posid", Name=@"POSID", DbType=@"Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int POSID {
			get {
				return this._posid;
			}
			set {
				if ((this._posid != value)) {
					this.SendPropertyChanging();
					this._posid = value;
					this.SendPropertyChanged("POSID");
				}
			}
		}

		/// <summary>
		/// The time is kept as fixed-width Char(19) text, not DATETIME. Ordering and comparison in
		/// queries are therefore textual, and the setter does no parsing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_sDateTime", Name=@"sDateTime", DbType=@"Char(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string sDateTime {
			get {
				return this._sDateTime;
			}
			set {
				if ((this._sDateTime != value)) {
					this.SendPropertyChanging();
					this._sDateTime = value;
					this.SendPropertyChanged("sDateTime");
				}
			}
		}

		/// <summary>
		/// Same key and generation mapping as OrganID and POSID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_storeID", Name=@"StoreID", DbType=@"Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int StoreID {
			get {
				return this._storeID;
			}
			set {
				if ((this._storeID != value)) {
					this.SendPropertyChanging();
					this._storeID = value;
					this.SendPropertyChanged("StoreID");
				}
			}
		}

		/// <summary>
		/// Money maps to a nullable decimal. Because decimal equality treats 10.5 and 10.50 as
		/// equal, that reassignment raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_total", Name=@"Total", DbType=@"Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Total {
			get {
				return this._total;
			}
			set {
				if ((this._total != value)) {
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("Total");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_tradeFlag", Name=@"TradeFlag", DbType=@"Char（1）", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TradeFlag {
			get {
				return this._tradeFlag;
			}
			set {
				if ((this._tradeFlag != value)) {
					this.SendPropertyChanging();
					this._tradeFlag = value;
					this.SendPropertyChanged("TradeFlag");
				}
			}
		}

		/// <summary>
		/// This time is also kept as text, here Varchar(19), and it is nullable and not parsed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_uploadTime", Name=@"UploadTime", DbType=@"Varchar(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string UploadTime {
			get {
				return this._uploadTime;
			}
			set {
				if ((this._uploadTime != value)) {
					this.SendPropertyChanging();
					this._uploadTime = value;
					this.SendPropertyChanged("UploadTime");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires the shared empty-named args before each write; with no subscriber it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
