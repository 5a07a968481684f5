/*
 * Builds print data for a table order and sends it to PosPrintController.TablePrint. A caller sets
 * the properties and then calls run or run1. run reads its items, trade and payments from the
 * shared CurrUserLogin.CurrReadAllOpt print fields. run1 uses only the lists passed in. Both paths
 * choose the lines to print from DishStatus in the same way. Neither path rethrows an exception:
 * each one is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// run reads only CurrTradeInfo and DishStatus. The retails, salePayments and isTakeAway
    /// properties matter only to run1.
    /// </summary>
    public class PrintDate
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PrintDate));
        public object CurrTradeInfo { get; set;}
        public List<RetailProdInfo> retails { get; set; }
        public List<PosSalePayment> salePayments { get; set; }
        public int DishStatus { get; set; }
        public bool isTakeAway { get; set; }
        public void run()
        {
            printLD(CurrTradeInfo,DishStatus);
        }
        public void run1()
        {
            DirectPayOutPrintLD(CurrTradeInfo, retails, DishStatus, salePayments,isTakeAway);
        }
        #region LD打印机
        /// <summary>
        /// 点菜出单打印逻辑-LD
        /// </summary>
        /// <param name="CurrTradeInfo">交易信息</param>
        /// <param name="DishStatus">厨打状态</param>
        private void printLD(object tradeInfo, int DishStatus)
        {
            try
            {
                PosPrintController posPrintController = new PosPrintController();

                // The total is the sum of flavor_price × Quantity over the items that are not
                // deleted. For example, items at 2 × 3 and 1 × 1 give 7.
                decimal _pRetailUsableTotalAmount = CurrUserLogin.CurrReadAllOpt._printRetails
                    .ToList().FindAll(p => !p.IsDel)
                    .Sum(p => p.flavor_price * p.Quantity);

                PosSale posSale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, _pRetailUsableTotalAmount, false);
                List<PosSaleGoodsSpec> posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
                List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();

                // DishStatus 3 prints only lines with Status 0, and DishStatus 1 prints only lines
                // with Status 3. Any other value passes the whole list, including items marked
                // IsDel.
                if (DishStatus == 3)
                {
                    posSaleDetails = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails.FindAll(p => p.Status == 0).ToList(),
                        out posSaleGoodsSpecs
                        , false, null);
                }
                else if (DishStatus == 1)
                {
                    posSaleDetails = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails.FindAll(p => p.Status == 3).ToList(),
                        out posSaleGoodsSpecs
                        , false, null);
                }
                else
                {
                    posSaleDetails = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails,
                        out posSaleGoodsSpecs
                        , false, null);
                }
                // Payments are converted against the LsNo of the shared print trade info.
                List<PosSalePayment> posSalePayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);                
                // A null tradeInfo is filled by copying CurrSaleTradeInfo into a new object
                // through JsonUtil. A non-null object of another type becomes null here. Reading
                // DeskNo below then throws into the catch, and nothing prints.
                CurrTradeInfo currTradeInfo = tradeInfo == null
                    ? JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo())
                    : tradeInfo as CurrTradeInfo;
                // The desk number from the trade info is passed along with only the non-deleted
                // items.
                posPrintController.TablePrint(posSale, posSaleDetails, posSalePayments, posSaleGoodsSpecs
                , currTradeInfo, CurrUserLogin.CurrReadAllOpt._printRetails.FindAll(p => !p.IsDel), "", DishStatus, false, currTradeInfo.DeskNo, true, "");
            }
            catch (Exception exception)
            {
                // The error is logged and swallowed, so the caller gets no sign that printing
                // failed.
                _log.Error(exception);
            }
        }
        /// <summary>
        /// Works only from its arguments, without the shared print fields. A non-null tradeInfo
        /// must be a CurrTradeInfo, or the cast below throws into the catch.
        /// </summary>
        private void DirectPayOutPrintLD(object tradeInfo, List<RetailProdInfo> retails, int DishStatus, List<PosSalePayment> salePayments,bool isTakeAway=false)
        {
            try
            {
                PosPrintController posPrintController = new PosPrintController();

                decimal _pRetailUsableTotalAmount = retails.FindAll(p => !p.IsDel)
                    .Sum(p => p.flavor_price * p.Quantity);

                PosSale posSale = PosConvert.ConvertToPrintSale(((CurrTradeInfo)tradeInfo), _pRetailUsableTotalAmount, false);
                List<PosSaleGoodsSpec> posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
                List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();

                // The takeaway case comes before DishStatus. It prints every line and passes true
                // as the third argument.
                if (isTakeAway)
                {
                    posSaleDetails = PosConvert.ConverToPrintSaleDetail(retails,
                                  out posSaleGoodsSpecs
                                  , true, null);
                }
                else if (DishStatus == 3)
                {
                    posSaleDetails = PosConvert.ConverToPrintSaleDetail(retails.FindAll(p => p.Status == 0).ToList(),
                                    out posSaleGoodsSpecs
                                    , false, null);
                }
                else if (DishStatus == 1)
                {
                    posSaleDetails = PosConvert.ConverToPrintSaleDetail(retails.FindAll(p => p.Status == 3).ToList(),
                                    out posSaleGoodsSpecs
                                    , false, null);
                }
                else
                {
                    posSaleDetails = PosConvert.ConverToPrintSaleDetail(retails,
                                    out posSaleGoodsSpecs
                                    , false, null);
                }

                var posSalePayments = salePayments;
                // Printing happens only when a trade is given and at least one line was selected.
                // For example, DishStatus 1 with no Status 3 items prints nothing.
                if (tradeInfo != null && posSaleDetails.Count > 0)
                {
                    CurrTradeInfo currTradeInfo = (CurrTradeInfo)tradeInfo;
                    // Unlike printLD, this call passes null for the trade info and the item list,
                    // and an empty desk number.
                    posPrintController.TablePrint(posSale, posSaleDetails, posSalePayments, posSaleGoodsSpecs,
                                    null, null, "", DishStatus, false, "", true, "");
                }
            }
            catch (Exception exception)
            {
                // The failure is only logged, so run1 returns normally either way.
                _log.Error(exception);
            }
        }
        #endregion
    }
}
