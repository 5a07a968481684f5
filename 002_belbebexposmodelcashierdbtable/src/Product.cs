/*
 * Maps one row of the "main.Product" table to an object that LINQ to SQL can query, materialize
 * and track. Each column has a private backing field plus a public property whose Column attribute
 * ties it to the column. Every setter raises PropertyChanging before it stores a new value and
 * PropertyChanged after, so a DataContext can snapshot the row before the first edit and bound UI
 * can refresh. A setter that receives a value equal to the current one does nothing, and no event
 * is raised.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The Table attribute gives LINQ to SQL the table name it puts into generated SQL for this
	/// entity, including the "main." prefix exactly as written.
	/// </summary>
	[Table(Name="main.Product")]
	public class Product : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is reused for every PropertyChanging notification, so an edit does
		/// not allocate a new args object; its empty property name means listeners learn that
		/// something is about to change, but not which member.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The Storage value in each Column attribute names one of these fields as a string, so
		/// renaming a field requires editing the matching attribute. LINQ to SQL writes rows
		/// straight into the storage fields when it loads them, which bypasses the setters and
		/// raises no events during a load.
		/// </summary>
		private string _AidCode;
		
		private string _BarCode;
		
		private string _BoxCode;
		
		/// <summary>
		/// Each MONEY column is held as a nullable decimal so that a NULL in the database stays
		/// null in the object and does not turn into 0.
		/// </summary>
		private System.Nullable<decimal> _BoxPrice;
		
		private System.Nullable<int> _BrandID;
		
		private System.Nullable<int> _ClsID;
		
		private System.Nullable<int> _ColorGrpCodeID;
		
		private string _ColorSize;
		
		private string _EditDate;
		
		private string _EditUser;
		
		private System.Nullable<int> _GatherIsFix;
		
		private System.Nullable<int> _GatherRate;
		
		/// <summary>
		/// The key is the only non-nullable int field, so a freshly constructed Product holds 0
		/// here until a value is assigned or loaded.
		/// </summary>
		private int _ID;
		
		private string _IsIntCount;
		
		private System.Nullable<decimal> _KCCount;
		
		private string _NewDate;
		
		private string _NewUser;
		
		private System.Nullable<decimal> _OTax;
		
		private string _pControl;
		
		private string _ProdAdr;
		
		private string _ProdCode;
		
		private string _ProdMemo1;
		
		private string _ProdMemo2;
		
		private string _ProdName;
		
		private string _ProdType;
		
		private System.Nullable<decimal> _PSPrice;
		
		private string _Punit;
		
		private System.Nullable<decimal> _PUnitAmt;
		
		private string _ScaleType;
		
		private string _ShortName;
		
		private System.Nullable<int> _SizeGrpCodeID;
		
		private string _Spec;
		
		private System.Nullable<decimal> _sTax;
		
		private System.Nullable<decimal> _StdOPrice;
		
		private System.Nullable<decimal> _StdPrice;
		
		private System.Nullable<int> _SupID;
		
		private System.Nullable<int> _TakeIsFix;
		
		private System.Nullable<int> _TakeRate;
		
		private string _unit;
		
		private System.Nullable<int> _ValidDays;
		
		private System.Nullable<decimal> _VipPrice1;
		
		private System.Nullable<decimal> _VipPrice2;
		
		private System.Nullable<decimal> _VipPrice3;
		
		private System.Nullable<decimal> _WPrice;
		
		/// <summary>
		/// Nothing is initialized here, so every string and nullable field starts as null and _ID
		/// starts as 0.
		/// </summary>
		public Product()
		{
		}
		
		/// <summary>
		/// The DbType string is what LINQ to SQL uses when it types command parameters or creates
		/// the schema. AutoSync.Never tells it not to re-read this column from the database after
		/// an insert or update.
		/// </summary>
		[Column(Storage="_AidCode", Name="AidCode", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string AidCode
		{
			get
			{
				return this._AidCode;
			}
			set
			{
				// For strings, != compares content rather than references. Assigning a different
				// instance holding the same text therefore raises no events, and the DataContext
				// does not mark the row as changed.
				if ((this._AidCode != value))
				{
					// The order of these three steps matters. Changing is raised while the old
					// value is still in place, so a tracker can copy the original first; the store
					// happens next, and only then does Changed announce the new value.
					this.SendPropertyChanging();
					this._AidCode = value;
					this.SendPropertyChanged("AidCode");
				}
			}
		}
		
		[Column(Storage="_BarCode", Name="BarCode", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				if ((this._BarCode != value))
				{
					this.SendPropertyChanging();
					this._BarCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}
		
		/// <summary>
		/// BoxCode is declared CHAR(13), the same type that ProdCode uses further down.
		/// </summary>
		[Column(Storage="_BoxCode", Name="BoxCode", DbType="CHAR(13)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string BoxCode
		{
			get
			{
				return this._BoxCode;
			}
			set
			{
				if ((this._BoxCode != value))
				{
					this.SendPropertyChanging();
					this._BoxCode = value;
					this.SendPropertyChanged("BoxCode");
				}
			}
		}
		
		/// <summary>
		/// BoxPrice is a nullable MONEY value, so null and 0 are different states here.
		/// </summary>
		[Column(Storage="_BoxPrice", Name="BoxPrice", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> BoxPrice
		{
			get
			{
				return this._BoxPrice;
			}
			set
			{
				// With nullable operands, != is lifted. For example, if the current value is null
				// and 0m is assigned, null != 0m is true, so events fire and 0 is stored.
				// Assigning null over null compares as false and does nothing.
				if ((this._BoxPrice != value))
				{
					this.SendPropertyChanging();
					this._BoxPrice = value;
					this.SendPropertyChanged("BoxPrice");
				}
			}
		}
		
		/// <summary>
		/// Like the other nullable int columns, BrandID can hold NULL. Assigning null to a value
		/// that was set counts as a change and raises both events.
		/// </summary>
		[Column(Storage="_BrandID", Name="BrandID", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> BrandID
		{
			get
			{
				return this._BrandID;
			}
			set
			{
				if ((this._BrandID != value))
				{
					this.SendPropertyChanging();
					this._BrandID = value;
					this.SendPropertyChanged("BrandID");
				}
			}
		}
		
		[Column(Storage="_ClsID", Name="ClsID", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ClsID
		{
			get
			{
				return this._ClsID;
			}
			set
			{
				if ((this._ClsID != value))
				{
					this.SendPropertyChanging();
					this._ClsID = value;
					this.SendPropertyChanged("ClsID");
				}
			}
		}
		
		[Column(Storage="_ColorGrpCodeID", Name="ColorGrpCodeID", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ColorGrpCodeID
		{
			get
			{
				return this._ColorGrpCodeID;
			}
			set
			{
				if ((this._ColorGrpCodeID != value))
				{
					this.SendPropertyChanging();
					this._ColorGrpCodeID = value;
					this.SendPropertyChanged("ColorGrpCodeID");
				}
			}
		}
		
		/// <summary>
		/// ColorSize is a one-character CHAR column held in a string. The class does not check its
		/// length; any limit applies only on the database side.
		/// </summary>
		[Column(Storage="_ColorSize", Name="ColorSize", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ColorSize
		{
			get
			{
				return this._ColorSize;
			}
			set
			{
				if ((this._ColorSize != value))
				{
					this.SendPropertyChanging();
					this._ColorSize = value;
					this.SendPropertyChanged("ColorSize");
				}
			}
		}
		
		/// <summary>
		/// EditDate is stored as text in a CHAR(10) column, not as a DateTime. Comparisons and
		/// change detection here are plain string comparisons, so two spellings of the same date
		/// count as different values.
		/// </summary>
		[Column(Storage="_EditDate", Name="EditDate", DbType="CHAR(10)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string EditDate
		{
			get
			{
				return this._EditDate;
			}
			set
			{
				if ((this._EditDate != value))
				{
					this.SendPropertyChanging();
					this._EditDate = value;
					this.SendPropertyChanged("EditDate");
				}
			}
		}
		
		[Column(Storage="_EditUser", Name="EditUser", DbType="CHAR(7)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string EditUser
		{
			get
			{
				return this._EditUser;
			}
			set
			{
				if ((this._EditUser != value))
				{
					this.SendPropertyChanging();
					this._EditUser = value;
					this.SendPropertyChanged("EditUser");
				}
			}
		}
		
		/// <summary>
		/// GatherIsFix and GatherRate are plain nullable ints that follow the same change pattern
		/// as every other column.
		/// </summary>
		[Column(Storage="_GatherIsFix", Name="GatherIsFix", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> GatherIsFix
		{
			get
			{
				return this._GatherIsFix;
			}
			set
			{
				if ((this._GatherIsFix != value))
				{
					this.SendPropertyChanging();
					this._GatherIsFix = value;
					this.SendPropertyChanged("GatherIsFix");
				}
			}
		}
		
		[Column(Storage="_GatherRate", Name="GatherRate", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> GatherRate
		{
			get
			{
				return this._GatherRate;
			}
			set
			{
				if ((this._GatherRate != value))
				{
					this.SendPropertyChanging();
					this._GatherRate = value;
					this.SendPropertyChanged("GatherRate");
				}
			}
		}
		
		/// <summary>
		/// ID is the primary key, which LINQ to SQL uses to tell rows apart. IsDbGenerated marks
		/// the value as produced by the database on insert, CanBeNull=false matches the
		/// non-nullable int, and AutoSync.Never means it is not read back automatically.
		/// </summary>
		[Column(Storage="_ID", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The setter treats the key like any other column. It raises events on a change
				// and applies no extra rule of its own against reassigning the identity.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// IsIntCount is a one-character CHAR column held as a string, not a bool. Its content is
		/// whatever text callers store.
		/// </summary>
		[Column(Storage="_IsIntCount", Name="IsIntCount", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string IsIntCount
		{
			get
			{
				return this._IsIntCount;
			}
			set
			{
				if ((this._IsIntCount != value))
				{
					this.SendPropertyChanging();
					this._IsIntCount = value;
					this.SendPropertyChanged("IsIntCount");
				}
			}
		}
		
		/// <summary>
		/// KCCount is declared as MONEY and held as a nullable decimal, like the price columns.
		/// </summary>
		[Column(Storage="_KCCount", Name="KCCount", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> KCCount
		{
			get
			{
				return this._KCCount;
			}
			set
			{
				if ((this._KCCount != value))
				{
					this.SendPropertyChanging();
					this._KCCount = value;
					this.SendPropertyChanged("KCCount");
				}
			}
		}
		
		/// <summary>
		/// The DbType string is passed through to LINQ to SQL exactly as written here.
		/// </summary>
		[Column(Storage="_NewDate", Name="NewDate", DbType="CHAR", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string NewDate
		{
			get
			{
				return this._NewDate;
			}
			set
			{
				if ((this._NewDate != value))
				{
					this.SendPropertyChanging();
					this._NewDate = value;
					this.SendPropertyChanged("NewDate");
				}
			}
		}
		
		[Column(Storage="_NewUser", Name="NewUser", DbType="CHAR(7)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string NewUser
		{
			get
			{
				return this._NewUser;
			}
			set
			{
				if ((this._NewUser != value))
				{
					this.SendPropertyChanging();
					this._NewUser = value;
					this.SendPropertyChanged("NewUser");
				}
			}
		}
		
		[Column(Storage="_OTax", Name="OTax", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> OTax
		{
			get
			{
				return this._OTax;
			}
			set
			{
				if ((this._OTax != value))
				{
					this.SendPropertyChanging();
					this._OTax = value;
					this.SendPropertyChanged("OTax");
				}
			}
		}
		
		/// <summary>
		/// pControl keeps its lower-case leading letter in both the property name and the name
		/// passed to SendPropertyChanged. Binding paths must use that exact casing to receive
		/// updates.
		/// </summary>
		[Column(Storage="_pControl", Name="pControl", DbType="CHAR(10)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string pControl
		{
			get
			{
				return this._pControl;
			}
			set
			{
				if ((this._pControl != value))
				{
					this.SendPropertyChanging();
					this._pControl = value;
					this.SendPropertyChanged("pControl");
				}
			}
		}
		
		[Column(Storage="_ProdAdr", Name="ProdAdr", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProdAdr
		{
			get
			{
				return this._ProdAdr;
			}
			set
			{
				if ((this._ProdAdr != value))
				{
					this.SendPropertyChanging();
					this._ProdAdr = value;
					this.SendPropertyChanged("ProdAdr");
				}
			}
		}
		
		/// <summary>
		/// ProdCode is a CHAR(13) column held in a string. Equality in the setter is exact and
		/// case-sensitive, so "A1" and "a1" count as different values.
		/// </summary>
		[Column(Storage="_ProdCode", Name="ProdCode", DbType="CHAR(13)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProdCode
		{
			get
			{
				return this._ProdCode;
			}
			set
			{
				if ((this._ProdCode != value))
				{
					this.SendPropertyChanging();
					this._ProdCode = value;
					this.SendPropertyChanged("ProdCode");
				}
			}
		}
		
		[Column(Storage="_ProdMemo1", Name="ProdMemo1", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProdMemo1
		{
			get
			{
				return this._ProdMemo1;
			}
			set
			{
				if ((this._ProdMemo1 != value))
				{
					this.SendPropertyChanging();
					this._ProdMemo1 = value;
					this.SendPropertyChanged("ProdMemo1");
				}
			}
		}
		
		[Column(Storage="_ProdMemo2", Name="ProdMemo2", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProdMemo2
		{
			get
			{
				return this._ProdMemo2;
			}
			set
			{
				if ((this._ProdMemo2 != value))
				{
					this.SendPropertyChanging();
					this._ProdMemo2 = value;
					this.SendPropertyChanged("ProdMemo2");
				}
			}
		}
		
		/// <summary>
		/// ProdName is limited to VARCHAR(40) in the mapping. The setter does not enforce that
		/// limit, so a longer string is accepted here and fails or is handled only when the
		/// database receives it.
		/// </summary>
		[Column(Storage="_ProdName", Name="ProdName", DbType="VARCHAR(40)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProdName
		{
			get
			{
				return this._ProdName;
			}
			set
			{
				if ((this._ProdName != value))
				{
					this.SendPropertyChanging();
					this._ProdName = value;
					this.SendPropertyChanged("ProdName");
				}
			}
		}
		
		[Column(Storage="_ProdType", Name="ProdType", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ProdType
		{
			get
			{
				return this._ProdType;
			}
			set
			{
				if ((this._ProdType != value))
				{
					this.SendPropertyChanging();
					this._ProdType = value;
					this.SendPropertyChanged("ProdType");
				}
			}
		}
		
		[Column(Storage="_PSPrice", Name="PSPrice", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> PSPrice
		{
			get
			{
				return this._PSPrice;
			}
			set
			{
				if ((this._PSPrice != value))
				{
					this.SendPropertyChanging();
					this._PSPrice = value;
					this.SendPropertyChanged("PSPrice");
				}
			}
		}
		
		/// <summary>
		/// Punit and unit are both CHAR(4) columns held as strings, and each follows the same
		/// setter pattern as the others.
		/// </summary>
		[Column(Storage="_Punit", Name="Punit", DbType="CHAR(4)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Punit
		{
			get
			{
				return this._Punit;
			}
			set
			{
				if ((this._Punit != value))
				{
					this.SendPropertyChanging();
					this._Punit = value;
					this.SendPropertyChanged("Punit");
				}
			}
		}
		
		[Column(Storage="_PUnitAmt", Name="PUnitAmt", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> PUnitAmt
		{
			get
			{
				return this._PUnitAmt;
			}
			set
			{
				if ((this._PUnitAmt != value))
				{
					this.SendPropertyChanging();
					this._PUnitAmt = value;
					this.SendPropertyChanged("PUnitAmt");
				}
			}
		}
		
		[Column(Storage="_ScaleType", Name="ScaleType", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ScaleType
		{
			get
			{
				return this._ScaleType;
			}
			set
			{
				if ((this._ScaleType != value))
				{
					this.SendPropertyChanging();
					this._ScaleType = value;
					this.SendPropertyChanged("ScaleType");
				}
			}
		}
		
		[Column(Storage="_ShortName", Name="ShortName", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ShortName
		{
			get
			{
				return this._ShortName;
			}
			set
			{
				if ((this._ShortName != value))
				{
					this.SendPropertyChanging();
					this._ShortName = value;
					this.SendPropertyChanged("ShortName");
				}
			}
		}
		
		[Column(Storage="_SizeGrpCodeID", Name="SizeGrpCodeID", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> SizeGrpCodeID
		{
			get
			{
				return this._SizeGrpCodeID;
			}
			set
			{
				if ((this._SizeGrpCodeID != value))
				{
					this.SendPropertyChanging();
					this._SizeGrpCodeID = value;
					this.SendPropertyChanged("SizeGrpCodeID");
				}
			}
		}
		
		[Column(Storage="_Spec", Name="Spec", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Spec
		{
			get
			{
				return this._Spec;
			}
			set
			{
				if ((this._Spec != value))
				{
					this.SendPropertyChanging();
					this._Spec = value;
					this.SendPropertyChanged("Spec");
				}
			}
		}
		
		/// <summary>
		/// sTax starts with a lower-case letter in its field, property and event name. Those three
		/// spellings must stay identical for mapping and notifications to line up.
		/// </summary>
		[Column(Storage="_sTax", Name="sTax", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> sTax
		{
			get
			{
				return this._sTax;
			}
			set
			{
				if ((this._sTax != value))
				{
					this.SendPropertyChanging();
					this._sTax = value;
					this.SendPropertyChanged("sTax");
				}
			}
		}
		
		[Column(Storage="_StdOPrice", Name="StdOPrice", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> StdOPrice
		{
			get
			{
				return this._StdOPrice;
			}
			set
			{
				if ((this._StdOPrice != value))
				{
					this.SendPropertyChanging();
					this._StdOPrice = value;
					this.SendPropertyChanged("StdOPrice");
				}
			}
		}
		
		/// <summary>
		/// StdPrice, StdOPrice, WPrice and the three VipPrice columns are separate nullable MONEY
		/// values. Nothing in this class derives one from another or keeps them consistent with
		/// each other.
		/// </summary>
		[Column(Storage="_StdPrice", Name="StdPrice", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> StdPrice
		{
			get
			{
				return this._StdPrice;
			}
			set
			{
				if ((this._StdPrice != value))
				{
					this.SendPropertyChanging();
					this._StdPrice = value;
					this.SendPropertyChanged("StdPrice");
				}
			}
		}
		
		[Column(Storage="_SupID", Name="SupID", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> SupID
		{
			get
			{
				return this._SupID;
			}
			set
			{
				if ((this._SupID != value))
				{
					this.SendPropertyChanging();
					this._SupID = value;
					this.SendPropertyChanged("SupID");
				}
			}
		}
		
		[Column(Storage="_TakeIsFix", Name="TakeIsFix", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> TakeIsFix
		{
			get
			{
				return this._TakeIsFix;
			}
			set
			{
				if ((this._TakeIsFix != value))
				{
					this.SendPropertyChanging();
					this._TakeIsFix = value;
					this.SendPropertyChanged("TakeIsFix");
				}
			}
		}
		
		[Column(Storage="_TakeRate", Name="TakeRate", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> TakeRate
		{
			get
			{
				return this._TakeRate;
			}
			set
			{
				if ((this._TakeRate != value))
				{
					this.SendPropertyChanging();
					this._TakeRate = value;
					this.SendPropertyChanged("TakeRate");
				}
			}
		}
		
		[Column(Storage="_unit", Name="unit", DbType="CHAR(4)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string unit
		{
			get
			{
				return this._unit;
			}
			set
			{
				if ((this._unit != value))
				{
					this.SendPropertyChanging();
					this._unit = value;
					this.SendPropertyChanged("unit");
				}
			}
		}
		
		/// <summary>
		/// ValidDays is a nullable int. Null means no value was stored, which is distinct from 0.
		/// </summary>
		[Column(Storage="_ValidDays", Name="ValidDays", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> ValidDays
		{
			get
			{
				return this._ValidDays;
			}
			set
			{
				if ((this._ValidDays != value))
				{
					this.SendPropertyChanging();
					this._ValidDays = value;
					this.SendPropertyChanged("ValidDays");
				}
			}
		}
		
		/// <summary>
		/// VipPrice1 to VipPrice3 are independent columns. Setting one raises events naming only
		/// that property.
		/// </summary>
		[Column(Storage="_VipPrice1", Name="VipPrice1", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice1
		{
			get
			{
				return this._VipPrice1;
			}
			set
			{
				if ((this._VipPrice1 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice1 = value;
					this.SendPropertyChanged("VipPrice1");
				}
			}
		}
		
		[Column(Storage="_VipPrice2", Name="VipPrice2", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice2
		{
			get
			{
				return this._VipPrice2;
			}
			set
			{
				if ((this._VipPrice2 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice2 = value;
					this.SendPropertyChanged("VipPrice2");
				}
			}
		}
		
		[Column(Storage="_VipPrice3", Name="VipPrice3", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> VipPrice3
		{
			get
			{
				return this._VipPrice3;
			}
			set
			{
				if ((this._VipPrice3 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice3 = value;
					this.SendPropertyChanged("VipPrice3");
				}
			}
		}
		
		/// <summary>
		/// WPrice is the last mapped column and uses the same compare, notify, store and notify
		/// sequence as every column above.
		/// </summary>
		[Column(Storage="_WPrice", Name="WPrice", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> WPrice
		{
			get
			{
				return this._WPrice;
			}
			set
			{
				if ((this._WPrice != value))
				{
					this.SendPropertyChanging();
					this._WPrice = value;
					this.SendPropertyChanged("WPrice");
				}
			}
		}

		/// <summary>
		/// A DataContext that tracks this object subscribes here to learn that an edit is about to
		/// happen, before the stored value changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Data binding and other observers subscribe here to hear which property now holds a new
		/// value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Being virtual, this lets a subclass add work before each change. Overrides should still
		/// raise the event, because the tracking described above depends on it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example on an object that no DataContext is tracking, this
			// check makes the call do nothing and setters just store the value.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed in is the exact property name from the calling setter. A listener that
		/// filters by name relies on that string matching the property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing notification, this one allocates new args on every call
				// because each carries the name of the property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
