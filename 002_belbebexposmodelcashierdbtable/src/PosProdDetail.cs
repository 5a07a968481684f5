/*
 * Maps one row of the main.Pos_Prod_Detail table to an object for System.Data.Linq. Each public
 * property is bound by its ColumnAttribute to a column, and through Storage to a private field.
 * Every setter runs the same sequence: compare with the stored value, call the property's Changing
 * hook, raise PropertyChanging, write the field, raise PropertyChanged with the property name,
 * then call the Changed hook. The two events are how a DataContext that tracks this object learns
 * about edits, and the hooks let another part of the partial class react to them. All instances
 * share one static PropertyChangingEventArgs.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Diagnostics;


namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Prod_Detail")]
	public partial class PosProdDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every instance and every setter shares this one args object, and its property name is
		/// empty, so PropertyChanging never says which property is about to change; only
		/// PropertyChanged carries the name. Sharing it avoids an allocation on each assignment,
		/// and this works because the args object cannot be modified after it is created.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _barcode;
		
		/// <summary>
		/// A null in a Nullable&lt;int&gt; field stands for a NULL column and is distinct from 0.
		/// Null and 0 compare as different, so moving from null to 0 counts as a change and raises
		/// both events.
		/// </summary>
		private System.Nullable<int> _cashierid;
		
		private System.Nullable<int> _clerkid;
		
		private System.Nullable<int> _clsid;
		
		private System.Nullable<System.DateTime> _createat;
		
		private System.Nullable<int> _createby;
		
		private string _dscflag;
		
		/// <summary>
		/// DECIMAL(11, 3) allows 11 digits, 3 of them after the point, so the largest magnitude is
		/// 99999999.999. The C# decimal can hold far more, and nothing in this class checks the
		/// range before the value reaches the database.
		/// </summary>
		private System.Nullable<decimal> _dscprice;
		
		private System.Nullable<int> _dscrade;
		
		private string _goodscode;
		
		private System.Nullable<int> _goodsinfoid;
		
		private string _goodsinfoname;
		
		private string _goodsname;
		
		private System.Nullable<int> _goodspackageid;
		
		private string _goodspackagename;
		
		/// <summary>
		/// Unlike the other value-type fields, this one is not nullable, which matches
		/// CanBeNull=false on its column.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// A nullable bool over tinyint(1) has three states: null, false and true. A row with NULL
		/// in the column loads as null here, not as false.
		/// </summary>
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _ispackage;
		
		private System.Nullable<bool> _isrefund;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private System.Nullable<int> _lastupdateby;
		
		/// <summary>
		/// The column is mapped with CanBeNull=false, yet the field is null after construction and
		/// the setter accepts null. A caller creating a new row therefore has to assign it before
		/// the row is submitted.
		/// </summary>
		private string _orderinfoid;
		
		private System.Nullable<decimal> _quantity;
		
		private System.Nullable<decimal> _receivedamount;
		
		private System.Nullable<decimal> _saleprice;
		
		private System.Nullable<decimal> _salepriceactual;
		
		private System.Nullable<int> _size;
		
		private System.Nullable<int> _taste;
		
		private System.Nullable<decimal> _totalamount;
		
		private string _tradflag;
		
		private System.Nullable<decimal> _trandsctotal;
		
		#region Extensibility Method Declarations
		/// <summary>
		/// Under C# rules, a call to a partial method that has no implementing declaration is
		/// removed together with its argument expressions. Each hook below therefore costs nothing
		/// unless another part of PosProdDetail defines it. OnCreated runs once, from the
		/// constructor.
		/// </summary>
		partial void OnCreated();
		
		/// <summary>
		/// Each Changed hook runs last in its setter, after the field holds the new value and
		/// PropertyChanged has fired, so reading the property inside it returns the new value.
		/// </summary>
		partial void OnbarcodeChanged();
		
		/// <summary>
		/// Each Changing hook receives the proposed value while the field still holds the old one,
		/// and it runs before PropertyChanging is raised. An exception thrown in it leaves the
		/// field unwritten and raises no events, which is the only way a hook can refuse a value.
		/// </summary>
		partial void OnbarcodeChanging(string value);
		
		partial void OncashieridChanged();
		
		partial void OncashieridChanging(System.Nullable<int> value);
		
		partial void OnclerkidChanged();
		
		partial void OnclerkidChanging(System.Nullable<int> value);
		
		partial void OnclsidChanged();
		
		partial void OnclsidChanging(System.Nullable<int> value);
		
		partial void OncreateatChanged();
		
		partial void OncreateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OncreatebyChanged();
		
		partial void OncreatebyChanging(System.Nullable<int> value);
		
		partial void OndscflagChanged();
		
		partial void OndscflagChanging(string value);
		
		partial void OndscpriceChanged();
		
		partial void OndscpriceChanging(System.Nullable<decimal> value);
		
		partial void OndscradeChanged();
		
		partial void OndscradeChanging(System.Nullable<int> value);
		
		partial void OngoodscodeChanged();
		
		partial void OngoodscodeChanging(string value);
		
		partial void OngoodsinfoidChanged();
		
		partial void OngoodsinfoidChanging(System.Nullable<int> value);
		
		partial void OngoodsinfonameChanged();
		
		partial void OngoodsinfonameChanging(string value);
		
		partial void OngoodsnameChanged();
		
		partial void OngoodsnameChanging(string value);
		
		partial void OngoodspackageidChanged();
		
		partial void OngoodspackageidChanging(System.Nullable<int> value);
		
		partial void OngoodspackagenameChanged();
		
		partial void OngoodspackagenameChanging(string value);
		
		partial void OnidChanged();
		
		partial void OnidChanging(int value);
		
		partial void OnisdeletedChanged();
		
		partial void OnisdeletedChanging(System.Nullable<bool> value);
		
		partial void OnisfreeofchargeChanged();
		
		partial void OnisfreeofchargeChanging(System.Nullable<bool> value);
		
		partial void OnispackageChanged();
		
		partial void OnispackageChanging(System.Nullable<bool> value);
		
		partial void OnisrefundChanged();
		
		partial void OnisrefundChanging(System.Nullable<bool> value);
		
		partial void OnlastupdateatChanged();
		
		partial void OnlastupdateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OnlastupdatebyChanged();
		
		partial void OnlastupdatebyChanging(System.Nullable<int> value);
		
		partial void OnorderinfoidChanged();
		
		partial void OnorderinfoidChanging(string value);
		
		partial void OnquantityChanged();
		
		partial void OnquantityChanging(System.Nullable<decimal> value);
		
		partial void OnreceivedamountChanged();
		
		partial void OnreceivedamountChanging(System.Nullable<decimal> value);
		
		partial void OnsalepriceChanged();
		
		partial void OnsalepriceChanging(System.Nullable<decimal> value);
		
		partial void OnsalepriceactualChanged();
		
		partial void OnsalepriceactualChanging(System.Nullable<decimal> value);
		
		partial void OnsizeChanged();
		
		partial void OnsizeChanging(System.Nullable<int> value);
		
		partial void OntasteChanged();
		
		partial void OntasteChanging(System.Nullable<int> value);
		
		partial void OntotalamountChanged();
		
		partial void OntotalamountChanging(System.Nullable<decimal> value);
		
		partial void OntradflagChanged();
		
		partial void OntradflagChanging(string value);
		
		partial void OntrandsctotalChanged();
		
		partial void OntrandsctotalChanging(System.Nullable<decimal> value);
		#endregion
		
		
		/// <summary>
		/// The constructor only calls OnCreated, so every field keeps its default. Strings and
		/// nullable members are null, and id is 0, until they are set or loaded.
		/// </summary>
		public PosProdDetail()
		{
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.Never is set on every column except id, so no other member is refreshed from the
		/// database after an insert or update. Values the database changes by itself stay stale in memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barcode", Name="barcode", DbType="VARCHAR(18)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string barcode
		{
			get
			{
				return this._barcode;
			}
			set
			{
				// String != compares ordinally and case-sensitively. Assigning "ABC" over "ABC"
				// does nothing at all, and neither does null over null, while "abc" over "ABC"
				// runs the full change sequence.
				if ((this._barcode != value))
				{
					this.OnbarcodeChanging(value);
					// PropertyChanging is raised before the write, while the field still holds the
					// old value, so a tracker that snapshots the object on this event records the
					// original value. Swapping it with the next line would hand the tracker the
					// new value instead.
					this.SendPropertyChanging();
					this._barcode = value;
					this.SendPropertyChanged("barcode");
					this.OnbarcodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Because the attribute names a Storage field, LINQ to SQL reads and writes _cashierid
		/// directly. Loading a row therefore does not pass through this setter and does not fire
		/// its hooks or events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierid", Name="cashier_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> cashierid
		{
			get
			{
				return this._cashierid;
			}
			set
			{
				// Nullable comparison is lifted: null != null is false, null != 5 is true and 5 !=
				// 5 is false. Only a real change in value or in null-ness gets past this check.
				if ((this._cashierid != value))
				{
					this.OncashieridChanging(value);
					this.SendPropertyChanging();
					this._cashierid = value;
					// Listeners receive the property name "cashierid", not the column name
					// "cashier_id". The two differ for every column whose name holds an
					// underscore.
					this.SendPropertyChanged("cashierid");
					this.OncashieridChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clerkid", Name="clerk_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> clerkid
		{
			get
			{
				return this._clerkid;
			}
			set
			{
				if ((this._clerkid != value))
				{
					this.OnclerkidChanging(value);
					this.SendPropertyChanging();
					this._clerkid = value;
					this.SendPropertyChanged("clerkid");
					this.OnclerkidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clsid", Name="clsid", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> clsid
		{
			get
			{
				return this._clsid;
			}
			set
			{
				if ((this._clsid != value))
				{
					this.OnclsidChanging(value);
					this.SendPropertyChanging();
					this._clsid = value;
					this.SendPropertyChanged("clsid");
					this.OnclsidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. Assigning a value with
				// the same tick count but a different Kind is treated as no change and raises
				// nothing.
				if ((this._createat != value))
				{
					this.OncreateatChanging(value);
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
					this.OncreateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OncreatebyChanging(value);
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
					this.OncreatebyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscflag", Name="dscflag", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string dscflag
		{
			get
			{
				return this._dscflag;
			}
			set
			{
				if ((this._dscflag != value))
				{
					this.OndscflagChanging(value);
					this.SendPropertyChanging();
					this._dscflag = value;
					this.SendPropertyChanged("dscflag");
					this.OndscflagChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal equality ignores scale. Assigning 1.00m when the field holds 1.0m is treated as
		/// no change, and the stored value keeps its old scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscprice", Name="dscprice", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> dscprice
		{
			get
			{
				return this._dscprice;
			}
			set
			{
				if ((this._dscprice != value))
				{
					this.OndscpriceChanging(value);
					this.SendPropertyChanging();
					this._dscprice = value;
					this.SendPropertyChanged("dscprice");
					this.OndscpriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscrade", Name="dscrade", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> dscrade
		{
			get
			{
				return this._dscrade;
			}
			set
			{
				if ((this._dscrade != value))
				{
					this.OndscradeChanging(value);
					this.SendPropertyChanging();
					this._dscrade = value;
					this.SendPropertyChanged("dscrade");
					this.OndscradeChanged();
				}
			}
		}
		
		/// <summary>
		/// CHAR(20) is a fixed-length column type, but the setter stores the string exactly as
		/// given, with no padding, trimming or length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodscode", Name="goodscode", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string goodscode
		{
			get
			{
				return this._goodscode;
			}
			set
			{
				if ((this._goodscode != value))
				{
					this.OngoodscodeChanging(value);
					this.SendPropertyChanging();
					this._goodscode = value;
					this.SendPropertyChanged("goodscode");
					this.OngoodscodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoid", Name="goods_info_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OngoodsinfoidChanging(value);
					this.SendPropertyChanging();
					this._goodsinfoid = value;
					this.SendPropertyChanged("goodsinfoid");
					this.OngoodsinfoidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoname", Name="goods_info_name", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OngoodsinfonameChanging(value);
					this.SendPropertyChanging();
					this._goodsinfoname = value;
					this.SendPropertyChanged("goodsinfoname");
					this.OngoodsinfonameChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the length against VARCHAR(50). A longer name is kept in
		/// memory and only meets the column limit when the row is written to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsname", Name="goodsname", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string goodsname
		{
			get
			{
				return this._goodsname;
			}
			set
			{
				if ((this._goodsname != value))
				{
					this.OngoodsnameChanging(value);
					this.SendPropertyChanging();
					this._goodsname = value;
					this.SendPropertyChanged("goodsname");
					this.OngoodsnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodspackageid", Name="goods_package_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OngoodspackageidChanging(value);
					this.SendPropertyChanging();
					this._goodspackageid = value;
					this.SendPropertyChanged("goodspackageid");
					this.OngoodspackageidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodspackagename", Name="goods_package_name", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OngoodspackagenameChanging(value);
					this.SendPropertyChanging();
					this._goodspackagename = value;
					this.SendPropertyChanged("goodspackagename");
					this.OngoodspackagenameChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the primary key, and the database fills it in on insert. AutoSync.OnInsert means
		/// the mapping copies the generated key back into this member after an insert. Before the
		/// insert, a new row holds 0 by default. Because the setter is public, the key can also be
		/// changed by hand, which the tracker then sees as an edit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				// For a nullable bool, null != false is true. Changing an unset flag to false is
				// therefore a real change and raises both events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnisfreeofchargeChanging(value);
					this.SendPropertyChanging();
					this._isfreeofcharge = value;
					this.SendPropertyChanged("isfreeofcharge");
					this.OnisfreeofchargeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> ispackage
		{
			get
			{
				return this._ispackage;
			}
			set
			{
				if ((this._ispackage != value))
				{
					this.OnispackageChanging(value);
					this.SendPropertyChanging();
					this._ispackage = value;
					this.SendPropertyChanged("ispackage");
					this.OnispackageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnisrefundChanging(value);
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
					this.OnisrefundChanged();
				}
			}
		}
		
		/// <summary>
		/// The class never sets the create or update columns itself; createat, createby,
		/// lastupdateat and lastupdateby hold only what a caller assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnlastupdatebyChanging(value);
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
					this.OnlastupdatebyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderinfoid", Name="order_info_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
					this.OnorderinfoidChanging(value);
					this.SendPropertyChanging();
					this._orderinfoid = value;
					this.SendPropertyChanged("orderinfoid");
					this.OnorderinfoidChanged();
				}
			}
		}
		
		/// <summary>
		/// The column keeps three decimal places, so fractional quantities such as 0.5 or 1.250
		/// fit, while a fourth place does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnquantityChanging(value);
					this.SendPropertyChanging();
					this._quantity = value;
					this.SendPropertyChanged("quantity");
					this.OnquantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnreceivedamountChanging(value);
					this.SendPropertyChanging();
					this._receivedamount = value;
					this.SendPropertyChanged("receivedamount");
					this.OnreceivedamountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnsalepriceChanging(value);
					this.SendPropertyChanging();
					this._saleprice = value;
					this.SendPropertyChanged("saleprice");
					this.OnsalepriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salepriceactual", Name="sale_price_actual", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OnsalepriceactualChanging(value);
					this.SendPropertyChanging();
					this._salepriceactual = value;
					this.SendPropertyChanged("salepriceactual");
					this.OnsalepriceactualChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_size", Name="size", DbType="int(11)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> size
		{
			get
			{
				return this._size;
			}
			set
			{
				if ((this._size != value))
				{
					this.OnsizeChanging(value);
					this.SendPropertyChanging();
					this._size = value;
					this.SendPropertyChanged("size");
					this.OnsizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taste", Name="taste", DbType="int(11)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> taste
		{
			get
			{
				return this._taste;
			}
			set
			{
				if ((this._taste != value))
				{
					this.OntasteChanging(value);
					this.SendPropertyChanging();
					this._taste = value;
					this.SendPropertyChanged("taste");
					this.OntasteChanged();
				}
			}
		}
		
		/// <summary>
		/// totalamount, saleprice, salepriceactual and receivedamount are independent columns, and
		/// the class never derives one from another. Changing quantity or saleprice leaves
		/// totalamount as it was until a caller sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					this.OntotalamountChanging(value);
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
					this.OntotalamountChanged();
				}
			}
		}
		
		/// <summary>
		/// The CHAR(1) column holds one character, yet the property is a string and the setter
		/// accepts any length, including empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradflag", Name="tradflag", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string tradflag
		{
			get
			{
				return this._tradflag;
			}
			set
			{
				if ((this._tradflag != value))
				{
					this.OntradflagChanging(value);
					this.SendPropertyChanging();
					this._tradflag = value;
					this.SendPropertyChanged("tradflag");
					this.OntradflagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trandsctotal", Name="trandsctotal", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> trandsctotal
		{
			get
			{
				return this._trandsctotal;
			}
			set
			{
				if ((this._trandsctotal != value))
				{
					this.OntrandsctotalChanging(value);
					this.SendPropertyChanging();
					this._trandsctotal = value;
					this.SendPropertyChanged("trandsctotal");
					this.OntrandsctotalChanged();
				}
			}
		}
		
		/// <summary>
		/// Subscribers see this object as sender and an empty PropertyName. They can still read the
		/// old values through the properties, because the handler runs before the field is written.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Subscribers run after the field holds the new value and before the Changed hook, so a
		/// handler that reads the property sees the new value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is protected and virtual, so a derived class can change how the notice is
		/// raised, since every setter calls it rather than raising the event directly. With no
		/// handler attached, the null check makes it do nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this method creates fresh args on each call so the property
		/// name can travel with them. With no subscriber, the null check skips that allocation
		/// entirely.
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
