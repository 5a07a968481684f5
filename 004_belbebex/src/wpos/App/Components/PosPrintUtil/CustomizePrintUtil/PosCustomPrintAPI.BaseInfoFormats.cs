/*
 * Fills in the base-information elements of a customizable receipt template. Each method takes one
 * CustomizeSettlementTemplate element and either sets its text and value or sets show to false so
 * the element is left out. The values come from state held on PosCustomPrintAPI (BillType,
 * _isRePrint, the sale, order, detail, payment and goods lists) and from the logged-in user's
 * options in CurrUserLogin, so that state must be loaded before any of these methods runs. A
 * delivery bill (PeiSongDan) on its first print reads the order info; reprints and other bill
 * types read the sale. The product methods use the template's child cells as a pattern and clone
 * them into rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        #region 基础信息

        /// <summary>
        /// 收银员
        /// </summary>
        /// <param name="model"></param>
        private void BaseOperatorFormat(CustomizeSettlementTemplate model)
        {
            // The cashier name passed in takes priority. Otherwise, when a user is logged in, the
            // sale's cashier id is looked up among employees that are not deleted. The logged-in
            // cashier's name is used when there is no sale or no employee matches. With no
            // logged-in user the field prints empty but stays visible.
            if (!string.IsNullOrWhiteSpace(this._cashiername))
            {
                model.value = this._cashiername;
            }
            else if (CurrUserLogin.CurrentUserRight != null)
            {
                var cashierName = string.Empty;
                if (this._posSale != null)
                {
                    // FindAll followed by FirstOrDefault means that if several employees share the
                    // id, the first one in list order is used.
                    var cashier = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(x =>
                        x.id == this._posSale.cashier && x.isdeleted == false).FirstOrDefault();
                    if (cashier != null)
                    {
                        cashierName = cashier.name;
                    }
                    else
                    {
                        cashierName = CurrUserLogin.CurrentUserRight.CashierName;
                    }
                }
                else
                {
                    cashierName = CurrUserLogin.CurrentUserRight.CashierName;
                }

                model.value = cashierName;
            }
            else
            {
                model.value = string.Empty;
            }
        }

        /// <summary>
        /// 编号
        /// </summary>
        /// <param name="model"></param>
        private void BasePosNumberFormat(CustomizeSettlementTemplate model)
        {
            string salecode = "";
            // The first print of a delivery bill reads the order's poscode, so _posOrderInfo must
            // be set in that case. Reprints and all other bill types read the sale, where a
            // missing sale gives null and the field is hidden.
            if (this.BillType == BillType.PeiSongDan && !_isRePrint)
            {
                salecode = _posOrderInfo.poscode;
            }
            else
            {
                salecode = this._posSale?.poscode;
            }

            if (string.IsNullOrEmpty(salecode))
            {
                model.show = false;
                return;
            }

            model.value = salecode;
        }

        /// <summary>
        /// 序号
        /// </summary>
        /// <param name="model"></param>
        private void BaseTableFormat(CustomizeSettlementTemplate model)
        {
            string text;
            if (this.BillType == BillType.PeiSongDan && !_isRePrint)
            {
                // Without order info the method returns before setting text or value, so the
                // template's own label and value print unchanged.
                if (this._posOrderInfo == null) return;

                string salecode = "";
                // Order modes 1 and 2 print the table code under the table label when one exists.
                // Otherwise they, like every other mode, print a serial number.
                if (this._posOrderInfo.ordermode == 1 || _posOrderInfo.ordermode == 2)
                {
                    if (!string.IsNullOrEmpty(_posOrderInfo.tablecode))
                    {
                        model.text = "桌台:";
                        salecode = this._posOrderInfo.tablecode;
                    }
                    else
                    {
                        model.text = "序号:";
                        // Keeps the last PrintNoDigit characters: with ordercode "XY000123" and
                        // PrintNoDigit 3 this gives "123". Substring throws if the code is shorter
                        // than PrintNoDigit.
                        salecode = this._posOrderInfo.ordercode.Substring(_posOrderInfo.ordercode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit,
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                    }
                }
                else
                {
                    // For other order modes, a non-empty meituandayseq is printed as it is, in
                    // place of the trimmed order code.
                    if (string.IsNullOrEmpty(_posOrderInfo.meituandayseq))
                    {
                        salecode = this._posOrderInfo.ordercode.Substring(_posOrderInfo.ordercode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit,
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                    }
                    else
                    {
                        salecode = this._posOrderInfo.meituandayseq;
                    }
                    model.text = "序号:";
                }

                text = salecode;
            }
            else
            {
                string str = "";
                bool isTableText = false;
                // When tables are enabled, a desktop number or a sale table code switches the
                // label to the table label. It also skips the serial-mode label and the prefix
                // below.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    if (!string.IsNullOrWhiteSpace(this._desktopNumber) || !string.IsNullOrEmpty(_posSale?.tablecode))
                    {
                        model.text = "桌台:";
                        isTableText = true;
                    }
                }

                if (!isTableText)
                {
                    // SerialMode picks the label: 2 gives the table label, 3 the pickup-number
                    // label, and any other value the serial label. A non-blank desktop number then
                    // forces the table label.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                    {
                        model.text = "桌台:";
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                    {
                        model.text = "取餐号:";
                    }
                    else
                    {
                        model.text = "序号:";
                    }

                    if (!string.IsNullOrWhiteSpace(this._desktopNumber))
                    {
                        model.text = "桌台:";
                    }

                    // The configured prefix is used only when IsPrintPrefix is 1 and
                    // PrintPrefixNew is not null. It can still be cleared further down.
                    if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix == 1) &&
                    (CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew != null))
                    {
                        str = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;
                    }
                }

                // The printed number is chosen by later assignments overriding earlier ones. The
                // order is: trimmed salecode, then sale table code, then desktop number, and
                // finally meituandayseq from the order info, which also drops the prefix.
                string salecode = string.Empty;
                if (this._posSale?.salecode != null)
                {
                    // Trims the sale code the same way as the order code above, so the same length
                    // precondition on PrintNoDigit applies.
                    salecode = this._posSale.salecode.Substring(this._posSale.salecode.Length - CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit,
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit);
                }

                if (!string.IsNullOrEmpty(this._posSale?.tablecode))
                {
                    salecode = this._posSale.tablecode;
                }

                if (!string.IsNullOrWhiteSpace(this._desktopNumber))
                {
                    salecode = this._desktopNumber;
                }

                // Delivery bills that reach this branch, such as reprints, never carry the prefix.
                // Orders in mode 1 or 2 don't either.
                if (this.BillType == BillType.PeiSongDan)
                {
                    str = "";
                }

                if (this._posOrderInfo != null)
                {
                    if (this._posOrderInfo.ordermode == 1 || this._posOrderInfo.ordermode == 2)
                    {
                        str = "";
                    }

                    if (!string.IsNullOrEmpty(this._posOrderInfo.meituandayseq))
                    {
                        salecode = this._posOrderInfo.meituandayseq;
                        str = "";
                    }
                }

                // Example: prefix "A", a salecode ending in "0042", PrintNoDigit 4, and no table
                // code, desktop number or day sequence gives "A0042".
                text = str + salecode;
            }

            model.value = text;
        }

        /// <summary>
        /// 接账时间
        /// </summary>
        /// <param name="model"></param>
        private void BaseTimeFormat(CustomizeSettlementTemplate model)
        {
            switch (this.BillType)
            {
                case BillType.XiaoFeiDan:
                    break;
                case BillType.JieZhangDan:
                    break;
                case BillType.PeiSongDan:
                    break;
                case BillType.ChuZhiDanJu:
                    break;
                case BillType.YuDaDan:
                    break;
                case BillType.KuCunDanJu:
                    break;
                case BillType.ChuDaDan:
                    break;
                case BillType.QingDan:
                    break;
                case BillType.JiaoBanDuiZhangBiao:
                    break;
                case BillType.ChongZhiPingZheng:
                    break;
                case BillType.Refund:
                    break;
            }

            // The value comes from _jieZhangShiJian whatever the bill type. A blank value hides
            // the line rather than printing an empty time.
            model.value = this._jieZhangShiJian;
            if (string.IsNullOrWhiteSpace(model.value))
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 重打小票接账订单时间
        /// </summary>
        /// <param name="model"></param>
        private void RePrintTimeFormat(CustomizeSettlementTemplate model)
        {
            switch (this.BillType)
            {
                case BillType.XiaoFeiDan:
                    // On consumption bills the current time is printed only on a reprint whose
                    // settlement time is not already the current time. First prints hide this
                    // line.
                    if (this._isRePrint && !this._jieZhangShiJianIsCurrentTime)
                    {
                        model.value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        model.show = false;
                    }

                    break;
                case BillType.JieZhangDan:
                case BillType.PeiSongDan:
                case BillType.ChuZhiDanJu:
                case BillType.YuDaDan:
                case BillType.KuCunDanJu:
                case BillType.ChuDaDan:
                case BillType.QingDan:
                case BillType.JiaoBanDuiZhangBiao:
                case BillType.ChongZhiPingZheng:
                    // The listed bill types always print the current time at formatting. Refund
                    // and any unlisted type fall to default and hide the line.
                    model.value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    break;
                default:
                    model.show = false;

                    break;
            }
        }

        /// <summary>
        /// 应找零款
        /// </summary>
        /// <param name="model"></param>
        private void ChangeOddmentFormat(CustomizeSettlementTemplate model)
        {
            decimal totalValue = default(decimal);
            // Only payments with paymentcode "0" are summed, and the absolute value is printed.
            // For example, amounts -3.5 and -1.5 print as "5".
            if (this._posSalePayments != null)
            {
                var posSalePayments = this._posSalePayments.FindAll(x => x.paymentcode == "0");
                if (posSalePayments != null && posSalePayments.Count > 0)
                {
                    totalValue = posSalePayments.Sum(x => x.amount);
                }
                else
                {
                    // With no such payment the line is hidden, but for consumption and delivery
                    // bills the value is still set to "0". Only those two bill types can show the
                    // change line at all.
                    model.show = false;
                }
                if (this.BillType == BillType.XiaoFeiDan || this.BillType == BillType.PeiSongDan)
                {
                    model.value = Math.Abs(totalValue).ToString("0.##");
                }
                else
                {
                    model.show = false;
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        /// <param name="model"></param>
        private void CommentFormat(CustomizeSettlementTemplate model)
        {
            if (this.BillType == BillType.PeiSongDan && !this._isRePrint)
            {
                // Returns without hiding when order info is missing, so the template's value
                // prints. An empty order remark hides the line.
                if (this._posOrderInfo == null) return;

                if (string.IsNullOrEmpty(this._posOrderInfo.remark))
                {
                    model.show = false;
                    return;
                }
                model.value = _posOrderInfo.remark;
            }
            else if (this.BillType == BillType.ChuDaDan && isChangeMemoAlert)
            {
                model.text = "修改备注：";
                model.attrs.font = "WH";
                model.show = true;
                if (string.IsNullOrEmpty(_posSale?.remark))
                {
                    model.value = "无";
                    return;
                }

                model.value = _posSale.remark;
            }
            else
            {
                // Every other case prints the sale remark and hides the line when there is no sale
                // or the remark is empty.
                if (string.IsNullOrEmpty(this._posSale?.remark))
                {
                    model.show = false;
                    return;
                }

                model.value = this._posSale.remark;
            }
        }

        /// <summary>
        /// 商品总计金额
        /// </summary>
        /// <param name="model"></param>
        private void CommoditySumFormat(CustomizeSettlementTemplate model)
        {
            // The NotPrintJiaoBanDetail option hides both this totals row and the detail rows
            // built by CommodityFormat.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail)
            {
                model.show = false;
                return;
            }

            // The child cells act as a pattern. They are cloned, the list is cleared, and each
            // clone is refilled and re-added in the same order, so the row keeps its column
            // layout. An element without children is hidden.
            if (model.childs != null && model.childs.Count > 0)
            {
                List<CustomizeSettlementTemplate> cloneChilds = model.childs.CloneList();
                model.childs.Clear();
                foreach (CustomizeSettlementTemplate settlementTemplate in cloneChilds)
                {
                    CustomizeSettlementTemplate setSettlementTemplate = settlementTemplate.CloneObj();
                    switch (setSettlementTemplate.id)
                    {
                        case "commodity-sum-name":
                            setSettlementTemplate.AllowedColSpan = true;
                            setSettlementTemplate.text = this._indentString + "合计";
                            break;
                        case "commodity-sum-num":
                            setSettlementTemplate.AllowedColSpan = false;
                            // Weighed items (ToWeight) count toward the weight cell, not the
                            // quantity cell. For example, items with SalesAmount 2 and 3 plus a
                            // weighed 1.25 give quantity "5" and weight "1.25".
                            setSettlementTemplate.text = this._indentString + this.GoodsSalesInfos.Sum(item => item.ToWeight ? 0 : item.SalesAmount).ToString("0.###");
                            setSettlementTemplate.attrs.align = "center";
                            break;
                        case "commodity-sum-price":
                            setSettlementTemplate.AllowedColSpan = false;
                            // The price cell sums ReceivedAmount over all goods with two fixed
                            // decimals, for example 12.5 and 7 print "19.50".
                            setSettlementTemplate.text = this._indentString + this.GoodsSalesInfos.Sum(item => item.ReceivedAmount).ToString("F2");
                            setSettlementTemplate.attrs.align = "right";
                            break;
                        case "commodity-sum-weight":
                            setSettlementTemplate.AllowedColSpan = false;
                            setSettlementTemplate.text = this._indentString + this.GoodsSalesInfos.Sum(item => item.ToWeight ? item.SalesAmount : 0).ToString("0.###");
                            setSettlementTemplate.attrs.align = "center";
                            break;
                        default:
                            setSettlementTemplate.AllowedColSpan = false;
                            // Cells with an id not listed here print only two indents, so they
                            // keep their column without a value.
                            setSettlementTemplate.text = this._indentString + this._indentString;
                            break;

                    }

                    model.childs.Add(setSettlementTemplate);
                }
                model.ColumnCount = model.childs.Count;
            }
            else
            {
                model.show = false;
            }
        }
        /// <summary>
        /// 商品交班明细
        /// </summary>
        /// <param name="model"></param>
        private void CommodityFormat(CustomizeSettlementTemplate model)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.NotPrintJiaoBanDetail)
            {
                model.show = false;
                return;
            }

            if (model.childs != null && model.childs.Count > 0)
            {
                // ColumnCount is taken from the header cells before any rows are added. It stays
                // the per-row cell count even though childs then grows by one full row per
                // product.
                model.ColumnCount = model.childs.Count;
                foreach (CustomizeSettlementTemplate settlementTemplate in model.childs)
                {
                    // The original child cells stay as the header row; only their alignment is set
                    // here, and ids not listed keep their alignment.
                    switch (settlementTemplate.id)
                    {
                        case "commodity-name":
                            settlementTemplate.attrs.align = "left";
                            break;
                        case "commodity-num":
                            settlementTemplate.attrs.align = "center";
                            break;
                        case "commodity-price":
                            settlementTemplate.attrs.align = "right";
                            break;
                        case "commodity-weight":
                            settlementTemplate.attrs.align = "center";
                            break;
                    }
                }
                // The cells are copied here so the loop below can append to model.childs without
                // iterating the list it changes.
                List<CustomizeSettlementTemplate> cloneChilds = model.childs.CloneList();
                // Sales are grouped by id together with the indented name, so one id under two
                // names gives two rows. Each group appends a clone of every header cell, filled
                // with its name, count, amount or weight. Cells with other ids are copied
                // unchanged.
                foreach (var item in this.GoodsSalesInfos.GroupBy(gsi => new { gsi.GoodsId, GoodsName = this._indentString + gsi.GoodsName }))
                {
                    foreach (CustomizeSettlementTemplate settlementTemplate in cloneChilds)
                    {
                        CustomizeSettlementTemplate setSettlementTemplate = settlementTemplate.CloneObj();
                        switch (setSettlementTemplate.id)
                        {
                            case "commodity-name":
                                setSettlementTemplate.AllowedColSpan = true;
                                setSettlementTemplate.text = item.Key.GoodsName;
                                break;
                            case "commodity-num":
                                setSettlementTemplate.AllowedColSpan = false;
                                setSettlementTemplate.text = item.Sum(d => d.ToWeight ? 0 : d.SalesAmount).ToString("0.###");
                                break;
                            case "commodity-price":
                                setSettlementTemplate.AllowedColSpan = false;
                                setSettlementTemplate.text = item.Sum(d => d.ReceivedAmount).ToString("F2");
                                break;
                            case "commodity-weight":
                                setSettlementTemplate.AllowedColSpan = false;
                                setSettlementTemplate.text = item.Sum(d => d.ToWeight ? d.SalesAmount : 0).ToString("0.###");
                                break;
                        }

                        model.childs.Add(setSettlementTemplate);
                    }
                }
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 本单优惠
        /// </summary>
        /// <param name="model"></param>
        private void CostListFormat(CustomizeSettlementTemplate model)
        {
            var value = decimal.Zero;
            if (this.BillType == BillType.PeiSongDan && !this._isRePrint)
            {
                // Returns without hiding when order info is missing, which leaves the template's
                // value in place.
                if (this._posOrderInfo == null) return;

                if (this._posOrderInfo.totalamount != null && this._posOrderInfo.receivedamount != null)
                {
                    // The discount is total minus received: a total of 58.00 with 50.00 received
                    // prints "8". When either amount is null the value stays zero and the line is
                    // hidden.
                    value = (decimal)(_posOrderInfo.totalamount - _posOrderInfo.receivedamount);
                }
            }
            else
            {
                // Other bills print the sale's discountamount. A missing sale counts as zero, and
                // zero or negative discounts hide the line.
                value = this._posSale?.discountamount ?? decimal.Zero;
            }

            if (value <= decimal.Zero)
            {
                model.show = false;
                return;
            }

            model.value = value.ToString("0.##");
        }

        /// <summary>
        /// 开单员
        /// </summary>
        /// <param name="model"></param>
        private void CreatOrderPerFormat(CustomizeSettlementTemplate model)
        {
            // Always prints the logged-in cashier's name rather than the sale's cashier. It needs
            // CurrentUserRight to be non-null.
            model.value = CurrUserLogin.CurrentUserRight.CashierName;
        }

        /// <summary>
        /// 产品配方
        /// </summary>
        /// <param name="model"></param>
        private void DishCommentFormat(CustomizeSettlementTemplate model)
        {
            // Stores the element's visibility in _isPrintSingleNote and clears its text and value.
            // The element itself then prints nothing, while the flag stays on the instance for
            // other formatting.
            this._isPrintSingleNote = model.show;
            model.text = "";
            model.value = "";
        }

        /// <summary>
        /// 结尾语
        /// </summary>
        /// <param name="model"></param> 
        private void FooterWordsFormat(CustomizeSettlementTemplate model)
        {
        }

        /// <summary>
        /// 封面
        /// </summary>
        /// <param name="model"></param>
        private void InvoiceFormat(CustomizeSettlementTemplate model)
        {
            try
            {
                // The link ends with the sale code, or with the order code when there is no sale.
                // Any exception while building it is logged and the element is hidden.
                var backTrackUrl = PosServiceConfig.Backtracking + "/portal/BigScreen/commentIndex?tenantId=" +
                                   CurrUserLogin.PosTenantId + "&branchId=" + CurrUserLogin.BranchId +
                                   "&saleCode=" + ((this._posSale != null) ? this._posSale.salecode : this._posOrderInfo.ordercode);

                model.text = "扫码查看电子小票:";
                model.value = backTrackUrl;
            }
            catch (Exception ex)
            {
                _log.Error("扫码查看电子小票错误。", ex);
                model.show = false;
            }
        }

        /// <summary>
        /// 异常订单
        /// </summary>
        /// <param name="currentTemplate"></param>
        private void AbnormalOrderFormat(List<CustomizeSettlementTemplate> currentTemplate)
        {
            // Only handover reports with abnormal-payment info are changed. The count (Item2) gets
            // a trailing 笔 and the amount (Item3) two decimals. Other child ids, and a template
            // without an abnormal-order block, are left as they are.
            if (this.BillType == BillType.JiaoBanDuiZhangBiao && this._abnormalPaymentInfo != null)
            {
                var abnormalTemplate = currentTemplate.FirstOrDefault(item => item.id == "abnormal-order");
                if (abnormalTemplate != null)
                {
                    foreach (var child in abnormalTemplate.childs)
                    {
                        if (child.id == "abnormal-order-count")
                        {
                            child.text = this._abnormalPaymentInfo.Item2.ToString() + "笔";
                        }
                        else if (child.id == "abnormal-order-price")
                        {
                            child.text = this._abnormalPaymentInfo.Item3.ToString("F2");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 赠单
        /// </summary>
        /// <param name="model"></param>
        private void GiveAwayFormat(CustomizeSettlementTemplate model)
        {
            decimal value = default(decimal);
            if (this.BillType == BillType.PeiSongDan && !this._isRePrint)
            {
                value = this._posOrderInfo.giveamount;
            }
            else
            {
                value = this._posSale?.giveamount ?? decimal.Zero;
            }

            // Zero or negative give amounts hide the line. Otherwise, for example, 12.50 prints
            // "12.5".
            if (value <= decimal.Zero)
            {
                model.show = false;
                return;
            }

            model.value = value.ToString("0.##");
        }

        /// <summary>
        /// 上下班时间
        /// </summary>
        /// <param name="model"></param>
        private void OfficeTimeFormat(CustomizeSettlementTemplate model, string _startTime = "", string _endTime = "")
        {
            // The plain ids and the base- prefixed ids are handled the same way. An explicit start
            // or end string wins; otherwise start defaults to the current user's login time and
            // end to the current time. Any other id leaves the model untouched.
            switch (model.id)
            {
                case "business-time":
                case "base-business-time":
                    model.text = "上班时间:";
                    if (!string.IsNullOrEmpty(_startTime))
                    {
                        model.value = _startTime;
                    }
                    else
                    {
                        model.value = ServiceLocator.CurrentUser.LoginTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    break;
                case "delivery-time":
                case "base-delivery-time":
                    model.text = "交班时间:";
                    if (!string.IsNullOrEmpty(_endTime))
                    {
                        model.value = _endTime;
                    }
                    else
                    {
                        model.value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    break;
            }
        }

        /// <summary>
        /// 原价合计
        /// </summary>
        /// <param name="model"></param>
        private void OriginalPriceFormat(CustomizeSettlementTemplate model)
        {
            // num is -1 and is used to flip the received amount of returned lines.
            int num = -1;
            decimal value = default(decimal);
            if (this.BillType == BillType.PeiSongDan && !this._isRePrint)
            {
                model.text = "商品金额：";
                if (this._posOrderDetails == null) return;
                // First delivery prints sum salepriceactual times quantity over the order details,
                // with a null price or quantity counting as zero. A missing detail list returns
                // with only the label changed.
                for (int i = 0; i < this._posOrderDetails.Count; i++)
                {
                    decimal salePriceActual =
                        this._posOrderDetails[i].salepriceactual != null
                            ? this._posOrderDetails[i].salepriceactual.Value
                            : decimal.Zero;
                    try
                    {
                        value = value + salePriceActual *
                            (this._posOrderDetails[i].quantity != null ? this._posOrderDetails[i].quantity.Value : decimal.Zero);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("OriginalPriceFormat 出错", ex);
                    }
                }
            }
            else
            {
                var removeMemberPackage = decimal.Zero;//刨去会价格里面的套餐商品
                if (this._posSaleDetails != null)
                {
                    for (int d = 0; d < this._posSaleDetails.Count; d++)
                    {
                        // Detail rows whose isrefund is true are skipped and add nothing to the
                        // total.
                        if (this._posSaleDetails[d].isrefund != null &&
                            (this._posSaleDetails[d].isrefund != null &&
                             (this._posSaleDetails[d].isrefund != null && this._posSaleDetails[d].isrefund.Value)))
                        {
                            continue;
                        }

                        var prime = this._posSaleDetails[d].primeSaleprice;//商品原价 saleprice
                        // Rows that are parts of a package (packageid and parentpackagid both
                        // non-zero) add no price of their own, though a flavor surcharge can still
                        // be added.
                        if (this._posSaleDetails[d].packageid != 0 && this._posSaleDetails[d].parentpackagid.GetValueOrDefault() != 0)
                        {
                            prime = 0;
                        }

                        // The flavor surcharge is spread per unit. For example, prime 12.50,
                        // flavorprice 3 and quantity 2 give 14.00, and the line total below adds
                        // 28.00.
                        if (this._posSaleDetails[d].flavorprice != null && this._posSaleDetails[d].quantity != 0)
                            prime += (this._posSaleDetails[d].flavorprice / this._posSaleDetails[d].quantity)??0;

                        // Under any of these rounding settings, each row's
                        // BarcodeSingleWipeOutAmount is collected and subtracted from the total
                        // once, after the loop.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange != 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 4)
                        {
                            #region

                            //将抹零金额增加到模型上
                            if (this._posSaleDetails[d].isrefund != null && this._posSaleDetails[d].isrefund.Value)
                            {
                                prime *= -1;
                                removeMemberPackage += this._posSaleDetails[d].BarcodeSingleWipeOutAmount * -1;
                            }
                            else
                            {
                                removeMemberPackage += this._posSaleDetails[d].BarcodeSingleWipeOutAmount;
                            }
                            #endregion
                        }

                        if (this._posSaleDetails[d].isrefund != null && (this._posSaleDetails[d].isrefund != null && (this._posSaleDetails[d].isrefund != null && this._posSaleDetails[d].isrefund.Value && this._posSaleDetails[d].AmountReturned != decimal.Zero)))
                        {
                            value = (value) + Math.Round(Convert.ToDecimal(this._posSaleDetails[d].receivedamount * num), 2, MidpointRounding.AwayFromZero);
                            continue;
                        }
                        // Each line is rounded to two places, away from zero, and a zero quantity
                        // counts as one unit.
                        value += Math.Round(prime * ((this._posSaleDetails[d].quantity == decimal.Zero) ? decimal.One : this._posSaleDetails[d].quantity), 2, MidpointRounding.AwayFromZero);
                    }
                }

                if (removeMemberPackage != decimal.Zero)
                {
                    value -= removeMemberPackage;
                }
            }

            // A zero total hides the line; a negative total still prints.
            if (value != decimal.Zero)
            {
                model.value = value.ToString("0.##");
                return;
            }

            model.show = false;
        }

        /// <summary>
        /// 其他经营分析
        /// </summary>
        /// <param name="model"></param>
        private void OtherAnalyseFormat(CustomizeSettlementTemplate model)
        {
        }

        /// <summary>
        /// 平均值
        /// </summary>
        /// <param name="model"></param> 
        private void OtherAverageFormat(CustomizeSettlementTemplate model)
        {
            // Refunded sales subtract their total but still count in the divisor. For example, 100
            // and 50 with a refunded 30 give (100 + 50 - 30) / 3 = 40.
            if (this._posSales != null && this._posSales.Count > 0)
            {
                model.text = _indentString + model.text;
                model.value =
                    (this._posSales.Sum(sale => !sale.isrefund ? sale.totalamount : -sale.totalamount) /
                     this._posSales.Count).ToString("0.##");
            }
            else
            {
                model.show = false;
            }
        }

        /// <summary>
        /// 登出会员
        /// </summary>
        /// <param name="model"></param>
        private void OtherLogoffFormat(CustomizeSettlementTemplate model)
        {
            if (this._logoutCardHistories != null && this._logoutCardHistories.Count > 0
                                                  && model.childs != null && model.childs.Count > 0)
            {
                // ColumnCount is the template's cell count, and each logout history adds one name
                // cell and one type cell as a row.
                model.ColumnCount = model.childs.Count;

                // A cell the template lacks is null, and then no rows are added. Both cells are
                // captured before the child list is cleared.
                var nameModel = model.childs.FirstOrDefault(c => c.id == "other-logoff-name");
                var typeModel = model.childs.FirstOrDefault(c => c.id == "other-logoff-type");

                model.childs.Clear();
                if (nameModel != null && typeModel != null)
                {
                    foreach (var logoutCard in this._logoutCardHistories)
                    {
                        var name = nameModel.CloneObj();
                        // A blank phone prints a placeholder. Type 0 prints card cancellation and
                        // any other type prints card reissue.
                        name.text = this._indentString + (string.IsNullOrWhiteSpace(logoutCard.phone) ? "手机号不存在" : logoutCard.phone);
                        model.childs.Add(name);
                        var type = typeModel.CloneObj();
                        type.text = (logoutCard.type == 0) ? "卡注销" : "卡补办";
                        model.childs.Add(type);
                    }
                }
            }
            else
            {
                model.show = false;
            }
        }
        #endregion
    }
}
