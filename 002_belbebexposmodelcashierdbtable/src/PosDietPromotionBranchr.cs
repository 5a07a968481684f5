/*
 * Maps one row of main.Pos_Diet_Promotion_Branch_r to a LINQ to SQL entity. The row pairs a
 * branch_id with a diet_promotion_id and adds audit columns and a soft-delete flag. Each setter
 * compares the new value with the stored field, and only when they differ raises PropertyChanging,
 * stores the value, then raises PropertyChanged with the property name. The key is local_id, not
 * id.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name="main.Pos_Diet_Promotion_Branch_r")]
	public class PosDietPromotionBranchr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is shared by every property of every object, so no arguments are
		/// allocated per change. PropertyChanging handlers therefore cannot tell from it which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Unlike the other tables in this document, branch_id, diet_promotion_id, id and
		/// is_deleted are non-nullable here. A new instance holds 0 and false for them until set,
		/// and those defaults are what an insert writes.
		/// </summary>
		private int _branchid;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private int _dietpromotionid;
		
		private int _id;
		
		private bool _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		public PosDietPromotionBranchr()
		{
		}
		
		/// <summary>
		/// CanBeNull=false matches the non-nullable int. AutoSync.Never means LINQ to SQL does not
		/// read this column back after an insert or update, so a value changed on the database side
		/// is not copied into the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int branchid
		{
			get
			{
				return this._branchid;
			}
			set
			{
				// On a new instance the field is 0, so assigning 0 raises no events. Assigning 5
				// raises PropertyChanging, stores 5, then raises PropertyChanged("branchid").
				if ((this._branchid != value))
				{
					// The changing event must come before the assignment, because LINQ to SQL's
					// change tracker copies original values when it fires. Raising it afterwards
					// would record the new value as the original.
					this.SendPropertyChanging();
					this._branchid = value;
					this.SendPropertyChanged("branchid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> createat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int dietpromotionid
		{
			get
			{
				return this._dietpromotionid;
			}
			set
			{
				if ((this._dietpromotionid != value))
				{
					this.SendPropertyChanging();
					this._dietpromotionid = value;
					this.SendPropertyChanged("dietpromotionid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> lastupdateat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		/// local_id is the primary key LINQ to SQL uses to match rows to tracked objects, so within
		/// one DataContext two instances with the same localid stand for one row. The column holds
		/// at most 36 characters, and this setter does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		/// Called after the field changes, with a new args object carrying the property name as a
		/// literal string. Renaming a property therefore means updating the string passed in its
		/// setter.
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
