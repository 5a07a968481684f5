/*
 * Builds custom-layout POS receipts and sends them to the printer, one pass per print scheme.
 * Print picks the template, gets the schemes from the caller or from GetBillSchemePlan, and loops
 * over them. For each scheme it restores the full sale details and a fresh template copy, loads
 * that scheme's settings with GetExpandTable, and trims package rows with RemovePackByRule. It
 * then adjusts template nodes by bill type, serializes the template to JSON, drops hidden nodes
 * and prints. The per-scheme settings and _posSaleDetails are instance fields shared across these
 * steps, so GetExpandTable must run before RemovePackByRule in every iteration.
 */
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// 读取结账单方案相关字段
        /// </summary>
        private void GetExpandTable(BillScheme scheme)
        {
            // Every settings field is reset first so values from the previous scheme cannot leak
            // into this one; a null scheme leaves them all cleared.
            _billSchemeAdvanceStatement = null;
            _billSchemeClearGoods = null;
            _billSchemeDistribution = null;
            _billSchemeExchangCheck = null;
            _billSchemeProduce = null;
            _billSchemeProduceAreas.Clear();
            _billSchemeProduceCategory.Clear();
            _billSchemeProduceGoods.Clear();
            _billSchemeRefund = null;
            _billSchemeSettlement = null;
            if (scheme == null) return;
            // Each bill_type_id from 1 to 7 fills exactly one settings field, taking the first row
            // whose scheme_id equals scheme.id; any other id, or no matching row, leaves that
            // field null.
            switch (scheme.bill_type_id)
            {
                case 1:
                    _billSchemeSettlement = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeSettlement.FirstOrDefault(x => x.scheme_id == scheme.id);
                    break;

                case 2:
                    _billSchemeAdvanceStatement = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeAdvanceStatement.FirstOrDefault(x => x.scheme_id == scheme.id);
                    break;

                case 3:
                    _billSchemeRefund = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeRefund.FirstOrDefault(x => x.scheme_id == scheme.id);
                    break;

                case 4:
                    _billSchemeClearGoods = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeClearGoods.FirstOrDefault(x => x.scheme_id == scheme.id);
                    break;

                case 5:
                    _billSchemeProduce =
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce.FirstOrDefault(x => x.scheme_id == scheme.id);

                    // The produce child tables are keyed by the produce settings row's own id, not
                    // by scheme.id. For example, a produce row with id 12 selects areas,
                    // categories and goods whose produce_scheme_id is 12; with no produce row,
                    // rows with produce_scheme_id 0 are selected.
                    var expandID = (_billSchemeProduce == null ? 0 : _billSchemeProduce.id);
                    _billSchemeProduceAreas = CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea
                                .FindAll(x => x.produce_scheme_id == expandID).ToList();
                    _billSchemeProduceCategory =
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory
                            .FindAll(x => x.produce_scheme_id == expandID).ToList();
                    _billSchemeProduceGoods =
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods
                            .FindAll(x => x.produce_scheme_id == expandID).ToList();
                    break;

                case 6:
                    _billSchemeDistribution =
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeDistribution
                            .FirstOrDefault(x => x.scheme_id == scheme.id);
                    break;

                case 7:
                    _billSchemeExchangCheck =
                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeExchangCheck.FirstOrDefault(
                            x => x.scheme_id == scheme.id);
                    break;
            }
        }

        /// <summary>
        ///销售明细移除子菜 
        /// </summary>
        private void RemovePackByRule()
        {
            // A rule of 0 keeps every sale detail; it stays 0 for bill types not listed below or
            // when the matching settings field is null.
            var package_rule = 0;
            // The field is chosen by the BillType property, not by the scheme's bill_type_id. If
            // the two disagree, for example BillType is JieZhangDan but the scheme has type 5,
            // _billSchemeSettlement is null and nothing is removed.
            switch (BillType)
            {
                case BillType.ChuDaDan:
                    if (_billSchemeProduce != null) package_rule = _billSchemeProduce.package_rule;
                    break;

                case BillType.QingDan:
                    if (_billSchemeClearGoods != null) package_rule = _billSchemeClearGoods.package_rule;
                    break;

                case BillType.JieZhangDan:
                    if (_billSchemeSettlement != null) package_rule = _billSchemeSettlement.package_rule;
                    break;

                case BillType.PeiSongDan:
                    if (_billSchemeDistribution != null) package_rule = _billSchemeDistribution.package_rule;
                    break;

                case BillType.YuDaDan:
                    if (_billSchemeAdvanceStatement != null) package_rule = _billSchemeAdvanceStatement.package_rule;
                    break;

                case BillType.Refund:
                    if (_billSchemeRefund != null) package_rule = _billSchemeRefund.package_rule;
                    break;
            }
            // Rule 1 drops child rows, those with a positive parentpackagid, and keeps package
            // headers. For a package A with children B and C, only A is left.
            if (package_rule == 1)
            {
                // RemoveAll edits _posSaleDetails in place; Print restores the full list before
                // each scheme in its loop.
                _posSaleDetails.RemoveAll(detail => detail.parentpackagid != null && detail.parentpackagid > 0);
            }
            else if (package_rule == 2)
            {
                // Rule 2 drops package header rows, those flagged ispackage with no parent, and
                // keeps the children. For a package A with children B and C, only B and C are
                // left.
                _posSaleDetails.RemoveAll(detail => (detail.ispackage ?? false) && detail.parentpackagid == null);
            }
        }

        /// <summary>
        /// 获取结账单中所有菜相关信息
        /// </summary>
        private void GoodsDetails(BillScheme scheme)
        {
            //销售明细中子菜的处理
            RemovePackByRule();
        }

        #region 公共调用方法
        /// <summary>
        /// 自定义打印入口方法
        /// </summary>
        public string Print(List<BillScheme> currentBillScheme = null, List<CustomizeSettlementTemplate> currentTemplate = null, bool customizeprint = true,bool isJiaoBanPrint = false)
        {
            // Stays empty when there is no template, when no scheme reaches serialization, or when
            // an exception is thrown before the first serialization.
            string jsonString = string.Empty;
            try
            {
                //获取打印模板
                CustomizeBillPrint bill = null;
                // A deep copy of the caller's template is kept so a fresh copy can be used for each
                // scheme, because the steps below add, hide and remove nodes in place.
                List<CustomizeSettlementTemplate> tempTemplate = null;
                if (currentTemplate != null)
                {
                    // The copy is made once, before anything is edited, so the caller's template
                    // list is never changed.
                    tempTemplate = JsonUtil.DeepCopy<List<CustomizeSettlementTemplate>>(currentTemplate);
                }

                //获取模板
                GetTemplate(ref bill);
                // Without a base template nothing is printed and an empty string is returned.
                if (bill == null)
                {
                    return jsonString;
                }

                #region 获取方案
                List<BillScheme> lstdata = new List<BillScheme>();
                // When schemes are supplied, the template is chosen again by the bill type of the
                // first scheme only. An empty supplied list makes the [0] index throw; the outer
                // catch logs it and an empty string is returned.
                if (currentBillScheme != null)
                {
                    lstdata.AddRange(currentBillScheme);
                    GetTemplateByBillTypeID(currentBillScheme[0].bill_type_id, ref bill);
                }
                else
                {
                    // A null or empty result from GetBillSchemePlan skips the loop below and
                    // returns an empty string.
                    lstdata = GetBillSchemePlan(this.BillType);
                }
                #endregion

                //向打印机发送执行动作
                if (lstdata != null && lstdata.Count > 0)
                {
                    // The full detail list is captured once so that each scheme can start from it.
                    // ToList copies the list but not the rows, so rows are shared between the
                    // copies.
                    var originalSaleDetails = _posSaleDetails == null ? null : _posSaleDetails.ToList();
                    for (int i = 0; i < lstdata.Count; i++)
                    {
                        BillScheme scheme = lstdata[i];
                        // A new list is used each pass because RemovePackByRule removes rows in
                        // place, and one scheme's package rule must not affect the next scheme.
                        _posSaleDetails = originalSaleDetails == null ? null : originalSaleDetails.ToList();
                        // Null when the caller gave no template; in that case the template is
                        // parsed from bill.json further down.
                        currentTemplate = tempTemplate == null ? null : JsonUtil.DeepCopy<List<CustomizeSettlementTemplate>>(tempTemplate);
                        _billScheme = scheme;
                        // Must run before GoodsDetails, because RemovePackByRule reads the
                        // settings fields that GetExpandTable fills.
                        GetExpandTable(scheme);

                        #region 调用菜肴结算方法

                        GoodsDetails(scheme);
                        GetTastePricePrint(scheme);
                        #endregion
                        // A scheme is skipped when filtering left zero rows, except for the shift
                        // report. For example, rule 2 on a sale holding only a package header
                        // empties the list and nothing is printed for that scheme.
                        if (this._posSaleDetails == null || this._posSaleDetails.Count > 0
                            || this.BillType == BillType.JiaoBanDuiZhangBiao
                            )
                        {
                            bool printFlag = VerifyPlanCanPrint();

                            if (printFlag)
                            {
                                //json模板转换
                                if (currentTemplate == null)
                                {
                                    // Only a template parsed here gets the node tweaks in this try
                                    // block; a template supplied by the caller goes straight to
                                    // TemplateDataHandler.
                                    currentTemplate =
                                        CurrUserLogin.CurrReadAllOpt.CustomizePrint.Json2CustomizeSettlementTemplates(
                                            bill.json);
                                    try
                                    {
                                        // The dish-goods children lose both bottom-line flags, and
                                        // the last shown child gets the parent's lineBottom1 value
                                        // for both. With children a and b shown and c hidden, b
                                        // carries the line.
                                        CustomizeSettlementTemplate dishesgoods = currentTemplate.Find(x => x.id == "dish-goods");
                                        if (dishesgoods != null)
                                        {
                                            bool isLinebottom = dishesgoods.attrs.lineBottom;
                                            bool lineBottom1 = dishesgoods.attrs.lineBottom1;
                                            if (dishesgoods.childs != null)
                                            {
                                                dishesgoods.childs.ForEach(x =>
                                                {
                                                    x.attrs.lineBottom = false;
                                                    x.attrs.lineBottom1 = false;
                                                });
                                                CustomizeSettlementTemplate itemtabble = dishesgoods.childs.FindLast(p => p.show);
                                                if (itemtabble!=null)
                                                {
                                                    itemtabble.attrs.lineBottom = lineBottom1;
                                                    itemtabble.attrs.lineBottom1 = lineBottom1;
                                                }
                                            }
                                       
                                        }


                                        //储值单据重打新增规则
                                        if (BillType == BillType.ChongZhiPingZheng && _isRePrint == true && !string.IsNullOrEmpty(_chuzhiTime))
                                        {
                                            // On a stored-value reprint with a recorded time, the
                                            // vip-prepaid-time node is cloned under a new id.
                                            // Insert at the original's index puts the clone
                                            // directly before it.
                                            CustomizeSettlementTemplate tb = currentTemplate.Find(x => x.id == "vip-prepaid-time");
                                            CustomizeSettlementTemplate templateReprint = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(tb);
                                            //模板生成新id
                                            templateReprint.id = "vip-prepaid-time-reprint";
                                            int index = currentTemplate.IndexOf(tb);
                                            currentTemplate.Insert(index, templateReprint);
                                        }
                                        else if (this.BillType == BillType.JiaoBanDuiZhangBiao)
                                        {
                                            CustomizeSettlementTemplate tb = null;
                                            List<CustomizeSettlementTemplate> lstOtherOrder = null;

                                            // For the shift report the JD order count, amount and
                                            // paid rows are cloned from the matching WeChat rows
                                            // when absent and those rows exist, so templates saved
                                            // without them still print them.
                                            tb = currentTemplate.FindAll(x => x.id == "other-order").FirstOrDefault();
                                            // The JD rows are only added when the other-order
                                            // group exists, has children and is shown.
                                            if (tb != null && tb.childs != null && tb.show == true)
                                            {
                                                lstOtherOrder = tb.childs;
                                                if (lstOtherOrder.Count > 0)
                                                {
                                                    // Each of the three blocks below follows the same
                                                    // pattern: find the JD row, clone the WeChat row
                                                    // when it is missing, create attrs if null so the
                                                    // label can be set, and append the clone at the end
                                                    // of the group.
                                                    CustomizeSettlementTemplate tbnew = lstOtherOrder.FindAll(x => x.id == "other-order-jdong-count").FirstOrDefault();
                                                    if (tbnew == null && lstOtherOrder.Exists(x => x.id == "other-order-wechat-count"))
                                                    {
                                                        tbnew = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(lstOtherOrder.FindAll(x => x.id == "other-order-wechat-count").FirstOrDefault());
                                                        if (tbnew.attrs == null)
                                                        {
                                                            tbnew.attrs = new Attrs();
                                                        }
                                                        tbnew.id = "other-order-jdong-count";
                                                        tbnew.text = "京东订单笔数:";
                                                        tbnew.attrs.nameText = "京东订单笔数:";
                                                        lstOtherOrder.Add(tbnew);
                                                    }
                                                    tbnew = lstOtherOrder.FindAll(x => x.id == "other-order-jdong-price").FirstOrDefault();
                                                    if (tbnew == null && lstOtherOrder.Exists(x => x.id == "other-order-wechat-price"))
                                                    {
                                                        tbnew = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(lstOtherOrder.FindAll(x => x.id == "other-order-wechat-price").FirstOrDefault());
                                                        if (tbnew.attrs == null)
                                                        {
                                                            tbnew.attrs = new Attrs();
                                                        }
                                                        tbnew.id = "other-order-jdong-price";
                                                        tbnew.text = "京东订单金额:";
                                                        tbnew.attrs.nameText = "京东订单金额:";
                                                        lstOtherOrder.Add(tbnew);
                                                    }
                                                    tbnew = lstOtherOrder.FindAll(x => x.id == "other-order-jdong-paid").FirstOrDefault();
                                                    if (tbnew == null && lstOtherOrder.Exists(x => x.id == "other-order-wechat-paid"))
                                                    {
                                                        tbnew = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(lstOtherOrder.FindAll(x => x.id == "other-order-wechat-paid").FirstOrDefault());
                                                        if (tbnew.attrs == null)
                                                        {
                                                            tbnew.attrs = new Attrs();
                                                        }
                                                        tbnew.id = "other-order-jdong-paid";
                                                        tbnew.text = "京东订单实收:";
                                                        tbnew.attrs.nameText = "京东订单实收:";
                                                        lstOtherOrder.Add(tbnew);
                                                    }
                                                    tb.childs = lstOtherOrder;
                                                }
                                            }

                                        }

                                    }
                                    catch
                                    {
                                        // Any exception from the tweaks since the dish-goods step
                                        // is swallowed after this log. Printing continues with the
                                        // template as far as it was changed.
                                        _log.Debug("储值单据重打未能成功加入重打节点数据");
                                    }
                                }

                                if (currentTemplate != null)
                                {
                                    // Runs before the bill-type edits below, so those edits hide
                                    // or remove nodes after TemplateDataHandler has processed
                                    // them.
                                    TemplateDataHandler(currentTemplate);

                                    if (BillType == BillType.PeiSongDan)
                                    {
                                        CustomizeSettlementTemplate tb = currentTemplate.FirstOrDefault(item => item.id == "vip");
                                        if (tb != null)
                                        {
                                            // Delivery bills hide four VIP points nodes by setting
                                            // show to false. They stay in the returned JSON and
                                            // are removed only before printing.
                                            List<CustomizeSettlementTemplate> tbpaid = tb.childs.FindAll(item => item.id == "vip-points-change" || item.id == "vip-points-change1" || item.id == "vip-points" || item.id == "vip-points1").ToList();
                                            if (tbpaid != null && tbpaid.Count > 0)
                                            {
                                                tbpaid.ForEach(x => { x.show = false; });
                                            }
                                        }
                                    }
                                    else if (this.BillType == BillType.JieZhangDan)
                                    {
                                        // When print_page is 0, a centered copy header is added at
                                        // the top unless the template already has one, numbered by
                                        // the scheme's position. For example, the third scheme (i
                                        // = 2) gets "第3联". Any other value removes all print-page
                                        // nodes.
                                        if (this._billSchemeSettlement.print_page == 0)
                                        {
                                            CustomizeSettlementTemplate tb = currentTemplate.FindAll(x => x.id == "print-page")
                                                 .FirstOrDefault();
                                            if (tb == null)
                                            {
                                                tb = new CustomizeSettlementTemplate("第" + (i + 1).ToString() + "联", "", "", "center");
                                                tb.show = true;
                                                tb.id = "print-page";
                                                if (currentTemplate != null)
                                                {
                                                    currentTemplate.Insert(0, tb);
                                                }

                                            }

                                        }
                                        else
                                        {
                                            currentTemplate.RemoveAll(x => x.id == "print-page");
                                        }
                                    }
                                    // This setting hides the subtotal, commodity and commodity-sum
                                    // top-level nodes for every bill type, not only the shift
                                    // report.
                                    if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail)
                                    {
                                        CustomizeSettlementTemplate tbsubtotal = currentTemplate.FirstOrDefault(item => item.id == "subtotal");
                                        if (tbsubtotal != null) tbsubtotal.show = false;
                                        tbsubtotal = currentTemplate.FirstOrDefault(item => item.id == "commodity");
                                        if (tbsubtotal != null) tbsubtotal.show = false;
                                        tbsubtotal = currentTemplate.FirstOrDefault(item => item.id == "commodity-sum");
                                        if (tbsubtotal != null) tbsubtotal.show = false;
                                    }

                                    // Serialized before hidden nodes are removed, so the returned
                                    // JSON still contains nodes with show false, while the printer
                                    // gets the trimmed list. Each scheme overwrites the previous
                                    // result, so the last serialized scheme wins.
                                    jsonString = JsonUtil.ObjectToJson(currentTemplate, "yyyy-MM-dd HH:mm:ss");

                                    //show关闭的不打印
                                    currentTemplate.RemoveAll(item => !item.show);

                                    // Payment records are added only for a shift print with both
                                    // options equal to 1. jsonString is passed by ref so the call
                                    // can replace the returned JSON.
                                    if (isJiaoBanPrint && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.NotPrintReceived == 1)
                                    {
                                        AddEnterPaymentRecords(currentTemplate, ref jsonString);
                                    }

                                    //自定义打印开关判断
                                    if (customizeprint == true)
                                    {
                                        // With customizeprint false, the JSON is still built and
                                        // returned, but nothing is sent to the printer; a false
                                        // result from InitPrinterParameter also skips printing.
                                        if (InitPrinterParameter(scheme, currentTemplate))
                                        {
                                            if (BillType == BillType.KuCunDanJu)
                                            {
                                                // Inventory documents are forced to a single copy.
                                                // This changes the scheme object itself, which is
                                                // the caller's own object when schemes were
                                                // supplied.
                                                scheme.print_num = 1;
                                            }

                                            // Calls the single-scheme Print overload, not this
                                            // entry method.
                                            Print(scheme);

                                            //恢复模板堂食外带
                                            currentTemplate = tempTemplate;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                // An exception stops all remaining schemes. The returned string then holds
                // whatever was last serialized before the failure, or an empty string.
                _log.Error("自定义打印入口方法：EntranceOfCustomizePrintSettlement异常", exception);
            }
            return jsonString;
        }

        #endregion
        
    }
}
