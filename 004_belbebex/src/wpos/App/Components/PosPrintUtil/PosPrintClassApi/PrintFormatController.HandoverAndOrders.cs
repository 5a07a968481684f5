/*
 * Builds the shift-handover slips and the order-related slips for the print controller. Handover
 * data goes one of two ways. It can go to PosCustomPrintAPI, which returns upload templates or a
 * customized print result. Or it is laid out here section by section into a TransferPrintRecord
 * list that is returned as JSON, with a flag on each section call telling the printing path from
 * the record-only path. Order slips (checkout, held order, cancellation, memo change,
 * delivery-time change, prep reminder, low-income notice) write through the shared PrintStr and
 * PrintDetail helpers and close with EndPrint or PrintOut. Most order notices have a wrapper that
 * can run on a background task and re-enter itself synchronously under ReadAllOpt._printLock,
 * calling InitPrint before any output.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.core.diagnostics;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Threading;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    internal partial class PrintFormatController
    {
        /// <summary>
        /// 生成上传的小票数据
        /// </summary>
        /// <param name="posSales"></param>
        /// <param name="posSaleDetails"></param>
        /// <param name="posPrintPayments"></param>
        /// <param name="vipTradeHistories"></param>
        /// <param name="logoutCardHistories"></param>
        /// <param name="posCashierWork"></param>
        /// <param name="reserveAmount"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <param name="cashiername"></param>
        /// <returns></returns>
        public List<CustomizeSettlementTemplate> GenerateUploadPrintData(List<PosSale> posSales, List<PosSaleDetail> posSaleDetails,
            List<PosPrintPayment> posPrintPayments, List<VipTradeHistory> vipTradeHistories, List<LogoutCardHistory> logoutCardHistories,
            PosCashierWork posCashierWork, string reserveAmount = "", string startdate = "", string enddate = "", string cashiername = "", Tuple<string, int, decimal> abnormalPaymentInfo = null)
        {
            // An empty or unparsable start date falls back to the current user's login time, so a
            // call with no range covers the session since login; e.g. startdate "" yields
            // LoginTime.
            DateTime sDate;
            if (!DateTime.TryParse(startdate, out sDate))
            {
                sDate = ServiceLocator.CurrentUser.LoginTime;
            }
            // An empty or unparsable end date becomes the current moment, closing the range at the
            // time of the call.
            DateTime eDate;
            if (!DateTime.TryParse(enddate, out eDate))
            {
                eDate = DateTime.Now;
            }
            // The null argument sits in the slot where CustomJiaoBanPrint passes
            // transferPaymentPrintRecords, so this upload path supplies no transfer payment
            // records; the abnormal payment tuple is forwarded as given, possibly null.
            PosCustomPrintAPI api = new PosCustomPrintAPI(
                posSales,
                posSaleDetails,
                posPrintPayments,
                vipTradeHistories,
                logoutCardHistories,
                posCashierWork,
                sDate,
                eDate,
                reserveAmount,
                cashiername,
                null,
                abnormalPaymentInfo);
            // The template list from the API's handover reconciliation is returned unchanged to
            // the caller.
            return api.HandoverReconciliationHandler();
        }
        /// <summary>
        /// 自定义改造打印
        /// 交班打印 或者 上传格式
        /// </summary>
        /// <param name="posSales"></param>
        /// <param name="posSaleDetails"></param>
        /// <param name="posPrintPayments"></param>
        /// <param name="posPrintPayments_tuikuan"></param>
        /// <param name="vipTradeHistories"></param>
        /// <param name="logoutCardHistories"></param>
        /// <param name="posCashierWork"></param>
        /// <param name="storeDetailInfoHashTable"></param>
        /// <param name="storeDetailCodeHashTable"></param>
        /// <param name="reserveAmount"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <param name="cashiername"></param>
        /// <returns></returns>
        public string CustomJiaoBanPrint(List<PosSale> posSales, List<PosSaleDetail> posSaleDetails,
            List<PosPrintPayment> posPrintPayments, List<PosPrintPayment> posPrintPayments_tuikuan, List<VipTradeHistory> vipTradeHistories,
            List<TransferPaymentPrintRecord> transferPaymentPrintRecords, List<LogoutCardHistory> logoutCardHistories,
            PosCashierWork posCashierWork, Hashtable storeDetailInfoHashTable, Hashtable storeDetailCodeHashTable,
            string reserveAmount = "", string startdate = "", string enddate = "", string cashiername = "", bool customizeprint = true, Tuple<string, int, decimal> abnormalPaymentInfo = null)
        {
            // The five data lists are swapped for empty ones when null, so PosCustomPrintAPI
            // always receives list instances; transferPaymentPrintRecords and abnormalPaymentInfo
            // are forwarded as given, even when null.
            if (posSales == null)
            {
                posSales = new List<PosSale>();
            }
            if (posSaleDetails == null)
            {
                posSaleDetails = new List<PosSaleDetail>();
            }
            if (posPrintPayments == null)
            {
                posPrintPayments = new List<PosPrintPayment>();
            }
            if (vipTradeHistories == null)
            {
                vipTradeHistories = new List<VipTradeHistory>();
            }
            if (logoutCardHistories == null)
            {
                logoutCardHistories = new List<LogoutCardHistory>();
            }
            // Same date fallbacks as GenerateUploadPrintData: login time for a bad start, the
            // current moment for a bad end.
            DateTime sDate;
            if (!DateTime.TryParse(startdate, out sDate))
            {
                sDate = ServiceLocator.CurrentUser.LoginTime;
            }
            DateTime eDate;
            if (!DateTime.TryParse(enddate, out eDate))
            {
                eDate = DateTime.Now;
            }
            // Unlike the upload path, the transfer payment records are handed to the API here.
            PosCustomPrintAPI api = new PosCustomPrintAPI(
                posSales,
                posSaleDetails,
                posPrintPayments,
                vipTradeHistories,
                logoutCardHistories,
                posCashierWork,
                sDate,
                eDate,
                reserveAmount,
                cashiername,
                transferPaymentPrintRecords,
                abnormalPaymentInfo);
            // The first two arguments are fixed to null and the last to true; customizeprint comes
            // from the caller and defaults to true, and the returned string comes straight from
            // the API.
            return api.Print(null, null, customizeprint, true);
        }

        /// <summary>
        /// 交班打印
        /// </summary>
        /// <param name="posSales"></param>
        /// <param name="posSaleDetails"></param>
        /// <param name="posPrintPayments"></param>
        /// <param name="posPrintPayments_tuikuan"></param>
        /// <param name="vipTradeHistories"></param>
        /// <param name="logoutCardHistories"></param>
        /// <param name="posCashierWork"></param>
        /// <param name="storeDetailInfoHashTable"></param>
        /// <param name="storeDetailCodeHashTable"></param>
        /// <param name="reserveAmount"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <param name="cashiername"></param>
        /// <returns></returns>
        public string TransferPrint(List<PosSale> posSales, List<PosSaleDetail> posSaleDetails,
            List<PosPrintPayment> posPrintPayments, List<PosPrintPayment> posPrintPayments_tuikuan, List<VipTradeHistory> vipTradeHistories,
            List<TransferPaymentPrintRecord> transferPaymentPrintRecords, List<LogoutCardHistory> logoutCardHistories,
            PosCashierWork posCashierWork, Hashtable storeDetailInfoHashTable, Hashtable storeDetailCodeHashTable,
            string reserveAmount = "", string startdate = "", string enddate = "", string cashiername = "", Tuple<string, int, decimal> abnormalPaymentInfo = null)
        {
            // Every section below appends its rows to this list, and the list is what gets
            // serialized and returned; the trailing true passed to each section is the value
            // TransferPrint_Record replaces with false.
            List<TransferPrintRecord> transferPrintRecords = new List<TransferPrintRecord>();
            // The header is called with order mode 0, sub-source -1, no bill settings and an empty
            // date, the same neutral values used by the detail reprint and held-order slips.
            OnlyHeadPrint(0, -1, null, 0, 0, "");
            PrintTransferHead(transferPrintRecords, true);
            PrintBlankLine(transferPrintRecords, true);               // 打印空白行
            PrintTransferTitle(transferPrintRecords, reserveAmount, startdate, enddate, cashiername, true);
            // The detail section is skipped only when IsReplay and NotPrintReceived both equal 1;
            // if either differs, it is added. Example: IsReplay 1 with NotPrintReceived 0 still
            // adds the detail.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived != 1)
            {
                PrintDetail(posSales, posSaleDetails, posPrintPayments, posPrintPayments_tuikuan, vipTradeHistories, transferPrintRecords, logoutCardHistories, posCashierWork, storeDetailInfoHashTable, storeDetailCodeHashTable, reserveAmount, true);
            }
            // Sections are added in a fixed order: header, blank line, title, detail, replay
            // payments, abnormal payment info. That order is the order of rows in the JSON.
            PrintRepaly(transferPaymentPrintRecords, transferPrintRecords, true);
            PrintAbnormalPaymentInfo(abnormalPaymentInfo, transferPrintRecords, true);
            // Bottom blank and EndPrint run once, after every section has been added.
            PrintBottomBlank();
            EndPrint();

            // DateTime values inside the records are written in the yyyy-MM-dd HH:mm:ss format.
            return JsonUtil.ObjectToJson(transferPrintRecords, "yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Runs the same section sequence as TransferPrint with every flag false and without the
        /// OnlyHeadPrint, PrintBottomBlank and EndPrint calls. It returns only the JSON records,
        /// and here the detail section is added whatever the IsReplay and NotPrintReceived options
        /// hold.
        /// </summary>
        public string TransferPrint_Record(List<PosSale> posSales, List<PosSaleDetail> posSaleDetails,
         List<PosPrintPayment> posPrintPayments, List<PosPrintPayment> posPrintPayments_tuikuan, List<VipTradeHistory> vipTradeHistories,
         List<TransferPaymentPrintRecord> transferPaymentPrintRecords, List<LogoutCardHistory> logoutCardHistories,
         PosCashierWork posCashierWork, Hashtable storeDetailInfoHashTable, Hashtable storeDetailCodeHashTable,
         string reserveAmount = "", string startdate = "", string enddate = "", string cashiername = "", Tuple<string, int, decimal> abnormalPaymentInfo = null)
        {
            List<TransferPrintRecord> transferPrintRecords = new List<TransferPrintRecord>();
            PrintTransferHead(transferPrintRecords, false);
            PrintBlankLine(transferPrintRecords, false);               // 打印空白行
            PrintTransferTitle(transferPrintRecords, reserveAmount, startdate, enddate, cashiername, false);
            PrintDetail(posSales, posSaleDetails, posPrintPayments, posPrintPayments_tuikuan, vipTradeHistories, transferPrintRecords, logoutCardHistories, posCashierWork, storeDetailInfoHashTable, storeDetailCodeHashTable, reserveAmount, false);
            PrintRepaly(transferPaymentPrintRecords, transferPrintRecords, false);
            PrintAbnormalPaymentInfo(abnormalPaymentInfo, transferPrintRecords, false);
            return JsonUtil.ObjectToJson(transferPrintRecords, "yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 只补打交班小票里的明细
        /// </summary>
        /// <param name="posaDetails"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <param name="cashiername"></param>
        public void TransferDetailPrint(List<PosSaleDetail> posaDetails, string startdate = "", string enddate = "", string cashiername = "")
        {
            // Uses the same neutral header arguments as TransferPrint. The date strings go to the
            // title as given, without the parsing the API paths apply.
            OnlyHeadPrint(0, -1, null, 0, 0, "");
            PrintTransferDetailHead();
            PrintTransferDetailTitle(startdate, enddate, cashiername);
            // The two debug lines log wall-clock time before and after PrintDetail, bracketing how
            // long the detail section takes.
            _log.Debug("交班10,当前时间为：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintDetail(posaDetails);
            _log.Debug("交班11,当前时间为：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // This slip closes with PrintOut rather than the PrintBottomBlank and EndPrint pair
            // the other slips in this file use.
            PrintOut();
        }

        /// <summary>
        /// 订单打印，供预打单之外的所有订单打印使用
        /// </summary>
        /// <param name="posOrder"></param>
        /// <param name="posOrderDetails"></param>
        public void OrderPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, BillPrintS billPrintS,
            List<PosSaleGoodsSpec> posSaleGoodsSpecs, int Distribution = 0, bool isReprint = false)
        {
            // A paid order (paystatus 1) has Distribution reset to 0 unless it is 2. So 2 survives
            // payment while 1 or any other value does not; e.g. paystatus 1 with Distribution 1
            // goes on as 0 to the header and the order title.
            if (posOrder.paystatus == 1 && Distribution != 2)
            {
                Distribution = 0;
            }
            // ordermode is narrowed to a short, a missing elemeSubResource becomes -1, and
            // appointmentdate is passed for the header.
            OnlyHeadPrint(Convert.ToInt16(posOrder.ordermode), posOrder.elemeSubResource ?? -1, billPrintS, Distribution, 0, posOrder.appointmentdate);

            // Orders with ordermode 4 get no title line and no reprint mark; every other mode gets
            // both as applicable.
            if (posOrder.ordermode != 4)
            {
                string strp = "";
                if (Distribution == 2)
                {
                    // With Distribution 2 the refund flag alone picks the title, and
                    // Convert.ToBoolean reads a null isrefund as false.
                    if (Convert.ToBoolean(posOrder.isrefund))
                    {
                        // Titles here are centered in _lineNum - 15 columns, the same width used
                        // for the reprint mark below.
                        strp = PosPub.StrByCenterFormat("商城订单(退)", _lineNum - 15);
                    }
                    else
                    {
                        strp = PosPub.StrByCenterFormat("商城订单", _lineNum - 15);
                    }
                }
                else
                {
                    // Outside Distribution 2 the refunded title needs isrefund true and
                    // orderstatus 6 together. A refunded order in any other status gets the plain
                    // checkout title.
                    if (posOrder.isrefund != null && (Boolean)posOrder.isrefund && posOrder.orderstatus == 6)
                    {
                        strp = PosPub.StrByCenterFormat("结账单（已退款）", _lineNum - 15);
                    }
                    else
                    {
                        strp = PosPub.StrByCenterFormat("结账单", _lineNum - 15);
                    }
                }
                // The self-pickup suffix for mode 2 is appended after centering, so it follows the
                // padded title text.
                if (Convert.ToInt16(posOrder.ordermode) == 2)
                {
                    strp = strp + "-自提";
                }
                PrintStr(strp, true, 1, "Regular");
                if (isReprint)
                {
                    PrintStr(PosPub.StrByCenterFormat("(重打)", _lineNum - 15), true, 1, "Regular");
                }
            }
            PrintPosOrderTitle(posOrder, Distribution);
            decimal add_amount = 0;
            int xuhao = 1;//用于显示序号
            // Each line is numbered from 1 and priced as salepriceactual times quantity; e.g. 12.5
            // and 2 give a line total of 25. specAddAmount is left out of the line and summed for
            // one extra line.
            foreach (var item in posOrderDetails)
            {
                string goodstitle = string.Format("{0}.{1}", xuhao++, item.goodsinfoname);
                PrintDetail(false, 0, "", "", goodstitle, "", "", Convert.ToDecimal(item.salepriceactual), Convert.ToDecimal(item.quantity), 0, Convert.ToDecimal(item.salepriceactual) * Convert.ToDecimal(item.quantity), 0, posSaleGoodsSpecs, item.id, billPrintS, null, false, false, StockBillType.YH);
                add_amount += item.specAddAmount;
            }
            // The summed add-on line prints only when IsFlaver is off and the sum is positive.
            // Business type "5" swaps the default label for the shop's BussinessRemark plus the
            // same suffix, and the line shows the sum as price and total with quantity 0.
            if (!CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsFlaver && add_amount > 0)
            {
                string foodtypename = "口味加价";
                if (CurrUserLogin.Business == "5")
                {
                    foodtypename = CurrUserLogin.CurrReadAllOpt.BussinessRemark + "加价";
                }
                PrintDetail(false, 0, "", "", foodtypename, "", "", Convert.ToDecimal(add_amount), 0, 0, Convert.ToDecimal(add_amount), 0, null, 0, null, null, false, false, StockBillType.YH);
            }
            // Order footer, bill footer from billPrintS, bottom blank and EndPrint close the slip
            // in that order.
            PrintOrderFoot(posOrder);
            BillFooterPrint(billPrintS);
            PrintBottomBlank();
            EndPrint();
        }
        /// <summary>
        /// 打印挂单包含的商品列表
        /// </summary>
        /// <param name="orderNo">挂单号</param>
        /// <param name="remark">订单备注</param>
        /// <param name="mRetailProdInfo">挂单商品信息</param>
        /// <param name="isAsync">是否异步打印</param>
        public void PrintRemainProd(string orderNo, string remark, List<RetailProdInfo> mRetailProdInfo, bool isAsync = true)
        {
            // With isAsync true the method returns at once, and a long-running task re-enters it
            // with false. Exceptions from that task go to TaskEx.LogExceptions, not to the caller.
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    PrintRemainProd(orderNo, remark, mRetailProdInfo, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
            else
            {
                // The synchronous path holds ReadAllOpt._printLock across InitPrint and the whole
                // slip, so other jobs taking the same lock wait rather than interleave; InitPrint
                // runs first, before the header.
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    OnlyHeadPrint(0, -1, null, 0, 0, "");
                    PrintRemainProdBody(orderNo, remark, mRetailProdInfo);
                    PrintBottomBlank();
                    EndPrint();
                }
            }
        }

        /// <summary>
        /// 打印挂单包含的商品列表
        /// </summary>
        /// <param name="orderNo">挂单号</param>
        /// <param name="remark">订单备注</param>
        /// <param name="mRetailProdInfo">挂单商品信息</param>
        private void PrintRemainProdBody(string orderNo, string remark, List<RetailProdInfo> mRetailProdInfo)
        {
            string strp = "";
            // This title is centered across the full _lineNum, unlike the checkout titles that use
            // _lineNum - 15.
            strp = PosPub.StrByCenterFormat("挂账单", _lineNum);
            PrintStr(strp, false, 1, "Regular");

            strp = "挂单号:" + orderNo;
            PrintStr(strp, false, 1, "Regular");

            // The label is padded to 10 and the time is right-aligned in 19, the length of a
            // yyyy-MM-dd HH:mm:ss string.
            strp = PosPub.StrByLeftFormat("打印时间:", 10) + PosPub.StrByRightFormat(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 19, " ");
            PrintStr(strp, false, 1, "Regular");

            // Column header spacing follows the paper width, and only X58 and X80 have header text
            // here.
            if (_paperType == PaperType.X58)
            {
                strp = "名称                   数量";
            }
            else if (_paperType == PaperType.X80)
            {
                strp = "名称                             数量";
            }
            PrintStr(strp, false, 1, "Regular");
            PrintDivideLine();

            string mProdName = "";
            int lineNumber = 1;//显示序号
            foreach (RetailProdInfo rId in mRetailProdInfo)
            {
                // Package items are dropped unless IsShowPackDetail is on, and a dropped item
                // takes no number.
                if (rId.IsPackageRetail && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail)
                {
                    continue;
                }
                mProdName = rId.GoodsName;
                //反结账 mratio为-1
                if (rId.IsRefund == true || CurrUserLogin.Mstep == "退货")//反结账
                {
                    // Refund marking applies when the item is refunded or the current step is the
                    // return step, but only while _isOrderPrint is false. The quantity sign is
                    // flipped on the caller's RetailProdInfo object itself, so the list keeps the
                    // negative value afterwards.
                    if (!_isOrderPrint)
                    {
                        rId.Quantity = -1 * rId.Quantity;
                        mProdName = "(退)" + mProdName;
                    }
                }
                // Prefixes stack outward: refund, then free, then package, then the number. A
                // refunded free package item at position 3 reads 3.(套)(赠)(退) plus the name; the
                // package mark is added only if the name lacks it.
                if (rId.IsFree == true)
                {
                    mProdName = "(赠)" + mProdName;
                }
                if (rId.IsPackageRetail)
                {
                    mProdName = (mProdName.Contains("(套)") ? "" : "(套)") + mProdName;
                }
                mProdName = string.Format("{0}.{1}", lineNumber++, mProdName);
                // The name column width and font size depend on the print channel and paper; a
                // channel not listed below leaves both at 0.
                int iWidth = 0;
                int fontsize = 0;
                switch (_printKind)
                {
                    case PrintKind.Local:
                    case PrintKind.BuiltInPrint:
                    case PrintKind.Preview:
                        int addLine = 0;
                        // PrnFont 2 and 3 narrow the column further, and any other value keeps
                        // addLine 0. Example: with _lineNum 48 on non-X58 paper and PrnFont 3, the
                        // width is 48 - 26 - 6 = 16.
                        switch (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrnFont)
                        {
                            case 1:
                                addLine = 0;
                                break;
                            case 2:
                                addLine = 3;
                                break;
                            case 3:
                                addLine = _paperType == PaperType.X58 ? 5 : 6;
                                break;
                        }
                        if (_paperType == PaperType.X58)
                        {
                            fontsize = 6;
                            iWidth = _lineNum - 23 - addLine;
                        }
                        else
                        {
                            fontsize = 8;
                            iWidth = _lineNum - 26 - addLine;
                        }
                        break;
                    // This channel takes a fixed 9-column reserve whatever the paper type.
                    case PrintKind.Com:
                        fontsize = 8;
                        iWidth = _lineNum - 9;
                        break;
                    case PrintKind.Web:
                    case PrintKind.UPort:
                    case PrintKind.ParallelPort:
                        fontsize = 8;
                        // These three channels reserve 14 columns on X58 and 16 on any other
                        // paper.
                        iWidth = _lineNum - (_paperType == PaperType.X58 ? 14 : 16);
                        break;
                }
                // Quantity shows up to three decimals with trailing zeros dropped; e.g. 2.500
                // prints 2.5 and a flipped 1 prints -1.
                string mratio = Convert.ToDecimal(rId.Quantity).ToString("0.###");
                PrinDetail(CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint, mProdName, mratio, iWidth, fontsize);
            }
            PrintDivideLine();
            // The whole-order remark prints only when IsFullMemo is on and the remark is
            // non-empty. It is wrapped by byte count from Encoding.Default, so under a double-byte
            // code page a Chinese character takes two positions.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsFullMemo && !string.IsNullOrEmpty(remark))
            {
                strp = "整单备注：" + remark;
                int byteCount = Encoding.Default.GetByteCount(strp);
                int line = 0;                //备注分的行数
                int LineByteCount = 0;     //每行有效字节数
                if (_paperType == PaperType.X58)
                {
                    // X58 rows keep a 2-byte margin below nCharPerLine.
                    LineByteCount = _posOpt.nCharPerLine - 2;
                }
                else
                {
                    //每行多3个字节空白位的原因是字符占2字节的时候，会一行结束，出现打印错行
                    LineByteCount = _posOpt.nCharPerLine - 3;
                }
                // The row count is the byte length divided by the row width, rounded up by adding
                // one when there is a remainder; e.g. 70 bytes at 30 per row gives 3 rows, and 60
                // bytes gives 2.
                line = Convert.ToInt32(Math.Floor((Convert.ToDouble(byteCount) % LineByteCount > 0) ? Convert.ToDouble(byteCount) / LineByteCount + 1 : Convert.ToDouble(byteCount) / LineByteCount));
                string mstrstr = "";
                string tempStr = "";
                tempStr = strp;
                for (int index = 0; index < line; index++)
                {
                    // Rows before the last are cut at the index CutString returns for
                    // LineByteCount bytes. If the remainder already fits, it is taken whole and
                    // any later rows come out empty.
                    if (index != line - 1)
                    {
                        if (Encoding.Default.GetByteCount(tempStr) <= LineByteCount)
                        {
                            mstrstr = tempStr;
                            tempStr = "";
                        }
                        else
                        {
                            int start = CutString(tempStr, LineByteCount);

                            mstrstr = tempStr.Substring(0, start >= 0 ? start : 0);
                            tempStr = tempStr.Remove(0, start);
                        }
                    }
                    else
                    {
                        // The last row takes whatever text remains, formatted by StrByLeftFormat
                        // to LineByteCount.
                        mstrstr = PosPub.StrByLeftFormat(tempStr, LineByteCount);
                    }
                    PrintStr(mstrstr, false, 1, "Regular");
                }
            }
        }

        /// <summary>
        /// 打印订单取消小票
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="orderTime">下单时间</param>
        /// <param name="isAsync">是否异步打印</param>
        public void PrintOrderCancel(string strmode, string xuhao, string orderno, string orderTime, bool isAsync = true)
        {
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    PrintOrderCancel(strmode, xuhao, orderno, orderTime, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    PrintOrderCancelFunc(strmode, xuhao, orderno, orderTime);
                }
            }
        }

        /// <summary>
        /// 打印订单取消小票方法
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="orderTime">下单时间</param>
        public void PrintOrderCancelFunc(string strmode, string xuhao, string orderno, string orderTime)
        {
            // With no branch name set, the application name plus the flagship suffix is printed
            // instead.
            string brandName = string.IsNullOrWhiteSpace(CurrUserLogin.BranchName) ? POSInformation.ApplicationName + "旗舰店" : CurrUserLogin.BranchName;
            // One timestamp fills both the cancel time and the print time lines.
            string cancelTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // X80 gets leading spaces to push the title inward on the wider paper; other paper
            // types print no title line.
            if (_paperType == PaperType.X58)
            {
                PrintStr("取消订单-" + strmode, true, 1, "Regular");
            }
            else if (_paperType == PaperType.X80)
            {
                PrintStr("    取消订单-" + strmode, true, 1, "Regular");
            }
            PrintStr(PosPub.StrByCenterFormat(brandName, _lineNum), false, 1, "Regular");
            PrintStr("序号：" + xuhao, false, 1, "Regular");
            PrintStr("订单号：" + orderno, false, 1, "Regular");
            PrintStr("下单时间：" + orderTime, false, 1, "Regular");
            PrintStr("取消时间：" + cancelTime, false, 1, "Regular");
            PrintStr("打印时间：" + cancelTime, false, 1, "Regular");
            // The divider separates the order data from the cancellation notice below it.
            PrintDivideLineshixian();
            if (_paperType == PaperType.X58)
            {
                PrintStr("   订单已取消", true, 1, "Regular");
            }
            else if (_paperType == PaperType.X80)
            {
                PrintStr("      订单已取消", true, 1, "Regular");
            }
            PrintStr(PosPub.StrByCenterFormat("顾客取消订单", _lineNum), false, 1, "Regular");
            PrintBottomBlank();
            EndPrint();
        }

        /// <summary>
        /// 打印修改备注小票
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="orderTime">下单时间</param>
        /// <param name="newMemo">新备</param>
        /// <param name="oldMemo">原备注</param>
        /// <param name="isAsync">是否异步打印</param>
        public void PrintOrderChangeMemo(string strmode, string xuhao, string orderno, string orderTime, string newMemo, string oldMemo, bool isAsync = true)
        {
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    PrintOrderChangeMemo(strmode, xuhao, orderno, orderTime, newMemo, oldMemo, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    PrintOrderChangeMemoFunc(strmode, xuhao, orderno, orderTime, newMemo, oldMemo);
                }
            }
        }

        /// <summary>
        /// 打印修改备注小票方法
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="orderTime">下单时间</param>
        /// <param name="newMemo">新备注</param>
        /// <param name="oldMemo">原备注</param>
        public void PrintOrderChangeMemoFunc(string strmode, string xuhao, string orderno, string orderTime,string newMemo,string oldMemo)
        {
            string brandName = string.IsNullOrWhiteSpace(CurrUserLogin.BranchName) ? POSInformation.ApplicationName + "旗舰店" : CurrUserLogin.BranchName;
            // Despite its name, this timestamp fills the modify time and print time lines.
            string cancelTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (_paperType == PaperType.X58)
            {
                PrintStr("修改备注-" + strmode, true, 1, "Regular");
            }
            else if (_paperType == PaperType.X80)
            {
                PrintStr("    修改备注-" + strmode, true, 1, "Regular");
            }
            PrintStr(PosPub.StrByCenterFormat(brandName, _lineNum), false, 1, "Regular");
            PrintStr("序号：" + xuhao, false, 1, "Regular");
            PrintStr("订单号：" + orderno, false, 1, "Regular");
            PrintStr("下单时间：" + orderTime, false, 1, "Regular");
            PrintStr("修改时间：" + cancelTime, false, 1, "Regular");
            PrintStr("打印时间：" + cancelTime, false, 1, "Regular");
            PrintDivideLineshixian();
            string temp = "修改备注：" + newMemo;
            // GetRowString splits each memo into rows. New memo rows go to PrintStr with true and
            // old memo rows with false, the same flag each GetRowString call receives.
            GetRowString(temp, true).ForEach(x => PrintStr(x, true, 1, "Regular"));
            string temp2 = "原备注：" + oldMemo;
            GetRowString(temp2, false).ForEach(x => PrintStr(x, false, 1, "Regular"));
            PrintBottomBlank();
            EndPrint();
        }

        /// <summary>
        /// 打印修改客户要求的预定送达时间小票
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="newtime">修改后的订单送达时间</param>
        /// <param name="oldtime">修改前的订单送达时间</param>
        /// <param name="isAsync">是否异步打印</param>
        public void PrintOrderChangeBookingTime(string strmode, string xuhao, string orderno, string newtime, string oldtime, bool isAsync = true)
        {
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    PrintOrderChangeBookingTime(strmode, xuhao, orderno, newtime, oldtime, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    PrintOrderChangeBookingTimeFunc(strmode, xuhao, orderno, newtime, oldtime);
                }
            }
        }

        /// <summary>
        /// 打印修改客户要求的预定送达时间小票方法
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="newtime">修改后的订单送达时间</param>
        /// <param name="oldtime">修改前的订单送达时间</param>
        public void PrintOrderChangeBookingTimeFunc(string strmode, string xuhao, string orderno, string newtime, string oldtime)
        {
            string brandName = string.IsNullOrWhiteSpace(CurrUserLogin.BranchName) ? POSInformation.ApplicationName + "旗舰店" : CurrUserLogin.BranchName;
            string tempStr = "修改预定时间-" + strmode;
            // The title is split by GetRowString instead of being indented per paper type, so a
            // long platform name can span several rows.
            var tempRows = GetRowString(tempStr, true);
            tempRows.ForEach(x => PrintStr(x, true, 1, "Regular"));
            PrintStr(PosPub.StrByCenterFormat(brandName, _lineNum), false, 1, "Regular");
            PrintStr("序号：" + xuhao, false, 1, "Regular");
            PrintStr("订单号：" + orderno, false, 1, "Regular");
            PrintStr("修改后送达时间：" + newtime, false, 1, "Regular");
            PrintStr("原预送达时间：" + oldtime, false, 1, "Regular");
            PrintDivideLineshixian();
            // The closing notice is indented one space more on X80, and other paper types print no
            // notice.
            if (_paperType == PaperType.X58)
            {
                PrintStr("预订单送达时间变更", true, 1, "Regular");
            }
            else if (_paperType == PaperType.X80)
            {
                PrintStr(" 预订单送达时间变更", true, 1, "Regular");
            }
            PrintBottomBlank();
            EndPrint();
        }

        /// <summary>
        /// 打印备餐提醒小票
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="alerttime">订单送达时间</param>
        /// <param name="isAsync">是否异步打印</param>
        public void PrintFoodPreparationAlert(string strmode, string xuhao, string orderno, string alerttime, bool isAsync = true)
        {
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    PrintFoodPreparationAlert(strmode, xuhao, orderno, alerttime, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    PrintFoodPreparationAlertFunc(strmode, xuhao, orderno, alerttime);
                }
            }
        }

        /// <summary>
        /// 打印备餐提醒小票方法
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="alerttime">订单送达时间</param>
        public void PrintFoodPreparationAlertFunc(string strmode, string xuhao, string orderno, string alerttime)
        {
            string brandName = string.IsNullOrWhiteSpace(CurrUserLogin.BranchName) ? POSInformation.ApplicationName + "旗舰店" : CurrUserLogin.BranchName;
            string tempStr = "备餐提醒-" + strmode;
            // X80 gets one leading space, and other paper types print no title line.
            if (_paperType == PaperType.X58)
            {
                PrintStr(tempStr, true, 1, "Regular");
            }
            else if (_paperType == PaperType.X80)
            {
                PrintStr(" " + tempStr, true, 1, "Regular");
            }
            PrintStr(PosPub.StrByCenterFormat(brandName, _lineNum), false, 1, "Regular");
            PrintStr("序号：" + xuhao, false, 1, "Regular");
            PrintStr("订单号：" + orderno, false, 1, "Regular");
            PrintStr("预定送达时间：" + alerttime, false, 1, "Regular");
            PrintDivideLineshixian();
            // The notice indent differs per paper type, and paper types other than X58 and X80
            // skip it.
            if (_paperType == PaperType.X58)
            {
                PrintStr(" 预订单备餐提醒", true, 1, "Regular");
            }
            else if (_paperType == PaperType.X80)
            {
                PrintStr("  预订单备餐提醒", true, 1, "Regular");
            }
            PrintBottomBlank();
            EndPrint();
        }

        /// <summary>
        /// 打印低实收提醒小票
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        /// <param name="isAsync">是否异步打印</param>
        public void PrintLowTotalAlert(string strmode, string xuhao, string orderno, bool isAsync = true)
        {
            if (isAsync)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    PrintLowTotalAlert(strmode, xuhao, orderno, false);
                }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default));
            }
            else
            {
                lock (ReadAllOpt._printLock)
                {
                    InitPrint();
                    PrintLowTotalAlertFunc(strmode, xuhao, orderno);
                }
            }
        }

        /// <summary>
        /// 打印低实收提醒小票方法
        /// </summary>
        /// <param name="strmode">外卖平台</param>
        /// <param name="xuhao">序号</param>
        /// <param name="orderno">订单号</param>
        public void PrintLowTotalAlertFunc(string strmode, string xuhao, string orderno)
        {
            string brandName = string.IsNullOrWhiteSpace(CurrUserLogin.BranchName) ? POSInformation.ApplicationName + "旗舰店" : CurrUserLogin.BranchName;
            string tempStr = "低实收提醒-" + strmode;
            // As in the booking-time slip, the title is split into rows by GetRowString rather
            // than indented per paper type.
            var tempRows = GetRowString(tempStr, true);
            tempRows.ForEach(x => PrintStr(x, true, 1, "Regular"));
            PrintStr(PosPub.StrByCenterFormat(brandName, _lineNum), false, 1, "Regular");
            PrintStr("序号：" + xuhao, false, 1, "Regular");
            PrintStr("订单号：" + orderno, false, 1, "Regular");
            
            PrintDivideLineshixian();
            string tempStr2 = "此订单预计收入过低，未能自动接单，需您手动确认并处理。";
            // The fixed notice is split into rows, and each row is printed with the true flag.
            GetRowString(tempStr2, true).ForEach(x => PrintStr(x, true, 1, "Regular"));
            PrintBottomBlank();
            EndPrint();
        }
    }
}
