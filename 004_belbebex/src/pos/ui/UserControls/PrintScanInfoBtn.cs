/*
 * Builds a printer card that shows an icon, a title, a type label, a description and an action
 * button, and re-raises the button's click as BtnClick. Setting PrintType picks the title, type
 * text and icon, and Description writes the description label. The title comes from BtnText plus a
 * shortcut string that CtlName looks up in the logged-in user's shortcuts. That suffix is shown
 * only when the global POS options enable it. Colours are picked once in the constructor from the
 * theme stored in the login options. The corner tip label is driven by the tip properties and
 * repainted by ResetTips, which takes images from themeInfo.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;
using PosTrade = belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.constant;

namespace belbebex.pos.ui.UserControls
{
     [DefaultEvent("BtnClick")]
    public class PrintScanInfoBtn : ControlBase
    {
        /// <summary>
        /// Holds the tip images read by ResetTips, which dereferences it, so it must be assigned
        /// before IsShowTips is set to true or IsChecked_Tips is changed while tips are shown.
        /// </summary>
        public ButtonTheme themeInfo;
        #region 构造函数

        public PrintScanInfoBtn()
        {
            InitializeComponent();
            base.TabStop = false;
            // After InitializeComponent, Name is "PrintScanInfoBtn"; shortKeyString is still null,
            // so the title shows just that name until BtnText is set again.
            this.BtnText = this.Name;
            // Read through the ThemeColor getter, which queries the global login options; with the
            // Black theme the button is blue and the labels are dark, otherwise the button is teal
            // and the title is white.
            if (ThemeColor == pos.ui.ThemeColorEnum.Black)
            {
                lblPrint.ForeColor = Color.Black;
                btnPrint.FillColor = Color.FromArgb(47,137,255);
                lblPrintType.ForeColor=lblPrintDescription.ForeColor = Color.FromArgb(128,128,128);
            }
            else
            {
                lblPrint.ForeColor = Color.White;
                btnPrint.FillColor = Color.FromArgb(0, 192, 188);
                lblPrintType.ForeColor=lblPrintDescription.ForeColor = Color.FromArgb(149,149,149);
            }
        }

        #endregion

        #region 按钮点击事件
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Description("按钮点击事件"), Category("自定义")]
        public event EventHandler BtnClick;
        #endregion        

        #region 按钮样式属性
        /// <summary>
        /// Redirected to the title label, so ForeColor and BtnForeColor both write the same label
        /// colour.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return lblPrint.ForeColor;
            }
            set
            {
                lblPrint.ForeColor = value;
            }
        }

        /// <summary>
        /// Redirected to the title label; BtnFont also writes this label but keeps its own field,
        /// so the two getters can disagree.
        /// </summary>
        public override Font Font
        {
            get
            {
                return lblPrint.Font;
            }
            set
            {
                lblPrint.Font = value;
            }
        }

        public override Image BackgroundImage
        {
            get
            {
                // Falls back to null while lblPrint has not been created yet, so a read before
                // InitializeComponent does not throw.
                if (lblPrint != null)
                    return lblPrint.BackgroundImage;
                else
                    return null;
            }
            set
            {
                lblPrint.BackgroundImage = value;
            }
        }

        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                // Falls back to Stretch while lblPrint does not exist yet, matching the default
                // used elsewhere in this control.
                if (lblPrint != null)
                    return lblPrint.BackgroundImageLayout;
                else
                    return ImageLayout.Stretch;
            }
            set
            {
                lblPrint.BackgroundImageLayout = value;
            }
        }
        #endregion

        #region 扫描信息

        private string _dscription;
        /// <summary>
        /// 打印扫描描述
        /// </summary>
        [Description("打印机描述"), Category("自定义")]
        public string Description
        {
            get
            {
                return _dscription;
            }
            set
            {
                _dscription = value;
                lblPrintDescription.Text = value;
            }
        }

        private PrinterType _ptintType;
        /// <summary>
        /// 打印类型
        /// </summary>
        [Description("打印机类型"), Category("自定义")]
        public PrinterType PrintType
        {
            get
            {
                return _ptintType;
            }
            set
            {
                _ptintType = value;
                // Only Usb and Webport change the title, type text and icon; Inner, Driver,
                // Comport and Parallel leave whatever was shown before, and any other value clears
                // just the icon.
                switch (_ptintType)
                {
                    case PrinterType.Usb:
                        this. lblPrint.Text = "U口打印机";
                        this.lblPrintType.Text= "U口 |";
                        this.pic.Image = Properties.Resources.printTypeU;
                        break;
                    case PrinterType.Webport:
                        this.lblPrint.Text = "网口打印机";
                        this.lblPrintType.Text = "网口 |";
                        this.pic.Image = Properties.Resources.printTypeWeb;
                        break;
                    case PrinterType.Inner:
                    case PrinterType.Driver:
                    case PrinterType.Comport:
                    case PrinterType.Parallel:
                        break;
                    default:
                        this.pic.Image = null;break;

                }
            }
        }


        private string ctlName;
        private string shortKeyString;
        /// <summary>
        /// 快捷键连接
        /// </summary>
        [Description("匹配快捷键的主键"), Category("自定义-快捷键")]
        public string CtlName
        {
            get
            {
                return ctlName;
            }
            set
            {
                try
                {
                    // A null or empty name is ignored, so the earlier ctlName and shortcut suffix
                    // stay in place.
                    if (!string.IsNullOrEmpty(value))
                    {
                        ctlName = value;
                        // The shortcut suffix is looked up only when the options exist and
                        // IsShowShortKeyValue is on; otherwise it is emptied so the title shows
                        // the bare text.
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt != null && PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
                        {

                            // If no shortcut has this name, or anything in the lookup throws, the
                            // empty catch swallows it, leaving ctlName updated but the title
                            // unchanged.
                            shortKeyString = PosTrade.CurrUserLogin.ShortCuts.FirstOrDefault(x => x.Name == value).KeyString;
                            // Shortens the key name for display, for example "Control+F5" becomes
                            // "Ctrl+F5".
                            if (shortKeyString != null && shortKeyString.Contains("Control"))
                            {
                                shortKeyString = shortKeyString.Replace("Control", "Ctrl");
                            }
                            // Reassigning the stored text re-runs the BtnText setter so the title
                            // picks up the new suffix; shortKeyString must be set before this
                            // line.
                            BtnText = _btnText;
                        }
                        else
                        {
                            shortKeyString = "";
                            BtnText =_btnText;
                        }

                    }
                }
                catch { }
            }
        }


        #endregion

        bool imgBtn_TransFillColor = true;
        /// <summary>
        /// 当按钮类型为img时，确定按钮的背景色是否使用透明色，默认为true,如果为false，则填充颜色
        /// </summary>
        [Description("当按钮类型为img时，确定按钮的背景色是否使用透明色，默认为true,如果为false，则填充颜色"), Category("自定义-图片")]
        public bool ImgBtn_TransFillColor
        {
            get
            {
                return imgBtn_TransFillColor;
            }
            set
            {
                imgBtn_TransFillColor = value;
                // Stores the flag and repaints; nothing else in this class reads it.
                this.Refresh();
            }
        }

        ImageLayout imgLayout = ImageLayout.Stretch;
        /// <summary>
        /// 图片按钮的背景图片显示方式
        /// </summary>
        [Description("图片按钮的背景图片显示方式"), Category("自定义-图片")]
        public ImageLayout ImgLayout
        {
            get
            {
                return imgLayout;
            }
            set
            {
                // Stores the layout and repaints the control.
                imgLayout = value;
                this.Refresh();
            }
        }

        bool isThemeButton=true;
        /// <summary>
        /// 是否受主题字段影响
        /// </summary>
        [Description("是否受主题字段影响"), Category("自定义")]
        public bool IsThemeButton
        {
            get
            {
                return isThemeButton;
            }
            set
            {
                isThemeButton = value;
            }
        }
        
        ThemeColorEnum themeColor;
        /// <summary>
        /// 主题颜色
        /// </summary>
        [Description("主题颜色"), Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get
            {
                // Re-reads the theme string from the login options on every get and caches it in
                // themeColor; with no options loaded it returns the last cached value, or the enum
                // default.
                if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                {
                    themeColor = ThemeHelper.Str2ThemeColorEnum<string>(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                }
                return themeColor;
            }
            set
            {
                try
                {
                    if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = ThemeHelper.Str2ThemeColorEnum<string>(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                catch { }
            }
        }

        string _radioButtonGroup="";
        /// <summary>
        /// 单选按钮组组名
        /// </summary>
        [Description("单选按钮组组名（仅当IsRadioButton启用时可用）"), Category("自定义")]
        public string RadioButtonGroup
        {
            get { return _radioButtonGroup; }
            set { _radioButtonGroup = value; }
        }

        bool _isRadioButton;
        /// <summary>
        /// 是否为单选按钮
        /// </summary>
        [Description("是否为单选按钮"), Category("自定义")]
        public bool IsRadioButton
        {
            get { return _isRadioButton; }
            set { _isRadioButton = value; }
        }

        Color _btnBackColor = Color.Transparent;
        /// <summary>
        /// 按钮背景色
        /// </summary>
        [Description("按钮背景色"), Category("自定义")]
        public Color BtnBackColor
        {
            get { return _btnBackColor; }
            set
            {
                _btnBackColor = value;
                // Also sets the control's own BackColor, so this property and BackColor stay in
                // step when set through here.
                this.BackColor = value;
            }
        }
        Color _btnForeColor = Color.White;
        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [Description("按钮字体颜色"), Category("自定义")]
        public virtual Color BtnForeColor
        {
            get { return _btnForeColor; }
            set
            {
                _btnForeColor = value;
                // Writes the title label directly, the same target as the ForeColor override.
                this.lblPrint.ForeColor = value;
            }
        }

        /// <summary>
        /// Default of 12 pt; the designer gives the title label 16 pt bold, and this field is not
        /// applied until BtnFont is set.
        /// </summary>
        Font _btnFont = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// 按钮字体
        /// </summary>
        [Description("按钮字体"), Category("自定义")]
        public Font BtnFont
        {
            get { return _btnFont; }
            set
            {
                _btnFont = value;
                this.lblPrint.Font = value;
            }
        }

        string _btnText;
        /// <summary>
        /// 按钮文字
        /// </summary>
        [Description("按钮文字"), Category("自定义")]
        public virtual string BtnText
        {
            get { return _btnText; }
            set
            {
                _btnText = value;
                // Appends the shortcut after a space, so "打印" with suffix "Ctrl+F5" shows "打印
                // Ctrl+F5"; _btnText keeps the bare text for later rebuilds.
                lblPrint.Text = !string.IsNullOrEmpty(shortKeyString) ? (value + " " + shortKeyString) : (value);
            }
        }

        bool isChecked_Tips = false;
        /// <summary>
        /// 角标的选中状态
        /// </summary>
        [Description("角标的选中状态"), Category("自定义-角标")]
        public bool IsChecked_Tips
        {
            get { return isChecked_Tips; }
            set
            {
                // Changes are ignored while tips are hidden, so IsShowTips must be turned on first
                // or the checked state is lost.
                if (isShowTips)
                {
                    isChecked_Tips = value;
                    ResetTips();
                }

            }
        }

        string tipsText = "";
        /// <summary>
        /// 角标文字
        /// </summary>
        [Description("角标文字"), Category("自定义-角标")]
        public string TipsText
        {
            get { return tipsText; }
            set
            {
                tipsText = value;
                // Updates the label immediately, unlike the tip colours, which reach the label
                // only through ResetTips.
                lblTips.Text = value;
            }
        }

        bool isShowTips = false;
        /// <summary>
        /// 是否显示角标文字|图片
        /// </summary>
        [Description("是否显示角标文字|图片"), Category("自定义-角标")]
        public bool IsShowTips
        {
            get { return isShowTips; }
            set
            {
                // Toggles visibility and, when showing, reapplies text, colours and image so any
                // values set while hidden take effect.
                isShowTips = value;
                lblTips.Visible = value;
                if (isShowTips)
                {
                    ResetTips();
                }
            }
        }

        Color tipsForeColor = Color.White;
        /// <summary>
        /// 角标字体颜色
        /// </summary>
        [Description("角标字体颜色"), Category("自定义-角标")]
        public Color TipsForeColor
        {
            get { return tipsForeColor; }
            set
            {
                // Compares the cached themeColor field, which is refreshed only when the
                // ThemeColor getter runs; in the Black theme any value becomes black.
                if(themeColor==ThemeColorEnum.Black)
                {
                    value = Color.Black;
                }
                tipsForeColor = value;

            }
        }

        Color tipsBackColor = Color.Transparent;
        /// <summary>
        /// 角标背景色
        /// </summary>
        [Description("角标背景色"), Category("自定义-角标")]
        public Color TipsBackColor
        {
            get { return tipsBackColor; }
            // Stored only; it reaches lblTips the next time ResetTips runs.
            set { tipsBackColor = value; }
        }

        /// <summary>
        /// Copies the cached tip text and colours onto lblTips, then swaps its background between
        /// the checked and unchecked images.
        /// </summary>
        private void ResetTips()
        {
            lblTips.Text = tipsText;
            lblTips.ForeColor = tipsForeColor;
            lblTips.BackColor = tipsBackColor;
            // The image swap happens only when both theme images exist; otherwise the label keeps
            // its previous background.
            if (themeInfo.BackImgTips != null && themeInfo.BackImgTips_Checked != null)
            {
                if (isChecked_Tips)
                {
                    lblTips.BackgroundImage = themeInfo.BackImgTips_Checked;
                }
                else
                {
                    lblTips.BackgroundImage = themeInfo.BackImgTips;
                }
                lblTips.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        #region 按钮单击相关事件
        /// <summary>
        /// 按钮内容被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_BtnClick(object sender, EventArgs e)
        {
            // Re-raises the inner button's click with this control as sender, so subscribers see
            // the card rather than btnPrint.
            if (BtnClick != null) // 如果订阅者不为空
            {
                BtnClick(this, e); // 触发事件
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public so outside code can reach the title label and the action button directly.
        /// </summary>
        public System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblTips;
        public BtnEx btnPrint;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.Label lblPrintType;
        private System.Windows.Forms.Label lblPrintDescription;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so disposal of child controls is left to the
            // base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the icon at the left, the title and the type and description line to its right,
        /// the action button at the far right, and the hidden tip label in the top-left corner.
        /// Controls added earlier sit higher in the z-order, so the title label, added last, is
        /// drawn behind the others. The inner button's click is wired here to btnPrint_BtnClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.pic = new System.Windows.Forms.PictureBox();
            this.lblPrintType = new System.Windows.Forms.Label();
            this.lblPrintDescription = new System.Windows.Forms.Label();
            this.btnPrint = new BtnEx();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrint
            // 
            this.lblPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrint.BackColor = System.Drawing.Color.Transparent;
            this.lblPrint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.lblPrint.ForeColor = System.Drawing.Color.White;
            this.lblPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrint.Location = new System.Drawing.Point(108, 22);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(159, 35);
            this.lblPrint.TabIndex = 0;
            this.lblPrint.Text = "驱动打印机1";
            this.lblPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTips.ForeColor = System.Drawing.Color.Maroon;
            this.lblTips.Location = new System.Drawing.Point(0, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(25, 25);
            this.lblTips.TabIndex = 3;
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTips.Visible = false;
            // 
            // pic
            // 
            this.pic.Image = Properties.Resources.printTypeU;
            this.pic.Location = new System.Drawing.Point(25, 22);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(77, 77);
            this.pic.TabIndex = 4;
            this.pic.TabStop = false;
            // 
            // lblPrintType
            // 
            this.lblPrintType.AutoSize = true;
            this.lblPrintType.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPrintType.ForeColor = System.Drawing.Color.Gray;
            this.lblPrintType.Location = new System.Drawing.Point(109, 65);
            this.lblPrintType.Name = "lblPrintType";
            this.lblPrintType.Size = new System.Drawing.Size(52, 21);
            this.lblPrintType.TabIndex = 5;
            this.lblPrintType.Text = "U口 | ";
            // 
            // lblPrintDescription
            // 
            this.lblPrintDescription.AutoSize = true;
            this.lblPrintDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintDescription.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPrintDescription.ForeColor = System.Drawing.Color.Gray;
            this.lblPrintDescription.Location = new System.Drawing.Point(152, 65);
            this.lblPrintDescription.Name = "lblPrintDescription";
            this.lblPrintDescription.Size = new System.Drawing.Size(74, 21);
            this.lblPrintDescription.TabIndex = 6;
            this.lblPrintDescription.Text = "打印机名";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.BtnForeColor = System.Drawing.Color.White;
            this.btnPrint.BtnImgType = BtnImgType.Default;
            this.btnPrint.BtnText = "添加";
            this.btnPrint.BtnType = BtnType.Normal;
            this.btnPrint.ConerRadius = 10;
            this.btnPrint.CtlName = null;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FillColor = System.Drawing.Color.FromArgb(47, 137, 255);
            this.btnPrint.ImgBtn_TransFillColor = true;
            this.btnPrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.IsAllowCheckd = false;
            this.btnPrint.IsAllowShowRect = true;
            this.btnPrint.IsChecked = false;
            this.btnPrint.IsChecked_Tips = false;
            this.btnPrint.IsClickCancel = true;
            this.btnPrint.IsRadioButton = false;
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = false;
            this.btnPrint.IsShowTips = false;
            this.btnPrint.IsThemeButton = false;
            this.btnPrint.Location = new System.Drawing.Point(309, 41);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RadioButtonGroup = "";
            this.btnPrint.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new System.Drawing.Size(76, 36);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.TabStop = false;
            this.btnPrint.ThemeColor = default(ThemeColorEnum);
            this.btnPrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.TipsForeColor = System.Drawing.Color.White;
            this.btnPrint.TipsText = "";
            this.btnPrint.BtnClick += new System.EventHandler(this.btnPrint_BtnClick);
            // 
            // PrintScanInfoBtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.lblPrintDescription);
            this.Controls.Add(this.lblPrintType);
            this.Controls.Add(this.pic);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblPrint);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FillColor = System.Drawing.Color.Transparent;
            this.IsRadius = true;
            this.IsShowRect = true;
            this.Name = "PrintScanInfoBtn";
            this.RectColor = System.Drawing.Color.Silver;
            this.Size = new System.Drawing.Size(409, 120);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
      
    }
}
