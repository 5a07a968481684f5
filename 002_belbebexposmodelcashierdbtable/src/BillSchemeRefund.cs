/*
 * Maps one row of the main.bill_scheme_refund table onto an object that LINQ to SQL can query,
 * insert and track, holding a generated integer key and four integer settings. Each property
 * setter runs the same sequence: return on an equal value, call a partial hook, raise
 * PropertyChanging, call a second hook, store the field, raise PropertyChanged with the property
 * name, then call two more hooks. The change tracker listens to PropertyChanging to capture
 * original values, so edits to a tracked row must go through the properties and not the backing
 * fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.bill_scheme_refund")]	
	public partial class BillSchemeRefund : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument object serves every PropertyChanging notification; its empty name
		/// means the object as a whole is about to change, and reusing it avoids an allocation on
		/// each write.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#region 自动实现的属性
		private int _id;
		/// <summary>
		/// With AutoSync.Never, the key the database generates on insert is not copied back into
		/// this object by LINQ to SQL. Because Storage names the field, rows loaded by a query fill
		/// _id directly, without the setter's hooks or events.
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
				// Assigning an id equal to the current one returns here, so writing 5 over 5
				// raises no events and calls no hooks.
				if ((this._id != value))
				{
					this.OnidChanging(value);
					// The old value is still in the field at this point, which is what lets the
					// tracker record the original; raising this after the assignment would lose
					// it.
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
		#endregion


		#region 事件扩展
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the event field is null and invoking it would throw, so the call
			// is guarded.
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
		/// Calls to any of these hooks do nothing unless another part of this partial class gives
		/// it a body. Each property has two Changing hooks that receive the new value before it is
		/// stored and two Changed hooks that run after PropertyChanged.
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
		#endregion

	    public BillSchemeRefund()
		{
            // OnCreated is the only hook run on construction; every column starts at 0 here.
            this.OnCreated();
        }
	}
}
