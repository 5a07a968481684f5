/*
 * Maps one row of main.printer_bluetooth to a LINQ to SQL entity holding a printer_id, two text
 * columns and three layout integers. Setters raise PropertyChanging, store the value and raise
 * PropertyChanged, and they skip all three steps when the value is unchanged. Loads go through the
 * Storage fields and bypass the setters.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.printer_bluetooth")]
	public class PrinterBluetooth : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		
		/// <summary>
		/// This shared argument object has an empty property name, so change listeners are told
		/// that something is about to change, not what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;

        private int _printerid;

        private string _mac;

        private string _pin;

        private int _paperwidth;

        private int _leftmargin;

        private int _bottomblankline;

    public PrinterBluetooth()
		{
		}
		
		/// <summary>
		/// The key is generated by the database on insert. Because AutoSync is Never, that value is
		/// not written back into _id after submit.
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
		/// printer_id is a plain int. No association to Printer is mapped, so the mapping neither
		/// loads the related printer nor checks that such a row exists.
		/// </summary>
		[Column(Storage="_printerid", Name="printer_id", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int printer_id
		{
			get
			{
				return this._printerid;
			}
			set
			{
				if ((this._printerid != value))
				{
					this.SendPropertyChanging();
					this._printerid = value;
					this.SendPropertyChanged("printer_id");
				}
			}
		}
		
		/// <summary>
		/// mac and pin are free text sized VARCHAR (255) in the column type. The setters check
		/// neither their format nor their length.
		/// </summary>
		[Column(Storage="_mac", Name="mac", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string mac
		{
			get
			{
				return this._mac;
			}
			set
			{
				if ((this._mac != value))
				{
					this.SendPropertyChanging();
					this._mac = value;
					this.SendPropertyChanged("mac");
				}
			}
		}
		
		[Column(Storage="_pin", Name="pin", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string pin
		{
			get
			{
				return this._pin;
			}
			set
			{
				if ((this._pin != value))
				{
					this.SendPropertyChanging();
					this._pin = value;
					this.SendPropertyChanged("pin");
				}
			}
		}
		
		/// <summary>
		/// paper_width, left_margin and bottom_blank_line accept any int, including zero or
		/// negative values. Units and limits are left to whatever code reads them.
		/// </summary>
		[Column(Storage="_paperwidth", Name="paper_width", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int paper_width
		{
			get
			{
				return this._paperwidth;
			}
			set
			{
				if ((this._paperwidth != value))
				{
					this.SendPropertyChanging();
					this._paperwidth = value;
					this.SendPropertyChanged("paper_width");
				}
			}
		}
		
		[Column(Storage="_leftmargin", Name="left_margin", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int left_margin
		{
			get
			{
				return this._leftmargin;
			}
			set
			{
				if ((this._leftmargin != value))
				{
					this.SendPropertyChanging();
					this._leftmargin = value;
					this.SendPropertyChanged("left_margin");
				}
			}
		}
		
		[Column(Storage="_bottomblankline", Name="bottom_blank_line", DbType="integer", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int bottom_blank_line
		{
			get
			{
				return this._bottomblankline;
			}
			set
			{
				if ((this._bottomblankline != value))
				{
					this.SendPropertyChanging();
					this._bottomblankline = value;
					this.SendPropertyChanged("bottom_blank_line");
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
		/// The name passed in must equal the public property name, such as paper_width, because
		/// bindings match on that string.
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
