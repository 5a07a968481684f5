/*
 * Saves, lists, reloads and deletes held orders in a local cashier database through LINQ to SQL.
 * Each order is one RSum header row, one RDetail row per cart line, and RDDetailGoodsSpecsr rows
 * that link a line to its chosen specs. RemainProdWrite and RemainProdUpdate copy the current cart
 * and sale state from the static CurrUserLogin into these tables inside one transaction. The read
 * methods let a caller list the headers, fetch a header's lines, and resolve specs, packages,
 * items and units. Each database method opens its own connection from
 * ReadAllOpt.GetConnectionNew(0) and turns exceptions into a false, null, empty or zero result.
 * The three writing methods serialize on the shared ReadAllOpt._dbLock, while the reads take no
 * lock.
 */
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 挂帐业务处理层
    /// </summary>
    public class RemainProdBC
    {
        /// <summary>
        /// 日志记录器
        /// </summary>
        static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(RemainProdBC));
        /// <summary>
        /// The class has no instance fields, so any instance behaves the same. Every method reads
        /// what it needs at call time from the database and from the static CurrUserLogin and
        /// ReadAllOpt members.
        /// </summary>
        public RemainProdBC()
        {
        }
        /// <summary>
        /// 挂单-把当前商品插入到挂单表中
        /// </summary>
        /// <param name="message">返回信息</param>
        /// <returns>true表示插入成功，否则表示失败</returns>
        public bool RemainProdWrite(NewRetailstProdView rpv, int OldrnoN, out string message, out string orderno)
        {
            // 挂单添加锁，防止多次点击
            lock (ReadAllOpt._dbLock)
            {
                // This outer handler catches failures in creating or disposing the connection and
                // the data context. Like the inner handlers, it clears orderno, logs the error,
                // and returns false with the exception text after the "操作异常:" prefix.
                try
                {
                    // Each call gets a new connection, which is disposed when this using block
                    // ends. Nothing from this save stays open after the method returns.
                    using (var cnn = ReadAllOpt.GetConnectionNew(0))  //根据数据库类型获取连接对
                    {
                        // The data context runs on that connection. Its Transaction property is
                        // set below so that SubmitChanges sends its inserts inside that
                        // transaction.
                        using (var dataContext = new CashierDataContext(cnn))
                        {
                            // This handler covers the steps before the transaction starts, such as
                            // the number lookup and GetCurrTotal. A failure there returns false
                            // with orderno cleared, and no held rows are inserted.
                            try
                            {
                                // The connection is opened only when its state is Closed, because
                                // opening a connection that is already open throws
                                // InvalidOperationException.
                                if (dataContext.Connection.State == System.Data.ConnectionState.Closed)    //判断是否打开与数据库的连接，如果没有，则打开连接
                                {
                                    // The same open-if-closed check is repeated in every database
                                    // method of this class.
                                    dataContext.Connection.Open();
                                }

                                //清空单品减免金额
                                PosCalculate.SingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel));

                                //清空条码单品减免金额
                                PosCalculate.BarcodeSingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo.FindAll(x => !x.IsDel));

                                // RNoN is the held number stored on the header. It is either a
                                // fresh number or the caller's OldrnoN, and -1 marks a failed
                                // lookup.
                                int RNoN = 0;
                                // These three values are filled by ref from GetCurrTotal. Only
                                // DscTotal and CheckoutPrice are written to the header below.
                                decimal Total = 0;
                                decimal CheckoutPrice = 0;
                                decimal DscTotal = 0;
                                // An OldrnoN of 0 asks for a new held number. Any other value is
                                // reused as given, without checking RSum for an existing row with
                                // that number.
                                if (OldrnoN == 0)
                                {
                                    //获取挂单号
                                    RNoN = MaxRSumRNo(out message);    //该方法会返回挂单号或者-1
                                }
                                else
                                {
                                    RNoN = OldrnoN;
                                }

                                // The two reset calls above run first, so the totals read here are
                                // taken after SingleWipeOutAmountReset and
                                // BarcodeSingleWipeOutAmountReset have run on the undeleted lines.
                                rpv.GetCurrTotal(ref Total, ref CheckoutPrice, ref DscTotal);

                                // The order number is built before RNoN is checked. This means
                                // orderno is also assigned on the path where the lookup failed and
                                // the method returns false.
                                orderno = Lsno(RNoN);
                                // A -1 from MaxRSumRNo means its query failed. The else branch
                                // then returns false without starting a transaction.
                                if (RNoN != -1)
                                {
                                    // Assigning the new transaction to dataContext.Transaction
                                    // makes LINQ to SQL run SubmitChanges inside it. Disposing tx
                                    // without a Commit rolls back any work that is still pending.
                                    using (System.Data.Common.DbTransaction tx = dataContext.Transaction = dataContext.Connection.BeginTransaction())
                                    {
                                        // Every insert below stays pending in the context until
                                        // the single SubmitChanges call. The header, lines and
                                        // spec rows are therefore saved together or not at all.
                                        try
                                        {
                                            //插入挂单主表信息
                                            RSum rnoi = new RSum();
                                            // The header ID is a new GUID string. Every detail and
                                            // spec row stores it in RNoID, and DelRemainProd and
                                            // RemainProdReadRDetail find rows by it.
                                            rnoi.ID = Guid.NewGuid().ToString();
                                            rnoi.RNo = RNoN;
                                            rnoi.OrderNo = orderno;
                                            // The timestamp is stored as text in yyyy-MM-dd
                                            // HH:mm:ss form, using local machine time.
                                            rnoi.sDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            // TradeFlag is "T" only when Mstep is exactly "交易".
                                            // Any other value, including null, gives "R".
                                            if (CurrUserLogin.Mstep == "交易")
                                            {
                                                rnoi.TradeFlag = "T";
                                            }
                                            else {
                                                rnoi.TradeFlag = "R";
                                            }
                                            rnoi.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
                                            rnoi.DscTotal = DscTotal;
                                            // The header's Total column receives CheckoutPrice.
                                            // The Total value returned by GetCurrTotal is not
                                            // stored.
                                            rnoi.Total = CheckoutPrice;
                                            rnoi.CustType = CurrUserLogin.CurrSaleTradeInfo.CustType;
                                            // A CustType of "0" stores no member: VipID is set to
                                            // null, and VipName and VipCode are left unset. For
                                            // any other CustType, VipID must be accepted by
                                            // Convert.ToInt64; otherwise the exception rolls back
                                            // the save.
                                            if (CurrUserLogin.CurrSaleTradeInfo.CustType == "0")
                                            {
                                                rnoi.VipID = null;
                                            }
                                            else
                                            {
                                                rnoi.VipID = Convert.ToInt64(CurrUserLogin.CurrSaleTradeInfo.VipID);
                                                rnoi.VipName = CurrUserLogin.CurrSaleTradeInfo.VipName;
                                                rnoi.VipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;//会员编码
                                            }

                                            // The guide is recorded only when a current guide
                                            // exists and its id is positive. Otherwise guideId
                                            // keeps its default.
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide != null && CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                            {
                                                //导购员信息
                                                rnoi.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                            }

                                            rnoi.TradeMemo = "";
                                            // The description is moved into Remark and cleared
                                            // right away, before SubmitChanges runs. It is gone
                                            // from CurrUserLogin whether or not the save succeeds.
                                            rnoi.Remark = CurrUserLogin.Description;
                                            CurrUserLogin.Description = string.Empty;
                                            // InsertOnSubmit only queues the header. No SQL runs
                                            // until SubmitChanges.
                                            dataContext.RSum.InsertOnSubmit(rnoi);
                                            //插入挂单明细信息

                                            foreach (RetailProdInfo p in CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel))
                                            {
                                                // The loop visits only lines not flagged IsDel, so a
                                                // deleted cart line leaves no RDetail row here.
                                                // RemainProdUpdate, by contrast, writes every line
                                                // together with its IsDel flag.
                                                RDetail rnodetail = new RDetail();
                                                // Each line gets its own GUID. The spec rows below
                                                // use it as RdDetailid, so it must be set before the
                                                // spec loop.
                                                rnodetail.ID = Guid.NewGuid().ToString();
                                                // RNoID ties the line to the header queued above, so
                                                // both rows are committed together.
                                                rnodetail.RNoID = rnoi.ID;
                                                rnodetail.RecOrder = p.RecOrder;
                                                rnodetail.ProdCode = p.GoodsCode;
                                                rnodetail.ProdID = p.GoodsId;
                                                rnodetail.BarCode = p.BarCode;
                                                rnodetail.ProdName = p.GoodsName;
                                                rnodetail.DscTotal = p.DscTotal;
                                                rnodetail.VipPrice = p.Vip1Price;
                                                rnodetail.VipPrice2 = p.Vip2Price;
                                                rnodetail.VipPrice3 = p.Vip3Price;
                                                rnodetail.VipPrice4 = p.Vip4Price;
                                                rnodetail.VipPrice5 = p.Vip5Price;
                                                rnodetail.coupnDsc = p.CoupnDsc;

                                                rnodetail.coupnSalePrice = p.CoupnSalePrice;

                                                // A null or empty JHTGCode or JHTGWayCode is stored
                                                // as an empty string, never as null.
                                                rnodetail.jhtgCode = string.IsNullOrEmpty(p.JHTGCode) ? "" : p.JHTGCode;
                                                rnodetail.jhtgWayCode = string.IsNullOrEmpty(p.JHTGWayCode) ? "" : p.JHTGWayCode;

                                                // A package-retail line with a nonzero AddPrice
                                                // stores AddPrice as its Total. For example, a line
                                                // with Total 0 and AddPrice 3.5 is saved with Total
                                                // 3.5. Every other line stores p.Total.
                                                if (p.IsPackageRetail && p.AddPrice != 0)
                                                {
                                                    //兼容订单问题
                                                    rnodetail.Total = p.AddPrice;
                                                }
                                                else
                                                {
                                                    rnodetail.Total = p.Total;
                                                }
                                                // Amount holds the line quantity as it stands in the
                                                // cart when the order is held.
                                                rnodetail.Amount = p.Quantity;
                                                rnodetail.guideId = rnodetail.guideId;
                                                #region 餐饮挂单
                                                // DesKNo is taken from the sale, not from the line,
                                                // so every line of one held order carries the same
                                                // desk number.
                                                rnodetail.DesKNo = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                                                rnodetail.isTiWeight = p.isTiWeight;
                                                rnodetail.Isweigh = p.Isweigh;
                                                rnodetail.isChangedPrice = p.isChangedPrice;
                                                rnodetail.changedPriceType = p.changedPriceType;
                                                rnodetail.changedPrice = p.changedPrice;
                                                rnodetail.isSpecFree = p.IsSpecFree;
                                                #endregion
                                                // The boolean flags on RDetail are text columns
                                                // holding "1" for true and "0" for false. Readers
                                                // compare against these strings, as
                                                // RemainProdReadRDetail does with IsDel.
                                                if (p.IsChange)
                                                {
                                                    rnodetail.IsChange = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsChange = "0";
                                                }
                                                // The loop skips deleted lines, so in this method
                                                // this branch always stores "0".
                                                if (p.IsDel)
                                                {
                                                    rnodetail.IsDel = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsDel = "0";
                                                }

                                                if (p.IsDsc)
                                                {
                                                    rnodetail.IsDsc = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsDsc = "0";
                                                }
                                                if (p.IsAdjust)
                                                {
                                                    rnodetail.IsAdjust = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsAdjust = "0";
                                                }
                                                rnodetail.CatID = p.ClsID;//分类
                                                rnodetail.TradeFlag = p.TradeFlag;
                                                rnodetail.PrimeSalePrice = p.PrimeSalePrice;
                                                rnodetail.SalePrice = p.SalePrice;//商品标价
                                                // Price holds the actual selling price and SalePrice
                                                // holds the list price. For package-retail lines,
                                                // SalePrice can be replaced further down by the
                                                // package template's price.
                                                rnodetail.Price = p.SalePriceActual;//商品实价(最后售价)
                                                rnodetail.DscFlag = p.DscFlag;//折扣标记
                                                rnodetail.PControl = p.PControl;//改价权限
                                                rnodetail.IsPackage = p.IsPackage;//是否是套餐
                                                rnodetail.Taste = p.Taste;//口味
                                                // A gift line gets IsLargess "1". Its reason id and
                                                // text are stored only when a FreeReason object is
                                                // present; without one, the reason fields keep their
                                                // defaults.
                                                if (p.IsFree)
                                                {
                                                    rnodetail.IsLargess = "1";
                                                    if (p.FreeReason != null)
                                                    {
                                                        rnodetail.FreeReasonId = p.FreeReason.id;
                                                        rnodetail.FreeReasonString = p.FreeReasonString;
                                                    }

                                                }    //是否赠送
                                                else
                                                {
                                                    rnodetail.IsLargess = "0";
                                                }
                                                rnodetail.DefSCore = p.DefSCore;//总积分
                                                rnodetail.DefSCoreRate = p.DefSCoreRate;//积分贡献率
                                                rnodetail.HandDscTotal = p.HandDscTotal;//手工折扣折让总额
                                                rnodetail.HandUserID = p.HandUserId;//手工折扣折让授权人
                                                // IsBarCodeProd and the score and manual-discount
                                                // fields above are copied unchanged from the cart
                                                // line.
                                                rnodetail.IsBarCodeProd = p.IsBarCodeProd;

                                                if (p.IsIntCount)
                                                {
                                                    rnodetail.IsIntCount = "1";
                                                }    //是否必须是整数
                                                else
                                                {
                                                    rnodetail.IsIntCount = "0";
                                                }

                                                rnodetail.Description = p.Description;
                                                rnodetail.SpecNotice = p.SpecNotice;
                                                rnodetail.PackageNotice = p.PackageNotice;

                                                rnodetail.IsCanDel = p.IsCanDel;//是否可手工删除
                                                rnodetail.IsDscOpen = p.IsDiscOpen;//折扣是否启用
                                                rnodetail.IsPriceOpen = p.IsPriceOpen;//改价是否启用
                                                rnodetail.IsQtyOpen = p.IsQtyOpen;//数量修改是否启用

                                                rnodetail.DscRate = p.DscRate;
                                                rnodetail.mljTotal = p.MljTotal;
                                                rnodetail.flavorprice = p.flavor_price;
                                                // IsPricetag is a bool on the cart line but is
                                                // written as "1" or "0" text, like the other flags.
                                                rnodetail.ispricetag = p.IsPricetag ? "1" : "0";
                                                rnodetail.IsPackageRetail = p.IsPackageRetail;
                                                rnodetail.freeGoodsId = p.FreeGoodsId;//赠品商品id
                                                // RetailLocalId and ParentRetailLocalId are the keys
                                                // that the package lookup below uses to pair a line
                                                // with its package.
                                                rnodetail.RetailLocalId = p.RetailLocalId;//本地id
                                                rnodetail.ParentRetailLocalId = p.ParentRetailLocalId;//父id
                                                // PromotionInfo is read without a null check, so
                                                // every cart line must carry one. This method stores
                                                // PosPromotionId and PromotionType but does not fill
                                                // dietPromotionId; only RemainProdUpdate sets that
                                                // field.
                                                rnodetail.PosPromotionId = p.PromotionInfo.PromotionId;//促销项id
                                                rnodetail.PromotionType = p.PromotionInfo.PromotionType;//促销项类型
                                                rnodetail.VipDscPrice = p.VipDscPrice;

                                                // 插入做法表
                                                if (p.GoodsSpecs != null && p.GoodsSpecs.Any())
                                                {
                                                    // One RDDetailGoodsSpecsr row is queued for each
                                                    // selected spec. It is keyed to both the line ID and
                                                    // the header ID, so GetGoodsSpecs can find it by
                                                    // line and DelRemainProd can find it by header.
                                                    foreach (var goodsSpec in p.GoodsSpecs)
                                                    {
                                                        var d = new RDDetailGoodsSpecsr();
                                                        d.RdDetailid = rnodetail.ID;
                                                        // A null entry in GoodsSpecs is saved with
                                                        // GoodsSpecid 0 rather than skipped.
                                                        d.GoodsSpecid = goodsSpec == null ? 0 : goodsSpec.id;
                                                        d.RNoID = rnoi.ID;
                                                        // Localid is a fresh GUID for each link row, so the
                                                        // same spec chosen twice on one line still gives two
                                                        // distinct rows.
                                                        d.Localid = Guid.NewGuid().ToString();
                                                        dataContext.RDDetailGoodsSpecsr.InsertOnSubmit(d);
                                                    }
                                                    // After the spec rows are queued, Taste is
                                                    // overwritten with the spec types joined by commas.
                                                    // For example, specs of types "A" and "B" give
                                                    // "A,B". Lines without specs keep p.Taste.
                                                    rnodetail.Taste = string.Join(",", p.GoodsSpecs.Select(x => x.goodsspectype).ToArray());
                                                }


                                                // For a package-retail line, the package is searched
                                                // among all cart lines, deleted ones included. The
                                                // first IsPackage line whose RetailLocalId equals
                                                // this line's parent id or its own id is used.
                                                if (p.IsPackageRetail)
                                                {
                                                    var pr = CurrUserLogin.CurrRetailProdInfo
                                                        .FindAll(v => (v.RetailLocalId == p.ParentRetailLocalId || v.RetailLocalId == p.RetailLocalId) && v.IsPackage)
                                                        .FirstOrDefault();
                                                    if (pr?.GoodTemps != null)
                                                    {
                                                        // Inside that package, the template entry with the
                                                        // same RetailLocalId supplies the list price and the
                                                        // five VIP prices, replacing the values copied from
                                                        // the cart line. If either lookup finds nothing, the
                                                        // line keeps its own prices.
                                                        var goodTemp = pr.GoodTemps.FindAll(v => v.RetailLocalId == p.RetailLocalId).FirstOrDefault();
                                                        if (goodTemp != null)
                                                        {
                                                            rnodetail.SalePrice = goodTemp.SalePrice;
                                                            rnodetail.VipPrice = goodTemp.Memprice;
                                                            rnodetail.VipPrice2 = goodTemp.Memprice2;
                                                            rnodetail.VipPrice3 = goodTemp.Memprice3;
                                                            rnodetail.VipPrice4 = goodTemp.Memprice4;
                                                            rnodetail.VipPrice5 = goodTemp.Memprice5;
                                                        }
                                                    }

                                                }
                                                // The line is queued only after all its fields,
                                                // including any template prices, are final.
                                                dataContext.RDetail.InsertOnSubmit(rnodetail);
                                            }
                                            // SubmitChanges sends all queued header, line and spec
                                            // inserts inside the transaction. A failure here goes
                                            // to the catch below, and nothing is committed.
                                            dataContext.SubmitChanges();
                                            // Only after the commit is the message cleared and the
                                            // scale weight recorded.
                                            dataContext.Transaction.Commit();
                                            message = "";
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                            {
                                                // With BalanceAutoWeight on, the last scale weight
                                                // is stored in GuadanDic under the new header ID,
                                                // and BalanceLastWeight is then reset to 0.
                                                CurrUserLogin.CurrReadAllOpt.GuadanDic.Add(rnoi.ID, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight);
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                                            }

                                            return true;
                                        }
                                        catch (Exception exqq)
                                        {
                                            //调整自动事务回滚功能掉闸的处理
                                            try
                                            {
                                                // Rollback has its own try because it can throw, for
                                                // example when the connection has already failed.
                                                // That failure is only logged, and the original
                                                // error is still reported.
                                                dataContext.Transaction.Rollback();
                                                _log.Info("事务已回滚");
                                            }
                                            catch (Exception ex)
                                            {
                                                _log.Error("事务回滚失败", ex);
                                            }

                                            // The caller receives the original exception text
                                            // after the "操作异常:" prefix. On this path, orderno
                                            // keeps the value built by Lsno.
                                            message = "操作异常:" + exqq.Message;
                                            _log.Error("操作异常", exqq);
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    // This branch is reached when MaxRSumRNo returned -1. Its
                                    // detailed message is replaced by this fixed text.
                                    message = "读取挂账号错误";
                                    return false;
                                }
                            }
                            catch (Exception exq)
                            {
                                message = "操作异常:" + exq.Message;
                                orderno = "";
                                _log.Error("操作异常", exq);
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    message = "操作异常:" + ex.Message;
                    orderno = "";
                    _log.Error("操作异常", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Maps a promotion body to its id according to the type. Type 4 expects a
        /// List&lt;PosDietPromotionBuyGive&gt; and gives the first entry's id. Types 7, 6 and 11
        /// expect the matching single promotion object. A body whose runtime type does not match
        /// makes the cast throw InvalidCastException.
        /// </summary>
        private int checkPromotion(int type, object Promotion)
        {
            // 0 is returned for any type outside 4, 6, 7 and 11, and for an empty type-4 list.
            int result = 0;
            if (4 == type)
            {
                List<PosDietPromotionBuyGive> list = (List<PosDietPromotionBuyGive>)Promotion;
                // Only the first buy-give entry counts. For example, a list of three entries
                // yields the id of entry zero.
                result = 0 == list.Count ? 0 : (int)list[0].id;
            }
            else if (7 == type)//满减
            {
                PosDietPromotionSatisfyReduce pro = (PosDietPromotionSatisfyReduce)Promotion;
                result = (int)pro.id;
            }
            else if (6 == type)//折扣
            {
                PosDietPromotionDiscount pro = (PosDietPromotionDiscount)Promotion;
                result = (int)pro.id;
            }
            else if (11 == type) //权利释放 特殊单品
            {
                PosDietPromotionSpecial pro = (PosDietPromotionSpecial)Promotion;
                result = pro.id;
            }

            return result;
        }
        /// <summary>
        /// 记录挂单记录条数
        /// </summary>
        /// <returns>挂单记录条数</returns>
        public int RemainProdCount()
        {
            // Counts every RSum header. A database error is logged and reported as 0, the same
            // result as an empty table.
            try
            {
                using (var cnn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(cnn))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        // The query selects RNo but only counts rows, so the RNo values themselves
                        // do not affect the result.
                        var query = from x in dataContext.RSum select x.RNo;
                        int rn = query.Count();
                        // The count is converted to text and back, which gives the same int value.
                        return Convert.ToInt32(rn.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("RemainProdCount出错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 取可用挂单单号
        /// </summary>
        /// <returns>可用挂单单号，-1表示错误</returns>
        private int MaxRSumRNo(out string message)
        {
            try
            {
                // This read uses its own connection, separate from the caller's context, and runs
                // before the caller's transaction starts. Within this process, the caller's lock
                // on ReadAllOpt._dbLock keeps two saves from taking the same number.
                using (var cnn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(cnn))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }
                        int RNoN = 0;
                        // When Max yields null, numbering starts at 1. Otherwise the next number
                        // is one above the highest: with 1, 2 and 5 stored the result is 6, so
                        // gaps left by deleted orders are not reused.
                        int? maxRno = (from x in dataContext.RSum select x.RNo).Max();
                        if (maxRno != null)
                        {
                            RNoN = (int)maxRno + 1;
                        }
                        else
                        {
                            RNoN = 1;
                        }
                        message = "";
                        return RNoN;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure returns -1 with the error text appended. RemainProdWrite checks for
                // -1 before it inserts anything.
                message = "读取挂账数据错误" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 根据挂单单号生成挂单订单号
        /// </summary>
        /// <returns>挂单订单号</returns>
        private string Lsno(int RNo)
        {
            // The order number is PosCode, then six date digits, then the held number formatted to
            // width 4 with "0" by PosPub.StrByRightFormat.
            string head = CurrUserLogin.PosCode;
            string strno = PosPub.StrByRightFormat(Convert.ToString(RNo), 4, "0");
            // The date uses local time at the moment of the call. Substring(2) drops the first two
            // digits of yyyyMMdd and leaves yyMMdd.
            string tlsno = DateTime.Now.ToString("yyyyMMdd");
            // Two orders held on the same day at the same POS differ only in the held-number part.
            return (head + tlsno.Substring(2) + strno);
        }
        /// <summary>
        /// 查询挂单列表
        /// </summary>
        /// <param name="message">返回信息</param>
        /// <returns>挂单列表</returns>
        public List<RSum> RemainProdReadRSum(out string message)
        {
            try
            {
                using (var cnn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(cnn))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }

                        // Returns every held header ordered by RNo ascending, so the oldest number
                        // comes first.
                        var query = from x in dataContext.RSum orderby x.RNo select x;
                        message = "";
                        return query.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("RemainProdReadRSum出错", ex);
                message = "操作异常:" + ex.Message;
                // On error the result is null, not an empty list, so callers must check for both.
                return null;
            }
        }

        /// <summary>
        /// 查询某一挂单商品
        /// </summary>
        /// <param name="Rnoid">挂单id</param>
        /// <param name="message">返回信息，成功为空</param>
        /// <returns>返回商品为可用商品列表，出错则为null</returns>
        public List<RDetail> RemainProdReadRDetail(string Rnoid, out string message)
        {
            try
            {
                using (var cnn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(cnn))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }

                        // Lines flagged IsDel "1" are left out. Deleted lines written by
                        // RemainProdUpdate are therefore not returned.
                        var query = from x in dataContext.RDetail where (x.RNoID == Rnoid && x.IsDel != "1") orderby x.RNoID descending select x;
                        message = "";
                        return query.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("RemainProdReadRDetail出错。", ex);
                message = "操作异常:" + ex.Message;
                // Null signals an error. An order with no live lines gives an empty list with an
                // empty message.
                return null;
            }
        }
        /// <summary>
        /// 根据挂单Id删除某一挂单商品
        /// </summary>
        /// <param name="RnoID">挂单Id</param>
        /// <param name="message">返回中文信息，成功返回空</param>
        /// <returns>true成功</returns>
        public bool DelRemainProd(string RnoID, out string message)
        {
            // Takes the same lock as the two save methods, so within this process a delete cannot
            // interleave with a save.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var cnn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (var dataContext = new CashierDataContext(cnn))
                        {
                            if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dataContext.Connection.Open();
                            }
                            // The header, lines and spec rows are deleted in one transaction, so a
                            // held order is removed whole or not at all.
                            using (System.Data.Common.DbTransaction tx = dataContext.Transaction = dataContext.Connection.BeginTransaction())
                            {
                                try
                                {
                                    var query = (from x in dataContext.RSum where (x.ID == RnoID) select x).FirstOrDefault();
                                    // If no header has this ID, query is null and DeleteOnSubmit
                                    // throws ArgumentNullException. The transaction then rolls
                                    // back and the method returns false.
                                    dataContext.RSum.DeleteOnSubmit(query);
                                    // Lines and spec rows are selected by the header ID stored in
                                    // their RNoID column, which both save methods set.
                                    var rdquery = (from x in dataContext.RDetail where (x.RNoID == RnoID) select x).ToList();
                                    dataContext.RDetail.DeleteAllOnSubmit(rdquery);

                                    var gquery = (from x in dataContext.RDDetailGoodsSpecsr where (x.RNoID == RnoID) select x).ToList();
                                    dataContext.RDDetailGoodsSpecsr.DeleteAllOnSubmit(gquery);

                                    // A single SubmitChanges sends all three deletes inside the
                                    // transaction before the commit.
                                    dataContext.SubmitChanges();
                                    dataContext.Transaction.Commit();
                                    message = "";
                                    return true;
                                }
                                catch (Exception exqq)
                                {
                                    //调整自动事务回滚功能掉闸的处理
                                    try
                                    {
                                        // Rollback can itself throw, so it is wrapped and its
                                        // failure is only logged.
                                        dataContext.Transaction.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("事务回滚失败", ex);
                                    }
                                    // The exception text is returned in message. This handler logs
                                    // only the rollback outcome, not the exception itself.
                                    message = "操作异常:" + exqq.Message;
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception exq)
                {
                    // This outer handler covers failures outside the transaction, such as opening
                    // the connection, and logs them.
                    _log.Error("DelRemainProd出错。", exq);
                    message = "操作异常:" + exq.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// 根据ID获取员工信息
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public PosEmployee GetKgtUser(int UserID)
        {
            try
            {
                using (var cnn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(cnn))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dataContext.Connection.Open();
                        }

                        // Looks up an employee by primary id.
                        var query = from o in dataContext.PosEmployee
                                    where o.id == UserID
                                    select o;

                        // FirstOrDefault gives null when no employee has this id, which is the
                        // same result as an error.
                        return query.FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetKgtUser出错。", ex);
                return null;
            }
        }

        public List<GoodsSpec> GetGoodsSpecs(string id)
        {
            try
            {
                using (var cnn = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var mybasicMsg = new CashierDataContext(cnn))
                    {
                        if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            mybasicMsg.Connection.Open();
                        }

                        // Link rows are found by the line's RDetail ID, which both save methods
                        // store as RdDetailid.
                        var specRows = from o in mybasicMsg.RDDetailGoodsSpecsr where o.RdDetailid == id select o;

                        var posEmployees = new List<GoodsSpec>();
                        if (specRows.Any())
                        {
                            // Each link row is resolved with its own GoodsSpec query by
                            // GoodsSpecid. A link whose spec row no longer exists adds a null
                            // entry, so the list can contain nulls.
                            posEmployees.AddRange(specRows.ToList().Select(p => mybasicMsg.GoodsSpec.Where(oo => oo.id == p.GoodsSpecid).FirstOrDefault()));
                        }

                        return posEmployees;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetGoodsSpecs出错。", ex);
                // Errors give an empty list, so a failed read looks the same as a line without
                // specs.
                return new List<GoodsSpec>();
            }
        }
        /// <summary>
        /// 根据ID获取套餐信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns>null 查询异常</returns>
        public Package GetPackageByID(int id)
        {
            try
            {
                using (var con = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(con))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)    //判断是否打开与数据库的连接，如果没有，则打开连接
                        {
                            dataContext.Connection.Open();
                        }
                        // The rows are materialized with ToList, and the first one is returned
                        // when any exist.
                        var user = (from x in dataContext.Package where x.id == id select x).ToList();
                        // An id with no matching row gives null, which is also the error result.
                        if (user == null || user.Count <= 0)
                        {
                            return null;
                        }
                        return user.First();
                    }
                }
            }
            catch (Exception Ex)
            {
                _log.Error("GetPackageByID 执行异常", Ex);
                return null;
            }
        }

        /// <summary>
        /// 根据ID获取单品信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns>null 查询异常</returns>
        public belbebex.pos.goods.models.Item GetItemByID(int id)
        {
            try
            {
                using (var con = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(con))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)    //判断是否打开与数据库的连接，如果没有，则打开连接
                        {
                            dataContext.Connection.Open();
                        }
                        // GetTable<T> returns the table mapped to the Item entity class. The
                        // lookup then works like the package lookup above.
                        var user = (from x in dataContext.GetTable<belbebex.pos.goods.models.Item>() where x.id == id select x).ToList();
                        if (user == null || user.Count <= 0)
                        {
                            return null;
                        }
                        // The first matching row is returned; null means no match or an error.
                        return user.First();
                    }
                }
            }
            catch (Exception Ex)
            {
                _log.Error("GetItemByID 执行异常", Ex);
                return null;
            }
        }

        /// <summary>
        /// 通过ID获取计量单位名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns>null 查询异常 "" 无数据</returns>
        public string GetUnitNameByID(int id)
        {
            try
            {
                using (var con = ReadAllOpt.GetConnectionNew(0))
                {
                    using (var dataContext = new CashierDataContext(con))
                    {
                        if (dataContext.Connection.State == System.Data.ConnectionState.Closed)    //判断是否打开与数据库的连接，如果没有，则打开连接
                        {
                            dataContext.Connection.Open();
                        }
                        // Only the first matching unit row is used for the name.
                        var user = (from x in dataContext.GoodsUnit where x.id == id select x).ToList();
                        if (user == null || user.Count <= 0)
                        {
                            // An empty string means no unit row has this id. Null is kept for
                            // errors, so the two cases can be told apart.
                            return "";
                        }
                        return user.First().goodsunitname;
                    }
                }
            }
            catch (Exception Ex)
            {
                _log.Error("GetUnitNameByID 执行异常", Ex);
                return null;
            }
        }
        /// <summary>
        /// 将当前商品信息更新到挂单列表中
        /// </summary>
        /// <param name="message">返回信息</param>
        /// <returns>true表示更新成功,否则表示更新失败</returns>
        public bool RemainProdUpdate(NewRetailstProdView rpv, RSum rsm, out string message)
        {
            // Takes the same lock as RemainProdWrite and DelRemainProd.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var cnn = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (var dataContext = new CashierDataContext(cnn))
                        {
                            try
                            {
                                if (dataContext.Connection.State == System.Data.ConnectionState.Closed)
                                {
                                    dataContext.Connection.Open();
                                }
                                int RNoN = 0;
                                decimal Total = 0;
                                decimal CheckoutPrice = 0;
                                decimal DscTotal = 0;
                                // Unlike RemainProdWrite, no wipe-out reset runs before the totals
                                // are read here.
                                rpv.GetCurrTotal(ref Total, ref CheckoutPrice, ref DscTotal);


                                if (RNoN != -1)
                                {
                                    // As in RemainProdWrite, assigning the transaction to the
                                    // context makes every SubmitChanges below, including the
                                    // per-row deletes, part of one unit of work.
                                    using (System.Data.Common.DbTransaction tx = dataContext.Transaction = dataContext.Connection.BeginTransaction())
                                    {
                                        try
                                        {
                                            // The header is found by rsm.ID, and rsm is used for
                                            // nothing else. If the header no longer exists, query
                                            // is null, the next line throws, and the update rolls
                                            // back and returns false.
                                            var query = (from x in dataContext.RSum where (x.ID.ToString() == rsm.ID) select x).FirstOrDefault();
                                            // The header keeps its ID, RNo, OrderNo and Remark.
                                            // Only the time, trade flag, cashier, totals, customer
                                            // and guide are refreshed.
                                            query.sDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            if (CurrUserLogin.Mstep == "交易")
                                            {
                                                query.TradeFlag = "T";
                                            }
                                            else
                                            {
                                                query.TradeFlag = "R";
                                            }

                                            query.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
                                            query.DscTotal = DscTotal;
                                            // As on the first save, the header Total column
                                            // receives CheckoutPrice.
                                            query.Total = CheckoutPrice;
                                            query.CustType = CurrUserLogin.CurrSaleTradeInfo.CustType;
                                            // For CustType "0", only VipID is cleared. VipName and
                                            // VipCode keep what the stored header already held.
                                            if (CurrUserLogin.CurrSaleTradeInfo.CustType == "0")
                                            {
                                                query.VipID = null;
                                            }
                                            else
                                            {
                                                query.VipID = Convert.ToInt64(CurrUserLogin.CurrSaleTradeInfo.VipID);
                                                query.VipName = CurrUserLogin.CurrSaleTradeInfo.VipName;
                                                query.VipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;//会员编码
                                            }

                                            // Without a current guide, the stored guideId is left
                                            // unchanged.
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide != null && CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                            {
                                                //导购员信息
                                                query.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                            }

                                            // The existing detail rows are read through this
                                            // context. Rows already marked deleted are not
                                            // returned. Failures while deleting them are logged
                                            // and abort the update, which then rolls back.
                                            List<RDetail> Removelist = (from x in dataContext.RDetail where (x.RNoID == query.ID && x.IsDel != "1") select x).ToList();
                                            // Rows are deleted one at a time with a SubmitChanges
                                            // after each. The delete statements therefore run
                                            // before any new lines are inserted, all inside the
                                            // same transaction.
                                            try
                                            {
                                                foreach (var temp in Removelist)
                                                {
                                                    dataContext.RDetail.DeleteOnSubmit(temp);

                                                    dataContext.SubmitChanges();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                _log.Error("切换订单删除商品报错。", ex);
                                                // Rethrowing sends the error to the outer catch.
                                                // That catch rolls back the whole update, including
                                                // any rows already deleted.
                                                throw;
                                            }
                                            // Unlike RemainProdWrite, every cart line is written,
                                            // deleted ones included, with IsDel "1" marking them.
                                            // RemainProdReadRDetail then skips those.
                                            foreach (RetailProdInfo p in CurrUserLogin.CurrRetailProdInfo)
                                            {
                                                RDetail rnodetail = new RDetail();
                                                // New GUIDs are issued for every line, so line IDs
                                                // change on each update, and any RdDetailid saved
                                                // earlier refers to an old ID.
                                                rnodetail.ID = Guid.NewGuid().ToString();
                                                // New lines hang off the existing header ID, so
                                                // DelRemainProd still finds them.
                                                rnodetail.RNoID = query.ID;
                                                rnodetail.RecOrder = p.RecOrder;//序号
                                                rnodetail.ProdCode = p.GoodsCode;
                                                rnodetail.ProdID = p.GoodsId;//商品ID
                                                rnodetail.BarCode = p.BarCode;//商品条码
                                                rnodetail.ProdName = p.GoodsName;//商品名称
                                                rnodetail.DscTotal = p.DscTotal;//折扣折让总额
                                                rnodetail.VipPrice = p.Vip1Price;
                                                rnodetail.VipPrice2 = p.Vip2Price;
                                                // Gift reasons, the weighing and price-change
                                                // fields, and coupon values are written as on the
                                                // first save.
                                                rnodetail.coupnDsc = p.CoupnDsc;
                                                rnodetail.coupnSalePrice = p.CoupnSalePrice;
                                                rnodetail.VipPrice3 = p.Vip3Price;
                                                rnodetail.VipPrice4 = p.Vip4Price;
                                                rnodetail.VipPrice5 = p.Vip5Price;
                                                // Same Total rule as on the first save. For example,
                                                // a package-retail line with AddPrice 2 stores Total
                                                // 2, and any line with AddPrice 0 stores p.Total.
                                                if (p.IsPackageRetail && p.AddPrice != 0)
                                                {
                                                    //兼容订单问题
                                                    rnodetail.Total = p.AddPrice;
                                                }
                                                else
                                                {
                                                    rnodetail.Total = p.Total;//销售额
                                                }
                                                rnodetail.Amount = p.Quantity;//销售量
                                                rnodetail.guideId = rnodetail.guideId;//导购员ID
                                                #region 餐饮挂单
                                                // The desk number again comes from the sale, so all
                                                // lines share it.
                                                rnodetail.DesKNo = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                                                rnodetail.Isweigh = p.Isweigh;
                                                rnodetail.isTiWeight = p.isTiWeight;
                                                rnodetail.isChangedPrice = p.isChangedPrice;
                                                rnodetail.changedPriceType = p.changedPriceType;
                                                rnodetail.changedPrice = p.changedPrice;
                                                rnodetail.isSpecFree = p.IsSpecFree;
                                                #endregion

                                                // ?? replaces only null. An empty code stays empty,
                                                // which gives the same stored value as in
                                                // RemainProdWrite.
                                                rnodetail.jhtgCode = p.JHTGCode ?? "";
                                                rnodetail.jhtgWayCode = p.JHTGWayCode ?? "";

                                                if (p.IsChange)
                                                {
                                                    rnodetail.IsChange = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsChange = "0";
                                                }

                                                // Here IsDel can be "1", because this loop does not
                                                // filter out deleted lines.
                                                if (p.IsDel)
                                                {
                                                    rnodetail.IsDel = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsDel = "0";
                                                }

                                                if (p.IsDsc)
                                                {
                                                    rnodetail.IsDsc = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsDsc = "0";
                                                }

                                                if (p.IsAdjust)
                                                {
                                                    rnodetail.IsAdjust = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsAdjust = "0";
                                                }
                                                rnodetail.CatID = p.ClsID;//分类
                                                rnodetail.TradeFlag = p.TradeFlag;
                                                rnodetail.PrimeSalePrice = p.PrimeSalePrice;//原始售价
                                                rnodetail.SalePrice = p.SalePrice;//商品标价
                                                rnodetail.Price = p.SalePriceActual;//商品实价(最后售价)
                                                rnodetail.DscFlag = p.DscFlag;//折扣标记
                                                rnodetail.PControl = p.PControl;//改价权限
                                                rnodetail.IsPackage = p.IsPackage;//是否是套餐
                                                // Taste is stored as p.Taste. Unlike
                                                // RemainProdWrite, it is not rebuilt from the spec
                                                // types.
                                                rnodetail.Taste = p.Taste;//口味
                                                if (p.IsFree)
                                                {
                                                    rnodetail.IsLargess = "1";
                                                    if (p.FreeReason != null)
                                                    {
                                                        rnodetail.FreeReasonId = p.FreeReason.id;
                                                        rnodetail.FreeReasonString = p.FreeReasonString;
                                                    }
                                                }
                                                else
                                                {
                                                    rnodetail.IsLargess = "0";
                                                }
                                                rnodetail.DefSCore = p.DefSCore;//总积分
                                                rnodetail.DefSCoreRate = p.DefSCoreRate;//积分贡献率
                                                rnodetail.HandDscTotal = p.HandDscTotal;//手工折扣折让总额
                                                rnodetail.HandUserID = p.HandUserId;//手工折扣折让授权人
                                                rnodetail.IsBarCodeProd = p.IsBarCodeProd;

                                                if (p.IsIntCount)
                                                {
                                                    rnodetail.IsIntCount = "1";
                                                }
                                                else
                                                {
                                                    rnodetail.IsIntCount = "0";
                                                }

                                                rnodetail.Description = p.Description;
                                                rnodetail.SpecNotice = p.SpecNotice;
                                                rnodetail.PackageNotice = p.PackageNotice;

                                                rnodetail.IsCanDel = p.IsCanDel;//是否可手工删除
                                                rnodetail.IsDscOpen = p.IsDiscOpen;//折扣是否启用
                                                rnodetail.IsPriceOpen = p.IsPriceOpen;//改价是否启用
                                                rnodetail.IsQtyOpen = p.IsQtyOpen;//数量修改是否启用

                                                rnodetail.DscRate = p.DscRate;
                                                rnodetail.mljTotal = p.MljTotal;
                                                rnodetail.flavorprice = p.flavor_price;
                                                rnodetail.ispricetag = p.IsPricetag ? "1" : "0";
                                                rnodetail.IsPackageRetail = p.IsPackageRetail;
                                                rnodetail.freeGoodsId = p.FreeGoodsId;//赠品商品id
                                                rnodetail.RetailLocalId = p.RetailLocalId;//本地id
                                                rnodetail.ParentRetailLocalId = p.ParentRetailLocalId;//父id
                                                // PromotionInfo is read without a null check, as on
                                                // the first save, so each cart line must carry one.
                                                rnodetail.PosPromotionId = p.PromotionInfo.PromotionId;//促销项id
                                                rnodetail.PromotionType = p.PromotionInfo.PromotionType;//促销项类型
                                                // dietPromotionId is filled only on update. With no
                                                // promotion Body it is 0; otherwise checkPromotion
                                                // maps the body by PromotionType, and a body that
                                                // does not match its type throws and rolls back the
                                                // update.
                                                rnodetail.dietPromotionId = null == p.PromotionInfo.Body ? 0 : checkPromotion((int)rnodetail.PromotionType, p.PromotionInfo.Body);
                                                rnodetail.VipDscPrice = p.VipDscPrice;

                                                // 插入做法表
                                                if (p.GoodsSpecs != null && p.GoodsSpecs.Any())
                                                {
                                                    // Spec rows for the new line are keyed by the new
                                                    // line ID and the existing header ID.
                                                    foreach (var goodsSpec in p.GoodsSpecs)
                                                    {
                                                        var d = new RDDetailGoodsSpecsr();
                                                        d.RdDetailid = rnodetail.ID;
                                                        d.GoodsSpecid = goodsSpec.id;
                                                        d.RNoID = query.ID;
                                                        d.Localid = Guid.NewGuid().ToString();
                                                        dataContext.RDDetailGoodsSpecsr.InsertOnSubmit(d);
                                                    }
                                                }


                                                if (p.IsPackageRetail)
                                                {
                                                    // As in RemainProdWrite, the package line is found by
                                                    // the parent id or the line's own id. When no package
                                                    // or template entry is found, the line keeps its own
                                                    // prices.
                                                    var prf = CurrUserLogin.CurrRetailProdInfo.FindAll(v => (v.RetailLocalId == p.ParentRetailLocalId || v.RetailLocalId == p.RetailLocalId) && v.IsPackage).FirstOrDefault();
                                                    if (prf?.GoodTemps != null)
                                                    {
                                                        // The template entry is matched by the line's own
                                                        // RetailLocalId inside the package's GoodTemps.
                                                        var goodTemp = prf.GoodTemps.FindAll(v => v.RetailLocalId == p.RetailLocalId).FirstOrDefault();
                                                        if (goodTemp != null)
                                                        {
                                                            rnodetail.SalePrice = goodTemp.SalePrice;
                                                            rnodetail.VipPrice = goodTemp.Memprice;
                                                            rnodetail.VipPrice2 = goodTemp.Memprice2;
                                                            rnodetail.VipPrice3 = goodTemp.Memprice3;
                                                            rnodetail.VipPrice4 = goodTemp.Memprice4;
                                                            rnodetail.VipPrice5 = goodTemp.Memprice5;
                                                        }
                                                    }
                                                }
                                                dataContext.RDetail.InsertOnSubmit(rnodetail);
                                            }
                                            // This submit inserts the new lines and spec rows. The
                                            // earlier deletes were already sent inside the same
                                            // transaction.
                                            dataContext.SubmitChanges();
                                            dataContext.Transaction.Commit();
                                            message = "";
                                            // As on the first save, the last scale weight is
                                            // recorded in GuadanDic, here under the existing
                                            // header ID, and BalanceLastWeight is then reset to 0.
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                            {
                                                CurrUserLogin.CurrReadAllOpt.GuadanDic.Add(query.ID, CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight);
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;
                                            }
                                            return true;
                                        }
                                        catch (Exception exTx)
                                        {
                                            try
                                            {
                                                // Rollback can throw, so its failure is only logged
                                                // and the original error text is still returned.
                                                dataContext.Transaction.Rollback();
                                                _log.Info("事务已回滚");
                                            }
                                            catch (Exception ex)
                                            {
                                                _log.Error("事务回滚失败", ex);
                                            }
                                            // The exception text goes back in message with the
                                            // "操作异常:" prefix.
                                            message = "操作异常:" + exTx.Message;
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    message = "读取挂账号错误";
                                    return false;
                                }
                            }
                            catch (Exception exqq)
                            {
                                // Failures before the transaction starts, such as in GetCurrTotal,
                                // return false with the exception text and are not logged.
                                message = "操作异常:" + exqq.Message;
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Connection and context failures return false with the exception text, as in
                    // RemainProdWrite.
                    message = "操作异常:" + ex.Message;
                    return false;
                }
            }
        }
    }
}
