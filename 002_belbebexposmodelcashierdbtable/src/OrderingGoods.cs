/*
 * Maps one row of the main.OrderingGoods table onto an object that LINQ to SQL can load, track and
 * write back. Each property's private field is the mapped Storage, so rows are loaded straight
 * into the fields without raising events. Setters raise PropertyChanging, assign, then raise
 * PropertyChanged, and only when the new value differs from the stored one. The primary key is the
 * string localId rather than the numeric id. AutoSync.Never on every column means nothing is read
 * back after an insert or update, so values the database might assign must be set on the object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.OrderingGoods")]
	public class OrderingGoods : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private bool _allowModify;

		private bool _autoAdd;

		private string _createBy;

		private DateTime _createAt;

		private int _goodsId;

		private string _goodsName;

		private string _goodsCode;

		private string _goodsBarCode;

		private decimal _goodsSalePrice;

		private string _goodsUnitName;

		private int _id;

		private string _localId;

		private int _orderMode;

		private int _perQuantity;

		private int _perRatio;

		private bool _required;

		private int _requiredMode;

		private long _tenantId;

		private long _branchId;

		private string _updateBy;

		private DateTime _updateAt;

		private bool _isDeleted;

		private long _version;

		/// <summary>
		/// The identity key is this string of up to 36 characters. Two objects with the same
		/// localId count as the same row even if their id values differ.
		/// </summary>
		[Column(Storage = "_localId", Name = "local_id", DbType = "VARCHAR(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string localId
		{
			get
			{
				return _localId;
			}
			set
			{
				if (!(_localId == value))
				{
					SendPropertyChanging();
					_localId = value;
					SendPropertyChanged("localId");
				}
			}
		}

		/// <summary>
		/// The integer id is an ordinary column here, and nothing in this class keeps it unique or
		/// ties it to localId.
		/// </summary>
		[Column(Storage = "_id", Name = "id", DbType = "integer", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public int id
		{
			get
			{
				return _id;
			}
			set
			{
				if (_id != value)
				{
					SendPropertyChanging();
					_id = value;
					SendPropertyChanged("id");
				}
			}
		}

		/// <summary>
		/// Held as a 64-bit long while the column type is declared integer; branchId below is
		/// mapped the same way.
		/// </summary>
		[Column(Storage = "_tenantId", Name = "tenant_id", DbType = "integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public long tenantId
		{
			get
			{
				return _tenantId;
			}
			set
			{
				if (_tenantId != value)
				{
					SendPropertyChanging();
					_tenantId = value;
					SendPropertyChanged("tenantId");
				}
			}
		}

		[Column(Storage = "_branchId", Name = "branch_id", DbType = "integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public long branchId
		{
			get
			{
				return _branchId;
			}
			set
			{
				if (_branchId != value)
				{
					SendPropertyChanging();
					_branchId = value;
					SendPropertyChanged("branchId");
				}
			}
		}

		[Column(Storage = "_createBy", Name = "create_by", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string createBy
		{
			get
			{
				return _createBy;
			}
			set
			{
				if (!(_createBy == value))
				{
					SendPropertyChanging();
					_createBy = value;
					SendPropertyChanged("createBy");
				}
			}
		}

		/// <summary>
		/// Non-nullable DateTime, so a new object holds DateTime.MinValue until it is set, and that
		/// value is written if the caller never assigns one.
		/// </summary>
		[Column(Storage = "_createAt", Name = "create_at", DbType = "DATETIME", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public DateTime createAt
		{
			get
			{
				return _createAt;
			}
			set
			{
				// DateTime != compares ticks only and ignores Kind. Assigning the same instant
				// with a different Kind raises no events and leaves the old Kind stored.
				if (_createAt != value)
				{
					SendPropertyChanging();
					_createAt = value;
					SendPropertyChanged("createAt");
				}
			}
		}

		[Column(Storage = "_updateBy", Name = "update_by", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string updateBy
		{
			get
			{
				return _updateBy;
			}
			set
			{
				if (!(_updateBy == value))
				{
					SendPropertyChanging();
					_updateBy = value;
					SendPropertyChanged("updateBy");
				}
			}
		}

		[Column(Storage = "_updateAt", Name = "update_at", DbType = "DATETIME", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public DateTime updateAt
		{
			get
			{
				return _updateAt;
			}
			set
			{
				if (_updateAt != value)
				{
					SendPropertyChanging();
					_updateAt = value;
					SendPropertyChanged("updateAt");
				}
			}
		}

		/// <summary>
		/// A plain bool, so an unset object reads as not deleted; isDeleted, required, allowModify
		/// and autoAdd omit CanBeNull, unlike most columns here.
		/// </summary>
		[Column(Storage = "_isDeleted", Name = "is_deleted", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool isDeleted
		{
			get
			{
				return _isDeleted;
			}
			set
			{
				if (_isDeleted != value)
				{
					SendPropertyChanging();
					_isDeleted = value;
					SendPropertyChanged("isDeleted");
				}
			}
		}

		/// <summary>
		/// Stored and change-tracked like any other column. Nothing in this class increments it
		/// when other properties change.
		/// </summary>
		[Column(Storage = "_version", Name = "version", DbType = "integer", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public long version
		{
			get
			{
				return _version;
			}
			set
			{
				if (_version != value)
				{
					SendPropertyChanging();
					_version = value;
					SendPropertyChanged("version");
				}
			}
		}

		[Column(Storage = "_goodsId", Name = "goods_id", DbType = "integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public int goodsId
		{
			get
			{
				return _goodsId;
			}
			set
			{
				if (_goodsId != value)
				{
					SendPropertyChanging();
					_goodsId = value;
					SendPropertyChanged("goodsId");
				}
			}
		}

		[Column(Storage = "_goodsName", Name = "goods_name", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string goodsName
		{
			get
			{
				return _goodsName;
			}
			set
			{
				if (!(_goodsName == value))
				{
					SendPropertyChanging();
					_goodsName = value;
					SendPropertyChanged("goodsName");
				}
			}
		}

		[Column(Storage = "_goodsCode", Name = "goods_code", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string goodsCode
		{
			get
			{
				return _goodsCode;
			}
			set
			{
				if (!(_goodsCode == value))
				{
					SendPropertyChanging();
					_goodsCode = value;
					SendPropertyChanged("goodsCode");
				}
			}
		}

		[Column(Storage = "_goodsBarCode", Name = "goods_bar_code", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string goodsBarCode
		{
			get
			{
				return _goodsBarCode;
			}
			set
			{
				if (!(_goodsBarCode == value))
				{
					SendPropertyChanging();
					_goodsBarCode = value;
					SendPropertyChanged("goodsBarCode");
				}
			}
		}

		/// <summary>
		/// DECIMAL(11, 3) keeps three digits after the point and eight before it, so the largest
		/// value it holds is 99999999.999; the decimal field itself carries no such limit.
		/// </summary>
		[Column(Storage = "_goodsSalePrice", Name = "goods_sale_price", DbType = "DECIMAL(11, 3)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public decimal goodsSalePrice
		{
			get
			{
				return _goodsSalePrice;
			}
			set
			{
				// Decimal != compares numeric value and ignores scale. Changing 1.0 to 1.00 raises
				// no events and keeps the old representation in the field.
				if (_goodsSalePrice != value)
				{
					SendPropertyChanging();
					_goodsSalePrice = value;
					SendPropertyChanged("goodsSalePrice");
				}
			}
		}

		[Column(Storage = "_goodsUnitName", Name = "goods_unit_name", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public string goodsUnitName
		{
			get
			{
				return _goodsUnitName;
			}
			set
			{
				if (!(_goodsUnitName == value))
				{
					SendPropertyChanging();
					_goodsUnitName = value;
					SendPropertyChanged("goodsUnitName");
				}
			}
		}

		/// <summary>
		/// An int field mapped to a tinyint(2) column, so the setter accepts values the column type
		/// may not hold; requiredMode is mapped the same way.
		/// </summary>
		[Column(Storage = "_orderMode", Name = "order_mode", DbType = "tinyint(2)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public int orderMode
		{
			get
			{
				return _orderMode;
			}
			set
			{
				if (_orderMode != value)
				{
					SendPropertyChanging();
					_orderMode = value;
					SendPropertyChanged("orderMode");
				}
			}
		}

		[Column(Storage = "_required", Name = "required", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool required
		{
			get
			{
				return _required;
			}
			set
			{
				if (_required != value)
				{
					SendPropertyChanging();
					_required = value;
					SendPropertyChanged("required");
				}
			}
		}

		[Column(Storage = "_requiredMode", Name = "required_mode", DbType = "tinyint(2)", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public int requiredMode
		{
			get
			{
				return _requiredMode;
			}
			set
			{
				if (_requiredMode != value)
				{
					SendPropertyChanging();
					_requiredMode = value;
					SendPropertyChanged("requiredMode");
				}
			}
		}

		[Column(Storage = "_perRatio", Name = "per_ratio", DbType = "integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public int perRatio
		{
			get
			{
				return _perRatio;
			}
			set
			{
				if (_perRatio != value)
				{
					SendPropertyChanging();
					_perRatio = value;
					SendPropertyChanged("perRatio");
				}
			}
		}

		[Column(Storage = "_allowModify", Name = "allow_modify", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool allowModify
		{
			get
			{
				return _allowModify;
			}
			set
			{
				if (_allowModify != value)
				{
					SendPropertyChanging();
					_allowModify = value;
					SendPropertyChanged("allowModify");
				}
			}
		}

		[Column(Storage = "_autoAdd", Name = "auto_add", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
		[DebuggerNonUserCode]
		public bool autoAdd
		{
			get
			{
				return _autoAdd;
			}
			set
			{
				if (_autoAdd != value)
				{
					SendPropertyChanging();
					_autoAdd = value;
					SendPropertyChanged("autoAdd");
				}
			}
		}

		/// <summary>
		/// perQuantity and perRatio are plain integers with no range check. Zero and negative
		/// values are stored and raise the events like any other change.
		/// </summary>
		[Column(Storage = "_perQuantity", Name = "per_quantity", DbType = "integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		[DebuggerNonUserCode]
		public int perQuantity
		{
			get
			{
				return _perQuantity;
			}
			set
			{
				if (_perQuantity != value)
				{
					SendPropertyChanging();
					_perQuantity = value;
					SendPropertyChanged("perQuantity");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before every assignment so listeners observe the old value; virtual so subclasses
		/// can extend or suppress it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Copying the delegate to a local before the null test means a handler removed on
			// another thread between the test and the call cannot cause a null reference.
			PropertyChangingEventHandler propertyChangingEventHandler = this.PropertyChanging;
			if (propertyChangingEventHandler != null)
			{
				propertyChangingEventHandler(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			// Copied to a local for the same reason as in SendPropertyChanging; a new args object
			// is built on each call because it carries the changed property's name.
			PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// A single static args object with an empty property name is shared by every OrderingGoods
		/// instance, so handlers learn only that something on the sender is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
	}
}
