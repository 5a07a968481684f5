/*
 * Maps one row of main.printer_driver to a LINQ to SQL entity with a printer_id, a text column
 * named dirver and three layout integers. Each setter raises PropertyChanging before storing a
 * differing value and PropertyChanged after it, so a tracking DataContext sees the old value
 * first. Rows loaded from the database fill the Storage fields without raising events.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.printer_driver")]
	public class PrinterDriver : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		
		/// <summary>
		/// The same empty-name argument object is reused on every changing event, so listeners are
		/// not told which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;

        private int _printerid;

        private string _dirver;

        private int _paperwidth;

        private int _leftmargin;

        private int _bottomblankline;

    public PrinterDriver()
		{
		}
		
		/// <summary>
		/// The database fills this key on insert. With AutoSync.Never it is not read back into _id
		/// afterwards.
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
		/// printer_id carries only a number. No association to Printer is mapped, so nothing loads
		/// the related printer or checks that it exists.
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
		/// The mapping finds the column by the exact Name dirver. The property can be renamed as
		/// long as Name and Storage still point at that column and at _dirver.
		/// </summary>
		[Column(Storage="_dirver", Name="dirver", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string dirver
		{
			get
			{
				return this._dirver;
			}
			set
			{
				if ((this._dirver != value))
				{
					this.SendPropertyChanging();
					this._dirver = value;
					this.SendPropertyChanged("dirver");
				}
			}
		}
		
		/// <summary>
		/// The layout integers accept any value, including zero or negative numbers. The setters
		/// only compare the value and notify.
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
		/// The name passed in must equal the public property name, for example bottom_blank_line,
		/// for bindings to refresh.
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
