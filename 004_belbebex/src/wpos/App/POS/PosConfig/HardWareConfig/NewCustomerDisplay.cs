/*
 * A settings form for a serial customer display. On load it centres itself at 1024×768, fills the
 * port, baud rate and parity lists, and selects the values held in
 * ServiceLocator.MachineSetting.GuestDisplayer.Parameter. Save turns the chosen type text into a
 * code of "0", "1" or "2", writes the port, baud rate and parity back into that shared object,
 * saves it to the machine config file, stores a CUSTTYPE option and then calls
 * CustomerDisplay.IntiVar. The test button starts or stops a background thread that saves first
 * and then sends sample data to the display. Returning aborts a running test thread before the
 * form closes.
 */
using belbebex.pos.context;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    public class NewCustomerDisplay : BaseForm
    {
        /// <summary>
        /// The one test thread. It is null until the first test, and the test button and
        /// ReturnClick use IsAlive to decide whether a test is running.
        /// </summary>
        private Thread _testThread;
        /// <summary>
        /// Guards the start-or-stop choice in btnTest_BtnClick, so the IsAlive check and the new
        /// thread assignment happen as one step.
        /// </summary>
        private readonly object _testLocker = new object();
        public NewCustomerDisplay()
        {
            this.InitializeComponent();
            // With this set, touching a control from another thread raises an error while
            // debugging, so TestMethod updates labels only through BeginInvoke.
            CheckForIllegalCrossThreadCalls = true;
        }
        public void setpostion()
        {
            Rectangle rect = new Rectangle();
            rect = Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            this.Width = 1024;
            this.Height = 768;
            // Centres the form on the screen that holds it: on a 1920×1080 screen, Left =
            // (1920-1024)/2 = 448 and Top = (1080-768)/2 = 156.
            this.Left = (width - this.Width) / 2;
            this.Top = (height - this.Height) / 2;
            posTopView1.toptitle.Text = "客显设置";
            posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.Click += new System.EventHandler(this.ReturnClick);
            posTopView1.HiddenControl();

            // Only ports present on this machine right now are listed, so a stored port is
            // selected only if it still exists.
            string[] portList = SerialPort.GetPortNames();//获取所有串行端口的端口名  
            this.ComBoxCom.DataSource = portList;
            this.ComBoxCom.SelectedItem = ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port;

            // Stored type codes: "1" is digital and "0" is none. Any other value, including "2" or
            // empty, shows as the two-line type.
            if (ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type == "1")
            {
                this.ComBoxType.SelectedItem = "通用数字客显";
            }
            else if (ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type == "0")
            {
                this.ComBoxType.SelectedItem = "无客显";
            }
            else
            { this.ComBoxType.SelectedItem = "通用双行客显"; }

            // The stored baud rate string is selected only if it exactly matches one of these five
            // entries.
            this.CboxBaudRate.DataSource = new string[] { "1200", "2400", "4800", "9600", "14400" };//波特率
            this.CboxBaudRate.SelectedItem = ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Baudrate;
            this.CboxParity.Items.Clear();
            // GetFields also returns the enum's value__ field, whose type is int, so the IsEnum
            // test keeps just the member names (None, Odd, Even, Mark, Space).
            foreach (var p in typeof(Parity).GetFields()) { if (p.FieldType.IsEnum) this.CboxParity.Items.Add(p.Name); }
            // An empty value or "N" leaves parity unselected; Save then writes "" back, so the
            // round trip stays empty.
            if (!string.IsNullOrEmpty(ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck) &&
                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck != "N")
                this.CboxParity.SelectedItem = ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck;
        }
        //处理返回键
        private void ReturnClick(object sender, EventArgs e)
        {
            // Stops a running test so it does not go on writing to the display after the form
            // closes.
            if (_testThread != null && _testThread.IsAlive)
            {
                _testThread.Abort();
            }
            Close();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended style, which paints the window and its
                // children double-buffered to cut flicker.
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        //保存按钮方法
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save shows its own prompt and returns when the port or type is missing. This
            // repeated check keeps the form open in that case.
            this.Save();
            if (ComBoxCom.SelectedItem == null || ComBoxType.SelectedItem == null)
            {
                return;
            }
            this.Close();
        }
       
        private void Save()
        {
            // Both a port and a type are required; without either, nothing in the settings
            // changes.
            if (ComBoxCom.SelectedItem == null || ComBoxType.SelectedItem == null)
            {
                string sPromptInfo = "请选择客显类型";
                FrmNewConfirmDialog tip = new FrmNewConfirmDialog(true, true, false);
                tip.SetInit(sPromptInfo, false, false);
                tip.ShowDialog(this);
                return;
            }
            // Reverse of the mapping in setpostion. Text matching none of the three leaves Type
            // unchanged.
            if ((string)this.ComBoxType.SelectedItem == "通用数字客显")
            {
                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type = "1";
            }
            else if ((string)this.ComBoxType.SelectedItem == "无客显")
            {
                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type = "0";
            }
            else if ((string)this.ComBoxType.SelectedItem == "通用双行客显")
            {
                ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type = "2";
            }
            // 是否开启双屏显示 
            if (ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type != "0")
            {
                Components.PosConfig.PosConfigBC componentPosConfig = new Components.PosConfig.PosConfigBC();
                Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.sCustDispType = "双屏显示";
                Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart = true;
                componentPosConfig.SaveOpt("CUSTTYPE", "双屏显示");
            }
            else
            {
                Components.PosConfig.PosConfigBC componentPosConfig = new Components.PosConfig.PosConfigBC();
                Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.sCustDispType = "NONE";
                Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart = false;
                componentPosConfig.SaveOpt("CUSTTYPE", "NONE");
            }
            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port = this.ComBoxCom.SelectedItem.ToString();
            // If no baud rate is selected, it falls back to the first entry, "1200", so the
            // ToString below has a value.
            if (this.CboxBaudRate.SelectedItem == null)
            {
                this.CboxBaudRate.SelectedIndex = 0;
            }
            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Baudrate = this.CboxBaudRate.SelectedItem.ToString();
            // With no parity chosen, an empty string is stored, which setpostion reads back as
            // unselected.
            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck = this.CboxParity.SelectedItem != null ? this.CboxParity.SelectedItem.ToString() : "";
            pos.configuration.XmlConfigurationHelper.SaveMachineSetting(ServiceLocator.MachineSetting, pos.constant.SystemFilePath.FilePathMachineConfigSetting);

            // Runs last, once the shared setting object holds the new port, rate and parity and
            // the file has been written.
            Components.SystemSetting.CustomerDisplay.CustomerDisplay.IntiVar();
        }

        /// <summary>
        /// Only the digital type has help text; the other two set a single space.
        /// </summary>
        private void ComBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((string)this.ComBoxType.SelectedItem == "通用数字客显")
            {
                labHelp.Text = "该类型数显支持大部分独立数字单行客显，兼容的整体设备包含亿利达(elite)收银宝等";
            }
            else if ((string)this.ComBoxType.SelectedItem == "无客显")
            {
                labHelp.Text = " ";
            }
            else if ((string)this.ComBoxType.SelectedItem == "通用双行客显")
            {
                labHelp.Text = " ";
            }
        }

        private void btnTest_BtnClick(object sender, EventArgs e)
        {
            lock (this._testLocker)
            {
                if (_testThread == null || !_testThread.IsAlive)
                {
                    // Saves the values on screen first, so the test uses what the user picked
                    // rather than the settings stored before.
                    this.Save();
                    this.btnTest.BtnText = "停止测试数据";
                    _testThread = new Thread(TestMethod) { IsBackground = true };
                    _testThread.Start();
                }
                else
                {
                    this.btnTest.BtnText = "发送测试数据";
                    _testThread.Abort();
                    // The label clear is queued on the form's UI thread, because this handler must
                    // not block on it.
                    this.FindForm().BeginInvoke(new Action(() => { this.lblTestData.Text = ""; }));
                    Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
                }
            }
        }

        /// <summary>
        /// Runs on the background thread in this order: show what was sent, clear the display, wait
        /// 1 s, send the sample string with six amounts, wait 1 s, clear again, then report
        /// completion and reset the button text.
        /// </summary>
        private void TestMethod()
        {
            _log.DebugFormat("Thread start: '{0}'", nameof(TestMethod));
            string displayString = "8.8.8.8.8.8.8.8.8.8.8";
            // Each UI update is skipped once the handle is gone, so BeginInvoke is never called on
            // a form without a window.
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(() => { this.lblTestData.Text = "已发送：" + displayString; }));
            Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
            Thread.Sleep(1000);
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(() => { this.lblTestData.Text = "开始测试标签"; }));
            // Each display type is a key and may appear only once, because Add throws on a
            // duplicate key.
            var posDisplayData = new Dictionary<Components.SystemSetting.CustomerDisplay.CustomerDisplayType, string>();
            posDisplayData.Add(Components.SystemSetting.CustomerDisplay.CustomerDisplayType.Clear, "55.55");
            posDisplayData.Add(Components.SystemSetting.CustomerDisplay.CustomerDisplayType.Price, "99.99");//单价
            posDisplayData.Add(Components.SystemSetting.CustomerDisplay.CustomerDisplayType.Amount, "88.88");//金额
            posDisplayData.Add(Components.SystemSetting.CustomerDisplay.CustomerDisplayType.Receive, "77.77");
            posDisplayData.Add(Components.SystemSetting.CustomerDisplay.CustomerDisplayType.Change, "66.66");
            posDisplayData.Add(Components.SystemSetting.CustomerDisplay.CustomerDisplayType.Total, "55.55");//应付款
            Components.SystemSetting.CustomerDisplay.CustomerDisplay.DisplayData(displayString, true, posDisplayData);
            Thread.Sleep(1000);
            Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(() => { this.lblTestData.Text = "测试完成!"; this.btnTest.BtnText = "发送测试数据"; }));
            _log.DebugFormat("Thread end: '{0}'", nameof(TestMethod));
        }

        private void NewCustomerDisplay_Load(object sender, EventArgs e)
        {
            this.setpostion();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container that the LabelEx controls were created with.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private IContainer components;

        private BtnEx btnSave;
        private MetroComboBox ComBoxType;
        private pos.ui.Controls.LabelEx metroLabel1;
        private pos.ui.Controls.LabelEx labelEx3;
        private MetroComboBox CboxParity;
        private pos.ui.Controls.LabelEx labelEx2;
        private MetroComboBox CboxBaudRate;
        private pos.ui.Controls.LabelEx labelEx1;
        private MetroComboBox ComBoxCom;
        private pos.ui.Controls.LabelEx metroLabel2;
        private pos.ui.Controls.LabelEx labHelp;
        private BtnEx btnTest;
        private pos.ui.Controls.LabelEx lblTestData;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewCustomerDisplay));
            this.btnSave = new belbebex.pos.ui.UserControls.BtnEx();
            this.ComBoxType = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labHelp = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.CboxParity = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.CboxBaudRate = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ComBoxCom = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnTest = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblTestData = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.lblTestData);
            this.cbBody.Controls.Add(this.labelEx3);
            this.cbBody.Controls.Add(this.CboxParity);
            this.cbBody.Controls.Add(this.labelEx2);
            this.cbBody.Controls.Add(this.CboxBaudRate);
            this.cbBody.Controls.Add(this.labelEx1);
            this.cbBody.Controls.Add(this.ComBoxCom);
            this.cbBody.Controls.Add(this.metroLabel2);
            this.cbBody.Controls.Add(this.labHelp);
            this.cbBody.Controls.Add(this.ComBoxType);
            this.cbBody.Controls.Add(this.metroLabel1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnTest);
            this.pnlTop.Controls.Add(this.btnSave);
            //
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSave.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSave.BtnText = "保存";
            this.btnSave.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSave.ConerRadius = 15;
            this.btnSave.CtlName = null;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.Transparent;
            this.btnSave.ImgBtn_TransFillColor = true;
            this.btnSave.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.IsAllowCheckd = false;
            this.btnSave.IsAllowShowRect = true;
            this.btnSave.IsChecked = false;
            this.btnSave.IsChecked_Tips = false;
            this.btnSave.IsClickCancel = true;
            this.btnSave.IsRadioButton = false;
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = false;
            this.btnSave.IsShowTips = false;
            this.btnSave.IsThemeButton = true;
            this.btnSave.Location = new System.Drawing.Point(903, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.RadioButtonGroup = "";
            this.btnSave.RectColor = System.Drawing.Color.Transparent;
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(90, 55);
            this.btnSave.TabIndex = 0;
            this.btnSave.TabStop = false;
            this.btnSave.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSave.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSave.TipsForeColor = System.Drawing.Color.White;
            this.btnSave.TipsText = "";
            this.btnSave.BtnClick += new System.EventHandler(this.btnSave_Click);
            // 
            // ComBoxType
            // 
            this.ComBoxType.BackColor = System.Drawing.Color.FromArgb(150,0,0,0);
            this.ComBoxType.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.ComBoxType.FormattingEnabled = true;
            this.ComBoxType.ItemHeight = 24;
            this.ComBoxType.Items.AddRange(new object[] { "无客显", "通用数字客显", "通用双行客显"});
            this.ComBoxType.Location = new System.Drawing.Point(216, 31);
            this.ComBoxType.Name = "ComBoxType";
            this.ComBoxType.Size = new System.Drawing.Size(309, 30);
            this.ComBoxType.Style = belbebex.ui.metro.MetroColorStyle.Red;
            this.ComBoxType.TabIndex = 10;
            this.ComBoxType.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.ComBoxType.UseCustomBackColor = true;
            this.ComBoxType.UseCustomForeColor = true;
            this.ComBoxType.UseSelectable = true;
            this.ComBoxType.UseStyleColors = true;
            this.ComBoxType.SelectedIndexChanged += new System.EventHandler(this.ComBoxType_SelectedIndexChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.FontSize = 14;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel1.Location = new System.Drawing.Point(16, 31);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(180, 35);
            this.metroLabel1.TabIndex = 8;
            this.metroLabel1.Text = "请选择客显类型：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labHelp
            // 
            this.labHelp.BackColor = System.Drawing.Color.Transparent;
            this.labHelp.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labHelp.FontSize = 12;
            this.labHelp.ForeColor = System.Drawing.Color.White;
            this.labHelp.IsBold = false;
            this.labHelp.IsThemeTxt = true;
            this.labHelp.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labHelp.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labHelp.Location = new System.Drawing.Point(216, 87);
            this.labHelp.Name = "labHelp";
            this.labHelp.Size = new System.Drawing.Size(735, 44);
            this.labHelp.TabIndex = 12;
            this.labHelp.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx3.FontSize = 14;
            this.labelEx3.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx3.IsBold = false;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx3.Location = new System.Drawing.Point(16, 209);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(602, 50);
            this.labelEx3.TabIndex = 23;
            this.labelEx3.Text = "自定义配置（下列配置修改后可能导致屏幕显示异常，请谨慎修改！）";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // CboxParity
            // 
            this.CboxParity.BackColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
            this.CboxParity.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.CboxParity.FormattingEnabled = true;
            this.CboxParity.ItemHeight = 24;
            this.CboxParity.Location = new System.Drawing.Point(216, 382);
            this.CboxParity.Name = "CboxParity";
            this.CboxParity.Size = new System.Drawing.Size(309, 30);
            this.CboxParity.Style = belbebex.ui.metro.MetroColorStyle.Red;
            this.CboxParity.TabIndex = 22;
            this.CboxParity.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.CboxParity.UseCustomBackColor = true;
            this.CboxParity.UseCustomForeColor = true;
            this.CboxParity.UseSelectable = true;
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx2.FontSize = 14;
            this.labelEx2.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx2.Location = new System.Drawing.Point(16, 382);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(180, 30);
            this.labelEx2.TabIndex = 21;
            this.labelEx2.Text = "校验位：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // CboxBaudRate
            // 
            this.CboxBaudRate.BackColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
            this.CboxBaudRate.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.CboxBaudRate.FormattingEnabled = true;
            this.CboxBaudRate.ItemHeight = 24;
            this.CboxBaudRate.Location = new System.Drawing.Point(216, 295);
            this.CboxBaudRate.Name = "CboxBaudRate";
            this.CboxBaudRate.Size = new System.Drawing.Size(309, 30);
            this.CboxBaudRate.Style = belbebex.ui.metro.MetroColorStyle.Red;
            this.CboxBaudRate.TabIndex = 20;
            this.CboxBaudRate.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.CboxBaudRate.UseCustomBackColor = true;
            this.CboxBaudRate.UseCustomForeColor = true;
            this.CboxBaudRate.UseSelectable = true;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx1.FontSize = 14;
            this.labelEx1.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx1.Location = new System.Drawing.Point(16, 295);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(180, 30);
            this.labelEx1.TabIndex = 19;
            this.labelEx1.Text = "波特率：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // ComBoxCom
            // 
            this.ComBoxCom.BackColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
            this.ComBoxCom.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.ComBoxCom.FormattingEnabled = true;
            this.ComBoxCom.ItemHeight = 24;
            this.ComBoxCom.Location = new System.Drawing.Point(216, 125);
            this.ComBoxCom.Name = "ComBoxCom";
            this.ComBoxCom.Size = new System.Drawing.Size(309, 30);
            this.ComBoxCom.Style = belbebex.ui.metro.MetroColorStyle.Red;
            this.ComBoxCom.TabIndex = 18;
            this.ComBoxCom.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.ComBoxCom.UseCustomBackColor = true;
            this.ComBoxCom.UseCustomForeColor = true;
            this.ComBoxCom.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel2.FontSize = 14;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel2.Location = new System.Drawing.Point(16, 125);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(180, 30);
            this.metroLabel2.TabIndex = 17;
            this.metroLabel2.Text = "客显端口：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTest.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTest.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTest.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.BtnForeColor = System.Drawing.Color.White;
            this.btnTest.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTest.BtnText = "发送测试数据";
            this.btnTest.BtnType = belbebex.pos.ui.themes.BtnType.Keyboard_2;
            this.btnTest.ConerRadius = 15;
            this.btnTest.CtlName = null;
            this.btnTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTest.FillColor = System.Drawing.Color.FromArgb(49, 58, 69);
            this.btnTest.ImgBtn_TransFillColor = true;
            this.btnTest.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTest.IsAllowCheckd = false;
            this.btnTest.IsAllowShowRect = true;
            this.btnTest.IsChecked = false;
            this.btnTest.IsChecked_Tips = false;
            this.btnTest.IsClickCancel = true;
            this.btnTest.IsRadioButton = false;
            this.btnTest.IsRadius = false;
            this.btnTest.IsShowRect = false;
            this.btnTest.IsShowTips = false;
            this.btnTest.IsThemeButton = true;
            this.btnTest.Location = new System.Drawing.Point(712, 12);
            this.btnTest.Name = "btnTest";
            this.btnTest.RadioButtonGroup = "";
            this.btnTest.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnTest.RectWidth = 1;
            this.btnTest.Size = new System.Drawing.Size(186, 42);
            this.btnTest.TabIndex = 2;
            this.btnTest.TabStop = false;
            this.btnTest.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnTest.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTest.TipsForeColor = System.Drawing.Color.White;
            this.btnTest.TipsText = "";
            this.btnTest.BtnClick += new System.EventHandler(this.btnTest_BtnClick);
            // 
            // lblTestData
            // 
            this.lblTestData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTestData.BackColor = System.Drawing.Color.Transparent;
            this.lblTestData.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTestData.FontSize = 14;
            this.lblTestData.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.lblTestData.IsBold = false;
            this.lblTestData.IsThemeTxt = true;
            this.lblTestData.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTestData.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblTestData.Location = new System.Drawing.Point(611, 11);
            this.lblTestData.Name = "lblTestData";
            this.lblTestData.Size = new System.Drawing.Size(382, 50);
            this.lblTestData.TabIndex = 24;
            this.lblTestData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTestData.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // NewCustomerDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewCustomerDisplay";
            this.ShowInTaskbar = false;
            this.Text = "CustomerDisplay";
            this.Load += new System.EventHandler(this.NewCustomerDisplay_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Logger named after this class; TestMethod uses it to record when the test thread starts
        /// and ends.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
