/*
 * Provides the lookups and post-processing steps that the custom print layer of PosCustomPrintAPI
 * uses when it fills a settlement print template. GetIntegralChange takes the current sale or
 * order lines and payments from the shared instance fields, posts them to the points-change
 * service, and returns the response's data object. The unit, tare and barcode lookups read the
 * cached goods and package catalog under CurrUserLogin.CurrReadAllOpt, and return an empty string
 * or null when nothing matches. IsEnableTemplateAndPlan decides whether any enabled print plan
 * applies to a sale mode. Aftermath runs after InitSaleGoodsList and fills, hides, relabels,
 * inserts or removes template items by id, depending on BillType. GetNotesOfCurrGoods and
 * GetPrintGoodsCount format the per-line spec notes and the quantities.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.goods.models;

#endregion

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// 获取积分变化
        /// </summary>
        /// <param name="vipId"></param>
        /// <param name="jiezhangshijian">结账时间</param>
        /// <param name="isLongAmount"></param>
        /// <returns></returns>
        public JObject GetIntegralChange(string vipId, string jiezhangshijian, int isLongAmount)
        {
            // Sale lines take priority: order lines are read only when _posSaleDetails is null,
            // and if both are null no goods are collected and the method returns null.
            var goodsItems = new List<object>();
            var posSalePayments = new List<object>();
            if (_posSaleDetails != null)
            {
                foreach (var posSaleDetail in _posSaleDetails)
                {
                    // amountTotal is the actual unit price times the quantity, sent as a string;
                    // for example, 12.5 × 2 gives "25.0". A null free-of-charge flag counts as not
                    // free and is sent as "0".
                    goodsItems.Add(new
                    {
                        quantity = posSaleDetail.quantity,
                        goodsId = (posSaleDetail.goodsid ?? 0).ToString(),
                        amountTotal = (posSaleDetail.salepriceactual * posSaleDetail.quantity).ToString(),
                        isPass = (posSaleDetail.isfreeofcharge ?? false) ? "1" : "0"
                    });
                }
            }
            else if (_posOrderDetails != null)
            {
                foreach (var posOrderDetail in _posOrderDetails)
                {
                    // A null quantity is treated as 0 only for the amount, which then becomes 0;
                    // the quantity field itself is sent as stored.
                    var quanlity = posOrderDetail.quantity ?? 0;
                    var pass = posOrderDetail.isfreeofcharge ?? false;
                    goodsItems.Add(new
                    {
                        quantity = posOrderDetail.quantity,
                        goodsId = (posOrderDetail.goodsinfoid ?? 0).ToString(),
                        amountTotal = ((posOrderDetail.salepriceactual ?? 0) * quanlity).ToString(),
                        isPass = pass ? "1" : "0"
                    });
                }
            }
            // The service is called only when at least one goods line was built and the payment
            // list is non-null. An empty payment list still triggers the call.
            if (goodsItems.Count != 0 && _posSalePayments !=null )
            {
                posSalePayments.AddRange(_posSalePayments.Select(x => new
                {
                    payId = x.pospaymentid,
                    total = x.amount.ToString()
                }));
                var storeId = CurrUserLogin.PosTenantId;
                var posId = CurrUserLogin.BranchId.ToString();
                var zhuhu = vipId;
                // A first print of a PeiSongDan uses the order code and never flags a gift.
                // Reprints and every other bill type read _posSale, so _posSale must be set in
                // those cases. isGift carries _posSale.isrefund and is sent as "1" or "0".
                var orderOrSaleCode = (BillType == BillType.PeiSongDan && !_isRePrint) ? _posOrderInfo.ordercode : _posSale.salecode;
                var isGift = (BillType == BillType.PeiSongDan && !_isRePrint) ? false : _posSale.isrefund;
                // The payload is wrapped in a top-level data object, and any dates in it are
                // serialized with the given date-time format.
                var result =PosApi.QryIntegralChange(
                    JsonUtil.ObjectToJson(new { data = new { storeId, posId, zhuhu, orderOrSaleCode, isGift = isGift ? "1" : "0", jiezhangshijian, goodsItems, posSalePayments} }, "yyyy-MM-dd HH:mm:ss"));
                // A blank response, or one whose isSuccess is false, falls through to return null.
                if (!string.IsNullOrWhiteSpace(result))
                {
                    var responseFromServer = JsonUtil.JsonToJObject(result);
                    if ((bool)responseFromServer["isSuccess"])
                    {
                        return (JObject)responseFromServer["data"];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 收银根据货品Id获取商品的单位
        /// </summary>
        /// <param name="posOrderDetail"></param>
        /// <returns></returns>
        private string GetUnitNameByPosOrderDetail(PosOrderDetail posOrderDetail)
        {
            // Package lines always get the fixed portion unit label without a catalog lookup.
            // Other lines take the unit of the first goods entry whose id matches goodsinfoid, or
            // null if none matches.
            if(posOrderDetail.ispackage)
            {
                return "份";
            }
            else
            {
                return CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(x=>x.id== posOrderDetail.goodsinfoid).Select(x => x.goodsunitname).FirstOrDefault();
            }
          
        }

        /// <summary>
        /// 获取商品皮重
        /// </summary>
        /// <param name="goodsId">商品Id</param>
        /// <returns></returns>
        public string GetGoodTareByGoodsId(long? goodsId)
        {
            // Tare is returned only when automatic peeling is switched on and the goods entry is a
            // weighed item (toweigh == 1); all other cases give an empty string.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling)
            {
                return "";
            }
            var good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(x => x.id == goodsId && x.toweigh == 1);
            if (good != null)
            {
                return good.GoodTare.ToString();
            }

            return "";
        }

        /// <summary>
        /// 根据货品Id获取商品的单位
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public string GetUnitNameByGoodsId(bool? isPackage, long? goodsId, long? packageId)
        {
            // A null isPackage counts as false. The package catalog is searched only for a package
            // with goodsId 0; a package line with a non-zero goodsId falls through to the ordinary
            // goods lookup below.
            if (isPackage != null && (bool)isPackage)
            {
                if (goodsId == 0)
                {
                    // The package is matched on packageId, not goodsId, because goodsId is 0 in
                    // this branch.
                    var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(x => packageId == x.id);
                    if (package != null)
                    {
                        return package.goodsUnitName;
                    }
                    return "";
                }

            }
            // This lookup serves non-package lines and packages with a real goodsId; if no entry
            // matches, an empty string is returned.
            var posOrderDetail = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(x => x.id == goodsId);
            if (posOrderDetail != null)
            {
                return posOrderDetail.goodsunitname;
            }

            return "";
        }

        /// <summary>
        /// 根据货品Id获取商品的条码
        /// </summary>
        /// <param name="isPackage">是否是套餐</param>
        /// <param name="goodsId">商品Id</param>
        /// <param name="packageId">套餐Id</param>
        /// <returns></returns>
        public string GetBarCodeByGoodsId(bool? isPackage, long? goodsId, long? packageId)
        {
            // barCode starts empty, so a missing package or goods entry returns an empty string
            // rather than null.
            var barCode = string.Empty;

            // The branching mirrors GetUnitNameByGoodsId: only a package whose goodsId is 0 is
            // resolved through the Packages list by packageId.
            if (isPackage != null && (bool)isPackage && goodsId == 0)
            {
                var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(x => packageId == x.id);
                if (package != null)
                {
                    barCode = package.barCode;
                    // The fallback looks in GoodsBarCodeR for rows keyed by packageId and takes
                    // the one with the highest id. For example, rows with ids 3 and 7 give row 7's
                    // barcode.
                    if (string.IsNullOrEmpty(barCode))
                    {
                        //如果空就取最后一个条码信息
                        var goodsBarCodeR = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR.Where(
                            b =>
                                 b.goodsId == packageId).OrderBy(o => o.id).LastOrDefault();
                        if (goodsBarCodeR != null)
                        {
                            barCode = goodsBarCodeR.barCode;
                        }
                    }
                }

            }
            else
            {
                // Non-package lines, and packages with a non-zero goodsId, resolve through the
                // goods catalog.
                var posOrderDetail = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(x => x.id == goodsId);
                if (posOrderDetail != null)
                {
                    barCode = posOrderDetail.barcode;
                    // When the goods entry has no barcode, the GoodsBarCodeR row with the highest
                    // id for that goodsId is used. If there is no such row, the empty value from
                    // the goods entry is returned.
                    if (string.IsNullOrEmpty(barCode))
                    {
                        //如果空就取最后一个条码信息
                        var goodsBarCodeR = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR.Where(
                            b =>
                                 b.goodsId == goodsId).OrderBy(o => o.id).LastOrDefault();
                        if (goodsBarCodeR != null)
                        {
                            barCode = goodsBarCodeR.barCode;
                        }

                    }
                }
            }

            return barCode;
        }

        /// <summary>
        /// 是否启用自定义打印机制
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool IsEnableTemplateAndPlan(string type, int salemode)
        {
            bool isEanble = false;
            // Both the customize-print option and a loaded settlement template are required;
            // otherwise the result is false whatever plans exist.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnableCustomizePrint && CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintTemplate != null)
            {
                List<CustomizeBillPrint> findPlans = null;
                // salemode 1 needs delivery plans, 0 depends on bill type and type, and 2 needs
                // VIP-stored plans. Any other salemode leaves findPlans null, which gives false.
                if (salemode == 1)
                {
                    findPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FindAll(x => x.isEnabled == true && x.printcount > 0 && x.isDelivery == true);
                }
                else if (salemode == 0)
                {
                    // Under salemode 0, a KuCunDanJu bill matches any enabled plan with a positive
                    // print count, whatever its settlement or delivery flags.
                    if (BillType == BillType.KuCunDanJu)
                    {
                        findPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FindAll(x => x.isEnabled == true && x.printcount > 0);
                    }
                    else if (type == "transfer")
                    {
                        // The "transfer" case is the only one that drops the printcount > 0
                        // requirement; an enabled settlement plan with a zero count still counts.
                        findPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FindAll(x => x.isEnabled == true && x.isSettlement == true);
                    }
                    else
                    {
                        findPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FindAll(x => x.isEnabled == true && x.printcount > 0 && x.isSettlement == true);
                    }
                }
                else if (salemode == 2)
                {
                    findPlans = CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan.FindAll(x => x.isEnabled == true && x.printcount > 0 && x.isVipStored == true);
                }
                if (findPlans != null && findPlans.Count > 0)
                {
                    isEanble = true;
                }
            }
            return isEanble;
        }

        /// <summary>
        /// Changes the template list in place. Items are looked up by id with LastOrDefault, so
        /// when an id appears more than once, only the last occurrence is changed.
        /// </summary>
        private void Aftermath(List<CustomizeSettlementTemplate> list)
        {
            // Goods initialization runs first for every bill type, including the early return for
            // a PeiSongDan that has no order info.
            InitSaleGoodsList(list);
            //根据不同单据类型，做不同的组装
            if (BillType == BillType.PeiSongDan)
            {
                if (_posOrderInfo == null)
                {
                    return;
                }
                //自提单
                var takeoutCodeTemp = list.LastOrDefault(x => x.id == "takeout-code");
                if (takeoutCodeTemp != null)
                {
                    takeoutCodeTemp.value = _posOrderInfo.takeOutBarCode;
                }
                // Delivery bills always hide the odd-change-to-stored item, whether or not this is
                // a reprint.
                var oddmentToStored = list.LastOrDefault(x => x.id == "oddmentToStored");
                if (oddmentToStored != null)
                {
                    oddmentToStored.show = false;
                }   
                // Address, receiver, phone and time items are filled only on a first print; on a
                // reprint they keep their template values. Order mode 1, or an empty source field,
                // removes the item from the list instead of hiding it.
                if (_isRePrint == false)
                {
                    //填写地址信息
                    var address = list.LastOrDefault(x => x.id == "shipping-address");
                    if (address != null && !string.IsNullOrEmpty(_posOrderInfo.address)
                        && _posOrderInfo.ordermode != 1)
                    {
                        address.value = _posOrderInfo.address;
                    }
                    else
                    {
                        if (address != null)
                        {
                            list.Remove(address);
                        }
                    }
                    //填写收件人信息
                    var receivernamne = list.LastOrDefault(x => x.id == "receiver");
                    if (receivernamne != null && !string.IsNullOrEmpty(_posOrderInfo.consignee)
                        && _posOrderInfo.ordermode != 1)
                    {
                        receivernamne.value = _posOrderInfo.consignee;
                    }
                    else
                    {
                        if (receivernamne != null)
                        {
                            list.Remove(receivernamne);
                        }
                    }
                    //填写手机号
                    var phonenum = list.LastOrDefault(x => x.id == "receiving-phone");
                    if (phonenum != null && !string.IsNullOrEmpty(_posOrderInfo.mobilephone)
                        && _posOrderInfo.ordermode != 1)
                    {
                        // The phone number is printed in the masked form returned by
                        // GetVipEncryptPhone, not as stored.
                        phonenum.value = PosFuncPub.GetVipEncryptPhone(_posOrderInfo.mobilephone);
                    }
                    else
                    {
                        if (phonenum != null)
                        {
                            list.Remove(phonenum);
                        }
                    }
                    //默认下单时间
                    if (_posOrderInfo != null)
                    {
                        var orderDate = list.LastOrDefault(x => x.id == "base-order-time");
                        if (orderDate != null)
                        {
                            orderDate.value = _posOrderInfo.createat.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        var allocationdate = list.LastOrDefault(x => x.id == "base-time");
                        if (allocationdate != null)
                        {
                            // The time label is chosen from ordermode. For mode 11, flashordertype
                            // 2 gets the same label as mode 2, 1 the same as mode 1, and anything
                            // else the same as the default.
                            switch (_posOrderInfo.ordermode.Value)
                            {
                                case 1:
                                    allocationdate.text = "就餐时间:";
                                    break;
                                case 2:
                                    allocationdate.text = "自提时间:";
                                    break;
                                case 11:
                                    if (_posOrderInfo.flashordertype == 2)
                                    {
                                        allocationdate.text = "自提时间:";
                                    }
                                    else if (_posOrderInfo.flashordertype == 1)
                                    {
                                        allocationdate.text = "就餐时间:";
                                    }
                                    else
                                    {
                                        allocationdate.text = "配送时间:";
                                    }
                                    break;
                                default:
                                    allocationdate.text = "配送时间:";
                                    break;
                            }
                            // Modes 7 and 14 replace the label chosen above with an arrival label.
                            // An empty appointmentdate prints the fixed immediate-arrival text;
                            // otherwise the appointment date is printed. For example, mode 7 with
                            // an appointment date prints that date under the arrival label. All
                            // other modes print allocationdate.
                            if (_posOrderInfo.ordermode == 7 || _posOrderInfo.ordermode == 14)
                            {
                                if (String.IsNullOrEmpty(_posOrderInfo.appointmentdate))
                                {
                                    allocationdate.text = "送达时间:";
                                    allocationdate.value = "立即送达";
                                }
                                else
                                {
                                    allocationdate.text = "送达时间:";
                                    allocationdate.value = _posOrderInfo.appointmentdate;
                                }
                            }
                            else
                            {
                                allocationdate.value = _posOrderInfo.allocationdate;
                            }
                        }
                    }
                }

                //外卖和闪惠配送单，不显示合单计价和应收金额
                if (_posOrderInfo.ordermode == 6 || _posOrderInfo.ordermode == 7 || _posOrderInfo.ordermode == 14 || _posOrderInfo.ordermode == 16)
                {
                    // For order modes 6, 7, 14 and 16, the cost list and paid-amount items are
                    // hidden on both first prints and reprints.
                    var costList = list.LastOrDefault(x => x.id == "cost-list");
                    if (costList != null)
                    {
                        costList.show = false;
                    }
                    var payed = list.LastOrDefault(x => x.id == "payed");
                    if (payed != null)
                    {
                        payed.show = false;
                    }
                }
            }
            else if (BillType == BillType.JieZhangDan && _posSale != null && !_posSale.isrefund)
            {
                var oddmentToStored = list.LastOrDefault(x => x.id == "oddmentToStored");
                // On a non-refund JieZhangDan, the item is processed only if the template has not
                // already hidden it.
                if (oddmentToStored != null && oddmentToStored.show != false)
                {
                    // A null odd-change amount counts as 0. Zero or negative hides the item; a
                    // positive amount prints with up to two decimals, so 3.50 prints as "3.5".
                    decimal storedDeductionAmount = (decimal)(_posSale.oddmentToStored ?? 0);
                    if (storedDeductionAmount <= 0)
                    {
                        oddmentToStored.show = false;
                    }
                    else
                    {
                        oddmentToStored.value = storedDeductionAmount.ToString("0.##");
                    }
                }
            }
            else if (BillType == BillType.ChuDaDan && isChangeMemoAlert == true)
            {
                //出单
                var topComment = list.LastOrDefault(x => x.id == "comment");
                // A deep copy is made so that the original comment item keeps its id, text and
                // font. The copy is forced visible, its font is cleared, and it is inserted right
                // after the comment item. An empty oldMemo prints a fixed placeholder instead.
                if (topComment != null)
                {
                    var orginCommentCopy = JsonUtil.DeepCopy(topComment);
                    orginCommentCopy.id = "oldcomment";
                    orginCommentCopy.text = "原备注：";
                    orginCommentCopy.attrs.font = "";
                    orginCommentCopy.show = true;
                    if (string.IsNullOrEmpty(oldMemo))
                    {
                        orginCommentCopy.value = "无";
                    }
                    else
                    {
                        orginCommentCopy.value = oldMemo;
                    }
                    // IndexOf finds the same last-matching comment item, so the copy lands
                    // directly after it.
                    int index = list.IndexOf(topComment);
                    list.Insert(index + 1, orginCommentCopy);
                }
            }
        }

        private void GetNotesOfCurrGoods(PrintGoodsInfo currGoods, bool isRefund = false)
        {
            // When per-line notes are turned off, the note is always cleared, even if the goods
            // has specs.
            if (_isPrintSingleNote == false)
            {
                currGoods.Note = "";
                return;
            }
            // If the spec list is null or empty, the existing Note is left unchanged rather than
            // cleared.
            if (_posSaleGoodsSpecs != null && _posSaleGoodsSpecs.Count > 0)
            {
                // Specs belong to the goods line through saledetailid matching the print line's
                // Id.
                List<PosSaleGoodsSpec> posSaleGoodsSpecs =
                    _posSaleGoodsSpecs.FindAll(x => x.saledetailid == currGoods.Id);
                if (posSaleGoodsSpecs != null && posSaleGoodsSpecs.Count > 0)
                {
                    currGoods.Note = "";
                    // For refunds, spec prices are printed negated; for example, a price of 2
                    // appears as " ￥-2".
                    var refundnum = isRefund ? -1 : 1;
                    for (int i = 0; i < posSaleGoodsSpecs.Count; i++)
                    {
                        currGoods.Note += posSaleGoodsSpecs[i].goodsspecdescription;
                        // A price is added only when it is positive. On a ChuDaDan bill it also
                        // requires _isPrintTastePrice.
                        if (posSaleGoodsSpecs[i].price > decimal.Zero && (BillType != BillType.ChuDaDan || (BillType == BillType.ChuDaDan && _isPrintTastePrice)))
                        {
                            currGoods.Note += " ￥" + (posSaleGoodsSpecs[i].price * refundnum).ToString();
                        }
                        // Commas go between specs, not after the last one, so two specs "A" and
                        // "B" give "A,B".
                        if (i < posSaleGoodsSpecs.Count - 1)
                        {
                            currGoods.Note += ",";
                        }
                    }
                }

                // A non-blank note is wrapped in brackets with a prefix chosen by
                // CurrUserLogin.Business: "5" gets one prefix and every other value gets the
                // other.
                if (!string.IsNullOrWhiteSpace(currGoods.Note))
                {
                    if (CurrUserLogin.Business == "5")
                    {
                        currGoods.Note = "[备注:" + currGoods.Note + "]";
                    }
                    else
                    {
                        currGoods.Note = "[口味:" + currGoods.Note + "]";
                    }
                }
                else
                {
                    currGoods.Note = "";
                }
            }
        }

        private string GetPrintGoodsCount(decimal quanlity)
        {
            // NumShow 1 allows one decimal place, 2 allows two, and any other value allows three.
            // Trailing zeros are dropped, so 2.500 prints as "2.5" and 3 prints as "3".
            switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
            {
                case 1:
                    return quanlity.ToString("0.#");
                case 2:
                    return quanlity.ToString("0.##");
                default:
                    return quanlity.ToString("0.###");
            }
        }
    }
}
