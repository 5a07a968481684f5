/*
 * Maps one row of main.Pos_Diet_Promotion_Discount to a LINQ to SQL entity. It links a
 * diet_promotion_id to a goods_id or package_id with a discount and a quantity, plus audit columns
 * and a soft-delete flag. Apart from local_id, every column is nullable, so unset values are
 * written as NULL. Every setter keeps the same order: skip equal values, raise PropertyChanging,
 * store the value, then raise PropertyChanged with the property name.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The main. qualifier is kept in the mapped table name used for queries and commands.
	/// </summary>
	[Table(Name="main.Pos_Diet_Promotion_Discount")]
	public class PosDietPromotionDiscount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every property and instance, so PropertyChanging handlers cannot tell from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<int> _dietpromotionid;
		
		/// <summary>
		/// discount and quantity use decimal, so three-place values pass exactly between the object
		/// and the column.
		/// </summary>
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<int> _goodsid;
		
		private System.Nullable<int> _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private System.Nullable<int> _packageid;
		
		private System.Nullable<decimal> _quantity;
		
		public PosDietPromotionDiscount()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string createby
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> dietpromotionid
		{
			get
			{
				return this._dietpromotionid;
			}
			set
			{
				if ((this._dietpromotionid != value))
				{
					this.SendPropertyChanging();
					this._dietpromotionid = value;
					this.SendPropertyChanged("dietpromotionid");
				}
			}
		}
		
		/// <summary>
		/// decimal(11,3) allows 11 digits with 3 after the point, up to 99999999.999. The setter
		/// does not check range or scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", Name="discount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				// Decimal equality ignores scale, so replacing 1.5 with 1.500 raises no events and
				// the stored value keeps the scale of 1.5. Changing null to 0 is a change.
				if ((this._discount != value))
				{
					// PropertyChanging precedes the assignment so LINQ to SQL's change tracker can
					// copy the original value before it is lost.
					this.SendPropertyChanging();
					this._discount = value;
					this.SendPropertyChanged("discount");
				}
			}
		}
		
		/// <summary>
		/// goods_id and package_id are independent nullable columns, and this class saves any
		/// combination of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> goodsid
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
		/// id is an ordinary nullable column, not the key, so LINQ to SQL neither generates it nor
		/// uses it for identity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> id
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
		/// Nullable bool over tinyint(1), so null, false and true are distinct, and a new instance
		/// saves null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		/// local_id is the primary key by which LINQ to SQL tracks objects, so within one
		/// DataContext two instances with the same localid represent one row. The column allows 36
		/// characters, and nothing here checks the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> packageid
		{
			get
			{
				return this._packageid;
			}
			set
			{
				if ((this._packageid != value))
				{
					this.SendPropertyChanging();
					this._packageid = value;
					this.SendPropertyChanged("packageid");
				}
			}
		}
		
		/// <summary>
		/// quantity shares decimal(11,3) with discount, so 2.5 fits, while 0.0005 has more
		/// fractional digits than the column keeps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by each setter before the field changes; it does nothing with no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field changes, with a new args object carrying the property name, so
		/// handlers see the updated value.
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
