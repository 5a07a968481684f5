/*
 * Maps one row of the main.Pos_Order_Detail table to an object that LINQ to SQL can query, insert
 * and update, with one property per column. Each mapped property reads and writes its private
 * backing field. Its setter acts only when the new value differs: it raises PropertyChanging
 * before the write and PropertyChanged with the property's name after it. The DataContext listens
 * to PropertyChanging to learn that the entity is about to be modified, while PropertyChanged
 * serves bindings and other listeners. Column attributes name the backing field through Storage,
 * so values loaded from the database go straight into the fields without firing either event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Linq.Expressions;


namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The Name gives the table that LINQ to SQL puts into the SQL it generates for this type, so
	/// changing it retargets every query and write made through this class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Order_Detail")]
	public class PosOrderDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, since the change tracker only needs to know that some property is about to
		/// change; this avoids an allocation on each setter call.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each backing field is named by the Storage string of its column attribute, so renaming a
		/// field without updating that string breaks the mapping at runtime rather than at compile
		/// time.
		/// </summary>
		private global::System.Nullable<decimal> _cashierdiscount;
		private global::System.Nullable<System.DateTime> _createat;
		private global::System.Nullable<int> _createby;
		private global::System.Nullable<int> _goodsinfoid;
		private string _goodsinfoname;
		private global::System.Nullable<int> _goodspackageid;
		private string _goodspackagename;
		/// <summary>
		/// _id, _ispackage and _specAddAmount are non-nullable value types, so a freshly
		/// constructed row holds 0, false and 0 here rather than null.
		/// </summary>
		private int _id;
		private global::System.Nullable<bool> _isdeleted;
		private global::System.Nullable<bool> _isfreeofcharge;
		private bool _ispackage;
		private global::System.Nullable<bool> _ispricetag;
		private global::System.Nullable<bool> _isrefund;
		private global::System.Nullable<System.DateTime> _lastupdateat;
		private global::System.Nullable<int> _lastupdateby;
		private string _localid;
		private string _orderinfoid;
		private global::System.Nullable<decimal> _quantity;
		private global::System.Nullable<decimal> _receivedamount;
		private string _remark;
		private string _retailLocalID;
		private global::System.Nullable<decimal> _saleprice;
		private global::System.Nullable<decimal> _salepriceactual;
		private string _size;
		private decimal _specAddAmount;
		private global::System.Nullable<int> _status;
		private string _taste;
		private string _tasteName;
		private global::System.Nullable<decimal> _totalamount;
		private global::System.Nullable<int> _posOrderRowid;
		private string _groupId;
		private string _groupName;
		private string _groupType;
		/// <summary>
		/// No defaults are assigned, so every nullable field and every string starts as null until
		/// it is set or loaded.
		/// </summary>
		public PosOrderDetail()
		{
		}
		
		/// <summary>
		/// AutoSync.Never tells LINQ to SQL not to read this column back after an insert or update,
		/// so the in-memory value stays what the code assigned. decimal(11,3) allows three
		/// fractional digits within eleven in total, as in 12345678.125.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierdiscount", Name="cashier_discount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<decimal> cashierdiscount
		{
			get
			{
				return this._cashierdiscount;
			}
			set
			{
				// The lifted comparison treats null and a value as different and two nulls as
				// equal: setting null over null fires nothing, while setting 0 over null fires
				// both events.
				if ((this._cashierdiscount != value))
				{
					// PropertyChanging has to come before the write so the change tracker can
					// capture the original state; raising it after the assignment would record the
					// new value as the original.
					this.SendPropertyChanging();
					this._cashierdiscount = value;
					// The name passed is the public property name, not the column name, which is
					// what bindings match against.
					this.SendPropertyChanged("cashierdiscount");
				}
			}
		}
		
		/// <summary>
		/// create_at and last_update_at are plain datetime columns; nothing in this class stamps
		/// them, so whoever creates or edits a row sets them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<System.DateTime> createat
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<int> createby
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
		/// goodsinfoid and goodsinfoname are separate columns; the class does not keep them in
		/// step, so changing one leaves the other as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoid", Name="goods_info_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<int> goodsinfoid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoname", Name="goods_info_name", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsinfoname
		{
			get
			{
				return this._goodsinfoname;
			}
			set
			{
				// For strings the != operator compares contents, so assigning an equal but
				// distinct string instance raises no events.
				if ((this._goodsinfoname != value))
				{
					this.SendPropertyChanging();
					this._goodsinfoname = value;
					this.SendPropertyChanged("goodsinfoname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodspackageid", Name="goods_package_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<int> goodspackageid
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// IsPrimaryKey makes id the identity LINQ to SQL uses to track and cache this row, so two
		/// loads of the same id resolve to one object within a DataContext; IsDbGenerated leaves
		/// the value to the database on insert.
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
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// A nullable flag, so a row can hold true, false or null; code reading it must decide how
		/// null counts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<bool> isdeleted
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<bool> isfreeofcharge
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
		/// CanBeNull=false with a plain bool maps the column as non-nullable; tinyint(1) holds the
		/// flag as 0 or 1 on the database side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispricetag", Name="is_pricetag", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<bool> ispricetag
		{
			get
			{
				return this._ispricetag;
			}
			set
			{
				if ((this._ispricetag != value))
				{
					this.SendPropertyChanging();
					this._ispricetag = value;
					this.SendPropertyChanged("ispricetag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<bool> isrefund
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<System.DateTime> lastupdateat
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<int> lastupdateby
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other string columns, order_info_id is marked CanBeNull=false, so the mapping
		/// treats it as a required column; its width of 36 matches local_id's.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderinfoid", Name="order_info_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// quantity uses the same decimal scale as the money columns, so fractional quantities such
		/// as 0.5 can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<decimal> quantity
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<decimal> receivedamount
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="VARCHAR", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string remark
		{
			get
			{
				return this._remark;
			}
			set
			{
				if ((this._remark != value))
				{
					this.SendPropertyChanging();
					this._remark = value;
					this.SendPropertyChanged("remark");
				}
			}
		}
		
		/// <summary>
		/// The property is retailLocalId, the Storage names _retailLocalID and the column is
		/// retail_Local_Id; each spelling has to stay as it is, since Storage is matched to the
		/// field name and the event carries the property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retailLocalID", Name="retail_Local_Id", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string retailLocalId
		{
			get
			{
				return this._retailLocalID;
			}
			set
			{
				if ((this._retailLocalID != value))
				{
					this.SendPropertyChanging();
					this._retailLocalID = value;
					this.SendPropertyChanged("retailLocalId");
				}
			}
		}
		
		/// <summary>
		/// saleprice and salepriceactual are stored separately; nothing here derives one from the
		/// other or from quantity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<decimal> saleprice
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
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<decimal> salepriceactual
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_size", Name="size", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// specAddAmount is a non-null decimal that starts at 0 on a new object, and
		/// CanBeNull=false maps it as a required column, so an insert always sends a number for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specAddAmount", Name="specAddAmount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal specAddAmount
		{
			get
			{
				return this._specAddAmount;
			}
			set
			{
				if ((this._specAddAmount != value))
				{
					this.SendPropertyChanging();
					this._specAddAmount = value;
					this.SendPropertyChanged("specAddAmount");
				}
			}
		}
		
		/// <summary>
		/// Held as a nullable int with no enumeration here, so the meaning of each value is decided
		/// by the code that reads it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<int> status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taste", Name="taste", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tasteName", Name="tasteName", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// total_amount is stored rather than computed from quantity and price, so callers must set
		/// it themselves when those change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<decimal> totalamount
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
		/// Stored as a nullable integer; no association attribute is declared, so LINQ to SQL
		/// treats it as a plain value and loads no related row through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posOrderRowid", Name="posOrderRowid", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<int> posOrderRowid
		{
			get
			{
				return this._posOrderRowid;
			}
			set
			{
				if ((this._posOrderRowid != value))
				{
					this.SendPropertyChanging();
					this._posOrderRowid = value;
					this.SendPropertyChanged("posOrderRowid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupId", Name="groupId", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string groupId
		{
			get
			{
				return this._groupId;
			}
			set
			{
				if ((this._groupId != value))
				{
					this.SendPropertyChanging();
					this._groupId = value;
					this.SendPropertyChanged("groupId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupName", Name="groupName", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string groupName
		{
			get
			{
				return this._groupName;
			}
			set
			{
				if ((this._groupName != value))
				{
					this.SendPropertyChanging();
					this._groupName = value;
					this.SendPropertyChanged("groupName");
				}
			}
		}
		
		/// <summary>
		/// groupId, groupName and groupType are three independent VARCHAR(255) columns; setting one
		/// does not touch the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupType", Name="groupType", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string groupType
		{
			get
			{
				return this._groupType;
			}
			set
			{
				if ((this._groupType != value))
				{
					this.SendPropertyChanging();
					this._groupType = value;
					this.SendPropertyChanged("groupType");
				}
			}
		}

		/// <summary>
		/// LINQ to SQL subscribes here when the entity is attached to a DataContext; with no
		/// subscriber the null check below skips the raise.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Virtual so a subclass can add behaviour; an override that skips the base call would stop
		/// the DataContext from noticing changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null) PropertyChanging(this, emptyChangingEventArgs);
		}

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// A new event args object is made on each call because it carries the property name,
		/// unlike the single shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
