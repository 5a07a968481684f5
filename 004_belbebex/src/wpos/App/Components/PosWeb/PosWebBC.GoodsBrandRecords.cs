/*
 * Merges incoming goods, tenant settings, brand, promotion, QR ordering settings and scale records
 * into the local cashier database through a CashierDataContext. Goods arrive in batches:
 * DoGoodses_u splits them against a snapshot of the local goods table, deleting stored rows that
 * will be rewritten and returning the items to store. DoUnCodeGoodses handles one item on its own
 * connection under ReadAllOpt._dbLock. Most other Do* methods share one shape: open the connection
 * if closed, queue a plain insert when _isFirstDownload is set, otherwise look up by key and
 * update or queue an insert. Queued inserts reach the database only when SubmitChanges runs on the
 * same context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.goods.models;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb;
using belbebex.core.db;
using belbebex.wpos.App.Properties;
using belbebex.wpos.App.Components.PosTrade;
using Newtonsoft.Json;
using DbLinq.Data.Linq;
using System.Windows.Forms;
using DbLinq.Data.Linq.Mapping;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// 过滤重复数据
        /// </summary>
        /// <param name="cashierData">数据库连接</param>
        /// <param name="goodsIList">商品信息</param>
        /// <returns>待入库数据</returns>
        private List<object> DoGoodses_u(IList<Item> goodsIList, CashierDataContext cashierData)
        {
            // Filled by the two background delegates below, so every write to it takes a lock on
            // the list itself. The Item objects it holds are returned typed as object.
            List<object> ListGoods = new List<object>();
            // Null or empty input returns null, not an empty list, so the caller has to handle
            // null.
            if (goodsIList == null || goodsIList.Count <= 0)
            {
                return null;
            }
            // Both delegates get this same list as x.
            List<Item> ListItem = goodsIList.ToList();
            //请求线程List
            List<IAsyncResult> list_ar = new List<IAsyncResult>();
            //创建数据库连接
            if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened here so that the snapshot query below and the batch delete in the first
                // delegate run on an open connection.
                cashierData.Connection.Open();
            }
            // The whole local goods table is read into memory once, and both delegates match
            // against this snapshot by id. Because the snapshot is taken before any delete runs,
            // the first delegate's delete cannot change what the second delegate sees. A null
            // result is treated as having no local rows.
            List<Item> cashierGoodsList = cashierData.GetTable<Item>()?.ToList();
            #region 线程1 查询本地表存在的数据 并删除（本次交易商品接续交易功能，如果不允许则过滤掉，允许接续则协议）
            // First delegate (x incoming, y local snapshot). It finds incoming items already
            // stored, deletes those stored rows, and keeps copies for re-storing. Each copy takes
            // its data from the incoming item but localid, goodstype, isshow, orderid and parentid
            // from the stored row, so those local values survive the rewrite.
            Action<List<Item>, List<Item>> action = (List<Item> x, List<Item> y) =>
            {
                List<string> strlist = new List<string>();
                // Inner join on id, so only items on both sides come out. isdeleted is not
                // filtered here, so an item marked deleted that exists locally is still returned.
                // A packingunitname of "0" becomes an empty string.
                List<Item> existItemList = (y == null || y.Count <= 0) ? null : x.Join(y, o1 => o1.id, o2 => o2.id, (o1, o2) => new Item
                {
                    id = o1.id,
                    neworderid = o1.neworderid,
                    barcode = o1.barcode,
                    catid = o1.catid,
                    createat = o1.createat,
                    createby = o1.createby,
                    goodscode = o1.goodscode,
                    goodsname = o1.goodsname,
                    goodsstatus = o1.goodsstatus,
                    goodsunitid = o1.goodsunitid,
                    goodsunitname = o1.goodsunitname,
                    imagename = o1.imagename,
                    ischangeprice = o1.ischangeprice,
                    isdeleted = o1.isdeleted,
                    isdirty = o1.isdirty,
                    isdsc = o1.isdsc,
                    isforpoints = o1.isforpoints,
                    ishotgood = o1.ishotgood,
                    isnewgood = o1.isnewgood,
                    ispricetag = o1.ispricetag,
                    isstore = o1.isstore,
                    istakeout = o1.istakeout,
                    istemp = o1.istemp,
                    lastsyncat = o1.lastsyncat,
                    lastupdateat = o1.lastupdateat,
                    lastupdateby = o1.lastupdateby,
                    memo = o1.memo,
                    memprice = o1.memprice,
                    memprice2 = o1.memprice2,
                    memPrice3 = o1.memPrice3,
                    memPrice4 = o1.memPrice4,
                    memPrice5 = o1.memPrice5,
                    mnemonic = o1.mnemonic,
                    pointsvalue = o1.pointsvalue,
                    saleprice = o1.saleprice,
                    takeoutprice = o1.takeoutprice,
                    toweigh = o1.toweigh,
                    standardname = o1.standardname,
                    webimagename = o1.webimagename,
                    weighplu = o1.weighplu,
                    GoodTare = o1.GoodTare,
                    isAllowChangePrice = o1.isAllowChangePrice,
                    isAllowVipDiscount = o1.isAllowVipDiscount,
                    comeFrom = o1.comeFrom,
                    pricetype = o1.pricetype,
                    packingunitid = o1.packingunitid,
                    packingunitname = o1.packingunitname == "0" ? "" : o1.packingunitname,
                    unitrelation = o1.unitrelation,
                    purchaseprice = o1.purchaseprice,
                    shippingprice = o1.shippingprice,
                    standardorlevel = o1.standardorlevel,
                    expirationdate = o1.expirationdate,
                    localid = o2.localid,
                    goodstype = o2.goodstype,
                    isshow = o2.isshow,
                    orderid = o2.orderid,
                    parentid = o2.parentid,
                    brandId = o1.brandId,
                    supplierId = o1.supplierId,
                    boxPrice = o1.boxPrice
                }).ToList();
                if (existItemList != null && existItemList.Count > 0)
                {
                    //Contains：存在判断异常
                    strlist = existItemList.Select(p => "'" + p.localid?.Replace("'", "''") + "'").ToList();
                }
                // strlist is non-empty exactly when existItemList is, so the delete and the
                // collecting below happen together or not at all.
                if (strlist.Count > 0)
                {
                    List<String> sqlParameterList = new List<string>() {
                        " local_id in ("+ String.Join(",", strlist) + ")"
                    };
                    // Builds a batch delete on the Goods table limited by one condition. For
                    // example, two matched rows with local ids l1 and l2 give local_id in
                    // ('l1','l2').
                    string sql = CashierDataHelper.GetBatchDeleteSqlByParameter<Goods>(sqlParameterList, true);

                    _log.DebugFormat("清空表 {0}", sql);
                    // Runs at once on the shared context from a background thread, separately from
                    // any SubmitChanges.
                    cashierData.ExecuteCommand(sql);

                    if (existItemList != null)
                    {
                        lock (ListGoods)
                        {
                            // The matched copies are returned so the rows just deleted can be
                            // written again with fresh data.
                            ListGoods.AddRange(existItemList);
                        }
                    }
                }
            };
            // BeginInvoke runs the delegate on a thread pool thread. The two delegates run at the
            // same time, so which part of ListGoods comes first depends on which one finishes
            // first.
            IAsyncResult iar = action.BeginInvoke(ListItem, cashierGoodsList, null, null);
            list_ar.Add(iar);
            #endregion
            #region 线程2 过滤一改多的重复项，需要更换GOODSCODE项，否则checkitemexisted 总是返回true
            // Second delegate: incoming items whose id is not in the local snapshot and that are
            // not marked deleted. Each copy gets a new Guid localid, and packingunitname is copied
            // as given. When the snapshot is null or empty, every non-deleted incoming item
            // passes.
            Action<List<Item>, List<Item>> action1 = (List<Item> x, List<Item> y) =>
            {
                // Worked example: incoming A, B and C, with C marked deleted, and only A stored.
                // The first delegate returns A with its stored localid and deletes A's row. This
                // delegate returns B with a new localid. C is returned by neither.
                List<Item> noExistItemList = x.Where(oo => (y != null && y.Count > 0) ? !(y.Exists(p => p.id == oo.id)) && !oo.isdeleted : !oo.isdeleted)
                    .Select(oo =>
                        new Item
                        {
                            id = oo.id,
                            neworderid = oo.neworderid,
                            barcode = oo.barcode,
                            catid = oo.catid,
                            createat = oo.createat,
                            createby = oo.createby,
                            goodscode = oo.goodscode,
                            goodsname = oo.goodsname,
                            goodsstatus = oo.goodsstatus,
                            goodsunitid = oo.goodsunitid,
                            goodsunitname = oo.goodsunitname,
                            imagename = oo.imagename,
                            ischangeprice = oo.ischangeprice,
                            isdeleted = oo.isdeleted,
                            isdirty = oo.isdirty,
                            isdsc = oo.isdsc,
                            isforpoints = oo.isforpoints,
                            ishotgood = oo.ishotgood,
                            isnewgood = oo.isnewgood,
                            ispricetag = oo.ispricetag,
                            isstore = oo.isstore,
                            istakeout = oo.istakeout,
                            istemp = oo.istemp,
                            lastsyncat = oo.lastsyncat,
                            lastupdateat = oo.lastupdateat,
                            lastupdateby = oo.lastupdateby,
                            memo = oo.memo,
                            memprice = oo.memprice,
                            memprice2 = oo.memprice2,
                            memPrice3 = oo.memPrice3,
                            memPrice4 = oo.memPrice4,
                            memPrice5 = oo.memPrice5,
                            mnemonic = oo.mnemonic,
                            pointsvalue = oo.pointsvalue,
                            saleprice = oo.saleprice,
                            takeoutprice = oo.takeoutprice,
                            toweigh = oo.toweigh,
                            standardname = oo.standardname,
                            webimagename = oo.webimagename,
                            weighplu = oo.weighplu,
                            GoodTare = oo.GoodTare,
                            isAllowChangePrice = oo.isAllowChangePrice,
                            isAllowVipDiscount = oo.isAllowVipDiscount,
                            comeFrom = oo.comeFrom,
                            pricetype = oo.pricetype,
                            packingunitid = oo.packingunitid,
                            packingunitname = oo.packingunitname,
                            unitrelation = oo.unitrelation,
                            purchaseprice = oo.purchaseprice,
                            shippingprice = oo.shippingprice,
                            standardorlevel = oo.standardorlevel,
                            expirationdate = oo.expirationdate,
                            localid = Guid.NewGuid().ToString(),//changed
                            goodstype = oo.goodstype,
                            isshow = oo.isshow,
                            orderid = oo.orderid,
                            parentid = oo.parentid,
                            brandId = oo.brandId,
                            supplierId = oo.supplierId,
                            boxPrice = oo.boxPrice
                        }
                        ).ToList();
                if (noExistItemList.Count > 0)
                {
                    lock (ListGoods)
                    {
                        ListGoods.AddRange(noExistItemList);
                    }
                }
            };
            IAsyncResult iar1 = action1.BeginInvoke(ListItem, cashierGoodsList, null, null);
            list_ar.Add(iar1);
            #endregion 过滤重复项
            #region 线程回调
            // Blocks until both delegates finish, because ListGoods is only complete after both
            // have run. Each wait handle is closed after its wait.
            foreach (var x in list_ar)
            {
                x.AsyncWaitHandle.WaitOne();
                x.AsyncWaitHandle.Close();
            }
            // EndInvoke rethrows an exception from the delegate, such as a failed delete, to this
            // method's caller. If the first one throws, the second EndInvoke is skipped.
            action.EndInvoke(iar);
            action1.EndInvoke(iar1);
            #endregion 线程回调
            // Holds the existing-item copies and the new-item copies, in completion order.
            return ListGoods;
        }
        /// <summary>
        /// 未知原因为什么不适用上面的方法来操作数据库
        /// </summary>
        /// <param name="posnew"></param>
        public void DoUnCodeGoodses(belbebex.pos.goods.models.Item posnew)
        {
            // Serialises with other code that locks ReadAllOpt._dbLock, so no other holder of that
            // lock touches the database between the lookup and the submit.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    // Uses its own connection and context, both disposed at the end and
                    // independent of any context a caller holds.
                    using (var conn = ReadAllOpt.GetConnectionNew(0))
                    {
                        //Linq无法捕捉异常
                        using (CashierDataContext cashierData = new CashierDataContext(conn))
                        {
                            if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                cashierData.Connection.Open();
                            }
                            // Matches on goodscode, not id, so an incoming item with a new id but
                            // an existing code overwrites that row, including its id.
                            Goods oldOne = cashierData.Goods.Where(oo => oo.goodscode == posnew.goodscode).FirstOrDefault();
                            if (oldOne != null)
                            { 
                                // Every field assigned below comes from posnew. No value for
                                // localid, expirationdate, brandId, supplierId or boxPrice is
                                // taken from posnew here, so the stored row keeps its own.
                                oldOne.id = posnew.id;
                                oldOne.neworderid = posnew.neworderid;
                                oldOne.barcode = posnew.barcode;
                                oldOne.catid = posnew.catid;
                                oldOne.createat = posnew.createat;
                                oldOne.createby = posnew.createby;
                                oldOne.goodscode = posnew.goodscode;
                                oldOne.goodsname = posnew.goodsname;
                                oldOne.goodsstatus = posnew.goodsstatus;
                                oldOne.goodsunitid = posnew.goodsunitid;
                                oldOne.goodsunitname = posnew.goodsunitname;
                                oldOne.imagename = posnew.imagename;
                                oldOne.ischangeprice = posnew.ischangeprice;
                              
                                oldOne.isdeleted = posnew.isdeleted;
                                oldOne.isdirty = posnew.isdirty;
                                oldOne.isdsc = posnew.isdsc;
                                oldOne.isforpoints = posnew.isforpoints;
                                oldOne.ishotgood = posnew.ishotgood;
                                oldOne.isnewgood = posnew.isnewgood;
                                oldOne.ispricetag = posnew.ispricetag;
                                oldOne.isstore = posnew.isstore;
                                oldOne.istakeout = posnew.istakeout;
                                oldOne.istemp = posnew.istemp;
                                oldOne.lastsyncat = posnew.lastsyncat;
                                oldOne.lastupdateat = posnew.lastupdateat;
                                oldOne.lastupdateby = posnew.lastupdateby;
                                oldOne.memo = posnew.memo;
                                oldOne.memprice = posnew.memprice;
                                oldOne.memprice2 = posnew.memprice2;
                                oldOne.memPrice3 = posnew.memPrice3;
                                oldOne.memPrice4 = posnew.memPrice4;
                                oldOne.memPrice5 = posnew.memPrice5;
                                oldOne.mnemonic = posnew.mnemonic;
                                oldOne.pointsvalue = posnew.pointsvalue;
                                oldOne.saleprice = posnew.saleprice;
                                oldOne.takeoutprice = posnew.takeoutprice;
                                oldOne.toweigh = posnew.toweigh;
                                oldOne.standardname = posnew.standardname;
                                oldOne.webimagename = posnew.webimagename;
                                oldOne.weighplu = posnew.weighplu;
                                oldOne.GoodTare = posnew.GoodTare;
                                oldOne.isAllowChangePrice = posnew.isAllowChangePrice;
                                oldOne.isAllowVipDiscount = posnew.isAllowVipDiscount;
                                oldOne.comeFrom = posnew.comeFrom;
                                oldOne.pricetype = posnew.pricetype;
                                oldOne.packingunitid = posnew.packingunitid;
                                oldOne.packingunitname = posnew.packingunitname;
                                // "0" is stored as an empty string, the same rule the first
                                // delegate of DoGoodses_u applies.
                                if (oldOne.packingunitname == "0")
                                {
                                    oldOne.packingunitname = "";
                                }
                                oldOne.unitrelation = posnew.unitrelation;
                                oldOne.purchaseprice = posnew.purchaseprice;
                                oldOne.shippingprice = posnew.shippingprice;
                                oldOne.standardorlevel = posnew.standardorlevel;
                            }
                            else
                            {
                                // A new row gets a fresh Guid localid. The value is also written
                                // onto the caller's posnew object.
                                posnew.localid = Guid.NewGuid().ToString();
                                cashierData.Goods.InsertOnSubmit(posnew.ToEntity());
                            }
                            // One SubmitChanges writes either the tracked field changes or the
                            // queued insert.
                            cashierData.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so the caller gets no sign of
                    // failure. The lock is still released when the block exits.
                    _log.Error("DoUnCodeGoodses 异常", ex);
                }
            }
        }
        /// <summary>
        /// Replaces the tenant setting with the same id. Nothing here calls SubmitChanges, so every
        /// change stays queued on cashierData until SubmitChanges is called on it.
        /// </summary>
        private void DoTenantConfig(TenantConfig posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // With _isFirstDownload set, the lookup is skipped and an insert is queued
                // directly.
                if(_isFirstDownload) {
                    cashierData.TenantConfig.InsertOnSubmit(posnew);
                    return;
                }
                // Otherwise an existing row is replaced by a queued delete followed by a queued
                // insert, instead of copying fields.
                TenantConfig old = cashierData.TenantConfig.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (old != null)
                {
                    cashierData.TenantConfig.DeleteOnSubmit(old);
                }
                cashierData.TenantConfig.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Anything already queued stays on the context.
                _log.Error("DoTenantConfig 异常", ex);
            }
        }
        /// <summary>
        /// Upserts a brand by id. When a row exists, its fields are copied and submitted at once; a
        /// new brand is only queued as an insert.
        /// </summary>
        private void DoBrandV4(BrandV4 posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // First download: no lookup, the insert is only queued.
                if (_isFirstDownload)
                {
                    cashierData.BrandV4.InsertOnSubmit(posnew);
                    return;
                }
                // The lookup runs against the database, so rows only queued earlier on this
                // context and not yet submitted are not found.
                BrandV4 old = cashierData.BrandV4.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (old != null)
                {
                    old.id = posnew.id;
                    old.code = posnew.code;
                    old.name = posnew.name;
                    old.state = posnew.state;
                    old.mnemonic = posnew.mnemonic;
                    old.tenantId = posnew.tenantId;
                    old.branchId = posnew.branchId;
                    old.parentId = posnew.parentId;
                    old.externalCode = posnew.externalCode;
                    old.westName = posnew.westName;
                    old.isDeleted = posnew.isDeleted;
                    // SubmitChanges on the shared context also writes anything already queued on
                    // it, such as inserts from earlier calls.
                    cashierData.SubmitChanges();
                }
                else
                {
                    // Stays queued until the next SubmitChanges on this context.
                    cashierData.BrandV4.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so processing of other records continues.
                _log.Error("BrandV4 异常", ex);
            }
        }
        /// <summary>
        /// Same shape as DoBrandV4 for brand promotion links: update and submit when the id exists,
        /// otherwise queue an insert.
        /// </summary>
        private void DoPromotionBrandV4(PromotionBrandV4 posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.PromotionBrandV4.InsertOnSubmit(posnew);
                    return;
                }
                PromotionBrandV4 old = cashierData.PromotionBrandV4.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (old != null)
                {
                    old.id = posnew.id;
                    old.dietPromotionId = posnew.dietPromotionId;
                    old.brandId = posnew.brandId;
                    old.brandLevelCode = posnew.brandLevelCode;
                    old.exclude = posnew.exclude;
                    old.tenantId = posnew.tenantId;
                    old.isDeleted = posnew.isDeleted;
                    cashierData.SubmitChanges();
                }
                else
                {
                    cashierData.PromotionBrandV4.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("PromotionBrandV4 异常", ex);
            }
        }
        /// <summary>
        /// Same shape for category promotion links, keyed by id. The update copies the category and
        /// level code fields.
        /// </summary>
        private void DoPromotionCategoryV4(PromotionCategoryV4 posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.PromotionCategoryV4.InsertOnSubmit(posnew);
                    return;
                }
                PromotionCategoryV4 old = cashierData.PromotionCategoryV4.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (old != null)
                {
                    old.id = posnew.id;
                    old.dietPromotionId = posnew.dietPromotionId;
                    old.categoryId = posnew.categoryId;
                    old.categoryLevelCode = posnew.categoryLevelCode;
                    old.exclude = posnew.exclude;
                    old.tenantId = posnew.tenantId;
                    old.isDeleted = posnew.isDeleted;
                    cashierData.SubmitChanges();
                }
                else
                {
                    cashierData.PromotionCategoryV4.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("PromotionCategoryV4 异常", ex);
            }
        }
        /// <summary>
        /// Same shape for customer-type promotion links, keyed by id.
        /// </summary>
        private void DoPromotionCustomerV4(PromotionCustomerV4 posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.PromotionCustomerV4.InsertOnSubmit(posnew);
                    return;
                }
                PromotionCustomerV4 old = cashierData.PromotionCustomerV4.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (old != null)
                {
                    old.id = posnew.id;
                    old.dietPromotionId = posnew.dietPromotionId;
                    old.typeId = posnew.typeId;
                    old.exclude = posnew.exclude;
                    old.tenantId = posnew.tenantId;
                    old.isDeleted = posnew.isDeleted;
                    cashierData.SubmitChanges();
                }
                else
                {
                    cashierData.PromotionCustomerV4.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                // Logged at Debug level, unlike the Error level used by the other Do* methods, so
                // this failure may not appear where only errors are recorded.
                _log.Debug("PromotionCustomerV4 异常", ex);
            }
        }
        /// <summary>
        /// Same shape for promotion time plans, keyed by id. The update copies startTime and
        /// endTime.
        /// </summary>
        private void DoPromotionPlanV4(PromotionPlanV4 posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.PromotionPlanV4.InsertOnSubmit(posnew);
                    return;
                }
                PromotionPlanV4 old = cashierData.PromotionPlanV4.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (old != null)
                {
                    old.id = posnew.id;
                    old.dietPromotionId = posnew.dietPromotionId;
                    old.startTime = posnew.startTime;
                    old.endTime = posnew.endTime;
                    old.tenantId = posnew.tenantId;
                    old.isDeleted = posnew.isDeleted;
                    cashierData.SubmitChanges();
                }
                else
                {
                    cashierData.PromotionPlanV4.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("PromotionPlanV4 异常", ex);
            }
        }
        /// <summary>
        /// Same shape for supplier promotion links, keyed by id.
        /// </summary>
        private void DoPromotionSupplierV4(PromotionSupplierV4 posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.PromotionSupplierV4.InsertOnSubmit(posnew);
                    return;
                }
                PromotionSupplierV4 old = cashierData.PromotionSupplierV4.Where(oo => oo.id == posnew.id).FirstOrDefault();
                if (old != null)
                {
                    old.id = posnew.id;
                    old.dietPromotionId = posnew.dietPromotionId;
                    old.supplierId = posnew.supplierId;
                    old.exclude = posnew.exclude;
                    old.tenantId = posnew.tenantId;
                    old.isDeleted = posnew.isDeleted;
                    cashierData.SubmitChanges();
                }
                else if (old == null)
                {
                    cashierData.PromotionSupplierV4.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("PromotionSupplierV4 异常", ex);
            }
        }
        /// <summary>
        /// 处理QrFoodOrderSet表
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoQrFoodOrderSet(QrFoodOrderSet posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.QrFoodOrderSet.InsertOnSubmit(posnew);
                    return;
                }
                // Keyed by OptName instead of an id, so there is one row per option name and an
                // update only changes OptValue.
                QrFoodOrderSet old = cashierData.QrFoodOrderSet.Where(oo => oo.OptName == posnew.OptName).FirstOrDefault();
                if (old != null)
                {
                    old.OptName = posnew.OptName;
                    old.OptValue = posnew.OptValue;
                    // Submits at once, which also writes anything already queued on this context.
                    cashierData.SubmitChanges();
                }
                else
                {
                    cashierData.QrFoodOrderSet.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("QrFoodOrderSet 异常", ex);
            }
        }
        /// <summary>
        /// 处理电子秤
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="mybasicMsg"></param>
        private void DoScaleInfo(ScaleInfo posnew, CashierDataContext mybasicMsg)
        {
            // The connection is opened outside the try, so a failure to open reaches the caller,
            // while later errors are only logged.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                if (_isFirstDownload)
                {
                    // On first download the record is marked isUpload = true before its insert is
                    // queued. Nothing here submits it.
                    posnew.isUpload = true;
                    mybasicMsg.ScaleInfo.InsertOnSubmit(posnew);
                    return;
                }
                // Every other case goes to DealScaleInfo with false as its third argument.
                DealScaleInfo(posnew, mybasicMsg, false);
            }
            catch (Exception ex)
            {
                _log.Error("DoScaleInfo方法过程中产生异常，异常信息", ex);
            }
        }
    }
}
