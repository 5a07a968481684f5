/*
 * Checks a coupon code typed into the text box against the server and, on success, keeps the
 * returned coupon code and deal value in dealValue and couponCodes. Pressing Enter with at least
 * 12 characters starts CheckCoupon on a background task, which makes a prepare call and then a
 * check call, and shows any error in labHoist. The token source is shared between that task and
 * FormClosing; the task checks it after each blocking call and stops early once the form is
 * closing. The Cancel button and Escape both close the form with DialogResult.Cancel.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.ui.metro.Controls;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{

    /// <summary>
    /// 美团团购券验证页
    /// </summary>
    public partial class FrmChkCoupon : BaseCornerForm
    {
        /// <summary>
        /// Set from the current theme in the constructor, then replaced per form in OnLoad; when
        /// null or the default theme, the designer background stays.
        /// </summary>
        SampleInputDialogTheme themeInfo;
        /// <summary>
        /// 日志对象
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmChkCoupon));

        CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// 金额
        /// </summary>
        public string dealValue = "";

        /// <summary>
        /// 券号
        /// </summary>
        public string couponCodes = "";

        public FrmChkCoupon()
        {
            InitializeComponent();
            // Closing cancels the token, so a check still in progress returns instead of touching
            // a closed form.
            FormClosing += FrmChkCoupon_FormClosing;
            //窗口形状在主界面非主线程中改变行为报错，可以通过设置 CheckForIllegalCrossThreadCalls
            CheckForIllegalCrossThreadCalls = true;

            // The form has no border, so dragging this label is how it gets moved.
            moveFormLabel1.MoveLoactionEvent += (x => Location = x);
            // Overrides the designer's white; SetTheme may replace it again in OnLoad for a
            // non-default theme.
            this.BackColor = Color.FromArgb(35, 41, 57);
            themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            _cts = new CancellationTokenSource();
        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }

            base.OnLoad(e);
        }
        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.BackColor;
            }
        }

        /// <summary>
        /// Enter starts verification; any other key clears the hint, but only while the box is
        /// editable, so the messages from a running check are not wiped.
        /// </summary>
        private void txtbox_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Selecting the text lets the next code typed replace the old one.
                    txtbox.Focus();
                    txtbox.SelectAll();
                    labHoist.Visible = true;
                    // An 11-character code only gets the length hint; a 12-character one starts
                    // CheckCoupon on the thread pool.
                    if (txtbox.Text.Length >= 12)
                        TaskEx.LogExceptions(Task.Factory.StartNew(CheckCoupon, _cts.Token));//验证
                    else
                        labHoist.Text = "验证码是大于等于12位";
                    
                }
                catch (Exception ex)
                {
                    // Only errors from starting the task land here; errors inside CheckCoupon go
                    // to TaskEx.LogExceptions.
                    _log.Error("惠支付异常支付记录上传请求失败", ex);
                }
            }
            else
            {
                if (!txtbox.ReadOnly)
                {
                    labHoist.Visible = false;
                    labHoist.Text = "";
                }

            }
        }

        /// <summary>
        /// Runs off the UI thread, so every control change is sent through InvokeAndClose and done
        /// only while the form has a handle and is visible.
        /// </summary>
        private void CheckCoupon()
        {
            // The lambdas below capture this variable, so it is set before each Invoke.
            string errorMsg = "";

            if (_cts.IsCancellationRequested)
            {
                _log.Error("线程被终止");
                return;
            }

            if (IsHandleCreated && Visible)
            {
                this.InvokeAndClose(new ThreadStart(() =>
                {
                    // Locking the box also stops key presses from clearing this progress text.
                    labHoist.Text = "支付中";
                    txtbox.ReadOnly = true;
                }));
            }

            string res = PosApi.MTTGPrepareCoupony(txtbox.Text);
            // The form may have closed during the blocking call.
            if (_cts.IsCancellationRequested)
            {
                _log.Error("线程被终止");
                return;
            }

            JObject jObject = belbebex.pos.utils.JsonUtil.JsonToJObject(res);
            // A JSON boolean true casts to the string "True", so it passes this check.
            if ("True".Equals((string)jObject["isSuccess"]))
            {
                JObject data = (JObject)jObject["data"];

                // Convert.ToBoolean accepts "true" in any case and returns false for null; other
                // text throws FormatException, which ends the task before the box is unlocked.
                if (Convert.ToBoolean((string)data["resultByMeiTuan"]))
                {
                    //准备验证成功调用验证接口
                    string result = PosApi.MTTGCheckCoupon(txtbox.Text, CurrUserLogin.CurrSaleTradeInfo.LsNo);
                    // Same early return as above, since the check call blocks too.
                    if (_cts.IsCancellationRequested)
                    {
                        _log.Error("线程被终止");
                        return;
                    }

                    jObject = belbebex.pos.utils.JsonUtil.JsonToJObject(result);
                    if ("True".Equals((string)jObject["isSuccess"]))
                    {
                        data = (JObject)jObject["data"];

                        if (Convert.ToBoolean((string)data["resultByMeiTuan"]))
                        {
                            // Keeps only the first code of the returned array.
                            couponCodes = data["couponCodes"][0].ToString();
                            dealValue = (string)data["dealValue"];

                            if (IsHandleCreated && Visible)
                            {
                                // On a modal form, setting DialogResult closes it.
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            // The server's own message for a rejected check is shown.
                            errorMsg = (string)data["msg"];
                            if (IsHandleCreated && Visible)
                            {
                                this.InvokeAndClose(new ThreadStart(() =>
                                {
                                    labHoist.Text = errorMsg;
                                }));
                            }

                        }
                    }
                    else
                    {

                        // When the response itself reports failure, its top-level "error" field is
                        // shown.
                        string responseError = (string)jObject["error"];
                        if (string.IsNullOrEmpty(errorMsg))
                        {
                            string responseMessage = (string)jObject["message"];
                            errorMsg = (string)jObject["error"];
                            if (IsHandleCreated && Visible)
                            {
                                this.InvokeAndClose(new ThreadStart(() =>
                                {
                                    labHoist.Text = errorMsg;
                                }));
                            }

                        }
                    }
                }
                else
                {
                    // The prepare step was rejected, so the check call is skipped and its message
                    // is shown.
                    errorMsg = (string)data["msg"];
                    if (IsHandleCreated && Visible)
                    {
                        this.InvokeAndClose(new ThreadStart(() =>
                        {
                            labHoist.Text = errorMsg;
                        }));
                    }

                }
            }
            else
            {
                // The prepare response itself failed, so its top-level "error" field is shown.
                string responseError = (string)jObject["error"];
                if (string.IsNullOrEmpty(errorMsg))
                {
                    string responseMessage = (string)jObject["message"];
                    errorMsg = (string)jObject["error"];
                    if (IsHandleCreated && Visible)
                    {
                        this.InvokeAndClose(new ThreadStart(() =>
                        {
                            labHoist.Text = errorMsg;
                        }));
                    }

                }

            }

            // On cancellation the box is left locked, since the form is closing.
            if (_cts.IsCancellationRequested)
            {
                _log.Error("线程被终止");
                return;
            }

            if (IsHandleCreated && Visible)
            {
                this.InvokeAndClose(new ThreadStart(() =>
                {
                    // Unlocking lets the user edit the code and press Enter again.
                    txtbox.ReadOnly = false;
                }));
            }
        }

        private void keyBoardWidget1_CancelButtonClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while the text box has focus.
        /// </summary>
        private void FrmChkCoupon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                keyBoardWidget1_CancelButtonClicked(this, EventArgs.Empty);
            }
        }

        private void FrmChkCoupon_FormClosing(object sender, FormClosingEventArgs e)
        {
            _cts?.Cancel();
        }
    }
}
