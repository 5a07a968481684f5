/*
 * Maps one row of main.SaleAbnormal to a LINQ to SQL entity keyed by a string local_id, with
 * snake_case column names mapped to camel-case properties. Every long property is marked CanBeNull
 * = false, so a new object holds 0 in each until assigned. isRefund is a bool stored as
 * TINYINT(1), and lastSyncAt is the only nullable value type. Every setter returns early on an
 * equal value. Otherwise it runs the Changing hook, raises PropertyChanging with shared empty
 * arguments, writes the field, raises PropertyChanged with the property name and runs the Changed
 * hook. LINQ to SQL writes the Storage fields directly when loading, bypassing all of this.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;


namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.SaleAbnormal")]
	public partial class SaleAbnormal : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One shared instance with an empty name serves every PropertyChanging event, which avoids
		/// an allocation per change. Listeners cannot tell from it which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Each Storage value in the attributes below must match one of these field names exactly,
		/// because LINQ to SQL finds the field by that text.
		/// </summary>
		private string _localId;

		private string _userName;

		private long _tenantId;

		private long _branchId;

		private int _posId;

		private string _saleCode;

		private string _tableId;

		private long _requestBatchId;

		private long _cashier;

		private long _createdMillis;

		private bool _isRefund;

		private long _abnormalType;

		private long _vipId;

		private long _transTerminal;

		private long _payType;

		private System.Nullable<System.DateTime> _lastSyncAt;

		private string _details;
		
		public SaleAbnormal()
		{
			// OnCreated runs for objects built in code and for those LINQ to SQL builds while
			// loading, before the fields hold row values.
			this.OnCreated();
		}
		
		/// <summary>
		/// local_id is the primary key: a string of up to 36 characters that the mapping marks as
		/// not nullable. With AutoSync.Never nothing is read back after an insert, so the stored
		/// key is exactly the value assigned here.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_localId", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		public string localId
		{
			get
			{
				return this._localId;
			}
			set
			{
				// Strings compare by content, ordinally. Assigning a new string with the same
				// characters raises nothing, while any change in case or whitespace counts as a
				// change.
				if ((this._localId != value))
				{
					// The hook runs before PropertyChanging and before the write, so it sees the
					// old field alongside the incoming value. If it throws, nothing is raised and
					// the field keeps its old value.
					this.OnlocalIdChanging(value);
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
					this.OnlocalIdChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_userName", Name="user_name", DbType="VARCHAR(50)", AutoSync = AutoSync.Never)]
		public string userName
		{
			get
			{
				return this._userName;
			}
			set
			{
				if ((this._userName != value))
				{
					this.OnuserNameChanging(value);
					this.SendPropertyChanging();
					this._userName = value;
					this.SendPropertyChanged("userName");
					this.OnuserNameChanged();
				}
			}
		}
		
		/// <summary>
		/// A long cannot hold a database null, so the mapping forbids null here. An object created
		/// in code holds 0 until assigned, so assigning 0 to a fresh object compares equal and
		/// raises no events or hooks.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_tenantId", Name="tenant_id", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long tenantId
		{
			get
			{
				return this._tenantId;
			}
			set
			{
				if ((this._tenantId != value))
				{
					this.OntenantIdChanging(value);
					this.SendPropertyChanging();
					this._tenantId = value;
					this.SendPropertyChanged("tenantId");
					this.OntenantIdChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_branchId", Name="branch_id", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long branchId
		{
			get
			{
				return this._branchId;
			}
			set
			{
				if ((this._branchId != value))
				{
					this.OnbranchIdChanging(value);
					this.SendPropertyChanging();
					this._branchId = value;
					this.SendPropertyChanged("branchId");
					this.OnbranchIdChanged();
				}
			}
		}
		
		/// <summary>
		/// posId is a 32-bit int, while the other integer columns here map to long. Its hooks take
		/// int to match, and the mapping does not set CanBeNull for it.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_posId", Name="pos_id", DbType="integer", AutoSync = AutoSync.Never)]
		public int posId
		{
			get
			{
				return this._posId;
			}
			set
			{
				if ((this._posId != value))
				{
					this.OnposIdChanging(value);
					this.SendPropertyChanging();
					this._posId = value;
					this.SendPropertyChanged("posId");
					this.OnposIdChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_saleCode", Name="sale_code", DbType="varchar(50) ", AutoSync = AutoSync.Never)]
		public string saleCode
		{
			get
			{
				return this._saleCode;
			}
			set
			{
				if ((this._saleCode != value))
				{
					this.OnsaleCodeChanging(value);
					this.SendPropertyChanging();
					this._saleCode = value;
					this.SendPropertyChanged("saleCode");
					this.OnsaleCodeChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_tableId", Name="table_id", DbType="varchar(50) ", AutoSync = AutoSync.Never)]
		public string tableId
		{
			get
			{
				return this._tableId;
			}
			set
			{
				if ((this._tableId != value))
				{
					this.OntableIdChanging(value);
					this.SendPropertyChanging();
					this._tableId = value;
					this.SendPropertyChanged("tableId");
					this.OntableIdChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_requestBatchId", Name="request_batch_id", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long requestBatchId
		{
			get
			{
				return this._requestBatchId;
			}
			set
			{
				if ((this._requestBatchId != value))
				{
					this.OnrequestBatchIdChanging(value);
					this.SendPropertyChanging();
					this._requestBatchId = value;
					this.SendPropertyChanged("requestBatchId");
					this.OnrequestBatchIdChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_cashier", Name="cashier", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				if ((this._cashier != value))
				{
					this.OncashierChanging(value);
					this.SendPropertyChanging();
					this._cashier = value;
					this.SendPropertyChanged("cashier");
					this.OncashierChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_createdMillis", Name="created_millis", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long createdMillis
		{
			get
			{
				return this._createdMillis;
			}
			set
			{
				if ((this._createdMillis != value))
				{
					this.OncreatedMillisChanging(value);
					this.SendPropertyChanging();
					this._createdMillis = value;
					this.SendPropertyChanged("createdMillis");
					this.OncreatedMillisChanged();
				}
			}
		}
		
		/// <summary>
		/// A bool compares by value, so setting true twice raises events only the first time, and a
		/// new object starts at false without any event.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_isRefund", Name="is_refund", DbType="TINYINT(1)", AutoSync = AutoSync.Never)]
		public bool isRefund
		{
			get
			{
				return this._isRefund;
			}
			set
			{
				if ((this._isRefund != value))
				{
					this.OnisRefundChanging(value);
					this.SendPropertyChanging();
					this._isRefund = value;
					this.SendPropertyChanged("isRefund");
					this.OnisRefundChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_abnormalType", Name="abnormal_type", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long abnormalType
		{
			get
			{
				return this._abnormalType;
			}
			set
			{
				if ((this._abnormalType != value))
				{
					this.OnabnormalTypeChanging(value);
					this.SendPropertyChanging();
					this._abnormalType = value;
					this.SendPropertyChanged("abnormalType");
					this.OnabnormalTypeChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_vipId", Name="vip_id", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long vipId
		{
			get
			{
				return this._vipId;
			}
			set
			{
				if ((this._vipId != value))
				{
					this.OnvipIdChanging(value);
					this.SendPropertyChanging();
					this._vipId = value;
					this.SendPropertyChanged("vipId");
					this.OnvipIdChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_transTerminal", Name="trans_terminal", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long transTerminal
		{
			get
			{
				return this._transTerminal;
			}
			set
			{
				if ((this._transTerminal != value))
				{
					this.OntransTerminalChanging(value);
					this.SendPropertyChanging();
					this._transTerminal = value;
					this.SendPropertyChanged("transTerminal");
					this.OntransTerminalChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_payType", Name="pay_type", DbType="integer", AutoSync = AutoSync.Never, CanBeNull = false)]
		public long payType
		{
			get
			{
				return this._payType;
			}
			set
			{
				if ((this._payType != value))
				{
					this.OnpayTypeChanging(value);
					this.SendPropertyChanging();
					this._payType = value;
					this.SendPropertyChanged("payType");
					this.OnpayTypeChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_lastSyncAt", Name="last_sync_at", DbType="DATETIME", AutoSync = AutoSync.Never)]
		public System.Nullable<System.DateTime> lastSyncAt
		{
			get
			{
				return this._lastSyncAt;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. If 10:00 Local is stored
				// and 10:00 Utc with the same ticks is assigned, the two compare equal, nothing is
				// raised and the stored Kind stays Local. Null to any date, or any date to null,
				// counts as a change.
				if ((this._lastSyncAt != value))
				{
					this.OnlastSyncAtChanging(value);
					this.SendPropertyChanging();
					this._lastSyncAt = value;
					this.SendPropertyChanged("lastSyncAt");
					this.OnlastSyncAtChanged();
				}
			}
		}
		
		/// <summary>
		/// The text column has no length in the mapping, so the setter takes a string of any size.
		/// Equality compares the whole string, so a long value costs a full comparison on each
		/// assignment.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_details", Name="details", DbType="text", AutoSync = AutoSync.Never)]
		public string details
		{
			get
			{
				return this._details;
			}
			set
			{
				if ((this._details != value))
				{
					this.OndetailsChanging(value);
					this.SendPropertyChanging();
					this._details = value;
					this.SendPropertyChanged("details");
					this.OndetailsChanged();
				}
			}
		}

		/// <summary>
		/// Handlers attached here run synchronously inside each setter. If a PropertyChanged
		/// handler throws, the field already holds the new value and the Changed hook does not run.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
				
		/// <summary>
		/// With no subscribers the null check skips the call, so setting a property on an untracked
		/// object only writes the field and calls the hooks.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, SaleAbnormal.emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates new arguments that carry the name given by the setter. Those names
		/// are the camel-case property names, not the snake_case column names.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #region Extensibility
        /// <summary>
        /// Partial hooks with no body elsewhere make their calls do nothing. Each Changing hook's
        /// parameter type matches its property: long, int, bool, string or a nullable DateTime.
        /// </summary>
        partial void OnCreated();
		partial void OnlocalIdChanging(string value);
		partial void OnlocalIdChanged();
		partial void OnuserNameChanging(string value);
		partial void OnuserNameChanged();
		partial void OntenantIdChanging(long value);
		partial void OntenantIdChanged();
		partial void OnbranchIdChanging(long value);
		partial void OnbranchIdChanged();
		partial void OnposIdChanging(int value);
		partial void OnposIdChanged();
		partial void OnsaleCodeChanging(string value);
		partial void OnsaleCodeChanged();
		partial void OntableIdChanging(string value);
		partial void OntableIdChanged();
		partial void OnrequestBatchIdChanging(long value);
		partial void OnrequestBatchIdChanged();
		partial void OncashierChanging(long value);
		partial void OncashierChanged();
		partial void OncreatedMillisChanging(long value);
		partial void OncreatedMillisChanged();
		partial void OnisRefundChanging(bool value);
		partial void OnisRefundChanged();
		partial void OnabnormalTypeChanging(long value);
		partial void OnabnormalTypeChanged();
		partial void OnvipIdChanging(long value);
		partial void OnvipIdChanged();
		partial void OntransTerminalChanging(long value);
		partial void OntransTerminalChanged();
		partial void OnpayTypeChanging(long value);
		partial void OnpayTypeChanged();
		partial void OnlastSyncAtChanging(System.Nullable<System.DateTime> value);
		partial void OnlastSyncAtChanged();
		partial void OndetailsChanging(string value);
		partial void OndetailsChanged();
        #endregion

	}
	
}
#pragma warning restore 1591
