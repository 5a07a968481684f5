/*
 * Prepares sale detail rows for kitchen tickets and passes turn-table and shift handover printing
 * to PrintFormatController. The kitchen steps copy and reorder rows, split multi-quantity rows
 * into single-unit rows with prorated amounts, and decide row by row whether a print scheme's
 * goods and category lists admit a row. Goods are looked up in two sources: the cached goods lists
 * under CurrUserLogin.CurrReadAllOpt, and ReadAllOpt.GetAllGoodsInfo(). The two print entry points
 * build a PrintFormatController from the shared _leftMargin field and return or perform its
 * output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.context;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    //本地打印API

    internal partial class LocalPrintApi
    {
        /// <summary>
        /// Prints a ticket for moving an order's goods from one table to another. It stops early on
        /// a permission check or when there are no detail rows.
        /// </summary>
        public void TurnOrderGoods(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind, int bottomblank, int papertype, object print, string oldTable, string newTable, string oldSaleCode)
        {
            // Goes on when Business is "1", or when the cashier holds the lingshouchuda right.
            // Otherwise nothing is printed.
            if (CurrUserLogin.Business != "1" && !CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda, false))
            {
                return;
            }
            // An empty detail list produces no ticket at all.
            if (_printSaleDetais.Count <= 0) return;
            // The TurnGoods print type selects the layout. The left margin comes from this
            // instance and the paper and spacing settings come from the caller.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.TurnGoods, printKind, papertype, this._leftMargin, bottomblank, print);
            printFormatController.TurnOrderGoods(oldTable, newTable, oldSaleCode, _printPosSale, _printSaleDetais, _printSaleGoodsSpec);
        }

        /// <summary>
        /// 厨打“先上菜后传菜”
        /// </summary>
        /// <param name="schemeProduce"></param>
        /// <param name="posSaleDetails"></param>
        /// <returns></returns>
        public List<PosSaleDetail> GoodsReverse(BillSchemeProduce schemeProduce, List<PosSaleDetail> posSaleDetails)
        {
            // Works on a deep copy, so the caller's list and rows are never touched. A copy is
            // returned even when the scheme does not ask for reversal.
            List<PosSaleDetail> arrangePosSaleDetail = JsonUtil.DeepCopy(posSaleDetails);
            if (schemeProduce != null && schemeProduce.goods_print_order == 1)
            {
                // A combo header is a row marked as a package that has no parent package id.
                bool isCombo = arrangePosSaleDetail.FindAll(p => p.ispackage != null && p.ispackage.Value == true && p.parentpackagid == null).Count > 0;
                // A combo component is a row whose parent package id is positive.
                bool isComboGoods = arrangePosSaleDetail.FindAll(p => p.parentpackagid != null && p.parentpackagid > 0).Count > 0;
                // Reversing alone would put each combo's components ahead of their header, because
                // in the input the header comes first and its components follow it.
                arrangePosSaleDetail.Reverse();
                // Regrouping happens only when both headers and components exist. For example, [A,
                // P, p1, p2, B] reversed is [B, p2, p1, P, A], and regrouping gives [B, P, p2, p1,
                // A], with the components staying in reversed order.
                if (isCombo && isComboGoods)
                {
                    List<PosSaleDetail> saleDetailsCombo = new List<PosSaleDetail>();
                    List<PosSaleDetail> saleDetailsComboGoods = new List<PosSaleDetail>();
                    foreach (var posSaleDetail in arrangePosSaleDetail)
                    {
                        // Components are held back until the header they precede in the reversed
                        // list is reached.
                        if (posSaleDetail.parentpackagid != null && posSaleDetail.parentpackagid > 0)
                        {
                            saleDetailsComboGoods.Add(posSaleDetail);
                            continue;
                        }
                        // On reaching a header, the header is emitted first and then the
                        // components buffered since the last header.
                        if (posSaleDetail.ispackage != null && posSaleDetail.ispackage.Value == true && posSaleDetail.parentpackagid == null)
                        {
                            saleDetailsCombo.Add(posSaleDetail);
                            saleDetailsCombo.AddRange(saleDetailsComboGoods);
                            saleDetailsComboGoods.Clear();
                            continue;
                        }
                        saleDetailsCombo.Add(posSaleDetail);
                    }
                    // Components with no later header are appended at the end so no row is
                    // dropped.
                    if (saleDetailsComboGoods.Count > 0)
                    {
                        saleDetailsCombo.AddRange(saleDetailsComboGoods);
                    }
                    arrangePosSaleDetail.Clear();
                    arrangePosSaleDetail.AddRange(saleDetailsCombo);
                }
                return arrangePosSaleDetail;
            }
            return arrangePosSaleDetail;
        }

        /// <summary>
        /// 按数量拆分菜品
        /// </summary>
        /// <param name="schemeProduce"></param>
        /// <param name="posSaleDetails"></param>
        /// <returns></returns>
        public List<PosSaleDetail> SumGoodsByRule(BillSchemeProduce schemeProduce, List<PosSaleDetail> posSaleDetails)
        {
            // With no scheme, or with summary_goods set to 0, the same list instance is returned
            // unchanged.
            if (schemeProduce == null)
            {
                return posSaleDetails;
            }
            if (schemeProduce.summary_goods == 0)
            {
                return posSaleDetails;
            }
            // Rows that are not split are added as the original objects, while split rows are deep
            // copies.
            List<PosSaleDetail> arrangePosSaleDetail = new List<PosSaleDetail>();
            foreach (var posSaleDetail in posSaleDetails)
            {
                //套餐商品不合并
                if (posSaleDetail.parentpackagid != null && posSaleDetail.parentpackagid > 0)
                {
                    arrangePosSaleDetail.Add(posSaleDetail);
                    continue;
                }
                if (posSaleDetail.ispackage != null && posSaleDetail.ispackage.Value == true && posSaleDetail.parentpackagid == null)
                {
                    arrangePosSaleDetail.Add(posSaleDetail);
                    continue;
                }
                //非编码商品和称重商品不合并
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && posSaleDetail.goodsid == CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id)
                {
                    arrangePosSaleDetail.Add(posSaleDetail);
                    continue;
                }
                if (posSaleDetail.isTiWeight)
                {
                    arrangePosSaleDetail.Add(posSaleDetail);
                    continue;
                }
                // Looks first in the cached goods list, skipping deleted entries, and falls back
                // to the full goods info.
                var currGood = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(x => x.id == posSaleDetail.goodsid && !x.isdeleted);
                if (currGood == null)
                {
                    currGood = ReadAllOpt.GetAllGoodsInfo().FirstOrDefault(x => x.id == posSaleDetail.goodsid && !x.isdeleted);
                }
                // Goods sold by weight, unless their pricetype is 2, keep a single row because
                // their quantity is a measured amount.
                if (currGood != null && currGood.toweigh == 1 && currGood.pricetype != 2)
                {
                    arrangePosSaleDetail.Add(posSaleDetail);
                    continue;
                }
                //按条拆分
                decimal oldQuantity = posSaleDetail.quantity;
                decimal lastRowQTY = posSaleDetail.quantity;
                // Rows with quantity 1 or less pass through as they are.
                if (lastRowQTY > 1)
                {
                    decimal flavorprice = posSaleDetail.flavorprice ?? 0;//商品口味价格
                    decimal totalamount = posSaleDetail.totalamount;
                    decimal receivedamount = posSaleDetail.receivedamount ?? 0;
                    decimal remianCredit = receivedamount;//剩余待分摊的金额

                    decimal boxPrice = posSaleDetail.boxPrice;
                    decimal RoundingOff = posSaleDetail.RoundingOff;
                    // boxchargeLast starts at the full RoundingOff and loses each unit row's
                    // share, so the last row takes whatever rounding left over.
                    decimal boxchargeLast = RoundingOff;
                    // Makes one row of quantity 1 per pass while more than 1 remains. A quantity
                    // of 3 gives two unit rows here and leaves 1. A quantity of 2.5 gives two unit
                    // rows and leaves 0.5.
                    while (lastRowQTY > 1)
                    {
                        PosSaleDetail newRow = JsonUtil.DeepCopy(posSaleDetail);
                        newRow.quantity = Convert.ToDecimal("1.0");

                        //按商品数量调整对应金额
                        newRow.flavorprice = Convert.ToDecimal(Math.Round(flavorprice / oldQuantity * newRow.quantity, 2, MidpointRounding.AwayFromZero));
                        // Each share is the row's amount divided by the original quantity, rounded
                        // to 2 decimals with midpoint away from zero.
                        newRow.totalamount = Convert.ToDecimal(Math.Round(totalamount / oldQuantity * newRow.quantity, 2, MidpointRounding.AwayFromZero));
                        newRow.receivedamount = Convert.ToDecimal(Math.Round(receivedamount / oldQuantity * newRow.quantity, 2, MidpointRounding.AwayFromZero));
                        //记下已经平摊的优惠金额 
                        remianCredit -= newRow.receivedamount.GetValueOrDefault();
                        //打包费分摊
                        newRow.boxPrice = Convert.ToDecimal(Math.Round(boxPrice / oldQuantity * newRow.quantity, 2, MidpointRounding.AwayFromZero));
                        // RoundingOff is prorated like the other amounts, and its remainder is
                        // tracked in boxchargeLast.
                        newRow.RoundingOff = Convert.ToDecimal(Math.Round(RoundingOff / oldQuantity * newRow.quantity, 2, MidpointRounding.AwayFromZero));
                        boxchargeLast -= newRow.RoundingOff;
                        arrangePosSaleDetail.Add(newRow);
                        //处理剩余行数从1开始拆
                        lastRowQTY -= Convert.ToDecimal(1);
                    }
                    // The remainder row carries the leftover quantity, which is 1 for whole
                    // quantities and a fraction otherwise.
                    if (lastRowQTY > 0)
                    {
                        PosSaleDetail newRow = JsonUtil.DeepCopy(posSaleDetail);
                        //处理最后一行数量，金额
                        newRow.quantity = lastRowQTY;
                        // flavorprice, totalamount and boxPrice are rounded on their own for this
                        // row rather than taken as a remainder.
                        newRow.flavorprice = Math.Round(flavorprice / oldQuantity * lastRowQTY, 2, MidpointRounding.AwayFromZero);
                        newRow.totalamount = Math.Round(totalamount / oldQuantity * lastRowQTY, 2, MidpointRounding.AwayFromZero);
                        // Takes the unallocated remainder so that the receivedamount values add up
                        // to the original. For example, 10.00 over quantity 3 gives 3.33, 3.33 and
                        // then 10.00 - 6.66 = 3.34.
                        newRow.receivedamount = remianCredit;
                        //打包费
                        newRow.boxPrice = Math.Round(boxPrice / oldQuantity * lastRowQTY, 2, MidpointRounding.AwayFromZero);
                        // Takes the unallocated RoundingOff in the same way, so the split rows sum
                        // to the original value.
                        newRow.RoundingOff = (boxchargeLast);
                        arrangePosSaleDetail.Add(newRow);
                        lastRowQTY = 0;
                    }
                }
                else
                {
                    arrangePosSaleDetail.Add(posSaleDetail);
                }
            }
            return arrangePosSaleDetail;
        }

        /// <summary>
        /// 厨打的支持规则过滤，直接插入集合
        /// </summary>
        /// <param name="posSaleDetails"></param>
        /// <param name="posSaleDetail"></param>
        /// <param name="include">0：排除商品列表，1：排除商品列表并只包含类别，其它：只包含商品列表</param>
        /// <param name="billSchemeProduceCategory">打印规则类别表</param>
        /// <param name="billSchemeProduceGoods">打印规则商品表</param>
        /// <param name="noCodePrint">非编码商品是否打印</param>
        /// <param name="takeawayMapping">无厨打规则打打包商品是否打印</param>
        /// <param name="planName"></param>
        public void AddPosSaleDetail2(ref List<PosSaleDetail> posSaleDetails, PosSaleDetail posSaleDetail, int include, List<BillSchemeProduceCategory> billSchemeProduceCategory,
            List<BillSchemeProduceGoods> billSchemeProduceGoods, bool noCodePrint, bool takeawayMapping, string planName)
        {
            // Rows print by default. Each branch below replaces this flag with a scheme-specific
            // decision.
            bool printFlag = true;
            // The configured uncoded goods item is governed only by the noCodePrint setting.
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && posSaleDetail.goodsid == CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id)//非编码商品
            {
                printFlag = noCodePrint;
            }
            else
            {
                bool pricePrint = false;
                int goodCatID = 0;
                //常规商品
                Item good = ReadAllOpt.GetAllGoodsInfo().FirstOrDefault(x => x.id == posSaleDetail.goodsid);
                if (good == null)
                {
                    good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(x => x.id == posSaleDetail.goodsid);
                }

                // A row matching neither a goods item nor a known package by packageid is treated
                // as an amount-only row.
                if (good == null)//无商品，是否为套餐金额
                {
                    var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(x => x.id == posSaleDetail.packageid);
                    if (package == null)
                    {
                        pricePrint = true;
                    }
                }
                else
                {
                    goodCatID = good.catid;
                }
                // Amount-only rows skip the scheme lists and follow takeawayMapping alone.
                if (pricePrint)
                {
                    printFlag = takeawayMapping;
                }
                else
                {
                    // Goods with a parent are matched against the scheme under the parent's id.
                    long useID = this.CheckGuiGeGoods(posSaleDetail.goodsid.GetValueOrDefault());
                    // Include 0 is exclusion only: the row prints unless the goods list holds an
                    // exclude == 1 entry for useID. An empty list prints everything.
                    if (include == 0)
                    {
                        if (billSchemeProduceGoods == null || billSchemeProduceGoods.Count == 0)
                        {
                            printFlag = true;
                        }
                        else
                        {
                            if (posSaleDetail.ispackage.GetValueOrDefault())
                            {
                                // A package row with goods id 0 never prints in this mode.
                                if (posSaleDetail.goodsid == 0)
                                {
                                    printFlag = false;
                                }
                                else
                                {
                                    printFlag = billSchemeProduceGoods.FindAll(x => x.goods_id == useID && x.exclude == 1).Count <= 0;
                                }
                            }
                            else
                            {
                                printFlag = billSchemeProduceGoods.FindAll(x => x.goods_id == useID && x.exclude == 1).Count <= 0;
                            }
                        }
                    }
                    else if (include == 1)
                    {
                        // Only a null goods list skips the exclusion check here. An empty list
                        // also finds no exclusion, so the row still goes on to the category test.
                        if (billSchemeProduceGoods == null)
                        {
                            printFlag = true;
                        }
                        else
                        {
                            if (posSaleDetail.ispackage.GetValueOrDefault())
                            {
                                if (posSaleDetail.goodsid == 0)
                                {
                                    printFlag = false;
                                }
                                else
                                {
                                    printFlag = billSchemeProduceGoods.FindAll(x => x.goods_id == useID && x.exclude == 1).Count <= 0;
                                }
                            }
                            else
                            {
                                printFlag = billSchemeProduceGoods.FindAll(x => x.goods_id == useID && x.exclude == 1).Count <= 0;
                            }
                        }
                        if (printFlag)
                        {
                            // After passing exclusion, the row must also match a category entry
                            // with exclude == 0. A null or empty category list rejects every row.
                            if (billSchemeProduceCategory == null || billSchemeProduceCategory.Count == 0)
                            {
                                printFlag = false;
                            }
                            else
                            {
                                if (posSaleDetail.ispackage.GetValueOrDefault())
                                {
                                    if (posSaleDetail.goodsid == 0)
                                    {
                                        printFlag = false;
                                    }
                                    else
                                    {
                                        // goodCatID stays 0 when the goods item was not found but
                                        // a package was, so such rows match only a category entry
                                        // with id 0.
                                        printFlag = billSchemeProduceCategory.FindAll(x => x.category_id == goodCatID && x.exclude == 0).Count > 0;
                                    }
                                }
                                else
                                {
                                    printFlag = billSchemeProduceCategory.FindAll(x => x.category_id == goodCatID && x.exclude == 0).Count > 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other include value is an allow list: a null or empty goods list
                        // prints everything, and otherwise the row needs an exclude == 0 entry.
                        if (billSchemeProduceGoods == null || billSchemeProduceGoods.Count == 0)
                        {
                            printFlag = true;
                        }
                        else
                        {
                            if (posSaleDetail.ispackage.GetValueOrDefault())
                            {
                                if (posSaleDetail.goodsid == 0)
                                {
                                    // Package rows with goods id 0 are matched by their package id
                                    // instead of a goods id.
                                    printFlag = billSchemeProduceGoods.FindAll(x => x.goods_id == posSaleDetail.packageid && x.exclude == 0).Count > 0;
                                }
                                else
                                {
                                    printFlag = billSchemeProduceGoods.FindAll(x => x.goods_id == useID && x.exclude == 0).Count > 0;
                                }
                            }
                            else
                            {
                                printFlag = billSchemeProduceGoods.FindAll(x => x.goods_id == useID && x.exclude == 0).Count > 0;
                            }
                        }
                    }
                }
            }

            // Rejected rows are logged with the row name, id and plan name instead of being added
            // to the caller's list.
            if (printFlag)
            {
                posSaleDetails.Add(posSaleDetail);
            }
            else
            {
                _log.Debug(string.Format("添加厨打单商品时，商品不在打印范围内。品名：{0}，ID：{1}，方案名：{2}", posSaleDetail.datailname, posSaleDetail.id.ToString(), planName));
            }
        }

        /// <summary>
        /// Returns the parent's id when the goods item is found in the cached list with a nonzero
        /// parentid and that parent is also found. Otherwise it returns the input id unchanged,
        /// including when the goods item is unknown.
        /// </summary>
        private long CheckGuiGeGoods(long goodsid)
        {
            long xx = goodsid;
            var gg = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == goodsid).FirstOrDefault();
            if (gg != null)
            {
                if (gg.parentid != 0)
                {
                    var qq = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == gg.parentid).FirstOrDefault();
                    if (qq != null)
                    {
                        xx = qq.id;
                    }
                }
            }
            return xx;
        }

        /// <summary>
        /// 转帐交班凭条
        /// </summary>
        public String TransferPrint(List<PosPrintPayment> posPrintPayments, List<PosPrintPayment> tuikuanposPrintPayments, List<VipTradeHistory> vipTradeHistories, List<TransferPaymentPrintRecord> tePrintRecords,
            PrintKind printKind, int paperType, int bottomBlankNum, object print, string startdate = "", string enddate = "", string reserveAmount = "", string cashiername = "",
            bool iscustomizeprint = true, bool customizeprint = true, int currCashierWorkid = -1, System.Tuple<string,int,decimal> abnormalPaymentInfo = null)
        {
            _log.Debug("进入交班对账报表打印函数TransferPrint");
            // When the configuration turns off the handover report, an empty string is returned
            // and no data is gathered.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBan)
            {
                _log.Debug("用户未勾选打印交班对账报表");
                return "";
            }
            List<PosSale> posSales = new List<PosSale>();
            List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();
            List<LogoutCardHistory> loutcarhimp = new List<LogoutCardHistory>();
            PosCashierWork currentCashierWork = new PosCashierWork();
            Hashtable cashierworkHimp = new Hashtable();
            Hashtable cashierworkHimptk = new Hashtable();

            // Fills the sales, detail rows, card history, current cashier work record and both
            // hashtables for the date range and cashier work id.
            GetPosSales(ref posSales, ref posSaleDetails, ref loutcarhimp, ref currentCashierWork, ref cashierworkHimp, ref cashierworkHimptk, startdate, enddate, currCashierWorkid);

            DateTime start;
            if (!DateTime.TryParse(startdate, out start))
            {
                start = ServiceLocator.CurrentUser.LoginTime;
            }
            DateTime end;
            if (!DateTime.TryParse(enddate, out end))
            {
                end = DateTime.Now;
            }

            // The final false argument is passed to the controller constructor, which
            // TurnOrderGoods does not do.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.TransferPrint, printKind, paperType, this._leftMargin, bottomBlankNum, print, false);
            // Returns whatever string the controller's custom handover print produces.
            return printFormatController.CustomJiaoBanPrint(posSales, posSaleDetails, posPrintPayments, tuikuanposPrintPayments, vipTradeHistories,
                tePrintRecords, loutcarhimp, currentCashierWork, cashierworkHimp, cashierworkHimptk, reserveAmount, startdate, enddate, cashiername, true, abnormalPaymentInfo);
        }
    }
}
