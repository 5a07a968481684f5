/*
 * Builds print data for a point-of-sale order. It makes one label for each started unit of
 * price-tagged goods, and it picks out the item rows that a kitchen print plan will print. It also
 * prints tickets that carry an old and a new table. JieDanLabelBillPrint2 expands order details
 * into LabelPrintModel objects, numbers them against one running total and passes them to
 * ExecuteLabelPrintAction. ChuDaDataHandler turns the trade's RetailProdInfo lines into a PosSale
 * header, detail rows and spec rows, lets AddPosSaleDetail2 collect the rows for one plan, and
 * puts package headers back in front of their selected sub-items. Every method reads shared
 * session settings from CurrUserLogin.
 */
using log4net;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.Models;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 本地打印类库
    /// </summary>
    internal partial class LocalPrintApi
    {
        /// <summary>
        /// 接单标签单据打印
        /// </summary>
        /// <param name="posordertail"></param>
        /// <param name="orderCode"></param>
        /// <param name="tableCode"></param>
        /// <param name="remark"></param>
        /// <param name="ordermode">外带订单来源</param>
        /// <param name="orderSubResource">外带订单下级来源</param>
        public bool JieDanLabelBillPrint2(List<pos.model.cashierdb.table.PosOrderDetail> posordertail, string orderCode, string tableCode,
            string remark, int ordermode = -1, int orderSubResource = -1)
        {
            // Labels are collected here and sent to the printer only at the end, so that the
            // optional remark label can still be placed in front of them.
            var models = new List<LabelPrintModel>();
            // number starts as the full order code and may be cut to its last PrintNoDigit
            // characters further down. The cut value is kept for later labels, and cutting a
            // string that is already short enough changes nothing.
            var number = orderCode;
            // count is the total price-tagged quantity shown on every label. CollectionsIndex is a
            // running position shared by the package loop and the non-package loop, so all labels
            // are numbered in one sequence. IntModelCount holds the fractional part of the current
            // quantity.
            decimal count = default(decimal), CollectionsIndex = default(decimal), IntModelCount = default(decimal);

            // Rows whose goodsinfoid is 0 or -9999 are left out of the total.
            List<pos.model.cashierdb.table.PosOrderDetail> posSaleDetails = posordertail.FindAll(h => h.goodsinfoid != 0 && h.goodsinfoid != -9999);
            foreach (var detail in posSaleDetails)
            {
                // When the goods are found in the catalogue, the catalogue's ispricetag flag
                // decides, and the continue stops the row's own flag from adding the quantity a
                // second time. The row's own flag counts only when the goods cannot be found.
                var item = ReadAllOpt.GetAllGoodsInfo().FirstOrDefault(g => g.id == detail.goodsinfoid);
                if (item != null && item.ispricetag.GetValueOrDefault())
                {
                    count += Convert.ToDecimal(detail.quantity);
                    continue;
                }
                if (item == null && detail.ispricetag.GetValueOrDefault()) count += Convert.ToDecimal(detail.quantity);
            }

            // A package row qualifies only when both its goods id and its package id are non-zero.
            List<pos.model.cashierdb.table.PosOrderDetail> detailpackage = posordertail.FindAll(h =>
                (h.ispackage && h.goodsinfoid != 0 && h.goodspackageid != 0));

            if (detailpackage.Count > 0)
            {
                foreach (var v in detailpackage)
                {
                    var item = ReadAllOpt.GetAllGoodsInfo().FirstOrDefault(g => g.id == v.goodsinfoid);
                    // This is the same price-tag rule that fed count. Because && binds tighter
                    // than ||, the test reads: (known and tagged) or (unknown and row tagged).
                    if (item != null && item.ispricetag.GetValueOrDefault() || item == null && v.ispricetag.GetValueOrDefault())
                    {
                        decimal quantity = Convert.ToDecimal(v.quantity);
                        // The loop makes one label per started unit. A quantity of 2.5 runs i = 0,
                        // 1, 2 and gives three labels, and a quantity of 0 gives none.
                        for (int i = 0; i < quantity; i++)
                        {
                            // The first test catches quantities below 1. The second test holds
                            // only on the last pass of a quantity that is not whole, because floor
                            // and ceiling are equal for whole numbers. Trace for 2.5: i=0 and i=1
                            // each add 1, then i=2 (3 > 2 and 3 <= 3) adds 0.5, so the index goes
                            // 1, 2, 2.5. For 0.5 the loop adds 0.5 once.
                            if ((i < quantity && quantity < 1) || (i + 1 > Math.Floor((double)quantity) && i + 1 <= Math.Ceiling((double)quantity)))
                            {
                                IntModelCount = quantity - Math.Floor(quantity);
                                CollectionsIndex += IntModelCount;
                            }
                            else
                            {
                                CollectionsIndex += 1;
                            }

                            // Format fills the label from the row and the order source. The
                            // branches below override only the number and its prefix.
                            LabelPrintModel myModel =
                                LabelPrintModel.Format(v, ordermode, orderSubResource);
                            // Table mode takes priority. The label shows the table, using
                            // tableCode when it is given and otherwise the desk number stored on
                            // the current trade.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                myModel.NumberPrefix = "桌台:";
                                myModel.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode;
                            }
                            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 || (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) && CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy != "外带") || !string.IsNullOrEmpty(tableCode))
                            {
                                // This branch runs when a desk number is required, when the trade
                                // has a desk number other than 外带, or when a table code was
                                // passed. SerialMode 1, 2 and 3 choose the three prefixes, and any
                                // other value keeps the prefix that Format set.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                                {
                                    myModel.NumberPrefix = "序号:";
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                                {
                                    myModel.NumberPrefix = "桌台:";
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                                {
                                    myModel.NumberPrefix = "取餐号:";
                                }
                                myModel.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode;
                            }
                            else
                            {
                                // In every other case the label shows the order code, and the
                                // configured prefix is added only when IsPrintPrefix is non-zero.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix != 0)
                                {
                                    myModel.NumberPrefix =
                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;
                                }
                                // Only the last PrintNoDigit characters are kept, so the code
                                // 1234567 with 4 digits becomes 4567. A code that is not longer
                                // than the limit stays whole.
                                if (number.Length >
                                          CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit)
                                {
                                    number =
                                        number.Substring(number.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                                }
                                myModel.Number = number;
                            }
                            // Both values use up to three decimals with no trailing zeros, so 3
                            // prints as 3 and 2.5 prints as 2.5.
                            myModel.Collection_Count = count.ToString("0.###");
                            myModel.Collection_Index = CollectionsIndex.ToString("0.###");//当前所在集合数量
                            // A deep copy is stored so that each label in the list is a separate
                            // object.
                            models.Add(JsonUtil.DeepCopy(myModel));

                            if (count == (CollectionsIndex + Math.Floor(quantity)) && !(i < quantity))
                            {
                                IntModelCount = default(decimal);
                                break;
                            }
                        }
                    }

                }
            }

            // Every row that is not a package is checked here, whatever its goodsinfoid.
            List<pos.model.cashierdb.table.PosOrderDetail> detaillist = posordertail.FindAll(l =>
                !l.ispackage);

            if (detaillist.Count > 0)
            {
                foreach (var v in detaillist)
                {
                    // Goods are looked up in the session's Goodses list here, not through
                    // ReadAllOpt.GetAllGoodsInfo as in the package loop. The price-tag rule is the
                    // same.
                    var item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(g => g.id == v.goodsinfoid).FirstOrDefault();
                    if (item != null && item.ispricetag.GetValueOrDefault() || item == null && v.ispricetag.GetValueOrDefault())
                    {
                        // Each unit is expanded in the same way as for packages. CollectionsIndex
                        // continues from where the package loop stopped, so after a package of
                        // quantity 2 the first label here shows index 3.
                        decimal quantity = Convert.ToDecimal(v.quantity);
                        for (int i = 0; i < quantity; i++)
                        {
                            if ((i < quantity && quantity < 1) || (i + 1 > Math.Floor((double)quantity) && i + 1 <= Math.Ceiling((double)quantity)))
                            {
                                IntModelCount = quantity - Math.Floor(quantity);
                                CollectionsIndex += IntModelCount;
                            }
                            else
                            {
                                CollectionsIndex += 1;
                            }

                            LabelPrintModel myModel =
                                LabelPrintModel.Format(v, ordermode, orderSubResource);
                            // Unlike the package loop, table mode applies here only when a table
                            // code or a trade desk number exists. Otherwise the next branches
                            // decide.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && (!string.IsNullOrWhiteSpace(tableCode) || !string.IsNullOrWhiteSpace(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy)))
                            {
                                myModel.NumberPrefix = "桌台:";
                                myModel.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode;
                            }
                            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0
                                || (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) && CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy != "外带")
                                || !string.IsNullOrEmpty(tableCode)
                                )
                            {
                                // The prefix is chosen by SerialMode exactly as for package
                                // labels.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                                {
                                    myModel.NumberPrefix = "序号:";
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                                {
                                    myModel.NumberPrefix = "桌台:";
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                                {
                                    myModel.NumberPrefix = "取餐号:";
                                }
                                myModel.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode;
                            }
                            else
                            {
                                // This branch only cuts the code to PrintNoDigit characters.
                                // PrintPrefixNew is not applied, so the prefix stays as Format set
                                // it.
                                if (number.Length >
                                             CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit)
                                {
                                    number = number.Substring(number.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                                }
                                myModel.Number = number;
                            }
                            myModel.Collection_Count = count.ToString("0.###");
                            myModel.Collection_Index = CollectionsIndex.ToString("0.###");
                            models.Add(JsonUtil.DeepCopy(myModel));

                            if (count == (CollectionsIndex + Math.Floor(quantity)) && !(i < quantity))
                            {
                                IntModelCount = default(decimal);
                                break;
                            }
                        }
                    }

                }
            }
            // A remark label is added only when item labels exist, the remark is not empty and the
            // IsLablePrintRemark option is on.
            if (models.Count > 0 && !string.IsNullOrEmpty(remark) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark)
            {
                // The remark label is built from scratch rather than from a row, and it follows
                // the same number and prefix rules as the package labels.
                var model = new LabelPrintModel();
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    model.NumberPrefix = "桌台:";
                    model.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode;
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 || (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) && CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy != "外带") || !string.IsNullOrEmpty(tableCode))
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                    {
                        model.NumberPrefix = "序号:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                    {
                        model.NumberPrefix = "桌台:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                    {
                        model.NumberPrefix = "取餐号:";
                    }
                    model.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode;
                }
                else
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix != 0)
                    {
                        model.NumberPrefix =
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;
                    }
                    if (number.Length >
                              CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit)
                    {
                        number =
                            number.Substring(number.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                    }
                    model.Number = number;
                }
                model.OrderRemark = remark;
                // Inserting at index 0 makes the remark label print before the item labels.
                models.Insert(0, JsonUtil.DeepCopy(model));
            }
            // The method returns whatever ExecuteLabelPrintAction reports for the collected list.
            // That list may be empty.
            return ExecuteLabelPrintAction(models);
        }

        /// <summary>
        /// 厨打打印
        /// </summary>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="retailProInfo"></param>
        /// <param name="posSale"></param>
        /// <param name="posSaleDetails"></param>
        /// <param name="posSaleGoodsSpecs"></param>
        public void ChuDaDataHandler(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProInfo, int includeGoodsScope, List<pos.model.cashierdb.table.BillSchemeProduceCategory> billSchemeProduceCategory, List<pos.model.cashierdb.table.BillSchemeProduceGoods> billSchemeProduceGoods, bool noCodePrint, bool takeawayMapping, string planName,
            out pos.model.cashierdb.table.PosSale posSale, out List<pos.model.cashierdb.table.PosSaleDetail> posSaleDetails, out List<pos.model.cashierdb.table.PosSaleGoodsSpec> posSaleGoodsSpecs)
        {
            // The kitchen-print header is filled from the trade. The table name comes from the
            // session table list matched on TableId, or is an empty string when no table matches.
            posSale = new pos.model.cashierdb.table.PosSale();
            PosTableControl model = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == tempCurrSaleTradeInfo.TableId).FirstOrDefault();

            // allSaleDetails keeps every package header built below. A header that the plan left
            // out can then still be found when its sub-items are printed.
            List<pos.model.cashierdb.table.PosSaleDetail> allSaleDetails = new List<pos.model.cashierdb.table.PosSaleDetail>();
            posSale.tablecode = (model == null ? "" : model.Name);
            posSale.salecode = tempCurrSaleTradeInfo.LsNo;
            posSale.des = tempCurrSaleTradeInfo.Des;
            posSale.remark = posSale.des;
            posSale.remark = tempCurrSaleTradeInfo.remark;
            // spareDetail receives, by ref, the rows that AddPosSaleDetail2 collects for this
            // plan. Only these rows are considered for output.
            List<pos.model.cashierdb.table.PosSaleDetail> spareDetail = new List<pos.model.cashierdb.table.PosSaleDetail>();
            // Spec and note rows from every line collect here, linked to their detail rows through
            // saledetailid.
            posSaleGoodsSpecs = new List<pos.model.cashierdb.table.PosSaleGoodsSpec>();

            // systemId numbers the rows in order, and spec rows point at it through saledetailid.
            // It also advances once for each package sub-item.
            int systemId = 0;
            foreach (RetailProdInfo tmp in retailProInfo)
            {
                // Deleted lines are skipped and do not take a number.
                if (tmp.IsDel) continue;
                systemId++;
                pos.model.cashierdb.table.PosSaleDetail saleDetailNew = new pos.model.cashierdb.table.PosSaleDetail();
                saleDetailNew.Printpriceactual = tmp.SalePriceActual;
                saleDetailNew.isrefund = tmp.IsRefund;
                saleDetailNew.Printpriceactual = tmp.SalePriceActual;
                // Any non-zero Status counts as already printed.
                saleDetailNew.isprinted = tmp.Status != 0;
                saleDetailNew.issupply = tmp.IsSupply;
                if (tmp.IsPackage)
                {
                    // A package header has the package id in packageid and goodsid 0. The final
                    // loop depends on this shape to tell headers apart from sub-items.
                    saleDetailNew.packageid = (long)tmp.GoodsId;
                    saleDetailNew.goodsid = 0;
                    saleDetailNew.ispackage = true;
                    saleDetailNew.isfreeofcharge = tmp.IsFree;
                    saleDetailNew.freereason = tmp.FreeReasonString;
                    saleDetailNew.coupnDsc = tmp.CoupnDsc;
                    saleDetailNew.quantity = tmp.Quantity;
                    saleDetailNew.saleprice = tmp.SalePrice;
                    saleDetailNew.salepriceactual = tmp.SalePriceActual;
                    saleDetailNew.totalamount = tmp.Total;
                    // The received amount is the total minus MljTotal, DscZhengDan, DscQuantity
                    // and CoupnDsc, rounded half away from zero to cents. For example, 30 - 2 - 1
                    // - 0.5 - 0.505 = 25.995, which becomes 26.00.
                    saleDetailNew.receivedamount = Math.Round((tmp.Total - tmp.MljTotal - tmp.DscZhengDan - tmp.DscQuantity) - tmp.CoupnDsc, 2, MidpointRounding.AwayFromZero);
                    saleDetailNew.datailname = tmp.GoodsName;

                    // Only package headers are added to allSaleDetails.
                    allSaleDetails.Add(saleDetailNew);

                    // The header is offered to the plan filter on its own, before any of its
                    // sub-items.
                    AddPosSaleDetail2(ref spareDetail, saleDetailNew, includeGoodsScope, billSchemeProduceCategory, billSchemeProduceGoods, noCodePrint, takeawayMapping, planName);

                    if (tmp.GoodTemps != null && tmp.GoodTemps.Count > 0)
                    {
                        foreach (GoodTemp subNew in tmp.GoodTemps)
                        {
                            systemId++;
                            // Each sub-item is a zero-priced row whose quantity is the per-package
                            // quantity times the number of packages, so 2 per set × 3 sets gives
                            // 6. The name gets the (套) prefix.
                            pos.model.cashierdb.table.PosSaleDetail saleDetailNew2 = new pos.model.cashierdb.table.PosSaleDetail()
                            {
                                id = systemId,
                                goodsid = subNew.Id,
                                ispackage = true,
                                quantity = subNew.Quantity * tmp.Quantity,
                                saleprice = 0,
                                salepriceactual = 0,
                                datailname = "(套)" + subNew.ProdName,
                                totalamount = 0,
                                receivedamount = 0
                            };
                            // The printed state is copied only when the header is already printed.
                            // Otherwise the sub-item keeps its default.
                            if (Convert.ToBoolean(saleDetailNew.isprinted)) saleDetailNew2.isprinted = saleDetailNew.isprinted;
                            // parentpackagid links the sub-item to its header's packageid, which
                            // the regrouping at the end uses.
                            saleDetailNew2.parentpackagid = (long)tmp.GoodsId;
                            AddPosSaleDetail2(ref spareDetail, saleDetailNew2, includeGoodsScope, billSchemeProduceCategory, billSchemeProduceGoods, noCodePrint, takeawayMapping, planName);
                            // A sub-item's specs and note are read from the RetailProdInfo line
                            // with the same RetailLocalId, not from the package line.
                            RetailProdInfo curProd = retailProInfo.Find(v => v.RetailLocalId == subNew.RetailLocalId);
                            if (curProd != null && curProd.GoodsSpecs != null && curProd.GoodsSpecs.Count > 0)
                            {
                                foreach (pos.model.cashierdb.table.GoodsSpec tmSpec in curProd.GoodsSpecs)
                                {
                                    // Spec rows for sub-items carry no price.
                                    pos.model.cashierdb.table.PosSaleGoodsSpec pposSaleGoodsSpec = new pos.model.cashierdb.table.PosSaleGoodsSpec()
                                    {
                                        saledetailid = saleDetailNew2.id,
                                        goodsspectype = tmSpec.id,
                                        goodsspecdescription = tmSpec.goodsspectype,
                                    };
                                    posSaleGoodsSpecs.Add(pposSaleGoodsSpec);
                                }
                            }
                            if (curProd != null && !string.IsNullOrEmpty(curProd.Description))
                            {
                                // A free-text note is stored as a spec row that holds only a
                                // description.
                                pos.model.cashierdb.table.PosSaleGoodsSpec posDescription = new pos.model.cashierdb.table.PosSaleGoodsSpec()
                                {
                                    saledetailid = saleDetailNew2.id,
                                    goodsspecdescription = curProd.Description,
                                };
                                posSaleGoodsSpecs.Add(posDescription);
                            }
                        }
                    }
                }
                else if (!tmp.IsPackageRetail)
                {
                    // This branch handles plain goods lines. Lines flagged IsPackageRetail reach
                    // neither branch and produce no row, though they still use up a systemId.
                    saleDetailNew.id = systemId;
                    saleDetailNew.packageid = 0;
                    saleDetailNew.coupnDsc = tmp.CoupnDsc;
                    saleDetailNew.goodsid = (long)tmp.GoodsId;
                    saleDetailNew.promotionid = tmp.PromotionInfo.PromotionId;
                    saleDetailNew.quantity = tmp.Quantity;
                    saleDetailNew.saleprice = tmp.SalePrice;
                    saleDetailNew.salepriceactual = tmp.SalePriceActual;
                    saleDetailNew.datailname = tmp.GoodsName;
                    saleDetailNew.totalamount = tmp.Total;
                    saleDetailNew.receivedamount = Math.Round((tmp.Total - tmp.MljTotal - tmp.DscZhengDan - tmp.DscQuantity) - tmp.CoupnDsc, 2, MidpointRounding.AwayFromZero);
                    saleDetailNew.isfreeofcharge = tmp.IsFree;
                    saleDetailNew.freereason = tmp.FreeReasonString;
                    saleDetailNew.createat = DateTime.Now;
                    AddPosSaleDetail2(ref spareDetail, saleDetailNew, includeGoodsScope, billSchemeProduceCategory, billSchemeProduceGoods, noCodePrint, takeawayMapping, planName);

                    //累计加料价格
                    decimal flavPrice = 0;
                    // Spec prices are added up into flavorprice, so specs priced 2 and 3 give 5. A
                    // missing price counts as 0.
                    if (tmp.GoodsSpecs != null && tmp.GoodsSpecs.Count > 0)
                    {
                        foreach (pos.model.cashierdb.table.GoodsSpec tmSpec in tmp.GoodsSpecs)
                        {
                            pos.model.cashierdb.table.PosSaleGoodsSpec pposSaleGoodsSpec = new pos.model.cashierdb.table.PosSaleGoodsSpec()
                            {
                                saledetailid = saleDetailNew.id,
                                goodsspectype = tmSpec.id,
                                price = tmSpec.price.GetValueOrDefault(),
                                goodsspecdescription = tmSpec.goodsspectype
                            };
                            flavPrice += pposSaleGoodsSpec.price;
                            posSaleGoodsSpecs.Add(pposSaleGoodsSpec);
                        }
                    }
                    saleDetailNew.flavorprice = flavPrice;
                    // The note is stored as a spec row with only a description, linked to this
                    // row's id.
                    if (!string.IsNullOrEmpty(tmp.Description))
                    {
                        pos.model.cashierdb.table.PosSaleGoodsSpec descp = new pos.model.cashierdb.table.PosSaleGoodsSpec()
                        {
                            saledetailid = saleDetailNew.id,
                            goodsspecdescription = tmp.Description
                        };
                        posSaleGoodsSpecs.Add(descp);
                    }
                }
            }

            // posSaleDetails is assigned before the empty check, so the out parameter is always
            // set. It stays empty when the plan selects nothing.
            posSaleDetails = new List<pos.model.cashierdb.table.PosSaleDetail>();
            if (spareDetail.Count <= 0)
            {
                // When the plan selects nothing, the method only logs the plan name and returns.
                _log.Debug($"打印方案：{planName}没有任何商品可以打印");
                return;
            }
            foreach (pos.model.cashierdb.table.PosSaleDetail tmp in spareDetail)
            {
                // In table mode, rows that are already printed are dropped so that only new items
                // go to the kitchen.
                if (Convert.ToBoolean(tmp.isprinted) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    continue;
                if (tmp.ispackage.GetValueOrDefault())
                {
                    // A package sub-item (goodsid above 0) needs its header on the ticket.
                    if (tmp.goodsid != null && tmp.goodsid > 0)
                    {
                        // The header is first looked for among the rows the plan selected,
                        // matching packageid to the sub-item's parentpackagid with the same
                        // DetailLocalCode. If it is found, it is output on its own turn in this
                        // loop.
                        var detailList =
                            spareDetail.FindAll(
                                x =>
                                    x.ispackage.GetValueOrDefault() && x.goodsid == 0
                                    && x.packageid == tmp.parentpackagid && x.DetailLocalCode == tmp.DetailLocalCode);
                        if (detailList == null || detailList.Count == 0)
                        {
                            // When the plan left the header out, a deep copy from allSaleDetails
                            // is added just before the sub-item. This happens only once per
                            // DetailLocalCode, so several sub-items of one package share one
                            // header.
                            var pack = allSaleDetails.FirstOrDefault(x => x.packageid == tmp.parentpackagid && x.DetailLocalCode == tmp.DetailLocalCode);
                            if (pack != null && posSaleDetails.FirstOrDefault(x => x.ispackage.GetValueOrDefault() && x.goodsid == 0 && x.DetailLocalCode == pack.DetailLocalCode) == null)
                            {
                                posSaleDetails.Add(JsonUtil.DeepCopy(pack));
                            }
                        }
                    }
                }
                // Every row that passes the printed check is added in spareDetail order.
                posSaleDetails.Add(tmp);
            }
        }

        /// <summary>
        /// 转菜小票打印
        /// </summary>
        public void TurnGoods(pos.model.cashierdb.table.PosSale _printPosSale, List<pos.model.cashierdb.table.PosSaleDetail> _printSaleDetais,
            List<pos.model.cashierdb.table.PosSalePayment> _printPayments, List<pos.model.cashierdb.table.PosSaleGoodsSpec> _printSaleGoodsSpec,
            PrintKind printKind, pos.model.cashierdb.table.PosPrintPlan posPrintPlan, int papertype, object print, string oldTable, string newTable)
        {
            //权限判断
            if (CurrUserLogin.Business != "1" && !CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda, false, null))
            {
                // Unless Business is "1", the cashier needs the lingshouchuda right. Without it
                // the call returns quietly and nothing prints.
                return;
            }

            // An empty detail list prints nothing.
            if (_printSaleDetais.Count <= 0) return;

            // The bottom blank comes from the print plan's bottomblank, converted to int. The left
            // margin is the shared _leftMargin.
            PrintFormatController printFormat = new PrintFormatController(PrintType.TurnGoods, printKind, papertype, _leftMargin,
                Convert.ToInt32(posPrintPlan.bottomblank), print, true, true, false);
            // The formatter receives the sale header together with the old and new table names.
            printFormat.TurnGoods(oldTable, newTable, _printPosSale, true);
        }

        /// <summary>
        /// 取餐小票打印
        /// </summary>
        /// <param name="_printPosSale"></param>
        /// <param name="_printSaleDetais"></param>
        /// <param name="_printSaleGoodsSpec"></param>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        public void TurnGoods(pos.model.cashierdb.table.PosSale _printPosSale, List<pos.model.cashierdb.table.PosSaleDetail> _printSaleDetais,
          List<pos.model.cashierdb.table.PosSalePayment> _printPayments, List<pos.model.cashierdb.table.PosSaleGoodsSpec> _printSaleGoodsSpec,
          PrintKind printKind, int paperType, int bottomBlankNum, object print, string oldTable, string newTable)
        {
            //权限判断
            if (CurrUserLogin.Business != "1" && !CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda, false, null))
            {
                // This overload uses the same right check as the other one.
                return;
            }

            // This overload takes the paper type and bottom blank directly, prints as
            // TakeGoodPrint and does not check for an empty detail list.
            PrintFormatController printFormat = new PrintFormatController(PrintType.TakeGoodPrint, printKind, paperType, _leftMargin,
                bottomBlankNum, print, true, true, false);
            printFormat.TurnGoods(oldTable, newTable, _printPosSale, true);
        }
    }
}
