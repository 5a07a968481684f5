/*
 * Shows one row of an area list, with a check box, a code label and a name label, or a header row
 * when IsTitle is set. IsChecked passes straight through to the embedded check box. AreaCode and
 * AreaName keep backing fields and push each change into the matching label. The theme comes from
 * the current login's options once they are loaded, both in the constructor and on every
 * ThemeColor read. Clicking the row or either label highlights that row and clears the fill of
 * every other non-title row of this type under the same parent, so only one row stays highlighted.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;
using PosTrade = belbebex.wpos.App.Components.PosTrade;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.pos.ui.UserControls
{
    public partial class ChuDaAreaCheckBox : ControlBase
    {
        bool isTitle = false;
        /// <summary>
        /// 是否选中
        /// </summary>
        [Description("是否选中"), Category("自定义")]
        public bool IsChecked
        {
            get
            {
                return chkBox.IsChecked;
            }
            set
            {
                chkBox.IsChecked = value;
            }
        }

        /// <summary>
        /// 是否标题行
        /// </summary>
        [Description("是否是标题行"), Category("自定义")]
        public bool IsTitle
        {
            get
            {
                return isTitle;
            }
            set
            {
                isTitle = value;
                // A title row takes the header fill, hides and disables the check box, and resets
                // both labels to the header texts. Turning it back off restores a transparent fill
                // and the check box but leaves the label texts as they were.
                if (isTitle)
                {
                    if (this.ThemeColor == ThemeColorEnum.Light)
                    {
                        this.FillColor = Color.FromArgb(245, 247, 249);
                    }
                    else
                    {
                        this.FillColor = Color.FromArgb(40, 48, 59);
                    }
                   
                    chkBox.Visible = chkBox.Enabled = false;
                    AreaCode = "编码";
                    AreaName = "区域名称";
                }
                else
                {
                    FillColor = Color.Transparent;
                    chkBox.Visible = chkBox.Enabled = true;
                }
            }
        }

        string areaCode = "编码";
        /// <summary>
        /// 编码
        /// </summary>
        [Description("编码"), Category("自定义")]
        public string AreaCode
        {
            get
            {
                return areaCode;
            }
            set
            {
                areaCode = value;
                lblCode.Text = areaCode;
            }
        }

        string areaName = "区域名称";
        /// <summary>
        /// 区域名称
        /// </summary>
        [Description("区域名称"), Category("自定义")]
        public string AreaName
        {
            get
            {
                return areaName;
            }
            set
            {
                areaName = value;
                lblName.Text = areaName;
            }
        }
        public ButtonTheme themeInfo;
        public ChuDaAreaCheckBox()
        {
            InitializeComponent();
            base.TabStop = false;
            // CurrReadAllOpt is null until the options are loaded, and then themeColor keeps its
            // default. The setter reads the theme again itself, so this call mainly switches the
            // labels to black under the Light theme.
            if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
            {
                this.ThemeColor = ThemeHelper.Str2ThemeColorEnum<string>(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
            }
        }

        /// <summary>
        /// 主题颜色,读设置界面的值
        /// </summary>
        [Description("主题颜色"), Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get
            {             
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
                    // Whatever value is assigned, the theme used comes from the login options. The
                    // only effect here is turning both labels black for Light. Any exception while
                    // reading the options is caught, and the labels keep their colors.
                    if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = ThemeHelper.Str2ThemeColorEnum<string>(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                        if (value == ThemeColorEnum.Light)
                        {
                            lblCode.ForeColor = lblName.ForeColor = Color.Black;
                        }
                    }
                }
                catch
                {

                }
            }
        }

        ThemeColorEnum themeColor;

        private void ChuDaAreaCheckBox_Click(object sender, EventArgs e)
        {
            if (IsTitle)
            {
                return;
            }
            // Clears the highlight on every non-title sibling row first, so after the next step
            // only this row is highlighted. Title rows keep their header fill.
            this.Parent.Controls.OfType<ChuDaAreaCheckBox>().ToList().FindAll(x=>!x.IsTitle).ForEach(x => { x.FillColor = Color.Transparent; });
            if (ThemeColor == ThemeColorEnum.Light)
            {
                this.FillColor = Color.FromArgb(245, 247, 249);
            }
            else
            {
                this.FillColor = Color.FromArgb(40, 48, 59);
            }
        }

        private void lblCode_Click(object sender, EventArgs e)
        {
            ChuDaAreaCheckBox_Click(null, null);
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            ChuDaAreaCheckBox_Click(null, null);
        }
    }
}
