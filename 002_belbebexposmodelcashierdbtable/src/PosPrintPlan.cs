#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System;
	using System.ComponentModel;
	using System.Data;
	#if MONO_STRICT
	using System.Data.Linq;
	#else	// MONO_STRICT
	#endif	// MONO_STRICT
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_PrintPlan")]
	public class PosPrintPlan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _pageColumn;
		
		private System.Nullable<int> _pageColumnDistance;
		
		private System.Nullable<int> _pageRow;
		
		private System.Nullable<int> _pageRowDistance;
		
		private System.Nullable<int> _bottomblank;
		
		private System.Nullable<int> _columnCount;
		
		private System.Nullable<int> _columnDiatance;
		
		private string _extraProperties;
		
		private System.Nullable<bool> _isCustomizeRowAndColumn;
		
		private System.Nullable<sbyte> _isAutoAddPaint;
		
		private System.Nullable<bool> _iscancle;
		
		private System.Nullable<sbyte> _isPrintBill;
		
		private System.Nullable<sbyte> _isPrintDelivery;
		
		private int _isPrintOtherOrder;
		
		private System.Nullable<int> _isPrintVip;
		
		private System.Nullable<int> _lableHeight;
		
		private System.Nullable<int> _lableWidth;
		
		private System.Nullable<int> _leftmargin;
		
		private string _localid;
		
		private System.Nullable<int> _papertype;
		
		private string _planname;
		
		private System.Nullable<int> _plantype;
		
		private string _posprintid;
		
		private System.Nullable<int> _printcount;
		
		private System.Nullable<int> _printid;
		
		private System.Nullable<int> _printtype;
		
		private System.Nullable<sbyte> _singleOrWhole;
		
		private int _isPrintByCategory;
		
		public PosPrintPlan()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageColumn", Name="PageColumn", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> PageColumn
		{
			get
			{
				return this._pageColumn;
			}
			set
			{
				if ((this._pageColumn != value))
				{
					this.SendPropertyChanging();
					this._pageColumn = value;
					this.SendPropertyChanged("PageColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageColumnDistance", Name="PageColumnDistance", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> PageColumnDistance
		{
			get
			{
				return this._pageColumnDistance;
			}
			set
			{
				if ((this._pageColumnDistance != value))
				{
					this.SendPropertyChanging();
					this._pageColumnDistance = value;
					this.SendPropertyChanged("PageColumnDistance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageRow", Name="PageRow", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> PageRow
		{
			get
			{
				return this._pageRow;
			}
			set
			{
				if ((this._pageRow != value))
				{
					this.SendPropertyChanging();
					this._pageRow = value;
					this.SendPropertyChanged("PageRow");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageRowDistance", Name="PageRowDistance", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> PageRowDistance
		{
			get
			{
				return this._pageRowDistance;
			}
			set
			{
				if ((this._pageRowDistance != value))
				{
					this.SendPropertyChanging();
					this._pageRowDistance = value;
					this.SendPropertyChanged("PageRowDistance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bottomblank", Name="bottom_blank", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> bottomblank
		{
			get
			{
				return this._bottomblank;
			}
			set
			{
				if ((this._bottomblank != value))
				{
					this.SendPropertyChanging();
					this._bottomblank = value;
					this.SendPropertyChanged("bottomblank");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnCount", Name="columnCount", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> columnCount
		{
			get
			{
				return this._columnCount;
			}
			set
			{
				if ((this._columnCount != value))
				{
					this.SendPropertyChanging();
					this._columnCount = value;
					this.SendPropertyChanged("columnCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnDiatance", Name="columnDiatance", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> columnDiatance
		{
			get
			{
				return this._columnDiatance;
			}
			set
			{
				if ((this._columnDiatance != value))
				{
					this.SendPropertyChanging();
					this._columnDiatance = value;
					this.SendPropertyChanged("columnDiatance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_extraProperties", Name="ExtraProperties", DbType="VARCHAR", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ExtraProperties
		{
			get
			{
				return this._extraProperties;
			}
			set
			{
				if ((this._extraProperties != value))
				{
					this.SendPropertyChanging();
					this._extraProperties = value;
					this.SendPropertyChanged("ExtraProperties");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCustomizeRowAndColumn", Name="IsCustomizeRowAndColumn", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> IsCustomizeRowAndColumn
		{
			get
			{
				return this._isCustomizeRowAndColumn;
			}
			set
			{
				if ((this._isCustomizeRowAndColumn != value))
				{
					this.SendPropertyChanging();
					this._isCustomizeRowAndColumn = value;
					this.SendPropertyChanged("IsCustomizeRowAndColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAutoAddPaint", Name="isAutoAddPaint", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<sbyte> isAutoAddPaint
		{
			get
			{
				return this._isAutoAddPaint;
			}
			set
			{
				if ((this._isAutoAddPaint != value))
				{
					this.SendPropertyChanging();
					this._isAutoAddPaint = value;
					this.SendPropertyChanged("isAutoAddPaint");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscancle", Name="is_cancle", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> iscancle
		{
			get
			{
				return this._iscancle;
			}
			set
			{
				if ((this._iscancle != value))
				{
					this.SendPropertyChanging();
					this._iscancle = value;
					this.SendPropertyChanged("iscancle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintBill", Name="isPrintBill", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<sbyte> isPrintBill
		{
			get
			{
				return this._isPrintBill;
			}
			set
			{
				if ((this._isPrintBill != value))
				{
					this.SendPropertyChanging();
					this._isPrintBill = value;
					this.SendPropertyChanged("isPrintBill");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintDelivery", Name="isPrintDelivery", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<sbyte> isPrintDelivery
		{
			get
			{
				return this._isPrintDelivery;
			}
			set
			{
				if ((this._isPrintDelivery != value))
				{
					this.SendPropertyChanging();
					this._isPrintDelivery = value;
					this.SendPropertyChanged("isPrintDelivery");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintOtherOrder", Name="IsPrintOtherOrder", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int IsPrintOtherOrder
		{
			get
			{
				return this._isPrintOtherOrder;
			}
			set
			{
				if ((this._isPrintOtherOrder != value))
				{
					this.SendPropertyChanging();
					this._isPrintOtherOrder = value;
					this.SendPropertyChanged("IsPrintOtherOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintVip", Name="isPrintVip", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> isPrintVip
		{
			get
			{
				return this._isPrintVip;
			}
			set
			{
				if ((this._isPrintVip != value))
				{
					this.SendPropertyChanging();
					this._isPrintVip = value;
					this.SendPropertyChanged("isPrintVip");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lableHeight", Name="lableHeight", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> lableHeight
		{
			get
			{
				return this._lableHeight;
			}
			set
			{
				if ((this._lableHeight != value))
				{
					this.SendPropertyChanging();
					this._lableHeight = value;
					this.SendPropertyChanged("lableHeight");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lableWidth", Name="lableWidth", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> lableWidth
		{
			get
			{
				return this._lableWidth;
			}
			set
			{
				if ((this._lableWidth != value))
				{
					this.SendPropertyChanging();
					this._lableWidth = value;
					this.SendPropertyChanged("lableWidth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leftmargin", Name="left_margin", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> leftmargin
		{
			get
			{
				return this._leftmargin;
			}
			set
			{
				if ((this._leftmargin != value))
				{
					this.SendPropertyChanging();
					this._leftmargin = value;
					this.SendPropertyChanged("leftmargin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_papertype", Name="paper_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> papertype
		{
			get
			{
				return this._papertype;
			}
			set
			{
				if ((this._papertype != value))
				{
					this.SendPropertyChanging();
					this._papertype = value;
					this.SendPropertyChanged("papertype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planname", Name="plan_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string planname
		{
			get
			{
				return this._planname;
			}
			set
			{
				if ((this._planname != value))
				{
					this.SendPropertyChanging();
					this._planname = value;
					this.SendPropertyChanged("planname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plantype", Name="plan_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> plantype
		{
			get
			{
				return this._plantype;
			}
			set
			{
				if ((this._plantype != value))
				{
					this.SendPropertyChanging();
					this._plantype = value;
					this.SendPropertyChanged("plantype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posprintid", Name="pos_print_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string posprintid
		{
			get
			{
				return this._posprintid;
			}
			set
			{
				if ((this._posprintid != value))
				{
					this.SendPropertyChanging();
					this._posprintid = value;
					this.SendPropertyChanged("posprintid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printcount", Name="printcount", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> printcount
		{
			get
			{
				return this._printcount;
			}
			set
			{
				if ((this._printcount != value))
				{
					this.SendPropertyChanging();
					this._printcount = value;
					this.SendPropertyChanged("printcount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printid", Name="print_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> printid
		{
			get
			{
				return this._printid;
			}
			set
			{
				if ((this._printid != value))
				{
					this.SendPropertyChanging();
					this._printid = value;
					this.SendPropertyChanged("printid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printtype", Name="print_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> printtype
		{
			get
			{
				return this._printtype;
			}
			set
			{
				if ((this._printtype != value))
				{
					this.SendPropertyChanging();
					this._printtype = value;
					this.SendPropertyChanged("printtype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_singleOrWhole", Name="SingleOrWhole", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<sbyte> SingleOrWhole
		{
			get
			{
				return this._singleOrWhole;
			}
			set
			{
				if ((this._singleOrWhole != value))
				{
					this.SendPropertyChanging();
					this._singleOrWhole = value;
					this.SendPropertyChanged("SingleOrWhole");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintByCategory", Name="is_Print_By_Category", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int isPrintByCategory
		{
			get
			{
				return this._isPrintByCategory;
			}
			set
			{
				if ((this._isPrintByCategory != value))
				{
					this.SendPropertyChanging();
					this._isPrintByCategory = value;
					this.SendPropertyChanged("isPrintByCategory");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
