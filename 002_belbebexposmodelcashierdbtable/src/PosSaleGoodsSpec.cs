/*
 * Maps one row of the Pos_Sale_Goods_Spec table onto an object for LINQ to SQL, with each column
 * held in a private field that the mapping reads and writes directly through its Storage name.
 * Application code goes through the public setters instead. Each setter does nothing when the
 * value is unchanged; otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's own name. The two Send methods are where both events fire,
 * so a change tracker or a bound view hears about each real edit made through the properties,
 * always in that order.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Diagnostics;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sale_Goods_Spec")]
	public class PosSaleGoodsSpec : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every changing event, so no
		/// allocation happens per set, and a listener cannot tell from it which property is about
		/// to change.
		/// </summary>
		private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

		private string _goodsspecdescription;

		private int _goodsspectype;

		private int _id;

		private decimal _price;

		private int _saledetailid;

		private string _saledetaillocalid;

		public PosSaleGoodsSpec()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsspecdescription", Name="goods_spec_description", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string goodsspecdescription
		{
			get
			{
				return this._goodsspecdescription;
			}
			set
			{
				// String != compares content, so assigning an equal string built elsewhere raises
				// no events, while going from null to an empty string counts as a change.
				if ((this._goodsspecdescription != value))
				{
					this.SendPropertyChanging();
					this._goodsspecdescription = value;
					this.SendPropertyChanged("goodsspecdescription");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsspectype", Name="goods_spec_type", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int goodsspectype
		{
			get
			{
				return this._goodsspectype;
			}
			set
			{
				if ((this._goodsspectype != value))
				{
					this.SendPropertyChanging();
					this._goodsspectype = value;
					this.SendPropertyChanged("goodsspectype");
				}
			}
		}

		/// <summary>
		/// The database generates this key, but with AutoSync.Never the generated value is not
		/// copied back into the object after an insert. So id keeps what it held, 0 for a new
		/// object, until the row is read again.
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
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}

		/// <summary>
		/// DECIMAL(11,3) keeps three digits after the point and eight before it, so 12.5 is held as
		/// 12.500 and the largest value is 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", Name="price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saledetailid", Name="sale_detail_id", DbType="Int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int saledetailid
		{
			get
			{
				return this._saledetailid;
			}
			set
			{
				if ((this._saledetailid != value))
				{
					this.SendPropertyChanging();
					this._saledetailid = value;
					this.SendPropertyChanged("saledetailid");
				}
			}
		}

		/// <summary>
		/// Unlike the other columns, this one leaves out CanBeNull=false, so the mapping treats it
		/// as a nullable column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saledetaillocalid", Name="saledetaillocalid", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string saledetaillocalid
		{
			get
			{
				return this._saledetaillocalid;
			}
			set
			{
				if ((this._saledetaillocalid != value))
				{
					this.SendPropertyChanging();
					this._saledetaillocalid = value;
					this.SendPropertyChanged("saledetaillocalid");
				}
			}
		}

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before the field is assigned, so listeners still see the old value; it is
		/// protected virtual, so a subclass can change how the change is announced.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object is built on each call because, unlike the changing event, this one
		/// carries the property name; that name is the C# property name, not the column name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
