/*
 * Shows a member's times cards in a grid and lets the cashier pick how many uses of each to
 * consume, then submits the consumption to the server. SetInit fills the grid from the Data array
 * on a worker thread, marshalling each grid change back to the UI. The grid click handler keeps
 * _timesCardInformation in step with the quantity column, holding one DataRecord per use.
 * btnOK_Click sends the per-card counts, checks the member's trading password first, and on
 * success records the sale locally. Toggling the filter switch saves the option, clears every
 * pending selection and reloads the grid.
 */
using Newtonsoft.Json.Linq;
using belbebex.core.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public sealed partial class FrmNewMemberConsumerCard : BaseCornerForm
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmNewMemberConsumerCard));

        /// <summary>
        /// Member whose cards are consumed; btnOK_Click passes it to the member lookup, the
        /// consumption request and the local sale record.
        /// </summary>
        public long VipId;
        /// <summary>
        /// Card rows to show. The caller must set this before the form loads, because SetInit runs
        /// from the Load event and does nothing when it is null or empty. The '+' handler also
        /// searches it by "id" to find a goods name.
        /// </summary>
        public JArray Data;
        /// <summary>
        /// Pending consumption, keyed by card id (hidden column 11). Each list entry stands for one
        /// use, so the list length matches the number in quantity column 4. A card is removed once
        /// its quantity drops to zero. btnOK_Click sends each list's Count, and an empty dictionary
        /// blocks submission.
        /// </summary>
        private readonly Dictionary<string, List<DataRecord>> _timesCardInformation = new Dictionary<string, List<DataRecord>>();

        /// <summary>
        /// Starts as the current theme's dialog colours. OnLoad replaces it with the form-specific
        /// theme before SetTheme and the hover handlers read it.
        /// </summary>
        private ComplexDialogTheme1 _themeInfo;
        private PosConfigBC _posConfigBc;

        public FrmNewMemberConsumerCard()
        {
            InitializeComponent();
            _posConfigBc = new PosConfigBC();
            // This static switch makes any grid access from a non-UI thread throw, so every row
            // change SetInit makes on its worker thread must go through InvokeAndClose.
            CheckForIllegalCrossThreadCalls = true;
            //将Column2、3设为自动换行  
            dataGridView1.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Columns 1 and 2 hold the card name and the "goods X remaining" text, which can be
            // long enough to need wrapping.
            dataGridView1.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            //限制DataGridView用户调整行高
            dataGridView1.AllowUserToResizeRows = false;
            // The title label reports drag positions, and moving the form to them makes the
            // borderless form draggable by its header.
            moveFormLabel1.MoveLoactionEvent += point => { Location = point; };
            BackColor = Color.FromArgb(35, 41, 57);
            _themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
            // Logs the handle only if it already exists, because reading Handle before that would
            // force the window to be created inside the constructor.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
            // 初始化时次卡是否过期筛选 按钮状态
            btnCiKa.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpiredTimesCardFilter;
            //绑定事件
            BindEvent();
        }

        /// <summary>
        /// Rebuilds the grid from Data on a background thread. For each card it works out the
        /// validity text, then on the UI thread adds a row unless nothing remains or the card is
        /// expired and the filter is on. Hidden column 0 holds "1" for expired and "0" otherwise,
        /// so the final ascending sort lists valid cards first. Quantity column 4 starts at "0".
        /// Columns 7 to 11 carry the total times, type id, goods id, price and card id that
        /// CreateTimesCardInfo reads back later.
        /// </summary>
        void SetInit()
        {
            if (Data != null && Data.Count > 0)
            {
                var t = new Thread(delegate ()
                {
                    _log.DebugFormat("Thread start: '{0}'", "SetInit");
                    // Rows are cleared before the loop so that a reload after the filter toggle
                    // does not add duplicate rows.
                    dataGridView1.InvokeAndClose(new MethodInvoker(delegate
                    {
                        dataGridView1.Rows.Clear();
                    }));
                    foreach (var item in Data)
                    {
                        // Receives either the unlimited text, the expired text or a "start-end"
                        // range in yyyy.MM.dd form. Column 6 shows it, and the click handler
                        // compares against the expired text.
                        var time = "";
                        try
                        {
                            DateTime now = DateTime.Now;
                            // Interval type "1" means the card has no end date.
                            if (item["tmIntervalType"].ToString().Trim().Equals("1"))
                            {
                                time = "无限期";
                            }
                            else if (item["tmIntervalType"].ToString().Trim().Equals("2"))
                            {
                                //相对时间
                                int day = Convert.ToInt32(item["tmInterval"].ToString());
                                // Type "2" is relative: the card ends tmInterval days after
                                // createAt. For example, with tmInterval 30 the card reads as
                                // expired once now is more than 30 days after createAt. Otherwise
                                // the range runs from createAt to createAt plus 30 days.
                                string begin = item["createAt"].ToString();
                                DateTime createTime = Convert.ToDateTime(begin);
                                string end = createTime.AddDays(1.0 * day).ToString("yyyy.MM.dd");
                                if (now > Convert.ToDateTime(begin).AddDays(day))
                                {
                                    time = "已过期";
                                }
                                else
                                {
                                    time = Convert.ToDateTime(begin).ToString("yyyy.MM.dd") + "-" + end;
                                }
                            }
                            else
                            {
                                // Any other type uses the absolute startTime and endTime. A
                                // missing endTime becomes an empty string, so Convert.ToDateTime
                                // throws and the catch below shows the card as unlimited.
                                string begin = item["startTime"] == null ? "" : item["startTime"].ToString();
                                string end = item["endTime"] == null ? "" : item["endTime"].ToString();
                                if (now > Convert.ToDateTime(end))
                                {
                                    time = "已过期";
                                }
                                else
                                {
                                    time = Convert.ToDateTime(begin).ToString("yyyy.MM.dd") + "-" +
                                           Convert.ToDateTime(end).ToString("yyyy.MM.dd");
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            // Any failure to read or parse the dates falls back to the unlimited
                            // text, so the card stays listed and usable.
                            _log.Error("SetInit 获取有效期失败", err);
                            time = "无限期";
                        }

                        // The closure captures this loop's item and time, and each card is queued
                        // to the UI thread separately.
                        dataGridView1.InvokeAndClose(new MethodInvoker(delegate
                        {
                            int remainnum = 0;
                            try
                            {
                                // A missing or non-numeric tmRemainTimes counts as 0, and the card
                                // is then left out of the grid.
                                remainnum = Convert.ToInt32(item["tmRemainTimes"].ToString());
                            }
                            catch
                            {
                                remainnum = 0;
                            }

                            if (remainnum != 0)
                            {
                                // 次卡是否筛选过期判断
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpiredTimesCardFilter && time == "已过期")
                                {
                                    // Returning here only skips this card's row; the outer loop
                                    // goes on with the next item.
                                    return;
                                }
                                // Cell 2 reads "goods name X remaining". The click handler later
                                // takes the remaining count back from the text after the last 'X',
                                // so this format must stay unchanged.
                                dataGridView1.Rows.Add(time == "已过期" ? "1" : "0",
                                    item["typeName"].ToString(),
                                    item["tmGoodsName"] + "" + " X " +
                                    (item["tmRemainTimes"].ToString() == ""
                                        ? "0"
                                        : item["tmRemainTimes"].ToString()), "", "0", "", time,
                                    item["tmTotalTimes"].ToString(), item["typeId"].ToString(),
                                    item["tmGoodsId"].ToString(), item["tmPrice"].ToString(), item["id"].ToString());
                            }
                        }));
                    }

                    dataGridView1.InvokeAndClose(new MethodInvoker(delegate
                    {
                        // Column 0 holds "0" or "1", so sorting it as text puts valid cards above
                        // expired ones.
                        dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);
                    }));
                    _log.DebugFormat("Thread end: '{0}'", "SetInit");
                })
                { IsBackground = true };
                t.Start();
            }
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad, which raises the Load event. The theme is therefore
            // applied before FrmNewMemberConsumerCard_Load starts filling the grid.
            _themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            SetTheme();
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }

        private void FrmNewMemberConsumerCard_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            // Grid loading starts only once the window exists, because the worker thread marshals
            // its updates onto the grid.
            SetInit();
        }

        #region "Button Click Events"


        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty selection is rejected with a dialog before any server call.
            if (_timesCardInformation == null || _timesCardInformation.Count == 0)
            {
                using (FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true))
                {
                    frmDialog.SetInit("提交失败，请检查扣减数量");
                    frmDialog.ShowDialog(this);
                }
                return;
            }

            List<dynamic> List = new List<dynamic>();
            // The request body has one entry per card, with the number of uses as a string. A card
            // with three DataRecords, for example, is sent with Count "3".
            List.AddRange(_timesCardInformation.Select(kvPair => new
            {
                TimesCardId = kvPair.Key,
                Count = kvPair.Value?.Count().ToString() ?? "0"
            }));

            if (string.IsNullOrEmpty(VipId.ToString()))
            {
                return;
            }
            // Both buttons stay disabled for the whole submission so the dialog cannot be
            // confirmed or cancelled again while DoEvents keeps the UI responsive. The finally
            // block always turns them back on.
            btnOK.Enabled = false;
            btnCancel.Enabled = false;

            // 验证是否需要输入支付密码
            try
            {
                // The member is fetched again to read the trading password. A non-empty password
                // must be entered correctly before anything is consumed. A lookup whose result is
                // not SUCCESS stops the submission.
                var jobj = JsonUtil.JsonToJObject(PosApi.QryVipById(VipId.ToString()));
                if (jobj?["result"]?.ToString() == "SUCCESS")
                {
                    var vipPinCod = jobj["data"]?["passwordForTrading"]?.ToString();
                    if (!string.IsNullOrWhiteSpace(vipPinCod))
                    {
                        using (var pwdFrm = new FrmNewMemberSetPwd(true, vipPinCod))
                        {
                            // Returning here still runs the finally block below, so the buttons
                            // come back on.
                            if (pwdFrm.ShowDialog(this) != DialogResult.OK)
                            {
                                // 支付密码填写错误，不再执行次核销业务操作
                                return;
                            }
                        }
                    }
                }
                else
                {
                    using (var frmDialog = new FrmNewConfirmDialog(true, true))
                    {
                        frmDialog.SetInit("会员信息查询失败，请再次尝试");
                        frmDialog.ShowDialog(this);
                    }
                    return;
                }

                UpdateOrRefundCheckTimesCardDelegate checkTimesCard = this.UpdateOrRefundCheckTimesCard;
                // The consumption call runs on a delegate thread with business code "2" and an
                // empty remark. The UI thread polls every 50 ms and pumps messages with DoEvents,
                // so the form keeps repainting until the call completes.
                var handle = checkTimesCard.BeginInvoke(JsonUtil.ObjectToJson(List), "2", "", out var result, null, null);
                try
                {
                    while (!handle.IsCompleted)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }

                    // EndInvoke collects the JSON reply and rethrows anything the call raised. The
                    // catch below turns that into an empty result, which is then handled as a
                    // failure.
                    checkTimesCard.EndInvoke(out result, handle);
                }
                catch (Exception err)
                {
                    _log.Error("次卡核销异步请求异常", err);
                    result = string.Empty;
                }
                finally
                {
                    handle.AsyncWaitHandle?.Close();
                }

                var jsonmsg = JsonUtil.JsonToJObject(result);
                _log.Debug("次卡核销:" + result);
                // Success needs isSuccess to parse as a boolean true. A missing or malformed reply
                // leaves success false, which leads to the failure branch.
                if (bool.TryParse(jsonmsg?["isSuccess"]?.ToString(), out var success) && success)
                {
                    // 询问是否打印客户账单
                    var printBill = PosPrintController.AskPrintBill(FindForm());

                    // The local sale record is saved with the same per-card DataRecords that were
                    // submitted, along with the member and the print choice.
                    if (PosTimeCardCalculate.SaveTimeCardSaleInfo(this._timesCardInformation, VipId, printBill))
                    {
                        // A new sale code is taken right away unless the table option is on. With
                        // that option on, a code is taken only when no retail item has status 1
                        // and scan ordering is off.
                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            PosCalculate.GetSaleCode();
                        }
                        else
                        {
                            var rList = CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.Status == 1);
                            if (rList == null || rList.Count == 0)
                            {
                                if (!ReadAllOpt.isScanOrder)
                                {
                                    PosCalculate.GetSaleCode();
                                }
                            }
                        }
                        // 成功后关闭本窗体
                        using (var frmDialog = new FrmNewConfirmDialog(true, true))
                        {
                            frmDialog.SetInit("次卡消费成功！");
                            if (frmDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                // The form closes only when the success dialog returns OK.
                                Close();
                            }
                        }
                    }
                }
                else if (!success)
                {
                    // Because the server's text may come under "Message" or "message", both keys
                    // are tried. It is appended to a fixed prefix, so a dialog is shown even when
                    // the server gives no text.
                    string message = (string)(jsonmsg?["Message"]);

                    if (string.IsNullOrEmpty(message))
                    {
                        message = (string)(jsonmsg?["message"]);
                    }
                    message = "核销失败,请再次尝试" + message;

                    if (!string.IsNullOrEmpty(message))
                    {
                        using (FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true))
                        {
                            frmDialog.SetInit(message);
                            frmDialog.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception from the lookup, the password dialog, the reply parsing or the
                // local save ends up here and is shown to the cashier with its message.
                _log.Error("次卡核销异常", err);
                using (var frmDialog = new FrmNewConfirmDialog(true, true))
                {
                    frmDialog.SetInit($"次卡核销异常：{err.Message}");
                    frmDialog.ShowDialog(this);
                }
            }
            finally
            {
                btnCancel.Enabled = true;
                btnOK.Enabled = true;
            }
        }
        /// <summary>
        /// Signature that lets the server call run through BeginInvoke/EndInvoke and return its
        /// JSON through an out parameter.
        /// </summary>
        private delegate void UpdateOrRefundCheckTimesCardDelegate(string data, string business, string remark, out string jsonMsg);
        /// <summary>
        /// Sends the consumption or refund request and returns the raw JSON reply. btnOK_Click runs
        /// it off the UI thread.
        /// </summary>
        public void UpdateOrRefundCheckTimesCard(string data, string business, string remark, out string josnMsg)
        {
            josnMsg = PosApi.UpdateOrRefundCheckTimesCard(data, business, remark);
        }

        #endregion

        /// <summary>
        /// 判断那个单元格是否进入编辑状态
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only edits in column 4, the quantity column, get the digits-only key filter.
            var r = sender as DataGridView;
            if (r.CurrentCellAddress.X == 4)
            {
                (e.Control as TextBox).KeyPress += new KeyPressEventHandler(this.alllabel_KeyPress);
            }
        }

        /// <summary>
        /// 只允许编辑字段输入数值
        /// </summary>
        private void alllabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in column 7 is let through unfiltered. Elsewhere only digits and backspace
            // (key code 8) are accepted, and any other key is marked handled so it never reaches
            // the cell.
            DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = sender as DataGridViewTextBoxEditingControl;
            if (dataGridViewTextBoxEditingControl != null)
            {
                if (dataGridViewTextBoxEditingControl.EditingControlDataGridView.CurrentCellAddress.X == 7)
                {
                    return;
                }
            }
            if (e.KeyChar != 8)
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 当编辑单元格值改变时发生（不验证）
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int c = e.ColumnIndex;//列
            int x = e.RowIndex;//行
            // An emptied cell in column 5 is put back to "0" so that later reads of it do not meet
            // null or an empty string.
            if (c == 5)
            {
                if (dataGridView1.Rows[x].Cells[5].Value == null || dataGridView1.Rows[x].Cells[5].Value.ToString() == "")
                {
                    dataGridView1.Rows[x].Cells[5].Value = "0";
                }
            }
        }

        /// <summary>
        /// 当单元格内容被单击时发生
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (index -1) are ignored, and so are clicks on rows whose
            // column 6 shows the expired text.
            int rows = e.RowIndex;//获取点击
            if (rows >= 0)
            {
                if (dataGridView1.Rows[rows].Cells[6].Value.ToString().Trim().Equals("已过期"))
                {
                    return;
                }
                string cardId = dataGridView1.Rows[rows].Cells[11].Value.ToString().Trim();
                string productId = dataGridView1.Rows[rows].Cells[9].Value?.ToString();
                // The remaining count is the text after the last 'X' in cell 2. "Tea X 5", for
                // example, splits into "Tea " and " 5", giving 5. A text with no 'X', or a tail
                // that is not a number, gives 0.
                string[] name = dataGridView1.Rows[rows].Cells[2].Value?.ToString().Split('X');
                int n1 = name.Length;
                if (name.Length <= 1 || !int.TryParse(name[n1 - 1]?.Trim(), out int number))
                {
                    number = 0;
                }

                // The current quantity comes from column 4, which holds "0", an int, or text set
                // by the '-' branch; anything unparsable counts as 0.
                if (!int.TryParse(dataGridView1.Rows[rows].Cells[4].Value?.ToString().Trim(), out int currPurchase))
                {
                    currPurchase = 0;
                }

                // 点击 '+'
                if (e.ColumnIndex == 5)
                {
                    // '+' stops once the quantity has reached the remaining uses; with 5 remaining
                    // and 5 chosen, nothing changes.
                    if (number <= currPurchase)
                    {
                        return;
                    }

                    // Stock is checked for the quantity this click would reach (current + 1), not
                    // just for one unit.
                    if (!StackGoods(productId, currPurchase + 1))
                    {
                        return;
                    }

                    var retailProdInfo = PosCalculate.GetRetailProdInfo(productId, FindForm());//商品
                    if (retailProdInfo == null)
                    {
                        return;
                    }
                    // When the product has no name, the card's tmGoodsName from Data is used, and
                    // when that is empty too, a fixed fallback name.
                    if (string.IsNullOrEmpty(retailProdInfo.GoodsName))
                    {
                        foreach (var item in Data)
                        {

                            if (item["id"].ToString() == cardId)
                            {
                                retailProdInfo.GoodsName = item["tmGoodsName"].ToString();
                                break;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(retailProdInfo.GoodsName))
                    {
                        retailProdInfo.GoodsName = "次卡商品";
                    }
                    // The grid cell and the dictionary are updated together so that the shown
                    // quantity always equals the number of records for this card.
                    dataGridView1.Rows[rows].Cells[4].Value = currPurchase + 1;
                    if (!_timesCardInformation.ContainsKey(cardId))
                    {
                        _timesCardInformation.Add(cardId, new List<DataRecord>());
                    }
                    // Each '+' adds one record that consumes one use and carries the remaining
                    // count shown at the time of the click.
                    this._timesCardInformation[cardId].Add(new DataRecord()
                    {
                        RetailProdInfo = retailProdInfo,
                        TimesCardInfo = CreateTimesCardInfo(dataGridView1.Rows[rows], retailProdInfo.GoodsName,
                                number, 1)
                    });
                }
                else if (e.ColumnIndex == 4)
                {
                    int newPurchase = 0;
                    // 点击数量区域
                    bool isPackage = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(p => p.id.ToString() == productId) != null;
                    if (isPackage)
                    {
                        using (FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true))
                        {
                            frmDialog.SetInit("当前次卡商品类型为套餐，只能通过[+][-]按钮修改数量");
                            frmDialog.ShowDialog(this);
                        }
                        return;
                    }
                    // The quantity dialog opens with the remaining count and returns the chosen
                    // number in its Tag. A missing, non-numeric or negative value becomes 0.
                    using (FrmModifyCommodityInformation frmModify = new FrmModifyCommodityInformation(null, null, number))
                    {
                        frmModify.SetInit(4);
                        if (frmModify.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        if (!int.TryParse(frmModify.Tag?.ToString(), out newPurchase) || newPurchase < 0)
                        {
                            newPurchase = 0;
                        }
                    }

                    // The difference from the current quantity decides whether records are added
                    // or trimmed. Going from 2 to 5 adds three records; going from 5 to 2 removes
                    // three.
                    var changeNum = newPurchase - currPurchase;

                    if (changeNum > 0)
                    {
                        // From zero there is no earlier record to copy, so the product is looked
                        // up. If the lookup fails, nothing changes.
                        if (currPurchase == 0)
                        {
                            var retailProdInfo = PosCalculate.GetRetailProdInfo(productId, FindForm());//商品
                            if (retailProdInfo == null)
                            {
                                return;
                            }

                            if (!_timesCardInformation.ContainsKey(cardId))
                            {
                                _timesCardInformation.Add(cardId, new List<DataRecord>());
                            }

                            for (int i = 0; i < changeNum; i++)
                            {
                                _timesCardInformation[cardId].Add(new DataRecord()
                                {
                                    RetailProdInfo = retailProdInfo,
                                    TimesCardInfo = CreateTimesCardInfo(dataGridView1.Rows[rows], retailProdInfo.GoodsName,
                                            number, 1)
                                });
                            }
                        }
                        else
                        {
                            // Otherwise the last existing record's product is deep-copied. The one
                            // copy is shared by all records added in this step.
                            var oldObj = _timesCardInformation[cardId].LastOrDefault();
                            if (oldObj == null)
                            {
                                return;
                            }

                            var retailProdInfo = JsonUtil.DeepCopy<RetailProdInfo>(oldObj.RetailProdInfo);
                            for (int i = 0; i < changeNum; i++)
                            {
                                _timesCardInformation[cardId].Add(new DataRecord()
                                {
                                    RetailProdInfo = retailProdInfo,
                                    TimesCardInfo = CreateTimesCardInfo(dataGridView1.Rows[rows], retailProdInfo.GoodsName,
                                            number, 1)
                                });
                            }
                        }
                    }
                    else if (changeNum < 0)
                    {
                        // Trims the list from the tail down to the new length. Going from 5 to 2,
                        // for example, removes 3 records starting at index 2 and leaves the first
                        // two.
                        _timesCardInformation[cardId].RemoveRange(newPurchase, Math.Abs(changeNum));
                        if (newPurchase == 0)
                        {
                            // A card with no uses left is removed entirely, so btnOK_Click never
                            // sends a zero count.
                            _timesCardInformation.Remove(cardId);
                        }
                    }
                    currPurchase = newPurchase;
                    dataGridView1.Rows[rows].Cells[4].Value = currPurchase;
                }
                else if (e.ColumnIndex == 3)
                {
                    if (_timesCardInformation.ContainsKey(cardId))
                    {
                        // '-' at a quantity of 1 or less clears the card's entry; above that it
                        // removes the most recent record and lowers the shown count by one.
                        if (currPurchase <= 1)
                        {
                            dataGridView1.Rows[rows].Cells[4].Value = "0";
                            _timesCardInformation.Remove(cardId);
                        }
                        else
                        {
                            dataGridView1.Rows[rows].Cells[4].Value = currPurchase - 1;
                            _timesCardInformation[cardId]?.RemoveAt(_timesCardInformation[cardId].Count() - 1);
                        }
                    }
                    else
                    {
                        // With no pending entry for the card, the cell is simply reset to "0".
                        dataGridView1.Rows[rows].Cells[4].Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// 判断库存
        /// </summary>
        private bool StackGoods(string goodsid, int currPurchase)
        {
            // Checks whether the quantity can be covered by stock. Available stock is quantity
            // minus lockquantity, so 10 on hand with 3 locked allows up to 7. A goods id with no
            // stock entry, or no stock list at all, is always allowed.
            bool IsOk = false;
            var r1 = CurrUserLogin.CurrReadAllOpt.PosStackList?.FirstOrDefault
                      (v => v.goodsid.ToString() == goodsid);
            if (r1 != null)
            {
                decimal num = r1.quantity - r1.lockquantity;
                if (currPurchase <= num)
                {
                    IsOk = true;
                }
            }
            else
            {
                IsOk = true;
            }
            return IsOk;
        }


        /// <summary>
        /// 取消按钮鼠标移入
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgCancel_Move;
        }

        /// <summary>
        /// 取消按钮鼠标离开
        /// </summary>
        private void Btn_MouseLeave(object sender, EventArgs e)
        {

            (sender as ImageButton).BackgroundImage = _themeInfo.ImgCancel;
        }


        /// <summary>
        /// 确定按钮鼠标移入
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk_Move;
        }


        /// <summary>
        /// 确定按钮鼠标离开
        /// </summary>
        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk;
        }


        /// <summary>
        /// 创建次卡对象
        /// </summary>
        TimesCardInfo CreateTimesCardInfo(DataGridViewRow rows, string goodsName, int remainNum, int ConsumptionTimes)
        {
            // Builds one use from the row's hidden columns: card id (11), goods id (9), price
            // (10), type id (8), card name (1) and total times (7). Price and total times fall
            // back to 0 when they do not parse. The remaining count and the number of uses come
            // from the caller.
            TimesCardInfo t = new TimesCardInfo();
            t.id = rows.Cells[11].Value.ToString();
            t.currPurchaseTime = ConsumptionTimes;
            t.tmGoodsId = rows.Cells[9].Value.ToString();
            t.tmGoodsName = goodsName;
            t.tmRemainTimes = remainNum;
            try
            {
                t.tmPrice = Convert.ToDecimal(rows.Cells[10].Value.ToString());
            }
            catch
            {
                t.tmPrice = decimal.Zero;
            }
            t.typeId = rows.Cells[8].Value.ToString();
            t.typeName = rows.Cells[1].Value.ToString();
            try
            {
                t.tmTotalTimes = Convert.ToInt32(rows.Cells[7].Value.ToString());
            }
            catch
            {
                t.tmTotalTimes = 0;
            }

            return t;
        }

        /// <summary>
        /// 设置主题
        /// </summary>
        private void SetTheme()
        {
            // 如果不是默认主题
            if (!_themeInfo.IsDefaultTheme)
            {
                // Applies only when the theme is not the default one. The default look is the one
                // already set in the designer and constructor.
                BackgroundImage = _themeInfo.BackImg;
                BackColor = _themeInfo.BackColor;
                btnOK.BackgroundImage = _themeInfo.ImgOk;
                btnCancel.BackgroundImage = _themeInfo.ImgCancel;

                //表格主题
                dataGridView1.BackgroundColor = _themeInfo.ContentBackColor;
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                // The grid colours are derived from the theme colour, and the GridTheme is stored
                // back on _themeInfo.
                _themeInfo.GridTheme = new GridTheme(_themeInfo.ThemeColor);
                cellStyle.BackColor = _themeInfo.GridTheme.BackColorRow;
                cellStyle.ForeColor = _themeInfo.GridTheme.ForeColorRow;
                cellStyle.SelectionBackColor = _themeInfo.GridTheme.BackColorSelectedRow;
                cellStyle.SelectionForeColor = _themeInfo.GridTheme.ForeColorSelectedRow;
                dataGridView1.RowsDefaultCellStyle = cellStyle;

                DataGridViewCellStyle cellTitleStyle = new DataGridViewCellStyle();
                cellTitleStyle.BackColor = _themeInfo.GridTheme.BackColorOddRow;
                cellTitleStyle.ForeColor = _themeInfo.GridTheme.ForeColorTitle;
                cellTitleStyle.SelectionBackColor = _themeInfo.GridTheme.BackColorSelectedRow;
                cellTitleStyle.SelectionForeColor = _themeInfo.GridTheme.ForeColorSelectedRow;
                cellTitleStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.ColumnHeadersDefaultCellStyle = cellTitleStyle;
                // The quantity header label sits over the grid's header row, so it takes the
                // header colours to blend in.
                metroLabel2.BackColor = cellTitleStyle.BackColor;
                metroLabel2.ForeColor = cellTitleStyle.ForeColor;


                DataGridViewCellStyle cellAlternatingRowsStyle = new DataGridViewCellStyle();
                cellAlternatingRowsStyle.BackColor = _themeInfo.GridTheme.BackColorOddRow;
                cellAlternatingRowsStyle.ForeColor = _themeInfo.GridTheme.ForeColorRow;
                cellAlternatingRowsStyle.SelectionBackColor = _themeInfo.GridTheme.BackColorSelectedRow;
                cellAlternatingRowsStyle.SelectionForeColor = _themeInfo.GridTheme.ForeColorSelectedRow;
                dataGridView1.AlternatingRowsDefaultCellStyle = cellAlternatingRowsStyle;

                btnCiKa.TrueColor = Color.FromArgb(36, 116, 255);
                btnCiKa.FalseColor = Color.FromArgb(188, 193, 199);
            }
        }

        // 次卡是否筛选过期
        private void btnCiKa_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the filter as "1" or "0" in both memory and the stored options, so the
            // constructor restores it next time. Pending selections are cleared because the reload
            // rebuilds every row, including each quantity cell.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpiredTimesCardFilter = btnCiKa.Checked;
            _posConfigBc.SaveOpt("ExpiredTimesCardFilter", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpiredTimesCardFilter ? "1" : "0");
            _timesCardInformation.Clear();
            SetInit();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            // This is subscribed only after the constructor has set the switch's initial state, so
            // setting that state does not save the option or reload the grid.
            btnCiKa.CheckedChanged += btnCiKa_CheckedChanged;
        }

        /// <summary>
        /// One use of a times card: the product being consumed together with the card details sent
        /// to the local sale record.
        /// </summary>
        public class DataRecord
        {
            public TimesCardInfo TimesCardInfo { get; set; }

            public RetailProdInfo RetailProdInfo { get; set; }
        }

    }
}
