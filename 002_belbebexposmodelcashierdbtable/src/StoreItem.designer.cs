#pragma warning disable 1591

namespace belbebex.pos.model.cashierdb.table
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.StoreItem")]
	public class StoreItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Address;
		
		private string _AidCode;
		
		private System.Nullable<int> _AreaSize;
		
		private string _CanPs;
		
		private string _CanPsth;
		
		private string _CanWsAle;
		
		private string _CanWth;
		
		private string _EMail;
		
		private string _FaxNo;
		
		private int _ID;
		
		private string _LinkMan;
		
		private System.Nullable<int> _OrganID;
		
		private string _PhoneNo;
		
		private string _StoreCode;
		
		private string _StoreMemo;
		
		private string _StoreName;
		
		private string _ZipCode;

    	public StoreItem()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", Name="Address", DbType="VARCHAR(40)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AidCode", Name="AidCode", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string AidCode
		{
			get
			{
				return this._AidCode;
			}
			set
			{
				if ((this._AidCode != value))
				{
					this.SendPropertyChanging();
					this._AidCode = value;
					this.SendPropertyChanged("AidCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AreaSize", Name="AreaSize", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> AreaSize
		{
			get
			{
				return this._AreaSize;
			}
			set
			{
				if ((this._AreaSize != value))
				{
					this.SendPropertyChanging();
					this._AreaSize = value;
					this.SendPropertyChanged("AreaSize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanPs", Name="CanPS", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CanPS
		{
			get
			{
				return this._CanPs;
			}
			set
			{
				if ((this._CanPs != value))
				{
					this.SendPropertyChanging();
					this._CanPs = value;
					this.SendPropertyChanged("CanPS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanPsth", Name="CanPSTH", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CanPSTH
		{
			get
			{
				return this._CanPsth;
			}
			set
			{
				if ((this._CanPsth != value))
				{
					this.SendPropertyChanging();
					this._CanPsth = value;
					this.SendPropertyChanged("CanPSTH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanWsAle", Name="CanWSale", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CanWSale
		{
			get
			{
				return this._CanWsAle;
			}
			set
			{
				if ((this._CanWsAle != value))
				{
					this.SendPropertyChanging();
					this._CanWsAle = value;
					this.SendPropertyChanged("CanWSale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanWth", Name="CanWTH", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string CanWTH
		{
			get
			{
				return this._CanWth;
			}
			set
			{
				if ((this._CanWth != value))
				{
					this.SendPropertyChanging();
					this._CanWth = value;
					this.SendPropertyChanged("CanWTH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMail", Name="EMail", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string EMail
		{
			get
			{
				return this._EMail;
			}
			set
			{
				if ((this._EMail != value))
				{
					this.SendPropertyChanging();
					this._EMail = value;
					this.SendPropertyChanged("EMail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxNo", Name="FaxNo", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string FaxNo
		{
			get
			{
				return this._FaxNo;
			}
			set
			{
				if ((this._FaxNo != value))
				{
					this.SendPropertyChanging();
					this._FaxNo = value;
					this.SendPropertyChanged("FaxNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", Name="ID", DbType="INT", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false, IsDbGenerated=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkMan", Name="LinkMan", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LinkMan
		{
			get
			{
				return this._LinkMan;
			}
			set
			{
				if ((this._LinkMan != value))
				{
					this.SendPropertyChanging();
					this._LinkMan = value;
					this.SendPropertyChanged("LinkMan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganID", Name="OrganID", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> OrganID
		{
			get
			{
				return this._OrganID;
			}
			set
			{
				if ((this._OrganID != value))
				{
					this.SendPropertyChanging();
					this._OrganID = value;
					this.SendPropertyChanged("OrganID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneNo", Name="PhoneNo", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PhoneNo
		{
			get
			{
				return this._PhoneNo;
			}
			set
			{
				if ((this._PhoneNo != value))
				{
					this.SendPropertyChanging();
					this._PhoneNo = value;
					this.SendPropertyChanged("PhoneNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreCode", Name="StoreCode", DbType="CHAR(3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string StoreCode
		{
			get
			{
				return this._StoreCode;
			}
			set
			{
				if ((this._StoreCode != value))
				{
					this.SendPropertyChanging();
					this._StoreCode = value;
					this.SendPropertyChanged("StoreCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreMemo", Name="StoreMemo", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string StoreMemo
		{
			get
			{
				return this._StoreMemo;
			}
			set
			{
				if ((this._StoreMemo != value))
				{
					this.SendPropertyChanging();
					this._StoreMemo = value;
					this.SendPropertyChanged("StoreMemo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreName", Name="StoreName", DbType="VARCHAR(40)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string StoreName
		{
			get
			{
				return this._StoreName;
			}
			set
			{
				if ((this._StoreName != value))
				{
					this.SendPropertyChanging();
					this._StoreName = value;
					this.SendPropertyChanged("StoreName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZipCode", Name="ZipCode", DbType="CHAR(6)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ZipCode
		{
			get
			{
				return this._ZipCode;
			}
			set
			{
				if ((this._ZipCode != value))
				{
					this.SendPropertyChanging();
					this._ZipCode = value;
					this.SendPropertyChanged("ZipCode");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        #region Notify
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
        #endregion
    }
}
#pragma warning restore 1591
