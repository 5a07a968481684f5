/*
 * Turns a list of sale line items, or one whole sale, into multi-line text with one "Name :value"
 * line per property. Both methods are static, keep no state and build the result by repeated
 * string concatenation in a fixed property order. Null strings and null nullable fields print as
 * nothing after the colon. Other values use their default ToString, so numbers follow the current
 * culture's formatting. A null list or null sale makes the method throw NullReferenceException on
 * first access.
 */
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 将信息格式化为字符串
    /// </summary>
    public class WriteStructBc
    {
        /// <summary>
        /// 获取小票字符串信息
        /// </summary>
        public static string GetStringFromRetail(List<RetailProdInfo> retailList)
        {
            // Accumulates the text for all items; an empty list returns an empty string.
            string str = "";
            // Zero-based index printed in each item's header, so the first item reads 第0个.
            int num = 0;
            foreach (RetailProdInfo info in retailList)
            {
                // Each item starts with a header line and an opening brace on its own line; the
                // second item, for example, begins with 第1个明细显示如下: followed by a line holding {.
                str = str + "第" + num.ToString() + "个明细显示如下:" + "\r\n{\r\n";
                // Each property becomes "Name :value;" plus CRLF; the labels are fixed text, not
                // taken from the property names, so renaming a property does not change its label.
                str = str + "AddPrice :" + info.AddPrice + ";\r\n";
                str = str + "AutoDsc :" + info.AutoDsc + ";\r\n";
                // A null BarCode prints as an empty value.
                str = str + "BarCode :" + (info.BarCode == null ? "" : info.BarCode.ToString()) + ";\r\n";
                str = str + "CashierID :" + info.CashierID + ";\r\n";
                str = str + "ClsID :" + info.ClsID + ";\r\n";
                str = str + "DefSCore :" + info.DefSCore + ";\r\n";
                str = str + "DefSCoreRate :" + info.DefSCoreRate + ";\r\n";
                str = str + "Description :" + (info.Description == null ? "" : info.Description) + ";\r\n";
                str = str + "DetailId :" + info.DetailId + ";\r\n";
                str = str + "DetailLocalCode :" + (info.DetailLocalCode == null ? "" : info.DetailLocalCode) + ";\r\n";
                str = str + "DetailOldId :" + info.DetailOldId + ";\r\n";
                str = str + "DscFlag :" + (info.DscFlag == null ? "" : info.DscFlag.ToString()) + ";\r\n";
                str = str + "DscRate :" + info.DscRate + ";\r\n";
                str = str + "DscTotal :" + info.DscTotal + ";\r\n";
                str = str + "DscTran :" + info.DscTran + ";\r\n";
                str = str + "DscZhengDan :" + info.DscZhengDan + ";\r\n";
                str = str + "flavor_price :" + info.flavor_price + ";\r\n";
                str = str + "FreeGoodsId :" + info.FreeGoodsId + ";\r\n";
                str = str + "FreeReasonString :" + (info.FreeReasonString == null ? "" : info.FreeReasonString) + ";\r\n";
                str = str + "GoodsCode :" + (info.GoodsCode == null ? "" : info.GoodsCode.ToString()) + ";\r\n";
                str = str + "GoodsId :" + info.GoodsId + ";\r\n";
                str = str + "GoodsName :" + (info.GoodsName == null ? "" : info.GoodsName.ToString()) + ";\r\n";
                str = str + "GoodTemps :" + (info.GoodTemps == null ? "" : info.GoodTemps.ToString()) + ";\r\n";
                str = str + "HandDscTotal :" + info.HandDscTotal + ";\r\n";
                str = str + "HandUserId :" + info.HandUserId + ";\r\n";
                str = str + "IsAdjust :" + info.IsAdjust + ";\r\n";
                str = str + "IsBarCodeProd :" + (info.IsBarCodeProd == null ? "" : info.IsBarCodeProd.ToString()) + ";\r\n";
                str = str + "IsCanDel :" + info.IsCanDel + ";\r\n";
                // This label, like TakeOutPrice, has no space before the colon, unlike the others.
                str = str + "IsCanGive:" + info.IsCanGive + ";\r\n";
                str = str + "IsChange :" + info.IsChange + ";\r\n";
                str = str + "IsChangePrice :" + info.IsChangePrice + ";\r\n";
                str = str + "IsDel :" + info.IsDel + ";\r\n";
                str = str + "IsDsc :" + info.IsDsc + ";\r\n";
                // The label reads IsDscOpen while the value comes from IsDiscOpen.
                str = str + "IsDscOpen :" + info.IsDiscOpen + ";\r\n";
                str = str + "IsFree :" + info.IsFree + ";\r\n";
                str = str + "IsIntCount :" + info.IsIntCount + ";\r\n";
                str = str + "IsPackage :" + info.IsPackage + ";\r\n";
                str = str + "IsPackageRetail :" + info.IsPackageRetail + ";\r\n";
                str = str + "IsPriceOpen :" + info.IsPriceOpen + ";\r\n";
                str = str + "IsPricetag :" + info.IsPricetag + ";\r\n";
                str = str + "IsQtyOpen :" + info.IsQtyOpen + ";\r\n";
                str = str + "IsRefund :" + info.IsRefund + ";\r\n";
                str = str + "IsScore :" + info.IsScore + ";\r\n";
                str = str + "IsSupply :" + info.IsSupply + ";\r\n";
                str = str + "IsTemp :" + info.IsTemp + ";\r\n";
                str = str + "Isweigh :" + (info.Isweigh == null ? "" : info.Isweigh.ToString()) + ";\r\n";
                str = str + "MljTotal :" + info.MljTotal + ";\r\n";
                str = str + "PackageNotice :" + (info.PackageNotice == null ? "" : info.PackageNotice) + ";\r\n";
                str = str + "ParentRetailLocalId :" + (info.ParentRetailLocalId == null ? "" : info.ParentRetailLocalId) + ";\r\n";
                str = str + "PControl :" + (info.PControl == null ? "" : info.PControl.ToString()) + ";\r\n";
                // PromotionInfo is dereferenced without a check, so an item whose PromotionInfo is
                // null throws here; this line and the PromotionId line both print
                // PromotionInfo.PromotionId.
                str = str + "PosPromotionId :" + info.PromotionInfo.PromotionId + ";\r\n";
                str = str + "PreDscTotal :" + info.PreDscTotal + ";\r\n";
                str = str + "PreTotal :" + info.PreTotal + ";\r\n";
                str = str + "PrimeSalePrice :" + info.PrimeSalePrice + ";\r\n";
                str = str + "PrimeSalePricePrim :" + info.PrimeSalePricePrim + ";\r\n";
                str = str + "ProDsc :" + info.ProDsc + ";\r\n";
                str = str + "PromotionId :" + info.PromotionInfo.PromotionId + ";\r\n";
                // PromotionType is also read through PromotionInfo.
                str = str + "PromotionType :" + info.PromotionInfo.PromotionType + ";\r\n";
                str = str + "Quantity :" + info.Quantity + ";\r\n";
                str = str + "RecOrder :" + info.RecOrder + ";\r\n";
                str = str + "RetailLocalId :" + (info.RetailLocalId == null ? "" : info.RetailLocalId.ToString()) + ";\r\n";
                str = str + "SalePrice :" + info.SalePrice + ";\r\n";
                str = str + "SalePriceActual :" + info.SalePriceActual + ";\r\n";
                str = str + "SalePriceActualPrim :" + info.SalePriceActualPrim + ";\r\n";
                str = str + "SalePricePrim :" + info.SalePricePrim + ";\r\n";
                str = str + "SpecNotice :" + (info.SpecNotice == null ? "" : info.SpecNotice) + ";\r\n";
                str = str + "Status :" + info.Status + ";\r\n";
                str = str + "TakeOutPrice:" + info.TakeOutPrice + ";\r\n";
                str = str + "Taste :" + (info.Taste == null ? "" : info.Taste) + ";\r\n";
                str = str + "Total :" + info.Total + ";\r\n";
                str = str + "TradeFlag :" + (info.TradeFlag == null ? "" : info.TradeFlag.ToString()) + ";\r\n";
                str = str + "Vip1Price :" + info.Vip1Price + ";\r\n";
                str = str + "Vip2Price :" + info.Vip2Price + ";\r\n";
                str = str + "Vip3Price :" + info.Vip3Price + ";\r\n";
                str = str + "Vip4Price :" + info.Vip4Price + ";\r\n";
                str = str + "Vip5Price :" + info.Vip5Price + ";\r\n";
                // The last property closes the item with a blank line and a closing brace with no
                // line break after it, so the next item's header follows on the same line, as in
                // "}第1个明细显示如下:".
                str = str + "VipDscPrice :" + info.VipDscPrice + ";\r\n\r\n}";

                // Advanced after the item is written, so headers count 0, 1, 2 in list order.
                num++;
            }
            return str;
        }

        /// <summary>
        /// 获取销售单字符串信息
        /// </summary>
        public static string GetStringFromTrade(CurrTradeInfo trade)
        {
            // Builds one block for the whole sale; unlike the item text, these lines end in CRLF
            // with no semicolon.
            string str = "";
            // Header line followed by a line holding an opening brace.
            str = str + "销售信息显示如下:" + "\r\n{\r\n";
            str = str + "Address :" + (trade.Address == null ? "" : trade.Address) + "\r\n";
            str = str + "AutoDscTotal  :" + trade.AutoDscTotal + "\r\n";
            str = str + "Change :" + trade.Change + "\r\n";
            str = str + "ChangeStr :" + (trade.ChangeStr == null ? "" : trade.ChangeStr.ToString()) + "\r\n";
            str = str + "currCount :" + trade.currCount + "\r\n";
            str = str + "CurrCountp :" + trade.CurrCountp + "\r\n";
            str = str + "currDscTotal :" + trade.currDscTotal + "\r\n";
            str = str + "currTotal :" + trade.currTotal + "\r\n";
            str = str + "CustName :" + (trade.CustName == null ? "" : trade.CustName.ToString()) + "\r\n";
            str = str + "CustType :" + (trade.CustType == null ? "" : trade.CustType) + "\r\n";
            str = str + "Des :" + (trade.Des == null ? "" : trade.Des) + "\r\n";
            str = str + "DeskNo :" + (trade.DeskNo == null ? "" : trade.DeskNo) + "\r\n";
            str = str + "DscAmt :" + trade.DscAmt + "\r\n";
            str = str + "DscPer :" + trade.DscPer + "\r\n";
            str = str + "DscTotal :" + trade.DscTotal + "\r\n";
            // Reference and nullable fields are null-checked first, so a missing card value prints
            // as empty instead of failing on ToString.
            str = str + "eFutureCZK :" + (trade.eFutureCZK == null ? "" : trade.eFutureCZK.ToString()) + "\r\n";
            str = str + "eFutureCZKVseqno :" + trade.eFutureCZKVseqno + "\r\n";
            str = str + "eFutureRcode :" + (trade.eFutureRcode == null ? "" : trade.eFutureRcode.ToString()) + "\r\n";
            str = str + "eFutureVseqno :" + trade.eFutureVseqno + "\r\n";
            str = str + "eFutureVseqnoOldDate :" + trade.eFutureVseqnoOldDate + "\r\n";
            str = str + "FlavorPrice :" + trade.FlavorPrice + "\r\n";
            str = str + "FreeTotal :" + trade.FreeTotal + "\r\n";
            str = str + "IsFreeofCharge :" + trade.IsFreeofCharge + "\r\n";
            str = str + "LastLsNo :" + (trade.LastLsNo == null ? "" : trade.LastLsNo.ToString()) + "\r\n";
            str = str + "LsNo :" + (trade.LsNo == null ? "" : trade.LsNo.ToString()) + "\r\n";
            str = str + "MobilePhone :" + (trade.MobilePhone == null ? "" : trade.MobilePhone.ToString()) + "\r\n";
            str = str + "PeopleAmount :" + trade.PeopleAmount + "\r\n";
            str = str + "PhoneNo :" + (trade.PhoneNo == null ? "" : trade.PhoneNo) + "\r\n";
            str = str + "PosOrderId :" + (trade.PosOrderId == null ? "" : trade.PosOrderId) + "\r\n";
            str = str + "PreTotal :" + trade.PreTotal + "\r\n";
            str = str + "RetreatReason :" + (trade.RetreatReason == null ? "" : trade.RetreatReason.ToString()) + "\r\n";
            // The label keeps the property's spelling RetreatReasonSring as it stands.
            str = str + "RetreatReasonSring :" + (trade.RetreatReasonSring == null ? "" : trade.RetreatReasonSring.ToString()) + "\r\n";
            str = str + "TableId :" + trade.TableId + "\r\n";
            str = str + "TableopenAt :" + trade.TableopenAt + "\r\n";
            // TakeAwayTime is null-checked before ToString, so an unset time prints as an empty
            // value.
            str = str + "TakeAwayTime :" + (trade.TakeAwayTime == null ? "" : trade.TakeAwayTime.ToString()) + "\r\n";
            str = str + "Total :" + trade.Total + "\r\n";
            str = str + "TotalPay :" + trade.TotalPay + "\r\n";
            str = str + "TradeFlag :" + (trade.TradeFlag == null ? "" : trade.TradeFlag.ToString()) + "\r\n";
            str = str + "TranDsc :" + trade.TranDsc + "\r\n";
            str = str + "VipCode :" + (trade.VipCode == null ? "" : trade.VipCode.ToString()) + "\r\n";
            str = str + "VipDscTotal :" + trade.VipDscTotal + "\r\n";
            str = str + "VipID :" + trade.VipID + "\r\n";
            str = str + "VipName :" + (trade.VipName == null ? "" : trade.VipName) + "\r\n";
            str = str + "VipType :" + (trade.VipType == null ? "" : trade.VipType.ToString()) + "\r\n";
            // Returns the accumulated text; the last line is VipType followed by CRLF.
            return str;
        }
    }
}
