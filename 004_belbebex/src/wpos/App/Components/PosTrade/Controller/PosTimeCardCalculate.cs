/*
 * Records a member's times-card redemption as one finished sale, then prints it and uploads it.
 * SaveTimeCardSaleInfo holds the shared database lock and, in one transaction, writes a sale
 * header, its detail rows, one times-card payment and the stock deductions. CreatePosSaleDetail
 * builds each record's rows, including split rows for package goods. Once the commit succeeds,
 * printing runs on a task and a background thread uploads the sale. After a successful upload,
 * UpdateSync stamps the sale and its details with a sync time, under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport;
using log4net;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// All members are static, so callers share the logger and the report helper, and no instance
    /// state is kept between calls.
    /// </summary>
    public class PosTimeCardCalculate
    {
        static readonly ILog _log = LogManager.GetLogger(typeof(PosTimeCardCalculate));
        /// <summary>
        /// Reused by every upload thread started in SaveTimeCardSaleInfo to build the sale-check
        /// payload from the saved sale.
        /// </summary>
        private static PosReportBC posReportBc = new PosReportBC();

        /// <summary>
        /// 保存次卡交易流水
        /// </summary>
        public static bool SaveTimeCardSaleInfo(Dictionary<string, List<FrmNewMemberConsumerCard.DataRecord>> timesCardInformation, Int64 vipId, bool isPrint)
        {
            //返回值
            bool flag = false;

            // One entry per redeemed record, never merged; only the receipt printout (PayOutPrint)
            // receives this list.
            List<RetailProdInfo> DirectBillRetailInfo = new List<RetailProdInfo>();
            // Retail lines as they go to the table printers: merged per key when IsAutoMerge is 0,
            // otherwise one deep copy per record.
            List<RetailProdInfo> AttachNewRetailInfo = new List<RetailProdInfo>();
            // Filled only for printing; it is not written to the database.
            CurrTradeInfo DirectBillTradeInfo = new CurrTradeInfo();

            PosSale posSale = new PosSale();
            List<PosSaleDetail> possaledetails = new List<PosSaleDetail>();
            PosSalePayment possalepayment = new PosSalePayment();
            // Holds the single payment written below, so the printout gets the same object that
            // was inserted.
            List<PosSalePayment> _printPayments = new List<PosSalePayment>();

            // Primary key of the sale. Every detail row stores it as saleid, and UpdateSync later
            // uses it to find the sale again.
            string IDNew = Guid.NewGuid().ToString();

            //支付时间
            DateTime PaidAt = DateTime.Now;
            // Everything that writes to the cashier database takes ReadAllOpt._dbLock, UpdateSync
            // included. The whole write runs inside it, but printing and upload start only after
            // the lock is released.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext cashierDB = new CashierDataContext(conn))
                        {
                            //当执行多次过程中不关闭的时候，进行判断
                            if (cashierDB.Connection.State == ConnectionState.Closed)
                            {
                                cashierDB.Connection.Open();
                            }
                            // The header, details, payment and stock changes share this
                            // transaction. The stock SubmitChanges calls inside the loop are
                            // therefore undone too if a later step throws.
                            using (var tran = cashierDB.Connection.BeginTransaction())
                            {
                                try
                                {
                                    cashierDB.Transaction = tran;
                                    //生成订单号
                                    string LsNo = "";
                                    // The sale code comes from the current time down to the
                                    // second. The comment on posCode says this code plus the
                                    // machine code form a unique index.
                                    LsNo = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));

                                    // Both totals are taken before the loop, because
                                    // CreatePosSaleDetail sets each record's currPurchaseTime to
                                    // 1. The amount is tmPrice / tmTotalTimes × currPurchaseTime,
                                    // rounded to 2 places per record and then summed, or 0 when
                                    // tmTotalTimes is 0. Example: price 100, 3 times on the card,
                                    // 2 used gives 66.67.
                                    int vipAmount = timesCardInformation.Sum(item => item.Value.Sum(record => record.TimesCardInfo.currPurchaseTime));//消费次数
                                    //消费金额
                                    decimal vipTotal = timesCardInformation.Sum(item => item.Value.Sum(record => { decimal totalTotal = 0; if (record.TimesCardInfo.tmTotalTimes != 0) { totalTotal = record.TimesCardInfo.tmPrice / record.TimesCardInfo.tmTotalTimes * record.TimesCardInfo.currPurchaseTime; } return Math.Round(totalTotal, 2, MidpointRounding.AwayFromZero); }));

                                    posSale.id = IDNew;
                                    posSale.salecode = LsNo; //流水号
                                    posSale.salemode = 0;     //销售方式：零售
                                    posSale.tableid = 0;    //桌台  
                                    posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;    //桌台编码 
                                    posSale.poscode = CurrUserLogin.PosCode.ToString();    //机台编码  是pos机设备编号，自定义的，与交易流水号合起来是唯一索引
                                    // Total and received amount are both the times-card value, and
                                    // discounts, change and rounding are all zero, so the sale
                                    // balances against the one payment below.
                                    posSale.totalamount = vipTotal;//总额
                                    posSale.discountamount = 0; //优惠金额
                                    posSale.giveamount = 0; //抹零（舍零）
                                    posSale.truncamount = 0; //抹零
                                    posSale.isfreeofcharge = false; //免单
                                    posSale.changeamount = 0; //找零
                                    posSale.flavorprice = 0; //做法加价
                                    posSale.vipid = vipId;  //会员id
                                    posSale.isScore = "0";    //判断是否加过积分
                                    posSale.servicefee = 0;  //服务费
                                    posSale.receivedamount = vipTotal;  //收款合计
                                    posSale.des = "";//描述
                                    posSale.retreatreason = "";    //退货原因
                                    posSale.orderattendant = 1;    //点餐人
                                    posSale.serviceattendant = 1;  //服务人
                                    posSale.orderstatus = 4;    //订单状态
                                    posSale.tableopenat = DateTime.Now; //开台时间
                                    posSale.openattendant = 0;//开台服务员
                                    posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;//收银员
                                    posSale.checkoutat = DateTime.Now;//结账时间
                                    posSale.payat = PaidAt;//确认支付时间
                                    posSale.promotionid = 1; //促销方案ID
                                    posSale.vipPhone = ""; //会员手机号
                                    posSale.createat = DateTime.Now; //建立日期
                                    posSale.remark = "次卡X消费";
                                    posSale.isrefund = false;
                                    posSale.DetailsSaleQuantity = vipAmount;
                                    // This only queues the insert; nothing reaches the database
                                    // until SubmitChanges.
                                    cashierDB.PosSale.InsertOnSubmit(posSale);

                                    //打印用交易信息
                                    DirectBillTradeInfo.AutoDscTotal = 0;
                                    // The print model mirrors the header: the same total and
                                    // count, and trade flag "T".
                                    DirectBillTradeInfo.Change = 0;
                                    DirectBillTradeInfo.ChangeStr = "0";
                                    DirectBillTradeInfo.CurrCountp = vipAmount;
                                    DirectBillTradeInfo.currCount = vipAmount;
                                    DirectBillTradeInfo.currDscTotal = 0;
                                    DirectBillTradeInfo.Des = "";
                                    DirectBillTradeInfo.DeskNo = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                                    DirectBillTradeInfo.DscAmt = 0;
                                    DirectBillTradeInfo.DscPer = 0;
                                    DirectBillTradeInfo.DscTotal = 0;
                                    DirectBillTradeInfo.FlavorPrice = 0;
                                    DirectBillTradeInfo.FreeTotal = 0;
                                    DirectBillTradeInfo.LsNo = LsNo;
                                    DirectBillTradeInfo.PeopleAmount = 0;
                                    DirectBillTradeInfo.RetreatReasonSring = "";
                                    DirectBillTradeInfo.Total = vipTotal;
                                    DirectBillTradeInfo.TotalPay = 0;
                                    DirectBillTradeInfo.TradeFlag = "T";
                                    DirectBillTradeInfo.TranDsc = 0;
                                    DirectBillTradeInfo.VipDscTotal = 0;
                                    DirectBillTradeInfo.VipID = vipId;
                                    DirectBillTradeInfo.TableId = CurrUserLogin.CurrSaleTradeInfo.TableId;

                                    // The dictionary key groups records for merging and for the
                                    // remaining-times calculation; merging never crosses two keys.
                                    foreach (KeyValuePair<string, List<FrmNewMemberConsumerCard.DataRecord>> kvp in timesCardInformation)
                                    {
                                        //是否第一条记录
                                        bool result = true;

                                        //合并标识
                                        bool isFirstRecord = true;

                                        PosSaleDetail posSaleDetail = null;

                                        RetailProdInfo useInfo = null;

                                        // Only the first record of a group passes the group's
                                        // record count as finalTimes; the rest pass -1. So only
                                        // the first detail gets a remaining-times value. Example:
                                        // 10 remaining and 3 records gives "7".
                                        foreach (var record in kvp.Value)
                                        {
                                            //创建订单详情
                                            PosSaleDetail[] detail = CreatePosSaleDetail(IDNew, vipId, record, result ? kvp.Value.Count : -1, PaidAt);
                                            // Added before any merging, so the receipt print sees
                                            // each record separately.
                                            DirectBillRetailInfo.Add(record.RetailProdInfo);

                                            //同一单的合并逻辑
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)
                                            {
                                                // Merging applies only to non-package goods; package
                                                // records are always kept as their own lines.
                                                if (!record.RetailProdInfo.IsPackage)
                                                {
                                                    // isFirstRecord turns false at the end of the first
                                                    // detail iteration below. By the time the second
                                                    // record gets here it is already false, so that
                                                    // record is merged into useInfo.
                                                    if (isFirstRecord)
                                                    {
                                                        //只要是第一条，就序列化，商品详情
                                                        useInfo = JsonUtil.DeepCopy(record.RetailProdInfo);
                                                    }
                                                    else
                                                    {
                                                        //数量+1，主单商品不是套餐商品的时候，合并订单
                                                        useInfo.Quantity = Decimal.Add(useInfo.Quantity, Decimal.One);
                                                        // A merged line counts one unit per record, whatever
                                                        // that record's own quantity was, and adds the
                                                        // record's total.
                                                        useInfo.Total = Decimal.Add(useInfo.Total, record.RetailProdInfo.Total);
                                                    }
                                                }
                                                else
                                                {
                                                    // Package records are deep-copied so later changes
                                                    // to a merged or printed line don't reach the
                                                    // caller's record.
                                                    AttachNewRetailInfo.Add(JsonUtil.DeepCopy(record.RetailProdInfo));
                                                }
                                            }
                                            else
                                            {
                                                // With merging off, every record becomes its own
                                                // retail line.
                                                AttachNewRetailInfo.Add(JsonUtil.DeepCopy(record.RetailProdInfo));
                                            }

                                            // From here on, the rest of this group's records pass
                                            // -1 as finalTimes.
                                            result = false;

                                            //订单详情处理
                                            foreach (var posSaleDetail3 in detail)
                                            {
                                                //stackSell已有商品的库存数据
                                                PosStackSell stackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(v => v.goodsid == posSaleDetail3.goodsid);

                                                //有库存信息则扣减库存
                                                if (stackSell != null)
                                                {
                                                    //从本地数据中取到商品,然后削减次数
                                                    PosStackSell posStackSell = cashierDB.PosStackSell.Where(a => a.goodsid == posSaleDetail3.goodsid).FirstOrDefault();
                                                    // Stock is changed only when the goods are both in
                                                    // the in-memory stock list and in the database
                                                    // table. The new value comes from the cached
                                                    // quantity, not from the stored one.
                                                    if (posStackSell != null)
                                                    {
                                                        // CreatePosSaleDetail has already set
                                                        // currPurchaseTime to 1, so each detail row here
                                                        // takes off one unit. Component rows of a package
                                                        // are looked up by their own goodsid; the package
                                                        // header row has goodsid 0.
                                                        posStackSell.quantity = stackSell.quantity - Convert.ToDecimal(record.TimesCardInfo.currPurchaseTime);
                                                        // Sent inside the open transaction so the change
                                                        // counts toward the commit. The cache is then
                                                        // updated so the next detail row of the same goods
                                                        // subtracts from the reduced quantity.
                                                        cashierDB.SubmitChanges();
                                                        //同步
                                                        stackSell.quantity = posStackSell.quantity;
                                                    }
                                                }

                                                //主单商品不是套餐商品
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)
                                                {
                                                    // In merge mode, a non-package record has one detail
                                                    // row. The first is copied into posSaleDetail, and
                                                    // later ones add one to its quantity and add their
                                                    // amounts.
                                                    if (!record.RetailProdInfo.IsPackage)
                                                    {
                                                        if (isFirstRecord)
                                                        {
                                                            // A deep copy, so adding to the merged row never
                                                            // changes the row returned by CreatePosSaleDetail.
                                                            posSaleDetail = JsonUtil.DeepCopy(posSaleDetail3);
                                                        }
                                                        else
                                                        {
                                                            //数量+1
                                                            posSaleDetail.quantity = posSaleDetail.quantity + Decimal.One;
                                                            //金额增加
                                                            posSaleDetail.receivedamount = (posSaleDetail.receivedamount ?? 0.0M) + (posSaleDetail3.receivedamount ?? 0.0M);
                                                            // received and total amounts are summed separately;
                                                            // a null receivedamount counts as 0.
                                                            posSaleDetail.totalamount = posSaleDetail.totalamount + posSaleDetail3.totalamount;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //套餐直接加入
                                                        possaledetails.Add(JsonUtil.DeepCopy(posSaleDetail3));
                                                    }
                                                }
                                                else
                                                {
                                                    // With merging off, the package header and each
                                                    // component row are inserted as separate rows.
                                                    possaledetails.Add(JsonUtil.DeepCopy(posSaleDetail3));
                                                }

                                                // Set after the first detail row of the group,
                                                // whether or not that row was merged.
                                                isFirstRecord = false;
                                            }
                                        }

                                        //主单商品不是套餐商品
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)
                                        {
                                            // The merged row is added once per group, after all
                                            // its records are in; it stays null when the group
                                            // held only packages.
                                            if (posSaleDetail != null)
                                            {
                                                possaledetails.Add(posSaleDetail);
                                            }
                                        }

                                        // useInfo is only filled in merge mode, so with merging
                                        // off nothing extra is added here.
                                        if (useInfo != null)
                                        {
                                            AttachNewRetailInfo.Add(useInfo);
                                        }
                                    }

                                    //商品详情插入
                                    foreach (PosSaleDetail pxS in possaledetails)
                                    {
                                        // Detail rows are queued only after every group is
                                        // finished, so merged rows are inserted with their final
                                        // quantity.
                                        cashierDB.PosSaleDetail.InsertOnSubmit(pxS);
                                    }

                                    possalepayment.possaleid = IDNew;
                                    possalepayment.salecode = LsNo;
                                    int paymentid = 0;
                                    // The payment method is found by its code "CKZF"; when no such
                                    // row exists, pospaymentid stays 0 and the payment is still
                                    // written.
                                    List<PosPayment> PosPaymentList = cashierDB.PosPayment.Where(oo => oo.paymentcode == "CKZF").ToList();
                                    if (PosPaymentList.Count > 0)
                                        paymentid = PosPaymentList[0].id;
                                    possalepayment.pospaymentid = paymentid;
                                    possalepayment.paymentcode = "CKZF";
                                    possalepayment.pospaymentname = "次卡支付";
                                    possalepayment.OtherCode = "";
                                    possalepayment.isscore = 0;
                                    possalepayment.amount = vipTotal;
                                    possalepayment.isrefund = false;
                                    possalepayment.vipid = vipId;
                                    possalepayment.payVipId = vipId.ToString();
                                    possalepayment.memo = "";
                                    possalepayment.lastupdateat = DateTime.Now;
                                    possalepayment.isbalance = false;
                                    possalepayment.localid = Guid.NewGuid().ToString();
                                    possalepayment.outtradeno = "";
                                    possalepayment.oldbanlance = 0;
                                    cashierDB.PosSalePayment.InsertOnSubmit(possalepayment);
                                    _printPayments.Add(possalepayment);

                                    //开始提交
                                    _log.Info("开始提交");
                                    // This sends the header, details and payment in one batch
                                    // inside the transaction.
                                    cashierDB.SubmitChanges();
                                    // Set before Commit. If Commit throws, the catch below still
                                    // returns false, so the caller never sees true for a sale that
                                    // was not committed.
                                    flag = true;

                                    tran.Commit();
                                }
                                catch (Exception e)
                                {
                                    // Rollback has its own try so that a failed rollback is logged
                                    // and the method still returns false rather than throwing.
                                    try
                                    {
                                        //事务回滚
                                        tran.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception ep)
                                    {
                                        _log.Error("事务回滚失败", ep);
                                    }
                                    _log.Error("SaveTimeCardSaleInfo", e);
                                    // The early return skips printing, the LastPosSale update and
                                    // the upload.
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Catches failures outside the transaction, such as getting or opening the
                    // connection; the lock is released as this block exits.
                    _log.Error("SaveTimeCardSaleInfo", e);
                    return false;
                }
            }

            //开始打印
            if (flag)
            {
                // Every failure path above returns, so getting here means the commit succeeded.
                PosPrintController posPrintController = new PosPrintController();
                // Table printing (two calls, with different flags) uses the merged retail lines
                // and runs on this thread, before the method returns.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && DirectBillTradeInfo != null && DirectBillRetailInfo != null)
                {
                    posPrintController.ChudaOrderToTable(DirectBillTradeInfo, AttachNewRetailInfo, false, false);
                    posPrintController.TakeGoodOrderToTable(DirectBillTradeInfo, AttachNewRetailInfo, true);
                }
                // Times-card sales carry no goods specifications, so the receipt gets an empty
                // list.
                List<PosSaleGoodsSpec> saleGoodsSpec = new List<PosSaleGoodsSpec>();
                // The receipt prints on the thread pool, so the method does not wait for it and
                // does not see its errors.
                Task.Factory.StartNew(() =>
                {
                    posPrintController.PayOutPrint(posSale, possaledetails, _printPayments, saleGoodsSpec,
                        false, DirectBillTradeInfo, DirectBillRetailInfo, isPrint);
                });
            }

            //储存最后一单交易数据
            CurrUserLogin.CurrSaleTradeInfo.LastPosSale = posSale;
            // The upload runs on a background thread, which does not keep the process alive. Its
            // result never changes this method's return value.
            new System.Threading.Thread(() =>
            {
                _log.DebugFormat("Thread start: '{0}'", "SaveJournalAccount");
                //流水上传
                try
                {
                    // The payload is built from the saved posSale object, with dates written as
                    // yyyy-MM-dd HH:mm:ss.
                    string data = JsonUtil.ObjectToJson(posReportBc.GetSaleCheck(posSale), "yyyy-MM-dd HH:mm:ss");
                    _log.Debug("流水上传json=" + data);
                    JObject result = JsonUtil.JsonToJObject(PosApi.SaveUploadDate(data));
                    // The sale is marked as synced only when isSuccess reads "TRUE" in any case.
                    // Any exception, a missing field included, is logged here and leaves it
                    // unmarked.
                    if (result["isSuccess"].ToString().ToUpper() == "TRUE")
                    {
                        // Takes the database lock again, so it waits for any save still holding
                        // it.
                        UpdateSync(IDNew);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("交易流水上传请求失败", ex);
                }

                _log.DebugFormat("Thread end: '{0}'", "SaveJournalAccount");
            })
            { IsBackground = true }.Start();

            // The return value is always true here, because all failures returned false earlier.
            return flag;
        }

        /// <summary>
        /// 结单更新上传完毕标记
        /// </summary>
        /// <param name="idNew"></param>
        private static void UpdateSync(string idNew)
        {
            // Uses the same lock as the save, so it cannot interleave with another write on the
            // cashier database.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (var cashierDB = new CashierDataContext(conn))
                        {
                            //当执行多次过程中不关闭的时候，进行判断
                            if (cashierDB.Connection.State == ConnectionState.Closed)
                            {
                                cashierDB.Connection.Open();
                            }
                            //修改交易上传状态
                            PosSale sales = null;
                            // A sale is looked up by id; if none is found, nothing is changed and
                            // nothing is submitted.
                            List<PosSale> posSalelist = cashierDB.PosSale.Where(oo => oo.id == idNew).ToList();
                            if (posSalelist.ToList().Any())
                            {
                                sales = posSalelist.ToList().First();
                            }
                            if (sales != null)
                            {
                                // The sale and every one of its detail rows get their own
                                // DateTime.Now, and a single SubmitChanges writes them without a
                                // transaction.
                                sales.lastsyncat = DateTime.Now;

                                //修改交易明细上传状态
                                List<PosSaleDetail> details = cashierDB.PosSaleDetail.Where(o => o.saleid == idNew).ToList();
                                if (details.Count > 0)
                                {
                                    foreach (PosSaleDetail detail in details)
                                    {
                                        detail.lastsyncat = DateTime.Now;
                                    }
                                }

                                cashierDB.SubmitChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged with the sale id and swallowed; the sale then stays
                    // without a sync time.
                    _log.Error("更改上传标记过程中产生异常，流水id：" + idNew + "， 异常信息", ex);
                }
            }
        }

        #region 创建订单详情列表
        /// <summary>
        /// 创建订单详情列表
        /// </summary>
        /// <param name="newGuid"></param>
        /// <param name="vipId"></param>
        /// <param name="record"></param>
        /// <param name="finalTimes"></param>
        private static PosSaleDetail[] CreatePosSaleDetail(string newGuid, long vipId, FrmNewMemberConsumerCard.DataRecord record, int finalTimes, DateTime DateTimeNow)
        {
            //获取次卡信息和交易商品信息
            TimesCardInfo timesCardInfo = record.TimesCardInfo;
            // This writes to the caller's record object, so the caller's own later reads of
            // currPurchaseTime see 1. The quantity, the totals and the stock deduction are
            // therefore all per single use.
            timesCardInfo.currPurchaseTime = 1;
            RetailProdInfo retailProdInfo = record.RetailProdInfo;

            // The first row is the times-card detail; for a package it becomes the package header,
            // and component rows follow it.
            List<PosSaleDetail> saleDetailList = new List<PosSaleDetail>();

            //初始化次卡交易流水信息
            PosSaleDetail posSaleDetail = new PosSaleDetail
            {
                saleid = newGuid,
                createat = DateTimeNow,
                lastupdateat = DateTime.Now,
                flavorprice = 0,
                vipid = vipId
            };
            int goodsId;
            // When tmGoodsId is not an integer, the row is written with goodsid 0.
            if (!int.TryParse(timesCardInfo.tmGoodsId, out goodsId))
            {
                goodsId = 0;
            }
            posSaleDetail.packageid = 0;
            posSaleDetail.goodsid = goodsId;
            posSaleDetail.ispackage = false;
            posSaleDetail.isprinted = false;
            posSaleDetail.promotionid = 0;
            posSaleDetail.quantity = timesCardInfo.currPurchaseTime;
            // The unit price is the card price divided by its total times, rounded half away from
            // zero to 2 places. Example: 100 / 3 gives 33.33, and saleprice, primeSaleprice and
            // salepriceactual all get that value.
            posSaleDetail.saleprice = Math.Round(timesCardInfo.tmPrice / timesCardInfo.tmTotalTimes, 2, MidpointRounding.AwayFromZero);
            posSaleDetail.primeSaleprice = Math.Round(timesCardInfo.tmPrice / timesCardInfo.tmTotalTimes, 2, MidpointRounding.AwayFromZero);
            posSaleDetail.freegoodsid = 0;
            posSaleDetail.des = "";
            posSaleDetail.promotiontype = 0;
            posSaleDetail.DscRate = 100;
            posSaleDetail.salepriceactual = Math.Round(timesCardInfo.tmPrice / timesCardInfo.tmTotalTimes, 2, MidpointRounding.AwayFromZero);
            posSaleDetail.datailname = timesCardInfo.tmGoodsName;
            posSaleDetail.isfreeofcharge = false;
            posSaleDetail.VipDscPrice = 0;
            posSaleDetail.localid = Guid.NewGuid().ToString();
            // With currPurchaseTime fixed at 1, totalamount and receivedamount equal the unit
            // price, for example 33.33.
            posSaleDetail.totalamount = Math.Round(timesCardInfo.tmPrice / timesCardInfo.tmTotalTimes * timesCardInfo.currPurchaseTime, 2, MidpointRounding.AwayFromZero);
            posSaleDetail.Printpriceactual = posSaleDetail.salepriceactual;
            posSaleDetail.receivedamount = Math.Round(timesCardInfo.tmPrice / timesCardInfo.tmTotalTimes * timesCardInfo.currPurchaseTime, 2, MidpointRounding.AwayFromZero);
            posSaleDetail.cashierdiscount = 0;
            posSaleDetail.isrefund = false;
            posSaleDetail.freereason = "";
            posSaleDetail.discountamount = 0;
            // Only positive values are applied, so -1 from later records leaves tmRemainTimes
            // unset.
            if (finalTimes > 0)
            {
                // The value is stored as a string: the card's remaining times minus the number of
                // records in the group.
                posSaleDetail.tmRemainTimes = (timesCardInfo.tmRemainTimes - finalTimes).ToString();
            }
            posSaleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;

            saleDetailList.Add(posSaleDetail);

            //套餐的话，多加明细
            if (retailProdInfo.IsPackage)
            {
                // One random code ties the header to its components; the remainder step below also
                // uses it to pick rows.
                string detailLocalCode = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0).ToString();

                // This changes the row already in saleDetailList, not a copy, so the header's
                // goodsid becomes 0 and it takes the package's id.
                posSaleDetail.packageid = retailProdInfo.GoodsId;
                posSaleDetail.goodsid = 0;
                posSaleDetail.ispackage = true;
                posSaleDetail.isprinted = false;
                posSaleDetail.DetailLocalCode = detailLocalCode;
                posSaleDetail.localid = Guid.NewGuid().ToString();

                //初始价格总额
                decimal primeSaleTotal = retailProdInfo.GoodTemps.Sum(oo => oo.Quantity * oo.SalePrice);

                //订单总价
                decimal realTotal = 0;

                // Components share the header's amount in proportion to SalePrice over
                // primeSaleTotal, which is the sum of Quantity × SalePrice over all components.
                foreach (var g in retailProdInfo.GoodTemps)
                {
                    PosSaleDetail posSaleDetail2 = new PosSaleDetail();
                    posSaleDetail2.saleid = newGuid;
                    posSaleDetail2.goodsid = g.Id;
                    posSaleDetail2.quantity = g.Quantity;
                    posSaleDetail2.primeSaleprice = 0;
                    posSaleDetail2.datailname = g.ProdName;
                    posSaleDetail2.ispackage = true;
                    posSaleDetail2.isfreeofcharge = posSaleDetail.isfreeofcharge;
                    posSaleDetail2.packageid = retailProdInfo.GoodsId;
                    posSaleDetail2.parentpackagid = retailProdInfo.GoodsId;
                    posSaleDetail2.localid = g.RetailLocalId;
                    posSaleDetail2.issupply = retailProdInfo.IsSupply;
                    posSaleDetail2.DetailLocalCode = detailLocalCode;
                    posSaleDetail2.createat = DateTime.Now;
                    posSaleDetail2.lastupdateat = DateTime.Now;
                    posSaleDetail2.isrefund = posSaleDetail.isrefund;
                    posSaleDetail2.promotiontype = posSaleDetail.promotiontype;

                    _log.Info("realprice" + (g.Quantity * posSaleDetail.quantity).ToString() + "total" + primeSaleTotal.ToString() + "posSaleDetail.quantity" + posSaleDetail.quantity.ToString() + "(g.Amount * posSaleDetail.quantity)" + (g.Quantity * posSaleDetail.quantity).ToString());

                    // Per-unit real price equals the component's SalePrice share of the header's
                    // received amount per unit, plus the component's flavorprice spread over
                    // quantity. That flavorprice is not set in this method. When primeSaleTotal is
                    // 0, only the flavour term is left.
                    decimal realprice = primeSaleTotal != 0 ? ((Convert.ToDecimal(g.SalePrice) / primeSaleTotal) * (Convert.ToDecimal(posSaleDetail.receivedamount) / posSaleDetail.quantity) + Convert.ToDecimal(posSaleDetail2.flavorprice) / ((g.Quantity == 0 ? 1 : g.Quantity) * posSaleDetail.quantity)) : (Convert.ToDecimal(posSaleDetail2.flavorprice) / ((g.Quantity == 0 ? 1 : g.Quantity) * posSaleDetail.quantity));

                    // Truncated, not rounded, to 2 places. Example: header 33.33, A (price 20, qty
                    // 1) and B (price 10, qty 2) give a total of 40, so A = 16.665 becomes 16.66
                    // and B = 8.3325 becomes 8.33.
                    posSaleDetail2.packagerealprice = Math.Floor(realprice * 100) / 100;

                    // The list price is shared out the same way, but against the header's
                    // primeSaleprice, and is also truncated to cents.
                    decimal saleprice = primeSaleTotal != 0 ? Convert.ToDecimal(g.SalePrice) / primeSaleTotal * Convert.ToDecimal(posSaleDetail.primeSaleprice) : (Convert.ToDecimal(posSaleDetail2.flavorprice) / ((g.Quantity == 0 ? 1 : g.Quantity) * posSaleDetail.quantity));

                    posSaleDetail2.saleprice = Math.Floor(saleprice * 100) / 100;
                    // totalamount uses the list price and receivedamount uses the real price, both
                    // times the component quantity and the header quantity. In the example both
                    // rows receive 16.66.
                    posSaleDetail2.totalamount = posSaleDetail2.saleprice * g.Quantity * posSaleDetail.quantity + Convert.ToDecimal(posSaleDetail2.flavorprice);
                    posSaleDetail2.salepriceactual = posSaleDetail2.primeSaleprice = posSaleDetail2.packagerealprice;
                    posSaleDetail2.receivedamount = posSaleDetail2.packagerealprice * g.Quantity * posSaleDetail.quantity;


                    if (posSaleDetail.isfreeofcharge == true)
                    {
                        posSaleDetail2.discountamount = 0;
                    }
                    else
                    {
                        // The discount is the list price plus flavour per unit, minus the real
                        // price, times the component quantity. Free rows get no discount.
                        posSaleDetail2.discountamount = (posSaleDetail2.saleprice + Convert.ToDecimal(posSaleDetail2.flavorprice) / ((g.Quantity == 0 ? 1 : g.Quantity) * posSaleDetail.quantity) - posSaleDetail2.packagerealprice) * posSaleDetail2.quantity;
                    }

                    // realTotal collects what truncation actually handed out, 33.32 in the
                    // example, for the remainder check below.
                    realTotal += Convert.ToDecimal(posSaleDetail2.receivedamount);
                    saleDetailList.Add(posSaleDetail2);
                }

                //主商品和计算的商品零头处理
                decimal lingtou = Convert.ToDecimal(posSaleDetail.receivedamount) - realTotal;

                // The cent left over by truncation (33.33 − 33.32 = 0.01 in the example) is put
                // back on one component, so the components add up to the header.
                if (lingtou != 0)
                {
                    // Only components of this package instance (same parent and DetailLocalCode)
                    // that are not free can take the remainder.
                    var list = saleDetailList.FindAll(v => v.ispackage == true && v.parentpackagid == posSaleDetail.packageid && v.DetailLocalCode == posSaleDetail.DetailLocalCode && v.isfreeofcharge == false).ToList();
                    // The row is picked by receivedamount, rounded to a whole number by
                    // Convert.ToInt32. On a tie the first row in the list wins; in the example
                    // both round to 17, so A is chosen.
                    int maxId = list.Max(x => Convert.ToInt32(x.receivedamount));
                    PosSaleDetail mPosSaleDetailpackge = list.Where(x => Convert.ToInt32(x.receivedamount) == maxId).FirstOrDefault();
                    // The quantity is used as a divisor, so 0 becomes 1 to avoid dividing by zero.
                    var divisor = mPosSaleDetailpackge.quantity;
                    if (divisor == 0)
                    {
                        divisor = 1;
                    }
                    // The remainder is spread over the unit price. Example: 0.01 / 1 / 1 lifts A's
                    // salepriceactual from 16.66 to 16.67.
                    mPosSaleDetailpackge.salepriceactual += lingtou / divisor / posSaleDetail.quantity;
                    var packagerealprice2 = mPosSaleDetailpackge.salepriceactual;
                    // Both totals take the whole remainder, which makes A 16.67 and brings the
                    // package back to 33.33.
                    var tiTotal = Convert.ToDecimal(mPosSaleDetailpackge.totalamount) + (lingtou);
                    var saleTotal = Convert.ToDecimal(mPosSaleDetailpackge.receivedamount) + (lingtou);
                    // The row to write is found again by goodsid, package and local code, which
                    // for a component is usually the row chosen above.
                    PosSaleDetail adjustPackage = saleDetailList.Where(a => a.goodsid == mPosSaleDetailpackge.goodsid && a.saleid == newGuid && a.packageid == posSaleDetail.packageid && a.DetailLocalCode == detailLocalCode).FirstOrDefault();
                    if (adjustPackage != null)
                    {
                        adjustPackage.packagerealprice = packagerealprice2;
                        adjustPackage.salepriceactual = packagerealprice2;
                        adjustPackage.receivedamount = saleTotal;
                        adjustPackage.totalamount = tiTotal;
                        // The discount is recomputed as the difference between the adjusted total
                        // and the received amount.
                        adjustPackage.discountamount = tiTotal - saleTotal;
                    }
                }

            }

            // The header comes first and components follow in GoodTemps order; the caller loops
            // over this array for stock and merging.
            return saleDetailList.ToArray();
        }
        #endregion
    }
}
