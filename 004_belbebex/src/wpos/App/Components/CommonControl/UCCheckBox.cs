/*
 * A checkbox made of a single BtnEx. After each button click it restyles the button from its
 * current IsChecked value: a filled box with a tick when checked, an empty outlined box when
 * unchecked. It then raises AfterClick. Setting IsChecked runs the same restyle and event, so code
 * and clicks look the same to subscribers. The theme colour comes from CurrUserLogin, and failures
 * there are swallowed, leaving the earlier colours in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;

namespace belbebex.wpos.App.Components.CommonControl
{
    public partial class UCCheckBox : ControlBase
    {
        public UCCheckBox()
        {
            InitializeComponent();
            // This is a static flag, so creating any UCCheckBox turns on cross-thread checks for
            // every control in the process.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The designer sets IsChecked to true; resetting it here makes new boxes start
            // unchecked.
            btn.IsChecked = false;
            SetTheme();
            SetEvent();
        }
        private void SetTheme()
        {
            try
            {
                // If reading the login options throws, the catch skips all of the styling below
                // and keeps the designer values.
                var colorThemeLight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme";
                var colorValue = !colorThemeLight ? Color.FromArgb(179, 149, 149) : Color.FromArgb(128, 128, 128);

                btn.IsChecked = false;
                btn.IsShowRect = true;
                btn.RectColor = Color.FromArgb(221, 221, 221);
                btn.ForeColor = colorValue;
                btn.FillColor = Color.Transparent;
            }
            catch (Exception)
            { }
        }

        private void SetEvent()
        {
            // Removing the handler before adding it keeps exactly one subscription even if
            // SetEvent runs twice.
            btn.BtnClick -= new EventHandler(ExBtnClick);
            btn.BtnClick += new EventHandler(ExBtnClick);

            //Hover
            btn.MouseEffecting -= new EventHandler(btnEx_MouseEnter);
            btn.MouseEffected -= new EventHandler(btnEx_MouseLeave);
            btn.MouseEffecting += new EventHandler(btnEx_MouseEnter);
            btn.MouseEffected += new EventHandler(btnEx_MouseLeave);
        }

        private void ExBtnClick(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a BtnEx throws here; the exception is swallowed and
                // AfterClick still fires.
                var btnEx = (BtnEx)sender;
                // For example, when checked on the white theme the box gets fill (24,144,255), no
                // border, and a white "√". On other themes the fill is (0,192,188).
                if (btnEx.IsChecked == true)
                {
                    btnEx.IsShowRect = false;
                    var whiteTheme = false;
                    try
                    {
                        whiteTheme = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme";
                    }
                    catch (Exception)
                    { }
                    btnEx.FillColor = whiteTheme ? Color.FromArgb(24, 144, 255) : Color.FromArgb(0, 192, 188);

                    btnEx.BtnText = "√";
                    btnEx.ForeColor = Color.White;
                }
                else if (btnEx.IsChecked == false)
                {
                    btnEx.IsShowRect = true;
                    btnEx.RectColor = Color.FromArgb(188, 193, 199);
                    btnEx.FillColor = Color.Transparent;
                    btnEx.BtnText = "";
                }
            }
            catch (Exception)
            { }
            // AfterClick fires even when the styling above failed.
            if (AfterClick != null)
                AfterClick(sender, e);
        }

        private void btnEx_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnEx_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        [Description("是否选中"), Category("自定义")]
        public bool IsChecked
        {
            get { return btn.IsChecked; }
            set
            {
                btn.IsChecked = value;
                // The null EventArgs reaches AfterClick handlers. They run on every assignment,
                // including one that leaves the value unchanged.
                ExBtnClick(btn, null);
            }
        }

        /// <summary>
        /// 点击之后
        /// </summary>
        [Category("自定义"), Description("点击之后时间")]
        public event EventHandler AfterClick;
    }
}
