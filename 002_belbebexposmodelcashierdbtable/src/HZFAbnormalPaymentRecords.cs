/*
 * Maps rows of main.HZFAbnormalPaymentRecords onto a LINQ to SQL entity with six columns: a string
 * key, a sale code, the creator and creation time, an optional last-update time and a JSON text
 * payload. Each setter skips a value equal to the one already stored. Otherwise it raises
 * PropertyChanging, writes the field, then raises PropertyChanged, so a DataContext can capture
 * the old value before it is overwritten.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name=@"main.HZFAbnormalPaymentRecords")]
	public class HZFAbnormalPaymentRecords : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by all setters. Its empty property name says the object is about
		/// to change without naming the member, and that is enough for the tracker to snapshot the
		/// row.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.DateTime _createdAt;

		private string _createdBy;

		private System.Nullable<System.DateTime> _lastUpdateAt;

		private string _localId;

		private string _saleCode;

		private string _uploadJson;

		public HZFAbnormalPaymentRecords()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_createdAt", Name=@"createdAt", DbType=@"DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime createdAt {
			get {
				return this._createdAt;
			}
			set {
				// Assigning the value already held raises no events, so an unchanged assignment
				// never marks the row as modified.
				if ((this._createdAt != value)) {
					this.SendPropertyChanging();
					this._createdAt = value;
					this.SendPropertyChanged("createdAt");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_createdBy", Name=@"createdBy", DbType=@"VARCHAR (29)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string createdBy {
			get {
				return this._createdBy;
			}
			set {
				if ((this._createdBy != value)) {
					this.SendPropertyChanging();
					this._createdBy = value;
					this.SendPropertyChanged("createdBy");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_lastUpdateAt", Name=@"last_update_at", DbType=@"DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastUpdateAt {
			get {
				return this._lastUpdateAt;
			}
			set {
				if ((this._lastUpdateAt != value)) {
					this.SendPropertyChanging();
					this._lastUpdateAt = value;
					this.SendPropertyChanged("lastUpdateAt");
				}
			}
		}

		/// <summary>
		/// This is the only primary key, and the DataContext identifies and caches tracked rows by
		/// this string. Set it before inserting and leave it alone once the entity is attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_localId", Name=@"local_id", DbType=@"VARCHAR (36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string localId {
			get {
				return this._localId;
			}
			set {
				if ((this._localId != value)) {
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_saleCode", Name=@"sale_code", DbType=@"VARCHAR (29)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string saleCode {
			get {
				return this._saleCode;
			}
			set {
				if ((this._saleCode != value)) {
					this.SendPropertyChanging();
					this._saleCode = value;
					this.SendPropertyChanged("saleCode");
				}
			}
		}

		/// <summary>
		/// Without CanBeNull=false, a null here is stored as NULL. The setter does not check the
		/// 8000-character length, so oversize text is passed on unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_uploadJson", Name=@"uploadJson", DbType=@"varchar(8000)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string uploadJson {
			get {
				return this._uploadJson;
			}
			set {
				if ((this._uploadJson != value)) {
					this.SendPropertyChanging();
					this._uploadJson = value;
					this.SendPropertyChanged("uploadJson");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This does nothing when no handler is subscribed, as for a new, unattached entity. It
		/// runs before the field write so that listeners still see the old value.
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
