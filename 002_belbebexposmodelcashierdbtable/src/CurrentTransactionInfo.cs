/*
 * Maps rows of main.Current_Transaction_Info to objects for LINQ to SQL, keyed by sale_code, with
 * each row's data held in text columns. Each column attribute names a private field as its
 * storage. Each setter raises PropertyChanging before, and PropertyChanged after, an actual change
 * of value. No column is declared CanBeNull=false, so every property, the key included, may be
 * null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Current_Transaction_Info")]
	public class CurrentTransactionInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One argument object shared by all changing notices; its empty name means listeners are
		/// not told which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Declared varchar(8000), but the setter never checks length against that declaration.
		/// </summary>
		private string _afootpayinfo;

		/// <summary>
		/// Short column of at most 50 characters, unlike the 8000-character text columns around it.
		/// </summary>
		private string _mstep;

		private string _paydetailinfo;

		private string _retailprodinfo;

		private string _salecode;

		private string _saletradeinfo;

		private string _tradeinfo;

		private string _vipinfo;

		public CurrentTransactionInfo()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_afootpayinfo", Name="afoot_pay_info", DbType="varchar(8000)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string afootpayinfo
		{
			get
			{
				return this._afootpayinfo;
			}
			set
			{
				// A setter that receives the same text, or null when the field is already null,
				// returns without raising either event.
				if ((this._afootpayinfo != value))
				{
					// Raised before the store, so a tracker can still capture the previous text.
					this.SendPropertyChanging();
					this._afootpayinfo = value;
					this.SendPropertyChanged("afootpayinfo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mstep", Name="mstep", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string mstep
		{
			get
			{
				return this._mstep;
			}
			set
			{
				if ((this._mstep != value))
				{
					this.SendPropertyChanging();
					this._mstep = value;
					this.SendPropertyChanged("mstep");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paydetailinfo", Name="pay_detail_info", DbType="varchar(8000)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string paydetailinfo
		{
			get
			{
				return this._paydetailinfo;
			}
			set
			{
				if ((this._paydetailinfo != value))
				{
					this.SendPropertyChanging();
					this._paydetailinfo = value;
					this.SendPropertyChanged("paydetailinfo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retailprodinfo", Name="retail_prod_info", DbType="varchar(8000)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string retailprodinfo
		{
			get
			{
				return this._retailprodinfo;
			}
			set
			{
				if ((this._retailprodinfo != value))
				{
					this.SendPropertyChanging();
					this._retailprodinfo = value;
					this.SendPropertyChanged("retailprodinfo");
				}
			}
		}

		/// <summary>
		/// Primary key of this table; it lacks CanBeNull=false, unlike the key of Category, and
		/// holds at most 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salecode", Name="sale_code", DbType="varchar(50)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string salecode
		{
			get
			{
				return this._salecode;
			}
			set
			{
				if ((this._salecode != value))
				{
					this.SendPropertyChanging();
					this._salecode = value;
					this.SendPropertyChanged("salecode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saletradeinfo", Name="sale_trade_info", DbType="varchar(8000)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string saletradeinfo
		{
			get
			{
				return this._saletradeinfo;
			}
			set
			{
				if ((this._saletradeinfo != value))
				{
					this.SendPropertyChanging();
					this._saletradeinfo = value;
					this.SendPropertyChanged("saletradeinfo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradeinfo", Name="trade_info", DbType="varchar(8000)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tradeinfo
		{
			get
			{
				return this._tradeinfo;
			}
			set
			{
				if ((this._tradeinfo != value))
				{
					this.SendPropertyChanging();
					this._tradeinfo = value;
					this.SendPropertyChanged("tradeinfo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipinfo", Name="vip_info", DbType="varchar(8000)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string vipinfo
		{
			get
			{
				return this._vipinfo;
			}
			set
			{
				if ((this._vipinfo != value))
				{
					this.SendPropertyChanging();
					this._vipinfo = value;
					this.SendPropertyChanged("vipinfo");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the shared empty-name notice only when a handler is attached; virtual, so a
		/// subclass can change how notices are sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Creates a new argument object on each call, carrying the name the setter passed, e.g.
		/// "salecode".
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
