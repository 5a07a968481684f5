/*
 * Maps each row of main.Goods_Spec to a LINQ to SQL entity with eight column fields, four of them
 * nullable. The key is the string localid, while id is an ordinary integer column that the mapping
 * does not treat as an identity. Loading fills the private fields directly through their Storage
 * names, so no events fire then. Later edits through the setters raise the changing and changed
 * events that a tracking DataContext listens to.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Goods_Spec")]
	public class GoodsSpec : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This instance is reused for every PropertyChanging raise, whichever property is being
		/// set.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _goodsspecdescription;
		
		private string _goodsspectype;
		
		private System.Nullable<int> _groupID;
		
		private int _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private string _localid;
		
		private int _orderkey;
		
		private System.Nullable<decimal> _price;

		public GoodsSpec()
		{
		}
		
		/// <summary>
		/// There is no CanBeNull=false here, so a null description maps to NULL, whereas
		/// goodsspectype below is declared non-null. Neither setter rejects null itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsspecdescription", Name="goods_spec_description", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsspecdescription
		{
			get
			{
				return this._goodsspecdescription;
			}
			set
			{
				if ((this._goodsspecdescription != value))
				{
					this.SendPropertyChanging();
					this._goodsspecdescription = value;
					this.SendPropertyChanged("goodsspecdescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsspectype", Name="goods_spec_type", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsspectype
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
		/// The Storage string must spell the field _groupID exactly, including case, because LINQ
		/// to SQL looks the member up by that text rather than by the property name groupId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupID", Name="groupId", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> groupId
		{
			get
			{
				return this._groupID;
			}
			set
			{
				// This is a lifted nullable comparison. Null against null counts as equal and
				// raises nothing, while null against 3 counts as different and raises both events.
				if ((this._groupID != value))
				{
					this.SendPropertyChanging();
					this._groupID = value;
					this.SendPropertyChanged("groupId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				// The flag has three states. Moving from false to null counts as a change and
				// raises both events.
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL identifies this row by localid, a string of up to 36 characters, both in its
		/// identity cache and in the WHERE clause of updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderkey", Name="order_key", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int orderkey
		{
			get
			{
				return this._orderkey;
			}
			set
			{
				if ((this._orderkey != value))
				{
					this.SendPropertyChanging();
					this._orderkey = value;
					this.SendPropertyChanged("orderkey");
				}
			}
		}
		
		/// <summary>
		/// decimal(11,3) allows eleven digits, three of them after the point. So 12.5 is held as
		/// 12.500, and the largest magnitude is 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", Name="price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> price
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is called before the field is written so that a tracking DataContext can copy the
		/// row's original values. Raising it after the write would hand over the new value as the
		/// original.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object is built on each call because it carries the property name, unlike
		/// the shared changing args.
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
