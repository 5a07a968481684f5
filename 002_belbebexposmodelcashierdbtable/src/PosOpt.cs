/*
 * Maps rows of the main.PosOpt table to PosOpt objects for LINQ to SQL. Ftype and OptName together
 * form the primary key and OptValue holds the value, so each (Ftype, OptName) pair identifies at
 * most one row. Each setter ignores an equal value and otherwise raises PropertyChanging before it
 * stores and PropertyChanged after, which lets a tracking DataContext keep the original values for
 * an update.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table {

	[Table(Name = "main.PosOpt")]
	public class PosOpt : INotifyPropertyChanging, INotifyPropertyChanged {
		private static PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

		private string _ftype;

		private string _optName;

		private string _optValue;

		public PosOpt() {
		}

		/// <summary>
		/// A one-character key column. Both key columns are non-null, so each must be set before an
		/// insert.
		/// </summary>
		[Column(Storage = "_ftype", Name = "Ftype", DbType = "char(1)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public string Ftype {
			get {
				return this._ftype;
			}
			set {
				if ((this._ftype != value)) {
					this.SendPropertyChanging();
					this._ftype = value;
					this.SendPropertyChanged("Ftype");
				}
			}
		}

		/// <summary>
		/// Second half of the composite key, up to 20 characters. Two objects with the same Ftype
		/// but different OptName are different rows.
		/// </summary>
		[Column(Storage = "_optName", Name = "OptName", DbType = "varchar(20)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public string OptName {
			get {
				return this._optName;
			}
			set {
				if ((this._optName != value)) {
					this.SendPropertyChanging();
					this._optName = value;
					this.SendPropertyChanged("OptName");
				}
			}
		}

		/// <summary>
		/// OptValue is the only column outside the key and may be null.
		/// </summary>
		[Column(Storage = "_optValue", Name = "OptValue", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string OptValue {
			get {
				return this._optValue;
			}
			set {
				if ((this._optValue != value)) {
					this.SendPropertyChanging();
					this._optValue = value;
					this.SendPropertyChanged("OptValue");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
