/*
 * Builds the POS screen's top status bar: image buttons and labels for the branch and terminal,
 * the clock, the operator name, order and message counts, and network state. The constructor
 * applies the theme once, which sets colours and decides which hover handlers each button gets.
 * Load then wires the click handlers, fills the labels and starts a three-second timer. Each tick
 * redraws the clock and the network, order and message indicators from the shared
 * CurrUserLogin.CurrReadAllOpt state. Hover handlers swap background images, and for the order and
 * message buttons they read the button Text the timer fills, telling an unread count from none.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using log4net;
namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// Most of its state lives outside the control, in CurrUserLogin. The control reads it on every
    /// tick and hover and writes to it only when the hidden hand-weight reveal fires.
    /// </summary>
    public class NewPosTopView : UserControl
    {
        /// <summary>
        /// A single logger is shared by all instances. Every failure caught in this control is
        /// logged here and then swallowed, so the bar stays up even when option data is missing.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewPosTopView));
        /// <summary>
        /// Holds the theme chosen by ThemeColor; only the white-theme branch assigns it. The timer
        /// and RefreshNetStatus compare it with the current option string to pick between the white
        /// and default icon sets.
        /// </summary>
        private int _theme = 0;
        /// <summary>
        /// Cached result of FindForm, set by GetForm. Click handlers use it only as a non-null
        /// gate: they act only while the bar sits on a form.
        /// </summary>
        private Form _parentForm;
        /// <summary>
        /// 触发手工取重按钮显示的事件
        /// </summary>
        public EventHandler BtnHandWeight_BtnClick = null;
        /// <summary>
        /// 初始化
        /// </summary>
        public NewPosTopView()
        {
            // Together, these three styles make the control paint itself into an off-screen buffer
            // during WM_PAINT, which cuts flicker when many background images change at once.
            // AllPaintingInWmPaint only takes effect alongside UserPaint.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // InitializeComponent must run before ThemeColor, because ThemeColor reads and
            // subscribes to the buttons created here.
            InitializeComponent();

            // This is a static, process-wide switch. From here on, touching any control from a
            // thread other than its creator throws, which is why timer1_Tick guards its label
            // write with InvokeRequired.
            Control.CheckForIllegalCrossThreadCalls = true;
            ThemeColor();
        }

        public void RefreshBranchInfo()
        {
            // Gives callers a way to redraw the branch and terminal label after login data
            // changes, without repeating the rest of Update.
            labBranchandPos.Text = GetBranchShowInfo();
        }

        /// <summary>
        /// Redraws only the network icon, outside the timer. Unlike the timer, the white icons here
        /// also require the standard sale edition; with any other edition the default-theme icons
        /// are used even under the white theme.
        /// </summary>
        public void RefreshNetStatus()
        {
            if (_theme == ((int)ThemeColorEnum.WhiteTheme) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == (int)PayModeEdition.标准版)
            {
                try
                {
                    // The connected icon is shown only when both IsYunConnect and IsWebConnect are
                    // true. If either is false, the disconnected icon is chosen.
                    btnNetwork.BackgroundImage = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect ? Properties.Resources.新版标题栏图标网络连接白主题 : Properties.Resources.新版标题网络或者后台不通白主题;
                }
                catch (Exception e)
                {
                    _log.Error("RefreshNetStatus 错误", e);
                    // If the option chain throws, for example because ConnectConfig is not yet
                    // loaded, the error is logged and the connected icon is shown as a fallback.
                    btnNetwork.BackgroundImage = Properties.Resources.新版标题栏图标网络连接白主题;
                }
            }
            else
            {
                try
                {
                    btnNetwork.BackgroundImage = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect ? Properties.Resources.新版标题栏图标网络连接 : Properties.Resources.新版标题网络或者后台不通;
                }
                catch (Exception e)
                {
                    _log.Error("RefreshNetStatus 错误", e);
                    btnNetwork.BackgroundImage = Properties.Resources.新版标题栏图标网络连接;
                }
            }
        }

        /// <summary>
        /// 用户信息 操作员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUserInfo_Click(object sender, EventArgs e)
        {
            // GetForm refreshes _parentForm, so a bar that is not yet placed on a form ignores the
            // click.
            GetForm(this);
            if (_parentForm != null)
            {
                // Re-reads the cashier name on each click, so a name changed through the
                // login-name dialog appears the next time the menu opens.
                labelUserInfo.Text = CurrUserLogin.CurrentUserRight.CashierName;
                // A new menu view is built on every click, placed at the user label's Left and at
                // the bar's Height, which is just under the bar.
                NewTopButtonView GetButton = new NewTopButtonView()
                {
                    Location = new Point(labelUserInfo.Left, this.Height),
                };

                // Both menu entries are wired before Show, so they are live as soon as the menu
                // appears. Their handlers open modal dialogs owned by the bar's form.
                GetButton.btnChangeName.BtnClick += new System.EventHandler(this.MinClick);
                GetButton.btnChangePwd.BtnClick += new System.EventHandler(this.ChangePwd);
                GetButton.Show(this.FindForm());
                GetButton.BringToFront();
            }
        }


        private Form GetForm(Control ct)
        {
            // FindForm walks up the parent chain and yields null while the control has no
            // containing form. The result is stored as well as returned, because callers read the
            // field.
            _parentForm = ct.FindForm();
            return _parentForm;
        }

        /// <summary>
        /// 更改密码 菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangePwd(object sender, EventArgs e)
        {
            // The dialog is modal and disposed as soon as it closes; the using block ensures
            // disposal even if ShowDialog throws.
            using (FrmNewChangePwd GetMenu = new FrmNewChangePwd())
            {
                GetMenu.ShowDialog(this.FindForm());
            }
        }

        /// <summary>
        /// 更改loginName 菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MinClick(object sender, EventArgs e)
        {
            // Same pattern as ChangePwd: a fresh modal dialog is owned by the containing form and
            // disposed on close.
            using (FrmNewChangeLoginName GetMenu = new FrmNewChangeLoginName())
            {
                GetMenu.ShowDialog(this.FindForm());
            }
        }

        /// <summary>
        /// Fires every 3000 ms, as set on timer1. It updates the clock, the network icon and the
        /// order and message badges. Each part has its own try block, so a failure in one does not
        /// stop the others.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // In the designer the option objects are not available, so ticks do nothing there.
            if (Theme.IsDesignMode(this)) return;
            try
            {
                // A Windows Forms Timer raises Tick on the UI thread, so the direct branch is the
                // usual path. The Invoke branch covers a call from another thread, which would
                // otherwise throw because of the cross-thread switch set in the constructor.
                if (lbltime.InvokeRequired)
                {
                    lbltime.Invoke(new Action(() =>
                    {
                        // "tt" is the culture's AM/PM designator and "hh" is the 12-hour hour. For
                        // example, 14:05 on March 7 prints as "03-07 PM02:05" under an English
                        // culture.
                        lbltime.Text = DateTime.Now.ToString("MM-dd tthh:mm");
                    }));
                }
                else
                {
                    lbltime.Text = DateTime.Now.ToString("MM-dd tthh:mm");
                }
            }
            catch (Exception ex)
            {
                _log.Error("timer1_Tick 修改时间 错误", ex);
            }

            // Unlike RefreshNetStatus, this white-theme test does not check the sale edition. It
            // does require both _theme and the live option string, so a later change of the option
            // switches ticks to the default images.
            if (_theme == ((int)ThemeColorEnum.WhiteTheme) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                try
                {
                    btnNetwork.BackgroundImage = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect ? Properties.Resources.新版标题栏图标网络连接白主题 : Properties.Resources.新版标题网络或者后台不通白主题;
                }
                catch (Exception ex)
                {
                    _log.Error("timer1_Tick 错误", ex);
                    btnNetwork.BackgroundImage = Properties.Resources.新版标题栏图标网络连接白主题;
                }

                try
                {
                    // ExistOrderNumber becomes the button Text. The order hover handlers later
                    // read that Text to decide between the new-order image and the plain one.
                    if (CurrUserLogin.CurrReadAllOpt.IsExistOrder)
                    {
                        btnOrderNotice.BackgroundImage = Properties.Resources.新版标题栏图标未读订单白主题;
                        btnOrderNotice.Text = CurrUserLogin.CurrReadAllOpt.ExistOrderNumber.ToString();
                    }
                    else
                    {
                        btnOrderNotice.BackgroundImage = Properties.Resources.新版标题栏图标订单白主题;
                        // Clearing Text is what marks "no new orders" for the hover handlers, so
                        // it must stay empty rather than "0".
                        btnOrderNotice.Text = "";
                    }
                    // Any nonzero MsgCnt, negative included, is written as the badge text. Zero
                    // clears the text and switches to the read-state image.
                    if (CurrUserLogin.CurrReadAllOpt.MsgCnt != 0)
                    {
                        btnMessageNotification.Text = CurrUserLogin.CurrReadAllOpt.MsgCnt.ToString();
                        btnMessageNotification.BackgroundImage = Properties.Resources.新版标题栏图标消息通知白主题;
                    }
                    else
                    {
                        btnMessageNotification.Text = "";
                        btnMessageNotification.BackgroundImage = Properties.Resources.新版标题栏图标消息通知已读白主题;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("timer1_Tick 错误", ex);
                }
            }
            else
            {
                try
                {
                    // Default-theme twin of the white branch: the same connectivity rule and the
                    // same connected-icon fallback on error, drawn from the default image set.
                    btnNetwork.BackgroundImage = CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect ? Properties.Resources.新版标题栏图标网络连接 : Properties.Resources.新版标题网络或者后台不通;
                }
                catch (Exception ex)
                {
                    _log.Error("timer1_Tick 错误", ex);
                    btnNetwork.BackgroundImage = Properties.Resources.新版标题栏图标网络连接;
                }

                try
                {
                    if (CurrUserLogin.CurrReadAllOpt.IsExistOrder)
                    {
                        btnOrderNotice.BackgroundImage = Properties.Resources.新版标题栏图标新订单;
                        btnOrderNotice.Text = CurrUserLogin.CurrReadAllOpt.ExistOrderNumber.ToString();
                    }
                    else
                    {
                        btnOrderNotice.BackgroundImage = Properties.Resources.新版标题栏图标订单;
                        btnOrderNotice.Text = "";
                    }
                    // In the default theme, an unread count pairs its number with a separate
                    // background image, and the message hover handlers choose by the same Text
                    // emptiness.
                    if (CurrUserLogin.CurrReadAllOpt.MsgCnt != 0)
                    {
                        btnMessageNotification.Text = CurrUserLogin.CurrReadAllOpt.MsgCnt.ToString();
                        btnMessageNotification.BackgroundImage = Properties.Resources.新版标题栏图标空;
                    }
                    else
                    {
                        btnMessageNotification.Text = "";
                        btnMessageNotification.BackgroundImage = Properties.Resources.新版标题栏图标消息通知;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("timer1_Tick 错误", ex);
                }
            }
        }
        
        /// <summary>
        /// Wires the remaining click handlers and fills the labels. The clock and branch text are
        /// set before the design-mode check so the designer shows them, while the timer and
        /// operator name are set only at runtime.
        /// </summary>
        private void NewPosTopView_Load(object sender, EventArgs e)
        {
            try
            {
                this.labelUserInfo.Click += new System.EventHandler(this.btnUserInfo_Click);
                this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
                // The handlers are removed before being added, so if Load runs again each click is
                // still counted once by LabBranchandPos_Click.
                this.labBranchandPos.Click -= new System.EventHandler(this.LabBranchandPos_Click);
                this.labBranchandPos.DoubleClick -= new System.EventHandler(this.LabBranchandPos_Click);
                // Click and DoubleClick both feed the same counter, so a rapid pair raised as a
                // double-click still adds to the count.
                this.labBranchandPos.Click += new System.EventHandler(this.LabBranchandPos_Click);
                this.labBranchandPos.DoubleClick += new System.EventHandler(this.LabBranchandPos_Click);
                this.lbltime.Text = DateTime.Now.ToString("MM-dd tthh:mm");
                this.labBranchandPos.Text = GetBranchShowInfo();
                if (Theme.IsDesignMode(this)) return;
                // Dispose sets timer1 to null, so this check keeps Load from starting a timer that
                // has already been released.
                if (this.timer1 != null)
                {
                    this.timer1.Start();
                }
                if (CurrUserLogin.CurrentUserRight != null)
                {
                    // Falls back to the default label text when there is no login or no cashier
                    // name. Update uses the same rule.
                    this.labelUserInfo.Text = CurrUserLogin.CurrentUserRight.CashierName ?? "营业员";
                }
                else
                {
                    this.labelUserInfo.Text = "营业员";
                }
            }
            catch (Exception ex)
            {
                _log.Error("NewPosTopView_Load", ex);
            }
        }

        /// <summary>
        /// Time of the previous counted branch-label click. The MinValue start makes the first
        /// click's gap huge, so the first click always starts a fresh run at 1.
        /// </summary>
        DateTime lastClickTime = DateTime.MinValue;
        int clickCount = 0;
        /// <summary>
        /// Hidden gesture to reveal manual weighing. It works only while isShowHandWeight is 0.
        /// Each click within 1000 ms of the previous one adds to the run, and any slower click
        /// restarts it at 1. For example, clicks at 0, 400, 900, 1500 and 1900 ms count 1, 2, 3, 4,
        /// 5 and fire on the fifth.
        /// </summary>
        private void LabBranchandPos_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 0)
            {
                DateTime currentTime = DateTime.Now;
                TimeSpan elapsed = currentTime - lastClickTime;
                if (elapsed.TotalMilliseconds <= 1000)
                {
                    // Logs the run length before this click is added.
                    _log.Debug("clickCount" + clickCount.ToString());
                    clickCount++;
                    if (clickCount >= 5)
                    {
                        clickCount = 0;
                        // The flag is set before the event is raised. After that the guard above
                        // makes further clicks do nothing, so the reveal fires once unless other
                        // code resets the flag.
                        CurrUserLogin.CurrReadAllOpt.isShowHandWeight = 1;
                        _log.Debug("连续点击五次机构名称显示手工取重按钮");
                        if (BtnHandWeight_BtnClick != null)
                        {
                            BtnHandWeight_BtnClick(sender, e);
                        }
                    }
                }
                else
                {
                    clickCount = 1;
                }
                // Stored on every accepted click, so the 1000 ms limit is measured from the
                // previous click, not from the start of the run.
                lastClickTime = currentTime;
            }
        }

        /// <summary>
        /// Refreshes the branch and operator labels. This method hides Control.Update, so code
        /// holding the bar as a plain Control calls the base repaint method instead.
        /// </summary>
        public void Update()
        {
            this.labBranchandPos.Text = GetBranchShowInfo();
            if (Theme.IsDesignMode(this)) return;
            if (CurrUserLogin.CurrentUserRight != null)
            {
                this.labelUserInfo.Text = CurrUserLogin.CurrentUserRight.CashierName ?? "营业员";
            }
            else
            {
                this.labelUserInfo.Text = "营业员";
            }
        }

        /// <summary>
        /// Builds "BranchCode | BranchName-POS nnn". For example, BranchCode "A01", BranchName
        /// "East" and PosCode "7" give "A01 | East-POS 007". Codes already three or more characters
        /// long are left as they are. If the name is null or either code is empty, a bare separator
        /// is returned.
        /// </summary>
        private string GetBranchShowInfo()
        {
            if (CurrUserLogin.BranchName != null && !string.IsNullOrEmpty(CurrUserLogin.PosCode) && !string.IsNullOrEmpty(CurrUserLogin.BranchCode))
            {
                string PosCodeTemp;
                // PadLeft only adds leading zeros up to width 3 and never truncates, so "1234"
                // stays "1234".
                PosCodeTemp = CurrUserLogin.PosCode.PadLeft(3, '0');
                //租户 | 机构
                return CurrUserLogin.BranchCode + " | " + CurrUserLogin.BranchName + "-POS " + PosCodeTemp;
            }
            else
            {
                return "|  ";
            }
        }
        
        /// <summary>
        /// Default-theme order hover. A non-empty Text, as written by the timer when orders exist,
        /// selects the new-order hover image; otherwise the plain order hover image is used.
        /// </summary>
        private void btnOrderNotice_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标新订单悬浮;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标订单点击;
            }
        }
        /// <summary>
        /// Restores the matching resting image, using the same Text test as the hover handler, so
        /// the badge state survives the pointer passing over it.
        /// </summary>
        private void btnOrderNotice_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标新订单;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标订单;
            }
        }

        /// <summary>
        /// Default-theme message hover. It chooses by Text exactly like the order button, so it
        /// relies on the timer clearing Text when MsgCnt is 0.
        /// </summary>
        private void btnMessageNotification_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标空悬浮;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标未读消息点击;
            }
        }
        private void btnMessageNotification_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标空;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标消息通知;
            }
        }

        /// <summary>
        /// Default-theme network hover. Like the timer, it treats the link as up only when both
        /// IsYunConnect and IsWebConnect are true.
        /// </summary>
        private void metroButton3_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect)
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标网络点击;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题网络或者后台不通悬浮;
            }
        }
        private void metroButton3_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect)
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标网络连接;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题网络或者后台不通;
            }
        }

        /// <summary>
        /// The equipment button has a single hover image and a single resting image, with no state
        /// check.
        /// </summary>
        private void metroButton2_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标硬件设备点击;
        }
        private void metroButton2_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标设备连接;
        }

        private void btnMinimize_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标最小化点击;
        }
        private void btnMinimize_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标_最小化;
        }

        /// <summary>
        /// These hover images for btnMaximization are the ones ThemeColor and the designer pair
        /// with this button; the resting image matches the designer's initial one.
        /// </summary>
        private void btnMaximization_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标关闭;
        }
        private void btnMaximization_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标交班;
        }

        private void btnReturn_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标导航栏点击;
        }
        private void btnReturn_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏返回按钮图标;
        }




        private void btnReturnWhiteTheme_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏返回按钮图标悬浮白主题;
        }
        private void btnReturnWhiteTheme_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏返回按钮图标白主题;
        }
         
        /// <summary>
        /// White-theme order hover. It uses the same Text emptiness test as the default pair but
        /// draws from the white image set, matching what the timer's white branch sets.
        /// </summary>
        private void btnOrderNoticeWhiteTheme_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标未读订单悬浮白主题;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标订单悬浮白主题;
            }
        }
        private void btnOrderNoticeWhiteTheme_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标未读订单白主题;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标订单白主题;
            }
        }
        /// <summary>
        /// The lock-screen pairs, one per theme, swap between a fixed hover image and a fixed
        /// resting image.
        /// </summary>
        private void btnLockScreenWhiteTheme_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.新版锁屏白色主题悬浮;
        }
        private void btnLockScreenWhiteTheme_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.新版锁屏白色主题;
        }
        private void btnLockScreen_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.新版锁屏黑色主题悬浮;
        }
        private void btnLockScreen_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.新版锁屏黑色主题;
        }

        private void btnMessageNotificationWhiteTheme_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标消息通知悬浮白主题;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标消息通知已读悬浮白主题;
            }
        }

        private void btnMessageNotificationWhiteTheme_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (!string.IsNullOrEmpty(dodo.Text))
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标消息通知白主题;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标消息通知已读白主题;
            }
        }
        /// <summary>
        /// White-theme network hover. It tests only IsYunConnect, while the timer tests both flags,
        /// so hovering can show a different state from the icon the timer drew.
        /// </summary>
        private void btnNetworkWhiteTheme_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标网络连接悬浮白主题;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题网络或者后台不通悬浮白主题;
            }
        }
        private void btnNetworkWhiteTheme_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                dodo.BackgroundImage = Properties.Resources.新版标题栏图标网络连接白主题;
            }
            else
            {
                dodo.BackgroundImage = Properties.Resources.新版标题网络或者后台不通白主题;
            }
        }
        private void btnEquipmentWhiteTheme_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标设备连接悬浮白主题;
        }
        private void btnEquipmentWhiteTheme_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            if (dodo == null)
                return;
            dodo.BackgroundImage = Properties.Resources.新版标题栏图标设备连接白主题;
        }
        /// <summary>
        /// Opens the message popup only when the count is positive. The finally block disposes the
        /// form even if ShowDialog throws, and the null-conditional covers a throw from the
        /// constructor.
        /// </summary>
        private void btnMessageNotification_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.MsgCnt > 0)
            {
                FrmNewPopMsg _frmMessage = null;
                try
                {
                    _frmMessage = new FrmNewPopMsg();
                    _frmMessage.ShowDialog(this.FindForm());
                }
                finally
                {
                    _frmMessage?.Dispose();
                }
            }
        }

        /// <summary>
        /// Calls the Windows Shell.Application COM object's ToggleDesktop through late binding.
        /// That shows or restores the desktop for all windows, not only this form. It runs only
        /// while the bar is on a form.
        /// </summary>
        private void btnMinimize_Click(object sender, EventArgs e)
        {
            GetForm(this);
            if (_parentForm != null)
            {
                Type shellType = Type.GetTypeFromProgID("Shell.Application");
                object shell = Activator.CreateInstance(shellType);
                shellType.InvokeMember("ToggleDesktop", System.Reflection.BindingFlags.InvokeMethod, null, shell, null);
            }
        }

        /// <summary>
        /// Each theme gives the back-stage button its own on/off image pair.
        /// </summary>
        private void btnBackStageWhiteTheme_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.on_白云平台;
        }
        private void btnBackStageWhiteTheme_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.off_白云平台;
        }
        private void btnBackStage_MouseMove(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.on_黑云平台;
        }
        private void btnBackStage_Mouseleave(object sender, EventArgs e)
        {
            var dodo = sender as ImageButton;
            dodo.BackgroundImage = Properties.Resources.off_黑云平台;
        }
        /// <summary>
        /// 获取主题色
        /// </summary>
        private void ThemeColor()
        {
            // In the designer, this returns before touching options, leaving the designer images
            // and no hover handlers at all.
            if (Theme.IsDesignMode(this)) return;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")//白色
            {
                // _theme is assigned only here. The default branch leaves it at its initial value,
                // and the theme tests elsewhere also compare the option string.
                this._theme = (int)ThemeColorEnum.WhiteTheme;
                this.BackgroundImage = null;
                // The white option sets these explicit colours and clears any background image.
                // The default branch keeps the designer's BackColor of (25, 28, 31).
                this.BackColor = Color.FromArgb(33, 38, 44);
                toptitle.ForeColor = Color.FromArgb(196, 198, 206);
                labBranchandPos.ForeColor = Color.FromArgb(196, 198, 206);
                lbltime.ForeColor = Color.FromArgb(196, 198, 206);
                btnReturn.BackgroundImage = Properties.Resources.新版标题栏返回按钮图标白主题;
                btnReturn.MouseEnter += new System.EventHandler(this.btnReturnWhiteTheme_MouseMove);
                btnReturn.MouseLeave += new System.EventHandler(this.btnReturnWhiteTheme_Mouseleave);

                // The badge text colour is set for the count the timer writes onto the order and
                // message buttons.
                btnOrderNotice.ForeColor = Color.FromArgb(56, 58, 67);
                btnOrderNotice.BackgroundImage = Properties.Resources.新版标题栏图标订单白主题;
                btnOrderNotice.MouseEnter += new System.EventHandler(this.btnOrderNoticeWhiteTheme_MouseMove);
                btnOrderNotice.MouseLeave += new System.EventHandler(this.btnOrderNoticeWhiteTheme_Mouseleave);

                btnLockScreen.BackgroundImage = Properties.Resources.新版锁屏白色主题;
                btnLockScreen.MouseEnter += new System.EventHandler(this.btnLockScreenWhiteTheme_MouseMove);
                btnLockScreen.MouseLeave += new System.EventHandler(this.btnLockScreenWhiteTheme_Mouseleave);

                btnBackStage.BackgroundImage = Properties.Resources.off_白云平台;
                btnBackStage.MouseEnter += new System.EventHandler(this.btnBackStageWhiteTheme_MouseMove);
                btnBackStage.MouseLeave += new System.EventHandler(this.btnBackStageWhiteTheme_Mouseleave);

                btnMessageNotification.ForeColor = Color.FromArgb(56, 58, 67);
                btnMessageNotification.BackgroundImage = Properties.Resources.新版标题栏图标消息通知白主题;
                btnMessageNotification.MouseEnter += new System.EventHandler(this.btnMessageNotificationWhiteTheme_MouseMove);
                btnMessageNotification.MouseLeave += new System.EventHandler(this.btnMessageNotificationWhiteTheme_Mouseleave);

                btnNetwork.BackgroundImage = Properties.Resources.新版标题栏图标网络连接白主题;
                btnNetwork.MouseEnter += new System.EventHandler(this.btnNetworkWhiteTheme_MouseMove);
                btnNetwork.MouseLeave += new System.EventHandler(this.btnNetworkWhiteTheme_Mouseleave);

                btnEquipment.BackgroundImage = Properties.Resources.新版标题栏图标设备连接白主题;
                btnEquipment.MouseEnter += new System.EventHandler(this.btnEquipmentWhiteTheme_MouseMove);
                btnEquipment.MouseLeave += new System.EventHandler(this.btnEquipmentWhiteTheme_Mouseleave);

                labelUserInfo.ForeColor = Color.FromArgb(196, 198, 206);
                btnDropDown.BackgroundImage = Properties.Resources.新版标题栏图标_下拉默认白主题;
            }
            else//系统默认
            {
                // The default theme changes no colours or images; it only subscribes the default
                // hover pairs to the images the designer assigned.
                this.btnReturn.MouseEnter += new System.EventHandler(this.btnReturn_MouseMove);
                this.btnReturn.MouseLeave += new System.EventHandler(this.btnReturn_Mouseleave);
                this.btnOrderNotice.MouseEnter += new System.EventHandler(this.btnOrderNotice_MouseMove);
                this.btnOrderNotice.MouseLeave += new System.EventHandler(this.btnOrderNotice_Mouseleave);
                this.btnMessageNotification.MouseEnter += new System.EventHandler(this.btnMessageNotification_MouseMove);
                this.btnMessageNotification.MouseLeave += new System.EventHandler(this.btnMessageNotification_Mouseleave);
                this.btnNetwork.MouseEnter += new System.EventHandler(this.metroButton3_MouseMove);
                this.btnNetwork.MouseLeave += new System.EventHandler(this.metroButton3_Mouseleave);
                this.btnEquipment.MouseEnter += new System.EventHandler(this.metroButton2_MouseMove);
                this.btnEquipment.MouseLeave += new System.EventHandler(this.metroButton2_Mouseleave);
                this.btnLockScreen.MouseEnter += new System.EventHandler(this.btnLockScreen_MouseMove);
                this.btnLockScreen.MouseLeave += new System.EventHandler(this.btnLockScreen_Mouseleave);
                this.btnBackStage.MouseEnter += new System.EventHandler(this.btnBackStage_MouseMove);
                this.btnBackStage.MouseLeave += new System.EventHandler(this.btnBackStage_Mouseleave);
            }
        }
        /// <summary>
        /// 料理菜谱详情页隐藏控件
        /// </summary>
        public void HiddenControl()
        {
            try
            {
                // Before the window handle exists, the call returns without hiding anything, so a
                // caller must wait until the bar has been created.
                if (!this.IsHandleCreated) return;
                btnOrderNotice.Visible = false;
                btnNetwork.Visible = false;
                btnMessageNotification.Visible = false;
                btnEquipment.Visible = false;
                btnDropDown.Visible = false;
                btnMaximization.Visible = false;
                labelUserInfo.Visible = false;
                btnLockScreen.Visible = false;
                btnBackStage.Visible = false;
            }
            catch (Exception ex)
            {
                _log.Error("三级页面隐藏标题栏", ex);
            }
        }


        /// <summary>
        /// Stops the timer first so no tick runs against controls that are being disposed. The
        /// timer is then set to null so Load will not restart it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.timer1 != null)
                {
                    this.timer1.Stop();
                    this.timer1.Dispose();
                    this.timer1 = null;
                }
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMinimize = new belbebex.pos.ui.Controls.ImageButton();
            this.btnMaximization = new belbebex.pos.ui.Controls.ImageButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnOrderNotice = new belbebex.pos.ui.Controls.ImageButton();
            this.btnMessageNotification = new belbebex.pos.ui.Controls.ImageButton();
            this.btnNetwork = new belbebex.pos.ui.Controls.ImageButton();
            this.btnEquipment = new belbebex.pos.ui.Controls.ImageButton();
            this.labelUserInfo = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnDropDown = new belbebex.pos.ui.Controls.ImageButton();
            this.lbltime = new belbebex.ui.metro.Controls.MetroLabel();
            this.labBranchandPos = new belbebex.ui.metro.Controls.MetroLabel();
            this.toptitle = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnReturn = new belbebex.pos.ui.Controls.ImageButton();
            this.btnLockScreen = new belbebex.pos.ui.Controls.ImageButton();
            this.btnBackStage = new belbebex.pos.ui.Controls.ImageButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnMinimize);
            this.panel1.Controls.Add(this.btnMaximization);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(946, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(78, 47);
            this.panel1.TabIndex = 24;
            // 
            // btnMinimize
            // 
            this.btnMinimize.AutoSize = true;
            this.btnMinimize.BackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏图标_最小化;
            this.btnMinimize.BackgroundImageDown = null;
            this.btnMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMinimize.BackgroundImageUp = null;
            this.btnMinimize.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnMinimize.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMinimize.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnMinimize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnMinimize.IsChecked = false;
            this.btnMinimize.IsNewButton = true;
            this.btnMinimize.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnMinimize.IsShowBottomLine = false;
            this.btnMinimize.Location = new System.Drawing.Point(0, 0);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(39, 47);
            this.btnMinimize.TabIndex = 14;
            this.btnMinimize.TabStop = false;
            this.btnMinimize.UseCustomForeColor = true;
            this.btnMinimize.UseSelectable = false;
            this.btnMinimize.UseVisualStyleBackColor = false;
            this.btnMinimize.MouseEnter += new System.EventHandler(this.btnMinimize_MouseMove);
            this.btnMinimize.MouseLeave += new System.EventHandler(this.btnMinimize_Mouseleave);
            // 
            // btnMaximization
            // 
            this.btnMaximization.AutoSize = true;
            this.btnMaximization.BackColor = System.Drawing.Color.Transparent;
            this.btnMaximization.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏图标交班;
            this.btnMaximization.BackgroundImageDown = null;
            this.btnMaximization.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMaximization.BackgroundImageUp = null;
            this.btnMaximization.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnMaximization.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMaximization.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnMaximization.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnMaximization.IsChecked = false;
            this.btnMaximization.IsNewButton = true;
            this.btnMaximization.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnMaximization.IsShowBottomLine = false;
            this.btnMaximization.Location = new System.Drawing.Point(39, 0);
            this.btnMaximization.Name = "btnMaximization";
            this.btnMaximization.Size = new System.Drawing.Size(39, 47);
            this.btnMaximization.TabIndex = 15;
            this.btnMaximization.TabStop = false;
            this.btnMaximization.UseCustomForeColor = true;
            this.btnMaximization.UseSelectable = false;
            this.btnMaximization.UseVisualStyleBackColor = false;
            this.btnMaximization.MouseEnter += new System.EventHandler(this.btnMaximization_MouseMove);
            this.btnMaximization.MouseLeave += new System.EventHandler(this.btnMaximization_Mouseleave);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnOrderNotice
            // 
            this.btnOrderNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderNotice.AutoSize = true;
            this.btnOrderNotice.BackColor = System.Drawing.Color.Transparent;
            this.btnOrderNotice.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏图标订单;
            this.btnOrderNotice.BackgroundImageDown = null;
            this.btnOrderNotice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOrderNotice.BackgroundImageUp = null;
            this.btnOrderNotice.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOrderNotice.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.btnOrderNotice.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnOrderNotice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnOrderNotice.IsChecked = false;
            this.btnOrderNotice.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOrderNotice.IsShowBottomLine = false;
            this.btnOrderNotice.Location = new System.Drawing.Point(617, 6);
            this.btnOrderNotice.Name = "btnOrderNotice";
            this.btnOrderNotice.Size = new System.Drawing.Size(35, 33);
            this.btnOrderNotice.TabIndex = 34;
            this.btnOrderNotice.TabStop = false;
            this.btnOrderNotice.UseCustomForeColor = true;
            this.btnOrderNotice.UseSelectable = false;
            this.btnOrderNotice.UseVisualStyleBackColor = false;
            // 
            // btnMessageNotification
            // 
            this.btnMessageNotification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMessageNotification.AutoSize = true;
            this.btnMessageNotification.BackColor = System.Drawing.Color.Transparent;
            this.btnMessageNotification.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏图标消息通知;
            this.btnMessageNotification.BackgroundImageDown = null;
            this.btnMessageNotification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMessageNotification.BackgroundImageUp = null;
            this.btnMessageNotification.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnMessageNotification.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.btnMessageNotification.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnMessageNotification.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnMessageNotification.IsChecked = false;
            this.btnMessageNotification.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnMessageNotification.IsShowBottomLine = false;
            this.btnMessageNotification.Location = new System.Drawing.Point(659, 6);
            this.btnMessageNotification.Name = "btnMessageNotification";
            this.btnMessageNotification.Size = new System.Drawing.Size(35, 33);
            this.btnMessageNotification.TabIndex = 33;
            this.btnMessageNotification.TabStop = false;
            this.btnMessageNotification.UseCustomForeColor = true;
            this.btnMessageNotification.UseCustomMouseDownForeColor = true;
            this.btnMessageNotification.UseSelectable = false;
            this.btnMessageNotification.UseVisualStyleBackColor = false;
            this.btnMessageNotification.Click += new System.EventHandler(this.btnMessageNotification_Click);
            // 
            // btnNetwork
            // 
            this.btnNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNetwork.BackColor = System.Drawing.Color.Transparent;
            this.btnNetwork.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏图标网络连接;
            this.btnNetwork.BackgroundImageDown = null;
            this.btnNetwork.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNetwork.BackgroundImageUp = null;
            this.btnNetwork.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnNetwork.FontSize = belbebex.ui.metro.ButtonFontSize.Size15;
            this.btnNetwork.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnNetwork.IsChecked = false;
            this.btnNetwork.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnNetwork.IsShowBottomLine = false;
            this.btnNetwork.Location = new System.Drawing.Point(701, 6);
            this.btnNetwork.Name = "btnNetwork";
            this.btnNetwork.Size = new System.Drawing.Size(35, 33);
            this.btnNetwork.TabIndex = 32;
            this.btnNetwork.TabStop = false;
            this.btnNetwork.UseSelectable = false;
            this.btnNetwork.UseVisualStyleBackColor = false;
            // 
            // btnEquipment
            // 
            this.btnEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEquipment.BackColor = System.Drawing.Color.Transparent;
            this.btnEquipment.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏图标设备连接;
            this.btnEquipment.BackgroundImageDown = null;
            this.btnEquipment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEquipment.BackgroundImageUp = null;
            this.btnEquipment.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnEquipment.FontSize = belbebex.ui.metro.ButtonFontSize.Size15;
            this.btnEquipment.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnEquipment.IsChecked = false;
            this.btnEquipment.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnEquipment.IsShowBottomLine = false;
            this.btnEquipment.Location = new System.Drawing.Point(743, 6);
            this.btnEquipment.Name = "btnEquipment";
            this.btnEquipment.Size = new System.Drawing.Size(35, 33);
            this.btnEquipment.TabIndex = 31;
            this.btnEquipment.TabStop = false;
            this.btnEquipment.UseSelectable = false;
            this.btnEquipment.UseVisualStyleBackColor = false;
            // 
            // labelUserInfo
            // 
            this.labelUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUserInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelUserInfo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelUserInfo.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.labelUserInfo.FontSize = belbebex.ui.metro.LabelFontSize.Size16;
            this.labelUserInfo.ForeColor = System.Drawing.Color.White;
            this.labelUserInfo.Location = new System.Drawing.Point(827, 4);
            this.labelUserInfo.Name = "labelUserInfo";
            this.labelUserInfo.Size = new System.Drawing.Size(77, 35);
            this.labelUserInfo.TabIndex = 30;
            this.labelUserInfo.Text = "营业员";
            this.labelUserInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelUserInfo.UseCustomBackColor = true;
            this.labelUserInfo.UseCustomForeColor = true;
            // 
            // btnDropDown
            // 
            this.btnDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDropDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDropDown.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏图标_下拉默认;
            this.btnDropDown.BackgroundImageDown = null;
            this.btnDropDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDropDown.BackgroundImageUp = null;
            this.btnDropDown.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnDropDown.FontSize = belbebex.ui.metro.ButtonFontSize.Size15;
            this.btnDropDown.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnDropDown.IsChecked = false;
            this.btnDropDown.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnDropDown.IsShowBottomLine = false;
            this.btnDropDown.Location = new System.Drawing.Point(891, 11);
            this.btnDropDown.Name = "btnDropDown";
            this.btnDropDown.Size = new System.Drawing.Size(39, 25);
            this.btnDropDown.TabIndex = 29;
            this.btnDropDown.TabStop = false;
            this.btnDropDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDropDown.UseCustomForeColor = true;
            this.btnDropDown.UseSelectable = false;
            this.btnDropDown.UseVisualStyleBackColor = false;
            // 
            // lbltime
            // 
            this.lbltime.AutoSize = true;
            this.lbltime.BackColor = System.Drawing.Color.Transparent;
            this.lbltime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lbltime.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltime.FontSize = belbebex.ui.metro.LabelFontSize.Size16;
            this.lbltime.ForeColor = System.Drawing.Color.White;
            this.lbltime.Location = new System.Drawing.Point(436, 10);
            this.lbltime.Name = "lbltime";
            this.lbltime.Size = new System.Drawing.Size(132, 21);
            this.lbltime.TabIndex = 28;
            this.lbltime.Text = "MM-dd HH:mm";
            this.lbltime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbltime.UseCustomBackColor = true;
            this.lbltime.UseCustomForeColor = true;
            // 
            // labBranchandPos
            // 
            this.labBranchandPos.BackColor = System.Drawing.Color.Transparent;
            this.labBranchandPos.BorderColor = System.Drawing.Color.Transparent;
            this.labBranchandPos.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.labBranchandPos.FontSize = belbebex.ui.metro.LabelFontSize.Size16;
            this.labBranchandPos.ForeColor = System.Drawing.Color.White;
            this.labBranchandPos.Location = new System.Drawing.Point(203, 10);
            this.labBranchandPos.Name = "labBranchandPos";
            this.labBranchandPos.Size = new System.Drawing.Size(245, 21);
            this.labBranchandPos.TabIndex = 27;
            this.labBranchandPos.Text = "000 |  示例门店-POS 001";
            this.labBranchandPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labBranchandPos.UseCustomBackColor = true;
            this.labBranchandPos.UseCustomForeColor = true;
            // 
            // toptitle
            // 
            this.toptitle.BackColor = System.Drawing.Color.Transparent;
            this.toptitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.toptitle.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.toptitle.FontSize = belbebex.ui.metro.LabelFontSize.Size16;
            this.toptitle.ForeColor = System.Drawing.Color.White;
            this.toptitle.Location = new System.Drawing.Point(105, 10);
            this.toptitle.Name = "toptitle";
            this.toptitle.Size = new System.Drawing.Size(98, 21);
            this.toptitle.TabIndex = 26;
            this.toptitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toptitle.UseCustomBackColor = true;
            this.toptitle.UseCustomForeColor = true;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版标题栏返回按钮图标;
            this.btnReturn.BackgroundImageDown = null;
            this.btnReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReturn.BackgroundImageUp = null;
            this.btnReturn.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnReturn.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReturn.IsChecked = false;
            this.btnReturn.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnReturn.IsShowBottomLine = false;
            this.btnReturn.Location = new System.Drawing.Point(0, 0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(105, 47);
            this.btnReturn.TabIndex = 25;
            this.btnReturn.UseSelectable = false;
            this.btnReturn.UseVisualStyleBackColor = false;
            // 
            // btnLockScreen
            // 
            this.btnLockScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLockScreen.AutoSize = true;
            this.btnLockScreen.BackColor = System.Drawing.Color.Transparent;
            this.btnLockScreen.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版锁屏黑色主题;
            this.btnLockScreen.BackgroundImageDown = null;
            this.btnLockScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLockScreen.BackgroundImageUp = null;
            this.btnLockScreen.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnLockScreen.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.btnLockScreen.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnLockScreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnLockScreen.IsChecked = false;
            this.btnLockScreen.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnLockScreen.IsShowBottomLine = false;
            this.btnLockScreen.Location = new System.Drawing.Point(575, 6);
            this.btnLockScreen.Name = "btnLockScreen";
            this.btnLockScreen.Size = new System.Drawing.Size(35, 33);
            this.btnLockScreen.TabIndex = 35;
            this.btnLockScreen.TabStop = false;
            this.btnLockScreen.UseCustomForeColor = true;
            this.btnLockScreen.UseSelectable = false;
            this.btnLockScreen.UseVisualStyleBackColor = false;
            // 
            // btnBackStage
            // 
            this.btnBackStage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackStage.BackColor = System.Drawing.Color.Transparent;
            this.btnBackStage.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.off_白云平台;
            this.btnBackStage.BackgroundImageDown = null;
            this.btnBackStage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBackStage.BackgroundImageUp = null;
            this.btnBackStage.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnBackStage.FontSize = belbebex.ui.metro.ButtonFontSize.Size15;
            this.btnBackStage.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnBackStage.IsChecked = false;
            this.btnBackStage.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnBackStage.IsShowBottomLine = false;
            this.btnBackStage.Location = new System.Drawing.Point(784, 6);
            this.btnBackStage.Name = "btnBackStage";
            this.btnBackStage.Size = new System.Drawing.Size(37, 33);
            this.btnBackStage.TabIndex = 36;
            this.btnBackStage.TabStop = false;
            this.btnBackStage.UseSelectable = true;
            this.btnBackStage.UseVisualStyleBackColor = false;
            // 
            // NewPosTopView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(28)))), ((int)(((byte)(31)))));
            this.Controls.Add(this.btnBackStage);
            this.Controls.Add(this.btnLockScreen);
            this.Controls.Add(this.btnOrderNotice);
            this.Controls.Add(this.btnMessageNotification);
            this.Controls.Add(this.btnNetwork);
            this.Controls.Add(this.btnEquipment);
            this.Controls.Add(this.labelUserInfo);
            this.Controls.Add(this.btnDropDown);
            this.Controls.Add(this.lbltime);
            this.Controls.Add(this.labBranchandPos);
            this.Controls.Add(this.toptitle);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.panel1);
            this.Name = "NewPosTopView";
            this.Size = new System.Drawing.Size(1024, 47);
            this.Load += new System.EventHandler(this.NewPosTopView_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The designer container. Because timer1 is created with it, timer1 is also released when
        /// components is disposed.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The minimize button sits with btnMaximization in the right-docked panel1. Its click is
        /// wired in Load to the desktop toggle, and its hover images are wired by the designer
        /// rather than by ThemeColor.
        /// </summary>
        public pos.ui.Controls.ImageButton btnMinimize;
        public pos.ui.Controls.ImageButton btnMaximization;
        public pos.ui.Controls.ImageButton btnReturn;
        public belbebex.ui.metro.Controls.MetroLabel toptitle;
        public pos.ui.Controls.ImageButton btnDropDown;
        /// <summary>
        /// The operator label doubles as the user-menu trigger: Load routes its Click to
        /// btnUserInfo_Click.
        /// </summary>
        public belbebex.ui.metro.Controls.MetroLabel labelUserInfo;
        public pos.ui.Controls.ImageButton btnEquipment;
        public pos.ui.Controls.ImageButton btnNetwork;
        public pos.ui.Controls.ImageButton btnMessageNotification;
        public pos.ui.Controls.ImageButton btnOrderNotice;
        /// <summary>
        /// The branch and terminal label, filled by GetBranchShowInfo. It also receives the clicks
        /// for the hidden hand-weight gesture.
        /// </summary>
        public belbebex.ui.metro.Controls.MetroLabel labBranchandPos;
        public belbebex.ui.metro.Controls.MetroLabel lbltime;
        /// <summary>
        /// Public and set to a 3000 ms interval. Load starts it, timer1_Tick is its only handler,
        /// and Dispose stops and clears it.
        /// </summary>
        public Timer timer1;
        public pos.ui.Controls.ImageButton btnLockScreen;
        public pos.ui.Controls.ImageButton btnBackStage;
        #endregion
    }
}
