/*
 * Maps one row of main.Pos_Diet_Promotion_Buy_Give to a LINQ to SQL entity tied to a
 * diet_promotion_id. It has one side made of goods_id, package_id and buy_num, and a give side
 * made of give_goods_id, give_package_id and give_num. Every column except local_id is nullable,
 * so a new instance writes NULL for anything left unset. Setters share one pattern: skip an
 * unchanged value, otherwise raise PropertyChanging, store the value, and raise PropertyChanged
 * with the property name. LINQ to SQL's change tracking relies on that order.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The main. qualifier is part of the mapped name and is used as written in generated SQL.
	/// </summary>
	[Table(Name="main.Pos_Diet_Promotion_Buy_Give")]
	public class PosDietPromotionBuyGive : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every property and instance, so PropertyChanging handlers receive the same
		/// args whichever property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Quantities are decimal rather than double, so values such as 0.1 are stored without
		/// binary rounding.
		/// </summary>
		private System.Nullable<decimal> _buynum;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<int> _dietpromotionid;
		
		private System.Nullable<int> _givegoodsid;
		
		private System.Nullable<decimal> _givenum;
		
		private System.Nullable<int> _givepackageid;
		
		private System.Nullable<int> _goodsid;
		
		private System.Nullable<int> _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private System.Nullable<int> _packageid;
		
		public PosDietPromotionBuyGive()
		{
		}
		
		/// <summary>
		/// decimal(11,3) holds 11 digits with 3 after the point, so the largest value is
		/// 99999999.999. The setter itself does not limit range or scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buynum", Name="buy_num", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> buynum
		{
			get
			{
				return this._buynum;
			}
			set
			{
				// The nullable comparison is lifted: null to 2 or 2 to null raises both events,
				// and null to null raises none. Changing 2.0 to 2.000 also raises none, because
				// decimal equality ignores trailing zeros.
				if ((this._buynum != value))
				{
					// PropertyChanging must precede the assignment so LINQ to SQL's change tracker
					// can copy the original value before it is overwritten.
					this.SendPropertyChanging();
					this._buynum = value;
					this.SendPropertyChanged("buynum");
				}
			}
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
		
		/// <summary>
		/// Nullable here, unlike the int in PosDietPromotionBranchr, so a row can be saved without
		/// a diet_promotion_id.
		/// </summary>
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
		/// Nothing in this class requires exactly one of give_goods_id and give_package_id to be
		/// set; both or neither can be saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givegoodsid", Name="give_goods_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> givegoodsid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givenum", Name="give_num", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> givenum
		{
			get
			{
				return this._givenum;
			}
			set
			{
				if ((this._givenum != value))
				{
					this.SendPropertyChanging();
					this._givenum = value;
					this.SendPropertyChanged("givenum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givepackageid", Name="give_package_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> givepackageid
		{
			get
			{
				return this._givepackageid;
			}
			set
			{
				if ((this._givepackageid != value))
				{
					this.SendPropertyChanging();
					this._givepackageid = value;
					this.SendPropertyChanged("givepackageid");
				}
			}
		}
		
		/// <summary>
		/// The same holds for goods_id and package_id on the other side.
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
		/// A nullable bool over tinyint(1) has three distinct states: null, false and true. A new
		/// instance saves null, not false.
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
		/// The primary key is what LINQ to SQL uses to match rows to tracked objects, so two
		/// instances with the same localid stand for one row within a DataContext. The 36-character
		/// limit comes from the column, not from this setter.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised by each setter before the field changes; it does nothing when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field changes, with a fresh args object naming the property, so
		/// handlers read the new value from the entity itself.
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
