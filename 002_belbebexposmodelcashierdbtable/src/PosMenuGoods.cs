/*
 * Maps each row of the main.Pos_Menu_Goods table to a PosMenuGoods object for LINQ to SQL, with
 * one private field per column and a public property whose Column attribute ties it to that
 * column. Every setter follows the same order: it does nothing when the new value equals the
 * current one, otherwise it raises PropertyChanging, stores the value, then raises PropertyChanged
 * with the property's name. Raising PropertyChanging before the store is what lets a DataContext
 * that tracks this object keep the original values it needs to build an UPDATE. Row identity comes
 * from localid, not from id.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table {

	/// <summary>
	/// LINQ to SQL reads this attribute to find the table. Every column below uses AutoSync.Never,
	/// so no value is read back from the database after an insert or update, and the in-memory
	/// values stay as the code set them.
	/// </summary>
	[Table(Name = "main.Pos_Menu_Goods")]
	public class PosMenuGoods : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// One static argument object is shared by every PropertyChanging raise from every
		/// instance, so a change costs no allocation. Its empty property name signals that a change
		/// is coming without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

		/// <summary>
		/// Nullable, so a row with no create_at value loads as null rather than as a default date.
		/// </summary>
		private System.Nullable<System.DateTime> _createat;

		private string _createby;

		private string _goodscode;

		private System.Nullable<int> _goodsid;

		private string _goodsname;

		private int _id;

		private bool _isdeleted;

		private bool _ispackage;

		private System.Nullable<System.DateTime> _lastupdateat;

		private string _lastupdateby;

		private string _localid;

		private System.Nullable<int> _menuid;

		private System.Nullable<decimal> _saleprice;

		private System.Nullable<decimal> _vipprice;

		private System.Nullable<decimal> _vipprice2;

		/// <summary>
		/// Unlike vipprice and vipprice2, vipPrice3 to vipPrice5 are plain decimals mapped with
		/// CanBeNull = false, so a new object holds 0 for them until they are set.
		/// </summary>
		private decimal _vipPrice3;

		private decimal _vipPrice4;

		private decimal _vipPrice5;
		
		/// <summary>
		/// Nullable int for is_shop_show, so a missing value stays null instead of reading as 0.
		/// </summary>
		private System.Nullable<Int32> _isShopShow;

		public PosMenuGoods() {
		}

		[Column(Storage = "_createat", Name = "create_at", DbType = "datetime", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat {
			get {
				return this._createat;
			}
			set {
				// The != on Nullable<DateTime> is lifted. Null to null and an equal date both
				// count as no change and raise no events, while null to a date or a date to null
				// counts as a change.
				if ((this._createat != value)) {
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}

		[Column(Storage = "_createby", Name = "create_by", DbType = "varchar(50)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string createby {
			get {
				return this._createby;
			}
			set {
				// String != compares content, so assigning an equal string held in a different
				// instance raises no events.
				if ((this._createby != value)) {
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}

		[Column(Storage = "_goodscode", Name = "goods_code", DbType = "VARCHAR(20)", AutoSync = AutoSync
		.Never)]
		[DebuggerNonUserCode()]
		public string goodscode {
			get {
				return this._goodscode;
			}
			set {
				if ((this._goodscode != value)) {
					this.SendPropertyChanging();
					this._goodscode = value;
					this.SendPropertyChanged("goodscode");
				}
			}
		}

		[Column(Storage = "_goodsid", Name = "goods_id", DbType = "int", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> goodsid {
			get {
				return this._goodsid;
			}
			set {
				if ((this._goodsid != value)) {
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}

		[Column(Storage = "_goodsname", Name = "goods_name", DbType = "varchar(50)", AutoSync = AutoSync
		.Never)]
		[DebuggerNonUserCode()]
		public string goodsname {
			get {
				return this._goodsname;
			}
			set {
				if ((this._goodsname != value)) {
					this.SendPropertyChanging();
					this._goodsname = value;
					this.SendPropertyChanged("goodsname");
				}
			}
		}

		/// <summary>
		/// id maps to a non-null int column but is not the primary key. A new object holds 0 here
		/// until it is assigned.
		/// </summary>
		[Column(Storage = "_id", Name = "id", DbType = "int", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public int id {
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

		/// <summary>
		/// The tinyint(1) column is read and written as a bool. isdeleted and ispackage are both
		/// non-null, so a new object holds false for each.
		/// </summary>
		[Column(Storage = "_isdeleted", Name = "is_deleted", DbType = "tinyint(1)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public bool isdeleted {
			get {
				return this._isdeleted;
			}
			set {
				if ((this._isdeleted != value)) {
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}

		[Column(Storage = "_ispackage", Name = "is_package", DbType = "tinyint(1)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public bool ispackage {
			get {
				return this._ispackage;
			}
			set {
				if ((this._ispackage != value)) {
					this.SendPropertyChanging();
					this._ispackage = value;
					this.SendPropertyChanged("ispackage");
				}
			}
		}

		[Column(Storage = "_lastupdateat", Name = "last_update_at", DbType = "datetime", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode()]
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

		[Column(Storage = "_lastupdateby", Name = "last_update_by", DbType = "varchar(50)", AutoSync = AutoSync
		.Never)]
		[DebuggerNonUserCode()]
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
		/// localid is the only primary key column, so LINQ to SQL uses it for object identity and
		/// to find the row for updates and deletes. It must be non-null, fit in 36 characters and
		/// be unique before the object is inserted.
		/// </summary>
		[Column(Storage = "_localid", Name = "local_id", DbType = "VARCHAR(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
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
		/// menu_id and goods_id are nullable ints, so a row can exist with neither one set.
		/// </summary>
		[Column(Storage = "_menuid", Name = "menu_id", DbType = "int", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> menuid {
			get {
				return this._menuid;
			}
			set {
				if ((this._menuid != value)) {
					this.SendPropertyChanging();
					this._menuid = value;
					this.SendPropertyChanged("menuid");
				}
			}
		}

		/// <summary>
		/// sale_price, vip_price and vip_price2 are declared decimal(11,3) in the database but are
		/// nullable on this side.
		/// </summary>
		[Column(Storage = "_saleprice", Name = "sale_price", DbType = "decimal(11,3)", AutoSync = AutoSync
		.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> saleprice {
			get {
				return this._saleprice;
			}
			set {
				if ((this._saleprice != value)) {
					this.SendPropertyChanging();
					this._saleprice = value;
					this.SendPropertyChanged("saleprice");
				}
			}
		}

		[Column(Storage = "_vipprice", Name = "vip_price", DbType = "decimal(11,3)", AutoSync = AutoSync
		.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> vipprice {
			get {
				return this._vipprice;
			}
			set {
				if ((this._vipprice != value)) {
					this.SendPropertyChanging();
					this._vipprice = value;
					this.SendPropertyChanged("vipprice");
				}
			}
		}

		[Column(Storage = "_vipprice2", Name = "vip_price2", DbType = "decimal(11,3)", AutoSync = AutoSync
		.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> vipprice2 {
			get {
				return this._vipprice2;
			}
			set {
				if ((this._vipprice2 != value)) {
					this.SendPropertyChanging();
					this._vipprice2 = value;
					this.SendPropertyChanged("vipprice2");
				}
			}
		}

		/// <summary>
		/// This column name has no underscore, unlike the other price columns, and its DECIMAL type
		/// gives no precision.
		/// </summary>
		[Column(Storage = "_vipPrice3", Name = "vipPrice3", DbType = "DECIMAL", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public decimal vipPrice3 {
			get {
				return this._vipPrice3;
			}
			set {
				if ((this._vipPrice3 != value)) {
					this.SendPropertyChanging();
					this._vipPrice3 = value;
					this.SendPropertyChanged("vipPrice3");
				}
			}
		}

		[Column(Storage = "_vipPrice4", Name = "vipPrice4", DbType = "DECIMAL", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public decimal vipPrice4 {
			get {
				return this._vipPrice4;
			}
			set {
				if ((this._vipPrice4 != value)) {
					this.SendPropertyChanging();
					this._vipPrice4 = value;
					this.SendPropertyChanged("vipPrice4");
				}
			}
		}

		[Column(Storage = "_vipPrice5", Name = "vipPrice5", DbType = "DECIMAL", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode()]
		public decimal vipPrice5 {
			get {
				return this._vipPrice5;
			}
			set {
				if ((this._vipPrice5 != value)) {
					this.SendPropertyChanging();
					this._vipPrice5 = value;
					this.SendPropertyChanged("vipPrice5");
				}
			}
		}

		[Column(Storage = "_isShopShow", Name = "is_shop_show", DbType = "int", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<Int32> isShopShow {
			get {
				return this._isShopShow;
			}
			set {
				if ((this._isShopShow != value)) {
					this.SendPropertyChanging();
					this._isShopShow = value;
					this.SendPropertyChanged("isShopShow");
				}
			}
		}

		/// <summary>
		/// Has no subscribers and stays null until something attaches, which is why both Send
		/// methods check for null.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by every setter just before its field changes. The null check skips the raise
		/// when nothing has subscribed, and the method is virtual so a derived class can hook or
		/// replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called after the field is stored. It passes the C# property name rather than the column
		/// name, for example "saleprice" rather than "sale_price", and builds fresh arguments each
		/// time because the name varies.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
