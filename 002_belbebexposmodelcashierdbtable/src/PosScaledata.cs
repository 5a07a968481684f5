/*
 * Maps rows of main.Pos_Scale_data onto a LINQ to SQL entity with eight column-backed properties
 * that share one setter pattern: an equality check, then PropertyChanging with a shared
 * empty-named argument, then the field write, then PropertyChanged naming the property. Values
 * loaded from the database go straight into the private fields named by each Storage, so only
 * assignments made by callers raise events.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table {
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Scale_data")]
	public class PosScaledata : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty name is reused for every PropertyChanging event,
		/// so listeners can't tell which property is changing.
		/// </summary>
		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<System.DateTime> _datetime;
		
		private System.Nullable<int> _goodsid;
		
		private int _id;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _saleid;
		
		private string _scaledata;
		
		private string _updatedBy;
		
		private int _weightType;
		
    /// <summary>
    /// LINQ to SQL needs this public parameterless constructor to create instances; every field
    /// keeps its default of null, 0 or false.
    /// </summary>
    public PosScaledata() {
		}

		/// <summary>
		/// The property is a Nullable&lt;DateTime&gt;, so a missing timestamp reads as null. C# is
		/// case-sensitive, so the name datetime doesn't clash with System.DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datetime", Name="date_time", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> datetime
		{
			get
			{
				return this._datetime;
			}
			set
			{
				if ((this._datetime != value))
				{
					this.SendPropertyChanging();
					this._datetime = value;
					this.SendPropertyChanged("datetime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> goodsid
		{
			get
			{
				return this._goodsid;
			}
			set
			{
				if ((this._goodsid != value))
				{
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}
		
		/// <summary>
		/// This is the primary key, and the database assigns it on insert. With AutoSync.Never, the
		/// generated value is not copied back into the object by the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Mapped as not-null, but the field starts as null on a new object until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleid", Name="saleid", DbType="VARCHAR(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string saleid
		{
			get
			{
				return this._saleid;
			}
			set
			{
				if ((this._saleid != value))
				{
					this.SendPropertyChanging();
					this._saleid = value;
					this.SendPropertyChanged("saleid");
				}
			}
		}
		
		/// <summary>
		/// The column is Scale_data, the property is Scaledata, and the field is _scaledata; the
		/// event reports the property spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scaledata", Name="Scale_data", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Scaledata
		{
			get
			{
				return this._scaledata;
			}
			set
			{
				if ((this._scaledata != value))
				{
					this.SendPropertyChanging();
					this._scaledata = value;
					this.SendPropertyChanged("Scaledata");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatedBy", Name="updatedBy", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// A non-nullable int, so a new object reads 0 here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_weightType", Name="weightType", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int weightType
		{
			get
			{
				return this._weightType;
			}
			set
			{
				if ((this._weightType != value))
				{
					this.SendPropertyChanging();
					this._weightType = value;
					this.SendPropertyChanged("weightType");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises nothing when no handler is attached, as with an object that is not tracked.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates fresh event args on each call so that they carry the changed property's name.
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
