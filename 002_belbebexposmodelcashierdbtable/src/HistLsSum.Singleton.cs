/*
 * Maps one row of the main.HistLsSum table for LINQ to SQL: cashier, customer type, invoice code,
 * the LsNo value, nullable money totals and discounts, VIP fields, trade flag and memo, a text
 * timestamp and upload fields. Each property is backed by a private field named in Storage, which
 * the mapping fills directly when loading, so change events fire only for assignments from code. A
 * setter does nothing on an equal value; otherwise it raises PropertyChanging with shared empty
 * args, stores the value, then raises PropertyChanged with its name. No value is computed here;
 * totals are stored as assigned.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

#endregion

namespace belbebex.pos.model.cashierdb.table
{
    /// <summary>
    /// Identity is the composite of ID, OrganID, POSID and StoreID; a DataContext returns the same
    /// instance for rows matching on all four and distinct ones otherwise.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLsSum")]
	public class HistLsSum : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args reused on every changing event; listeners cannot tell from them
		/// which column is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Every money field below is a decimal? mapped to Money, so null stands for no stored
		/// value and is distinct from 0.
		/// </summary>
		private System.Nullable<int> _cashierID;

        private System.Nullable<decimal> _change;

        private string _custType;

        private System.Nullable<decimal> _dscTotal;

        private string _id;

        private string _invCode;

        private string _isUpSend;

        private string _lsNo;

        private int _organID;

        private int _posid;

        private string _sDateTime;

        private int _storeID;

        private System.Nullable<decimal> _total;

        private System.Nullable<decimal> _totalPay;

        private string _tradeFlag;

        private string _tradeMemo;

        private System.Nullable<decimal> _tranDscTotal;

        private System.Nullable<decimal> _tscore;

        private string _uploadTime;

        private System.Nullable<long> _vipID;

        private System.Nullable<decimal> _vipScore;

        private System.Nullable<decimal> _vipTotal;
        
        
        
        
        /// <summary>
        /// All nullable fields start null and the three int key members start at 0, so a new object
        /// needs its key set before insert.
        /// </summary>
        public HistLsSum()
		{
		}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_cashierID", Name="CashierID", DbType="INT", AutoSync=AutoSync.Never)]
public System.Nullable<int> CashierID
{
    get
    {
        return this._cashierID;
    }
    set
    {
        // Comparison on int?: setting 5 over 5 does nothing, while null to 5 or 5 to null raises
        // both events.
        if ((this._cashierID != value))
        {
            this.SendPropertyChanging();
            this._cashierID = value;
            this.SendPropertyChanged("CashierID");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_change", Name="Change", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> Change
{
    get
    {
        return this._change;
    }
    set
    {
        // Change is stored as given; this class does not compute it from TotalPay and Total, so
        // each must be set on its own.
        if ((this._change != value))
        {
            this.SendPropertyChanging();
            this._change = value;
            this.SendPropertyChanged("Change");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_custType", Name="CustType", DbType="Char(1)", AutoSync=AutoSync.Never)]
public string CustType
{
    get
    {
        return this._custType;
    }
    set
    {
        // Single-character column held as a string; neither this setter nor TradeFlag's checks
        // length or content.
        if ((this._custType != value))
        {
            this.SendPropertyChanging();
            this._custType = value;
            this.SendPropertyChanged("CustType");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_dscTotal", Name="DscTotal", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> DscTotal
{
    get
    {
        return this._dscTotal;
    }
    set
    {
        if ((this._dscTotal != value))
        {
            this.SendPropertyChanging();
            this._dscTotal = value;
            this.SendPropertyChanged("DscTotal");
        }
    }
}

        /// <summary>
        /// Non-null text key member; with AutoSync.Never it is never refreshed after insert, and
        /// LINQ to SQL refuses a changed key on a tracked entity at submit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_id", Name="ID", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
            this.SendPropertyChanging();
            this._id = value;
            this.SendPropertyChanged("ID");
        }
    }
}

        /// <summary>
        /// Reference-typed column without CanBeNull=false, so null is allowed and is assigned like
        /// any other value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_invCode", Name="InvCode", DbType="Varchar（20）", AutoSync=AutoSync.Never)]
public string InvCode
{
    get
    {
        return this._invCode;
    }
    set
    {
        if ((this._invCode != value))
        {
            this.SendPropertyChanging();
            this._invCode = value;
            this.SendPropertyChanged("InvCode");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_isUpSend", Name="IsUpSend", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
public string IsUpSend
{
    get
    {
        return this._isUpSend;
    }
    set
    {
        if ((this._isUpSend != value))
        {
            this.SendPropertyChanging();
            this._isUpSend = value;
            this.SendPropertyChanged("IsUpSend");
        }
    }
}

        /// <summary>
        /// An ordinary column, not part of the key, so this mapping does not stop two rows from
        /// sharing one LsNo.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_lsNo", Name="LsNo", DbType="Char(15)", AutoSync=AutoSync.Never)]
public string LsNo
{
    get
    {
        return this._lsNo;
    }
    set
    {
        if ((this._lsNo != value))
        {
            this.SendPropertyChanging();
            this._lsNo = value;
            this.SendPropertyChanged("LsNo");
        }
    }
}

        /// <summary>
        /// Part of the composite key and set by the program, so it is written on insert like the
        /// other columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_organID", Name="OrganID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
public int OrganID
{
    get
    {
        return this._organID;
    }
    set
    {
        if ((this._organID != value))
        {
            this.SendPropertyChanging();
            this._organID = value;
            this.SendPropertyChanged("OrganID");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_posid", Name="POSID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
public int POSID
{
    get
    {
        return this._posid;
    }
    set
    {
        if ((this._posid != value))
        {
            this.SendPropertyChanging();
            this._posid = value;
            this.SendPropertyChanged("POSID");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_sDateTime", Name="sDateTime", DbType="Char(19)", AutoSync=AutoSync.Never)]
public string sDateTime
{
    get
    {
        return this._sDateTime;
    }
    set
    {
        // An equal string, compared ordinally, raises nothing; a value differing only in case or
        // spacing counts as a change.
        if ((this._sDateTime != value))
        {
            this.SendPropertyChanging();
            this._sDateTime = value;
            this.SendPropertyChanged("sDateTime");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_storeID", Name="StoreID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
public int StoreID
{
    get
    {
        return this._storeID;
    }
    set
    {
        if ((this._storeID != value))
        {
            this.SendPropertyChanging();
            this._storeID = value;
            this.SendPropertyChanged("StoreID");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_total", Name="Total", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> Total
{
    get
    {
        return this._total;
    }
    set
    {
        // Setting 12.50m over 12.5m is no change, because decimal equality ignores trailing zeros;
        // setting 0 over null is a change.
        if ((this._total != value))
        {
            this.SendPropertyChanging();
            this._total = value;
            this.SendPropertyChanged("Total");
        }
    }
}

        /// <summary>
        /// Stored separately from Total and Change; assigning it updates neither.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_totalPay", Name="TotalPay", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> TotalPay
{
    get
    {
        return this._totalPay;
    }
    set
    {
        if ((this._totalPay != value))
        {
            this.SendPropertyChanging();
            this._totalPay = value;
            this.SendPropertyChanged("TotalPay");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_tradeFlag", Name="TradeFlag", DbType="Char（1）", AutoSync=AutoSync.Never)]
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
            this.SendPropertyChanging();
            this._tradeFlag = value;
            this.SendPropertyChanged("TradeFlag");
        }
    }
}

        /// <summary>
        /// Varchar(20) in the mapping, yet the setter neither cuts nor checks length, so longer
        /// strings reach the database as given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_tradeMemo", Name="TradeMemo", DbType="Varchar(20)", AutoSync=AutoSync.Never)]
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
            this.SendPropertyChanging();
            this._tradeMemo = value;
            this.SendPropertyChanged("TradeMemo");
        }
    }
}

        /// <summary>
        /// Kept apart from DscTotal; no code here adds, compares or copies the two.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_tranDscTotal", Name="TranDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> TranDscTotal
{
    get
    {
        return this._tranDscTotal;
    }
    set
    {
        if ((this._tranDscTotal != value))
        {
            this.SendPropertyChanging();
            this._tranDscTotal = value;
            this.SendPropertyChanged("TranDscTotal");
        }
    }
}

        /// <summary>
        /// Mapped to Money and typed decimal?, so it can hold fractional values like the totals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_tscore", Name="Tscore", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> Tscore
{
    get
    {
        return this._tscore;
    }
    set
    {
        if ((this._tscore != value))
        {
            this.SendPropertyChanging();
            this._tscore = value;
            this.SendPropertyChanged("Tscore");
        }
    }
}

        /// <summary>
        /// Text timestamp of up to 19 characters, set only from outside this class, as is IsUpSend.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_uploadTime", Name="UploadTime", DbType="Varchar(19)", AutoSync=AutoSync.Never)]
public string UploadTime
{
    get
    {
        return this._uploadTime;
    }
    set
    {
        if ((this._uploadTime != value))
        {
            this.SendPropertyChanging();
            this._uploadTime = value;
            this.SendPropertyChanged("UploadTime");
        }
    }
}

        /// <summary>
        /// Held as long?, so the null-to-number and null-to-null rules of the other nullable
        /// setters apply here too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_vipID", Name="VipID", DbType="Int", AutoSync=AutoSync.Never)]
public System.Nullable<long> VipID
{
    get
    {
        return this._vipID;
    }
    set
    {
        if ((this._vipID != value))
        {
            this.SendPropertyChanging();
            this._vipID = value;
            this.SendPropertyChanged("VipID");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_vipScore", Name="VipScore", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> VipScore
{
    get
    {
        return this._vipScore;
    }
    set
    {
        if ((this._vipScore != value))
        {
            this.SendPropertyChanging();
            this._vipScore = value;
            this.SendPropertyChanged("VipScore");
        }
    }
}

        /// <summary>
        /// Independent of Total; nothing here derives one from the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_vipTotal", Name="VipTotal", DbType="Money", AutoSync=AutoSync.Never)]
public System.Nullable<decimal> VipTotal
{
    get
    {
        return this._vipTotal;
    }
    set
    {
        if ((this._vipTotal != value))
        {
            this.SendPropertyChanging();
            this._vipTotal = value;
            this.SendPropertyChanged("VipTotal");
        }
    }
}

/// <summary>
/// Null until subscribed; raised once per effective assignment, after PropertyChanging for the same
/// change.
/// </summary>
public event PropertyChangingEventHandler PropertyChanging;

public event PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Protected virtual: a subclass override must still call this before the field changes, or tracked
/// edits may not be seen.
/// </summary>
protected virtual void SendPropertyChanging()
{
    if ((this.PropertyChanging != null))
    {
        this.PropertyChanging(this, emptyChangingEventArgs);
    }
}

/// <summary>
/// Handlers run synchronously inside the setter, after the new value is stored, so an exception in
/// one leaves the field already changed.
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
