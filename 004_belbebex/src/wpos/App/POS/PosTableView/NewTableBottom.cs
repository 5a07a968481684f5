/*
 * Shows a table's bottom bar: labels for the table code and head count, plus image buttons, all
 * built in InitializeComponent. The constructor builds the controls and then applies the theme, so
 * theme colours replace the designer's dark defaults. Code and PeopleAmount read and write the
 * label text directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.model;
using belbebex.pos.ui.themes;
using System.Drawing.Drawing2D;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosTableView
{
    public partial class NewTableBottom : UserControl
    {
        public NewTableBottom()
        {
            this.InitializeComponent();
            // This flag is static, so it applies to every control in the process: touching a
            // control from a thread other than the one that created it throws
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Must come after InitializeComponent, since SetTheme writes to the controls it
            // creates.
            this.SetTheme();
        }

  
       
        #region 属性 Code PeopleAmount

        public string Code
        {
            get
            {
                return this.lblCode?.Text;
            }
            set
            {
                // When the label is null, the assignment is silently dropped and the getter
                // returns null.
                if (this.lblCode!=null)
                {
                    this.lblCode.Text = value;
                }
            }
        }

        public string PeopleAmount
        {
            get
            {
                return this.lblPeopleAmount?.Text;
            }
            set
            {
                if (this.lblPeopleAmount!=null)
                {
                    this.lblPeopleAmount.Text = value;
                }
            }
        }

        #endregion
        /// <summary>
        /// 1. 根据主题色切换 字体颜色、背景色、背景图片
        /// </summary>
        private void SetTheme()
        {
            try
            {
                // Any other theme value keeps the designer's dark images and colours unchanged.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    // 1. 设置背景图片
                    tableLayoutPanel1.BackgroundImage = global::Properties.Resources.中餐_点餐_桌台_白色主题;
                    // 2. 设置各控件字体颜色
                    lblCode.ForeColor = Color.FromArgb(51, 51, 51);
                    lblPeopleAmount.ForeColor = Color.FromArgb(51, 51, 51);
                    lblPeople.ForeColor = Color.FromArgb(51, 51, 51);
                    btnShareTable.BackgroundImage = global::Properties.Resources.中餐_拼_转_白色主题;
                    btnShareTable.ForeColor = Color.FromArgb(36, 116, 255);
                    btnTurnTable.BackgroundImage = global::Properties.Resources.中餐_拼_转_白色主题;
                    btnTurnTable.ForeColor = Color.FromArgb(36, 116, 255);
                    // 3. 设置背景色颜色
                    this.BackColor = Color.FromArgb(234, 238, 246);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
