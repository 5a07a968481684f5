#pragma warning disable 1591

using System;

namespace belbebex.pos.model.cashierdb.table 
{

  [global::System.Data.Linq.Mapping.TableAttribute(Name="main.printer_serial")]
  public partial class PrinterSerial: global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
  {

    private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

    public PrinterSerial() {
      this.OnCreated();
    }

    private int _id;
    private int _printerid;
    private int _paperwidth;
    private int _leftmargin;
    private int _bottomblankline;
    private string _port;
    private int _baudrate;
    private int _databits;
    private int _parity;
    private int _stopbits;
    private int _dataflow;

    partial void OnCreated();
    partial void OnidChanging(int value);
    partial void AfteridChanged();
    partial void Onprinter_idChanging(int value);
    partial void Afterprinter_idChanged();
    partial void Onpaper_widthChanging(int value);
    partial void Afterpaper_widthChanged();
    partial void Onleft_marginChanging(int value);
    partial void Afterleft_marginChanged();
    partial void Onbottom_blank_lineChanging(int value);
    partial void Afterbottom_blank_lineChanged();
    partial void OnportChanging(string value);
    partial void AfterportChanged();
    partial void Onbaud_rateChanging(int value);
    partial void Afterbaud_rateChanged();
    partial void Ondata_bitsChanging(int value);
    partial void Afterdata_bitsChanged();
    partial void OnparityChanging(int value);
    partial void AfterparityChanged();
    partial void Onstop_bitsChanging(int value);
    partial void Afterstop_bitsChanged();
    partial void Ondata_flowChanging(int value);
    partial void Afterdata_flowChanged();
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get {  return this._id; }
			set { 
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.AfteridChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printerid", Name="printer_id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int printer_id
		{
			get {  return this._printerid; }
			set { 
				if ((this._printerid != value))
				{
					this.Onprinter_idChanging(value);
					this.SendPropertyChanging();
					this._printerid = value;
					this.SendPropertyChanged("printer_id");
					this.Afterprinter_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paperwidth", Name="paper_width", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int paper_width
		{
			get {  return this._paperwidth; }
			set { 
				if ((this._paperwidth != value))
				{
					this.Onpaper_widthChanging(value);
					this.SendPropertyChanging();
					this._paperwidth = value;
					this.SendPropertyChanged("paper_width");
					this.Afterpaper_widthChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leftmargin", Name="left_margin", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int left_margin
		{
			get {  return this._leftmargin; }
			set { 
				if ((this._leftmargin != value))
				{
					this.Onleft_marginChanging(value);
					this.SendPropertyChanging();
					this._leftmargin = value;
					this.SendPropertyChanged("left_margin");
					this.Afterleft_marginChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bottomblankline", Name="bottom_blank_line", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int bottom_blank_line
		{
			get {  return this._bottomblankline; }
			set { 
				if ((this._bottomblankline != value))
				{
					this.Onbottom_blank_lineChanging(value);
					this.SendPropertyChanging();
					this._bottomblankline = value;
					this.SendPropertyChanged("bottom_blank_line");
					this.Afterbottom_blank_lineChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_port", Name="port", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="VARCHAR(50)", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string port
		{
			get {  return this._port; }
			set { 
				if ((this._port != value))
				{
					this.OnportChanging(value);
					this.SendPropertyChanging();
					this._port = value;
					this.SendPropertyChanged("port");
					this.AfterportChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baudrate", Name="baud_rate", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int baud_rate
		{
			get {  return this._baudrate; }
			set { 
				if ((this._baudrate != value))
				{
					this.Onbaud_rateChanging(value);
					this.SendPropertyChanging();
					this._baudrate = value;
					this.SendPropertyChanged("baud_rate");
					this.Afterbaud_rateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_databits", Name="data_bits", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int data_bits
		{
			get {  return this._databits; }
			set { 
				if ((this._databits != value))
				{
					this.Ondata_bitsChanging(value);
					this.SendPropertyChanging();
					this._databits = value;
					this.SendPropertyChanged("data_bits");
					this.Afterdata_bitsChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parity", Name="parity", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int parity
		{
			get {  return this._parity; }
			set { 
				if ((this._parity != value))
				{
					this.OnparityChanging(value);
					this.SendPropertyChanging();
					this._parity = value;
					this.SendPropertyChanged("parity");
					this.AfterparityChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stopbits", Name="stop_bits", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int stop_bits
		{
			get {  return this._stopbits; }
			set { 
				if ((this._stopbits != value))
				{
					this.Onstop_bitsChanging(value);
					this.SendPropertyChanging();
					this._stopbits = value;
					this.SendPropertyChanged("stop_bits");
					this.Afterstop_bitsChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataflow", Name="data_flow", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int data_flow
		{
			get {  return this._dataflow; }
			set { 
				if ((this._dataflow != value))
				{
					this.Ondata_flowChanging(value);
					this.SendPropertyChanging();
					this._dataflow = value;
					this.SendPropertyChanged("data_flow");
					this.Afterdata_flowChanged();
				}
			}
		}
    public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((PropertyChanging != null))
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((PropertyChanged != null))
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }
}

namespace belbebex.pos.model.cashierdb.table 
{

  [global::System.Data.Linq.Mapping.TableAttribute(Name="main.printer_type")]
  public partial class PrinterTypeTable: global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
  {

    private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

    public PrinterTypeTable() {
      this.OnCreated();
    }

    private int _id;
    private string _code;
    private string _name;
    private int _enabled;

    partial void OnCreated();
    partial void Onidchanging(int value);
    partial void Afteridchanged();
    partial void OncodeChanging(string value);
    partial void AftercodeChanged();
    partial void OnnameChanging(string value);
    partial void AfternameChanged();
    partial void Onenabledchanging(int value);
    partial void Afterenabledchanged();
    
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
	[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get {  return this._id; }
			set { 
				if ((this._id != value))
				{
					this.Onidchanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.Afteridchanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="VARCHAR (255)", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string code
		{
			get {  return this._code; }
			set { 
				if ((this._code != value))
				{
					this.OncodeChanging(value);
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
					this.AftercodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="VARCHAR (255)", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string name
		{
			get {  return this._name; }
			set { 
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.AfternameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enabled", Name="enabled", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int enabled
		{
			get {  return this._enabled; }
			set { 
				if ((this._enabled != value))
				{
					this.Onenabledchanging(value);
					this.SendPropertyChanging();
					this._enabled = value;
					this.SendPropertyChanged("enabled");
					this.Afterenabledchanged();
				}
			}
		}
    public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((PropertyChanging != null))
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((PropertyChanged != null))
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }
}

namespace belbebex.pos.model.cashierdb.table 
{

  [global::System.Data.Linq.Mapping.TableAttribute(Name="main.printer_usb")]
  public partial class PrinterUsb: global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
  {

    private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

    public PrinterUsb() {
      this.OnCreated();
    }

    private int _id;
    private int _printerid;
    private string _usbdevice;
    private int _paperwidth;
    private int _leftmargin;
    private int _bottomblankline;

    partial void OnCreated();
    partial void Onidchanging(int value);
    partial void Afteridchanged();
    partial void Onprinter_idChanging(int value);
    partial void Afterprinter_idChanged();
    partial void Onusb_deviceChanging(string value);
    partial void Afterusb_deviceChanged();
    partial void Onpaper_widthChanging(int value);
    partial void Afterpaper_widthChanged();
    partial void Onleft_marginChanging(int value);
    partial void Afterleft_marginChanged();
    partial void Onbottom_blank_lineChanging(int value);
    partial void Afterbottom_blank_lineChanged();
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get {  return this._id; }
			set { 
				if ((this._id != value))
				{
					this.Onidchanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.Afteridchanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printerid", Name="printer_id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int printer_id
		{
			get {  return this._printerid; }
			set { 
				if ((this._printerid != value))
				{
					this.Onprinter_idChanging(value);
					this.SendPropertyChanging();
					this._printerid = value;
					this.SendPropertyChanged("printer_id");
					this.Afterprinter_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usbdevice", Name="usb_device", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="VARCHAR (255)", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string usb_device
		{
			get {  return this._usbdevice; }
			set { 
				if ((this._usbdevice != value))
				{
					this.Onusb_deviceChanging(value);
					this.SendPropertyChanging();
					this._usbdevice = value;
					this.SendPropertyChanged("usb_device");
					this.Afterusb_deviceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paperwidth", Name="paper_width", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int paper_width
		{
			get {  return this._paperwidth; }
			set { 
				if ((this._paperwidth != value))
				{
					this.Onpaper_widthChanging(value);
					this.SendPropertyChanging();
					this._paperwidth = value;
					this.SendPropertyChanged("paper_width");
					this.Afterpaper_widthChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leftmargin", Name="left_margin", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int left_margin
		{
			get {  return this._leftmargin; }
			set { 
				if ((this._leftmargin != value))
				{
					this.Onleft_marginChanging(value);
					this.SendPropertyChanging();
					this._leftmargin = value;
					this.SendPropertyChanged("left_margin");
					this.Afterleft_marginChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bottomblankline", Name="bottom_blank_line", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int bottom_blank_line
		{
			get {  return this._bottomblankline; }
			set { 
				if ((this._bottomblankline != value))
				{
					this.Onbottom_blank_lineChanging(value);
					this.SendPropertyChanging();
					this._bottomblankline = value;
					this.SendPropertyChanged("bottom_blank_line");
					this.Afterbottom_blank_lineChanged();
				}
			}
		}
    public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((PropertyChanging != null))
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((PropertyChanged != null))
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }
}

namespace belbebex.pos.model.cashierdb.table 
{

  [global::System.Data.Linq.Mapping.TableAttribute(Name="main.PromotionBrandV4")]
  public partial class PromotionBrandV4: global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
  {

    private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

    public PromotionBrandV4() {
      this.OnCreated();
    }

    private int _brandID;
    private string _brandLevelCode;
    private int _dietPromotionID;
    private bool _exclude;
    private int _id;
    private bool _isDeleted;
    private int _tenantID;

    partial void OnCreated();
    partial void OnbrandIdChanging(int value);
    partial void AfterbrandIdChanged();
    partial void OnbrandLevelCodeChanging(string value);
    partial void AfterbrandLevelCodeChanged();
    partial void OndietPromotionIDChanging(int value);
    partial void AfterdietPromotionIDChanged();
    partial void OnexcludeChanging(bool value);
    partial void AfterexcludeChanged();
    partial void OnidChanging(int value);
    partial void AfteridChanged();
    partial void OnisDeletedChanging(bool value);
    partial void AfterisDeletedChanged();
    partial void OntenantIDChanging(int value);
    partial void AftertenantIDChanged();
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brandID", Name="brandId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int brandId
		{
			get {  return this._brandID; }
			set { 
				if ((this._brandID != value))
				{
					this.OnbrandIdChanging(value);
					this.SendPropertyChanging();
					this._brandID = value;
					this.SendPropertyChanged("brandId");
					this.AfterbrandIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brandLevelCode", Name="brandLevelCode", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="VARCHAR (50)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string brandLevelCode
		{
			get {  return this._brandLevelCode; }
			set { 
				if ((this._brandLevelCode != value))
				{
					this.OnbrandLevelCodeChanging(value);
					this.SendPropertyChanging();
					this._brandLevelCode = value;
					this.SendPropertyChanged("brandLevelCode");
					this.AfterbrandLevelCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietPromotionID", Name="dietPromotionId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int dietPromotionId
		{
			get {  return this._dietPromotionID; }
			set { 
				if ((this._dietPromotionID != value))
				{
					this.OndietPromotionIDChanging(value);
					this.SendPropertyChanging();
					this._dietPromotionID = value;
					this.SendPropertyChanged("dietPromotionId");
					this.AfterdietPromotionIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exclude", Name="exclude", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="TINYINT(1)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool exclude
		{
			get {  return this._exclude; }
			set { 
				if ((this._exclude != value))
				{
					this.OnexcludeChanging(value);
					this.SendPropertyChanging();
					this._exclude = value;
					this.SendPropertyChanged("exclude");
					this.AfterexcludeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get {  return this._id; }
			set { 
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.AfteridChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDeleted", Name="isDeleted", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="TINYINT(1)")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isDeleted
		{
			get {  return this._isDeleted; }
			set { 
				if ((this._isDeleted != value))
				{
					this.OnisDeletedChanging(value);
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
					this.AfterisDeletedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantID", Name="tenantId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int tenantId
		{
			get {  return this._tenantID; }
			set { 
				if ((this._tenantID != value))
				{
					this.OntenantIDChanging(value);
					this.SendPropertyChanging();
					this._tenantID = value;
					this.SendPropertyChanged("tenantId");
					this.AftertenantIDChanged();
				}
			}
		}
    public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((PropertyChanging != null))
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((PropertyChanged != null))
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }
}

namespace belbebex.pos.model.cashierdb.table 
{

  [global::System.Data.Linq.Mapping.TableAttribute(Name="main.PromotionCategoryV4")]
  public partial class PromotionCategoryV4: global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
  {

    private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

    public PromotionCategoryV4() {
      this.OnCreated();
    }

    private int _categoryID;
    private string _categoryLevelCode;
    private int _dietPromotionID;
    private bool _exclude;
    private int _id;
    private bool _isDeleted;
    private int _tenantID;

    partial void OnCreated();
    partial void OncategoryIdChanging(int value);
    partial void AftercategoryIdChanged();
    partial void OncategoryLevelCodeChanging(string value);
    partial void AftercategoryLevelCodeChanged();
    partial void OndietPromotionIDChanging(int value);
    partial void AfterdietPromotionIDChanged();
    partial void OnexcludeChanging(bool value);
    partial void AfterexcludeChanged();
    partial void OnidChanging(int value);
    partial void AfteridChanged();
    partial void OnisDeletedChanging(bool value);
    partial void AfterisDeletedChanged();
    partial void OntenantIDChanging(int value);
    partial void AftertenantIDChanged();
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categoryID", Name="categoryId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int categoryId
		{
			get {  return this._categoryID; }
			set { 
				if ((this._categoryID != value))
				{
					this.OncategoryIdChanging(value);
					this.SendPropertyChanging();
					this._categoryID = value;
					this.SendPropertyChanged("categoryId");
					this.AftercategoryIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categoryLevelCode", Name="categoryLevelCode", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="VARCHAR (50)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string categoryLevelCode
		{
			get {  return this._categoryLevelCode; }
			set { 
				if ((this._categoryLevelCode != value))
				{
					this.OncategoryLevelCodeChanging(value);
					this.SendPropertyChanging();
					this._categoryLevelCode = value;
					this.SendPropertyChanged("categoryLevelCode");
					this.AftercategoryLevelCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietPromotionID", Name="dietPromotionId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int dietPromotionId
		{
			get {  return this._dietPromotionID; }
			set { 
				if ((this._dietPromotionID != value))
				{
					this.OndietPromotionIDChanging(value);
					this.SendPropertyChanging();
					this._dietPromotionID = value;
					this.SendPropertyChanged("dietPromotionId");
					this.AfterdietPromotionIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exclude", Name="exclude", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="TINYINT(1)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool exclude
		{
			get {  return this._exclude; }
			set { 
				if ((this._exclude != value))
				{
					this.OnexcludeChanging(value);
					this.SendPropertyChanging();
					this._exclude = value;
					this.SendPropertyChanged("exclude");
					this.AfterexcludeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get {  return this._id; }
			set { 
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.AfteridChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDeleted", Name="isDeleted", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="TINYINT(1)")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isDeleted
		{
			get {  return this._isDeleted; }
			set { 
				if ((this._isDeleted != value))
				{
					this.OnisDeletedChanging(value);
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
					this.AfterisDeletedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantID", Name="tenantId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int tenantId
		{
			get {  return this._tenantID; }
			set { 
				if ((this._tenantID != value))
				{
					this.OntenantIDChanging(value);
					this.SendPropertyChanging();
					this._tenantID = value;
					this.SendPropertyChanged("tenantId");
					this.AftertenantIDChanged();
				}
			}
		}
    public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((PropertyChanging != null))
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((PropertyChanged != null))
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }
}

namespace belbebex.pos.model.cashierdb.table 
{

  [global::System.Data.Linq.Mapping.TableAttribute(Name="main.PromotionCustomerV4")]
  public partial class PromotionCustomerV4: global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
  {

    private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("");

    public PromotionCustomerV4() {
      this.OnCreated();
    }

    private int _dietPromotionID;
    private bool _exclude;
    private int _id;
    private bool _isDeleted;
    private int _tenantID;
    private int _typeID;
    private string _typeCode;
    private string _typeName;

    partial void OnCreated();
    partial void OndietPromotionIDChanging(int value);
    partial void AfterdietPromotionIDChanged();
    partial void OnexcludeChanging(bool value);
    partial void AfterexcludeChanged();
    partial void OnidChanging(int value);
    partial void AfteridChanged();
    partial void OnisDeletedChanging(bool value);
    partial void AfterisDeletedChanged();
    partial void OntenantIDChanging(int value);
    partial void AftertenantIDChanged();
    partial void OntypeIdChanging(int value);
    partial void AftertypeIdChanged();
    partial void OntypeCodeChanging(string value);
    partial void AftertypeCodeChanged();
    partial void OntypeNameChanging(string value);
    partial void AftertypeNameChanged();
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietPromotionID", Name="dietPromotionId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int dietPromotionId
		{
			get {  return this._dietPromotionID; }
			set { 
				if ((this._dietPromotionID != value))
				{
					this.OndietPromotionIDChanging(value);
					this.SendPropertyChanging();
					this._dietPromotionID = value;
					this.SendPropertyChanged("dietPromotionId");
					this.AfterdietPromotionIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exclude", Name="exclude", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="TINYINT(1)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool exclude
		{
			get {  return this._exclude; }
			set { 
				if ((this._exclude != value))
				{
					this.OnexcludeChanging(value);
					this.SendPropertyChanging();
					this._exclude = value;
					this.SendPropertyChanged("exclude");
					this.AfterexcludeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get {  return this._id; }
			set { 
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.AfteridChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDeleted", Name="isDeleted", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="TINYINT(1)")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isDeleted
		{
			get {  return this._isDeleted; }
			set { 
				if ((this._isDeleted != value))
				{
					this.OnisDeletedChanging(value);
					this.SendPropertyChanging();
					this._isDeleted = value;
					this.SendPropertyChanged("isDeleted");
					this.AfterisDeletedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantID", Name="tenantId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int tenantId
		{
			get {  return this._tenantID; }
			set { 
				if ((this._tenantID != value))
				{
					this.OntenantIDChanging(value);
					this.SendPropertyChanging();
					this._tenantID = value;
					this.SendPropertyChanged("tenantId");
					this.AftertenantIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", Name="typeId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="integer", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int typeId
		{
			get {  return this._typeID; }
			set { 
				if ((this._typeID != value))
				{
					this.OntypeIdChanging(value);
					this.SendPropertyChanging();
					this._typeID = value;
					this.SendPropertyChanged("typeId");
					this.AftertypeIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeCode", Name="typeCode", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="varchar(50)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string typeCode
		{
			get {  return this._typeCode; }
			set { 
				if ((this._typeCode != value))
				{
					this.OntypeCodeChanging(value);
					this.SendPropertyChanging();
					this._typeCode = value;
					this.SendPropertyChanged("typeCode");
					this.AftertypeCodeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeName", Name="typeName", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="varchar(50)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string typeName
		{
			get {  return this._typeName; }
			set { 
				if ((this._typeName != value))
				{
					this.OntypeNameChanging(value);
					this.SendPropertyChanging();
					this._typeName = value;
					this.SendPropertyChanged("typeName");
					this.AftertypeNameChanged();
				}
			}
		}
    public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void SendPropertyChanging()
    {
      if ((PropertyChanging != null))
      {
        PropertyChanging(this, emptyChangingEventArgs);
      }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((PropertyChanged != null))
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
#pragma warning restore 1591
