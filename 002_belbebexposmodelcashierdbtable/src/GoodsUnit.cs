/*
 * Maps each row of main.Goods_Unit to a LINQ to SQL entity. The row holds unit code and name
 * columns, creation and last-update columns, a deletion flag and a memo. Ten private fields back
 * the ten mapped columns; localid is the only declared key, while id is a plain integer column.
 * Every setter skips equal values and otherwise brackets the write with PropertyChanging and
 * PropertyChanged, so a tracking DataContext records the edit. Only memo is mapped as nullable,
 * yet the string setters accept null for any column.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Goods_Unit")]
	public class GoodsUnit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Because the field is static, one args object serves every PropertyChanging raise on
		/// every instance.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// A field that is never assigned stays DateTime.MinValue, because DateTime is a value type
		/// and the constructor sets nothing.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private string _goodsunitcode;
		
		private string _goodsunitname;
		
		private int _id;
		
		private bool _isdeleted;
		
		private System.DateTime _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _memo;

		public GoodsUnit()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// DateTime != compares ticks only. Assigning a UTC value with the same ticks as a
				// stored local value raises no events, and the stored Kind stays as it was.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL uses DbType lengths only when it creates a schema. The setter neither trims
		/// nor checks the length of createby.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(29)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsunitcode", Name="goods_unit_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsunitcode
		{
			get
			{
				return this._goodsunitcode;
			}
			set
			{
				// Strings are compared exactly, so "KG" and "KG " with a trailing space count as
				// different and raise both events.
				if ((this._goodsunitcode != value))
				{
					this.SendPropertyChanging();
					this._goodsunitcode = value;
					this.SendPropertyChanged("goodsunitcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsunitname", Name="goods_unit_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsunitname
		{
			get
			{
				return this._goodsunitname;
			}
			set
			{
				if ((this._goodsunitname != value))
				{
					this.SendPropertyChanging();
					this._goodsunitname = value;
					this.SendPropertyChanged("goodsunitname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		/// <summary>
		/// A plain bool is mapped to TINYINT(1). Unlike the nullable flag in GoodsSpec it has no
		/// null state, and a new instance starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
				// lastupdateat follows the same ticks-only comparison as createat, so setting the
				// identical instant again does not mark the row modified.
				if ((this._lastupdateat != value))
				{
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}
		
		/// <summary>
		/// As the key, localid decides whether two loaded objects are the same entity in a
		/// DataContext's identity cache. Rows with equal id but different localid stay distinct.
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
		
		/// <summary>
		/// memo is the only column here without CanBeNull=false, so setting it to null writes NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This is invoked only after the field holds the new value, so handlers that read the
		/// property see the update.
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
