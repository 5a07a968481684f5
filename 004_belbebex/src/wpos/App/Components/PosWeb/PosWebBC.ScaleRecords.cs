/*
 * Applies scale, scale-range, hotkey, ordering and self-weighing records to the local cashier
 * database through a LINQ to SQL DataContext. Each Do method opens the connection if it is closed.
 * On the first download it queues a plain insert; otherwise it updates, deletes or inserts the
 * matching row. The Deal methods find the live row for a record, copy the server fields onto it or
 * delete it, insert new records and submit. When syncScaleInfo2Memory is true, they also replace
 * the entry with the same localId in the CurrUserLogin.CurrReadAllOpt lists, so the cache stays in
 * step with the table.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC
    {
        /// <summary>
        /// 处理服秤信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="mybasicMsg"></param>
        private void DealScaleInfo(ScaleInfo posnew, CashierDataContext mybasicMsg, bool syncScaleInfo2Memory = false)
        {
            // The first lookup matches a live row by server id. For example, an incoming id of 5
            // finds the local row whose id is 5 and whose isDeleted is false.
            var pp = mybasicMsg.ScaleInfo.Where(oo => oo.id == posnew.id && oo.isDeleted == false).FirstOrDefault();
            if (pp == null)
            {
                // If no live row has that id, a live row with the same ip is taken as the same
                // scale, so no second row is inserted for that address.
                pp = mybasicMsg.ScaleInfo.Where(oo => oo.ip == posnew.ip && oo.isDeleted == false).FirstOrDefault();
            }

            if (pp != null)
            {
                // Drop the cached copy before the fields change. After the Add below, the list
                // then holds exactly one entry for this localId.
                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    // FindAll followed by FirstOrDefault only checks whether any cached entry
                    // exists. RemoveAll then drops every entry with that localId, duplicates
                    // included.
                    var tmpScaleInfo = CurrUserLogin.CurrReadAllOpt.ScaleInfo.FindAll(x => { return x.localId == pp.localId; }).FirstOrDefault();
                    if (tmpScaleInfo != null)
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleInfo.RemoveAll(x => { return x.localId == tmpScaleInfo.localId; });
                    }
                }

                // Server fields are copied onto the tracked entity, so SubmitChanges writes them
                // as an update. localId and isUpload are not copied, so the local key and the
                // upload flag keep their values.
                pp.branchId = posnew.branchId;
                pp.rangeGoods = posnew.rangeGoods;
                pp.ip = posnew.ip;
                pp.modelType = posnew.modelType;
                pp.operatorTerminal = posnew.operatorTerminal;
                pp.rangeCategory = posnew.rangeCategory;
                pp.version = posnew.version;
                pp.createAt = posnew.createAt;
                pp.useStatus = posnew.useStatus;
                pp.synchronousTime = posnew.synchronousTime;
                
                pp.createBy = posnew.createBy;
                // The deleted flag is copied and the row is not removed. A scale deleted on the
                // server stays as a flagged row, and the isDeleted == false lookups above skip it
                // on later calls.
                pp.isDeleted = posnew.isDeleted;
                pp.heartbeatStatus = posnew.heartbeatStatus;
                
                pp.rangeAll = posnew.rangeAll;
                pp.tenantId = posnew.tenantId;
                pp.rangeSupplier = posnew.rangeSupplier;
                pp.scaleName = posnew.scaleName;
                
                pp.lastUpdateAt = posnew.lastUpdateAt;
                // When the row was found by ip, this gives it the incoming server id, so the first
                // lookup finds it by id next time.
                pp.id = posnew.id;
                pp.lastUpdateBy = posnew.lastUpdateBy;

                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    // The list receives the same entity object the context tracks, so later
                    // changes to that object show in both places.
                    CurrUserLogin.CurrReadAllOpt.ScaleInfo.Add(pp);
                }
            }
            else if (pp == null && !posnew.isDeleted)
            {
                // A new row is inserted only when no live row matched and the incoming record is
                // not deleted. A deleted record for an unknown scale is dropped. The row is marked
                // isUpload before it is queued.
                posnew.isUpload = true;
                mybasicMsg.ScaleInfo.InsertOnSubmit(posnew);

                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    CurrUserLogin.CurrReadAllOpt.ScaleInfo.Add(posnew);
                }
            }
            // This writes the update or the insert made above. It also writes any other changes
            // pending on the context, including inserts that the first-download branches only
            // queued.
            mybasicMsg.SubmitChanges();
        }
        /// <summary>
        /// 处理 服秤管理 的分类信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="mybasicMsg"></param>
        private void DoScaleRangeCategory(ScaleRangeCategory posnew, CashierDataContext mybasicMsg)
        {
            // The connection is opened outside the try, so a failure to open reaches the caller
            // and is not logged here.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                // On the first download the record is queued with no lookup and no deleted check.
                // The row is written only when SubmitChanges next runs on this context.
                if (_isFirstDownload)
                {
                    mybasicMsg.ScaleRangeCategory.InsertOnSubmit(posnew);
                }
                else
                {
                    // The Deal method is called without the sync flag, so the in-memory list is
                    // left as it is on this path.
                    DealScaleRangeCategory(posnew, mybasicMsg);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the method returns normally after a
                // failed record.
                _log.Error("DoScaleRangeCategory方法过程中产生异常，异常信息", ex);
            }
        }
        private void DealScaleRangeCategory(ScaleRangeCategory posnew, CashierDataContext mybasicMsg, bool syncScaleInfo2Memory = false)
        {
            // AsEnumerable loads the whole table and filters it in memory. The record matches a
            // live row for the same category on the same scale, found by scaleId when it is above
            // zero or by scaleLocalId when it is non-empty. Example: scaleId 0 with an empty
            // scaleLocalId matches nothing, so the record is inserted.
            var pp = mybasicMsg.ScaleRangeCategory.AsEnumerable().Where(oo => ((posnew.scaleId > 0 && oo.scaleId == posnew.scaleId) || 
                (!string.IsNullOrEmpty(posnew.scaleLocalId) && oo.scaleLocalId == posnew.scaleLocalId)) && 
                oo.categoryId == posnew.categoryId && 
                oo.isDeleted == false).FirstOrDefault();

            if (pp != null)
            {
                // The cached entry is removed before the row changes. If the record is a deletion,
                // it is not added back.
                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    var tmpScaleRangeCategory = CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.FindAll(x => { return x.localId == pp.localId; }).FirstOrDefault();
                    if (tmpScaleRangeCategory != null)
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.RemoveAll(x => { return x.localId == tmpScaleRangeCategory.localId; });
                    }
                }

                // A deleted record removes the row from the table. Scale info, by contrast, only
                // copies the flag.
                if (posnew.isDeleted)
                {
                    mybasicMsg.ScaleRangeCategory.DeleteOnSubmit(pp);
                }
                else
                {
                    // scaleLocalId and localId are not copied, so a row matched by scaleLocalId
                    // keeps its local key.
                    pp.scaleId = posnew.scaleId;
                    pp.branchId = posnew.branchId;
                    pp.createBy = posnew.createBy;
                    pp.isDeleted = posnew.isDeleted;
                    pp.tenantId = posnew.tenantId;
                    pp.lastUpdateAt = posnew.lastUpdateAt;
                    pp.id = posnew.id;
                    pp.version = posnew.version;
                    pp.categoryId = posnew.categoryId;
                    pp.createAt = posnew.createAt;
                    pp.lastUpdateBy = posnew.lastUpdateBy;

                    if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.Add(pp);
                    }
                }
            }
            else if (!posnew.isDeleted)
            {
                // A record is inserted only when nothing matched and it is not flagged deleted.
                // Deletions for rows that do not exist are ignored.
                mybasicMsg.ScaleRangeCategory.InsertOnSubmit(posnew);

                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.Add(posnew);
                }
            }
            // One submit per call writes the delete, update or insert, together with any other
            // pending changes on the context.
            mybasicMsg.SubmitChanges();
        }
        /// <summary>
        /// 处理 服秤管理 的商品信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="mybasicMsg"></param>
        private void DoScaleRangeGoods(ScaleRangeGoods posnew, CashierDataContext mybasicMsg)
        {
            // The same connection handling applies here: a failure to open is thrown, not logged.
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                // First-download records are queued without matching, including records already
                // flagged deleted.
                if (_isFirstDownload)
                {
                    mybasicMsg.ScaleRangeGoods.InsertOnSubmit(posnew);
                }
                else
                {
                    DealScaleRangeGoods(posnew, mybasicMsg);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the method still returns normally.
                _log.Error("DoScaleRangeGoods方法过程中产生异常，异常信息", ex);
            }
        }
        private void DealScaleRangeGoods(ScaleRangeGoods posnew, CashierDataContext mybasicMsg, bool syncScaleInfo2Memory = false)
        {
            // The key is the scale, by scaleId or scaleLocalId, plus goodsId. A second live row
            // for the same scale and goods is never reached, because only the first match is used.
            var pp = mybasicMsg.ScaleRangeGoods.AsEnumerable().Where(oo => ((posnew.scaleId > 0 && oo.scaleId == posnew.scaleId) || 
                (!string.IsNullOrEmpty(posnew.scaleLocalId) && oo.scaleLocalId == posnew.scaleLocalId)) && 
                oo.goodsId == posnew.goodsId && 
                oo.isDeleted == false).FirstOrDefault();

            if (pp != null)
            {
                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    var tmpScaleRangeGoods = CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.FindAll(x => { return x.localId == pp.localId; }).FirstOrDefault();
                    if (tmpScaleRangeGoods != null)
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.RemoveAll(x => { return x.localId == tmpScaleRangeGoods.localId; });
                    }
                }

                // A deletion removes the matched row. Its cached entry was removed above and is
                // not restored.
                if (posnew.isDeleted)
                {
                    mybasicMsg.ScaleRangeGoods.DeleteOnSubmit(pp);
                }
                else
                {
                    // goodsId is rewritten with the same value that matched, so the row keeps its
                    // key.
                    pp.scaleId = posnew.scaleId;
                    pp.branchId = posnew.branchId;
                    pp.createBy = posnew.createBy;
                    pp.isDeleted = posnew.isDeleted;
                    pp.goodsId = posnew.goodsId;
                    pp.tenantId = posnew.tenantId;
                    pp.lastUpdateAt = posnew.lastUpdateAt;
                    pp.id = posnew.id;
                    pp.version = posnew.version;
                    pp.createAt = posnew.createAt;
                    pp.lastUpdateBy = posnew.lastUpdateBy;

                    if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.Add(pp);
                    }
                }
            }
            else if (!posnew.isDeleted)
            {
                // This inserts the incoming object itself. With the sync flag set, that same
                // object is what the memory list holds.
                mybasicMsg.ScaleRangeGoods.InsertOnSubmit(posnew);

                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.Add(posnew);
                }
            }
            // The submit writes this call's change and any inserts still queued on the context.
            mybasicMsg.SubmitChanges();
        }
        /// <summary>
        /// 处理 服秤管理 的供应商信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="mybasicMsg"></param>
        private void DoScaleRangeSupplier(ScaleRangeSupplier posnew, CashierDataContext mybasicMsg)
        {
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                // The first-download path skips matching, just as for categories and goods.
                if (_isFirstDownload)
                {
                    mybasicMsg.ScaleRangeSupplier.InsertOnSubmit(posnew);
                }
                else
                {
                    DealScaleRangeSupplier(posnew, mybasicMsg);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoScaleRangeSupplier方法过程中产生异常，异常信息", ex);
            }
        }
        private void DealScaleRangeSupplier(ScaleRangeSupplier posnew, CashierDataContext mybasicMsg, bool syncScaleInfo2Memory = false)
        {
            // The match key is the scale, by scaleId or scaleLocalId, plus supplierId, taken from
            // live rows only and filtered in memory after AsEnumerable.
            var pp = mybasicMsg.ScaleRangeSupplier.AsEnumerable().Where(oo => ((posnew.scaleId > 0 && oo.scaleId == posnew.scaleId) ||
                (!string.IsNullOrEmpty(posnew.scaleLocalId) && oo.scaleLocalId == posnew.scaleLocalId)) &&
                oo.supplierId == posnew.supplierId &&
                oo.isDeleted == false).FirstOrDefault();

            if (pp != null)
            {
                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    var tmpScaleRangeSupplier = CurrUserLogin.CurrReadAllOpt.ScaleRangeSupplier.FindAll(x => { return x.localId == pp.localId; }).FirstOrDefault();
                    if (tmpScaleRangeSupplier != null)
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleRangeSupplier.RemoveAll(x => { return x.localId == tmpScaleRangeSupplier.localId; });
                    }
                }

                // A supplier record flagged deleted removes the row from the table.
                if (posnew.isDeleted)
                {
                    mybasicMsg.ScaleRangeSupplier.DeleteOnSubmit(pp);
                }
                else
                {
                    pp.scaleId = posnew.scaleId;
                    pp.branchId = posnew.branchId;
                    pp.createBy = posnew.createBy;
                    pp.supplierId = posnew.supplierId;
                    pp.isDeleted = posnew.isDeleted;
                    pp.tenantId = posnew.tenantId;
                    pp.lastUpdateAt = posnew.lastUpdateAt;
                    pp.id = posnew.id;
                    pp.version = posnew.version;
                    pp.createAt = posnew.createAt;
                    pp.lastUpdateBy = posnew.lastUpdateBy;

                    if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleRangeSupplier.Add(pp);
                    }
                }
            }
            else if (!posnew.isDeleted)
            {
                // When no live row matched and the record is not deleted, it is inserted.
                mybasicMsg.ScaleRangeSupplier.InsertOnSubmit(posnew);

                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    CurrUserLogin.CurrReadAllOpt.ScaleRangeSupplier.Add(posnew);
                }
            }
            // The submit writes this call's change and any pending inserts on the context.
            mybasicMsg.SubmitChanges();
        }
        /// <summary>
        /// 处理 服秤管理 的商品快捷键
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="mybasicMsg"></param>
        private void DoScaleHotKeys(ScaleHotkeys posnew, CashierDataContext mybasicMsg)
        {
            if (mybasicMsg.Connection.State == System.Data.ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                // On the first download, hotkeys are queued as inserts without the key-or-id match
                // below.
                if (_isFirstDownload)
                {
                    mybasicMsg.ScaleHotkeys.InsertOnSubmit(posnew);
                }
                else
                {
                    DealScaleHotKeys(posnew, mybasicMsg);
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoScaleHotKeys方法过程中产生异常，异常信息", ex);
            }
        }
        private void DealScaleHotKeys(ScaleHotkeys posnew, CashierDataContext mybasicMsg, bool syncScaleInfo2Memory = false)
        {
            // A hotkey row is identified by scale, goodsId and either the hotKeys value or the
            // server id. If the server changes the key of a row, its id still matches, so the
            // existing row is updated instead of a second one being inserted.
            var pp = mybasicMsg.ScaleHotkeys.AsEnumerable().Where(oo => ((posnew.scaleId > 0 && oo.scaleId == posnew.scaleId) ||
                (!string.IsNullOrEmpty(posnew.scaleLocalId) && oo.scaleLocalId == posnew.scaleLocalId)) &&
                oo.goodsId == posnew.goodsId && (oo.hotKeys == posnew.hotKeys || (posnew.id > 0 && oo.id == posnew.id)) &&
                oo.isDeleted == false).FirstOrDefault();

            // A match by hotKeys or by id leads to the same update path.
            if (pp != null)
            {
                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    var tmpScaleHotkeys = CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.FindAll(x => { return x.localId == pp.localId; }).FirstOrDefault();
                    if (tmpScaleHotkeys != null)
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.RemoveAll(x => { return x.localId == tmpScaleHotkeys.localId; });
                    }
                }

                // Deleting removes the row whose key or id matched, and its memory entry stays
                // removed.
                if (posnew.isDeleted)
                {
                    mybasicMsg.ScaleHotkeys.DeleteOnSubmit(pp);
                }
                else
                {
                    pp.scaleId = posnew.scaleId;
                    pp.branchId = posnew.branchId;
                    pp.createBy = posnew.createBy;
                    pp.isDeleted = posnew.isDeleted;
                    pp.goodsId = posnew.goodsId;
                    pp.tenantId = posnew.tenantId;
                    // A row matched by its server id takes the changed key here.
                    pp.hotKeys = posnew.hotKeys;
                    pp.lastUpdateAt = posnew.lastUpdateAt;
                    pp.id = posnew.id;
                    pp.version = posnew.version;
                    pp.createAt = posnew.createAt;
                    pp.lastUpdateBy = posnew.lastUpdateBy;

                    if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                    {
                        CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.Add(pp);
                    }
                }
            }
            else if (!posnew.isDeleted)
            {
                // A hotkey whose key and id both differ from every live row of that goods on that
                // scale becomes a new row.
                mybasicMsg.ScaleHotkeys.InsertOnSubmit(posnew);

                if (syncScaleInfo2Memory)//需要同步磅秤信息到内存数据
                {
                    CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.Add(posnew);
                }
            }
            // The submit writes this call's change and any pending inserts on the context.
            mybasicMsg.SubmitChanges();
        }
        /// <summary>
        /// 处理下单宝商品信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoOrderingGoods(OrderingGoods posnew, CashierDataContext cashierData)
        {
            try
            {
                // Here the connection is opened inside the try, so a failure to open is logged
                // rather than thrown.
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // On the first download the record is queued as an insert without looking for an
                // existing row.
                if (_isFirstDownload)
                {
                    cashierData.OrderingGoods.InsertOnSubmit(posnew);
                }
                else
                {
                    // This matches by id alone, including rows flagged deleted. With no
                    // AsEnumerable, the query runs as SQL.
                    var isExist = cashierData.OrderingGoods.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    if (isExist != null)
                    {
                        // All fields are copied, isDeleted included, so a deletion only sets the
                        // flag on the row.
                        isExist.id = posnew.id;
                        isExist.tenantId = posnew.tenantId;
                        isExist.branchId = posnew.branchId;
                        isExist.createBy = posnew.createBy;
                        isExist.createAt = posnew.createAt;
                        isExist.updateBy = posnew.updateBy;
                        isExist.updateAt = posnew.updateAt;
                        isExist.isDeleted = posnew.isDeleted;
                        isExist.version = posnew.version;
                        isExist.goodsId = posnew.goodsId;
                        isExist.goodsName = posnew.goodsName;
                        isExist.goodsCode = posnew.goodsCode;
                        isExist.goodsBarCode = posnew.goodsBarCode;
                        isExist.goodsSalePrice = posnew.goodsSalePrice;
                        isExist.goodsUnitName = posnew.goodsUnitName;
                        isExist.orderMode = posnew.orderMode;
                        isExist.required = posnew.required;
                        isExist.requiredMode = posnew.requiredMode;
                        isExist.perRatio = posnew.perRatio;
                        isExist.allowModify = posnew.allowModify;
                        isExist.autoAdd = posnew.autoAdd;
                        isExist.perQuantity = posnew.perQuantity;
                        // The submit runs only on the update branch.
                        cashierData.SubmitChanges();
                    }
                    else if(isExist == null)
                    {
                        // The insert is only queued. It is written when SubmitChanges next runs on
                        // this context, for example in a later update here or in a Deal method.
                        cashierData.OrderingGoods.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown.
                _log.Error("OrderingGoods 异常", ex);
            }
        }
        /// <summary>
        /// 处理一般自助称模块的商品信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoSelfWeighingGoods(SelfWeighingGoods posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    // On the first download the record is queued without a lookup.
                    cashierData.SelfWeighingGoods.InsertOnSubmit(posnew);
                }
                else
                {
                    // This matches by id alone. Rows whose deleted flag is set are still found and
                    // updated.
                    var isExist = cashierData.SelfWeighingGoods.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    if (isExist != null)
                    {
                        isExist.id = posnew.id;
                        isExist.tenantId = posnew.tenantId;
                        isExist.branchId = posnew.branchId;
                        isExist.createdBy = posnew.createdBy;
                        isExist.createdAt = posnew.createdAt;
                        isExist.updatedBy = posnew.updatedBy;
                        isExist.updatedAt = posnew.updatedAt;
                        // Deletion is carried by the deleted flag, and the row stays in the table.
                        isExist.deleted = posnew.deleted;
                        isExist.goodsId = posnew.goodsId;
                        isExist.goodsName = posnew.goodsName;
                        isExist.goodsCode = posnew.goodsCode;
                        isExist.status = posnew.status;
                        isExist.posId = posnew.posId;
                        isExist.posCode = posnew.posCode;
                        // The update is written at once.
                        cashierData.SubmitChanges();
                    }
                    else if (isExist == null) 
                    {
                        // This insert is queued and waits for the next SubmitChanges on this
                        // context.
                        cashierData.SelfWeighingGoods.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex) 
            {
                 _log.Error("SelfWeighingGoods 异常", ex);
            }
        }
        /// <summary>
        /// 处理一般自助称模块的选项信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoSelfWeighingOption(SelfWeighingOption posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.SelfWeighingOption.InsertOnSubmit(posnew);
                }
                else
                {
                    // The option row is matched by id alone, regardless of its deleted flag.
                    var isExist = cashierData.SelfWeighingOption.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    if (isExist != null)
                    {
                        isExist.id = posnew.id;
                        isExist.tenantId = posnew.tenantId;
                        isExist.branchId = posnew.branchId;
                        isExist.createdBy = posnew.createdBy;
                        isExist.createdAt = posnew.createdAt;
                        isExist.updatedBy = posnew.updatedBy;
                        isExist.updatedAt = posnew.updatedAt;
                        isExist.deleted = posnew.deleted;
                        isExist.goodsId = posnew.goodsId;
                        isExist.goodsName = posnew.goodsName;
                        isExist.goodsCode = posnew.goodsCode;
                        // selfWeighingGoodsId links the option to its self-weighing goods row and
                        // is overwritten with the server value.
                        isExist.selfWeighingGoodsId = posnew.selfWeighingGoodsId;
                        // The update is written at once.
                        cashierData.SubmitChanges();
                    }
                    else if (isExist == null)
                    {
                        // This insert is queued, not submitted.
                        cashierData.SelfWeighingOption.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SelfWeighingOption 异常", ex);
            }
        }
        /// <summary>
        /// 处理一般自助称模块的必选项信息
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoSelfWeighingRequire(SelfWeighingRequire posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    cashierData.SelfWeighingRequire.InsertOnSubmit(posnew);
                }
                else
                {
                    // The required-item row is matched by id alone, regardless of its deleted
                    // flag.
                    var isExist = cashierData.SelfWeighingRequire.Where(oo => oo.id == posnew.id).FirstOrDefault();
                    if (isExist != null)
                    {
                        isExist.id = posnew.id;
                        isExist.tenantId = posnew.tenantId;
                        isExist.branchId = posnew.branchId;
                        isExist.createdBy = posnew.createdBy;
                        isExist.createdAt = posnew.createdAt;
                        isExist.updatedBy = posnew.updatedBy;
                        isExist.updatedAt = posnew.updatedAt;
                        isExist.deleted = posnew.deleted;
                        isExist.goodsId = posnew.goodsId;
                        isExist.goodsName = posnew.goodsName;
                        isExist.goodsCode = posnew.goodsCode;
                        // The link to the self-weighing goods row is overwritten with the server
                        // value.
                        isExist.selfWeighingGoodsId = posnew.selfWeighingGoodsId;
                        cashierData.SubmitChanges();
                    }
                    else if (isExist == null)
                    {
                        // This insert is queued and written only at the next SubmitChanges on this
                        // context.
                        cashierData.SelfWeighingRequire.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the method returns normally.
                _log.Error("SelfWeighingRequire 异常", ex);
            }
        }

    }
}
