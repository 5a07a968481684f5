/*
 * Maps rows of the table main.OrganSet to objects through LINQ to SQL attributes, with one
 * property per column backed by a private field. Every setter uses the same pattern: compare the
 * new value with the field, raise PropertyChanging, assign, then raise PropertyChanged with the
 * column's property name. Setting a value equal to the current one does nothing and raises no
 * events. When LINQ to SQL loads rows it fills the fields named in Storage directly, so loading
 * raises no events.
 */
namespace belbebex.pos.model.cashierdb.table {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Diagnostics;
	
	
	/// <summary>
	/// Queries, inserts and updates for this type all go to main.OrganSet. Each ColumnAttribute
	/// below binds one property to one column of that table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.OrganSet")]
	public class OrganSet : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One instance is created once and reused by every setter, so raising PropertyChanging
		/// allocates nothing. Because its property name is empty, a PropertyChanging handler cannot
		/// tell which property is about to change. It only learns that the object is about to
		/// change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _accountNo;
		
		private string _address;
		
		private string _aidCode;
		
		/// <summary>
		/// A null value here stands for a database NULL in the int column.
		/// </summary>
		private System.Nullable<int> _areaID;
		
		private string _bank;
		
		private string _emAil;
		
		private string _faxNo;
		
		/// <summary>
		/// This is the primary key, and the database assigns it on insert. It stays at its default
		/// of 0 until a value is set or loaded.
		/// </summary>
		private int _id;
		
		private string _linkMan;
		
		private string _organCode;
		
		private string _organMemo;
		
		private string _organName;
		
		private string _organType;
		
		private string _phoneNo;
		
		private System.Nullable<int> _subCode;
		
		private string _zipCode;
		
		public OrganSet() {
		}
		
		/// <summary>
		/// Storage="_accountNo" lets the mapper read and write the field without going through this
		/// setter. The setter itself accepts any string, including null and strings longer than the
		/// column's declared length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountNo", Name="AccountNo", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string AccountNo {
			get {
				return this._accountNo;
			}
			set {
				// The string != operator compares contents, so assigning an equal but separate
				// string raises no events. Replacing null with null also raises none.
				if ((this._accountNo != value)) {
					// PropertyChanging must fire before the field changes so that listeners can
					// still read the old value. Moving this call after the assignment would hand
					// them the new value instead.
					this.SendPropertyChanging();
					this._accountNo = value;
					// PropertyChanged fires after the field holds the new value, so a handler that
					// reads AccountNo sees the update.
					this.SendPropertyChanged("AccountNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", Name="Address", DbType="VARCHAR(40)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Address {
			get {
				return this._address;
			}
			set {
				if ((this._address != value)) {
					this.SendPropertyChanging();
					this._address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aidCode", Name="AidCode", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string AidCode {
			get {
				return this._aidCode;
			}
			set {
				if ((this._aidCode != value)) {
					this.SendPropertyChanging();
					this._aidCode = value;
					this.SendPropertyChanged("AidCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areaID", Name="AreaID", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> AreaID {
			get {
				return this._areaID;
			}
			set {
				// This is a lifted nullable comparison. null against 5 counts as unequal and
				// triggers events, while null against null counts as equal and triggers none.
				if ((this._areaID != value)) {
					this.SendPropertyChanging();
					this._areaID = value;
					this.SendPropertyChanged("AreaID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank", Name="Bank", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Bank {
			get {
				return this._bank;
			}
			set {
				if ((this._bank != value)) {
					this.SendPropertyChanging();
					this._bank = value;
					this.SendPropertyChanged("Bank");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_emAil", Name="EMail", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string EMail {
			get {
				return this._emAil;
			}
			set {
				if ((this._emAil != value)) {
					this.SendPropertyChanging();
					this._emAil = value;
					this.SendPropertyChanged("EMail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_faxNo", Name="FaxNo", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string FaxNo {
			get {
				return this._faxNo;
			}
			set {
				if ((this._faxNo != value)) {
					this.SendPropertyChanging();
					this._faxNo = value;
					this.SendPropertyChanged("FaxNo");
				}
			}
		}
		
		/// <summary>
		/// AutoSync=AutoSync.Never tells LINQ to SQL not to read this generated key back after an
		/// insert. The object's ID therefore does not pick up the database value on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int ID {
			get {
				return this._id;
			}
			// If ID is changed by hand, it raises the same change events as any other column.
			set {
				if ((this._id != value)) {
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linkMan", Name="LinkMan", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string LinkMan {
			get {
				return this._linkMan;
			}
			set {
				if ((this._linkMan != value)) {
					this.SendPropertyChanging();
					this._linkMan = value;
					this.SendPropertyChanged("LinkMan");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column NOT NULL in the mapping. The setter still stores null
		/// without any check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organCode", Name="OrganCode", DbType="CHAR(6)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string OrganCode {
			get {
				return this._organCode;
			}
			set {
				if ((this._organCode != value)) {
					this.SendPropertyChanging();
					this._organCode = value;
					this.SendPropertyChanged("OrganCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organMemo", Name="OrganMemo", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string OrganMemo {
			get {
				return this._organMemo;
			}
			set {
				if ((this._organMemo != value)) {
					this.SendPropertyChanging();
					this._organMemo = value;
					this.SendPropertyChanged("OrganMemo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organName", Name="OrganName", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string OrganName {
			get {
				return this._organName;
			}
			set {
				if ((this._organName != value)) {
					this.SendPropertyChanging();
					this._organName = value;
					this.SendPropertyChanged("OrganName");
				}
			}
		}
		
		/// <summary>
		/// The column is declared as a single fixed-length character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organType", Name="OrganType", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string OrganType {
			get {
				return this._organType;
			}
			set {
				if ((this._organType != value)) {
					this.SendPropertyChanging();
					this._organType = value;
					this.SendPropertyChanged("OrganType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phoneNo", Name="PhoneNo", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string PhoneNo {
			get {
				return this._phoneNo;
			}
			set {
				if ((this._phoneNo != value)) {
					this.SendPropertyChanging();
					this._phoneNo = value;
					this.SendPropertyChanged("PhoneNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subCode", Name="SubCode", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> SubCode {
			get {
				return this._subCode;
			}
			set {
				if ((this._subCode != value)) {
					this.SendPropertyChanging();
					this._subCode = value;
					this.SendPropertyChanged("SubCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zipCode", Name="ZipCode", DbType="CHAR(6)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string ZipCode {
			get {
				return this._zipCode;
			}
			set {
				if ((this._zipCode != value)) {
					this.SendPropertyChanging();
					this._zipCode = value;
					this.SendPropertyChanged("ZipCode");
				}
			}
		}
		
		/// <summary>
		/// Every setter raises this event through SendPropertyChanging, always with the shared args
		/// that carry an empty name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Each event raised here carries the exact property name passed by the setter.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// When no handler is attached, the delegate is null, and the check skips the call instead
		/// of throwing. The method is virtual so a subclass can change how the notification is
		/// sent.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this method allocates new args on every call so that each
		/// event names its property. For example, changing Bank from "A" to "B" raises the event
		/// once with "Bank".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
