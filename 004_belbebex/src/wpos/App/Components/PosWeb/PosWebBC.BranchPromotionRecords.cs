/*
 * Applies records downloaded from a server to the local cashier database through a LINQ to SQL
 * CashierDataContext that the caller passes in, with one Do method per table. Most Do methods
 * share an upsert pattern. When the shared _isFirstDownload field is true, they insert the record
 * with a fresh GUID localid. Otherwise they look the row up by server id, delete the old row and
 * insert the new one under the old localid. Apart from DoCustomizeBillPrint, these methods only
 * queue inserts and deletes, so nothing reaches the database until SubmitChanges runs on that
 * context. DeleteGoods stands apart: it opens its own connection, empties the goods and package
 * tables at once, and writes a fixed timestamp for a list of table names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.pos.data;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosWeb
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;

    /// <summary>
    /// AI商秤怕，商户版本使用
    /// </summary>
    public partial class PosWebBC
    {
        /// <summary>
        /// POS会员
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoPosMember(PosMember posnew, CashierDataContext cashierData)
        {
            // Upserts a single member record. Exceptions are logged and swallowed, including a
            // failure to open the connection, so the caller gets no signal that the record was not
            // queued.
            try
            {
                // The context may arrive with its connection closed, and opening it here lets the
                // id lookup below run. An already open connection is left as it is, and this
                // method never closes it.
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                // _isFirstDownload is a field shared by every Do method of this class. When it is
                // true, the record is inserted without any lookup, so a row with the same id
                // already in the table is not removed.
                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosMember.InsertOnSubmit(posnew);
                }
                else
                {
                    // FirstOrDefault returns null when no stored row has this server id, which
                    // sends the record down the new-row branch with a fresh GUID.
                    var oldPoss = cashierData.PosMember.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldPoss != null)
                    {
                        // Replacing the row by delete plus insert while copying the old localid
                        // keeps the local key stable. For example, a member with id 42 stored
                        // under localid A is sent again; the old object is queued for deletion and
                        // the new one is inserted, still under A.
                        posnew.localid = oldPoss.localid;
                        cashierData.PosMember.DeleteOnSubmit(oldPoss);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.PosMember.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosMember 异常", ex);
            }

        }
        /// <summary>
        /// 门店基本信息
        /// </summary>
        /// <param name="newData"></param>
        private void DoBranch(Branch newData, CashierDataContext cashierData)
        {
            // Upserts the branch row and also refreshes two local PosOpt settings from the options
            // loaded for the current login. The settings are queued on the same context as the
            // branch, so they are written together by the same SubmitChanges.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                //写入本地字典
                try
                {
                    // The option writes sit in their own try block, so a failure here is logged
                    // without skipping the branch upsert that follows. Each setting is found by
                    // OptName and either updated in place or inserted when missing.
                    var aiJobj = cashierData.PosOpt.Where(opt => opt.OptName == "IsOpenAbnormalWeight").FirstOrDefault();
                    if (aiJobj != null)
                    {
                        // The boolean is stored as text, with true becoming "1" and false "0".
                        // Ftype is set to "0" on both the update and the insert path, so an
                        // existing row ends up with the same Ftype as a new one.
                        aiJobj.OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOpenAbnormalWeight ? "1" : "0";
                        aiJobj.Ftype = "0";
                    }
                    else
                    {
                        PosOpt opt = new PosOpt();
                        opt.Ftype = "0";
                        opt.OptName = "IsOpenAbnormalWeight";
                        opt.OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOpenAbnormalWeight ? "1" : "0";
                        cashierData.PosOpt.InsertOnSubmit(opt);
                    }

                    // BaseAbnormalWeight is copied without conversion, using the same
                    // find-or-insert step keyed on OptName as the setting above.
                    var aiJobj1 = cashierData.PosOpt.Where(opt => opt.OptName == "BaseAbnormalWeight").FirstOrDefault();
                    if (aiJobj1 != null)
                    {
                        aiJobj1.OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BaseAbnormalWeight;
                        aiJobj1.Ftype = "0";
                    }
                    else
                    {
                        PosOpt opt = new PosOpt();
                        opt.Ftype = "0";
                        opt.OptName = "BaseAbnormalWeight";
                        opt.OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BaseAbnormalWeight;
                        cashierData.PosOpt.InsertOnSubmit(opt);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("写入 PosOpt 失败", ex);
                }
                // The branch itself follows the same localid-preserving upsert as DoPosMember.
                if (_isFirstDownload)
                {
                    newData.localid = Guid.NewGuid().ToString();
                    cashierData.Branch.InsertOnSubmit(newData);
                }
                else
                {
                    var old = cashierData.Branch.Where(b => b.id == newData.id).FirstOrDefault();
                    if (old != null)
                    {
                        // The old localid is read before the old row is queued for deletion and is
                        // then given to the incoming object.
                        var localId = old.localid;
                        cashierData.Branch.DeleteOnSubmit(old);
                        //存在 修改，但本地主键id不变
                        newData.localid = localId;
                    }
                    else
                    {
                        newData.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.Branch.InsertOnSubmit(newData);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoBranch 异常", ex);
            }
        }

        /// <summary>
        /// 清空表，为切换总部做初始化操作
        /// </summary>
        public void DeleteGoods()
        {
            _log.Info("切换总部或者门店时，清除商品信息");
            // Unlike the Do methods, this method creates its own connection and context, and the
            // using blocks dispose of both on return. Creating the connection happens outside the
            // try block, so an error there reaches the caller, while later errors are only logged.
            using (IDbConnection cashierConn = ReadAllOpt.GetConnectionNew())
            {
                using (belbebex.pos.model.cashierdb.CashierDataContext cashierData = new CashierDataContext(cashierConn))
                {
                    try
                    {
                        if (cashierData.Connection.State == ConnectionState.Closed)
                            cashierData.Connection.Open();

                        #region 商品
                        // Each table is emptied by SQL text from CashierDataHelper, run
                        // immediately through ExecuteCommand rather than queued, so no
                        // SubmitChanges is needed. The statements run one after another inside a
                        // single try, so if one throws, the remaining tables stay filled and the
                        // timestamp step below is skipped.
                        string ss = CashierDataHelper.GetBatchDeleteSql<Goods>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        ss = CashierDataHelper.GetBatchDeleteSql<GoodsBarCodeR>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        ss = CashierDataHelper.GetBatchDeleteSql<GoodsSpec>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        ss = CashierDataHelper.GetBatchDeleteSql<SpecGroup>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        ss = CashierDataHelper.GetBatchDeleteSql<GoodsSpecGroupR>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        #endregion 商品

                        #region 套餐
                        // The three package tables are cleared in the same way, after the five
                        // goods tables.
                        ss = CashierDataHelper.GetBatchDeleteSql<Package>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        ss = CashierDataHelper.GetBatchDeleteSql<PackageGroup>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        ss = CashierDataHelper.GetBatchDeleteSql<PackageGroupGoods>();
                        _log.DebugFormat("清空表 {0}", ss);
                        cashierData.ExecuteCommand(ss);
                        #endregion 套餐
                        #region 更新每个表时间戳
                        // This list is kept separately from the tables cleared above, and it also
                        // names Branch, whose table is not emptied here. Every listed name gets
                        // the same timestamp.
                        List<string> tableNames2 = new List<string>();
                        tableNames2.Add("Branch");
                        tableNames2.Add("Goods");
                        tableNames2.Add("GoodsBarCodeR");
                        tableNames2.Add("GoodsSpec");
                        tableNames2.Add("GoodsSpecGroupR");
                        tableNames2.Add("SpecGroup");
                        tableNames2.Add("Package");
                        tableNames2.Add("PackageGroup");
                        tableNames2.Add("GroupGoods");
                        foreach (string tableName in tableNames2)
                        {
                            // SaveTableTimeStamp receives this method's own context together with
                            // a fixed early date string in year-month-day hour:minute:second form.
                            SaveTableTimeStamp(tableName, "1900-01-01 00:00:00", cashierData);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        _log.Error("DeleteGoods", ex);
                    }
                }
            }
        }

        /// <summary>
        /// 菜单
        /// </summary>
        /// <param name="goodses"></param>
        private void DoBranchMenuR3(List<BranchMenuR3> goodses, CashierDataContext cashierData)
        {
            // This is the list form of the upsert. Each element is handled on its own, and on a
            // first download, continue skips the lookup for that element. An empty list queues
            // nothing. An exception stops the loop, leaving the earlier elements queued on the
            // context and the later ones not.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                foreach (var posnew in goodses)
                {
                    if (_isFirstDownload)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.BranchMenuR3.InsertOnSubmit(posnew);
                        continue;
                    }
                    // Outside a first download, the table is queried by server id once per
                    // element, so a list of n elements issues up to n queries.
                    var oldGoods = cashierData.BranchMenuR3.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldGoods != null)
                    {
                        posnew.localid = oldGoods.localid;
                        cashierData.BranchMenuR3.DeleteOnSubmit(oldGoods);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.BranchMenuR3.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoBranchMenuR3 异常", ex);
            }
        }

        /// <summary>
        /// 溯源商品
        /// </summary>
        /// <param name="goodses"></param>
        private void Dotracegoodsindetail(List<tracegoodsindetail> goodses, CashierDataContext cashierData)
        {
            // Uses the same per-element upsert for tracegoodsindetail rows, keyed on id, with
            // localid carried over from any stored row that matches.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                foreach (var posnew in goodses)
                {
                    if (_isFirstDownload)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.tracegoodsindetail.InsertOnSubmit(posnew);
                        continue;
                    }
                    var oldGoods = cashierData.tracegoodsindetail.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldGoods != null)
                    {
                        posnew.localid = oldGoods.localid;
                        cashierData.tracegoodsindetail.DeleteOnSubmit(oldGoods);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.tracegoodsindetail.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Dotracegoodsindetail 异常", ex);
            }
        }

        /// <summary>
        /// 商品条码表 备份表只支持Insert，因为id会重复
        /// </summary>
        /// <param name="mGoodsBarCodeR"></param>
        private void DoGoodsBarCodeR(List<GoodsBarCodeR> mGoodsBarCodeR, CashierDataContext cashierData)
        {
            // Barcode relation rows are upserted per element by id. On a first download, every
            // element is inserted with a new GUID localid and no lookup.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                foreach (var posnew in mGoodsBarCodeR)
                {
                    if (_isFirstDownload)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.GoodsBarCodeR.InsertOnSubmit(posnew);
                        continue;
                    }
                    // A stored row found here is queued for deletion and replaced, and its localid
                    // moves to the incoming element.
                    var oldGoods = cashierData.GoodsBarCodeR.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldGoods != null)
                    {
                        posnew.localid = oldGoods.localid;
                        cashierData.GoodsBarCodeR.DeleteOnSubmit(oldGoods);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.GoodsBarCodeR.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoGoodsBarCodeR 异常", ex);
            }
        }
        /// <summary>
        /// 功能说明：外带商品退款信息
        /// </summary>
        /// <param name="mTraceOutGoodsInfo"></param>
        private void DoTraceOutGoodsInfo(List<TraceOutGoodsInfo> mTraceOutGoodsInfo, CashierDataContext cashierData)
        {
            // Uses the same per-element upsert for TraceOutGoodsInfo rows. The catch sits outside
            // the loop, so one failing element ends processing of the whole list.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                foreach (var posnew in mTraceOutGoodsInfo)
                {
                    if (_isFirstDownload)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.TraceOutGoodsInfo.InsertOnSubmit(posnew);
                        continue;
                    }
                    var oldGoods = cashierData.TraceOutGoodsInfo.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldGoods != null)
                    {
                        posnew.localid = oldGoods.localid;
                        cashierData.TraceOutGoodsInfo.DeleteOnSubmit(oldGoods);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.TraceOutGoodsInfo.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoTraceOutGoodsInfo 异常", ex);
            }
        }

        /// <summary>
        /// 商品规格组
        /// </summary>
        /// <param name="mSpecGroup"></param>
        private void DoSpecGroup(List<SpecGroup> mSpecGroup, CashierDataContext cashierData)
        {
            // Each SpecGroup element is upserted by id in the same way as the lists above.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                // The loop variable has the same name as the type and the context table. Inside
                // the lambda below, SpecGroup therefore refers to the current element, so each
                // stored row is compared with that element's id.
                foreach (SpecGroup SpecGroup in mSpecGroup)
                {
                    if (_isFirstDownload)
                    {
                        SpecGroup.localid = Guid.NewGuid().ToString();
                        cashierData.SpecGroup.InsertOnSubmit(SpecGroup);
                        continue;
                    }
                    var oldGood = cashierData.SpecGroup.Where(oo => oo.id == SpecGroup.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldGood != null)
                    {
                        SpecGroup.localid = oldGood.localid;
                        cashierData.SpecGroup.DeleteOnSubmit(oldGood);
                    }
                    else
                    {
                        SpecGroup.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.SpecGroup.InsertOnSubmit(SpecGroup);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoSpecGroup 异常", ex);
            }
        }

        /// <summary>
        /// 自定义小票类型
        /// </summary>
        /// <param name="mCustomizeBillPrint"></param>
        private void DoCustomizeBillPrint(List<CustomizeBillPrint> mCustomizeBillPrint, CashierDataContext cashierData)
        {
            // Unlike the other Do methods, this one updates existing rows in place, matches on
            // type rather than id, and calls SubmitChanges itself after each element that is
            // stored or updated.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();
                // Resets the shared _isFirstDownload field from CurrUserLogin.IsFirst by a
                // case-sensitive comparison with "YES"; any other value, including null, gives
                // false. Because the field is shared, this value also governs any Do method called
                // after this one.
                _isFirstDownload = "YES".Equals(CurrUserLogin.IsFirst);

                foreach (CustomizeBillPrint posnew in mCustomizeBillPrint)
                {
                    //小票状态， 1已下发打印机，2未下发
                    //后台传下的模板，现在已经处理为 状态1,所以不会存下1
                    if (posnew.state == 1)
                    {
                        _log.Debug(string.Format("收到模板类型{0},因为状态为{1}，无需保存。", posnew.type, posnew.state));
                        continue;
                    }
                    // On a first download, the insert is only queued, and continue skips the
                    // SubmitChanges at the end of the loop body, so these rows wait for a later
                    // SubmitChanges on the context.
                    if (_isFirstDownload)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.CustomizeBillPrint.InsertOnSubmit(posnew);
                        continue;
                    }
                    //已经有类型的就直接修改，没有的就是新增
                    List<CustomizeBillPrint> list = cashierData.CustomizeBillPrint.Where(oo => 
                    oo.type == posnew.type && oo.isDeleted == false).ToList();
                    // Finds every non-deleted row of the same type. If there is at least one, each
                    // row gets the incoming json and updatedAt, and the incoming object is
                    // discarded, so none of its other fields are stored. For example, two live
                    // rows of type 3 both receive the new json.
                    if (list.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            item.json = posnew.json;
                            item.updatedAt = posnew.updatedAt;
                        }
                    }
                    else
                    {
                        // When no live row of that type exists, the element is inserted with a new
                        // localid and fixed local defaults: settlement, delivery, stored-value and
                        // enabled flags turned on, bottomblankcount 5, printcount 1 and an empty
                        // posprintid. These values replace whatever came from the server for those
                        // fields.
                        posnew.localid = Guid.NewGuid().ToString();
                        posnew.isSettlement = true;
                        posnew.isDelivery = true;
                        posnew.isVipStored = true;
                        posnew.bottomblankcount = 5;
                        posnew.isEnabled = true;
                        posnew.printcount = 1;
                        posnew.posprintid = "";
                        cashierData.CustomizeBillPrint.InsertOnSubmit(posnew);
                    }

                    // Submitting per element makes a row inserted for one type visible to the
                    // database query for a later element of the same type, which then updates that
                    // row instead of inserting a second one. It also writes every other change
                    // already pending on the shared context, including changes queued by earlier
                    // Do calls.
                    cashierData.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoCustomizeBillPrint 异常", ex);
            }
        }

        /// <summary>
        /// 支付信息基础数据
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPosPayment(PosPayment posnew, CashierDataContext cashierData)
        {
            // Upserts a single payment record, with the same shape as DoPosMember: a GUID on first
            // download, otherwise the old row is replaced and keeps its localid.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosPayment.InsertOnSubmit(posnew);
                }
                else
                {
                    var oldPoss = cashierData.PosPayment.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldPoss != null)
                    {
                        posnew.localid = oldPoss.localid;
                        cashierData.PosPayment.DeleteOnSubmit(oldPoss);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.PosPayment.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosPayment 异常", ex);
            }
        }

        #region-------促销

        /// <summary>
        /// 饿了么折扣
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPosDietPromotionSatisfyReduce(PosDietPromotionSatisfyReduce posnew, CashierDataContext cashierData)
        {
            // The promotion methods in this region each take one object per call and share the
            // connection check and the first-download switch.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosDietPromotionSatisfyReduce.InsertOnSubmit(posnew);
                }
                else
                {
                    // A matching stored promotion is queued for deletion, and its localid is
                    // handed to the incoming object before the object is queued for insert.
                    var oldPoss = cashierData.PosDietPromotionSatisfyReduce.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldPoss != null)
                    {
                        posnew.localid = oldPoss.localid;
                        cashierData.PosDietPromotionSatisfyReduce.DeleteOnSubmit(oldPoss);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.PosDietPromotionSatisfyReduce.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosDietPromotionSatisfyReduce 异常", ex);
            }
        }

        /// <summary>
        /// 特价商品
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPosDietPromotionSpecial(PosDietPromotionSpecial posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosDietPromotionSpecial.InsertOnSubmit(posnew);
                }
                else
                {
                    var oldPoss = cashierData.PosDietPromotionSpecial.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldPoss != null)
                    {
                        posnew.localid = oldPoss.localid;
                        cashierData.PosDietPromotionSpecial.DeleteOnSubmit(oldPoss);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.PosDietPromotionSpecial.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosDietPromotionSpecial 异常", ex);
            }
        }

        /// <summary>
        /// 买赠促销
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPosDietPromotionQuantity(PosDietPromotionQuantity posnew, CashierDataContext cashierData)
        {
            // In this method, localid is not assigned on either path. The inserted object keeps
            // whatever localid it already carries, and a replaced row's localid is not copied
            // over.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                if (_isFirstDownload)
                {
                    cashierData.PosDietPromotionQuantity.InsertOnSubmit(posnew);
                }
                else
                {
                    // If a row with this id exists, it is queued for deletion before the new
                    // object is queued for insert, all within the same pending batch on the
                    // context.
                    var oldPoss = cashierData.PosDietPromotionQuantity.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    if (oldPoss != null)
                    {
                        cashierData.PosDietPromotionQuantity.DeleteOnSubmit(oldPoss);
                    }
                    cashierData.PosDietPromotionQuantity.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosDietPromotionBuyGive 异常", ex);
            }
        }

        /// <summary>
        /// 整单优惠
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPosDietPromotionTotalReduce(PosDietPromotionTotalReduce posnew, CashierDataContext cashierData)
        {
            // Has the same shape as DoPosDietPromotionQuantity: any stored row with the same id is
            // queued for deletion, and the incoming object is inserted with its localid as
            // received.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                if (_isFirstDownload)
                {
                    cashierData.PosDietPromotionTotalReduce.InsertOnSubmit(posnew);
                }
                else
                {
                    var oldPoss = cashierData.PosDietPromotionTotalReduce.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    if (oldPoss != null)
                    {
                        cashierData.PosDietPromotionTotalReduce.DeleteOnSubmit(oldPoss);
                    }
                    cashierData.PosDietPromotionTotalReduce.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosDietPromotionTotalReduce 异常", ex);
            }
        }

        /// <summary>
        /// 整单折扣
        /// </summary>
        /// <param name="posnew"></param>
        private void DoPosDietPromotionDiscount(PosDietPromotionDiscount posnew, CashierDataContext cashierData)
        {
            // Follows the localid-preserving upsert, like the promotion methods above
            // DoPosDietPromotionQuantity: a new GUID on first download or for a new id, otherwise
            // the old row's localid.
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    cashierData.Connection.Open();

                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosDietPromotionDiscount.InsertOnSubmit(posnew);
                }
                else
                {
                    var oldPoss = cashierData.PosDietPromotionDiscount.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    //存在 修改，但本地主键id不变
                    if (oldPoss != null)
                    {
                        posnew.localid = oldPoss.localid;
                        cashierData.PosDietPromotionDiscount.DeleteOnSubmit(oldPoss);
                    }
                    else
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                    }
                    cashierData.PosDietPromotionDiscount.InsertOnSubmit(posnew);
                }
            }
            catch (Exception ex)
            {
                // As in the other Do methods, the error is only logged, so the caller continues as
                // if the discount record had been queued.
                _log.Error("DoPosDietPromotionDiscount 异常", ex);
            }
        }
        #endregion

    }
}
