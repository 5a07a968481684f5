/*
 * A settings page user control that shows eight image buttons in a grid, and each button opens one
 * modal configuration dialog. Every handler logs the click, may check a precondition in the shared
 * CurrUserLogin state (online mode, cloud connection or cashier right), and shows the dialog owned
 * by the form that contains this control. It then disposes the dialog and reactivates that form.
 * On load, the page adjusts the grid when tables are enabled, and on first login it opens print
 * management straight away.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.CardManager;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig;
using belbebex.wpos.App.POS.PosConfig.ParameterConfig;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig;
using belbebex.wpos.App.POS.PosConfig.ShortCutSetting;
using belbebex.wpos.App.POS.POSMain;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// The base control's top, right and bottom panels are sized to zero height or width in
    /// InitializeComponent, so the button grid fills the body panel.
    /// </summary>
    public class NewFrmConfigMain : belbebex.pos.ui.UserControls.BaseUC
    {
        /// <summary>
        /// One logger shared by all instances; every handler logs its click at debug level and any
        /// exception at error level.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmConfigMain));

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnShortCutSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnPrintSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnBusinessSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnCardManageSetting;
        private belbebex.pos.ui.UserControls.BtnEx benPerDeviceSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnAboutSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnMeituanSetting;
        private belbebex.pos.ui.UserControls.BtnEx btnShortKeyHelp;

        public Action<List<ShortCutUtil>> RefreshNavigationAction { get; internal set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="owner">父窗口</param>
        public NewFrmConfigMain(Form owner)
        {
            // CheckForIllegalCrossThreadCalls is static, so setting it here affects every control
            // in the process, not only this page.
            InitializeComponent();
            //检查跨UI线程调用控件
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// 窗体特效
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which paints this control and all its children
                // bottom-up in one buffered pass, so the transparent, rounded buttons redraw
                // without flicker.
                cp.ExStyle |= 0x02000000; //双缓冲 
                return cp;
            }
        }

        /// <summary>
        /// 打印管理配置
        /// </summary>
        private void btnPrintSetting_Click(object sender, EventArgs e)
        {
            _log.Debug("点击打印设置");
            try
            {
                // The using block disposes the dialog once ShowDialog returns. Passing FindForm()
                // makes the containing form the modal owner.
                using (NewFrmPrintConfigNew dlg = new NewFrmPrintConfigNew())
                {
                    dlg.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击打印设置错误", ex);
            }
            finally
            {
                // Runs in finally, so focus returns to the containing form even when the dialog
                // throws.
                ActivateOwner();
            }
        }

        /// <summary>
        /// 激活所在窗体
        /// </summary>
        private void ActivateOwner()
        {
            // FindForm() returns null while the control has no parent form, and the
            // null-conditional operator then skips activation.
            this.FindForm()?.Activate();
        }

        /// <summary>
        /// 卡片管理界面（储值卡）
        /// </summary>
        private void btnCardManageSetting_Click(object sender, EventArgs e)
        {
            _log.Debug("点击卡片管理");
            try
            {
                //离线模式下不支持此操作
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    // Offline mode blocks card management before any cloud check or dialog.
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                    return;
                }

                // Checked only after online mode passes; a failed cloud connection shows an OK
                // dialog rather than a text window.
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    //需要连云端
                    string strMsg = "服务器连接异常，请稍后再试";
                    FrmHelper.ShowOkDialog(this.FindForm(), strMsg, false);
                    return;
                }

                using (NewFrmCardManager dlg = new NewFrmCardManager())
                {
                    dlg.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击卡片管理错误", ex);
            }

            // This call sits after the try block rather than in finally, so the two early returns
            // above leave without reactivating the owner form, unlike the other handlers.
            ActivateOwner();
        }

        /// <summary>
        /// 营业参数设置
        /// </summary>
        private void btnBusinessParamSetting_Click(object sender, EventArgs e)
        {
            _log.Debug("点击营业参数设置");
            try
            {
                //无操作权限权限提示
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.yingyecanshu))
                {
                    // The cashier must hold the yingyecanshu right, or the parameter dialog never
                    // opens.
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                    return;
                }

                using (NewFrmParameterConfig dlg = new NewFrmParameterConfig())
                {
                    dlg.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击营业参数设置错误", ex);
            }
            finally
            {
                ActivateOwner();
            }
        }

        /// <summary>
        /// 外设设置
        /// </summary>
        private void btnPerDeviceSetting_Click(object sender, EventArgs e)
        {
            _log.Debug("点击外设设置");
            try
            {
                using (NewHardWareConfigMain dlg = new NewHardWareConfigMain())
                {
                    dlg.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击外设设置错误", ex);
            }
            finally
            {
                ActivateOwner();
            }
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void btnAboutSetting_Click(object sender, EventArgs e)
        {
            _log.Debug("点击关于");
            try
            {
                using (NewFrmAboutCongfig dlg = new NewFrmAboutCongfig())
                {
                    // TopMost is set before ShowDialog so the about dialog stays above other
                    // top-most windows.
                    dlg.TopMost = true;
                    dlg.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("关于窗体显示异常", ex);
            }
            finally
            {
                ActivateOwner();
            }
        }

        /// <summary>
        /// 美团团购绑定
        /// </summary>
        private void btnMeituanSetting_Click(object sender, EventArgs e)
        {
            _log.Debug("点击美团团购绑定");
            try
            {
                //离线模式下不支持此操作
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "离线模式无法进行此操作");
                    return;
                }

                using (NewFrmThirdInit dlg = new NewFrmThirdInit())
                {
                    dlg.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击美团团购绑定", ex);
            }
            finally
            {
                ActivateOwner();
            }
        }

        /// <summary>
        /// 快捷功能设置
        /// </summary>
        private void btnShortCutSetting_Click(object sender, EventArgs e)
        {
            _log.Debug("点击快捷功能设置菜单");
            try
            {
                using (NewFrmShortCutSettings dlg = new NewFrmShortCutSettings())
                {
                    dlg.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击快捷功能设置菜单", ex);
            }
            finally
            {
                ActivateOwner();
            }
        }

        /// <summary>
        /// 快捷键帮助
        /// </summary>
        private void btnShortKeyHelp_BtnClick(object sender, EventArgs e)
        {
            _log.Debug("点击快捷键帮助");
            try
            {
                // Once this dialog closes, the main menu is told to redraw its shortcut labels
                // from the current options and shortcut list. If the dialog throws, that refresh
                // is skipped.
                using (NewFrmShortcutKeys dlg = new NewFrmShortcutKeys())
                {
                    dlg.ShowDialog(this.FindForm());
                }

                //主界面刷新快捷键设置提示
                FrmMainMenu.GetInstance().RefreshShortKeyString(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue, CurrUserLogin.ShortCuts);
            }
            catch (Exception ex)
            {
                _log.Error("点击快捷键帮助错误", ex);
            }
            finally
            {
                ActivateOwner();
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void NewFrmConfigMain_Load(object sender, EventArgs e)
        {
            _log.Debug("进入设置页面NewFrmConfigMain_Load方法");
            //启用桌台时隐藏快捷键帮助，并调整关于按钮位置
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == true)
            {
                // The grid puts help at column 2 and About at column 3 of row 1. Hiding help and
                // moving About into column 2 closes the gap, so that row ends after four visible
                // buttons, counting Meituan and shortcut settings.
                btnShortKeyHelp.Visible = false;
                this.tableLayoutPanel1.SetRow(this.btnAboutSetting, 1);
                this.tableLayoutPanel1.SetColumn(this.btnAboutSetting, 2);
            }

            //首次登陆打开打印管理界面
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsFirstLogin)
            {
                // Runs inside Load, so the print dialog is modal before the page is first shown.
                // Exceptions here are not caught.
                using (NewFrmPrintConfigNew dlg = new NewFrmPrintConfigNew())
                {
                    dlg.ShowDialog(this.FindForm());
                }
                ActivateOwner();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not from a finalizer,
            // then lets the base release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has 4 columns at 25% each and 4 rows at 29.55%, 29.55%, 29.55% and 11.35%,
        /// which sum to 100. The first button sits at padding plus margin, so 25+8 = 33 and 45+8 =
        /// 53. A column is (1004−50)/4 = 238.5 wide, and after the 16 of margin a button is 222 or
        /// 224 wide. A row is (758−90)×0.2955 ≈ 197, leaving 181 high. The leading line breaks in
        /// each button's text push the caption below its image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmConfigMain));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnShortKeyHelp = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnShortCutSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrintSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBusinessSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCardManageSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.benPerDeviceSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAboutSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMeituanSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlTop
            //
            this.pnlTop.Size = new System.Drawing.Size(1004, 0);
            //
            // pnlBody
            //
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Location = new System.Drawing.Point(10, 0);
            this.pnlBody.Size = new System.Drawing.Size(1004, 758);
            this.pnlBody.Controls.SetChildIndex(this.cbRight, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            //
            // cbBody
            //
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbBody.Location = new System.Drawing.Point(0, 758);
            this.cbBody.Size = new System.Drawing.Size(1004, 0);
            //
            // splitLine_V1
            //
            this.splitLine_V1.Size = new System.Drawing.Size(0, 758);
            //
            // cbRight
            //
            this.cbRight.Size = new System.Drawing.Size(0, 758);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnShortKeyHelp, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnShortCutSetting, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnPrintSetting, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnBusinessSetting, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCardManageSetting, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.benPerDeviceSetting, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAboutSetting, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnMeituanSetting, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1004, 758);
            this.tableLayoutPanel1.TabIndex = 6;
            //
            // btnShortKeyHelp
            //
            this.btnShortKeyHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnShortKeyHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShortKeyHelp.BackgroundImage")));
            this.btnShortKeyHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShortKeyHelp.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnShortKeyHelp.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnShortKeyHelp.BtnForeColor = System.Drawing.Color.White;
            this.btnShortKeyHelp.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_ShortKey_Help;
            this.btnShortKeyHelp.BtnText = "\r\n\r\n\r\n\r\n快捷键帮助";
            this.btnShortKeyHelp.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnShortKeyHelp.ConerRadius = 24;
            this.btnShortKeyHelp.CtlName = null;
            this.btnShortKeyHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShortKeyHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShortKeyHelp.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnShortKeyHelp.ImgBtn_TransFillColor = false;
            this.btnShortKeyHelp.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShortKeyHelp.IsAllowCheckd = false;
            this.btnShortKeyHelp.IsAllowShowRect = true;
            this.btnShortKeyHelp.IsChecked = false;
            this.btnShortKeyHelp.IsChecked_Tips = false;
            this.btnShortKeyHelp.IsClickCancel = true;
            this.btnShortKeyHelp.IsRadioButton = false;
            this.btnShortKeyHelp.IsRadius = true;
            this.btnShortKeyHelp.IsShowRect = false;
            this.btnShortKeyHelp.IsShowTips = false;
            this.btnShortKeyHelp.IsThemeButton = true;
            this.btnShortKeyHelp.Location = new System.Drawing.Point(509, 250);
            this.btnShortKeyHelp.Margin = new System.Windows.Forms.Padding(8);
            this.btnShortKeyHelp.Name = "btnShortKeyHelp";
            this.btnShortKeyHelp.RadioButtonGroup = "";
            this.btnShortKeyHelp.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnShortKeyHelp.RectWidth = 1;
            this.btnShortKeyHelp.Size = new System.Drawing.Size(222, 181);
            this.btnShortKeyHelp.TabIndex = 16;
            this.btnShortKeyHelp.TabStop = false;
            this.btnShortKeyHelp.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnShortKeyHelp.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnShortKeyHelp.TipsForeColor = System.Drawing.Color.White;
            this.btnShortKeyHelp.TipsText = "";
            this.btnShortKeyHelp.BtnClick += new System.EventHandler(this.btnShortKeyHelp_BtnClick);
            //
            // btnShortCutSetting
            //
            this.btnShortCutSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnShortCutSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShortCutSetting.BackgroundImage")));
            this.btnShortCutSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShortCutSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnShortCutSetting.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnShortCutSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnShortCutSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_Short_Func;
            this.btnShortCutSetting.BtnText = "\r\n\r\n\r\n\r\n快捷功能设置";
            this.btnShortCutSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnShortCutSetting.ConerRadius = 24;
            this.btnShortCutSetting.CtlName = null;
            this.btnShortCutSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShortCutSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShortCutSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnShortCutSetting.ImgBtn_TransFillColor = false;
            this.btnShortCutSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShortCutSetting.IsAllowCheckd = false;
            this.btnShortCutSetting.IsAllowShowRect = true;
            this.btnShortCutSetting.IsChecked = false;
            this.btnShortCutSetting.IsChecked_Tips = false;
            this.btnShortCutSetting.IsClickCancel = true;
            this.btnShortCutSetting.IsRadioButton = false;
            this.btnShortCutSetting.IsRadius = true;
            this.btnShortCutSetting.IsShowRect = false;
            this.btnShortCutSetting.IsShowTips = false;
            this.btnShortCutSetting.IsThemeButton = true;
            this.btnShortCutSetting.Location = new System.Drawing.Point(271, 250);
            this.btnShortCutSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnShortCutSetting.Name = "btnShortCutSetting";
            this.btnShortCutSetting.RadioButtonGroup = "";
            this.btnShortCutSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnShortCutSetting.RectWidth = 1;
            this.btnShortCutSetting.Size = new System.Drawing.Size(222, 181);
            this.btnShortCutSetting.TabIndex = 15;
            this.btnShortCutSetting.TabStop = false;
            this.btnShortCutSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnShortCutSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnShortCutSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnShortCutSetting.TipsText = "";
            this.btnShortCutSetting.BtnClick += new System.EventHandler(this.btnShortCutSetting_Click);
            //
            // btnPrintSetting
            //
            this.btnPrintSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintSetting.BackgroundImage")));
            this.btnPrintSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrintSetting.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnPrintSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_Print;
            this.btnPrintSetting.BtnText = "\r\n\r\n\r\n\r\n打印管理";
            this.btnPrintSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPrintSetting.ConerRadius = 24;
            this.btnPrintSetting.CtlName = null;
            this.btnPrintSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPrintSetting.ImgBtn_TransFillColor = false;
            this.btnPrintSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintSetting.IsAllowCheckd = false;
            this.btnPrintSetting.IsAllowShowRect = true;
            this.btnPrintSetting.IsChecked = false;
            this.btnPrintSetting.IsChecked_Tips = false;
            this.btnPrintSetting.IsClickCancel = true;
            this.btnPrintSetting.IsRadioButton = false;
            this.btnPrintSetting.IsRadius = true;
            this.btnPrintSetting.IsShowRect = false;
            this.btnPrintSetting.IsShowTips = false;
            this.btnPrintSetting.IsThemeButton = true;
            this.btnPrintSetting.Location = new System.Drawing.Point(271, 53);
            this.btnPrintSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnPrintSetting.Name = "btnPrintSetting";
            this.btnPrintSetting.RadioButtonGroup = "";
            this.btnPrintSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPrintSetting.RectWidth = 1;
            this.btnPrintSetting.Size = new System.Drawing.Size(222, 181);
            this.btnPrintSetting.TabIndex = 4;
            this.btnPrintSetting.TabStop = false;
            this.btnPrintSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnPrintSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrintSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnPrintSetting.TipsText = "";
            this.btnPrintSetting.BtnClick += new System.EventHandler(this.btnPrintSetting_Click);
            //
            // btnBusinessSetting
            //
            this.btnBusinessSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnBusinessSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBusinessSetting.BackgroundImage")));
            this.btnBusinessSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBusinessSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBusinessSetting.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBusinessSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnBusinessSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_Business_Param;
            this.btnBusinessSetting.BtnText = "\r\n\r\n\r\n\r\n营业参数设置";
            this.btnBusinessSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBusinessSetting.ConerRadius = 24;
            this.btnBusinessSetting.CtlName = null;
            this.btnBusinessSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBusinessSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBusinessSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBusinessSetting.ImgBtn_TransFillColor = false;
            this.btnBusinessSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBusinessSetting.IsAllowCheckd = false;
            this.btnBusinessSetting.IsAllowShowRect = true;
            this.btnBusinessSetting.IsChecked = false;
            this.btnBusinessSetting.IsChecked_Tips = false;
            this.btnBusinessSetting.IsClickCancel = true;
            this.btnBusinessSetting.IsRadioButton = false;
            this.btnBusinessSetting.IsRadius = true;
            this.btnBusinessSetting.IsShowRect = false;
            this.btnBusinessSetting.IsShowTips = false;
            this.btnBusinessSetting.IsThemeButton = true;
            this.btnBusinessSetting.Location = new System.Drawing.Point(33, 53);
            this.btnBusinessSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnBusinessSetting.Name = "btnBusinessSetting";
            this.btnBusinessSetting.RadioButtonGroup = "";
            this.btnBusinessSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBusinessSetting.RectWidth = 1;
            this.btnBusinessSetting.Size = new System.Drawing.Size(222, 181);
            this.btnBusinessSetting.TabIndex = 6;
            this.btnBusinessSetting.TabStop = false;
            this.btnBusinessSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnBusinessSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBusinessSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnBusinessSetting.TipsText = "";
            this.btnBusinessSetting.BtnClick += new System.EventHandler(this.btnBusinessParamSetting_Click);
            //
            // btnCardManageSetting
            //
            this.btnCardManageSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnCardManageSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCardManageSetting.BackgroundImage")));
            this.btnCardManageSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCardManageSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCardManageSetting.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCardManageSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnCardManageSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_Card_Manage;
            this.btnCardManageSetting.BtnText = "\r\n\r\n\r\n\r\n卡片管理";
            this.btnCardManageSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCardManageSetting.ConerRadius = 24;
            this.btnCardManageSetting.CtlName = null;
            this.btnCardManageSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardManageSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCardManageSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCardManageSetting.ImgBtn_TransFillColor = false;
            this.btnCardManageSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCardManageSetting.IsAllowCheckd = false;
            this.btnCardManageSetting.IsAllowShowRect = true;
            this.btnCardManageSetting.IsChecked = false;
            this.btnCardManageSetting.IsChecked_Tips = false;
            this.btnCardManageSetting.IsClickCancel = true;
            this.btnCardManageSetting.IsRadioButton = false;
            this.btnCardManageSetting.IsRadius = true;
            this.btnCardManageSetting.IsShowRect = false;
            this.btnCardManageSetting.IsShowTips = false;
            this.btnCardManageSetting.IsThemeButton = true;
            this.btnCardManageSetting.Location = new System.Drawing.Point(509, 53);
            this.btnCardManageSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnCardManageSetting.Name = "btnCardManageSetting";
            this.btnCardManageSetting.RadioButtonGroup = "";
            this.btnCardManageSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCardManageSetting.RectWidth = 1;
            this.btnCardManageSetting.Size = new System.Drawing.Size(222, 181);
            this.btnCardManageSetting.TabIndex = 5;
            this.btnCardManageSetting.TabStop = false;
            this.btnCardManageSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnCardManageSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCardManageSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnCardManageSetting.TipsText = "";
            this.btnCardManageSetting.BtnClick += new System.EventHandler(this.btnCardManageSetting_Click);
            //
            // benPerDeviceSetting
            //
            this.benPerDeviceSetting.BackColor = System.Drawing.Color.Transparent;
            this.benPerDeviceSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("benPerDeviceSetting.BackgroundImage")));
            this.benPerDeviceSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.benPerDeviceSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.benPerDeviceSetting.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.benPerDeviceSetting.BtnForeColor = System.Drawing.Color.White;
            this.benPerDeviceSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_Per_Device;
            this.benPerDeviceSetting.BtnText = "\r\n\r\n\r\n\r\n外设设置";
            this.benPerDeviceSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.benPerDeviceSetting.ConerRadius = 24;
            this.benPerDeviceSetting.CtlName = null;
            this.benPerDeviceSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.benPerDeviceSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.benPerDeviceSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.benPerDeviceSetting.ImgBtn_TransFillColor = false;
            this.benPerDeviceSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.benPerDeviceSetting.IsAllowCheckd = false;
            this.benPerDeviceSetting.IsAllowShowRect = true;
            this.benPerDeviceSetting.IsChecked = false;
            this.benPerDeviceSetting.IsChecked_Tips = false;
            this.benPerDeviceSetting.IsClickCancel = true;
            this.benPerDeviceSetting.IsRadioButton = false;
            this.benPerDeviceSetting.IsRadius = true;
            this.benPerDeviceSetting.IsShowRect = false;
            this.benPerDeviceSetting.IsShowTips = false;
            this.benPerDeviceSetting.IsThemeButton = true;
            this.benPerDeviceSetting.Location = new System.Drawing.Point(747, 53);
            this.benPerDeviceSetting.Margin = new System.Windows.Forms.Padding(8);
            this.benPerDeviceSetting.Name = "benPerDeviceSetting";
            this.benPerDeviceSetting.RadioButtonGroup = "";
            this.benPerDeviceSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.benPerDeviceSetting.RectWidth = 1;
            this.benPerDeviceSetting.Size = new System.Drawing.Size(224, 181);
            this.benPerDeviceSetting.TabIndex = 8;
            this.benPerDeviceSetting.TabStop = false;
            this.benPerDeviceSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.benPerDeviceSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.benPerDeviceSetting.TipsForeColor = System.Drawing.Color.White;
            this.benPerDeviceSetting.TipsText = "";
            this.benPerDeviceSetting.BtnClick += new System.EventHandler(this.btnPerDeviceSetting_Click);
            //
            // btnAboutSetting
            //
            this.btnAboutSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnAboutSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAboutSetting.BackgroundImage")));
            this.btnAboutSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAboutSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAboutSetting.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAboutSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnAboutSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_About;
            this.btnAboutSetting.BtnText = "\r\n\r\n\r\n\r\n关于";
            this.btnAboutSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAboutSetting.ConerRadius = 24;
            this.btnAboutSetting.CtlName = null;
            this.btnAboutSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAboutSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAboutSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAboutSetting.ImgBtn_TransFillColor = false;
            this.btnAboutSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAboutSetting.IsAllowCheckd = false;
            this.btnAboutSetting.IsAllowShowRect = true;
            this.btnAboutSetting.IsChecked = false;
            this.btnAboutSetting.IsChecked_Tips = false;
            this.btnAboutSetting.IsClickCancel = true;
            this.btnAboutSetting.IsRadioButton = false;
            this.btnAboutSetting.IsRadius = true;
            this.btnAboutSetting.IsShowRect = false;
            this.btnAboutSetting.IsShowTips = false;
            this.btnAboutSetting.IsThemeButton = true;
            this.btnAboutSetting.Location = new System.Drawing.Point(747, 250);
            this.btnAboutSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnAboutSetting.Name = "btnAboutSetting";
            this.btnAboutSetting.RadioButtonGroup = "";
            this.btnAboutSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAboutSetting.RectWidth = 1;
            this.btnAboutSetting.Size = new System.Drawing.Size(224, 181);
            this.btnAboutSetting.TabIndex = 10;
            this.btnAboutSetting.TabStop = false;
            this.btnAboutSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnAboutSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAboutSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnAboutSetting.TipsText = "";
            this.btnAboutSetting.BtnClick += new System.EventHandler(this.btnAboutSetting_Click);
            //
            // btnMeituanSetting
            //
            this.btnMeituanSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnMeituanSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMeituanSetting.BackgroundImage")));
            this.btnMeituanSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMeituanSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMeituanSetting.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMeituanSetting.BtnForeColor = System.Drawing.Color.White;
            this.btnMeituanSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_MeiTuan_Grouping_Buy;
            this.btnMeituanSetting.BtnText = "\r\n\r\n\r\n\r\n外卖团购设置";
            this.btnMeituanSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMeituanSetting.ConerRadius = 24;
            this.btnMeituanSetting.CtlName = null;
            this.btnMeituanSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMeituanSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMeituanSetting.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMeituanSetting.ImgBtn_TransFillColor = false;
            this.btnMeituanSetting.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMeituanSetting.IsAllowCheckd = false;
            this.btnMeituanSetting.IsAllowShowRect = true;
            this.btnMeituanSetting.IsChecked = false;
            this.btnMeituanSetting.IsChecked_Tips = false;
            this.btnMeituanSetting.IsClickCancel = true;
            this.btnMeituanSetting.IsRadioButton = false;
            this.btnMeituanSetting.IsRadius = true;
            this.btnMeituanSetting.IsShowRect = false;
            this.btnMeituanSetting.IsShowTips = false;
            this.btnMeituanSetting.IsThemeButton = true;
            this.btnMeituanSetting.Location = new System.Drawing.Point(33, 250);
            this.btnMeituanSetting.Margin = new System.Windows.Forms.Padding(8);
            this.btnMeituanSetting.Name = "btnMeituanSetting";
            this.btnMeituanSetting.RadioButtonGroup = "";
            this.btnMeituanSetting.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnMeituanSetting.RectWidth = 1;
            this.btnMeituanSetting.Size = new System.Drawing.Size(222, 181);
            this.btnMeituanSetting.TabIndex = 14;
            this.btnMeituanSetting.TabStop = false;
            this.btnMeituanSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnMeituanSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMeituanSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnMeituanSetting.TipsText = "";
            this.btnMeituanSetting.BtnClick += new System.EventHandler(this.btnMeituanSetting_Click);
            //
            // NewFrmConfigMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NewFrmConfigMain";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Load += new System.EventHandler(this.NewFrmConfigMain_Load);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
