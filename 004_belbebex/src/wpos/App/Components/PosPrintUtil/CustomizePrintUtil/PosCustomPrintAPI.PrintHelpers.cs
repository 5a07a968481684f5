/*
 * Builds and prints the customizable receipt templates for the partial PosCustomPrintAPI class.
 * AddEnterPaymentRecords cuts a template down to its header and footer nodes. It then builds a
 * cashier payment block from _transferPaymentPrintRecords and inserts it, through
 * InsertEnterPaymentRecords, into both the live list and a JSON copy passed by ref. Print_Direct
 * shows or hides the goods sections by a config flag, removes hidden nodes and prints when
 * InitPrinterParameter succeeds, returning the trimmed template as JSON. GetBillSchemePlan and
 * GetTemplateByBillTypeID map a bill type to its configured schemes or to the first default plan,
 * and GetTastePricePrint sets _isPrintTastePrice for the chosen scheme.
 */
using log4net;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// 添加 收款员交款打印 交款记录
        /// </summary>
        private void AddEnterPaymentRecords(List<CustomizeSettlementTemplate> currentTemplate, ref string currTemplate) { 
            //删除已经存在的记录
            currentTemplate.RemoveAll(x => 
            x.id != ("title-img") &&  x.id != ("title-name") &&  x.id != ("title-store-name") &&
            x.id != ("base-date") &&  x.id != ("base-personnel") &&  x.id != ("base-business-time") &&
            x.id != ("base-delivery-time") &&  x.id != ("base-print-time") &&  x.id != ("base-coin") &&
            x.id != ("footer-img") &&  x.id != ("footer-words"));
            // When there are no records, nothing is inserted and currTemplate is left as it was,
            // but the list has already been reduced to its header and footer nodes above.
            if(_transferPaymentPrintRecords!= null)
            { 
                // The parent node is a two-column block with a bottom line. Each record adds two
                // children, a name cell and an amount cell, so the children fill the rows in
                // pairs.
                CustomizeSettlementTemplate template = new CustomizeSettlementTemplate();
                template.id = ("payeepayment");
                template.name = ("收款员交款 ");
                template.text = ("收款员交款 ");
                template.childs = new List<CustomizeSettlementTemplate>();
                template.attrs = new Attrs();
                template.attrs.lineBottom = (true);
                template.ColumnCount = (2);


                foreach (var item in _transferPaymentPrintRecords)
                {
                    CustomizeSettlementTemplate temp = new CustomizeSettlementTemplate();
                    temp.attrs = new Attrs();
                    temp.childs = new List<CustomizeSettlementTemplate>();
                    temp.name = ("名称");
                    // The two leading spaces indent each payment name under the block title.
                    temp.text = ("  " + item.paymentName);
                    template.childs.Add(temp);

                    // The amount cell starts as a copy of the name cell, then gets its own name,
                    // the amount text and right alignment.
                    var temp1 = temp.DeepCopy();
                    temp1.name = ("金额");
                    temp1.text = (item.amount);
                    temp1.attrs.align = ("right");
                    template.childs.Add(temp1);
                }
                //标题下面插入
                InsertEnterPaymentRecords(currentTemplate, template);

                // The JSON string is a separate copy of the template. It is parsed, gets the same
                // block inserted, and is serialized back into the ref parameter so the caller's
                // stored template matches the live list.
                List<CustomizeSettlementTemplate> temp3 = currTemplate.DeserializeJsonToList<CustomizeSettlementTemplate>();
                InsertEnterPaymentRecords(temp3, template);
                currTemplate = temp3.ObjectToJson();
                
            }
        }
        /// <summary>
        /// Placement order: right after base-coin; else just before footer-img; else just before
        /// footer-words; else appended at the end. Example: base-coin at index 3 with orderId 5
        /// puts the block at index 4 with orderId 6. The orderId of the nodes that follow is not
        /// renumbered.
        /// </summary>
        private void InsertEnterPaymentRecords(List<CustomizeSettlementTemplate> currentTemplate , CustomizeSettlementTemplate template)
        {
            // FindAll(...).FirstOrDefault takes the first node with the id, or null when there is
            // none.
            CustomizeSettlementTemplate baseCoin = currentTemplate.FindAll(x => x.id == ("base-coin")).FirstOrDefault();
            CustomizeSettlementTemplate imgTemp = currentTemplate.FindAll(x => x.id == ("footer-img")).FirstOrDefault();
            CustomizeSettlementTemplate wordsTemp = currentTemplate.FindAll(x => x.id == ("footer-words")).FirstOrDefault();
            if (baseCoin != null)
            {
                //标题下面插入
                template.orderId = baseCoin.orderId + 1;
                currentTemplate.Insert(currentTemplate.IndexOf(baseCoin) + 1, template);
            }
            else if(imgTemp != null)
            {
                template.orderId = imgTemp.orderId - 1;
                // Inserting at the footer's own index moves the footer down one slot, so the block
                // lands directly above it.
                currentTemplate.Insert(currentTemplate.IndexOf(imgTemp), template);
            }
            else if (wordsTemp != null)
            {
                template.orderId = wordsTemp.orderId - 1;
                currentTemplate.Insert(currentTemplate.IndexOf(wordsTemp), template);
            }
            else {
                // The catch covers the case where Max throws, such as an empty list. The block
                // then becomes the first node with orderId 1.
                try
                {
                    template.orderId = currentTemplate.Max(x => x.orderId) + 1;
                }
                catch
                {
                    template.orderId = (1);
                }
                currentTemplate.Add(template);
            }
        }
        /// <summary>
        /// 自定义打印入口方法
        /// </summary>
        /// <param name="scheme">打印方案</param>
        /// <param name="currentTemplate">打印模板</param> 
        public string Print_Direct(BillScheme scheme = null, List<CustomizeSettlementTemplate> currentTemplate = null)
        {
            // Any exception is logged and swallowed, and the method still goes on to return the
            // serialized template.
            try
            {
                // A null template skips both the section toggling and printing.
                if (currentTemplate != null)
                {
                    // The NotPrintJiaoBanDetail setting decides whether the subtotal, commodity
                    // and commodity-sum sections appear. Each lookup takes the first node with
                    // that id. The else branch forces them visible even when the template had them
                    // hidden.
                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail)
                    {
                        //商品销售记录(子节点)
                        CustomizeSettlementTemplate item = currentTemplate.FirstOrDefault(delegate (CustomizeSettlementTemplate x) { return x.id == ("subtotal"); });
                        if (item != null)
                        {
                            item.show = (false);
                        }
                        item = currentTemplate.FirstOrDefault(delegate (CustomizeSettlementTemplate x) { return x.id == ("commodity"); });
                        if (item != null)
                        {
                            item.show = (false);
                        }
                        item = currentTemplate.FirstOrDefault(delegate (CustomizeSettlementTemplate x) { return x.id == ("commodity-sum"); });
                        if (item != null)
                        {
                            item.show = (false);
                        }
                    }
                    else
                    {
                        //商品销售记录(子节点)
                        CustomizeSettlementTemplate item = currentTemplate.FirstOrDefault(delegate (CustomizeSettlementTemplate x) { return x.id == ("subtotal"); });
                        if (item != null)
                        {
                            item.show = (true);
                        }
                        item = currentTemplate.FirstOrDefault(delegate (CustomizeSettlementTemplate x) { return x.id == ("commodity"); });
                        if (item != null)
                        {
                            item.show = (true);
                        }
                        item = currentTemplate.FirstOrDefault(delegate (CustomizeSettlementTemplate x) { return x.id == ("commodity-sum"); });
                        if (item != null)
                        {
                            item.show = (true);
                        }

                    }

                    //删除不显示的节点
                    currentTemplate.RemoveAll(x => !x.show);

                    // Printing happens only when InitPrinterParameter accepts the scheme and
                    // template.
                    if (InitPrinterParameter(scheme, currentTemplate))
                    {
                        Print(scheme);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("自定义打印入口方法：Print_Direct异常", ex);
            }
            // The JSON reflects the template after hidden nodes were removed, even when printing
            // was skipped or threw.
            return currentTemplate.ObjectToJson();
        }
        /// <summary>
        /// Stores the given list reference as the goods data for later printing.
        /// </summary>
        public void ReloadData(List<PrintGoodsInfo> saleList)
        {
            this.PrintGoodsInfos = saleList;
        }
        /// <summary>
        /// 获取对应打印机方案
        /// </summary>
        /// <param name="billType"></param>
        public static List<BillScheme> GetBillSchemePlan(BillType billType)
        {
            // Bill types with no case leave this null, so callers get null rather than an empty
            // list.
            List<BillScheme> schemeList = null;

            switch (billType)
            {
                //配送单
                case BillType.PeiSongDan:
                    // Each case keeps the schemes of one bill_type_id that have a positive print
                    // count and a printer set: 6 delivery, 1 settlement, 2 pre-print, 4 list, 5
                    // produce, 7 handover reconciliation, 3 refund.
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 6 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
                //结账单 买单
                case BillType.JieZhangDan:
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
                //预打单
                case BillType.YuDaDan:
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 2 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
                //储值
                //库存
                case BillType.ChuZhiDanJu:
                // Stored-value, stock and recharge slips have no id of their own and reuse the
                // settlement schemes with bill_type_id 1.
                case BillType.KuCunDanJu:
                case BillType.ChongZhiPingZheng:
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 1 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
                //清单
                case BillType.QingDan:
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 4 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
                //出单
                case BillType.ChuDaDan:
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 5 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
                //出款 交款对账表
                case BillType.JiaoBanDuiZhangBiao:
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 7 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
                //退款
                case BillType.Refund:
                    schemeList = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes.FindAll(x => x.bill_type_id == 3 && x.print_num > 0 && x.printer_id > 0).ToList();
                    break;
            }
            return schemeList;
        }
        /// <summary>
        /// 获取默认方案
        /// </summary>
        /// <param name="blltypID"></param>
        /// <param name="currentPlans"></param>
        private void GetTemplateByBillTypeID(int blltypID, ref CustomizeBillPrint currentPlans)
        {
            // The plan is cleared first, so an unknown id or a null or empty plan list yields
            // null.
            currentPlans = null;
            switch (blltypID)
            {
                // The ids match GetBillSchemePlan. Each case takes the first plan of its list as
                // the default.
                case 6:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan != null && CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan.Count > 0)
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan.FirstOrDefault();
                    break;
                case 1:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan != null && CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.Count > 0)
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FirstOrDefault();
                    break;
                case 2:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan != null && CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan.Count > 0)
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan.FirstOrDefault();
                    break;
                case 4:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan != null && CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan.Count > 0)
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan.FirstOrDefault();
                    break;
                case 5:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan != null && CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan.Count > 0)
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan.FirstOrDefault();
                    break;
                case 7:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan != null && CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan.Count > 0)
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan.FirstOrDefault();
                    break;
                case 3:
                    if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan != null && CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan.Count > 0)
                        currentPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan.FirstOrDefault();
                    break;
            }
        }



        /// <summary>
        /// Bill types other than ChuDaDan always print taste prices. For ChuDaDan the produce
        /// setting of this scheme decides.
        /// </summary>
        private void GetTastePricePrint(BillScheme bill)
        {
            if (BillType != BillType.ChuDaDan)
            {
                _isPrintTastePrice = true;
                return;
            }

            // bill is read only on this path, matched by scheme_id against the scheme's id.
            BillSchemeProduce type = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.FirstOrDefault(x => x.scheme_id == bill.id);

            if (type == null)
            {
                // A scheme with no produce setting prints taste prices by default.
                _isPrintTastePrice = true;
                return;
            }
            // Taste prices are printed only when print_taste_price is 0. For example, a value of 1
            // sets the flag to false.
            _isPrintTastePrice = type.print_taste_price == 0;
        }
    }
}
