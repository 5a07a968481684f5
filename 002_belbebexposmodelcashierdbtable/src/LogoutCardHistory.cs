/*
 * Maps rows of main.LogoutCardHistory onto a LINQ to SQL entity keyed by a local ID string. It
 * records a card number, phone, VIP code and name, an amount, an integer type, a make_id and an
 * id, plus creation and update stamps and authors. Every column except local_id and type is
 * nullable in the mapping. A new object holds null in every field except type, which is 0. All
 * thirteen setters ignore equal values; otherwise they raise PropertyChanging, write the field and
 * raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name=@"main.LogoutCardHistory")]
	public class LogoutCardHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Nullable<decimal> _amount;

		private string _cardno;

		private System.Nullable<System.DateTime> _createat;

		private string _createby;

		private System.Nullable<int> _id;

		private System.Nullable<System.DateTime> _lastupdateat;

		private string _lastupdateby;

		private string _localid;

		private System.Nullable<int> _makeid;

		private string _phone;

		private int _type;

		private string _vipcode;

		private string _vipname;

		/// <summary>
		/// LINQ to SQL creates each loaded row through this constructor and fills the Storage
		/// fields directly, so setters and events do not run during loading.
		/// </summary>
		public LogoutCardHistory()
		{
		}

		/// <summary>
		/// DECIMAL(11,3) holds up to eight integer digits and three fractional digits, so
		/// 12345678.999 fits. The nullable setter does no rounding or range check. Null and 0 are
		/// different values: changing null to 0 counts as a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_amount", Name=@"amount", DbType=@"DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> amount {
			get {
				return this._amount;
			}
			set {
				if ((this._amount != value)) {
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}

		/// <summary>
		/// The setter does not enforce the VARCHAR(20) length, so a longer string is passed on as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_cardno", Name=@"cardno", DbType=@"VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string cardno {
			get {
				return this._cardno;
			}
			set {
				if ((this._cardno != value)) {
					this.SendPropertyChanging();
					this._cardno = value;
					this.SendPropertyChanged("cardno");
				}
			}
		}

		/// <summary>
		/// A row read with NULL in create_at yields a null createat, so readers must handle the
		/// case where HasValue is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_createat", Name=@"create_at", DbType=@"DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat {
			get {
				return this._createat;
			}
			set {
				if ((this._createat != value)) {
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_createby", Name=@"create_by", DbType=@"VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string createby {
			get {
				return this._createby;
			}
			set {
				if ((this._createby != value)) {
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}

		/// <summary>
		/// This is an ordinary nullable int, neither a key nor database-generated. LINQ to SQL
		/// writes whatever the object holds here, including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_id", Name=@"id", DbType=@"int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> id {
			get {
				return this._id;
			}
			set {
				if ((this._id != value)) {
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_lastupdateby", Name=@"last_update_by", DbType=@"VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string lastupdateby {
			get {
				return this._lastupdateby;
			}
			set {
				if ((this._lastupdateby != value)) {
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}

		/// <summary>
		/// This is the only primary key, even though an id column exists. The DataContext tracks
		/// identity by this string, so it must be set before insert and kept fixed while the entity
		/// is attached.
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

		/// <summary>
		/// Nullable int; null and 0 are different values for change detection.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_makeid", Name=@"make_id", DbType=@"int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> makeid {
			get {
				return this._makeid;
			}
			set {
				if ((this._makeid != value)) {
					this.SendPropertyChanging();
					this._makeid = value;
					this.SendPropertyChanged("makeid");
				}
			}
		}

		/// <summary>
		/// The varchar(13) length is only declared; the setter accepts any length or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_phone", Name=@"phone", DbType=@"varchar(13)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string phone {
			get {
				return this._phone;
			}
			set {
				if ((this._phone != value)) {
					this.SendPropertyChanging();
					this._phone = value;
					this.SendPropertyChanged("phone");
				}
			}
		}

		/// <summary>
		/// This is a non-nullable int, so a type that is never set is stored as 0.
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

		/// <summary>
		/// Nullable text, up to 36 characters according to the mapping. Assigning null over null
		/// raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_vipcode", Name=@"vip_code", DbType=@"VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipcode {
			get {
				return this._vipcode;
			}
			set {
				if ((this._vipcode != value)) {
					this.SendPropertyChanging();
					this._vipcode = value;
					this.SendPropertyChanged("vipcode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage=@"_vipname", Name=@"vip_name", DbType=@"VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipname {
			get {
				return this._vipname;
			}
			set {
				if ((this._vipname != value)) {
					this.SendPropertyChanging();
					this._vipname = value;
					this.SendPropertyChanged("vipname");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is raised before the write so a tracking DataContext can copy the original row. It
		/// does nothing when no handler is attached, as for new objects.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Reports the C# property name, e.g. "vipname", not the column name vip_name.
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
