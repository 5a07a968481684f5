/*
 * Dialog that either backs up every POS parameter setting to the server or restores them from a
 * numeric recovery code, depending on the constructor value. Load picks the mode: for backup it
 * uploads at once and shows the returned code or an error; for restore it reveals the code box.
 * The OK click then branches on the mode flag that Load set. In backup mode it simply closes. In
 * restore mode it calls downloadParameterConfig, which shows its own messages, closes the form
 * itself and, on success, shuts down the CDS application and restarts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.cds.master;
using belbebex.pos.extension;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using Properties;
using belbebex.wpos.App.Components.FrmCommonUtil;

namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class NewFrmParameterBackUp : Form
    {

        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmParameterBackUp));
        /// <summary>
        /// Set only in Load from _value and read by btnOk_Click, so OK behaves as a backup dialog
        /// until Load has run.
        /// </summary>
        private bool isRecoverData = false;//备份还是恢复
        /// <summary>
        /// 0 selects backup mode; any other value selects restore mode.
        /// </summary>
        private int _value = 0; //传入值
        /// <summary>
        /// Filled only by a successful upload; Load puts it into the success message.
        /// </summary>
        private string recoverCode = string.Empty;//恢复码

        public NewFrmParameterBackUp(int value)
        {
            InitializeComponent();

            CheckForIllegalCrossThreadCalls = true;

            _value = value;
            // The form has no border, so dragging the title label reports new positions and this
            // handler moves the whole window there.
            moveFormLabel1.MoveLoactionEvent += new Action<Point>(p => { this.Location = p; });
            btnOk.MouseEnter += new EventHandler(Btn_OKMouseMove);//鼠标进入事件
            btnOk.MouseLeave += new EventHandler(Btn_OKMouseLeave);//鼠标离开事件

            btnCancel.MouseEnter += new EventHandler(Btn_MouseMove);//鼠标进入事件
            btnCancel.MouseLeave += new EventHandler(Btn_MouseLeave);//鼠标离开事件
        }

        /// <summary>
        /// 点击按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // In backup mode the upload already happened in Load and its result is on screen, so
            // OK only closes.
            if (isRecoverData)
            {
                if (!string.IsNullOrEmpty(recoverCodeLab.Text))
                {
                    // On every answer from the server, downloadParameterConfig closes the form
                    // itself. Only a successful save returns true.
                    if (downloadParameterConfig())
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    // With an empty code a prompt is shown and the dialog stays open for input.
                    FrmNewConfirmDialog recoverCodeDialod = new FrmNewConfirmDialog(true, true, false);
                    recoverCodeDialod.SetInit("请输入恢复码！", false);
                    recoverCodeDialod.ShowDialog(this);
                    recoverCodeDialod.Dispose();
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 参数备份
        /// </summary>
        private bool uploadParameterConfig()
        {
            // Exceptions from the request or the reply parsing are logged and reported as failure.
            bool flag = false;
            PosConfigBC bc = new PosConfigBC();
            try
            {
                // The whole parameter configuration is read as one string and sent as the backup
                // body.
                string allConfigInfo = bc.getAllParameterConfig();
                // 调接口，参数上传
                string res = PosApi.uploadPosSysConfig(allConfigInfo);
                _log.Info("参数备份返回信息：" + res);
                JObject obj = JsonUtil.JsonToJObject(res);
                // Compared as upper-cased text, so a JSON boolean true, whose text is "True",
                // becomes "TRUE" and matches.
                if (obj["isSuccess"].ToString().ToUpper() == "TRUE")
                {
                    JObject data = (JObject)obj["data"];
                    // The code from the reply is also saved locally under the key "recoverCode"
                    // before success is reported.
                    recoverCode = data["recoverCode"].ToString();
                    bc.SaveOpt("recoverCode", recoverCode);
                    flag = true;
                }
            }
            catch (Exception e)
            {
                flag = false;
                _log.Error("参数备份出现异常：", e);
            }
            return flag;
        }

        /// <summary>
        /// 参数恢复
        /// </summary>
        private bool downloadParameterConfig()
        {
            bool flag = false;
            try
            {
                // The code is trimmed before it is sent, so stray spaces around the digits don't
                // make the lookup fail.
                JObject obj = JsonUtil.JsonToJObject(PosApi.recoverPosSysConfig(recoverCodeLab.Text.Trim()));
                string isSuccess = obj["isSuccess"].ToString().ToUpper();
                string data = obj["data"].ToString();
                // Success needs both a true flag and a non-empty data payload; otherwise the code
                // is treated as not found.
                if (isSuccess == "TRUE" && data != "")
                {
                    JObject data1 = (JObject)obj["data"];
                    // A code made on another branch is refused. This path returns without closing,
                    // so the user can type a different code.
                    if (CurrUserLogin.BranchId != data1["branchId"].Obj2Int(0))
                    {
                        FrmHelper.ShowOkDialog(this.FindForm(), "非本账号恢复码，不可使用",false);
                        _log.Info("参数恢复失败：非本账号恢复码，不可使用");
                        return flag = false;
                    }
                    _log.Info("参数恢复：" + data1["data"]);
                    // The inner "data" field holds the configuration as a JSON string, so it is
                    // parsed a second time before being applied.
                    JObject data2 = JsonUtil.JsonToJObject(data1["data"].ToString());
                    PosConfigBC config = new PosConfigBC();
                    if (config.setAllParameterConfig(data2))
                    {
                        // The dialog is hidden first so that only the success message is visible
                        // while the restart is announced.
                        this.Hide();
                        FrmNewConfirmDialog frmToast = new FrmNewConfirmDialog(true, true, false);
                        frmToast.SetInit("数据恢复成功，程序即将重新启动！");
                        frmToast.ShowDialog(this);
                        frmToast.Dispose();

                        // The CDS application is closed before the restart, after the flag is set
                        // and this form is closed.
                        flag = true;
                        Close();
                        CdsMaster.CloseCdsApplication();
                        this.Restart();
                    }
                    else
                    {
                        FrmNewConfirmDialog frmToast = new FrmNewConfirmDialog(true, true, false);
                        frmToast.SetInit("数据保存失败，请联系管理员确认！");
                        frmToast.ShowDialog(this);
                        frmToast.Dispose();
                        // A failed save closes with Cancel, so the caller can tell it apart from a
                        // successful restore.
                        DialogResult = DialogResult.Cancel;
                        Close();
                    }
                }
                else
                {
                    // Reached when the flag is not true or the data is empty. The dialog closes
                    // with Cancel and no settings change.
                    FrmNewConfirmDialog frmToast = new FrmNewConfirmDialog(true, true, false);
                    frmToast.SetInit("恢复码不存在，请联系管理员确认！");
                    frmToast.ShowDialog(this);
                    frmToast.Dispose();

                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            catch (Exception e)
            {
                // Any exception from the request, the parsing or the save is logged and the form
                // stays open. The false result leaves btnOk_Click with nothing more to do.
                flag = false;
                _log.Error("参数恢复出现异常：", e);
            }
            return flag;
        }

        /// <summary>
        /// 恢复码输入框监听事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recoverCodeLab_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if (keyChar != 8)//除退格不可输入
            {
                // Characters 48 to 57 are the digits '0' to '9'. Anything else except backspace is
                // discarded, so '5' (53) is kept and 'a' (97) is dropped.
                if (keyChar < 48 || keyChar > 57)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closing a modal form without setting DialogResult makes ShowDialog return Cancel.
            Close();
        }

        /// <summary>
        /// 退出按钮鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版取消按钮点击;
        }

        /// <summary>
        /// 退出按钮鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版取消按钮默认;
        }

        /// <summary>
        /// 确定按钮鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OKMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版确定按钮点击;
        }

        /// <summary>
        /// 确定按钮鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OKMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Resources.新版确定按钮默认;
        }

        private void NewFrmParameterBackUp_Load(object sender, EventArgs e)
        {
            // The label and text box colours are set here in code. For the text box,
            // UseCustomForeColor must also be set so the custom colour is used.
            lbltitile.ForeColor = Color.FromArgb(254, 254, 254);
            lbltext.ForeColor = Color.FromArgb(254, 254, 254);
            recoverCodeLab.ForeColor = Color.FromArgb(254, 254, 254);
            recoverCodeLab.UseCustomForeColor = true;

            // The backup upload runs synchronously inside Load, so the dialog appears only after
            // the request has finished or failed.
            if (_value == 0)
            {
                isRecoverData = false;
                lbltitile.Text = "参数备份";
                if (uploadParameterConfig())
                    lbltext.Text = "参数备份成功，您的恢复码为：" + recoverCode + ",请牢记！";
                else
                    lbltext.Text = "参数备份错误请检查网络，重新进入";
            }
            else
            {
                // Restore mode reveals the code label and input box, which the designer creates
                // hidden.
                isRecoverData = true;
                lbltitile.Text = "参数恢复";
                lbltext.Text = "您可录入恢复码恢复管理员备份的配置，恢复码请联系门店管理员获取！";
                metroLabel9.Visible = true;
                recoverCodeLab.Visible = true;
            }
        }
    }
}
