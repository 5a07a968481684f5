/*
 * Partial methods of PosCustomPrintAPI that fill receipt template sections with the current sale,
 * order, shift and member values before printing. Each method takes one
 * CustomizeSettlementTemplate and rewrites its text or value, its child cells, its ColumnCount, or
 * its show flag. The data comes from fields on the class (_posCashierWork,
 * _tradeHistoryDictionary, _posOrderInfo, _posSale and the order source and mode) and from
 * CurrUserLogin. Child cells are matched by their id strings, so a cell whose id matches no case
 * keeps its template text. When a section has nothing to print it is hidden through show = false
 * rather than removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.product;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        #region 组装小票数据
        /// <summary>
        /// 储值门店池格式化
        /// </summary>
        /// <param name="model"></param>
        private void StorePoolFormat(CustomizeSettlementTemplate model)
        {
            // The section is hidden only when the history dictionary or the template children are
            // null or empty; any other outcome keeps show unchanged.
            if (_tradeHistoryDictionary != null && _tradeHistoryDictionary.Count > 0 && model.childs != null && model.childs.Count > 0)
            {
                // ColumnCount is taken from the template before the list is cleared, so it counts
                // the cells in one row (normally 2), not the number of rows built below.
                model.ColumnCount = model.childs.Count;
                var childText = model.childs.FirstOrDefault(c => c.id == "store-pool-name");
                var childPrice = model.childs.FirstOrDefault(c => c.id == "store-pool-price");
                // The list is cleared even when one of the two template cells is missing, which
                // leaves a shown section with no rows.
                model.childs.Clear();
                if (childText != null && childPrice != null)
                {
                    // Each dictionary entry becomes one name cell and one price cell: an entry
                    // with key A and value 12.5 yields a name cell with the indent plus A and a
                    // price cell reading 12.50.
                    foreach (var item in _tradeHistoryDictionary)
                    {
                        // Each row gets its own clone, so changing its text never touches the
                        // template cell that later entries are copied from.
                        var childTextCopy = JsonUtil.CloneObj(childText);
                        childTextCopy.text = _indentString + item.Key;
                        model.childs.Add(childTextCopy);
                        var childPriceCopy = JsonUtil.CloneObj(childPrice);
                        // The price cell takes the name cell's GUID, which ties the two cells of
                        // the same entry together.
                        childPriceCopy.GUID = childTextCopy.GUID;
                        childPriceCopy.text = item.Value.ToString("F2");
                        model.childs.Add(childPriceCopy);
                    }
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 储值金额格式化
        /// </summary>
        /// <param name="model"></param>
        private void StorePriceFormat(CustomizeSettlementTemplate model)
        {
            // The count and total come from the shift record when IsRibanciOrJiaoban is set, and
            // from the login options otherwise; a null _posCashierWork gives 0, which hides the
            // section.
            var number = CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban ? _posCashierWork?.chuzhicount ?? 0 : CurrUserLogin.CurrReadAllOpt.ChuzhiCount;
            var price = CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban ? _posCashierWork?.chuzhitotal ?? 0 : CurrUserLogin.CurrReadAllOpt.ChuzhiTotal;
            // Only the count is tested, so a positive total with a zero count still hides the
            // section.
            if (number > 0 && model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
            }
            else
            {
                model.show = false;
                return;
            }
            foreach (var item in model.childs)
            {
                switch (item.id)
                {
                    case "store-price-name":
                        // The name cell keeps its template caption and only gains the indent
                        // prefix.
                        item.text = _indentString + item.text;
                        break;
                    case "store-price-count":
                        // A count of 3 prints as 3 followed by the literal unit character.
                        item.text = number + "笔";
                        break;
                    case "store-price-price":
                        item.text = price.ToString("F2");
                        break;
                }
            }
        }
        /// <summary>
        /// 储值退款格式化
        /// </summary>
        /// <param name="model"></param>
        private void StoreReturnFormat(CustomizeSettlementTemplate model)
        {
            // The cells are filled first, and the visibility test below runs whether or not there
            // were any cells.
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var item in model.childs)
                {
                    switch (item.id)
                    {
                        case "store-return-name":
                            item.text = _indentString + item.text;
                            break;
                        case "store-return-price":
                            // GetValueOrDefault prints 0.00 when the refund amount is null, but
                            // that case is hidden by the test that follows.
                            item.text = _posCashierWork.realityRefundAmount.GetValueOrDefault().ToString("F2");
                            break;
                    }
                }
            }
            // A null, zero or negative refund hides the section even after its cells have been
            // filled.
            if (!_posCashierWork.realityRefundAmount.HasValue || _posCashierWork.realityRefundAmount.Value <= 0)
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 储值余额格式化
        /// </summary>
        /// <param name="model"></param>
        private void StoreStateFormat(CustomizeSettlementTemplate model)
        {

        }
        /// <summary>
        /// 储值合计格式化
        /// </summary>
        /// <param name="model"></param>
        private void StoreSummationFormat(CustomizeSettlementTemplate model)
        {
            // When _vipTradeHistories is null the cells keep their template text and the section
            // stays visible.
            if (_vipTradeHistories != null && model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var item in model.childs)
                {
                    switch (item.id)
                    {
                        case "store-summation-name":
                            item.text = _indentString + item.text;
                            break;
                        case "store-summation-price":
                            // Only histories with storetype "2" are summed, and a null payamount
                            // counts as 0.
                            var shMoney = _vipTradeHistories.Where(item1 => item1.storetype == "2").ToList().Sum(vip => vip.payamount.HasValue ? vip.payamount.Value : 0);
                            // Total minus refund minus that sum, with a null nullable converted to
                            // 0 by Convert.ToDecimal: a total of 500, a refund of 50 and a
                            // storetype-2 sum of 100 print 350.00. The total comes from the shift
                            // record or the login options, on the same switch as StorePriceFormat.
                            item.text = (Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban ? _posCashierWork.chuzhitotal : CurrUserLogin.CurrReadAllOpt.ChuzhiTotal) - Convert.ToDecimal(_posCashierWork.realityRefundAmount) - Convert.ToDecimal(shMoney)).ToString("F2");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 交班小计格式化
        /// </summary>
        /// <param name="model"></param>
        private void SubtotalFormat(CustomizeSettlementTemplate model)
        {
            // This configuration switch hides the whole subtotal section before any grouping is
            // done.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail)
            {
                model.show = false;
                return;
            }
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                // Rows are cloned from this snapshot because the loops below append to
                // model.childs. Enumerating that list while adding to it would throw. Copies are
                // appended after the template cells, which stay in the list.
                var childList = JsonUtil.CloneList(model.childs);
                // Grouping keys carry the indent prefix. Modes 1 and 2 group by the first category
                // level, mode 3 by the last, and any other mode by all levels joined with commas.
                // For example, Drinks and Tea give the indent plus "Drinks,Tea".
                var categorys =
                    GoodsSalesInfos.GroupBy(gsi =>
                    {
                        switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode)
                        {
                            case 1:
                                return _indentString + gsi.Category.First();
                            case 2:
                                return _indentString + gsi.Category.First();
                            case 3:
                                return _indentString + gsi.Category.Last();
                            default:
                                return _indentString + string.Join(",", gsi.Category);
                        }
                    });
                foreach (var category in categorys)
                {
                    // Only mode 1 adds sub-rows under each first-level group.
                    var bSortChild = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1;
                    var categoryKey = category.Key;
                    foreach (var item in childList)
                    {
                        var childCopy = JsonUtil.CloneObj(item);
                        switch (childCopy.id)
                        {
                            case "subtotal-name":
                                childCopy.AllowedColSpan = true;
                                childCopy.text = category.Key;
                                break;
                            case "subtotal-num":
                                childCopy.AllowedColSpan = false;
                                // The format "0.###" keeps at most three decimals and drops
                                // trailing zeros, so 2.500 prints as 2.5 and 3 prints as 3.
                                childCopy.text = category.Sum(d => d.SalesAmount).ToString("0.###");
                                break;
                            case "subtotal-price":
                                childCopy.AllowedColSpan = false;
                                childCopy.text = category.Sum(item1 => item1.ReceivedAmount).ToString("F2");
                                break;
                        }
                        model.childs.Add(childCopy);
                    }
                    if (bSortChild)
                    {
                        foreach (var cartegorySon in category.GroupBy(item => _indentString + item.Category.Last()))
                        {
                            // A sub-key equals the parent key only when an item's first and last
                            // levels are the same. The break then ends the sub-rows for this whole
                            // category, not just the one group.
                            if (cartegorySon.Key == categoryKey)
                            {
                                break;
                            }
                            foreach (var item in childList)
                            {
                                var childCopy = JsonUtil.CloneObj(item);
                                switch (childCopy.id)
                                {
                                    case "subtotal-name":
                                        childCopy.AllowedColSpan = true;
                                        childCopy.text = _indentString + cartegorySon.Key;
                                        break;
                                    case "subtotal-num":
                                        childCopy.AllowedColSpan = false;
                                        childCopy.text = cartegorySon.Sum(g => g.SalesAmount).ToString("0.###");
                                        break;
                                    case "subtotal-price":
                                        childCopy.AllowedColSpan = false;
                                        childCopy.text = cartegorySon.Sum(item1 => item1.ReceivedAmount).ToString("F2");
                                        break;
                                }
                                model.childs.Add(childCopy);
                            }
                        }
                    }
                }
                // A final totals row follows all the groups: its name is a fixed label, its
                // quantity is left blank, and its price is summed over every item rather than per
                // group.
                foreach (var item in childList)
                {
                    var childCopy = JsonUtil.CloneObj(item);
                    switch (childCopy.id)
                    {
                        case "subtotal-name":
                            childCopy.AllowedColSpan = true;
                            childCopy.text = _indentString + "合计";
                            break;
                        case "subtotal-num":
                            childCopy.AllowedColSpan = false;
                            childCopy.text = string.Empty;
                            break;
                        case "subtotal-price":
                            childCopy.AllowedColSpan = false;
                            childCopy.text = GoodsSalesInfos.Sum(item1 => item1.ReceivedAmount).ToString("F2");
                            break;
                    }
                    model.childs.Add(childCopy);
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 小票标题名称格式化
        /// </summary>
        /// <param name="list">旧数据</param>
        /// <param name="model"></param>
        private void TitleNameFormat(List<CustomizeSettlementTemplate> list, CustomizeSettlementTemplate model)
        {
            // The title starts from the template text, and each bill type adds to it or replaces
            // it.
            var title = model.text;
            switch (BillType)
            {
                case BillType.JieZhangDan:
                    if (_posSale != null && !string.IsNullOrWhiteSpace(_posSale.SaleType))
                    {
                        // The sale type is added in parentheses, for example T becomes T(X).
                        title = string.Format("{0}({1})", title, _posSale.SaleType);
                    }
                    break;
                case BillType.PeiSongDan:
                {
                    // With no order info the mode falls back to 1 and the sub-source to -1 when
                    // the delivery description is built.
                    int orderModeDesc = _posOrderInfo?.ordermode ?? 1;
                    int elemeSubResoure = _posOrderInfo?.elemeSubResource ?? -1;
                    string distributionDesc = GetOrderModeDesc((OrderModeEnum)(orderModeDesc), elemeSubResoure, CurrUserLogin.Business);
                    // The refund mark needs a paystatus other than 0, one of modes 4, 5, 6, 7, 14
                    // or 16, and isrefund true. Convert.ToBoolean on a null value gives false.
                    if ((_posOrderInfo?.paystatus != 0
                        && (_posOrderInfo?.ordermode == 4
                        || _posOrderInfo?.ordermode == 5
                        || _posOrderInfo?.ordermode == 6
                        || _posOrderInfo?.ordermode == 7
                        || _posOrderInfo?.ordermode == 14
                        || _posOrderInfo?.ordermode == 16)) && Convert.ToBoolean(_posOrderInfo?.isrefund))
                        title += "(退)";
                    // This block runs for every mode outside the eight listed, including when
                    // _posOrderInfo is null, because a null mode is unequal to each constant.
                    if (_posOrderInfo?.ordermode != 4 && _posOrderInfo?.ordermode != 6
                        && _posOrderInfo?.ordermode != 7 && _posOrderInfo?.ordermode != 5
                        && _posOrderInfo?.ordermode != 14 && _posOrderInfo?.ordermode != 16
                        && _posOrderInfo?.ordermode != 11 && _posOrderInfo?.ordermode != 12)
                    {
                        // When _distribution is 2, isrefund alone decides the refund mark.
                        // Otherwise the mark depends on orderstatus 6 or 9.
                        if (_distribution == 2)
                        {
                            if (Convert.ToBoolean(_posOrderInfo?.isrefund))
                                title += "(退)";

                        }
                        else
                        {
                            if (_posOrderInfo?.isrefund == true && _posOrderInfo?.orderstatus == 6) //兼容补全订单预约退款,只有退款为1出小票上有退字
                                title += "(已退款)";
                            else if (_posOrderInfo?.orderstatus == 9) //处理打印补全订单
                                title += "(退)";
                        }
                    }
                    // Mode 5 is absent from this list. _posOrderInfo is known to be non-null
                    // inside it because ordermode matched a constant.
                    if (_posOrderInfo?.ordermode == 4 || _posOrderInfo?.ordermode == 6 || _posOrderInfo?.ordermode == 7 || _posOrderInfo?.ordermode == 14 || _posOrderInfo?.ordermode == 16)
                        if (!string.IsNullOrEmpty(_posOrderInfo.appointmentdate))
                            distributionDesc += "(预订单)";

                    // The delivery description is always appended with a hyphen, even when no
                    // refund mark was added.
                    title = string.Format("{0}-{1}", title, distributionDesc);
                    break;
                }
                case BillType.ChuZhiDanJu:
                    title = "储值单据";
                    break;
                case BillType.KuCunDanJu:
                    title = "库存单据";
                    break;
                case BillType.QingDan:
                {
                    var distributionDesc = string.Empty;
                    // Takeaway covers both an explicit Takeaway source and a None source whose
                    // desk number is the literal takeaway marker.
                    if (_orderSource == OrderSource.Takeaway || (_orderSource == OrderSource.None &&  //外带单部分数据orderSource无法赋值,需根据deskNo具体情况来进行判断
                        !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) &&
                        CurrUserLogin.CurrSaleTradeInfo.DeskNo.Equals("外带")))
                    {
                        if (_orderMode == OrderModeEnum.Meituan)
                        {
                            distributionDesc = "美团外卖";
                        }
                        else if (_orderMode == OrderModeEnum.Eleme)
                        {
                            distributionDesc = "饿了么";
                            // Sub-resource 5 replaces the platform label for both the Eleme and
                            // EBai modes.
                            if (_orderSubResource == 5)
                            {
                                distributionDesc = "淘宝闪购";
                            }
                        }
                        else if (_orderMode == OrderModeEnum.EBai)
                        {
                            distributionDesc = "饿百订单";
                            if (_orderSubResource == 5)
                            {
                                distributionDesc = "淘宝闪购";
                            }
                        }
                        else if (_orderMode == OrderModeEnum.JingDong)
                        {
                            distributionDesc = "京东外卖";
                        }
                        else
                        {
                            // Other takeaway modes get one of two generic labels, chosen by
                            // whether Business is "1".
                            distributionDesc = (CurrUserLogin.Business == "1" ? "外卖" : "外送");
                        }
                    }
                    else if (_orderSource == OrderSource.EatIn)
                    {
                        distributionDesc = CurrUserLogin.Business == "1" ? "堂食" : "店售";
                    }
                    else if (_orderSource == OrderSource.SelfMention)
                    {
                        distributionDesc = "自提";
                    }
                    // The refund mark goes in front of the title, not after it.
                    if (_posSale != null && _posSale.isrefund)
                    {
                        title = "(退)" + title;
                    }
                    // The parts are added in a fixed order: refund mark, title, hyphen and
                    // description, then the sale type in parentheses. A refund pickup sale with
                    // type X and title T becomes (退)T-自提(X).
                    if (!string.IsNullOrWhiteSpace(distributionDesc))
                    {
                        title = string.Format("{0}-{1}", title, distributionDesc);
                    }
                    if (_posSale != null && !string.IsNullOrWhiteSpace(_posSale.SaleType))
                    {
                        title = string.Format("{0}({1})", title, _posSale.SaleType);
                    }
                    break;
                    }
                case BillType.ChuDaDan:
                {
                    var distributionDesc = string.Empty;
                    // TitleAttach is glued to the title with no separator, before the refund mark
                    // or description is added.
                    if (!string.IsNullOrWhiteSpace(TitleAttach))
                    {
                        title = string.Format("{0}{1}", title, TitleAttach);
                    }
                    //外卖单数据赋值orderSource没有赋值需要根据orderMode来进行判断
                    if (_orderSource == OrderSource.Takeaway || (_orderSource == OrderSource.None &&  
                        (_orderMode == OrderModeEnum.Meituan || _orderMode == OrderModeEnum.Eleme || _orderMode == OrderModeEnum.EBai || _orderMode == OrderModeEnum.JingDong ||       
                        //外带单部分数据orderSource无法赋值,需根据deskNo具体情况来进行判断
                        (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) && CurrUserLogin.CurrSaleTradeInfo.DeskNo.Equals("外带"))))) 
                    {
                        if (_orderMode == OrderModeEnum.Meituan)
                        {
                            distributionDesc = "美团外卖";
                        }
                        else if (_orderMode == OrderModeEnum.Eleme)
                        {
                            distributionDesc = "饿了么";
                            if (_orderSubResource == 5)
                            {
                                distributionDesc = "淘宝闪购";
                            }
                        }
                        else if (_orderMode == OrderModeEnum.EBai)
                        {
                            distributionDesc = "饿百订单";
                            if (_orderSubResource == 5)
                            {
                                distributionDesc = "淘宝闪购";
                            }
                        }
                        else if (_orderMode == OrderModeEnum.JingDong)
                        {
                            distributionDesc = "京东外卖";
                        }
                        else
                        {
                            distributionDesc = (CurrUserLogin.Business == "1" ? "外卖" : "外送");
                        }
                    }
                    else if (_orderSource == OrderSource.EatIn)
                    {
                        distributionDesc = CurrUserLogin.Business == "1" ? "堂食" : "店售";
                    }
                    else if (_orderSource == OrderSource.SelfMention || _orderMode == OrderModeEnum.ShopBySelf)
                    {
                        distributionDesc = "自提";
                    }
                    if (_posSale != null && _posSale.isrefund)
                    {
                        title = "(退)" + title;
                    }
                    if (!string.IsNullOrWhiteSpace(distributionDesc))
                    {
                        title = string.Format("{0}-{1}", title, distributionDesc);
                    }
                    if (_posSale != null && !string.IsNullOrWhiteSpace(_posSale.SaleType))
                    {
                        title = string.Format("{0}({1})", title, _posSale.SaleType);
                    }
                    break;
                }
                case BillType.JiaoBanDuiZhangBiao:
                    // The template title is kept unless IsRibanciOrJiaoban is set.
                    title = CurrUserLogin.CurrReadAllOpt.IsRibanciOrJiaoban ? "日班次汇总" : title;
                    break;
                case BillType.ChongZhiPingZheng:
                    // The title is replaced outright by _vipTitle.
                    title = _vipTitle;
                    break;
                case BillType.Refund:
                    break;
                default:
                    break;
            }
            // The reprint suffix is added after every case, so it also lands on fixed titles such
            // as ChuZhiDanJu and on the replaced ChongZhiPingZheng title.
            if (_isRePrint || _isOrderRePrint)
            {
                title += "-重打";
            }
            // Only model.text is written, and only after the full title has been built.
            model.text = title;
        }

        /// <summary>
        /// 小票标题类型格式化
        /// </summary>
        /// <param name="model"></param>
        private void TitleTypeFormat(CustomizeSettlementTemplate model)
        {

        }

        /// <summary>
        /// 小票标题门店名称格式化
        /// </summary>
        /// <param name="model"></param>
        private void TitleStoreNameFormat(CustomizeSettlementTemplate model)
        {
            // The caption is blanked, so the store name printed is the one held in value.
            model.text = "";
            // A blank branch name falls back to the application name followed by a fixed suffix.
            model.value = string.IsNullOrWhiteSpace(CurrUserLogin.BranchName) ? string.Format("{0}旗舰店", POSInformation.ApplicationName) : CurrUserLogin.BranchName;
        }

        /// <summary>
        /// Only the value cell is replaced; the title cell keeps its template caption.
        /// </summary>
        private void VipBalancePrepaidAfterFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var item in model.childs)
                {
                    if (item.id == "vip-balance-prepaid-after-value")
                    {
                        item.text = _vipBalancePrepaidAfter;
                    }
                }
            }
        }

        /// <summary>
        /// This method reuses the ids of the prepaid-after cells: it blanks their title and puts
        /// the time-card goods count in the value cell.
        /// </summary>
        private void TimeCardGoodsCountFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var item in model.childs)
                {
                    switch (item.id)
                    {
                        case "vip-balance-prepaid-after-title":
                            item.text = "";
                            break;
                        case "vip-balance-prepaid-after-value":
                            item.text = _timeCardGoodsInfoCount;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// When _isTimeCard is set, both cells switch to the time-card caption and amount.
        /// Otherwise the title keeps its template text and the value shows the prepaid-before
        /// balance.
        /// </summary>
        private void VipBalancePrepaidBeforeFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var item in model.childs)
                {
                    switch (item.id)
                    {
                        case "vip-balance-prepaid-before-title":
                            if (_isTimeCard)
                            {
                                item.text = "次卡金额: ";
                            }
                            break;
                        case "vip-balance-prepaid-before-value":
                            if (_isTimeCard)
                            {
                                item.text = _timeCardAmount;
                            }
                            else
                            {
                                item.text = _vipBalancePrepaidBefore;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This is the unconditional form of the time-card branch in VipBalancePrepaidBeforeFormat,
        /// writing to the same two cell ids.
        /// </summary>
        private void TimeCardAmountFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var item in model.childs)
                {
                    switch (item.id)
                    {
                        case "vip-balance-prepaid-before-title":
                            item.text = "次卡金额: ";
                            break;
                        case "vip-balance-prepaid-before-value":
                            item.text = _timeCardAmount;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only value is set, so the template's text caption stays in place.
        /// </summary>
        private void VipCardnoFormat(CustomizeSettlementTemplate model)
        {
            model.value = _vipCardNo;
        }
        #endregion
    }
}
