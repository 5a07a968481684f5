/*
 * Maps one row of the main.Give_Back_Reason table for LINQ to SQL, with one property per column
 * backed by a private field. Every setter follows one pattern: it compares the new value with the
 * stored one, raises PropertyChanging, stores the value, then raises PropertyChanged with the
 * property name. A change tracker subscribed to these events can record the object as modified
 * before any field is overwritten. Assigning an equal value raises no events.
 */
#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Diagnostics;

	/// <summary>
	/// The key is the string local_id column, not the int id column. AutoSync.Never on every column
	/// means no value is read back from the database after an insert or update.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Give_Back_Reason")]
	public class GiveBackReason : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance is shared by all objects and all setters, so a changing notification
		/// allocates nothing; its empty name tells listeners that the whole object, not one named
		/// property, is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private int _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _memo;
		
		private string _reason;
		
		private System.Nullable<int> _type;

		public GiveBackReason()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// For nullable fields the lifted != treats null and null as equal, so setting null
				// over null raises nothing; null against 5 differs and raises both events. String
				// fields compare by content, not by reference.
				if ((this._createat != value))
				{
					// The changing notification must come before the assignment, so that a
					// listener still sees the old value; moving it after the store would hand the
					// tracker the new value as the original.
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		/// <summary>
		/// CanBeNull=false matches the non-nullable int, so a missing value reads as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// The tinyint(1) column is read as a nullable bool, so a row can hold true, false or no
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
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
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// Although the mapping marks this key as non-null, the setter itself does not reject null;
		/// it only compares and notifies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reason", Name="reason", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string reason
		{
			get
			{
				return this._reason;
			}
			set
			{
				if ((this._reason != value))
				{
					this.SendPropertyChanging();
					this._reason = value;
					this.SendPropertyChanged("reason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", Name="type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> type
		{
			get
			{
				return this._type;
			}
			set
			{
				if ((this._type != value))
				{
					this.SendPropertyChanging();
					this._type = value;
					this.SendPropertyChanged("type");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual so a subclass can replace the notification; when nothing is
		/// subscribed, the event field is null and the call is skipped.
		/// </summary>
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
				// Unlike the changing event, each call allocates fresh arguments carrying the
				// property name, such as "memo", so listeners know which value changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
