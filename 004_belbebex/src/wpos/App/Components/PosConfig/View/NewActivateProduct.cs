/*
 * Collects an activation code typed as five segments, checks it as the user types and again on OK,
 * then sends it to the server on a background thread and hands the outcome back through the form's
 * Tag and DialogResult. The shared TextChanged handler validates the box that changed, records a
 * per-box flag through SetCheckTag, and sets _isCanGoon once all five flags are set and the joined
 * code is 20 characters long. The shared KeyDown handler records whether Backspace was pressed.
 * Each box's KeyPress handler uses that record to move focus forward or back between boxes.
 * btnOk_Click calls the server only when _isCanGoon is true.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb;


namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class NewActivateProduct : Form
    {
        /// <summary>
        /// Writes only the debug lines that mark the start and end of the activation thread.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewActivateProduct));

        //判断激活码是否有效·
        private bool _isCanGoon;
        //判断删除键是否按下
        private bool _isDelete = false;

        /// <summary>
        /// One flag per box, set by SetCheckTag from TextChanged: true after the box's nonempty
        /// text passed the format and length checks, false after it failed; a box that is emptied
        /// keeps its previous flag.
        /// </summary>
        private bool bTag1 = false;
        private bool bTag2 = false;
        private bool bTag3 = false;
        private bool bTag4 = false;
        private bool bTag5 = false;

        public NewActivateProduct()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static on Control, so setting it here affects
            // every control in the process, not only this form.
            CheckForIllegalCrossThreadCalls = true;
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // Joined without separators, so five full boxes give 4 × 5 = 20 characters; the checks
            // below test this joined string.
            var sKey = metroTextBox1.Text + metroTextBox2.Text + metroTextBox3.Text + metroTextBox4.Text + metroTextBox5.Text;

            // Length is tested before format, so an empty key reports too short rather than bad
            // format; the over-20 branch after the format check is reached only by well-formed
            // keys longer than 20 characters.
            if (sKey.Length < 20)
            {
                metroLabel6.Text = "激活码输入字数不足，请检查是否录入正确";
                pictureBox1.Visible = true;
                pictureBox1.BackgroundImage = Properties.Resources.续费失败;
                return;
            }
            else if (!IsHandset(sKey))
            {
                metroLabel6.Text = "激活码输入格式有误，请检查是否录入正确";
                pictureBox1.Visible = true;
                pictureBox1.BackgroundImage = Properties.Resources.续费失败;
                return;
            }
            else if (sKey.Length > 20)
            {
                metroLabel6.Text = "激活码输入字数超限，请检查是否录入正确";
                pictureBox1.Visible = true;
                pictureBox1.BackgroundImage = Properties.Resources.续费失败;
                return;
            }

            // When the typing checks have not set _isCanGoon, the click stops here and the label
            // keeps whatever it already shows.
            if (_isCanGoon)
            {
                // Both buttons are disabled for the request and this method never re-enables them;
                // the result is handed back by setting DialogResult.
                btnOk.Enabled = false;
                btnCancel.Enabled = false;
                new Thread(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "btnOk_Click");
                    // The server receives the segments joined with hyphens, e.g.
                    // ABCD-EFGH-IJKL-MNOP-QRST, unlike the unseparated key checked above.
                    var json = PosApi.ActivateProduct(metroTextBox1.Text + "-" +
                                                     metroTextBox2.Text + "-" +
                                                     metroTextBox3.Text + "-" +
                                                     metroTextBox4.Text + "-" +
                                                     metroTextBox5.Text);
                    // The response is parsed and the form's properties are set inside the
                    // InvokeAndClose callback rather than directly on this worker thread.
                    this.InvokeAndClose(() =>
                    {
                        JObject jLogin = JsonUtil.JsonToJObject(json);
                        // Only a success value whose string form is exactly "true" counts as
                        // success; Tag then carries limitDate for the caller and DialogResult
                        // becomes OK.
                        if ("true" == (string)jLogin["success"])
                        {
                            Tag = (string)jLogin["limitDate"];
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // On any other response, Tag carries a readable message and
                            // DialogResult becomes No.
                            String msg = (string)jLogin["msg"];
                            String msgDetail = "";
                            if (string.IsNullOrEmpty(msg))
                            {
                                // Used only when msg is missing or empty: the server's error, else the
                                // client's own failure text (Message), else empty, so Tag is never null.
                                msgDetail = (string)jLogin["error"] ?? (string)jLogin["Message"] ?? "";
                            }
                            else
                            {
                                // Keeps the text after the first comma and renames the error-msg
                                // and error-message keys to Chinese labels, e.g.
                                // "E1,error-msg:bad" becomes "激活结果:bad"; a comma at index 0, or no
                                // comma, keeps msg whole.
                                int endLen = msg.IndexOf(",");
                                if (endLen > 0)
                                {
                                    msgDetail = msg.Substring(endLen + 1, msg.Length - endLen - 1);
                                    msgDetail = msgDetail.Replace("error-msg", "激活结果");
                                    msgDetail = msgDetail.Replace("error-message", "失败原因");

                                }
                                else
                                {
                                    msgDetail = msg;
                                }
                            }
                            Tag = msgDetail;
                            DialogResult = DialogResult.No;
                        }
                    });
                    _log.DebugFormat("Thread end: '{0}'", "btnOk_Click");
                })
                { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// These KeyPress handlers rely on the shared KeyDown handler having set _isDelete for the
        /// same keystroke. Box 1 only moves forward: when it already holds three or more characters
        /// as a non-Backspace key arrives, focus goes to box 2.
        /// </summary>
        private void metroTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_isDelete) return;
            if (metroTextBox1.Text.Length >= 3)
            {
                metroTextBox2.Focus();
            }
        }

        /// <summary>
        /// Boxes 2 to 4 move forward at three or more characters, like box 1, and on Backspace move
        /// focus back to the previous box once at most one character remains, so Backspace walking
        /// back through the code reaches earlier boxes.
        /// </summary>
        private void metroTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_isDelete)
            {
                if (metroTextBox2.Text.Length <= 1)
                {
                    metroTextBox1.Focus();
                }
            }
            else
            {
                if (metroTextBox2.Text.Length >= 3)
                {
                    metroTextBox3.Focus();
                }
            }
        }

        private void metroTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_isDelete)
            {
                if (metroTextBox3.Text.Length <= 1)
                {
                    metroTextBox2.Focus();
                }
            }
            else
            {
                if (metroTextBox3.Text.Length >= 3)
                {
                    metroTextBox4.Focus();
                }
            }
        }

        private void metroTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_isDelete)
            {
                if (metroTextBox4.Text.Length <= 1)
                {
                    metroTextBox3.Focus();
                }
            }
            else
            {
                if (metroTextBox4.Text.Length >= 3)
                {
                    metroTextBox5.Focus();
                }
            }
        }

        /// <summary>
        /// Box 5 is the last box, so it only moves back to box 4, on Backspace with at most one
        /// character left.
        /// </summary>
        private void metroTextBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_isDelete)
            {
                if (metroTextBox5.Text.Length <= 1)
                {
                    metroTextBox4.Focus();
                }
            }
        }
        /// <summary>
        /// The hover handlers swap button images; this cancel pair is wired to btnCancel, and the
        /// Pay pair below is wired to btnOk.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版取消按钮点击;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版取消按钮默认;
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版确定按钮点击;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版确定按钮默认;
        }

        /// <summary>
        /// Shared by all five boxes; it validates only the sender's text, then decides readiness
        /// from all five flags and the joined length.
        /// </summary>
        private void metroTextBox1_TextChanged(object sender, EventArgs e)
        {
            var ui = sender as RadiusTextBoxEx;
            string sKey = metroTextBox1.Text + metroTextBox2.Text + metroTextBox3.Text + metroTextBox4.Text + metroTextBox5.Text;
            String sName = ui.Name;
            if (ui != null)
            {
                // An emptied box returns before any flag or _isCanGoon change, leaving the earlier
                // state and message in place.
                if(string.IsNullOrEmpty(ui.Text.Trim()))
                {
                    return;
                }
                if (!IsHandset(ui.Text))
                {
                    SetCheckTag(sName, false);
                    metroLabel6.Text = "激活码输入格式有误，请检查是否录入正确";
                    pictureBox1.Visible = true;
                    pictureBox1.BackgroundImage = Properties.Resources.续费失败;
                    _isCanGoon = false;
                    return;
                }
                // More than four characters fails the box, matching the 5 × 4 = 20 character
                // total.
                if (ui.Text.Length > 4)
                {
                    SetCheckTag(sName, false);
                    metroLabel6.Text = "激活码输入字数超限，请检查是否录入正确";
                    pictureBox1.Visible = true;
                    pictureBox1.BackgroundImage = Properties.Resources.续费失败;
                    _isCanGoon = false;
                    return;
                }

                SetCheckTag(sName, true);

                // Both the flags and the length are needed: every flag can be true while a box
                // holds fewer than four characters, e.g. 4+4+4+4+3 = 19, which is not marked
                // ready.
                if (bTag1 && bTag2 && bTag3 && bTag4 && bTag5 && sKey.Length == 20)
                {
                    metroLabel6.Text = "";
                    pictureBox1.Visible = true;
                    pictureBox1.BackgroundImage = Properties.Resources.续费成功;
                    _isCanGoon = true;
                }
                else
                {
                    pictureBox1.Visible = false;
                    metroLabel6.Text = "";
                }
            }
        }

        /// <summary>
        /// 是否只包含字母和数字
        /// </summary>
        /// <param name="str_handset"></param>
        /// <returns></returns>
        public bool IsHandset(string str_handset)
        {
            // Accepts ASCII letters and digits only, at least one character; an empty string
            // returns false.
            if (System.Text.RegularExpressions.Regex.IsMatch(str_handset, @"^[A-Za-z0-9]+$"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置Tag变量
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="bTag"></param>
        private void SetCheckTag(String sName, bool bTag)
        {
            // Picks a flag by the first of the digits 1 to 5 that the name contains, tested in
            // that order; the names metroTextBox1 to metroTextBox5 each hold exactly one such
            // digit, and a name with none of them changes no flag.
            if (sName.Contains("1"))
            {
                bTag1 = bTag;
            }
            else if (sName.Contains("2"))
            {
                bTag2 = bTag;
            }
            else if (sName.Contains("3"))
            {
                bTag3 = bTag;
            }
            else if (sName.Contains("4"))
            {
                bTag4 = bTag;
            }
            else if (sName.Contains("5"))
            {
                bTag5 = bTag;
            }
        }

        /// <summary>
        /// Shared by all five boxes; every key resets _isDelete and only Backspace sets it, so the
        /// flag reflects the latest key alone.
        /// </summary>
        private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            _isDelete = false;
            if (e.KeyCode == Keys.Back)
            {
                _isDelete = true;
            }
        }
    }
}
