/*
 * Maps three tables of the cashier database to LINQ to SQL entity classes, one class per table,
 * with each column exposed as a property over a private backing field named in its Column
 * attribute's Storage. Every setter follows the same order: it compares the new value with the
 * field, and only when they differ does it raise PropertyChanging, write the field, then raise
 * PropertyChanged with the property's name. A DataContext that sees these two interfaces can copy
 * an entity's original values at its first change instead of when rows are loaded. The context
 * fills the Storage fields directly when reading rows, so loading raises no events. The classes
 * share no state and declare no associations to one another.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
    /// <summary>
    /// Rows of main.Pos_Stack_Sell are keyed by the string localid, which the database does not
    /// generate, so a caller must assign a unique value of at most 36 characters before the row is
    /// inserted.
    /// </summary>
    [Table(Name = "main.Pos_Stack_Sell")]
    public class PosStackSell : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One read-only argument object with an empty property name is shared by every changing
        /// notice of every instance, so no allocation happens per set; a listener learns only that
        /// this object is about to change, not which property.
        /// </summary>
        private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

        /// <summary>
        /// The empty constructor leaves every backing field at its default, 0 for numbers and null
        /// for strings, until a caller or the context fills it.
        /// </summary>
        private int _goodsid;

        private string _localid;

        private decimal _lockquantity;

        private decimal _quantity;

        private string _created;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to build an object for each row it reads,
        /// and it then writes the column values straight into the backing fields.
        /// </summary>
        public PosStackSell()
        {
        }

        /// <summary>
        /// Raised before a backing field is overwritten, which is the moment a change tracker must
        /// copy the old values.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the write and carries the property's name, for data bindings and other
        /// listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Storage names the field the context reads and writes directly, bypassing this property
        /// and its events; AutoSync.Never means the context does not refresh this value from the
        /// database after an insert or update.
        /// </summary>
        [Column(Storage = "_goodsid", DbType = "int", Name = "goods_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int goodsid
        {
            get
            {
                return this._goodsid;
            }
            set
            {
                // Setting the value the field already holds is a no-op: no events fire and the
                // entity is not marked as changed.
                if ((this._goodsid != value))
                {
                    // The changing notice must come before the write so a listener can still read
                    // the old value; swapping these two lines would let a tracker record the new
                    // value as the original.
                    this.SendPropertyChanging();
                    this._goodsid = value;
                    // The literal must match the property's name exactly, because listeners such
                    // as bindings look the property up by it; renaming the property without this
                    // string leaves notices pointing at a name that no longer exists.
                    this.SendPropertyChanged("goodsid");
                }
            }
        }

        /// <summary>
        /// Primary key of this table, mapped as not nullable and not generated by the database, so
        /// its value comes only from the caller.
        /// </summary>
        [Column(Storage = "_localid", DbType = "VARCHAR(36)", Name = "local_id", IsPrimaryKey = true, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string localid
        {
            get
            {
                return this._localid;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises nothing.
                if ((this._localid != value))
                {
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                }
            }
        }

        /// <summary>
        /// DECIMAL(11, 3) allows eleven digits with three after the point, so the largest magnitude
        /// the column describes is 99,999,999.999; quantity below uses the same precision.
        /// </summary>
        [Column(Storage = "_lockquantity", DbType = "DECIMAL(11, 3)", Name = "lockquantity", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal lockquantity
        {
            get
            {
                return this._lockquantity;
            }
            set
            {
                // Decimal comparison ignores scale: 2.5m and 2.500m are equal, so assigning 2.500m
                // over 2.5m keeps the stored 2.5m and fires no events.
                if ((this._lockquantity != value))
                {
                    this.SendPropertyChanging();
                    this._lockquantity = value;
                    this.SendPropertyChanged("lockquantity");
                }
            }
        }

        /// <summary>
        /// Stored independently of lockquantity; no setter in this class relates the two values.
        /// </summary>
        [Column(Storage = "_quantity", DbType = "DECIMAL(11, 3)", Name = "quantity", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal quantity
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

        /// <summary>
        /// The column is declared as text of at most 10 characters and is carried as a plain
        /// string; nothing in this class checks its format or length.
        /// </summary>
        [Column(Storage = "_created", DbType = "varchar(10)", Name = "created", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string created
        {
            get
            {
                return this._created;
            }
            set
            {
                if ((this._created != value))
                {
                    this.SendPropertyChanging();
                    this._created = value;
                    this.SendPropertyChanged("created");
                }
            }
        }

        /// <summary>
        /// Hidden from IntelliSense and virtual, so a subclass can change how notices are raised;
        /// every setter in this class calls it without naming a property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void SendPropertyChanging()
        {
            // Copying the delegate to a local before the null test means a handler removed on
            // another thread between the test and the call cannot cause a null reference; the
            // handlers captured in the copy still run.
            PropertyChangingEventHandler PropertyChanging = this.PropertyChanging;
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, PosStackSell._emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new event arguments on each call, unlike the changing path, because each
        /// notice carries the name of the property that changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void SendPropertyChanged(string propertyName)
        {
            // Same local-copy pattern as the changing path, so a concurrent unsubscribe cannot
            // turn the invocation into a null call.
            PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Rows of main.Pos_Stock_Bill are keyed by the integer localid that the database generates;
    /// the other columns hold codes, employee ids and names, branch and supplier references, an
    /// order id, status, two timestamps and decimal amount and quantity.
    /// </summary>
    [Table(Name = "main.Pos_Stock_Bill")]
    public class PosStockBill : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name argument for every changing notice of this class, as in the class
        /// above.
        /// </summary>
        private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

        private decimal _amount;

        private int _auditempid;

        private string _auditempname;

        /// <summary>
        /// DateTime fields start at DateTime.MinValue after construction, since neither the
        /// constructor nor an initializer sets them.
        /// </summary>
        private System.DateTime _audittime;

        private int _billtype;

        private int _branchid;

        private string _code;

        private System.DateTime _createtime;

        private int _deliverybranchid;

        private string _deliverybranchname;

        private string _exbillcode;

        private string _inbillcode;

        /// <summary>
        /// Starts false and is mapped to a one-digit integer column in the database.
        /// </summary>
        private bool _isupdateprice;

        /// <summary>
        /// Stays 0 on a new object until the caller or a query sets it.
        /// </summary>
        private int _localid;

        private int _makeempid;

        private string _makeempname;

        private int _orderid;

        private decimal _quantity;

        private int _status;

        private int _supplierid;

        private string _suppliername;

        private string _yhbillcode;

        /// <summary>
        /// Parameterless constructor required by LINQ to SQL to build one object per row.
        /// </summary>
        public PosStockBill()
        {
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No setter in this class derives amount from quantity or from any other column; it is
        /// stored exactly as assigned.
        /// </summary>
        [Column(Storage = "_amount", DbType = "decimal(11,3)", Name = "amount", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal amount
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

        /// <summary>
        /// Employee ids are plain integers here; each sits beside a separate name column that this
        /// class never keeps in step with it.
        /// </summary>
        [Column(Storage = "_auditempid", DbType = "integer", Name = "audit_emp_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int auditempid
        {
            get
            {
                return this._auditempid;
            }
            set
            {
                if ((this._auditempid != value))
                {
                    this.SendPropertyChanging();
                    this._auditempid = value;
                    this.SendPropertyChanged("auditempid");
                }
            }
        }

        [Column(Storage = "_auditempname", DbType = "nvarchar(100)", Name = "audit_emp_name", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string auditempname
        {
            get
            {
                return this._auditempname;
            }
            set
            {
                // A null field and a null value compare equal, so clearing an already-null name
                // raises nothing, while changing null to an empty string counts as a change and
                // fires both events.
                if ((this._auditempname != value))
                {
                    this.SendPropertyChanging();
                    this._auditempname = value;
                    this.SendPropertyChanged("auditempname");
                }
            }
        }

        /// <summary>
        /// Both timestamps are mapped as not nullable, so a bill not yet audited still holds some
        /// DateTime value, DateTime.MinValue if nothing was assigned.
        /// </summary>
        [Column(Storage = "_audittime", DbType = "DATETIME", Name = "audit_time", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public System.DateTime audittime
        {
            get
            {
                return this._audittime;
            }
            set
            {
                // DateTime != compares ticks only and ignores Kind, so replacing a local time with
                // a UTC time of the same ticks raises nothing and keeps the old Kind.
                if ((this._audittime != value))
                {
                    this.SendPropertyChanging();
                    this._audittime = value;
                    this.SendPropertyChanged("audittime");
                }
            }
        }

        /// <summary>
        /// The class gives no meaning to the numbers stored here or in status; any int value is
        /// accepted without checks.
        /// </summary>
        [Column(Storage = "_billtype", DbType = "integer", Name = "bill_type", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int billtype
        {
            get
            {
                return this._billtype;
            }
            set
            {
                if ((this._billtype != value))
                {
                    this.SendPropertyChanging();
                    this._billtype = value;
                    this.SendPropertyChanged("billtype");
                }
            }
        }

        /// <summary>
        /// Integer reference to a branch kept as a plain column, with no association declared to
        /// load a related object.
        /// </summary>
        [Column(Storage = "_branchid", DbType = "INTEGER", Name = "branch_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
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

        [Column(Storage = "_code", DbType = "nvarchar(100)", Name = "code", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string code
        {
            get
            {
                return this._code;
            }
            set
            {
                if ((this._code != value))
                {
                    this.SendPropertyChanging();
                    this._code = value;
                    this.SendPropertyChanged("code");
                }
            }
        }

        [Column(Storage = "_createtime", DbType = "DATETIME", Name = "create_time", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public System.DateTime createtime
        {
            get
            {
                return this._createtime;
            }
            set
            {
                if ((this._createtime != value))
                {
                    this.SendPropertyChanging();
                    this._createtime = value;
                    this.SendPropertyChanged("createtime");
                }
            }
        }

        /// <summary>
        /// The delivery branch id and name are separate columns; setting one does not update the
        /// other.
        /// </summary>
        [Column(Storage = "_deliverybranchid", DbType = "INTEGER", Name = "delivery_branch_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int deliverybranchid
        {
            get
            {
                return this._deliverybranchid;
            }
            set
            {
                if ((this._deliverybranchid != value))
                {
                    this.SendPropertyChanging();
                    this._deliverybranchid = value;
                    this.SendPropertyChanged("deliverybranchid");
                }
            }
        }

        [Column(Storage = "_deliverybranchname", DbType = "nvarchar(100)", Name = "delivery_branch_name", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string deliverybranchname
        {
            get
            {
                return this._deliverybranchname;
            }
            set
            {
                if ((this._deliverybranchname != value))
                {
                    this.SendPropertyChanging();
                    this._deliverybranchname = value;
                    this.SendPropertyChanged("deliverybranchname");
                }
            }
        }

        [Column(Storage = "_exbillcode", DbType = "nvarchar(100)", Name = "ex_bill_code", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string exbillcode
        {
            get
            {
                return this._exbillcode;
            }
            set
            {
                if ((this._exbillcode != value))
                {
                    this.SendPropertyChanging();
                    this._exbillcode = value;
                    this.SendPropertyChanged("exbillcode");
                }
            }
        }

        [Column(Storage = "_inbillcode", DbType = "nvarchar(100)", Name = "in_bill_code", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string inbillcode
        {
            get
            {
                return this._inbillcode;
            }
            set
            {
                if ((this._inbillcode != value))
                {
                    this.SendPropertyChanging();
                    this._inbillcode = value;
                    this.SendPropertyChanged("inbillcode");
                }
            }
        }

        /// <summary>
        /// Mapped to a TINYINT(1) column but exposed as bool, so the stored number and the property
        /// value are converted by the LINQ to SQL provider.
        /// </summary>
        [Column(Storage = "_isupdateprice", DbType = "TINYINT(1)", Name = "is_update_price", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public bool isupdateprice
        {
            get
            {
                return this._isupdateprice;
            }
            set
            {
                // For a bool only a flip between true and false passes this test and fires events.
                if ((this._isupdateprice != value))
                {
                    this.SendPropertyChanging();
                    this._isupdateprice = value;
                    this.SendPropertyChanged("isupdateprice");
                }
            }
        }

        /// <summary>
        /// IsDbGenerated keeps this column out of the context's INSERT so the database supplies the
        /// key; with AutoSync.Never the generated number is not read back into the object after
        /// SubmitChanges, so _localid keeps its earlier value, 0 for a new object, unless the row
        /// is queried again.
        /// </summary>
        [Column(Storage = "_localid", DbType = "integer", Name = "local_id", IsPrimaryKey = true, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = true)]
        [DebuggerNonUserCode()]
        public int localid
        {
            get
            {
                return this._localid;
            }
            set
            {
                // Assigning the key by hand goes through the same compare, notify and write steps
                // as any other column.
                if ((this._localid != value))
                {
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                }
            }
        }

        [Column(Storage = "_makeempid", DbType = "integer", Name = "make_emp_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int makeempid
        {
            get
            {
                return this._makeempid;
            }
            set
            {
                if ((this._makeempid != value))
                {
                    this.SendPropertyChanging();
                    this._makeempid = value;
                    this.SendPropertyChanged("makeempid");
                }
            }
        }

        [Column(Storage = "_makeempname", DbType = "nvarchar(100)", Name = "make_emp_name", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string makeempname
        {
            get
            {
                return this._makeempname;
            }
            set
            {
                if ((this._makeempname != value))
                {
                    this.SendPropertyChanging();
                    this._makeempname = value;
                    this.SendPropertyChanged("makeempname");
                }
            }
        }

        /// <summary>
        /// Plain integer column; no association links it to an order object in this class.
        /// </summary>
        [Column(Storage = "_orderid", DbType = "INTEGER", Name = "order_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int orderid
        {
            get
            {
                return this._orderid;
            }
            set
            {
                if ((this._orderid != value))
                {
                    this.SendPropertyChanging();
                    this._orderid = value;
                    this.SendPropertyChanged("orderid");
                }
            }
        }

        /// <summary>
        /// Same DECIMAL(11,3) mapping as amount, and it is equally independent of every other
        /// column.
        /// </summary>
        [Column(Storage = "_quantity", DbType = "decimal(11,3)", Name = "quantity", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal quantity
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

        /// <summary>
        /// Any int is accepted; the class defines no allowed set of status values.
        /// </summary>
        [Column(Storage = "_status", DbType = "integer", Name = "status", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int status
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

        /// <summary>
        /// Supplier id and name are kept as two unrelated columns here, as with the branch and
        /// employee pairs.
        /// </summary>
        [Column(Storage = "_supplierid", DbType = "INTEGER", Name = "supplier_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int supplierid
        {
            get
            {
                return this._supplierid;
            }
            set
            {
                if ((this._supplierid != value))
                {
                    this.SendPropertyChanging();
                    this._supplierid = value;
                    this.SendPropertyChanged("supplierid");
                }
            }
        }

        [Column(Storage = "_suppliername", DbType = "nvarchar", Name = "supplier_name", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string suppliername
        {
            get
            {
                return this._suppliername;
            }
            set
            {
                if ((this._suppliername != value))
                {
                    this.SendPropertyChanging();
                    this._suppliername = value;
                    this.SendPropertyChanged("suppliername");
                }
            }
        }

        /// <summary>
        /// Last of four string code columns, with code, exbillcode and inbillcode, each mapped as
        /// nvarchar(100) and not nullable.
        /// </summary>
        [Column(Storage = "_yhbillcode", DbType = "nvarchar(100)", Name = "yh_bill_code", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string yhbillcode
        {
            get
            {
                return this._yhbillcode;
            }
            set
            {
                if ((this._yhbillcode != value))
                {
                    this.SendPropertyChanging();
                    this._yhbillcode = value;
                    this.SendPropertyChanged("yhbillcode");
                }
            }
        }

        /// <summary>
        /// Each entity class has its own copy of this method, so overriding it in a subclass of one
        /// class does not affect the others.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void SendPropertyChanging()
        {
            PropertyChangingEventHandler PropertyChanging = this.PropertyChanging;
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, PosStockBill._emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates fresh arguments per call so each notice names its own property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Rows of main.Pos_Stock_Bill_Detail are keyed by the database-generated id; billid is a plain
    /// integer column and no association is declared, so the tie to a bill row exists only through
    /// the value a caller stores there.
    /// </summary>
    [Table(Name = "main.Pos_Stock_Bill_Detail")]
    public class PosStockBillDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name argument for the changing notices of this class.
        /// </summary>
        private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs("");

        private decimal _amount;

        /// <summary>
        /// The four display columns, amountdisplay, pricedisplay, quantitypaldisplay and
        /// unitnamedisplay, are the only ones across all three tables mapped with CanBeNull = true,
        /// so they may hold null after a read.
        /// </summary>
        private string _amountdisplay;

        private string _barcode;

        private int _billid;

        private string _goodscode;

        private int _goodsid;

        private string _goodsname;

        /// <summary>
        /// Stays 0 on a new object; the database, not this class, supplies the key on insert.
        /// </summary>
        private int _id;

        private string _memo;

        private string _packingunitname;

        private decimal _price;

        private string _pricedisplay;

        private decimal _quantity;

        private decimal _quantitypal;

        private string _quantitypaldisplay;

        private string _unitname;

        private string _unitnamedisplay;

        /// <summary>
        /// Held as a decimal rather than an int, so it can hold fractional ratios; this class never
        /// uses it in a calculation.
        /// </summary>
        private decimal _unitrelation;

        private int _unittype;

        public PosStockBillDetail()
        {
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stored as given; no setter recomputes amount from price and quantity.
        /// </summary>
        [Column(Storage = "_amount", DbType = "decimal(11,3)", Name = "amount", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal amount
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

        /// <summary>
        /// Separate text column; setting amount does not refresh this string, nor does setting this
        /// string change amount.
        /// </summary>
        [Column(Storage = "_amountdisplay", DbType = "nvarchar(100)", Name = "amount_display", IsPrimaryKey = false, CanBeNull = true, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string amountdisplay
        {
            get
            {
                return this._amountdisplay;
            }
            set
            {
                if ((this._amountdisplay != value))
                {
                    this.SendPropertyChanging();
                    this._amountdisplay = value;
                    this.SendPropertyChanged("amountdisplay");
                }
            }
        }

        [Column(Storage = "_barcode", DbType = "nvarchar(100)", Name = "barcode", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string barcode
        {
            get
            {
                return this._barcode;
            }
            set
            {
                if ((this._barcode != value))
                {
                    this.SendPropertyChanging();
                    this._barcode = value;
                    this.SendPropertyChanged("barcode");
                }
            }
        }

        /// <summary>
        /// Integer column only; the detail row keeps no reference to a bill object.
        /// </summary>
        [Column(Storage = "_billid", DbType = "INTEGER", Name = "bill_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int billid
        {
            get
            {
                return this._billid;
            }
            set
            {
                if ((this._billid != value))
                {
                    this.SendPropertyChanging();
                    this._billid = value;
                    this.SendPropertyChanged("billid");
                }
            }
        }

        [Column(Storage = "_goodscode", DbType = "nvarchar(100)", Name = "goods_code", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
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
                    this.SendPropertyChanging();
                    this._goodscode = value;
                    this.SendPropertyChanged("goodscode");
                }
            }
        }

        [Column(Storage = "_goodsid", DbType = "integer", Name = "goods_id", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int goodsid
        {
            get
            {
                return this._goodsid;
            }
            set
            {
                if ((this._goodsid != value))
                {
                    this.SendPropertyChanging();
                    this._goodsid = value;
                    this.SendPropertyChanged("goodsid");
                }
            }
        }

        [Column(Storage = "_goodsname", DbType = "nvarchar(100)", Name = "goods_name", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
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
                    this.SendPropertyChanging();
                    this._goodsname = value;
                    this.SendPropertyChanged("goodsname");
                }
            }
        }

        /// <summary>
        /// IsDbGenerated keeps this key out of the INSERT, and AutoSync.Never means the generated
        /// id is not written back into the object after submit.
        /// </summary>
        [Column(Storage = "_id", DbType = "INTEGER", Name = "id", IsPrimaryKey = true, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = true)]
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
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        [Column(Storage = "_memo", DbType = "nvarchar", Name = "memo", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string memo
        {
            get
            {
                return this._memo;
            }
            set
            {
                if ((this._memo != value))
                {
                    this.SendPropertyChanging();
                    this._memo = value;
                    this.SendPropertyChanged("memo");
                }
            }
        }

        [Column(Storage = "_packingunitname", DbType = "nvarchar", Name = "packing_unit_name", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string packingunitname
        {
            get
            {
                return this._packingunitname;
            }
            set
            {
                if ((this._packingunitname != value))
                {
                    this.SendPropertyChanging();
                    this._packingunitname = value;
                    this.SendPropertyChanged("packingunitname");
                }
            }
        }

        /// <summary>
        /// Decimal with three places in the mapping, like the other numeric columns of this class.
        /// </summary>
        [Column(Storage = "_price", DbType = "decimal(11,3)", Name = "price", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal price
        {
            get
            {
                return this._price;
            }
            set
            {
                if ((this._price != value))
                {
                    this.SendPropertyChanging();
                    this._price = value;
                    this.SendPropertyChanged("price");
                }
            }
        }

        /// <summary>
        /// Text kept apart from price; the two can disagree unless the caller sets both.
        /// </summary>
        [Column(Storage = "_pricedisplay", DbType = "nvarchar(100)", Name = "price_display", IsPrimaryKey = false, CanBeNull = true, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string pricedisplay
        {
            get
            {
                return this._pricedisplay;
            }
            set
            {
                if ((this._pricedisplay != value))
                {
                    this.SendPropertyChanging();
                    this._pricedisplay = value;
                    this.SendPropertyChanged("pricedisplay");
                }
            }
        }

        /// <summary>
        /// Stored independently of quantitypal; nothing here converts between the two using
        /// unitrelation.
        /// </summary>
        [Column(Storage = "_quantity", DbType = "decimal(11,3)", Name = "quantity", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal quantity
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

        /// <summary>
        /// Another DECIMAL(11,3) column that no setter derives from quantity or unitrelation.
        /// </summary>
        [Column(Storage = "_quantitypal", DbType = "decimal(11,3)", Name = "quantity_pal", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal quantitypal
        {
            get
            {
                return this._quantitypal;
            }
            set
            {
                if ((this._quantitypal != value))
                {
                    this.SendPropertyChanging();
                    this._quantitypal = value;
                    this.SendPropertyChanged("quantitypal");
                }
            }
        }

        [Column(Storage = "_quantitypaldisplay", DbType = "nvarchar(100)", Name = "quantity_pal_display", IsPrimaryKey = false, CanBeNull = true, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string quantitypaldisplay
        {
            get
            {
                return this._quantitypaldisplay;
            }
            set
            {
                if ((this._quantitypaldisplay != value))
                {
                    this.SendPropertyChanging();
                    this._quantitypaldisplay = value;
                    this.SendPropertyChanged("quantitypaldisplay");
                }
            }
        }

        /// <summary>
        /// Not nullable in the mapping, unlike unitnamedisplay, which may hold null.
        /// </summary>
        [Column(Storage = "_unitname", DbType = "nvarchar(100)", Name = "unit_name", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string unitname
        {
            get
            {
                return this._unitname;
            }
            set
            {
                if ((this._unitname != value))
                {
                    this.SendPropertyChanging();
                    this._unitname = value;
                    this.SendPropertyChanged("unitname");
                }
            }
        }

        [Column(Storage = "_unitnamedisplay", DbType = "nvarchar(100)", Name = "unit_name_display", IsPrimaryKey = false, CanBeNull = true, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public string unitnamedisplay
        {
            get
            {
                return this._unitnamedisplay;
            }
            set
            {
                if ((this._unitnamedisplay != value))
                {
                    this.SendPropertyChanging();
                    this._unitnamedisplay = value;
                    this.SendPropertyChanged("unitnamedisplay");
                }
            }
        }

        [Column(Storage = "_unitrelation", DbType = "decimal(11,3)", Name = "unit_relation", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public decimal unitrelation
        {
            get
            {
                return this._unitrelation;
            }
            set
            {
                if ((this._unitrelation != value))
                {
                    this.SendPropertyChanging();
                    this._unitrelation = value;
                    this.SendPropertyChanged("unitrelation");
                }
            }
        }

        /// <summary>
        /// Any int is accepted; the class attaches no meaning to the stored number.
        /// </summary>
        [Column(Storage = "_unittype", DbType = "integer", Name = "unit_type", IsPrimaryKey = false, CanBeNull = false, IsVersion = false, AutoSync = AutoSync.Never, IsDbGenerated = false)]
        [DebuggerNonUserCode()]
        public int unittype
        {
            get
            {
                return this._unittype;
            }
            set
            {
                if ((this._unittype != value))
                {
                    this.SendPropertyChanging();
                    this._unittype = value;
                    this.SendPropertyChanged("unittype");
                }
            }
        }

        /// <summary>
        /// Virtual and hidden from IntelliSense; every setter of this class raises its changing
        /// notice through here without a property name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void SendPropertyChanging()
        {
            // Local copy of the delegate so a handler removed concurrently cannot leave a null to
            // invoke.
            PropertyChangingEventHandler PropertyChanging = this.PropertyChanging;
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, PosStockBillDetail._emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after each write with the property's name, so listeners can tell which column
        /// changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void SendPropertyChanged(string propertyName)
        {
            // Same local-copy pattern as the changing path, guarding the call against a concurrent
            // unsubscribe.
            PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
