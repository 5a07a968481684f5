/*
 * A borderless popup that shows status labels and an offline/online toggle, and closes itself as
 * soon as it loses focus. The constructor fixes whether the toggle is live, and OnLoad applies the
 * current theme and sets the final size. Turning the toggle to the left (offline) first runs
 * CanSwitchOffline and a confirm dialog. Any accepted change is then written to the shared
 * options, saved through PosConfigBC and reported to CallBackSwitchOnline.
 */
using belbebex.pos.constant;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewTopControView : BaseCornerForm
    {
        /// <summary>
        /// Invoked only after the new mode is stored and saved, with the new IsOnlineMode value and
        /// true.
        /// </summary>
        public Action<bool, bool> CallBackSwitchOnline;

        private NormalDialogTheme _themeInfo;

        /// <summary>
        /// When false, the form opens at 200x100 instead of 265x150 and toggle changes are ignored.
        /// </summary>
        private readonly bool _isNetwork;

        private readonly Form _parentForm;

        public NewTopControView(bool isNetwork = false, Form parentForm = null)
        {
            _isNetwork = isNetwork;
            _parentForm = parentForm;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
                true);
            InitializeComponent();
            // This is a static property, so setting it affects every control in the process, not
            // just this form.
            CheckForIllegalCrossThreadCalls = true;
            BackColor = Color.FromArgb(35, 41, 57);

            // Placeholder until OnLoad replaces it with the theme resolved for this form.
            _themeInfo = new NormalDialogTheme(Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            _themeInfo = Theme.NormalDialogThemeInfoOf(this);

            SetTheme();

            // Overrides the 265x150 size set by InitializeComponent, so the size depends on
            // _isNetwork rather than the designer.
            ClientSize = _isNetwork ? new Size(265, 150) : new Size(200, 100);
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }

            base.OnLoad(e);
        }

        private void NewTopControView_Load(object sender, EventArgs e)
        {
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
        }

        private void NewTopControView_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere outside the popup deactivates it and disposes it.
            Close();
        }

        #region 主题替换

        private void SetTheme()
        {
            // The default theme keeps the designer colors unchanged.
            if (!_themeInfo.IsDefaultTheme)
            {
                btnExchange.ThemeColor = ThemeHelper.Str2ThemeColorEnum<string>(_themeInfo.ThemeColor);
                BackColor = _themeInfo.ContentBackColor;
                foreach (Control item in Controls)
                {
                    // Only MetroLabels directly inside a NewBackGroundPanel are recolored;
                    // btnExchange is themed through its ThemeColor instead.
                    if (item is NewBackGroundPanel && item.HasChildren)
                    {
                        foreach (Control innerItem in item.Controls)
                        {
                            if (innerItem is ui.metro.Controls.MetroLabel)
                            {
                                innerItem.ForeColor = this._themeInfo.ContentColor;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        private void btnExchange_SelectedChangedEvent(object sender, EventArgs e)
        {
            if (!_isNetwork)
            {
                return;
            }
            // Left means offline, so only a switch to offline is guarded.
            if (btnExchange.LeftSelected)
            {
                var content = "";
                var canSwitch = CanSwitchOffline(out content);
                if (!canSwitch)
                {
                    // Moves the toggle back off the left side before showing the blocking reason.
                    btnExchange.LeftSelected = false;
                    WindowsControl.ShowTextWindows(this.FindForm(), content);
                    return;
                }
                if (FrmHelper.ShowCancelOkDialog(_parentForm, "离线模式将无法使用会员和在线支付，流水暂无法上传，请确认是否使用离线模式？") != DialogResult.OK)
                {
                    return;
                }
            }
            // RightSelected is the online side; the option is persisted as "1" for online and "0"
            // for offline.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode = btnExchange.RightSelected;
            PosConfigBC posConfigBC = new PosConfigBC();
            posConfigBC.SaveOpt("IsOnlineMode", (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode) ? "1" : "0");
            CallBackSwitchOnline?.Invoke(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode, true);
        }

        /// <summary>
        /// Checks run in a fixed order (member, takeaway, current page), so msg reports only the
        /// first rule that blocks the switch.
        /// </summary>
        private bool CanSwitchOffline(out string msg)
        {
            msg = "";
            if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)
            {
                msg = "会员模式不允许切换离线模式，请退出会员后再尝试";
                return false;
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                msg = "外卖模式不允许切换为离线模式，请退出外卖再尝试";
                return false;
            }

            // Pages other than the three listed fall through and allow the switch.
            switch (CurrUserLogin.CurrMenuPageName)
            {
                case MenuPageNameEnum.Order:
                    msg = "当前处于订单页面，不允许切换为离线模式，请退出该页面再尝试";
                    return false;
                case MenuPageNameEnum.CardManage:
                    msg = "当前处于卡务管理页面，不允许切换为离线模式，请退出该页面再尝试";
                    return false;
                case MenuPageNameEnum.StockManage:
                    msg = "当前处于库存管理页面，不允许切换为离线模式，请退出该页面再尝试";
                    return false;
            }
            return true;
        }
    }
}
