/*
 * Builds the receipt sections of a custom print job and sends a finished bill scheme to the
 * printer named in it. InitSaleGoodsList picks how the goods rows are built from the bill type and
 * the reprint flag. Print looks up the scheme's printer among the logged-in user's POS printers
 * and hands the scheme to the print helper for that printer's type. GetOrderModeDesc turns an
 * order's source into a label for the receipt. TimesCardFormat fills a template block with one
 * line per item that has remaining times-card uses.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.UserControls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    /// <summary>
    /// 自定义打印API
    /// </summary>
    public partial class PosCustomPrintAPI
    {
        /// <summary>
        /// Static, so every instance of this partial class writes to the same logger.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosCustomPrintAPI));

        /// <summary>
        /// 初始化商品列表
        /// </summary>
        /// <param name="list"></param>
        private void InitSaleGoodsList(List<CustomizeSettlementTemplate> list)
        {
            // Only a delivery bill printed for the first time gets the delivery layout; a
            // reprinted delivery bill and every other bill type use the normal goods list.
            if (BillType == BillType.PeiSongDan && _isRePrint == false)
            {
                this.InitDeliveryGoodsList(list);
                return;
            }
            this.InitNormalGoodsList(list);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="scheme"></param>
        private void Print(BillScheme scheme)
        {
            int PrintId = scheme.printer_id;

            // The printer must exist in the current login's printer list; a scheme whose
            // printer_id matches none is logged and skipped without printing.
            Printer PosPrinter = CurrUserLogin.CurrReadAllOpt.PrinterInfo
                                    .PosPrinters.Find(p => p.id == PrintId);

            if (PosPrinter == null)
            {
                _log.Debug("打印机未找到");
                return;
            }

            // type_id picks the helper: 1 and 2 go to the network and USB helpers, 3, 4 and 5 to
            // the driver, serial and parallel helpers. Each printer has one type_id, so at most
            // one helper runs, and any other value prints nothing and logs nothing.
            if (PosPrinter.type_id == 1)
            {
                _customizeWebPrintUtil.PrintExe(scheme, true);
            }
            else if (PosPrinter.type_id == 2)
            {
                _customizeUSBPrintUtil.PrintExe(scheme, true);
            }


            if (PosPrinter.type_id == 3)
            {
                _customizeDriverPrintUtil.PrintExe(scheme, true);
            }
            else if (PosPrinter.type_id == 4)
            {
                _customizeComPrintUtil.PrintExe(scheme, true);
            }
            else if (PosPrinter.type_id == 5)
            {
                _customizeParallelPrintUtil.PrintExe(scheme, true);
            }
        }

        /// <summary>
        /// 订单来源
        /// </summary>
        /// <param name="ordermode"></param>
        /// <returns></returns>
        public static string GetOrderModeDesc(OrderModeEnum ordermode, int orderSubResource, string bussiness)
        {
            // Any mode with no case below, including the default branch, keeps this label.
            string orderModelStr = "微信";
            switch (ordermode)
            {
                case OrderModeEnum.DiningHere:
                    // A business value of exactly "1" gives the dine-in label; any other value,
                    // null included, gives the in-store sale label. The Takeout case uses the same
                    // switch.
                    orderModelStr = bussiness == "1" ? "堂食" : "店售";
                    break;
                case OrderModeEnum.ShopBySelf:
                    orderModelStr = "店内自提";
                    break;
                case OrderModeEnum.Advance:
                    orderModelStr = "预约点餐";
                    break;
                case OrderModeEnum.Takeout:
                    orderModelStr = bussiness == "1" ? "外卖" : "外送";
                    break;
                case OrderModeEnum.TakeoutBySelf:
                    orderModelStr = "外卖自取";
                    break;
                case OrderModeEnum.Meituan:
                    orderModelStr = "美团外卖";
                    break;
                case OrderModeEnum.Eleme:
                    orderModelStr = "饿了么";
                    // Sub-resource 5 replaces the platform label; this case and EBai apply the
                    // same override.
                    if (orderSubResource == 5)
                    {
                        orderModelStr = "淘宝闪购";
                    }
                    break;
                case OrderModeEnum.ShoppingSelf:
                    orderModelStr = "自助购";
                    break;
                case OrderModeEnum.Coupon_Points_Mall:
                    orderModelStr = "积分商城兑换优惠券订单";
                    break;
                case OrderModeEnum.Commodity_Points_Mall:
                    orderModelStr = "积分商城兑换商品订单";
                    break;
                case OrderModeEnum.Seckill:
                    orderModelStr = "秒杀订单";
                    break;
                case OrderModeEnum.Group:
                    orderModelStr = "拼团订单";
                    break;
                case OrderModeEnum.EBai:
                    orderModelStr = "饿百订单";
                    if (orderSubResource == 5)
                    {
                        orderModelStr = "淘宝闪购";
                    }
                    break;
                case OrderModeEnum.UnDefined:
                    orderModelStr = "APP点餐";
                    break;
                case OrderModeEnum.JingDong:
                    orderModelStr = "京东外卖";
                    break;
                default:
                    break;
            }
            return orderModelStr;
        }

        /// <summary>
        /// 次卡复杂格式
        /// </summary>
        /// <param name="list"></param>
        private void TimesCardFormat(List<CustomizeSettlementTemplate> list, CustomizeSettlementTemplate model)
        {
            if (this._posSaleDetails != null)
            {
                // Only sale lines with a non-empty remaining-times value get a row; when none
                // qualify, or there are no sale lines at all, the whole block is hidden.
                var posSaleDetails = this._posSaleDetails.Where(x => !string.IsNullOrEmpty(x.tmRemainTimes)).ToList();
                if (posSaleDetails.Count > 0)
                {
                    if (model != null && model.childs != null && model.childs.Count > 0)
                    {
                        // The first child is the row template. The copy is taken before the first
                        // row is written, with its bottom line and top spacing cleared so the
                        // added rows sit close under the first one.
                        var item1 = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(model.childs[0]);
                        item1.attrs.lineBottom = false;
                        item1.attrs.spaceTop = 0;
                        for (var i = 0; i < posSaleDetails.Count; i++)
                        {
                            var item = posSaleDetails[i];
                            var temp = JsonUtil.DeepCopy<CustomizeSettlementTemplate>(item1);

                            // With more than one row, the first child's bottom line moves to the
                            // last added row so the block still ends with a line. For 3 lines:
                            // child 0 holds the first, two copies are added after it, and only the
                            // third copy keeps lineBottom.
                            if (posSaleDetails.Count > 1 && i == posSaleDetails.Count - 1 && model.childs[0].attrs.lineBottom)
                            {
                                temp.attrs.lineBottom = true;
                                model.childs[0].attrs.lineBottom = false;
                            }

                            if (temp != null)
                            {
                                // The first item writes into the existing child, and each later
                                // item is added as a new child, so N items give N rows.
                                if (i > 0)
                                {
                                    temp.value = item.datailname + " X " + item.tmRemainTimes.ToString();
                                    model.childs.Add(temp);
                                }
                                else
                                {
                                    // Row text is the item name, " X ", then its remaining count,
                                    // e.g. a count of 4 ends in " X 4".
                                    model.childs[0].value = item.datailname + " X " + item.tmRemainTimes.ToString();
                                }
                            }

                        }

                    }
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
    }
}
