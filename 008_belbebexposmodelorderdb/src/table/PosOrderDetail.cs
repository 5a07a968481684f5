/*
 * Maps one row of the Pos_Order_Detail table to an object with change notification, with one
 * property per column. Each property keeps its value in the private field that its column mapping
 * names as Storage. Every setter follows the same order: return if the value is unchanged, raise
 * PropertyChanging, assign, then raise PropertyChanged with the property name. Nullable fields
 * mirror columns that allow null. Of all the columns, only id, ispackage, orderinfoid and
 * updatestate are declared CanBeNull=false, and id alone is the primary key.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Linq.SqlClient;
using System.Diagnostics;

namespace belbebex.pos.model.orderdb.table
{
	/// <summary>
	/// The table name carries SQLite's main schema prefix, and the class name drops the underscores
	/// of Pos_Order_Detail.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Order_Detail")]
	public class PosOrderDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The money and quantity fields are Nullable&lt;decimal&gt;, so a missing value stays
		/// distinct from zero, and a new instance holds null in each of them.
		/// </summary>
		private System.Nullable<decimal> _cashierdiscount;
		private System.Nullable<System.DateTime> _createat;
		private System.Nullable<int> _createby;
		private System.Nullable<int> _goodsinfoid;
		private string _goodsinfoname;
		private System.Nullable<int> _goodspackageid;
		private string _goodspackagename;
		private string _groupID;
		/// <summary>
		/// Plain int and bool fields cannot hold null, so a new instance starts with 0 or false in
		/// them until they are set.
		/// </summary>
		private int _id;
		private System.Nullable<bool> _isdeleted;
		private System.Nullable<bool> _isfreeofcharge;
		private bool _ispackage;
		private System.Nullable<bool> _isrefund;
		private System.Nullable<System.DateTime> _lastupdateat;
		private System.Nullable<int> _lastupdateby;
		private string _ordercode;
		private string _orderinfoid;
		private System.Nullable<decimal> _quantity;
		private System.Nullable<decimal> _receivedamount;
		private System.Nullable<decimal> _saleprice;
		private System.Nullable<decimal> _salepriceactual;
		private string _size;
		private string _taste;
		private string _tasteName;
		private System.Nullable<decimal> _totalamount;
		private int _updatestate;

		public PosOrderDetail()
		{
		}
		/// <summary>
		/// decimal(11,3) allows 11 digits, 3 of them after the point, so the largest value is
		/// 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierdiscount", Name="cashier_discount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> cashierdiscount
		{
			get
			{
				return this._cashierdiscount;
			}
			set
			{
				// The lifted != on nullables treats null against null as equal and raises nothing,
				// while null against 0 counts as a change; decimal equality ignores scale, so
				// assigning 1.50 over a stored 1.5 raises no events and keeps 1.5.
				if ((this._cashierdiscount != value))
				{
					// PropertyChanging fires before the field is written, so a listener can still
					// read the old value from this object.
					this.SendPropertyChanging();
					this._cashierdiscount = value;
					this.SendPropertyChanged("cashierdiscount");
				}
			}
		}
		/// <summary>
		/// For Nullable&lt;DateTime&gt;, != compares ticks only, so two values with the same ticks
		/// but a different DateTime.Kind count as equal and the setter leaves the stored one in
		/// place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		/// <summary>
		/// goods_info_id and goods_info_name, like the package id and name pair below, are separate
		/// columns; the setters keep no link between an id and its name, so a caller changing one
		/// must set the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoid", Name="goods_info_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> goodsinfoid
		{
			get
			{
				return this._goodsinfoid;
			}
			set
			{
				if ((this._goodsinfoid != value))
				{
					this.SendPropertyChanging();
					this._goodsinfoid = value;
					this.SendPropertyChanged("goodsinfoid");
				}
			}
		}
		/// <summary>
		/// goods_info_name and goods_package_name allow up to 100 characters; the setter checks
		/// neither length nor null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoname", Name="goods_info_name", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string goodsinfoname
		{
			get
			{
				return this._goodsinfoname;
			}
			set
			{
				if ((this._goodsinfoname != value))
				{
					this.SendPropertyChanging();
					this._goodsinfoname = value;
					this.SendPropertyChanged("goodsinfoname");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodspackageid", Name="goods_package_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> goodspackageid
		{
			get
			{
				return this._goodspackageid;
			}
			set
			{
				if ((this._goodspackageid != value))
				{
					this.SendPropertyChanging();
					this._goodspackageid = value;
					this.SendPropertyChanged("goodspackageid");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodspackagename", Name="goods_package_name", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string goodspackagename
		{
			get
			{
				return this._goodspackagename;
			}
			set
			{
				if ((this._goodspackagename != value))
				{
					this.SendPropertyChanging();
					this._goodspackagename = value;
					this.SendPropertyChanged("goodspackagename");
				}
			}
		}
		/// <summary>
		/// The field is spelled _groupID, but the column and the name sent to PropertyChanged are
		/// both groupId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupID", Name="groupId", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string groupId
		{
			get
			{
				return this._groupID;
			}
			set
			{
				if ((this._groupID != value))
				{
					this.SendPropertyChanging();
					this._groupID = value;
					this.SendPropertyChanged("groupId");
				}
			}
		}
		/// <summary>
		/// id is the only primary key and is marked IsDbGenerated, so the database supplies its
		/// value; the setter still raises both events like every other property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		/// <summary>
		/// is_deleted, is_free_of_charge and is_refund are tinyint(1) columns held as
		/// Nullable&lt;bool&gt;, giving three states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<bool> isdeleted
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<bool> isfreeofcharge
		{
			get
			{
				return this._isfreeofcharge;
			}
			set
			{
				if ((this._isfreeofcharge != value))
				{
					this.SendPropertyChanging();
					this._isfreeofcharge = value;
					this.SendPropertyChanged("isfreeofcharge");
				}
			}
		}
		/// <summary>
		/// Unlike the other flags, is_package is declared CanBeNull=false and held as a plain bool,
		/// so it has no null state and a new row holds false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool ispackage
		{
			get
			{
				return this._ispackage;
			}
			set
			{
				if ((this._ispackage != value))
				{
					this.SendPropertyChanging();
					this._ispackage = value;
					this.SendPropertyChanged("ispackage");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<bool> isrefund
		{
			get
			{
				return this._isrefund;
			}
			set
			{
				if ((this._isrefund != value))
				{
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> lastupdateby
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
		/// order_code allows up to 20 characters and may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordercode", Name="order_code", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string ordercode
		{
			get
			{
				return this._ordercode;
			}
			set
			{
				if ((this._ordercode != value))
				{
					this.SendPropertyChanging();
					this._ordercode = value;
					this.SendPropertyChanged("ordercode");
				}
			}
		}
		
		/// <summary>
		/// order_info_id is declared CanBeNull=false with at most 36 characters, yet the string
		/// field itself accepts null and any length, since the setter checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderinfoid", Name="order_info_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string orderinfoid
		{
			get
			{
				return this._orderinfoid;
			}
			set
			{
				if ((this._orderinfoid != value))
				{
					this.SendPropertyChanging();
					this._orderinfoid = value;
					this.SendPropertyChanged("orderinfoid");
				}
			}
		}
		/// <summary>
		/// quantity shares the 11-digit, 3-decimal type of the amount columns, so a fractional
		/// quantity such as 0.250 fits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> quantity
		{
			get
			{
				return this._quantity;
			}
			set
			{
				if ((this._quantity != value))
				{
					this.SendPropertyChanging();
					this._quantity = value;
					this.SendPropertyChanged("quantity");
				}
			}
		}
		/// <summary>
		/// received_amount, like cashier_discount and total_amount, is stored as given; nothing in
		/// this class derives one amount from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> receivedamount
		{
			get
			{
				return this._receivedamount;
			}
			set
			{
				if ((this._receivedamount != value))
				{
					this.SendPropertyChanging();
					this._receivedamount = value;
					this.SendPropertyChanged("receivedamount");
				}
			}
		}
		/// <summary>
		/// sale_price and sale_price_actual are separate columns, and the class computes no
		/// relation between them, quantity and total_amount, so any such relation is up to the
		/// caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> saleprice
		{
			get
			{
				return this._saleprice;
			}
			set
			{
				if ((this._saleprice != value))
				{
					this.SendPropertyChanging();
					this._saleprice = value;
					this.SendPropertyChanged("saleprice");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salepriceactual", Name="sale_price_actual", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> salepriceactual
		{
			get
			{
				return this._salepriceactual;
			}
			set
			{
				if ((this._salepriceactual != value))
				{
					this.SendPropertyChanging();
					this._salepriceactual = value;
					this.SendPropertyChanged("salepriceactual");
				}
			}
		}
		/// <summary>
		/// size and taste take up to 50 characters; tasteName below takes up to 100.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_size", Name="size", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string size
		{
			get
			{
				return this._size;
			}
			set
			{
				if ((this._size != value))
				{
					this.SendPropertyChanging();
					this._size = value;
					this.SendPropertyChanged("size");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taste", Name="taste", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string taste
		{
			get
			{
				return this._taste;
			}
			set
			{
				if ((this._taste != value))
				{
					this.SendPropertyChanging();
					this._taste = value;
					this.SendPropertyChanged("taste");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tasteName", Name="tasteName", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string tasteName
		{
			get
			{
				return this._tasteName;
			}
			set
			{
				if ((this._tasteName != value))
				{
					this.SendPropertyChanging();
					this._tasteName = value;
					this.SendPropertyChanged("tasteName");
				}
			}
		}
		/// <summary>
		/// total_amount starts as null on a new instance, so a row inserted without setting it
		/// stores no value rather than zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> totalamount
		{
			get
			{
				return this._totalamount;
			}
			set
			{
				if ((this._totalamount != value))
				{
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
				}
			}
		}
		/// <summary>
		/// update_state is a required int column; a new instance holds 0 there until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatestate", Name="update_state", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int updatestate
		{
			get
			{
				return this._updatestate;
			}
			set
			{
				if ((this._updatestate != value))
				{
					this.SendPropertyChanging();
					this._updatestate = value;
					this.SendPropertyChanged("updatestate");
				}
			}
		}
		/// <summary>
		/// PropertyChanging always gets this shared empty-name argument, while PropertyChanged gets
		/// a new argument that carries the property name.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// Reading the event into a local before the null check avoids a race where the last
			// handler is removed between the check and the call.
			PropertyChangingEventHandler handler = this.PropertyChanging;

			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Being virtual, it can be overridden by a subclass to intercept notifications; each
		/// setter passes its property name, such as cashierdiscount, not its column name such as
		/// cashier_discount.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;

			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
