/*
 * Maps one row of the main.Pos_Prod_Info table to a LINQ to SQL entity, with one nullable property
 * per column, each backed by a private field that its Column attribute names in Storage. Every
 * setter compares the incoming value with the stored one. Only when they differ does it raise
 * PropertyChanging, write the field, and then raise PropertyChanged with the property's name. The
 * two protected Send methods are the only places that fire these events, so a subscriber hears
 * each real change once per setter call, in that order. Every mapping uses AutoSync.Never, so no
 * column is read back from the database after an insert or update.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The name carries the main schema prefix, so queries built from this mapping target
	/// main.Pos_Prod_Info rather than an unqualified table name.
	/// </summary>
	[System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Prod_Info")]
	public class PosProdInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging raise. Its empty property name tells
		/// listeners that something on this instance is about to change, but not which column.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Because each Column attribute names its field in Storage, LINQ to SQL writes these
		/// fields directly when it materializes a row. Loading from the database therefore bypasses
		/// the setters and raises no change events.
		/// </summary>
		private System.Nullable<System.DateTime> _allocationdate;
		
		private System.Nullable<int> _amount;
		
		private System.Nullable<System.DateTime> _appointmentdate;
		
		private System.Nullable<int> _branchid;
		
		private System.Nullable<int> _cashier;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<int> _createscore;
		
		private System.Nullable<int> _eatpeople;
		
		private System.Nullable<int> _eatstatus;
		
		/// <summary>
		/// Every field starts null, and this one too. The key has to be assigned before the entity
		/// is inserted, since its mapping sets CanBeNull=false.
		/// </summary>
		private string _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _isrefund;
		
		private System.Nullable<bool> _isuseprivilege;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private System.Nullable<int> _memberinfoid;
		
		private string _ordercode;
		
		private System.Nullable<int> _ordermode;
		
		private System.Nullable<int> _orderstatus;
		
		private System.Nullable<System.DateTime> _payat;
		
		private System.Nullable<int> _paystatus;
		
		private string _poscode;
		
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		private System.Nullable<System.DateTime> _tableopenat;
		
		private System.Nullable<int> _tenantid;
		
		private System.Nullable<decimal> _totalamount;
		
		private System.Nullable<int> _usescore;
		
		/// <summary>
		/// Leaves every field at its default of null; no column gets a starting value here.
		/// </summary>
		public PosProdInfo()
		{
		}
		
		/// <summary>
		/// The inequality test in the setter lifts to Nullable. Null against null counts as equal
		/// and raises nothing, while null against any date counts as a change. DateTime equality
		/// compares ticks only, so a value that differs just in Kind is treated as unchanged and
		/// not stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_allocationdate", Name="allocation_date", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> allocationdate
		{
			get
			{
				return this._allocationdate;
			}
			set
			{
				// Because of this guard, assigning the current value again fires neither event and
				// leaves the field untouched.
				if ((this._allocationdate != value))
				{
					// Raised before the write, so a listener such as the context's change tracker
					// can still read the old value through the property.
					this.SendPropertyChanging();
					this._allocationdate = value;
					// Carries the property name rather than the column name allocation_date, so
					// data bindings can match it to this property.
					this.SendPropertyChanged("allocationdate");
				}
			}
		}
		
		/// <summary>
		/// Follows the same compare, notify, write order as allocationdate. Assigning 0 while the
		/// field holds null is a change, because lifted != treats null and 0 as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="amount", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				if ((this._amount != value))
				{
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_appointmentdate", Name="appointment_date", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> appointmentdate
		{
			get
			{
				return this._appointmentdate;
			}
			set
			{
				if ((this._appointmentdate != value))
				{
					this.SendPropertyChanging();
					this._appointmentdate = value;
					this.SendPropertyChanged("appointmentdate");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain nullable int. The setter accepts any value, including negatives, since
		/// no range is checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> branchid
		{
			get
			{
				return this._branchid;
			}
			set
			{
				if ((this._branchid != value))
				{
					this.SendPropertyChanging();
					this._branchid = value;
					this.SendPropertyChanged("branchid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				if ((this._cashier != value))
				{
					this.SendPropertyChanging();
					this._cashier = value;
					this.SendPropertyChanged("cashier");
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class fills this timestamp, so callers supply it. Because AutoSync is
		/// Never, a value generated by the database on insert would not be copied back into this
		/// field.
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
		
		/// <summary>
		/// String != compares contents, not references, so assigning an equal string built
		/// elsewhere fires no events; null and the empty string count as different. The mapping
		/// declares varchar(50), but the setter itself enforces no length limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createscore", Name="create_score", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> createscore
		{
			get
			{
				return this._createscore;
			}
			set
			{
				if ((this._createscore != value))
				{
					this.SendPropertyChanging();
					this._createscore = value;
					this.SendPropertyChanged("createscore");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the other int columns. A change from 4 to 4 is ignored, while a change
		/// from 4 to null raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatpeople", Name="eat_people", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> eatpeople
		{
			get
			{
				return this._eatpeople;
			}
			set
			{
				if ((this._eatpeople != value))
				{
					this.SendPropertyChanging();
					this._eatpeople = value;
					this.SendPropertyChanged("eatpeople");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatstatus", Name="eat_status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> eatstatus
		{
			get
			{
				return this._eatstatus;
			}
			set
			{
				if ((this._eatstatus != value))
				{
					this.SendPropertyChanging();
					this._eatstatus = value;
					this.SendPropertyChanged("eatstatus");
				}
			}
		}
		
		/// <summary>
		/// Marked IsPrimaryKey, so LINQ to SQL uses this value to identify the row and to match
		/// entities loaded through the same context. The setter still runs the ordinary compare and
		/// notify steps, like any other column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string id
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
		/// A nullable bool stored in a TINYINT(1) column. It has three states, null, false and
		/// true, and moving between any two of them counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isuseprivilege", Name="is_use_privilege", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<bool> isuseprivilege
		{
			get
			{
				return this._isuseprivilege;
			}
			set
			{
				if ((this._isuseprivilege != value))
				{
					this.SendPropertyChanging();
					this._isuseprivilege = value;
					this.SendPropertyChanged("isuseprivilege");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memberinfoid", Name="member_info_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> memberinfoid
		{
			get
			{
				return this._memberinfoid;
			}
			set
			{
				if ((this._memberinfoid != value))
				{
					this.SendPropertyChanging();
					this._memberinfoid = value;
					this.SendPropertyChanged("memberinfoid");
				}
			}
		}
		
		/// <summary>
		/// Mapped as fixed-width char(20). The setter neither pads nor trims, so the comparison is
		/// made against exactly the string last assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordercode", Name="order_code", DbType="char(20)", AutoSync=AutoSync.Never)]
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
		/// Held as a bare int with no enum or range check. Any integer passes, and the meaning of
		/// each value is set outside this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordermode", Name="order_mode", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> ordermode
		{
			get
			{
				return this._ordermode;
			}
			set
			{
				if ((this._ordermode != value))
				{
					this.SendPropertyChanging();
					this._ordermode = value;
					this.SendPropertyChanged("ordermode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderstatus", Name="order_status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> orderstatus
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payat", Name="pay_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paystatus", Name="pay_status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> paystatus
		{
			get
			{
				return this._paystatus;
			}
			set
			{
				if ((this._paystatus != value))
				{
					this.SendPropertyChanging();
					this._paystatus = value;
					this.SendPropertyChanged("paystatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_poscode", Name="pos_code", DbType="char(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		/// <summary>
		/// Decimal equality ignores scale, so replacing 12.5 with 12.500 fires no events and keeps
		/// the stored representation. A decimal(11,3) column allows at most eight digits before the
		/// point and three after, for example 12345678.125. The setter does not round or
		/// range-check.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		/// Same nullable DateTime comparison as allocationdate. Null against null raises nothing,
		/// and only a tick difference counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableopenat", Name="table_open_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> tableopenat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantid", Name="tenant_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> tenantid
		{
			get
			{
				return this._tenantid;
			}
			set
			{
				if ((this._tenantid != value))
				{
					this.SendPropertyChanging();
					this._tenantid = value;
					this.SendPropertyChanged("tenantid");
				}
			}
		}
		
		/// <summary>
		/// Uses the same decimal(11,3) mapping as receivedamount. The two are independent, and
		/// nothing here derives one from the other or checks that they agree.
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
		/// The last mapped column, following the same int pattern as createscore; zero and null are
		/// distinct values here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usescore", Name="use_score", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> usescore
		{
			get
			{
				return this._usescore;
			}
			set
			{
				if ((this._usescore != value))
				{
					this.SendPropertyChanging();
					this._usescore = value;
					this.SendPropertyChanged("usescore");
				}
			}
		}
		
		/// <summary>
		/// Raised only through SendPropertyChanging, just before an actual field write. LINQ to SQL
		/// subscribes to this interface on entities it tracks so it can capture their original
		/// state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each actual write with the C# property name, for example "receivedamount"
		/// rather than received_amount.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can change or extend notification. If an override does not call
		/// this base method, PropertyChanging subscribers stop hearing about edits.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the call does nothing, so an entity used outside any context
			// costs only the comparison in each setter.
			if ((this.PropertyChanging != null))
			{
				// Handlers run synchronously inside the setter. If one throws, the setter exits
				// before the write, so the field keeps its old value.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new PropertyChangedEventArgs on each change, unlike the changing event, because
		/// this event names the specific property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Runs after the field has already been written. If a handler throws, the
				// exception leaves the setter while the new value stays stored.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
