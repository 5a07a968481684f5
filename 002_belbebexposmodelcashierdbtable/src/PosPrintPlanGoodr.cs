#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System;
	using System.ComponentModel;
	using System.Data;
	#if MONO_STRICT
	using System.Data.Linq;
	#else	// MONO_STRICT
	#endif	// MONO_STRICT
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_PrintPlan_Good_r")]
	public class PosPrintPlanGoodr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _catid;
		
		private System.Nullable<int> _chooseid;
		
		private string _choosename;
		
		private System.Nullable<int> _idtype;
		
		private string _localid;
		
		private string _newplanid;
		
		private System.Nullable<int> _planid;
		
		private string _printNum;
		
		public PosPrintPlanGoodr()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catid", Name="cat_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chooseid", Name="choose_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> chooseid
		{
			get
			{
				return this._chooseid;
			}
			set
			{
				if ((this._chooseid != value))
				{
					this.SendPropertyChanging();
					this._chooseid = value;
					this.SendPropertyChanged("chooseid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_choosename", Name="choose_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string choosename
		{
			get
			{
				return this._choosename;
			}
			set
			{
				if ((this._choosename != value))
				{
					this.SendPropertyChanging();
					this._choosename = value;
					this.SendPropertyChanged("choosename");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idtype", Name="id_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> idtype
		{
			get
			{
				return this._idtype;
			}
			set
			{
				if ((this._idtype != value))
				{
					this.SendPropertyChanging();
					this._idtype = value;
					this.SendPropertyChanged("idtype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newplanid", Name="new_plan_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string newplanid
		{
			get
			{
				return this._newplanid;
			}
			set
			{
				if ((this._newplanid != value))
				{
					this.SendPropertyChanging();
					this._newplanid = value;
					this.SendPropertyChanged("newplanid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planid", Name="plan_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> planid
		{
			get
			{
				return this._planid;
			}
			set
			{
				if ((this._planid != value))
				{
					this.SendPropertyChanging();
					this._planid = value;
					this.SendPropertyChanged("planid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printNum", Name="printNUM", DbType="string", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string printNUM
		{
			get
			{
				return this._printNum;
			}
			set
			{
				if ((this._printNum != value))
				{
					this.SendPropertyChanging();
					this._printNum = value;
					this.SendPropertyChanged("printNUM");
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
