/*
 * Maps rows of main.Pos_Diet_Promotion_Quantity to objects for LINQ to SQL with the same change
 * notification as its sibling mapping classes. Every column here is a non-nullable value type or
 * string mapped with CanBeNull false, and the row is keyed by an integer id that the database
 * generates. Fields named in Storage are filled directly when rows are loaded, so loading raises
 * no events. Setters raise PropertyChanging, assign, then raise PropertyChanged, and skip all
 * three steps when the new value equals the stored one.
 */
namespace belbebex.pos.model.cashierdb.table {
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	/// <summary>
	/// Uses the short Table form of the mapping attribute, which means the same as TableAttribute;
	/// the main. prefix is kept in the table name.
	/// </summary>
	[global::System.Data.Linq.Mapping.Table(Name = "main.Pos_Diet_Promotion_Quantity")]
	public class PosDietPromotionQuantity: INotifyPropertyChanging, INotifyPropertyChanged
	{
	    /// <summary>
	    /// A single shared argument with an empty name is reused for every PropertyChanging event,
	    /// saving an allocation per write.
	    /// </summary>
	    private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
	
	    /// <summary>
	    /// A new instance holds each type's default until assigned: 0 for the ints and decimals,
	    /// false for the bools, DateTime.MinValue for the dates and null for the strings, even
	    /// though every string column is mapped with CanBeNull false.
	    /// </summary>
	    private int _auditat;
	
	    private int _branchid;
	
	    private DateTime _createat;
	
	    private string _createby;
	
	    private int _dietpromotionid;
	
	    private decimal _discount;
	
	    private string _endtime;
	
	    private int _id;
	
	    private bool _isdeleted;
	
	    private bool _issamegoods;
	
	    private DateTime _lastupdateat;
	
	    private string _lastupdateby;
	
	    private string _promotionname;
	
	    private int _reducetype;
	
	    private decimal _reduction;
	
	    private decimal _satisfy;
	
	    private string _starttime;
	
	    public PosDietPromotionQuantity()
	    {
	    }
	    
	    /// <summary>
	    /// Stored as a plain integer column; this class does no conversion of it to or from a date.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditat", Name="audit_at", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public int auditat
	    {
	        get
	        {
	            return this._auditat;
	        }
	        set
	        {
	            // Plain int comparison: assigning 0 to a new instance matches the default and
	            // raises no events.
	            if ((this._auditat != value))
				{
	                this.SendPropertyChanging();
	                this._auditat = value;
	                this.SendPropertyChanged("auditat");
				}
	        }
	    }
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public int branchid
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
	    
	    /// <summary>
	    /// DateTime != compares ticks only and ignores Kind, so a local and a UTC value with the
	    /// same ticks count as equal and raise no events.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public DateTime createat
	    {
	        get
	        {
	            return this._createat;
	        }
	        set
	        {
	            // Same guard as the other setters; an unchanged value leaves both events silent,
	            // so the tracker never marks the row changed for it.
	            if ((this._createat != value))
				{
	                // Raised before the assignment so a tracker can copy the original values
	                // before they are lost.
	                this.SendPropertyChanging();
	                this._createat = value;
	                this.SendPropertyChanged("createat");
				}
	        }
	    }
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="TEXT", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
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
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public int dietpromotionid
	    {
	        get
	        {
	            return this._dietpromotionid;
	        }
	        set
	        {
	            if ((this._dietpromotionid != value))
				{
	                this.SendPropertyChanging();
	                this._dietpromotionid = value;
	                this.SendPropertyChanged("dietpromotionid");
				}
	        }
	    }
	    
	    /// <summary>
	    /// Decimal != compares numeric value, not scale: assigning 1.50m over 1.5m raises no events
	    /// and keeps the stored 1.5m with its single decimal place.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", Name="discount", DbType="decimal", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public decimal discount
	    {
	        get
	        {
	            return this._discount;
	        }
	        set
	        {
	            if ((this._discount != value))
				{
	                this.SendPropertyChanging();
	                this._discount = value;
	                this.SendPropertyChanged("discount");
				}
	        }
	    }
	    
	    /// <summary>
	    /// end_time and start_time are TEXT columns held as strings, unlike the time-typed nullable
	    /// DateTime pair in PosDietPromotionGoodsr; this class does not parse or check their
	    /// format.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endtime", Name="end_time", DbType="TEXT", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public string endtime
	    {
	        get
	        {
	            return this._endtime;
	        }
	        set
	        {
	            if ((this._endtime != value))
				{
	                this.SendPropertyChanging();
	                this._endtime = value;
	                this.SendPropertyChanged("endtime");
				}
	        }
	    }
	    
