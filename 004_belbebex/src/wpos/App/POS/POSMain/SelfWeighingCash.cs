/*
 * Runs a full-screen self-weighing checkout: on load it resolves which item this terminal sells by
 * weight and shows its unit price, then polls the scale reading every 100 ms. When a stable
 * positive reading arrives and the shared reset flag is armed, the Weight setter calls PayOut,
 * which builds the trade line and shows a modal settlement dialog. The shared flags on
 * CurrUserLogin.CurrReadAllOpt tie the steps together: IsSelfWeighingReset is cleared when a
 * checkout starts and re-armed when the scale drops to zero or below, and a non-null
 * selfWeighingSettlement marks a checkout already in progress. lblPrice's text also feeds the
 * settlement's unit price.
 */
using libUsbContorl;
using log4net;
using Properties;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.POS.PosTrade;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using belbebex.pos.driver.nfc.alipay;
using belbebex.wpos.App.Common.PosPublic;
using PosPublic = belbebex.wpos.App.Common.PosPublic;

namespace belbebex.wpos.App.POS.POSMain
{
    public partial class SelfWeighingCash : BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(SelfWeighingCash));
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();
        private readonly TradeProdBC _tradeProdBc = TradeProdBC.Instance;
        private static readonly PosTableBc _posTableBc = new PosTableBc();

        private SelfWeighingGoods _effectSelfWeighingGoods;
        private pos.goods.models.Item _selfWeighingGoods;
        private decimal _weight;
        /// <summary>
        /// Set to true while the leave dialog is open so stable readings arriving meanwhile cannot
        /// start a checkout.
        /// </summary>
        private bool isUnLock = false;
        private Timer _weightTimer;
        /// <summary>
        /// Stable weight rejected for being at or below the tare; the same reading will not trigger
        /// PayOut again until the scale drops to zero or below, which clears this back to 0.
        /// </summary>
        private decimal _abnormalWeight = 0;

        public decimal Weight
        {
            get { return this._weight; }
            // PayOut runs only when no settlement is open, the value is positive, the exit dialog
            // is closed, an item is configured, the value is not the last rejected weight, and the
            // reset flag is armed. Because the settlement dialog is modal, PayOut returns before
            // _weight is stored. The value is stored on every call, even when it was not used.
            private set
            {
                if (CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement==null)
                {
                // Example: with a tare of 0.20 and a reading of 0.15, PayOut sets _abnormalWeight
                // to 0.15. A later stable 0.15 is skipped here, but 0.16 passes.
                if (value > 0 && !isUnLock && _selfWeighingGoods != null && (!(_abnormalWeight > 0) || !(_abnormalWeight == value)))
                {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingReset)
                            PayOut(value);
                    }            
                        }
                        this._weight = value;
            }
        }

        public SelfWeighingCash()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it moves controls the designer has already
            // placed.
            ScreenAdaptation();
        }
        /// <summary>
        /// 切换分辨率自适应调整页面位置
        /// </summary>
        private void ScreenAdaptation()
        {
            // Uses the bounds of the screen the form is on, not the designer's 1024x768 client
            // size.
            Rectangle bounds = Screen.GetBounds(this);

            if (bounds.Width >= 1920 || bounds.Height >= 1080)
            {
                BackgroundImage = Resources.自助称重首页背景图_1920;
            }
            // Keeps a 40-pixel margin from the right and top edges. On a 1024-wide screen this
            // gives 1024 - 40 - 76 = 908, which matches the designer.
            btnExit.Location = new Point(bounds.Width - 40 - btnExit.Width, 40);
            // Centers the panel. At 1024x768 it lands at ((1024 - 636) / 2, (768 - 426) / 2) =
            // (194, 171).
            pnlCenter.Location = new Point(Convert.ToInt32((bounds.Width - pnlCenter.Width) / 2), Convert.ToInt32((bounds.Height - pnlCenter.Height) / 2));
        }

        #region Event

        private void SelfWeighingCash_Load(object sender, EventArgs e)
        {
            // Must run before SetPromptVisible, which decides what to show from whether an item
            // was found.
            GetSelfWeighingGoods();
            SetPromptVisible();

            this._abnormalWeight = 0;

            this._weightTimer = new Timer
            {
                Interval = 100
            };
            // Removing the handler before adding it keeps exactly one subscription on this timer.
            _weightTimer.Tick -= WeightTimer_Tick;
            _weightTimer.Tick += WeightTimer_Tick;
            _weightTimer.Start();
            ActiveControl = ctlWeight;
        }
        #endregion
        #region Method

        /// <summary>
        /// 获取自助称重方案关联商品
        /// </summary>
        private void GetSelfWeighingGoods()
        {
            // Prefers an active, undeleted scheme bound to this terminal's PosId, and takes the
            // first match if there are several.
            this._effectSelfWeighingGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods.FindAll(x => x.posId == CurrUserLogin.PosId && x.status == 1 && !x.deleted).FirstOrDefault();
            // Falls back to a scheme with posId 0 when there is no terminal-specific scheme or its
            // item cannot be resolved. If neither resolves, both fields can stay null and the
            // timer never processes weights.
            if (this._effectSelfWeighingGoods == null || (this._effectSelfWeighingGoods != null && CurrUserLogin.CurrReadAllOpt.GetGoodsById(this._effectSelfWeighingGoods.goodsId) == null))
            {
                this._effectSelfWeighingGoods =
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingGoods.FindAll(x => x.posId == 0 && x.status == 1 && !x.deleted)
                        .FirstOrDefault();
            }
            if (this._effectSelfWeighingGoods != null)
            {
                this._selfWeighingGoods = CurrUserLogin.CurrReadAllOpt.GetGoodsById(this._effectSelfWeighingGoods.goodsId);
                if (this._selfWeighingGoods != null)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                    {
                        var posMenuGoods = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FirstOrDefault(p => p.goodsid == this._selfWeighingGoods.id);

                        if (posMenuGoods != null)
                        {
                            // Prices from the POS menu entry replace the item's own prices. A null
                            // menu price becomes 0 for the sale price and the first two member
                            // prices.
                            this._selfWeighingGoods.saleprice = posMenuGoods.saleprice == null ? 0 : (decimal) posMenuGoods.saleprice;
                            this._selfWeighingGoods.memprice = posMenuGoods.vipprice == null ? 0 : (decimal) posMenuGoods.vipprice;
                            this._selfWeighingGoods.memprice2 = posMenuGoods.vipprice2 == null ? 0 : (decimal) posMenuGoods.vipprice2;
                            this._selfWeighingGoods.memPrice3 = posMenuGoods.vipPrice3;
                            this._selfWeighingGoods.memPrice4 = posMenuGoods.vipPrice4;
                            this._selfWeighingGoods.memPrice5 = posMenuGoods.vipPrice5;
                        }
                    }
                    var displayPrice = this._selfWeighingGoods.saleprice;
                    var tempGood = new GoodTemp(this._selfWeighingGoods);
                    // The last argument asks for the promotion check as a weighed item only when
                    // Toweigh is 1 and PriceType is 0.
                    tempGood.PromotionInfo = this._tradeProdBc.CheckPromotion(tempGood.Id, false, tempGood.IsPackage,
                        tempGood.Toweigh == 1 && tempGood.PriceType == 0);
                    //处理自助称重单品折扣
                    if (tempGood.PromotionInfo.PromotionId > 0 && tempGood.PromotionInfo.IsExistDetail && tempGood.PromotionInfo.PromotionType == 11)
                    {
                        // For promotion type 11, PromotionName holds a number. When isDiscount is
                        // set it is a percentage of the sale price; otherwise it is the price
                        // itself.
                        var discountPrice = Convert.ToDecimal(tempGood.PromotionInfo.PromotionName);
                        // Example: SalePrice 20 with a value of 85 gives 20 * 85 / 100 = 17.00,
                        // rounded half away from zero to 2 places.
                        var item = tempGood.PromotionInfo.isDiscount
                            ? Math.Round(tempGood.SalePrice * discountPrice / 100, 2, MidpointRounding.AwayFromZero)
                            : discountPrice;
                        // The promotional price is used only when it is strictly lower than the
                        // menu price; otherwise the promotion is reset.
                        if (item < displayPrice)
                            displayPrice = item;
                        else
                            tempGood.PromotionInfo = new PromotionModel();
                    }
                    // This text is later parsed back in PayOut as the settlement's unit price, so
                    // its format must stay parseable as a decimal.
                    this.lblPrice.Text = Math.Round(displayPrice, 2, MidpointRounding.AwayFromZero).ToString();
                    this.lblUnit.Text = "单价（元/" + tempGood.UnitName + "）";
                }
            }
        }
        /// <summary>
        /// 设置重量区域各控件可见性（未检测到方案时，Visible为False）
        /// </summary>
        private void SetPromptVisible()
        {
            if (_selfWeighingGoods != null)
            {
                lblTitle.Visible = true;
                lblPrompt.Visible = true;
                lblWarning.Visible = false;
            }
            else
            {
                lblTitle.Visible = false;
                lblPrompt.Visible = false;
                lblWarning.Visible = true;
            }

            // When catty display is off, the second column and its label (lblJin, added second)
            // are removed and the weight is centered across the full width. The ColumnCount check
            // keeps a second call from removing anything further.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty && this.tableLayoutPanel1.ColumnCount > 1)
            {
                this.tableLayoutPanel1.ColumnStyles.RemoveAt(1);
                this.tableLayoutPanel1.Controls.RemoveAt(1);
                this.tableLayoutPanel1.ColumnCount--;
                this.tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Percent;
                this.tableLayoutPanel1.ColumnStyles[0].Width = 100;
                this.tableLayoutPanel1.PerformLayout();
                this.lblWeight.TextAlign = ContentAlignment.MiddleCenter;
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            FrmNewTLeave frmNewTLeave = null;
            try
            {
                // The timer keeps ticking while the dialog is modal, so this flag holds off PayOut
                // until the finally block resets it.
                this.isUnLock = true;
                frmNewTLeave = new FrmNewTLeave(2);
                if (frmNewTLeave.ShowDialog(this) == DialogResult.OK)
                {
                    // Clears the in-memory option and persists "0" so self-weighing mode stays off
                    // after the form closes.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash = false;
                    _posConfigBc.SaveOpt("IsSelfWeighingCash", "0");
                    this.Close();
                }
            }
            finally
            {
                if (frmNewTLeave != null)
                    frmNewTLeave.Dispose();
                this.isUnLock = false;
                // Returns focus to the weight area whether or not the user left.
                this.ActiveControl = ctlWeight;
            }
        }
        private void PayOut(decimal weight)
        {
            try
            {
                _log.Debug("当前称上稳定重量：" + weight.ToString());
                // A settlement already open means a checkout is in progress; nested timer ticks
                // during its modal dialog end here.
                if (CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement != null)
                {
                    return;
                }

                // Disarms further checkouts. The timer re-arms this flag only after the scale
                // reads zero or below, so the same load cannot be charged twice.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingReset = false;
                // Works on a deep copy so quantity changes do not touch the shared item held in
                // _selfWeighingGoods.
                var goodTemp = new GoodTemp(JsonUtil.DeepCopy(this._selfWeighingGoods));

                // The tare is passed to the unit conversion only when automatic peeling is on, the
                // tare is nonzero and the weight exceeds it. The other cases convert the raw
                // weight.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) > goodTemp.GoodTare)
                {
                    if (!goodTemp.GoodTare.Equals(0))
                    { //商品设置皮重 称重时去皮
                        goodTemp.Quantity = PosPublic.UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName,
                        Convert.ToDecimal(weight), goodTemp.GoodTare);
                    }
                    else
                    {
                        goodTemp.Quantity = PosPublic.UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName,
                       Convert.ToDecimal(weight));
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) <= goodTemp.GoodTare)
                {
                    // With a nonzero tare and a weight at or below it, the reading is recorded as
                    // abnormal, the reset flag is re-armed and no trade line is added.
                    if (!goodTemp.GoodTare.Equals(0))
                    {
                        _abnormalWeight = weight;
                        WindowsControl.ShowTextWindows(this, "商品重量必须大于皮重，请重新称重！");
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingReset = true;
                        return;
                    }
                    else
                    {
                        goodTemp.Quantity = PosPublic.UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName,
                        Convert.ToDecimal(weight));
                    }
                }
                else
                {
                    goodTemp.Quantity = PosPublic.UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName,
                    Convert.ToDecimal(weight));
                }

                var mustOptions = GetSelfWeighingOption();
                var orderingGoodsDic = _posTableBc.GetSelfWeighingOrderingGoods(this, this._effectSelfWeighingGoods.id);
                // The settlement gets its own copy priced from lblPrice, falling back to the
                // item's sale price if the text fails to parse. The trade line below uses goodTemp
                // instead.
                var tempGood = JsonUtil.DeepCopy(goodTemp);
                tempGood.SalePrice = decimal.TryParse(this.lblPrice.Text, out decimal salePrice) ? salePrice : tempGood.SalePrice;
                CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement = new SelfWeighingSettlement(tempGood, mustOptions, orderingGoodsDic);
                int iRetailLocalId = 0;
                // Adds the weighed item as a trade line. Its RetailLocalId links the settlement
                // dialog to that line.
                var addEntity = _tradeProdBc.AddEntity(1, goodTemp, "", true, 0, 0, ref iRetailLocalId);
                addEntity.selfGoodsType = 1;
                CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement.RetailLocalId = addEntity.RetailLocalId;
                _posTableBc.ByGiftSpecialTreatment(addEntity);
                _posTableBc.OrderingGoodsDeal(orderingGoodsDic, false);
                // The customer display is refreshed only when at least one trade line is not
                // marked deleted.
                if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false).Count > 0)
                {
                    _tradeProdBc.UpdateDoubleScreenInformation();
                }
                // Blocks until the settlement dialog closes. Timer ticks still run inside its
                // message loop.
                CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement.ShowDialog(this);
                _log.Debug("交易完成，返回首页");
                //碰一碰结束经营从支付
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC)
                {
                    // Passes the first-pay amount formatted to two decimals with the last sale
                    // number, then zeroes that amount so it is not reused.
                    AbcpInvoker.AbcpStartService(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LastLsNo);
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount = 0.00M;
                }
                _log.Debug("支付完成关闭碰一碰完成");
            }
            catch (Exception ex)
            {
                _log.Error("自助称重结算发生错误", ex);
            }
            finally
            {
                // Always disposes and clears the settlement, even after an error, so the null
                // check allows the next checkout.
                if (CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement != null)
                {
                    CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement.Dispose();
                    CurrUserLogin.CurrReadAllOpt.selfWeighingSettlement = null;
                }
                _log.Debug("finally处理完成");
            }
        }

        private List<GoodTemp> GetSelfWeighingOption()
        {
            var result = new List<GoodTemp>();
            // Collects every undeleted option item linked to the current scheme. Items that
            // PosCalculate cannot resolve are skipped, and the result is sorted by Id.
            var selfWeighingOption = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingOption.FindAll(x => x.selfWeighingGoodsId == this._effectSelfWeighingGoods.id && !x.deleted);
            if (selfWeighingOption != null && selfWeighingOption.Count > 0)
            {
                foreach (var item in selfWeighingOption)
                {
                    var goodTemp = PosCalculate.GetGoodTemp(item.goodsId);
                    if (goodTemp != null)
                    {
                        result.Add(goodTemp);
                    }
                }
            }
            return result.OrderBy(x => x.Id).ToList();
        }
        /// <summary>
        /// Last reading and stability flag that were processed, used to skip ticks where neither
        /// changed.
        /// </summary>
        private bool LastLibralstable;
        private string LastWeight = "0";
        private void WeightTimer_Tick(object sender, EventArgs e)
        {
            // Guards against ticks that arrive while the form is tearing down or before it has a
            // window handle.
            if (IsDisposed || Disposing || !IsHandleCreated)
            {
                return;
            }
            if (this._effectSelfWeighingGoods != null && this._selfWeighingGoods != null && !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight))
            {
                // A reading that does not parse as a decimal is ignored and leaves the last seen
                // values unchanged.
                if (!decimal.TryParse(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight, out decimal weight))
                    return;
                // The reading is compared as text, so "1.5" and "1.50" count as a change.
                if (LastWeight == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight && LastLibralstable == CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                    return;
                LastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
                LastLibralstable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable;
                if (weight <= 0)
                {
                    // An empty or reversed scale re-arms checkout and forgets the last rejected
                    // weight.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingReset = true;
                    this._abnormalWeight = 0;
                    if (this._scaleStatus != ScaleStatus.Initial)
                    {
                        SetScalePrompt(ScaleStatus.Initial);
                    }
                }
                lblWeight.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
                {
                    // Example: 0.75 kg gives 1.50 (斤). The decimal product keeps the input's
                    // scale.
                    lblJin.Text = (weight * 2).ToString() + "(斤)";
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                {
                    if (this._scaleStatus != ScaleStatus.Stable && weight > 0)
                        SetScalePrompt(ScaleStatus.Stable);
                    // The setter ignores readings at or below zero, so only positive stable
                    // weights can reach PayOut.
                    this.Weight = weight;
                }
                else
                {
                    if (this._scaleStatus != ScaleStatus.Unstable && weight > 0)
                    {
                        // An unstable reading updates only the prompt; it never calls the Weight
                        // setter.
                        SetScalePrompt(ScaleStatus.Unstable);
                    }
                }
            }
        }
        private enum ScaleStatus
        {
            [Description("初始值")]
            Initial = 0,
            [Description("未稳定")]
            Unstable = 1,
            [Description("稳定")]
            Stable = 2,
        }
        /// <summary>
        /// Starts at Initial, the enum default, which matches the look set in the designer.
        /// </summary>
        private ScaleStatus _scaleStatus;
        private void SetScalePrompt(ScaleStatus status)
        {
            this._scaleStatus = status;
            switch (status)
            {
                case ScaleStatus.Initial:
                    picStatus.Image = Resources.自助称重_称_初始;
                    // In each status the text sits 46 pixels right of the icon (151→197, 176→222,
                    // 257→303), so the pair moves as one to fit text of different lengths.
                    picStatus.Location = new Point(151, 15);
                    lblScalePrompt.Text = "重量小于等于0，请重新取重";
                    lblScalePrompt.ForeColor = Color.FromArgb(238, 144, 0);
                    lblScalePrompt.Location = new Point(197, 15);
                    ctlPrompt.BackColor = Color.FromArgb(253, 245, 233);
                    ctlPrompt.RectColor = Color.FromArgb(255, 233, 167);
                    lblWeight.ForeColor = Color.FromArgb(238, 144, 0);
                    break;
                case ScaleStatus.Unstable:
                    picStatus.Image = Resources.自助称重_称_未稳定;
                    picStatus.Location = new Point(176, 15);
                    lblScalePrompt.Text = "重量未稳定，取重中 ...";
                    lblScalePrompt.ForeColor = Color.FromArgb(234, 76, 39);
                    lblScalePrompt.Location = new Point(222, 15);
                    ctlPrompt.BackColor = Color.FromArgb(250, 236, 233);
                    ctlPrompt.RectColor = Color.FromArgb(250, 190, 185);
                    lblWeight.ForeColor = Color.FromArgb(234, 76, 39);
                    break;
                case ScaleStatus.Stable:
                    picStatus.Image = Resources.自助称重_称_稳定;
                    picStatus.Location = new Point(257, 15);
                    lblScalePrompt.Text = "稳定";
                    lblScalePrompt.ForeColor = Color.FromArgb(59, 189, 96);
                    lblScalePrompt.Location = new Point(303, 15);
                    ctlPrompt.BackColor = Color.FromArgb(234, 245, 237);
                    ctlPrompt.RectColor = Color.FromArgb(167, 225, 196);
                    lblWeight.ForeColor = Color.FromArgb(59, 189, 96);
                    break;
            }
            this.Invalidate();
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Stops the timer before the form goes away so no tick runs against disposed controls.
            // Nulling the field makes a repeated close do nothing here.
            if (this._weightTimer != null)
            {
                this._weightTimer.Stop();
                this._weightTimer.Dispose();
                this._weightTimer = null;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended window-style bit into the base parameters, so the window is
                // created with it.
                cp.ExStyle |= 33554432;
                return cp;
            }
        }
        #endregion
    }
}
