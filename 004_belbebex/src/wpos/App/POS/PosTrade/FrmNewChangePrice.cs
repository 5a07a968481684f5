/*
 * A point-of-sale user control that lays out a product grid, two category strips with paging
 * buttons and a row of top action buttons, then hands the save, enable/disable, paging buttons,
 * strips, grid and lookup box to a FrmNewChangePriceController. The control itself only wires
 * quick-create to that controller, restyles itself for non-default themes, forwards refresh and
 * event binding, guards new-category creation and disposes the controller with its components.
 */
using System;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using System.Drawing;
using belbebex.wpos.App.POS.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.POS.PosTrade
{
    public partial class FrmNewChangePrice : pos.ui.UserControls.BaseUC
    {
        public FrmNewChangePrice()
        {
            InitializeComponent();
            // With this set, WinForms throws when a control is touched from a thread other than
            // the one that created it, so any background work in the controller must marshal back
            // to the UI thread.
            CheckForIllegalCrossThreadCalls = true;
            // The controller is built after InitializeComponent because every control passed here
            // is still null before that call.
            _FrmNewChangePriceController = new FrmNewChangePriceController(this.btn_Save, this.btnAllEnable, this.btnAllDisable, btnBigU,
                                                        pBig, btnBigD, pnlbigCls, btnSmallU, pSmall, btnSmallD, pnlSmallCls, grid, this.btnClassificationEnabled,
                                                        this.btnClassificationDisabled, this.txtLookUp);
            // Must follow controller creation, since it subscribes one of the controller's
            // methods.
            SetEvent();
        }
        void SetEvent()
        {
            // Quick-create clicks are routed straight to the controller's handler.
            this.btnQuickCreate.BtnClick += new EventHandler(this._FrmNewChangePriceController.btnQuickCreate_BtnClick);
        }
        protected override void SetTheme()
        {
            base.SetTheme();
            // For non-default themes each BtnEx in the top panel shrinks by 10 px in both
            // directions and moves down 5 px to stay centred, e.g. 87x60 at top 5 becomes 77x50 at
            // top 10.
            if (!this.themeInfo.IsDefaultTheme)
            {
                this.pnlbigCls.BackColor = Color.Transparent;
                this.pnlSmallCls.BackColor = Color.Transparent;
                foreach (Control ctr in this.pnlTop.Controls)
                {
                    if (ctr is pos.ui.UserControls.BtnEx)
                    {
                        ctr.Size = new Size(ctr.Width - 10, ctr.Height - 10);
                        ctr.Margin = new Padding(10, 0, 0, 0);
                        ctr.Top += 5;
                    }
                }
                this.grid.BackgroundColor = this.themeInfo.BackcolorGrid;
                // Grid styles come from the theme; alternating rows reuse the header style.
                this.grid.RowHeadersDefaultCellStyle = null;
                this.grid.DefaultCellStyle = this.themeInfo.DefaultCellStyle;
                this.grid.ColumnHeadersDefaultCellStyle = this.themeInfo.HeaderDefaultCellStyle;
                this.grid.AlternatingRowsDefaultCellStyle = this.themeInfo.HeaderDefaultCellStyle;
            }
            // Checked independently of the default-theme branch, so it applies whether or not the
            // restyling above ran.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                this.txtLookUp.IconForeColor = Color.FromArgb(36, 116, 255);
            }
        }
        public void setpostion()
        {
            _FrmNewChangePriceController.IsRefresh();
        }
        private void btnLeft_MouseMove(object sender, EventArgs e)
        {
            // An unchecked button keeps its disabled image even while hovered; only a checked one
            // switches to the hover image.
            ImageButton ctr = sender as ImageButton;
            if (!ctr.IsChecked)
                ctr.BackgroundImage = global::Properties.Resources.新版分类左_禁用;
            else
                ctr.BackgroundImage = global::Properties.Resources.新版分类左悬浮;
        }
        private void btnLeft_MouseLeave(object sender, EventArgs e)
        {
            // On leave, a checked button returns to its normal image rather than the hover one.
            ImageButton ctr = sender as ImageButton;
            if (!ctr.IsChecked)
                ctr.BackgroundImage = global::Properties.Resources.新版分类左_禁用;
            else
                ctr.BackgroundImage = global::Properties.Resources.新版分类左;
        }

        private void btnRight_MouseMove(object sender, EventArgs e)
        {
            ImageButton ctr = sender as ImageButton;
            if (!ctr.IsChecked)
                ctr.BackgroundImage = global::Properties.Resources.新版分类右_禁用;
            else
                ctr.BackgroundImage = global::Properties.Resources.新版分类右悬浮;
        }

        private void btnRight_MouseLeave(object sender, EventArgs e)
        {
            ImageButton ctr = sender as ImageButton;
            if (!ctr.IsChecked)
                ctr.BackgroundImage = global::Properties.Resources.新版分类右_禁用;
            else
                ctr.BackgroundImage = global::Properties.Resources.新版分类右;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the control and its children bottom-to-top
                // with double buffering, reducing flicker as strips and grid repaint.
                cp.ExStyle |= 0x02000000;	// 0x02000000 Turns on WS_EX_COMPOSITED
                return cp;
            }
        }
        public void BindEvent()
        {
            _FrmNewChangePriceController.BindEvent();
        }
        private void btnQuickCreate_BtnClick(object sender, EventArgs e)
        {
            
        }

        private void btnCreateCategory_BtnClick(object sender, EventArgs e)
        {
            // Offline mode is rejected first, then a failed cloud connection; either shows a
            // message and returns without opening the dialog.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                return;
            }

            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "云平台连接异常，无法新增分类");
                return;
            }
            // The using block disposes the modal dialog once it closes.
            using (FrmCreateCategory frmCreate = new FrmCreateCategory())
            {
                frmCreate.ShowDialog(this.FindForm());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The controller is released before the designer components and the base class.
            if (disposing && (_FrmNewChangePriceController != null))
            {
                _FrmNewChangePriceController.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
