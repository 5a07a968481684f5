namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    using DbLinq.Data.Linq;
    using Newtonsoft.Json.Linq;
    using belbebex.core.extension;
    using belbebex.pos.constant;
    using belbebex.pos.extension;
    using belbebex.pos.goods.models;
    using belbebex.pos.model.cashierdb;
    using belbebex.pos.model.cashierdb.table;
    using belbebex.pos.product;
    using belbebex.pos.ui.Controls;
    using belbebex.pos.ui.Forms;
    using belbebex.pos.ui.UserControls;
    using belbebex.pos.utils;
    using belbebex.wpos.App.Common.PosPublic;
    using belbebex.wpos.App.Components.FrmCommonUtil;
    using belbebex.wpos.App.Components.PosMember;
    using belbebex.wpos.App.Components.PosMember.View;
    using belbebex.wpos.App.Components.PosOrder;
    using belbebex.wpos.App.Components.PosPayOut.View;
    using belbebex.wpos.App.Components.PosTableView;
    using belbebex.wpos.App.Components.PosTableView.PosTableModel;
    using belbebex.wpos.App.Components.PosTrade;
    using belbebex.wpos.App.Components.PosTrade.Controller;
    using belbebex.wpos.App.Components.PosTrade.Info;
    using belbebex.wpos.App.Components.PosWeb;
    using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
    using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using Label = System.Windows.Forms.Label;

    /// <summary>
    /// 线上订单业务类
    /// </summary>
    public class NewOrderMainController
    {
        /// <summary>
        /// log4net日志
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewOrderMainController));
        /// <summary>
        /// 线程锁对象
        /// </summary>
        private static readonly object _lockObj = new Object();
        private readonly MetroGrid _dataGridView;
        private readonly MetroGrid _detailGridView;
        private readonly Label _labname;
        private readonly Label _labaddress;
        private readonly Label _labAR;
        private Label _labRemarks;
        private readonly PosOrderBc _posOrderBc;
        private readonly Label _labPrompt;
        /// <summary>
        /// 确认送达按钮
        /// </summary>
        private BtnEx btnDeliver_Print;
        /// <summary>
        /// 送达完成按钮
        /// </summary>
        private BtnEx btnReceive_Deliver_Finish;
        /// <summary>
        /// 拒绝付错按钮
        /// </summary>
        private BtnEx btnRefuse_Print;
        /// <summary>
        /// 都打印按钮
        /// </summary>
        private BtnEx btnRefuse_Print_Refund;
        /// <summary>
        /// 厨打按钮
        /// </summary>
        private BtnEx btnChuda;
        private readonly PosMemberBC _posMemberBc;
        private NewPaging _paging;
        private int nCurrPageNum;
        private int nCurrPageCount;
        private int nMaxPageNum;
        private int ntotal;
        public int RowIndex;
        private Label _labDiscount;
        private Label _labDeliveryfee;
        private Label _labPackage;
        private Label _labDeliverystatus;
        private Label _labDeliverTime;
        private Label _labCreateTime;
        private Panel _pnlDelivery;
        private Panel _pnl_labDeliverystatus;
        private Panel _pnlPackage;
        private static belbebex.wpos.App.Components.PosTableView.PosTableBc _posTableBc = new PosTableBc();
        private List<PosOrderInfo> LastPosOrderInfos = new List<PosOrderInfo>();
        private List<PosOrderDetail> CopyposOrderDetails = new List<PosOrderDetail>();
        private string PosOrderStatusRefuseRefund = "ORDERSTATUS_REFUSE_CHARGEBACK";
        private string PosOrderStatusRefund = "ORDERSTATUS_CHARGEBACK";
        private string PosOrderStatusPaisongZhong = "ORDERSTATUS_PAISONGZHONG";

        /// <summary>
        /// 总数量
        /// </summary>
        public int nTotal
        {
            get
            {
                return ntotal;
            }
            set
            {
                ntotal = value;
                _paging.TotalRows = value;
            }
        }

        /// <summary>
        /// 拒绝付错按钮文本
        /// </summary>
        private string BtnRefusePrintRefundText
        {
            get
            {
                return this.btnRefuse_Print_Refund.Text;
            }
            set
            {
                this.btnRefuse_Print_Refund.Text = value;

                if (value == "拒绝")
                {
                    this.btnRefuse_Print_Refund.Tag = BtnOperationTypeEnum.Refuse;
                }

                else if (value == "退款")
                {
                    this.btnRefuse_Print_Refund.Tag = BtnOperationTypeEnum.Refund;
                }
                else if (value == "处理退款")
                {
                    this.btnRefuse_Print_Refund.Tag = BtnOperationTypeEnum.Handle_Refund;
                }
                else
                {
                    this.btnRefuse_Print_Refund.Tag = BtnOperationTypeEnum.Print;
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataGridView1">主界面表格对象</param>
        /// <param name="detailGridView">详细表格对象</param>
        /// <param name="btnqueren">确认送达按钮</param>
        /// <param name="btnjujue">送达完成按钮</param>
        /// <param name="btnpeisong">拒绝付错按钮</param>
        /// <param name="labname">客户姓名</param>
        /// <param name="labaddress">地址</param>
        /// <param name="labAR">应收</param>
        /// <param name="labRemarks">备注</param>
        /// <param name="posOrderBc">订单模块业务对象</param>
        /// <param name="labPrompt">提示信息</param>
        /// <param name="btnall">都打印按钮</param>
        public NewOrderMainController(MetroGrid dataGridView1, MetroGrid detailGridView, BtnEx btnqueren, BtnEx btnjujue, BtnEx btnpeisong,
            Label labname, Label labaddress, Label labAR, Label labRemarks, PosOrderBc posOrderBc, Label labPrompt, NewPaging paging, BtnEx btnall, BtnEx btnChuda,
            Label labDiscount, Label labDeliveryfee, Label labPackage,
            Label labDeliverystatus, Label labDeliverTime, Panel pnlDelivery, Panel pnl_labDeliverystatus, Panel pnlPackage, Label labCreateTime)
        {
            this._dataGridView = dataGridView1;
            this._detailGridView = detailGridView;
            this._labname = labname;
            this._labaddress = labaddress;
            this._labAR = labAR;
            btnDeliver_Print = btnqueren;
            btnReceive_Deliver_Finish = btnjujue;
            btnRefuse_Print = btnpeisong;
            this.btnChuda = btnChuda;
            this._posOrderBc = posOrderBc;
            this._labPrompt = labPrompt;
            this._paging = paging;
            this._posMemberBc = new PosMemberBC();
            this.btnRefuse_Print_Refund = btnall;
            this._labRemarks = labRemarks;

            _labDiscount = labDiscount;
            _labDeliveryfee = labDeliveryfee;
            _labPackage = labPackage;
            _labDeliverystatus = labDeliverystatus;
            _labDeliverTime = labDeliverTime;
            _labCreateTime = labCreateTime;
            _pnlDelivery = pnlDelivery;
            _pnl_labDeliverystatus = pnl_labDeliverystatus;
            _pnlPackage = pnlPackage;
        }

        public NewOrderMainController(PosOrderBc posOrderBc, PosMemberBC posMemberBc)
        {
            _posOrderBc = posOrderBc;
            _posMemberBc = posMemberBc;
        }

        /// <summary>
        /// 设置验证各个控件
        /// </summary>
        public void SetConClick()
        {
            this.btnDeliver_Print.Text = "打印";
            this.btnReceive_Deliver_Finish.Visible = false;
            this.btnRefuse_Print.Text = "修改";

            this.nCurrPageNum = 1;
            if (_paging.cobCurrPageCount.SelectedItem == null)
            {
                this.nCurrPageCount = 100;
            }
            else
            {
                this.nCurrPageCount = Convert.ToInt32(_paging.cobCurrPageCount.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        public void BindEvent()
        {
            this.btnDeliver_Print.BtnClick -= btnConfirm_Click;
            this.btnReceive_Deliver_Finish.BtnClick -= QueRenClick;
            this.btnRefuse_Print.BtnClick -= JuJueClick;
            this.btnChuda.BtnClick -= ChudaClick;
            this._dataGridView.CellClick -= GridViewCellClick;
            this.btnRefuse_Print_Refund.BtnClick -= BtnAllgClick;

            this._paging.PageChanged -= Paging_tbCurrPageNumChanged;
            this._paging.cobCurrPageCount.TextChanged -= Paging_cobCurrPageCountChanged;

            this.btnDeliver_Print.BtnClick += btnConfirm_Click;
            this.btnReceive_Deliver_Finish.BtnClick += QueRenClick;
            this.btnRefuse_Print.BtnClick += JuJueClick;
            this.btnChuda.BtnClick += ChudaClick;
            this._dataGridView.CellClick += GridViewCellClick;
            this.btnRefuse_Print_Refund.BtnClick += BtnAllgClick;

            this._paging.PageChanged += Paging_tbCurrPageNumChanged;
            this._paging.cobCurrPageCount.TextChanged += Paging_cobCurrPageCountChanged;

            this._dataGridView.InvokeAndClose(new Action(() => this._dataGridView.Refresh()));

            this._dataGridView.CurrentCellChanged -= CurrentChangedEvent;
            this._dataGridView.CurrentCellChanged += CurrentChangedEvent;
        }

        /// <summary>
        /// 厨打
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ChudaClick(object sender, EventArgs e)
        {
            try
            {
                belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                PosOrderInfo posOrderInfo = GetCurrentPosSale();
                List<PosOrderDetail> currPosOrderDetails = JsonUtil.DeepCopy<List<PosOrderDetail>>(CurrUserLogin.PosOrderDetails);
                CurrTradeInfo tempCurrSaleTradeInfo = new CurrTradeInfo();
                List<RetailProdInfo> tempCurrRetailProdInfo = new List<RetailProdInfo>();
                if ((posOrderInfo.ordermode == (int)OrderModeEnum.UnDefined || (posOrderInfo.ordermode == (int)OrderModeEnum.DiningHere && !string.IsNullOrEmpty(posOrderInfo.tablecode))))
                {
                    _log.Info("手动接单接口返回信息2" + posOrderInfo.id);
                    DealTangshiOrder(posOrderInfo, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo);
                    tempCurrRetailProdInfo.ForEach(x => x.Status = 0);
                }
                string tableName = "";
                if (string.IsNullOrEmpty(posOrderInfo.tablecode))
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 0;
                    CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = "";
                }
                else
                {
                    PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(p => p.Code == posOrderInfo.tablecode);
                    if (tableInfo != null)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = tableInfo.Name;
                        tableName = tableInfo.Name;
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = posOrderInfo.tablecode;
                    }
                }
                if (string.IsNullOrEmpty(tableName) && !string.IsNullOrEmpty(posOrderInfo.meituandayseq))
                {
                    tableName = posOrderInfo.meituandayseq;
                }
                new Thread(() =>
                {
                    _log.DebugFormat("Thread start: '{0}'", "ChuDaClick");
                    if (posOrderInfo.ordermode == (int)OrderModeEnum.DiningHere || (posOrderInfo.ordermode == (int)OrderModeEnum.Seckill && posOrderInfo.flashordertype == (int)OrderModeEnum.DiningHere))
                    {
                        if (!string.IsNullOrEmpty(posOrderInfo.tablecode) && !string.IsNullOrEmpty(tempCurrSaleTradeInfo.PosOrderId))
                        {
                            posPrintCtr.ChudaOrderToTableOrTag(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, posOrderInfo, tableName);
                        }
                        else
                        {
                            posPrintCtr.ChudaOrder(posOrderInfo, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KitchenTakeaway, true, false, "");
                            posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posOrderInfo.ordercode, tableName, posOrderInfo.remark, -1, -1);
                        }
                    }
                    else
                    {
                        if (posOrderInfo.ordermode == (int)OrderModeEnum.Takeout || (posOrderInfo.ordermode == (int)OrderModeEnum.Seckill && posOrderInfo.flashordertype == (int)OrderModeEnum.Takeout))
                        {
                            posPrintCtr.ChudaOrder(posOrderInfo, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KitchenTakeout, true, false, "");
                            posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posOrderInfo.ordercode, tableName, posOrderInfo.remark, -1, -1);
                        }
                        else
                        {
                            if (posOrderInfo.ordermode == (int)OrderModeEnum.UnDefined)
                            {
                                posPrintCtr.ChudaOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false, true);
                            }
                            else
                            {
                                List<object> printCurrPods = PosConvert.ConvertToListObject(currPosOrderDetails.FindAll(v => v.goodsinfoid != -9999));
                                foreach (PosOrderDetail pod in printCurrPods)
                                {
                                    pod.receivedamount = Math.Round(pod.salepriceactual.GetValueOrDefault() * (decimal)pod.quantity.GetValueOrDefault(1M), 2);
                                }
                                posPrintCtr.ChudaOrder(posOrderInfo, printCurrPods, posOrderInfo.ordermode.GetValueOrDefault(1), true, false, "");
                                posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posOrderInfo.ordercode, tableName, posOrderInfo.remark, posOrderInfo.ordermode.GetValueOrDefault(-1), posOrderInfo.elemeSubResource.GetValueOrDefault(-1));
                            }
                        }
                    }
                    _log.DebugFormat("Thread end: '{0}'", "ChuDaClick");
                })
                {
                    IsBackground = true
                }.Start();
            }
            catch (Exception error)
            {
                _log.Error("打印厨打出现异常。", error);
            }
        }

        /// <summary>
        /// 确认送达
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.PosOrderDetails == null || CurrUserLogin.PosOrderDetails.Count == 0)
            {
                using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                {
                    string message = "获取订单明细失败，请稍后";
                    frm.SetInit(message, false, false);
                    frm.ShowDialog(_labaddress.FindForm());
                }
                return;
            }

            List<PosOrderDetail> currPosOrderDetails = JsonUtil.DeepCopy(CurrUserLogin.PosOrderDetails);

            PosOrderInfo posSale = GetCurrentPosSale();
            if (posSale != null)
            {
                if ((posSale.orderstatus == (int)OrderStatusEnum.Accepted
                        || posSale.orderstatus == (int)OrderStatusEnum.Print_Lable
                        || (posSale.orderstatus == (int)OrderStatusEnum.MakePayment && posSale.ordermode == (int)OrderModeEnum.ChainFulfillment)) && posSale.ordermode != (int)OrderModeEnum.DiningHere && !(posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))
                {
                    _log.DebugFormat("Thread start: '{0}'", "ChangeOrderStatus");
                    string result = string.Empty;
                    bool isRetry = false;
                    if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                    {
                        bool Check = false;

                        if (PosFuncPub.OrderBeiCanTimeCheck(posSale, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BeiCanTime))
                        {
                            Check = true;
                        }
                        else
                        {
                            using (FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false))
                            {
                                dialog.SetInit("当前订单未满足备餐时间，是否继续配送？", "询问", "确认配送", "稍后配送", true, false, false, false, 10);
                                if (DialogResult.OK != dialog.ShowDialog(_labaddress.FindForm()))
                                {
                                    _log.Debug("当前订单未满足备餐时间，稍后配送，单号：" + posSale.ordercode);
                                    Check = false;
                                }
                                else
                                {
                                    _log.Debug("当前订单未满足备餐时间，确认配送，单号：" + posSale.ordercode);
                                    Check = true;
                                }
                            }
                        }

                        if (Check == true)
                        {
                            using (FrmOrderSend frm = new FrmOrderSend())
                            {
                                if (frm.ShowDialog(_labaddress.FindForm()) == DialogResult.OK)
                                {
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SendWay == "1")
                                    {
                                        result = PosApi.PolymerizationSendByMyself(posSale.id, CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderName, CurrUserLogin.CurrReadAllOpt.PosOptPrm.SenderTel);
                                    }
                                    else
                                    {
                                        result = PosApi.PolymerizationSend(posSale.id, "", "");
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        result = _posTableBc.ChangeOrderStatusRetry(posSale.id, PosOrderStatusPaisongZhong, out isRetry, null, 3);
                    }
                    JObject json = JsonUtil.JsonToJObject(result);
                    if (isRetry || "true".Equals((string)json["success"]) || (bool)json["isSuccess"])
                    {
                        if (posSale.orderstatus == (int)OrderStatusEnum.MakePayment && posSale.ordermode == (int)OrderModeEnum.ChainFulfillment)
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes--;
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes < 0)
                            {
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSDeliveryCapacityShortageTimes = 0;
                            }
                        }
                        if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                        {
                            PosFuncPub.DelWaitingPeiSongOrder(posSale.ordercode);
                        }
                        posSale.orderstatus = (int)OrderStatusEnum.Pendeliver;
                        this._dataGridView.InvokeAndClose(new Action(ShowResult));
                    }

                    _log.DebugFormat("Thread end: '{0}'", "ChangeOrderStatus");
                }
                else
                {
                    belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                    if (posSale.ordermode == (int)OrderModeEnum.DiningHere || posSale.ordermode == (int)OrderModeEnum.Takeout || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))
                        posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.TakeAway, true, true, null);
                    else
                        posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.TakeAway, true, false, null);
                }
            }
        }

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void QueRenClick(object sender, EventArgs e)
        {
            if (CurrUserLogin.PosOrderDetails == null || CurrUserLogin.PosOrderDetails.Count == 0)
            {
                using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                {
                    string message = "获取订单明细失败，请稍后";
                    frm.SetInit(message, false, false);
                    frm.ShowDialog(_labaddress.FindForm());
                }
                return;
            }

            List<PosOrderDetail> currPosOrderDetails = JsonUtil.DeepCopy(CurrUserLogin.PosOrderDetails);

            currPosOrderDetails = handlePackage(currPosOrderDetails);

            PosOrderInfo posSale = GetCurrentPosSale();
            if (posSale != null)
            {
                _log.Info("QueRenClick按钮手动接单接口返回信息1" + posSale.id);

                if (posSale.orderstatus == (int)OrderStatusEnum.Not_Received)
                {
                    if (!this.btnReceive_Deliver_Finish.Enabled)
                    {
                        return;
                    }
                    this.btnReceive_Deliver_Finish.Enabled = false;
                    string result = string.Empty;
                    bool isRetry = false;
                    if (posSale.ordermode == (int)OrderModeEnum.Delivery
                        || posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                    {
                        if (posSale.lowIncomeOrder == true)
                        {
                            using (FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false))
                            {
                                dialog.SetInit("此订单预计收入过低，是否继续接单", "询问", "继续接单", "暂不接单", true, false, false, false, 10);
                                if (DialogResult.OK != dialog.ShowDialog(_labaddress.FindForm()))
                                {
                                    _log.Debug("低实收订单，暂不接单，单号：" + posSale.ordercode);
                                    this.btnReceive_Deliver_Finish.Enabled = true;
                                    return;
                                }
                            }
                        }

                        result = PosApi.PolymerizationConfirmOrder(posSale.id);
                    }
                    else
                    {
                        result = _posTableBc.ChangeOrderStatusRetry(posSale.id, "ORDERSTATUS_YIJIEDAN",
                            out isRetry, "1", 3);
                    }

                    if (string.IsNullOrWhiteSpace(result))
                    {
                        WindowsControl.ShowTextWindows(_labaddress.FindForm(), "接单失败，请刷新后重试");
                        return;
                    }
                    JObject json = JsonUtil.JsonToJObject(result);
                    if (isRetry || "true".Equals((string)json["success"]) || "True".Equals((string)json["isSuccess"]))
                    {
                        string tableName = "";
                        CurrTradeInfo tempCurrSaleTradeInfo = new CurrTradeInfo();
                        List<RetailProdInfo> tempCurrRetailProdInfo = new List<RetailProdInfo>();

                        switch ((OrderModeEnum)posSale.ordermode.Value)
                        {
                            case OrderModeEnum.DiningHere:
                                if (posSale.payway == (int)PayWayEnum.WechatMiniProgram)
                                {
                                    posSale.TransTerminal = (int)DeviceOptEnum.MinProgram;
                                }
                                break;

                            case OrderModeEnum.Takeout:
                                if (posSale.payway == (int)PayWayEnum.MeituanPay)
                                {
                                    posSale.TransTerminal = (int)DeviceOptEnum.MeituanPay;
                                }
                                break;

                            case OrderModeEnum.UnDefined:
                                posSale.TransTerminal = (int)DeviceOptEnum.Web;
                                break;

                            case OrderModeEnum.Seckill:
                                posSale.TransTerminal = (int)DeviceOptEnum.Flash;
                                break;

                            case OrderModeEnum.Group:
                                posSale.TransTerminal = (int)DeviceOptEnum.Group;
                                break;

                            default:
                                break;
                        }

                        if (posSale.ordermode == (int)OrderModeEnum.UnDefined || ((posSale.ordermode == (int)OrderModeEnum.DiningHere || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere)) && !string.IsNullOrEmpty(posSale.tablecode)))
                        {
                            _log.Info("手动接单接口返回信息2" + posSale.id);
                            DealTangshiOrder(posSale);
                        }

                        if (string.IsNullOrEmpty(posSale.tablecode))
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 0;
                            CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = "";
                        }
                        else
                        {
                            PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Code == posSale.tablecode).FirstOrDefault();
                            if (tableInfo != null)
                            {
                                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = tableInfo.Name;
                                tableName = tableInfo.Name;
                            }
                            else
                            {
                                CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy = posSale.tablecode;
                            }
                        }
                        if (string.IsNullOrEmpty(tableName) && !string.IsNullOrEmpty(posSale.meituandayseq))
                        {
                            tableName = posSale.meituandayseq;
                        }
                        TableOrderDetail tableOrderDto = _posTableBc.QueryTableOrderDetail(posSale.id.Obj2Int(), (int)TableOrderDetail.QueryOrderType.ALL);
                        posSale.orderstatus = tableOrderDto.orderStatus;
                        posSale.confirmOrderSource = (int)ConfirmWayEnum.Pos;
                        new Thread(() =>
                        {
                            _log.DebugFormat("Thread start: '{0}'", "QueRenClick Not_Received");
                            belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();

                            if (posSale.ordermode == (int)OrderModeEnum.DiningHere || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))
                            {
                                if (string.IsNullOrEmpty(posSale.tablecode))
                                {
                                    posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KitchenTakeaway, false, false, "");
                                    posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, tableName, posSale.remark, -1, -1);

                                    if (posSale.payway != (int)PayWayEnum.MeituanPay
                                    && posSale.payway != (int)PayWayEnum.WechatMiniProgram)
                                        posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KehuDan, false, true, null);
                                }
                            }
                            else if (posSale.ordermode == (int)OrderModeEnum.Takeout || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.Takeout))
                            {
                                posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KitchenTakeout, false, false, "");
                                posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KehuDan, false, false, null);
                                posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, tableName, posSale.remark, -1, -1);
                            }
                            else if (posSale.ordermode == (int)OrderModeEnum.UnDefined)
                            {
                                posPrintCtr.ChudaOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false, false);   //打印厨打联
                                posPrintCtr.TakeGoodOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);  //打印出餐联
                            }
                            else if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                                || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                                || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                                || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                            {
                                List<PosOrderDetail> printCurrPods = CurrUserLogin.PosOrderDetails.FindAll(v => v.goodsinfoid != -9999);
                                foreach (PosOrderDetail pod in printCurrPods)
                                {
                                    pod.receivedamount = Math.Round(pod.salepriceactual.GetValueOrDefault() * (decimal)pod.quantity.GetValueOrDefault(1M), 2);
                                }
                                posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(printCurrPods),
                                    (int)OrderPrintType.TakeAway, false, false, "");  //打印厨打联
                                posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, tableName, posSale.remark, posSale.ordermode.GetValueOrDefault(-1), posSale.elemeSubResource.GetValueOrDefault(-1));
                                posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(CurrUserLogin.PosOrderDetails), (int)OrderPrintType.TakeAway, false, false, null);     // 打印出餐联
                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseChuCan)
                                {
                                    // 确认订单后，判断是否需要自动配送，订单为已接单-自动配送开启
                                    if (posSale.ordermode != (int)OrderModeEnum.OnlineMallFulfillment && posSale.ordermode != (int)OrderModeEnum.ChainFulfillment &&
                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong && posSale.orderstatus == (int)OrderStatusEnum.Accepted)
                                    {
                                        if (PosFuncPub.OrderBeiCanTimeCheck(posSale, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BeiCanTime))
                                        {
                                            JObject jsonPeisong = JsonUtil.JsonToJObject(PosApi.PolymerizationSend(posSale.id, "", ""));

                                            if ((bool?)jsonPeisong["isSuccess"] == true)
                                            {
                                                posSale.orderstatus = (int)OrderStatusEnum.Pendeliver;
                                                //配送成功后刷新数据
                                                this._dataGridView.InvokeAndClose(new Action(this.ShowResult));
                                            }
                                        }
                                        else
                                        {
                                            PosFuncPub.InsertWaitingPeiSongOrder(posSale);
                                        }
                                    }
                                }
                                //订单修改提示
                                string orderAttributeModify = posSale.orderAttributeModify;

                                if (!string.IsNullOrEmpty(posSale.orderAttributeModify))
                                {
                                    var p2posDisCntArray = Newtonsoft.Json.Linq.JArray.Parse(orderAttributeModify);
                                    if (p2posDisCntArray != null)
                                    {
                                        foreach (JObject ji in p2posDisCntArray)
                                        {
                                            if ((string)ji["type"] == "1")
                                            {
                                                string newValue = (string)ji["data"]["newValue"];
                                                string oldValue = (string)ji["data"]["oldValue"];

                                                PosFuncPub.InsertPosOrderAlert(posSale.ordercode, PosOrderAlertType.ChangeMemo, newValue, oldValue);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(currPosOrderDetails.FindAll(v => v.goodsinfoid != -9999).ToList()), (int)OrderPrintType.TakeAway, false, false, "");
                                posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, tableName, posSale.remark, -1, -1);
                                posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.TakeAway, false, false, null);
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong && posSale.orderstatus == (int)OrderStatusEnum.Accepted)
                                {
                                    bool isSendRetry = false;
                                    JObject jsonSend = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(posSale.id, PosOrderStatusPaisongZhong, out isSendRetry, null, 3));
                                    if (isSendRetry || "true".Equals((string)jsonSend["success"]))
                                    {
                                        posSale.orderstatus = (int)OrderStatusEnum.Pendeliver;
                                        this._dataGridView.InvokeAndClose(new Action(this.ShowResult));
                                    }
                                }
                            }
                            this._dataGridView.InvokeAndClose(new Action(this.ShowResult));
                            this._labaddress.FindForm().InvokeAndClose(new Action(() =>
                            {
                                this.btnReceive_Deliver_Finish.Enabled = true;
                            }));
                            _log.DebugFormat("Thread end: '{0}'", "QueRenClick Not_Received");
                        })
                        { IsBackground = true }.Start();
                    }
                    else
                    {
                        this.btnReceive_Deliver_Finish.Enabled = true;
                        string message = (string)json["msg"];
                        WindowsControl.ShowTextWindows(_labaddress.FindForm(), message);
                    }
                    //根据播报类型进行播报
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType > 0)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceScanEnum.Contains(posSale.orderResource) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ScanAddGoods)
                        {
                            _posOrderBc.SubTTSTimes(1);
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceMiniProEnum.Contains(posSale.orderResource) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_MiniProgrmOrder)
                        {
                            _posOrderBc.SubTTSTimes(1);
                        }
                    }

                    //低实收订单，播报余量减一
                    if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                    {
                        if (posSale.lowIncomeOrder == true)
                        {
                            _posOrderBc.SubLowIncomTimes(1);
                        }
                    }

                }
                else
                {
                    List<PosSalePayment> posSalePaymentList = null;
                    if (posSale.paystatus == (int)PayStatusEnum.Paid)
                    {
                        if ((posSale.ordermode == (int)OrderModeEnum.ShopFulfillment || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                            && btnReceive_Deliver_Finish.Text == "出餐")
                        {
                            if (posSale.orderstatus == (int)OrderStatusEnum.Print_Lable)
                            {
                                WindowsControl.ShowTextWindows(_labaddress.FindForm(), "已出餐");
                                return;
                            }
                            bool IsContinue = false;
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseChuCan)
                            {
                                if (PosFuncPub.OrderBeiCanTimeCheck(posSale, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BeiCanTime))
                                {
                                    IsContinue = true;
                                }
                                else
                                {
                                    using (FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false))
                                    {
                                        dialog.SetInit("当前订单未满足备餐时间，是否继续出餐？", "询问", "确认出餐", "稍后出餐", true, false, false, false, 10);
                                        if (DialogResult.OK != dialog.ShowDialog(_labaddress.FindForm()))
                                        {
                                            _log.Debug("当前订单未满足备餐时间，稍后出餐，单号：" + posSale.ordercode);
                                            IsContinue = false;
                                        }
                                        else
                                        {
                                            _log.Debug("当前订单未满足备餐时间，确认出餐，单号：" + posSale.ordercode);
                                            IsContinue = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                IsContinue = true;
                            }

                            if (IsContinue)
                            {
                                JObject catStatus = JsonUtil.JsonToJObject(PosApi.PolymerizationConfirmMeal(posSale.id));
                                if ("True".Equals((string)catStatus["isSuccess"]))
                                {
                                    posSale.orderstatus = (int)OrderStatusEnum.Print_Lable;
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong)
                                    {
                                        if (PosFuncPub.OrderBeiCanTimeCheck(posSale, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BeiCanTime))
                                        {
                                            JObject jsonPeisong = JsonUtil.JsonToJObject(PosApi.PolymerizationSend(posSale.id, "", ""));
                                            if ((bool)jsonPeisong["isSuccess"])
                                            {
                                                posSale.orderstatus = (int)OrderStatusEnum.Pendeliver;
                                                WindowsControl.ShowTextWindows(_labaddress.FindForm(), "出餐成功,自动配送成功");
                                                _log.Debug("出餐成功,自动配送成功,单号：" + posSale.ordercode);
                                            }
                                            else
                                            {
                                                WindowsControl.ShowTextWindows(_labaddress.FindForm(), "出餐成功,自动配送失败");
                                                _log.Debug("出餐成功,自动配送失败,单号：" + posSale.ordercode);
                                            }
                                        }
                                        else
                                        {
                                            PosFuncPub.InsertWaitingPeiSongOrder(posSale);
                                        }
                                    }
                                    else
                                    {
                                        WindowsControl.ShowTextWindows(_labaddress.FindForm(), "出餐成功");
                                        _log.Debug("出餐成功,单号：" + posSale.ordercode);
                                    }
                                    this._dataGridView.InvokeAndClose(new Action(ShowResult));
                                }
                                else
                                {
                                    string errMsg = (string)catStatus["message"] == null ? (string)catStatus["Message"] : (string)catStatus["message"];
                                    errMsg = string.IsNullOrEmpty(errMsg) ? "出餐失败，请重试！" : "出餐失败，具体原因：" + errMsg + "，请重试！";
                                    _log.Debug("出餐失败,单号：" + posSale.ordercode);
                                    WindowsControl.ShowTextWindows(_labaddress.FindForm(), errMsg);
                                    return;
                                }
                            }
                            return;
                        }

                        if (posSale.orderstatus == (int)OrderStatusEnum.Pendeliver ||
                            (posSale.orderstatus == (int)OrderStatusEnum.Accepted && (posSale.ordermode == (int)OrderModeEnum.Takeout
                            || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.Takeout)
                            || posSale.ordermode == (int)OrderModeEnum.DiningHere
                            || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))))
                        {
                            this.btnReceive_Deliver_Finish.Enabled = false;
                            new Thread(() =>
                            {
                                _log.DebugFormat("Thread start: '{0}'", "QueRenClick YIPAISONG");

                                bool isRetry = false;
                                JObject json = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(posSale.id,
                                    "ORDERSTATUS_YIPAISONG", out isRetry, null, 3));
                                if (isRetry || "true".Equals((string)json["success"]))
                                {
                                    if (posSale.ordermode == (int)OrderModeEnum.Takeout || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.Takeout))
                                    {
                                        posSale.orderstatus = (int)OrderStatusEnum.PreOrderApproved;
                                    }
                                    else if (posSale.ordermode == (int)OrderModeEnum.DiningHere
                                    || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))
                                    {
                                        posSale.orderstatus = (int)OrderStatusEnum.WorkCompleted;
                                    }
                                    else
                                    {
                                        posSale.orderstatus = (int)OrderStatusEnum.Completed;
                                    }

                                    this._labaddress.FindForm().InvokeAndClose(new Action(() =>
                                    {
                                        this.btnReceive_Deliver_Finish.Enabled = true;
                                    }));
                                    this._dataGridView.InvokeAndClose(new Action(ShowResult));
                                }
                                _log.DebugFormat("Thread end: '{0}'", "QueRenClick YIPAISONG");
                            })
                            { IsBackground = true }.Start();

                            return;
                        }
                    }
                    else if (posSale.paystatus == (int)PayStatusEnum.NotPaid)
                    {
                        // posSale 先点“结算”再点 “完成”
                        if (posSale.orderstatus == (int)OrderStatusEnum.Pendeliver ||
                            posSale.orderstatus == (int)OrderStatusEnum.Completed || posSale.orderstatus == (int)OrderStatusEnum.Accepted)
                        {
                            if (((BtnEx)sender).Text != "结算") return;

                            if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                            {
                                string message = "当前退货模式，无法结算，请先退出退货模式！";
                                using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
                                {
                                    frm.SetInit(message, false, false);
                                    frm.ShowDialog(_labaddress.FindForm());
                                }
                                return;
                            }
                            List<RetailProdInfo> retailProdInfos = new List<RetailProdInfo>();

                            TradeProdBC tbc = TradeProdBC.Instance;
                            try
                            {
                                using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                                {
                                    using (CashierDataContext db = new CashierDataContext(conn))
                                    {
                                        if (db.Connection.State == ConnectionState.Closed)
                                        {
                                            db.Connection.Open();
                                        }

                                        // 根据的选中订单的详细加载商品
                                        foreach (PosOrderDetail row in currPosOrderDetails)
                                        {
                                            RetailProdInfo retailInfo = new RetailProdInfo();
                                            retailInfo.GoodsId = Convert.ToInt32(row.goodsinfoid);

                                            retailInfo.GoodsName = row.goodsinfoname;

                                            if (row.ispackage)
                                            {
                                                if (row.goodsinfoid == 0)//套餐
                                                {
                                                    retailInfo.IsPackage = true;
                                                    retailInfo.GoodsId = Convert.ToInt32(row.goodspackageid);
                                                    retailInfo.GoodsName = row.goodspackagename;

                                                    retailInfo.Quantity = Convert.ToDecimal(row.quantity);

                                                    Package package = (from o in db.Package
                                                                       where o.id == row.goodspackageid
                                                                       select o).FirstOrDefault<Package>();
                                                    retailInfo.SalePrice = package != null ? Convert.ToDecimal(package.saleprice) : 0;
                                                    retailInfo.PrimeSalePrice = package != null ? Convert.ToDecimal(package.saleprice) : 0;
                                                    retailInfo.RetailLocalId = row.retailLocalId;
                                                    if (package != null)
                                                    {
                                                        retailInfo.Vip1Price = package.vipprice.GetValueOrDefault();
                                                        retailInfo.Vip2Price = package.vipPrice2.GetValueOrDefault();
                                                        retailInfo.Vip3Price = package.vipPrice3;
                                                        retailInfo.Vip4Price = package.vipPrice4;
                                                        retailInfo.Vip5Price = package.vipPrice5;
                                                    }

                                                    List<PosOrderDetail> quickList = currPosOrderDetails.FindAll(v => v.goodsinfoid != 0 && v.retailLocalId == row.retailLocalId).ToList();
                                                    retailInfo.GoodTemps = new List<GoodTemp>();
                                                    foreach (PosOrderDetail temp in quickList)
                                                    {
                                                        Goods goodes = (from o in db.Goods
                                                                        where o.id == temp.goodsinfoid
                                                                        select o).FirstOrDefault<Goods>();
                                                        if (goodes != null)
                                                        {
                                                            GoodTemp good = new GoodTemp(goodes);
                                                            good.ParterRetailLocalId = retailInfo.RetailLocalId;
                                                            good.Memprice = 0;
                                                            good.Memprice2 = 0;
                                                            good.Memprice3 = 0;
                                                            good.SalePrice = 0;
                                                            retailInfo.GoodTemps.Add(good);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    retailInfo.GoodsId = Convert.ToInt32(row.goodsinfoid);
                                                    retailInfo.GoodsName = row.goodsinfoname;
                                                    retailInfo.Quantity = Convert.ToDecimal(row.quantity);
                                                    retailInfo.IsPackageRetail = true;
                                                    retailInfo.RetailLocalId = row.localid;
                                                    retailInfo.ParentRetailLocalId = row.retailLocalId;
                                                    retailInfo.IsPackage = false;
                                                    retailInfo.SalePrice = Convert.ToDecimal(row.saleprice);
                                                    retailInfo.PrimeSalePrice = Convert.ToDecimal(row.saleprice);
                                                }
                                            }
                                            else
                                            {
                                                retailInfo.IsPackage = false;

                                                retailInfo.GoodsId = Convert.ToInt32(row.goodsinfoid);
                                                retailInfo.Quantity = Convert.ToDecimal(row.quantity);
                                                // 防止更改商品名称后 影响到退货时的查询
                                                retailInfo.GoodsName = row.goodsinfoname;

                                                Goods good = (from o in db.Goods
                                                              where o.id == retailInfo.GoodsId
                                                              select o).FirstOrDefault<Goods>();
                                                if ((good != null) && (good.ischangeprice))
                                                {
                                                    retailInfo.SalePrice = Convert.ToDecimal(row.saleprice);
                                                    retailInfo.PrimeSalePrice = Convert.ToDecimal(row.saleprice);
                                                }
                                                else
                                                {
                                                    retailInfo.SalePrice = Convert.ToDecimal(row.saleprice);
                                                    retailInfo.PrimeSalePrice = Convert.ToDecimal(row.saleprice);
                                                }
                                                if (good != null)
                                                {
                                                    retailInfo.Vip1Price = good.memprice;
                                                    retailInfo.Vip2Price = good.memprice2;
                                                    retailInfo.Vip3Price = good.memPrice3;
                                                    retailInfo.Vip4Price = good.memPrice4;
                                                    retailInfo.Vip5Price = good.memPrice5;
                                                }
                                            }

                                            retailInfo.SalePriceActual = Convert.ToDecimal(row.salepriceactual);

                                            retailInfo.Quantity = Convert.ToDecimal(row.quantity);
                                            retailInfo.Total = retailInfo.SalePriceActual * retailInfo.Quantity;
                                            retailInfo.DscRate = 100;
                                            retailInfo.GoodsSpecs = new List<GoodsSpec>();
                                            if (!string.IsNullOrEmpty(row.tasteName))
                                            {
                                                foreach (string item in row.tasteName.Split(',').ToList())
                                                {
                                                    GoodsSpec goodsSpec = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FindAll(p => p.goodsspectype.Equals(item)).FirstOrDefault();
                                                    GoodsSpec spec = new GoodsSpec();
                                                    spec.goodsspectype = item;
                                                    if (goodsSpec != null)
                                                    {
                                                        spec.price = Convert.ToDecimal(goodsSpec.price);
                                                    }
                                                    retailInfo.GoodsSpecs.Add(spec);
                                                }
                                                retailInfo.flavor_price = Convert.ToDecimal(row.specAddAmount) / Convert.ToDecimal(row.quantity);
                                            }
                                            if (row.isfreeofcharge.HasValue && row.isfreeofcharge.Value)
                                            {
                                                retailInfo.IsFree = true;
                                                retailInfo.DscTotal = retailInfo.SalePriceActual * retailInfo.Quantity;
                                                retailInfo.SalePrice = 0;
                                                retailInfo.SalePriceActual = 0;
                                                retailInfo.Total = 0 * retailInfo.Quantity;
                                            }
                                            else
                                            {
                                                retailInfo.IsFree = false;
                                            }
                                            GoodTemp mGoodTemp = new GoodTemp(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(g => g.id == retailInfo.GoodsId));

                                            mGoodTemp.PromotionInfo = tbc.CheckPromotion(mGoodTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), mGoodTemp.IsPackage, (mGoodTemp.Toweigh == 1 && mGoodTemp.PriceType == 0), null);
                                            retailInfo.PromotionInfo = mGoodTemp.PromotionInfo;

                                            if (!(retailInfo.Isweigh == "1" && retailInfo.isTiWeight))
                                            {
                                                //重新自动抹零
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1)
                                                {
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4)
                                                    {
                                                        if (retailInfo.Isweigh == "1" && retailInfo.isTiWeight)
                                                        {
                                                            return;
                                                        }
                                                        if (retailInfo != null && retailInfo.IsPackageRetail == false)
                                                        {
                                                            if (Math.Round((retailInfo.SalePriceActual * retailInfo.Quantity) + retailInfo.MljTotal - retailInfo.Total, 2, MidpointRounding.AwayFromZero) != Math.Round(retailInfo.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero))
                                                            {
                                                                retailInfo.BarcodeSingleWipeOutAmount = Math.Round((retailInfo.SalePriceActual * retailInfo.Quantity) + retailInfo.MljTotal - retailInfo.Total, 2, MidpointRounding.AwayFromZero);
                                                            }
                                                            decimal dscTotal = Math.Round(GetAutoDsc.GetAutoDscTotal(retailInfo.Total - retailInfo.MljTotal, CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut, CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree), 2, MidpointRounding.AwayFromZero);
                                                            retailInfo.BarcodeSingleWipeOutAmount += dscTotal;
                                                            retailInfo.Total = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? Math.Round(retailInfo.Total, 2, MidpointRounding.AwayFromZero) + dscTotal : Math.Round(retailInfo.Total, 2, MidpointRounding.AwayFromZero) - dscTotal;
                                                        }
                                                    }
                                                }
                                            }

                                            retailProdInfos.Add(retailInfo);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("SavePosOptPrm 执行异常", ex);
                            }
                            tbc.CalcPromotion(retailProdInfos);

                            CurrUserLogin.CurrReadAllOpt.IsOrderTrade = true;
                            DialogResult dialogResult = DialogResult.Cancel;
                            FrmNewPayMeony mFrmMask = null;

                            try
                            {
                                mFrmMask = FrmNewPayMeony.GetInstance(false, false, null, false);
                                if (mFrmMask.InvokeRequired)
                                {
                                    _log.Info("FrmNewPayMeony窗体跨线程调用");
                                    mFrmMask.Invoke(new MethodInvoker(() =>
                                    {
                                        mFrmMask.Set_2(retailProdInfos);
                                        dialogResult = mFrmMask.ShowDialog(((Control)this._dataGridView).FindForm());
                                    }));
                                }
                                else
                                {
                                    _log.Info("FrmNewPayMeony窗体主线程调用");
                                    mFrmMask.Set_2(retailProdInfos);
                                    dialogResult = mFrmMask.ShowDialog(((Control)this._dataGridView).FindForm());
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("FrmNewPayMeony窗体遇到异常，重新创建FrmNewPayMeony窗体", ex);
                                mFrmMask = FrmNewPayMeony.GetInstance(false, false, null, true);
                                mFrmMask.Set_2(retailProdInfos);
                                dialogResult = mFrmMask.ShowDialog(((Control)this._dataGridView).FindForm());
                            }
                            if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes)
                            {
                                // 付款成功后修改订单状态

                                posSale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                                posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                posSale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                                posSale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;//抹零
                                posSale.receivedamount = posSale.totalamount;//增加实收金额

                                posSalePaymentList = PosConvert.ConverToPrintSalePayments(posSale.ordercode, JsonUtil.DeepCopy(CurrUserLogin.CurrHistLsPayDetailEntityInfo));
                                CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
                                CurrUserLogin.CurrSaleTradeInfo.FreeTotal = 0;
                                CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
                                CurrUserLogin.CurrSaleTradeInfo.Total = 0;
                                CurrUserLogin.CurrReadAllOpt.IsOrderTrade = false;
                                string payLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                new Thread(() =>
                                {
                                    _log.DebugFormat("Thread start: '{0}'", "QueRenClick PAYSTATUS_YES");
                                    bool isRetry = false;
                                    JObject json = JsonUtil.JsonToJObject(_posTableBc.ChangePayStatusRetry(posSale.id, "PAYSTATUS_YES",
                                        out isRetry, posSale.discountamount, 3));
                                    if (isRetry || "true".Equals((string)json["success"]))
                                    {
                                        _posOrderBc.SaveSale(posSale, currPosOrderDetails);//保存 餐厅订单基本信息_餐厅订单商品详情信息 及 修改餐厅订单基本信息_餐厅订单支付方式信息
                                        CurrTransactionInfo.DelCurrTransactionInfo(payLsNo);
                                        posSale.paystatus = (int)PayStatusEnum.Paid;
                                        belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                                        posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), 0, false, true, posSalePaymentList);
                                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                                        PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView);
                                        this._dataGridView.InvokeAndClose(new Action(ShowResult));
                                    }
                                    _log.DebugFormat("Thread end: '{0}'", "QueRenClick PAYSTATUS_YES");
                                })
                                { IsBackground = true }.Start();
                                return;
                            }
                            else if (dialogResult == DialogResult.Cancel || dialogResult == DialogResult.No)
                            {
                                CurrUserLogin.CurrRetailProdInfo.Clear();
                                CurrUserLogin.CurrSaleTradeInfo.DscTotal = 0;
                                CurrUserLogin.CurrSaleTradeInfo.FreeTotal = 0;
                                CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
                                CurrUserLogin.CurrSaleTradeInfo.Total = 0;
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                                {
                                    belbebex.pos.cds.master.CdsMaster.Clear();
                                }
                            }
                        }
                    }
                    else if (posSale.paystatus == (int)PayStatusEnum.RefundRequest)
                    {
                        // 退款
                        if (posSale.orderstatus == (int)OrderStatusEnum.RefundRequest)
                        {
                            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true, _labaddress.FindForm()))
                            {
                                WindowsControl.ShowTextWindows(_labaddress.FindForm(), "无此权限无法进行操作");
                                return;
                            }
                            JObject json = JsonUtil.JsonToJObject(PosApi.PolymerizationAgreeRefund(posSale.id));

                            if ("True".Equals((string)json["isSuccess"]))
                            {
                                PosFuncPub.DelWaitingPeiSongOrder(posSale.ordercode);
                                // 低实收订单退单后订单播报余量减一
                                if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                                    || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                                    || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                                    || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                                {
                                    if (posSale.lowIncomeOrder == true)
                                    {
                                        _posOrderBc.SubLowIncomTimes(1);
                                    }
                                }
                                posSale.orderstatus = (int)OrderStatusEnum.RefundRequest;
                                posSale.paystatus = (int)PayStatusEnum.Refund;
                                string message = json["message"] == null ? "退款成功" : (string)json["message"];
                                WindowsControl.ShowTextWindows(_labaddress.FindForm(), message);
                                this._dataGridView.InvokeAndClose(new Action(ShowResult));
                                json = JsonUtil.JsonToJObject(PosApi.CallBack(posSale.id));
                                if ("SUCCESS".Equals((string)json["result"]))
                                {
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_WaiMaiOrder)
                                        TtsUtil.PlayVoiceTimes(Environment.CurrentDirectory + "/Data/Sounds/tts_cancel_order_notification.mp3", 1, 0);
                                    List<PosOrderDetail> posOrderDetails = DownloadPosOrder.ConvertPosOrderDetails(PosApi.DownloadOrderDetail(posSale.id), posSale.remark);
                                    posSale.paystatus = (int)PayStatusEnum.Refund;
                                    posSale.isrefund = true;
                                    belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                                    foreach (PosOrderDetail row in posOrderDetails)
                                    {
                                        row.isrefund = true;
                                    }
                                    posPrintCtr.PrintOrderCancel(posSale);  //打印订单取消联
                                    posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(posOrderDetails), 1);
                                    posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(JsonUtil.DeepCopy(
                                         posOrderDetails.FindAll(v => v.goodsinfoid != -9999))), 0, false, false, "");

                                    posPrintCtr.WaiMaijieDanLabel(JsonUtil.DeepCopy(posOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault())), posSale.ordercode, posSale.tablecode, posSale.remark, posSale.ordermode.GetValueOrDefault(-1), posSale.elemeSubResource.GetValueOrDefault(-1));

                                    return;
                                }
                            }
                            else
                            {
                                string message = json["message"] == null ? "请检查当前配置" : (string)json["message"];
                                WindowsControl.ShowTextWindows(_labaddress.FindForm(), message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拒绝
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void JuJueClick(object sender, EventArgs e)
        {
            BtnEx btn = sender as BtnEx;
            PosOrderInfo posSale = GetCurrentPosSale();
            List<PosOrderDetail> currPosOrderDetails = JsonUtil.DeepCopy<List<PosOrderDetail>>(CurrUserLogin.PosOrderDetails);
            if (posSale != null)
            {
                if (posSale.orderstatus == (int)OrderStatusEnum.Not_Received ||
                    posSale.orderstatus == (int)OrderStatusEnum.Print_Lable ||
                    (posSale.orderstatus == (int)OrderStatusEnum.Accepted && !(
                        posSale.ordermode == (int)OrderModeEnum.DiningHere ||
                        (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))) ||
                    posSale.orderstatus == (int)OrderStatusEnum.Pendeliver_Cancel)
                {
                    if (btn.Text.Contains("打印"))
                    {
                        new Action(() =>
                        {
                            _log.DebugFormat("Thread start: '{0}'", "ShowResult");
                            this._dataGridView.InvokeAndClose(new Action(ShowResult));
                            _log.DebugFormat("Thread end: '{0}'", "ShowResult");
                        }).BeginInvoke(null, null);
                        return;
                    }
                    string result = string.Empty;
                    bool isRetry = false;
                    if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                    {

                        //拒单，需选择拒单原因
                        FrmOrderRefusalReason frmOrderRefusal = new FrmOrderRefusalReason(true);
                        if (frmOrderRefusal.ShowDialog(_labaddress.FindForm()) == DialogResult.OK)
                        {
                            result = PosApi.PolymerizationCancelOrder(posSale.id, frmOrderRefusal.ReasonCode, frmOrderRefusal.Tag as string);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        result = _posTableBc.ChangeOrderStatusRetry(posSale.id,
                        "ORDERSTATUS_REFUSED", out isRetry, null, 3);
                    }

                    JObject json = JsonUtil.JsonToJObject(result);
                    if (isRetry || "true".Equals((string)json["success"]) || (bool)json["isSuccess"])
                    {
                        posSale.orderstatus = (int)OrderStatusEnum.Refused;
                        posSale.isrefund = true;
                        posSale.confirmOrderSource = (int)ConfirmWayEnum.Pos;

                        currPosOrderDetails.ForEach(x => x.isrefund = true);
                        if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                        {
                            // 当前订单同步进异常表，刷新异常播报弹窗数据
                            PosFuncPub.InsertPosOrderAlert(posSale.ordercode, PosOrderAlertType.OrderCancel);
                        }
                        new Thread(() =>
                        {
                            _log.DebugFormat("Thread start: '{0}'", "OrderPrint");
                            belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                            posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KitchenTakeout, false, false, "");
                            posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KehuDan, false, false, null);
                            posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, posSale.meituandayseq, posSale.remark, -1, -1);
                            _log.DebugFormat("Thread end: '{0}'", "OrderPrint");
                        })
                        { IsBackground = true }.Start();
                        this._dataGridView.InvokeAndClose(new Action(this.ShowResult));
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(_labaddress.FindForm(), "订单状态修改失败，无法拒绝");
                    }
                }
                else if (posSale.orderstatus == (int)OrderStatusEnum.Pendeliver ||
                        (posSale.orderstatus == (int)OrderStatusEnum.Accepted && (posSale.ordermode == (int)OrderModeEnum.DiningHere ||
                        (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere)) && posSale.paystatus == (int)PayStatusEnum.Paid))
                {
                    new Thread(() =>
                    {
                        _log.DebugFormat("Thread start: '{0}'", "OrderPrint");
                        belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                        posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KitchenTakeaway, false, false, "");
                        posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KehuDan, true, false, null);
                        posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, posSale.meituandayseq, posSale.remark, -1, -1);
                        _log.DebugFormat("Thread end: '{0}'", "OrderPrint");
                    })
                    { IsBackground = true }.Start();
                }
                else if (posSale.orderstatus == (int)OrderStatusEnum.RefundRequest
                    && posSale.paystatus == (int)PayStatusEnum.RefundRequest)
                {
                    //拒绝退款
                    string orderRejectRefundReason = "";
                    using (FrmOrderRejectRefund frmOrderRejectRefund = new FrmOrderRejectRefund())
                    {
                        if (frmOrderRejectRefund.ShowDialog(_labaddress.FindForm()) == DialogResult.Cancel)
                        {
                            return;
                        }
                        orderRejectRefundReason = (string)frmOrderRejectRefund.Tag;
                    }
                    JObject json = JsonUtil.JsonToJObject(PosApi.PolymerizationRejectRefund(posSale.id, orderRejectRefundReason));
                    if ("True".Equals((string)json["isSuccess"]))
                    {
                        WindowsControl.ShowTextWindows(_labaddress.FindForm(), "已拒绝");
                        posSale.orderstatus = (int)OrderStatusEnum.RefundRequest;
                        posSale.paystatus = (int)PayStatusEnum.RefuseRefund;
                        this._dataGridView.InvokeAndClose(new Action(ShowResult));
                    }
                    else
                    {
                        WindowsControl.ShowTextWindows(_labaddress.FindForm(), "拒绝退款失败，请检查相关配置是否正常");
                    }
                }

            }
        }

        /// <summary>
        /// 表格单元格点击事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void GridViewCellClick(object sender, EventArgs e)
        {
            try
            {
                ShowDetailLink();
            }
            catch (Exception error)
            {
                _log.Error("GridViewCellClick:", error);
            }
        }

        /// <summary>
        /// 都打印按钮点击事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void BtnAllgClick(object sender, EventArgs e)
        {
            Control txt = (sender as BtnEx);
            BtnOperationTypeEnum operationType = (BtnOperationTypeEnum)txt.Tag;
            if (txt == null)
            {
                return;
            }
            PosOrderInfo posSale = GetCurrentPosSale();
            if (posSale != null)
            {
                List<PosOrderDetail> currPosOrderDetails = JsonUtil.DeepCopy<List<PosOrderDetail>>(CurrUserLogin.PosOrderDetails);
                if (operationType == BtnOperationTypeEnum.Refuse)
                {
                    new Thread(() =>
                    {
                        _log.DebugFormat("Thread start: '{0}'", "BtnAllgClick REFUSED");
                        bool isRetry = false;
                        JObject json = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(posSale.id,
                            "ORDERSTATUS_REFUSED", out isRetry, null, 3));
                        if (isRetry || "true".Equals((string)json["success"]))
                        {
                            posSale.orderstatus = (int)OrderStatusEnum.Refused;
                            posSale.isrefund = true;
                            currPosOrderDetails.ForEach(x => x.isrefund = true);
                            belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                            int printType = 1;
                            if (posSale.ordermode == (int)OrderModeEnum.Takeaway)
                            {
                                printType = (int)OrderPrintType.KitchenTakeout;
                            }
                            else if (posSale.ordermode == (int)OrderModeEnum.DiningHere || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))
                            {
                                printType = (int)OrderPrintType.KitchenTakeaway;
                            }
                            string tableName = "";
                            if (!string.IsNullOrEmpty(posSale.tablecode))
                            {
                                PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Code == posSale.tablecode).FirstOrDefault();
                                if (tableInfo != null)
                                {
                                    tableName = tableInfo.Name;
                                }
                            }
                            if (string.IsNullOrEmpty(tableName) && !string.IsNullOrEmpty(posSale.meituandayseq))
                            {
                                tableName = posSale.meituandayseq;
                            }
                            posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), printType, false, false, "");
                            posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.KehuDan, false, printType == (int)OrderPrintType.KitchenTakeaway);
                            posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, tableName, posSale.remark, -1, -1);
                            this._dataGridView.InvokeAndClose(new Action(this.ShowResult));
                        }
                        else
                        {
                            string message = (string)json["msg"];
                            WindowsControl.ShowTextWindows(_labaddress.FindForm(), message);
                        }
                        _log.DebugFormat("Thread end: '{0}'", "BtnAllgClick REFUSED");
                    })
                    { IsBackground = true }.Start();
                }
                else if (operationType == BtnOperationTypeEnum.Refund)
                {
                    if (FrmHelper.ShowCancelOkDialog(_labaddress.FindForm(), "是否退款，退款金额将原路返回？") == DialogResult.OK)
                    {
                        if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true, _labaddress.FindForm()))
                        {
                            WindowsControl.ShowTextWindows(_labaddress.FindForm(), "无此权限无法进行操作");
                            return;
                        }
                        RefundOrderAfterFinished(posSale, PosOrderStatusRefund, OrderStatusEnum.Closed);
                    }
                }
                else if (operationType == BtnOperationTypeEnum.Handle_Refund)
                {
                    if (FrmHelper.ShowCancelOkDialog(_labaddress.FindForm(), "是否同意退款？") == DialogResult.OK)
                    {
                        if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true, _labaddress.FindForm()))
                        {
                            WindowsControl.ShowTextWindows(_labaddress.FindForm(), "无此权限无法进行操作");
                            return;
                        }
                        RefundOrderAfterFinished(posSale, PosOrderStatusRefund, OrderStatusEnum.Closed);
                    }
                    else
                    {
                        RefundOrderAfterFinished(posSale, PosOrderStatusRefuseRefund, OrderStatusEnum.Closed);
                    }
                }
                else if (operationType == BtnOperationTypeEnum.Print)
                {
                    if (posSale.orderstatus >= (int)OrderStatusEnum.Accepted)
                    {
                        if (currPosOrderDetails == null || currPosOrderDetails.Count == 0)
                        {
                            FrmHelper.ShowOkDialog(_labaddress.FindForm(), "获取订单明细失败，请稍后", false);
                            return;
                        }

                        belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();

                        if (posSale.ordermode == (int)OrderModeEnum.DiningHere || posSale.ordermode == (int)OrderModeEnum.Takeout || (posSale.ordermode == (int)OrderModeEnum.Seckill && posSale.flashordertype == (int)OrderModeEnum.DiningHere))
                        {
                            posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.TakeAway, true, true, null);
                        }
                        else
                        {
                            posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), (int)OrderPrintType.TakeAway, true, false, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 退单所需逻辑
        /// </summary>
        /// <param name="posSale"></param>
        /// <param name="change2Status"></param>
        /// <param name="nextStatus"></param>
        private void RefundOrderAfterFinished(PosOrderInfo posSale, string change2Status, OrderStatusEnum nextStatus)
        {
            try
            {
                _log.Debug("退款：" + posSale.id.ToString());
                List<PosOrderDetail> currPosOrderDetails = JsonUtil.DeepCopy<List<PosOrderDetail>>(CurrUserLogin.PosOrderDetails);
                bool isRetry = false;
                JObject json = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(posSale.id,
                    change2Status, out isRetry, null, 3));
                if (isRetry || "true".Equals((string)json["success"]))
                {
                    posSale.orderstatus = (int)OrderStatusEnum.Closed;

                    if (posSale.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posSale.ordermode == (int)OrderModeEnum.UnionFulfillment)
                    {
                        if (posSale.lowIncomeOrder == true)
                        {
                            _posOrderBc.SubLowIncomTimes(1);
                        }
                    }

                    if (change2Status == PosOrderStatusRefund)
                    {
                        PosFuncPub.DelWaitingPeiSongOrder(posSale.ordercode);
                        posSale.paystatus = (int)PayStatusEnum.Refund;
                        posSale.isrefund = true;
                        belbebex.wpos.App.Components.PosPrintUtil.PosPrintController posPrintCtr = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                        foreach (PosOrderDetail row in currPosOrderDetails)
                        {
                            row.isrefund = true;
                        }
                        new Thread(() =>
                        {
                            _log.DebugFormat("Thread start: '{0}'", "RefundOrderAfterFinished");
                            posPrintCtr.OrderPrint(posSale, PosConvert.ConvertToListObject(currPosOrderDetails), 1, false, false, null);
                            posPrintCtr.ChudaOrder(posSale, PosConvert.ConvertToListObject(JsonUtil.DeepCopy(
                                    currPosOrderDetails.FindAll(v => v.goodsinfoid != -9999))), 0, false, false, "");
                            string tablenum = posSale.tablecode;
                            if (string.IsNullOrEmpty(tablenum))
                            {
                                tablenum = posSale.meituandayseq;
                            }
                            posPrintCtr.WaiMaijieDanLabel(currPosOrderDetails.FindAll(v => v.ispricetag.GetValueOrDefault()), posSale.ordercode, tablenum, posSale.remark, posSale.ordermode.GetValueOrDefault(-1), posSale.elemeSubResource.GetValueOrDefault(-1));
                            _log.DebugFormat("Thread end: '{0}'", "RefundOrderAfterFinished");
                        })
                        { IsBackground = true }.Start();
                    }
                    else if (change2Status == PosOrderStatusRefuseRefund)
                    {
                        posSale.paystatus = (int)PayStatusEnum.RefuseRefund;
                    }
                    this._dataGridView.InvokeAndClose(new Action(ShowResult));
                }
                else
                {
                    string message = (string)json["msg"];
                    if (string.IsNullOrEmpty(message))
                    {
                        message = "退款失败请检测订单类型";
                    }
                    WindowsControl.ShowTextWindows(_labaddress.FindForm(), message);
                }
            }
            catch (Exception ex)
            {
                WindowsControl.ShowTextWindows(_labaddress.FindForm(), "操作失败，请重试！");
                _log.Error("btnBatchCompletion_Click", ex);
            }
        }

        private void DealTangshiOrder(PosOrderInfo po, ref CurrTradeInfo tempCurrSaleTradeInfo, ref List<RetailProdInfo> tempCurrRetailProdInfo)
        {
            PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Code == po.tablecode).FirstOrDefault();
            if (tableInfo != null)
            {
                decimal dbTotal = 0;
                GetTableNotPayInfo(tableInfo.Id, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo, ref dbTotal, po.id, true);
                tempCurrSaleTradeInfo.DeskNo = tableInfo.Name;
            }
        }

        private void DealTangshiOrder(PosOrderInfo po)
        {
            _log.Info("手动接单:订单ID:" + po.id + "订单号:" + po.ordercode + "桌台:" + po.tablecode + "订单状态:" + po.orderstatus + "支付状态:" + po.paystatus + "支付方式:" + po.payway);

            TableOrderDetail tableOrderDto = _posTableBc.QueryTableOrderDetail(po.id.Obj2Int(), (int)TableOrderDetail.QueryOrderType.ALL);
            if (tableOrderDto != null && tableOrderDto.id == po.id)
            {
                PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(x => x.Code == po.tablecode).FirstOrDefault();
                if (tableInfo != null)
                {
                    if (tableInfo.processingOrderList.FindAll(x => x.orderId == po.id).FirstOrDefault() == null)
                    {
                        _posTableBc.ChangeTableOrderId(tableInfo.Code, po.id, tableOrderDto.orderCode, false, tableOrderDto.tableOpenAt, tableOrderDto.eatPeople.GetValueOrDefault(), null);
                    }
                    _posTableBc.GetTableOrderInfo(po.id, tableInfo, tableOrderDto, po.paystatus.GetValueOrDefault() == (int)PayStatusEnum.Paid);
                    if (tableOrderDto.payWay != (int)PayWayEnum.WechatMiniProgram && tableOrderDto.payStatus == "1" && tableOrderDto.orderStatus != (int)OrderStatusEnum.Served)
                    {
                        _log.Info("先付后吃，手动接单处理:订单ID:" + po.id + "订单号:" + po.ordercode + "桌台:" + po.tablecode + "订单状态:" + po.orderstatus + "支付状态:" + po.paystatus + "支付方式:" + po.payway);
                        _posTableBc.TableOrderFinish(po.id, tableInfo.Code);
                        _log.Info("订单清台id" + po.id);
                        //清台
                        _posTableBc.TableClearance(po.id, tableInfo.Code, po.ordercode, true);
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前PosSale
        /// </summary>
        /// <returns></returns>
        public PosOrderInfo GetCurrentPosSale()
        {
            if (this._dataGridView.RowCount > 0 && this._dataGridView.CurrentRow != null)
            {
                // Under Mono, Rows.Add raises CurrentCellChanged before it sets the new row's values, so
                // the row has no id yet and no order is current.
                string ID = Convert.ToString(_dataGridView.Rows[_dataGridView.CurrentRow.Index].Cells["id"].Value);
                return CurrUserLogin.PosOrderInfos.Where(p => p.id == ID).FirstOrDefault<PosOrderInfo>();
            }
            return null;
        }

        /// <summary>
        /// 显示结果
        /// </summary>
        public void ShowResult()
        {
            if (CurrUserLogin.PosOrderInfos == null)
                return;
            LastPosOrderInfos = CurrUserLogin.PosOrderInfos;
            //更新分页数量信息
            this.nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)(CurrUserLogin.PosOrderInfos.Count()) / (double)(nCurrPageCount)));
            this.nMaxPageNum = this.nMaxPageNum == 0 ? 1 : this.nMaxPageNum;
            SetBindingSource(GetCurrPageData(CurrUserLogin.PosOrderInfos));
        }
        internal void ShowResult(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                if (CurrUserLogin.PosOrderInfos != null)
                {
                    List<PosOrderInfo> displayPosOrderInfos = CurrUserLogin.PosOrderInfos.FindAll(p => p.ordercode.Contains(text));
                    LastPosOrderInfos = displayPosOrderInfos;
                    //更新分页数量信息
                    this.nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)(CurrUserLogin.PosOrderInfos.Count()) / (double)(nCurrPageCount)));
                    this.nMaxPageNum = this.nMaxPageNum == 0 ? 1 : this.nMaxPageNum;
                    SetBindingSource(GetCurrPageData(LastPosOrderInfos));
                }
            }
            else
            {
                ShowResult();
            }
        }
        /// <summary>
        /// 设置表格数据源
        /// </summary>
        /// <param name="myPosEntity">订单集合</param>
        public void SetBindingSource(List<PosOrderInfo> myPosEntity)
        {
            BindingGrid(myPosEntity);
        }

        /// <summary>
        /// 绑定表格数据
        /// </summary>
        /// <param name="list">订单集合</param>
        private void BindingGrid(List<PosOrderInfo> list)
        {
            _dataGridView.Rows.Clear();
            _dataGridView.DataSource = null;
            this.RowIndex = 0;

            if (list != null && list.Count > 0)
            {
                _labPrompt.Visible = false;
                _detailGridView.Visible = true;
                this._detailGridView.Dock = DockStyle.Fill;

                InitGridRow(list);
                ShowDetailLink();
            }
            else
            {
                this.btnDeliver_Print.Visible = false;
                this.btnReceive_Deliver_Finish.Visible = false;
                this.btnRefuse_Print.Visible = false;
                _detailGridView.Visible = false;
                _labPrompt.Visible = true;
                _labPrompt.Dock = DockStyle.Fill;
                _labname.Text = "订餐人：                              电话：";
                _labaddress.Text = "地址：";
                _labAR.Text = "应付：";
                _labDeliverTime.Text = "";
                _labDiscount.Text = "";
            }
        }

        /// <summary>
        /// 初始化表格行数据
        /// </summary>
        /// <param name="s"></param>
        private void InitGridRow(List<PosOrderInfo> s)
        {
            s.ForEach(g =>
            {
                this.RowIndex++;
                string ordercode = g.ordercode;
                string orderModeDesc = DataConvert.GetOrderModeDesc((OrderModeEnum)g.ordermode.Value, g.elemeSubResource.GetValueOrDefault(-1), CurrUserLogin.Business);
                string createat = (g.allocationdate ?? g.createat.ToString("yyyy-MM-dd HH:mm:ss"));
                string orderstatus = DataConvert.GetOrderStatusDesc((OrderStatusEnum)g.orderstatus.Value);
                string paystatus = DataConvert.GetPayStatusDesc((PayStatusEnum)g.paystatus.Value);
                if (g.orderstatus == (int)OrderStatusEnum.RefundRequest)
                {
                    if (g.paystatus == (int)PayStatusEnum.Refund)
                    {
                        paystatus = "同意退款";
                    }
                    else if (g.paystatus == (int)PayStatusEnum.RefundRequest)
                    {
                        paystatus = "申请退款";
                    }
                }
                string confirmOrderSource = g.confirmOrderSource == (int)ConfirmWayEnum.Pos ? POSInformation.ApplicationName : "其它";
                if (g.orderstatus == (int)OrderStatusEnum.Not_Received)
                {
                    confirmOrderSource = "";
                }

                string orderid = g.id;
                string tablecode = g.tablecode;
                PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Code == g.tablecode).FirstOrDefault();
                if (tableInfo != null)
                {
                    tablecode = tableInfo.Name;
                }
                else if (!string.IsNullOrEmpty(g.meituandayseq))
                {
                    tablecode = g.meituandayseq;
                }
                else if (string.IsNullOrEmpty(tablecode))
                {
                    tablecode = ordercode.Substring(ordercode.Length - 2, 2);
                }
                object[] obj = new object[] { orderid, ordercode, orderModeDesc, createat, paystatus, orderstatus, confirmOrderSource, tablecode };
                _dataGridView.Rows.Add(obj);
            });
        }

        /// <summary>
        /// 显示详细信息
        /// </summary>
        private void ShowDetailLink()
        {
            if (this._dataGridView.CurrentRow != null)
            {
                PosOrderInfo posOrder = GetCurrentPosSale();
                if (posOrder != null)
                {
                    new Thread(() =>
                    {
                        _log.DebugFormat("Thread start: '{0}'", "DownloadOrderDetail");
                        lock (_lockObj)
                        {
                            try
                            {
                                if (CurrUserLogin.PosOrderDetails != null && CurrUserLogin.PosOrderDetails.Count > 0)
                                {
                                    CurrUserLogin.PosOrderDetails.Clear();
                                }
                                if (CopyposOrderDetails != null && CopyposOrderDetails.Count > 0)
                                {
                                    CopyposOrderDetails.Clear();
                                }
                                string res = PosApi.DownloadOrderDetail(posOrder.id);
                                CopyposOrderDetails = DownloadPosOrder.ConvertPosOrderDetails(res, posOrder.remark);
                                List<PosOrderDetail> copyposOrderDetails = JsonUtil.DeepCopy(CopyposOrderDetails);
                                CurrUserLogin.PosOrderDetails = handlePackage(copyposOrderDetails);
                                this._dataGridView.InvokeAndClose(new Action(ShowDetail));
                            }
                            catch (Exception error)
                            {
                                _log.Error("ShowDetailLink中线程发生错误。", error);
                            }
                        }

                        _log.DebugFormat("Thread end: '{0}'", "DownloadOrderDetail");
                    })
                    { IsBackground = true }.Start();


                    if (posOrder.ordermode != (int)OrderModeEnum.UnDefined)
                    {
                        if (posOrder.ordermode == (int)OrderModeEnum.DiningHere && posOrder.paystatus == (int)PayStatusEnum.NotPaid && posOrder.orderstatus == (int)OrderStatusEnum.Not_Received && !string.IsNullOrEmpty(posOrder.tablecode))
                        {
                            string TableName = "未知桌台";
                            PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == posOrder.tablecode).FirstOrDefault();
                            if (tableInfo != null)
                            {
                                TableName = tableInfo.Name;
                            }
                            _labname.Text = "订餐源：微信自助点餐    桌台：" + TableName;
                            _labaddress.Text = "";
                            _labAR.Text = "";
                        }
                        else
                        {
                            _labname.Text = "订餐人：" + posOrder.consignee + "    电话：" + (string.IsNullOrEmpty(posOrder.mobilephone) ? "" : new Regex("(?<=[0-9]{3})\\d+(?=[0-9]{4})+").Replace(posOrder.mobilephone, "****"));
                            _labaddress.Text = "地址：" + posOrder.address;
                            _labAR.Text = "应收：" + Math.Round(Convert.ToDecimal(posOrder.receivedamount), 2, MidpointRounding.AwayFromZero).ToString();
                        }
                        if (!string.IsNullOrEmpty(posOrder.remark))
                        {
                            _labRemarks.Text = "备注：" + posOrder.remark;
                            _labRemarks.Visible = true;
                        }
                        else
                        {
                            _labRemarks.Visible = false;
                        }
                    }
                    else
                    {
                        string TableName = "未知桌台";
                        PosTableControl tableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(p => p.Code == posOrder.tablecode);
                        if (tableInfo != null)
                        {
                            TableName = tableInfo.Name;
                        }
                        _labname.Text = "订餐源：" + posOrder.consignee + "    桌台：" + TableName;
                        _labaddress.Text = "";
                        _labAR.Text = "";
                    }
                    _labCreateTime.Text = "下单时间：" + posOrder.createat.ToString();

                    if (posOrder.ordermode == (int)OrderModeEnum.Takeout
                        || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.Takeout))
                    {
                        if (posOrder.extractStartTime != null || posOrder.extractEndTime != null)
                        {
                            _labDeliverTime.Text = "自提时间：" + posOrder.extractStartTime + "-" + posOrder.extractEndTime;
                        }
                        else if (posOrder.allocationdate != null)
                        {
                            _labDeliverTime.Text = "自提时间：" + posOrder.allocationdate;
                        }
                        this._pnl_labDeliverystatus.Visible = false;
                    }
                    else if (posOrder.ordermode == (int)OrderModeEnum.Delivery
                        || posOrder.ordermode == (int)OrderModeEnum.ShopFulfillment
                        || posOrder.ordermode == (int)OrderModeEnum.ChainFulfillment
                        || posOrder.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                        || posOrder.ordermode == (int)OrderModeEnum.UnionFulfillment)
                    {
                        if (posOrder.subscribeDeliveryStartTime != null || posOrder.subscribeDeliveryEndTime != null)
                        {
                            _labDeliverTime.Text = "配送时间：" + posOrder.subscribeDeliveryStartTime + "-" + posOrder.subscribeDeliveryEndTime;
                        }
                        else if (posOrder.allocationdate != null)
                        {
                            _labDeliverTime.Text = "配送时间：" + posOrder.allocationdate;
                        }
                        else
                        {
                            _labDeliverTime.Text = "送达时间：立即送达";
                        }
                        if (posOrder.deliveryType == (int)DeliveryTypeEnum.Distribution)
                        {
                            this._pnl_labDeliverystatus.Visible = true;
                            DeliveryStatusEnum deliveryStatus = (DeliveryStatusEnum)posOrder.shippingStatus.Obj2Int(0);

                            string str = DataConvert.GetDeliveryStatusDesc(deliveryStatus);

                            string dispatcherMobile = string.IsNullOrEmpty(posOrder.dispatcherMobile) ? "" : "    骑士电话：" + posOrder.dispatcherMobile;

                            switch (deliveryStatus)
                            {
                                case DeliveryStatusEnum.Not_Delivered:
                                case DeliveryStatusEnum.Called_Delivery_Man:
                                case DeliveryStatusEnum.Delivery_Cancel:
                                case DeliveryStatusEnum.Call_Exception:
                                    break;
                                case DeliveryStatusEnum.Delivering:
                                    this._labDeliverystatus.Text = "配送状态：" + str + dispatcherMobile;
                                    break;
                                case DeliveryStatusEnum.Delivered:
                                    this._labDeliverystatus.Text = "配送状态：" + str + dispatcherMobile;
                                    break;
                                case DeliveryStatusEnum.Taken_Order_By_Delivery_Man:
                                    this._labDeliverystatus.Text = "配送状态：" + str + dispatcherMobile;
                                    break;
                                case DeliveryStatusEnum.Taken_Commodities_By_Delivery_Man:
                                    this._labDeliverystatus.Text = "配送状态：" + str + dispatcherMobile;
                                    break;
                                default:
                                    this._labDeliverystatus.Text = "配送状态：" + str;
                                    break;
                            }
                        }
                        else
                        {
                            this._pnl_labDeliverystatus.Visible = false;
                        }
                    }
                    else if (posOrder.ordermode == (int)OrderModeEnum.DiningHere || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.DiningHere))
                    {
                        this._pnl_labDeliverystatus.Visible = false;
                        _labDeliverTime.Visible = true;
                        _labDeliverTime.Text = "就餐时间：" + posOrder.allocationdate;
                    }
                    else if (posOrder.ordermode == (int)OrderModeEnum.UnDefined)
                    {
                        this._pnl_labDeliverystatus.Visible = false;
                        _labDeliverTime.Visible = false;
                    }
                    else
                    {
                        this._pnl_labDeliverystatus.Visible = false;
                    }
                    // 配送费
                    if (!string.IsNullOrEmpty(posOrder.deliverFee) && posOrder.deliverFee != "0")
                    {
                        _pnlDelivery.Visible = true;
                        _labDeliveryfee.Text = "配送费：" + posOrder.deliverFee;
                    }
                    else
                    {
                        _pnlDelivery.Visible = false;
                    }

                    if (!string.IsNullOrEmpty(posOrder.packageFee) && posOrder.packageFee != "0")
                    {
                        _pnlPackage.Visible = true;
                        _labPackage.Text = "包装费：" + posOrder.packageFee;
                    }
                    else
                    {
                        _pnlPackage.Visible = false;
                    }
                    if (posOrder.discountamount != 0)
                        _labDiscount.Text = "优惠：" + posOrder.discountamount.ToString();
                    else
                        _labDiscount.Text = "";
                    if (posOrder.orderstatus == (int)OrderStatusEnum.Not_Received)
                    {
                        _log.Info("订单按钮状态1");
                        if (posOrder.ordermode == (int)OrderModeEnum.Group
                            || posOrder.ordermode == (int)OrderModeEnum.Seckill)
                        {
                            if (posOrder.paystatus.Value == (int)PayStatusEnum.Paid)
                            {
                                this.btnDeliver_Print.Visible = false;
                                this.btnReceive_Deliver_Finish.Text = "接单";
                                this.btnReceive_Deliver_Finish.Visible = true;
                                this.btnRefuse_Print.Visible = true;
                                this.btnRefuse_Print.Text = "拒绝";

                                this.btnRefuse_Print_Refund.Visible = false;
                                BtnRefusePrintRefundText = "打印";
                            }
                        }
                        else
                        {
                            this.btnDeliver_Print.Visible = false;
                            this.btnReceive_Deliver_Finish.Text = "接单";
                            this.btnReceive_Deliver_Finish.Visible = true;
                            this.btnReceive_Deliver_Finish.Enabled = true;
                            this.btnRefuse_Print.Visible = true;
                            this.btnRefuse_Print.Text = "拒绝";

                            this.btnRefuse_Print_Refund.Visible = false;
                            BtnRefusePrintRefundText = "打印";
                        }
                    }
                    else if (posOrder.orderstatus == (int)OrderStatusEnum.Accepted)
                    {
                        if (!(posOrder.ordermode == (int)OrderModeEnum.DiningHere ||
                            (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.DiningHere)))
                        {
                            if (posOrder.paystatus == (int)PayStatusEnum.Paid)
                            {
                                _log.Info("订单按钮状态2");
                                if (posOrder.ordermode == (int)OrderModeEnum.Takeout ||
                                (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.Delivery))
                                {
                                    this.btnDeliver_Print.Visible = false;
                                    this.btnReceive_Deliver_Finish.Visible = true;
                                    this.btnReceive_Deliver_Finish.Text = "完成";
                                }
                                else
                                {
                                    this.btnDeliver_Print.Visible = true;
                                    this.btnDeliver_Print.Text = "配送";
                                    this.btnReceive_Deliver_Finish.Visible = false;
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseChuCan
                                        && (posOrder.ordermode == (int)OrderModeEnum.ShopFulfillment || posOrder.ordermode == (int)OrderModeEnum.UnionFulfillment))
                                    {
                                        if (posOrder.orderstatus != (int)OrderStatusEnum.Print_Lable)
                                        {
                                            this.btnReceive_Deliver_Finish.Text = "出餐";
                                            this.btnReceive_Deliver_Finish.Visible = true;
                                        }
                                    }
                                }
                                this.btnRefuse_Print.Visible = posOrder.ordermode != (int)OrderModeEnum.UnionFulfillment;
                                this.btnRefuse_Print.Text = "拒绝";
                                BtnRefusePrintRefundText = "打印";
                                this.btnRefuse_Print_Refund.Visible = true;
                            }
                            else if (posOrder.ordermode == (int)OrderModeEnum.Takeout ||
                                (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.Takeout))
                            {
                                this.btnDeliver_Print.Visible = false;
                                this.btnDeliver_Print.Text = "配送";
                                this.btnReceive_Deliver_Finish.Visible = false;
                            }
                            else
                            {
                                this.btnDeliver_Print.Visible = true;
                                this.btnDeliver_Print.Text = "配送";
                                this.btnReceive_Deliver_Finish.Visible = false;
                                this.btnRefuse_Print.Visible = true;
                                this.btnRefuse_Print.Text = "拒绝";
                                BtnRefusePrintRefundText = "打印";
                                this.btnRefuse_Print_Refund.Visible = true;
                            }
                        }
                        else if (posOrder.paystatus == (int)PayStatusEnum.Paid)
                        {
                            _log.Info("订单按钮状态5");
                            this.btnDeliver_Print.Visible = false;
                            this.btnReceive_Deliver_Finish.Text = "完成";
                            this.btnRefuse_Print.Text = "打印";
                            this.btnReceive_Deliver_Finish.Visible = true;
                            this.btnRefuse_Print.Visible = true;
                            BtnRefusePrintRefundText = "拒绝";
                            this.btnReceive_Deliver_Finish.Enabled = true;
                            this.btnRefuse_Print_Refund.Visible = true;
                        }
                        else
                        {
                            _log.Info("订单按钮状态3");
                            //外卖或结完单
                            if (!(posOrder.ordermode == (int)OrderModeEnum.Takeout
                                || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.DiningHere)
                                || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.Takeout)))
                            {
                                this.btnDeliver_Print.Text = "配送";
                                this.btnDeliver_Print.Visible = true;
                            }
                            this.btnReceive_Deliver_Finish.Text = "结算";
                            this.btnReceive_Deliver_Finish.Visible = false;
                            this.btnRefuse_Print.Text = "拒绝";
                            this.btnRefuse_Print.Visible = true;
                            if (posOrder.ordermode == (int)OrderModeEnum.ShopFulfillment || posOrder.paystatus == (int)PayStatusEnum.NotPaid)
                            {
                                this.btnRefuse_Print_Refund.Visible = false;
                            }
                            BtnRefusePrintRefundText = "打印";
                        }
                    }
                    else if (posOrder.orderstatus == (int)OrderStatusEnum.Pendeliver && posOrder.paystatus == (int)PayStatusEnum.NotPaid)
                    {
                        _log.Info("订单按钮状态4");
                        if (posOrder.ordermode == (int)OrderModeEnum.Delivery && Convert.ToInt32(posOrder.orderResource) != 2)
                        {
                            this.btnReceive_Deliver_Finish.Visible = false;
                        }
                        else
                        {
                            this.btnReceive_Deliver_Finish.Text = "结算";
                            this.btnReceive_Deliver_Finish.Visible = true;
                        }
                        this.btnDeliver_Print.Visible = false;
                        this.btnRefuse_Print.Text = "打印";
                        this.btnRefuse_Print.Visible = true;
                        BtnRefusePrintRefundText = "拒绝";
                    }
                    else if (posOrder.orderstatus == (int)OrderStatusEnum.Pendeliver ||
                    (posOrder.orderstatus == (int)OrderStatusEnum.WaitEat && posOrder.paystatus == (int)PayStatusEnum.Paid))
                    {
                        _log.Info("订单按钮状态5");
                        this.btnDeliver_Print.Visible = false;
                        this.btnRefuse_Print.Text = "打印";
                        this.btnRefuse_Print.Visible = true;
                        BtnRefusePrintRefundText = "拒绝";

                        if (posOrder.orderstatus == (int)OrderStatusEnum.WaitEat)
                        {
                            this.btnReceive_Deliver_Finish.Visible = false;
                        }
                        else if (posOrder.ordermode == (int)OrderModeEnum.ShopFulfillment
                            || posOrder.ordermode == (int)OrderModeEnum.ChainFulfillment
                            || posOrder.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                            || posOrder.ordermode == (int)OrderModeEnum.UnionFulfillment)
                        {
                            this.btnReceive_Deliver_Finish.Text = "完成";
                            this.btnReceive_Deliver_Finish.Visible = false;
                        }
                        else
                        {
                            this.btnReceive_Deliver_Finish.Text = "完成";
                            this.btnReceive_Deliver_Finish.Visible = true;
                        }
                        if (posOrder.consignee == "app点餐"
                            || posOrder.ordermode == (int)OrderModeEnum.ShopFulfillment
                            || posOrder.ordermode == (int)OrderModeEnum.ChainFulfillment
                            || posOrder.ordermode == (int)OrderModeEnum.OnlineMallFulfillment
                            || posOrder.ordermode == (int)OrderModeEnum.UnionFulfillment
                            || (posOrder.deliveryType == (int)DeliveryTypeEnum.Distribution && posOrder.orderstatus == (int)OrderStatusEnum.Pendeliver))
                        {
                            this.btnRefuse_Print_Refund.Visible = false;
                        }
                        else
                        {
                            this.btnRefuse_Print_Refund.Visible = true;
                        }
                    }
                    else if (posOrder.orderstatus == (int)OrderStatusEnum.Completed
                        && posOrder.paystatus == (int)PayStatusEnum.NotPaid)
                    {
                        _log.Info("订单按钮状态6");
                        this.btnDeliver_Print.Visible = false;
                        this.btnReceive_Deliver_Finish.Text = "结算";
                        this.btnRefuse_Print.Text = "打印";
                        this.btnReceive_Deliver_Finish.Visible = true;
                        this.btnRefuse_Print.Visible = true;
                    }
                    else if (posOrder.orderstatus == (int)OrderStatusEnum.Pendeliver_Cancel)
                    {
                        _log.Info("订单按钮状态15");
                        this.btnDeliver_Print.Visible = false;
                        this.btnReceive_Deliver_Finish.Text = "结算";
                        this.btnReceive_Deliver_Finish.Visible = false;
                        this.btnRefuse_Print.Text = "拒绝";
                        this.btnRefuse_Print.Visible = true;
                        BtnRefusePrintRefundText = "打印";
                    }
                    else if (posOrder.orderstatus == (int)OrderStatusEnum.Print_Lable)
                    {
                        this.btnReceive_Deliver_Finish.Visible = false;
                        this.btnRefuse_Print.Text = "拒绝";
                        this.btnRefuse_Print.Visible = true;
                        BtnRefusePrintRefundText = "打印";
                        this.btnRefuse_Print_Refund.Visible = true;

                        this.btnDeliver_Print.Visible = true;
                        this.btnDeliver_Print.Text = "配送";
                    }
                    else if (posOrder.orderstatus == (int)OrderStatusEnum.RefundRequest && posOrder.paystatus == (int)PayStatusEnum.RefundRequest)
                    {
                        //申请退款
                        this.btnDeliver_Print.Visible = false;
                        this.btnReceive_Deliver_Finish.Text = "同意";
                        this.btnReceive_Deliver_Finish.Visible = true;
                        this.btnReceive_Deliver_Finish.Enabled = true;
                        this.btnRefuse_Print.Visible = true;
                        this.btnRefuse_Print.Text = "拒绝";

                        this.btnRefuse_Print_Refund.Visible = false;
                        BtnRefusePrintRefundText = "打印";
                    }
                    else
                    {
                        _log.Info("订单按钮状态7");
                        this.btnDeliver_Print.Text = "打印";
                        this.btnDeliver_Print.Visible = true;
                        btnChuda.Visible = true;
                        this.btnReceive_Deliver_Finish.Visible = false;
                        this.btnRefuse_Print.Visible = false;
                        this.btnRefuse_Print_Refund.Visible = false;
                    }

                    if ((posOrder.ordermode == (int)OrderModeEnum.UnDefined && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        || ((posOrder.ordermode == (int)OrderModeEnum.DiningHere || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.DiningHere))
                            && posOrder.orderstatus == (int)OrderStatusEnum.Accepted && posOrder.paystatus == (int)PayStatusEnum.NotPaid && string.IsNullOrEmpty(posOrder.tablecode)))
                    {
                        _log.Info("订单按钮状态8");
                        this.btnDeliver_Print.Visible = false;
                        this.btnReceive_Deliver_Finish.Visible = false;
                        this.btnRefuse_Print.Visible = false;
                    }
                    if ((posOrder.ordermode == (int)OrderModeEnum.DiningHere || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.DiningHere)) && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && posOrder.paystatus == (int)PayStatusEnum.NotPaid && !string.IsNullOrEmpty(posOrder.tablecode))
                    {
                        _log.Info("订单按钮状态9");
                        this.btnDeliver_Print.Visible = false;
                        this.btnReceive_Deliver_Finish.Visible = false;
                        this.btnRefuse_Print.Visible = false;
                    }
                    if (posOrder.orderstatus >= (int)OrderStatusEnum.Accepted)
                    {
                        if (posOrder.orderstatus != (int)OrderStatusEnum.Refused
                            && posOrder.orderstatus != (int)OrderStatusEnum.RefundRequest)
                        {
                            if (posOrder.orderstatus != (int)OrderStatusEnum.Closed)
                            {
                                this.btnChuda.Visible = true;
                            }
                            else
                            {
                                this.btnChuda.Visible = false;
                            }
                            if (posOrder.orderstatus == (int)OrderStatusEnum.MakePayment && posOrder.ordermode == (int)OrderModeEnum.ChainFulfillment)
                            {
                                _log.Info("订单按钮状态-饿了么配送失败");
                                btnDeliver_Print.Visible = true;
                                btnDeliver_Print.Text = "配送";
                            }
                            else if (posOrder.orderstatus >= (int)OrderStatusEnum.Pendeliver)
                            {
                                if (posOrder.orderstatus != (int)OrderStatusEnum.Print_Lable)
                                {
                                    this.btnDeliver_Print.Text = "打印";
                                    this.btnDeliver_Print.Visible = true;
                                }
                            }
                            if (posOrder.ordermode == (int)OrderModeEnum.DiningHere || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.DiningHere))
                            {
                                if (posOrder.paystatus == (int)PayStatusEnum.NotPaid)
                                {
                                    _log.Info("订单按钮状态6");

                                    this.btnDeliver_Print.Visible = false;
                                    this.btnReceive_Deliver_Finish.Text = "结算";
                                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                    {
                                        this.btnReceive_Deliver_Finish.Visible = true;
                                    }
                                    this.btnRefuse_Print.Visible = false;
                                }
                                else if (posOrder.paystatus == (int)PayStatusEnum.Paid && this.btnDeliver_Print.Text != "打印")
                                {
                                    this.btnDeliver_Print.Visible = false;
                                }
                            }
                            if (BtnRefusePrintRefundText == "打印" && this.btnDeliver_Print.Text == "打印" && btnDeliver_Print.Visible)
                            {
                                this.btnRefuse_Print_Refund.Visible = false;
                            }
                            if ((BtnRefusePrintRefundText == "打印" && this.btnRefuse_Print_Refund.Visible) || (this.btnDeliver_Print.Text == "打印" && btnDeliver_Print.Visible))
                            {
                                if (btnRefuse_Print.Text == "打印")
                                {
                                    this.btnRefuse_Print.Visible = false;
                                }
                            }

                            #region     退款方式① 退款方式
                            if ((DateTime.Now - posOrder.createat).TotalHours >= 24)
                            {
                                return;
                            }
                            if ((posOrder.orderstatus == (int)OrderStatusEnum.WorkCompleted && (posOrder.ordermode == (int)OrderModeEnum.DiningHere || (posOrder.ordermode == (int)OrderModeEnum.Seckill && posOrder.flashordertype == (int)OrderModeEnum.DiningHere))) ||
                            (posOrder.ordermode == (int)OrderModeEnum.Delivery && posOrder.orderstatus == (int)OrderStatusEnum.Completed) ||
                            (posOrder.ordermode == (int)OrderModeEnum.Takeout && posOrder.orderstatus == (int)OrderStatusEnum.PreOrderApproved))
                            {
                                if (posOrder.payway != (int)PayWayEnum.WechatMiniProgram && posOrder.payway != (int)PayWayEnum.MeituanPay)
                                {
                                    this.btnRefuse_Print_Refund.Visible = true;
                                    BtnRefusePrintRefundText = "退款";
                                    return;
                                }
                            }
                            #endregion
                            if (posOrder.orderstatus == (int)OrderStatusEnum.RefuseRefund)
                            {
                                this.btnRefuse_Print_Refund.Visible = true;
                                BtnRefusePrintRefundText = "处理退款";
                            }
                            return;
                        }
                    }
                    this.btnChuda.Visible = false;
                    this.btnDeliver_Print.Visible = false;
                }
            }
        }

        //处理套装菜品
        private List<PosOrderDetail> handlePackage(List<PosOrderDetail> orderdetailList)
        {
            List<PosOrderDetail> newDetail = new List<PosOrderDetail>();
            foreach (PosOrderDetail item in orderdetailList)
            {
                if (item.ispackage && item.goodsinfoid == 0)
                {
                    newDetail.Add(JsonUtil.DeepCopy(item));
                    int status = 0;
                    try
                    {
                        status = Convert.ToInt32(item.status);
                    }
                    catch
                    {
                        status = 0;
                    }

                    List<PosOrderDetail> orderdetailList2 = orderdetailList.FindAll(x => x.retailLocalId == item.retailLocalId && x.goodsinfoid != 0).ToList(); //套餐下的所有快菜
                    if (orderdetailList2 != null && orderdetailList2.Count > 0)
                    {
                        orderdetailList2.ForEach(row =>
                        {
                            row.status = status;

                            row.salepriceactual = 0;
                            row.saleprice = 0;

                            if (row.goodsinfoname.Substring(0, 1) != "(")
                            {
                                row.goodsinfoname = "(套)" + row.goodsinfoname;
                            }

                            newDetail.Add(JsonUtil.DeepCopy(row));
                        });
                    }
                }
                else if (!item.ispackage)
                {
                    newDetail.Add(JsonUtil.DeepCopy(item));
                }
            }

            orderdetailList.Clear();
            orderdetailList.AddRange(newDetail);

            orderdetailList.ForEach(prod =>
            {
                if (!((prod.ispackage && prod.goodsinfoid.GetValueOrDefault() <= 0) || prod.goodsinfoid == 0))
                {
                    Item ggd = ReadAllOpt.GetAllGoodsInfo().FindAll(x => x.id == prod.goodsinfoid).FirstOrDefault();
                    if (ggd != null)
                        prod.ispricetag = ggd.ispricetag.GetValueOrDefault();
                    else
                        prod.ispricetag = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel == 1;
                }
            });

            return orderdetailList;
        }

        /// <summary>
        /// 显示详细信息
        /// </summary>
        public void ShowDetail()
        {
            SetBindingSource(CurrUserLogin.PosOrderDetails);
        }

        /// <summary>
        /// 设置表格数据源
        /// </summary>
        /// <param name="myPosEntity"></param>
        public void SetBindingSource(List<PosOrderDetail> myPosEntity)
        {
            BindingGrid(myPosEntity);
        }

        /// <summary>
        /// 绑定详细信息表格数据
        /// </summary>
        /// <param name="list"></param>
        private void BindingGrid(List<PosOrderDetail> list)
        {
            _detailGridView.Rows.Clear();
            _detailGridView.DataSource = null;
            if (list != null && list.Count > 0)
            {
                InitGridRow(list);
            }
        }

        /// <summary>
        /// 初始化详细信息行数据
        /// </summary>
        /// <param name="s">详细信息列表</param>
        private void InitGridRow(List<PosOrderDetail> s)
        {
            s.ForEach(g =>
            {
                string goodsinfoname = "";

                if (g.ispackage == true)
                {
                    goodsinfoname = g.goodspackagename;
                }
                else
                {
                    goodsinfoname = g.goodsinfoname;
                }

                if (!string.IsNullOrEmpty(g.tasteName))
                {
                    goodsinfoname = goodsinfoname + '(' + g.tasteName + ')';
                }

                if (Convert.ToBoolean(g.isfreeofcharge))
                {
                    goodsinfoname += "[赠]";
                }
                object[] obj = new object[] { goodsinfoname, g.quantity.ToString() + "    ", g.saleprice.ToString() + "    ", g.totalamount.ToString() + "    ", g.id };
                _detailGridView.Rows.Add(obj);
                DataGridViewRow row = _detailGridView.Rows[_detailGridView.Rows.Count - 1];
                int length = Encoding.Default.GetByteCount(goodsinfoname);
                if (length > 63)
                {
                    int len = length / 21;
                    if (length % 21 != 0)
                        len++;
                    int height = (len - 3) * 18;
                    if (length % 21 > 0)
                        height += 18;
                    row.Height += height;
                }
            });
        }

        /// <summary>
        /// 获取当前页数据
        /// </summary>
        /// <param name="PosOrderInfos">订单集合</param>
        /// <returns></returns>
        private List<PosOrderInfo> GetCurrPageData(List<PosOrderInfo> PosOrderInfos)
        {
            List<PosOrderInfo> pagelist = new List<PosOrderInfo>();
            if (PosOrderInfos.Count() < nCurrPageCount)
            {
                foreach (PosOrderInfo item in PosOrderInfos)
                {
                    pagelist.Add(item);
                }
            }
            else
            {
                int beginRow = ((int)nCurrPageNum - 1) * (int)nCurrPageCount;
                int endRow;
                if (nCurrPageNum == nMaxPageNum)
                {
                    endRow = PosOrderInfos.Count();
                }
                else
                {
                    endRow = (int)nCurrPageCount + beginRow;
                }
                for (int i = beginRow; i < endRow; i++)
                {
                    pagelist.Add(PosOrderInfos[i]);
                }
            }
            return pagelist;
        }

        /// <summary>
        /// 根据vipid获取会员信息
        /// </summary>
        /// <param name="vipid">vipid</param>
        /// <returns></returns>
        private PosMember GetVipInfo(long? vipid)
        {

            PosMember member = new PosMember();
            if (vipid == null || vipid.Value == 0)
            {
                return null;
            }

            JObject jsonRefund = JsonUtil.JsonToJObject(PosApi.QryVipById(vipid.ToString()));
            if ("SUCCESS".Equals((string)jsonRefund["result"]))
            {
                member = DowloadBaseData.JsonToPosMember((JObject)jsonRefund["data"]);
                _log.Debug("成功查找到订单中会员信息！");
            }
            else
            {
                _log.Debug("查找到订单中会员信息失败！");
            }
            return member;
        }

        public bool GetTableNotPayInfo(int tableId, ref CurrTradeInfo tempCurrSaleTradeInfo, ref List<RetailProdInfo> tempCurrRetailProdInfo, ref decimal dbTotal, string posOrderId = "", bool onlyPrint = false)
        {
            bool succes = false;
            List<PosSaleOrder> posSaleOrders = new List<PosSaleOrder>();
            if (onlyPrint)
            {
                posSaleOrders = _posOrderBc.FindAllPosSaleOrderByTableId(tableId);
            }
            else
            {
                posSaleOrders = _posOrderBc.FindPosSaleOrderByTableId(tableId);
            }
            PosSaleOrder posTableSale = new PosSaleOrder();
            if (!string.IsNullOrEmpty(posOrderId))
            {
                if (onlyPrint)
                {
                    posTableSale = posSaleOrders.FirstOrDefault(p => p.posOrderid == posOrderId);
                }
                else
                {
                    posTableSale = posSaleOrders.FirstOrDefault(p => p.status == (int)PosSaleOrderStatusEnum.unpaid && p.posOrderid == posOrderId);
                }
            }
            else
            {
                posTableSale = posSaleOrders.FirstOrDefault(p => p.status == (int)PosSaleOrderStatusEnum.unpaid);
            }
            if (posTableSale != null)
            {
                dbTotal = posTableSale.totalamount;
                succes = true;
                tempCurrSaleTradeInfo.LsNo = posTableSale.salecode;
                if (posTableSale.vipid != null)
                {
                    //发送请求获取会员信息
                    PosMember member = GetVipInfo(posTableSale.vipid);
                    if (member != null)
                    {
                        tempCurrSaleTradeInfo.CustType = "2";
                        tempCurrSaleTradeInfo.VipID = member.id;
                        tempCurrSaleTradeInfo.VipCode = member.vipcode;
                        tempCurrSaleTradeInfo.VipName = member.vipname;
                        tempCurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(member.gradeid);
                    }
                }
                tempCurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(posTableSale.tableamount);
                tempCurrSaleTradeInfo.TableId = tableId;
                tempCurrSaleTradeInfo.DscTotal = posTableSale.discountamount + posTableSale.giveamount;
                tempCurrSaleTradeInfo.PosOrderId = posTableSale.posOrderid;
                List<PosSaleOrderDetail> posSaleDetails = _posOrderBc.FindDetailListById(posTableSale.id.ToString());
                PosCalculate.tempBindingData(posTableSale, posSaleDetails, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo, !string.IsNullOrEmpty(posOrderId), true, false);
                PosCalculate.CalTotal(true, tempCurrRetailProdInfo, ref tempCurrSaleTradeInfo, true, false);
            }
            return succes;
        }

        /// <summary>
        /// 获取所有的口味
        /// </summary>
        /// <param name="stastename">口味名称，多个以逗号分割</param>
        /// <param name="des">没有找到的口味，以英文逗号连接</param>
        /// <returns></returns>
        public List<GoodsSpec> GetGoodsSpecIds(string stastename, decimal price, ref string des)
        {
            List<GoodsSpec> specList = new List<GoodsSpec>();
            List<string> aaList = stastename.Split(',').ToList();
            if (aaList.Count > 0)
            {
                foreach (string s in aaList)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        GoodsSpec goodsSpec = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Where(p => p.goodsspectype.Equals(s)).FirstOrDefault();
                        if (goodsSpec != null)
                        {
                            specList.Add(goodsSpec);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(des))
                            {
                                des += s;
                            }
                            else
                            {
                                des += "," + s;
                            }
                            GoodsSpec item = new GoodsSpec();
                            item.price = price;
                            item.goodsspectype = stastename;
                            specList.Add(item);
                        }
                    }
                }
            }
            return specList;
        }

        /// <summary>
        /// 获取菜盘商品信息的售价
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="tempVipType"></param>
        /// <param name="vipCode"></param>
        /// <returns></returns>
        public decimal GetGoodsSalepriceactual(int goodsId, PosMemberGrade tempVipType, string vipCode, GoodTemp mGoodTemp, ref string vipprice, decimal addPrice = 0)
        {
            int discountMinus = -999;
            decimal price = 0;
            Item itemGood = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(p => p.id == goodsId);
            if (itemGood != null)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    PosMenuGoods menuGood = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FirstOrDefault(p => p.goodsid == goodsId);
                    bool customPrice = false;
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                    {
                        customPrice = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1 ? true : false;
                    }
                    if (menuGood != null)
                    {
                        if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                        {
                            PosMemberGrade type = tempVipType;
                            //是否存在优惠，0不优惠，1会员价，2会员等级
                            if (type.preferentialpolicy == 0)
                            {
                                //商品不享受任何优惠
                                if (customPrice)
                                {
                                    price = menuGood.saleprice.Value + addPrice;
                                }
                                else
                                {
                                    price = itemGood.saleprice + addPrice;
                                }
                            }
                            else if (type.preferentialpolicy == 2)
                            {
                                decimal memprice = 0;
                                if (customPrice)
                                {
                                    memprice = menuGood.GetRelayVipPrice(type, 0);
                                }
                                else
                                {
                                    memprice = itemGood.GetRelayMemPrice(type);
                                }
                                price = memprice + addPrice;
                                vipprice = memprice.ToString("0.##");
                            }
                            else
                            {
                                decimal saleprice = 0;
                                if (customPrice)
                                {
                                    saleprice = menuGood.saleprice.Value;
                                }
                                else
                                {
                                    saleprice = itemGood.saleprice;
                                }
                                //是否折上折，0不最优
                                if (type.discountrate != null && type.discountrate != discountMinus)
                                {
                                    //参与折扣
                                    price = saleprice + addPrice - Math.Round((saleprice + addPrice) * ((100 - Convert.ToDecimal(type.discountrate)) / 100), 2, MidpointRounding.AwayFromZero);
                                    vipprice = price.ToString("0.##");
                                }
                                else
                                {
                                    price = saleprice;
                                }
                            }
                        }
                        else
                        {
                            if (customPrice)
                            {
                                price = menuGood.saleprice.Value;
                            }
                            else
                            {
                                price = itemGood.saleprice;
                            }
                        }
                    }
                    else
                    {
                        _log.Debug("菜盘商品" + goodsId.ToString() + "不存在，取商品表售价：" + itemGood.saleprice.ToString());
                        //不开菜盘取商品商品售价，但还需要判断，菜盘已关闭，但无法及时获取商品。
                        price = itemGood.saleprice;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                    {
                        PosMemberGrade type = tempVipType;
                        //是否存在优惠，0不优惠，1会员价，2会员等级
                        if (type.preferentialpolicy == 0)
                        {
                            //商品不享受任何优惠
                            price = itemGood.saleprice + addPrice;
                        }
                        else if (type.preferentialpolicy == 2)
                        {
                            decimal memprice = itemGood.GetRelayMemPrice(type);
                            price = memprice + addPrice;
                            vipprice = memprice.ToString("0.##");
                        }
                        else
                        {
                            //是否折上折，0不最优
                            if (type.discountrate != null && type.discountrate != discountMinus)
                            {
                                //参与折扣
                                price = itemGood.saleprice + addPrice - Math.Round((itemGood.saleprice + addPrice) * ((100 - Convert.ToDecimal(type.discountrate)) / 100), 2, MidpointRounding.AwayFromZero);
                                vipprice = price.ToString("0.##");
                            }
                            else
                            {
                                price = itemGood.saleprice;
                            }
                        }
                    }
                    else
                    {
                        price = itemGood.saleprice;
                    }
                }
            }
            else
            {
                Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(p => p.id == goodsId);
                if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    PosMenuGoods menuGood = CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.FirstOrDefault(p => p.goodsid == goodsId);
                    if (menuGood != null)
                    {
                        bool customPrice = false;
                        if (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                        {
                            customPrice = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice == 1 ? true : false;
                        }
                        if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                        {
                            PosMemberGrade type = tempVipType;
                            //是否存在优惠，0不优惠，1会员价，2会员等级
                            if (type.preferentialpolicy == 0)
                            {
                                //商品不享受任何优惠
                                if (customPrice)
                                {
                                    price = menuGood.saleprice.Value + addPrice;
                                }
                                else
                                {
                                    price = package.saleprice + addPrice;
                                }
                            }
                            else if (type.preferentialpolicy == 2)
                            {
                                decimal memprice = 0;
                                if (customPrice)
                                {
                                    memprice = menuGood.GetRelayVipPrice(type, 0);
                                }
                                else
                                {
                                    memprice = package.GetRelayVipPrice(type, package.saleprice);
                                }
                                price = memprice + addPrice;
                                vipprice = memprice.ToString("0.##");
                            }
                            else
                            {
                                decimal saleprice = 0;
                                if (customPrice)
                                {
                                    saleprice = menuGood.saleprice.Value;
                                }
                                else
                                {
                                    saleprice = package.saleprice;
                                }
                                //是否折上折，0不最优
                                if (type.discountrate != null && type.discountrate != discountMinus)
                                {
                                    //参与折扣
                                    price = saleprice + addPrice - Math.Round((saleprice + addPrice) * ((100 - Convert.ToDecimal(type.discountrate)) / 100), 2, MidpointRounding.AwayFromZero);
                                    vipprice = price.ToString("0.##");
                                }
                                else
                                {
                                    price = saleprice;
                                }
                            }
                        }
                        else
                        {
                            if (customPrice)
                            {
                                price = menuGood.saleprice.Value;
                            }
                            else
                            {
                                price = package.saleprice;
                            }
                        }
                    }
                    else if (package != null)
                    {
                        _log.Debug("菜盘套餐商品" + goodsId.ToString() + "不存在，取商品表售价：" + package.saleprice.ToString());
                        //不开菜盘取商品商品售价，但还需要判断，菜盘已关闭，但无法及时获取商品。
                        price = package.saleprice;
                    }
                }
                else if (package != null)
                {
                    if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                    {
                        PosMemberGrade type = tempVipType;
                        //是否存在优惠，0不优惠，1会员价，2会员等级
                        if (type.preferentialpolicy == 0)
                        {
                            //商品不享受任何优惠
                            price = package.saleprice + addPrice;
                        }
                        else if (type.preferentialpolicy == 2)
                        {
                            decimal memprice = package.GetRelayVipPrice(type, package.saleprice);
                            price = memprice + addPrice;
                            if (memprice != package.saleprice)
                            {
                                vipprice = memprice.ToString("0.##");
                            }
                        }
                        else
                        {
                            //是否折上折，0不最优
                            if (type.discountrate != null && type.discountrate != discountMinus)
                            {
                                //参与折扣
                                price = package.saleprice + addPrice - Math.Round((package.saleprice + addPrice) * ((100 - Convert.ToDecimal(type.discountrate)) / 100), 2, MidpointRounding.AwayFromZero);
                                vipprice = price.ToString("0.##");
                            }
                            else
                            {
                                price = package.saleprice;
                            }
                        }
                    }
                    else
                    {
                        price = package.saleprice;
                    }
                }

            }
            if (!(tempVipType != null && tempVipType.discountrate != null && tempVipType.discountrate != discountMinus))
            {
                price += addPrice;
            }
            return price;
        }

        /// <summary>
        /// 添加座位控件  在窗体显示位置
        /// </summary>
        /// <param name="table"></param>
        public void AddNewTablControl(PosTableControl table)
        {
            if (CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Count > 0)
            {
                if (!CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Contains(table))
                {
                    CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Add(table);
                }
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.NeedReflushTable.Add(table);
            }
        }

        /// <summary>
        /// 分页翻页事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void Paging_tbCurrPageNumChanged(object sender, EventArgs e)
        {
            var currPage = _paging.CurrPage;
            if (currPage > this.nMaxPageNum)
            {
                _paging.CurrPage = nCurrPageNum;
                return;
            }
            this.nCurrPageNum = currPage;
            SetBindingSource(GetCurrPageData(LastPosOrderInfos));
        }

        /// <summary>
        /// 分页页数改变
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void Paging_cobCurrPageCountChanged(object sender, EventArgs e)
        {
            if (_paging.cobCurrPageCount.SelectedItem == null)
            {
                return;
            }

            this.nCurrPageNum = 1;
            _paging.CurrPage = 1;

            this.nCurrPageCount = Convert.ToInt32(_paging.cobCurrPageCount.SelectedItem.ToString());
            //解决网络在查询频繁的情况下有时会将PosOrderInfos覆盖PosInfos
            this.nMaxPageNum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(LastPosOrderInfos.Count) / Convert.ToDouble(nCurrPageCount)));
            this.nMaxPageNum = (nMaxPageNum == 0 ? 1 : nMaxPageNum);
            this.SetBindingSource(GetCurrPageData(LastPosOrderInfos));
        }

        /// <summary>
        /// 表格选择改变的时候触发  显示详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentChangedEvent(object sender, EventArgs e)
        {
            ShowDetailLink();
        }
    }
}
