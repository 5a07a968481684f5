/*
 * Holds the text fields printed on a product label and builds them from an order detail line.
 * Format fills the goods name, taste, price and sale price fields, adding prefixes for refunds,
 * delivery source and packages, and it may also write a default quantity back into the order
 * detail it receives. The other fields, such as desk number, sequence number and the index and
 * count pair behind MutilPages, are left for callers to set. All values are kept as ready-to-print
 * strings.
 */
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi.Models
{
    public class LabelPrintModel
    {
        /// <summary>
        /// 菜品订单备注
        /// </summary>
        public string OrderRemark { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 桌号
        /// </summary>
        public string DeskNo { get; set; }

        /// <summary>
        /// 序号前缀
        /// </summary>
        public string NumberPrefix = "序号";

        public string Number { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// 优惠价
        /// </summary>
        public string SalePrice { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public string TotalPrice { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public string Total { get; set; }
        /// <summary>
        /// 口味
        /// </summary>
        public string Taste { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string Quantity { get; set; }
        //序号
        public string Collection_Index { get; set; }
        //总份数
        public string Collection_Count { get; set; }
        //序号/总数
        public string MutilPages
        {
            get
            {
                // Joins the two strings with a slash, e.g. index "2" and count "3" give "2/3"; a
                // null part prints as empty text.
                return string.Format("{0}/{1}", this.Collection_Index, this.Collection_Count);
            }
        }

        /// <summary>
        /// 格式化打印内容 - 标签打印
        /// </summary>
        /// <param name="pod"></param>
        /// <returns></returns>
        public static LabelPrintModel Format(PosOrderDetail pod, int ordermode = -1, int orderSubResource=-1)
        {
            // Used only below as the fallback quantity written into pod when its quantity is
            // missing or zero.
            int printCount = 1;  //此处不应该通过数量打印

            List<string> tastearr = new List<string>() { };
            // The taste name is always the first entry, even when null or empty; string.Join then
            // prints it as empty text, so a remark alone appears after a leading comma.
            tastearr.Add(pod.tasteName);
            // The remark is added only when it is not empty and the IsLablePrintRemark option is
            // false.
            if (!string.IsNullOrEmpty(pod.remark) && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark)//修改口味不为空增加备注口味为空也要打印备注
                tastearr.Add(pod.remark);

            var result = new LabelPrintModel
            {
                GoodsName = pod.goodsinfoname,
            };

            // Either the current refund mode or a refund flag on the line itself marks the label
            // as a refund.
            if (CurrUserLogin.MstepCopy == "退货" || pod.isrefund==true)
            {
                result.GoodsName = "<退>" + result.GoodsName;
            }


            string sourceStr = "";
            // Modes 6, 7, 14 and 16 map to delivery-source labels; for 7 and 14 a sub-resource of
            // 5 replaces the label, and any other mode leaves sourceStr empty so no prefix is
            // added.
            switch (ordermode)
            {
                case 6:
                    sourceStr = "美团外卖";
                    break;
                case 7:
                    sourceStr = "饿了么";
                    if (orderSubResource == 5)
                    {
                        sourceStr = "淘宝闪购";
                    }                        
                    break;
                case 14:
                    sourceStr = "饿";
                    if (orderSubResource == 5)
                    {
                        sourceStr = "淘宝闪购";
                    }
                    break;
                case 16:
                    sourceStr = "京东外卖";
                    break;
            }
            if (!string.IsNullOrEmpty(sourceStr))
            {
                // Prefixes are added in front of the current name, so with all three the result
                // reads "(套)(source)<退>name".
                result.GoodsName = "(" + sourceStr + ")" + result.GoodsName;
            }
            
            //菜品套餐显示“套”，优惠活动套餐不加“套”
            if (pod.ispackage && pod.goodsinfoid != 0 && pod.goodspackageid != 0 && result.GoodsName.IndexOf("(套)", System.StringComparison.Ordinal) < 0)
                result.GoodsName = "(套)" + result.GoodsName;

            // The package prefix is added only when both the goods id and package id are nonzero
            // and the name does not already contain it, so it is never doubled.
            result.Taste = string.Join(",", tastearr);
            result.Price = pod.saleprice.GetValueOrDefault().ToString("F2");
            // This writes the fallback into pod itself, not into result; the Quantity property of
            // the returned model stays unset.
            if (!pod.quantity.HasValue || pod.quantity.GetValueOrDefault() == 0)
                pod.quantity = printCount;
            result.SalePrice = pod.salepriceactual.GetValueOrDefault().ToString("F2");
            // TotalPrice is taken from the same actual sale price as SalePrice, so both show the
            // same value, e.g. 12.5 becomes "12.50".
            result.TotalPrice = Convert.ToDecimal(pod.salepriceactual.GetValueOrDefault()).ToString("F2");
            return result;
        }

    }   
}
