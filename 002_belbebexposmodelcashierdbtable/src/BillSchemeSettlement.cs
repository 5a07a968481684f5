/*
 * Maps one row of the main.bill_scheme_settlement table for LINQ to SQL, with the same generated
 * key and four integer settings as the refund scheme row plus a print_page column. Setters compare
 * first and do nothing on an equal value; otherwise they call a Changing hook, raise
 * PropertyChanging while the old value is still stored, call a second hook, assign, raise
 * PropertyChanged with the column's property name and finish with two Changed hooks. Rows
 * materialized from a query are written through the Storage fields, so they trigger no hooks or
 * notifications; only later assignments do.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.bill_scheme_settlement")]	
	public partial class BillSchemeSettlement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single static argument with an empty property name is reused for every
		/// PropertyChanging raise, telling listeners the whole entity is changing rather than
		/// naming a column.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#region 自动实现的属性
		private int _id;
		/// <summary>
		/// Primary key generated by the database; AutoSync.Never keeps LINQ to SQL from reading the
		/// generated value back into _id after insert.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]    
		[DebuggerNonUserCode()]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// The inequality test suppresses all notifications on a repeated write, e.g.
				// setting id to 3 twice raises events only the first time.
				if ((this._id != value))
				{
					this.OnidChanging(value);
					// Order matters: the tracker takes its snapshot on PropertyChanging, so this
					// must run before _id is overwritten.
					this.SendPropertyChanging();
					this.Onid_Changing(value);
					this._id = value;
					this.SendPropertyChanged("id");
					this.Onid_Changed();
					this.OnidChanged();
				}
			}
		}

		private int _schemeid;
		[Column(Storage="_schemeid", Name="scheme_id", DbType="integer", AutoSync=AutoSync.Never)]    
		[DebuggerNonUserCode()]
		public int scheme_id
		{
			get
			{
				return this._schemeid;
			}
			set
			{
				if ((this._schemeid != value))
				{
					this.Onscheme_idChanging(value);
					this.SendPropertyChanging();
					this.Onscheme_id_Changing(value);
					this._schemeid = value;
					this.SendPropertyChanged("scheme_id");
					this.Onscheme_id_Changed();
					this.Onscheme_idChanged();
				}
			}
		}

		private int _goodsprintorder;
		[Column(Storage="_goodsprintorder", Name="goods_print_order", DbType="integer", AutoSync=AutoSync.Never)]    
		[DebuggerNonUserCode()]
		public int goods_print_order
		{
			get
			{
				return this._goodsprintorder;
			}
			set
			{
				if ((this._goodsprintorder != value))
				{
					this.Ongoods_print_orderChanging(value);
					this.SendPropertyChanging();
					this.Ongoods_print_order_Changing(value);
					this._goodsprintorder = value;
					this.SendPropertyChanged("goods_print_order");
					this.Ongoods_print_order_Changed();
					this.Ongoods_print_orderChanged();
				}
			}
		}

		private int _packagerule;
		[Column(Storage="_packagerule", Name="package_rule", DbType="integer", AutoSync=AutoSync.Never)]    
		[DebuggerNonUserCode()]
		public int package_rule
		{
			get
			{
				return this._packagerule;
			}
			set
			{
				if ((this._packagerule != value))
				{
					this.Onpackage_ruleChanging(value);
					this.SendPropertyChanging();
					this.Onpackage_rule_Changing(value);
					this._packagerule = value;
					this.SendPropertyChanged("package_rule");
					this.Onpackage_rule_Changed();
					this.Onpackage_ruleChanged();
				}
			}
		}

		private int _samegoodsrule;
		[Column(Storage="_samegoodsrule", Name="same_goods_rule", DbType="integer", AutoSync=AutoSync.Never)]    
		[DebuggerNonUserCode()]
		public int same_goods_rule
		{
			get
			{
				return this._samegoodsrule;
			}
			set
			{
				if ((this._samegoodsrule != value))
				{
					this.Onsame_goods_ruleChanging(value);
					this.SendPropertyChanging();
					this.Onsame_goods_rule_Changing(value);
					this._samegoodsrule = value;
					this.SendPropertyChanged("same_goods_rule");
					this.Onsame_goods_rule_Changed();
					this.Onsame_goods_ruleChanged();
				}
			}
		}

		private int _printpage;
		/// <summary>
		/// Mapped like the other settings; as a non-nullable int it reads as 0 until set.
		/// </summary>
		[Column(Storage="_printpage", Name="print_page", DbType="integer", AutoSync=AutoSync.Never)]    
		[DebuggerNonUserCode()]
		public int print_page
		{
			get
			{
				return this._printpage;
			}
			set
			{
				if ((this._printpage != value))
				{
					this.Onprint_pageChanging(value);
					this.SendPropertyChanging();
					this.Onprint_page_Changing(value);
					this._printpage = value;
					// The name passed here must match the property name for bindings listening to
					// PropertyChanged to refresh; changing from 1 to 2 raises it once with
					// "print_page".
					this.SendPropertyChanged("print_page");
					this.Onprint_page_Changed();
					this.Onprint_pageChanged();
				}
			}
		}
		#endregion


		#region 事件扩展
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			// Skipped when nobody has subscribed, since raising a null event would throw.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}  
		#endregion

		#region 扩展定义
		/// <summary>
		/// Optional extension points filled in elsewhere in the partial class; any without a body
		/// is a call that has no effect. print_page adds the same four hooks as the other columns,
		/// two before the write receiving the new value and two after.
		/// </summary>
		partial void OnCreated();
		partial void OnidChanging(int value);
		partial void Onid_Changing(int value);
		partial void OnidChanged();
		partial void Onid_Changed();
		partial void Onscheme_idChanging(int value);
		partial void Onscheme_id_Changing(int value);
		partial void Onscheme_idChanged();
		partial void Onscheme_id_Changed();
		partial void Ongoods_print_orderChanging(int value);
		partial void Ongoods_print_order_Changing(int value);
		partial void Ongoods_print_orderChanged();
		partial void Ongoods_print_order_Changed();
		partial void Onpackage_ruleChanging(int value);
		partial void Onpackage_rule_Changing(int value);
		partial void Onpackage_ruleChanged();
		partial void Onpackage_rule_Changed();
		partial void Onsame_goods_ruleChanging(int value);
		partial void Onsame_goods_rule_Changing(int value);
		partial void Onsame_goods_ruleChanged();
		partial void Onsame_goods_rule_Changed();
		partial void Onprint_pageChanging(int value);
		partial void Onprint_page_Changing(int value);
		partial void Onprint_pageChanged();
		partial void Onprint_page_Changed();
		#endregion

	    public BillSchemeSettlement()
		{
            // Construction runs only OnCreated; all fields keep their default of 0.
            this.OnCreated();
        }
	}
}
