/*
 * Maps one row of the main.HistLsPayDetail table for LINQ to SQL: nullable Amount and OldAmount,
 * non-null discount and receipt amounts, pay code and type, and upload fields. Each property is
 * backed by a private field named in Storage, which the mapping uses directly when loading, so
 * change events fire only for assignments from code. A setter acts only on a differing value: it
 * raises PropertyChanging with shared empty args, stores the value, then raises PropertyChanged
 * with its name. The key is ID, OrganID, POSID and StoreID together, all set by code.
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
    /// No key column is generated by the database here, so callers must assign all four before
    /// insert; an unassigned OrganID, POSID or StoreID goes in as 0.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLsPayDetail")]
    public class HistLsPayDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Built from "" rather than String.Empty, which yields the same empty name; one instance
        /// is reused for every changing event.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
        
        /// <summary>
        /// Amount and OldAmount may be null, while the three discount fields and receiptAmount are
        /// plain decimals that start at 0 and map non-null.
        /// </summary>
        private System.Nullable<decimal> _amount;
        
        private decimal _discountAmount;
        
        private string _id;
        
        private string _isUpSend;
        
        private string _lsID;
        
        private decimal _merchantDiscountAmount;
        
        private System.Nullable<decimal> _oldAmount;
        
        private int _organID;
        
        private string _payCode;
        
        private string _payType;
        
        private decimal _platDiscountAmount;
        
        private int _posid;
        
        private decimal _receiptAmount;
        
        private int _storeID;
        
        private string _uploadTime;
        
        private System.Nullable<long> _vipID;




public HistLsPayDetail ()
{
}
    
[Column(Storage="_amount", Name="Amount", DbType="Money", AutoSync=AutoSync.Never)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public System.Nullable<decimal> Amount
{
    get
    {
        return this._amount;
    }
    set
    {
        // Lifted decimal comparison treats 10.0m and 10.00m as equal, so replacing one with the
        // other raises no events and the stored scale stays as it was.
        if ((this._amount != value))
        {
            this.SendPropertyChanging();
            this._amount = value;
            this.SendPropertyChanged("Amount");
        }
    }
}

/// <summary>
/// The property name differs from the column discount_Amount; LINQ queries use the property, and
/// Name sets the SQL column.
/// </summary>
[Column(Storage="_discountAmount", Name="discount_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public decimal discountAmount
{
    get
    {
        return this._discountAmount;
    }
    set
    {
        if ((this._discountAmount != value))
        {
            this.SendPropertyChanging();
            this._discountAmount = value;
            // This name must match the property exactly, lower-case d included, or listeners keyed
            // by property name miss the change.
            this.SendPropertyChanged("discountAmount");
        }
    }
}

/// <summary>
/// Key member set by code; LINQ to SQL rejects a change to a key member of a tracked entity when
/// changes are submitted, so assign it before attaching or inserting.
/// </summary>
[Column(Storage="_id", Name="ID", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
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

[Column(Storage="_isUpSend", Name="IsUpSend", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
[global::System.Diagnostics.DebuggerNonUserCode()]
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
/// Mapped non-null like the key members but not one of them, so several rows may share one LsID.
/// </summary>
[Column(Storage="_lsID", Name="LsID", DbType="varchar(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public string LsID
{
    get
    {
        return this._lsID;
    }
    set
    {
        if ((this._lsID != value))
        {
            this.SendPropertyChanging();
            this._lsID = value;
            this.SendPropertyChanged("LsID");
        }
    }
}

[Column(Storage="_merchantDiscountAmount", Name="merchant_Discount_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public decimal merchantDiscountAmount
{
    get
    {
        return this._merchantDiscountAmount;
    }
    set
    {
        if ((this._merchantDiscountAmount != value))
        {
            this.SendPropertyChanging();
            this._merchantDiscountAmount = value;
            this.SendPropertyChanged("merchantDiscountAmount");
        }
    }
}

/// <summary>
/// No setter copies between OldAmount and Amount; each changes only through its own assignment.
/// </summary>
[Column(Storage="_oldAmount", Name="OldAmount", DbType="Money", AutoSync=AutoSync.Never)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public System.Nullable<decimal> OldAmount
{
    get
    {
        return this._oldAmount;
    }
    set
    {
        if ((this._oldAmount != value))
        {
            this.SendPropertyChanging();
            this._oldAmount = value;
            this.SendPropertyChanged("OldAmount");
        }
    }
}

/// <summary>
/// Marked primary key and set in code, with AutoSync.Never, so no value is read back into the
/// object after insert.
/// </summary>
[Column(Storage="_organID", Name="OrganID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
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

[Column(Storage="_payCode", Name="PayCode", DbType="Varchar(20)", AutoSync=AutoSync.Never)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public string PayCode
{
    get
    {
        return this._payCode;
    }
    set
    {
        if ((this._payCode != value))
        {
            this.SendPropertyChanging();
            this._payCode = value;
            this.SendPropertyChanged("PayCode");
        }
    }
}

/// <summary>
/// A single-character column held as a string; the setter checks neither its length nor its
/// content.
/// </summary>
[Column(Storage="_payType", Name="PayType", DbType="Char(1)", AutoSync=AutoSync.Never)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public string PayType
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

[Column(Storage="_platDiscountAmount", Name="plat_Discount_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public decimal platDiscountAmount
{
    get
    {
        return this._platDiscountAmount;
    }
    set
    {
        if ((this._platDiscountAmount != value))
        {
            this.SendPropertyChanging();
            this._platDiscountAmount = value;
            this.SendPropertyChanged("platDiscountAmount");
        }
    }
}

[Column(Storage="_posid", Name="POSID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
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

/// <summary>
/// Nothing in this class derives receiptAmount from Amount or the discount fields; all four are
/// stored as assigned.
/// </summary>
[Column(Storage="_receiptAmount", Name="receipt_Amount", DbType="Money", AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public decimal receiptAmount
{
    get
    {
        return this._receiptAmount;
    }
    set
    {
        if ((this._receiptAmount != value))
        {
            this.SendPropertyChanging();
            this._receiptAmount = value;
            this.SendPropertyChanged("receiptAmount");
        }
    }
}

[Column(Storage="_storeID", Name="StoreID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
[global::System.Diagnostics.DebuggerNonUserCode()]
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

/// <summary>
/// Timestamp kept as text of up to 19 characters; like IsUpSend, it is never set by this class
/// itself.
/// </summary>
[Column(Storage="_uploadTime", Name="UploadTime", DbType="VARCHAR(19)", AutoSync=AutoSync.Never)]
[global::System.Diagnostics.DebuggerNonUserCode()]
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
/// Nullable long: reassigning null raises nothing, while going from null to any number raises both
/// events.
/// </summary>
[Column(Storage="_vipID", Name="VipId", DbType="Int", AutoSync=AutoSync.Never)]
[global::System.Diagnostics.DebuggerNonUserCode()]
public System.Nullable<long> VipId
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
            this.SendPropertyChanged("VipId");
        }
    }
}

public event PropertyChangingEventHandler PropertyChanging;

public event PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Protected virtual so a subclass can add to notification; an override that skips this base call
/// leaves a tracking DataContext with no original-value snapshot.
/// </summary>
protected virtual void SendPropertyChanging()
{
    if ((this.PropertyChanging != null))
    {
        this.PropertyChanging(this, emptyChangingEventArgs);
    }
}

/// <summary>
/// Runs after the field is already updated, so handlers that read the property see the new value.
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
