/*
 * Turns an existing sale into a reversing receipt: a refund, a cross-register return, or a voided
 * sale undone. It also writes the original sale's returned amounts, payments and stock back to the
 * local cashier database. A new sale and matching order are built from the source sale. The sale
 * lines, promotion rows, goods specs and payments are then copied with reversed links and amounts.
 * All of these writes are committed in one transaction, held under the shared database lock,
 * together with an online member lookup. After the commit, the receipt is reloaded for printing,
 * which runs on a background thread. The sale is then uploaded to the cloud, and its sync flag is
 * set only when the server confirms.
 */
using DbLinq.Data.Linq;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using System;
using belbebex.pos.goods.models;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using belbebex.core.oem;
using BarcodeLib;
using System.Runtime.InteropServices;
using static belbebex.wpos.App.Components.PosWeb.Util.PosSale.payList;

using belbebex.pos.@extension;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        /**
         * 插入销售小票
         * 1 更新本地小票
         * 2 存在在线会员回源到小票表和会员小票表
         * 3 提交(自动退货小票)抗结账是否判断
         */
        public bool InsertPosSale(PosSale posSale, List<PosSalePayment> posSalePayments, bool AntiCheckout, bool isrefundable = false, decimal Totalprice = 0, List<PosSaleDetail> mPosSaleDetail = null, bool isCrossPos = false, List<PromotionList> listpromotion = null)
        {
            // The method returns false when the database transaction rolled back; it still
            // returns true when printing or upload failed, because those steps run after the
            // commit.
            PosReportBC mPosReportBC = new PosReportBC();

            // This id is the primary key of the new sale. It is also used later to mark the
            // uploaded row with UpdateSync.
            string newguid = Guid.NewGuid().ToString();
            PosSale newPosSale = null;
            // The caller's object is flagged before anything is saved, so it stays flagged even
            // when the transaction later rolls back. The database row is flagged separately inside
            // the transaction.
            posSale.iscancel = true;
            DateTime dtNow = DateTime.Now;
            // This flag is set to true only right after Commit. It alone decides whether the
            // method returns true.
            bool saved = false;
            //生成退( 正)货小票，原小票iscancel标记为true
            newPosSale = CreateNewPosSale(posSale, dtNow, isrefundable, Totalprice);
            newPosSale.id = newguid;
            // A null register code is replaced with an empty string before the order is copied
            // from this object, so both records carry the same value.
            if (newPosSale.poscode == null)
            {
                newPosSale.poscode = "";
            }
            // The order is a field-by-field JSON copy of the new sale. It is then given status 1
            // and a pay time equal to the sale's creation time.
            PosSaleOrder posSaleOrder = JsonUtil.CopyToT<PosSaleOrder>(newPosSale, new PosSaleOrder());
            posSaleOrder.status = 1;
            posSaleOrder.receivedamount = newPosSale.receivedamount;
            posSaleOrder.payat = dtNow;
            // The whole transaction, including the remote member lookup further down, runs while
            // this lock is held. Other writers that use the same lock wait until it is released.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection con = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dbOpt = new CashierDataContext(con))
                        {
                            // The context may receive a connection that is already open. It is
                            // opened here only when it is closed, so that BeginTransaction has a
                            // live connection.
                            if (dbOpt.Connection.State == ConnectionState.Closed)
                                dbOpt.Connection.Open();
                            using (DbTransaction trans = dbOpt.Connection.BeginTransaction())
                            {
                                try
                                {
                                    dbOpt.Transaction = trans;
                                    dbOpt.PosSaleOrder.InsertOnSubmit(posSaleOrder);
                                    List<PosSaleDetail> saleDetailPrinting = new List<PosSaleDetail>();
                                    List<PosSaleDetail> posSaleDetails;
                                    // Refunds and cross-register returns work on lines supplied by
                                    // the caller. Other reversals reload every line of the source
                                    // sale from the database. If a supplied list is null, the
                                    // foreach below throws, the transaction rolls back and the
                                    // method returns false.
                                    if (isrefundable | isCrossPos)
                                    {
                                        posSaleDetails = mPosSaleDetail;
                                    }
                                    else
                                    {
                                        posSaleDetails = GetPosSaleDetails(posSale.id);
                                    }
                                    List<PromotionList> promotionLists = new List<PromotionList>();
                                    foreach (var posSaleDetail_promo in posSaleDetails)
                                    {

                                        // On the refund and cross-register path, promotions come
                                        // only from the caller's list, and only for cross-register
                                        // returns with a non-empty list. A plain refund therefore
                                        // carries no promotion rows. On the other path, every
                                        // line's promotions are loaded and collected.
                                        if (isrefundable | isCrossPos)
                                        {
                                            if (isCrossPos && listpromotion != null && listpromotion.Count > 0)
                                            {
                                                promotionLists = listpromotion;
                                            }
                                        }
                                        else
                                        {

                                            var promotionList = GetPosSaleDetailpromotionList(posSaleDetail_promo.localid);
                                            promotionLists.AddRange(promotionList);
                                        }
                                    }
                                    List<PosSaleDetail> tsaleDetailPrint = new List<PosSaleDetail>();

                                    foreach (PosSaleDetail psd in posSaleDetails)
                                    {
                                        // Lines already marked refunded are skipped entirely. They
                                        // get no stock change, no write-back and no copy, so the
                                        // same line cannot be reversed twice.
                                        if (!Convert.ToBoolean(psd.isrefund))
                                        {
                                            #region 减去库存
                                            // The predicate tests the sale line's own
                                            // parentpackagid, not the cached entry. Package child
                                            // lines therefore never change stock. Only standalone
                                            // and header lines are looked up in the in-memory
                                            // stock cache.
                                            var current = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(v => v.goodsid == psd.goodsid && psd.parentpackagid == null);
                                            if (current != null)
                                            {
                                                var source = dbOpt.PosStackSell.Where(r => r.goodsid == psd.goodsid).FirstOrDefault();
                                                if (source != null)
                                                {
                                                    // The new quantity is the cached quantity plus the
                                                    // line quantity. For example, a cached 10 and a line
                                                    // quantity of 2 give 12. The same value is written
                                                    // to the database row and back to the cache, so the
                                                    // two stay equal. Each submit still belongs to the
                                                    // open transaction.
                                                    source.quantity = current.quantity + psd.quantity;
                                                    current.quantity = source.quantity;
                                                    dbOpt.SubmitChanges();
                                                }
                                            }
                                            #endregion
                                            //本地小票数据回源（更新商品明细数据）
                                            var oldSaleDetai = dbOpt.PosSaleDetail.Where(kkk => kkk.id == psd.id).FirstOrDefault();
                                            if (isrefundable)
                                            {
                                                try
                                                {
                                                    #region 退货商品详情实收金额更新
                                                    // Convert.ToInt64 turns a null parentpackagid into
                                                    // 0, so such a line counts as a package header. The
                                                    // header's returned amount is spread over its
                                                    // components in proportion to each component's
                                                    // received amount.
                                                    if (oldSaleDetai != null && Convert.ToBoolean(oldSaleDetai.ispackage) && Convert.ToInt64(oldSaleDetai.parentpackagid) == 0)
                                                    {
                                                        List<PosSaleDetail> pkgDetaills = posSaleDetails.FindAll(p => p.ispackage == true && p.parentpackagid == oldSaleDetai.packageid && p.DetailLocalCode == oldSaleDetai.DetailLocalCode).ToList();
                                                        var sumreceivedamount = pkgDetaills.Sum(oo => oo.receivedamount);
                                                        foreach (var item in pkgDetaills)
                                                        {
                                                            item.AmountReturned = (decimal)0;
                                                            // For example, components that received 30 and 70
                                                            // (sum 100), with a header returning 50, become 15
                                                            // and 35. Any exception in this block is swallowed.
                                                            // Components already updated keep their new values
                                                            // and processing continues.
                                                            item.receivedamount = Convert.ToDecimal(psd.AmountReturned * (item.receivedamount / sumreceivedamount));
                                                        }
                                                    }
                                                    #endregion
                                                }
                                                catch (Exception ex)
                                                {

                                                }
                                            }
                                            if (oldSaleDetai != null)
                                            {
                                                // The original row's returned amount grows by this
                                                // line's received amount. When a component comes
                                                // after its header in the list, it adds the
                                                // reallocated share computed above. The returned
                                                // quantity is overwritten, not added.
                                                oldSaleDetai.AmountReturned += Convert.ToDecimal(psd.receivedamount);
                                                oldSaleDetai.QuantityReturned = psd.QuantityReturned;
                                            }

                                            PosSaleDetail newPsd = CreateNewPosSaleDetail(psd);
                                            // Each promotion tied to this line is changed in
                                            // place. It is marked refunded, given a fresh local
                                            // id, and re-pointed to the new line, so it is
                                            // inserted as a new row attached to the reversing
                                            // receipt.
                                            foreach (var promotion in promotionLists)
                                            {
                                                if (promotion.detailLocalId == psd.localid)
                                                {
                                                    promotion.isRefund = true;
                                                    promotion.localId = Guid.NewGuid().ToString();
                                                    promotion.detailLocalId = newPsd.localid;


                                                }
                                            }
                                            // The source line object is marked refunded in memory.
                                            // On the refund and cross-register path this is the
                                            // caller's list, so the caller sees the flag as well.
                                            psd.isrefund = true;
                                            newPsd.saleid = newguid;  //销售明细
                                            // The single-line wipe-out amount is negated only when
                                            // the rounding range is 1, the cut degree is non-zero,
                                            // and the auto-cut mode is neither 0 nor 4.
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) //剔除全单抹零 net提示  
                                            {
                                                newPsd.BarcodeSingleWipeOutAmount = -newPsd.BarcodeSingleWipeOutAmount;//返回的对负值
                                            }

                                            #region 退货详情规格
                                            try
                                            {
                                                // Each spec row of the source line is copied onto
                                                // the new line. The id is reset to 0 so the copy is
                                                // inserted as a new row, and it is linked through
                                                // both the local id and the id of the new line.
                                                var SaleGoodsSpec = dbOpt.PosSaleGoodsSpec.Where(o => o.saledetaillocalid == psd.localid).ToList();
                                                if (SaleGoodsSpec != null)
                                                {
                                                    foreach (var item in SaleGoodsSpec)
                                                    {
                                                        PosSaleGoodsSpec newPsgs = JsonUtil.CopyToT<PosSaleGoodsSpec>(item, new PosSaleGoodsSpec());
                                                        newPsgs.id = 0;
                                                        newPsgs.saledetaillocalid = newPsd.localid;
                                                        newPsgs.saledetailid = newPsd.id;
                                                        newPsgs.price = item.price;
                                                        dbOpt.PosSaleGoodsSpec.InsertOnSubmit(newPsgs);
                                                    }
                                                }
                                            #endregion 退货详情规格
                                                // This replaces the new-sale id set earlier with the
                                                // order's id.
                                                newPsd.saleid = posSaleOrder.id;    //订单明细
                                                newPsd.createat = dtNow;
                                                #region 原小票全转让商品、退重量商品（价格为0）退货，金额为0
                                                // On cross-register returns, package component lines
                                                // (ones with both a package id and a goods id) are
                                                // stored with every price and amount set to zero.
                                                if (isCrossPos && psd.ispackage == true && psd.packageid != 0 && psd.goodsid != 0)
                                                {
                                                    newPsd.salepriceactual = 0;
                                                    newPsd.totalamount = 0;
                                                    newPsd.receivedamount = 0;
                                                    newPsd.primeSaleprice = 0;
                                                    newPsd.Printpriceactual = 0;
                                                }
                                                #endregion
                                                saleDetailPrinting.Add(newPsd);
                                                dbOpt.PosSaleDetail.InsertOnSubmit(newPsd);
                                                tsaleDetailPrint.Add(newPsd);
                                            }
                                            catch (Exception ex)
                                            {
                                                // Errors in copying specs or queuing the new line
                                                // are rethrown. They reach the outer catch, which
                                                // rolls back the whole transaction.
                                                throw;
                                            }
                                        }
                                    }

                                    // Each new line contributes a count. A line with both a goods
                                    // id and a package id counts 0. Another package line counts
                                    // its quantity. A goods item that is weighed (toweigh 1,
                                    // pricetype 0) counts 1. Anything else counts its quantity.
                                    // Each count is rounded to NumShow decimals, away from zero,
                                    // and negated when the line is refunded. For example, quantity
                                    // 2 plus a 0.735 weighed item gives 3, or −3 if both are
                                    // refunded.
                                    newPosSale.DetailsSaleQuantity = saleDetailPrinting.Sum(item => Math.Round((item.goodsid > 0 && item.packageid > 0 ? 0 : (item.ispackage == true ? item.quantity :
                                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == item.goodsid) != null &&
                                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == item.goodsid).toweigh == 1 &&
                                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(g => g.id == item.goodsid).pricetype == 0
                                                ? 1 : item.quantity)), CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero) * (item.isrefund == true ? -1 : 1));//退的数量

                                    if (promotionLists.Count > 0)
                                    {
                                        // The promotions gathered above, now pointing at the new
                                        // lines, are inserted in one batch.
                                        dbOpt.PromotionList.InsertAllOnSubmit(promotionLists);
                                    }
                                    List<payList> paylist = new List<payList>();
                                    // −999 is a marker meaning there is no payment with code "0".
                                    // Otherwise this holds the absolute total of those payments.
                                    // It is used below to reduce a CSH refund entry.
                                    var cashpay = new decimal(-999);

                                    var csh = posSalePayments.FindAll(g => g.paymentcode == "0");
                                    if (csh.FirstOrDefault() != null)
                                    {
                                        cashpay = Math.Abs(csh.Sum(p => p.amount));
                                    }
                                    List<PosSalePayment> saPayList = new List<PosSalePayment>();
                                    foreach (PosSalePayment psp in posSalePayments) //paymentcode
                                    {
                                        // Each payment is deep-copied. Its id is reset to 0 and it
                                        // gets a new local id, so it is inserted as a new row and
                                        // the caller's object is left unchanged.
                                        PosSalePayment newpsp = JsonUtil.DeepCopy(psp);
                                        newpsp.id = 0;
                                        newpsp.localid = Guid.NewGuid().ToString();

                                        ///退销售支付回源
                                        var pay = dbOpt.PosSalePayment.Where(kkk => kkk.id == psp.id).FirstOrDefault();
                                        if (pay != null)
                                        {
                                            // The original payment row gets the unreversed amount
                                            // added to its refunded total.
                                            pay.AmountRefunded += psp.amount;
                                        }
                                        // The refund flag is flipped, with null counting as false
                                        // and so becoming true. The amount is negated, and the
                                        // payment is attached to the new sale's code and id.
                                        newpsp.isrefund = !newpsp.isrefund.GetValueOrDefault();
                                        newpsp.amount = newpsp.amount * -1;
                                        newpsp.salecode = newPosSale.salecode;
                                        newpsp.possaleid = newPosSale.id;
                                        newpsp.lastupdateat = dtNow;

                                        dbOpt.PosSalePayment.InsertOnSubmit(newpsp);
                                        saPayList.Add(newpsp);

                                        //拿退款的金额
                                        if (!psp.paymentcode.Equals("0"))
                                        {
                                            // Payments with code "0" are left out of this list. A
                                            // CSH entry is reduced by the code-"0" total when that
                                            // total is set and non-zero and smaller in size than
                                            // the entry. For example, a −100 entry with a total of
                                            // 20 becomes −80, and the total is then set to 0 so it
                                            // is used only once. In every other case payTotal
                                            // equals amount.
                                            payList mSale = PosWeb.PosConvert.NewSalesAndpayList(newpsp);
                                            if (psp.paymentcode == "CSH")
                                            {
                                                if (cashpay != 0 && cashpay != new decimal(-999))
                                                {
                                                    if (Math.Abs(mSale.amount) > Math.Abs(cashpay))
                                                    {
                                                        mSale.payTotal = mSale.amount + cashpay;
                                                        mSale.amount = mSale.amount + cashpay;
                                                        cashpay = 0;
                                                    }
                                                    else
                                                    {
                                                        mSale.payTotal = mSale.amount;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                mSale.payTotal = mSale.amount;
                                            }
                                            paylist.Add(mSale);
                                        }
                                    }
                                    // The member lookup runs only for a sale with a member. It is
                                    // a remote call made while the lock and transaction are held,
                                    // so an exception from it rolls everything back. If the result
                                    // is not "SUCCESS", the member fields and points are left as
                                    // they are.
                                    if (newPosSale.vipid != 0)
                                    {
                                        JObject s = JsonUtil.JsonToJObject(PosApi.QryVipById(newPosSale.vipid.ToString()));
                                        string integralBalance = string.Empty;
                                        string integralChange = string.Empty;
                                        if ("SUCCESS".Equals((string)s["result"]))
                                        {
                                            JObject data = (JObject)s["data"];
                                            newPosSale.vipname = (string)data["vipName"];
                                            newPosSale.viptel = (string)data["phone"];
                                            newPosSale.vipStore = (string)data["vipStore"];
                                            newPosSale.vipPhone = (string)data["phone"];
                                            // The card number shown is cardCode when that is
                                            // non-empty, and the member code otherwise.
                                            newPosSale.vipCardNo = !string.IsNullOrEmpty((string)data["cardCode"]) ? (string)data["cardCode"] : (string)data["vipCode"];

                                            if (isCrossPos)
                                            {
                                                // The stored-value balance is parsed from the text
                                                // field, falling back to 0. Each of the member's
                                                // payments records that balance minus the payment's
                                                // size. For example, 500 and a −120 payment give
                                                // 380.
                                                decimal vipStore = decimal.TryParse(newPosSale.vipStore, out vipStore) ? vipStore : 0;
                                                saPayList.Where(sp => sp.vipid == newPosSale.vipid).ToList().ForEach(p =>
                                                {

                                                    p.oldbanlance = vipStore - Math.Abs(p.amount);
                                                });
                                            }
                                            PosPrintController mPosPrintController = new PosPrintController();
                                            // The points calculation gets a deep copy of the
                                            // payments, so it cannot change the rows already
                                            // queued for insert.
                                            JObject integralResult = mPosPrintController.getIntegralChange(newPosSale.vipid.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 0, newPosSale, tsaleDetailPrint, saPayList.DeepCopy(), false);
                                            if (integralResult != null)
                                            {
                                                integralBalance = (string)integralResult["remainScore"];
                                                integralChange = (string)integralResult["addScore"];
                                                //积分抵现时，销售加积分为0的取反
                                                if (integralChange == "0" && integralResult["costScore"].Obj2String("") != "0")
                                                {
                                                    // When the sale added no points but did spend
                                                    // points, the change is recorded as the negative
                                                    // spend. For example, costScore 200 gives "-200".
                                                    decimal integralChangeDecimal = Convert.ToDecimal(integralResult["costScore"]) * -1;
                                                    integralChange = integralChangeDecimal.ToString();
                                                }

                                                newPosSale.integralChange = integralChange;
                                                newPosSale.integralBalance = integralBalance;
                                            }
                                        }
                                    }
                                    dbOpt.PosSale.InsertOnSubmit(newPosSale);
                                    _log.Info("查询会员积分变动之后存入posSale表" + posSaleOrder.id.ToString());

                                    //把之前的订单改为不为抗结账的
                                    var psale = dbOpt.PosSale.Where(ps => ps.id == posSale.id).FirstOrDefault();
                                    // The original sale row is reloaded through this context and
                                    // flagged as cancelled, so its update commits together with
                                    // the inserts.
                                    if (psale != null)
                                    {
                                        psale.iscancel = true;
                                    }
                                    // A single submit flushes all the queued inserts and updates.
                                    // Commit then makes them permanent. The saved flag comes after
                                    // Commit, so a failure in either step leaves saved false.
                                    dbOpt.SubmitChanges();
                                    trans.Commit();
                                    saved = true;
                                    try
                                    {
                                        // Everything from here runs after the commit. Its
                                        // exceptions are swallowed, so a printing problem never
                                        // changes the return value.
                                        var mIsPrintandVipphon = new IsPrintandVipphon();
                                        if (!string.IsNullOrEmpty(newPosSale.vipPhone))
                                        {
                                            mIsPrintandVipphon.IsPrint = true;
                                            mIsPrintandVipphon.VipPhon = newPosSale.vipPhone;
                                        }
                                        // The new receipt's lines are reloaded from the database
                                        // for printing. When the launch-table option is on, only
                                        // refunded lines are kept.
                                        posSaleDetails = mPosReportBC.GetPosSaleDetails(newPosSale.id);
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {
                                            posSaleDetails = posSaleDetails.FindAll(x => x.isrefund.GetValueOrDefault() == true);
                                        }
                                        if (posSaleDetails != null)
                                        {
                                            if (posSaleDetails.Count > 0)
                                            {
                                                decimal detailSaleQuantity = 0;
                                                bool flag = false;
                                                bool isCurr = false;

                                                // Consecutive lines that share a DetailLocalCode
                                                // form a group, and the first line of a group is the
                                                // header. Each following line's quantity is
                                                // multiplied by the header's quantity, and the line
                                                // is marked as a package line. For example, A(X,2),
                                                // B(X,3), C(X,1), D(Y,1) becomes B=6 and C=2, with D
                                                // unchanged. A null code ends the current group.
                                                for (int x = 0; x < posSaleDetails.Count - 1; x++)
                                                {
                                                    if (posSaleDetails[x].DetailLocalCode != null)
                                                    {
                                                        if (posSaleDetails[x].DetailLocalCode == posSaleDetails[x + 1].DetailLocalCode)//判断下一个是否是同一个
                                                        {
                                                            isCurr = true;
                                                        }
                                                        else
                                                        {
                                                            flag = false;
                                                            isCurr = false;
                                                        }
                                                        if (isCurr && !flag)  //判断是否是组货推送信息
                                                        {
                                                            flag = true;
                                                            detailSaleQuantity = posSaleDetails[x].quantity;      //获取上一个的数量
                                                        }
                                                        posSaleDetails[x + 1].quantity = (isCurr && flag) ? posSaleDetails[x + 1].quantity * detailSaleQuantity : posSaleDetails[x + 1].quantity;//判断是否为组货
                                                        if (isCurr)
                                                        {
                                                            posSaleDetails[x + 1].ispackage = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        flag = false;
                                                    }
                                                }
                                            }
                                        }



                                        //转让强制改完实际零售0
                                        if (isCrossPos)
                                        {
                                            // These zeroed prices apply only to the reloaded
                                            // copies used for printing. The stored component lines
                                            // were already zeroed before they were inserted.
                                            posSaleDetails.ForEach(p =>
                                            {
                                                if (p.ispackage == true && p.packageid != 0 && p.goodsid != 0)
                                                {
                                                    p.salepriceactual = 0;
                                                    p.totalamount = 0;
                                                    p.receivedamount = 0;
                                                    p.primeSaleprice = 0;
                                                }
                                            });
                                        }


                                        List<PosSalePayment> mposSalePayments = mPosReportBC.GetPosSalePayment(newPosSale.id);

                                        List<PosSaleGoodsSpec> posSaleGoodsSpec = mPosReportBC.GetPosSaleGoodsSpec(posSaleDetails);
                                        // On refunds, the spec prices in the printing copy are set
                                        // to zero.
                                        if (isrefundable && posSaleGoodsSpec != null && posSaleGoodsSpec.Count > 0)
                                        {
                                            foreach (var item in posSaleGoodsSpec)
                                            {
                                                item.price = 0;
                                            }
                                        }
                                        PosPrintController mPosPrintController = new PosPrintController();
                                        // The receipt is always reprinted. The kitchen ticket for
                                        // a return is printed only when this is not an
                                        // anti-checkout.
                                        Action<Boolean> aa = (x) =>
                                        {

                                            mPosPrintController.ReBillPrint(newPosSale, posSaleDetails, mposSalePayments, posSaleGoodsSpec, false, mIsPrintandVipphon);
                                            if (!AntiCheckout)
                                            {
                                                mPosPrintController.TablePrint(newPosSale, posSaleDetails, mposSalePayments, posSaleGoodsSpec, null, null, "厨打单（退货）");
                                            }
                                        };
                                        // The print runs on a thread-pool thread through the
                                        // delegate's asynchronous call, and nothing waits for it.
                                        // The surrounding try only covers starting the call, not
                                        // errors raised while printing.
                                        aa.BeginInvoke(AntiCheckout, null, null);

                                        // Only the in-memory sale is changed here. Its row was
                                        // committed before this point.
                                        if (newPosSale.printcount == null)
                                        {
                                            newPosSale.printcount = 1;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        // A failed rollback is logged separately from the original
                                        // error. Either way, saved stays false.
                                        trans.Rollback();
                                        _log.Info("事务已回滚");
                                    }
                                    catch (Exception newEx)
                                    {
                                        _log.Error("事务回滚失败", newEx);
                                    }
                                    _log.Error("插入或更新商品信息失败", ex);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // This catches failures to open or use the connection outside the transaction
                    // block. Those also leave saved false.
                    _log.Error("InsertPosSale", e);
                }
            }
            if (!saved)
            {
                return false;
            }
            //交易信息置空
            CurrTransactionInfo.DelCurrTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo).LsNo);
            // On success, the current transaction record is removed by the ticket number read from
            // a copy of the trade info. The new sale then becomes the last sale for the session.
            CurrUserLogin.CurrSaleTradeInfo.LastPosSale = newPosSale;
            #region 同步交易流水到云端
            try
            {
                // The upload runs only in online mode with the cloud connection enabled. A failure
                // is logged and the method still returns true, leaving the local sync flag unset.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    var saleCheck = GetSaleCheck(newPosSale);
                    string posSaleJson = JsonUtil.ObjectToJson(saleCheck, "yyyy-MM-dd HH:mm:ss");
                    _log.Debug("流水上传json=" + posSaleJson);
                    // The server's isSuccess value is compared to "TRUE" without regard to case.
                    // Only then is the new sale marked as uploaded.
                    if (JsonUtil.JsonToJObject(PosApi.SaveUploadDate(posSaleJson))["isSuccess"].ToString().ToUpper() == "TRUE")
                    {
                        UpdateSync(newguid); //更新是否上传标志位
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("交易流水上传请求失败", e);
            }
            #endregion
            // True means the local transaction committed. It says nothing about whether printing
            // or the cloud upload succeeded.
            return true;
        }
    }
}
