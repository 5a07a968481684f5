/*
 * Builds label print jobs for the price-tagged items of a trade and sends them to each label
 * printer named in the print plans. LabelPrint2 filters the items and can put a remark label
 * first. It then expands each item into one LabelPrintModel per unit, or one per weighed item,
 * stamping each with a running index and the shared total so labels can read as a position out of
 * a total. The number on a label is a table code, a desk number or a trimmed order number, chosen
 * from settings in CurrUserLogin.CurrReadAllOpt. ExecuteLabelPrintAction joins printers to
 * drivers, matches them to type-4 print plans and calls PrintFormatController.TagPrint, returning
 * false when nothing could be sent.
 */
using log4net;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.Models;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 本机打印标签接口
    /// </summary>
    internal partial class LocalPrintApi
    {
        /// <summary>
        /// Static log4net logger for this partial class; used only by ExecuteLabelPrintAction to
        /// record failures before it returns false.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(LocalPrintApi));

        /// <summary>
        /// 标签打印
        /// </summary>
        public bool LabelPrint2(CurrTradeInfo currTradeInfo, List<RetailProdInfo> retails,string orderCode = "", string tableCode = "", string remark="")
        {
            // Deleted items never get labels; when table mode is on, only items with Status 0 are
            // kept as well.
            var allRetails = retails.FindAll(retail => !retail.IsDel);
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                allRetails = allRetails.FindAll(item => item.Status == 0);
            }
            int printNoLength;//显示长度
            // The caller's orderCode takes precedence over the trade's own LsNo; either may later
            // be trimmed and prefixed for display.
            var no = string.IsNullOrWhiteSpace(orderCode) ? currTradeInfo.LsNo : orderCode;
            decimal count;
            count = 0;
            // count is the running label index shared by the remark label and all item labels. A
            // null retails list would throw at the FindAll above.
            List<RetailProdInfo> priceLables = new List<RetailProdInfo>();
            List<LabelPrintModel> labelPrintModels = new List<LabelPrintModel>();
            //过滤下单的商品
            foreach (var retail in allRetails)
            {
                // Only items flagged IsPricetag get labels. collectionCount below counts a weighed
                // item as 1 and any other item as its Quantity, e.g. 2 cups plus one weighed item
                // gives 3.
                if (retail.IsPricetag)
                {
                    priceLables.Add(retail);
                }
            }

            //标签总数量（获取当前需要打印标签商品数量之和）
            decimal collectionCount = priceLables.Sum(item => item.Isweigh == "1" ? 1 : item.Quantity);

            // A remark label is added only if at least one item will print, a remark was passed
            // and the remark option is on; it is added first and keeps index "0".
            if (priceLables.Count > 0 && !string.IsNullOrEmpty(remark) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark)
            {
                LabelPrintModel labelPrintModel = new LabelPrintModel();
                // Table mode with a known table: the number is tableCode, else DeskNoCopy, else
                // the trade's DeskNo, always shown with the table prefix.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                    && (!string.IsNullOrWhiteSpace(tableCode) || !string.IsNullOrWhiteSpace(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy)))
                {
                    labelPrintModel.NumberPrefix = "桌台:";
                    labelPrintModel.Number = string.IsNullOrWhiteSpace(tableCode) ? (string.IsNullOrWhiteSpace(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) ? currTradeInfo.DeskNo : CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) : tableCode;
                    labelPrintModel.DeskNo = string.IsNullOrWhiteSpace(tableCode) ? (string.IsNullOrWhiteSpace(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) ? currTradeInfo.DeskNo : CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) : tableCode;
                }
                else
                {
                    // A desk or serial number is shown if the setting requires it, if DeskNoCopy
                    // is set and is not the take-away value, or if a tableCode was passed.
                    // SerialMode 1, 2 or 3 picks the prefix; any other mode leaves NumberPrefix
                    // unset.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 || (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) && CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy != "外带") || !string.IsNullOrEmpty(tableCode))
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                        {
                            labelPrintModel.NumberPrefix = "序号:";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                        {
                            labelPrintModel.NumberPrefix = "桌台:";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                        {
                            labelPrintModel.NumberPrefix = "取餐号:";
                        }
                        labelPrintModel.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode; ;
                    }
                    else
                    {
                        // Otherwise the order number is shown, cut to its last PrintNoDigit
                        // characters, e.g. "202401010123" with 4 digits becomes "0123", then
                        // optionally preceded by PrintPrefixNew.
                        printNoLength = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit;
                        if (no.Length > printNoLength)
                        {
                            no = no.Substring(no.Length - printNoLength);
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix != 0)
                        {
                            no = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew + no;
                        }

                        labelPrintModel.Number = no;
                    }
                }


                labelPrintModel.OrderRemark = remark;
                labelPrintModel.Collection_Count = collectionCount.ToString("0.###");
                // count is still 0 here, so the remark label shows index 0 and the item labels
                // start at 1.
                labelPrintModel.Collection_Index = count.ToString();

                // A deep copy is queued so that later changes to the model cannot alter the queued
                // label.
                labelPrintModels.Add(JsonUtil.DeepCopy(labelPrintModel));
            }

            foreach (var retail in priceLables)
            {

                // Uses a conversion from RetailProdInfo to LabelPrintModel; the fields set below
                // then override what the conversion filled in.
                LabelPrintModel labelPrintModel = retail;
                // Package items print a zero price. SalePrice keeps two decimals while Price drops
                // trailing zeros, e.g. 12.50 gives "12.50" and "12.5".
                labelPrintModel.SalePrice = (retail.IsPackageRetail ? 0 : retail.SalePrice).ToString("F2");
                labelPrintModel.Price = (retail.IsPackageRetail ? 0 : retail.SalePrice).ToString("0.##");
                // Each non-weighed unit gets its own label, so its quantity is "1"; a weighed item
                // shows its weight rounded to NumShow decimals.
                labelPrintModel.Quantity = retail.Isweigh == "1"
                    ? Math.Round(retail.Quantity, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow).ToString()
                    : "1";
                // A non-weighed label's total is the unit price because it stands for one unit; a
                // weighed item keeps the Total set by the conversion.
                labelPrintModel.Total = (retail.IsPackageRetail ? "0.00" : (retail.Isweigh == "1" ? labelPrintModel.Total : labelPrintModel.Price));
                labelPrintModel.Collection_Count = collectionCount.ToString("0.###");

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                    && (!string.IsNullOrWhiteSpace(tableCode) || !string.IsNullOrWhiteSpace(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy)))
                {
                    labelPrintModel.NumberPrefix = "桌台:";
                    labelPrintModel.Number = string.IsNullOrWhiteSpace(tableCode) ? (string.IsNullOrWhiteSpace(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) ? currTradeInfo.DeskNo : CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) : tableCode;
                    labelPrintModel.DeskNo = string.IsNullOrWhiteSpace(tableCode) ? (string.IsNullOrWhiteSpace(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) ? currTradeInfo.DeskNo : CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) : tableCode;
                }
                else
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 || (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy) && CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy != "外带") || !string.IsNullOrEmpty(tableCode))
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                        {
                            labelPrintModel.NumberPrefix = "序号:";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                        {
                            labelPrintModel.NumberPrefix = "桌台:";
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                        {
                            labelPrintModel.NumberPrefix = "取餐号:";
                        }
                        labelPrintModel.Number = string.IsNullOrWhiteSpace(tableCode) ? CurrUserLogin.CurrSaleTradeInfo.DeskNoCopy : tableCode; ;
                    }
                    else
                    {
                        printNoLength = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit;
                        if (no.Length > printNoLength)
                        {
                            no = no.Substring(no.Length - printNoLength);
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix != 0)
                        {
                            no = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew + no;
                        }

                        labelPrintModel.Number = no;
                    }
                }



                // Weighed items give one label; others give ceil(Quantity) labels, since the loop
                // runs while i is below a possibly fractional quantity.
                var quantity = retail.Isweigh == "1" ? 1 : retail.Quantity;
                for (int i = 0; i < quantity; i++)
                {
                    // True only on the last pass of a fractional quantity, which adds just the
                    // fraction. For 2.5 the indexes go 1, 2, 2.5, matching the 2.5 included in
                    // collectionCount.
                    if (i + 1 > quantity)
                    {
                        count = count + quantity - Math.Floor(quantity);
                    }
                    else
                    {
                        count = count + 1;
                    }
                    labelPrintModel.Collection_Index = count.ToString();
                    // The same model object is updated on every pass, so each label is queued as a
                    // deep copy; count keeps running into the next item.
                    labelPrintModels.Add(JsonUtil.DeepCopy(labelPrintModel));
                }
            }
            // The result is whatever the print step reports; an order with no price-tagged items
            // and no remark label ends up with an empty list and false.
            return this.ExecuteLabelPrintAction(labelPrintModels);
        }

        private Boolean ExecuteLabelPrintAction(List<LabelPrintModel> labelPrintModels)
        {
            try
            {
                // An empty list returns false before any printer lookup.
                if (labelPrintModels == null || labelPrintModels.Count <= 0)
                {
                    return false;
                }
                //获取驱动打印信息
                List<PosPrintInfo> printers = null;
                if (CurrUserLogin.CurrReadAllOpt.PrinterInfo != null
                && CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters != null
                && CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers != null)
                {
                    try
                    {
                        // Joins configured printers with their driver records on printer id; a
                        // printer with no driver record is dropped. The id is turned into a string
                        // so it can be compared with a plan's posprintid.
                        printers = (from a in CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters
                                    join b in CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers on a.id equals b.printer_id
                                    select new { a.id, b.dirver, a.type_id, b.paper_width })
                                    .Select(driverPrinter => new PosPrintInfo()
                                    {
                                        PrintID = driverPrinter.id.ToString(),
                                        PrintName = driverPrinter.dirver,
                                        PrintType = driverPrinter.type_id,
                                        PaperType = driverPrinter.paper_width
                                    }).ToList();
                    }
                    catch (Exception ex)
                    {
                        _log.Error("ExecuteLabelPrintAction中关联查询出错。", ex);
                        return false;
                    }
                }

                // Without printer info or any joined printer, nothing can be printed.
                if (printers == null || printers.Count <= 0)
                {
                    return false;
                }

                //获取打印计划
                List<PosPrintPlan> printPlans = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.FindAll(p => p.plantype.GetValueOrDefault() == 4 && !string.IsNullOrWhiteSpace(p.posprintid));
                // Only plans of type 4 that name a printer id are used; plans of other types are
                // skipped here.
                if (printPlans == null || printPlans.Count <= 0)
                {
                    return false;
                }
                var formatController = new PrintFormatController();
                var result = false;
                foreach (var posPrintPlan in printPlans)
                {
                    // A plan whose printer id matches no joined printer is skipped without an
                    // error.
                    var printer = printers.FirstOrDefault(item => item.PrintID == posPrintPlan.posprintid);
                    if (printer != null)
                    {
                        bool tempFlag = false;
                        // result turns true once any plan finds its printer, before TagPrint runs;
                        // it does not reflect whether TagPrint succeeded.
                        result = true;
                        //查询打印机名称标识出来
                        var printName = formatController.FindDriverName(printer.PrintName);
                        if (printName == "Xprinter XP-TT424B")
                        {
                            tempFlag = true;
                        }

                        // For one specific driver name, labels are sent one per call with a
                        // one-second pause, reusing a single-item list. Other drivers get the
                        // whole list in one call.
                        if (tempFlag)
                        {
                            List<LabelPrintModel> oneLabelPrintModels = new List<LabelPrintModel>();
                            foreach (LabelPrintModel item in labelPrintModels)
                            {
                                oneLabelPrintModels.Clear();
                                oneLabelPrintModels.Add(item);
                                formatController.TagPrint(printer, posPrintPlan, oneLabelPrintModels);
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            formatController.TagPrint(printer, posPrintPlan, labelPrintModels);
                        }
                    }
                }
                // Any exception thrown while printing is caught below, so the method returns false
                // instead of the result.
                return result;
            }
            catch (Exception ex)
            {
                // Logs the error and returns false, so callers never see an exception from
                // printing.
                _log.Error("ExecuteLabelPrintAction出错。", ex);
                return false;
            }
        }
    }
}
