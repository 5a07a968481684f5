/*
 * Shows one configured printer as a rounded card, or, in add mode, as a centered "add printer"
 * tile. Each property setter stores its value and writes it straight into the matching label or
 * picture, so what the card shows follows its properties. IsAdd switches between two mutually
 * exclusive layouts by toggling control visibility, and every click path checks it. In add mode,
 * only clicks on the card, its icon or its caption raise AddNewPrinterClick; otherwise, only the
 * test, edit and delete labels raise their events. Colors are chosen once, in the constructor,
 * from the theme in the current login options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.constant;

namespace belbebex.pos.ui.UserControls
{
    [DefaultEvent("BtnClick")]
    public class PrinterInfoCard : ControlBase
    {
        public ui.themes.ButtonTheme themeInfo;
        private string _scheme;
        private PrinterType _ptintType;
        private belbebex.pos.ui.ThemeColorEnum themeColor;
        /// <summary>
        /// Starts false, yet picState shows the designer's connected image until Connect is first
        /// assigned.
        /// </summary>
        private bool _connect = false;
        /// <summary>
        /// Starts false, so a new card shows the printer-info layout until IsAdd is set to true.
        /// </summary>
        private bool _isAdd = false;

        private string _printerName;
        private string _portInfo;

        private IContainer components = null;
        public Label lblPrinterName;
        private PictureBox picType;
        private Label lblPrintType;
        private Label lblScheme;
        private Label lblPortInfo;
        private Label lblTest;
        private Label lblEdit;
        private Label lblDel;
        private PictureBox picAddPrinter;
        private Label lblAddPrinter;
        private PictureBox picState;

        /// <summary>
        /// 增加新打印机事件
        /// </summary>
        public delegate void AddNewPrinter(object sender, EventArgs e);

        /// <summary>
        /// 删除打印机点击事件
        /// </summary>
        public delegate void RemovePrinter(object sender, EventArgs e);

        /// <summary>
        /// 编辑打印机点击事件
        /// </summary>
        public delegate void EditPrinter(object sender, EventArgs e);

        /// <summary>
        /// 测试打印机点击事件
        /// </summary>
        public delegate void TestPrinter(object sender, EventArgs e);

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Description("按钮点击事件")]
        [Category("自定义")]
        public event AddNewPrinter AddNewPrinterClick;

        /// <summary>
        /// 删除打印机点击事件
        /// </summary>
        [Description("删除打印机点击事件")]
        [Category("自定义")]
        public event RemovePrinter RemovePrinterClick;

        /// <summary>
        /// 编辑打印机点击事件
        /// </summary>
        [Description("编辑打印机点击事件")]
        [Category("自定义")]
        public event EditPrinter EditPrinterClick;

        /// <summary>
        /// 测试打印机点击事件
        /// </summary>
        [Description("测试打印机点击事件")]
        [Category("自定义")]
        public event TestPrinter TestPrinterClick;

        /// <summary>
        /// Sets up the controls, copies the control name into the title, then colors the card for
        /// the current theme.
        /// </summary>
        public PrinterInfoCard()
        {
            InitializeComponent();
            this.TabStop = false;
            // Name has just been set to "PrinterInfoCard" by InitializeComponent, so the title
            // shows that text until a caller assigns PrinterName.
            this.PrinterName = Name;
            // The theme is read only here, so an existing card keeps its colors after a theme
            // change. The light theme keeps the designer's white fill and silver border.
            if (ThemeColor == ThemeColorEnum.Light)
            {
                this.lblPrinterName.ForeColor = Color.Black;
                this.lblPrintType.ForeColor = this.lblScheme.ForeColor = Color.FromArgb(0x80, 0x80, 0x80);
            }
            else
            {
                this.lblPrinterName.ForeColor = Color.White;
                this.lblPrintType.ForeColor = this.lblScheme.ForeColor = Color.FromArgb(0x95, 0x95, 0x95);
                FillColor = Color.FromArgb(0x2F, 0x39, 0x46);


                lblTest.ForeColor = Color.FromArgb(0, 0xc0, 0xbc);
                lblEdit.ForeColor = Color.FromArgb(0, 0xc0, 0xbc);
                // Setting the border to the fill color makes the outline invisible on the dark
                // background.
                RectColor = FillColor;
                lblAddPrinter.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// 打印机关联方案
        /// </summary>
        [Description("打印机关联方案")]
        [Category("自定义")]
        public string Scheme
        {
            get
            {
                return this._scheme;
            }
            set
            {
                _scheme = value;
                this.lblScheme.Text = value;
            }
        }

        /// <summary>
        /// 打印机类型
        /// </summary>
        [Description("打印机类型")]
        [Category("自定义")]
        public PrinterType PrintType
        {
            get
            {
                return this._ptintType;
            }
            set
            {
                this._ptintType = value;
                // Usb, Webport, Driver, Comport and Parallel each set both the caption and the
                // icon. Inner and any other value only clear the icon, so lblPrintType keeps its
                // previous text, which starts as the designer text.
                switch (_ptintType)
                {
                    case PrinterType.Usb:
                        this.lblPrintType.Text = "U口连接";
                        this.picType.Image = Properties.Resources.printTypeU;
                        break;
                    case PrinterType.Webport:
                        this.lblPrintType.Text = "网口连接";
                        this.picType.Image = Properties.Resources.printTypeWeb;
                        break;
                    case PrinterType.Driver:
                        this.lblPrintType.Text = "驱动";
                        this.picType.Image = Properties.Resources.printTypeDriver;
                        break;
                    case PrinterType.Comport:
                        this.lblPrintType.Text = "串口连接";
                        this.picType.Image = Properties.Resources.printTypeSerial;
                        break;
                    case PrinterType.Parallel:
                        this.lblPrintType.Text = "并口连接";
                        this.picType.Image = Properties.Resources.printTypeParallel;
                        break;
                    case PrinterType.Inner:
                        this.picType.Image = null;
                        break;
                    default:
                        this.picType.Image = null;
                        break;
                }
            }
        }

        /// <summary>
        /// 主题颜色
        /// </summary>
        [Description("主题颜色")]
        [Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get
            {
                // Once login options exist, every read converts the stored theme string and caches
                // the result in themeColor. Before that, the cached value is returned, which
                // starts as the enum default.
                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                {
                    themeColor = ui.themes.ThemeHelper.Str2ThemeColorEnum(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                }
                return this.themeColor;
            }
            set
            {
                try
                {
                    if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = ui.themes.ThemeHelper.Str2ThemeColorEnum(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 是否连接
        /// </summary>
        [Description("是否连接")]
        [Category("自定义")]
        public virtual bool Connect
        {
            get { return _connect; }
            set
            {
                _connect = value;
                // Only swaps the status image; nothing here checks the printer.
                picState.Image=value?Properties.Resources.PrinterConnect:Properties.Resources.PrinterDisconnect;
            }
        }

        /// <summary>
        /// 是否是增加模式
        /// </summary>
        [Description("是否是增加模式")]
        [Category("自定义")]
        public virtual bool IsAdd
        {
            get { return _isAdd; }
            set
            {
                // The field is stored before visibility changes, because the VisibleChanged
                // handlers below fire during these assignments.
                _isAdd = value;
                this.picType.Visible = !value;
                this.lblPrinterName.Visible = !value;
                this.lblPrintType.Visible = !value;
                this.lblScheme.Visible = !value;
                this.lblPortInfo.Visible = !value;
                this.lblTest.Visible = !value;
                this.lblEdit.Visible = !value;
                this.lblDel.Visible = !value;
                this.picState.Visible = !value;
                picAddPrinter.Visible = value;
                lblAddPrinter.Visible = value;
                // The hand cursor marks the whole card as clickable in add mode, matching
                // PrinterInfoCard_Click, which only acts then.
                this.Cursor = value ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// 打印机名称
        /// </summary>
        [Description("打印机名称")]
        [Category("自定义")]
        public virtual string PrinterName
        {
            get { return _printerName; }
            set
            {
                _printerName = value;
                lblPrinterName.Text=value;
            }
        }

        /// <summary>
        /// 端口信息
        /// </summary>
        [Description("端口信息")]
        [Category("自定义")]
        public virtual string PortInfo
        {
            get { return _portInfo; }
            set
            {
                _portInfo = value;
                lblPortInfo.Text = value;
            }
        }

        /// <summary>
        /// Keeps the add-mode picture and caption horizontally centered when the card is resized.
        /// For example, at width 308 the 70-wide picture gets Left (308-70)/2 = 119 and the 97-wide
        /// caption gets 105; integer division rounds down.
        /// </summary>
        private void PrinterInfoCard_SizeChanged(object sender, EventArgs e)
        {
            if (IsAdd)
            {
                picAddPrinter.Left = (this.Width - picAddPrinter.Width) / 2;
                lblAddPrinter.Left = (this.Width - lblAddPrinter.Width) / 2;
            }
        }

        /// <summary>
        /// Runs when IsAdd makes the picture visible, so it is centered even if the card is never
        /// resized afterwards.
        /// </summary>
        private void picAddPrinter_VisibleChanged(object sender, EventArgs e)
        {
            if (picAddPrinter.Visible)
                picAddPrinter.Left = (this.Width - picAddPrinter.Width) / 2;
        }

        private void lblAddPrinter_VisibleChanged(object sender, EventArgs e)
        {
            if (lblAddPrinter.Visible)
                lblAddPrinter.Left = (this.Width - lblAddPrinter.Width) / 2;
        }

        /// <summary>
        /// Also reached from the caption and picture handlers, because clicks on child controls do
        /// not raise this control's Click. EventArgs is passed as null, so subscribers must not use
        /// e.
        /// </summary>
        private void PrinterInfoCard_Click(object sender, EventArgs e)
        {
            if (IsAdd)
            {
                if (AddNewPrinterClick != null)
                    AddNewPrinterClick.Invoke(this, null);
            }
        }

        private void lblAddPrinter_Click(object sender, EventArgs e)
        {
            PrinterInfoCard_Click(null, null);
        }

        private void picAddPrinter_Click(object sender, EventArgs e)
        {
            PrinterInfoCard_Click(null, null);
        }

        /// <summary>
        /// These labels are already hidden in add mode; the IsAdd check also blocks raising the
        /// event if the handler is called anyway.
        /// </summary>
        private void lblEdit_Click(object sender, EventArgs e)
        {
            if (!IsAdd)
            {
                if (EditPrinterClick != null)
                    EditPrinterClick.Invoke(this, null);
            }
        }

        private void lblDel_Click(object sender, EventArgs e)
        {
            if (!IsAdd)
            {
                if (RemovePrinterClick != null)
                    RemovePrinterClick.Invoke(this, null);
            }
        }

        private void lblTest_Click(object sender, EventArgs e)
        {
            if (!IsAdd)
            {
                if (TestPrinterClick != null)
                    TestPrinterClick.Invoke(this, null);
            }
        }

        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 308x254 layout. Name, type and scheme labels stretch with the width,
        /// while picState and lblDel are anchored top-right and follow the right edge. Controls
        /// added earlier sit higher in the z-order, so picState draws above the rest. AutoScaleMode
        /// None keeps positions in raw pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrinterName = new Label();
            this.picType = new PictureBox();
            this.lblPrintType = new Label();
            this.lblScheme = new Label();
            this.lblPortInfo = new Label();
            this.lblTest = new Label();
            this.lblEdit = new Label();
            this.lblDel = new Label();
            this.picAddPrinter = new PictureBox();
            this.lblAddPrinter = new Label();
            this.picState = new PictureBox();
            ((ISupportInitialize)(this.picType)).BeginInit();
            ((ISupportInitialize)(this.picAddPrinter)).BeginInit();
            ((ISupportInitialize)(this.picState)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrinterName
            // 
            this.lblPrinterName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblPrinterName.BackColor = Color.Transparent;
            this.lblPrinterName.Font = new Font("微软雅黑", 20F, FontStyle.Bold);
            this.lblPrinterName.ForeColor = Color.Black;
            this.lblPrinterName.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblPrinterName.Location = new Point(99, 42);
            this.lblPrinterName.Name = "lblPrinterName";
            this.lblPrinterName.Size = new Size(190, 35);
            this.lblPrinterName.TabIndex = 0;
            this.lblPrinterName.Text = "打印机名称";
            this.lblPrinterName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picType
            // 
            this.picType.Location = new Point(18, 42);
            this.picType.Name = "picType";
            this.picType.Size = new Size(77, 77);
            this.picType.TabIndex = 4;
            this.picType.TabStop = false;
            // 
            // lblPrintType
            // 
            this.lblPrintType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblPrintType.BackColor = Color.Transparent;
            this.lblPrintType.Font = new Font("微软雅黑", 12F);
            this.lblPrintType.ForeColor = Color.Gray;
            this.lblPrintType.Location = new Point(108, 85);
            this.lblPrintType.Name = "lblPrintType";
            this.lblPrintType.Size = new Size(181, 21);
            this.lblPrintType.TabIndex = 5;
            this.lblPrintType.Text = "U口 | ";
            // 
            // lblScheme
            // 
            this.lblScheme.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblScheme.BackColor = Color.Transparent;
            this.lblScheme.Font = new Font("微软雅黑", 12F);
            this.lblScheme.ForeColor = Color.Gray;
            this.lblScheme.Location = new Point(21, 135);
            this.lblScheme.Name = "lblScheme";
            this.lblScheme.Size = new Size(268, 44);
            this.lblScheme.TabIndex = 6;
            this.lblScheme.Text = "档口名称一大堆\r\n第二行\r\n第三行";
            // 
            // lblPortInfo
            // 
            this.lblPortInfo.BackColor = Color.Transparent;
            this.lblPortInfo.Font = new Font("微软雅黑", 12F);
            this.lblPortInfo.ForeColor = Color.Gray;
            this.lblPortInfo.Location = new Point(21, 192);
            this.lblPortInfo.Name = "lblPortInfo";
            this.lblPortInfo.Size = new Size(268, 21);
            this.lblPortInfo.TabIndex = 7;
            this.lblPortInfo.Text = "ip： 192.168.1.1";
            // 
            // lblTest
            // 
            this.lblTest.AutoSize = true;
            this.lblTest.BackColor = Color.Transparent;
            this.lblTest.Cursor = Cursors.Hand;
            this.lblTest.Font = new Font("微软雅黑", 12F);
            this.lblTest.ForeColor = Color.FromArgb(24, 144, 255);
            this.lblTest.Location = new Point(21, 223);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new Size(74, 21);
            this.lblTest.TabIndex = 8;
            this.lblTest.Text = "打印测试";
            this.lblTest.Click += new EventHandler(this.lblTest_Click);
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.BackColor = Color.Transparent;
            this.lblEdit.Cursor = Cursors.Hand;
            this.lblEdit.Font = new Font("微软雅黑", 12F);
            this.lblEdit.ForeColor = Color.FromArgb(24, 144, 255);
            this.lblEdit.Location = new Point(108, 223);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new Size(90, 21);
            this.lblEdit.TabIndex = 9;
            this.lblEdit.Text = "修改打印机";
            this.lblEdit.Click += new EventHandler(this.lblEdit_Click);
            // 
            // lblDel
            // 
            this.lblDel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblDel.AutoSize = true;
            this.lblDel.BackColor = Color.Transparent;
            this.lblDel.Cursor = Cursors.Hand;
            this.lblDel.Font = new Font("微软雅黑", 12F);
            this.lblDel.ForeColor = Color.FromArgb(255, 60, 48);
            this.lblDel.Location = new Point(247, 223);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new Size(42, 21);
            this.lblDel.TabIndex = 10;
            this.lblDel.Text = "删除";
            this.lblDel.Click += new EventHandler(this.lblDel_Click);
            // 
            // picAddPrinter
            // 
            this.picAddPrinter.Image = Properties.Resources.添加打印机;
            this.picAddPrinter.Location = new Point(128, 62);
            this.picAddPrinter.Name = "picAddPrinter";
            this.picAddPrinter.Size = new Size(70, 80);
            this.picAddPrinter.TabIndex = 11;
            this.picAddPrinter.TabStop = false;
            this.picAddPrinter.Visible = false;
            this.picAddPrinter.VisibleChanged += new EventHandler(this.picAddPrinter_VisibleChanged);
            this.picAddPrinter.Click += new EventHandler(this.picAddPrinter_Click);
            // 
            // lblAddPrinter
            // 
            this.lblAddPrinter.BackColor = Color.Transparent;
            this.lblAddPrinter.Font = new Font("微软雅黑", 12F);
            this.lblAddPrinter.ForeColor = Color.Black;
            this.lblAddPrinter.Location = new Point(108, 153);
            this.lblAddPrinter.Name = "lblAddPrinter";
            this.lblAddPrinter.Size = new Size(97, 21);
            this.lblAddPrinter.TabIndex = 12;
            this.lblAddPrinter.Text = "添加打印机";
            this.lblAddPrinter.Visible = false;
            this.lblAddPrinter.VisibleChanged += new EventHandler(this.lblAddPrinter_VisibleChanged);
            this.lblAddPrinter.Click += new EventHandler(this.lblAddPrinter_Click);
            // 
            // picState
            // 
            this.picState.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.picState.Image = Properties.Resources.PrinterConnect;
            this.picState.Location = new Point(247, 4);
            this.picState.Name = "picState";
            this.picState.Size = new Size(56, 26);
            this.picState.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picState.TabIndex = 13;
            this.picState.TabStop = false;
            // 
            // PrinterInfoCard
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.picState);
            this.Controls.Add(this.lblAddPrinter);
            this.Controls.Add(this.picAddPrinter);
            this.Controls.Add(this.lblDel);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.lblPortInfo);
            this.Controls.Add(this.lblScheme);
            this.Controls.Add(this.lblPrintType);
            this.Controls.Add(this.picType);
            this.Controls.Add(this.lblPrinterName);
            this.Cursor = Cursors.Default;
            this.FillColor = Color.White;
            this.IsRadius = true;
            this.IsShowRect = true;
            this.Name = "PrinterInfoCard";
            this.RectColor = Color.Silver;
            this.Size = new Size(308, 254);
            this.SizeChanged += new EventHandler(this.PrinterInfoCard_SizeChanged);
            this.Click += new EventHandler(this.PrinterInfoCard_Click);
            ((ISupportInitialize)(this.picType)).EndInit();
            ((ISupportInitialize)(this.picAddPrinter)).EndInit();
            ((ISupportInitialize)(this.picState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
