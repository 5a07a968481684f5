/*
 * Acts as a menu of peripheral settings: each of the eight tiles opens its own settings form,
 * which is disposed once it closes. The constructor builds the designer layout and then wires
 * every tile to its handler in SetInit. The Load handler sets up the shared top bar and, based on
 * the current login's options, either keeps the AI tile or removes it and moves the Alipay SN tile
 * into its cell. Each dialog handler catches and logs exceptions without telling the user. The
 * barcode-scale tile works differently: it is refused in offline mode, and otherwise it opens a
 * non-modal, maximized form whose reference is stored in the shared login options.
 */
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig.BarCodeScale;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi;
using System;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using MessageBox = System.Windows.Forms.MessageBox;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    public partial class NewHardWareConfigMain : BaseForm
    {
        /// <summary>
        /// One static logger serves every instance; the handlers send their failures here instead
        /// of showing them on screen.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewHardWareConfigMain));
        public NewHardWareConfigMain()
        {
            // This must run before SetInit, because SetInit subscribes to the tile controls that
            // are created here.
            InitializeComponent();

            // This flag is static, so setting it affects every control in the process: touching a
            // control from a thread other than its creator throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;

            SetInit();
        }


        /// <summary>
        /// 客显设备设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGuestShowSetting_Click(object sender, EventArgs e)
        {
            try
            {

                // The using block disposes the dialog after ShowDialog returns. ShowDialog(this)
                // blocks input to this form until the dialog closes.
                using (NewCustomerDisplay configForm = new NewCustomerDisplay())
                {
                    configForm.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                _log.Error("btnGuestShowSetting_Click界面错误", ex);
            }

        }

        /// <summary>
        /// 防止窗体闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The flag is OR-ed in rather than assigned, so every extended style the base
                // class already set is kept.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED 
                return cp;

            }

        }

        /// <summary>
        /// 直连秤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDirectScaleSetting_Click(object sender, EventArgs e)
        {
            try
            {

                using (NewElectronicWeigherConfig configForm = new NewElectronicWeigherConfig())
                {
                    configForm.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                _log.Error("btnDirectScaleSetting_Click界面错误", ex);
            }
        }


        /// <summary>
        /// 读卡器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCardreaderSetting_Click(object sender, EventArgs e)
        {
            try
            {

                using (NewCardReader configForm = new NewCardReader())
                {
                    configForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                _log.Error("展示btnCardreaderSetting_Click界面错误", ex);
            }
        }

        private void FrmMemberMain_Load(object sender, EventArgs e)
        {
            // The return button on the shared top bar closes this form, and its three images are
            // set to the same resource, so it looks the same in every state.
            posTopView1.btnReturn.Click += new System.EventHandler(this.ReturnClick);
            posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            posTopView1.toptitle.Text = "外设设置";
            posTopView1.HiddenControl();

            // Example: if IsLaunchTable is false, row 1 holds barcode (0), cash drawer (1), AI (2)
            // and Alipay SN (3). If it is true, AI is hidden and removed, and Alipay SN moves to
            // column 2, leaving column 3 empty.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                btnAISetting.Visible = true;
            }
            else
            {
                btnAISetting.Visible = false;
                // Hiding the tile alone would still leave its cell occupied in the table, so it is
                // removed before Alipay SN is re-added one cell to the left.
                tableLayoutPanel1.Controls.Remove(btnAISetting);
                tableLayoutPanel1.Controls.Remove(btnALiSN);
                tableLayoutPanel1.Controls.Add(btnALiSN, 2, 1);
            }

            _log.Debug("外设设置页面FrmMemberMain_Load方法");
        }
        private void ReturnClick(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// AI设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAISetting_Click(object sender, EventArgs e)
        {
            try
            {

                using (AiSettingsYMMainForm configForm = new AiSettingsYMMainForm())
                {
                    configForm.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                _log.Error("btnAISetting_Click界面错误", ex);
            }
        }

        /// <summary>
        /// 支付宝SN设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnALiSNSetting_Click(object sender, EventArgs e)
        {
            try
            {

                using (ZFBsnSetting configForm = new ZFBsnSetting())
                {
                    configForm.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                _log.Error("btnALiSNSetting_Click界面错误", ex);
            }
        }


        private void SetInit()
        {
            // Each handler is removed before it is added, so a repeated call to SetInit leaves one
            // subscription per tile instead of opening two dialogs per click.
            btnGuestShowSetting.BtnClick -= new System.EventHandler(this.btnGuestShowSetting_Click);
            btnDirectScaleSetting.BtnClick -= new System.EventHandler(this.btnDirectScaleSetting_Click);
            btnDoubleScreenSetting.BtnClick -= new System.EventHandler(this.btnDoubleScreenSetting_Click);
            btnCardreaderSetting.BtnClick -= new System.EventHandler(this.btnCardreaderSetting_Click);
            btnBarCodeSetting.BtnClick -= new System.EventHandler(this.btnBarCodeSetting_Click);
            btnCashDrawer.BtnClick -= new System.EventHandler(this.BtnCashDrawer_BtnClick);
            btnAISetting.BtnClick -= new System.EventHandler(this.btnAISetting_Click);
            btnALiSN.BtnClick -= new System.EventHandler(this.btnALiSNSetting_Click);

            btnGuestShowSetting.BtnClick += new System.EventHandler(this.btnGuestShowSetting_Click);
            btnDirectScaleSetting.BtnClick += new System.EventHandler(this.btnDirectScaleSetting_Click);
            btnDoubleScreenSetting.BtnClick += new System.EventHandler(this.btnDoubleScreenSetting_Click);
            btnCardreaderSetting.BtnClick += new System.EventHandler(this.btnCardreaderSetting_Click);
            btnBarCodeSetting.BtnClick += new System.EventHandler(this.btnBarCodeSetting_Click);
            btnCashDrawer.BtnClick += new System.EventHandler(this.BtnCashDrawer_BtnClick);
            btnAISetting.BtnClick += new System.EventHandler(this.btnAISetting_Click);
            btnALiSN.BtnClick += new System.EventHandler(this.btnALiSNSetting_Click);
        }

        private void BtnCashDrawer_BtnClick(object sender, EventArgs e)
        {
            try
            {

                using (NewOpenCashDrawer configForm = new NewOpenCashDrawer())
                {
                    configForm.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                _log.Error("BtnCashDrawer_BtnClick", ex);
            }
        }

        /// <summary>
        /// 双屏设备设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDoubleScreenSetting_Click(object sender, EventArgs e)
        {
            try
            {

                using (NewDoubleScreenConfig configForm = new NewDoubleScreenConfig())
                {
                    configForm.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                _log.Error("展示btnDoubleScreenSetting_Click界面错误", ex);
            }
        }

        /// <summary>
        /// 条码称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBarCodeSetting_Click(object sender, EventArgs e)
        {
            // The check runs before any form is created, so in offline mode the user only sees the
            // message and nothing is opened or stored.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode == false)
            {
                WindowsControl.ShowTextWindows(this, "离线模式无法进行此操作");
                return;
            }

            try
            {
                // Each click replaces the shared reference with a new instance, so the stored
                // reference always points to the newest form, not to an earlier one that may still
                // be open.
                CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex = new FrmBarCodeScaleIndex();
                CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex.Owner = this;
                CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex.WindowState = FormWindowState.Maximized;
                // Unlike the other tiles, Show returns at once, so this form stays usable while
                // the barcode-scale form is open.
                CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex.Show(this);
                CurrUserLogin.CurrReadAllOpt.barCodeScaleIndex.BringToFront();
            }
            catch (Exception ex)
            {
                _log.Error("展示btnBarCodeSetting_Click界面错误", ex);
            }
        }
    }
}
