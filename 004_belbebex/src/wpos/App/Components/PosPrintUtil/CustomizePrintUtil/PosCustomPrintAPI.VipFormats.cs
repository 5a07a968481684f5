/*
 * Fills the member, prepaid, time-card and denomination sections of a customizable receipt
 * template by writing text, value, show and ColumnCount onto CustomizeSettlementTemplate nodes.
 * VIPFormat picks a member id by bill type and queries member data through PosApi. It then fills
 * the child rows from the sale's own member fields, or, when the sale carries none, from the
 * queried JSON plus a points-change lookup keyed by the settlement-time property. The smaller
 * formatters copy precomputed fields of the class into their node. DenominationFormat repeats its
 * child rows once per qualifying MZK payment. Each method changes the node passed in and hides
 * content by setting show to false or blanking text and value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// Settlement time as "yyyy-MM-dd HH:mm:ss", chosen per bill type. Reading it has a side
        /// effect: it clears _jieZhangShiJianIsCurrentTime and sets it again only when the current
        /// clock is used. The flag therefore describes only the most recent read. Bill types with
        /// no case here, and some PeiSongDan paths, return an empty string.
        /// </summary>
        private string _jieZhangShiJian
        {
            get
            {
                var jieZhangShiJian = "";
                // Reset on every read so a stale true from an earlier call cannot survive a path
                // that uses a stored time.
                this._jieZhangShiJianIsCurrentTime = false;
                switch (this.BillType)
                {
                    case BillType.JieZhangDan:
                    case BillType.ChuDaDan:
                    case BillType.QingDan:
                        // A sale not yet paid has no payat, so the current time is printed and the
                        // flag records that it was substituted.
                        if (this._posSale.payat != null)
                        {
                            jieZhangShiJian = this._posSale.payat.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            this._jieZhangShiJianIsCurrentTime = true;
                            jieZhangShiJian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }

                        break;
                    case BillType.YuDaDan:
                        var tableopenat = this._posSale.tableopenat;
                        // YuDaDan prints the table-open time and never touches the flag.
                        jieZhangShiJian = this._posSale.tableopenat.ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                    case BillType.PeiSongDan:
                        // On a reprint, only orderstatus 4 yields a time (the current one); any
                        // other status returns an empty string.
                        if (this._isRePrint)
                        {
                            if (this._posSale.orderstatus == 4)
                            {
                                this._jieZhangShiJianIsCurrentTime = true;
                                jieZhangShiJian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        else
                        {
                            // First print of a delivery bill uses the order's allocationdate
                            // string exactly as stored, with no reformatting. It does so only when
                            // paystatus is nonzero and the date is present, otherwise it returns
                            // an empty string.
                            if (this._posOrderInfo != null)
                            {
                                if (this._posOrderInfo.paystatus != 0
                                    && !string.IsNullOrEmpty(this._posOrderInfo.allocationdate))
                                {
                                    jieZhangShiJian = this._posOrderInfo.allocationdate;
                                }
                            }
                        }
                        break;
                    case BillType.Refund:
                        // Refund falls back to the current time but, unlike the cases above,
                        // leaves the flag false.
                        jieZhangShiJian = (this._posSale.payat ?? DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                }
                return jieZhangShiJian;
            }
        }

        /// <summary>
        /// Works in two phases. It first resolves the member id from the bill type and fetches
        /// member JSON, hiding the section when there is no member. It then fills the children of
        /// model, either from the sale record or from the JSON. The list argument is used only to
        /// read the changeoddment node and to hide the node with id "vip".
        /// </summary>
        private void VIPFormat(List<CustomizeSettlementTemplate> list, CustomizeSettlementTemplate model)
        {
            string vipJson = "";
            // These bill types take the id from the sale. A null vipid compares false against 0,
            // so a sale without a member hides the section.
            if (BillType == BillType.QingDan || BillType == BillType.YuDaDan || BillType == BillType.Refund)
            {
                if (_posSale.vipid > 0)
                {
                    vipJson = PosApi.QryVipById(_posSale.vipid.ToString());
                }
                else
                {
                    model.show = false;
                }
            }
            else if (BillType == BillType.PeiSongDan)
            {
                // For delivery bills a first print reads the member id from the order info and a
                // reprint reads it from the sale. A null id becomes 0 and hides the section.
                long vipid = 0;
                if (!_isRePrint)
                {
                    long id = 0;
                    if(_posOrderInfo.vipid!=null)
                    {
                        id = (long) _posOrderInfo.vipid;
                    }
                    vipid = id;
                }
                else
                {
                    long id = 0;
                    if(_posSale.vipid!=null)
                    {
                        id = (long) _posSale.vipid;
                    }
                    vipid = id;
                }
                if (vipid > 0)
                {
                    vipJson = PosApi.QryVipById(vipid.ToString());
                }
                else
                {
                    model.show = false;
                }
            }
            else
            {
                // Every other bill type, including JieZhangDan and ChuDaDan, never prints this
                // section.
                vipJson = "";
                model.show = false;
            }
            // show is only ever cleared here, never set to true. A node that arrives hidden
            // therefore also returns early.
            if (!model.show)
            {
                return;
            }
            try
            {
                #region  以销售单为主：未保存订单、暂存销售单
                // Sale-first branch: it is taken when the sale itself carries any member field.
                // All rows except the card number come from the sale, and vipJson is consulted
                // only for vip-card.
                if (_posSale != null && (_posSale.vipname != null || _posSale.vipStore != null || _posSale.viptel != null || _posSale.integralChange != null || _posSale.integralBalance != null))
                {
                    var childs = model.childs;
                    // Without children there is nothing to fill. The member section stays visible
                    // with whatever the template holds.
                    if (childs == null || childs.Count <= 0)
                    {
                        return;
                    }
                    for (var i = 0; i < childs.Count; i++)
                    {
                        var value = "";
                        switch (childs[i].id)
                        {
                            // vip-card is the only case that breaks out of the switch; every other
                            // case continues. The JSON parse below therefore runs only for the
                            // card row.
                            case "vip-card":
                                if (string.IsNullOrEmpty(vipJson))
                                {
                                    childs[i].value = childs[i].text = "";
                                    continue;
                                }
                                break;
                            case "vip-name":
                                value = _posSale.vipname;
                                if (string.IsNullOrEmpty(value))
                                {
                                    childs[i].value = childs[i].text = "";
                                    continue;
                                }
                                childs[i].value = value;
                                continue;
                            case "vip-phone":
                                // vipPhone is preferred and viptel is the fallback. The chosen
                                // number is masked by GetVipEncryptPhone before printing, and the
                                // label is rewritten.
                                value = string.IsNullOrEmpty(_posSale.vipPhone) ? _posSale.viptel : _posSale.vipPhone;
                                if (string.IsNullOrEmpty(value))
                                {
                                    childs[i].value = childs[i].text = "";
                                    continue;
                                }
                                else
                                {
                                    childs[i].text = "会员手机号:";
                                }
                                value = PosFuncPub.GetVipEncryptPhone(value);
                                childs[i].value = value;
                                continue;
                            case "vip-stored":
                                value = _posSale.vipStore;
                                if (string.IsNullOrEmpty(value))
                                {
                                    childs[i].value = childs[i].text = "";
                                    continue;
                                }
                                childs[i].value = value;
                                continue;
                            case "vip-points-change":
                                // Points change prints only for QingDan, PeiSongDan and Refund.
                                // For other types the row is skipped without blanking, so it keeps
                                // the template's own text and value.
                                if (BillType != BillType.QingDan && BillType != BillType.PeiSongDan && BillType != BillType.Refund)
                                    continue;
                                value = _posSale.integralChange;//取销售单中的积分变化
                                // The value must parse as a decimal to print. For example, "12" or
                                // "-5" is shown as stored, while a non-numeric string blanks the
                                // row.
                                if (!string.IsNullOrEmpty(value) && Decimal.TryParse(value, out var change))
                                {
                                    childs[i].value = value;
                                }
                                else
                                {
                                    childs[i].value = childs[i].text = "";
                                }
                                continue;
                            case "vip-points":
                                value = _posSale.integralBalance;//取销售表的积分余额
                                // The balance string is printed as stored, without parsing, under
                                // a fixed balance label.
                                if (!string.IsNullOrEmpty(value))
                                {
                                    childs[i].text = "积分余额:";
                                    childs[i].value = value ?? "";
                                }
                                else
                                {
                                    childs[i].value = childs[i].text = "";
                                }
                                continue;
                            default:
                                continue;
                        }
                        // Reached only for vip-card with non-empty JSON. A "SUCCESS" result with a
                        // data object prints cardCode. A SUCCESS without data keeps the label with
                        // an empty value, and any other result blanks the row.
                        var vipData = JsonUtil.JsonToJObject(vipJson);
                        if ("SUCCESS".Equals((string)vipData["result"]))
                        {
                            var vipInfo = (JObject)vipData["data"];
                            if (vipInfo != null)
                            {
                                value = (string)vipInfo["cardCode"];
                                if (string.IsNullOrEmpty(value))
                                {
                                    childs[i].value = childs[i].text = "";
                                    continue;
                                }
                                childs[i].value = value;
                                continue;
                            }
                            childs[i].value = "";
                            childs[i].text = "会员卡号:";
                            continue;
                        }
                        childs[i].value = childs[i].text = "";
                    }
                }
                #endregion
                else 
                {
                    #region  以订单为主：保留订单
                    // Order-first branch: it is used when the sale has no member fields, and it
                    // only acts if the query returned JSON. An empty vipJson leaves every child as
                    // the template had it.
                    if (!string.IsNullOrEmpty(vipJson))
                    {
                        var jo = JsonUtil.JsonToJObject(vipJson);
                        // A result other than "SUCCESS" hides the top-level "vip" node found in
                        // list, rather than just this node's rows.
                        if ("SUCCESS".Equals((string)jo["result"]))
                        {
                            var sections = (JObject)jo["data"];
                            if (sections != null)
                            {
                                var childs = model.childs;
                                if (childs != null && childs.Count > 0)
                                {
                                    //清单使用 “本次整单找零”键判断“积分变动”
                                    var moduleStatus = 0;
                                    // moduleStatus becomes 1 whenever a changeoddment node exists
                                    // and its value is anything but the string "0", a null value
                                    // included. It is passed through to GetIntegralChange.
                                    var changeoddment = list.Find(_ => _.id == "changeoddment");
                                    if (changeoddment != null && changeoddment.value != "0")
                                    {
                                        moduleStatus = 1;
                                    }
                                    // Shared across loop iterations. vip-points reads what
                                    // vip-points-change stored, so the change row must come before
                                    // the balance row in childs for the lookup result to be
                                    // reused.
                                    JObject integralChangeSection = null;
                                    for (var i = 0; i < childs.Count; i++)
                                    {
                                        string value = "";
                                        switch (childs[i].id)
                                        {
                                            case "vip-card":
                                                // In this branch break only leaves the switch.
                                                // Nothing follows it in the loop, so it behaves like
                                                // continue.
                                                value = (string)sections["cardCode"];
                                                if (string.IsNullOrEmpty(value))
                                                {
                                                    childs[i].value = childs[i].text = "";
                                                    continue;
                                                }
                                                else
                                                {
                                                    childs[i].value = value;
                                                }
                                                break;
                                            case "vip-name":
                                                value = (string)sections["vipName"];
                                                if (string.IsNullOrEmpty(value))
                                                {
                                                    childs[i].value = childs[i].text = "";
                                                    continue;
                                                }
                                                else
                                                {
                                                    childs[i].value = value;
                                                }
                                                break;
                                            case "vip-phone":
                                                value = (string)sections["phone"];
                                                if (string.IsNullOrEmpty(value))
                                                {
                                                    childs[i].value = childs[i].text = "";
                                                    continue;
                                                }
                                                else
                                                {
                                                    childs[i].text = "会员手机号:";
                                                }
                                                // Unlike the sale-first branch, only the phone field
                                                // of the member data is used, and it is masked the
                                                // same way.
                                                value = PosFuncPub.GetVipEncryptPhone(value);
                                                childs[i].value = value;
                                                break;
                                            case "vip-stored":
                                                value = (string)sections["vipStore"];
                                                if (string.IsNullOrEmpty(value))
                                                {
                                                    childs[i].value = childs[i].text = "";
                                                    continue;
                                                }
                                                else
                                                {
                                                    childs[i].value = value;
                                                }
                                                break;
                                            case "vip-points-change":
                                                // Here Refund is excluded, unlike the sale-first
                                                // branch. A skipped row keeps its template content
                                                // and leaves integralChangeSection null for the
                                                // balance row.
                                                if (BillType != BillType.QingDan && BillType != BillType.PeiSongDan)
                                                    continue;

                                                // The lookup is keyed by the member id from the JSON
                                                // and the settlement time. Reading _jieZhangShiJian
                                                // here also rewrites _jieZhangShiJianIsCurrentTime.
                                                integralChangeSection = GetIntegralChange((string)sections["id"], this._jieZhangShiJian, moduleStatus);
                                                string text = "新增积分:";
                                                if (integralChangeSection != null)
                                                {
                                                    value = (string)integralChangeSection["addScore"];
                                                    // When nothing was added, the cost is shown instead.
                                                    // With addScore "0" and costScore 5, the row prints
                                                    // the consumed label and "5". A negative cost keeps
                                                    // the added label. With addScore "20", the row
                                                    // prints the added label and "20".
                                                    if (value == "0")
                                                    {
                                                        var costScore = Convert.ToDecimal(integralChangeSection["costScore"]);
                                                        if (costScore >= 0)
                                                        {
                                                            text = "消耗积分:";
                                                        }
                                                        value = costScore.ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(value))
                                                    {
                                                        childs[i].text = text;
                                                        childs[i].value = value;
                                                        continue;
                                                    }
                                                }

                                                // Reached when the lookup returned nothing or the
                                                // chosen value is empty; the row is blanked.
                                                childs[i].value = childs[i].text = "";
                                                break;
                                            case "vip-points":
                                                if (integralChangeSection != null)
                                                {
                                                    // The balance comes from the same lookup as the
                                                    // change row. It is then adjusted so the printed
                                                    // balance excludes this sale's addScore in the cases
                                                    // below.
                                                    value = (string)integralChangeSection["remainScore"];
                                                    if (!string.IsNullOrEmpty(value))
                                                    {
                                                        var remainIntegrals = value.Obj2Decimal(0);
                                                        var updaloadHist = new HistLsBC();
                                                        var integralChange = (string)integralChangeSection["addScore"];//取接口返回积分变化 20200623
                                                        // addScore is subtracted for a non-refund sale whose
                                                        // salecode HistLsBC reports as uploaded, and for
                                                        // every refund sale, since the three refund branches
                                                        // all subtract. For example, remainScore 120 with
                                                        // addScore 20 prints 100. A non-refund sale not yet
                                                        // uploaded, or a null sale, prints remainScore
                                                        // unchanged.
                                                        if (_posSale != null && !_posSale.isrefund && updaloadHist.IsUpload(_posSale.salecode))
                                                        {
                                                            remainIntegrals -= Convert.ToDecimal(integralChange);
                                                        }
                                                        else if (_posSale != null && _posSale.isrefund && _isRePrint)
                                                        {
                                                            remainIntegrals -= Convert.ToDecimal(integralChange);
                                                            integralChange = "-" + integralChange;
                                                        }
                                                        else if (_posSale != null && _posSale.isrefund && _posSale.retreatreason != null && !_posSale.retreatreason.Contains("流水号"))
                                                        {
                                                            remainIntegrals -= Convert.ToDecimal(integralChange);
                                                        }
                                                        else if (_posSale != null && _posSale.isrefund)
                                                        {
                                                            remainIntegrals -= Convert.ToDecimal(integralChange);
                                                        }
                                                        childs[i].text = "积分余额:";
                                                        childs[i].value = remainIntegrals.ToString() ?? "";
                                                        continue;
                                                    }
                                                }
                                                else if (sections["remainingScore"].Obj2Decimal(0) != 0)
                                                {
                                                    childs[i - 1].text = "积分变动:";
                                                    childs[i - 1].value = "0";
                                                    childs[i].text = "积分余额:";
                                                    childs[i].value = value = sections["remainingScore"].Obj2String("");
                                                    continue;
                                                }
                                                childs[i].value = childs[i].text = "";
                                              break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //会员数据为空，隐藏会员信息
                            var vipModel = list.FirstOrDefault(x => x.id == "vip");
                            if (vipModel != null)
                            {
                                vipModel.show = false;
                            }

                        }
                        #endregion
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including JSON parsing or conversion, is logged and swallowed. Rows
                // processed before the failure keep their new values.
                _log.Error("自定义账单模板初始化：会员信息出错", e);
            }
        }
        private void VipNameFormat(CustomizeSettlementTemplate model)
        {
            model.value = this._vipName;
        }

        private void VipPhoneFormat(CustomizeSettlementTemplate model)
        {
            model.value = this._vipPhone;
        }


        /// <summary>
        /// A blank coupon text hides the node rather than printing an empty line.
        /// </summary>
        private void VipPrepaidAfterGiftCouponFormat(CustomizeSettlementTemplate model)
        {
            if (String.IsNullOrWhiteSpace(this._vipPrepaidAfterGiftCoupon))
            {
                model.show = false;
            }
            else
            {
                model.value = this._vipPrepaidAfterGiftCoupon;
            }
        }
        private void VipPrepaidAfterGiftFormat(CustomizeSettlementTemplate model)
        {
        }

        /// <summary>
        /// Unlike the coupon formatter, a blank value prints "0" instead of hiding the node.
        /// </summary>
        private void VipPrepaidAfterGiftIntegralsFormat(CustomizeSettlementTemplate model)
        {
            if (String.IsNullOrWhiteSpace(this._vipPrepaidAfterGiftIntegrals))
            {
                model.value = "0";
            }
            else
            {
                model.value = this._vipPrepaidAfterGiftIntegrals;
            }

        }
        private void VipPrepaidAmountDetailFormat(CustomizeSettlementTemplate model)
        {
        }
        /// <summary>
        /// Lays the children out as one row with a column per child. The indent is prepended to the
        /// template's existing title text, so formatting the same node twice stacks the indent.
        /// </summary>
        private void VipPrepaidAmountDetailGiftFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var child in model.childs)
                {
                    switch (child.id)
                    {
                        case "vip-prepaid-amount-detail-gift-title":
                            child.text = this._indentString + child.text;
                            break;
                        case "vip-prepaid-amount-detail-gift-value":
                            child.text = this._vipPrepaidAmountDetailGift;
                            break;
                    }
                }
            }
        }
        private void VipPrepaidAmountDetailPaidFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var child in model.childs)
                {
                    switch (child.id)
                    {
                        case "vip-prepaid-amount-detail-paid-title":
                            child.text = this._indentString + child.text;
                            break;
                        case "vip-prepaid-amount-detail-paid-value":
                            child.text = this._vipPrepaidAmountDetailPaid;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Only the value column is replaced; the title column keeps the template text.
        /// </summary>
        private void VipPrepaidAmountFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var child in model.childs)
                {
                    switch (child.id)
                    {
                        case "vip-prepaid-amount-value":
                            child.text = this._vipPrepaidAmount;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reuses the prepaid-amount child ids for a time-card row. The title is overwritten with a
        /// fixed goods-name label and the value with the goods name.
        /// </summary>
        private void TimeCardGoodsNameFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                foreach (var child in model.childs)
                {
                    switch (child.id)
                    {
                        case "vip-prepaid-amount-title":
                            child.text = "商品名称：";
                            break;
                        case "vip-prepaid-amount-value":
                            child.text = this._timeCardGoodsInfoName;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the template's children into one title/value pair per entry of
        /// _vipPrepaidAmountPayments. The children are cloned first and then cleared, so the
        /// template survives as the source for every row. If there are no payments, childs ends up
        /// empty while show stays true.
        /// </summary>
        private void VipPrepaidAmountPaymentsFormat(CustomizeSettlementTemplate model)
        {
            if (model.childs != null && model.childs.Count > 0)
            {
                model.ColumnCount = model.childs.Count;
                var newChilds = JsonUtil.CloneList(model.childs);
                model.childs.Clear();
                var childsIndex = 0;
                foreach (var item in this._vipPrepaidAmountPayments)
                {
                    // Children are cycled modulo ColumnCount from the cloned template, so a
                    // two-column template (title, value) yields one title/value pair per payment.
                    // For example, with 3 payments, indexes 0 to 5 map to template slots
                    // 0,1,0,1,0,1. Each row takes a fresh copy of its template slot, so every pair
                    // keeps its own name and amount.
                    var childTitle = JsonUtil.CloneList(newChilds)[childsIndex++ % model.ColumnCount];
                    childTitle.text = this._indentString + item.Key;
                    model.childs.Add(childTitle);
                    var childValue = JsonUtil.CloneList(newChilds)[childsIndex++ % model.ColumnCount];
                    childValue.text = item.Value;
                    model.childs.Add(childValue);
                }
            }else
            {
               // A template with no children has nothing to repeat, so the node is hidden.
               model.show = false;
            }
        }



        /// <summary>
        /// Prints one card/amount block per MZK payment that is either a positive non-refund
        /// payment or a negative refund payment. The first payment fills the template's children in
        /// place. Each later payment appends a deep copy of those children with lineBottom cleared
        /// and spaceTop set to 0.
        /// </summary>
        private void DenominationFormat(List<CustomizeSettlementTemplate> list, CustomizeSettlementTemplate model)
        {
            if (_posSalePayments != null)
            {

                var pms = this._posSalePayments.Where(p => p.paymentcode == "MZK" && ((p.amount > 0 && !Convert.ToBoolean(p.isrefund)) || (p.amount < 0 && Convert.ToBoolean(p.isrefund)))).ToList();
                // ToList never returns null, so only the empty case matters here: no qualifying
                // payment hides the node.
                if (pms != null && pms.Count > 0)
                {
                    // With payments present but no template children, the method falls through and
                    // ends without hiding the node.
                    if (model != null && model.childs != null && model.childs.Count > 0)
                    {
                        bool isCurrentLaseChildLineBottom = false;
                        isCurrentLaseChildLineBottom = model.childs.LastOrDefault().attrs.lineBottom;
                        // The copy is taken before the first payment writes its values. Appended
                        // blocks therefore start from template values, and only the card and
                        // amount children are overwritten.
                        var baseChilds = JsonUtil.DeepCopy(model.childs);
                        baseChilds.ForEach(tmpChild =>
                        {
                            tmpChild.attrs.lineBottom = false;
                            tmpChild.attrs.spaceTop = 0;
                        });
                        for (int i = 0; i < pms.Count; i++)
                        {
                            
                            var pm = pms[i];

                            var newItemChilds = JsonUtil.DeepCopy(baseChilds);
                            //笔数大于1且为最后一笔打印横线时,去除こ前面模块的横线
                            if ((pms.Count > 1 && i == pms.Count -1) && isCurrentLaseChildLineBottom)
                            {
                                model.childs.ForEach(child => child.attrs.lineBottom = false);
                                newItemChilds.LastOrDefault().attrs.lineBottom = true;
                            }
                            

                            // Only denomination-card (set to YHQCode) and denomination-name (set
                            // to storeamount) are written; any other child keeps the template
                            // content.
                            if (i > 0)
                            {
                                newItemChilds.ForEach(tmp =>
                                {
                                    switch (tmp.id)
                                    {
                                        case "denomination-card":
                                            tmp.value = pm.YHQCode;
                                            break;
                                        case "denomination-name":
                                            tmp.value = pm.storeamount.ToString();
                                            break;
                                    }
                                });
                                model.childs.AddRange(newItemChilds);
                            }
                            else
                            {
                                model.childs.ForEach(tmp =>
                                {
                                    switch (tmp.id)
                                    {
                                        case "denomination-card":
                                            tmp.value = pm.YHQCode;
                                            break;
                                        case "denomination-name":
                                            tmp.value = pm.storeamount.ToString();
                                            break;
                                    }
                                });
                            }
                        }
                        // Returns after all blocks are built, so the hide step below runs only
                        // when _posSalePayments is null.
                        return;
                    }
                }
                else
                {
                    model.show = false;
                    return;
                }
            }
            else
            {
                model.show = false;
            }
        }
    }
}
