/*
 * Shows a grid of promotion-type buttons, and each click opens one settings window of the matching
 * kind. Every handler first calls CloseOtherSettingForm, then creates a new window, maximizes it
 * and shows it without blocking, owned by the form that hosts this control. The six fields keep
 * the last window of each kind, so only one window opened from here is open at a time. SetInit
 * sizes the control to 1024x768 and centres it on its screen.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.ui;
using belbebex.pos.ui.UserControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    public partial class NewFrmPromotionConfig : BaseUC
    {
        #region 变量
        /// <summary>
        /// Each field holds the most recently opened window of its kind. It is null until the first
        /// click and is never cleared, so it may point to a window that has already been closed and
        /// disposed.
        /// </summary>
        NewFrmConfigMaiZeng frmConfigMaiZeng;
        NewFrmConfigMaiJian frmConfigMaiJian;
        NewFrmConfigZaiMaiYouHui frmConfigZaiMaiYouHui;
        NewFrmConfigDanPin frmConfigDanPin;
        NewFrmConfigZhengDanYouHui frmConfigZhengDanYouHui;
        NewFrmConfigShuLiang frmConfigShuLiang;

        #endregion 变量

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public NewFrmPromotionConfig()
        {
            InitializeComponent();
            // This is a static setting for the whole process. After this call, touching any
            // control from a thread other than the one that created it throws
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
        }
        #endregion 构造方法

        #region 窗体事件
        /// <summary>
        /// 初始化
        /// </summary>
        public void SetInit()
        {
            Rectangle bounds;
            bounds = new Rectangle();
            // Screen.GetBounds returns the display that holds most of this control. On a 1920x1080
            // display, Left becomes (1920-1024)/2 = 448 and Top becomes (1080-768)/2 = 156.
            bounds = Screen.GetBounds(this);
            int screenWidth = bounds.Width;  //当前屏幕宽度
            int screenHeight = bounds.Height;  //当前屏幕高度
            this.Width = 1024;
            this.Height = 768;
            this.Left = (screenWidth - this.Width) / 2;   //设定窗体出现的位置
            this.Top = (screenHeight - this.Height) / 2;  //设定窗体出现的位置
        }

        #endregion 窗体事件

        #region  按钮事件

        /// <summary>
        /// 买赠设置
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // The old window is closed before its field is overwritten; otherwise it would stay
            // open with no reference left to close it later.
            CloseOtherSettingForm();
            frmConfigMaiZeng = new NewFrmConfigMaiZeng();
            frmConfigMaiZeng.setpostion();
            //显示窗体
            frmConfigMaiZeng.WindowState = FormWindowState.Maximized;
            // Passing the hosting form as owner keeps the window above that form and closes it
            // along with it. If the control is not on a form, FindForm returns null and the window
            // is shown without an owner.
            frmConfigMaiZeng.Show(this.FindForm());
            frmConfigMaiZeng.BringToFront();
        }

        /// <summary>
        /// 满减设置
        /// </summary>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm();
            frmConfigMaiJian = new NewFrmConfigMaiJian();
            frmConfigMaiJian.setpostion();
            //显示窗体
            frmConfigMaiJian.WindowState = FormWindowState.Maximized;
            frmConfigMaiJian.Show(this.FindForm());
            frmConfigMaiJian.BringToFront();
        }
        /// <summary>
        /// 再买优惠
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm();
            frmConfigZaiMaiYouHui = new NewFrmConfigZaiMaiYouHui();
            frmConfigZaiMaiYouHui.setpostion();
            //显示窗体
            frmConfigZaiMaiYouHui.WindowState = FormWindowState.Maximized;
            frmConfigZaiMaiYouHui.Show(this.FindForm());
            frmConfigZaiMaiYouHui.BringToFront();
        }
        /// <summary>
        /// 单品优惠
        /// </summary>
        private void metroButton4_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm();
            frmConfigDanPin = new NewFrmConfigDanPin();
            frmConfigDanPin.setpostion();
            //显示窗体
            frmConfigDanPin.WindowState = FormWindowState.Maximized;
            frmConfigDanPin.Show(this.FindForm());
            frmConfigDanPin.BringToFront();
        }
        /// <summary>
        /// 整单优惠
        /// </summary>
        private void metroButton5_Click(object sender, EventArgs e)
        {
            CloseOtherSettingForm();
            frmConfigZhengDanYouHui = new NewFrmConfigZhengDanYouHui();
            frmConfigZhengDanYouHui.setpostion();
            //显示窗体
            frmConfigZhengDanYouHui.WindowState = FormWindowState.Maximized;
            frmConfigZhengDanYouHui.Show(this.FindForm());
            frmConfigZhengDanYouHui.BringToFront();
        }


        /// <summary>
        /// 关闭打开的其他设置窗口
        /// </summary>
        public void CloseOtherSettingForm()
      {
            // A window that was shown without blocking is disposed once it closes, so IsDisposed
            // skips windows the user already closed. Closing one twice is avoided this way.
            if (frmConfigMaiZeng != null && !frmConfigMaiZeng.IsDisposed)
            {
                frmConfigMaiZeng.Close();
            }
            if (frmConfigMaiJian != null && !frmConfigMaiJian.IsDisposed)
            {
                frmConfigMaiJian.Close();
            }
            if (frmConfigZaiMaiYouHui != null && !frmConfigZaiMaiYouHui.IsDisposed)
            {
                frmConfigZaiMaiYouHui.Close();
            }
            if (frmConfigDanPin != null && !frmConfigDanPin.IsDisposed)
            {
                frmConfigDanPin.Close();
            }
            if (frmConfigZhengDanYouHui != null && !frmConfigZhengDanYouHui.IsDisposed)
            {
                frmConfigZhengDanYouHui.Close();
            }
            if (frmConfigShuLiang != null && !frmConfigShuLiang.IsDisposed)
            {
                frmConfigShuLiang.Close();
            }
        }
     
        #endregion 按钮事件

        /// <summary>
        /// The same cleanup runs when the hosting form closes, so no settings window outlives it.
        /// </summary>
        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseOtherSettingForm();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which paints the window and its child controls
                // double-buffered, bottom to top, to reduce flicker across the button grid.
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }

        /// <summary>
        ///  数量促销
        /// </summary>
        private void btnQuantityPromotion_BtnClick(object sender, EventArgs e)
        {
            // This follows the same close-then-open sequence as the other four handlers, using the
            // quantity promotion window.
            CloseOtherSettingForm();
            frmConfigShuLiang = new NewFrmConfigShuLiang();
            frmConfigShuLiang.setpostion();
            //显示窗体
            frmConfigShuLiang.WindowState = FormWindowState.Maximized;
            frmConfigShuLiang.Show(this.FindForm());
            frmConfigShuLiang.BringToFront();
        }
    }
}
