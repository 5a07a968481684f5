/*
 * Shows one selectable printer connection type as a tall rounded card with an icon, a bold name
 * and a short description, all set from PrintType. A click on the card or on any child control
 * goes through one handler that raises CardClick. The same children also share the hover handlers,
 * so the highlight holds while the pointer moves across them. Label SizeChanged handlers recenter
 * the auto-sized labels whenever new text changes their width. Fill and border colors come from
 * the theme in the current login options, which is read at construction and again on every hover
 * change.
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
    public class PrinterTypeCard : ControlBase
    {
        public ui.themes.ButtonTheme themeInfo;
        private belbebex.pos.ui.ThemeColorEnum themeColor;
        private PrinterType _ptintType;

        private IContainer components = null;
        public Label lblTypeName;
        private PictureBox picType;
        private Label lblDescription;

        /// <summary>
        /// 增加新打印机事件
        /// </summary>
        public delegate void AddNewPrinter(object sender, EventArgs e);

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Description("按钮点击事件")]
        [Category("自定义")]
        public event AddNewPrinter CardClick;

        /// <summary>
        /// Unlike PrinterInfoCard, the light branch sets the white fill explicitly. In both themes
        /// the border stays at the designer's silver.
        /// </summary>
        public PrinterTypeCard()
        {
            InitializeComponent();
            this.TabStop = false;
            if (ThemeColor == ThemeColorEnum.Light)
            {
                this.lblTypeName.ForeColor = Color.Black;
                this.lblDescription.ForeColor = Color.FromArgb(0x80, 0x80, 0x80);
                this.FillColor = Color.White;
            }
            else
            {
                this.lblTypeName.ForeColor = Color.White;
                this.lblDescription.ForeColor = Color.FromArgb(0x95, 0x95, 0x95);
                FillColor = Color.FromArgb(0x2F, 0x39, 0x46);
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
                // Each known type sets the name, the description and the icon. Inner and any other
                // value only clear the icon, leaving the designer's placeholder text. The
                // resulting size change triggers the label centering handlers.
                switch (_ptintType)
                {
                    case PrinterType.Usb:
                        this.lblTypeName.Text = "USB连接";
                        this.lblDescription.Text = "常用于前台票\r\n  据/不干胶";
                        this.picType.Image = Properties.Resources.printTypeU;
                        break;
                    case PrinterType.Webport:
                        this.lblTypeName.Text = "网口连接";
                        this.lblDescription.Text = "常用于后厨票据";
                        this.picType.Image = Properties.Resources.printTypeWeb;
                        break;
                    case PrinterType.Driver:
                        this.lblTypeName.Text = "驱动连接";
                        this.lblDescription.Text = "使用驱动程序";
                        this.picType.Image = Properties.Resources.printTypeDriver;
                        break;
                    case PrinterType.Comport:
                        this.lblTypeName.Text = "串口连接";
                        this.lblDescription.Text = "使用串口连接";
                        this.picType.Image = Properties.Resources.printTypeSerial;
                        break;
                    case PrinterType.Parallel:
                        this.lblTypeName.Text = "并口连接";
                        this.lblDescription.Text = "使用并口连接";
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
            // Returns the theme converted from the login options when they exist; otherwise it
            // returns the last cached value.
            get
            {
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
        /// Shared by the card and all three children, because child clicks do not raise the
        /// parent's Click event. EventArgs is passed as null.
        /// </summary>
        private void PrinterInfoCard_Click(object sender, EventArgs e)
        {
            if(CardClick!=null)
                CardClick.Invoke(this, null);
        }

        /// <summary>
        /// AutoSize labels change width when their text changes, so they are recentered here. For
        /// example, a 50-wide label on the 152-wide card gets Left (152-50)/2 = 51.
        /// </summary>
        private void lblTypeName_SizeChanged(object sender, EventArgs e)
        {
            lblTypeName.Left = (this.Width - lblTypeName.Width) / 2;
        }

        private void lblDescription_SizeChanged(object sender, EventArgs e)
        {
            lblDescription.Left = (this.Width - lblDescription.Width) / 2;
        }

        /// <summary>
        /// Also wired to the children: moving from the card onto a label raises the card's
        /// MouseLeave and then the label's MouseEnter, so the highlight is restored at once. The
        /// theme is reread on each event.
        /// </summary>
        private void PrinterTypeCard_MouseEnter(object sender, EventArgs e)
        {
            

            if (ThemeColor == ThemeColorEnum.Light)
            {
                FillColor = Color.FromArgb(0xf1,0xf8,0xff);
                RectColor = Color.FromArgb(24, 144, 255);
            }
            else
            {
                FillColor = Color.FromArgb(0x2e,0x44,0x4f);
                RectColor = Color.FromArgb(0, 192, 188);
            }
        }

        /// <summary>
        /// Restores the resting colors matching the constructor: a silver border in both themes and
        /// a theme-dependent fill.
        /// </summary>
        private void PrinterTypeCard_MouseLeave(object sender, EventArgs e)
        {
            if (ThemeColor == ThemeColorEnum.Light)
            {
                FillColor = Color.White;
                RectColor = Color.Silver;
            }
            else
            {
                FillColor = Color.FromArgb(0x2F, 0x39, 0x46);
                RectColor = Color.Silver;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 152x516 layout with unscaled pixel positions. It wires Click,
        /// MouseEnter and MouseLeave on the card and on each child to the shared handlers, and
        /// SizeChanged on both labels to the centering handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTypeName = new Label();
            this.picType = new PictureBox();
            this.lblDescription = new Label();
            ((ISupportInitialize)(this.picType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTypeName
            // 
            this.lblTypeName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblTypeName.AutoSize = true;
            this.lblTypeName.BackColor = Color.Transparent;
            this.lblTypeName.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblTypeName.ForeColor = Color.Black;
            this.lblTypeName.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblTypeName.Location = new Point(29, 250);
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.Size = new Size(50, 26);
            this.lblTypeName.TabIndex = 0;
            this.lblTypeName.Text = "名称";
            this.lblTypeName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTypeName.SizeChanged += new EventHandler(this.lblTypeName_SizeChanged);
            this.lblTypeName.Click += new EventHandler(this.PrinterInfoCard_Click);
            this.lblTypeName.MouseEnter += new EventHandler(this.PrinterTypeCard_MouseEnter);
            this.lblTypeName.MouseLeave += new EventHandler(this.PrinterTypeCard_MouseLeave);
            // 
            // picType
            // 
            this.picType.Location = new Point(36, 160);
            this.picType.Name = "picType";
            this.picType.Size = new Size(77, 77);
            this.picType.TabIndex = 4;
            this.picType.TabStop = false;
            this.picType.Click += new EventHandler(this.PrinterInfoCard_Click);
            this.picType.MouseEnter += new EventHandler(this.PrinterTypeCard_MouseEnter);
            this.picType.MouseLeave += new EventHandler(this.PrinterTypeCard_MouseLeave);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = Color.Transparent;
            this.lblDescription.Font = new Font("微软雅黑", 12F);
            this.lblDescription.ForeColor = Color.Gray;
            this.lblDescription.Location = new Point(30, 289);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(42, 21);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "描述";
            this.lblDescription.SizeChanged += new EventHandler(this.lblDescription_SizeChanged);
            this.lblDescription.Click += new EventHandler(this.PrinterInfoCard_Click);
            this.lblDescription.MouseEnter += new EventHandler(this.PrinterTypeCard_MouseEnter);
            this.lblDescription.MouseLeave += new EventHandler(this.PrinterTypeCard_MouseLeave);
            // 
            // PrinterTypeCard
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.picType);
            this.Controls.Add(this.lblTypeName);
            this.Cursor = Cursors.Hand;
            this.FillColor = Color.White;
            this.IsRadius = true;
            this.IsShowRect = true;
            this.Name = "PrinterTypeCard";
            this.RectColor = Color.Silver;
            this.Size = new Size(152, 516);
            this.Click += new EventHandler(this.PrinterInfoCard_Click);
            this.MouseEnter += new EventHandler(this.PrinterTypeCard_MouseEnter);
            this.MouseLeave += new EventHandler(this.PrinterTypeCard_MouseLeave);
            ((ISupportInitialize)(this.picType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
