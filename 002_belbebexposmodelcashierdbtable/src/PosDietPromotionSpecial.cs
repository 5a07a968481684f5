/*
 * Maps each row of the main.Pos_Diet_Promotion_Special table to a PosDietPromotionSpecial object
 * for LINQ to SQL, with one property per column. Every setter follows the same sequence. It
 * returns early if the value is unchanged, then calls the partial Changing hook, raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name, and finally
 * calls the partial Changed hook. A DataContext change tracker listens to these two events, so
 * edits made through the properties are what get written back on submit.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Diet_Promotion_Special")]
	public partial class PosDietPromotionSpecial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every PropertyChanging notification of every object, so a set
		/// allocates no new args. The cost is that subscribers always receive an empty property
		/// name and cannot tell from this event which column is about to change.
		/// </summary>
		private static readonly System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");

		/// <summary>
		/// Each backing field is named in its column's Storage setting. LINQ to SQL writes loaded
		/// column values straight into these fields, so loading a row raises none of the change
		/// events or hooks.
		/// </summary>
		private System.Nullable<System.DateTime> _createat;
		private string _createby;
		private System.Nullable<int> _dietpromotionid;
		private System.Nullable<int> _goodsid;
		private int _id;
		private System.Nullable<bool> _isdeleted;
		private System.Nullable<System.DateTime> _lastupdateat;
		private string _lastupdateby;
		private string _localid;
		private System.Nullable<decimal> _promotionpercent;
		private System.Nullable<decimal> _promotionprice;
        /// <summary>
        /// These four fields are non-nullable value types, unlike the ones above. A new instance
        /// starts with 0 in each, and that 0 is what an insert writes unless something assigns them
        /// first.
        /// </summary>
        private int _promotionType;
        private decimal _orderLimitQuantity;
        private decimal _memberDayLimitQuantity;
        private decimal _memberLimitQuantity;

        #region 可扩展方法
		/// <summary>
		/// A partial method with no implementation in another part of the class is removed at
		/// compile time, together with every call to it and the evaluation of its arguments. These
		/// hooks therefore cost nothing unless implemented.
		/// </summary>
		partial void OnCreated();
		
		/// <summary>
		/// A Changing hook receives the incoming value before the field is touched, so an
		/// implementation can still read the old value through the property. A Changed hook runs
		/// after the field holds the new value and PropertyChanged has fired.
		/// </summary>
		partial void OncreateatChanged();
		
		partial void OncreateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OncreatebyChanged();
		
		partial void OncreatebyChanging(string value);
		
		partial void OndietpromotionidChanged();
		
		partial void OndietpromotionidChanging(System.Nullable<int> value);
		
		partial void OngoodsidChanged();
		
		partial void OngoodsidChanging(System.Nullable<int> value);
		
		partial void OnidChanged();
		
		partial void OnidChanging(int value);
		
		partial void OnisdeletedChanged();
		
		partial void OnisdeletedChanging(System.Nullable<bool> value);
		
		partial void OnlastupdateatChanged();
		
		partial void OnlastupdateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OnlastupdatebyChanged();
		
		partial void OnlastupdatebyChanging(string value);
		
		partial void OnlocalidChanged();
		
		partial void OnlocalidChanging(string value);
		
		partial void OnpromotionpercentChanged();
		
		partial void OnpromotionpercentChanging(System.Nullable<decimal> value);
		
		partial void OnpromotionpriceChanged();
		
		partial void OnpromotionpriceChanging(System.Nullable<decimal> value);
		
		partial void OnpromotionTypeChanged();
		
		partial void OnpromotionTypeChanging(int value);
		
		partial void OnorderLimitQuantityChanged();
		
		partial void OnorderLimitQuantityChanging(decimal value);
		
		partial void OnmemberDayLimitQuantityChanged();
		
		partial void OnmemberDayLimitQuantityChanging(decimal value);
		
		partial void OnmemberLimitQuantityChanged();
		
		partial void OnmemberLimitQuantityChanging(decimal value);
        #endregion

        /// <summary>
        /// The constructor sets no field, so every column starts at its type default before
        /// OnCreated runs. That is null for the nullable and string members, and 0 for id,
        /// promotionType and the three limit quantities.
        /// </summary>
        public PosDietPromotionSpecial()
		{
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.Never tells LINQ to SQL not to read this column back from the database after an
		/// insert or update, so the object keeps whatever value was assigned in code.
		/// </summary>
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
				// This is the lifted != on Nullable<DateTime>: null against null counts as equal,
				// and null against a value counts as unequal. Reassigning the current value,
				// including null over null, raises no events and does not mark the row modified.
				if ((this._createat != value))
				{
					this.OncreateatChanging(value);
					// PropertyChanging must fire before the assignment. A LINQ to SQL change
					// tracker subscribed to it snapshots the entity's original values at this
					// point; swapping these two lines would record the new value as the original.
					this.SendPropertyChanging();
					this._createat = value;
					// The string must equal the property name exactly. A misspelling still
					// compiles, but data-bound listeners would miss the update.
					this.SendPropertyChanged("createat");
					this.OncreateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar (30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				// String != compares contents ordinally and case-sensitively. Assigning "Abc" over
				// "abc" counts as a change, while an equal string held in a different instance
				// does not.
				if ((this._createby != value))
				{
					this.OncreatebyChanging(value);
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
					this.OncreatebyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OndietpromotionidChanging(value);
					this.SendPropertyChanging();
					this._dietpromotionid = value;
					this.SendPropertyChanged("dietpromotionid");
					this.OndietpromotionidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OngoodsidChanging(value);
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
					this.OngoodsidChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the primary key, and the database assigns its value on insert (IsDbGenerated).
		/// The DataContext uses it to identify which tracked object a row belongs to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		/// <summary>
		/// This Nullable&lt;bool&gt; sits over a TINYINT(1) column, so readers must handle three
		/// states: true, false, and null when the column holds no value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnisdeletedChanging(value);
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
					this.OnisdeletedChanged();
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
					this.OnlastupdateatChanging(value);
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
					this.OnlastupdateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar (30)", AutoSync=AutoSync.Never)]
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
					this.OnlastupdatebyChanging(value);
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
					this.OnlastupdatebyChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false declares the column non-nullable in the mapping, but the setter itself
		/// still accepts null. The column type is declared as VARCHAR(36).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnlocalidChanging(value);
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
					this.OnlocalidChanged();
				}
			}
		}
		
		/// <summary>
		/// DECIMAL (11,3) holds up to 11 digits with 3 after the point. A value such as
		/// 12345678.901 fits, while a fourth decimal place is beyond the column's scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionpercent", Name="promotion_percent", DbType="DECIMAL (11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> promotionpercent
		{
			get
			{
				return this._promotionpercent;
			}
			set
			{
				if ((this._promotionpercent != value))
				{
					this.OnpromotionpercentChanging(value);
					this.SendPropertyChanging();
					this._promotionpercent = value;
					this.SendPropertyChanged("promotionpercent");
					this.OnpromotionpercentChanged();
				}
			}
		}
		
		/// <summary>
		/// This shares the percent column's DECIMAL (11,3) shape and nullability. Either one may be
		/// null independently of the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionprice", Name="promotion_price", DbType="DECIMAL (11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> promotionprice
		{
			get
			{
				return this._promotionprice;
			}
			set
			{
				if ((this._promotionprice != value))
				{
					this.OnpromotionpriceChanging(value);
					this.SendPropertyChanging();
					this._promotionprice = value;
					this.SendPropertyChanged("promotionprice");
					this.OnpromotionpriceChanged();
				}
			}
		}

        /// <summary>
        /// This maps to a plain int, so the property holds only whole numbers and a new instance
        /// carries 0 until assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_promotionType", Name = "promotionType", DbType = "int", AutoSync = AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public int promotionType
        {
            get
            {
                return this._promotionType;
            }
            set
            {
                if ((this._promotionType != value))
                {
                    this.OnpromotionTypeChanging(value);
                    this.SendPropertyChanging();
                    this._promotionType = value;
                    this.SendPropertyChanged("promotionType");
                    this.OnpromotionTypeChanged();
                }
            }
        }

        /// <summary>
        /// This is non-nullable in both the mapping and the property. Its three decimal places let
        /// fractional quantities such as 2.5 or 0.125 be stored exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_orderLimitQuantity", Name = "order_limit_quantity", DbType = "decimal(11, 3)", AutoSync = AutoSync.Never, CanBeNull = false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public decimal orderLimitQuantity
        {
            get
            {
                return this._orderLimitQuantity;
            }
            set
            {
                if ((this._orderLimitQuantity != value))
                {
                    this.OnorderLimitQuantityChanging(value);
                    this.SendPropertyChanging();
                    this._orderLimitQuantity = value;
                    this.SendPropertyChanged("orderLimitQuantity");
                    this.OnorderLimitQuantityChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_memberDayLimitQuantity", Name = "member_day_limit_quantity", DbType = "decimal(11, 3)", AutoSync = AutoSync.Never, CanBeNull = false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public decimal memberDayLimitQuantity
        {
            get
            {
                return this._memberDayLimitQuantity;
            }
            set
            {
                if ((this._memberDayLimitQuantity != value))
                {
                    this.OnmemberDayLimitQuantityChanging(value);
                    this.SendPropertyChanging();
                    this._memberDayLimitQuantity = value;
                    this.SendPropertyChanged("memberDayLimitQuantity");
                    this.OnmemberDayLimitQuantityChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_memberLimitQuantity", Name = "member_limit_quantity", DbType = "decimal(11, 3)", AutoSync = AutoSync.Never, CanBeNull = false)]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public decimal memberLimitQuantity
        {
            get
            {
                return this._memberLimitQuantity;
            }
            set
            {
                if ((this._memberLimitQuantity != value))
                {
                    this.OnmemberLimitQuantityChanging(value);
                    this.SendPropertyChanging();
                    this._memberLimitQuantity = value;
                    this.SendPropertyChanged("memberLimitQuantity");
                    this.OnmemberLimitQuantityChanged();
                }
            }
        }

        /// <summary>
        /// These events are the only outlet for the notifications. With no subscribers attached,
        /// the setters still store values and run the hooks.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is protected virtual so a derived class can intercept the notification. When
		/// nobody has subscribed, it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is allocated per call because, unlike the changing event, listeners
		/// here need the specific property name.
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
