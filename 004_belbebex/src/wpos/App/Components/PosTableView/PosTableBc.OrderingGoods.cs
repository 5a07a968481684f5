/*
 * Builds and applies the table-service order: it fetches and validates a remote POS sale, gathers
 * the mandatory and optional opening goods for a new table or a self-weighing item, and adds them
 * to the current cart before recomputing promotions and totals. It also asks for opening details,
 * offers to cancel orders with no live items, and retries remote order and payment status changes.
 * All of it shares the static CurrUserLogin state (options, current trade, cart lines) and the
 * _tradeProdBc helper. GetOrderingGoods and GetSelfWeighingOrderingGoods only build a
 * goods-to-quantity dictionary, and OrderingGoodsDeal is the step that puts it into the cart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui;
using log4net;
using log4net.Util;
using System.Diagnostics;
using System.Data.Linq;
using belbebex.core.tts;
using System.IO.Ports;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.driver.nfc;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.pos.extension;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.FrmCommonUtil;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosTableBc
    {
        /// <summary>
        /// Shared by every PosTableBc instance; the retry and ordering paths below log their
        /// decisions through it.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosTableBc));
        private static readonly Object _object = new object();
        private static readonly Object _upLoadLocalorder = new object();

        /// <summary>
        /// 获取活动的pos小票单信息
        /// </summary>
        /// <param name="salecode"></param>
        /// <param name="chkRefundCnt"></param>
        public CrossPosSale getCrossPosSale(string salecode, bool chkRefundCnt, out string errorMsg)
        {
            // Returns a model even on failure, so callers must test errorMsg rather than the
            // result; errorMsg stays empty only when every check below passes.
            errorMsg = string.Empty;
            string retStr = PosApi.GetPosSale(salecode);
            CrossPosSale queryModel = new CrossPosSale();
            try
            {
                // If the response cannot be parsed, the catch returns the blank CrossPosSale
                // created above, not null.
                queryModel = JsonUtil.DeserializeJsonToObject<CrossPosSale>(retStr);
            }
            catch (Exception e)
            {
                errorMsg = "查询失败！，原因：" + e.Message;
                return queryModel;
            }
            if (!queryModel.isSuccess)
            {
                errorMsg = "查询失败！，原因：" + queryModel.message;
                return queryModel;
            }
            if (queryModel.data == null)
            {
                errorMsg = "输入的单号不存在！";
                return queryModel;
            }
            // The refund check applies only when chkRefundCnt is true, and any nonzero refundCount
            // rejects the sale.
            if (queryModel.data.refundCount != 0 && chkRefundCnt)
            {
                errorMsg = "该账单已经退单！请先选择其他账单！";
                return queryModel;
            }
            return queryModel;
        }

        /// <summary>
        /// 获取开台必点自选商品
        /// </summary>
        /// <returns></returns>
        public Dictionary<GoodTemp, int> GetOrderingGoods(Form ownerForm)
        {
            // Keys are local goods records and values are quantities. The first pass below takes
            // required rows with requiredMode 1 or 2 and orderMode 0 or 1, and its quantities are
            // fixed without asking the user.
            Dictionary<GoodTemp, int> OrderingGoods = new Dictionary<GoodTemp, int>();
            /**
             * 1.必选
             * 2.有开台、落座、已下单状态的订单(暂定)
             * 3.开台必点、开台自选、这两类
             * 
             */
            (CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods.FindAll(x => x.isDeleted == false && x.required == true && (x.requiredMode == 1 || x.requiredMode == 2) && (x.orderMode == 0 || x.orderMode == 1))).ForEach(m =>
            {
                #region 开台必点
                /**
                 * 1.必选
                 * 2.该桌台下无下单情况下的必点
                 * 
                 * */
                //必须是本质还在，未删除的
                int count = m.perRatio;
                // Mode 2 scales the per-unit ratio by the current guest count, so PeopleAmount
                // must already be set on CurrSaleTradeInfo; perRatio 2 with 4 guests gives 8,
                // while mode 1 keeps 2 for the whole table.
                if (2 == m.requiredMode)
                {
                    count = count * CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                }
                // A configured item with no local goods record is skipped; the return only leaves
                // this lambda call, so the ForEach carries on with the next row.
                GoodTemp GoodTemp = _tradeProdBc.GetGoodTemp(m.goodsId);
                if (null == GoodTemp)
                {
                    _log.Info("开台必点商品:" + m.goodsId + "-" + m.goodsName + ",本地不存在,无需添加到购物车");
                    return;
                }
                if (GoodTemp.IsGuqing)
                {
                    // A stock value that cannot be converted counts as 0, so the item is logged
                    // and skipped like a sold-out one.
                    int guTempCount = GoodTemp.GuqingNum.Obj2Int(0);
                    if (guTempCount > 0)
                    {
                        // For goods with a sell-out limit, the count becomes the smaller of
                        // the count worked out above and the stock left. Example: perRatio 2 per
                        // person with 4 guests and 5 left gives 5; with 9 left it gives 8.
                        count = guTempCount > count ? count : guTempCount;
                    }
                    else
                    {
                        _log.Info("开台必点商品:" + GoodTemp.Id + "-" + GoodTemp.ProdName + ",估清数量为0,无需添加到购物车");
                        return;
                    }

                }
                //把开台必点菜品加到购物车
                OrderingGoods.Add(GoodTemp, count);

                #endregion
            });


            // Optional rows are required rows with requiredMode 0, ordered by id so the picker
            // dialog lists them in a stable order.
            List<OrderingGoods> ls = ((CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods.FindAll(x => x.isDeleted == false && x.required == true && x.requiredMode == 0 && (x.orderMode == 0 || x.orderMode == 1))).OrderBy(x => x.id)).ToList();
            // Pairs each optional config row with its local goods record so the dialog can show
            // both.
            Dictionary<OrderingGoods, GoodTemp> OrderingGoodsTemp = new Dictionary<OrderingGoods, GoodTemp>();
            foreach (OrderingGoods m in ls)
            {
                GoodTemp GoodTemp = _tradeProdBc.GetGoodTemp(m.goodsId);
                if (null == GoodTemp)
                {
                    _log.Info("开台自选商品:" + m.goodsId + "-" + m.goodsName + ",本地不存在,无需添加到购物车");
                    continue;
                }
                if (GoodTemp.IsGuqing)
                {
                    int guTempCount = GoodTemp.GuqingNum.Obj2Int(0);
                    // Sold-out optional items are dropped here, but their quantity is not capped
                    // by stock; the dialog decides how many are taken.
                    if (guTempCount <= 0)
                    {
                        _log.Info("开台自选商品:" + GoodTemp.Id + "-" + GoodTemp.ProdName + ",估清数量为0,无需添加到购物车");
                        continue;
                    }
                }
                OrderingGoodsTemp.Add(m, GoodTemp);
            }


            #region 开台自选

            /***
             * 1.自选
             * 2.有开台、落座、已下单状态的订单(暂定)
             * */
            if (OrderingGoodsTemp != null && OrderingGoodsTemp.Count > 0)
            {
                //弹出 FrmNewOptional 对话框
                FrmNewOptionalGoods frm = FrmNewOptionalGoods.GetInstance();
                // The dialog gets the candidates and the current table id; its instance comes from
                // GetInstance, so its state is set fresh by SetInit on each use.
                frm.SetInit(OrderingGoodsTemp.ToList(), CurrUserLogin.CurrSaleTradeInfo.TableId);
                // If the dialog is not confirmed, only the mandatory goods from the first pass are
                // returned.
                if (frm.ShowDialog(ownerForm) == DialogResult.OK)
                {
                    //选过的自选必点商品加到商品列表中
                    Dictionary<GoodTemp, int> plusGoods = frm.Tag as Dictionary<GoodTemp, int>;
                    // The picked goods come back through the dialog's Tag; any other type makes
                    // the as-cast yield null and nothing is added.
                    if (plusGoods != null && plusGoods.Count > 0)
                    {
                        foreach (KeyValuePair<GoodTemp, int> m in plusGoods)
                        {
                            // A picked item whose key already exists as a mandatory item has its
                            // quantities summed: mandatory 2 plus picked 1 gives 3.
                            if (!OrderingGoods.ContainsKey(m.Key))
                            {
                                OrderingGoods.Add(m.Key, m.Value);
                            }
                            else
                            {
                                OrderingGoods[m.Key] += m.Value;
                            }
                        }
                    }
                }


            }
            #endregion

            return OrderingGoods;
        }
        /// <summary>
        /// 将必点商品加入购物车并重新计算
        /// </summary>
        /// <param name="OrderingGoods"></param>
        /// <param name="isnew">临时加菜标记</param>
        public void OrderingGoodsDeal(Dictionary<GoodTemp, int> OrderingGoods, Boolean isnew = false)
        {
            // One indexp variable is passed by ref to every AddEntity call, so whatever a call
            // writes to it is seen by the next call.
            int indexp = 0;
            foreach (KeyValuePair<GoodTemp, int> m in OrderingGoods)
            {
                var t = (_tradeProdBc.AddEntity(m.Value, m.Key, "", isnew, 0, 0, ref indexp, false, "","",0,false));
                // Each line added here is tagged with selfGoodsType 2, which marks it as a
                // required item.
                t.selfGoodsType = 2;//必选菜品
                // Promotions are checked per line right after it is added, before the whole cart
                // is recalculated below.
                ByGiftSpecialTreatment(t);

            }

            //新增菜品的数量大于0才重算
            if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false).Count > 0)
            {
                //重新计算价格  促销等等（因为商品列表重新组织）
                PosCalculate.BarcodeSingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
                // Wipe-out amounts are reset before promotions are recalculated and applied again
                // afterwards, so rounding is not worked out on stale promotion prices.
                PosCalculate.SingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
                // VIP pricing is chosen by whether the current trade has a non-empty VipName.
                PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), true, false, 0, false, false, null);
                PosCalculate.BarcodeSingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
                PosCalculate.SingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);

                // Totals are computed only after promotions and wipe-outs, so the amount shown
                // next reflects both.
                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true, true, true, false);
                // In self-weighing cash mode the self-payment screen is refreshed instead of the
                // normal result display.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash)
                {
                    PosCalculate.ShowSelfPayment();
                }
                else
                {
                    PosCalculate.ShowResult(false);
                }

            }


        }
        /// <summary>
        /// 商品添加的特殊处理包
        /// </summary>
        /// <param name="p"></param>
        public void ByGiftSpecialTreatment(RetailProdInfo p)
        {
            // The weigh flag passed on is true only when Isweigh is "1" and PriceType is "0"
            // together.
            p.PromotionInfo = _tradeProdBc.CheckPromotion(p.GoodsId, false, p.IsPackage, p.Isweigh == "1" && p.PriceType == "0", null, false);
            // Only promotion type 4 is applied at once to the whole cart; other types wait for the
            // recalculation in OrderingGoodsDeal.
            if (p.PromotionInfo.PromotionType == 4)
            {
                PromotionUtil.Instance.DoPromotion(CurrUserLogin.CurrRetailProdInfo, p, CurrUserLogin.CurrSaleTradeInfo.VipType, false, null, false, true, false, null, false, false);
            }
        }
        /// <summary>
        /// 获取自助称重必点自选商品
        /// </summary>
        /// <returns></returns>
        public Dictionary<GoodTemp, int> GetSelfWeighingOrderingGoods(Form ownerForm, int selfWeighingGoodsId)
        {
            // Unlike GetOrderingGoods, no dialog is shown here, and quantities are never scaled by
            // guest count.
            Dictionary<GoodTemp, int> OrderingGoods = new Dictionary<GoodTemp, int>();
            // Only non-deleted requirement rows linked to the given self-weighing goods id count;
            // none found returns an empty dictionary.
            List<SelfWeighingRequire> requires = CurrUserLogin.CurrReadAllOpt.GoodsInfo.SelfWeighingRequire.FindAll(x => x.deleted == false && x.selfWeighingGoodsId == selfWeighingGoodsId);
            if (null != requires && requires.Count > 0)
            {
                foreach (SelfWeighingRequire require in requires)
                {
                    // Only the first orderMode 3 ordering row for the required goods id is used; a
                    // requirement with no such row is skipped without logging.
                    OrderingGoods m = CurrUserLogin.CurrReadAllOpt.GoodsInfo.OrderingGoods.FindAll(x => x.orderMode == 3 && x.goodsId == require.goodsId).FirstOrDefault();
                    if (m != null)
                    {
                        int count = m.perRatio;
                        GoodTemp GoodTemp = _tradeProdBc.GetGoodTemp(m.goodsId);
                        if (null == GoodTemp)
                        {
                            _log.Info("自助称重必点商品:" + m.goodsId + "-" + m.goodsName + ",本地不存在,无需添加到购物车");
                            continue;
                        }
                        if (GoodTemp.IsGuqing)
                        {
                            int guTempCount = GoodTemp.GuqingNum.Obj2Int(0);
                            if (guTempCount > 0)
                            {
                                // The count is capped by the stock left: perRatio 3 with 2 left
                                // gives 2, and with 5 left it stays 3.
                                count = guTempCount > m.perRatio ? m.perRatio : guTempCount;
                            }
                            else
                            {
                                _log.Info("自助称重必点商品:" + GoodTemp.Id + "-" + GoodTemp.ProdName + ",估清数量为0,无需添加到购物车");
                                continue;
                            }
                        }
                        //把必点商品加到购物车
                        OrderingGoods.Add(GoodTemp, count);
                    }

                }

            }

            return OrderingGoods;
        }

        /// <summary>
        /// Returns false only when the opening dialog is cancelled, and then remark and
        /// peopleAmount keep their incoming values.
        /// </summary>
        public bool GetPosTableInfo(PosTableControl mPosTableControl, Form ownerForm, ref string remark, ref int peopleAmount)
        {
            //本机参数控制是否开台弹出开台输入框
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTableAmount)
            {
                // The dialog is seeded with the table's area, name and default seat count before
                // SetInit builds its contents.
                NewPosTableInfoChange frm = NewPosTableInfoChange.GetInstance(0);
                frm.AreaId = mPosTableControl.AreaId;
                frm.TableName = mPosTableControl.Name;
                frm.nNum = mPosTableControl.Num.ToString();
                frm.SetInit();
                if (frm.ShowDialog(ownerForm) == DialogResult.OK)
                {
                    // The guest count comes back through the dialog's Tag. Convert.ToInt32 gives 0
                    // for a null Tag and throws on non-numeric text.
                    peopleAmount = Convert.ToInt32(frm.Tag);
                    remark = frm.remark;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Without the dialog the table's own Num becomes the guest count, and remark is
                // left unchanged.
                peopleAmount = Convert.ToInt32(mPosTableControl.Num);
            }
            _log.Info("开始开台，人数" + peopleAmount);
            return true;

        }

        /// <summary>
        /// Result codes: 0 means no prompt was needed, 1 means the user declined or the remote
        /// cancel failed, and 2 means the order was cancelled and the table cleared.
        /// </summary>
        public int EmptyOrderCancel(Form form, PosSaleOrder posSaleOrder, List<RetailProdInfo> retailProdInfos)
        {
            // An order with no non-deleted lines returns 0 without a prompt, so only orders that
            // still have lines are considered.
            List<RetailProdInfo> retailProdInfoList = retailProdInfos.FindAll(x => x.IsDel == false);
            //没有商品的情况下 询问是否要撤单
            if ((retailProdInfoList.Count > 0)
            && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // The prompt appears when none of the remaining lines is live, that is when every
                // one is refunded or has a quantity of 0 or less.
                if (retailProdInfoList.FindAll(x => x.IsRefund == false && x.IsDel == false && x.Quantity > 0).Count == 0)
                {
                    DialogResult result = form.ShowCancelOkDialog("当前订单已没有菜品，是否撤单？");
                    if (DialogResult.OK == result)
                    {
                        // The remote order is cancelled first only for scan orders that carry a
                        // PosOrderId; if that fails, the error is shown and the local table is
                        // left alone.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable &&
                                    ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.PosOrderId))
                        {
                            string resultContent = string.Empty;
                            if (!OrderCancel(CurrUserLogin.CurrSaleTradeInfo.PosOrderId, ref resultContent))
                            {
                                form.ShowOkDialog(resultContent, false);
                                return 1;
                            }
                        }
                        // The local table data is cleared only after any remote cancel has
                        // succeeded.
                        ClearTableSaleOrder(new List<PosSaleOrder>() { posSaleOrder });
                        return 2;
                    }
                    return 1;
                }
            }
            return 0;
          

            
        }
        /// <summary>
        /// 修改外卖订单状态
        /// </summary>
        /// <param name="orderId">订单id</param>
        /// <param name="staus">订单状态如果类型是ORDERSTATUS状态枚举值:ORDERSTATUS_YIJIEDAN:已接单;ORDERSTATUS_YIPAISONG:已派送;ORDERSTATUS_PAISONGZHONG:派送中付款状态枚举值:PAYSTATUS_YES:已支付;ORDERSTATUS_REFUSED:拒绝  如果类型是ChangePayStatus的状态枚举值PAYSTATUS_YES:已支付;ORDERSTATUS_CHARGEBACK:申请退款;ORDERSTATUS_REFUSE_CHARGEBACK:拒绝退款</param>
        /// <param name="type">接口类为空调用ChangeOrderStatus ChangePayStatus状态修改接口</param>
        /// <param name="retryCount">重复请求次数</param>
        /// <returns>最后一次接口返回的原始value</returns>
        public string ChangeOrderStatusRetry(string orderId, string staus, out bool isSuccess, string type = null, int retryCount = 3)
        {
            // Makes at most retryCount calls; a retryCount of 0 or less makes none and returns an
            // empty string with isSuccess false.
            int count = 1;
            string value = string.Empty;
            isSuccess = false;
            for (; count <= retryCount; count++)
            {
                value = PosApi.ChangeOrderStatus(orderId, staus, type);
                //解析返回值
                JObject JsonArticle = JsonUtil.JsonToJObject(value);
                // A call counts as done only when its success field reads as the exact string
                // true; anything else goes on to the status query.
                if ("true".Equals((string)JsonArticle["success"]))
                {
                    _log.Debug("第" + count + "次" + "订单orderId:" + orderId + "状态已更改为：" + staus + "成功");
                    isSuccess = true;
                    break;
                }
                else
                {
                    _log.Debug("第" + count + "次" + "订单orderId:" + orderId + "状态已更改为：" + staus + "失败");
                    // After a failed call the order is read back from the server, and if it
                    // already shows the requested state the change is treated as done and the
                    // retries stop.
                    TableOrderDetail tableOrderDetail = QueryTableOrderDetail(orderId.Obj2Int(0), 3);
                    // Each requested status maps to the order codes that confirm it; for example
                    // ORDERSTATUS_YIPAISONG accepts orderStatus 4, 5 or 7, and a status not listed
                    // here never confirms, so every retry is used.
                    switch (staus)
                    {
                        case "ORDERSTATUS_YIJIEDAN":
                            // Acceptance is confirmed only if the order is also held by this POS,
                            // found by comparing posCode with the logged-in PosCode.
                            if (tableOrderDetail.orderStatus == 2 && tableOrderDetail.posCode == CurrUserLogin.PosCode)
                            {
                                isSuccess = true;
                            }
                            break;
                        case "ORDERSTATUS_YIPAISONG":
                            if (tableOrderDetail.orderStatus == 5
                                || tableOrderDetail.orderStatus == 7
                                || tableOrderDetail.orderStatus == 4)
                            {
                                isSuccess = true;
                            }
                            break;
                        case "ORDERSTATUS_PAISONGZHONG":
                            if (tableOrderDetail.orderStatus == 3)
                            {
                                isSuccess = true;
                            }
                            break;
                        case "PAYSTATUS_YES":
                            if (tableOrderDetail.orderStatus == 6)
                            {
                                isSuccess = true;
                            }
                            break;
                        //拒绝订单
                        case "ORDERSTATUS_REFUSED":
                            if (tableOrderDetail.orderStatus == 9)
                            {
                                isSuccess = true;
                            }
                            break;
                        //同意退款
                        case "ORDERSTATUS_CHARGEBACK":
                            // Both refund outcomes need orderStatus 6 and tell agreed from refused
                            // by payStatus, 3 versus 4.
                            if (tableOrderDetail.orderStatus == 6 && tableOrderDetail.payStatus.Obj2Int(0) == 3)
                            {

                                isSuccess = true;
                            }
                            break;
                        //拒绝退款
                        case "ORDERSTATUS_REFUSE_CHARGEBACK":
                            if (tableOrderDetail.orderStatus == 6 && tableOrderDetail.payStatus.Obj2Int(0) == 4)
                            {
                                isSuccess = true;
                            }
                            break;
                    }
                    if (isSuccess)
                    {
                        _log.Info("查询订单更新成功retry:订单ID:" + tableOrderDetail.id + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                        break;
                    }
                }

            }

            // This is the raw text of the last call even when success came from the status query,
            // so callers should rely on isSuccess.
            return value;
        }
        /// <summary>
        /// 修改订单payStatus
        /// </summary>
        /// <param name="orderId">订单id</param>
        /// <param name="staus">支付状态，如PAYSTATUS_YES:已支付</param>
        /// <param name="discountamount">可选优惠金额：payStatus=1时才有;</param>
        /// <param name="retryCount">重复请求次数</param>
        /// <returns>最后一次接口返回的原始value</returns>
        public string ChangePayStatusRetry(string orderId, string staus, out bool isSuccess, decimal discountamount = 0, int retryCount = 3)
        {
            // Uses the same retry pattern as ChangeOrderStatusRetry, but the fallback check does
            // not depend on the requested status.
            int count = 1;
            string value = string.Empty;
            isSuccess = false;
            for (; count <= retryCount; count++)
            {
                // The same discount amount is sent on every attempt.
                value = PosApi.ChangePayStatus(orderId, staus, discountamount);
                //解析返回值
                JObject JsonArticle = JsonUtil.JsonToJObject(value);
                if ("true".Equals((string)JsonArticle["success"]))
                {
                    _log.Debug("第" + count + "次" + "订单orderId:" + orderId + "状态已更改为：" + staus + "成功");
                    isSuccess = true;
                    break;
                }
                else
                {
                    _log.Debug("第" + count + "次" + "订单orderId:" + orderId + "状态已更改为：" + staus + "失败");
                    TableOrderDetail tableOrderDetail = QueryTableOrderDetail(orderId.Obj2Int(0), 3);
                    // Whatever status was requested, the fallback treats payStatus "1" on the
                    // server as success.
                    if (tableOrderDetail.payStatus == "1")
                    {
                        isSuccess = true;
                    }
                    if (isSuccess)
                    {
                        _log.Info("查询订单更新成功retry:订单ID:" + tableOrderDetail.id + "订单号:" + tableOrderDetail.orderCode + "桌台:" + tableOrderDetail.tableCode + "-" + tableOrderDetail.tableName + "订单状态:" + tableOrderDetail.orderStatus + "支付状态:" + tableOrderDetail.payStatus);
                        break;
                    }

                }
            }
            // Like the order-status variant, this returns the last raw response, and isSuccess
            // reports the real outcome.
            return value;
        }
    }
}
