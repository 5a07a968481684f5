/*
 * Maps a row of main.SelfWeighingGoods to an object through LINQ to SQL. The row holds a goods id
 * with its name and code, a status, a POS id and POS code, tenant and branch ids, and created and
 * updated audit fields with a deleted flag. Unlike the scale range classes, the key is the single
 * localId column, several ids are 32-bit int rather than long, and the audit strings and dates are
 * not declared non-nullable. Setters follow the same compare, PropertyChanging, store,
 * PropertyChanged order and raise nothing when the value is unchanged.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using System.ComponentModel;
namespace belbebex.pos.model.cashierdb.table
{
	
	/// <summary>
	/// Mapping is attribute-based: only members with a ColumnAttribute below are read and written,
	/// and the table name is used as written here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.SelfWeighingGoods")]
	public class SelfWeighingGoods : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object, reused by every property of every instance for PropertyChanging.
		/// Its empty name means handlers are told a change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Until assigned, strings are null, numeric ids and status are 0, dates are
		/// DateTime.MinValue and deleted is false.
		/// </summary>
		private string _localId;
		
		private int _id;
		
		private long _tenantId;
		
		private long _branchId;
		
		private string _createdBy;
		
		private System.DateTime _createdAt;
		
		private string _updatedBy;
		
		private System.DateTime _updatedAt;
		
		private bool _deleted;
		
		private int _goodsId;
		
		private string _goodsName;
		
		private string _goodsCode;
		
		private int _status;
		
		private int _posId;
		
		private string _posCode;
		
		public SelfWeighingGoods()
		{
		}
		
		/// <summary>
		/// Sole primary key, so LINQ to SQL tracks and updates rows by this string alone. With
		/// CanBeNull=false, a non-null value unique in the table has to be assigned before the
		/// object is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localId", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string localId
		{
			get
			{
				return this._localId;
			}
			set
			{
				if ((this._localId != value))
				{
					this.SendPropertyChanging();
					this._localId = value;
					this.SendPropertyChanged("localId");
				}
			}
		}
		
		/// <summary>
		/// Held as int although the other tables map their integer ids to long, so a stored value
		/// beyond the 32-bit range cannot be represented in this property. Without IsDbGenerated,
		/// and with AutoSync.Never, the held value is written as is and never refreshed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		/// Tenant and branch stay 64-bit long while id, goodsId and posId are int, so assignments
		/// between these fields need explicit conversions.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantId", Name="tenant_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long tenantId
		{
			get
			{
				return this._tenantId;
			}
			set
			{
				if ((this._tenantId != value))
				{
					this.SendPropertyChanging();
					this._tenantId = value;
					this.SendPropertyChanged("tenantId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchId", Name="branch_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public long branchId
		{
			get
			{
				return this._branchId;
			}
			set
			{
				if ((this._branchId != value))
				{
					this.SendPropertyChanging();
					this._branchId = value;
					this.SendPropertyChanged("branchId");
				}
			}
		}
		
		/// <summary>
		/// No CanBeNull=false here, so the mapping allows a null column and a null string is a
		/// valid value. The setter does not check the VARCHAR(200) size.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createdBy", Name="created_by", DbType="VARCHAR(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string createdBy
		{
			get
			{
				return this._createdBy;
			}
			set
			{
				if ((this._createdBy != value))
				{
					this.SendPropertyChanging();
					this._createdBy = value;
					this.SendPropertyChanged("createdBy");
				}
			}
		}
		
		/// <summary>
		/// The mapping leaves the column nullable, but the property is a non-nullable DateTime, so
		/// the object itself cannot hold a missing date. A new object starts at DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createdAt", Name="created_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime createdAt
		{
			get
			{
				return this._createdAt;
			}
			set
			{
				if ((this._createdAt != value))
				{
					this.SendPropertyChanging();
					this._createdAt = value;
					this.SendPropertyChanged("createdAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatedBy", Name="updated_by", DbType="VARCHAR(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string updatedBy
		{
			get
			{
				return this._updatedBy;
			}
			set
			{
				if ((this._updatedBy != value))
				{
					this.SendPropertyChanging();
					this._updatedBy = value;
					this.SendPropertyChanged("updatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatedAt", Name="updated_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime updatedAt
		{
			get
			{
				return this._updatedAt;
			}
			set
			{
				if ((this._updatedAt != value))
				{
					this.SendPropertyChanging();
					this._updatedAt = value;
					this.SendPropertyChanged("updatedAt");
				}
			}
		}
		
		/// <summary>
		/// Soft-delete flag in a TINYINT(1) column; the setter changes only this value and never
		/// removes the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleted", Name="deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				if ((this._deleted != value))
				{
					this.SendPropertyChanging();
					this._deleted = value;
					this.SendPropertyChanged("deleted");
				}
			}
		}
		
		/// <summary>
		/// Declared non-nullable, so a goods id is always written. For a new object that is 0
		/// unless it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsId", Name="goods_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int goodsId
		{
			get
			{
				return this._goodsId;
			}
			set
			{
				// An equal int skips both events, so rebinding the same goods id leaves listeners
				// untouched.
				if ((this._goodsId != value))
				{
					this.SendPropertyChanging();
					this._goodsId = value;
					this.SendPropertyChanged("goodsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsName", Name="goods_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string goodsName
		{
			get
			{
				return this._goodsName;
			}
			set
			{
				if ((this._goodsName != value))
				{
					this.SendPropertyChanging();
					this._goodsName = value;
					this.SendPropertyChanged("goodsName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsCode", Name="goods_code", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string goodsCode
		{
			get
			{
				return this._goodsCode;
			}
			set
			{
				if ((this._goodsCode != value))
				{
					this.SendPropertyChanging();
					this._goodsCode = value;
					this.SendPropertyChanged("goodsCode");
				}
			}
		}
		
		/// <summary>
		/// Stored as tinyint(4) but exposed as int, and the setter accepts any int. This class
		/// gives no meaning to particular status numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="tinyint(4)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable POS reference held as int. A new object carries 0 until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posId", Name="pos_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int posId
		{
			get
			{
				return this._posId;
			}
			set
			{
				if ((this._posId != value))
				{
					this.SendPropertyChanging();
					this._posId = value;
					this.SendPropertyChanged("posId");
				}
			}
		}
		
		/// <summary>
		/// POS code text kept next to posId. The setter does not check that the two agree or that
		/// the text fits VARCHAR(200).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posCode", Name="pos_code", DbType="VARCHAR(200)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string posCode
		{
			get
			{
				return this._posCode;
			}
			set
			{
				if ((this._posCode != value))
				{
					this.SendPropertyChanging();
					this._posCode = value;
					this.SendPropertyChanged("posCode");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name args only when a handler exists;
		/// without one, the setter just stores the value. A subclass may override this to change
		/// notification for all properties at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new PropertyChangedEventArgs per call with the exact name the setter passes,
		/// so listeners can identify the changed member.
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
