/*
 * Maps one row of main.Pos_Promotion_Cat_r onto a LINQ to SQL entity keyed by promotionid and
 * catid together. The row also holds a nullable discountrate and audit columns. Setters follow the
 * same sequence throughout: compare, raise PropertyChanging, assign, raise PropertyChanged.
 * Nothing is raised when the value is unchanged. Apart from the two key columns, every mapped
 * column here is nullable, so a row can be inserted with only the keys set.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Data.Linq;
using global::System.Data.Linq.Mapping;
using global::System.Diagnostics;
namespace belbebex.pos.model.cashierdb.table
{
	[global::System.Data.Linq.Mapping.Table(Name="main.Pos_Promotion_Cat_r")]
	public class PosPromotionCatr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name, reused for every pre-change
		/// notification from this class.
		/// </summary>
		private static readonly PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _catid;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		/// <summary>
		/// DECIMAL(4, 3) allows four digits, three of them after the point, so the column can hold
		/// at most 9.999. A value like 0.85 fits, but 12.5 does not. The setter applies no such
		/// limit.
		/// </summary>
		private System.Nullable<decimal> _discountrate;
		
		/// <summary>
		/// Unlike the Pos_Promotion table, this column is named isdeleted without an underscore and
		/// is nullable, so a row can be in none of the deleted or not-deleted states.
		/// </summary>
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private int _promotionid;
		
    /// <summary>
    /// Both key fields start at 0. Until the caller assigns them, every new instance carries the
    /// same composite key.
    /// </summary>
    public PosPromotionCatr()
		{
		}
		
		/// <summary>
		/// catid and promotionid together make up a composite key. Both are set by the caller,
		/// and AutoSync.Never means no values are read back after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catid", Name="cat_id", DbType="INT", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int catid
		{
			get
			{
				return this._catid;
			}
			set
			{
				if ((this._catid != value))
				{
					this.SendPropertyChanging();
					this._catid = value;
					this.SendPropertyChanged("catid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountrate", Name="discount_rate", DbType="DECIMAL(4, 3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> discountrate
		{
			get
			{
				return this._discountrate;
			}
			set
			{
				if ((this._discountrate != value))
				{
					this.SendPropertyChanging();
					this._discountrate = value;
					this.SendPropertyChanged("discountrate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="isdeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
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
		/// The second half of the composite key. No Association attribute links this class to a
		/// promotion entity, so rows must be matched to promotions by an explicit join on this
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="INT", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int promotionid
		{
			get
			{
				return this._promotionid;
			}
			set
			{
				if ((this._promotionid != value))
				{
					this.SendPropertyChanging();
					this._promotionid = value;
					this.SendPropertyChanged("promotionid");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Uses the shared empty-name arguments, so handlers cannot learn which column is
				// about to change.
				this.PropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Reports the property name passed by the setter, such as catid, not the mapped
				// column name cat_id.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