	    /// <summary>
	    /// The key is generated by the database, so LINQ to SQL leaves it out of inserts; with
	    /// AutoSync Never the generated value is not read back into id after insert, so a new
	    /// object keeps 0 until it is reloaded.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public int id
	    {
	        get
	        {
	            return this._id;
	        }
	        set
	        {
	            // Changing id on an object the context already tracks alters its identity key,
	            // which LINQ to SQL does not support.
	            if ((this._id != value))
				{
	                this.SendPropertyChanging();
	                this._id = value;
	                this.SendPropertyChanged("id");
				}
	        }
	    }
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public bool isdeleted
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
	    
	    /// <summary>
	    /// A plain bool mapped non-null; false is both the default and the value loaded from 0 in
	    /// the tinyint(1) column.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issamegoods", Name="is_same_goods", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public bool issamegoods
	    {
	        get
	        {
	            return this._issamegoods;
	        }
	        set
	        {
	            if ((this._issamegoods != value))
				{
	                this.SendPropertyChanging();
	                this._issamegoods = value;
	                this.SendPropertyChanged("issamegoods");
				}
	        }
	    }
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public DateTime lastupdateat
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
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="text", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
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
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionname", Name="promotion_name", DbType="TEXT", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public string promotionname
	    {
	        get
	        {
	            return this._promotionname;
	        }
	        set
	        {
	            if ((this._promotionname != value))
				{
	                this.SendPropertyChanging();
	                this._promotionname = value;
	                this.SendPropertyChanged("promotionname");
				}
	        }
	    }
	    
	    /// <summary>
	    /// Stored as a plain int; the setter accepts any value, negative included, with no range
	    /// check.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reducetype", Name="reduce_type", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public int reducetype
	    {
	        get
	        {
	            return this._reducetype;
	        }
	        set
	        {
	            if ((this._reducetype != value))
				{
	                this.SendPropertyChanging();
	                this._reducetype = value;
	                this.SendPropertyChanged("reducetype");
				}
	        }
	    }
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reduction", Name="reduction", DbType="decimal", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public decimal reduction
	    {
	        get
	        {
	            return this._reduction;
	        }
	        set
	        {
	            if ((this._reduction != value))
				{
	                this.SendPropertyChanging();
	                this._reduction = value;
	                this.SendPropertyChanged("reduction");
				}
	        }
	    }
	    
	    /// <summary>
	    /// Like discount and reduction, compared by numeric value, so 100m and 100.00m count as the
	    /// same value and raise no events.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_satisfy", Name="satisfy", DbType="decimal", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public decimal satisfy
	    {
	        get
	        {
	            return this._satisfy;
	        }
	        set
	        {
	            if ((this._satisfy != value))
				{
	                this.SendPropertyChanging();
	                this._satisfy = value;
	                this.SendPropertyChanged("satisfy");
				}
	        }
	    }
	    
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_starttime", Name="start_time", DbType="TEXT", AutoSync=AutoSync.Never, CanBeNull=false)]
	    [DebuggerNonUserCode()]
	    public string starttime
	    {
	        get
	        {
	            return this._starttime;
	        }
	        set
	        {
	            if ((this._starttime != value))
				{
	                this.SendPropertyChanging();
	                this._starttime = value;
	                this.SendPropertyChanged("starttime");
				}
	        }
	    }
	    
	    /// <summary>
	    /// A data context subscribes here when it tracks the object; with no subscriber,
	    /// SendPropertyChanging returns without raising.
	    /// </summary>
	    public event PropertyChangingEventHandler PropertyChanging;
	    
	    public event PropertyChangedEventHandler PropertyChanged;
	    
	    /// <summary>
	    /// Virtual so a subclass can intercept notifications; each setter calls it before writing
	    /// its field.
	    /// </summary>
	    protected virtual void SendPropertyChanging()
	    {
	        // Guarded because raising an event with no subscribers would throw
	        // NullReferenceException.
	        if ((this.PropertyChanging != null))
			{
	            this.PropertyChanging(this, emptyChangingEventArgs);
			}
	    }
	    
	    /// <summary>
	    /// Builds fresh arguments per call because the property name differs between setters.
	    /// </summary>
	    protected virtual void SendPropertyChanged(string propertyName)
	    {
	        if ((this.PropertyChanged != null))
			{
	            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
	    }
	}
}
