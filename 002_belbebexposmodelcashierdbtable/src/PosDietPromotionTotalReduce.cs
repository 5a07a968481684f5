/*
 * Maps each row of main.Pos_Diet_Promotion_Total_Reduce to a PosDietPromotionTotalReduce object
 * for LINQ to SQL. The row holds a link to a diet promotion id, decimal satisfy, reduction and
 * discount amounts, a reduce type, and start and end times kept as text. Each property setter
 * skips unchanged values; otherwise it runs a partial Changing hook, raises PropertyChanging,
 * stores the field, raises PropertyChanged and runs a partial Changed hook. A DataContext relies
 * on this order to capture original values before an edit.
 */
#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Diet_Promotion_Total_Reduce")]
	public partial class PosDietPromotionTotalReduce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single cached args object with an empty name serves every PropertyChanging call. This
		/// saves an allocation per set, but the changing event never says which member is changing.
		/// </summary>
		private static readonly System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");

		/// <summary>
		/// These are the Storage targets of the column mappings. Rows read from the database are
		/// written directly into them, bypassing the setters, their hooks and both events.
		/// </summary>
		private System.Nullable<System.DateTime> _createat;
		private string _createby;
		private System.Nullable<int> _dietpromotionid;
		private System.Nullable<decimal> _discount;
		/// <summary>
		/// The start and end times are plain strings, not DateTime values. Any comparison between
		/// them in code is textual unless the text is parsed first.
		/// </summary>
		private string _endtime;
		private int _id;
		private System.Nullable<bool> _isdeleted;
		private System.Nullable<System.DateTime> _lastupdateat;
		private string _lastupdateby;
		private string _localid;
		private System.Nullable<int> _reducetype;
		private System.Nullable<decimal> _reduction;
		private System.Nullable<decimal> _satisfy;
		private string _starttime;

        #region 可扩展方法
		/// <summary>
		/// OnCreated and the per-column hooks below disappear from the compiled class, calls
		/// included, unless another part of this partial class implements them.
		/// </summary>
		partial void OnCreated();
		
		partial void OncreateatChanged();
		
		partial void OncreateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OncreatebyChanged();
		
		partial void OncreatebyChanging(string value);
		
		partial void OndietpromotionidChanged();
		
		partial void OndietpromotionidChanging(System.Nullable<int> value);
		
		partial void OndiscountChanged();
		
		partial void OndiscountChanging(System.Nullable<decimal> value);
		
		partial void OnendtimeChanged();
		
		partial void OnendtimeChanging(string value);
		
		partial void OnidChanged();
		
		partial void OnidChanging(int value);
		
		partial void OnisdeletedChanged();
		
		partial void OnisdeletedChanging(System.Nullable<bool> value);
		
		partial void OnlastupdateatChanged();
		
		partial void OnlastupdateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OnlastupdatebyChanged();
		
		partial void OnlastupdatebyChanging(string value);
		
		partial void OnlocalidChanged();
		
		partial void OnlocalidChanging(string value);
		
		partial void OnreducetypeChanged();
		
		partial void OnreducetypeChanging(System.Nullable<int> value);
		
		partial void OnreductionChanged();
		
		partial void OnreductionChanging(System.Nullable<decimal> value);
		
		partial void OnsatisfyChanged();
		
		partial void OnsatisfyChanging(System.Nullable<decimal> value);
		
		partial void OnstarttimeChanged();
		
		partial void OnstarttimeChanging(string value);
        #endregion

        /// <summary>
        /// The constructor does nothing beyond invoking OnCreated. Nullable and string members
        /// start as null, including starttime and endtime even though their columns are mapped
        /// non-null, and id starts at 0.
        /// </summary>
        public PosDietPromotionTotalReduce()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// Lifted inequality on Nullable<DateTime>: two nulls compare equal, so clearing an
				// already-null value fires nothing.
				if ((this._createat != value))
				{
					this.OncreateatChanging(value);
					// Raising PropertyChanging before the field is overwritten gives a subscribed
					// change tracker its chance to copy the original state. Moving it after the
					// assignment would lose that snapshot.
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
					this.OncreateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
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
					this.OncreatebyChanging(value);
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
					this.OncreatebyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> dietpromotionid
		{
			get
			{
				return this._dietpromotionid;
			}
			set
			{
				if ((this._dietpromotionid != value))
				{
					this.OndietpromotionidChanging(value);
					this.SendPropertyChanging();
					this._dietpromotionid = value;
					this.SendPropertyChanged("dietpromotionid");
					this.OndietpromotionidChanged();
				}
			}
		}
		
		/// <summary>
		/// Like satisfy and reduction, this is declared DECIMAL(11,3): at most 11 digits, three of
		/// them after the point, for example 99999999.999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", Name="discount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				if ((this._discount != value))
				{
					this.OndiscountChanging(value);
					this.SendPropertyChanging();
					this._discount = value;
					this.SendPropertyChanged("discount");
					this.OndiscountChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as required in the mapping. The property still accepts
		/// null, and the constructor leaves it null until something assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endtime", Name="end_time", DbType="TEXT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string endtime
		{
			get
			{
				return this._endtime;
			}
			set
			{
				if ((this._endtime != value))
				{
					this.OnendtimeChanging(value);
					this.SendPropertyChanging();
					this._endtime = value;
					this.SendPropertyChanged("endtime");
					this.OnendtimeChanged();
				}
			}
		}
		
		/// <summary>
		/// The primary key is generated by the database on insert, and the DataContext identifies
		/// tracked objects by it.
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnisdeletedChanging(value);
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
					this.OnisdeletedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
					this.OnlastupdateatChanging(value);
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
					this.OnlastupdateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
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
					this.OnlastupdatebyChanging(value);
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
					this.OnlastupdatebyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.OnlocalidChanging(value);
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
					this.OnlocalidChanged();
				}
			}
		}
		
		/// <summary>
		/// This nullable int keeps the type value absent (null) distinct from any number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reducetype", Name="reduce_type", DbType="int(11)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> reducetype
		{
			get
			{
				return this._reducetype;
			}
			set
			{
				if ((this._reducetype != value))
				{
					this.OnreducetypeChanging(value);
					this.SendPropertyChanging();
					this._reducetype = value;
					this.SendPropertyChanged("reducetype");
					this.OnreducetypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reduction", Name="reduction", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> reduction
		{
			get
			{
				return this._reduction;
			}
			set
			{
				// Two null decimals compare equal, and a null compared with 0 compares unequal.
				// Setting 0 over null is therefore a change that raises both events.
				if ((this._reduction != value))
				{
					this.OnreductionChanging(value);
					this.SendPropertyChanging();
					this._reduction = value;
					this.SendPropertyChanged("reduction");
					this.OnreductionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_satisfy", Name="satisfy", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> satisfy
		{
			get
			{
				return this._satisfy;
			}
			set
			{
				if ((this._satisfy != value))
				{
					this.OnsatisfyChanging(value);
					this.SendPropertyChanging();
					this._satisfy = value;
					this.SendPropertyChanged("satisfy");
					this.OnsatisfyChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is declared TEXT and non-null, and the value is stored exactly as given, with
		/// no format check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_starttime", Name="start_time", DbType="TEXT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string starttime
		{
			get
			{
				return this._starttime;
			}
			set
			{
				if ((this._starttime != value))
				{
					this.OnstarttimeChanging(value);
					this.SendPropertyChanging();
					this._starttime = value;
					this.SendPropertyChanged("starttime");
					this.OnstarttimeChanged();
				}
			}
		}

		/// <summary>
		/// The setters publish through these events. A DataContext or a binding source subscribes
		/// here to learn about edits.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The method is overridable by derived classes. With no subscriber attached, it returns
		/// without doing anything.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object per call carries the property name that the caller passed in.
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
