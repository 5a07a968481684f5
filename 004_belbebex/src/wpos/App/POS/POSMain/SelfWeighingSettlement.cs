/*
 * Runs a self-service weighing checkout screen. The constructor resets the trade data and keeps
 * the weighed item, its suggested add-on goods and its requirements, and Load wires the payment
 * and cart events and starts a 100 ms timer. Each tick reads the scale value held in the shared
 * option settings; when the reading or its stability flag changes, it refreshes the weight display
 * and either re-prices the existing cart line or, in multi-person mode, adds another portion. A
 * reading of zero or below arms the next multi-person add and, in single mode while waiting for
 * payment with no abnormal pay records, clears the cart and closes the form. Key presses build up
 * a scan code that goes to the payment panel on Enter, and payment status changes enable or
 * disable screen areas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    public partial class SelfWeighingSettlement : pos.ui.Forms.BaseCornerForm
    {
        #region 成员变量

        /// <summary>
        /// Digits and w/x letters gathered by the KeyPress handler; emptied after each Enter hands
        /// it to the payment panel.
        /// </summary>
        private string scanCode = string.Empty;
        /// <summary>
        /// Raw scale string from the last tick that did work; with LastLibralstable it lets the
        /// timer skip ticks where neither value changed.
        /// </summary>
        private string LastWeight = "0";
        /// <summary>
        /// 自动称重商品
        /// </summary>
        private readonly Components.PosTrade.TradeProdBC _tradeProdBc = Components.PosTrade.TradeProdBC.Instance;
        /// <summary>
        /// Used for voice prompts and for refreshing a cart line after it changes (UpdatePlu).
        /// </summary>
        private belbebex.wpos.App.Components.PosTrade.Controller.FrmSelfWeighingController _selfWeighingController = new Components.PosTrade.Controller.FrmSelfWeighingController();
        /// <summary>
        /// The weighed item given to the constructor; while it is null, the timer and
        /// UpdateSelfWeighingWeigh do nothing.
        /// </summary>
        private Components.PosTrade.GoodTemp _selfWeighingGoods;
        private readonly Components.PosTableView.PosTableBc _posTableBc = new Components.PosTableView.PosTableBc();
        /// <summary>
        /// 自助称重商品推荐数据
        /// </summary>
        private List<Components.PosTrade.GoodTemp> _selfWeighingOptionGoods;
        /// <summary>
        /// 自助称重商品做法
        /// </summary>
        private Dictionary<Components.PosTrade.GoodTemp, int> _selfWeighingRequires;

        /// <summary>
        /// Created in Load, then stopped, disposed and set to null in OnClosing.
        /// </summary>
        private System.Windows.Forms.Timer _weightTimer { get; set; }
        /// <summary>
        /// Holds a raw reading rejected for not exceeding tare, so that same reading is not
        /// re-prompted every tick; e.g. tare 0.05 and reading 0.03 is stored once, and a zero
        /// reading clears it back to 0.
        /// </summary>
        private decimal _abnormalWeight = 0;    //异常重量
        /// <summary>
        /// Last raw reading applied to the cart line in single mode, so a repeated stable reading
        /// does not re-price the line again.
        /// </summary>
        private decimal _beforeWeight = 0;  //重量切换
        /// <summary>
        /// Set true by the multi-ordering button; nothing in this form sets it back to false.
        /// </summary>
        private bool _isMultiplePeopleOrder { get; set; }

        #endregion

        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(SelfWeighingSettlement));

        /// <summary>
        /// Set by the caller; picks the cart line that single-mode weighing re-prices. If no line
        /// has this id, weight changes only update the display.
        /// </summary>
        public string RetailLocalId;

        public SelfWeighingSettlement(Components.PosTrade.GoodTemp selfWeighingGoods, List<Components.PosTrade.GoodTemp> selfWeighingOptionGoods, Dictionary<Components.PosTrade.GoodTemp, int> selfWeighingRequires)
        {
            // Must run first so selfProdView1 and selfPayment1 exist before TradeDataReset is
            // given them.
            InitializeComponent();
            // This static switch makes cross-thread UI access throw, which is why the handlers
            // that can be called from other threads check InvokeRequired first.
            CheckForIllegalCrossThreadCalls = true;

            if (!pos.ui.Theme.IsDesignMode(this))
            {
                ThemeColor();
            }

            // Clears the trade state before the weighed item is stored; nothing is shown until
            // Load.
            Components.PosTrade.Controller.PosCalculate.TradeDataReset(false, false, selfProdView1, selfPayment1);

            _selfWeighingGoods = selfWeighingGoods;
            _selfWeighingOptionGoods = selfWeighingOptionGoods;
            _selfWeighingRequires = selfWeighingRequires;
        }

        /// <summary>
        /// Only the white theme recolors the three panels; any other theme keeps the designer
        /// colors.
        /// </summary>
        private void ThemeColor()
        {
            if (pos.ui.Theme.IsDesignMode(this)) { return; }

            //主题样式

            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect == "WhiteTheme")
            {
                selfProdView1.BackColor = System.Drawing.Color.FromArgb(234, 238, 246); ;
                selfProdList1.BackColor = System.Drawing.Color.FromArgb(234, 238, 246); ;
                selfPayment1.BackColor = System.Drawing.Color.FromArgb(234, 238, 246); ;
            }
        }

        #region [窗体加载]

        /// <summary>
        /// Shows the weighed item, sets up the suggested list (which may remove a column),
        /// subscribes to the panel events, then starts the scale timer.
        /// </summary>
        private void SelfWeighingSettlement_Load(object sender, EventArgs e)
        {
            //正式称重
            SetSelfWeighingWeigh();

            SetSelfProdList();
            selfPayment1.RefreshBodyData += RefreshBodyData;
            selfPayment1.FrmClose += SelfPayment1_FrmClose;
            selfPayment1.DisabledAreas += DisabledAreas;

            selfProdView1.btnClearnAll.BtnClick += BtnClearnAll_Click;
            selfProdView1.btnMultiOrdering.Click += BtnMultiOrdering_BtnClick;
            selfProdView1.ChangeQuantity += ChangeQuantity;

            // A Windows Forms timer raises Tick on the UI thread, so WeightTimer_Tick can touch
            // controls directly.
            _weightTimer = new Timer { Interval = 100 };
            // Removing before adding keeps exactly one subscription if this runs again.
            _weightTimer.Tick -= WeightTimer_Tick;
            _weightTimer.Tick += WeightTimer_Tick;
            _weightTimer.Start();

            _abnormalWeight = 0;
            _beforeWeight = 0;
        }
        //多人点餐
        private void BtnMultiOrdering_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("【多人点餐】按钮点击");

                // Switching mode is refused unless the payment panel is still waiting for payment.
                if (selfPayment1.payStatus != SelfPayment.PayStatus.WaitingPayment)
                {
                    pos.ui.Forms.WindowsControl.ShowTextWindows(FindForm(), "支付中，不允许切换多人点餐模式！");
                    return;
                }
                selfProdView1.pnlMultiPrompt.Visible = true;
                // The Tag counts portions in the cart, starting at 1 for the portion already
                // weighed; each later add increments it.
                selfProdView1.lblMultiPrompt.Tag = 1;
                _isMultiplePeopleOrder = true;
                selfProdView1.cbMultiOrdering.Visible = false;
                selfProdView1.btnClearnAll.Size = new System.Drawing.Size(250, 52);
                selfProdView1.btnClearnAll.Text = "清空购物车 重新点单";
                // Centers the resized button; for a view 310 wide, X = (310 - 250) / 2 = 30.
                selfProdView1.btnClearnAll.Location = new System.Drawing.Point((selfProdView1.Width - selfProdView1.btnClearnAll.Width) / 2, selfProdView1.btnClearnAll.Location.Y);
            }
            catch (Exception ex)
            {
                _log.Error("切换多人点餐异常", ex);
            }
        }

        private void BtnClearnAll_Click(object sender, EventArgs e)
        {
            _log.Debug("【清空购物车 重新点单】按钮点击");
            try
            {
                // The clear right is checked before any payment or cart state is touched.
                if (!Components.PosTrade.CurrUserLogin.CurrentUserRight.GetCashierRight(Components.PosTrade.AuthorityRight.qingkong, true, FindForm()))
                {
                    pos.ui.Forms.WindowsControl.ShowTextWindows(FindForm(), "无此权限无法进行操作");
                    return;
                }

                // An unknown-state payment is passed to AddUnknownPayment before the pay-detail
                // history is searched.
                if (selfPayment1.payStatus == SelfPayment.PayStatus.PaymentUnknown)
                {
                    selfPayment1.AddUnknownPayment();
                }

                bool isHZFAbnormal = false;
                // Pay records with IsPay 1 or 2 count as abnormal; any such record sends the flow
                // down the upload-and-warn branch.
                var unknownPayment = Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(
                    pd => pd.IsPay == 1 || pd.IsPay == 2);

                if (unknownPayment != null && unknownPayment.Count > 0)
                {
                    try
                    {
                        isHZFAbnormal = true;
                        _log.Info("惠支付异常支付记录开始上传");
                        // Snapshots are taken on the UI thread because Exit resets the live trade
                        // data right after, while the upload thread may still be running.
                        var currSaleTradeInfo = pos.utils.JsonUtil.DeepCopy(Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo);
                        var currRetailProdInfo = pos.utils.JsonUtil.DeepCopy(Components.PosTrade.CurrUserLogin.CurrRetailProdInfo);
                        var currHistLsPayDetail = pos.utils.JsonUtil.DeepCopy(unknownPayment);
                        string remark = Components.PosTrade.CurrUserLogin.Description;
                        // The upload runs on a background thread so the dialog is not held up, and
                        // IsBackground keeps it from holding the process open.
                        new System.Threading.Thread(() =>
                        {
                            _log.DebugFormat("Thread start: '{0}'", "HZFupLoad");
                            try
                            {
                                var hzfFupLoad = new Components.PosPayOut.View.HZFupLoad();
                                hzfFupLoad.SaveHZFAbnormalPaymentRecords(currSaleTradeInfo, currRetailProdInfo, currHistLsPayDetail, 0, 0, 1, remark);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("惠支付异常支付记录上传异常", ex);
                            }
                            _log.DebugFormat("Thread end: '{0}'", "HZFupLoad");
                        })
                        {
                            IsBackground = true
                        }.Start();
                    }
                    catch (AggregateException ex)
                    {
                        _log.Error("惠支付异常支付记录上传请求失败", ex);
                    }
                    // Both branches play a voice prompt and show a modal dialog before Exit, so
                    // the cart is cleared only after the customer responds.
                    _selfWeighingController.VoicePrompt("当前支付结果未知，请联系收银员处理", "/Data/Sounds/自助支付结果未知.mp3", this);
                    using (var confirmDialog = new pos.ui.Forms.FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit($"当前支付结果未知，请联系收银员处理！", "温馨提示", "继续", "取消", false, false, false, false, 10);
                        confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                        confirmDialog.ShowDialog(this);
                    }
                }
                else
                {
                    _selfWeighingController.VoicePrompt("购物车已清空", "/Data/Sounds/购物车已清空.mp3", this);
                    using (var confirmDialog = new pos.ui.Forms.FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit($"请将餐盘拿起，并点击【继续】重新取重结算", "温馨提示", "继续", "取消", false, false, false, false, 10);
                        confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                        confirmDialog.ShowDialog(this);
                    }
                }
                // The abnormal flag is passed through to TradeDataReset.
                Exit(isHZFAbnormal);
            }
            catch (Exception ex)
            {
                _log.Error("清空购物车异常", ex);
            }
        }

        /// <summary>
        /// Order matters: the current transaction is deleted and the non-deleted lines reported as
        /// deleted while the trade data still holds the LsNo, and only then is the data reset, the
        /// displays updated and the form closed.
        /// </summary>
        private void Exit(bool isHZFAbnormal = false)
        {
            Components.PosTrade.CurrTransactionInfo.DelCurrTransactionInfo(pos.utils.JsonUtil.DeepCopy(Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo).LsNo);
            //清空购物车，上传至清除购物车数据至服务器
            Components.PosTrade.Controller.PosCalculate.SaveDelete_Detail(Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.FindAll(p => !p.IsDel), 7, Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.LsNo, Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.VipID, Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TableId,false);
            Components.PosTrade.Controller.PosCalculate.TradeDataReset(false, isHZFAbnormal, selfProdView1, selfPayment1);

            // The second screen is refreshed only when the double-screen option equals 1.
            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                pos.cds.master.CdsMaster.SendShoppingCartData(Components.PosTrade.CurrUserLogin.CurrRetailProdInfo, null);
            }
            Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);

            //退出
            Close();
        }

        /// <summary>
        /// May be raised off the UI thread; in that case it re-invokes itself on the form's thread
        /// and returns.
        /// </summary>
        private void SelfPayment1_FrmClose(object sender, EventArgs e)
        {
            //退出
            if (this.InvokeRequired)
            {
                belbebex.core.@extension.ControlInvokeExtensions.InvokeAndClose(this, new Action<object, EventArgs>(SelfPayment1_FrmClose), new object[] { sender, e });
                return;
            }
            // A successful payment has disabled the whole form (DisabledAreas); Mono does not close
            // a disabled form, so it is enabled again just before closing.
            Enabled = true;
            Close();
        }

        /// <summary>
        /// Reassigns the suggested goods to the list under the same condition as SetSelfProdList;
        /// an empty or null list leaves it as it is.
        /// </summary>
        private void RefreshBodyData()
        {
            if (_selfWeighingOptionGoods != null && _selfWeighingOptionGoods.Count > 0)
            {
                selfProdList1.AllGoodses = _selfWeighingOptionGoods;
            }
        }

        /// <summary>
        /// Maps each payment status to which areas accept input; PerformLayout makes the panels
        /// redraw at once. Statuses not listed leave everything unchanged.
        /// </summary>
        private void DisabledAreas(SelfPayment.PayStatus payStatus)
        {
            switch (payStatus)
            {
                // While paying, the cart view, suggested list and member panel are locked.
                case SelfPayment.PayStatus.Paying:
                    selfPayment1.pnlVip.Enabled = false;
                    controlBase1.Enabled = false;
                    controlBase2.Enabled = false;
                    controlBase1.PerformLayout();
                    controlBase2.PerformLayout();
                    break;
                case SelfPayment.PayStatus.PaySuccess:
                    // After a successful payment the whole form is disabled until
                    // SelfPayment1_FrmClose enables it to close.
                    Enabled = false;
                    break;
                case SelfPayment.PayStatus.WaitingPayment:
                case SelfPayment.PayStatus.PaymentFailed:
                    selfPayment1.pnlVip.Enabled = true;
                    controlBase1.Enabled = true;
                    controlBase2.Enabled = true;
                    controlBase1.PerformLayout();
                    controlBase2.PerformLayout();
                    break;
                // With an unknown result, the cart view stays usable so the clear button can still
                // be pressed, while the list and member panel stay locked.
                case SelfPayment.PayStatus.PaymentUnknown:
                    selfPayment1.pnlVip.Enabled = false;
                    controlBase2.Enabled = false;
                    controlBase1.Enabled = true;
                    controlBase1.PerformLayout();
                    controlBase2.PerformLayout();
                    break;
            }
        }

        #endregion

        #region [设置商品重量信息]

        /// <summary>
        /// 设置称重商品的重量信息
        /// </summary>
        private void SetSelfWeighingWeigh(bool isChange = false)
        {
            // When isChange is set, the sale price is taken from the live cart line that has the
            // same goods id and quantity, if such a line exists.
            if (isChange)
            {
                var _selfWeighGood = Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.GoodsId == _selfWeighingGoods.Id && !x.IsDel && x.Quantity == _selfWeighingGoods.Quantity).FirstOrDefault();
                if (_selfWeighGood != null)
                {
                    _selfWeighingGoods.SalePrice = _selfWeighGood.SalePrice;
                }
            }
            selfWeighingWeigh1.GoodsName = _selfWeighingGoods.ProdName;
            selfWeighingWeigh1.UnitPrice = _selfWeighingGoods.SalePrice.ToString();
            selfWeighingWeigh1.Weight = Convert.ToDecimal(_selfWeighingGoods.Quantity).ToString(GetNumShowFormat());
            // Amount is quantity times price; e.g. 0.352 × 20 gives "7.04".
            selfWeighingWeigh1.TotalAmount = (_selfWeighingGoods.Quantity * _selfWeighingGoods.SalePrice).ToString("0.00");
        }

        /// <summary>
        /// 更新称重的重量信息
        /// </summary>
        private void UpdateSelfWeighingWeigh(decimal weight)
        {
            // Timer ticks and other callers may arrive off the UI thread; the call is marshalled
            // back with the same weight.
            if (this.InvokeRequired)
            {
                belbebex.core.@extension.ControlInvokeExtensions.InvokeAndClose(this, new Action<decimal>(UpdateSelfWeighingWeigh), new object[] { weight });
                return;
            }

            if (_selfWeighingGoods == null)
            {
                return;
            }

            // The raw scale value is converted into the item's unit before it is shown and priced.
            var currWeight = Common.PosPublic.UnitConverWeightAndPrice.UnitConverWeight(_selfWeighingGoods.UnitName, weight);
            selfWeighingWeigh1.Weight = currWeight.ToString(GetNumShowFormat());
            selfWeighingWeigh1.TotalAmount = (currWeight * _selfWeighingGoods.SalePrice).ToString("0.00");
            selfWeighingWeigh1.StableChecked = Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;

            // The cart is changed only when the scale is stable and the weight is positive;
            // otherwise only the display above is updated.
            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable && weight > 0)
            {
                // A reading already rejected for being under tare is ignored until the scale reads
                // something else.
                if (weight == _abnormalWeight) { return; }
                // No cart change once payment has started, failed, succeeded or is unknown.
                if (selfPayment1.payStatus != SelfPayment.PayStatus.WaitingPayment)
                {
                    return;
                }
                //扣重逻辑更改
                decimal quantity = 0;
                // With automatic peeling and a reading above tare, the tare is subtracted through
                // the three-argument conversion, unless tare is zero.
                if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) > _selfWeighingGoods.GoodTare)
                {
                    if (!_selfWeighingGoods.GoodTare.Equals(0))
                    {
                        quantity = Common.PosPublic.UnitConverWeightAndPrice.UnitConverWeight(_selfWeighingGoods.UnitName, Convert.ToDecimal(weight), _selfWeighingGoods.GoodTare);
                    }
                    else
                    {
                        quantity = Common.PosPublic.UnitConverWeightAndPrice.UnitConverWeight(_selfWeighingGoods.UnitName, Convert.ToDecimal(weight));
                    }
                }
                else
                {
                    // A reading at or below a nonzero tare is stored in _abnormalWeight and
                    // rejected with a prompt; other cases fall through to a plain conversion.
                    if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) <= _selfWeighingGoods.GoodTare)
                    {
                        if (!_selfWeighingGoods.GoodTare.Equals(0))
                        {
                            _abnormalWeight = weight;
                            pos.ui.Forms.WindowsControl.ShowTextWindows(FindForm(), "商品重量必须大于皮重，请重新称重！");
                            return;
                        }
                    }
                    quantity = Common.PosPublic.UnitConverWeightAndPrice.UnitConverWeight(_selfWeighingGoods.UnitName, Convert.ToDecimal(weight));
                }
                // IsSelfWeighingReset acts as a one-shot latch: the timer sets it when the scale
                // reads zero and this branch clears it, so each tray placement adds one portion.
                if (_isMultiplePeopleOrder)
                {
                    if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingReset)
                    {
                        Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingReset = false;
                        // A deep copy gives each portion its own object, priced at PrimeSalePrice
                        // with the newly weighed quantity.
                        var _selfWeighingGoods1 = pos.utils.JsonUtil.DeepCopy(_selfWeighingGoods);
                        _selfWeighingGoods1.SalePrice = _selfWeighingGoods1.PrimeSalePrice;
                        _selfWeighingGoods1.Quantity = quantity;
                        var rno = 0;
                        var info=_tradeProdBc.AddEntity(Components.PosTrade.RetailProdBll.AddType.Plu, _selfWeighingGoods1, "",true, 0, 0, ref rno);
                        info.selfGoodsType = 1;
                        _posTableBc.ByGiftSpecialTreatment(info);
                        _posTableBc.OrderingGoodsDeal(_selfWeighingRequires,true);
                        _selfWeighingController.UpdatePlu(info, false, "", false, this, false);

                        int count, numcount; //多人点餐份数
                        // If the Tag does not parse, 1 is used; e.g. Tag 1 becomes 2 and the
                        // prompt reads two portions.
                        count = (int.TryParse(selfProdView1.lblMultiPrompt.Tag.ToString(), out numcount) ? numcount : 1) + 1;
                        selfProdView1.lblMultiPrompt.Text = "多人点餐中，已加购" + count + "份，请取走餐盘放置下一份";
                        selfProdView1.lblMultiPrompt.Tag = count;
                    }
                }
                else
                {
                    // In single mode the line found by RetailLocalId is re-weighed only when the
                    // raw reading differs from the last one applied.
                    if (weight != _beforeWeight)
                    {
                        _beforeWeight = weight;
                        var info = Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.RetailLocalId == RetailLocalId).FirstOrDefault();
                        if (info != null)
                        {
                            _tradeProdBc.ReTakeWeightDeal(info, quantity);
                            _selfWeighingController.UpdatePlu(info, false, "", false, this, false);
                            Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayOneProdInfo(info.SalePriceActual.ToString(), info.Quantity.ToString(), info.Total.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// NumShow 1 gives one decimal, 3 gives three and any other value two; e.g. 0.3526 shows as
        /// "0.353" with NumShow 3.
        /// </summary>
        private string GetNumShowFormat()
        {
            string result;
            switch (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
            {
                case 1:
                    result = "0.0";
                    break;
                case 3:
                    result = "0.000";
                    break;
                default:
                    result = "0.00";
                    break;
            }
            return result;
        }

        #endregion

        #region [设置自助选购商品]

        /// <summary>
        /// 设置自助选购商品
        /// </summary>
        private void SetSelfProdList()
        {
            // With suggested goods the list is filled; without them the middle column is removed.
            if (_selfWeighingOptionGoods != null && _selfWeighingOptionGoods.Count > 0)
            {
                selfProdList1.AllGoodses = _selfWeighingOptionGoods;
            }
            //否则
            else if (tableLayoutPanel1.ColumnCount > 2)
            {
                // Controls were added as controlBase3, controlBase2, controlBase1, so index 1 is
                // the list panel matching column style 1.
                tableLayoutPanel1.ColumnStyles.RemoveAt(1);
                tableLayoutPanel1.Controls.RemoveAt(1);
                tableLayoutPanel1.ColumnCount--;
                // The first column then stretches, and the payment column keeps its fixed 392
                // width.
                tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Percent;
                tableLayoutPanel1.ColumnStyles[0].Width = 100F;
                controlBase1.Margin = new Padding(0, 0, 6, 0);
                //如果没有商品信息 以上
                selfProdView1.cbMultiOrdering.Size = new System.Drawing.Size(250, 52);
                selfProdView1.btnClearnAll.Size = new System.Drawing.Size(250, 52);
                // Centers two 250-wide buttons with a 20 gap; for a view 600 wide, the multi
                // button is at X = 40 and the clear button at 40 + 250 + 20 = 310.
                selfProdView1.cbMultiOrdering.Location = new System.Drawing.Point((selfProdView1.Width -selfProdView1.btnClearnAll.Width-selfProdView1.cbMultiOrdering.Width-20) / 2, selfProdView1.cbMultiOrdering.Location.Y);
                selfProdView1.btnClearnAll.Text = "清空购物车 重新点单";
                selfProdView1.btnClearnAll.Location = new System.Drawing.Point(selfProdView1.cbMultiOrdering.Location.X + selfProdView1.cbMultiOrdering.Width + 20, selfProdView1.cbMultiOrdering.Location.Y);
                tableLayoutPanel1.PerformLayout();
            }
            // Runs in both cases, after the list layout is set.
            Components.PosTrade.Controller.PosCalculate.ShowSelfWeighingResult();

        }

        #endregion

        #region [条码扫描逻辑处理]

        /// <summary>
        /// KeyPreview lets the form see keys before child controls; digits and w/x in either case
        /// are kept, other characters are dropped.
        /// </summary>
        private void SelfWeighingSettlement_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
            {
                scanCode += e.KeyChar.ToString();
            }
            else if (Char.ToLower(e.KeyChar) == 'w' || Char.ToLower(e.KeyChar) == 'x')
            {
                scanCode += e.KeyChar.ToString();
            }
            else if (e.KeyChar == '\r')
            {
                // Enter hands the collected code to the payment panel and starts a new buffer,
                // even if the buffer is empty.
                selfPayment1.ScanCodePay(scanCode, this);
                scanCode = string.Empty;
            }
        }

        #endregion

        #region [窗体显示成功后操作]

        private void SelfWeighingSettlement_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible, before the optional prompt asking for the payment
            // code.
            selfPayment1.PaymentRound();
            if (Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AuthCode)
            {
                _selfWeighingController.VoicePrompt("请出示付款码", "/Data/Sounds/请出示付款码.mp3", this);
            }
        }

        #endregion

        #region [实时更新重量]


        //添加光屏
        private void WeightTimer_Tick(object sender, EventArgs e)
        {
            // Skips ticks that arrive while the form is being torn down or before its handle
            // exists.
            if (IsDisposed || Disposing || !IsHandleCreated) { return; }
            if (_selfWeighingGoods != null)
            {
                if (!string.IsNullOrEmpty(Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight))
                {
                    decimal weight;
                    // An unparsable reading returns before LastWeight is updated, so the next tick
                    // tries again.
                    if (!decimal.TryParse(Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight, out weight))
                    {
                        return;
                    }
                    // E.g. "0.352" with the stable flag set on two ticks in a row: the second tick
                    // does nothing.
                    if (LastWeight == Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight && LastLibralstable == Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable) { return; }
                    LastWeight = Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
                    LastLibralstable = Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;
                    UpdateSelfWeighingWeigh(weight);

                    // A zero or negative reading means the tray was lifted: it re-arms the
                    // multi-person add and forgets any rejected reading.
                    if (weight <= 0)
                    {
                        Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingReset = true;
                        _abnormalWeight = 0;
                        // In single mode, while still waiting for payment and with no abnormal pay
                        // records, lifting the tray clears the cart and closes the form.
                        if(!_isMultiplePeopleOrder&& selfPayment1.payStatus == SelfPayment.PayStatus.WaitingPayment)
                        {
                            var unknownPayment = Components.PosTrade.CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.IsPay == 1 || x.IsPay == 2);
                            if (unknownPayment == null || unknownPayment.Count == 0)
                            {
                                Exit();
                            }
                        }                        
                    }
                }
            }
        }

        #endregion

        #region [数量更改]

        /// <summary>
        /// TradeProdBC changes the quantity and may return a stock record in _sell. A line that
        /// reaches zero is marked deleted, and the refresh then targets the last remaining
        /// non-deleted, non-package line, which can be null.
        /// </summary>
        private void ChangeQuantity(Components.PosTrade.Info.RetailProdInfo p, string type)
        {
            try
            {
                pos.model.cashierdb.table.PosStackSell _sell = null;
                _tradeProdBc.ChangeQuantity(p, type, ref _sell);

                if (p.Quantity == 0)
                {
                    p.IsDel = true;
                    p = (Components.PosTrade.CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel && !x.IsPackageRetail)).LastOrDefault();
                }
                _selfWeighingController.UpdatePlu(p, false, "", false, this, false);
                if (_sell != null)
                {
                    // The stock button is updated only when the record's created value matches
                    // today as yyyyMMdd, showing quantity minus locked quantity.
                    if (_sell.created == DateTime.Now.ToString("yyyyMMdd"))
                    {
                        selfProdList1.UpdateGoodsBtn(_sell.goodsid.ToString(), _sell.quantity - _sell.lockquantity);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("数量修改异常", ex);
            }
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which has Windows paint the form and all its
                // child controls bottom-to-top with double buffering.
                cp.ExStyle |= 33554432; //32在窗体并没有运动的情况下刷新，减少闪烁,当窗体移动时无效,32|0x02000000,是双缓冲处理，很不错  
                return cp;
            }
        }

        /// <summary>
        /// Stopping and disposing the timer here means no weight tick can run against a closing
        /// form.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_weightTimer != null)
            {
                _weightTimer.Stop();
                _weightTimer.Dispose();
                _weightTimer = null;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Skipping the erase means the dark background is drawn only during the
            // double-buffered paint, so it does not flash before each repaint.
            if (m.Msg == 0x0014) // 禁掉清除背景消息
                return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stability flag seen on the last processed tick, compared together with LastWeight.
        /// </summary>
        private bool LastLibralstable = false;
    }
}
