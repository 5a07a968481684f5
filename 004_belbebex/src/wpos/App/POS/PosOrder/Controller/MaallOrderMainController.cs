/*
 * Drives the mini-program order screen. It pages the order list held in
 * CurrUserLogin.MallPosOrderInfo into the main grid. For the selected order it fills the detail
 * grid and the customer, address and amount labels, and the print button prints that order as a
 * receipt. BindEvent hooks grid clicks, current-cell changes, the print button and the paging
 * control; ShowMallResult or ShowResult then fills the grid. The page fields and
 * MallMallPosOrderInfo are shared by the search, the paging handlers and GetCurrPageData, and
 * CurrUserLogin.OrderDetails carries the selected order's lines from a worker thread to
 * ShowDetail.
 */
using log4net;
using belbebex.core.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    /// <summary>
    /// 小程序订单
    /// </summary>
    public class MaallOrderMainController
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(MaallOrderMainController));
        private readonly MetroGrid _dataGridView;
        private readonly MetroGrid _detailGridView;
        private readonly LabelEx _labname;
        private readonly LabelEx _labaddress;
        private readonly LabelEx _labAR;
        private LabelEx _labRemarks;
        private readonly PosOrderBc _posOrderBc;
        private readonly belbebex.ui.metro.Controls.MetroLabel _labPrompt;
        private belbebex.pos.ui.UserControls.BtnEx _btnprint;
        private PosMemberBC _posMemberBc;
        PosPrintController posPrintController = new PosPrintController();
        /// <summary>
        /// The list that paging walks: the full order list after ShowMallResult, or the orderCode
        /// matches after a search in ShowResult.
        /// </summary>
        private List<MallPosOrderInfo> MallMallPosOrderInfo = new List<MallPosOrderInfo>();
        /// <summary>
        /// 分页
        /// </summary>
        private NewPaging _paging;
        /// <summary>
        /// Current 1-based page number; together with nCurrPageCount (rows per page, 100 when the
        /// paging combo has no selection) and nMaxPageNum (page count) it tells GetCurrPageData
        /// which slice of MallMallPosOrderInfo to show.
        /// </summary>
        private int nCurrPageNum = 0;
        private int nCurrPageCount = 0;
        private int nMaxPageNum = 0;

        /// <summary>
        /// 小程序订单的行数
        /// </summary>
        public int nTotal = 0;

        /// <summary>
        /// 小程序订单中索引从1开始的，为了程序好处理一点，自定义每次赋值都比上次大index1
        /// </summary>
        public int RowIndex = 0;

        /// <summary>
        /// 小程序订单主界面Con
        /// </summary>
        /// <param name="dataGridView1"></param>
        /// <param name="detailGridView"></param>
        /// <param name="labname"></param>
        /// <param name="labaddress"></param>
        /// <param name="labAR"></param>
        /// <param name="posOrderBc"></param>
        /// <param name="labPrompt"></param>
        /// <param name="paging"></param>
        public MaallOrderMainController(MetroGrid dataGridView1, MetroGrid detailGridView
            , belbebex.pos.ui.UserControls.BtnEx btnprint
            , LabelEx labname, LabelEx labaddress
            , LabelEx labAR, LabelEx labRemarks
            , PosOrderBc posOrderBc, belbebex.ui.metro.Controls.MetroLabel labPrompt
            , NewPaging paging
          )
        {
            // The constructor only stores the controls and creates a PosMemberBC; no event is
            // hooked until BindEvent runs.
            _dataGridView = dataGridView1;
            _detailGridView = detailGridView;
            _labname = labname;
            _labaddress = labaddress;
            _labAR = labAR;
            _posOrderBc = posOrderBc;
            _labPrompt = labPrompt;
            _paging = paging;
            _posMemberBc = new PosMemberBC();
            _labRemarks = labRemarks;
            _btnprint = btnprint;
        }

        /// <summary>
        /// Resets to page 1 and reads the page size from the paging combo, 100 if nothing is
        /// selected. It does not recompute the page count or rebind the grid, so a later ShowResult
        /// slices with these values.
        /// </summary>
        public void SetConClick()
        {
            nCurrPageNum = 1;
            if (_paging.cobCurrPageCount.SelectedItem == null)
            {
                nCurrPageCount = 100;
            }
            else
            {
                nCurrPageCount = System.Convert.ToInt32(_paging.cobCurrPageCount.SelectedItem.ToString());
            }

        }
        public void BindEvent()
        {
            // Each of these handlers is removed before it is added, so calling BindEvent again
            // still leaves one subscription each for the click, print and paging handlers.
            _dataGridView.CellClick -= GridViewCellClick;
            _dataGridView.CellClick += GridViewCellClick;

            _btnprint.BtnClick -= BtnPrint_Click;
            _btnprint.BtnClick += BtnPrint_Click;

            //分页事件
            _paging.PageChanged -= Paging_tbCurrPageNumChanged;
            _paging.PageChanged += Paging_tbCurrPageNumChanged;
            //改变当页显示行数事件
            _paging.cobCurrPageCount.TextChanged -= Paging_cobCurrPageCountChanged;
            _paging.cobCurrPageCount.TextChanged += Paging_cobCurrPageCountChanged;


            // The grid is refreshed through InvokeAndClose, the same helper ShowDetailLink uses to
            // reach the grid from its worker thread.
            _dataGridView.InvokeAndClose(new Action(() =>
            {
                _dataGridView.Refresh();
            }));
            // A row chosen by keyboard or by code also loads its details, not only a mouse click.
            _dataGridView.CurrentCellChanged += CurrentChangedEvent;
        }

        //展示显示小程序订单结果
        public void ShowMallResult()
        {
            try
            {
                // Every full refresh starts again at page 1, with the page size taken from the
                // combo.
                nCurrPageNum = 1;
                if (_paging.cobCurrPageCount.SelectedItem == null)
                {
                    nCurrPageCount = 100;
                }
                else
                {
                    nCurrPageCount = Convert.ToInt32(_paging.cobCurrPageCount.SelectedItem.ToString());
                }

                // The grid and the page handlers work on this reference to the shared list, so
                // paging reflects whatever CurrUserLogin.MallPosOrderInfo held at the last full
                // refresh, until a search replaces it with the matching orders.
                MallMallPosOrderInfo = CurrUserLogin.MallPosOrderInfo;
                if (MallMallPosOrderInfo != null)
                {
                    // The page count is the ceiling of orders over page size: 250 orders at 100
                    // per page give ceil(2.5) = 3. An empty list gives 0, which the next line
                    // raises to 1 so that paging still has one page.
                    nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)CurrUserLogin.MallPosOrderInfo.Count / (double)nCurrPageCount));
                    nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
                    SetBindingMallSource(GetCurrPageData(CurrUserLogin.MallPosOrderInfo));
                }

            }
            catch (Exception e)
            {
                _log.Error("ShowMallResult 发生错误", e);
            }
            return;
        }
        internal void ShowResult(string text)
        {
            // A null or empty search text shows the whole list again through ShowMallResult.
            if (!String.IsNullOrEmpty(text))
            {
                // With no order list loaded, a search leaves the grid and the paging state as they
                // are.
                if (CurrUserLogin.MallPosOrderInfo != null)
                {

                    // The search is a case-sensitive substring match on orderCode. Paging starts
                    // from page 1 of the matches.
                    List<MallPosOrderInfo> mall1 = CurrUserLogin.MallPosOrderInfo.FindAll(p => p.orderCode.Contains(text));
                    nCurrPageNum = 1;
                    MallMallPosOrderInfo = mall1;
                    // The page count here is taken from the filtered matches in mall1.
                    nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)mall1.Count / (double)nCurrPageCount));
                    nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
                    SetBindingMallSource(GetCurrPageData(mall1));
                }
            }
            else
            {
                this.ShowMallResult();
            }
        }

        /// <summary>
        /// 电商
        /// </summary>
        /// <param name="myPosEntity"></param>
        public void SetBindingMallSource(List<MallPosOrderInfo> myPosEntity)
        {
            BindingGrid(myPosEntity);

        }


        /// <summary>
        /// 查询小程序订单表的主表绑定
        /// </summary>
        /// <param name="list"></param>
        private void BindingGrid(List<MallPosOrderInfo> list)
        {
            try
            {
                // Rows and data source are cleared before rows are added by hand, so no row from
                // the previous page or search stays in the grid.
                _dataGridView.Rows.Clear();
                _dataGridView.DataSource = null;
                RowIndex = 0;


                // Each order becomes one row: id, orderCode, delivery text (logisticsType "1" is
                // home delivery, any other value store pickup), source text, createdAt as
                // yyyy-MM-dd HH:mm:ss, and status text (payStatus 1 is paid, any other value
                // refunded). GetCurrentPosSale matches on the id in the first cell.
                Action<List<MallPosOrderInfo>> act = s => s.ForEach(g =>
                {
                    RowIndex++;
                    string orderCode = g.orderCode;
                    string orderSource = "农贸小程序";
                    if (g.orderSource == "1")
                    {
                        orderSource = "农贸小程序";
                    }
                        string analysisOrderType = g.logisticsType == "1" ? "送货上门" : "门店自提";
                        string createdAt = g.createdAt.ToString("yyyy-MM-dd HH:mm:ss");
                        string status = g.payStatus==1?"已支付":"已退款";
                        var orders = g.id;
                        object[] orderRow = { orders, orderCode, analysisOrderType, orderSource, createdAt,status };

                        _dataGridView.Rows.Add(orderRow);
                });


                if (list != null && list.Count > 0)
                {

                    // When there are rows to show, the prompt is hidden and the detail grid is
                    // shown.
                    _labPrompt.Visible = false;
                    _detailGridView.Visible = true;
                    act(list);
                    // Mono makes the first added row current and raises CurrentCellChanged before it sets the
                    // row's values, so that order's details were not shown then: they are shown now.
                    if (Environment.OSVersion.Platform == PlatformID.Unix && _dataGridView.CurrentRow != null)
                    {
                        ShowDetailLink();
                    }
                }
                else
                {
                    // With no orders, the prompt fills the area in place of the detail grid. The
                    // customer, address and amount labels go back to their empty captions, while
                    // _labRemarks keeps its last text.
                    _detailGridView.Visible = false;
                    _labPrompt.Visible = true;
                    _labPrompt.Dock = DockStyle.Fill;
                    _labname.Text = "会员：                              电话：";
                    _labaddress.Text = "收货人地址：";
                    _labAR.Text = "应付：";

                }

            }
            catch (Exception e)
            {
                _log.Error("BindingGrid 发生错误", e);
            }
        }
        private void GridViewCellClick(object sender, System.EventArgs e)
        {
            ShowDetailLink();
        }

        /// <summary>
        /// Finds the current row's order and shows it. A background thread stores the order's lines
        /// in CurrUserLogin.OrderDetails and then has ShowDetail bind them through the grid. The
        /// labels are set here directly. An order without orderDetails changes nothing, and any
        /// error is only logged.
        /// </summary>
        private void ShowDetailLink()
        {
            try
            {
                if (_dataGridView.CurrentRow != null)
                {
                    // The order is looked up by the row's id cell in
                    // CurrUserLogin.MallPosOrderInfo, the full list, whether the grid shows all
                    // orders or only search matches.
                    MallPosOrderInfo g = GetCurrentPosSale();
                    if (g.orderDetails != null)
                    {
                        Thread t = new Thread(() =>
                        {
                            _log.DebugFormat("Thread start: '{0}'", "ShowDetail");
                            // ShowDetail reads the lines from this shared field, so the field must
                            // be set before the call below.
                            CurrUserLogin.OrderDetails = g.orderDetails;
                            _dataGridView.InvokeAndClose(new ThreadStart(ShowDetail));
                            _log.DebugFormat("Thread end: '{0}'", "ShowDetail");
                        })
                            { IsBackground = true };
                        t.Start();
                        //会员电话号码脱敏
                        _labname.Text = "会员：" + g.vipName + "    电话：" + (String.IsNullOrEmpty(g.vipPhone) ? "" : new Regex("(?<=[0-9]{3})\\d+(?=[0-9]{4})+").Replace(g.vipPhone, "****"));
                        _labaddress.Text = "收货人地址：" + g.consigneeAddress;
                        // Amounts are rounded to two places with halves away from zero: 12.345
                        // shows as 12.35 and 12.344 as 12.34.
                        _labAR.Text = "已收：" + Math.Round(Convert.ToDecimal(g.receivedAmount), 2, MidpointRounding.AwayFromZero).ToString();
                        _labRemarks.Text = "应收：" + Math.Round(Convert.ToDecimal(g.totalAmount), 2, MidpointRounding.AwayFromZero).ToString();

                    }
                }

            }
            catch (Exception e)
            {
                _log.Error("ShowDetailLink 发生错误", e);
            }
        }
        /// <summary>
        /// ShowDetailLink's worker thread calls this through InvokeAndClose. It binds whichever
        /// order lines were last stored in CurrUserLogin.OrderDetails.
        /// </summary>
        public void ShowDetail()
        {
            SetBindingSource(CurrUserLogin.OrderDetails);
        }
        /// <summary>
        /// 订单明细表
        /// </summary>
        /// <param name="myPosEntity"></param>
        public void SetBindingSource(List<orderDetails> myPosEntity)
        {
            try
            {
                // The previous order's lines are removed first, so a null or empty list leaves the
                // detail grid empty.
                _detailGridView.Rows.Clear();
                _detailGridView.DataSource = null;
                Action<List<orderDetails>> act = s => s.ForEach(g =>
                {

                    string goodInfoName = "";

                    goodInfoName = g.goodsName;//商品的名称

                    // Row cells are goods name, quantity, actual price ("0" when it is null),
                    // received amount and goodsId. The numeric cells carry four trailing spaces.
                    object[] orderRow = { goodInfoName, g.quantity.ToString()+"    ",g.actualPrice!=null? g.actualPrice.ToString():"0    "
                        ,g.receivedAmount.ToString()+"    ",g.goodsId};
                    _detailGridView.Rows.Add(orderRow);
                });

                if (myPosEntity != null && myPosEntity.Count > 0)
                {

                    act(myPosEntity);
                }

            }
            catch (Exception e)
            {
                _log.Error("SetBindingSource 发生错误", e);
            }
        }
        /// <summary>
        /// 获取小程序当前记录
        /// </summary>
        public MallPosOrderInfo GetCurrentPosSale()
        {
            // Returns null when the grid has no rows or no current row, and FirstOrDefault also
            // gives null when no order in the full list has the row's id.
            if (_dataGridView.RowCount > 0 && _dataGridView.CurrentRow != null)
            {
                return CurrUserLogin.MallPosOrderInfo.FirstOrDefault(p => p.id == _dataGridView.Rows[_dataGridView.CurrentRow.Index].Cells["id"].Value.ToString());
            }
            return null;
        }
        /// <summary>
        /// 分页取出当页数据
        /// </summary>
        /// <param name="PosOrderInfos"></param>
        /// <returns></returns>
        private List<MallPosOrderInfo> GetCurrPageData(List<MallPosOrderInfo> PosOrderInfos)
        {
            // Copies one page of the given list and moves the paging control to nCurrPageNum. A
            // list shorter than the page size is returned whole, whatever the page number.
            List<MallPosOrderInfo> list = new List<MallPosOrderInfo>();

            if (PosOrderInfos.Count < nCurrPageCount)
            {
                foreach (MallPosOrderInfo b in PosOrderInfos)
                {
                    list.Add(b);
                }
                _paging.CurrPage = nCurrPageNum;
            }
            else
            {
                // Otherwise the page spans start up to, but not including, end. With 250 orders,
                // 100 per page and page 2, start is 100 and end is 200; on the last page, page 3,
                // end is the list count, 250, so the short tail is included. This needs
                // nMaxPageNum to have been computed for this same list and page size.
                int startIndex = (nCurrPageNum - 1) * nCurrPageCount;
                int endIndex = 0;


                if (nCurrPageNum == nMaxPageNum)
                {
                    endIndex = PosOrderInfos.Count;
                }
                else
                {
                    endIndex = nCurrPageCount + startIndex;
                }

                for (int i = startIndex; i < endIndex; i++)
                {
                    list.Add(PosOrderInfos[i]);
                }

                _paging.CurrPage = nCurrPageNum;
            }


            return list;

        }
        /// <summary>
        /// Changing the rows per page goes back to page 1 and recomputes the page count from the
        /// list being paged, so a search stays in effect. A change with no selected item is
        /// ignored.
        /// </summary>
        private void Paging_cobCurrPageCountChanged(object sender, EventArgs e)
        {
            try
            {
                if (_paging.cobCurrPageCount.SelectedItem == null)
                {
                    return;
                }
                nCurrPageNum = 1;
                _paging.CurrPage = 1;

                nCurrPageCount = Convert.ToInt32(_paging.cobCurrPageCount.SelectedItem.ToString());

                nMaxPageNum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(MallMallPosOrderInfo.Count) / Convert.ToDouble(nCurrPageCount)));
                nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
                this.SetBindingMallSource(GetCurrPageData(MallMallPosOrderInfo));
            }
            catch (Exception ex)
            {
                _log.Error("Paging_cobCurrPageCountChanged 发生错误", ex);
            }
        }
        /// <summary>
        /// Moves to the page the paging control now shows. A page beyond nMaxPageNum sets the
        /// control back to the current page, and the grid is not rebound.
        /// </summary>
        private void Paging_tbCurrPageNumChanged(object sender, EventArgs e)
        {

            try
            {
                int nPageNum = _paging.CurrPage;
                if (nPageNum > nMaxPageNum)
                {
                    _paging.CurrPage = nCurrPageNum;
                    return;
                }

                nCurrPageNum = nPageNum;

                this.SetBindingMallSource(GetCurrPageData(MallMallPosOrderInfo));

            }
            catch (Exception ex)
            {
                _log.Error("Paging_tbCurrPageNumChanged 发生错误", ex);
            }
        }
        /// <summary>
        /// Prints the selected order as a receipt. If the order is not yet marked printed, the
        /// server is told on an asynchronous delegate whose result is only logged. Printing goes
        /// ahead either way.
        /// </summary>
        private void BtnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                MallPosOrderInfo g = GetCurrentPosSale();
                if (g != null)
                {
                    _log.Debug("订单页面点击打印：" + g.orderCode);

                    if (!g.isPrinted)
                    {
                        Action act = () =>
                        {
                            string result = PosApi.MallprintedBillCallBack(g.orderId);
                            _log.Debug(result);
                        };
                        act.BeginInvoke(null, null);
                    }
                    try
                    {
                        // The mall order is mapped to a PosOrderInfo. payStatus 4 gives
                        // orderstatus 6 and marks the order and its lines as refunds; any other
                        // value gives orderstatus 10. payStatus 1 gives paystatus 1, and anything
                        // else gives 3. A non-numeric string in a Convert.ToInt32 field throws, is
                        // logged by the inner catch, and nothing is printed.
                        PosOrderInfo order = new PosOrderInfo();
                        order.address = g.consigneeAddress;
                        order.amount = Convert.ToInt32(g.quantity);
                        order.branchid = Convert.ToInt32(g.branchId);
                        order.cashier = CurrUserLogin.CurrentUserRight.CashierName;
                        order.confirmOrderSource = Convert.ToInt32(g.orderSource);
                        order.consignee = g.vipName;
                        order.createat = g.createdAt;
                        order.createby = g.vipName;
                        order.discountamount = g.discountAmount;
                        order.id = g.id;
                        order.mobilephone = g.vipPhone;
                        order.ordercode = g.orderCode;
                        order.ordermode = 0;
                        order.elemeSubResource = -1;
                        order.lowIncomeOrder = false;
                        order.orderAttributeModify = "";
                        order.orderstatus = g.payStatus == 4 ? 6 : 10;
                        // "HH" is the 24-hour clock, so 14:05 prints as 14:05.
                        order.payat = g.payAt.ToString("yyyy-MM-dd HH:mm:ss");
                        order.paystatus = g.payStatus == 1 ? 1 : 3;
                        order.payway = Convert.ToInt32(g.payWay);
                        order.receivedamount = g.receivedAmount;
                        order.tenantid = Convert.ToInt32(g.tenantId);
                        order.totalamount = g.totalAmount;
                        order.TransTerminal = Convert.ToInt32(belbebex.pos.constant.CTransTerminal.APP);
                        order.isrefund = g.payStatus == 4;

                        List<PosOrderDetail> details = new List<PosOrderDetail>();
                        if (g.orderDetails != null)
                        {
                            foreach (var item in g.orderDetails)
                            {
                                PosOrderDetail d = new PosOrderDetail();
                                d.cashierdiscount = Convert.ToDecimal(item.discountAmount);
                                d.goodsinfoid = Convert.ToInt32(item.goodsId);
                                d.goodsinfoname = item.goodsName;
                                // The line's id is taken from goodsId, the same value as
                                // goodsinfoid.
                                d.id = Convert.ToInt32(item.goodsId);
                                d.isrefund = g.payStatus == 4;
                                d.quantity = Convert.ToDecimal(item.quantity);
                                d.receivedamount = Convert.ToDecimal(item.receivedAmount);
                                d.saleprice = Convert.ToDecimal(item.originalPrice);
                                d.salepriceactual = Convert.ToDecimal(item.actualPrice);
                                d.totalamount = Convert.ToDecimal(item.totalAmount);
                                d.ispricetag = false;

                                details.Add(d);
                            }
                        }

                        // Mapping and printing errors are logged by the catch below. The outer
                        // catch covers the order lookup and the start of the callback.
                        posPrintController.OrderPrint(order, PosConvert.ConvertToListObject(details), 2, false, false);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("BtnPrint_Click 发生错误", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("BtnPrint_Click", ex);
            }
        }
        /// <summary>
        /// Acts like a click: shows the order of the new current row.
        /// </summary>
        private void CurrentChangedEvent(object sender, EventArgs e)
        {
            ShowDetailLink();
        }

    }
}
