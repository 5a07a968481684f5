/*
 * Report-printing entry points of LocalPrintApi. Each method builds a fresh PrintFormatController
 * for one print type, passing the caller's print kind, paper type, bottom blank count and printer
 * object along with the class's shared _leftMargin. It then hands the report data to the
 * controller method of the same name. No state is kept between calls, so every print runs on its
 * own controller, and layout and output are left to PrintFormatController.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosPayOut.Info;
using System.Collections.Concurrent;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.models;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using System.Drawing.Printing;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using System.Drawing.Imaging;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.pos.model.orderdb.table;
using belbebex.wpos.App.Components.PosStock.Model;
namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class LocalPrintApi
    {
       
        /// <summary>
        /// Prints the best-selling goods list for the start to end period; both dates are passed to
        /// the controller unchanged.
        /// </summary>
        public void BestSell(List<ChangXiao> mbestselling, DateTime start, DateTime end, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            PrintFormatController pfConttroller = new PrintFormatController(PrintType.BestSelling, printKind, paperType, _leftMargin, bottomBlankNum, print);
            pfConttroller.BestSell(mbestselling, start, end);
        }


        /// <summary>
        /// 打印出入库单。
        /// </summary>
        /// <param name="goodsDetails">商品明细。</param>
        /// <param name="billName">单据名。</param>
        /// <param name="priceHeaderText">单价</param>
        /// <param name="quantityHeaderText">数量</param>
        /// <param name="amountHeaderText">盈亏差额/盈亏差额/灭失差额</param>
        /// <param name="isHidePrice">是否隐藏价格/成本/差额的前缀符号</param>
        /// <param name="billType">单据类型</param>
        public void PrintStockBill(List<ChangXiao> goodsDetails, List<string> printLines, string billName, PrintKind printKind, int paperType, int bottomBlankNum, object print, string priceHeaderText, string quantityHeaderText, string amountHeaderText, Boolean isHidePrice = false, StockBillType billType = StockBillType.YH)
        {
            // Besides the goods details, the stock bill takes prepared printLines, and the three
            // header texts let one layout serve different bill kinds. When omitted, isHidePrice
            // defaults to false and billType to StockBillType.YH.
            PrintFormatController pfConttroller = new PrintFormatController(PrintType.StockBill, printKind, paperType, _leftMargin, bottomBlankNum, print);
            pfConttroller.PrintStockBill(goodsDetails, printLines, billName, priceHeaderText, quantityHeaderText, amountHeaderText, isHidePrice,billType);
        }

        #region 支付统计
        /// <summary>
        /// 支付统计
        /// </summary>
        public void PaymentPrint(List<ZhiFu> zhifus, DateTime start, DateTime end, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            // Prints payment statistics for the period, with the ZhiFu list passed through as
            // given.
            PrintFormatController pfConttroller = new PrintFormatController(PrintType.PaymentPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            pfConttroller.PaymentPrint(zhifus, start, end);
        }
        #endregion

        #region 退菜统计打印
        /// <summary>
        /// 退菜统计
        /// </summary>
        public void TuiCaiPrint(List<TuiCai> tuciais, DateTime start, DateTime end, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            // Prints the TuiCai statistics for the period under the TuiCaiTongJi print type.
            PrintFormatController pfConttroller = new PrintFormatController(PrintType.TuiCaiTongJi, printKind, paperType, _leftMargin, bottomBlankNum, print);
            pfConttroller.TuiCaiPrint(tuciais, start, end);
        }
        #endregion

        #region 切班打印日报
        /// <summary>
        /// 切班打印日报
        /// </summary>
        /// <param name="zhifus">日报数据集</param>
        /// <param name="start">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <param name="printKind">打印类型：POS打印或本地打印</param>
        /// <param name="paperType">纸张类型</param>
        /// <param name="bottomBlankNum">底部留白</param>
        public void DailySettlementPrint(List<DailySettlement> zhifus, DateTime start, DateTime end, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            // The shift-change daily report is built on a controller created with
            // PrintType.PaymentPrint, the same print type PaymentPrint uses; only the controller
            // method called differs.
            PrintFormatController pfConttroller = new PrintFormatController(PrintType.PaymentPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            pfConttroller.DailySettlementPrint(zhifus, start, end);
        }
        #endregion
    }
}
