/*
 * Loads the data for several printable bills into the instance fields of the partial
 * PosCustomPrintAPI class, and selects print plans and templates for them. Each loader sets
 * BillType and copies its arguments into fields. The shift-report loader also derives
 * per-payment-name totals and a flat GoodsSalesInfo list from sale details, goods, categories and
 * packages. GenerationPreviewTemplate resolves a plan, turns its JSON into settlement templates
 * and drops hidden entries. VerifyPlanCanPrint reads the BillType that a loader last set.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// Stores the shift data and builds two derived results. The first is
        /// _tradeHistoryDictionary, the signed member-trade totals per payment name. The second is
        /// GoodsSalesInfos, one row per sold line or package line. In both, refunds carry negative
        /// quantities and amounts.
        /// </summary>
        private void LoadData_JiaoBan(List<PosSale> posSales, List<PosSaleDetail> posSaleDetails,
            List<PosPrintPayment> posPrintPayments, List<VipTradeHistory> vipTradeHistories,
            List<LogoutCardHistory> logoutCardHistories, PosCashierWork posCashierWork, DateTime startTime,
            DateTime endTime, List<TransferPaymentPrintRecord> transferPaymentPrintRecords, string reserveAmount = "",
            string cashiername = "", Tuple<string, int, decimal> abnormalPaymentInfo = null)
        {
            BillType = BillType.JiaoBanDuiZhangBiao;
            _posSales = posSales;
            _posSaleDetails = posSaleDetails;
            _posPrintPayments = posPrintPayments;
            _vipTradeHistories = vipTradeHistories;
            _logoutCardHistories = logoutCardHistories;
            _posCashierWork = posCashierWork;
            _startTime = startTime;
            _endTime = endTime;
            _reserveAmount = reserveAmount;
            _cashiername = cashiername;
            _transferPaymentPrintRecords = transferPaymentPrintRecords;
            _abnormalPaymentInfo = abnormalPaymentInfo;
            // _tradeHistoryDictionary is rebuilt only when histories are given. With null
            // histories, the value from an earlier call stays.
            if (_vipTradeHistories != null)
            {
                // This is an inner join, so a history whose paywaycode matches no PayInfoList
                // entry is left out of the totals entirely.
                var tradeHistoryQ = (from h in _vipTradeHistories
                    join pil in PosTrade.CurrUserLogin.CurrReadAllOpt.PayInfoList on h.paywaycode equals pil.paymentcode
                    select new
                    {
                        // If the payment name is blank, the payment code is used as the name.
                        // Store types "2" and "3" count negatively. Example: for one name, 100
                        // with type "1" plus 30 with type "2" gives 70.
                        Name = string.IsNullOrWhiteSpace(pil.paymentname) ? h.paywaycode : pil.paymentname,
                        Value = h.payamount * (h.storetype == "2" || h.storetype == "3" ? -1 : 1)
                    });
                if (tradeHistoryQ != null)
                {
                    // Rows are grouped by display name, so two codes that share a name are summed
                    // into one entry.
                    _tradeHistoryDictionary = tradeHistoryQ.GroupBy(item => item.Name).ToDictionary(item => item.Key,
                        item => item.Sum(v => v.Value) ?? 0);
                }
            }

            GoodsSalesInfos = new List<GoodsSalesInfo>();
            // The uncoded goods item is appended when the list lacks it. Without that, its sale
            // details would fail the goods join below and vanish from the report.
            var goodsList = ReadAllOpt.GetAllGoodsInfo();
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
            {
                if (!goodsList.Any(goods => goods.id == PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id))
                {
                    goodsList.Add(PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods);
                }
            }

            var categories = ReadAllOpt.GetAllCategory();
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
            {
                // A placeholder root category (parentid -1) is added with the uncoded goods' catid
                // when no category has that id. This keeps those lines through the category join.
                if (categories.FirstOrDefault(p => p.id == PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid) == null)
                {
                    Category defaultCategory = new Category();
                    defaultCategory.catname = "默认分类";
                    defaultCategory.catcode = "00";
                    defaultCategory.id = PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.catid;
                    defaultCategory.parentid = -1;
                    categories.Add(defaultCategory);
                }
            }

            // Self-join of each category to its children, keyed by child id. Example: parent 1
            // "Drinks" with child 5 (parentid 1) gives tmpCategories[5].pname = "Drinks". Root
            // categories and children of missing parents get no entry. A repeated category id
            // makes ToDictionary throw.
            var tmpCategories = categories.Join(categories, c1 => c1.id, c2 => c2.parentid,
                    (c1, c2) => new {id = c2.id, cname = c2.catname, pid = c1.id, pname = c1.catname})
                .ToDictionary(c => c.id);
            // _posSaleDetails must be non-null here; the LINQ calls throw on null.
            _log.Debug("[交班]加载交班数据中的detail数量为" + _posSaleDetails.Count().ToString());
            _log.Debug("[交班]加载交班数据中的detail中saleid分组后的数量为" + _posSaleDetails.GroupBy(x=>x.saleid).Count().ToString());
            _log.Debug("[交班]加载交班数据中的detail中的totalamount为" + _posSaleDetails.Sum(x=>x.totalamount).ToString());
            //普通
            GoodsSalesInfos = _posSaleDetails.Where(item => (!item.parentpackagid.HasValue || item.parentpackagid == 0) && !item.isUnPayRefund)
                .Join(goodsList, psd => psd.goodsid, g => g.id,
                    (psd, g) => new
                    {
                        id = psd.id,
                        toweigh = g.toweigh,
                        saleid = psd.saleid,
                        goodsid = psd.goodsid,
                        parentpackagid = psd.parentpackagid,
                        datailname = psd.datailname,
                        isRefund = psd.isrefund.GetValueOrDefault(),
                        quantity = psd.quantity * (psd.isrefund.GetValueOrDefault() ? -1 : 1),
                        receivedamount = psd.receivedamount.GetValueOrDefault() *
                                         (psd.isrefund.GetValueOrDefault() ? -1 : 1),
                        totalAmount = psd.totalamount * (psd.isrefund.GetValueOrDefault() ? -1 : 1),
                        catid = g.catid
                    })
                .Join(categories, psd => psd.catid, c => c.id, (psd, c) =>
                {
                    // Lines reach this point only if both their goods and their category were
                    // found. Lines that fail either join are dropped silently.
                    GoodsSalesInfo info = new GoodsSalesInfo();
                    // A line without a saleid gets a fresh GUID, so it is counted as a sale of its
                    // own.
                    info.SaleId = psd.saleid ?? Guid.NewGuid().ToString();
                    info.GoodsId = psd.goodsid;
                    info.ToWeight = psd.toweigh == 1;
                    info.GoodsName = psd.datailname;
                    info.IsRefund = psd.isRefund;
                    info.SalesAmount = psd.quantity;
                    info.ReceivedAmount = psd.receivedamount;
                    info.TotalAmount = psd.totalAmount;
                    info.Category = new List<string>() { c.catname };
                    // The category path becomes [parent name, own name] when a parent is known,
                    // else just [own name].
                    if (tmpCategories.ContainsKey(c.id)) info.Category.Insert(0, tmpCategories[c.id].pname);                     
                    return info;
                }).ToList();
            //套餐
            GoodsSalesInfos.AddRange(_posSaleDetails
                .Where(item => item.packageid.GetValueOrDefault() != 0 && item.parentpackagid.GetValueOrDefault() == 0 && !item.isUnPayRefund)
                .Join(PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages,
                    psd => psd.packageid, g => g.id, (psd, g) =>
                    {
                        GoodsSalesInfo info = new GoodsSalesInfo();
                        info.SaleId = psd.saleid ?? Guid.NewGuid().ToString();
                        info.GoodsId = psd.goodsid;
                        info.ToWeight = g.isWeigh.GetValueOrDefault();
                        info.IsRefund = psd.isrefund.GetValueOrDefault();
                        info.GoodsName = psd.datailname;
                        // This block negates values itself. The normal-goods branch does it
                        // earlier, inside its first projection.
                        info.SalesAmount = psd.quantity * (psd.isrefund.GetValueOrDefault() ? -1 : 1);
                        info.ReceivedAmount = psd.receivedamount.GetValueOrDefault() *
                                              (psd.isrefund.GetValueOrDefault() ? -1 : 1);
                        info.TotalAmount = psd.totalamount * (psd.isrefund.GetValueOrDefault() ? -1 : 1);
                        info.Category = new List<string>() { "套餐" };
                        return info;
                    }));
        }

        /// <summary>
        /// This and the next two getters give an empty string until a time-card recharge has set
        /// _timeCardGoodsInfo.
        /// </summary>
        private string _timeCardGoodsInfoName
        {
            get
            {
                if (_timeCardGoodsInfo != null)
                {
                    return _timeCardGoodsInfo.tmGoodsName;
                }

                return string.Empty;
            }
        }

        private string _timeCardGoodsInfoCount
        {
            get
            {
                if (_timeCardGoodsInfo != null)
                {
                    return _timeCardGoodsInfo.tmTotalTimes.ToString();
                }

                return string.Empty;
            }
        }

        private string _timeCardGoodsInfoBuyTime
        {
            get
            {
                if (_timeCardGoodsInfo != null)
                {
                    return _timeCardGoodsInfo.purchaseTime.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Fills the recharge or reversal receipt fields. Which balance fields get set depends on
        /// isTimeCard and isPreview.
        /// </summary>
        public void LoadData_ChongZhiPingZheng(string cardNumber, decimal payed, decimal pretotal, decimal aftertotal,
            string payWayName, bool isTimeCard, TimesCardInfo timeCardInfo = null, bool isPreview = false,
            string payTime = "", decimal giftAmount = 0M, string title = null, string correctStr = null,
            string vipName = null, string vipPhone = null, bool Manualmarking = false, string giftScore = "",
            string giftCouponsNames = "", bool isRelay = false, string chuzhiTime = "")
        {
            // The isRelay argument is stored as the reprint flag.
            _isRePrint = isRelay;
            BillType = BillType.ChongZhiPingZheng;
            // gift is the balance change, so it already includes the paid amount. For the reversal
            // literal the sign is flipped. Any other correctStr, null included, is replaced with
            // the recharge literal.
            decimal gift = aftertotal - pretotal;
            if (correctStr == "冲正")
            {
                gift = pretotal - aftertotal;
            }
            else
            {
                correctStr = "充值";
            }

            _chuzhiTime = chuzhiTime;
            // The second format argument is always empty, so the title is just the literals around
            // correctStr.
            _vipTitle = string.Format("会员{0}凭据{1}", correctStr, "");
            _vipCardNo = cardNumber;
            _vipName = vipName;
            _vipPhone = vipPhone;
            _isTimeCard = isTimeCard;
            if (isTimeCard)
            {
                // timeCardInfo is dereferenced when isTimeCard is true, so it must not be null
                // then.
                _timeCardAmount = timeCardInfo.tmPrice.ToString();
                _timeCardGoodsInfo = timeCardInfo;
            }
            else
            {
                _vipPrepaidAmountDetailPaid = payed.ToString("F2");
                if (isPreview == false)
                {
                    _vipPrepaidTime = DateTime.Now.ToString();
                    _vipBalancePrepaidBefore = pretotal.ToString("F2");
                    // Example: pretotal 100, aftertotal 350, payed 200 gives gift 250, a gift
                    // detail of 50, and a prepaid amount of "250". The prepaid amount is written
                    // with default formatting, not "F2".
                    _vipPrepaidAmountDetailGift = (gift - payed).ToString("F2");
                    _vipPrepaidAmount = gift.ToString();
                    _vipBalancePrepaidAfter = aftertotal.ToString("F2");
                }
                else
                {
                    // A preview takes its time and gift from the arguments. The before and after
                    // balance fields are not set, so they keep any earlier values.
                    _vipPrepaidTime = payTime;
                    _vipPrepaidAmountDetailGift = giftAmount.ToString("F2");
                    _vipPrepaidAmount = (payed + giftAmount).ToString("F2");
                }
            }

            // The non-short-circuit & evaluates both operands. The manual-mark suffix is added
            // only for that one payment-way name.
            if (payWayName == "惠支付" & Manualmarking)
            {
                payWayName += "[手工标记]";
            }

            _vipPrepaidAmountPayments.Add(payWayName, payed.ToString("F2"));
            _vipPrepaidAfterGiftCoupon = giftCouponsNames;
            _vipPrepaidAfterGiftIntegrals = giftScore;
        }

        //添加预售单和退单
        public void LoadPreviewData(BillType billType, PosSale posSale, List<PosSaleDetail> posSaleDetailList,
            List<PosSaleGoodsSpec> posSaleGoodsSpec, int orderSource, PosOrderInfo posOrderInfo,
            List<PosOrderDetail> posOrderDetailList, List<PosSalePayment> posSalePaymentList = null)
        {
            // Stores a sale and its optional order data for preview or refund printing.
            BillType = billType;
            _posSale = posSale;
            _posSaleDetails = posSaleDetailList;
            _posSaleGoodsSpecs = posSaleGoodsSpec;
            if (posOrderInfo != null)
            {
                OrderModeEnum tmpOrderModeEnum;
                // ordermode is parsed through its string form. Enum.TryParse also accepts numeric
                // strings that match no named member. On failure _orderMode keeps its previous
                // value.
                if (posOrderInfo.ordermode != null &&
                    Enum.TryParse(posOrderInfo.ordermode.ToString(), out tmpOrderModeEnum))
                {
                    _orderMode = tmpOrderModeEnum;
                }
            }

            OrderSource tmpOrderSource;
            // posSale must be non-null. The order source and sub-resource are set only when
            // salemode parses. The sub-resource is -1 when there is no order info or no value.
            if (Enum.TryParse(posSale.salemode.ToString(), out tmpOrderSource))
            {
                _orderSource = tmpOrderSource;
                _orderSubResource = posOrderInfo?.elemeSubResource ?? -1;
            }

            _posOrderInfo = posOrderInfo;
            _posOrderDetails = posOrderDetailList;
            _posSaleGoodsSpecs = posSaleGoodsSpec;
            _posSalePayments = posSalePaymentList;
        }

        /// <summary>
        /// The plans and template arguments serve as fallbacks. A plan that results from
        /// GetTemplate takes precedence, and its JSON replaces any passed template.
        /// </summary>
        public List<CustomizeSettlementTemplate> GenerationPreviewTemplate(CustomizeBillPrint currentPlans = null,
            List<CustomizeSettlementTemplate> currentTemplate = null)
        {
            try
            {
                // Passed by ref, so GetTemplate can replace the plan used below.
                GetTemplate(ref currentPlans);
                if (currentPlans != null)
                {
                    currentTemplate =
                        PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.Json2CustomizeSettlementTemplates(
                            currentPlans.json);
                }

                if (currentTemplate != null)
                {
                    // This runs on the full list before hidden items are removed. RemoveAll then
                    // changes the list in place, including a list the caller passed in.
                    InitNormalGoodsList(currentTemplate);
                    currentTemplate.RemoveAll(item => !item.show);
                    return currentTemplate;
                }
            }
            catch (Exception e)
            {
                // Errors are only logged. The caller gets currentTemplate as it stood when the
                // exception hit, which may be null or partly processed.
                _log.Error("自定义打印预览方法出现异常", e);
            }

            return currentTemplate;
        }

        /// <summary>
        /// Maps a bill type to its configured plan list. KuCunDanJu and ChuZhiDanJu share the
        /// settlement plan with JieZhangDan. Any other bill type returns null.
        /// </summary>
        public static List<CustomizeBillPrint> GetPrintPlansByBillType(BillType billType)
        {
            List<CustomizeBillPrint> currentPlans = null;
            switch (billType)
            {
                case BillType.PeiSongDan:
                    // currentPlans is always null on entry to the switch, so each ??= acts as a
                    // plain assignment.
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan;
                    break;
                case BillType.JieZhangDan:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan;
                    break;
                case BillType.YuDaDan:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan;
                    break;
                case BillType.KuCunDanJu:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan;
                    break;
                case BillType.ChuZhiDanJu:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan;
                    break;
                case BillType.QingDan:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan;
                    break;
                case BillType.ChuDaDan:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan;
                    break;
                case BillType.JiaoBanDuiZhangBiao:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan;
                    break;
                case BillType.ChongZhiPingZheng:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.RechargeCertificatePrintPlan;
                    break;
                case BillType.Refund:
                    currentPlans ??= PosTrade.CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan;
                    break;
            }

            return currentPlans;
        }

        /// <summary>
        /// Only ChuDaDan and QingDan can be refused. They print when Business is "1" or the cashier
        /// holds the lingshouchuda right. Every other bill type returns true.
        /// </summary>
        private bool VerifyPlanCanPrint()
        {
            var canPrint = true;
            switch (BillType)
            {
                case BillType.ChuDaDan:
                    if (PosTrade.CurrUserLogin.Business != "1" &&
                        !PosTrade.CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda))
                    {
                        canPrint = false;
                    }

                    break;
                case BillType.QingDan:
                    if (PosTrade.CurrUserLogin.Business != "1" &&
                        !PosTrade.CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda))
                    {
                        canPrint = false;
                    }

                    break;
            }

            return canPrint;
        }
    }
}
