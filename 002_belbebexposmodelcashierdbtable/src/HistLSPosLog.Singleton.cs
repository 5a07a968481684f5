/*
 * Maps one row of the main.HistLSPosLog table for LINQ to SQL and reports every edit to it. Each
 * public property is a column whose private backing field is named in Storage. The mapping reads
 * and writes that field directly when loading rows, so setters and their events run only for
 * assignments made by program code. A setter acts only when the new value differs: it raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name, so a
 * DataContext can snapshot original values before the first edit and find the changed columns on
 * submit.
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
    /// The primary key is ID together with OrganID, POSID and StoreID, so a DataContext's identity
    /// cache treats two rows that share an ID but differ in StoreID as separate entities.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLSPosLog")]
	public class HistLSPosLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners learn only that some column is about to change, not which one.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _desOperation;

        private string _funcCode;

        private string _id;

        private string _isUpSend;

        private int _organID;

        private int _posid;

        private string _sDateTime;

        private int _storeID;

        private string _uploadTime;

        private System.Nullable<int> _userID;




        /// <summary>
        /// Leaves every field at its default: strings and UserID are null, and OrganID, POSID and
        /// StoreID are 0 until assigned.
        /// </summary>
        public HistLSPosLog ()
		{
		}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_desOperation", Name="DesOperation", DbType="VARCHAR(150)", AutoSync=AutoSync.Never)]
public string DesOperation
{
    get
    {
        return this._desOperation;
    }
    set
    {
        // String != compares by value, so assigning an equal string raises no events and leaves
        // the row unmodified, while going from null to an empty string counts as a change.
        if ((this._desOperation != value))
        {
            // Raised before the field is written so a tracking DataContext can copy the original
            // value first; if raised after, the copy would already hold the new value and the edit
            // could go unsaved.
            this.SendPropertyChanging();
            this._desOperation = value;
            this.SendPropertyChanged("DesOperation");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_funcCode", Name="FuncCode", DbType="Char(7)", AutoSync=AutoSync.Never)]
public string FuncCode
{
    get
    {
        return this._funcCode;
    }
    set
    {
        if ((this._funcCode != value))
        {
            this.SendPropertyChanging();
            this._funcCode = value;
            this.SendPropertyChanged("FuncCode");
        }
    }
}

        /// <summary>
        /// Non-null varchar(36) key member; with AutoSync.Never the value held here is never
        /// refreshed from the database after insert or update.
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

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_organID", Name="OrganID", DbType="Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
        [Column(Storage="_posid", Name="POSID", DbType="Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
        /// Stored as 19-character text rather than a DateTime; the setter neither parses nor checks
        /// length, so the content is exactly what callers assign.
        /// </summary>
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
        if ((this._sDateTime != value))
        {
            this.SendPropertyChanging();
            this._sDateTime = value;
            this.SendPropertyChanged("sDateTime");
        }
    }
}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_storeID", Name="StoreID", DbType="Int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
        [Column(Storage="_uploadTime", Name="UploadTime", DbType="VARCHAR(19)", AutoSync=AutoSync.Never)]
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
        /// Lifted comparison on int?: null against null is equal, so reassigning null raises
        /// nothing, while going from null to 0 counts as a change and raises both events.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage="_userID", Name="UserID", DbType="Int", AutoSync=AutoSync.Never)]
public System.Nullable<int> UserID
{
    get
    {
        return this._userID;
    }
    set
    {
        if ((this._userID != value))
        {
            this.SendPropertyChanging();
            this._userID = value;
            this.SendPropertyChanged("UserID");
        }
    }
}

/// <summary>
/// Stays null until a listener subscribes; both Send methods test for that before invoking.
/// </summary>
public event PropertyChangingEventHandler PropertyChanging;

public event PropertyChangedEventHandler PropertyChanged;

protected virtual void SendPropertyChanging()
{
    if ((this.PropertyChanging != null))
    {
        this.PropertyChanging(this, emptyChangingEventArgs);
    }
}

/// <summary>
/// Allocates fresh args on each call, carrying the name each setter passes, unlike the shared empty
/// args of the changing event.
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
