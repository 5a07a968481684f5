/*
 * Maps one row of main.BranchMenuR3 to a LINQ to SQL entity. It holds a link from branchId to an
 * optional menuId plus audit columns. Property setters raise PropertyChanging, assign, then raise
 * PropertyChanged, and do this only when the new value differs. Loading fills the Storage fields
 * directly and raises no events.
 */
namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Rows are identified by the integer id, marked IsPrimaryKey and IsDbGenerated. localid is
	/// only an ordinary nullable column in this table.
	/// </summary>
	[Table(Name="main.BranchMenuR3")]
	public class BranchMenuR3 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// branchId is the only required link. It is a plain int defaulting to 0, while menuId and
		/// tenantId are nullable.
		/// </summary>
		private int _branchID;
		
		private System.Nullable<System.DateTime> _createAt;
		
		private string _createBy;
		
		private int _id;
		
		/// <summary>
		/// A nullable bool gives three states. In C#, isDeleted == false is false when the value is
		/// null, so a test for "not deleted" must decide how to treat null.
		/// </summary>
		private System.Nullable<bool> _isDeleted;
		
		private System.Nullable<System.DateTime> _lastUpdateAt;

		private string _lastUpdateBy;
		
		private string _localid;
		
		private System.Nullable<int> _menuID;
		
		private System.Nullable<int> _tenantID;

		public BranchMenuR3()
		{
		}
		
		[Column(Storage="_branchID", Name="branchId", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
		public int branchId
		{
			get
			{
				return this._branchID;
			}
			set
			{
				if ((this._branchID != value))
				{
					this.SendPropertyChanging();
					this._branchID = value;
					this.SendPropertyChanged("branchId");
				}
			}
		}
		
		[Column(Storage="_createAt", Name="createAt", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<System.DateTime> createAt
		{
			get
			{
				return this._createAt;
			}
			set
			{
				if ((this._createAt != value))
				{
					this.SendPropertyChanging();
					this._createAt = value;
					this.SendPropertyChanged("createAt");
				}
			}
		}
		
		/// <summary>
		/// The declared DbType is "VARCHAR2(255)", which differs in spelling from the VARCHAR used
		/// elsewhere. The CLR side is an ordinary string.
		/// </summary>
		[Column(Storage="_createBy", Name="createBy", DbType="VARCHAR2(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string createBy
		{
			get
			{
				return this._createBy;
			}
			set
			{
				if ((this._createBy != value))
				{
					this.SendPropertyChanging();
					this._createBy = value;
					this.SendPropertyChanged("createBy");
				}
			}
		}
		
		/// <summary>
		/// The mapping marks id as generated by the database, so a new object's id is not meant to
		/// be chosen by the caller.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode]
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
		
		[Column(Storage="_isDeleted", Name="isDeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<bool> isDeleted
		{
			get
			{
				return this._isDeleted;
			}
			set
			{
				// For a bool? field, null to false counts as a change and fires both events. false
				// to false fires none.
				if ((this._isDeleted != value))
				{
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
				}
			}
		}
		
		[Column(Storage="_lastUpdateAt", Name="lastUpdateAt", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<System.DateTime> lastUpdateAt
		{
			get
			{
				return this._lastUpdateAt;
			}
			set
			{
				if ((this._lastUpdateAt != value))
				{
					this.SendPropertyChanging();
					this._lastUpdateAt = value;
					this.SendPropertyChanged("lastUpdateAt");
				}
			}
		}
		
		[Column(Storage="_lastUpdateBy", Name="lastUpdateBy", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public string lastUpdateBy
		{
			get
			{
				return this._lastUpdateBy;
			}
			set
			{
				if ((this._lastUpdateBy != value))
				{
					this.SendPropertyChanging();
					this._lastUpdateBy = value;
					this.SendPropertyChanged("lastUpdateBy");
				}
			}
		}
		
		/// <summary>
		/// Unlike in Branch, localid here is not the key and may be null.
		/// </summary>
		[Column(Storage="_localid", Name="localid", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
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
		/// The nullable menuId lets a row name a branch without a menu. null and 0 are different
		/// values to the setter.
		/// </summary>
		[Column(Storage="_menuID", Name="menuId", DbType="integer", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<int> menuId
		{
			get
			{
				return this._menuID;
			}
			set
			{
				if ((this._menuID != value))
				{
					this.SendPropertyChanging();
					this._menuID = value;
					this.SendPropertyChanged("menuId");
				}
			}
		}
		
		[Column(Storage="_tenantID", Name="tenantId", DbType="integer", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode]
		public System.Nullable<int> tenantId
		{
			get
			{
				return this._tenantID;
			}
			set
			{
				if ((this._tenantID != value))
				{
					this.SendPropertyChanging();
					this._tenantID = value;
					this.SendPropertyChanged("tenantId");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter uses this and passes the same empty-name args, so PropertyChanging handlers
		/// cannot tell which column is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Handlers receive the property name, such as "branchId", rather than any stored field
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
