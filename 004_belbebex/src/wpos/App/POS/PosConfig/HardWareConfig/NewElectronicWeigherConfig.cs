/*
 * Edits the directly connected scale settings held in the shared
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm object and lets the user test a live connection before
 * saving. Load wires the button and close handlers, then fills the controls from the stored
 * options; selecting a scale type fills in preset port and baud values and shows or hides the
 * related controls. Save runs Balance, which validates the controls and copies them into
 * PosOptPrm, and then calls PosConfigBC.SaveBalance. The connection test stops the current
 * listener, starts a test through ComPortHelper and shows incoming weights on the form. Closing
 * the form stops the test listener and restarts the normal connection.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using log4net;
using belbebex.core.extension;
using belbebex.pos.constant;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    public partial class NewElectronicWeigherConfig : BaseForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewElectronicWeigherConfig));
        /// <summary>
        /// Created only in setpostion, so btnSave_Click relies on Load having got that far.
        /// </summary>
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Scale type used by the most recent connection test; it stays null until the test button
        /// is pressed, and both later tests and FormClosed stop the listener for it.
        /// </summary>
        private string testBalanceType = null;

        protected override CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which double-buffers
                // the painting of the window and all its child controls.
                param.ExStyle |= 0x02000000; //解决重绘闪烁的问题
                return param;
            }
        }
        public NewElectronicWeigherConfig()
        {
            InitializeComponent();
            // With this static flag set, touching a control from a non-UI thread throws, so weight
            // updates from the serial side must be marshalled (see
            // ComPortHelper_ReceiveWeightChanged).
            CheckForIllegalCrossThreadCalls = true;
            SetEvent();
            // For the light theme, these three controls have designer-set light text colours, so
            // they are switched to black here to stay readable.
            if (CurrUserLogin.CurrReadAllOpt != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor.Str2ThemeColorEnum() == ThemeColorEnum.白)
            {
                autoClose.ForeColor= this.cattyToKilogramCheckBox.ForeColor = this.metroLabel4.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// SetEvent runs from both the constructor and Load; removing each handler before adding it
        /// keeps exactly one subscription, so a click never saves or tests twice.
        /// </summary>
        private void SetEvent()
        {
            btnConnTest.BtnClick -= BtnConnTest_BtnClick;
            btnSave.BtnClick -= btnSave_Click;
            this.FormClosed -= NewElectronicWeigherConfig_FormClosed;
            btnConnTest.BtnClick += BtnConnTest_BtnClick;
            btnSave.BtnClick += btnSave_Click;
            this.FormClosed += NewElectronicWeigherConfig_FormClosed;
        }

        private void setpostion()
        {
            // Also fills the controls from the saved options; it is called from Load after the
            // controls have been created.
            _posConfigBc = new PosConfigBC();
            posTopView1.toptitle.Text = "直连秤";
            posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.Click -= ReturnClick;
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.HiddenControl();
            //获取可用的通信端口
            string[] portList = SerialPort.GetPortNames();
            // Port names come from SerialPort.GetPortNames, so a preset port chosen later (such as
            // COM6) may not be among the listed items on a given machine.
            ComBoxCom.DataSource = portList;
            // Order matters here: setting ComBoxType.SelectedItem raises
            // ComBoxType_SelectedIndexChanged, which applies preset port and baud values. The
            // stored port and baud are assigned after it, so they replace those presets.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
            {
                ComBoxType.SelectedItem = "无电子秤";
                ComBoxCom.Visible = false;
                ComBoxBaud.Visible = false;
                metroLabel2.Visible = false;
                metroLabel3.Visible = false;
            }
            else
            {
                // Two stored type names that are not items in ComBoxType are mapped to entries
                // that are, so the list still shows a selection.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "有声XK3100协议二")
                {
                    ComBoxType.SelectedItem = "友声XK3100协议二";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖os2")
                {
                    ComBoxType.SelectedItem = "无稳定位协议";
                }
                else
                {
                    ComBoxType.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType;
                }
                ComBoxCom.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort;
                ComBoxBaud.SelectedItem = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud;
                cattyToKilogramCheckBox.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty;
                this.autoClose.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose != 0;
            }

            // Compares WeighingArea to 2 in the same way as ComBoxType_SelectedIndexChanged; no
            // other value makes the auto-close option visible.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 2)
            {
                autoClose.Visible = true;
            }
            // Index 1 is the second entry in the designer list (continuous weighing) and index 0
            // is the first; Balance writes the choice back as SelectedIndex > 0.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
            {
                this.autoweight_ComboBox.SelectedIndex = 1;
            }
            else
            {
                this.autoweight_ComboBox.SelectedIndex = 0;
            }
        }
        private void ReturnClick(object sender, EventArgs e)
        {
            Close();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Balance(true) checks the selections and the open sale, then copies the controls into
            // PosOptPrm; if it returns false, nothing is persisted and the form stays open.
            if (!Balance(true))
            {
                return;
            }
            // This type also reads its port and baud from a separate XML file, which must be
            // rewritten with the new selection before saving.
            if (ComBoxType.SelectedItem.ToString() == "中科英泰S60")
            {
                chengPortName();
            }
            // SaveBalance receives no arguments; it works on the PosOptPrm values that Balance has
            // just updated.
            _posConfigBc.SaveBalance();
            Close();
        }
        /// <summary>
        /// Returns false and shows a dialog when a check fails; otherwise it writes the type, port,
        /// baud, catty display, auto-close and, when ConnTest is true, auto-weight mode into the
        /// shared options.
        /// </summary>
        private bool Balance(bool ConnTest)
        {
            bool isSave = true;
            // Missing selections are accepted only for the types whose port and baud controls
            // ComBoxType_SelectedIndexChanged hides. A null type gives selectedType null, which
            // matches none of them, so the dialog appears.
            if (ComBoxCom.SelectedItem == null || ComBoxType.SelectedItem == null || ComBoxBaud.SelectedItem == null)
            {
                string selectedType = ComBoxType.SelectedItem as string;
                // This exempt list must stay in step with the hide lists in
                // ComBoxType_SelectedIndexChanged, or a hidden, empty port box would block saving.
                if (selectedType != "无电子秤" && selectedType != "龙飞电子秤" && selectedType != "有安" && selectedType != "寺冈Rm5800" && selectedType != "佰伦斯BRS/BPS")
                {
                    string mesage = "请选择电子秤类型";
                    FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true, false);
                    f.SetInit(mesage, false, false);
                    f.ShowDialog(this);
                    isSave = false;
                    return false;
                }
            }

            if (ConnTest)//只有点击连接测试会验证
            {
                if (CurrUserLogin.CurrRetailProdInfo != null)
                {
                    // Any line in CurrRetailProdInfo not marked IsDel counts as an open sale. For
                    // example, two lines with one deleted still block the change.
                    if (CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).Count() > 0)
                    {
                        string mesage = "尚有商品未结算，不允许切换称重方式！";
                        FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true, false);
                        f.SetInit(mesage, false, false);
                        f.ShowDialog(this);
                        isSave = false;
                        return false;
                    }
                }

                // Auto-weight mode is written only on this path; a call with ConnTest false leaves
                // the stored mode untouched.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight = this.autoweight_ComboBox.SelectedIndex > 0;
            }

            // Choosing the no-scale entry only clears Balance and the type; port, baud, catty and
            // auto-close keep their earlier stored values.
            if (ComBoxType.SelectedItem.ToString() == ("无电子秤"))
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance = false;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType = "无电子秤";
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance = true;
                // Stores the visible list text itself, so stored names must match the designer
                // items exactly for setpostion to select them again.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType = ComBoxType.SelectedItem.ToString();
                // When the port list has no selection, BalancePort keeps its previous value.
                if (ComBoxCom.SelectedItem != null)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort = ComBoxCom.SelectedItem.ToString();
                }
                // When the baud list has no selection,
                // BalanceBaud keeps its previous value, the failure is logged at Debug level and
                // saving continues.
                try
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud = ComBoxBaud.SelectedItem.ToString();
                }
                catch (Exception ex)
                {
                    //新加脚本导数据，没有波特率，则无法使用称重，
                    _log.Debug("未有波特率", ex);
                }
                // The catty option and auto-close are saved even when their controls are hidden;
                // auto-close is stored as 1 or 0.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty = cattyToKilogramCheckBox.Checked;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose = this.autoClose.Checked ? 1 : 0;
            }

            return isSave;
        }

        /// <summary>
        /// Runs on every type change, including the one made by setpostion while loading. It first
        /// shows or hides the connection controls, then applies recommended baud and port presets
        /// for known types.
        /// </summary>
        private void ComBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //选择了无电子秤，则将COM端口和波特率选择框和label隐藏
            if (ComBoxType.SelectedItem != null)
            {
                if (ComBoxType.SelectedItem.ToString() == "无电子秤")
                {
                    ComBoxCom.Visible = false;
                    ComBoxBaud.Visible = false;
                    metroLabel2.Visible = false;
                    metroLabel3.Visible = false;
                    this.metroLabel4.Visible = false;
                    this.metroPanel3.Visible = false;
                    this.metroLabel5.Visible = false;
                    this.autoweight_ComboBox.Visible = false;
                    this.autoClose.Visible = false;
                    pnlConnTest.Visible = false;
                }
                else
                {
                    // Uses the same WeighingArea == 2 rule as setpostion. Choosing another scale
                    // type never hides autoClose again; only the no-scale branch does.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 2)
                    {
                        autoClose.Visible = true;
                    }
                    ComBoxCom.Visible = true;
                    ComBoxBaud.Visible = true;
                    metroLabel2.Visible = true;
                    metroLabel3.Visible = true;
                    this.metroPanel3.Visible = true;
                    this.metroLabel4.Visible = true;
                    this.metroLabel5.Visible = true;
                    this.autoweight_ComboBox.Visible = true;
                    pnlConnTest.Visible = true;
                    // Reloads the stored catty flag, which drops an unsaved tick whenever the type
                    // changes.
                    cattyToKilogramCheckBox.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty;
                    // Only this list updates the recommended-baud text in metroLabel4; for other
                    // types the label keeps whatever text it last had.
                    if (ComBoxType.SelectedItem.ToString() == ("迪宝ACS-G310")
                    || ComBoxType.SelectedItem.ToString() == ("大华 ACS模式1")
                    || ComBoxType.SelectedItem.ToString() == ("大华 ACS模式2")
                    || ComBoxType.SelectedItem.ToString() == ("大华模式2-300KG")
                    || ComBoxType.SelectedItem.ToString() == ("大华ACS应答式")
                    || ComBoxType.SelectedItem.ToString() == ("顶尖-旧")
                    || ComBoxType.SelectedItem.ToString() == ("顶尖OS2X")
                    || ComBoxType.SelectedItem.ToString() == "顶尖os2"
                    || ComBoxType.SelectedItem.ToString() == "无稳定位协议"
                    || ComBoxType.SelectedItem.ToString() == ("麟羅秤")
                    || ComBoxType.SelectedItem.ToString() == ("七华")
                    || ComBoxType.SelectedItem.ToString() == ("中科英泰373")
                    || ComBoxType.SelectedItem.ToString() == ("友中衡连续式")
                    || ComBoxType.SelectedItem.ToString() == ("寺冈DS-782")
                    || ComBoxType.SelectedItem.ToString() == ("托利多ACS-SY(VIVA)")
                    || ComBoxType.SelectedItem.ToString() == ("宏斯迈连续式")
                    )
                    {
                        this.metroLabel4.Text = "推荐波特率：9600";
                        this.ComBoxBaud.SelectedItem = "9600";
                    }
                    // Preset chain: at most one branch applies, and each sets a default baud and
                    // port. For example, picking the 1200-baud XK3190-A9 entry selects "1200" and
                    // "COM9".
                    if (ComBoxType.SelectedItem.ToString() == "龙飞电子秤")
                    {
                        ComBoxBaud.SelectedItem = "9600";
                        ComBoxCom.SelectedItem = "COM1";
                        ComBoxCom.Visible = false;
                        ComBoxBaud.Visible = false;
                        metroLabel2.Visible = false;
                        metroLabel3.Visible = false;
                        metroLabel4.Visible = false;
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "容大电子秤")
                    {
                        ComBoxBaud.SelectedItem = "19200";
                        ComBoxCom.SelectedItem = "COM4";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "托利多FreshWay")
                    {
                        ComBoxBaud.SelectedItem = "19200";
                        ComBoxCom.SelectedItem = "COM1";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "海信HT618E")
                    {
                        ComBoxBaud.SelectedItem = "115200";
                        ComBoxCom.SelectedItem = "COM1";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "海石HT528E")
                    {
                        ComBoxBaud.SelectedItem = "115200";
                        ComBoxCom.SelectedItem = "COM4";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "有声XK3100协议二" || ComBoxType.SelectedItem.ToString() == "友声XK3100协议二")
                    {
                        ComBoxBaud.SelectedItem = "9600";
                        ComBoxCom.SelectedItem = "COM4";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "映拓电子秤")
                    {
                        ComBoxBaud.SelectedItem = "9600";
                        ComBoxCom.SelectedItem = "COM2";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "耐克斯SH-15")
                    {
                        ComBoxBaud.SelectedItem = "4800";
                        ComBoxCom.SelectedItem = "COM2";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "XK3190-A12/A12E")
                    {
                        ComBoxBaud.SelectedItem = "1200";
                        ComBoxCom.SelectedItem = "COM5";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "中科英泰S60")
                    {
                        ComBoxBaud.SelectedItem = "9600";
                        ComBoxCom.SelectedItem = "COM6";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "XK3190-A9")
                    {
                        ComBoxBaud.SelectedItem = "1200";
                        ComBoxCom.SelectedItem = "COM9";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "LANTEN")
                    {
                        ComBoxBaud.SelectedItem = "9600";
                        ComBoxCom.SelectedItem = "COM2";
                    }
                    else if (ComBoxType.SelectedItem.ToString() == "智崎电子秤" || ComBoxType.SelectedItem.ToString() == "ACS-15CW")
                    {
                        ComBoxBaud.SelectedItem = "9600";
                        ComBoxCom.SelectedItem = "COM2";
                    }
                    // These four types manage their own connection, so the port and baud controls
                    // are hidden; the same types are exempt from the null check in Balance.
                    if (ComBoxType.SelectedItem.ToString() == "有安" || ComBoxType.SelectedItem.ToString() == "龙飞电子秤" || ComBoxType.SelectedItem.ToString() == "佰伦斯BRS/BPS" || ComBoxType.SelectedItem.ToString() == "寺冈Rm5800")
                    {
                        this.metroLabel2.Visible = false;
                        this.ComBoxCom.Visible = false;
                        this.metroLabel3.Visible = false;
                        this.ComBoxBaud.Visible = false;
                        this.metroLabel4.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the listener that may hold the port, rewrites the XML file for the one type that
        /// needs it, then starts a test connection. Incoming weights go to lblWeightValue until the
        /// form closes or another test starts.
        /// </summary>
        private void BtnConnTest_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Stops in priority order: the previous test type; otherwise the configured type
                // unless it is one named exception; otherwise the type now selected.
                if (!string.IsNullOrWhiteSpace(testBalanceType))//若当前进入界面前有称重信息存在
                {
                    NewPointAndPointSerialPort.StopSatrtListener(testBalanceType, false);//优先关闭当前使用的类型
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "BIZERBA ACS-ECO ASIA")
                {
                    NewPointAndPointSerialPort.StopSatrtListener(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType, false);//优先关闭当前使用的类型
                }
                else if (ComBoxType.SelectedItem != null)
                {
                    NewPointAndPointSerialPort.StopSatrtListener(ComBoxType.SelectedItem.ToString(), false);
                }

                if ((ComBoxType.SelectedItem as string) == "中科英泰S60")
                {
                    chengPortName();
                }
                lblWeightValue.Text = "---.---";
                // Marks the scale as not connected before the test begins.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection = false;
                // testBalanceType is recorded before the port is read. With no port selected, the
                // next line throws into the catch, so a later test or the close handler still
                // stops this type.
                testBalanceType = ComBoxType.SelectedItem.ToString();
                string port = ComBoxCom.SelectedItem.ToString();
                // A missing baud selection falls back to "9600", the same default chengPortName
                // writes.
                string baud = ComBoxBaud.SelectedItem != null ? ComBoxBaud.SelectedItem.ToString() : "9600";

                if (ComBoxType.SelectedItem.ToString() == "耐克斯SH-15")
                {
                    WindowsControl.ShowTextWindows(this, "耐克斯SH-15测试即保存配置");
                }

                // Remove-then-add keeps a single subscription across repeated test clicks.
                ComPortHelper.Instance.ReceiveWeightChanged -= ComPortHelper_ReceiveWeightChanged;
                ComPortHelper.Instance.ReceiveWeightChanged += ComPortHelper_ReceiveWeightChanged;
                ComPortHelper.Instance.TestConnection(testBalanceType, baud, port, true);
                ComPortHelper.Instance.OnWeightChanged();
            }
            catch (Exception ex)
            {
                _log.Error("直连秤测试连接异常", ex);
            }
        }

        /// <summary>
        /// 更新串口名
        /// </summary>
        private void chengPortName()
        {
            // Writes the selected port and baud into the PortName and BaudRate nodes under
            // /ScalePOS/Parameters/Scale in WintecScalePOS.xml in the bin directory. Missing nodes
            // are skipped, and any failure, such as a missing file or no port selection, is logged
            // at Info and swallowed, so saving continues.
            try
            {
                XmlDocument doc = new XmlDocument();
                string filepath = Path.Combine(SystemFilePath.DirBin, "WintecScalePOS.xml");
                doc.Load(filepath);

                var node = doc.SelectSingleNode("/ScalePOS/Parameters/Scale");
                if (node != null)
                {
                    var port = node.SelectSingleNode("PortName");
                    if (port != null)
                    {
                        port.InnerText = this.ComBoxCom.SelectedItem.ToString();
                    }
                    var baude = node.SelectSingleNode("BaudRate");
                    if (baude != null)
                    {
                        baude.InnerText = this.ComBoxBaud.SelectedItem != null ? this.ComBoxBaud.SelectedItem.ToString() : "9600";
                    }
                }

                // The file is saved even if the Scale node was absent, which rewrites it
                // unchanged.
                doc.Save(filepath);
                _log.Info("修改成功！");
            }
            catch (Exception ex)
            {
                _log.Info($"发生错误: {ex.Message}");
            }
        }

        /// <summary>
        /// May be called from outside the UI thread; it returns early once the form is disposed or
        /// has no handle, so no weight update reaches a closed form.
        /// </summary>
        private void ComPortHelper_ReceiveWeightChanged(string weight)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            // The label change goes through InvokeAndClose with a ThreadStart, because direct
            // access from another thread would throw under CheckForIllegalCrossThreadCalls.
            this.InvokeAndClose(new ThreadStart(() => { lblWeightValue.Text = weight; }));
        }

        private void NewElectronicWeigherConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Unsubscribes first so the restarted connection below cannot raise weight events
                // into this closed form.
                ComPortHelper.Instance.ReceiveWeightChanged -= ComPortHelper_ReceiveWeightChanged;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleConnection = false;
                // testBalanceType is null when no test was run, and that value is passed through
                // unchanged.
                NewPointAndPointSerialPort.StopSatrtListener(testBalanceType, false);
                // Restarts the normal scale connection after the test listener has been stopped.
                // Any exception is logged and does not block the close.
                ComPortHelper.Instance.StartConnection();
                ComPortHelper.Instance.OnWeightChanged();
            }
            catch (Exception ex)
            {
                _log.Error("设置直连秤页面关闭后，尝试重启服务失败", ex);
            }
        }

        /// <summary>
        /// Subscribed to SelectionChangeCommitted in the designer, not SelectedIndexChanged.
        /// Picking index 1 (continuous weighing) asks for confirmation, and anything other than OK
        /// resets the selection to 0.
        /// </summary>
        private void autoweight_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int SelectedIndex = ((MetroComboBox)sender).SelectedIndex;
                if (SelectedIndex != 0 && SelectedIndex == 1)
                {
                    if (FrmHelper.ShowCancelOkDialog(this.FindForm(), "连续取重模式，所有商品称重结束前，商品不可从秤体表面拿下，请确认是否使用？") != DialogResult.OK)
                    {
                        this.autoweight_ComboBox.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("设置直连秤页面关闭后，autoweight_ComboBox_SelectedIndexChanged", ex);
            }
        }

        private void NewElectronicWeigherConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Called again here although the constructor already ran it; the removals inside
                // keep handlers single. setpostion follows so the controls are filled after the
                // form's own load work.
                SetEvent();
                setpostion();
            }
            catch (Exception ex)
            {
                _log.Error("设置直连秤页面，NewElectronicWeigherConfig_Load", ex);
            }
        }
    }
}
