/*
 * Maps rows of the main.Category table to objects for LINQ to SQL and reports every edit to
 * listeners. Each column attribute names a private field as its Storage, so the mapper fills and
 * reads those fields directly, while application code goes through the properties. When a setter
 * receives a different value, it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name. This order lets a change tracker record the old state
 * before it is overwritten. Rows are identified by local_id; the integer id column is not the key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	/// <summary>
	/// The table name carries a schema prefix, so the mapper addresses main.Category rather than a
	/// bare Category.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Category")]
	public class Category : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and every setter, so PropertyChanging is always raised with an
		/// empty property name. Listeners learn only that some column of this object is about to
		/// change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private string _catcode;

		/// <summary>
		/// Nullable because this column is not declared CanBeNull=false; the signed byte can hold
		/// only -128 to 127.
		/// </summary>
		private System.Nullable<sbyte> _categorytype;

		private string _catname;

		private System.DateTime _createat;

		private string _createby;

		/// <summary>
		/// Plain integer column, not the primary key; row identity comes from _localid.
		/// </summary>
		private int _id;

		private bool _isdeleted;

		private System.DateTime _lastupdateat;

		private string _lastupdateby;

		private string _localid;

		private System.Nullable<int> _localorder;

		private string _mnemonics;

		private decimal _neworderid;

		private int _orderid;

		private int _parentid;

		public Category()
		{
		}

		/// <summary>
		/// AutoSync=Never, used on every column here, means values the database produces on insert
		/// or update are not read back into the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catcode", Name="cat_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string catcode
		{
			get
			{
				return this._catcode;
			}
			set
			{
				// Strings compare by content, so assigning an equal string, or null over null,
				// raises no events and leaves change tracking untouched.
				if ((this._catcode != value))
				{
					// The changing notice must come before the assignment, so that a listener
					// reacting to it can still see the old value.
					this.SendPropertyChanging();
					this._catcode = value;
					this.SendPropertyChanged("catcode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categorytype", Name="category_type", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<sbyte> categorytype
		{
			get
			{
				return this._categorytype;
			}
			set
			{
				// Lifted comparison on the nullable: null against null counts as equal and raises
				// nothing. Null against 0 counts as different, so setting 0 on an unset type fires
				// both events.
				if ((this._categorytype != value))
				{
					this.SendPropertyChanging();
					this._categorytype = value;
					this.SendPropertyChanged("categorytype");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catname", Name="cat_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string catname
		{
			get
			{
				return this._catname;
			}
			set
			{
				if ((this._catname != value))
				{
					this.SendPropertyChanging();
					this._catname = value;
					this.SendPropertyChanged("catname");
				}
			}
		}

		/// <summary>
		/// DateTime is a value type, so a new Category holds DateTime.MinValue here until a value
		/// is assigned; the column cannot hold null.
		/// </summary>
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
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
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
		/// Sole primary key, which the mapper uses to identify the row; at most 36 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localorder", Name="local_order", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> localorder
		{
			get
			{
				return this._localorder;
			}
			set
			{
				if ((this._localorder != value))
				{
					this.SendPropertyChanging();
					this._localorder = value;
					this.SendPropertyChanged("localorder");
				}
			}
		}

		/// <summary>
		/// One of only two Category columns without CanBeNull=false, so a null string here is
		/// allowed by the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mnemonics", Name="mnemonics", DbType="CHAR(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string mnemonics
		{
			get
			{
				return this._mnemonics;
			}
			set
			{
				if ((this._mnemonics != value))
				{
					this.SendPropertyChanging();
					this._mnemonics = value;
					this.SendPropertyChanged("mnemonics");
				}
			}
		}

		/// <summary>
		/// Decimal equality ignores trailing zeros, so assigning 1.00 over 1.0 counts as no change
		/// and raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_neworderid", Name="new_order_id", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal neworderid
		{
			get
			{
				return this._neworderid;
			}
			set
			{
				if ((this._neworderid != value))
				{
					this.SendPropertyChanging();
					this._neworderid = value;
					this.SendPropertyChanged("neworderid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderid", Name="order_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int orderid
		{
			get
			{
				return this._orderid;
			}
			set
			{
				if ((this._orderid != value))
				{
					this.SendPropertyChanging();
					this._orderid = value;
					this.SendPropertyChanged("orderid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentid", Name="parent_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int parentid
		{
			get
			{
				return this._parentid;
			}
			set
			{
				if ((this._parentid != value))
				{
					this.SendPropertyChanging();
					this._parentid = value;
					this.SendPropertyChanged("parentid");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires only when at least one handler is attached. With none, setters still store the
		/// value and simply notify nobody. Virtual, so a subclass can change how notices are sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing notice, this builds a new argument object on each call, because it
		/// carries the specific name passed by the setter, e.g. "catname".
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
