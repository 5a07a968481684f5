/*
 * Shows a selectable row with a scheme label, an optional description line and a small check
 * button at the right. Clicking the button flips IsCheck, whose setter recolors both the row's
 * border and fill and the button. Every color choice asks ThemeColor, which reads the logged-in
 * user's theme option again on each read. SchemeType and Scheme each rebuild the label from both
 * values, so they can be set in either order.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.wpos;
using App = belbebex.wpos.App;

namespace belbebex.pos.ui.UserControls
{
    [DefaultEvent("BtnClick")]
    public class SchemeCheckBtn : ControlBase
    {
        public ButtonTheme themeInfo = new ButtonTheme();

        int _schemeID = 0;
        int _schemeType = 0;
        string _scheme = "";

        /// <summary>
        /// Cached theme. The getter overwrites it whenever login options exist, so it stays at
        /// Theme only while CurrReadAllOpt is null.
        /// </summary>
        ThemeColorEnum themeColor = ThemeColorEnum.Theme;
        string _description = "";
        bool _isCheck = false;
        #region "属性"
        [Description("方案ID"), Category("自定义")]
        public int SchemeID
        {
            get
            {
                return _schemeID;
            }
            set
            {
                _schemeID = value;
            }
        }

        [Description("方案类型"), Category("自定义")]
        public int SchemeType
        {
            get
            {
                return _schemeType;
            }
            set
            {
                _schemeType = value;
                // The label is the type prefix followed by the scheme name. An unknown type gives
                // an empty prefix, so only Scheme is shown.
                lblSchemeName.Text = GetSchemeType(value) + Scheme;
            }
        }

        [Description("方案名"), Category("自定义")]
        public string Scheme
        {
            get
            {
                return _scheme;
            }
            set
            {
                _scheme = value;
                lblSchemeName.Text = GetSchemeType(SchemeType) + value;
            }
        }

        [Description("主题颜色"), Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get 
            {
                // When no options are loaded, the last cached value is returned instead of
                // throwing.
                if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                {
                    themeColor = ThemeHelper.Str2ThemeColorEnum<string>(App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                }
                return themeColor;
            }
            set
            {
                try
                {
                    if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = ThemeHelper.Str2ThemeColorEnum<string>(App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                catch
                {
                }
            }
        }

        [Description("方案描述"), Category("自定义")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                lblDscription.Text = value;
                // A null or empty description hides the label, so the row does not keep its
                // designer placeholder text.
                lblDscription.Visible = !string.IsNullOrEmpty(value);
            }
        }

        [Description("是否选中"), Category("自定义")]
        public virtual bool IsCheck
        {
            get
            {
                return _isCheck;
            }
            set
            {
                _isCheck = value;
                // When checked, the button's own border is hidden and the button is filled with
                // the row's border color, so it reads as a solid tick. Light_Green uses a blue
                // border on a pale fill, and every other theme uses teal on a dark fill.
                if (value)
                {
                    btnCheck.IsShowRect = false;
                    if (ThemeColor == ThemeColorEnum.Light_Green)
                    {
                        RectColor = Color.FromArgb(24, 144, 255);
                        FillColor = Color.FromArgb(241, 248, 255);
                    }
                    else
                    {
                        RectColor = Color.FromArgb(0, 192, 188);
                        FillColor = Color.FromArgb(43, 68, 79);
                    }
                    btnCheck.FillColor = RectColor;
                    btnCheck.BtnText = "√";
                }
                else
                {
                    // When unchecked, the button's border comes back and both fills turn
                    // transparent. Only the row border color differs by theme.
                    btnCheck.IsShowRect = true;
                    if (ThemeColor == ThemeColorEnum.Light_Green)
                    {
                        RectColor = Color.Silver;
                    }
                    else
                    {
                        RectColor = Color.FromArgb(83, 98, 117);
                    }
                    FillColor = Color.Transparent;
                    btnCheck.FillColor = Color.Transparent;
                    btnCheck.BtnText = "";
                }
            }
        }
        #endregion

        public SchemeCheckBtn()
        {
            InitializeComponent();
            this.TabStop = false;

            // The theme is read only once here, so label colors do not follow a later theme
            // change. In the Light_Green branch the row keeps the Silver border and transparent
            // fill set in InitializeComponent.
            if (ThemeColor == ThemeColorEnum.Light_Green)
            {
                lblSchemeName.ForeColor = Color.Black;
                lblDscription.ForeColor = Color.FromArgb(128, 128, 128);
                btnCheck.ForeColor = Color.White;
            }
            else
            {
                lblSchemeName.ForeColor = Color.White;
                lblDscription.ForeColor = Color.FromArgb(149, 149, 149);
                RectColor = Color.FromArgb(83, 98, 117);
                FillColor = Color.FromArgb(47, 57, 70);
            }
            // This runs after the branch, so the button picks up the theme-specific row border
            // color.
            btnCheck.RectColor = this.RectColor;
            btnCheck.ForeColor = Color.White;
        }

        private void btnCheck_BtnClick(object sender, EventArgs e)
        {
            // The toggle goes through the property rather than the field, so the colors are
            // repainted.
            IsCheck = !IsCheck;
        }
        #region "private 方法"
        /// <summary>
        /// Maps type codes 1 to 7 to a label prefix. Code 5 gives one of two prefixes depending on
        /// whether the user's Business is "5". Any other code returns an empty string.
        /// </summary>
        private string GetSchemeType(int type)
        {
            string result = "";
            switch (type)
            {
                case 1: result = "结账单"; break;
                case 2: result = "预打单"; break;
                case 3: result = "退货单"; break;
                case 4: result = "划菜单"; break;
                case 5: result = App.Components.PosTrade.CurrUserLogin.Business == "5" ? "备货单" : "厨打单"; break;
                case 6: result = "配送单"; break;
                case 7: result = "交班对账单"; break;
            }
            // The dash is added only when a prefix exists, so an unknown type never gives the
            // label a leading separator.
            if (!string.IsNullOrEmpty(result))
            {
                result += "-";
            }
            return result;
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblSchemeName;
        private System.Windows.Forms.Label lblDscription;
        public BtnEx btnCheck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The description label starts hidden, and the button's BtnClick is wired
        /// to the toggle handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSchemeName = new System.Windows.Forms.Label();
            this.lblDscription = new System.Windows.Forms.Label();
            this.btnCheck = new BtnEx();
            this.SuspendLayout();
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSchemeName.AutoSize = true;
            this.lblSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.lblSchemeName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSchemeName.ForeColor = System.Drawing.Color.Black;
            this.lblSchemeName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSchemeName.Location = new System.Drawing.Point(20, 9);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new System.Drawing.Size(117, 28);
            this.lblSchemeName.TabIndex = 0;
            this.lblSchemeName.Text = "打印机名称";
            this.lblSchemeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDscription
            // 
            this.lblDscription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDscription.AutoSize = true;
            this.lblDscription.BackColor = System.Drawing.Color.Transparent;
            this.lblDscription.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDscription.ForeColor = System.Drawing.Color.Gray;
            this.lblDscription.Location = new System.Drawing.Point(21, 44);
            this.lblDscription.Name = "lblDscription";
            this.lblDscription.Size = new System.Drawing.Size(52, 21);
            this.lblDscription.TabIndex = 5;
            this.lblDscription.Text = "U口 | ";
            this.lblDscription.Visible = false;
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheck.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCheck.BtnFont = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.BtnForeColor = System.Drawing.Color.White;
            this.btnCheck.BtnImgType = BtnImgType.Default;
            this.btnCheck.BtnText = "";
            this.btnCheck.BtnType = BtnType.Normal;
            this.btnCheck.ConerRadius = 5;
            this.btnCheck.CtlName = null;
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.FillColor = System.Drawing.Color.Transparent;
            this.btnCheck.ImgBtn_TransFillColor = true;
            this.btnCheck.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheck.IsAllowCheckd = false;
            this.btnCheck.IsAllowShowRect = false;
            this.btnCheck.IsChecked = false;
            this.btnCheck.IsChecked_Tips = false;
            this.btnCheck.IsClickCancel = false;
            this.btnCheck.IsRadioButton = false;
            this.btnCheck.IsRadius = true;
            this.btnCheck.IsShowRect = true;
            this.btnCheck.IsShowTips = false;
            this.btnCheck.IsThemeButton = false;
            this.btnCheck.Location = new System.Drawing.Point(794, 25);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.RadioButtonGroup = "";
            this.btnCheck.RectColor = System.Drawing.Color.FromArgb(188, 193, 199);
            this.btnCheck.RectWidth = 1;
            this.btnCheck.Size = new System.Drawing.Size(22, 22);
            this.btnCheck.TabIndex = 38;
            this.btnCheck.TabStop = false;
            this.btnCheck.ThemeColor = ThemeColorEnum.Theme;
            this.btnCheck.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCheck.TipsForeColor = System.Drawing.Color.White;
            this.btnCheck.TipsText = "";
            this.btnCheck.BtnClick += new System.EventHandler(this.btnCheck_BtnClick);
            // 
            // SchemeCheckBtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lblDscription);
            this.Controls.Add(this.lblSchemeName);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FillColor = System.Drawing.Color.Transparent;
            this.IsRadius = true;
            this.IsShowRect = true;
            this.Name = "SchemeCheckBtn";
            this.RectColor = System.Drawing.Color.Silver;
            this.Size = new System.Drawing.Size(838, 72);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
