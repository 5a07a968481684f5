/*
 * Shows a modal dialog for one goods id with two quantity fields, and sends the second field to
 * the cloud API as that goods' online stock. OnLoad applies the theme before base.OnLoad raises
 * Load, so LoadCloudData runs after theming; it prefills txt2 when the stored deduct way is 1.
 * Enter calls Finished, which copies txt into Tag for the caller and posts a GoodsStockSetup
 * unless the cloud connection flag is off; the form then closes with OK. Escape or the keypad's
 * cancel button closes with Cancel, and both fields share one key filter.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Properties;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// 沽清页面，本地数量和线上数量（调用线上API进行对应的设置）
    /// </summary>
    public partial class FrmNewNumPutIn_TwoInputLine : pos.ui.Forms.BaseCornerForm
    {
        private readonly static ILog _log = LogManager.GetLogger(typeof(FrmNewNumPutIn_TwoInputLine));
        private SampleInputDialogTheme _themeInfo;
        /// <summary>
        /// Set once by the constructor; both API calls send it as a string, and LoadCloudData
        /// matches response items against it.
        /// </summary>
        int _goodsId = -1;
        public FrmNewNumPutIn_TwoInputLine(int goodsId)
        {
            InitializeComponent();
            // Removing the handler before adding it keeps a single subscription, so one cancel
            // click runs the handler once.
            this.keyBoardWidget1.CancelButtonClicked -= keyCodeSaleNewView1_btnCancelClick;
            this.keyBoardWidget1.CancelButtonClicked += keyCodeSaleNewView1_btnCancelClick;

            CheckForIllegalCrossThreadCalls = true;
            this._goodsId = goodsId;
            BackColor = Color.FromArgb(35, 41, 57);
            // Dragging the title label reports a new point, and the form moves there.
            moveFormLabel1.MoveLoactionEvent += (x) => { this.Location = x; };
            // This value is replaced in OnLoad by the per-form lookup, before SetTheme reads it.
            _themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Theme and resize come before base.OnLoad, because base.OnLoad raises Load, which
            // starts the cloud fetch.
            _themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }

        #region 私有方法
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // ORs an extra extended-style bit into the window parameters the base form builds.
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        private void FrmNewNumPutIn_TwoInputLine_Load(object sender, EventArgs e)
        {
            LoadCloudData();
        }

        private void keyCodeSaleNewView1_btnCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void FrmNewNumPutIn_TwoInputLine_Activated(object sender, EventArgs e)
        {
            // Every activation puts focus back on the first field, including after a child dialog
            // closes.
            txt.Focus();
        }

        private void FrmNumPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // Finished runs before the close, so Tag holds txt's text; the result is OK even
                // when Finished returned early or the request failed.
                Finished();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 设置皮肤
        /// </summary>
        private void SetTheme()
        {
            // With the default theme, the designer colors and the constructor's BackColor stay in
            // place.
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                BackgroundImage = _themeInfo.BackImg;
                BackColor = _themeInfo.AroundColor;
                txt.BackColor = _themeInfo.BackColorInput;
                txt.ForeColor = _themeInfo.ForeColorInput;

                txt2.BackColor = _themeInfo.BackColorInput;
                txt2.ForeColor = _themeInfo.ForeColorInput;

                moveFormLabel1.BackColor = _themeInfo.BackColor;
                lbltitile.BackColor = _themeInfo.BackColor;
                lbltitile.ForeColor = _themeInfo.TxtTitleColor;

                lblLocalGQTitle.ForeColor = _themeInfo.TxtTitleColor;
                lblQRGQ.ForeColor = _themeInfo.TxtTitleColor;
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            //清除沽清
            var btn = sender as BtnEx;
            if (btn != null)
            {
                var tag = btn.Tag;
                // Only tag "1" (btnClear1) clears txt; any other tag, such as btnClear2's "2",
                // clears txt2.
                if (tag != null && tag.ToString() == "1")
                {
                    this.txt.Text = string.Empty;
                    this.txt.Focus();
                }
                else
                {
                    this.txt2.Text = string.Empty;
                    this.txt2.Focus();
                }
            }
        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.SuspendLayout();
                this.Refresh();
                this.PerformLayout();
                this.ResumeLayout(true);
            }));
        }


        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var _txtBox = sender as RadiusTextBoxEx;
            // Characters between '/' and ':' are exactly the ASCII digits 0 to 9.
            if (_txtBox != null && e.KeyChar > '/' && e.KeyChar < ':')  //是整数
            {
                int _selectionStart = _txtBox.GetSelectionStart;
                int _selectionLength = _txtBox.GetSelectionLength;
                // Simulates the text after the key replaces the selection; for example, "12" with
                // the caret at 2, no selection and key '3' gives "123".
                string expectedText = _txtBox.Text.Remove(_selectionStart, _selectionLength).Insert(_selectionStart, e.KeyChar.ToString());

                //去掉前缀0
                Match m = Regex.Match(expectedText, @"^(0(?=\d))+"); //从开始匹配0，后面紧跟数字
                if (m.Success)
                {
                    _txtBox.Text = _txtBox.Text.Remove(0, m.Length);
                }

                // Allows at most four digits, so a fifth digit, as in "1234" plus '5', is
                // swallowed.
                if (!Regex.IsMatch(expectedText, @"^[0-9]{0,4}$")) //0-9999整数
                {
                    e.Handled = true;
                }
            }
            //整数
            else if (e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        //加载线上沽清配置
        private void LoadCloudData()
        {
            // The raw JSON reply is parsed into ResponseModel; only isSuccess, data and message
            // are read.
            var json = PosApi.GoodsStockGet(this._goodsId.ToString());
            var model = JsonUtil.JsonToObject<ResponseModel>(json);

            if (model.isSuccess)
            {
                // A successful reply whose data is not an array does not return here, so it falls
                // through to the failure dialog.
                var arr = model.data as JArray;
                if (arr != null)
                {
                    var items = arr.ToObject<List<ResponseDataModel>>();
                    // If no item matches the goods id, txt2 stays empty, and Finished will then
                    // send the default values.
                    var item = items?.FirstOrDefault(x => x.GoodsId == this._goodsId);
                    //没有设置，不需要做操作
                    if (item == null) return;

                    //线上还可销售数量
                    if (item.StockDeductWay == 1)//云端库存
                        this.txt2.Text = item.Stock.ToString();
                    // Only deduct way 1 prefills txt2; a null Stock converts to an empty string.
                    return;
                }
            }

            //异常数据
            string content = $"线上点餐沽清数据获取失败，请重试或联系管理员！原因：{model.message}";
            var confirmForm = new pos.ui.Forms.FrmNewConfirmDialog(true, true);
            confirmForm.SetInit(content, false);
            confirmForm.ShowDialog(this);
            confirmForm.Dispose();
            _log.Error(model.message);
        }

        private void Finished()
        {
            // Tag is set before any network check, so the caller gets the local value even when
            // the online step is skipped or fails.
            this.Tag = this.txt.Text;
            var num = txt2.Text;

            //修改线上沽清
            var setupDta = new GoodsStockSetup() { goodsId = this._goodsId.ToString() };
            //线上减库存且设置了数据，不为空才进行操作
            if (!string.IsNullOrWhiteSpace(num))
            {
                setupDta.onlineStockDeductWay = "1";
                setupDta.onlineGoodsStock = num;
            }

            var start = DateTime.Now;
            _log.Info("沽清数据开始发送http请求：" + start);
            //添加避免无网沽清都依然设置成功
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                pos.ui.Forms.WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作线上沽清");
                return;
            }

            // The API takes an array, so the single setup object is wrapped in a one-element
            // array.
            var result = PosApi.GoodsStockSetup(JsonUtil.ObjectToJson(new object[] { setupDta }, "yyyy-MM-dd HH:mm:ss"));
            _log.Info($"沽清数据完成http请求，耗时：{DateTime.Now.Subtract(start).TotalSeconds.ToString()}秒，响应结果：{result}");
            var model = JsonUtil.JsonToObject<ResponseModel>(result);
            // On failure, the dialog and the log share model.message; Finished returns normally
            // either way.
            if (!model.isSuccess)
            {
                string content = $"线上点餐沽清设置失败，请重试或联系管理员！原因：{model.message}";
                var confirmForm = new pos.ui.Forms.FrmNewConfirmDialog(true, true);
                confirmForm.SetInit(content, false);
                confirmForm.ShowDialog(this);
                _log.Error(model.message);
            }
        }

        /// <summary>
        /// 线上沽清请求模型
        /// </summary>
        private class GoodsStockSetup
        {
            public string goodsId = "";
            /// <summary>
            /// 1设置线上沽清
            /// </summary>
            public string onlineStockDeductWay = "3";
            /// <summary>
            /// Sent unchanged whenever txt2 is blank.
            /// </summary>
            public string onlineGoodsStock = "0";
        }

        /// <summary>
        /// 响应结果
        /// </summary>
        private class ResponseModel
        {
            public string Result { get; set; }
            public string Message { get; set; }
            public string NewData { get; set; }
            public string success { get; set; }
            /// <summary>
            /// The only success flag either API call checks; the other flags are not read.
            /// </summary>
            public bool isSuccess { get; set; }
            public object clazz { get; set; }
            public string code { get; set; }
            public object data { get; set; }
            public object error { get; set; }
            public string message { get; set; }
            public string result { get; set; }
            public object url { get; set; }
            public object version { get; set; }

        }

        /// <summary>
        /// data模型
        /// </summary>
        public class ResponseDataModel
        {
            /// <summary>
            /// The JsonProperty names map the API's camelCase keys; the long GoodsId is compared
            /// with the int _goodsId.
            /// </summary>
            [JsonProperty("goodsId")]
            public long GoodsId { get; set; }

            /// <summary>
            /// 是否减少库存
            /// </summary>
            [JsonProperty("stockDeductWay")]
            public int? StockDeductWay { get; set; }

            /// <summary>
            /// 库存设置
            /// </summary>
            [JsonProperty("stock")]
            public int? Stock { get; set; }
        }
        #endregion
    }
}
