/*
 * Maps one row of the main.printer table to a LINQ to SQL entity. Each setter compares the new
 * value with its backing field and, only when they differ, raises PropertyChanging, stores the
 * value and raises PropertyChanged, in that order, so a tracking DataContext can copy the old
 * value first. Rows loaded from the database fill the Storage fields directly without going
 * through the setters.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.printer")]
	public class Printer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		
		/// <summary>
		/// This one object is reused for every PropertyChanging call, which avoids an allocation
		/// per change. Its empty property name means listeners cannot tell which column is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;

        private int _typeid;

        private string _name;

        private string _modelname;

        private string _manufacturer;

        private string _serialnumber;

        private int _connectstate;

        private int _papertype;

        private int _enabled;

    public Printer()
		{
		}
		
		/// <summary>
		/// The database assigns this key on insert. With AutoSync.Never the generated number is not
		/// copied back after submit, so id keeps its in-memory value until the row is reloaded.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		/// <summary>
		/// The property keeps the column name type_id while the field is _typeid. The Storage
		/// string, not the naming, ties them together, so renaming the field also requires changing
		/// Storage.
		/// </summary>
		[Column(Storage="_typeid", Name="type_id", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int type_id
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this.SendPropertyChanging();
					this._typeid = value;
					this.SendPropertyChanged("type_id");
				}
			}
		}
		
		[Column(Storage="_name", Name="name", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				// String != compares content, so a new string equal to the old one raises no
				// events. A change between null and empty text does raise them.
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[Column(Storage="_modelname", Name="model_name", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string model_name
		{
			get
			{
				return this._modelname;
			}
			set
			{
				if ((this._modelname != value))
				{
					this.SendPropertyChanging();
					this._modelname = value;
					this.SendPropertyChanged("model_name");
				}
			}
		}
		
		[Column(Storage="_manufacturer", Name="manufacturer", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string manufacturer
		{
			get
			{
				return this._manufacturer;
			}
			set
			{
				if ((this._manufacturer != value))
				{
					this.SendPropertyChanging();
					this._manufacturer = value;
					this.SendPropertyChanged("manufacturer");
				}
			}
		}
		
		[Column(Storage="_serialnumber", Name="serial_number", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string serial_number
		{
			get
			{
				return this._serialnumber;
			}
			set
			{
				if ((this._serialnumber != value))
				{
					this.SendPropertyChanging();
					this._serialnumber = value;
					this.SendPropertyChanged("serial_number");
				}
			}
		}
		
		/// <summary>
		/// connect_state, paper_type and enabled are plain ints with no range check. This class
		/// gives their values no meaning, so any int, including 0, is stored as given.
		/// </summary>
		[Column(Storage="_connectstate", Name="connect_state", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int connect_state
		{
			get
			{
				return this._connectstate;
			}
			set
			{
				if ((this._connectstate != value))
				{
					this.SendPropertyChanging();
					this._connectstate = value;
					this.SendPropertyChanged("connect_state");
				}
			}
		}
		
		[Column(Storage="_papertype", Name="paper_type", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int paper_type
		{
			get
			{
				return this._papertype;
			}
			set
			{
				if ((this._papertype != value))
				{
					this.SendPropertyChanging();
					this._papertype = value;
					this.SendPropertyChanged("paper_type");
				}
			}
		}
		
		[Column(Storage="_enabled", Name="enabled", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int enabled
		{
			get
			{
				return this._enabled;
			}
			set
			{
				if ((this._enabled != value))
				{
					this.SendPropertyChanging();
					this._enabled = value;
					this.SendPropertyChanged("enabled");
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
		/// A new argument object is built on each call with the given name. That name must match
		/// the public property name, for example serial_number rather than _serialnumber, for bound
		/// controls to refresh.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
