/*
 * Sends the point-of-sale printouts to one of two printing layers and also opens the cash drawer.
 * The printouts are checkout, refund and pre-bill receipts, kitchen and list tickets, price
 * labels, member top-up slips, points slips, handover and report slips, and online-order alert
 * slips. The template printer PosCustomPrintAPI handles BillType-driven receipts and kitchen
 * tickets. LocalPrintApi handles fixed-layout slips. Most fixed-layout methods filter the
 * BillScheme list and call GetDate, which copies the scheme's printer into the shared fields
 * _print, _printKind, _papertype, _leftmargin and _bottomblank, then build a fresh LocalPrintApi
 * from those fields. GetDate must therefore run before each such print. Most branching reads
 * global settings from CurrUserLogin.CurrReadAllOpt.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.models;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using static belbebex.wpos.App.Components.PosMember.View.MemberEntity;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 所有打印的统一接口类
    /// </summary>
    public class PosPrintController
    {
        /// <summary>
        /// 根据结账单打印参数，弹出是否打印的对话框
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static bool AskPrintBill(System.Windows.Forms.IWin32Window owner)
        {
            // The bill-print setting chooses the outcome. A value of 0 prints without asking, 2
            // never prints, and any other value shows a modal dialog. The initial true only
            // survives when the first branch is taken.
            var isPrintBill = true;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintmBillofSettlement == 0)
                isPrintBill = true;
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintmBillofSettlement == 2)
            {
                isPrintBill = false;
            }
            else
            {
                // The dialog is created and disposed on each call through using, and is shown
                // modally over owner.
                using (var dcon = new belbebex.pos.ui.Forms.FrmNewConfirmDialog(true, true, false))
                {
                    dcon.SetInit("结账完成，是否打印结账单", "打印", "确定", "取消", true, false, false, true, 10);
                    // Only DialogResult.OK returns true. Any other result, including closing the
                    // dialog, skips the receipt.
                    if (dcon.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                    {
                        isPrintBill = true;
                    }
                    else
                    {
                        isPrintBill = false;
                    }
                }
            }
            return isPrintBill;
        }

        /// <summary>
        /// Paper width code of the printer most recently resolved by GetDate, GetDateForTag or
        /// GetPaperType, or the label code written in Xianjie and WaiMaijieDanLabel. Every
        /// LocalPrintApi call reads it, so it always reflects whichever step last wrote it on this
        /// instance.
        /// </summary>
        int _papertype = 0;
        /// <summary>
        /// Left margin of the last resolved printer. It is passed to each LocalPrintApi
        /// constructor, which is why those instances are built only after GetDate succeeds.
        /// </summary>
        int _leftmargin = 0;
        /// <summary>
        /// Blank lines after a slip, taken from the last resolved printer record, or from the tag
        /// plan in GetDateForTag.
        /// </summary>
        int _bottomblank = 0;
        /// <summary>
        /// Transport of the last resolved printer. It starts as UPort, and each GetDate resets it
        /// to Local before checking the printer subtype.
        /// </summary>
        PosPrintClassApi.PrintKind _printKind = PosPrintClassApi.PrintKind.UPort;
        /// <summary>
        /// Printer record returned by GetCurrPrintInfo. It stays null until a resolution succeeds.
        /// Methods that print without resolving a scheme, such as VipPrintTotalNew and
        /// LoadJiaoBanData, pass whatever was stored here last.
        /// </summary>
        private object _print = null;
        /// <summary>
        /// Template printer for the current job. Receipt, pre-bill and order prints replace it on
        /// each call, so it only holds the data of the latest job.
        /// </summary>
        private CustomizePrintUtil.PosCustomPrintAPI _customizePrintApi;
        /// <summary>
        /// Local data access used to look up printer records by id and to record handover-upload
        /// and logout state.
        /// </summary>
        private PosPrintControlBc _printControlBc = new PosPrintControlBc();
        /// <summary>
        /// Logger shared by all instances of the class.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosPrintController));

        /// <summary>
        /// 打印支付记录
        /// </summary>
        /// <param name="_printPosSale"></param>
        /// <param name="_printSaleDetais"></param>
        /// <param name="_printPayments"></param>
        /// <param name="_printSaleGoodsSpec"></param>
        public void PayOutPrint(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais,
            List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec,
            bool isWaiDai = false, CurrTradeInfo _printTrade = null, List<RetailProdInfo> retails = null, bool isPrint = true)
        {
            // Receipt lines are reloaded from storage by sale id rather than taken from
            // _printSaleDetais, which is used only for labels further down. Specs are reloaded
            // only when the caller passed a non-null spec list; otherwise _detailsSpec stays null
            // for the receipt and kitchen tickets.
            PosReportBC dBll = new PosReportBC();
            List<PosSaleDetail> _printDadas = dBll.GetPosSaleDetails(_printPosSale.id);
            List<PosSaleGoodsSpec> _detailsSpec = null;
            if (_printSaleGoodsSpec != null)
                _detailsSpec = dBll.GetPosSaleGoodsSpec(_printDadas);
            //只打印未打印的菜品
            if (_printDadas != null && _printDadas.Count > 0)
            {
                // Consecutive lines that share a DetailLocalCode form a group, and the group's
                // first line acts as its parent. num holds the parent's quantity, and isParentNum
                // marks that a group is open.
                decimal num = 0;
                bool isParentNum = false;
                bool isSame = false;
                for (int i = 0; i < _printDadas.Count - 1; i++)
                {
                    if (_printDadas[i].DetailLocalCode != null)
                    {
                        if (_printDadas[i].DetailLocalCode == _printDadas[i + 1].DetailLocalCode)
                        {
                            isSame = true;
                        }
                        else
                        {
                            // A different code on the next line closes the group, so the next
                            // match starts a new parent with its own quantity.
                            isParentNum = false;
                            isSame = false;
                        }
                        if (isSame && !isParentNum)
                        {
                            isParentNum = true;
                            num = _printDadas[i].quantity;
                        }
                        // Scaling is done in place on _printDadas. The deep copy below and the
                        // merged receipt list therefore both see the multiplied quantities.
                        _printDadas[i + 1].quantity = isSame && isParentNum ? _printDadas[i + 1].quantity * num : _printDadas[i + 1].quantity;
                        _printDadas[i + 1].ispackage = isParentNum ? (bool?)null : _printDadas[i + 1].ispackage;
                    }
                    else 
                    {
                        // A line with no local code closes any open group. The following line is
                        // not modified in this iteration.
                        isParentNum = false;                     
                    }
                }
            }            
            //复制多份用于打印后厨单据
            var _printDadys = JsonUtil.DeepCopy(_printDadas);
            //合并销售单。
            LocalPrintApi _localPrintApi = new LocalPrintApi(0, false);
         
            // The deep copy taken above gives kitchen printing its own line objects, separate from
            // the list handed to MergePosSaleDetail for the receipt.
            List<PosSaleGoodsSpec> _printSaleGoodsSpec1;
            // MergePosSaleDetail builds the receipt's merged line list. Its merged spec output is
            // not used; the receipt template receives _detailsSpec instead.
            List<PosSaleDetail> _printDadas1 = _localPrintApi.MergePosSaleDetail(_printDadas, _printPosSale,out _printSaleGoodsSpec1, _detailsSpec);

            //打印小票
            this._customizePrintApi = new CustomizePrintUtil.PosCustomPrintAPI(_printPosSale, _printDadas1, _printPayments, _detailsSpec, false);
            // A sale flagged isrefund prints with BillType.Refund, and every other sale uses
            // BillType.JieZhangDan.
            if (_printPosSale.isrefund)
            {
                //全部是退货或者部分是退货
                this._customizePrintApi.BillType = BillType.Refund;
            }
            else
            {
                this._customizePrintApi.BillType = BillType.JieZhangDan;
            }
            // isPrint controls only this receipt. The list, kitchen and label printing below still
            // run when it is false.
            if (isPrint)
            {
                this._customizePrintApi.Print();
            }
            List<PosSaleDetail> printSaleDetails;
            // In table mode, lines already marked isprinted are excluded so paying does not resend
            // them. Outside table mode every reloaded line is passed on.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                printSaleDetails = _printDadys.FindAll(detail => !Convert.ToBoolean(detail.isprinted));
            }
            else
            {
                printSaleDetails = _printDadys;
            }
            // List and kitchen tickets print in three cases: outside table mode when
            // IsAntiCheckout is off, for any isWaiDai sale, or with TableFastCollectmoney when
            // IsAntiCheckout is off. Plain table-mode checkout without TableFastCollectmoney skips
            // both tickets.
            if ((!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !CurrUserLogin.CurrReadAllOpt.IsAntiCheckout) || isWaiDai || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney && !CurrUserLogin.CurrReadAllOpt.IsAntiCheckout))
            {
                #region  打印厨打
                if (printSaleDetails.Count() > 0)
                {                             
                   // orderSource 1 is passed for isWaiDai sales. CustomQingDan passes the matched
                   // table's display name only when orderSource is non-zero.
                   this.CustomQingDan(_printPosSale, printSaleDetails, _detailsSpec, isWaiDai?1:0,false);
                }
                #endregion
            }
            // Same condition as the list block, but CustomChuDa is called even with no lines. It
            // copies and filters the lines per scheme and skips any scheme whose filtered list
            // ends up empty.
            if ((!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !CurrUserLogin.CurrReadAllOpt.IsAntiCheckout) || isWaiDai || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney && !CurrUserLogin.CurrReadAllOpt.IsAntiCheckout))
            {
                this.CustomChuDa(_printPosSale, printSaleDetails, _detailsSpec, isWaiDai ? 1 : 0,false);   
            }
             #region 打印标签
            // Label data comes from the caller's trade info and _printSaleDetais, not from the
            // reloaded lines. The sale remark is copied onto the trade so that LabelPrint2 can
            // print it.
            _printTrade.remark = _printPosSale.remark;
            var _printRetails = new List<RetailProdInfo>();
            try
            {
                foreach (var detail in _printSaleDetais)
                {
                    // Only lines not yet printed become labels; a null isprinted counts as not
                    // printed.
                    if (!detail.isprinted.GetValueOrDefault())
                    {
                        var retailProdInfo = new RetailProdInfo();
                        retailProdInfo.IsPackageRetail = false;

                        // A line carrying both a goods id and a package id is marked as a package
                        // component.
                        if (detail.goodsid > 0 && detail.packageid > 0)
                        {
                            retailProdInfo.IsPackageRetail = true;
                        }
                        retailProdInfo.GoodsId = Convert.ToInt32(detail.goodsid);
                        retailProdInfo.GoodsName = detail.datailname;
                        retailProdInfo.SalePriceActual = detail.salepriceactual;
                        retailProdInfo.IsRefund = (bool)detail.isrefund;
                        // Free-of-charge lines print a total of 0.00; other lines print their
                        // totalamount.
                        retailProdInfo.Total = detail.isfreeofcharge.GetValueOrDefault() ? 0.00m : detail.totalamount;
                        retailProdInfo.SalePrice = detail.saleprice;
                        retailProdInfo.VipDscPrice = detail.VipDscPrice.GetValueOrDefault();
                        var isPrice = true;
                        try
                        {
                            // The price-tag and weigh flags come from the loaded goods catalog. An
                            // unknown goods id, or any error during the lookup, leaves the line
                            // without a price tag, and the filter below then drops it.
                            var p = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p1 => p1.id == detail.goodsid).FirstOrDefault();
                            if (p != null && (bool)p.ispricetag)
                                isPrice = true;
                            else
                                isPrice = false;
                            // Isweigh is the catalog toweigh value as text, or "0" when the goods
                            // id is not in the catalog.
                            retailProdInfo.Isweigh = p != null ? p.toweigh.ToString() : "0";
                        }
                        catch (Exception)
                        {
                            isPrice = false;
                        }
                        retailProdInfo.IsPricetag = isPrice;
                        retailProdInfo.Quantity = detail.quantity;
                        //口味
                        try
                        {
                            var specs = new List<GoodsSpec>();
                            // specInfo takes priority: its comma-separated parts each become one
                            // spec with no price. Only when specInfo is null are PosSaleGoodsSpec
                            // rows matched to the line by saledetailid, and those rows carry their
                            // price.
                            if (detail.specInfo != null)
                            {
                                //口味添加
                                var specscols = detail.specInfo.ToString().Split(',');
                                foreach (var spec in specscols)
                                {
                                    GoodsSpec goodsSpec = new GoodsSpec();
                                    goodsSpec.id = detail.id;
                                    goodsSpec.goodsspectype = spec;
                                    goodsSpec.orderkey = 0;
                                    goodsSpec.isdeleted = false;
                                    // Each generated spec gets a fresh GUID as its localid, so
                                    // specs built in different prints never share ids.
                                    goodsSpec.localid = Guid.NewGuid().ToString();
                                    specs.Add(goodsSpec);
                                }
                                retailProdInfo.GoodsSpecs = specs;
                            }
                            else if (_printSaleGoodsSpec != null && _printSaleGoodsSpec.Count > 0)
                            {
                                //口味添加
                                var posSaleGoodsSpec = _printSaleGoodsSpec.FindAll(s => s.saledetailid == detail.id).ToList();
                                foreach (var spec in posSaleGoodsSpec)
                                {
                                    GoodsSpec goodsSpec = new GoodsSpec();
                                    goodsSpec.id = detail.id;
                                    goodsSpec.goodsspectype = spec.goodsspecdescription;
                                    goodsSpec.orderkey = 0;
                                    goodsSpec.price = spec.price;
                                    goodsSpec.isdeleted = false;
                                    goodsSpec.localid = Guid.NewGuid().ToString();
                                    specs.Add(goodsSpec);
                                }
                                retailProdInfo.GoodsSpecs = specs;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure while building specs is logged, and the label is still
                            // added without the specs built so far.
                            _log.Error("口味添加错误", ex);
                        }
                        _printRetails.Add(retailProdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in the outer loop stops label building, but the labels collected before
                // the error are still filtered and printed.
                _log.Error("重打标签错误", ex);
            }
            // Only price-tagged items with a quantity above zero remain; zero and negative
            // quantities are removed.
            _printRetails = _printRetails.FindAll(p => p.IsPricetag && p.Quantity > 0).ToList();
            // Unlike the kitchen condition above, the TableFastCollectmoney clause here does not
            // also require IsAntiCheckout to be false.
            if ((!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !CurrUserLogin.CurrReadAllOpt.IsAntiCheckout) || isWaiDai || CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney)
            {
                if (_printRetails.Count() > 0)//1标价标签
                {
                   Xianjie(_printTrade, _printRetails, "");
                }
            }
            //加一个判断，为了不影响收银，将这个防误结标记重置为false
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // Outside table mode the anti-checkout flag is cleared after every payout print,
                // so it only affects the sale that set it.
                CurrUserLogin.CurrReadAllOpt.IsAntiCheckout = false;
            }
            #endregion
        } 

        /// <summary>
        /// 打印积分调整小票
        /// </summary>
        /// <param name="title"></param>
        /// <param name="MemberPointAdjustEntity"></param>
        /// <param name="isrefundCard"></param>
        public void PrintPointAdjust(string title, MemberPointAdjustEntity MemberPointAdjustEntity, bool isrefundCard = false)
        {
            // Selects bill_type_id 1 schemes that have copies and a printer. Every scheme whose
            // printer resolves through GetDate gets its own slip, so two such schemes print two
            // slips.
            List<BillScheme> plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();

            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        // The LocalPrintApi is built after GetDate, so it receives that printer's
                        // left margin. Paper type, bottom blank and transport also come from the
                        // fields GetDate just set.
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.MemberPointAdjustPrint(title, MemberPointAdjustEntity, _print, _papertype, _bottomblank, _printKind, isrefundCard);
                    }
                }
            }
        }

        /// <summary>
        /// 打印预结单
        /// </summary>
        /// <remarks>
        /// 1. poscode  桌台号码
        /// 2. totalamount 总计的金额（由于目前预结在该参数中传入的是优惠后的金额，在这里还需要做一次处理）
        /// </remarks>
        /// <param name="printPosSale"></param>
        /// <param name="printSaleDetais"></param>
        /// <param name="printPayments"></param>
        /// <param name="printSaleGoodsSpec"></param>
        public void PrePrint(PosSale printPosSale, List<PosSaleDetail> printSaleDetais,
            List<PosSalePayment> printPayments, List<PosSaleGoodsSpec> printSaleGoodsSpec)
        {
           
            // This parameterless instance is replaced below once the lines have been merged.
            this._customizePrintApi = new CustomizePrintUtil.PosCustomPrintAPI();            
            LocalPrintApi _localPrintApi = new LocalPrintApi(0, false);
            List<PosSaleGoodsSpec> _printSaleGoodsSpec1;
            // The merge only shapes the lines passed to the template. The caller's
            // printSaleGoodsSpec, not the merged spec output, goes to the template.
            List<PosSaleDetail> _printDadas1 = _localPrintApi.MergePosSaleDetail(printSaleDetais, printPosSale, out _printSaleGoodsSpec1, printSaleGoodsSpec);


            this._customizePrintApi = new CustomizePrintUtil.PosCustomPrintAPI(printPosSale, _printDadas1, printPayments, printSaleGoodsSpec,false);
            // The pre-bill always prints as BillType.YuDaDan, whatever the sale's mode or refund
            // flag.
            this._customizePrintApi.BillType = BillType.YuDaDan;
            this._customizePrintApi.Print();
        }

        /// <summary>
        /// Sends a table order's lines as kitchen tickets, optionally as a list ticket, and as
        /// labels. A title ending in the reprint suffix marks both tickets as reprints.
        /// </summary>
        public void TablePrint(PosSale printPosSale
            , List<PosSaleDetail> printSaleDetais, List<PosSalePayment> printPayments
            , List<PosSaleGoodsSpec> printSaleGoodsSpec, CurrTradeInfo printTrade = null
            , List<RetailProdInfo> retails = null, string titile = "",int DishStatus = 0,bool isOrderPrint=false,string tablecode="",bool printTakeFood=true, string orderReSource = "")
        {
            
            LocalPrintApi mprint = new LocalPrintApi(_leftmargin,false);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // In table mode a line passes when it is unprinted, or when DishStatus is 1 even
                // if already printed. Supply lines (issupply) are always dropped. The parameter is
                // reassigned, so the caller's list itself is not filtered.
                printSaleDetais = printSaleDetais.FindAll(item => (!Convert.ToBoolean(item.isprinted)|| DishStatus==1 && Convert.ToBoolean(item.isprinted)) && !Convert.ToBoolean(item.issupply));
            }
            //打印厨打
            this.CustomChuDa(printPosSale, printSaleDetais, printSaleGoodsSpec, 0,titile.EndsWith("-重打"), BillType.ChuDaDan, DishStatus,orderReSource);
            // The kitchen ticket above always runs. The list ticket is skipped when printTakeFood
            // is false, and it is always printed without a dish-status suffix.
            if (printTakeFood)
            {
                //打印清单
                this.CustomQingDan(printPosSale, printSaleDetais, printSaleGoodsSpec, 0, titile.EndsWith("-重打"));
            }
            #region  打印标签
            // Labels print only when both the trade info and the retail items were supplied. The
            // sale remark is copied onto the trade, and tablecode is passed through to the labels.
            if (printTrade != null && retails != null)
            {
                printTrade.remark = printPosSale.remark;
                Xianjie(printTrade, retails, "", tablecode);
            }
            #endregion
        }

        /// <summary>
        /// Prints price labels, first through LabelPrint2 via Xianjie2. Only when that returns
        /// false are the driver printers flagged priceTicket used, one after another. The fixed
        /// GoodsCode filter removes items from the caller's own list, so the caller also sees the
        /// shortened list.
        /// </summary>
        public void Xianjie(CurrTradeInfo _printTradeInfo, List<RetailProdInfo> _printRetails,string  ordercode="", string tablecode = "")
        {
            //调取配置文件的所有的打印设备的信息
            _printRetails.RemoveAll(x => x.GoodsCode == "00000000");
            //且沽单返回
            if (Xianjie2(_printTradeInfo, _printRetails,ordercode, tablecode))
                return;
            // A null or empty driver printer list prints nothing and logs nothing.
            List<DriverPrint> drivePrintInfo = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint;
            //获取标价的所有打印设备的信息
            if (drivePrintInfo != null && drivePrintInfo.Count > 0)
            { 
            // Only driver printers flagged priceTicket are used for labels.
            List<DriverPrint> driverPrintInfo = drivePrintInfo.FindAll(p => p.priceTicket);
            _log.Info("获取标价签");
            if (driverPrintInfo.Count > 0)
            {
                _log.Info("开始打印");
                foreach (DriverPrint print in driverPrintInfo)
                {
                    // Label paper code mapping: PaperType 0 gives 2, 1 gives 3, and any other
                    // value gives 4. The result is written to the shared _papertype field, so
                    // later slips on this instance use it until a GetDate call replaces it.
                    if (print.PaperType == 0)
                    {
                        _papertype = 2;
                    }
                    else if (print.PaperType == 1)
                    {
                        _papertype = 3;
                    }
                    else
                    {
                        _papertype = 4;
                    }
                    _log.Info("开始通过" + print.PrintName + "打印");
                    // Each driver printer passes its own left margin, top line and isLabelPrice
                    // setting. _printKind is forwarded as the last resolution left it.
                    LabelBillPrint(_printTradeInfo, _printRetails, _printKind, print, _papertype, print.leftMargin, print.topLine, print.isLabelPrice, ordercode, tablecode);
                }
            }
            }

        }
        /// <summary>
        /// Returns true when LabelPrint2 reports success, which makes Xianjie skip the
        /// driver-printer fallback.
        /// </summary>
        public bool Xianjie2(CurrTradeInfo printTradeInfo, List<RetailProdInfo> printRetails, string ordercode = "", string tablecode = "")
        {
            _log.Info("获取价签");
            return LabelBillPrint2(printTradeInfo, printRetails, ordercode, tablecode);
        }

        #region 支付完成后订单打印

        /// <summary>
        /// 会员储值打印
        /// </summary>
        /// <param name="code">单号</param>
        /// <param name="payed">总共充值的金额或赠送的金额</param>
        /// <param name="preTotal">备卡前的金额</param>
        /// <param name="total">储值后的金额</param>
        /// <param name="payWayName"> 收款方式 </param>
        /// <param name="isTimesCard"> 是否是次卡 </param>
        /// <param name="timesCardInfo"> 次卡实体 </param>
        /// <param name="isPreview"> 是否是预览 </param>
        /// <param name="payTime"> 收款时间 </param>
        /// <param name="giftAmount"> 赠送的金额  默认0 </param>
        /// <param name="title"> 重打 标识 </param>
        /// <returns></returns>
        public void VipPrintTotal(string code, decimal payed, decimal preTotal, decimal total, string payWayName = "",
            bool isTimesCard = false, TimesCardInfo timesCardInfo = null, bool isPreview = false, string payTime = ""
            , decimal giftAmount = 0, string title = null, string vipName = null, bool manualMarking = false, string giftScore = "",
            string giftCouponsNames = "",string vipPhone="", bool isRelay = false, string chuzhiTime="")
        {
            // Without PosConfig nothing is printed; the method only logs a warning and returns.
            if (null == CurrUserLogin.CurrReadAllOpt.PosConfig)
            {
                _log.Warn("CurrUserLogin.CurrReadAllOpt.PosConfig 为空，无法打印");
                return;
            }
            // The phone number goes through PosFuncPub.GetVipEncryptPhone before either print path
            // uses it.
            vipPhone = PosFuncPub.GetVipEncryptPhone(vipPhone);

            this._customizePrintApi = new CustomizePrintUtil.PosCustomPrintAPI();
            // Ordinary top-ups that are not previews use the custom template. Times-card slips use
            // LocalPrintApi on every resolvable scheme. A preview of a non-times-card slip matches
            // neither branch and prints nothing.
            if (!isTimesCard && !isPreview)
            {
                _customizePrintApi.LoadData_ChongZhiPingZheng(code, payed, preTotal, total, payWayName, isTimesCard
                    , timesCardInfo, isPreview, payTime, giftAmount, title, null, vipName, vipPhone, manualMarking, giftScore, giftCouponsNames, isRelay,chuzhiTime);



                _customizePrintApi.Print();
            }
            else //次卡打印逻辑与此前相同
            {
                if (isTimesCard)
                {
                    // Selects bill_type_id 1 schemes with copies and a printer, as the other
                    // fixed-layout slips do. Each one that resolves prints a copy.
                    var billSchemes = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                    if (billSchemes != null && billSchemes.Count > 0)
                    {
                        foreach (BillScheme p in billSchemes)
                        {
                            if (GetDate(p))
                            {
                                var localPrint = new LocalPrintApi(_leftmargin,false);
                                // This call passes fixed values (false, "", 0 and null) in the
                                // positions of isPreview, payTime, giftAmount and title, so those
                                // arguments do not reach times-card slips.
                                localPrint.VipBillPrint(_print, code, payed, preTotal, total, _printKind, _papertype,
                                    _bottomblank, payWayName, isTimesCard, timesCardInfo, false, "", 0,
                                    null, null, vipName, manualMarking, giftScore, giftCouponsNames, isRelay, vipPhone, chuzhiTime);



                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 次卡充值打印备卡
        /// </summary>
        /// <param name="code"></param>
        /// <param name="payed"></param>
        /// <param name="pretotal"></param>
        /// <param name="total"></param>
        /// <param name="payWayName"></param>
        /// <param name="isTimerCard"></param>
        /// <param name="timesCardInfo"></param>
        /// <param name="isPreview"></param>
        /// <param name="payTime"></param>
        /// <param name="giftAmount"></param>
        /// <param name="title"></param>
        public void VipPrintTotalNew(string code, decimal payed, decimal pretotal, decimal total, string payWayName = "",
       bool isTimerCard = false, TimesCardInfo timesCardInfo = null, bool isPreview = false, string payTime = "",
       decimal giftAmount = 0, string title = null, string correctStr = null, string vipName = "",string vipPhone="")
        {
            // Preview prints once with PrintKind.Preview and never calls GetDate. Paper type,
            // bottom blank, margin and _print therefore come from whatever an earlier resolution
            // on this instance left, or from the field defaults.
            if (isPreview)//预览
            {
                var localPrint = new LocalPrintApi(_leftmargin,false);
                localPrint.VipBillPrint(_print, code, payed, pretotal, total, isPreview? PrintKind.Preview:_printKind, _papertype, _bottomblank,
                    payWayName, isTimerCard, timesCardInfo, isPreview, payTime, giftAmount, title);
            }
            else
            {
                // Only when correctStr is exactly the correction text does the slip print on every
                // resolvable scheme. correctStr, vipName and vipPhone are then passed to the slip.
                if (correctStr == "冲正")
                {
                    var billSchemes = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                    if (billSchemes != null && billSchemes.Count > 0)
                    {
                        foreach (BillScheme p in billSchemes)
                        {
                            if (GetDate(p))
                            {
                                var localPrint = new LocalPrintApi(_leftmargin,false);
                                localPrint.VipBillPrint(_print, code, payed, pretotal, total, _printKind, _papertype,
                                    _bottomblank, payWayName, isTimerCard, timesCardInfo, false, "", 0, null, correctStr,vipName, false, "", "", false, vipPhone);



                              
                            }
                        }
                    }
                }                    
                else
                {
                    // The normal path prints once without resolving a scheme, using the current
                    // field values just as the preview path does.
                    var localPrint = new LocalPrintApi(_leftmargin,false);
                    localPrint.VipBillPrint(_print, code, payed, pretotal, total, _printKind, _papertype, _bottomblank,
                        payWayName, isTimerCard, timesCardInfo, false, "", 0, null, null,vipName, false, "", "", false, vipPhone);
                }
            }
        }

        /// <summary>
        /// 尝试进行开钱箱
        /// </summary>
        public void OpenCashBoxAndWait5Sec(bool isAutomaticMove = false)
        {
            try
            {
                // Runs OpenTheBox on a worker thread and keeps the UI responsive by pumping
                // messages with DoEvents every 50 ms. Example: if the drawer call is still running
                // when waitTime reaches 5000 (after 100 sleeps), the worker is interrupted and the
                // method returns. Otherwise the method returns at the first check after the thread
                // has ended.
                System.Threading.Thread thread = new System.Threading.Thread(
                    delegate () { OpenTheBox(isAutomaticMove); }
                    );
                thread.Start();
                _log.Info("异步开钱箱开始");
                int waitTime = 0;
                while (true)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                    waitTime += 50;
                    if (thread.IsAlive)
                    {
                        if (waitTime < 5000)
                            continue;
                        // Thread.Interrupt only takes effect when the worker blocks in a wait,
                        // sleep or join. A worker busy in native drawer code keeps running after
                        // this method returns.
                        thread.Interrupt();
                    }
                    break;
                }

                _log.Info("异步开钱箱结束");

            }
            catch (Exception e)
            {
                _log.Error("异步开钱箱发生错误。", e);

                // For an AggregateException each inner exception is logged. Because the predicate
                // returns false for each one, Handle throws them again in a new
                // AggregateException, which propagates out of this method.
                System.AggregateException ae = e as System.AggregateException;
                if (ae != null)
                {
                    ae.Handle(innerEx =>
                    {
                        _log.Error("InnerException: ", innerEx);
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// 尝试进行开钱箱
        /// </summary>
        public void OpenTheBox(bool isAutomaticMove = false) {
            try
            {
                // With OpenCashDrawer 0, the drawer is kicked through the first bill_type_id 1
                // scheme printer that resolves, and the loop then stops. Any other setting, or a
                // null scheme list, uses HSCashDrawer directly instead.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OpenCashDrawer == 0 && CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes != null) {
                    var billSchemes = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                    if (billSchemes != null && billSchemes.Count > 0) {
                        foreach (BillScheme p in billSchemes) {
                            if (GetDate(p)) {
                                var localPrint = new LocalPrintApi(_leftmargin,false);
                                localPrint.OpenTheBox(_print, _printKind, _papertype, _bottomblank, isAutomaticMove);
                                break;
                            }
                        }
                    }
                } else {
                    if (CurrUserLogin.CurrReadAllOpt.isJiezhang)
                    {
                        // Right after checkout the drawer opens only if some PayInfoList method
                        // flagged isOpenCashbox 1 has an id among the ids in _printPayments. A
                        // sale paid only by methods without that flag leaves the drawer closed.
                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList.Count(u => u.isOpenCashbox.GetValueOrDefault() == 1 && CurrUserLogin.CurrReadAllOpt._printPayments.Select(p => p.id).Contains(u.id)) > 0)
                        {
                            // An automatic open also needs AutomaticCashBoxOrder. A manual request
                            // (isAutomaticMove false) always opens the drawer.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticCashBoxOrder && isAutomaticMove)
                            {
                                // The drawer is initialised before each open, with the same
                                // argument as the open call.
                                HSCashDrawer.HSInitCashDrawer(14);
                                HSCashDrawer.HSOpenCashDrawer(14);
                            }
                            else if (!isAutomaticMove)
                            {
                                HSCashDrawer.HSInitCashDrawer(14);
                                HSCashDrawer.HSOpenCashDrawer(14);
                            }
                        }

                        // The checkout flag is cleared whether or not the drawer opened, so the
                        // next call follows the non-checkout branch.
                        CurrUserLogin.CurrReadAllOpt.isJiezhang = false;
                    }
                    else
                    {
                        // Outside checkout the same automatic/manual rule applies without the
                        // payment check.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticCashBoxOrder && isAutomaticMove)
                        {
                            HSCashDrawer.HSInitCashDrawer(14);
                            HSCashDrawer.HSOpenCashDrawer(14);
                        }
                        else if (!isAutomaticMove)
                        {
                            HSCashDrawer.HSInitCashDrawer(14);
                            HSCashDrawer.HSOpenCashDrawer(14);
                        }
                    }
                }

            } catch (Exception ex) {
                // Failures are only logged; the caller gets no signal that the drawer stayed
                // closed.
                _log.Error("开钱箱 OpenTheBox 异常", ex);
            }
            
        }

        /// <summary>
        /// 上传交班数据到云端，用于财务对账
        /// </summary>
        public void UploadDataAsync(List<HandoverReconciliationUploadModel> uploadList)
        {
            // Builds one aggregate entry for each fixed id. Its Childs are clones of every entry
            // whose Id contains that id. Example: entries with Ids "X1" and "X2" that both contain
            // one of the ids become the Childs of a new entry whose Id and Name are exactly that
            // id.
            string[] ids = new string[] { "other-order-wechat", "other-order-ele", "other-order-meituan", "other-order-ebai" };
            foreach (var id in ids) {
                uploadList.Add(new HandoverReconciliationUploadModel() {
                    Id = id,
                    Name = id,
                    Childs = uploadList.FindAll(item => item.Id != null && item.Id.Contains(id)).CloneList()   
                });
            }
            // The original per-item entries carrying the prefix are then removed. Only the
            // aggregates and entries without the prefix remain. The caller's list is changed in
            // place.
            uploadList.RemoveAll(item => item.Id != null && item.Id.Contains("other-order-") && !ids.Contains(item.Id));

            // 上传数据
            var data = JsonUtil.ObjectToJson(uploadList, "yyyy-MM-dd HH:mm:ss");
            
            // The serialised payload is handed to UpdateCashierUploadInfo before the upload.
            // UpdateCashierUploadSync runs only when the response's result field is "SUCCESS", so
            // any other response leaves it unsynced.
            _printControlBc.UpdateCashierUploadInfo(data);
            string returnJson = PosApi.UploadPrintData(data);
            JObject jsonObj = JsonUtil.JsonToJObject(returnJson);

            // The response must parse into an object. A missing result field compares as null and
            // counts as not successful.
            if ("SUCCESS".Equals((string)jsonObj["result"])) {
                _printControlBc.UpdateCashierUploadSync();
            }
            // Both the full payload and the raw response are logged.
            _log.Info(String.Format("上传交班数据：{0};上传返回结果：{1}", data, returnJson));
        }

        /// <summary>
        /// 加载交班数据 
        /// </summary>
        public Tuple<List<HandoverReconciliationUploadModel>, Dictionary<HandoverReconciliationUploadModel, bool>> LoadJiaoBanData(List<belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel.PosPrintPayment> posPrintPayments, List<VipTradeHistory> mPrintPayments, Tuple<string, int, decimal> abnormalPaymentInfo)
        {
            // Passes the current printer fields without resolving a scheme.
            // LocalPrintApi.UploadPrintData builds the upload list and the per-entry flag
            // dictionary that this method returns.
            LocalPrintApi localPrintApi = new LocalPrintApi(_leftmargin,false);
            return localPrintApi.UploadPrintData(posPrintPayments, mPrintPayments, abnormalPaymentInfo, _printKind, _papertype, _bottomblank, _print);
        }

        /// <summary>
        /// 交接班的小票
        /// </summary>
        /// <param name="type"></param>
        /// <param name="posPrintPayments"></param>
        /// <param name="tePrintRecords"></param>
        /// <param name="tuiKuanPosPrintPayments"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="reserveAmount"></param>
        /// <param name="cashierName"></param>
        /// <param name="currCashierWorkId"></param>
        /// <param name="mPrintPayments">储值合计，充值笔数，消费合计，消费笔数，备用金金额</param>
        public void TransferPrint(int type, List<PosPrintPayment> posPrintPayments,
            List<TransferPaymentPrintRecord> tePrintRecords
            , List<PosPrintPayment> tuiKuanPosPrintPayments, List<VipTradeHistory> mPrintPayments,
            string startDate = "", string endDate = "", string reserveAmount = "", string cashierName = ""
            , int currCashierWorkId = -1, Tuple<string, int, decimal> abnormalPaymentInfo = null)
        {
            string uploadHandoverJson = string.Empty;
            LocalPrintApi localPrint = new LocalPrintApi(_leftmargin,false);
            // LocalPrintApi.TransferPrint prints the handover slip with the current printer fields
            // and returns a string that is kept for the logout record.
            string s = localPrint.TransferPrint(posPrintPayments, tuiKuanPosPrintPayments, mPrintPayments
                , tePrintRecords, _printKind, _papertype, _bottomblank, _print, startDate, endDate, reserveAmount
                , cashierName, true, true, currCashierWorkId, abnormalPaymentInfo);
            // For type 1 the logout record is updated when the returned string is non-empty. Other
            // types only print.
            if (type == 1)
            {//日结的时候需要更改中间表的数据
                if (s != "" || !string.IsNullOrEmpty(uploadHandoverJson))
                    _printControlBc.UpdateCashierLogoutInfo(s, uploadHandoverJson);
            }
        }


        /// <summary>
        ///  商城订单打印
        /// </summary>
        /// <remarks>
        /// 1. 暂时复用正常的结账单！【问题】
        /// </remarks>
        /// <param name="posOrder"></param>
        /// <param name="posOrderDetails"></param>
        public void OrderPrint(object posOrder, List<object> posOrderDetails, int Distribution = 0, bool isReprint = false, bool useJieZhang = false, List<PosSalePayment> posSalePaymentList = null)
        {
            // The defaults stay in place if preparation below throws, so printing can still
            // proceed with empty data.
            PosOrderInfo printOrder = new PosOrderInfo();
            List<PosOrderDetail> posOrderDetaills = new List<PosOrderDetail>();
            List<PosSaleGoodsSpec> posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();

            int ida = 1;
            try
            {
                // The exact runtime type name decides the path. A PosOrderInfo is copied directly;
                // any other order object is converted with PosConvert.
                if (posOrder.GetType().ToString().Equals("belbebex.pos.model.cashierdb.table.PosOrderInfo"))
                {
                    printOrder = JsonUtil.CopyToT(posOrder, new PosOrderInfo());
                    // The details are cast to PosOrderDetail and renumbered from 1 in place, so
                    // the caller's detail objects get new ids. The same number links each taste
                    // spec to its line.
                    foreach (PosOrderDetail t in posOrderDetails)
                    {
                        t.id = ida;
                        posOrderDetaills.Add(t);
                        if (!String.IsNullOrEmpty(t.tasteName))
                        {
                            foreach (var taste in t.tasteName.Split(',').ToList())
                            {
                                // Each comma-separated taste becomes a spec row. It carries the
                                // catalog spec price only when a spec with that exact name exists
                                // and the line's specAddAmount is above zero; otherwise the price
                                // is left unset.
                                GoodsSpec temp = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FirstOrDefault(p => p.goodsspectype.Equals(taste));
                                PosSaleGoodsSpec detailSpec = new PosSaleGoodsSpec();
                                detailSpec.goodsspecdescription = taste;
                                if (temp != null && t.specAddAmount > 0)
                                {
                                    detailSpec.price = Convert.ToDecimal(temp.price);
                                }
                                detailSpec.saledetailid = ida;
                                posSaleGoodsSpecs.Add(detailSpec);
                            }
                        }
                        ida++;
                    }
                }
                else
                {
                    printOrder = PosConvert.ConvertToPosOrderInfo(posOrder);
                    posOrderDetaills = PosConvert.ConvertPosOrderDetails(posOrderDetails);
                }
                //更改桌台名称
                if (printOrder.ordermode == 1 || printOrder.ordermode == 2)
                {
                    PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList
                        .FirstOrDefault(p => p.Code == printOrder.tablecode);
                    if (posTableControl != null)
                    {
                        printOrder.tablecode =posTableControl.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                // Preparation errors are logged, and printing continues with whatever was built
                // before the error.
                _log.Error("debug", ex);
            }

            #region 打印结账单
            //调取打印方案信息
            List<BillScheme> plan = PosCustomPrintAPI.GetBillSchemePlan(useJieZhang ? BillType.JieZhangDan : BillType.ChuDaDan);
            // useJieZhang selects JieZhangDan schemes. Otherwise ChuDaDan schemes are used, and
            // each one may be skipped by its distribution settings.
            if (plan != null && plan.Count > 0)
            {
                foreach (var item in plan)
                {
                    //外卖Distribution参数是表示单据类型，外卖单类型，此处也做处理
                    if (!useJieZhang)
                    {
                        // Both distribution flags default to 1 when a scheme has no distribution
                        // record. print_shop 0 skips orders whose source is in
                        // LstOrderResourceMiniProEnum, and print_takeout 0 skips sources in
                        // LstOrderResourceWaiMaiEnum.
                        var printer = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeDistribution.FirstOrDefault(x => x.scheme_id == item.id);
                        int printTakeOut = 1;
                        int printShop = 1;
                        //允许打印的情况下绘制
                        if (printer != null)
                        {
                            printTakeOut = printer.print_takeout;
                            printShop = printer.print_shop;
                        }
                        // The source checks only apply on the ChuDaDan path; JieZhangDan schemes
                        // print every order.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceMiniProEnum.Contains(printOrder.orderResource) && printShop == 0)
                        {
                            continue;
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceWaiMaiEnum.Contains(printOrder.orderResource) && printTakeOut == 0)
                        {
                            continue;
                        }                       
                    }
                    // Each scheme prints through its own template instance with only that scheme
                    // passed in, so each print goes to exactly that scheme.
                    this._customizePrintApi = new CustomizePrintUtil.PosCustomPrintAPI(printOrder, posOrderDetaills, posSaleGoodsSpecs, posSalePaymentList, Distribution,isReprint);
                    _customizePrintApi.Print(new List<BillScheme> { item });
                }
            }
            #endregion
        }

        public void PrintRemainProd(string orderNo,string remark, List<RetailProdInfo> mRetailProdInfo)
        {
            // Prints one remaining-goods slip on the first bill_type_id 1 scheme whose printer
            // resolves.
            var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        //打印剩余商品清单
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.PrintRemainProd(orderNo, _printKind, _papertype, _bottomblank, _print, remark, mRetailProdInfo);
                        // Stopping here means that, unlike report slips, this slip is never
                        // printed twice.
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// 获取线上订单来源
        /// </summary>
        /// <param name="ordermode">订单渠道</param>
        /// <param name="subresource">订单子来源（如淘宝闪购）</param>
        /// <returns></returns>
        private string GetOrderModeStr(int ordermode, int subresource)
        {
            // Maps ordermode 7, 14, 6 and 16 to fixed platform labels. subresource 5 overrides the
            // label for modes 7 and 14 only. Any other mode returns an empty string.
            string orderModeStr = "";
            if (ordermode == 7)
            {
                orderModeStr = "饿了么";
                if (subresource == 5)
                    orderModeStr = "淘宝闪购";
            }
            else if (ordermode == 14)
            {
                orderModeStr = "饿百订单";
                if (subresource == 5)
                    orderModeStr = "淘宝闪购";
            }
            else if (ordermode == 6)
                orderModeStr = "美团外卖";
            else if (ordermode == 16)
                orderModeStr = "京东外卖";
            return orderModeStr;
        }

        /// <summary>
        /// 线上订单取消打印小票
        /// </summary>
        /// <param name="OrderInfo"></param>
        public bool PrintOrderCancel(PosOrderInfo OrderInfo)
        {
            // The check, print and alert record run under ReadAllOpt._alertPrintLock, so two
            // concurrent alert prints cannot both pass the duplicate check.
            lock (ReadAllOpt._alertPrintLock)
            {
                // Returns true for a null order or an ordermode outside 7, 6, 16 and 14, meaning
                // there was nothing to print. False is returned only for a duplicate.
                if (OrderInfo == null) return true;
                if (OrderInfo.ordermode.GetValueOrDefault() != 7 && OrderInfo.ordermode.GetValueOrDefault() != 6 && OrderInfo.ordermode.GetValueOrDefault() != 16 && OrderInfo.ordermode.GetValueOrDefault() != 14)
                    return true;//不是外卖单不打印
                string number = "";
                // Without meituandayseq, the short number is the last PrintNoDigit characters of
                // ordercode. Example: ordercode "SO000123" with PrintNoDigit 3 gives "123".
                // ordercode must be at least PrintNoDigit characters long, or Substring throws.
                if (string.IsNullOrEmpty(OrderInfo.meituandayseq))
                {
                    number = OrderInfo.ordercode.Substring(OrderInfo.ordercode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit, CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                }
                else
                {
                    number = OrderInfo.meituandayseq;
                }
                string plat = GetOrderModeStr(OrderInfo.ordermode.Value, OrderInfo.elemeSubResource.GetValueOrDefault());//平台类型
                string ordercode = OrderInfo.ordercode;//收银订单号                
                // allocationdate is used as-is when set. Otherwise createat is formatted with
                // seconds.
                string createat = OrderInfo.allocationdate ?? OrderInfo.createat.ToString("yyyy-MM-dd HH:mm:ss");//创建时间
                //判断是否已经有了这条数据的消息提醒而且是相同的消息提醒
                if (!PosFuncPub.ComparePosOrderAlert(ordercode, PosOrderAlertType.OrderCancel, ""))
                {
                    _log.Debug("取消通知小票已经打印，本次不再打印，单号：" + ordercode);
                    return false;
                }

                 // Only the first resolvable scheme prints. The alert is recorded after that
                 // print, so when no printer resolves nothing is recorded and a later call can try
                 // again.
                 var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                 if (plan != null && plan.Count > 0)
                 {
                     foreach (BillScheme p in plan)
                     {
                         if (GetDate(p))
                         {
                             var localPrint = new LocalPrintApi(_leftmargin,false);
                             localPrint.PrintOrderCancel(plat, number, ordercode, createat, _printKind, _papertype, _bottomblank, _print);
                             // The alert is recorded only after a successful resolve-and-print
                             // pass on this scheme.
                             PosFuncPub.InsertPosOrderAlert(ordercode, PosOrderAlertType.OrderCancel, "", "");
                             break;
                         }
                     }
                 }
                else
                {
                    _log.Debug("无可用的打印方案打印订单取消提醒小票，订单号：" + ordercode);
                }
                return true;
            }
        }

        /// <summary>
        /// 线上订单修改备注，打印小票
        /// </summary>
        /// <param name="OrderInfo"></param>
        public void PrintOrderChangeMemo(PosOrderInfo OrderInfo, string newMemo, string oldMemo)
        {
            // Same gating, number and date rules as PrintOrderCancel, but without a duplicate
            // check: every call prints and records a ChangeMemo alert holding both memos.
            lock (ReadAllOpt._alertPrintLock)
            {
                if (OrderInfo == null) return;
                if (OrderInfo.ordermode.GetValueOrDefault() != 7 && OrderInfo.ordermode.GetValueOrDefault() != 6 && OrderInfo.ordermode.GetValueOrDefault() != 16 && OrderInfo.ordermode.GetValueOrDefault() != 14)
                    return;//不是外卖单不打印
                string number = "";
                if (string.IsNullOrEmpty(OrderInfo.meituandayseq))
                {
                    number = OrderInfo.ordercode.Substring(OrderInfo.ordercode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit, CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                }
                else
                {
                    number = OrderInfo.meituandayseq;
                }
                string plat = GetOrderModeStr(OrderInfo.ordermode.Value, OrderInfo.elemeSubResource.GetValueOrDefault());//平台类型
                string ordercode = OrderInfo.ordercode;//收银订单号                
                string createat = OrderInfo.allocationdate ?? OrderInfo.createat.ToString("yyyy-MM-dd HH:mm:ss");//创建时间


                // When schemes exist but none resolve, nothing prints and no log line is written;
                // the debug message only covers an empty scheme list.
                var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                if (plan != null && plan.Count > 0)
                {
                    foreach (BillScheme p in plan)
                    {
                        if (GetDate(p))
                        {
                            var localPrint = new LocalPrintApi(_leftmargin, false);
                            localPrint.PrintOrderChangeMemo(plat, number, ordercode, createat, newMemo, oldMemo, _printKind, _papertype, _bottomblank, _print);
                            PosFuncPub.InsertPosOrderAlert(ordercode, PosOrderAlertType.ChangeMemo, newMemo, oldMemo);
                            break;
                        }
                    }
                }
                else
                {
                    _log.Debug("无可用的打印方案打印修改备注提醒小票，订单号：" + ordercode);
                }
            }
        }

        /// <summary>
        /// 修改预约取餐时间，打印小票
        /// </summary>
        /// <param name="OrderInfo"></param>
        public void PrintOrderChangeBookingTime(PosOrderInfo OrderInfo, string newtime, string oldtime)
        {
            // Same gating and short-number rule as PrintOrderCancel, with no duplicate check.
            // newtime and oldtime are printed and stored on the recorded alert.
            lock (ReadAllOpt._alertPrintLock)
            {
                if (OrderInfo == null) return;
                if (OrderInfo.ordermode.GetValueOrDefault() != 7 && OrderInfo.ordermode.GetValueOrDefault() != 6 && OrderInfo.ordermode.GetValueOrDefault() != 16 && OrderInfo.ordermode.GetValueOrDefault() != 14)
                    return;//不是外卖单不打印
                string number = "";
                if (string.IsNullOrEmpty(OrderInfo.meituandayseq))
                {
                    number = OrderInfo.ordercode.Substring(OrderInfo.ordercode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit, CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                }
                else
                {
                    number = OrderInfo.meituandayseq;
                }
                string plat = GetOrderModeStr(OrderInfo.ordermode.Value, OrderInfo.elemeSubResource.GetValueOrDefault());//平台类型
                string ordercode = OrderInfo.ordercode;//收银订单号                

                // Only the first resolvable scheme prints, and the ChangeBookingTime alert is
                // recorded right after it.
                var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                if (plan != null && plan.Count > 0)
                {
                    foreach (BillScheme p in plan)
                    {
                        if (GetDate(p))
                        {
                            var localPrint = new LocalPrintApi(_leftmargin,false);
                            localPrint.PrintOrderChangeBookingTime(plat, number, ordercode, newtime, oldtime, _printKind, _papertype, _bottomblank, _print);
                            PosFuncPub.InsertPosOrderAlert(ordercode, PosOrderAlertType.ChangeBookingTime, newtime, oldtime);
                            break;
                        }
                    }
                }
                else
                {
                    _log.Debug("无可用的打印方案打印修改预约时间提醒小票，订单号：" + ordercode);
                }
            }
        }

        /// <summary>
        /// 订单备餐提醒，打印小票
        /// </summary>
        /// <param name="OrderInfo"></param>
        public void PrintFoodPreparationAlert(PosOrderInfo OrderInfo, string alerttime)
        {
            // Same gating and short-number rule as PrintOrderCancel, with no duplicate check.
            // alerttime is printed and stored as the alert's first value.
            lock (ReadAllOpt._alertPrintLock)
            {
                if (OrderInfo == null) return;
                if (OrderInfo.ordermode.GetValueOrDefault() != 7 && OrderInfo.ordermode.GetValueOrDefault() != 6 && OrderInfo.ordermode.GetValueOrDefault() != 16 && OrderInfo.ordermode.GetValueOrDefault() != 14)
                    return;//不是外卖单不打印
                string number = "";
                if (string.IsNullOrEmpty(OrderInfo.meituandayseq))
                {
                    number = OrderInfo.ordercode.Substring(OrderInfo.ordercode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit, CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                }
                else
                {
                    number = OrderInfo.meituandayseq;
                }
                string plat = GetOrderModeStr(OrderInfo.ordermode.Value, OrderInfo.elemeSubResource.GetValueOrDefault());//平台类型
                string ordercode = OrderInfo.ordercode;//收银订单号                

                //调取打印方案信息
                var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                if (plan != null && plan.Count > 0)
                {
                    foreach (BillScheme p in plan)
                    {
                        if (GetDate(p))
                        {
                            var localPrint = new LocalPrintApi(_leftmargin,false);
                            // The PreparationAlert record is written only after this print, on the
                            // first scheme that resolves.
                            localPrint.PrintFoodPreparationAlert(plat, number, ordercode, alerttime, _printKind, _papertype, _bottomblank, _print);
                            PosFuncPub.InsertPosOrderAlert(ordercode, PosOrderAlertType.PreparationAlert, alerttime, "");
                            break;
                        }
                    }
                }
                else
                {
                    _log.Debug("无可用的打印方案打印修备餐提醒小票，订单号：" + ordercode);
                }
            }
        }

        /// <summary>
        /// 低收入提醒，打印小票
        /// </summary>
        /// <param name="OrderInfo"></param>
        public void PrintLowTotalAlert(PosOrderInfo OrderInfo)
        {
            // Same gating and short-number rule as PrintOrderCancel, with no duplicate check. The
            // LowTotalAlert record carries empty values.
            lock (ReadAllOpt._alertPrintLock)
            {
                if (OrderInfo == null) return;
                if (OrderInfo.ordermode.GetValueOrDefault() != 7 && OrderInfo.ordermode.GetValueOrDefault() != 6 && OrderInfo.ordermode.GetValueOrDefault() != 16 && OrderInfo.ordermode.GetValueOrDefault() != 14)
                    return;//不是外卖单不打印
                string number = "";
                if (string.IsNullOrEmpty(OrderInfo.meituandayseq))
                {
                    number = OrderInfo.ordercode.Substring(OrderInfo.ordercode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit, CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                }
                else
                {
                    number = OrderInfo.meituandayseq;
                }
                string plat = GetOrderModeStr(OrderInfo.ordermode.Value, OrderInfo.elemeSubResource.GetValueOrDefault());//平台类型
                string ordercode = OrderInfo.ordercode;//收银订单号

                //调取打印方案信息
                var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                if (plan != null && plan.Count > 0)
                {
                    foreach (BillScheme p in plan)
                    {
                        if (GetDate(p))
                        {
                            var localPrint = new LocalPrintApi(_leftmargin,false);
                            localPrint.PrintLowTotalAlert(plat, number, ordercode, _printKind, _papertype, _bottomblank, _print);
                            PosFuncPub.InsertPosOrderAlert(ordercode, PosOrderAlertType.LowTotalAlert,"","");
                            break;
                        }
                    }
                }
                else
                {
                    _log.Debug("无可用的打印方案打印低收入提醒小票，订单号：" + ordercode);
                }
            }
        }


        #endregion

        /// <summary>
        /// 打印标价签
        /// </summary>
        /// <param name="_printTradeInfo"></param>
        /// <param name="_printRetails"></param>
        /// <param name="printKind"></param>
        /// <param name="print"></param>
        /// <param name="paperType"></param>
        /// <param name="leftMargin"></param>
        /// <param name="topLine"></param>
        /// <param name="isprice"></param>
        private void LabelBillPrint(CurrTradeInfo _printTradeInfo, List<RetailProdInfo> _printRetails, PrintKind printKind, object print, int paperType, int leftMargin, int topLine, bool isprice, string ordercode = "", string tablecode = "")
        {
            // The printKind argument is not forwarded. LocalPrintApi is built with the shared
            // _leftmargin, while the call also receives this driver printer's own leftMargin,
            // topLine and isprice.
            var localPrint = new LocalPrintApi(_leftmargin, false);
            localPrint.LabelBillPrint(_printTradeInfo, _printRetails,print,paperType,0, leftMargin, topLine, isprice, ordercode, tablecode);


        }

        private void JieDanLabelBillPrint(PrintKind printKind, object print, int paperType, int leftMargin, int topLine, bool isprice
            , List<PosOrderDetail> posordertail, string ordercode, string tablecode, string remark = "")
        {
            // Same shape as LabelBillPrint, but for order detail rows, with the order code, table
            // code and remark printed on the labels.
            var localPrint = new LocalPrintApi(_leftmargin, false);
            localPrint.JieDanLabelBillPrint(print, paperType,0, leftMargin, topLine, isprice, posordertail, ordercode, tablecode, remark);
        }

        private bool LabelBillPrint2(CurrTradeInfo _printTradeInfo, List<RetailProdInfo> _printRetails,string ordercode="",string tablecode="")
        {
            var localPrint = new LocalPrintApi(_leftmargin,false);
       
            // Returns LabelPrint2's result. The label remark is read from _printTradeInfo.remark,
            // which the payout and table paths fill before calling.
            return localPrint.LabelPrint2(_printTradeInfo, _printRetails,ordercode, tablecode, _printTradeInfo.remark);


        }
        private bool JieDanLabelBillPrint2(List<PosOrderDetail> posordertail, string ordercode, string tablecode,string remark="",int ordermode=-1,int orderSubResource=-1)
        {
            var localPrint = new LocalPrintApi(_leftmargin, false);
            // Returns JieDanLabelBillPrint2's result. ordermode and orderSubResource default to -1
            // when the caller does not know them.
            return localPrint.JieDanLabelBillPrint2(posordertail, ordercode, tablecode, remark, ordermode, orderSubResource);
        }     
        /// <summary>
        /// 重打结账单
        /// </summary>
        /// <param name="posSale"></param>
        /// <param name="posList"></param>
        /// <param name="payments"></param>
        /// <param name="posSaleGoodsSpec"></param>
        /// <param name="isReprint"></param>
        public void ReBillPrint(PosSale posSale, List<PosSaleDetail> posList, List<PosSalePayment> payments
            , List<PosSaleGoodsSpec> posSaleGoodsSpec = null, bool isReprint = false, IsPrintandVipphon mIsPrintandVipphon = null, string titl = "", bool isChargeback = false,bool isOrderPrint=false, bool forceUseJieZhang = false)
        {                       
            try
            {
                // The deep copy keeps the merge from changing the caller's line list.
                List<PosSaleDetail> posList1 = JsonUtil.DeepCopy(posList);
                
                LocalPrintApi _localPrintApi = new LocalPrintApi(0, false);              
                List<PosSaleGoodsSpec> _printSaleGoodsSpec1;
                // The merged spec output is not used; the template gets the caller's spec list.
                List<PosSaleDetail> _printDadas1 = _localPrintApi.MergePosSaleDetail(posList1, posSale, out _printSaleGoodsSpec1, posSaleGoodsSpec);
                _customizePrintApi = new CustomizePrintUtil.PosCustomPrintAPI(posSale, _printDadas1, payments, posSaleGoodsSpec,isReprint);
                // forceUseJieZhang prints BillType.JieZhangDan, switching to BillType.Refund for
                // refund sales.
                if (forceUseJieZhang)
                {
                    _customizePrintApi.BillType = BillType.JieZhangDan;
                    if (posSale.isrefund)
                    {
                        _customizePrintApi.BillType = BillType.Refund;
                    }
                }
                else
                {
                    // Otherwise salemode is cast directly to BillType, so its value must
                    // correspond to a BillType member. Example: salemode 0 or 1 with isrefund set
                    // becomes Refund. Any other salemode keeps its cast type even for a refund.
                    _customizePrintApi.BillType = (BillType)posSale.salemode;
                    if (posSale.salemode == 0 || posSale.salemode == 1)
                    {
                        if (posSale.isrefund)
                        {
                            _customizePrintApi.BillType = BillType.Refund;
                        }
                    }
                }
                _customizePrintApi.Print();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed reprint gives the caller no
                // signal.
                _log.Error("发生了异常",ex);
            }
        }

        /// <summary>
        /// 外卖订单的结账小票
        /// </summary>
        /// <param name="posOrder"></param>
        /// <param name="posOrderDetails"></param>
        public void OrderBillPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails)
        {            
            // Prints only when the bill-print config exists with PrintCount above zero. The order
            // is turned into a single-payment sale for the JieZhangDan template.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount > 0)
            {
                var payments = new List<PosSalePayment>();
                var posSalePayment = new PosSalePayment();
                // payway 4 maps to payment code HYQB. Every other payway, including null, maps to
                // payment code WX.
                if (posOrder.payway != null && (int)posOrder.payway == 4)//储值支付
                {
                    posSalePayment.paymentcode = "HYQB";
                    posSalePayment.pospaymentname = "会员储值";
                    posSalePayment.vipid = posOrder.vipid;
                }
                else
                {
                    posSalePayment.paymentcode = "WX";
                    posSalePayment.pospaymentname = "微信支付";
                    posSalePayment.vipid = posOrder.vipid;
                }
                // The payment id comes from the first PayInfoList entry with that code, so such an
                // entry must exist for the chosen code.
                posSalePayment.pospaymentid = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(x => x.paymentcode == posSalePayment.paymentcode).FirstOrDefault().id;
                // A null receivedamount becomes 0 on both the payment and the order. Otherwise
                // both are formatted to two decimals and parsed back.
                if (posOrder.receivedamount == null)
                {
                    posSalePayment.amount = 0;
                    posOrder.receivedamount = 0;
                }
                else
                {
                    decimal act = Convert.ToDecimal(posOrder.receivedamount);
                    posSalePayment.amount = Convert.ToDecimal(act.ToString("0.00"));
                    posOrder.receivedamount = Convert.ToDecimal(act.ToString("0.00"));
                }
                //这里截取保留两位小数
                var len = posOrder.receivedamount.ToString().LastIndexOf(".");
                // After that formatting the text has at most two decimals, so this branch keeps
                // the whole text. Example: 12.3 formats to "12.30"; the dot is at index 2, 2+3=5
                // equals the length 5, and the value stays 12.30.
                if (len != -1)
                {
                    if ((len + 3) >= posOrder.receivedamount.ToString().Length)
                        posSalePayment.amount = Convert.ToDecimal(posOrder.receivedamount.ToString().Substring(0, posOrder.receivedamount.ToString().Length));
                    else
                        posSalePayment.amount = Convert.ToDecimal(posOrder.receivedamount.ToString().Substring(0, (len+3)));
                    posOrder.receivedamount = posSalePayment.amount;
                }
                else
                {
                    // With no dot, as for a null amount set to 0, the amount is taken unchanged.
                    posSalePayment.amount = Convert.ToDecimal(posOrder.receivedamount);
                }
                posSalePayment.oldbanlance = null;
                payments.Add(posSalePayment);
                var plist = new List<PosSalePayment>();
                plist.Add(posSalePayment);
                PosSale posSale = new PosSale();
                posSale.saleordercode = posOrder.tablecode;
                posSale.tablecode = posOrder.tablecode;
                posSale.salecode = posOrder.ordercode;
                posSale.des = posOrder.remark;
                posSale.totalamount = Convert.ToDecimal(posOrder.totalamount);
                // The discount is the order total minus the received amount; giveamount is fixed
                // at 0.
                posSale.discountamount = Convert.ToDecimal(posOrder.totalamount) - Convert.ToDecimal(posOrder.receivedamount);
                posSale.giveamount = 0;
                posSale.poscode = posOrder.poscode;
                DateTime pdate;
                // An unparsable payat leaves pdate at DateTime.MinValue, and that value is stored
                // on the sale.
                DateTime.TryParse(posOrder.payat, out pdate);
                posSale.payat = pdate;
                posSale.receivedamount = Convert.ToDecimal(posOrder.receivedamount);
                posSale.vipid = posOrder.vipid;
                var sdetails = new List<PosSaleDetail>();//产品明细
                // Each order line is copied field by field. A null salepriceactual becomes 0, and
                // primeSaleprice equals saleprice.
                foreach (PosOrderDetail t in posOrderDetails)
                {
                    PosSaleDetail posSaleDetail = new PosSaleDetail();
                    posSaleDetail.id = t.id;
                    posSaleDetail.isfreeofcharge = t.isfreeofcharge;
                    posSaleDetail.specInfo = t.taste;
                    posSaleDetail.ispackage = t.ispackage;
                    posSaleDetail.packageid = (long?)t.goodspackageid;
                    posSaleDetail.goodsid = (long?)t.goodsinfoid;
                    posSaleDetail.datailname = t.goodsinfoname;
                    posSaleDetail.quantity = Convert.ToDecimal(t.quantity);
                    posSaleDetail.primeSaleprice = Convert.ToDecimal(t.saleprice);
                    posSaleDetail.saleprice = Convert.ToDecimal(t.saleprice);
                    posSaleDetail.totalamount = Convert.ToDecimal(t.totalamount);
                    posSaleDetail.receivedamount = t.receivedamount;
                    posSaleDetail.salepriceactual = t.salepriceactual == null ? 0 : Convert.ToDecimal(t.salepriceactual);
                    sdetails.Add(posSaleDetail);
                }
                // An order with no lines prints nothing.
                if (sdetails.Count > 0)
                {
                    this._customizePrintApi = new CustomizePrintUtil.PosCustomPrintAPI(posSale, sdetails, plist, null);
                    this._customizePrintApi.BillType = BillType.JieZhangDan;
                    // IsFromAutoPrint is set only on this path among the template prints in this
                    // class.
                    this._customizePrintApi.IsFromAutoPrint = true;
                    this._customizePrintApi.Print();
                }
            }
        }

        /// <summary>
        /// 转菜
        /// </summary>
        /// <param name="_printPosSale"></param>
        /// <param name="_printSaleDetais"></param>
        /// <param name="_printPayments"></param>
        /// <param name="_printSaleGoodsSpec"></param>
        public void TurnGoods(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais,
            List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, string olaTable, string newTable)
        {
            //调用餐台后厨打印单据
            List<BillScheme> plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 4 && x.print_num > 0 && x.printer_id > 0).ToList();
            // bill_type_id 5 schemes are used only when no bill_type_id 4 scheme has copies and a
            // printer.
            if (plan == null || plan.Count <= 0)
            {
                plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 5 && x.print_num > 0 && x.printer_id > 0).ToList();
            }
            if (plan != null && plan.Count > 0)
            {
                // Every resolvable scheme prints the same transfer slip.
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.TurnGoods(_printPosSale, _printSaleDetais, _printPayments, _printSaleGoodsSpec, _printKind, _papertype, _bottomblank, _print, olaTable, newTable);
                          
                    }
                }
            }
            //调用结账单
            plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
            // The same slip is then printed on every resolvable bill_type_id 1 scheme as well. A
            // store with one scheme of each kind gets two slips.
            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.TurnGoods(_printPosSale, _printSaleDetais, _printPayments, _printSaleGoodsSpec, _printKind, _papertype, _bottomblank, _print, olaTable, newTable);
                    }
                }
            }
        }

        /// <summary>
        /// 订单转菜
        /// </summary>
        /// <param name="_printPosSale"></param>
        /// <param name="_printSaleDetais"></param>
        /// <param name="_printPayments"></param>
        /// <param name="_printSaleGoodsSpec"></param>
        /// <param name="olaTable"></param>
        /// <param name="newTable"></param>
        /// <param name="oldSaleCode"></param>
        public void TurnOrderGoods(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais,
            List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, string olaTable, string newTable,string oldSaleCode)
        {
            //调用餐台后厨打印单据
            List<BillScheme> plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 5 && x.print_num > 0 && x.printer_id > 0).ToList();            
            // Uses only bill_type_id 5 schemes, with no fallback and no bill_type_id 1 copy.
            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.TurnOrderGoods(_printPosSale, _printSaleDetais, _printPayments, _printSaleGoodsSpec, _printKind,_bottomblank, _papertype, _print, olaTable, newTable, oldSaleCode);
                    }
                }
            }
           
        }


        /// <summary>
        /// 打印清单（堂食）
        /// </summary>
        public void CustomQingDan(PosSale posSale, List<PosSaleDetail> posSaleDetails,List<PosSaleGoodsSpec> posSaleGoodsSpecs,int orderSource,bool isRePrint, int dishStatus = 0)
        {
            // Working on a deep copy keeps the name prefix and the filtering below from changing
            // the caller's lines.
            posSaleDetails = JsonUtil.DeepCopy(posSaleDetails);
            LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, false);
            PosCustomPrintAPI billSchemeAPI = new PosCustomPrintAPI();
            string dishStat = string.Empty;
            // dishStatus 3 appends one suffix, any other non-zero status appends the other, and 0
            // appends none. The suffix ends up in TitleAttach.
            if (dishStatus != 0)
            {
                if (dishStatus == 3)
                {
                    dishStat = "（等叫）";
                }
                else
                {
                    dishStat = "（起菜）";
                }
            }
            posSaleDetails.ForEach(s => {
                // Package component lines (parentpackagid > 0) get the package prefix once. A name
                // that already contains it is left as it is.
                s.datailname= (s.parentpackagid > 0 && !s.datailname.Contains("(套)")) ? ("(套)"+s.datailname) : s.datailname;
            });

            // In table mode a line is kept when unprinted, or when dishStatus is 1 even if already
            // printed. Supply lines are always dropped.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                posSaleDetails = posSaleDetails.FindAll(x => (!Convert.ToBoolean(x.isprinted) || dishStatus == 1 && Convert.ToBoolean(x.isprinted)) && !Convert.ToBoolean(x.issupply));             
            }           
            // An empty result prints nothing.
            if (posSaleDetails.Count <= 0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(posSale.tablecode))
            {
                // The table is matched by code or by name. Its display name is passed only when
                // orderSource is non-zero; otherwise the template gets no table name.
                var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp=> pp.Code == posSale.tablecode || pp.Name == posSale.tablecode);
                if (table != null && orderSource != 0)
                {
                    billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetails, posSaleGoodsSpecs, orderSource, isRePrint, table.Name);
                }
                else
                {
                    billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetails, posSaleGoodsSpecs, orderSource, isRePrint);
                }
            }
            else 
            {
                billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetails, posSaleGoodsSpecs, orderSource, isRePrint);
            }
            
            // No scheme list is passed to Print here, unlike the kitchen paths that print one
            // scheme at a time.
            billSchemeAPI.BillType = BillType.QingDan;
            billSchemeAPI.TitleAttach = "-" + "整单"+ dishStat;
            billSchemeAPI.Print();

        }

        /// <summary>
        /// 打印厨打单（堂食）
        /// </summary>
        /// <param name="posSale"></param>
        /// <param name="posSaleDetails"></param>
        /// <param name="posSaleGoodsSpecs"></param>
        /// <param name="orderSource"></param>
        /// <param name="isRePrint"></param>
        /// <param name="billType"></param>
        /// <param name="dishStatus">0 默认， 1 起菜， 2 催菜， 3 待叫</param>
        public void CustomChuDa(PosSale posSale, List<PosSaleDetail> posSaleDetails,List<PosSaleGoodsSpec> posSaleGoodsSpecs, int orderSource, bool isRePrint, BillType billType = BillType.ChuDaDan, int dishStatus = 0, string ordreReSource = "")
        {
            // Deep-copies the lines, then handles each scheme of billType. The scheme's production
            // record decides which order sources and table areas it serves and which goods it
            // includes. It also decides how lines are summed, and whether it prints one whole
            // ticket, one ticket per line, or both.
            posSaleDetails =JsonUtil.DeepCopy(posSaleDetails);
            LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, false);
            PosCustomPrintAPI billSchemeAPI = new PosCustomPrintAPI();
            // Each scheme returned here is handled on its own, with its own filters and copies of
            // the lines.
            List<BillScheme> billSchemePlan = PosCustomPrintAPI.GetBillSchemePlan(billType);
            string dishStat=string.Empty;
            if (dishStatus != 0)
            {
                if (dishStatus==3)
                {
                    dishStat = "（等叫）";
                }
                else
                {
                    dishStat = "（起菜）";
                }
            }
            if (billSchemePlan != null && billSchemePlan.Count > 0)
            {
                // The package prefix is applied only for ChuDaDan and QingDan tickets.
                if (billType == BillType.ChuDaDan || billType == BillType.QingDan)
                {
                    posSaleDetails.ForEach(s =>
                    {
                        s.datailname = (s.parentpackagid > 0 && !s.datailname.Contains("(套)")) ? ("(套)" + s.datailname) : s.datailname;
                    });
                }

                foreach (var plan in billSchemePlan)
                {
                    // Loads the scheme's production settings. Without a production record,
                    // expandID is 0 and the defaults below apply: a whole ticket, goods scope 0,
                    // area scope 0, and order_type "1111", which allows every source group.
                    var produce = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.FirstOrDefault(x => x.scheme_id == plan.id);
                    int expandID = produce == null ? 0 : produce.id;
                    var areas = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea.FindAll(x => x.produce_scheme_id == expandID).ToList();
                    var categories = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory.FindAll(x => x.produce_scheme_id == expandID).ToList();
                    var commoditys = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods.FindAll(x => x.produce_scheme_id == expandID).ToList();
                    int separate_rule = 1;
                    int include_goods_scope =0;
                    int print_area_scope = 0;
                    int no_code_print = 0;
                    int takeaway_mapping = 0;
                    string order_type = "1111";
                    if (produce != null)
                    {
                        separate_rule = produce.separate_rule;
                        include_goods_scope = produce.include_goods_scope;
                        print_area_scope = produce.print_area_scope;
                        order_type = produce.order_type;
                        no_code_print = produce.no_code_print;
                        takeaway_mapping = produce.takeaway_mapping;
                    }
                    // CheckOrderType reads order_type as four flags. Index 0 covers the default
                    // sources (empty, "26" or "2"), 1 covers LstOrderResourceScanEnum, 2 covers
                    // LstOrderResourceMiniProEnum and 3 covers LstOrderResourceWaiMaiEnum.
                    // Example: "1001" passes default and WaiMai sources only.
                    if (this.CheckOrderType(order_type,ordreReSource))
                    {
                        // A scheme that fails the area check is logged and skipped.
                        if (this.ChuDaAreaCheck(posSale.tablecode, print_area_scope, areas))
                        {
                            List<PosSaleDetail> detailList = new List<PosSaleDetail>();
                            List<PosSaleDetail> printSaleDetails = new List<PosSaleDetail>();
                            //无编码商品不打印
                            foreach (var item in posSaleDetails)
                            {
                                // AddPosSaleDetail2 decides which lines reach detailList, based on
                                // the scheme's goods scope, categories, goods list and the two
                                // options passed as booleans.
                                _localPrintApi.AddPosSaleDetail2(ref detailList, item, include_goods_scope, categories, commoditys, no_code_print == 0, takeaway_mapping == 0 , plan.name);
                            }
                            // A component whose package header was filtered out gets that header
                            // re-added just before it. The header is copied from the unfiltered
                            // lines, once per DetailLocalCode, so the ticket still shows the
                            // package the component belongs to.
                            foreach (var detail in detailList)
                            {
                                if (detail.parentpackagid != null && detail.parentpackagid > 0 && detail.packageid != null && detail.packageid > 0)
                                {
                                    var packageDetail = detailList.FindAll(x => x.packageid > 0 && x.parentpackagid.GetValueOrDefault() == 0 && detail.parentpackagid == x.packageid && detail.DetailLocalCode == x.DetailLocalCode);
                                    if (packageDetail == null || packageDetail.Count == 0)
                                    {
                                        var pack = posSaleDetails.FirstOrDefault(x => x.packageid > 0 && x.parentpackagid.GetValueOrDefault() == 0 && detail.parentpackagid == x.packageid && detail.DetailLocalCode == x.DetailLocalCode);
                                        if (pack != null && printSaleDetails.FirstOrDefault(x =>{
                                            if (x.packageid > 0)
                                            {
                                                if (x.parentpackagid.GetValueOrDefault() == 0)
                                                {
                                                   return pack.DetailLocalCode == x.DetailLocalCode;
                                                }
                                            }
                                            return false;
                                        }) == null)
                                        {
                                            printSaleDetails.Add(JsonUtil.DeepCopy(pack));
                                        }
                                    }
                                }
                                printSaleDetails.Add(detail);
                            }
                            // SumGoodsByRule applies the production record's summing rule. A
                            // scheme left with no lines is logged and skipped.
                            printSaleDetails = _localPrintApi.SumGoodsByRule(produce,printSaleDetails);
                            if (printSaleDetails.Count <= 0)
                            {
                                _log.Debug(string.Format("打印方案：{0}没有任何商品可以打印", plan.name));
                                continue;
                            }
                            // separate_rule 1 prints a whole ticket, 2 prints one ticket per line,
                            // and 3 prints both. The per-line branch reads produce.package_rule,
                            // and separate_rule can only be 2 or 3 when produce exists, so it
                            // never reads a null produce.
                            if (separate_rule == 1 || separate_rule == 3)
                            {
                                // Same table-mode filter as at the start, applied again after
                                // summing.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                {
                                    printSaleDetails = printSaleDetails.FindAll(x => (!Convert.ToBoolean(x.isprinted) || dishStatus == 1 && Convert.ToBoolean(x.isprinted)) && !Convert.ToBoolean(x.issupply));
                                }
                                // For the whole ticket the table is matched by code or by name,
                                // and its display name goes only to a non-zero orderSource.
                                if (!string.IsNullOrEmpty(posSale.tablecode))
                                {
                                    var tablec = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp=> pp.Code == posSale.tablecode || pp.Name == posSale.tablecode);
                                    if (tablec != null && orderSource != 0)
                                    {
                                        billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printSaleDetails, posSaleGoodsSpecs, orderSource, isRePrint, tablec.Name);
                                    }
                                    else
                                    {
                                        billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printSaleDetails, posSaleGoodsSpecs, orderSource, isRePrint);
                                    }
                                }
                                else
                                {
                                    billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printSaleDetails, posSaleGoodsSpecs, orderSource, isRePrint);
                                }

                                billSchemeAPI.BillType = billType;
                                billSchemeAPI.TitleAttach = "-" + "整单"+ dishStat;
                                billSchemeAPI.Print(new List<BillScheme> { plan });
                            }
                            if (separate_rule == 2 || separate_rule == 3)
                            {
                                // GoodsReverse prepares the line list for single-line tickets
                                // according to the production record.
                                printSaleDetails = _localPrintApi.GoodsReverse(produce, printSaleDetails);
                                foreach (var posSaleDetail in printSaleDetails)
                                {
                                    // In table mode a line prints when it is unprinted, or when
                                    // dishStatus is 1, and never when it is a supply line. Outside
                                    // table mode every line prints.
                                    if ((!Convert.ToBoolean(posSaleDetail.isprinted) || dishStatus == 1 && Convert.ToBoolean(posSaleDetail.isprinted)) && !Convert.ToBoolean(posSaleDetail.issupply) || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                    {
                                        List<PosSaleDetail> printlist = new List<PosSaleDetail>();
                                        // With package_rule 0, package headers get no ticket of
                                        // their own. Each component instead carries a copy of its
                                        // header on its ticket.
                                        if (produce.package_rule == 0 && posSaleDetail.packageid > 0 && posSaleDetail.parentpackagid.GetValueOrDefault() == 0)
                                        {
                                            continue;
                                        }
                                        if (produce.package_rule == 0 && posSaleDetail.parentpackagid > 0)
                                        {
                                            var packageDetail = printSaleDetails.FirstOrDefault(x => x.packageid > 0 && x.parentpackagid.GetValueOrDefault() == 0 && posSaleDetail.parentpackagid == x.packageid && posSaleDetail.DetailLocalCode == x.DetailLocalCode);
                                            if (packageDetail != null)
                                            {
                                                printlist.Add(JsonUtil.DeepCopy(packageDetail));
                                            }
                                        }
                                        printlist.Add(posSaleDetail);

                                        if (!string.IsNullOrEmpty(posSale.tablecode))
                                        {
                                            // Here the table is matched by code only, and a code
                                            // with no matching table prints the raw tablecode.
                                            var tablec = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp=> pp.Code == posSale.tablecode);
                                            if (tablec != null && orderSource != 0)
                                            {
                                                billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, orderSource, isRePrint, tablec.Name);
                                            }
                                            else
                                            {
                                                billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, orderSource, isRePrint, posSale.tablecode);
                                            }
                                        }
                                        else
                                        {
                                            billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, orderSource, isRePrint);
                                        }

                                        billSchemeAPI.BillType = billType;
                                        billSchemeAPI.TitleAttach = "-单品"+ dishStat;

                                        billSchemeAPI.Print(new List<BillScheme> { plan });
                                        // With dishStatus 1 and IsPrintCalled off, or dishStatus 3
                                        // and IsPrintWaitCall off, only the first qualifying line
                                        // is printed and the loop stops.
                                        if (dishStatus == 1&&!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintCalled)
                                        {
                                            break;
                                        }
                                        else if (dishStatus == 3 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintWaitCall)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            _log.Debug("当前桌台：" + posSale.tablecode + ",订单号：" + posSale.salecode + ", 不在方案指定的打印区域中");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 打印厨打单（堂食）
        /// </summary>
        /// <param name="currSaleTradeInfo"></param>
        /// <param name="retailProdInfo"></param>
        /// <param name="orderSource"></param>
        /// <param name="isReprint"></param>
        /// <param name="deskNumber"></param>
        /// <param name="posOrderInfo"></param>
        /// <param name="billType"></param>
        public void CustomChuDa(CurrTradeInfo currSaleTradeInfo, List<RetailProdInfo> retailProdInfo,  int orderSource = 0, bool isReprint = false, string deskNumber = null, PosOrderInfo posOrderInfo = null, BillType billType = BillType.ChuDaDan)
        {
            // Prints kitchen tickets from a trade. For each scheme, ChuDaDataHandler builds the
            // sale, lines and specs using that scheme's filters, and then the same separate_rule,
            // area and package rules as the sale-based overload apply. There is no dishStatus
            // handling, and table lookups use the code only, falling back to deskNumber.
            LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, false);
            PosCustomPrintAPI billSchemeAPI = new PosCustomPrintAPI();            
            List<BillScheme> billSchemePlan = PosCustomPrintAPI.GetBillSchemePlan(billType);
            if (billSchemePlan != null)
            {
                foreach (var plan in billSchemePlan)
                {
                    var produce = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.FirstOrDefault(x => x.scheme_id == plan.id);
                    int expandID = produce == null ? 0 : produce.id;
                    var areas = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea.FindAll(x => x.produce_scheme_id == expandID).ToList();
                    var categories = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory.FindAll(x => x.produce_scheme_id == expandID).ToList();
                    var commoditys = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods.FindAll(x => x.produce_scheme_id == expandID).ToList();
                    int separate_rule = 1;
                    int include_goods_scope = 0;
                    int print_area_scope = 0;
                    string order_type = "1111";
                    int no_code_print = 0;
                    int takeaway_mapping = 0;
                    if (produce != null)
                    {
                        separate_rule = produce.separate_rule;
                        include_goods_scope = produce.include_goods_scope;
                        print_area_scope = produce.print_area_scope;
                        order_type = produce.order_type;
                        no_code_print = produce.no_code_print;
                        takeaway_mapping = produce.takeaway_mapping;

                    }
                    // With posOrderInfo the order's source decides. Without it only the
                    // default-source flag at index 0 counts.
                    if (this.CheckOrderType(order_type,posOrderInfo))
                    {
                        PosSale posSale;
                        List<PosSaleDetail> posSaleDetails;
                        List<PosSaleGoodsSpec> posSaleGoodsSpecs;
                        // The sale and lines are rebuilt per scheme, so one scheme's filtering
                        // never carries into the next.
                        _localPrintApi.ChuDaDataHandler(currSaleTradeInfo, retailProdInfo, include_goods_scope, categories, commoditys, no_code_print == 0, takeaway_mapping == 0, plan.name, out posSale, out posSaleDetails, out posSaleGoodsSpecs);
                        if (this.ChuDaAreaCheck(posSale.tablecode, print_area_scope, areas))
                        {
                            if (posOrderInfo != null)
                            {
                                // When the built sale has no received amount but the order does,
                                // both the total and the received amount take the order's received
                                // amount.
                                if (posSale.receivedamount == 0 && posOrderInfo.receivedamount != 0)
                                {
                                    posSale.totalamount = posSale.receivedamount = posOrderInfo.receivedamount.GetValueOrDefault();
                                }
                            }
                            posSaleDetails = _localPrintApi.SumGoodsByRule(produce, posSaleDetails);
                            if (posSaleDetails.Count <= 0)
                            {
                                _log.Debug("当前桌台：" + posSale.tablecode + ",订单号：" + posSale.salecode + ", 需要打印的商品数量为0");
                                continue;
                            }
                            if (separate_rule == 1 || separate_rule == 3)
                            {
                                var posSaleDetailschu = posSaleDetails;
                                // In table mode the whole ticket only carries unprinted,
                                // non-supply lines. This filtered copy does not change the list
                                // used for single tickets.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                {
                                    posSaleDetailschu = posSaleDetails.FindAll(detail => !Convert.ToBoolean(detail.isprinted) && !Convert.ToBoolean(detail.issupply));
                                }

                                if (!string.IsNullOrEmpty(posSale.tablecode))
                                {
                                    var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp=> pp.Code == posSale.tablecode);
                                    if (table != null && orderSource != 0)
                                    {
                                        billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetailschu, posSaleGoodsSpecs, orderSource, isReprint, table.Name);
                                    }
                                    else
                                    {
                                        billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetailschu, posSaleGoodsSpecs, orderSource, isReprint, deskNumber);
                                    }
                                }
                                else
                                {
                                    billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetailschu, posSaleGoodsSpecs, orderSource, isReprint, deskNumber);
                                }
                                billSchemeAPI.BillType = billType;
                                billSchemeAPI.TitleAttach = "-" + "整单";
                                billSchemeAPI.Print(new List<BillScheme> { plan });
                            }
                            // Single tickets follow the same package_rule handling as the
                            // sale-based overload, without its early stop for dishStatus.
                            if (separate_rule == 2 || separate_rule == 3)
                            {
                                posSaleDetails = _localPrintApi.GoodsReverse(produce, posSaleDetails);
                                foreach (var posSaleDetail in posSaleDetails)
                                {
                                    // A line prints when it is unprinted and not a supply line, or
                                    // whenever table mode is off.
                                    if ((!Convert.ToBoolean(posSaleDetail.isprinted) && (!Convert.ToBoolean(posSaleDetail.issupply) )) || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                    {
                                        List<PosSaleDetail> printlist = new List<PosSaleDetail>();
                                        if (produce.package_rule == 0 && posSaleDetail.packageid > 0 && posSaleDetail.parentpackagid.GetValueOrDefault() == 0)
                                        {
                                            continue;
                                        }
                                        if (produce.package_rule == 0 && posSaleDetail.parentpackagid > 0)
                                        {
                                            var packageDetail = posSaleDetails.FirstOrDefault(x => x.packageid > 0 && x.parentpackagid.GetValueOrDefault() == 0 && posSaleDetail.parentpackagid == x.packageid && posSaleDetail.DetailLocalCode == x.DetailLocalCode);
                                            if (packageDetail != null)
                                            {
                                                printlist.Add(JsonUtil.DeepCopy(packageDetail));
                                            }
                                        }
                                        printlist.Add(posSaleDetail);

                                        if (!string.IsNullOrEmpty(posSale.tablecode))
                                        {
                                            var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp=> pp.Code == posSale.tablecode);
                                            if (table != null && orderSource != 0)
                                            {
                                                billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, orderSource, isReprint, table.Name);
                                            }
                                            else
                                            {
                                                billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, orderSource, isReprint, deskNumber);
                                            }
                                        }
                                        else
                                        {
                                            billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, orderSource, isReprint);
                                        }

                                        billSchemeAPI.BillType = billType;
                                        billSchemeAPI.TitleAttach = "-" + "单品";
                                        billSchemeAPI.Print(new List<BillScheme> { plan });
                                    }
                                }
                            }
                        }
                        else
                        {
                            _log.Debug("当前桌台：" + posSale.tablecode + ",订单号：" + posSale.salecode + ", 不在方案指定的打印区域中");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes when area scope is 0, when there is no table code, when LaunchMode is 0, or when
        /// the table is unknown. Otherwise the table needs an area row with exclude 0 for its
        /// AreaId. An area-limited scheme with no area rows prints nowhere.
        /// </summary>
        private bool ChuDaAreaCheck(string tableCode, int areaScope, List<BillSchemeProduceArea> billSchemeProduceAreas)
        {
            if (areaScope == 0)
            {
                return true;
            }
            if (string.IsNullOrEmpty(tableCode))
            {
                return true;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 0) {
                return true;
            }
            var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp => pp.Code == tableCode || pp.Name == tableCode);
            if (table == null)
            {
                return true;
            }
            if (billSchemeProduceAreas == null || billSchemeProduceAreas.Count == 0)
            {
                return false;
            }
            // Area rows with a non-zero exclude never count as a match.
            return billSchemeProduceAreas.FindAll(x => x.area_id == table.AreaId && x.exclude == 0).Count() > 0;
        }
        /// <summary>
        /// order_type must hold at least four characters; a shorter string throws on the index.
        /// </summary>
        private bool CheckOrderType(string order_type, PosOrderInfo posOrderInfo)
        {
            if (posOrderInfo != null)
            {
                // A source may fall into more than one group; any matching group whose flag is '1'
                // is enough.
                if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceScanEnum.Contains(posOrderInfo.orderResource) && order_type[1] == '1')
                    || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceMiniProEnum.Contains(posOrderInfo.orderResource) && order_type[2] == '1')
                    || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceWaiMaiEnum.Contains(posOrderInfo.orderResource) && order_type[3] == '1')
                    || ((string.IsNullOrEmpty(posOrderInfo.orderResource) || posOrderInfo.orderResource == "26" || posOrderInfo.orderResource == "2") && order_type[0] == '1'))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return order_type[0] == '1';
            }
        }
        /// <summary>
        /// Same four-flag check for a plain source string. A null or empty source counts as the
        /// default group.
        /// </summary>
        private bool CheckOrderType(string order_type, string orderSource)
        {
            string resouse = orderSource;
            if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceScanEnum.Contains(resouse) && order_type[1] == '1')
                    || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceMiniProEnum.Contains(resouse) && order_type[2] == '1')
                    || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstOrderResourceWaiMaiEnum.Contains(resouse) && order_type[3] == '1')
                    || ((string.IsNullOrEmpty(resouse) || resouse == "26"|| resouse == "2") && order_type[0] == '1'))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 外卖订单详情打印到后厨模块 
        /// </summary>
        /// <param name="posOrder"></param>
        /// <param name="posOrderDetails"></param>
        /// <param name="sign"></param>
        /// <param name="isReprint"></param>
        /// <param name="isChangeMemoAlert"></param>
        /// <param name="oldMemo"></param>
        public void ChudaOrder(object posOrder, List<object> posOrderDetails
            , int sign = 1, bool isReprint = false, bool isChangeMemoAlert = false, string oldMemo = "")
        {
            // Prints kitchen tickets for an online order. The order and its lines are normalised,
            // then for each ChuDaDan scheme the lines are rebuilt as sale lines, filtered, summed
            // and printed as whole and/or single tickets. Any exception is logged and ends the
            // whole print.
            try
            {
                PosOrderInfo printOrder = new PosOrderInfo();
                List<PosOrderDetail> posOrderDetaills = new List<PosOrderDetail>();

                if (posOrder.GetType().ToString().Equals("belbebex.pos.model.cashierdb.table.PosOrderInfo"))
                {
                    printOrder = JsonUtil.CopyToT(posOrder, new PosOrderInfo());
                    // sign 2 clears meituandayseq, and with it the value later stored in
                    // retreatreason.
                    printOrder.meituandayseq = sign == 2 ? null : printOrder.meituandayseq;
                    foreach (PosOrderDetail t in posOrderDetails)
                    {
                        posOrderDetaills.Add(t);
                    }
                }
                else
                {
                    printOrder = PosConvert.ConvertToPosOrderInfo(posOrder);
                    posOrderDetaills = PosConvert.ConvertPosOrderDetails(posOrderDetails);
                }


                #region   厨打

                // LocalPrintApi is created with true here, unlike most other call sites in this
                // class.
                LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, true);

                PosCustomPrintAPI billSchemeAPI = new PosCustomPrintAPI();
         

                List<BillScheme> billSchemePlan = PosCustomPrintAPI.GetBillSchemePlan(BillType.ChuDaDan);
                if (billSchemePlan != null)
                {
                    foreach (var plan in billSchemePlan)
                    {
                        var produce = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.FirstOrDefault(x => x.scheme_id == plan.id);
                        int expandID = produce == null ? 0 : produce.id;
                        var areas = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea.FindAll(x => x.produce_scheme_id == expandID).ToList();
                        var categories = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory.FindAll(x => x.produce_scheme_id == expandID).ToList();
                        var commoditys = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods.FindAll(x => x.produce_scheme_id == expandID).ToList();
                        int separate_rule = 1;
                        int include_goods_scope = 0;
                        int print_area_scope = 0;
                        string order_type = "1111";
                        int no_code_print = 0;
                        int takeaway_mapping = 0;
                        if (produce != null)
                        {
                            separate_rule = produce.separate_rule;
                            include_goods_scope = produce.include_goods_scope;
                            print_area_scope = produce.print_area_scope;
                            order_type = produce.order_type;
                            no_code_print = produce.no_code_print;
                            takeaway_mapping = produce.takeaway_mapping;

                        }
                        // Source and area checks come before any line building; a failed area
                        // check is logged and skips the scheme.
                        if (this.CheckOrderType(order_type, printOrder))
                        {
                            if (!this.ChuDaAreaCheck(printOrder.tablecode, print_area_scope, areas))
                            {
                                _log.Debug("当前桌台：" + printOrder.tablecode + ",订单号：" + printOrder.ordercode + ", 不在方案指定的打印区域中");
                                continue;
                            }
                            // Package header lines (goodsinfoid 0) with no component sharing their
                            // goodspackageid are removed from the posOrderDetails argument.
                            foreach (var pack in posOrderDetaills.FindAll(v => v.goodsinfoid == 0).ToList())
                            {
                                if (posOrderDetaills.FindAll(c =>
                                    c.goodspackageid == pack.goodspackageid && c.goodsinfoid != 0).ToList().Count == 0)
                                {
                                    posOrderDetails.Remove(pack);
                                }
                            }

                            // Order fields are mapped onto a new sale. The total equals the
                            // received amount, and the daily sequence is carried in retreatreason.
                            PosSale posSale = new PosSale();
                            posSale.remark = printOrder.remark;
                            posSale.receivedamount = printOrder.receivedamount.GetValueOrDefault();
                            posSale.totalamount = posSale.receivedamount;
                            posSale.saleordercode = printOrder.tablecode;
                            posSale.tablecode = printOrder.tablecode;
                            posSale.salecode = printOrder.ordercode;
                            posSale.des = printOrder.remark;
                            posSale.isrefund = printOrder.isrefund.GetValueOrDefault();
                            DateTime pDate;
                            if (!string.IsNullOrWhiteSpace(printOrder.payat) && DateTime.TryParse(printOrder.payat, out pDate))
                            {
                                posSale.payat = pDate;
                            }
                            posSale.retreatreason = printOrder.meituandayseq;

                            List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();
                            List<PosSaleGoodsSpec> posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
                            List<PosSaleDetail> posSaleDetailsPack = new List<PosSaleDetail>();
                            int ida = 1;
                            // Lines are rebuilt inside the scheme loop with ids from 1, so each
                            // scheme works on fresh objects.
                            foreach (PosOrderDetail t in posOrderDetaills)
                            {
                                PosSaleDetail posSaleDetail = new PosSaleDetail();
                                posSaleDetail.id = ida;
                                posSaleDetail.isrefund = t.isrefund;
                                posSaleDetail.isprinted = false;
                                // A package header has goodsinfoid 0, packageid set and goodsid 0.
                                // A component has packageid null and takes parentpackagid from the
                                // header with the same retailLocalId. Both are flagged ispackage.
                                if (t.ispackage)
                                {
                                    if (t.goodsinfoid == 0)
                                    {
                                        posSaleDetail.packageid = (long?)t.goodspackageid;
                                        posSaleDetail.goodsid = 0;
                                        posSaleDetail.ispackage = true;
                                        posSaleDetail.datailname = t.goodspackagename;
                                    }
                                    else
                                    {
                                        posSaleDetail.packageid = null;
                                        var p = posOrderDetaills.FindAll(v => v.retailLocalId == t.retailLocalId && v.goodsinfoid == 0).FirstOrDefault();
                                        if (p != null)
                                            posSaleDetail.parentpackagid = (long?)p.goodspackageid;
                                        posSaleDetail.ispackage = true;
                                        posSaleDetail.goodsid = (long?)t.goodsinfoid;
                                        posSaleDetail.datailname = t.goodsinfoname;
                                    }
                                }
                                else
                                {
                                    posSaleDetail.goodsid = (long?)t.goodsinfoid;
                                    posSaleDetail.datailname = t.goodsinfoname;
                                }
                                posSaleDetail.isfreeofcharge = t.isfreeofcharge;
                                posSaleDetail.quantity = Convert.ToDecimal(t.quantity);
                                posSaleDetail.saleprice = Convert.ToDecimal(t.saleprice);
                                posSaleDetail.primeSaleprice = Convert.ToDecimal(t.saleprice);
                                posSaleDetail.salepriceactual = Convert.ToDecimal(t.salepriceactual);
                                posSaleDetail.Printpriceactual = posSaleDetail.salepriceactual;
                                posSaleDetail.totalamount = Convert.ToDecimal(t.totalamount);
                                posSaleDetail.receivedamount = Convert.ToDecimal(t.receivedamount);
                                // A zero price on a non-package line is replaced by the catalog
                                // price when the goods id is found; otherwise it stays zero.
                                if (t.saleprice == 0 && !t.ispackage)
                                {
                                    var item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == t.goodsinfoid).FirstOrDefault();
                                    if (item == null)
                                    {
                                        _log.Debug("通过ID" + (t.goodsinfoid ?? -1) + "找不到商品");
                                        posSaleDetail.saleprice = Convert.ToDecimal(t.saleprice);
                                    }
                                    else
                                    {
                                        posSaleDetail.saleprice = item.saleprice;
                                    }
                                }
                                else
                                {
                                    posSaleDetail.saleprice = Convert.ToDecimal(t.saleprice);
                                }
                                // Headers are kept aside so they can be re-added if the scheme
                                // filters them out.
                                if (posSaleDetail.ispackage.GetValueOrDefault() && posSaleDetail.goodsid == 0)
                                {
                                    posSaleDetailsPack.Add(posSaleDetail);
                                }
                                _localPrintApi.AddPosSaleDetail2(ref posSaleDetails, posSaleDetail, include_goods_scope, categories, commoditys, no_code_print == 0, takeaway_mapping == 0, plan.name);
                                // Specs are created for every line, including lines the scheme
                                // filtered out, and are keyed by the line id.
                                if (!string.IsNullOrEmpty(t.tasteName))
                                {
                                    foreach (var taste in t.tasteName.Split(',').ToList())
                                    {
                                        PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                        posSaleGoodsSpec.goodsspecdescription = taste;
                                        posSaleGoodsSpec.saledetailid = posSaleDetail.id;
                                        posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                                    }
                                }
                                ida++;
                            }
                            List<PosSaleDetail> printSaleDetails = new List<PosSaleDetail>();
                            // Components are recognised here by ispackage with goodsid above zero.
                            // A missing header is re-added once per DetailLocalCode from
                            // posSaleDetailsPack.
                            foreach (var posSaleDetail in posSaleDetails)
                            {
                                if (posSaleDetail.ispackage.GetValueOrDefault() && posSaleDetail.goodsid > 0)
                                {
                                    var packageDetail = posSaleDetails.FindAll(x => x.ispackage.GetValueOrDefault() && x.goodsid == 0 && posSaleDetail.parentpackagid == x.packageid && posSaleDetail.DetailLocalCode == x.DetailLocalCode);
                                    if (packageDetail == null || packageDetail.Count == 0)
                                    {
                                        var pack = posSaleDetailsPack.FirstOrDefault(x => x.packageid == posSaleDetail.parentpackagid && posSaleDetail.DetailLocalCode == x.DetailLocalCode);
                                        if (pack != null && printSaleDetails.FirstOrDefault(x =>
                                        {
                                            if (x.ispackage.GetValueOrDefault())
                                            {

                                                if (x.goodsid == 0)
                                                {
                                                    return pack.DetailLocalCode == x.DetailLocalCode;
                                                }
                                            }
                                            return false;
                                        }) == null)
                                        {
                                            printSaleDetails.Add(JsonUtil.DeepCopy(pack));
                                        }
                                    }
                                }
                                printSaleDetails.Add(posSaleDetail);
                            }

                            posSaleDetails.Clear();
                            // An empty result is only logged. Both print branches below check
                            // Count, so nothing is printed for this scheme.
                            posSaleDetails = _localPrintApi.SumGoodsByRule(produce, printSaleDetails);
                            if (posSaleDetails.Count <= 0)
                            {
                                _log.Debug(string.Format("打印方案：{0}没有任何商品可以打印", plan.name));
                            }                            

                            if (separate_rule == 1 || separate_rule == 3)
                            {
                                if (posSaleDetails.Count > 0)
                                {
                                    // The whole ticket uses the table's display name when the code
                                    // matches a table. Whole tickets pass 0 as the order source,
                                    // while single tickets pass sign.
                                    billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetails, posSaleGoodsSpecs, 0, isReprint, null, printOrder);
                                    var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp=> pp.Code == posSale.tablecode);
                                    if (table != null)
                                    {
                                        billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetails, posSaleGoodsSpecs, 0, isReprint, table.Name, printOrder);
                                    }
                                    else
                                    {
                                        billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, posSaleDetails, posSaleGoodsSpecs, 0, isReprint, null, printOrder);
                                    }
                                    
                                    billSchemeAPI.TitleAttach = "-" + "整单";
                                    // isChangeMemoAlert and oldMemo are handed to the template for
                                    // memo-change tickets.
                                    billSchemeAPI.isChangeMemoAlert = isChangeMemoAlert;
                                    billSchemeAPI.oldMemo = oldMemo;
                                    billSchemeAPI.Print(new List<BillScheme> { plan });
                                }
                            }
                            if (separate_rule == 2 || separate_rule == 3)
                            {
                                // sign 4 becomes 1 before single tickets. The parameter itself
                                // changes, so every later scheme also sees 1.
                                if (sign == 4)
                                    sign = 1;
                                if (posSaleDetails.Count > 0)
                                {                                                                                                       
                                    posSaleDetails = _localPrintApi.GoodsReverse(produce, posSaleDetails);
                                    foreach (var posSaleDetail in posSaleDetails)
                                    {
                                        List<PosSaleDetail> printlist = new List<PosSaleDetail>();
                                        // With package_rule 0 headers are skipped, and each
                                        // component carries a copy of its header, matched by
                                        // parentpackagid and DetailLocalCode.
                                        if (produce.package_rule == 0 && posSaleDetail.ispackage.GetValueOrDefault() && posSaleDetail.goodsid == 0)
                                        {
                                            continue;
                                        }
                                        if (produce.package_rule == 0 && posSaleDetail.ispackage.GetValueOrDefault() && posSaleDetail.goodsid > 0)
                                        {
                                            var packageDetail = posSaleDetails.FirstOrDefault(x => x.packageid == posSaleDetail.parentpackagid && posSaleDetail.DetailLocalCode == x.DetailLocalCode);
                                            if (packageDetail != null)
                                            {
                                                printlist.Add(JsonUtil.DeepCopy(packageDetail));
                                            }
                                        }
                                        printlist.Add(posSaleDetail);

                                        if (!string.IsNullOrEmpty(posSale.tablecode))
                                        {
                                            var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FirstOrDefault(pp=> pp.Code == posSale.tablecode);
                                            if (table != null)
                                            {
                                                billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, sign, isReprint, table.Name, printOrder);
                                            }
                                            else
                                            {
                                                billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, sign, isReprint, posSale.tablecode, printOrder);
                                            }
                                        }
                                        else
                                        {
                                            billSchemeAPI = new CustomizePrintUtil.PosCustomPrintAPI(posSale, printlist, posSaleGoodsSpecs, sign, isReprint, null, printOrder);
                                        }
                                        billSchemeAPI.TitleAttach = "-" + "单品";
                                        billSchemeAPI.isChangeMemoAlert = isChangeMemoAlert;
                                        billSchemeAPI.oldMemo = oldMemo;
                                        billSchemeAPI.Print(new List<BillScheme> { plan });
                                    }
                                }
                            }
                        }

                    }
                }

                #endregion
            } catch (Exception ex) {
                _log.Error("当前厨打ChudaOrder过程中出现问题", ex);
            }
        }

        /// <summary>
        /// 按订单取货厨打到后厨
        /// </summary>
        /// <param name="posOrder"></param>
        /// <param name="posOrderDetails"></param>
        public void TakeGoodOrder(
            object posOrder, List<object> posOrderDetails
            , int sign = 1, bool isReprint = false)
        {
            // Builds a sale from an online order as ChudaOrder does, but without per-scheme
            // filtering. All lines go to CustomQingDan as one list ticket.
            try {
                PosOrderInfo printOrder = new PosOrderInfo();
                List<PosOrderDetail> posOrderDetaills = new List<PosOrderDetail>();

                if (posOrder.GetType().ToString().Equals("belbebex.pos.model.cashierdb.table.PosOrderInfo"))
                {
                    printOrder = JsonUtil.CopyToT(posOrder, new PosOrderInfo());
                    printOrder.meituandayseq = sign == 2 ? null : printOrder.meituandayseq;
                    foreach (PosOrderDetail t in posOrderDetails)
                    {
                        posOrderDetaills.Add(t);
                    }
                }
                else
                {
                    printOrder = PosConvert.ConvertToPosOrderInfo(posOrder);
                    posOrderDetaills = PosConvert.ConvertPosOrderDetails(posOrderDetails);
                }

                #region   厨打

                LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, true);

                foreach (var pack in posOrderDetaills.FindAll(v => v.goodsinfoid == 0).ToList())
                {
                    if (posOrderDetaills.FindAll(c =>
                        c.goodspackageid == pack.goodspackageid && c.goodsinfoid != 0).ToList().Count == 0)
                    {
                        posOrderDetails.Remove(pack);
                    }
                }

                PosSale posSale = new PosSale();
                posSale.remark = printOrder.remark;
                posSale.receivedamount = printOrder.receivedamount.GetValueOrDefault();
                posSale.totalamount = posSale.receivedamount;
                posSale.saleordercode = printOrder.tablecode;
                posSale.tablecode = printOrder.tablecode;
                posSale.salecode = printOrder.ordercode;
                posSale.des = printOrder.remark;
                // salemode carries sign into the template.
                posSale.salemode = sign;
                DateTime pDate;
                if (!string.IsNullOrWhiteSpace(printOrder.payat) && DateTime.TryParse(printOrder.payat, out pDate))
                {
                    posSale.payat = pDate;
                }
                posSale.retreatreason = printOrder.meituandayseq;

                List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();
                List<PosSaleGoodsSpec> posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
                List<PosSaleDetail> posSaleDetailsPack = new List<PosSaleDetail>();
                int ida = 1;
                foreach (PosOrderDetail t in posOrderDetaills)
                {
                    PosSaleDetail posSaleDetail = new PosSaleDetail();
                    posSaleDetail.id = ida;
                    posSaleDetail.isrefund = t.isrefund;
                    // A non-zero order-line status marks the line as printed. CustomQingDan in
                    // table mode then leaves it out, because dishStatus stays 0 here.
                    posSaleDetail.isprinted = t.status != 0;
                    if (t.ispackage)
                    {
                        if (t.goodsinfoid == 0)
                        {
                            posSaleDetail.packageid = (long?)t.goodspackageid;
                            posSaleDetail.goodsid = 0;
                            posSaleDetail.ispackage = true;
                            posSaleDetail.datailname = t.goodspackagename;
                        }
                        else
                        {
                            posSaleDetail.packageid = null;
                            var p = posOrderDetaills.FindAll(v => v.retailLocalId == t.retailLocalId && v.goodsinfoid == 0).FirstOrDefault();
                            if (p != null)
                                posSaleDetail.parentpackagid = (long?)p.goodspackageid;
                            posSaleDetail.goodsid = (long?)t.goodsinfoid;
                            // Components are flagged ispackage false on this path, unlike in
                            // ChudaOrder.
                            posSaleDetail.ispackage = false;
                            posSaleDetail.datailname = t.goodsinfoname;
                        }
                    } else {
                        posSaleDetail.goodsid = (long?)t.goodsinfoid;
                        posSaleDetail.datailname = t.goodsinfoname;
                    }
                    
                    posSaleDetail.isfreeofcharge = t.isfreeofcharge;
                    posSaleDetail.quantity = Convert.ToDecimal(t.quantity);
                    posSaleDetail.saleprice = Convert.ToDecimal(t.saleprice);
                    posSaleDetail.salepriceactual = Convert.ToDecimal(t.salepriceactual);
                    posSaleDetail.Printpriceactual = posSaleDetail.salepriceactual;
                    posSaleDetail.totalamount = Convert.ToDecimal(t.totalamount);
                    if (t.saleprice == 0 && !t.ispackage)
                    {
                        var item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == t.goodsinfoid).FirstOrDefault();
                        if (item == null)
                        {
                            _log.Debug("通过ID" + (t.goodsinfoid ?? -1) + "找不到商品");
                            posSaleDetail.saleprice = Convert.ToDecimal(t.saleprice);
                        }
                        else
                        {
                            posSaleDetail.saleprice = item.saleprice;
                        }
                    }
                    else
                    {
                        posSaleDetail.saleprice = Convert.ToDecimal(t.saleprice);
                    }                    
                    posSaleDetails.Add(posSaleDetail);
                    if (!string.IsNullOrEmpty(t.tasteName))
                    {
                        foreach(var taste in t.tasteName.Split(',').ToList())
                        {
                            PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                            posSaleGoodsSpec.goodsspecdescription = taste;
                            posSaleGoodsSpec.saledetailid = posSaleDetail.id;
                            posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                        }
                    }
                    ida++;
                }
                // Exceptions while building or printing are logged and not rethrown.
                CustomQingDan(posSale, posSaleDetails,  posSaleGoodsSpecs, 0, isReprint);
                #endregion
            } catch (Exception ex) {
                _log.Error("当前厨打TakeGoodOrder过程中出现问题", ex);
            }
        }

        /// <summary>
        /// 打印厨打单及标价签
        /// </summary>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="retailProdInfo"></param>
        /// <param name="isTimeCard">是否是充次卡 充次卡就不打印厨打</param>
        /// <param name="isRePrint"></param>
        public void ChudaOrderToTable(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProdInfo, bool isTimeCard = false, bool isRePrint = false)
        {           
            // Skipped entirely for times-card top-ups. The kitchen call gets a deep copy. Labels
            // use the original list filtered to price-tagged items with Status 0, with LsNo as the
            // order code and DeskNo as the table code.
            LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, false);
            if (!isTimeCard)
            {
                this.CustomChuDa(tempCurrSaleTradeInfo, JsonUtil.DeepCopy(retailProdInfo), 0, isRePrint, null, null, BillType.ChuDaDan);
                //标价签
                Xianjie(tempCurrSaleTradeInfo, retailProdInfo.FindAll(v => v.IsPricetag && v.Status == 0), tempCurrSaleTradeInfo.LsNo, tempCurrSaleTradeInfo.DeskNo);
            }
        }

        /// <summary>
        ///  只打印 到厨房和带标签
        /// </summary>
        /// <remarks>
        /// 1. 点菜情况下，厨房和标签的打印
        /// </remarks>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="retailProdInfo"></param>
        /// <param name="mPosOrderInfo"></param>
        /// <param name="tablecode"></param>
        public void ChudaOrderToTableOrTag(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProdInfo, PosOrderInfo mPosOrderInfo, string tablecode)
        {
            // Prints kitchen tickets as reprints, with DeskNo as the desk name and the order
            // deciding the source rules, then prints labels for the retail items. mPosOrderInfo
            // must not be null, because its ordercode is read for the labels.
            LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, false);            
            PosCustomPrintAPI billSchemeAPI = new PosCustomPrintAPI();
            this.CustomChuDa(tempCurrSaleTradeInfo, retailProdInfo, 0, true, tempCurrSaleTradeInfo.DeskNo, mPosOrderInfo, BillType.ChuDaDan);
            Xianjie(tempCurrSaleTradeInfo, retailProdInfo, mPosOrderInfo.ordercode, tablecode);
        }
        /// <summary>
        /// 扫码支付打印打印清单到厨房
        /// </summary>
        /// <remarks>
        /// 1. 涉及重打
        /// </remarks>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="retailProdInfo"></param>
        /// <param name="isTimeCard"></param>
        public void TakeGoodOrderToTable(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProdInfo, bool isTimeCard = false)
        {
            // Uses the trade-based kitchen routine with BillType.QingDan, so QingDan schemes
            // receive it. Skipped for times-card top-ups.
            LocalPrintApi _localPrintApi = new LocalPrintApi(_leftmargin, false);
            PosCustomPrintAPI billSchemeAPI = new PosCustomPrintAPI();
            if (!isTimeCard)
            {
                this.CustomChuDa(tempCurrSaleTradeInfo, retailProdInfo, 0, false, null, null, BillType.QingDan);
            }
        }

        /// <summary>
        /// 外卖接单打印标签
        /// </summary>
        /// <param name="posordertail"></param>
        /// <param name="ordercode"></param>
        /// <param name="tablecode"></param>
        /// <param name="remark"></param>
        /// <param name="ordermode"></param>
        /// <param name="orderSubResource"></param>
        public void WaiMaijieDanLabel(List<PosOrderDetail> posordertail, string ordercode, string tablecode = "", string remark = "", int ordermode = -1, int orderSubResource = -1)
        {
            //以打印成功执行， 失败再执行下面
            if (!WaiMaijieDanLabel2(posordertail, ordercode, tablecode, remark, ordermode, orderSubResource))
            {
                // The fallback runs only when the first route returns false and printer info and
                // both printer lists are loaded. It then prints through every driver printer
                // flagged priceTicket, with the same paper-code mapping as Xianjie.
                if (CurrUserLogin.CurrReadAllOpt.PrinterInfo != null &&
                    CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters != null &&
                    CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers != null)
                {
                    //调取配置文件的所有的打印设备的信息
                    List<DriverPrint> drivePrintInfo = CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint;
                    //获取标价的所有打印设备的信息
                    List<DriverPrint> driverPrintInfo = drivePrintInfo != null ? drivePrintInfo.FindAll(p => p.priceTicket) : new List<DriverPrint>();
                    _log.Info("获取标价签");
                    if (driverPrintInfo.Count > 0)
                    {
                        _log.Info("开始打印");
                        foreach (DriverPrint print in driverPrintInfo)
                        {
                            if (print.PaperType == 0)
                            {
                                _papertype = 2;
                            }
                            else if (print.PaperType == 1)
                            {
                                _papertype = 3;
                            }
                            else
                            {
                                _papertype = 4;
                            }
                            _log.Info("开始通过" + print.PrintName + "打印");
                            JieDanLabelBillPrint(_printKind, print, _papertype, print.leftMargin, print.topLine, print.isLabelPrice
                                , posordertail, ordercode, tablecode, remark);

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns false without printing when printer info or either printer list is missing.
        /// </summary>
        public bool WaiMaijieDanLabel2(List<PosOrderDetail> posordertail, string ordercode, string tablecode = "", string remark = "",
            int ordermode = -1, int orderSubResource = -1)
        {
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo != null &&
                    CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters != null &&
                    CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers != null)
            {
                _log.Info("获取标价签");
                return JieDanLabelBillPrint2(posordertail, ordercode, tablecode, remark, ordermode, orderSubResource);
            }
            return false;
        }

        /// <summary>
        /// Resolves a tag print plan. A cancelled plan or an empty posprintid fails. Otherwise the
        /// printer record is loaded by numeric id, margins come from the plan, and transport and
        /// paper width come from the printer subtype. posprintid must be numeric, or
        /// Convert.ToInt32 throws.
        /// </summary>
        private bool GetDateForTag(PosPrintPlan p)
        {

            //如果不是有效的方案就返回
            if (Convert.ToBoolean(p.iscancle))
            {
                return false;
            }
            string strPostPrintId = p.posprintid;
            if (string.IsNullOrEmpty(strPostPrintId))
            {
                return false;
            }

            // A missing printer record returns false after _print has already been set to null.
            _print = _printControlBc.GetCurrPrintInfo(Convert.ToInt32(strPostPrintId));
            if (_print == null)
            {
                return false;
            }

            _bottomblank = Convert.ToInt32(p.bottomblank);
            _leftmargin = Convert.ToInt32(p.leftmargin);
            _printKind = PosPrintClassApi.PrintKind.Local;

            // An unrecognised subtype still returns true, with transport Local and _papertype
            // unchanged.
            if (_print is PrinterNet)//网络打印
            {
                _printKind = PosPrintClassApi.PrintKind.Web;
                _papertype = (_print as PrinterNet).paper_width;

            }
            else if (_print is PrinterUsb)//USB打印
            {
                _printKind = PosPrintClassApi.PrintKind.UPort;
                _papertype = (_print as PrinterUsb).paper_width;

            }
            else if (_print is PrinterDriver)//驱动打印
            {
                _printKind = PosPrintClassApi.PrintKind.Local;
                _papertype = (_print as PrinterDriver).paper_width;
            }
            else if (_print is PrinterSerial)//串口打印
            {
                _printKind = PosPrintClassApi.PrintKind.Com;
                _papertype = (_print as PrinterSerial).paper_width;

            }
            else if (_print is PrinterParallel)//并口打印
            {
                _printKind = PosPrintClassApi.PrintKind.ParallelPort;
                _papertype = (_print as PrinterParallel).paper_width;
            }
            return true;
        }

        /// <summary>
        /// Resolves a bill scheme's printer into the shared fields and returns false only when the
        /// record is missing. Margins, bottom blank, transport and paper width all come from the
        /// printer record.
        /// </summary>
        private bool GetDate(BillScheme p)
        {
            _print = _printControlBc.GetCurrPrintInfo(p.printer_id);
            if (_print == null)
            {
                return false;
            }

            // For an unrecognised subtype only the transport is reset to Local; margins and paper
            // type keep their earlier values.
            _printKind = PosPrintClassApi.PrintKind.Local;

            if (_print is PrinterNet)//网络打印
            {
                _bottomblank = (_print as PrinterNet).bottom_blank_line;
                _leftmargin = (_print as PrinterNet).left_margin;
                _printKind = PosPrintClassApi.PrintKind.Web;
                _papertype = (_print as PrinterNet).paper_width;

            }
            else if (_print is PrinterUsb)//USB打印
            {
                _bottomblank = (_print as PrinterUsb).bottom_blank_line;
                _leftmargin = (_print as PrinterUsb).left_margin;
                _printKind = PosPrintClassApi.PrintKind.UPort;
                _papertype = (_print as PrinterUsb).paper_width;

            }
            else if (_print is PrinterDriver)//驱动打印
            {
                _bottomblank = (_print as PrinterDriver).bottom_blank_line;
                _leftmargin = (_print as PrinterDriver).left_margin;
                _printKind = PosPrintClassApi.PrintKind.Local;
                _papertype = (_print as PrinterDriver).paper_width;
            }
            else if (_print is PrinterSerial)//串口打印
            {
                _bottomblank = (_print as PrinterSerial).bottom_blank_line;
                _leftmargin = (_print as PrinterSerial).left_margin;
                _printKind = PosPrintClassApi.PrintKind.Com;
                _papertype = (_print as PrinterSerial).paper_width;

            }
            else if (_print is PrinterParallel)//并口打印
            {
                _bottomblank = (_print as PrinterParallel).bottom_blank_line;
                _leftmargin = (_print as PrinterParallel).left_margin;
                _printKind = PosPrintClassApi.PrintKind.ParallelPort;
                _papertype = (_print as PrinterParallel).paper_width;
            }
            return true;
        }

        /// <summary>
        /// Returns the paper width of the scheme's printer, or 0 for a null scheme, a missing
        /// record or an error. It also overwrites _print and _printKind, but not the margins or
        /// _papertype.
        /// </summary>
        public int GetPaperType(BillScheme p)
        {
            if (p == null)
            {
                return 0;
            }
            _print = _printControlBc.GetCurrPrintInfo(p.printer_id);
            if (_print == null)
            {
                return 0;
            }
            int paperType = 0;
            try
            {
                if (_print is PrinterNet)//网络打印
                {
                    _printKind = PosPrintClassApi.PrintKind.Web;
                    paperType = (_print as PrinterNet).paper_width;

                }
                else if (_print is PrinterUsb)//USB打印
                {
                    _printKind = PosPrintClassApi.PrintKind.UPort;
                    paperType = (_print as PrinterUsb).paper_width;

                }
                else if (_print is PrinterDriver)//驱动打印
                {
                    _printKind = PosPrintClassApi.PrintKind.Local;
                    paperType = (_print as PrinterDriver).paper_width;
                }
                else if (_print is PrinterSerial)//串口打印
                {
                    _printKind = PosPrintClassApi.PrintKind.Com;
                    paperType = (_print as PrinterSerial).paper_width;

                }
                else if (_print is PrinterParallel)//并口打印
                {
                    _printKind = PosPrintClassApi.PrintKind.ParallelPort;
                    paperType = (_print as PrinterParallel).paper_width;
                }
            }
            catch (Exception ex)
            {
                paperType = 0;
                _log.Error("获取纸张宽度出错", ex);
            }
            return paperType;
        }

        public void PrintTagInfo(PosPrintInfo print, PosPrintPlan printPlan, List<RowInfo> gridInfos, List<PosPrintTagConfig> posPrintTagConfig = null)
        {
            // A null printer prints nothing.
            if (print == null)
                return;
            // GetDateForTag fills _printKind and _papertype for the formatter. Its result is not
            // checked, so after a failure those fields keep earlier values.
            GetDateForTag(printPlan);
            bool isTwoTag = false;
            var _localPrintApi = new PrintFormatController(PrintType.TagPrint, _printKind, _papertype, 0, 0, print, true, true, false);
            // For one specific driver name, each row is sent as its own job with a one-second
            // pause between rows. Other printers get all rows in a single call.
            if (_localPrintApi.FindDriverName(print.PrintName) == "Xprinter XP-TT424B")
                isTwoTag = true;
            if (isTwoTag)
            {
                List<RowInfo> newGridInfos = new List<RowInfo>();
                foreach (var item in gridInfos)
                {
                    // The same single-row list is cleared and refilled for every row.
                    newGridInfos.Clear();
                    newGridInfos.Add(item);
                    _localPrintApi.TagPrint(print, printPlan, newGridInfos, posPrintTagConfig);
                    Thread.Sleep(1000);
                }
            }
            else
            {
                _localPrintApi.TagPrint(print, printPlan, gridInfos, posPrintTagConfig);
            }
        }

        public void BestSellingt(List<ChangXiao> mbestselling, DateTime start, DateTime end)
        {
            // Prints the best-seller report on every resolvable bill_type_id 1 scheme, one copy
            // each.
            var billSchemes = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
            if (billSchemes != null && billSchemes.Count > 0)
            {
                foreach (BillScheme p in billSchemes)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.BestSell(mbestselling, start, end, _printKind, _papertype, _bottomblank, _print);
                    }
                }
            }
        }


        /// <summary>
        /// 打印盘点等业务的单据
        /// </summary>
        /// <param name="goodsDetails"></param>
        /// <param name="printLines"></param>
        /// <param name="billName"></param>
        /// <param name="priceHeaderText"></param>
        /// <param name="quantityHeaderText"></param>
        /// <param name="amountHeaderText"></param>
        /// <param name="billType"></param>
        /// <param name="isHidePrice"></param>
        public void PrintStockBill(List<ChangXiao> goodsDetails, List<string> printLines, string billName, string priceHeaderText,
         string quantityHeaderText = "数量", string amountHeaderText = "金额",
         StockBillType billType = StockBillType.YH, bool isHidePrice = false)
        {
            // Prints the stock document on every resolvable bill_type_id 1 scheme. The header
            // texts, billType and isHidePrice pass straight to LocalPrintApi.
            var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.PrintStockBill(goodsDetails, printLines, billName, _printKind, _papertype, _bottomblank, _print, priceHeaderText, quantityHeaderText, amountHeaderText, isHidePrice, billType);
                    }
                }
            }
        }

        public void PaymentPrint(List<ZhiFu> zhifus, DateTime start, DateTime end)
        {
            // Prints the payment report on every resolvable bill_type_id 1 scheme.
            var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.PaymentPrint(zhifus, start, end, _printKind, _papertype, _bottomblank, _print);
                    }
                }
            }
        }

        public void TuiCaiPrint(List<TuiCai> tuicais, DateTime start, DateTime end)
        {
            // Prints the TuiCai report on every resolvable bill_type_id 1 scheme.
            var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.TuiCaiPrint(tuicais, start, end, _printKind, _papertype, _bottomblank, _print);
                    }
                }
            }
        }

        public void DailySettlementPrint(List<DailySettlement> zhifus, DateTime start, DateTime end)
        {
            // Prints the daily settlement report on every resolvable bill_type_id 1 scheme.
            var plan = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
            if (plan != null && plan.Count > 0)
            {
                foreach (BillScheme p in plan)
                {
                    if (GetDate(p))
                    {
                        var localPrint = new LocalPrintApi(_leftmargin,false);
                        localPrint.DailySettlementPrint(zhifus, start, end, _printKind, _papertype, _bottomblank, _print);
                    }
                }
            }
        }

        /// <summary>
        /// 积分兑换方法 返回兑换结果对象
        /// </summary>
        /// <returns></returns>
        public JObject getIntegralChange(string vipId, string jiezhangshijian, int isLongAmount, PosSale _posSale, List<PosSaleDetail> _posSaleDetailList, List<PosSalePayment> _posSalePaymentList, bool isisreview = false)
        {
            // Builds the points-exchange request from the sale and returns the response's data
            // object, or null on an empty or unsuccessful response.
            List<object> posSaleDetails = new List<object>();
            List<object> payments = new List<object>();

            foreach (PosSaleDetail posSaleDetail in _posSaleDetailList)
            {
                string temp = "";

                // realAmount is sent as the line's receivedamount in text form.
                temp = posSaleDetail.receivedamount.ToString();
                var integralChangeDetail = new
                {
                    quantity = posSaleDetail.quantity,
                    goodsCode = (posSaleDetail.goodsid ?? 0).ToString(),
                    realAmount = temp,
                    isGift = posSaleDetail.isfreeofcharge ?? false
                };

                posSaleDetails.Add(integralChangeDetail);
            }

            // zlflag sums the payments with code "0", and -999 means none was found.
            decimal zlflag = new decimal(-999);
            var pos0 = _posSalePaymentList.FindAll(g => g.paymentcode == "0");
            if (pos0.FirstOrDefault() != null)
            {
                zlflag = pos0.Sum(p => p.amount);
            }

            foreach (PosSalePayment posSalePayment in _posSalePaymentList)
            {
                if (posSalePayment.paymentcode != "0")
                {
                    // The first CSH payment larger than the absolute zlflag absorbs it, and zlflag
                    // then becomes 0 so no later cash payment is adjusted. Example: CSH 100 with a
                    // "0" row of -20 gives zlflag -20 and a reported cash amount of 80. The
                    // caller's payment object is changed in place.
                    if (posSalePayment.paymentcode == "CSH")
                    {
                        if (zlflag != 0 && zlflag != -999 && posSalePayment.amount > Math.Abs(zlflag))
                        {
                            posSalePayment.amount = posSalePayment.amount + zlflag;
                            zlflag = 0;
                        }
                    }
                    else
                    {
                        posSalePayment.amount = posSalePayment.amount;
                    }
                    var integralChangePayment = new
                    {
                        pospaymentid = posSalePayment.pospaymentid.ToString(),
                        paymentcode = posSalePayment.paymentcode??"",
                        amount = posSalePayment.amount.ToString(),
                        isLongAmount = isLongAmount.ToString()
                    };

                    // Rows with code "0" are never added to the payments sent.
                    payments.Add(integralChangePayment);
                }

            }


            #region 组装json
            // isRefund is sent as "1" or "0". appcode and shopId come from the current login.
            var jsonData = new
            {
                appcode = CurrUserLogin.PosTenantId,
                shopId = CurrUserLogin.BranchId.ToString(),
                vipId = vipId,
                salecode = _posSale.salecode,
                isRefund = (_posSale.isrefund == true ? 1 : 0).ToString(),
                jiezhangshijian = jiezhangshijian,
                sale_details = posSaleDetails,
                payments = payments,
            };

            #endregion
           
  
            // The payload is wrapped in an object with a single jsonData property, and dates are
            // serialised to the second.
            string result = PosApi.QryIntegralChange(JsonUtil.ObjectToJson(new { jsonData }, "yyyy-MM-dd HH:mm:ss"));
            if (!string.IsNullOrEmpty(result))
            {
                JObject s = JsonUtil.JsonToJObject(result);
                // isSuccess must be present and boolean. True returns the data node, and false
                // returns null.
                if ((bool)s["isSuccess"])
                {
                    return (JObject)s["data"]; 
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
