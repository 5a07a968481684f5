/*
 * Maps one row of the main.Pos_CashierWork table to an object for LINQ to SQL, with one private
 * backing field and one column-mapped property per column. Every property setter follows the same
 * sequence: it returns early when the new value equals the stored one; otherwise it calls the
 * matching OnXChanging partial hook, raises PropertyChanging, writes the field, raises
 * PropertyChanged with the property's own name, and finally calls OnXChanged. SendPropertyChanging
 * and SendPropertyChanged are the only places the two events are raised. The partial hooks let
 * another part of this partial class react to each change without touching the mapping. Warning
 * 1591 about missing XML comments is switched off for the class and restored after it.
 */
#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using global::System;
	using global::System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using global::System.Data;
	using global::System.Collections.Generic;
	using global::System.Reflection;
	using global::System.Linq;
	using global::System.Linq.Expressions;
	using global::System.ComponentModel;
	using global::System.Diagnostics;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_CashierWork")]
	public partial class PosCashierWork : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Extensibility Method Definitions
		/// <summary>
		/// These hooks are declared without bodies. A call to one is removed at compile time unless
		/// another part of this partial class implements it, so the setters cost nothing extra when
		/// no implementation exists. OnCreated runs from the constructor. Each Changing hook
		/// receives the incoming value while the field still holds the old one, and each Changed
		/// hook runs after both events.
		/// </summary>
		partial void OnCreated();
		partial void OncashiercommitChanged();
		partial void OncashiercommitChanging(string value);
		partial void OnchuzhicountChanged();
		partial void OnchuzhicountChanging(System.Nullable<decimal> value);
		partial void OnchuzhitotalChanged();
		partial void OnchuzhitotalChanging(System.Nullable<decimal> value);
		partial void OnCiKaTotalChanged();
		partial void OnCiKaTotalChanging(System.Nullable<decimal> value);
		partial void OncreateatChanged();
		partial void OncreateatChanging(System.Nullable<System.DateTime> value);
		partial void OnelemeamountChanged();
		partial void OnelemeamountChanging(string value);
		partial void OnelemeincomeChanged();
		partial void OnelemeincomeChanging(string value);
		partial void OnelemenumChanged();
		partial void OnelemenumChanging(string value);
		partial void OnempcodeChanged();
		partial void OnempcodeChanging(string value);
		partial void OnidChanged();
		partial void OnidChanging(int value);
		partial void OnlocalidChanged();
		partial void OnlocalidChanging(string value);
		partial void OnloginatChanged();
		partial void OnloginatChanging(System.Nullable<System.DateTime> value);
		partial void OnlogoutatChanged();
		partial void OnlogoutatChanging(System.Nullable<System.DateTime> value);
		partial void OnmeituanamountChanged();
		partial void OnmeituanamountChanging(string value);
		partial void OnmeituanincomeChanged();
		partial void OnmeituanincomeChanging(string value);
		partial void OnmeituannumChanged();
		partial void OnmeituannumChanging(string value);
		partial void OnmoneyckChanged();
		partial void OnmoneyckChanging(System.Nullable<decimal> value);
		partial void OnmoneycshChanged();
		partial void OnmoneycshChanging(System.Nullable<decimal> value);
		partial void OnmoneydjqChanged();
		partial void OnmoneydjqChanging(System.Nullable<decimal> value);
		partial void OnmoneyhyqbChanged();
		partial void OnmoneyhyqbChanging(System.Nullable<decimal> value);
		partial void OnmoneywxChanged();
		partial void OnmoneywxChanging(System.Nullable<decimal> value);
		partial void OnmoneyzfbChanged();
		partial void OnmoneyzfbChanging(System.Nullable<decimal> value);
		partial void OnmoneyhzfChanged();
		partial void OnmoneyhzfChanging(System.Nullable<decimal> value);
		partial void OnposListChanged();
		partial void OnposListChanging(string value);
		partial void OnrealityRefundAmountChanged();
		partial void OnrealityRefundAmountChanging(System.Nullable<decimal> value);
		partial void OnrefundAmountChanged();
		partial void OnrefundAmountChanging(System.Nullable<decimal> value);
		partial void OnreservationfundChanged();
		partial void OnreservationfundChanging(System.Nullable<decimal> value);
		partial void OnsReplayChanged();
		partial void OnsReplayChanging(System.Nullable<int> value);
		partial void OntePrintRecordsChanged();
		partial void OntePrintRecordsChanging(string value);
		partial void OntransferprintChanged();
		partial void OntransferprintChanging(string value);
		partial void OncustomizeprintChanged();
		partial void OncustomizeprintChanging(string value);
		partial void OnZengsongTotalChanged();
		partial void OnZengsongTotalChanging(System.Nullable<decimal> value);
		partial void OnuploaddataChanged();
		partial void OnuploaddataChanging(string value);
		partial void OnlastsyncatChanged();
		partial void OnlastsyncatChanging(System.Nullable<System.DateTime> value);
		#endregion
		
		/// <summary>
		/// This single static instance is passed to every PropertyChanging event from every object
		/// of this class. It carries String.Empty instead of a property name, so a PropertyChanging
		/// listener learns that the object is about to change but not which property.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL reads and writes the backing fields directly through the Storage name in
		/// each ColumnAttribute. Renaming a field without updating that string breaks the mapping.
		/// </summary>
		private string _cashiercommit;
		
		/// <summary>
		/// Nullable decimals stay null until a value is set or loaded, so an absent column value
		/// stays distinct from zero.
		/// </summary>
		private System.Nullable<decimal> _chuzhicount;
		
		private System.Nullable<decimal> _chuzhitotal;
		
		private System.Nullable<decimal> _ciKaTotal;
		
		private System.Nullable<System.DateTime> _createat;
		
		/// <summary>
		/// This amount is held as a string rather than a decimal, so no numeric conversion or range
		/// check happens in this class.
		/// </summary>
		private string _elemeamount;
		
		private string _elemeincome;
		
		private string _elemenum;
		
		private string _empcode;
		
		/// <summary>
		/// This field is 0 in a new object and changes only when it is assigned or when a row is
		/// loaded into it.
		/// </summary>
		private int _id;
		
		private string _localid;
		
		private System.Nullable<System.DateTime> _loginat;
		
		private System.Nullable<System.DateTime> _logoutat;
		
		private string _meituanamount;
		
		private string _meituanincome;
		
		private string _meituannum;
		
		private System.Nullable<decimal> _moneyck;
		
		private System.Nullable<decimal> _moneycsh;
		
		private System.Nullable<decimal> _moneydjq;
		
		private System.Nullable<decimal> _moneyhyqb;
		
		private System.Nullable<decimal> _moneywx;
		
		private System.Nullable<decimal> _moneyzfb;

        private System.Nullable<decimal> _moneyhzf;

        private string _posList;

        private System.Nullable<decimal> _realityRefundAmount;

        private System.Nullable<decimal> _refundAmount;
        /// <summary>
        /// This column is a nullable decimal like the other amount columns, so a missing value
        /// reads back as null rather than 0.
        /// </summary>
        private System.Nullable<decimal> _reservationfund;
		/// <summary>
		/// The only nullable int column; it is mapped to DbType int.
		/// </summary>
		private System.Nullable<int> _sReplay;
		
		private string _tePrintRecords;
		
		private string _transferprint;

		private string _customizeprint;
		
		private System.Nullable<decimal> _zengsongTotal;

        private string _uploaddata;

        /// <summary>
        /// This field stays null until a sync time is assigned or loaded from last_sync_at.
        /// </summary>
        private System.Nullable<System.DateTime> _lastsyncat;

        /// <summary>
        /// The constructor leaves every field at its default, which is null for the strings and
        /// nullable columns and 0 for _id. It only invokes OnCreated, so any initial values must
        /// come from an implementation of that hook or from the caller.
        /// </summary>
        public PosCashierWork()
		{
			OnCreated();
		}

        /// <summary>
        /// The Name argument (cashier_commit) is the column name used in SQL. The string passed to
        /// SendPropertyChanged is the C# property name, so the two differ here. AutoSync.Never
        /// means LINQ to SQL does not refresh this member from the database after an insert or
        /// update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cashiercommit", Name = "cashier_commit", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string cashiercommit
		{
			get
			{
				return this._cashiercommit;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance raises no events and calls no hooks. Assigning null over null is also
				// treated as no change.
				if ((this._cashiercommit != value))
				{
					// The Changing hook and PropertyChanging both run before the assignment, so a
					// listener can still read the old value and capture the original state before
					// it is overwritten.
					this.OncashiercommitChanging(value);
					this.SendPropertyChanging();
					this._cashiercommit = value;
					this.SendPropertyChanged("cashiercommit");
					this.OncashiercommitChanged();
				}
			}
		}
		
        /// <summary>
        /// DECIMAL(11,3) allows 11 digits in total with 3 after the point, so the largest magnitude
        /// it declares is 99999999.999. The CLR decimal can hold far more, and the setter does not
        /// check the range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_chuzhicount", Name = "chuzhi_count", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> chuzhicount
		{
			get
			{
				return this._chuzhicount;
			}
			set
			{
				// This is a lifted nullable comparison. Null against null counts as equal and
				// skips the events, but null against 0 counts as a change, so clearing the value
				// and setting it to zero are distinguished.
				if ((this._chuzhicount != value))
				{
					this.OnchuzhicountChanging(value);
					this.SendPropertyChanging();
					this._chuzhicount = value;
					this.SendPropertyChanged("chuzhicount");
					this.OnchuzhicountChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_chuzhitotal", Name = "chuzhi_total", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> chuzhitotal
		{
			get
			{
				return this._chuzhitotal;
			}
			set
			{
				if ((this._chuzhitotal != value))
				{
					this.OnchuzhitotalChanging(value);
					this.SendPropertyChanging();
					this._chuzhitotal = value;
					this.SendPropertyChanged("chuzhitotal");
					this.OnchuzhitotalChanged();
				}
			}
		}
		
        /// <summary>
        /// The property and column names start with a capital letter while the field does not. Only
        /// the Storage and Name strings need to match the field and the database column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ciKaTotal", Name = "CiKaTotal", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> CiKaTotal
		{
			get
			{
				return this._ciKaTotal;
			}
			set
			{
				if ((this._ciKaTotal != value))
				{
					this.OnCiKaTotalChanging(value);
					this.SendPropertyChanging();
					this._ciKaTotal = value;
					this.SendPropertyChanged("CiKaTotal");
					this.OnCiKaTotalChanged();
				}
			}
		}
		
        /// <summary>
        /// This nullable DateTime maps to create_at. Nothing in this class fills it automatically;
        /// it stays null until assigned or loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createat", Name = "create_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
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
					this.OncreateatChanging(value);
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
					this.OncreateatChanged();
				}
			}
		}
		
        /// <summary>
        /// Mapped to varchar(255) as a string. The length limit is declared in the mapping only,
        /// and the setter accepts strings of any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_elemeamount", Name = "elemeamount", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string elemeamount
		{
			get
			{
				return this._elemeamount;
			}
			set
			{
				if ((this._elemeamount != value))
				{
					this.OnelemeamountChanging(value);
					this.SendPropertyChanging();
					this._elemeamount = value;
					this.SendPropertyChanged("elemeamount");
					this.OnelemeamountChanged();
				}
			}
		}
		
        /// <summary>
        /// This is another text-typed amount column, so values are stored and compared as strings.
        /// For example, "5" and "5.0" count as different values and trigger a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_elemeincome", Name = "elemeincome", DbType = "VARCHAR(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string elemeincome
		{
			get
			{
				return this._elemeincome;
			}
			set
			{
				if ((this._elemeincome != value))
				{
					this.OnelemeincomeChanging(value);
					this.SendPropertyChanging();
					this._elemeincome = value;
					this.SendPropertyChanged("elemeincome");
					this.OnelemeincomeChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_elemenum", Name = "elemenum", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string elemenum
		{
			get
			{
				return this._elemenum;
			}
			set
			{
				if ((this._elemenum != value))
				{
					this.OnelemenumChanging(value);
					this.SendPropertyChanging();
					this._elemenum = value;
					this.SendPropertyChanged("elemenum");
					this.OnelemenumChanged();
				}
			}
		}
		
        /// <summary>
        /// CanBeNull=false marks emp_code as required in the mapping. The field starts null and the
        /// setter accepts null, so a value has to be assigned before the row is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_empcode", Name = "emp_code", DbType = "varchar(36)", AutoSync = AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public string empcode
		{
			get
			{
				return this._empcode;
			}
			set
			{
				if ((this._empcode != value))
				{
					this.OnempcodeChanging(value);
					this.SendPropertyChanging();
					this._empcode = value;
					this.SendPropertyChanged("empcode");
					this.OnempcodeChanged();
				}
			}
		}
		
		/// <summary>
		/// id is the primary key, and IsDbGenerated leaves its value to the database on insert, so
		/// a value set on a new object is not sent. With AutoSync.Never, the value the database
		/// generates is not copied back into this property after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// For the int key, != is a plain value comparison. Setting 0 on a new object,
				// which already holds 0, raises nothing.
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
		
        /// <summary>
        /// local_id is required by the mapping (CanBeNull=false) but is not a key in this table.
        /// Uniqueness of this column is not enforced here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_localid", Name = "local_id", DbType = "VARCHAR(36)", AutoSync = AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				if ((this._localid != value))
				{
					this.OnlocalidChanging(value);
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
					this.OnlocalidChanged();
				}
			}
		}
		
        /// <summary>
        /// login_at and logout_at are independent nullable columns. Nothing in this class orders
        /// them or requires one to be set before the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_loginat", Name = "login_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> loginat
		{
			get
			{
				return this._loginat;
			}
			set
			{
				if ((this._loginat != value))
				{
					this.OnloginatChanging(value);
					this.SendPropertyChanging();
					this._loginat = value;
					this.SendPropertyChanged("loginat");
					this.OnloginatChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_logoutat", Name = "logout_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> logoutat
		{
			get
			{
				return this._logoutat;
			}
			set
			{
				if ((this._logoutat != value))
				{
					this.OnlogoutatChanging(value);
					this.SendPropertyChanging();
					this._logoutat = value;
					this.SendPropertyChanged("logoutat");
					this.OnlogoutatChanged();
				}
			}
		}
		
        /// <summary>
        /// Like the other varchar(255) amount-style columns, this one carries text, and any numeric
        /// use requires the caller to parse it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_meituanamount", Name = "meituanamount", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string meituanamount
		{
			get
			{
				return this._meituanamount;
			}
			set
			{
				if ((this._meituanamount != value))
				{
					this.OnmeituanamountChanging(value);
					this.SendPropertyChanging();
					this._meituanamount = value;
					this.SendPropertyChanged("meituanamount");
					this.OnmeituanamountChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_meituanincome", Name = "meituanincome", DbType = "VARCHAR(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string meituanincome
		{
			get
			{
				return this._meituanincome;
			}
			set
			{
				if ((this._meituanincome != value))
				{
					this.OnmeituanincomeChanging(value);
					this.SendPropertyChanging();
					this._meituanincome = value;
					this.SendPropertyChanged("meituanincome");
					this.OnmeituanincomeChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_meituannum", Name = "meituannum", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string meituannum
		{
			get
			{
				return this._meituannum;
			}
			set
			{
				if ((this._meituannum != value))
				{
					this.OnmeituannumChanging(value);
					this.SendPropertyChanging();
					this._meituannum = value;
					this.SendPropertyChanged("meituannum");
					this.OnmeituannumChanged();
				}
			}
		}
		
        /// <summary>
        /// Each money column below is a nullable DECIMAL(11,3) with the same range and
        /// null-versus-zero behaviour as chuzhicount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneyck", Name = "money_ck", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> moneyck
		{
			get
			{
				return this._moneyck;
			}
			set
			{
				if ((this._moneyck != value))
				{
					this.OnmoneyckChanging(value);
					this.SendPropertyChanging();
					this._moneyck = value;
					this.SendPropertyChanged("moneyck");
					this.OnmoneyckChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneycsh", Name = "money_csh", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> moneycsh
		{
			get
			{
				return this._moneycsh;
			}
			set
			{
				if ((this._moneycsh != value))
				{
					this.OnmoneycshChanging(value);
					this.SendPropertyChanging();
					this._moneycsh = value;
					this.SendPropertyChanged("moneycsh");
					this.OnmoneycshChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneydjq", Name = "money_djq", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> moneydjq
		{
			get
			{
				return this._moneydjq;
			}
			set
			{
				if ((this._moneydjq != value))
				{
					this.OnmoneydjqChanging(value);
					this.SendPropertyChanging();
					this._moneydjq = value;
					this.SendPropertyChanged("moneydjq");
					this.OnmoneydjqChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneyhyqb", Name = "money_hyqb", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> moneyhyqb
		{
			get
			{
				return this._moneyhyqb;
			}
			set
			{
				if ((this._moneyhyqb != value))
				{
					this.OnmoneyhyqbChanging(value);
					this.SendPropertyChanging();
					this._moneyhyqb = value;
					this.SendPropertyChanged("moneyhyqb");
					this.OnmoneyhyqbChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneywx", Name = "money_wx", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> moneywx
		{
			get
			{
				return this._moneywx;
			}
			set
			{
				if ((this._moneywx != value))
				{
					this.OnmoneywxChanging(value);
					this.SendPropertyChanging();
					this._moneywx = value;
					this.SendPropertyChanged("moneywx");
					this.OnmoneywxChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneyzfb", Name = "money_zfb", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> moneyzfb
		{
			get
			{
				return this._moneyzfb;
			}
			set
			{
				if ((this._moneyzfb != value))
				{
					this.OnmoneyzfbChanging(value);
					this.SendPropertyChanging();
					this._moneyzfb = value;
					this.SendPropertyChanged("moneyzfb");
					this.OnmoneyzfbChanged();
				}
			}
		}
		
        /// <summary>
        /// This money column follows the same DECIMAL(11,3) nullable pattern as the other money
        /// columns and raises its own Changing and Changed hooks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneyhzf", Name = "money_hzf", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> moneyhzf
		{
			get
			{
				return this._moneyhzf;
			}
			set
			{
				if ((this._moneyhzf != value))
				{
					this.OnmoneyhzfChanging(value);
					this.SendPropertyChanging();
					this._moneyhzf = value;
					this.SendPropertyChanged("moneyhzf");
					this.OnmoneyhzfChanged();
				}
			}
		}
		
        /// <summary>
        /// The text columns (posList and the print and upload columns) declare no length limit, so
        /// an entire serialized value of any size can be held as one string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_posList", Name = "posList", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string posList
		{
			get
			{
				return this._posList;
			}
			set
			{
				if ((this._posList != value))
				{
					this.OnposListChanging(value);
					this.SendPropertyChanging();
					this._posList = value;
					this.SendPropertyChanged("posList");
					this.OnposListChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_realityRefundAmount", Name = "realityRefundAmount", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> realityRefundAmount
		{
			get
			{
				return this._realityRefundAmount;
			}
			set
			{
				if ((this._realityRefundAmount != value))
				{
					this.OnrealityRefundAmountChanging(value);
					this.SendPropertyChanging();
					this._realityRefundAmount = value;
					this.SendPropertyChanged("realityRefundAmount");
					this.OnrealityRefundAmountChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_refundAmount", Name = "refundAmount", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> refundAmount
		{
			get
			{
				return this._refundAmount;
			}
			set
			{
				if ((this._refundAmount != value))
				{
					this.OnrefundAmountChanging(value);
					this.SendPropertyChanging();
					this._refundAmount = value;
					this.SendPropertyChanged("refundAmount");
					this.OnrefundAmountChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_reservationfund", Name = "reservation_fund", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> reservationfund
		{
			get
			{
				return this._reservationfund;
			}
			set
			{
				if ((this._reservationfund != value))
				{
					this.OnreservationfundChanging(value);
					this.SendPropertyChanging();
					this._reservationfund = value;
					this.SendPropertyChanged("reservationfund");
					this.OnreservationfundChanged();
				}
			}
		}
		
        /// <summary>
        /// The nullable int is compared with lifted !=, so moving between null and 0 raises the
        /// events just as a real value change does.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sReplay", Name = "sReplay", DbType = "int", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> sReplay
		{
			get
			{
				return this._sReplay;
			}
			set
			{
				if ((this._sReplay != value))
				{
					this.OnsReplayChanging(value);
					this.SendPropertyChanging();
					this._sReplay = value;
					this.SendPropertyChanged("sReplay");
					this.OnsReplayChanged();
				}
			}
		}
		
        /// <summary>
        /// tePrintRecords maps to a column of the same name, with text type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tePrintRecords", Name = "tePrintRecords", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string tePrintRecords
		{
			get
			{
				return this._tePrintRecords;
			}
			set
			{
				if ((this._tePrintRecords != value))
				{
					this.OntePrintRecordsChanging(value);
					this.SendPropertyChanging();
					this._tePrintRecords = value;
					this.SendPropertyChanged("tePrintRecords");
					this.OntePrintRecordsChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_transferprint", Name = "transfer_print", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string transferprint
		{
			get
			{
				return this._transferprint;
			}
			set
			{
				if ((this._transferprint != value))
				{
					this.OntransferprintChanging(value);
					this.SendPropertyChanging();
					this._transferprint = value;
					this.SendPropertyChanged("transferprint");
					this.OntransferprintChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_customizeprint", Name = "customize_print", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string customizeprint
		{
			get
			{
				return this._customizeprint;
			}
			set
			{
				if ((this._customizeprint != value))
				{
					this.OncustomizeprintChanging(value);
					this.SendPropertyChanging();
					this._customizeprint = value;
					this.SendPropertyChanged("customizeprint");
					this.OncustomizeprintChanged();
				}
			}
		}
		
        /// <summary>
        /// ZengsongTotal is a nullable DECIMAL(11,3) column, named in the database with the same
        /// capitalization as the property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_zengsongTotal", Name = "ZengsongTotal", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<decimal> ZengsongTotal
		{
			get
			{
				return this._zengsongTotal;
			}
			set
			{
				if ((this._zengsongTotal != value))
				{
					this.OnZengsongTotalChanging(value);
					this.SendPropertyChanging();
					this._zengsongTotal = value;
					this.SendPropertyChanged("ZengsongTotal");
					this.OnZengsongTotalChanged();
				}
			}
		}

        /// <summary>
        /// This setter is indented differently from the earlier ones but has the same body, so it
        /// follows the same hook-and-event sequence.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_uploaddata", Name = "uploaddata", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string uploaddata
        {
            get
            {
                return this._uploaddata;
            }
            set
            {
                if ((this._uploaddata != value))
                {
                    this.OnuploaddataChanging(value);
                    this.SendPropertyChanging();
                    this._uploaddata = value;
                    this.SendPropertyChanged("uploaddata");
                    this.OnuploaddataChanged();
                }
            }
        }

        /// <summary>
        /// Nullable last_sync_at column. DbType casing differs from the other datetime columns, but
        /// the mapping is otherwise identical.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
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
                    this.OnlastsyncatChanging(value);
                    this.SendPropertyChanging();
                    this._lastsyncat = value;
                    this.SendPropertyChanged("lastsyncat");
                    this.OnlastsyncatChanged();
                }
            }
        }

        /// <summary>
        /// Raised before each actual field write. Unchanged assignments never raise it.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each actual field write with the property name; unchanged assignments never
		/// raise it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed. Otherwise it passes the shared static
		/// argument object, so raising this event allocates nothing per change. It is virtual, so a
		/// derived class can replace how the event is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new PropertyChangedEventArgs per call. Setters pass the C# property name,
		/// for example "createat" rather than the column name create_at, so handlers must match on
		/// property names.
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
