/*
 * Runs the trade screen's data work against the local cashier database and the current sale held
 * in CurrUserLogin: barcode lookup of goods and packages, saving a takeout order that must be
 * accepted by PosApi before it is committed locally, and numbering orders by the day's count. It
 * also hands sale and dish saving to PosCalculate, stores members, reads and marks notification
 * messages, applies per-item promotion prices, decides barcode rounding from PosOptPrm settings
 * and refreshes the second screen. Every method opens its own connection through
 * ReadAllOpt.GetConnectionNew(0). The methods that write to the database hold ReadAllOpt._dbLock;
 * the two message readers do not. Most methods catch and log their errors, returning false, null,
 * 0 or "" instead of throwing.
 */
using libUsbContorl;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.ai.api;
using belbebex.pos.goods;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Timers;
using System.Web;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade {
    /// <summary>
    /// 业务层
    /// </summary>
    public partial class TradeProdBC {

        #region 获取条码商品

        /// <summary>
        /// 获取商品
        /// </summary>
        /// <param name="mlistpluInfo"></param>
        /// <returns></returns>
        public List<GoodTemp> GetGoodsByCode(List<PluMatchInfo> mlistpluInfo, int limitCount = 8) {

            // Null or empty input returns null, the same result as input that matches nothing, so
            // callers must handle null rather than an empty list.
            if (mlistpluInfo == null || mlistpluInfo.Count == 0) {
                return null;
            }

            // 直接使用：避免 ToList 复制
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses;
            // These two lists come from the loaded options snapshot, and the indexes below are
            // rebuilt from them on every call.
            var packs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages;

            // 构建索引：查询从 O(N) 降到 O(1)
            // 注意：这里用 string 作为 key，默认使用 Ordinal（严格相等），避免区域性比较开销与匹配偏差
            var goodsByCode =
                goods?
                    .Where(p => p.parentid == 0 && p.goodscode != null)
                    .GroupBy(p => p.goodscode)
                    .ToDictionary(g => g.Key, g => g.ToList())
                ?? new Dictionary<string, List<belbebex.pos.goods.models.Item>>();

            // Packages get their own index; it is consulted only for codes that matched no
            // top-level goods item (parentid == 0).
            var packsByCode =
                packs?
                    .Where(p => p.packagecode != null)
                    .GroupBy(p => p.packagecode)
                    .ToDictionary(g => g.Key, g => g.ToList())
                ?? new Dictionary<string, List<belbebex.pos.model.cashierdb.table.Package>>();

            // Matches whose GoodScode equals the scanned code go to exactGoods and all other hits
            // go to otherGoods, so exact hits are returned first.
            var exactGoods = new List<GoodTemp>();
            var otherGoods = new List<GoodTemp>(Math.Min(limitCount * 2, 128));

            // PromotionInfo：把“折扣权限”提出来（循环内判断只剩布尔）
            bool isVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName);

            // Every PLU code in the input adds its hits to the same two lists, so the limit
            // applies to the combined result, not to each code.
            foreach (var plu in mlistpluInfo) {
                var code = plu?.Code;
                if (string.IsNullOrEmpty(code)) continue;

                // 先命中 goodscode
                if (goodsByCode.TryGetValue(code, out var hitGoods) && hitGoods != null && hitGoods.Count > 0) {
                    // One code can map to several items, because GroupBy keeps every item that
                    // shares the goodscode.
                    foreach (var dbModel in hitGoods) {
                        // 按菜单过滤
                        if (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && !CheckMenu(dbModel)) continue;

                        // Each hit gets its promotion looked up for this customer: isVip is true
                        // whenever a VIP name is set on the sale, and the last argument flags
                        // weighed items (Toweigh 1) whose PriceType is 0.
                        var gt = new GoodTemp(dbModel);
                        // 这里每次命中只算 1 次（不再对全表 O(N)）
                        gt.PromotionInfo = CheckPromotion(gt.Id, isVip, gt.IsPackage, (gt.Toweigh == 1 && gt.PriceType == 0));
                        gt.UnitName = dbModel.goodsunitname;


                        // 精确匹配优先
                        if (gt.GoodScode.Equals(code))
                            exactGoods.Add(gt);
                        else
                            otherGoods.Add(gt);
                    }
                    // A goods hit skips the package lookup, so a code that names both a goods item
                    // and a package returns only the goods item.
                    continue;
                }

                // 再命中 packagecode
                if (packsByCode.TryGetValue(code, out var hitPacks) && hitPacks != null && hitPacks.Count > 0) {
                    // Packages pass the same menu filter as goods when MenuId is positive, but
                    // they do not get a unit name.
                    foreach (var dbModel in hitPacks) {
                        if (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && !CheckMenu(dbModel)) continue;

                        var gt = new GoodTemp(dbModel);
                        gt.PromotionInfo = CheckPromotion(gt.Id, isVip, gt.IsPackage, (gt.Toweigh == 1 && gt.PriceType == 0));

                        if (gt.GoodScode.Equals(code))
                            exactGoods.Add(gt);
                        else
                            otherGoods.Add(gt);
                    }
                }
            }

            // 输出：优先 exact，再补 other，并 Take(limitCount)
            if (exactGoods.Count > 0) {
                // With limitCount 8, 3 exact and 10 other hits give the 3 exact items followed by
                // the first 5 others.
                exactGoods.AddRange(otherGoods);
                return exactGoods.Take(limitCount).ToList();
            }

            // Reached only when no exact hit was found; hits that were all dropped by the menu
            // filter also end at the null return.
            if (otherGoods.Count > 0)
                return otherGoods.Take(limitCount).ToList();

            return null;
        }
        #endregion 获取条码商品
        /// <summary>
        /// 保存订单记录
        /// </summary>
        /// <returns></returns>
        public bool SaveOrder(string name, string tel, string address, string time, Action<PosOrderInfo, List<PosOrderDetail>> printAction) {
            // Holding _dbLock covers the whole order save, including the nested GetOrderCode call;
            // a C# lock can be re-entered on the same thread, so that call does not block.
            lock (ReadAllOpt._dbLock) {
                try {
                    using (IDbConnection dbConn = ReadAllOpt.GetConnectionNew(0)) {
                        using (CashierDataContext db = new CashierDataContext(dbConn)) {
                            // The GUID becomes both the order id and the orderinfoid of every
                            // detail row written below.
                            string orderId = Guid.NewGuid().ToString();
                            //订单编号             
                            if (db.Connection.State == ConnectionState.Closed)
                                db.Connection.Open();
                            // The order and its details are only queued with InsertOnSubmit;
                            // nothing reaches the database until SubmitChanges, and that runs only
                            // after the remote upload has succeeded.
                            using (db.Transaction = db.Connection.BeginTransaction()) {
                                try {
                                    // The code is built from the day's count of orders, read on a
                                    // separate connection; if that read fails, GetOrderCode logs
                                    // the error and the order is saved with an empty code.
                                    var orderCodeN = GetOrderCode();
                                    PosOrderInfo orderInfo = new PosOrderInfo();
                                    orderInfo.id = orderId;
                                    orderInfo.ordermode = 0;
                                    // 默认是-1
                                    orderInfo.elemeSubResource = -1;
                                    orderInfo.lowIncomeOrder = false;
                                    orderInfo.orderAttributeModify = "";
                                    orderInfo.ordercode = orderCodeN;
                                    orderInfo.orderstatus = 1;
                                    orderInfo.paystatus = 0;
                                    // Order totals are taken from the current sale as they stand,
                                    // not summed from the detail rows built below.
                                    orderInfo.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                                    orderInfo.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                    orderInfo.amount = 1;
                                    // The "HH" format gives a 24-hour clock, so
                                    // 14:05 is stored as 14:05.
                                    orderInfo.payat = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                                    orderInfo.createat = DateTime.Now;
                                    orderInfo.consignee = name; //外卖收货人
                                    orderInfo.mobilephone = tel;
                                    orderInfo.address = address;
                                    orderInfo.allocationdate = time;
                                    orderInfo.cashier = CurrUserLogin.CurrentUserRight.CashierID.ToString();
                                    orderInfo.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                    // An empty or null description is stored as an empty string,
                                    // never as null.
                                    if (string.IsNullOrEmpty(CurrUserLogin.Description))
                                        orderInfo.remark = "";
                                    else
                                        orderInfo.remark = CurrUserLogin.Description;
                                    orderInfo.deliveryType = 1;
                                    orderInfo.shippingStatus = "0";
                                    orderInfo.subscribeDeliveryStartTime = "";
                                    orderInfo.subscribeDeliveryEndTime = "";
                                    orderInfo.deliveryAt = "";
                                    orderInfo.extractStartTime = "";
                                    orderInfo.extractEndTime = "";
                                    orderInfo.packageFee = "0";
                                    orderInfo.deliverFee = "0";
                                    orderInfo.dispatcherMobile = "";
                                    orderInfo.dispatcherName = "";
                                    orderInfo.pickAt = "";
                                    orderInfo.takeOutBarCode = "";
                                    db.PosOrderInfo.InsertOnSubmit(orderInfo);
                                    List<PosOrderDetail> details = new List<PosOrderDetail>();
                                    // Lines of the current cart that are marked deleted are
                                    // skipped, so they reach neither the database, the upload nor
                                    // the print callback.
                                    foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo) {
                                        //先过滤掉已经删除的数据
                                        if (retailProdInfo.IsDel) continue;
                                        PosOrderDetail posOrderDetail = new PosOrderDetail();
                                        posOrderDetail.orderinfoid = orderId;
                                        posOrderDetail.isfreeofcharge = retailProdInfo.IsFree;
                                        posOrderDetail.retailLocalId = retailProdInfo.RetailLocalId;
                                        // Items that belong to a package carry the parent line's
                                        // local id, which ties them to their package row.
                                        if (retailProdInfo.IsPackageRetail)
                                            posOrderDetail.retailLocalId = retailProdInfo.ParentRetailLocalId;

                                        // For a package line the goods id is written to both
                                        // goodspackageid and goodsinfoid, and its name goes to
                                        // goodspackagename instead of goodsinfoname.
                                        if (retailProdInfo.IsPackage) {
                                            posOrderDetail.goodspackageid = retailProdInfo.GoodsId;
                                            posOrderDetail.goodsinfoid = retailProdInfo.GoodsId;
                                            posOrderDetail.goodspackagename = retailProdInfo.GoodsName;
                                            posOrderDetail.ispackage = true;
                                        } else {
                                            posOrderDetail.goodspackageid = 0;
                                            posOrderDetail.goodsinfoname = retailProdInfo.GoodsName;
                                            posOrderDetail.goodsinfoid = retailProdInfo.GoodsId;
                                            posOrderDetail.ispackage = false;
                                        }
                                        posOrderDetail.saleprice = retailProdInfo.SalePrice;
                                        posOrderDetail.salepriceactual = retailProdInfo.SalePriceActual;
                                        posOrderDetail.tasteName = retailProdInfo.Description;

                                        // A zero quantity keeps the item's own SalePriceActual, so
                                        // the division below is never reached with zero.
                                        if (retailProdInfo.Quantity != 0) {
                                            if (retailProdInfo.IsFree) {
                                                posOrderDetail.salepriceactual = 0;
                                            } else {
                                                // Unit price after discount rate and all deductions:
                                                // quantity 2, price 10, DscRate 90, MljTotal 1 and
                                                // no other deductions give (2*10*0.9 - 1) / 2 = 8.5.
                                                posOrderDetail.salepriceactual = ((retailProdInfo.Quantity * retailProdInfo.SalePrice * (retailProdInfo.DscRate / 100)) - retailProdInfo.MljTotal - retailProdInfo.DscZhengDan - retailProdInfo.DscQuantity) / retailProdInfo.Quantity;
                                            }
                                        }
                                        // Spec types are added after any taste text with commas,
                                        // so "spicy" with specs "large" and "iced" becomes
                                        // "spicy,large,iced".
                                        if (retailProdInfo.GoodsSpecs != null) {
                                            foreach (GoodsSpec goodsSpec in retailProdInfo.GoodsSpecs) {
                                                if (!string.IsNullOrEmpty(posOrderDetail.tasteName)) {
                                                    posOrderDetail.tasteName += "," + goodsSpec.goodsspectype;
                                                } else {
                                                    posOrderDetail.tasteName = goodsSpec.goodsspectype;
                                                }
                                            }
                                        }
                                        posOrderDetail.quantity = retailProdInfo.Quantity;
                                        // Each detail records the line's Total as both the total
                                        // and the received amount.
                                        posOrderDetail.totalamount = retailProdInfo.Total;
                                        posOrderDetail.receivedamount = retailProdInfo.Total;
                                        posOrderDetail.createat = DateTime.Now;
                                        db.PosOrderDetail.InsertOnSubmit(posOrderDetail);
                                        details.Add(posOrderDetail);
                                    }
                                    //上传
                                    var orderJson = JsonUtil.ObjectToJson(PosConvert.NewOrderInfoS(orderInfo, details));
                                    _log.Info($@"上传的订单格式{orderJson}");
                                    var orderResult = PosApi.SaveTakeoutOrderByTelPos(orderJson);
                                    _log.Info($@"上传返回的结果{orderResult}");
                                    var jObject = JsonUtil.JsonToJObject(orderResult);
                                    // Only a success field that reads as the string "true" lets
                                    // the save go on; any other reply rolls back and returns
                                    // false, so a rejected upload leaves no local rows and prints
                                    // nothing.
                                    if (!"true".Equals((string)jObject["success"])) {
                                        db.Transaction.Rollback();
                                        _log.Error("上传订单发生错误");
                                        return false;
                                    }
                                    //保存数据库
                                    db.SubmitChanges();
                                    // Printing happens only after the commit, so a failing print
                                    // callback cannot undo a saved order; an exception it throws
                                    // goes to the catch below, which logs the failure and returns
                                    // false.
                                    db.Transaction.Commit();
                                    if (printAction != null) {
                                        printAction(orderInfo, details);
                                    }
                                    return true;
                                } catch (Exception ex) {
                                    // Rollback has its own try so a failed rollback is logged
                                    // without hiding the original exception, which is logged next.
                                    try {
                                        db.Transaction.Rollback();
                                        _log.Info("事务已回滚");
                                    } catch (Exception exx) {
                                        _log.Error($@"事务回滚失败", exx);
                                    }
                                    _log.Error($@"写入订单失败", ex);
                                    return false;
                                }
                            }
                        }
                    }
                } catch (Exception ex) {
                    // This outer handler covers failures in opening the connection or starting the
                    // transaction, before any order data exists.
                    _log.Error($@"写入订单失败", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Makes the order code from the number of orders created since local midnight; on any
        /// error it logs and returns an empty string.
        /// </summary>
        private string GetOrderCode() {
            lock (ReadAllOpt._dbLock) {
                try {
                    using (IDbConnection dbConn = ReadAllOpt.GetConnectionNew(0)) {
                        using (CashierDataContext db = new CashierDataContext(dbConn)) {
                            if (db.Connection.State == ConnectionState.Closed) {
                                db.Connection.Open();
                            }
                            var currTime = DateTime.Now;
                            var thisDate = currTime.Date;
                            // createat is compared with today's date at 00:00, so orders from
                            // earlier days are not counted.
                            var orderQuery = db.PosOrderInfo.Where(o => o.createat >= thisDate);
                            int num = 0;
                            if (orderQuery.ToList().Count > 0) {
                                num = orderQuery.ToList().Count();
                            }
                            // The count is taken before the new order is inserted: with 12 orders
                            // already made today, the code is built from "12".
                            var code = num.ToString();
                            if (code.Length > 6) {
                                // Counts longer than six digits keep only their last six: 1234567
                                // becomes "234567".
                                code = code.Substring(code.Length - (6), 6);
                            } else {
                                // Shorter counts are passed to StrByRightFormat with width 4 and
                                // fill character "0".
                                code = code.StrByRightFormat(4, "0");
                            }
                            return code;
                        }
                    }
                } catch (Exception ex) {
                    _log.Error($@"GetOrderCode出错", ex);
                    return "";
                }
            }
        }
        #region 保存销售单
        /// <summary>
        /// 保存销售信息
        /// </summary>
        /// <param name="sign"></param>
        /// <param name="retailProdInfos"></param>
        /// <param name="posMemberUtil"></param>
        /// <param name="dishStatus">点菜状态(0 = 未下单,1 = 已下单)【当参数为0的默认值为:1】</param>
        /// <returns></returns>
        public bool SaveSaleInfo(int sign, List<RetailProdInfo> retailProdInfos, PosMemberUtil posMemberUtil, int dishStatus = 1, System.Windows.Forms.Form ownerForm = null, bool isTransferDishes = false) {
            // With dishStatus 1 only lines whose Status is 3 are saved; FindAll builds a new list,
            // so the caller's list is left unchanged.
            if (dishStatus == 1) {
                retailProdInfos = retailProdInfos.FindAll(p => p.Status == 3);
            } else {
                // A dishStatus of 0 is saved as 1 but keeps every line. Any other value is passed
                // on unchanged and unfiltered.
                if (dishStatus == 0)
                    dishStatus = 1;
            }
            _log.Info($@"开始结算  TradeProdBC SaveSaleInfo");
            // Always passes false and "" for PosCalculate's fourth and fifth arguments; the result
            // is whatever PosCalculate.SaveSaleInfo returns.
            return PosCalculate.SaveSaleInfo(sign, retailProdInfos, posMemberUtil, false, "", dishStatus, ownerForm, isTransferDishes);
        }

        /// <summary>
        /// 保存起菜信息（外卖订单）
        /// </summary>
        /// <param name="retailProdInfos"></param>
        /// <param name="dishStatus"></param>
        /// <returns></returns>
        public bool SaveQicaiInfo(List<RetailProdInfo> retailProdInfos, int dishStatus = 1) {
            _log.Info($@"起菜");
            // Thin pass-through: no filtering or status change here, unlike SaveSaleInfo.
            return PosCalculate.SaveSaleInfoQicaiTable(retailProdInfos, dishStatus);

        }

        #endregion

        #region  保存会员信息
        /// <summary>
        /// 保存信息到本地数据库
        /// </summary>
        /// <param name="posMember"></param>
        public void InsertMember(belbebex.pos.model.cashierdb.table.PosMember posMember) {
            // Insert failures are only logged; the method returns normally, so callers cannot tell
            // whether the member was stored.
            lock (ReadAllOpt._dbLock) {
                try {
                    using (IDbConnection dbConn = ReadAllOpt.GetConnectionNew(0)) {
                        using (CashierDataContext db = new CashierDataContext(dbConn)) {
                            if (db.Connection.State == ConnectionState.Closed) {
                                db.Connection.Open();
                            }
                            db.PosMember.InsertOnSubmit(posMember);
                            db.SubmitChanges();
                        }
                    }
                } catch (Exception ex) {
                    _log.Error($@"InsertMember 执行异常", ex);
                }
            }
        }
        #endregion
        #region 消息通知
        /// <summary>
        /// 获取数量
        /// </summary>
        /// <returns></returns>
        public int GetMsgCnt() {
            // Counts messages whose status is 0, the same status that SetMsgStatus changes to 1. A
            // failed query returns 0.
            try {
                using (IDbConnection dbConn = ReadAllOpt.GetConnectionNew(0)) {
                    using (CashierDataContext db = new CashierDataContext(dbConn)) {
                        if (db.Connection.State == ConnectionState.Closed) {
                            db.Connection.Open();
                        }
                        int cnt = 0;
                        try {
                            // The rows are loaded with ToList and then counted in memory.
                            var orders = db.messagenotification.Where(oo => oo.status == 0).ToList();
                            if (orders != null)
                                cnt = orders.Count();
                            return cnt;
                        } catch (Exception ex2) {
                            _log.Error($@"查询消息列表时发生错误。", ex2);
                            return cnt;
                        }
                    }

                }
            } catch (Exception ex) {
                _log.Error($@"查询消息列表时发生错误。", ex);
                return 0;
            }
        }


        /// <summary>
        /// 获取全部
        /// </summary>
        /// <returns></returns>
        public List<messagenotification> GetAllMsgList(int isread) {
            // Returns messages whose status equals isread, newest sendtime first. No match gives
            // an empty list; a query or connection error gives null.
            try {
                List<messagenotification> msgList = new List<messagenotification>();
                using (IDbConnection dbConn = ReadAllOpt.GetConnectionNew(0)) {
                    using (CashierDataContext db = new CashierDataContext(dbConn)) {
                        if (db.Connection.State == ConnectionState.Closed) {
                            db.Connection.Open();
                        }
                        try {
                            var orders = db.messagenotification.Where(oo => oo.status == isread).OrderByDescending(oo => oo.sendtime).ToList();
                            foreach (var order in orders) {
                                msgList.Add(order);
                            }
                            return msgList;
                        } catch (Exception ex2) {
                            _log.Error($@"查询消息列表时发生错误。", ex2);
                            return null;
                        }
                    }
                }
            } catch (Exception ex) {
                _log.Error($@"查询消息列表时发生错误-外层。", ex);
                return null;
            }
        }

        /// <summary>
        /// 设置已读
        /// </summary>
        /// <param name="MsgId"></param>
        public void SetMsgStatus(long MsgId) {
            // Only a message that is still at status 0 is changed to 1, so a second call with the
            // same id changes nothing.
            lock (ReadAllOpt._dbLock) {
                try {
                    using (IDbConnection dbConn = ReadAllOpt.GetConnectionNew(0)) {
                        using (CashierDataContext db = new CashierDataContext(dbConn)) {
                            if (db.Connection.State == ConnectionState.Closed) {
                                db.Connection.Open();
                            }
                            try {
                                var msg = db.messagenotification.Where(oo => oo.id == MsgId && oo.status == 0).FirstOrDefault();
                                if (msg != null)
                                    msg.status = 1;
                                // SubmitChanges runs even when no message matched; there is then
                                // nothing to write.
                                db.SubmitChanges();
                            } catch (Exception ex2) {
                                _log.Error($@"查询消息列表时发生错误。", ex2);
                            }
                        }
                    }

                } catch (Exception ex) {
                    _log.Error($@"查询消息列表时发生错误。", ex);
                }
            }
        }
        #endregion


        /// <summary>
        /// 计算优惠信息
        /// </summary>
        public void CalcPromotion(List<RetailProdInfo> list) {
            //没有找到赠品的项目计算优惠信息
            List<RetailProdInfo> havenofreeItem = list.FindAll(p => p.FreeGoodsId < 1 && !p.IsPackageRetail);
            // Only items with no free-goods link (FreeGoodsId < 1) that are not package members
            // are priced here; every one of them gets PreTotal set, even without a promotion.
            for (int i = 0; i < havenofreeItem.Count; i++) {
                RetailProdInfo retailProd = havenofreeItem[i];
                retailProd.PreTotal = retailProd.Total;//计算sharePromotionInfo.MljTotal之前保存原始价格
                // Free items and items without a promotion keep their prices; only PreTotal is
                // updated for them.
                if (havenofreeItem[i].PromotionInfo.PromotionId > 0 && !(havenofreeItem[i].IsFree)) {
                    // For type 6 this block fixes the discounted half at 0.5, and case 6 of the
                    // switch below then recomputes SalePriceActual and MljTotal from the
                    // promotion's own discount rate.
                    if (retailProd.PromotionInfo.PromotionType == 6) {//第n道半价打折               
                        int NoDisRetailQty = 0;//不打折的数量
                        int DisRetailQty = 0;//打折的数量

                        // Quantity is cut to an int, so for a weighed 2.6 the halves are worked
                        // out from 2.
                        if ((int)retailProd.Quantity % 2 == 0) {
                            DisRetailQty = NoDisRetailQty = (int)retailProd.Quantity / 2;
                        } else {
                            NoDisRetailQty = (int)retailProd.Quantity / 2 + 1;
                            DisRetailQty = (int)retailProd.Quantity / 2;
                        }

                        var price = NoDisRetailQty * retailProd.SalePriceActual + DisRetailQty * 0.5m * retailProd.SalePriceActual;
                        retailProd.SalePriceActual = retailProd.Total / retailProd.Quantity;
                        retailProd.MljTotal = retailProd.PreTotal - price;
                    }
                    // Each case sets SalePriceActual and MljTotal, with MljTotal measured from
                    // PreTotal. Types 8, 9, 10 and unknown types change nothing.
                    switch (retailProd.PromotionInfo.PromotionType) {
                        case 7://满减
                            var item = retailProd.PromotionInfo.GetEffectiveDetail<PosDietPromotionSatisfyReduce>(0);
                            // The threshold is tested against the list price times quantity, not
                            // Total: satisfy 100, reduction 15 and 3 at 40 give 120 >= 100, so
                            // MljTotal becomes 15 and SalePriceActual becomes (Total - 15) / 3.
                            if ((retailProd.Quantity * retailProd.SalePrice) >= item.satisfy) {
                                if (retailProd.PromotionInfo.Body != null && retailProd.PromotionInfo.Body.effectrule == 1) {
                                    retailProd.MljTotal = Convert.ToDecimal(item.reduction);
                                } else {
                                    retailProd.MljTotal = item.reduction.Value;
                                }
                                retailProd.SalePriceActual = (retailProd.Total - retailProd.MljTotal) / retailProd.Quantity;
                            }
                            break;
                        case 8://满赠
                            break;
                        case 6://第n道半价打折
                            var pos6 = retailProd.PromotionInfo.GetEffectiveDetail<PosDietPromotionDiscount>(0);
                            //有可能是负数量(退菜)

                            int noDisRetailQty = 0;//不打折的数量
                            int disRetailQty = 0;//打折的数量

                            // The odd unit goes to the full-price share: quantity 5 splits into 3
                            // full and 2 discounted, so price 10 with discount 50 gives 3*10 +
                            // 2*0.5*10 = 40, and PreTotal 50 leaves MljTotal 10.
                            if ((int)retailProd.Quantity % 2 == 0) {
                                disRetailQty = noDisRetailQty = (int)retailProd.Quantity / 2;
                            } else {
                                noDisRetailQty = (int)retailProd.Quantity / 2 + 1;
                                disRetailQty = (int)retailProd.Quantity / 2;
                            }
                            // Uses SalePriceActual as the earlier type-6 block left it, which is
                            // Total / Quantity.
                            var st = noDisRetailQty * retailProd.SalePriceActual + disRetailQty * (pos6.discount.Value / 100M) * retailProd.SalePriceActual;
                            retailProd.SalePriceActual = retailProd.Total / retailProd.Quantity;
                            retailProd.MljTotal = retailProd.PreTotal - st;
                            break;
                        case 9://折扣券
                            break;
                        case 10://单品满赠
                            break;

                        case 11:
                            var item1 = retailProd.PromotionInfo.GetEffectiveDetail<PosDietPromotionSpecial>(0);
                            decimal price1 = 0.0M;
                            // promotionType 2 sets the price as a percent of SalePrice; any other
                            // type uses the fixed promotionprice.
                            if (item1.promotionType != 2)
                                price1 = Convert.ToDecimal(item1.promotionprice);
                            else price1 = Math.Round(retailProd.SalePrice * (item1.promotionpercent ?? 0) / 100, 2, MidpointRounding.AwayFromZero);
                            var price2 = (price1 * retailProd.Quantity);
                            retailProd.SalePriceActual = price2 / retailProd.Quantity;
                            // With quantity 2 and a unit price of 10.50, the line costs 21.00, so
                            // MljTotal becomes PreTotal - 21.00.
                            retailProd.MljTotal = retailProd.PreTotal - price2;
                            break;
                        default:
                            break;
                    }

                }
            }

        }

        /// <summary>
        /// 修改会员品项
        /// </summary>
        /// <param name="currRetailProdInfo"></param>
        /// <param name="posMemberUtil"></param>
        public void AlterVipSaveSaleInfo(List<RetailProdInfo> currRetailProdInfo, PosMemberUtil posMemberUtil) {
            // 保存交易数据副本
            var tradeInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);

            // 重新计算交易数据
            PosCalculate.CalTotal(true, currRetailProdInfo.FindAll(v => !v.IsPackageRetail), true, true, true, true);

            // 更新积分数据
            SaveSaleInfo(3, currRetailProdInfo, posMemberUtil, 0);

            // 还原交易数据副本
            CurrUserLogin.CurrSaleTradeInfo = tradeInfo;
        }

        /// <summary>
        /// 获取条码是否需要规整测试 
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public bool GetBarCodeIsRound(string barCode, bool isAllowChangePrice) {
            // A null or empty barcode, or one not 13 or 18 characters long, never needs rounding.
            if (!string.IsNullOrEmpty(barCode)) {
                // Thirteen-character codes use the weight settings: not an amount code,
                // WeightnCutDegree nonzero and WeightnAutoCut neither 0 nor 4.
                if (barCode.Length == 13 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode
                    && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0
                    && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 4) {
                    return true;
                } else if (barCode.Length == 18) {
                    // Eighteen-character codes are checked only when ScaleTotalType is 1, or when
                    // it is 2 and price changes are not allowed.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 1
                        || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && !isAllowChangePrice)) {


                        // They then need RoundRange 1, a nonzero nCutDegree and an nAutoCut that
                        // is neither 0 nor 4.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1
                              && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0
                              && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 更新双屏数据
        /// </summary>
        public void UpdateDoubleScreenInformation()
        {
            try
            {
                // Sends the current options and the whole current cart; any error is logged and
                // not passed to the caller.
                DoubleScreenUpdater.UpdateDoubleScreenInformation(CurrUserLogin.CurrReadAllOpt, CurrUserLogin.CurrRetailProdInfo);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }
    }
}
