/*
 * Builds the left panel of the login screen and fits it to the stored light or dark theme. The
 * constructor highlights the theme button that matches the stored setting, and OnLoad then sets
 * the panel colors and icon images for that theme. Three icon buttons swap between hover and
 * default images as the mouse enters and leaves, and the two theme buttons restyle themselves on
 * hover. Choosing the other theme asks for confirmation, saves the choice through PosConfigBC and
 * restarts the application; declining re-selects the current theme's button. Each handler reads
 * the theme from CurrUserLogin.CurrReadAllOpt at the moment it runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.cds.master;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using Theme = belbebex.pos.ui.Theme;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    /// <summary>
    ///     登录界面左侧布局View
    /// </summary>
    public partial class LoginLeftView : UserControl
    {
        /// <summary>
        /// Settings component, used only in ExBtnClick to persist the chosen theme under the
        /// "ThemeColor" key.
        /// </summary>
        private readonly PosConfigBC _posConfigBc;

        /// <summary>
        ///     构造方法
        /// </summary>
        public LoginLeftView()
        {
            // Must run first, because the theme highlighting below uses btnThemW and btnThemB,
            // which exist only after InitializeComponent.
            InitializeComponent();

            //此属性用于设置程序界面内跨线程调用时,对非法调用的处理方式:属性值true报异常
            CheckForIllegalCrossThreadCalls = true;

            _posConfigBc = new PosConfigBC();

            // With no loaded options, both theme buttons keep their designer state, in which both
            // are marked checked.
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                // The button passed here always matches the stored theme, so ExBtnClick only
                // restyles the pair and never reaches its restart dialog.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                    ExBtnClick(btnThemW, null);
                else
                    ExBtnClick(btnThemB, null);
            }
        }

        /// <summary>
        ///     鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShortcutKeys_MouseMove(object sender, EventArgs e)
        {
            // Runs on MouseEnter, as wired in InitializeComponent, and shows the hover image for
            // the current theme; the paired MouseLeave handler puts the default image back.
            var btn = sender as ImageButton;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                btn.BackgroundImage = Properties.Resources.loginview快捷键表悬浮_亮;
            else
                btn.BackgroundImage = Properties.Resources.loginview快捷键表悬停_暗;
        }

        /// <summary>
        ///     鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShortcutKeys_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same default image that SetTheme assigns at load, so the button looks
            // the same after a hover as it did before.
            var btn = sender as ImageButton;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                btn.BackgroundImage = Properties.Resources.loginview快捷键表默认_亮;
            else
                btn.BackgroundImage = Properties.Resources.loginview快捷键表默认_暗;
        }

        /// <summary>
        ///     鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_MouseMove(object sender, EventArgs e)
        {
            // Same hover pattern as the shortcut-keys button, but with this button's own pair of
            // images for each theme.
            var btn = sender as ImageButton;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                btn.BackgroundImage = Properties.Resources.loginview同步数据悬浮_亮;
            else
                btn.BackgroundImage = Properties.Resources.loginview同步数据悬停_暗;
        }

        /// <summary>
        ///     鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                btn.BackgroundImage = Properties.Resources.loginview同步数据默认_亮;
            else
                btn.BackgroundImage = Properties.Resources.loginview同步数据默认_暗;
        }

        /// <summary>
        ///     鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShutdown_MouseMove(object sender, EventArgs e)
        {
            // Same hover pattern again, for the shutdown button's images.
            var btn = sender as ImageButton;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                btn.BackgroundImage = Properties.Resources.loginview关机悬浮_亮;
            else
                btn.BackgroundImage = Properties.Resources.loginview关机悬停_暗;
        }

        /// <summary>
        ///     鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShutdown_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as ImageButton;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                btn.BackgroundImage = Properties.Resources.loginview关机默认_亮;
            else
                btn.BackgroundImage = Properties.Resources.loginview关机默认_暗;
        }

        /// <summary>
        ///     按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExBtnClick(object sender, EventArgs e)
        {
            // A hard cast rather than 'as', so sender must be a BtnEx; the constructor and the
            // re-select path pass the button directly with a null EventArgs.
            var btn = (BtnEx)sender;
            // Text color for unselected buttons: grey (128,128,128) under the white theme,
            // (179,149,149) under any other theme.
            var btnForeColor = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White
                ? Color.FromArgb(128, 128, 128)
                : Color.FromArgb(179, 149, 149);
            // First resets every BtnEx sibling that shares the clicked button's RadioButtonGroup,
            // the clicked one included, to the unselected outline look; both theme buttons use
            // "thembtn". ToList copies the matches so ForEach can run over them.
            btn.Parent.Controls.OfType<BtnEx>().ToList().FindAll(b => b.RadioButtonGroup == btn.RadioButtonGroup)
                .ForEach(b =>
                {
                    b.IsChecked = false;
                    b.IsShowRect = true;
                    b.RectColor = Color.FromArgb(221, 221, 221);
                    b.ForeColor = btnForeColor;
                    b.FillColor = Color.Transparent;
                });
            // Then marks the clicked button as selected, with a solid fill and no outline; for
            // example, under the dark theme it gets fill (0,192,188) and white text.
            btn.IsChecked = true;
            btn.IsShowRect = false;
            btn.FillColor = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White
                ? Color.FromArgb(24, 144, 255)
                : Color.FromArgb(0, 192, 188);
            btn.ForeColor = Color.White;

            // A restart is offered only when the clicked button differs from the stored theme,
            // that is, btnThemW while dark is stored or btnThemB while white is stored. Clicking
            // the current theme's button just restyles the pair.
            if ((btn.Name == "btnThemW" &&
                 CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() != ThemeColorEnum.White) ||
                (btn.Name == "btnThemB" &&
                 CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White))
                using (var unlockDlg = new FrmNewConfirmDialog(true, true))
                {
                    unlockDlg.SetInit("应用将重启，以切换主题，是否确认？", "提示", "确定", "取消", true, false, false, false, 10);
                    // The dialog is modal to the form that hosts this view. On cancel, the else
                    // branch re-selects the other button, which matches the stored theme, so that
                    // recursive call only restyles and cannot open the dialog again.
                    if (unlockDlg.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        // Maps the clicked button to a theme name, "WhiteTheme" for btnThemW and
                        // "BlackTheme" for btnThemB; SaveOpt then persists that name under
                        // "ThemeColor".
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor = btn.Name == "btnThemW" ? "WhiteTheme" : "BlackTheme";
                        _posConfigBc.SaveOpt("ThemeColor", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);

                        // A second dialog only announces the restart. It is disposed by hand
                        // because it is not in a using block.
                        var temp = "应用将重启";
                        var unlockDlg1 = new FrmNewConfirmDialog(true, true);
                        unlockDlg1.SetInit(temp);
                        unlockDlg1.ShowDialog(FindForm());
                        unlockDlg1.Dispose();

                        // A forced full garbage collection and the CdsMaster shutdown both happen
                        // before Application.Restart, which ends this process and starts a new
                        // one.
                        GC.GetTotalMemory(true);
                        CdsMaster.CloseCdsApplication();
                        Application.Restart();
                    }
                    else
                    {
                        //恢复默认选项
                        if (btn.Name == "btnThemW")
                            ExBtnClick(btnThemB, null);
                        else
                            ExBtnClick(btnThemW, null);
                    }
                }
        }

        /// <summary>
        /// Restores the resting look after a hover, using the same colors as ExBtnClick: a checked
        /// button gets a solid fill and white text, and an unchecked one gets a grey outline with
        /// the theme's text color. The checked case returns early in both branches.
        /// </summary>
        private void btnEx_MouseLeave(object sender, EventArgs e)
        {
            var btn = (BtnEx)sender;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
            {
                if (btn.IsChecked)
                {
                    btn.IsShowRect = false;
                    btn.BtnForeColor = Color.White;
                    btn.FillColor = Color.FromArgb(24, 144, 255);
                    return;
                }

                btn.IsShowRect = true;
                btn.BtnForeColor = Color.FromArgb(128, 128, 128);
                btn.RectColor = Color.FromArgb(221, 221, 221);
                btn.FillColor = Color.Transparent;
            }
            else
            {
                // Dark theme: same structure, with fill (0,192,188) when checked and text
                // (179,149,149) when not.
                if (btn.IsChecked)
                {
                    btn.IsShowRect = false;
                    btn.BtnForeColor = Color.White;
                    btn.FillColor = Color.FromArgb(0, 192, 188);
                    return;
                }

                btn.IsShowRect = true;
                btn.BtnForeColor = Color.FromArgb(179, 149, 149);
                btn.RectColor = Color.FromArgb(221, 221, 221);
                btn.FillColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Under the white theme, hover styling is left to BtnEx.BtnMouseEnter. Under the dark
        /// theme, this method applies an outline (0,192,188) and a dark fill (43,68,79) by hand,
        /// and btnEx_MouseLeave later undoes them.
        /// </summary>
        private void btnEx_MouseEnter(object sender, EventArgs e)
        {
            var btn = (BtnEx)sender;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
            {
                btn.BtnMouseEnter();
                return;
            }
            btn.IsShowRect = true;
            btn.BtnForeColor = Color.White;
            btn.RectColor = Color.FromArgb(0, 192, 188);
            btn.FillColor = Color.FromArgb(43, 68, 79);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The theme is applied before base.OnLoad, so Load subscribers already see the themed
            // colors and images.
            SetTheme();
            base.OnLoad(e);
        }

        /// <summary>
        /// 设置主题
        /// </summary>
        private void SetTheme()
        {
            // Skips theming in design mode, so the designer colors stay in place.
            if (Theme.IsDesignMode(this))
                return;

            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                // The white theme keeps the light designer colors and only assigns the light icon
                // images; the dark branch also repaints the background and the label text.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect.Str2ThemeColorEnum() == ThemeColorEnum.White)
                {
                    btnShortcutKeys.BackgroundImage = Properties.Resources.loginview快捷键表默认_亮;
                    btnUpdate.BackgroundImage = Properties.Resources.loginview同步数据默认_亮;
                    btnShutdown.BackgroundImage = Properties.Resources.loginview关机默认_亮;
                }
                else
                {
                    BackColor = Color.FromArgb(73, 75, 76);
                    metroLabel2.ForeColor = Color.FromArgb(255, 255, 255);

                    metroLabel4.ForeColor = Color.FromArgb(204, 204, 204);
                    metroLabel3.ForeColor = labtime.ForeColor = metroLabel1.ForeColor = labCompany.ForeColor = Color.FromArgb(244, 244, 244);
                    btnShortcutKeys.BackgroundImage = Properties.Resources.loginview快捷键表默认_暗;
                    btnUpdate.BackgroundImage = Properties.Resources.loginview同步数据默认_暗;
                    btnShutdown.BackgroundImage = Properties.Resources.loginview关机默认_暗;
                }
            }
        }

        /// <summary>
        /// Returns the base creation parameters with bit 0x02000000 of Style cleared and the other
        /// bits unchanged. The change applies only when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style &= ~0x02000000;
                return cp;
            }
        }

        private void LoginLeftView_Click(object sender, EventArgs e)
        {
            // Clicking a bare area of the panel toggles the visibility of the control that
            // contains this view, which hides this view along with it.
            Parent.Visible = !Parent.Visible;
        }
    }
}
