/*
 * Maps one row of the main.RSum table to an object that LINQ to SQL can load, track and save. Each
 * Column attribute names a private field as its Storage, so the framework writes fields directly
 * when it reads rows, while code that assigns a property goes through the setter. Every setter
 * does nothing when the new value equals the stored one. Otherwise it calls the matching Changing
 * hook, raises PropertyChanging, stores the value, raises PropertyChanged with the property name,
 * and then calls the Changed hook. The two events let a change tracker and bound views see edits,
 * and the partial hooks let another part of this partial class add checks or side effects.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;


namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.RSum")]
	public partial class RSum : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One shared argument object with an empty property name is reused for every
		/// PropertyChanging event, so no allocation happens per change. Listeners learn only that
		/// some property of this row is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The Storage strings in the Column attributes name these fields by text, so renaming a
		/// field without updating its Storage string breaks loading.
		/// </summary>
		private int? _cashierID;

		private string _custType;

		private decimal? _dscTotal;

		private string _id;

		private int? _guideID;

		private string _orderNo;

		private string _remark;

		private int? _rnO;

		private string _sDateTime;

		private decimal? _total;

		private string _tradeFlag;

		private string _tradeMemo;

		private string _vipCode;

		private long? _vipID;

		private string _vipName;
		
		public RSum()
		{
			// OnCreated is the only constructor hook. It also runs when LINQ to SQL builds an
			// object for a loaded row, before the column fields are filled, so it cannot rely on
			// column values.
			this.OnCreated();
		}
		
		/// <summary>
		/// With AutoSync.Never, LINQ to SQL does not refresh this member from the database after an
		/// insert or update, so the object keeps the value it sent.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_cashierID", Name="CashierID", DbType="INT", AutoSync = AutoSync.Never)]
		public int? CashierID
		{
			get
			{
				return this._cashierID;
			}
			set
			{
				// The comparison is lifted for int?, so null to null counts as equal and does
				// nothing. Null to 0 counts as a change, so clearing a value or setting a missing
				// one still raises both events.
				if ((this._cashierID != value))
				{
					// The hook runs before anything changes, so it sees the old field and the new
					// value. PropertyChanging comes next, still before the write, so a change
					// tracker can copy the old values first. If a PropertyChanging handler throws,
					// the field keeps its old value.
					this.OnCashierIDChanging(value);
					this.SendPropertyChanging();
					this._cashierID = value;
					// If a PropertyChanged handler throws here, the field already holds the new
					// value and OnCashierIDChanged is skipped.
					this.SendPropertyChanged("CashierID");
					this.OnCashierIDChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_custType", Name="CustType", DbType="Char(1)", AutoSync = AutoSync.Never)]
		public string CustType
		{
			get
			{
				return this._custType;
			}
			set
			{
				// String != compares contents ordinally, not references. Assigning an equal string
				// built elsewhere raises nothing, but a change of letter case, such as "a" to "A",
				// counts as a change.
				if ((this._custType != value))
				{
					this.OnCustTypeChanging(value);
					this.SendPropertyChanging();
					this._custType = value;
					this.SendPropertyChanged("CustType");
					this.OnCustTypeChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_dscTotal", Name="DscTotal", DbType="Money", AutoSync = AutoSync.Never)]
		public decimal? DscTotal
		{
			get
			{
				return this._dscTotal;
			}
			set
			{
				// Decimal equality ignores scale. If 1.0 is stored and 1.00 is assigned, the two
				// compare equal, so nothing is raised and the stored value keeps one decimal
				// place.
				if ((this._dscTotal != value))
				{
					this.OnDscTotalChanging(value);
					this.SendPropertyChanging();
					this._dscTotal = value;
					this.SendPropertyChanged("DscTotal");
					this.OnDscTotalChanged();
				}
			}
		}
		
		/// <summary>
		/// ID is the primary key and the mapping marks it as not nullable. LINQ to SQL ties this
		/// object to its row through this key, and because AutoSync is Never the key is whatever
		/// the code assigns.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_id", Name="ID", DbType="varchar(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The property guideId maps to the guide_Id column, raises PropertyChanged with "guideId"
		/// and calls hooks named Onguide_Id…. Renaming any one of these three does not rename the
		/// others.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync = AutoSync.Never)]
		public int? guideId
		{
			get
			{
				return this._guideID;
			}
			set
			{
				if ((this._guideID != value))
				{
					this.Onguide_IdChanging(value);
					this.SendPropertyChanging();
					this._guideID = value;
					this.SendPropertyChanged("guideId");
					this.Onguide_IdChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_orderNo", Name="OrderNo", DbType="VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string OrderNo
		{
			get
			{
				return this._orderNo;
			}
			set
			{
				if ((this._orderNo != value))
				{
					this.OnOrderNoChanging(value);
					this.SendPropertyChanging();
					this._orderNo = value;
					this.SendPropertyChanged("OrderNo");
					this.OnOrderNoChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_remark", Name="Remark", DbType="varchar(200)", AutoSync = AutoSync.Never)]
		public string Remark
		{
			get
			{
				return this._remark;
			}
			set
			{
				if ((this._remark != value))
				{
					this.OnRemarkChanging(value);
					this.SendPropertyChanging();
					this._remark = value;
					this.SendPropertyChanged("Remark");
					this.OnRemarkChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_rnO", Name="RNo", DbType="int", AutoSync = AutoSync.Never)]
		public int? RNo
		{
			get
			{
				return this._rnO;
			}
			set
			{
				if ((this._rnO != value))
				{
					this.OnRNoChanging(value);
					this.SendPropertyChanging();
					this._rnO = value;
					this.SendPropertyChanged("RNo");
					this.OnRNoChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_sDateTime", Name="sDateTime", DbType="Char(19)", AutoSync = AutoSync.Never)]
		public string sDateTime
		{
			get
			{
				return this._sDateTime;
			}
			set
			{
				if ((this._sDateTime != value))
				{
					this.OnsDateTimeChanging(value);
					this.SendPropertyChanging();
					this._sDateTime = value;
					this.SendPropertyChanged("sDateTime");
					this.OnsDateTimeChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_total", Name="Total", DbType="Money", AutoSync = AutoSync.Never)]
		public decimal? Total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.OnTotalChanging(value);
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("Total");
					this.OnTotalChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_tradeFlag", Name="TradeFlag", DbType="Char（1）null", AutoSync = AutoSync.Never)]
		public string TradeFlag
		{
			get
			{
				return this._tradeFlag;
			}
			set
			{
				if ((this._tradeFlag != value))
				{
					this.OnTradeFlagChanging(value);
					this.SendPropertyChanging();
					this._tradeFlag = value;
					this.SendPropertyChanged("TradeFlag");
					this.OnTradeFlagChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_tradeMemo", Name="TradeMemo", DbType="Varchar(20)", AutoSync = AutoSync.Never)]
		public string TradeMemo
		{
			get
			{
				return this._tradeMemo;
			}
			set
			{
				if ((this._tradeMemo != value))
				{
					this.OnTradeMemoChanging(value);
					this.SendPropertyChanging();
					this._tradeMemo = value;
					this.SendPropertyChanged("TradeMemo");
					this.OnTradeMemoChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_vipCode", Name="VipCode", DbType="VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string VipCode
		{
			get
			{
				return this._vipCode;
			}
			set
			{
				if ((this._vipCode != value))
				{
					this.OnVipCodeChanging(value);
					this.SendPropertyChanging();
					this._vipCode = value;
					this.SendPropertyChanged("VipCode");
					this.OnVipCodeChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_vipID", Name="VipID", DbType="Int", AutoSync = AutoSync.Never)]
		public long? VipID
		{
			get
			{
				return this._vipID;
			}
			set
			{
				if ((this._vipID != value))
				{
					this.OnVipIDChanging(value);
					this.SendPropertyChanging();
					this._vipID = value;
					this.SendPropertyChanged("VipID");
					this.OnVipIDChanged();
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_vipName", Name="VipName", DbType="VARCHAR2(20)", AutoSync = AutoSync.Never)]
		public string VipName
		{
			get
			{
				return this._vipName;
			}
			set
			{
				if ((this._vipName != value))
				{
					this.OnVipNameChanging(value);
					this.SendPropertyChanging();
					this._vipName = value;
					this.SendPropertyChanged("VipName");
					this.OnVipNameChanged();
				}
			}
		}


		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null check skips the call when there are no subscribers. When there are, handlers
		/// run synchronously inside the setter.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, RSum._emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates fresh arguments that carry the given name. Bindings match on that
		/// string, so it must equal the property name.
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
        /// A partial hook with no body in another part of this class makes its calls do nothing.
        /// Each Changing hook receives the incoming value while the field still holds the old one.
        /// </summary>
        partial void OnCreated();
		partial void OnCashierIDChanging(int? value);
		partial void OnCashierIDChanged();
		partial void OnCustTypeChanging(string value);
		partial void OnCustTypeChanged();
		partial void OnDscTotalChanging(decimal? value);
		partial void OnDscTotalChanged();
		partial void OnIDChanging(string value);
		partial void OnIDChanged();
		partial void Onguide_IdChanging(int? value);
		partial void Onguide_IdChanged();
		partial void OnOrderNoChanging(string value);
		partial void OnOrderNoChanged();
		partial void OnRemarkChanging(string value);
		partial void OnRemarkChanged();
		partial void OnRNoChanging(int? value);
		partial void OnRNoChanged();
		partial void OnsDateTimeChanging(string value);
		partial void OnsDateTimeChanged();
		partial void OnTotalChanging(decimal? value);
		partial void OnTotalChanged();
		partial void OnTradeFlagChanging(string value);
		partial void OnTradeFlagChanged();
		partial void OnTradeMemoChanging(string value);
		partial void OnTradeMemoChanged();
		partial void OnVipCodeChanging(string value);
		partial void OnVipCodeChanged();
		partial void OnVipIDChanging(long? value);
		partial void OnVipIDChanged();
		partial void OnVipNameChanging(string value);
		partial void OnVipNameChanged();
        #endregion

	}
	
}
#pragma warning restore 1591
