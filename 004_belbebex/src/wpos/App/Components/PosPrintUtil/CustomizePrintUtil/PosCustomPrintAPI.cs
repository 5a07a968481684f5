/*
 * Prepares the data for printing several kinds of bill through user-defined templates. Each
 * constructor fills a different part of the private state: sale, order, shift, or card-recharge
 * data. The sale constructors look up the table name in the logged-in user's loaded table list
 * whenever the sale has a positive table id. The order constructor sets BillType to PeiSongDan,
 * and LoadData_ChuDa sets ChuDaDan. HandoverReconciliationHandler requires BillType
 * JiaoBanDuiZhangBiao. It loads the template through GetTemplate and parses its JSON into
 * settlement template nodes. It then adds any missing "other-order-jdong-*" children by cloning
 * their "other-order-wechat-*" siblings, and hands the whole list to TemplateDataHandler.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        private BillScheme _billScheme;

        /// <summary>
        /// Selects the bill kind. The order constructor sets it to PeiSongDan and LoadData_ChuDa
        /// sets it to ChuDaDan. HandoverReconciliationHandler throws unless it is
        /// JiaoBanDuiZhangBiao.
        /// </summary>
        public BillType BillType;
        public List<GoodsSalesInfo> GoodsSalesInfos { get; set; } = null;
        public bool IsFromAutoPrint { get; set; } = false;
        /// <summary>
        /// Only the first sale constructor sets this to true, and only on a reprint whose sale has
        /// a xudanNum above zero. Everywhere else it keeps its false initializer.
        /// </summary>
        public bool IsXudan = false;
        private readonly string _indentString = "  ";

        private Dictionary<string, decimal> _tradeHistoryDictionary;
        private bool _isRePrint;
        private bool _isOrderRePrint;
        /// <summary>
        /// Holds the table name. The second sale constructor first stores its desktopNumber
        /// argument here, and a successful table lookup then overwrites it.
        /// </summary>
        private string _desktopNumber;
        public bool isChangeMemoAlert = false;
        public string oldMemo = "";
        public List<PrintGoodsInfo> PrintGoodsInfos { get; set; } = null;
        /// <summary>
        /// Starts as null, and the parameterless constructor sets it to null again.
        /// </summary>
        private string _cashiername { set; get; } = null;
        private bool _isPrintTastePrice { set; get; } = true;

        #region  自定义打印

        private PosCustomizeDriverPrintUtil _customizeDriverPrintUtil { set; get; }
        private PosCustomizeWebPrintUtil _customizeWebPrintUtil { set; get; }
        private PosCustomizeUSBPrintUtil _customizeUSBPrintUtil { set; get; }
        private PosCustomizeComPrintUtil _customizeComPrintUtil { set; get; }
        private PosCustomizeParallelPrintUtil _customizeParallelPrintUtil { set; get; }
        /// <summary>
        /// These three lists start empty rather than null, in every constructor, because they are
        /// field initializers.
        /// </summary>
        private List<BillSchemeProduceArea> _billSchemeProduceAreas = new List<BillSchemeProduceArea>();
        private List<BillSchemeProduceCategory> _billSchemeProduceCategory = new List<BillSchemeProduceCategory>();
        private List<BillSchemeProduceGoods> _billSchemeProduceGoods = new List<BillSchemeProduceGoods>();


        private BillSchemeAdvanceStatement _billSchemeAdvanceStatement;
        private BillSchemeClearGoods _billSchemeClearGoods;
        private BillSchemeDistribution _billSchemeDistribution;
        private BillSchemeExchangCheck _billSchemeExchangCheck;
        private BillSchemeProduce _billSchemeProduce;
        private BillSchemeRefund _billSchemeRefund;
        private BillSchemeSettlement _billSchemeSettlement;

        #endregion

        private DateTime _endTime { set; get; }

        public string TitleAttach { set; get; }

        /// <summary>
        /// 交班的时候 打印要用到
        /// </summary>
        private List<LogoutCardHistory> _logoutCardHistories { set; get; }
        private OrderModeEnum _orderMode { set; get; }
        private int _orderSubResource { set; get; }
        private OrderSource _orderSource { set; get; }
        private int _distribution { set; get; }
        private PosCashierWork _posCashierWork { set; get; }

        private List<PosOrderDetail> _posOrderDetails { set; get; }
        private PosOrderInfo _posOrderInfo { set; get; }

        /// <summary>
        /// 交班的时候 打印要用到
        /// </summary>
        private List<PosPrintPayment> _posPrintPayments { set; get; }
        private PosSale _posSale { set; get; }
        private List<PosSaleDetail> _posSaleDetails { set; get; }
        private List<PosSaleGoodsSpec> _posSaleGoodsSpecs { set; get; }
        private List<PosSalePayment> _posSalePayments { set; get; }
        private List<PosSale> _posSales { set; get; }
        private List<PrintGoodsInfo> _printGoodsInfos_refund { set; get; }
        private bool _isPrintSingleNote { set; get; }
        private string _reserveAmount { set; get; }
        private DateTime _startTime { set; get; }
        private List<VipTradeHistory> _vipTradeHistories { set; get; }
        private List<TransferPaymentPrintRecord> _transferPaymentPrintRecords { set; get; }

        private Tuple<string, int, decimal> _abnormalPaymentInfo { set; get; }

        private string _vipTitle = string.Empty;
        private string _vipCardNo = string.Empty;
        private string _vipName = string.Empty;
        private string _vipPhone = string.Empty;
        private string _vipPrepaidTime = string.Empty;
        private string _vipBalancePrepaidBefore = string.Empty;
        private string _vipPrepaidAmount = string.Empty;
        private string _vipBalancePrepaidAfter = string.Empty;
        private string _vipPrepaidAmountDetail = string.Empty;
        private string _vipPrepaidAmountDetailPaid = string.Empty;
        private string _vipPrepaidAmountDetailGift = string.Empty;
        /// <summary>
        /// Starts as an empty dictionary, so code that reads it does not need a null check.
        /// </summary>
        private Dictionary<string, string> _vipPrepaidAmountPayments = new Dictionary<string, string>();
        private string _vipPrepaidAfterGift = string.Empty;
        private string _vipPrepaidAfterGiftCoupon = string.Empty;
        private string _vipPrepaidAfterGiftIntegrals = string.Empty;
        private string _chuzhiTime = "";
        private string _timeCardAmount = string.Empty;
        private bool _isTimeCard = false;
        private TimesCardInfo _timeCardGoodsInfo = null;
        private bool _jieZhangShiJianIsCurrentTime = false;


        /// <summary>
        /// The first sale constructor, the second sale constructor and the shift constructor chain
        /// to this one through this(). The order constructor and the recharge constructor do not
        /// chain to it, but the field initializers still run for them.
        /// </summary>
        public PosCustomPrintAPI()
        {
            _cashiername = null;
        }

        /// <summary>
        /// Keeps a deep copy of the detail list, so the "(套)" prefixing below does not change the
        /// caller's objects. The payment and spec lists are stored as the same references that were
        /// passed in.
        /// </summary>
        public PosCustomPrintAPI(PosSale posSale,
                                 List<PosSaleDetail> posSaleDetails,
                                 List<PosSalePayment> posSalePayments,
                                 List<PosSaleGoodsSpec> posSaleGoodsSpecs,
                                 bool isRePrint = false) : this()
        {
            _posSale = posSale;
            // The table lookup runs only for a positive tableid. FindAll followed by
            // FirstOrDefault takes the first table with a matching Id. If no table matches,
            // _desktopNumber stays null.
            if (posSale.tableid > 0)
            {
                var posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == posSale.tableid).FirstOrDefault();

                if (posTableControl != null)
                {
                    _desktopNumber = posTableControl.Name;
                }

            }
            _posSaleDetails = JsonUtil.DeepCopy(posSaleDetails);
            _posSalePayments = posSalePayments;
            _posSaleGoodsSpecs = posSaleGoodsSpecs;
            _isRePrint = isRePrint;
            // Adds the "(套)" prefix to each line that has a parentpackagid above zero, unless its
            // name already contains the prefix. For example, "Cola" with parentpackagid 5 becomes
            // "(套)Cola", while the same line with parentpackagid 0 or null is left unchanged.
            // Contains is evaluated only after the package id check passes.
            _posSaleDetails.ForEach(s => s.datailname = ((s.parentpackagid != null && s.parentpackagid > 0 && !s.datailname.Contains("(套)")) ? "(套)" : "") + s.datailname);

            // IsXudan is derived only on the reprint path. For a first print it stays false even
            // if xudanNum is set.
            if (isRePrint)
            {
                if (_posSale.xudanNum != null && _posSale.xudanNum.Value > 0)
                {
                    IsXudan = true;
                }
            }

        }

        /// <summary>
        /// The steps must run in this order. desktopNumber is stored first so that a found table
        /// can override it. _posOrderInfo must be assigned before LoadData_ChuDa runs, because that
        /// method reads ordermode and the sub-resource value from it.
        /// </summary>
        public PosCustomPrintAPI(PosSale posSale, List<PosSaleDetail> posSaleDetailList, List<PosSaleGoodsSpec> posSaleGoodsSpec, int orderSource, bool isRePrint, string desktopNumber = null, PosOrderInfo posOrderInfo = null) : this()
        {
            _isRePrint = isRePrint;
            _posOrderInfo = posOrderInfo;
            _desktopNumber = desktopNumber;

            if (posSale.tableid > 0)
            {
                var posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == posSale.tableid).FirstOrDefault();

                if (posTableControl != null)
                {
                    _desktopNumber = posTableControl.Name;
                }

            }
            OrderSource orderSourceTemp;
            // Enum.TryParse accepts both member names and numeric strings. When parsing fails,
            // _orderSource keeps its previous value. LoadData_ChuDa repeats this same parse on the
            // same salemode.
            if (Enum.TryParse(posSale.salemode.ToString(), out orderSourceTemp))
            {
                _orderSource = orderSourceTemp;
            }

            LoadData_ChuDa(posSale, posSaleDetailList, posSaleGoodsSpec, orderSource);
        }

        /// <summary>
        /// Hands all the work for the shift bill to LoadData_JiaoBan. That call passes
        /// transferPaymentPrintRecords before reserveAmount and cashiername, which differs from the
        /// order of this constructor's own parameters.
        /// </summary>
        public PosCustomPrintAPI(List<PosSale> posSales,
                                 List<PosSaleDetail> posSaleDetails,
                                 List<PosPrintPayment> posPrintPayments,
                                 List<VipTradeHistory> vipTradeHistories,
                                 List<LogoutCardHistory> logoutCardHistories,
                                 PosCashierWork posCashierWork,
                                 DateTime startTime,
                                 DateTime endTime,
                                 string reserveAmount = "",
                                 string cashiername = "",
                                 List<TransferPaymentPrintRecord> transferPaymentPrintRecords = null,
                                 Tuple<string, int, decimal> abnormalPaymentInfo = null) : this()
        {
            LoadData_JiaoBan(posSales, posSaleDetails,
                             posPrintPayments, vipTradeHistories,
                             logoutCardHistories,
                             posCashierWork,
                             startTime, endTime,
                             transferPaymentPrintRecords,
                             reserveAmount,
                             cashiername, abnormalPaymentInfo);
        }

        /// <summary>
        /// Sets BillType to PeiSongDan here, because this constructor does not chain to this(). The
        /// payment list defaults to null when the caller omits it.
        /// </summary>
        public PosCustomPrintAPI(PosOrderInfo posOrderInfo, List<PosOrderDetail> posOrderDetailList, List<PosSaleGoodsSpec> posSaleGoodsSpec, List<PosSalePayment> posSalePaymentList = null, int distribution = 0, bool isReprint = false)
        {

            BillType = BillType.PeiSongDan;

            // When paystatus is 1, distribution is forced to 0 unless it is 2. For example,
            // paystatus 1 with distribution 1 stores 0, paystatus 1 with distribution 2 keeps 2,
            // and paystatus 0 keeps whatever value was passed.
            if (posOrderInfo.paystatus == 1 && distribution != 2)
            {
                distribution = 0;
            }
            _distribution = distribution;
            _posOrderInfo = posOrderInfo;
            _posOrderDetails = posOrderDetailList;
            _posSaleGoodsSpecs = posSaleGoodsSpec;
            _posSalePayments = posSalePaymentList;
            _isOrderRePrint = isReprint;

        }

        /// <summary>
        /// Forwards every argument to LoadData_ChongZhiPingZheng, adding false and an empty string
        /// for that method's last two parameters.
        /// </summary>
        public PosCustomPrintAPI(
            string cardNumber,
            decimal payed,
            decimal pretotal,
            decimal aftertotal,
            string payWayName,
            bool isTimeCard,
            TimesCardInfo timeCardInfo = null,
            bool isPreview = false,
            string payTime = "",
            decimal giftAmount = 0,
            string title = null,
            string correctStr = null,
            string vipName = null,
            string vipPhone = null,
            bool Manualmarking = false,
            string giftScore = "",
            string giftCouponsNames = "")
        {
            LoadData_ChongZhiPingZheng(cardNumber, payed, pretotal, aftertotal, payWayName, isTimeCard, timeCardInfo, isPreview, payTime, giftAmount, title, correctStr, vipName, vipPhone, Manualmarking, giftScore, giftCouponsNames, false, "");

        }

        /// <summary>
        /// 交班对账表
        /// </summary>
        public List<CustomizeSettlementTemplate> HandoverReconciliationHandler()
        {
            // Guards against use with any other BillType, so the settlement-node handling below
            // runs only for the shift reconciliation bill.
            if (BillType != BillType.JiaoBanDuiZhangBiao)
            {
                throw new ArgumentException("BillType 应为 交班对账表");
            }
            CustomizeBillPrint customizeBillPrint = null;//打印模板
            List<CustomizeSettlementTemplate> customizeSettlementTemplates = null;//结算数据源
            // GetTemplate fills the template through ref. If it leaves it null,
            // customizeSettlementTemplates stays null, TemplateDataHandler is skipped, and the
            // method returns null.
            GetTemplate(ref customizeBillPrint);
            if (customizeBillPrint != null)
            {
                customizeSettlementTemplates = CurrUserLogin.CurrReadAllOpt.CustomizePrint.Json2CustomizeSettlementTemplates(customizeBillPrint.json);
            }
            CustomizeSettlementTemplate temp1 = null;
            List<CustomizeSettlementTemplate> temp2 = null;
            // The null-conditional call makes temp1 null when no templates were parsed. The
            // "other-order" node is extended only when it exists, is shown, and has a non-null,
            // non-empty childs list.
            temp1 = customizeSettlementTemplates?.FindAll(x => x.id == "other-order").FirstOrDefault();
            if (temp1 != null && temp1.childs != null && temp1.show)
            {
                temp2 = temp1.childs;
                if (temp2.Count > 0)
                {
                    // The JD count, amount and received lines are added only when the template
                    // lacks them and has the matching WeChat line. Each is cloned from that WeChat
                    // line, so it takes the same layout attributes. Running this again on the same
                    // template adds nothing new, because the ids are checked first.
                    CustomizeSettlementTemplate countChild = temp2.FindAll(x => x.id == "other-order-jdong-count").FirstOrDefault();
                    if (countChild == null && temp2.Exists(x => x.id == "other-order-wechat-count"))
                    {
                        //京东订单笔数
                        countChild = JsonUtil.DeepCopy(temp2.FindAll(x => x.id == "other-order-wechat-count").FirstOrDefault());
                        // The deep copy keeps the new node from sharing its attrs object with the
                        // sibling it was cloned from. If that sibling had no attrs, an empty one
                        // is created so that nameText can be set.
                        if (countChild.attrs == null)
                        {
                            countChild.attrs = new Attrs();
                        }
                        countChild.id = "other-order-jdong-count";
                        countChild.text = "京东订单笔数:";
                        countChild.attrs.nameText = "京东订单笔数:";
                        temp2.Add(countChild);
                    }
                    CustomizeSettlementTemplate ammountChild = temp2.FindAll(x => x.id == "other-order-jdong-price").FirstOrDefault();
                    if (ammountChild == null && temp2.Exists(x => x.id == "other-order-wechat-price"))
                    {
                        //京东订单金额
                        ammountChild = JsonUtil.DeepCopy(temp2.FindAll(x => x.id == "other-order-wechat-price").FirstOrDefault());
                        if (ammountChild.attrs == null)
                        {
                            ammountChild.attrs = new Attrs();
                        }
                        ammountChild.id = "other-order-jdong-price";
                        ammountChild.text = "京东订单金额:";
                        ammountChild.attrs.nameText = "京东订单金额:";
                        temp2.Add(ammountChild);
                    }
                    CustomizeSettlementTemplate receivedChild = temp2.FindAll(x => x.id == "other-order-jdong-paid").FirstOrDefault();
                    if (receivedChild == null && temp2.Exists(x => x.id == "other-order-wechat-paid"))
                    {
                        //京东订单实收
                        receivedChild = JsonUtil.DeepCopy(temp2.FindAll(x => x.id == "other-order-wechat-paid").FirstOrDefault());
                        if (receivedChild.attrs == null)
                        {
                            receivedChild.attrs = new Attrs();
                        }
                        receivedChild.id = "other-order-jdong-paid";
                        receivedChild.text = "京东订单实收:";
                        receivedChild.attrs.nameText = "京东订单实收:";
                        temp2.Add(receivedChild);
                    }
                    // temp2 is the same list object as temp1.childs, so the new children have
                    // already been added in place. This assignment stores that same list back.
                    temp1.childs = temp2;
                }
            }
            // TemplateDataHandler receives the full list, including any newly added child nodes.
            // The same list is then returned to the caller.
            if (customizeSettlementTemplates != null)
            {
                TemplateDataHandler(customizeSettlementTemplates);
            }
            return customizeSettlementTemplates;
        }

        /// <summary>
        /// Unlike the first sale constructor, this stores the detail list by reference without
        /// deep-copying it and adds no "(套)" prefix. The orderSource argument is not read in this
        /// method.
        /// </summary>
        private void LoadData_ChuDa(PosSale posSale, List<PosSaleDetail> posSaleDetails, List<PosSaleGoodsSpec> posSaleGoodsSpec, int orderSource)
        {

            BillType = BillType.ChuDaDan;

            _posSale = posSale;
            _posSaleDetails = posSaleDetails;
            _posSaleGoodsSpecs = posSaleGoodsSpec;

            OrderModeEnum modeEnum;
            // The order mode is set only when an order is present, its ordermode has a value, and
            // that value parses to the enum. Otherwise _orderMode and _orderSubResource keep their
            // defaults.
            if (_posOrderInfo != null)
            {
                if (_posOrderInfo.ordermode.HasValue)
                {
                    if (Enum.TryParse(_posOrderInfo.ordermode.ToString(), out modeEnum))
                    {
                        _orderMode = modeEnum;
                        // A null sub-resource is stored as -1, so -1 means the value is absent.
                        // For example, a null value gives -1 and a value of 3 gives 3.
                        _orderSubResource = _posOrderInfo.elemeSubResource != null ? _posOrderInfo.elemeSubResource.Value : -1;
                    }
                }

            }
            OrderSource orderSourceTemp;
            if (Enum.TryParse(posSale.salemode.ToString(), out orderSourceTemp))
            {
                _orderSource = orderSourceTemp;
            }

        }



    }



}
