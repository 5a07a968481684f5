/*
 * Maps rows of main.HZFRefundUponCancellation onto a LINQ to SQL entity keyed by a local ID
 * string. It holds a refund amount, a sale code, a trade number, an integer type, an error text,
 * an optional goods JSON text, and creation and update stamps. All ten properties share one setter
 * pattern: an unchanged value is ignored; otherwise PropertyChanging fires, the field is written,
 * and PropertyChanged fires with the property's own name. Nothing here validates values, because
 * column lengths and nullability are declared only in the mapping attributes.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name=@"main.HZFRefundUponCancellation")]
	public class HZFRefundUponCancellation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private decimal _amount;

		private System.DateTime _createdAt;

		private string _createdBy;

		private string _errorreson;

		private string _goodsJson;

		private System.Nullable<System.DateTime> _lastupdateat;

		private string _localid;

		private string _salecode;

		private string _tradeNo;

		private int _type;

		/// <summary>
		/// LINQ to SQL builds each row it reads through this parameterless constructor. It then
		/// fills the fields named by Storage directly, so the setters and their events do not run
		/// while loading.
		/// </summary>
		public HZFRefundUponCancellation()
		{
		}

		/// <summary>
		/// DECIMAL(11,3) allows eight digits before the point and three after, e.g. 12345678.125.
		/// The setter neither rounds nor range-checks, so a value such as 1.2345 is passed on with
		/// four decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_amount", Name=@"amount", DbType=@"DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal amount {
			get {
				return this._amount;
			}
			set {
				// Decimal equality ignores trailing zeros, so changing 5.0 to 5.00 counts as no
				// change and raises no events.
				if ((this._amount != value)) {
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_createdAt", Name=@"createdAt", DbType=@"DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime createdAt {
			get {
				return this._createdAt;
			}
			set {
				if ((this._createdAt != value)) {
					this.SendPropertyChanging();
					this._createdAt = value;
					this.SendPropertyChanged("createdAt");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_createdBy", Name=@"createdBy", DbType=@"VARCHAR(29)", AutoSync=AutoSync.Never, CanBeNull=false)]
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

		/// <summary>
		/// CanBeNull=false is only mapping metadata; the setter itself accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_errorreson", Name=@"error_reson", DbType=@"VARCHAR(200)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string errorreson {
			get {
				return this._errorreson;
			}
			set {
				if ((this._errorreson != value)) {
					this.SendPropertyChanging();
					this._errorreson = value;
					this.SendPropertyChanged("errorreson");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_goodsJson", Name=@"goodsJson", DbType=@"varchar(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsJson {
			get {
				return this._goodsJson;
			}
			set {
				if ((this._goodsJson != value)) {
					this.SendPropertyChanging();
					this._goodsJson = value;
					this.SendPropertyChanged("goodsJson");
				}
			}
		}

		/// <summary>
		/// This value is nullable, and a new object holds null here. Assigning null over null
		/// raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_lastupdateat", Name=@"last_update_at", DbType=@"DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastupdateat {
			get {
				return this._lastupdateat;
			}
			set {
				if ((this._lastupdateat != value)) {
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}

		/// <summary>
		/// This is the sole primary key and is not generated by the database, so the caller
		/// supplies its value before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_localid", Name=@"local_id", DbType=@"VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string localid {
			get {
				return this._localid;
			}
			set {
				if ((this._localid != value)) {
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_salecode", Name=@"sale_code", DbType=@"VARCHAR(29)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string salecode {
			get {
				return this._salecode;
			}
			set {
				if ((this._salecode != value)) {
					this.SendPropertyChanging();
					this._salecode = value;
					this.SendPropertyChanged("salecode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_tradeNo", Name=@"tradeNo", DbType=@"VARCHAR(29)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tradeNo {
			get {
				return this._tradeNo;
			}
			set {
				if ((this._tradeNo != value)) {
					this.SendPropertyChanging();
					this._tradeNo = value;
					this.SendPropertyChanged("tradeNo");
				}
			}
		}

		/// <summary>
		/// A new object starts with type 0 because int cannot be null. The column is non-nullable,
		/// so 0 is what gets written if type is never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_type", Name=@"type", DbType=@"int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int type {
			get {
				return this._type;
			}
			set {
				if ((this._type != value)) {
					this.SendPropertyChanging();
					this._type = value;
					this.SendPropertyChanged("type");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This runs before each write so a tracking DataContext can record the original values. It
		/// is skipped when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates fresh event args on every call, carrying the property name exactly as the
		/// setter passes it, e.g. "tradeNo".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
