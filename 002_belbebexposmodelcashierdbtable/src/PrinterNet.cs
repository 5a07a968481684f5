/*
 * Maps one row of main.printer_net to a LINQ to SQL entity with a printer_id, an ip text column
 * and three layout integers. A setter changes nothing when it gets the current value. Otherwise it
 * raises PropertyChanging, stores the value and raises PropertyChanged, which lets a tracking
 * DataContext keep the original value. Loaded rows are written into the Storage fields directly.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace belbebex.pos.model.cashierdb.table
{
	[Table(Name = "main.printer_net")]
	public class PrinterNet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		
		/// <summary>
		/// This single empty-name argument object serves every PropertyChanging event, so handlers
		/// cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;

        private int _printerid;

        private string _ip;

        private int _paperwidth;

        private int _leftmargin;

        private int _bottomblankline;

    public PrinterNet()
		{
		}
		
		/// <summary>
		/// The database generates this key on insert. Since AutoSync is Never, the new value does
		/// not flow back into _id.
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
		/// printer_id is stored as a bare int with no mapped association. The mapping therefore
		/// neither fetches nor validates a matching printer row.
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
		/// ip is stored as free text. No parsing or address check happens here, so an empty or
		/// malformed value is kept as given.
		/// </summary>
		[Column(Storage="_ip", Name="ip", DbType="VARCHAR (255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ip
		{
			get
			{
				return this._ip;
			}
			set
			{
				if ((this._ip != value))
				{
					this.SendPropertyChanging();
					this._ip = value;
					this.SendPropertyChanged("ip");
				}
			}
		}
		
		/// <summary>
		/// paper_width, left_margin and bottom_blank_line take any int without a range check, zero
		/// included.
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
		/// The propertyName string must equal the public property name, such as ip, because bound
		/// controls match on it.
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
