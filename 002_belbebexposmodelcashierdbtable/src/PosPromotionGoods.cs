/*
 * Maps one row of the main.Pos_Promotion_Goods table to an object for LINQ to SQL, with one
 * property per column and the pair promotionid and goodsid as its key. Every setter compares the
 * new value with the stored one. Only when they differ does it raise PropertyChanging, store the
 * value, and then raise PropertyChanged with the property name. A DataContext that tracks the
 * object listens to PropertyChanging to mark the row as modified before any field moves, so
 * SubmitChanges can write the update. An assignment equal to the current value leaves the row
 * untouched.
 */
#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The name carries the main schema prefix, so queries address main.Pos_Promotion_Goods.
	/// AutoSync.Never on every column means no value is read back from the database after an insert
	/// or update.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Promotion_Goods")]
	public class PosPromotionGoods : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name goes with every PropertyChanging event,
		/// so a set allocates nothing for it, and listeners cannot tell from it which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<decimal> _addmoneybuyamount;
		
		private System.Nullable<long> _addmoneybuygoodsid;
		
		private System.Nullable<decimal> _buyquantity;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<decimal> _discountrate;
		
		private System.Nullable<long> _givegoodsid;
		
		private System.Nullable<decimal> _givegoodsquantity;
		
		private int _goodsid;
		
		private bool _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private System.Nullable<decimal> _muchbuydiscount;
		
		private System.Nullable<decimal> _muchbuyminimalquantity;
		
		private int _promotionid;
		
		private System.Nullable<decimal> _specialprice;
		
		public PosPromotionGoods()
		{
		}
		
		/// <summary>
		/// decimal(11,3) allows eight digits before the point and three after, for example
		/// 12345678.123. The setter does no range check, so a value that does not fit only surfaces
		/// when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addmoneybuyamount", Name="add_money_buy_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> addmoneybuyamount
		{
			get
			{
				return this._addmoneybuyamount;
			}
			set
			{
				// Nullable comparison treats null against null as equal, so clearing an amount
				// that is already null raises nothing. Decimal equality ignores scale, so
				// assigning 5.00 over a stored 5.0 also raises nothing and keeps 5.0.
				if ((this._addmoneybuyamount != value))
				{
					// Raised before the assignment so a tracker sees the row while it still holds
					// the old value; swapping these steps would let the field change before the
					// row is marked.
					this.SendPropertyChanging();
					this._addmoneybuyamount = value;
					this.SendPropertyChanged("addmoneybuyamount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addmoneybuygoodsid", Name="add_money_buy_goods_id", DbType="bigint(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> addmoneybuygoodsid
		{
			get
			{
				return this._addmoneybuygoodsid;
			}
			set
			{
				if ((this._addmoneybuygoodsid != value))
				{
					this.SendPropertyChanging();
					this._addmoneybuygoodsid = value;
					this.SendPropertyChanged("addmoneybuygoodsid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyquantity", Name="buy_quantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> buyquantity
		{
			get
			{
				return this._buyquantity;
			}
			set
			{
				if ((this._buyquantity != value))
				{
					this.SendPropertyChanging();
					this._buyquantity = value;
					this.SendPropertyChanged("buyquantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		/// <summary>
		/// The column holds up to 30 characters, but the setter accepts any length and also null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				// String inequality is ordinal and case-sensitive, so changing "abc" to "ABC"
				// raises both events.
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		/// <summary>
		/// decimal(4,3) leaves one digit before the point and three after, so stored values run
		/// from -9.999 to 9.999, for example 0.850.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountrate", Name="discount_rate", DbType="decimal(4,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> discountrate
		{
			get
			{
				return this._discountrate;
			}
			set
			{
				if ((this._discountrate != value))
				{
					this.SendPropertyChanging();
					this._discountrate = value;
					this.SendPropertyChanged("discountrate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givegoodsid", Name="give_goods_id", DbType="bigint(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> givegoodsid
		{
			get
			{
				return this._givegoodsid;
			}
			set
			{
				if ((this._givegoodsid != value))
				{
					this.SendPropertyChanging();
					this._givegoodsid = value;
					this.SendPropertyChanged("givegoodsid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givegoodsquantity", Name="give_goods_quantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> givegoodsquantity
		{
			get
			{
				return this._givegoodsquantity;
			}
			set
			{
				if ((this._givegoodsquantity != value))
				{
					this.SendPropertyChanging();
					this._givegoodsquantity = value;
					this.SendPropertyChanged("givegoodsquantity");
				}
			}
		}
		
		/// <summary>
		/// Marked primary key as half of a composite key and not database generated, so an
		/// inserted row carries the id assigned here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int goodsid
		{
			get
			{
				return this._goodsid;
			}
			set
			{
				if ((this._goodsid != value))
				{
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}
		
		/// <summary>
		/// A tinyint(1) column mapped to a non-nullable bool. With CanBeNull=false, a null in the
		/// database cannot be loaded into this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
				if ((this._lastupdateat != value))
				{
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}
		
		/// <summary>
		/// Same decimal(4,3) shape as discountrate: one integer digit and three decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_muchbuydiscount", Name="much_buy_discount", DbType="decimal(4,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> muchbuydiscount
		{
			get
			{
				return this._muchbuydiscount;
			}
			set
			{
				if ((this._muchbuydiscount != value))
				{
					this.SendPropertyChanging();
					this._muchbuydiscount = value;
					this.SendPropertyChanged("muchbuydiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_muchbuyminimalquantity", Name="much_buy_minimal_quantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> muchbuyminimalquantity
		{
			get
			{
				return this._muchbuyminimalquantity;
			}
			set
			{
				if ((this._muchbuyminimalquantity != value))
				{
					this.SendPropertyChanging();
					this._muchbuyminimalquantity = value;
					this.SendPropertyChanged("muchbuyminimalquantity");
				}
			}
		}
		
		/// <summary>
		/// The second half of the composite key with goodsid. A row is identified only by the pair,
		/// so rows may share a promotionid as long as their goodsid values differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int promotionid
		{
			get
			{
				return this._promotionid;
			}
			set
			{
				if ((this._promotionid != value))
				{
					this.SendPropertyChanging();
					this._promotionid = value;
					this.SendPropertyChanged("promotionid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specialprice", Name="special_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> specialprice
		{
			get
			{
				return this._specialprice;
			}
			set
			{
				if ((this._specialprice != value))
				{
					this.SendPropertyChanging();
					this._specialprice = value;
					this.SendPropertyChanged("specialprice");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can extend or replace the notification. The null check skips the
		/// call when no listener is attached, and the arguments name no property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this creates new arguments on each call, carrying the name
		/// string the setter passes. The string must match the property name for listeners that
		/// filter by name to react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
