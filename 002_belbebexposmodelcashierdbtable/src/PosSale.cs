/*
 * Maps each row of the main.Pos_Sale table to one LINQ to SQL entity object, with one public
 * property per column and a private field behind each, which the column attributes name as
 * storage. The mapper fills those fields directly when it loads a row, while code that assigns a
 * property goes through its setter. Every setter compares the new value with the stored one and
 * does nothing on equality. Otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's own name. That order lets a change tracker see the old state
 * before the write and lets bound views refresh after it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.Linq.Expressions;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The table attribute binds the class to main.Pos_Sale, and the two interfaces let a
	/// DataContext learn of edits through notifications rather than by comparing each loaded object
	/// with a saved copy. No mapped property is computed or validated here: whatever is assigned is
	/// stored as is. Rules such as amounts adding up or codes being unique rest with the callers
	/// and the database.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sale")]
	public class PosSale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging notification from every PosSale, so
		/// raising that event allocates nothing. Its property name is empty, so a handler cannot
		/// tell which property is about to change and must treat the notice as covering the whole
		/// object.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

		/// <summary>
		/// Fields start at their type defaults on a new object: ints, decimals and bools are 0 or
		/// false, DateTime fields are DateTime.MinValue, and strings and Nullable fields are null.
		/// The mapper writes these fields straight from query results, so loading a row raises no
		/// change events.
		/// </summary>
		private int _cashier;
		
		private decimal _changeamount;
		
		private System.DateTime _checkoutat;
		
		private System.DateTime _createat;
		
		/// <summary>
		/// A Nullable field keeps a database NULL distinct from zero, so to the setters below a
		/// deliverystatus of null and one of 0 are different values.
		/// </summary>
		private System.Nullable<int> _deliverystatus;
		
		private string _des;
		
		private decimal _detailsSaleQuantity;
		
		private decimal _discountamount;
		
		private string _eFutureRcode;
		
		private System.Nullable<int> _eFutureVseqno;
		
		private System.Nullable<decimal> _flavorprice;
		
		private decimal _giveamount;
		
		private System.Nullable<int> _guideID;
		
		/// <summary>
		/// Holds the primary key of the row as a string, so any text up to the column's 36
		/// characters can serve as the key.
		/// </summary>
		private string _id;
		
		private string _integralBalance;
		
		private string _integralChange;
		
		private bool _iscancel;
		
		private bool _isfreeofcharge;
		
		private bool _isrefund;
		
		private string _isScore;
		
		private System.Nullable<System.DateTime> _lastsyncat;
		
		private int _openattendant;
		
		private int _orderattendant;
		
		private int _orderstatus;
		
		private string _originalRefundNumber;
		
		private System.Nullable<System.DateTime> _payat;
		
		private System.Nullable<int> _payType;
		
		private string _poscode;
		
		private string _posOrderid;
		
		private string _possalecol;
		
		private System.Nullable<int> _printcount;
		
		private int _promotionid;
		
		private decimal _receivedamount;
		
		private System.Nullable<int> _refundprintcount;
		
		private string _remark;
		
		private string _retreatreason;
		
		private System.Nullable<System.DateTime> _retrospectivelastsyncat;
		
		private string _salecode;
		
		private int _salemode;
		
		private string _saleordercode;
		
		private string _saleType;
		
		private int _serviceattendant;
		
		private decimal _servicefee;
		
		private System.Nullable<int> _tableamount;
		
		private string _tablecode;
		
		private int _tableid;
		
		private System.DateTime _tableopenat;
		
		private decimal _totalamount;
		
		private System.Nullable<int> _transTerminal;
		
		private decimal _truncamount;
		
		private System.Nullable<long> _vipid;
		
		private string _vipname;
		
		private string _vipPhone;
		
		private string _vipStore;
		
		private string _viptel;
		
		private System.Nullable<int> _xudanNum;
		
		private System.Nullable<decimal> _zhengdanyouhui;
		
		private System.Nullable<decimal> _zhengdanzhekou;
		
		private string _vipCardNo;
		
		private decimal _boxPrice;
		
		private System.Nullable<decimal> _oddmentToStored;

		private string _saleCategory;

		private string _tuiJianRen;

		/// <summary>
		/// Raised before a mapped property is written, and only when the new value differs from the
		/// stored one; subscribers still see the object in its old state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after the field has been written. It carries the public property name, which for
		/// several members differs from both the column name and the field name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every setter calls this before it writes its field. It is virtual, so a subclass can
		/// hook in before each change; an override that skips the base call keeps the notice from
		/// reaching subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passing the shared empty args gives no property name, so the notice only says
				// the object is about to be modified.
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Every setter calls this after the write, passing the name of the property just changed.
		/// Unlike the changing notice, it allocates fresh event args on each call, and only when
		/// someone is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// The name passed here must match the public property spelling exactly, for
				// example guideId rather than the field _guideID or the column guide_Id. Otherwise
				// data bindings listening for that name will not refresh.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		
		/// <summary>
		/// Leaves every field at its default, so a new sale has an id, poscode and salecode of null
		/// and a checkoutat of DateTime.MinValue until callers assign them. Nothing here raises
		/// change events.
		/// </summary>
		public PosSale()
		{
		}

		/// <summary>
		/// Each column attribute gives the storage field, the SQL column name and type, and
		/// nullability. AutoSync.Never means values the database generates on insert or update are
		/// not read back into this object, so the object keeps what callers set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				// The equality guard makes repeated assignment of the same value silent. Setting
				// cashier to 5 twice raises the two events once, on the first assignment only,
				// which spares subscribers and the change tracker a notice for a value that did
				// not change.
				if ((this._cashier != value))
				{
					// The changing notice goes out before the write so a tracker can capture the
					// original values. Moving it after the assignment would let the tracker
					// capture the new value instead.
					this.SendPropertyChanging();
					this._cashier = value;
					// The changed notice follows the write, so a handler that reads cashier inside
					// the event already sees the new value.
					this.SendPropertyChanged("cashier");
				}
			}
		}

		/// <summary>
		/// DECIMAL(11,3) allows at most 11 digits with 3 after the point, so the largest value the
		/// column takes is 99999999.999. A C# decimal can hold far more, and the setter leaves
		/// values beyond the column's range or scale to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changeamount", Name="change_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal changeamount
		{
			get
			{
				return this._changeamount;
			}
			set
			{
				// Decimal equality ignores trailing zeros. With 1.5 stored, assigning 1.50
				// compares equal, so no events are raised and the field keeps 1.5 with its
				// original scale.
				if ((this._changeamount != value))
				{
					this.SendPropertyChanging();
					this._changeamount = value;
					this.SendPropertyChanged("changeamount");
				}
			}
		}

		/// <summary>
		/// The column is declared non-null and the property is a plain DateTime, so a row with no
		/// assigned checkoutat still carries a value, DateTime.MinValue on a new object, rather
		/// than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkoutat", Name="checkout_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime checkoutat
		{
			get
			{
				return this._checkoutat;
			}
			set
			{
				// DateTime comparison looks only at ticks and ignores Kind. Assigning a UTC-marked
				// value over a local-marked value with equal ticks raises no events and keeps the
				// old Kind.
				if ((this._checkoutat != value))
				{
					this.SendPropertyChanging();
					this._checkoutat = value;
					this.SendPropertyChanged("checkoutat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime createat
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
		/// This column may be NULL, unlike most integer columns of the table, so the property is
		/// Nullable and null reads as no value rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deliverystatus", Name="delivery_status", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> deliverystatus
		{
			get
			{
				return this._deliverystatus;
			}
			set
			{
				// The lifted != treats two nulls as equal and null as unequal to any number. Going
				// from null to null is silent, null to 0 raises both events, and 0 back to null
				// raises them again.
				if ((this._deliverystatus != value))
				{
					this.SendPropertyChanging();
					this._deliverystatus = value;
					this.SendPropertyChanged("deliverystatus");
				}
			}
		}

		/// <summary>
		/// Nullable text column with a declared 225-character limit. The setter does not check
		/// length, so a longer string is passed on to the database as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_des", Name="des", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string des
		{
			get
			{
				return this._des;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal but separate string
				// instance raises nothing, while a change of letter case counts as a change.
				if ((this._des != value))
				{
					this.SendPropertyChanging();
					this._des = value;
					this.SendPropertyChanged("des");
				}
			}
		}

		/// <summary>
		/// Unlike the money columns, this one is DECIMAL with no precision or scale, so the mapping
		/// puts no three-decimal limit on the quantity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailsSaleQuantity", Name="Details_Sale_Quantity", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal DetailsSaleQuantity
		{
			get
			{
				return this._detailsSaleQuantity;
			}
			set
			{
				if ((this._detailsSaleQuantity != value))
				{
					this.SendPropertyChanging();
					this._detailsSaleQuantity = value;
					this.SendPropertyChanged("DetailsSaleQuantity");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal discountamount
		{
			get
			{
				return this._discountamount;
			}
			set
			{
				if ((this._discountamount != value))
				{
					this.SendPropertyChanging();
					this._discountamount = value;
					this.SendPropertyChanged("discountamount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eFutureRcode", Name="eFutureRcode", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string eFutureRcode
		{
			get
			{
				return this._eFutureRcode;
			}
			set
			{
				if ((this._eFutureRcode != value))
				{
					this.SendPropertyChanging();
					this._eFutureRcode = value;
					this.SendPropertyChanged("eFutureRcode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eFutureVseqno", Name="eFutureVseqno", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> eFutureVseqno
		{
			get
			{
				return this._eFutureVseqno;
			}
			set
			{
				if ((this._eFutureVseqno != value))
				{
					this.SendPropertyChanging();
					this._eFutureVseqno = value;
					this.SendPropertyChanged("eFutureVseqno");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flavorprice", Name="flavor_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> flavorprice
		{
			get
			{
				return this._flavorprice;
			}
			set
			{
				if ((this._flavorprice != value))
				{
					this.SendPropertyChanging();
					this._flavorprice = value;
					this.SendPropertyChanged("flavorprice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_giveamount", Name="give_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal giveamount
		{
			get
			{
				return this._giveamount;
			}
			set
			{
				if ((this._giveamount != value))
				{
					this.SendPropertyChanging();
					this._giveamount = value;
					this.SendPropertyChanged("giveamount");
				}
			}
		}

		/// <summary>
		/// Property, field and column are spelled three ways here: guideId, _guideID and guide_Id.
		/// LINQ queries use the property name, generated SQL uses the column name, and
		/// notifications carry guideId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> guideId
		{
			get
			{
				return this._guideID;
			}
			set
			{
				if ((this._guideID != value))
				{
					this.SendPropertyChanging();
					this._guideID = value;
					this.SendPropertyChanged("guideId");
				}
			}
		}

		/// <summary>
		/// IsPrimaryKey makes id the identity LINQ to SQL uses to match this object with its row,
		/// so it should be set before the object is inserted or attached. Changing it on an object
		/// a DataContext already tracks is refused when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string id
		{
			get
			{
				return this._id;
			}
			set
			{
				// The usual equality guard matters more for the key: reassigning the current id
				// value is silent and leaves the tracked identity untouched.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integralBalance", Name="integralBalance", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string integralBalance
		{
			get
			{
				return this._integralBalance;
			}
			set
			{
				if ((this._integralBalance != value))
				{
					this.SendPropertyChanging();
					this._integralBalance = value;
					this.SendPropertyChanged("integralBalance");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integralChange", Name="integralChange", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string integralChange
		{
			get
			{
				return this._integralChange;
			}
			set
			{
				if ((this._integralChange != value))
				{
					this.SendPropertyChanging();
					this._integralChange = value;
					this.SendPropertyChanged("integralChange");
				}
			}
		}

		/// <summary>
		/// The flag is stored in a TINYINT(1) column and surfaced as bool, with the mapper
		/// converting between the two. As a non-null column it always reads true or false, and a
		/// new object starts at false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscancel", Name="is_cancel", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool iscancel
		{
			get
			{
				return this._iscancel;
			}
			set
			{
				if ((this._iscancel != value))
				{
					this.SendPropertyChanging();
					this._iscancel = value;
					this.SendPropertyChanged("iscancel");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isfreeofcharge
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isrefund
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isScore", Name="isScore", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string isScore
		{
			get
			{
				return this._isScore;
			}
			set
			{
				if ((this._isScore != value))
				{
					this.SendPropertyChanging();
					this._isScore = value;
					this.SendPropertyChanged("isScore");
				}
			}
		}

		/// <summary>
		/// Nullable timestamp, so this column can hold NULL, while the non-null DateTime columns
		/// always hold some value, at least DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastsyncat
		{
			get
			{
				return this._lastsyncat;
			}
			set
			{
				if ((this._lastsyncat != value))
				{
					this.SendPropertyChanging();
					this._lastsyncat = value;
					this.SendPropertyChanged("lastsyncat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_openattendant", Name="open_attendant", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int openattendant
		{
			get
			{
				return this._openattendant;
			}
			set
			{
				if ((this._openattendant != value))
				{
					this.SendPropertyChanging();
					this._openattendant = value;
					this.SendPropertyChanged("openattendant");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderattendant", Name="order_attendant", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int orderattendant
		{
			get
			{
				return this._orderattendant;
			}
			set
			{
				if ((this._orderattendant != value))
				{
					this.SendPropertyChanging();
					this._orderattendant = value;
					this.SendPropertyChanged("orderattendant");
				}
			}
		}

		/// <summary>
		/// Non-null int, so a new object carries 0 here until assigned, and 0 is written to the row
		/// if nothing else is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderstatus", Name="order_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int orderstatus
		{
			get
			{
				return this._orderstatus;
			}
			set
			{
				if ((this._orderstatus != value))
				{
					this.SendPropertyChanging();
					this._orderstatus = value;
					this.SendPropertyChanged("orderstatus");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_originalRefundNumber", Name="OriginalRefundNumber", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string OriginalRefundNumber
		{
			get
			{
				return this._originalRefundNumber;
			}
			set
			{
				if ((this._originalRefundNumber != value))
				{
					this.SendPropertyChanging();
					this._originalRefundNumber = value;
					this.SendPropertyChanged("OriginalRefundNumber");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payat", Name="pay_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> payat
		{
			get
			{
				return this._payat;
			}
			set
			{
				if ((this._payat != value))
				{
					this.SendPropertyChanging();
					this._payat = value;
					this.SendPropertyChanged("payat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", Name="Pay_Type", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PayType
		{
			get
			{
				return this._payType;
			}
			set
			{
				if ((this._payType != value))
				{
					this.SendPropertyChanging();
					this._payType = value;
					this.SendPropertyChanged("PayType");
				}
			}
		}

		/// <summary>
		/// The column is declared non-null, while the setter accepts null like any other value and
		/// a new object starts with null. A value must therefore be assigned before the row is
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_poscode", Name="pos_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string poscode
		{
			get
			{
				return this._poscode;
			}
			set
			{
				if ((this._poscode != value))
				{
					this.SendPropertyChanging();
					this._poscode = value;
					this.SendPropertyChanged("poscode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posOrderid", Name="pos_Order_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string posOrderid
		{
			get
			{
				return this._posOrderid;
			}
			set
			{
				if ((this._posOrderid != value))
				{
					this.SendPropertyChanging();
					this._posOrderid = value;
					this.SendPropertyChanged("posOrderid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_possalecol", Name="pos_sale_col", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string possalecol
		{
			get
			{
				return this._possalecol;
			}
			set
			{
				if ((this._possalecol != value))
				{
					this.SendPropertyChanging();
					this._possalecol = value;
					this.SendPropertyChanged("possalecol");
				}
			}
		}

		/// <summary>
		/// Nullable int, so a count that was never written stays null instead of 0. Code reading it
		/// needs to handle the null before doing arithmetic, because printcount + 1 on a null value
		/// yields null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printcount", Name="printcount", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> printcount
		{
			get
			{
				return this._printcount;
			}
			set
			{
				if ((this._printcount != value))
				{
					this.SendPropertyChanging();
					this._printcount = value;
					this.SendPropertyChanged("printcount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal receivedamount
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_refundprintcount", Name="refundprintcount", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> refundprintcount
		{
			get
			{
				return this._refundprintcount;
			}
			set
			{
				if ((this._refundprintcount != value))
				{
					this.SendPropertyChanging();
					this._refundprintcount = value;
					this.SendPropertyChanged("refundprintcount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="varchar(255)", AutoSync=AutoSync.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retreatreason", Name="retreat_reason", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string retreatreason
		{
			get
			{
				return this._retreatreason;
			}
			set
			{
				if ((this._retreatreason != value))
				{
					this.SendPropertyChanging();
					this._retreatreason = value;
					this.SendPropertyChanged("retreatreason");
				}
			}
		}

		/// <summary>
		/// Column Retrospectivelast_sync_at maps to property Retrospectivelastsyncat, which starts
		/// with a capital letter unlike its neighbour lastsyncat. Queries and binding paths must
		/// use this exact spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retrospectivelastsyncat", Name="Retrospectivelast_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> Retrospectivelastsyncat
		{
			get
			{
				return this._retrospectivelastsyncat;
			}
			set
			{
				if ((this._retrospectivelastsyncat != value))
				{
					this.SendPropertyChanging();
					this._retrospectivelastsyncat = value;
					this.SendPropertyChanged("Retrospectivelastsyncat");
				}
			}
		}

		/// <summary>
		/// Non-null CHAR(50) column. Like poscode, the setter stores whatever string it is given,
		/// null included, and leaves length to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salecode", Name="sale_code", DbType="CHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string salecode
		{
			get
			{
				return this._salecode;
			}
			set
			{
				if ((this._salecode != value))
				{
					this.SendPropertyChanging();
					this._salecode = value;
					this.SendPropertyChanged("salecode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salemode", Name="sale_mode", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int salemode
		{
			get
			{
				return this._salemode;
			}
			set
			{
				if ((this._salemode != value))
				{
					this.SendPropertyChanging();
					this._salemode = value;
					this.SendPropertyChanged("salemode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleordercode", Name="sale_order_code", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string saleordercode
		{
			get
			{
				return this._saleordercode;
			}
			set
			{
				if ((this._saleordercode != value))
				{
					this.SendPropertyChanging();
					this._saleordercode = value;
					this.SendPropertyChanged("saleordercode");
				}
			}
		}

		/// <summary>
		/// DbType is VARCHAR with no length, so the mapping sets no size limit on this text. The
		/// value may be null and is compared by content in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleType", Name="SaleType", DbType="VARCHAR", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string SaleType
		{
			get
			{
				return this._saleType;
			}
			set
			{
				if ((this._saleType != value))
				{
					this.SendPropertyChanging();
					this._saleType = value;
					this.SendPropertyChanged("SaleType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serviceattendant", Name="service_attendant", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int serviceattendant
		{
			get
			{
				return this._serviceattendant;
			}
			set
			{
				if ((this._serviceattendant != value))
				{
					this.SendPropertyChanging();
					this._serviceattendant = value;
					this.SendPropertyChanged("serviceattendant");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_servicefee", Name="service_fee", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal servicefee
		{
			get
			{
				return this._servicefee;
			}
			set
			{
				if ((this._servicefee != value))
				{
					this.SendPropertyChanging();
					this._servicefee = value;
					this.SendPropertyChanged("servicefee");
				}
			}
		}

		/// <summary>
		/// Nullable int, unlike the non-null tableid below, so this column can stay NULL while
		/// tableid always holds a number, 0 on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableamount", Name="table_amount", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> tableamount
		{
			get
			{
				return this._tableamount;
			}
			set
			{
				if ((this._tableamount != value))
				{
					this.SendPropertyChanging();
					this._tableamount = value;
					this.SendPropertyChanged("tableamount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablecode", Name="table_code", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tablecode
		{
			get
			{
				return this._tablecode;
			}
			set
			{
				if ((this._tablecode != value))
				{
					this.SendPropertyChanging();
					this._tablecode = value;
					this.SendPropertyChanged("tablecode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableid", Name="table_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int tableid
		{
			get
			{
				return this._tableid;
			}
			set
			{
				if ((this._tableid != value))
				{
					this.SendPropertyChanging();
					this._tableid = value;
					this.SendPropertyChanged("tableid");
				}
			}
		}

		/// <summary>
		/// Non-null DateTime like checkoutat, so a sale with no assigned value here holds
		/// DateTime.MinValue rather than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableopenat", Name="table_open_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime tableopenat
		{
			get
			{
				return this._tableopenat;
			}
			set
			{
				if ((this._tableopenat != value))
				{
					this.SendPropertyChanging();
					this._tableopenat = value;
					this.SendPropertyChanged("tableopenat");
				}
			}
		}

		/// <summary>
		/// Same DECIMAL(11,3) range as the other amounts, at most 99999999.999. The class derives
		/// no amount from the others, so totalamount is whatever the caller assigns and is not kept
		/// in step with discountamount, servicefee or any other field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal totalamount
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> TransTerminal
		{
			get
			{
				return this._transTerminal;
			}
			set
			{
				if ((this._transTerminal != value))
				{
					this.SendPropertyChanging();
					this._transTerminal = value;
					this.SendPropertyChanged("TransTerminal");
				}
			}
		}

		/// <summary>
		/// Another non-null DECIMAL(11,3) amount that is stored independently. A negative value
		/// passes the setter unchanged, since nothing here checks sign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_truncamount", Name="trunc_amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal truncamount
		{
			get
			{
				return this._truncamount;
			}
			set
			{
				if ((this._truncamount != value))
				{
					this.SendPropertyChanging();
					this._truncamount = value;
					this.SendPropertyChanged("truncamount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<long> vipid
		{
			get
			{
				return this._vipid;
			}
			set
			{
				// A Nullable long compares the same way as the nullable ints: null and 0 are
				// distinct, and only a change between them, or between two numbers, raises events.
				if ((this._vipid != value))
				{
					this.SendPropertyChanging();
					this._vipid = value;
					this.SendPropertyChanged("vipid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipname", Name="vipname", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipname
		{
			get
			{
				return this._vipname;
			}
			set
			{
				if ((this._vipname != value))
				{
					this.SendPropertyChanging();
					this._vipname = value;
					this.SendPropertyChanged("vipname");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPhone", Name="vip_Phone", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipPhone
		{
			get
			{
				return this._vipPhone;
			}
			set
			{
				if ((this._vipPhone != value))
				{
					this.SendPropertyChanging();
					this._vipPhone = value;
					this.SendPropertyChanged("vipPhone");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipStore", Name="vipStore", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipStore
		{
			get
			{
				return this._vipStore;
			}
			set
			{
				if ((this._vipStore != value))
				{
					this.SendPropertyChanging();
					this._vipStore = value;
					this.SendPropertyChanged("vipStore");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_viptel", Name="viptel", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string viptel
		{
			get
			{
				return this._viptel;
			}
			set
			{
				if ((this._viptel != value))
				{
					this.SendPropertyChanging();
					this._viptel = value;
					this.SendPropertyChanged("viptel");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xudanNum", Name="xudanNum", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> xudanNum
		{
			get
			{
				return this._xudanNum;
			}
			set
			{
				if ((this._xudanNum != value))
				{
					this.SendPropertyChanging();
					this._xudanNum = value;
					this.SendPropertyChanged("xudanNum");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanyouhui", Name="zhengdanyouhui", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> zhengdanyouhui
		{
			get
			{
				return this._zhengdanyouhui;
			}
			set
			{
				if ((this._zhengdanyouhui != value))
				{
					this.SendPropertyChanging();
					this._zhengdanyouhui = value;
					this.SendPropertyChanged("zhengdanyouhui");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zhengdanzhekou", Name="zhengdanzhekou", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> zhengdanzhekou
		{
			get
			{
				return this._zhengdanzhekou;
			}
			set
			{
				if ((this._zhengdanzhekou != value))
				{
					this.SendPropertyChanging();
					this._zhengdanzhekou = value;
					this.SendPropertyChanged("zhengdanzhekou");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipCardNo", Name="vipCardNo", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipCardNo
		{
			get
			{
				return this._vipCardNo;
			}
			set
			{
				if ((this._vipCardNo != value))
				{
					this.SendPropertyChanging();
					this._vipCardNo = value;
					this.SendPropertyChanged("vipCardNo");
				}
			}
		}

		/// <summary>
		/// Non-null amount, so a new object holds 0 here unless assigned, unlike flavorprice and
		/// oddmentToStored, which stay null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxPrice", Name="box_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal boxPrice
		{
			get
			{
				return this._boxPrice;
			}
			set
			{
				if ((this._boxPrice != value))
				{
					this.SendPropertyChanging();
					this._boxPrice = value;
					this.SendPropertyChanged("boxPrice");
				}
			}
		}

		/// <summary>
		/// Nullable amount where null means no value and 0 is a stored zero, so assigning 0 to a
		/// null field raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oddmentToStored", Name="oddmentToStored", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> oddmentToStored
		{
			get
			{
				return this._oddmentToStored;
			}
			set
			{
				if ((this._oddmentToStored != value))
				{
					this.SendPropertyChanging();
					this._oddmentToStored = value;
					this.SendPropertyChanged("oddmentToStored");
				}
			}
		}

		/// <summary>
		/// CanBeNull=true is stated outright here, matching how LINQ to SQL treats the string
		/// columns that omit it. The column limit is 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleCategory", Name="SaleCategory", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string SaleCategory
		{
			get
			{
				return this._saleCategory;
			}
			set
			{
				if ((this._saleCategory != value))
				{
					this.SendPropertyChanging();
					this._saleCategory = value;
					this.SendPropertyChanged("SaleCategory");
				}
			}
		}

		/// <summary>
		/// This is the last mapped column. A new column added to the table needs a field, a
		/// property whose Storage names that field, and the same changing, write, changed sequence
		/// in its setter to be tracked like the rest.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tuiJianRen", Name="TuiJianRen", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TuiJianRen
		{
			get
			{
				return this._tuiJianRen;
			}
			set
			{
				if ((this._tuiJianRen != value))
				{
					// Without this call before the write, edits to this property would not reach a
					// tracker that relies on the changing notice, even though the stored value
					// would still change.
					this.SendPropertyChanging();
					this._tuiJianRen = value;
					this.SendPropertyChanged("TuiJianRen");
				}
			}
		}
	}
}
#pragma warning restore 1591
