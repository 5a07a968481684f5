/*
 * Maps each row of the main.Goods_Frequently_Sold table to an object that LINQ to SQL can load,
 * track and save. When a row is loaded, its three integer columns go straight into the private
 * fields through the Storage names. Edits made through the setters raise PropertyChanging before
 * the write and PropertyChanged after it.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Goods_Frequently_Sold")]
	public class GoodsFrequentlySold : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty name serves every PropertyChanging call, so
		/// listeners learn only that some column is about to change.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private int _goodsid;
		
		private int _id;
		
		private int _sortno;

		public GoodsFrequentlySold()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int goodsid
		{
			get
			{
				return this._goodsid;
			}
			set
			{
				// Assigning the value already held, such as setting goodsid to 7 when it is 7,
				// raises no event and leaves the entity unmodified.
				if ((this._goodsid != value))
				{
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated lets LINQ to SQL leave id out of the INSERT so the database assigns it; id
		/// is also the row's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sortno", Name="sort_no", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int sortno
		{
			get
			{
				return this._sortno;
			}
			set
			{
				if ((this._sortno != value))
				{
					this.SendPropertyChanging();
					this._sortno = value;
					this.SendPropertyChanged("sortno");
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
