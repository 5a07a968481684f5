/*
 * Records finished sales in the local cashier database and keeps the session caches reached
 * through CurrUserLogin in step with those rows. SaveSale builds a sale header, an order copy,
 * line items, flavor rows and payment rows inside one transaction while holding
 * ReadAllOpt._dbLock. When member payments exist, it uploads them first and commits only if that
 * upload succeeds; it then starts a background upload whose success stamps lastsyncat through
 * UpdateSync. SaveSaleInfoTable_Order writes a cart of RetailProdInfo rows on a context the caller
 * supplies: it creates or updates the PosSaleOrder that matches the sale code and hands each line
 * to SaveOrderDetail, which updates or replaces PosSaleOrderDetail rows. The other methods are
 * small lookups that each open their own connection, plus counters that go down and stop at zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.utils;
using PaymentTableS = belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay.PaymentTableS;


namespace belbebex.wpos.App.Components.PosOrder
{
    /// <summary>
    /// 订单BC
    /// </summary>
    public class PosOrderBc
    {
        /// <summary>
        /// Used only by the upload thread in SaveSale, which calls GetSaleCheck on it to build the
        /// payload sent to the server.
        /// </summary>
        private PosReportBC mPosReportBC = new PosReportBC();

       
        /// <summary>
        /// The constructor sets nothing up. Apart from the report helper, every method reads and
        /// writes its data through CurrUserLogin, ReadAllOpt and the database, not through instance
        /// state.
        /// </summary>
        public PosOrderBc()
        {
        }

        /// <summary>
        /// 保存接单数据
        /// </summary>
        /// <param name="posoderInfo"></param>
        /// <param name="posOrderDetails"></param>
        public void SaveSale(PosOrderInfo posoderInfo, List<PosOrderDetail> posOrderDetails)
        {
            // This GUID becomes the header id and the saleid or possaleid of every detail and
            // payment row. The background thread later passes it to UpdateSync to find the same
            // rows again.
            string IDNew = Guid.NewGuid().ToString(); //订单ID
            // Declared outside the lock and the using blocks so that, once the commit succeeds,
            // the same object can be stored in LastPosSale and captured by the upload thread.
            PosSale posSale = new PosSale();

            //添加时间，解决支付时间和当前时间不一致的问题
            DateTime dtNow = DateTime.Now;

            // Holding the shared lock keeps this transaction from interleaving with UpdateSync and
            // any other writer that takes ReadAllOpt._dbLock. The upload thread starts only after
            // this block is left, so its UpdateSync call does not wait on this save.
            lock (ReadAllOpt._dbLock)
            {
                // This catch covers failures to open the connection or build the context. Like the
                // inner catch, it returns before the cache update and the upload thread, so a
                // failed save never starts an upload.
                try
                {
                    // Each call uses a fresh connection and context, and both are disposed when
                    // the using blocks end, whether the save commits, rolls back or throws.
                    using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                    using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                    {
                        // The connection must be open before BeginTransaction can be called on it
                        // on the next step.
                        if (myPostMsg.Connection.State == ConnectionState.Closed)
                            myPostMsg.Connection.Open();
                        // Every insert below is only queued on the context. The single
                        // SubmitChanges near the end writes the header, the order copy, the
                        // details, the flavor rows and the payments inside this transaction, so
                        // they are kept or lost together.
                        using (var transaction = myPostMsg.Connection.BeginTransaction())
                        {
                            try
                            {
                                // Setting the context's Transaction makes its queries and
                                // SubmitChanges run on the transaction begun on the connection.
                                // This includes the per-line Goods lookup. Without it, LINQ to SQL
                                // commands would not be enlisted on that transaction.
                                myPostMsg.Transaction = transaction;
                                // The return value is ignored. The sale code is read on the next
                                // line from CurrUserLogin.CurrSaleTradeInfo.LsNo.
                                PosCalculate.GetSaleCode();
                                // lsNo is stored as the header's salecode and on every payment
                                // row, and it is sent with the member payment upload.
                                string lsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                posSale.id = IDNew;
                                posSale.salecode = lsNo;
                                posSale.salemode = 1; //堂食
                                posSale.tableid = 0;
                                posSale.poscode = CurrUserLogin.PosCode.ToString();
                                // Convert.ToDecimal turns a null total into 0. receivedamount
                                // below takes the same total and changeamount is 0, so the header
                                // shows the order as paid exactly.
                                posSale.totalamount = Convert.ToDecimal(posoderInfo.totalamount);
                                posSale.discountamount = posoderInfo.discountamount;
                                posSale.giveamount = posoderInfo.giveamount;
                                posSale.truncamount = posoderInfo.truncamount;
                                // A null free-of-charge flag becomes false through
                                // Convert.ToBoolean.
                                posSale.isfreeofcharge = Convert.ToBoolean(posoderInfo.isfreeofcharge);
                                posSale.changeamount = 0; //找零
                                posSale.servicefee = 0;
                                posSale.receivedamount = Convert.ToDecimal(posoderInfo.totalamount);
                                posSale.orderattendant = 1;
                                posSale.serviceattendant = 1;
                                // tableopenat, checkoutat and createat each read the clock again,
                                // while payat uses dtNow, which was taken before the lock. Waiting
                                // for the lock can therefore put these timestamps apart.
                                posSale.tableopenat = DateTime.Now;
                                posSale.openattendant = 0;
                                posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                posSale.checkoutat = DateTime.Now;
                                posSale.promotionid = 1;
                                posSale.isrefund = false;
                                posSale.orderstatus = 4;
                                // The header and the order copy share dtNow as payat, so both rows
                                // carry the same payment time.
                                posSale.payat = dtNow;
                                posSale.createat = DateTime.Now;
                                posSale.vipid = posoderInfo.vipid;
                                
                                //做一次交易方式的赋值,线上的订单一定是正确的,线下支付的时候会再次赋值

                                try
                                {
                                    //堂食
                                    if (CurrUserLogin.CurrReadAllOpt != null)
                                    {
                                        // These defaults come from the loaded session options. The
                                        // ordermode/payway checks below replace only
                                        // TransTerminal, so PayType keeps this value unless the
                                        // block throws.
                                        posSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                        posSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal_phone;
                                    }
                                    else
                                    {
                                        // This fallback pair is used when no options object is
                                        // loaded. The catch below uses the same two values.
                                        posSale.PayType = 1;
                                        posSale.TransTerminal = 7;
                                    }
                                    // Example: ordermode 1 with payway 5 gives the 微餐厅扫码点餐
                                    // terminal, and ordermode 4 with payway 3 gives 微餐厅外卖点餐.
                                    // ordermode 0 gives APP whatever the payway. ordermode 1 with
                                    // payway 3 matches none of these and keeps the default from
                                    // above.
                                    if (posoderInfo.ordermode == 1 && posoderInfo.payway == 5)
                                    {
                                        posSale.TransTerminal = Convert.ToInt32(CTransTerminal.微餐厅扫码点餐);
                                    }
                                    else if (posoderInfo.ordermode == 4 && posoderInfo.payway == 3)
                                    {
                                        posSale.TransTerminal = Convert.ToInt32(CTransTerminal.微餐厅外卖点餐);
                                    }
                                    else if (posoderInfo.ordermode == 0)
                                    {
                                        posSale.TransTerminal = Convert.ToInt32(CTransTerminal.APP);

                                    }

                                    // The header's flavorprice is the sum of specAddAmount over
                                    // all incoming lines; an empty list gives 0. Because this line
                                    // sits inside the try, a failure here also resets PayType and
                                    // TransTerminal to the fallback values.
                                    posSale.flavorprice = posOrderDetails.Sum(p => p.specAddAmount);
                                }
                                catch (Exception e)
                                {
                                    // The error is logged and the header falls back to the default
                                    // pair. The save then goes on; it is not aborted.
                                    _log.Error("SaveSale 发生错误1", e);
                                    posSale.PayType = 1;
                                    posSale.TransTerminal = 7;
                                }

                                // The insert is only queued here; nothing reaches the database
                                // until SubmitChanges.
                                myPostMsg.PosSale.InsertOnSubmit(posSale);

                                // The order copy is built after the header is complete. CopyToT
                                // copies the header's matching fields, and the lines below then
                                // override status, amounts, member and cashier for the order row.
                                PosSaleOrder saleOrder =
                                    JsonUtil.CopyToT(posSale, new PosSaleOrder());

                                //计算总座位费
                                saleOrder.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                // With status 1 and tableid 0, FindPosSaleOrderByTableId(0)
                                // returns this row among the latest four status-1 orders, not
                                // among the open ones.
                                saleOrder.status = 1; //PosSale里面的Status在测试数据库中实际上是整型的不是定义的那个状态
                                // This amount comes from the session's TotalPay, while the header
                                // uses the incoming order total, so the two rows can hold
                                // different received amounts.
                                saleOrder.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                                saleOrder.vipid = posoderInfo.vipid;
                                saleOrder.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                saleOrder.payat = dtNow;
                                myPostMsg.PosSaleOrder.InsertOnSubmit(saleOrder);

                                // Holds the package id or goods id of the current line. It is used
                                // to look up the Goods row when a price fallback is needed.
                                int nCurrentId = 0;
                                foreach (var orderDetail in posOrderDetails)
                                {
                                    PosSaleDetail posSaleDetail = new PosSaleDetail();
                                    posSaleDetail.saleid = IDNew;
                                    // Package lines store the package id with goodsid 0 and leave
                                    // datailname unset, while goods lines copy goodsinfoname. A
                                    // null id makes .Value throw, which goes to the catch below
                                    // and rolls back the whole sale.
                                    if (orderDetail.ispackage)
                                    {
                                        posSaleDetail.packageid = orderDetail.goodspackageid;
                                        posSaleDetail.goodsid = 0;
                                        posSaleDetail.ispackage = true;
                                        nCurrentId = orderDetail.goodspackageid.Value;
                                    }
                                    else
                                    {
                                        posSaleDetail.packageid = 0;
                                        posSaleDetail.goodsid = orderDetail.goodsinfoid;
                                        nCurrentId = orderDetail.goodsinfoid.Value;
                                        posSaleDetail.ispackage = false;
                                        posSaleDetail.datailname = orderDetail.goodsinfoname;
                                    }
                                    posSaleDetail.isprinted = false;
                                    posSaleDetail.promotionid = 0;
                                    posSaleDetail.quantity = Convert.ToDecimal(orderDetail.quantity);
                                    posSaleDetail.createat = orderDetail.createat;
                                    posSaleDetail.isrefund = false;

                                    // One Goods query runs per line, matched on nCurrentId for
                                    // packages and goods alike, inside the transaction. The result
                                    // is used only when the incoming line has no usable sale
                                    // price.
                                    var goods = myPostMsg.Goods.Where(o => o.id == nCurrentId).FirstOrDefault();
                                    // Example: a saleprice of 12.5 is used as it is. A saleprice
                                    // of 0 or null falls back to the Goods row's saleprice. If no
                                    // Goods row exists either, saleprice keeps its default.
                                    if (!(orderDetail.saleprice==0 || orderDetail.saleprice==null))
                                    {
                                        posSaleDetail.saleprice = Convert.ToDecimal(orderDetail.saleprice);
                                    }
                                    else if(goods != null)
                                    {
                                        posSaleDetail.saleprice = Convert.ToDecimal(goods.saleprice);
                                    }
                                    // The original price mirrors whichever sale price was chosen
                                    // above.
                                    posSaleDetail.primeSaleprice = posSaleDetail.saleprice;
                                    posSaleDetail.salepriceactual = Convert.ToDecimal(orderDetail.salepriceactual);
                                    // The line total is the actual unit price times the quantity:
                                    // 9.00 × 3 gives 27.00. Flavor prices are left out here and
                                    // appear only in Printpriceactual.
                                    posSaleDetail.totalamount = posSaleDetail.salepriceactual *
                                                                posSaleDetail.quantity;
                                    posSaleDetail.receivedamount = orderDetail.receivedamount;
                                    posSaleDetail.cashierdiscount = orderDetail.cashierdiscount;
                                    // A fresh localid per line is the key that this line's flavor
                                    // rows use to point back to it through saledetaillocalid.
                                    posSaleDetail.localid = Guid.NewGuid().ToString();
                                    // The terminal selection repeats the header's logic for each
                                    // line, with the same defaults and the same three
                                    // ordermode/payway cases.
                                    try
                                    {
                                        //堂食
                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                        {
                                            posSaleDetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                            posSaleDetail.TransTerminal =
                                                CurrUserLogin.CurrReadAllOpt.Trans_Terminal_phone;
                                        }
                                        else
                                        {
                                            posSaleDetail.PayType = 1;
                                            posSaleDetail.TransTerminal = 7;
                                        }

                                        if (posoderInfo.ordermode == 1 && posoderInfo.payway == 5)
                                        {
                                            posSaleDetail.TransTerminal =
                                                Convert.ToInt32(CTransTerminal.微餐厅扫码点餐);
                                        }
                                        else if (posoderInfo.ordermode == 4 && posoderInfo.payway == 3)
                                        {
                                            posSaleDetail.TransTerminal =
                                                Convert.ToInt32(CTransTerminal.微餐厅外卖点餐);
                                        }
                                        else if (posoderInfo.ordermode == 0)
                                        {
                                            posSaleDetail.TransTerminal =
                                                Convert.ToInt32(CTransTerminal.APP);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        _log.Error("SaveSale 发生错误2", e);
                                        posSale.PayType = 1;
                                        posSale.TransTerminal = 7;
                                    }

                                    // tasteName is a comma-separated list of flavor names. Each
                                    // name becomes one PosSaleGoodsSpec row, so "A,B" produces two
                                    // rows.
                                    if (!string.IsNullOrEmpty(orderDetail.tasteName))
                                    {
                                        // Accumulates the prices of the matched specs for this
                                        // line only; it is reset for each line.
                                        decimal fTemp = 0;
                                        var tasteList = orderDetail.tasteName.Split(',').ToList();
                                        foreach (var taste in tasteList)
                                        {
                                            PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                            posSaleGoodsSpec.saledetailid = posSaleDetail.id;
                                            // A spec is matched when its goodsspectype text equals
                                            // the taste name, and the first match wins. An
                                            // unmatched name still yields a row, with type 0 and
                                            // price 0, that keeps the name as its description.
                                            var goodsSpec =
                                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FindAll(v => v.goodsspectype == taste).FirstOrDefault();

                                            posSaleGoodsSpec.goodsspectype = goodsSpec?.id ?? 0;
                                            posSaleGoodsSpec.goodsspecdescription = taste;
                                            posSaleGoodsSpec.price =
                                                goodsSpec != null
                                                    ? Convert.ToDecimal(goodsSpec.price)
                                                    : 0;
                                            // Spec prices add up per unit, not per quantity:
                                            // tastes priced 1 and 2 give a flavorprice of 3 even
                                            // when the quantity is 4.
                                            fTemp += posSaleGoodsSpec.price;
                                            posSaleGoodsSpec.saledetaillocalid = posSaleDetail.localid;
                                            myPostMsg.PosSaleGoodsSpec.InsertOnSubmit(posSaleGoodsSpec);
                                        }
                                        posSaleDetail.flavorprice = fTemp;
                                    }

                                    // The printed price is the actual unit price plus the flavor
                                    // sum, for example 9 + 3 = 12. A line without tastes has a
                                    // null flavorprice, which Convert.ToDecimal treats as 0.
                                    posSaleDetail.Printpriceactual = Convert.ToDecimal(posSaleDetail.salepriceactual) +
                                                                     Convert.ToDecimal(posSaleDetail.flavorprice);
                                    posSaleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                    posSaleDetail.vipid = posSale.vipid;
                                    posSaleDetail.isfreeofcharge = orderDetail.isfreeofcharge;
                                    // This replaces the createat copied from the incoming line, so
                                    // every saved line carries the save time dtNow.
                                    posSaleDetail.createat = dtNow;
                                    myPostMsg.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                                    // The value is set after InsertOnSubmit. The entity is already
                                    // tracked, so the value is still written at SubmitChanges.
                                    posSaleDetail.DscRate = 100;
                                }

                                // paymentList collects only member payments for the upload below.
                                // position numbers them from 0 in the order they are met.
                                List<PaymentTableS> paymentList = new List<PaymentTableS>();
                                int position = 0;
                                // Only session payment entries with IsPay == 1 become payment
                                // rows. The others in CurrHistLsPayDetailEntityInfo are ignored.
                                foreach (HistLsPayDetailEntityInfo entityInfo in
                                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(pd => pd.IsPay == 1))
                                {
                                    PosSalePayment posSalePayment = new PosSalePayment();
                                    posSalePayment.possaleid = IDNew;
                                    posSalePayment.salecode = lsNo;
                                    posSalePayment.pospaymentid = entityInfo.id;
                                    posSalePayment.paymentcode = entityInfo.PayType;
                                    posSalePayment.pospaymentname = entityInfo.PayName;
                                    posSalePayment.amount = entityInfo.PayTotal;
                                    posSalePayment.localid = Guid.NewGuid().ToString();
                                    posSalePayment.vipid = posSale.vipid;
                                    posSalePayment.memo = entityInfo.Memo;
                                    posSalePayment.lastupdateat = entityInfo.LastUpdateAt;
                                    


                                    // The same terminal selection as the header and the lines,
                                    // applied to each payment row.
                                    try
                                    {
                                        //堂食
                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                        {
                                            posSalePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                            posSalePayment.TransTerminal =
                                                CurrUserLogin.CurrReadAllOpt.Trans_Terminal_phone;
                                        }
                                        else
                                        {
                                            posSalePayment.PayType = 1;
                                            posSalePayment.TransTerminal = 7;
                                        }

                                        if (posoderInfo.ordermode == 1 && posoderInfo.payway == 5)
                                        {
                                            posSalePayment.TransTerminal =
                                                Convert.ToInt32(CTransTerminal.微餐厅扫码点餐);
                                        }
                                        else if (posoderInfo.ordermode == 4 && posoderInfo.payway == 3)
                                        {
                                            posSalePayment.TransTerminal =
                                                Convert.ToInt32(CTransTerminal.微餐厅外卖点餐);
                                        }
                                        else if (posoderInfo.ordermode == 0)
                                        {
                                            posSalePayment.TransTerminal =
                                                Convert.ToInt32(CTransTerminal.APP);
                                        }
                                    }
                                    catch
                                    {
                                        posSale.PayType = 1;
                                        posSale.TransTerminal = 7;
                                    }


                                    myPostMsg.PosSalePayment.InsertOnSubmit(posSalePayment);
                                    //会员支付    
                                    if (entityInfo.PayType.Equals("JF") || entityInfo.PayType.Contains("HYQB"))
                                    {
                                        //说明是会员支付
                                        PaymentTableS ps =
                                            PosConvert.NewPaymentTableS(posSalePayment, position);
                                        // The member id from the header is sent as text with each
                                        // member payment entry.
                                        ps.mainVipId = posSale.vipid.ToString();
                                        paymentList.Add(ps);
                                        position++;
                                    }
                                }

                                //上传会员支付
                                if (paymentList.Count > 0)
                                {
                                    // The upload happens while the transaction is still open and
                                    // before SubmitChanges, so a rejected upload leaves no local
                                    // rows for this sale.
                                    string paymentJson =
                                        JsonUtil.ObjectToJson(paymentList, "yyyy-MM-dd HH:mm:ss");
                                    JObject jObject =
                                        JsonUtil.JsonToJObject(PosApi.UploadVipGlide(lsNo, paymentJson)); //上传流水
                                    // The result must be exactly "SUCCESS"; a missing result key
                                    // reads as null and counts as a failure.
                                    if (!"SUCCESS".Equals(((string)jObject["result"])))
                                    {
                                        // Returning after the rollback also skips the LastPosSale
                                        // update and the upload thread. The using blocks still
                                        // dispose the transaction, the context and the connection.
                                        myPostMsg.Transaction.Rollback();
                                        _log.Error("上传会员支付流水发生错误");
                                        return;
                                    }
                                }

                                // One batch writes every queued insert on the transaction before
                                // the commit. An exception in either step goes to the catch, which
                                // rolls back.
                                myPostMsg.SubmitChanges();
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // 回滚事务
                                try
                                {
                                    // The rollback has its own try so that a failing rollback is
                                    // logged without hiding the original exception, which is
                                    // logged next.
                                    transaction.Rollback();
                                    _log.Info("事务已回滚");
                                }
                                catch (Exception rollbackEx)
                                {
                                    _log.Error("事务回滚失败", rollbackEx);
                                }

                                _log.Error($"插入或更新商品信息失败", ex);
                                // Returning here leaves LastPosSale unchanged and starts no upload
                                // for the failed sale.
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error($"BatchInsertPosPrintPlanGoodsR", ex);
                    return;
                }
            }

            //更新全局缓存
            CurrUserLogin.CurrSaleTradeInfo.LastPosSale = posSale;

            // The sale upload runs on its own thread so the caller does not wait on the network.
            // The closure captures posSale and IDNew. Only a response whose Result is exactly
            // "SUCCESS" leads to UpdateSync; any other answer or exception is logged and leaves
            // the rows unsynced, with no retry here.
            Thread thread = new Thread(new ThreadStart(delegate
            {
                _log.DebugFormat("Thread start: '{0}'", "SaveJournalAccount");

                try
                {
                    var json = PosApi.SaveUploadDate(JsonUtil.ObjectToJson(mPosReportBC.GetSaleCheck(posSale),
                        "yyyy-MM-dd HH:mm:ss"));
                    var jsonObject = JsonUtil.JsonToJObject(json);
                    if ("SUCCESS".Equals(((string)jsonObject["Result"])))
                    {
                        //同步更新完成流水状态
                        UpdateSync(IDNew);
                    }
                }
                catch (Exception e)
                {
                    _log.Error("交易流水上传请求失败", e);
                }

                _log.DebugFormat("Thread end: '{0}'", "SaveJournalAccount");
                return;
            }));
            // As a background thread it does not keep the process alive, so an upload still
            // running when the application exits is dropped.
            thread.IsBackground = true;
            // The thread is started and never joined, so SaveSale returns at once and the upload
            // finishes later.
            thread.Start();
        }

        /// <summary>
        /// 根据ID获取销售数据
        /// </summary>
        /// <param name="idNew"></param>
        private PosSale GetPosSaleById(string idNew)
        {
            // Returns the first sale with this id, or null when there is none or any error occurs.
            // Each ToList call runs the query again, so a hit costs two queries.
            try
            {
                using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                {
                    if (myPostMsg.Connection.State == ConnectionState.Closed)
                        myPostMsg.Connection.Open();
                    var posSales =
                        myPostMsg.PosSale.Where(oo => oo.id == idNew);
                    if (posSales.ToList().Any())
                    {
                        return posSales.ToList().First();
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetPosSaleById 执行异常", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns every detail row of the given sale. When nothing matches or an error occurs the
        /// result is an empty list, not null as in GetPosSaleById.
        /// </summary>
        private List<PosSaleDetail> GetDetailsBySaleId(string idNew)
        {
            try
            {
                using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                {
                    if (myPostMsg.Connection.State == ConnectionState.Closed)
                        myPostMsg.Connection.Open();
                    return myPostMsg.PosSaleDetail.Where(oo => oo.saleid == idNew).ToList();
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetDetailsBySaleId 执行异常", ex);
                return new List<PosSaleDetail>();
            }
        }

        /// <summary>
        /// Called by the upload thread after the server accepts the sale. It takes the same lock as
        /// SaveSale, so it cannot run during a save's transaction. It stamps lastsyncat on the
        /// header and on all its detail rows; payment and flavor rows are left as they are.
        /// </summary>
        private void UpdateSync(string idNew)
        {
            PosSale posSale;

            lock (ReadAllOpt._dbLock)
            {
                    try
                {
                    using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                    using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                    {
                        if (myPostMsg.Connection.State == ConnectionState.Closed)
                            myPostMsg.Connection.Open();
                        posSale = myPostMsg.PosSale.Where(oo => oo.id == idNew).FirstOrDefault();

                        // When the header is not found, nothing is changed, not even detail rows
                        // that might carry the same saleid.
                        if (posSale != null)
                        {
                            posSale.lastsyncat = DateTime.Now;
                            var posSaleDetails = myPostMsg.PosSaleDetail.Where(oo => oo.saleid == idNew).ToList();
                            if (posSaleDetails.Count > 0)
                            {
                                foreach (PosSaleDetail posSaleDetail in posSaleDetails)
                                {
                                    posSaleDetail.lastsyncat = DateTime.Now;
                                }
                            }

                            // No explicit transaction is set, so SubmitChanges writes the header
                            // and detail stamps together in its own transaction.
                            myPostMsg.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged. The sale then remains without lastsyncat and is not
                    // retried here.
                    _log.Error("UpdateSync 执行异常", ex);
                }
            }
        }

        /// <summary>
        /// 获取指定时间之后打印单子的列表
        /// </summary>
        /// <param name="createTime"></param>
        /// <returns></returns>
        public List<PosOrderInfo> GetPrintPosSale(DateTime createTime)
        {
            // Returns order-info rows whose ordermode is 99, the marker rows InsertOrderInfo
            // writes. Rows are sorted by their text id, not by time. On error it returns null, so
            // callers must tell a failure apart from an empty list.
            try
            {
                using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                {
                    if (myPostMsg.Connection.State == ConnectionState.Closed)
                        myPostMsg.Connection.Open();
                    // The comparison is strict: a row whose createat equals createTime is
                    // excluded. Passing the last createat already handled therefore avoids
                    // returning that row again.
                    return myPostMsg.PosOrderInfo.Where(oo => oo.createat > createTime && oo.ordermode == 99)
                        .OrderBy(oo => oo.id).ToList();
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetPrintPosSale 执行异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据桌台Id，获取（还在餐饮中）的开台单数据
        /// </summary>
        public List<PosSaleOrder> FindPosSaleOrderByTableId(int tableId)
        {
            // Builds the list from two queries on the same table: first every open row (status 0,
            // not deleted), then at most four status-1 rows that are not deleted. With 2 open and
            // 10 finished orders the result has 6 entries, with the open ones first. On error it
            // returns null.
            try
            {
                using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                {
                    if (myPostMsg.Connection.State == ConnectionState.Closed)
                        myPostMsg.Connection.Open();

                    var saleInfo = new List<PosSaleOrder>();
                    var saleInfos = myPostMsg.PosSaleOrder.Where(oo => oo.tableid == tableId && oo.status == 0 && oo.isdeleted == false).ToList();
                    saleInfo.AddRange(saleInfos);
                    
                    // Sorting by createat descending before Take(4) keeps the four newest status-1
                    // orders.
                    var computSale = myPostMsg.PosSaleOrder.Where(oo => oo.tableid == tableId && oo.status == 1 && oo.isdeleted == false).OrderByDescending(oo => oo.createat).Take(4).ToList();
                    saleInfo.AddRange(computSale);

                    return saleInfo;
                }
            }
            catch (Exception ex)
            {
                _log.Error("FindPosSaleOrderByTableId 执行异常", ex);
                return null;
            }
        }
        
        /// <summary>
        /// Returns every order of the table whatever its status or isdeleted flag. On error the
        /// result is a list holding a single null element, not an empty list or null.
        /// </summary>
        public List<PosSaleOrder> FindAllPosSaleOrderByTableId(int tableId)
        {
            try
            {
                using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                {
                    if (myPostMsg.Connection.State == ConnectionState.Closed)
                        myPostMsg.Connection.Open();
                    
                    var saleInfo = new List<PosSaleOrder>();
                    var saleInfos = myPostMsg.PosSaleOrder.Where(oo => oo.tableid == tableId).ToList();
                    saleInfo.AddRange(saleInfos);

                    return saleInfo;
                }
            }
            catch (Exception ex)
            {
                _log.Error("FindAllPosSaleOrderByTableId 执行异常", ex);
                return new List<PosSaleOrder>() { null };
            }
        }

        /// <summary>
        /// 根据PosSaleOrderId，获取单据详情
        /// </summary>
        public List<PosSaleOrderDetail> FindDetailListById(string id)
        {
            // Returns the detail rows of one order, excluding status 0. SaveOrderDetail writes
            // status 1 in place of 0, so rows saved through it are included. On error it returns
            // null.
            try
            {
                using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                {
                    if (myPostMsg.Connection.State == ConnectionState.Closed)
                        myPostMsg.Connection.Open();
                    return
                        myPostMsg.PosSaleOrderDetail.Where(oo => oo.saleid == id&&oo.status!=0)
                            .ToList();
                }
            }
            catch (Exception ex)
            {
                _log.Error("FindDetailListById 执行异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 插入或者更新OrderInfo表数据
        /// </summary>
        public void InsertOrderInfo(string id, string ordercode)
        {
            // Inserts a marker row only when no row has both this id and this ordercode. An
            // existing row is left as it is. Any error is logged and swallowed, so the caller
            // cannot tell whether the row was written.
            try
            {
                using (IDbConnection _dbConnection = ReadAllOpt.GetConnectionNew())
                using (CashierDataContext myPostMsg = new CashierDataContext(_dbConnection))
                {
                    if (myPostMsg.Connection.State == ConnectionState.Closed)
                        myPostMsg.Connection.Open();

                    var infos =
                        myPostMsg.PosOrderInfo.Where(p => p.id == id && p.ordercode == ordercode).FirstOrDefault();
                    if (infos == null)
                    {
                        DateTime dtNow = DateTime.Now;
                        var oi = new PosOrderInfo();
                        {
                            oi.id = id;
                            oi.ordercode = ordercode;
                            // ordermode 99 is the value GetPrintPosSale filters on, so these rows
                            // are the ones it later returns.
                            oi.ordermode = 99;
                            oi.elemeSubResource = -1;
                            oi.lowIncomeOrder = false;
                            oi.orderAttributeModify = "";
                            // GetPrintPosSale compares this createat with its cut-off time, so the
                            // time of insertion decides when the row is picked up.
                            oi.createat = dtNow;
                            oi.takeOutBarCode = "";
                        }
                        ;

                        myPostMsg.PosOrderInfo.InsertOnSubmit(oi);
                        // No explicit transaction is used; SubmitChanges writes the single insert
                        // in its own transaction.
                        myPostMsg.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("InsertOrderInfo 执行异常", ex);
            }
        }

        /// <summary>
        /// 保存接单数据
        ///需要考虑订单数据的事务性的回滚操作
        /// </summary>
        public bool SaveSaleInfoTable_Order(int sign, List<RetailProdInfo> retailProdInfos,
            CurrTradeInfo tempCurrSaleTradeInfo, CashierDataContext mybasicMsg, bool isScanOrder = false,
            int cashier = 0, int saleMode = 0)
        {
            // This fresh GUID is the sale id only when no open PosSaleOrder already carries the
            // same sale code. Otherwise it is replaced by that order's id further down, so new
            // detail rows attach to the existing order.
            string IDNew = Guid.NewGuid().ToString(); //订单ID
            // A null terminal becomes 1. Values of 0 or below from the trade info are kept here
            // but ignored by the > 0 checks below.
            var transTerminal = tempCurrSaleTradeInfo.transTerminal == null ? 1 : tempCurrSaleTradeInfo.transTerminal.GetValueOrDefault();

            // The outer catch covers opening the caller's connection and beginning the
            // transaction. The context itself belongs to the caller and is not disposed here.
            try
            {
                if (mybasicMsg.Connection.State == ConnectionState.Closed)
                    mybasicMsg.Connection.Open();
                // The transaction is stored on the caller's context, so every SubmitChanges in
                // this method and in SaveOrderDetail runs on it. The earlier submits for the order
                // update, the stock and detail updates are therefore undone by a rollback. The
                // using disposes only the transaction.
                using (var transaction = mybasicMsg.Transaction = mybasicMsg.Connection.BeginTransaction())
                {
                    try
                    {
                        #region 自动下单

                        //主控台自动下单
                        if (!isScanOrder)
                        {
                            //是否支付
                            if ((CurrUserLogin.CurrReadAllOpt.IsZhiFu == true ||
                                 CurrUserLogin.CurrReadAllOpt.IsDianCan == true))
                            {
                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsUpdateTimestamp = true;
                                _log.Debug(@"保存数据库前当前属于点餐或支付界面终止接收订单");
                                // Nothing has been written yet, so this rollback only ends the
                                // empty transaction. Scan orders never reach this check.
                                mybasicMsg.Transaction.Rollback();
                                return false;
                            }
                        }

                        #endregion

                        // The same sale code is used to find the cached order here and the stored
                        // PosSaleOrder row below.
                        string lsNo = tempCurrSaleTradeInfo.LsNo; //流水唯一编号
                        // Only the first cached, non-deleted order with this sale code is removed,
                        // together with its cached detail rows. The order row is added back below
                        // from the database copy or a new object.
                        var newTempSaleOrder =
                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FirstOrDefault(oo =>
                                oo.salecode == lsNo && !oo.isdeleted);
                        if (newTempSaleOrder != null)
                        {
                            string saleId = newTempSaleOrder.id;
                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(newTempSaleOrder);
                            var currSaleOrderDetails =
                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(oo =>
                                    oo.saleid == saleId);
                            // The matching details are first copied into a separate list, because
                            // removing items from the list that the Where query is still
                            // enumerating would throw InvalidOperationException.
                            var temp = new List<PosSaleOrderDetail>();
                            foreach (PosSaleOrderDetail item in currSaleOrderDetails)
                            {
                                temp.Add(item);
                            }

                            foreach (PosSaleOrderDetail item in temp)
                            {
                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Remove(item);
                            }
                        }

                        #region 第一部分：订单主信息

                        // This PosSale is never inserted by this method. It serves only as the
                        // source for the new or updated PosSaleOrder fields.
                        PosSale posSale = new PosSale();
                        posSale.id = IDNew;
                        posSale.salecode = lsNo; //订单流水唯一编号
                        posSale.tablecode = tempCurrSaleTradeInfo.DeskNo;
                        posSale.remark = tempCurrSaleTradeInfo.remark; //订单备注
                        posSale.salemode = saleMode; //订单类型：1、堂食单，2、自取单，3、外卖单，4、电话预定单，5、微信预定单 6、微信支付单
                        posSale.tableid = tempCurrSaleTradeInfo.TableId; //餐桌编号：没餐桌，默认为0
                        posSale.poscode = CurrUserLogin.PosCode.ToString();
                        posSale.totalamount = tempCurrSaleTradeInfo.Total; //订单金额
                        // Example: DscTotal 15 with FreeTotal 5 stores a discount of 10 and a
                        // given amount of 5, so the free part is not counted twice.
                        posSale.discountamount = tempCurrSaleTradeInfo.DscTotal - tempCurrSaleTradeInfo.FreeTotal; //折扣金额
                        posSale.giveamount = tempCurrSaleTradeInfo.FreeTotal; //免单或赠送的金额
                        posSale.truncamount = tempCurrSaleTradeInfo.AutoDscTotal;;//抹零金额
                        posSale.isfreeofcharge = tempCurrSaleTradeInfo.IsFreeofCharge; //是否免单
                        posSale.changeamount = tempCurrSaleTradeInfo.Change; //找零
                        posSale.vipid = tempCurrSaleTradeInfo.VipID; //会员编号
                        // isScore holds the member type's tosavepoints as text. Without a member
                        // type it is "0".
                        if (tempCurrSaleTradeInfo.VipType != null && !string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipType.tosavepoints.ToString()))
                        {
                            posSale.isScore = tempCurrSaleTradeInfo.VipType.tosavepoints.ToString(); //积分
                        }
                        else
                        {
                            posSale.isScore = "0"; //积分
                        }
                        posSale.servicefee = 0; //会员费
                
                        posSale.receivedamount = tempCurrSaleTradeInfo.TotalPay; //实收金额
                        posSale.des = tempCurrSaleTradeInfo.Des; //描述
                        posSale.retreatreason =
                            tempCurrSaleTradeInfo.RetreatReasonSring; //退单原因：退款类型为退款时的退款原因
                        posSale.orderattendant = 1; //开单人
                        posSale.serviceattendant = 1; //服务人
                        posSale.tableopenat = tempCurrSaleTradeInfo.TableopenAt; //开台时间
                        posSale.openattendant = 0; //开台人编号
                        // A positive cashier argument wins; 0 or a negative value falls back to
                        // the logged-in cashier.
                        posSale.cashier = cashier > 0 ? cashier : CurrUserLogin.CurrentUserRight.CashierID; //收银员编号
                        posSale.checkoutat = DateTime.Now; //结账时间
                        posSale.promotionid = 1; //优惠编号 
                        posSale.isrefund = false; //是否退单
                        posSale.posOrderid = tempCurrSaleTradeInfo.PosOrderId;
                        posSale.orderstatus = 4; //订单状态

                        posSale.payat = DateTime.Now; //交易时间

                        posSale.createat = DateTime.Now; //创建时间 
                        posSale.eFutureRcode = tempCurrSaleTradeInfo.eFutureRcode;
                        posSale.eFutureVseqno = tempCurrSaleTradeInfo.eFutureVseqno; //第三方对应流水号
                        posSale.TransTerminal = transTerminal;
                        #region 后台一对多缓存订单数据

                        // Looks for any non-deleted order with this sale code, in the database and
                        // on the transaction. When several exist, only the first is updated.
                        var backSaleInfos = mybasicMsg.PosSaleOrder
                            .Where(oo => oo.salecode == posSale.salecode && oo.isdeleted == false).ToList();
                        // The update branch copies amounts, member, table and seat count from the
                        // built header and reopens the order with status 0. posOrderid changes
                        // only when the new one is not null, and TransTerminal only when it is
                        // above 0. The change is submitted at once inside the transaction.
                        if (backSaleInfos.Count > 0)
                        {
                            var backSaleInfo = backSaleInfos.FirstOrDefault();
                            if (backSaleInfo != null)
                            {
                                backSaleInfo.IsToPay = tempCurrSaleTradeInfo.isToPay == 1;
                                backSaleInfo.totalamount = posSale.totalamount; //订单金额
                                backSaleInfo.discountamount = posSale.discountamount; //折扣金额
                                backSaleInfo.giveamount = posSale.giveamount; //免单或赠送的金额
                                backSaleInfo.truncamount = posSale.truncamount; //抹零金额
                                backSaleInfo.isfreeofcharge = posSale.isfreeofcharge; //是否免单
                                backSaleInfo.changeamount = posSale.changeamount; //找零
                                backSaleInfo.des = posSale.des; //描述
                                backSaleInfo.retreatreason = posSale.retreatreason; //退单原因：退款类型为退款时的退款原因
                                backSaleInfo.vipid = tempCurrSaleTradeInfo.VipID; //会员
                                backSaleInfo.tableid = posSale.tableid;
                                backSaleInfo.tableamount = tempCurrSaleTradeInfo.PeopleAmount; //计算总座位费
                                if (posSale.posOrderid != null)
                                { backSaleInfo.posOrderid = posSale.posOrderid; }
                                backSaleInfo.status = 0;
                                // From here on, all detail rows use the existing order's id, and
                                // the GUID made at the start is discarded.
                                IDNew = backSaleInfo.id;
                                if (transTerminal > 0)
                                {
                                    backSaleInfo.TransTerminal = transTerminal;
                                }

                                mybasicMsg.SubmitChanges();
                                // Puts the stored order back into the cache that was cleared above
                                // for this sale code.
                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(backSaleInfo);
                            }
                        }
                        else
                        {
                            // The insert branch builds a new order from the header's fields with
                            // status 0. The row is queued for the final SubmitChanges and added to
                            // the cache immediately.
                            PosSaleOrder
                                posSaleOrder1 =
                                    JsonUtil.CopyToT(posSale, new PosSaleOrder());
                            // isToPay 1 gives true; any other value gives false.
                            posSaleOrder1.IsToPay = tempCurrSaleTradeInfo.isToPay == 1;
                            posSaleOrder1.tableamount = tempCurrSaleTradeInfo.PeopleAmount; //计算总座位费
                            posSaleOrder1.status = 0;

                            #region 交易方式与终端标识

                            if (transTerminal > 0)
                            {
                                posSaleOrder1.TransTerminal = transTerminal;
                            }

                            #endregion
                            mybasicMsg.PosSaleOrder.InsertOnSubmit(posSaleOrder1);
                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(posSaleOrder1);
                        }

                        #endregion

                        #endregion

                        _log.Debug("当前接单采用的GUID：" + IDNew);

                        #region 第二部分：订单详情

                        int j = 0;
                        foreach (RetailProdInfo retailProdInfo in retailProdInfos)
                        {
                            // Deleted rows are skipped and do not advance j. j counts the saved
                            // rows, including package children.
                            if (retailProdInfo.IsDel)
                            {
                            }
                            else
                            {
                                j++;
                                // posSaleDetail is a working object that is never inserted as a
                                // PosSaleDetail here. SaveOrderDetail turns it into a
                                // PosSaleOrderDetail, or copies its fields onto an existing one.
                                PosSaleDetail posSaleDetail = new PosSaleDetail();
                                posSaleDetail.posOrderRowId = retailProdInfo.OrderRowID;
                                posSaleDetail.saleid = IDNew;
                                posSaleDetail.lastupdateat = retailProdInfo.Lastupdateat;
                                posSaleDetail.barcode = retailProdInfo.BarCode;
                                posSaleDetail.coupnDsc = retailProdInfo.CoupnDsc;
                                posSaleDetail.changedPriceType = retailProdInfo.changedPriceType;
                                posSaleDetail.changedprice = retailProdInfo.changedPrice;
                              


                                //修改库存
                                var palStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(v =>
                                    v.goodsid == retailProdInfo.GoodsId && !retailProdInfo.IsPackage &&
                                    !retailProdInfo.IsPackageRetail).FirstOrDefault();
                                if (palStackSell != null)
                                {
                                    // The database stock row is matched on goodsid alone, and the
                                    // first match is used. When none exists, the cached entry
                                    // stays unchanged.
                                    var sell = mybasicMsg.PosStackSell.Where(a => a.goodsid == retailProdInfo.GoodsId)
                                        .FirstOrDefault();
                                    if (sell != null)
                                    {
                                        sell.quantity = (palStackSell.quantity - palStackSell.lockquantity);
                                        sell.lockquantity = 0;
                                        mybasicMsg.SubmitChanges();

                                        palStackSell.quantity = sell.quantity;
                                        palStackSell.lockquantity = sell.lockquantity;
                                    }
                                }

                                // A line-level terminal is copied only when it is above 0.
                                if (retailProdInfo.TransTerminal > 0)
                                {
                                    posSaleDetail.TransTerminal = retailProdInfo.TransTerminal;
                                }

                                // A package line gets a brand-new localid on every save, so its
                                // flavor rows and children are keyed to this save rather than to
                                // an earlier one.
                                if (retailProdInfo.IsPackage)
                                {
                                    string DetailNewID = Guid.NewGuid().ToString(); //订单明细ID
                                    posSaleDetail.packageid = retailProdInfo.GoodsId;
                                    posSaleDetail.goodsid = 0;
                                    posSaleDetail.ispackage = true;
                                    posSaleDetail.isprinted = false;
                                    // PromotionInfo is read without a null check; a null value
                                    // throws and rolls back the whole order.
                                    posSaleDetail.promotionid = retailProdInfo.PromotionInfo.PromotionId;
                                    posSaleDetail.quantity = retailProdInfo.Quantity;
                                    posSaleDetail.saleprice = retailProdInfo.SalePrice;
                                    posSaleDetail.primeSaleprice = retailProdInfo.PrimeSalePrice;
                                    posSaleDetail.salepriceactual = retailProdInfo.SalePriceActual;
                                    posSaleDetail.datailname = retailProdInfo.GoodsName;
                                    posSaleDetail.promotiontype = retailProdInfo.PromotionInfo.PromotionType;
                                    // Scan orders keep only DscTran as the cashier discount, while
                                    // other orders add the whole-order and quantity discounts.
                                    // DscTran 1, DscZhengDan 2 and DscQuantity 0.5 give 1 for a
                                    // scan order and 3.5 otherwise.
                                    if (isScanOrder)
                                    {
                                        posSaleDetail.cashierdiscount = retailProdInfo.DscTran;
                                    }
                                    else
                                    {
                                        posSaleDetail.cashierdiscount = retailProdInfo.DscTran + retailProdInfo.DscZhengDan +
                                                                        retailProdInfo.DscQuantity;
                                    }

                                    posSaleDetail.DscRate = retailProdInfo.DscRate;
                                    posSaleDetail.VipDscPrice = retailProdInfo.VipDscPrice;
                                    posSaleDetail.vipPrice = retailProdInfo.VipPrice;
                                    posSaleDetail.localid = DetailNewID;
                                    posSaleDetail.DetailLocalCode = retailProdInfo.RetailLocalId;
                                    posSaleDetail.coupnDsc = retailProdInfo.CoupnDsc;

                                    // A free package stores zero total, zero received amount and
                                    // zero actual price. Otherwise the total is quantity × actual
                                    // price + VipDscPrice, for example 2 × 30 + 4 = 64. The
                                    // received amount is Total − MljTotal − DscZhengDan −
                                    // DscQuantity − CoupnDsc, for example 64 − 5 − 2 − 0 − 3 = 54.
                                    if (retailProdInfo.IsFree == true)
                                    {
                                        posSaleDetail.totalamount = 0;
                                        posSaleDetail.receivedamount = 0;
                                        posSaleDetail.salepriceactual = 0;
                                    }
                                    else
                                    {
                                        posSaleDetail.totalamount = posSaleDetail.quantity *
                                                                    posSaleDetail.salepriceactual +
                                                                    retailProdInfo.VipDscPrice;
                                        posSaleDetail.receivedamount = retailProdInfo.Total -
                                                                       retailProdInfo.MljTotal -
                                                                       retailProdInfo.DscZhengDan -
                                                                       retailProdInfo.DscQuantity -
                                                                       retailProdInfo.CoupnDsc;
                                    }

                                    posSaleDetail.isrefund = retailProdInfo.IsRefund;
                                    posSaleDetail.freereason = retailProdInfo.FreeReasonString;
                                    posSaleDetail.createat = DateTime.Now;
                                    posSaleDetail.isfreeofcharge = retailProdInfo.IsFree;
                                    posSaleDetail.freegoodsid = retailProdInfo.FreeGoodsId;


                                    //数据插入或者更新 
                                    SaveOrderDetail(posSaleDetail, retailProdInfo, mybasicMsg, false,
                                        retailProdInfo.AddPrice);

                                    //插入商品口味
                                    if (retailProdInfo.GoodsSpecs != null)
                                    {
                                        //先删除口味
                                        var oldSpecList = mybasicMsg.PosSaleGoodsSpec.Where(x =>
                                            x.saledetaillocalid == posSaleDetail.localid);
                                        mybasicMsg.PosSaleGoodsSpec.DeleteAllOnSubmit(oldSpecList);
                                        //新增口味
                                        foreach (GoodsSpec goodsSpec in retailProdInfo.GoodsSpecs)
                                        {
                                            PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                            posSaleGoodsSpec.saledetailid = posSaleDetail.id;
                                            posSaleGoodsSpec.goodsspectype = goodsSpec.id;
                                            posSaleGoodsSpec.goodsspecdescription = goodsSpec.goodsspectype;
                                            posSaleGoodsSpec.price = Convert.ToDecimal(goodsSpec.price);
                                            posSaleGoodsSpec.saledetaillocalid = posSaleDetail.localid;
                                            mybasicMsg.PosSaleGoodsSpec.InsertOnSubmit(posSaleGoodsSpec);
                                        }
                                    }

                                    //插入商品临时表
                                    if (retailProdInfo.GoodTemps != null && retailProdInfo.GoodTemps.Count > 0)
                                    {
                                        int k = retailProdInfos.IndexOf(retailProdInfo);
                                        foreach (GoodTemp g in retailProdInfo.GoodTemps)
                                        {
                                            PosSaleDetail posSaleDetailTemp = new PosSaleDetail();
                                            posSaleDetailTemp.saleid = IDNew;
                                            posSaleDetailTemp.goodsid = g.Id;
                                            posSaleDetailTemp.quantity = g.Quantity;
                                            posSaleDetailTemp.totalamount = 0;
                                            posSaleDetailTemp.saleprice = 0;
                                            posSaleDetailTemp.salepriceactual = 0;

                                            posSaleDetailTemp.datailname = g.ProdName;
                                            posSaleDetailTemp.ispackage = false;
                                            posSaleDetailTemp.packageid = retailProdInfo.GoodsId;
                                            posSaleDetailTemp.parentpackagid = retailProdInfo.GoodsId;
                                            posSaleDetailTemp.isfreeofcharge = retailProdInfo.IsFree;
                                            posSaleDetailTemp.localid = Guid.NewGuid().ToString();
                                            posSaleDetailTemp.primeSaleprice = 0;
                                            posSaleDetailTemp.DetailLocalCode = retailProdInfo.RetailLocalId;
                                            posSaleDetailTemp.posOrderRowId = g.posOrderRowId;
                                            posSaleDetailTemp.freegoodsid = retailProdInfo.FreeGoodsId;
                                            posSaleDetailTemp.isrefund = retailProdInfo.IsRefund;
                                            posSaleDetailTemp.barcode = g.BarCode;
                                            // detailInfo is a copy of the child row. It is
                                            // inserted on its own only in the catch below, and it
                                            // is added to the cache after the flavor step.
                                            PosSaleOrderDetail detailInfo =
                                                JsonUtil.CopyToT(posSaleDetailTemp,
                                                    new PosSaleOrderDetail());
                                            detailInfo.DetailLocalCode = retailProdInfo.RetailLocalId;
                                            detailInfo.addprice = g.AddPrice;
                                            detailInfo.VipDscPrice = 0;
                                            detailInfo.DscRate = g.DscRate;
                                            detailInfo.parentpackagid = retailProdInfo.GoodsId;

                                            //将主商品的口味赋值给子商品
                                            List<GoodsSpec> goodsSpes = new List<GoodsSpec>();
                                            // Without corrRetailLocalId, the source line is one
                                            // whose DetailLocalCode or RetailLocalId equals the
                                            // package's DetailLocalCode and whose GoodsId equals
                                            // the child's goods id. With corrRetailLocalId, the
                                            // match is on that id alone. This row only supplies
                                            // the child's flavors.
                                            var retailProdInfoDetail = retailProdInfos.FirstOrDefault(x =>
                                                string.IsNullOrEmpty(g.corrRetailLocalId)
                                                    ? (x.DetailLocalCode == retailProdInfo.DetailLocalCode ||
                                                       x.RetailLocalId == retailProdInfo.DetailLocalCode) &&
                                                      x.GoodsId == posSaleDetailTemp.goodsid
                                                    : x.corrRetailLocalId == g.corrRetailLocalId);

                                            try
                                            {
                                                // Scan orders save the child only when a matching
                                                // source line is found. Other orders take the source
                                                // line at the child's position after the package line.
                                                if (isScanOrder)
                                                {
                                                    // The predicate is the same as the one above, so in
                                                    // scan orders the saved line and the flavor source
                                                    // are the same cart row.
                                                    var goodsDtl = retailProdInfos.FirstOrDefault(x =>
                                                        string.IsNullOrEmpty(g.corrRetailLocalId)
                                                            ? (x.DetailLocalCode == retailProdInfo.DetailLocalCode ||
                                                               x.RetailLocalId == retailProdInfo.DetailLocalCode) &&
                                                              x.GoodsId == posSaleDetailTemp.goodsid
                                                            : x.corrRetailLocalId == g.corrRetailLocalId);
                                                    if(goodsDtl!=null)
                                                        SaveOrderDetail(posSaleDetailTemp,
                                                        goodsDtl, mybasicMsg, false,
                                                        g.AddPrice);
                                                }
                                                else
                                                {
                                                    // k is pre-incremented and kept across the loop, so
                                                    // each child moves one line further. A position past
                                                    // the end throws ArgumentOutOfRangeException.
                                                    SaveOrderDetail(posSaleDetailTemp,
                                                        retailProdInfos[++k], mybasicMsg, false,
                                                        g.AddPrice);
                                                }

                                                j++;
                                            }
                                            catch (Exception e)
                                            {
                                                // If saving the child fails, for example when its position is
                                                // past the end of the list, the bare copied row is
                                                // inserted instead and the error is logged.
                                                _log.Error("SaveSaleInfoTable_Order", e);
                                                mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(detailInfo);
                                            }


                                            // Without a matching source line, the child gets no
                                            // flavor rows. With one, its GoodsSpecs are copied as
                                            // flavor rows keyed to the child's new localid.
                                            if (retailProdInfoDetail != null)
                                            {
                                                if (retailProdInfoDetail.GoodsSpecs != null)
                                                {
                                                    goodsSpes.AddRange(retailProdInfoDetail.GoodsSpecs.ToList());
                                                }

                                                //删除原来的口味
                                                var oldSpecList = mybasicMsg.PosSaleGoodsSpec.Where(x =>
                                                    x.saledetaillocalid == posSaleDetailTemp.localid);
                                                mybasicMsg.PosSaleGoodsSpec.DeleteAllOnSubmit(oldSpecList);

                                                //新增口味
                                                foreach (GoodsSpec goodsSpec in goodsSpes)
                                                {
                                                    PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                                    posSaleGoodsSpec.saledetailid = posSaleDetailTemp.id;
                                                    posSaleGoodsSpec.goodsspectype = goodsSpec.id;
                                                    posSaleGoodsSpec.goodsspecdescription = goodsSpec.goodsspectype;
                                                    posSaleGoodsSpec.price = Convert.ToDecimal(goodsSpec.price);
                                                    posSaleGoodsSpec.saledetaillocalid = posSaleDetailTemp.localid;
                                                    mybasicMsg.PosSaleGoodsSpec.InsertOnSubmit(posSaleGoodsSpec);
                                                }
                                            }

                                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(detailInfo);
                                        }
                                    }
                                }
                                else
                                {
                                    // Package-retail lines write nothing in this branch. In
                                    // non-scan orders they are saved through the package loop
                                    // above, by position, as children of the preceding package; in
                                    // scan orders they are saved there when a match is found.
                                    if (retailProdInfo.IsPackageRetail)
                                    {
                                    }
                                    else
                                    {
                                        posSaleDetail.packageid = 0;
                                        posSaleDetail.goodsid = retailProdInfo.GoodsId;

                                        posSaleDetail.ispackage = false;
                                        posSaleDetail.isprinted = false;
                                        posSaleDetail.promotionid = retailProdInfo.PromotionInfo.PromotionId;
                                        posSaleDetail.quantity = retailProdInfo.Quantity;
                                        posSaleDetail.saleprice = retailProdInfo.SalePrice;
                                        posSaleDetail.primeSaleprice = retailProdInfo.PrimeSalePrice;
                                        // Plain goods reuse RetailLocalId as localid. Their flavor
                                        // rows are therefore keyed to a stable id, and the delete
                                        // below removes the rows written by earlier saves of the
                                        // same line.
                                        posSaleDetail.localid = retailProdInfo.RetailLocalId;
                                        posSaleDetail.VipDscPrice = retailProdInfo.VipDscPrice;
                                        posSaleDetail.vipPrice = retailProdInfo.VipPrice;
                                        posSaleDetail.freegoodsid = retailProdInfo.FreeGoodsId;
                                        posSaleDetail.des = retailProdInfo.Description;
                                        posSaleDetail.promotiontype = retailProdInfo.PromotionInfo.PromotionType;
                                        posSaleDetail.DscRate = retailProdInfo.DscRate;

                                        posSaleDetail.salepriceactual = retailProdInfo.SalePriceActual;
                                        // The flavor price is multiplied by the quantity here, for
                                        // example 3 × 2 = 6. In SaveSale it is kept per unit.
                                        posSaleDetail.flavorprice = retailProdInfo.Quantity * (retailProdInfo.flavor_price);
                                        posSaleDetail.datailname = retailProdInfo.GoodsName;
                                        posSaleDetail.isfreeofcharge = retailProdInfo.IsFree;
                                        posSaleDetail.cashierdiscount = retailProdInfo.DscTran;
                                        // A free item charges only its flavors. With prime price
                                        // 12, quantity 3 and flavor 2, the total is round(12 × 3 +
                                        // 6) = 42, the received amount is 2 × 3 = 6, and the
                                        // actual unit price becomes the flavor price 2.
                                        if (retailProdInfo.IsFree == true)
                                        {
                                            posSaleDetail.totalamount = Math.Round((posSaleDetail.primeSaleprice *
                                                                                    retailProdInfo.Quantity +
                                                                                    (posSaleDetail.flavorprice == null
                                                                                        ? 0
                                                                                        : Convert.ToDecimal(
                                                                                            posSaleDetail
                                                                                                .flavorprice))),
                                                2, MidpointRounding.AwayFromZero);
                                            //乘以数量
                                            posSaleDetail.receivedamount =
                                                retailProdInfo.flavor_price * retailProdInfo.Quantity;

                                            posSaleDetail.salepriceactual = retailProdInfo.flavor_price;
                                        }
                                        else
                                        {
                                            // A paid item's total is round(quantity × (prime price
                                            // + flavor), 2) with midpoints rounded away from zero;
                                            // 3 × (12 + 2) gives 42. The received amount uses the
                                            // same deduction formula as packages.
                                            posSaleDetail.totalamount = Math.Round((posSaleDetail.quantity *
                                                                                    (retailProdInfo.PrimeSalePrice +
                                                                                     retailProdInfo.flavor_price)), 2,
                                                MidpointRounding.AwayFromZero);
                                            posSaleDetail.receivedamount = retailProdInfo.Total -
                                                                           retailProdInfo.MljTotal -
                                                                           retailProdInfo.DscZhengDan -
                                                                           retailProdInfo.DscQuantity -
                                                                           retailProdInfo.CoupnDsc;
                                        }

                                        posSaleDetail.isrefund = retailProdInfo.IsRefund;
                                        posSaleDetail.freereason = retailProdInfo.FreeReasonString;
                                        posSaleDetail.createat = DateTime.Now;

                                        // No addprice is passed, so a plain goods row is stored
                                        // with addprice 0.
                                        SaveOrderDetail(posSaleDetail, retailProdInfo, mybasicMsg, false);

                                        //插入商品口味
                                        if (retailProdInfo.GoodsSpecs != null)
                                        {
                                            //清除旧口味
                                            var oldSpecList = mybasicMsg.PosSaleGoodsSpec.Where(x =>
                                                x.saledetaillocalid == posSaleDetail.localid);
                                            mybasicMsg.PosSaleGoodsSpec.DeleteAllOnSubmit(oldSpecList);
                                            //新增口味
                                            foreach (GoodsSpec goodsSpec in retailProdInfo.GoodsSpecs)
                                            {
                                                PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                                                posSaleGoodsSpec.saledetailid = posSaleDetail.id;

                                                posSaleGoodsSpec.goodsspectype = goodsSpec.id;
                                                posSaleGoodsSpec.goodsspecdescription = goodsSpec.goodsspectype;
                                                posSaleGoodsSpec.price = Convert.ToDecimal(goodsSpec.price);
                                                posSaleGoodsSpec.saledetaillocalid = posSaleDetail.localid;

                                                mybasicMsg.PosSaleGoodsSpec.InsertOnSubmit(posSaleGoodsSpec);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        _log.Info("开始提交");
                        // This writes every insert and delete still queued, such as new order
                        // rows, details and flavor rows, before the commit makes the whole order
                        // permanent together with the earlier submits.
                        mybasicMsg.SubmitChanges();
                        mybasicMsg.Transaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // 回滚事务
                        try
                        {
                            // Rolling back also undoes the order update, the stock change and the
                            // detail updates submitted earlier on this transaction.
                            mybasicMsg.Transaction.Rollback();
                            _log.Info("事务已回滚");
                        }
                        catch (Exception rollbackEx)
                        {
                            _log.Error("事务回滚失败", rollbackEx);
                        }

                        _log.Error($"写入流失失败", ex);
                        // false tells the caller that nothing of this order was kept in the
                        // database.
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // This is reached when the connection cannot be opened or the transaction cannot
                // begin. No rows were written.
                _log.Error("SaveSaleInfoTable_Order出错.", e);
                return false;
            }
        }

        /// <summary>
        /// 保存OrderDetail
        /// </summary>
        private void SaveOrderDetail(PosSaleDetail posSaleDetail, RetailProdInfo retailProdInfo,
            CashierDataContext mybasicMsg, bool bDirectBill = false, decimal addprice = 0, int dishStatus = 1)
        {
            // Takes one of two paths. If the line has a DetailId, the stored row is updated and
            // submitted at once. Otherwise a new row is queued, after any non-refund row with the
            // same posOrderRowId in this sale has been removed. The caller is expected to have set
            // the context's transaction.
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
                mybasicMsg.Connection.Open();

            // A DetailId above 0 means the cart line already has a stored order detail row, so
            // that row is updated in place and nothing new is inserted.
            if (retailProdInfo != null && retailProdInfo.DetailId > 0)
            {
                var OrderDetail = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.id == retailProdInfo.DetailId)
                    .FirstOrDefault();
                if (OrderDetail != null)
                {
                    OrderDetail.posOrderRowId = posSaleDetail.posOrderRowId;

                    // Status 0 is stored as 1 and any other status is kept, so 3 stays 3.
                    OrderDetail.status = (retailProdInfo.Status == 0 ? 1 : retailProdInfo.Status);

                    OrderDetail.quantity = posSaleDetail.quantity;
                    OrderDetail.saleprice = posSaleDetail.saleprice;
                    OrderDetail.primeSaleprice = posSaleDetail.primeSaleprice;
                    OrderDetail.salepriceactual = posSaleDetail.salepriceactual;
                    OrderDetail.datailname = posSaleDetail.datailname;
                    OrderDetail.isfreeofcharge = posSaleDetail.isfreeofcharge;
                    OrderDetail.cashierdiscount = posSaleDetail.cashierdiscount;
                    OrderDetail.totalamount = posSaleDetail.totalamount;
                    OrderDetail.receivedamount = posSaleDetail.receivedamount;
                    OrderDetail.freegoodsid = posSaleDetail.freegoodsid;
                    OrderDetail.des = posSaleDetail.des;
                    OrderDetail.promotiontype = posSaleDetail.promotiontype;
                    OrderDetail.DscRate = posSaleDetail.DscRate;
                    OrderDetail.isrefund = posSaleDetail.isrefund;
                    OrderDetail.Gaijiahou = retailProdInfo.Gaijiahou;
                    OrderDetail.VipDscPrice = posSaleDetail.VipDscPrice;
                    OrderDetail.isChangedPrice = retailProdInfo.isChangedPrice;
                    OrderDetail.lastupdateat = retailProdInfo.Lastupdateat;
                    OrderDetail.addprice = addprice;
                    OrderDetail.isTiWeight = retailProdInfo.isTiWeight;
                    OrderDetail.barcode = retailProdInfo.BarCode;
                    
                    OrderDetail.coupnDsc = retailProdInfo.CoupnDsc;
                    OrderDetail.coupnSalePrice = retailProdInfo.CoupnSalePrice;
                    OrderDetail.jhtgCode = retailProdInfo.JHTGCode ?? "";
                    OrderDetail.jhtgWayCode = retailProdInfo.JHTGWayCode ?? "";
                    if (!string.IsNullOrEmpty(OrderDetail.DetailLocalCode))
                    {
                        OrderDetail.DetailLocalCode = OrderDetail.DetailLocalCode;
                    }
                    else
                    {
                        OrderDetail.DetailLocalCode = posSaleDetail.DetailLocalCode;
                    }

                    // The updated row goes into the cache and is submitted at once on the caller's
                    // transaction.
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(OrderDetail);
                    mybasicMsg.SubmitChanges();
                    return;
                }

                // When DetailId points to no stored row, the method returns without saving
                // anything for this line.
                return;
            }

            // The new row starts as a copy of the working detail; the cart line's identity,
            // price-change, coupon and status fields are then set on it.
            PosSaleOrderDetail detailInfo = JsonUtil.CopyToT(posSaleDetail, new PosSaleOrderDetail());
            {
                // bDirectBill forces status 1. Every call in this class passes false, so the cart
                // line's status applies, with 0 mapped to 1.
                detailInfo.status = bDirectBill ? 1 : retailProdInfo.Status == 0 ? 1 : retailProdInfo.Status;
                detailInfo.detailoldid = retailProdInfo.DetailOldId;
                detailInfo.RetailLocalId = retailProdInfo.RetailLocalId;
                detailInfo.addprice = addprice;
                detailInfo.Gaijiahou = retailProdInfo.Gaijiahou;
                detailInfo.isChangedPrice = retailProdInfo.isChangedPrice;
                detailInfo.posOrderRowId = retailProdInfo.OrderRowID;
                detailInfo.lastupdateat = retailProdInfo.Lastupdateat;
                detailInfo.ParentRetailLocalId = retailProdInfo.ParentRetailLocalId;
                detailInfo.DetailLocalCode = retailProdInfo.DetailLocalCode;
                detailInfo.isTiWeight = retailProdInfo.isTiWeight;
                detailInfo.coupnDsc = retailProdInfo.CoupnDsc;
                detailInfo.coupnSalePrice = retailProdInfo.CoupnSalePrice;
                detailInfo.jhtgCode = retailProdInfo.JHTGCode ?? "";
                detailInfo.jhtgWayCode = retailProdInfo.JHTGWayCode ?? "";
                detailInfo.ischange = retailProdInfo.IsChange;
            }

            // When the line carries a positive posOrderRowId and is not a refund, a stored
            // non-refund row in the same sale with that row id is deleted and dropped from the
            // cache. The incoming line then replaces it, and both versions are logged. Refund
            // lines never delete anything.
            if (detailInfo.posOrderRowId > 0)
            {
                if (detailInfo.isrefund != true)
                {
                    var info = mybasicMsg.PosSaleOrderDetail.Where(x =>
                            x.posOrderRowId == detailInfo.posOrderRowId && x.isrefund == false &&
                            x.saleid == detailInfo.saleid)
                        .FirstOrDefault();
                    if (info != null)
                    {
                        mybasicMsg.PosSaleOrderDetail.DeleteOnSubmit(info);
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.RemoveAll(x =>
                            x.posOrderRowId == detailInfo.posOrderRowId);
                        _log.Debug("订单更新:商品:[" + detailInfo.goodsid + "-" + detailInfo.datailname + "],posOrderRowId:" +
                                   detailInfo.posOrderRowId
                                   + "已存在,本地删除以线上为准,当前商品信息:" +
                                   JsonUtil.ObjectToJson(detailInfo, "yyyy-MM-dd HH:mm:ss") + ",数据库商品信息:" +
                                   JsonUtil.ObjectToJson(info, "yyyy-MM-dd HH:mm:ss"));
                    }
                }
            }

            // The insert is only queued and is written by the caller's next SubmitChanges. The
            // cache gets the row immediately.
            mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(detailInfo);
            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(detailInfo);
        }

        /// <summary>
        /// 扣TTS剩余次数
        /// </summary>
        /// <param name="subCount"></param>
        public void SubTTSTimes(int subCount)
        {
            // Lowers the remaining TTS count and stops at zero: 3 minus 5 leaves 0. A negative
            // subCount raises the count.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSTimes -= subCount;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSTimes < 0)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.TTSTimes = 0;
            }
        }

        /// <summary>
        /// Works like SubTTSTimes on the low-income order count: 2 minus 1 leaves 1, and 2 minus 4
        /// leaves 0.
        /// </summary>
        public void SubLowIncomTimes(int subCount)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes -= subCount;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes < 0)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.LowIncomeOrderTimes = 0;
            }
        }

        /// <summary>
        /// One static logger serves every instance and the upload thread started by SaveSale.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosOrderBc));
    }
}
