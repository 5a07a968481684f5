/*
 * Saves a barcode scale's configuration. It first reduces the selected category ids, then may push
 * the scale to the back office through PosApi, and then writes the scale row and its category,
 * goods and hotkey range rows into the local cashier database. Each write is mirrored into the
 * in-memory lists on CurrUserLogin.CurrReadAllOpt. A rejected upload stops the save before the
 * database is touched, and a server id from an accepted upload becomes the scale's local id.
 * Helper methods read first- and second-level categories and fetch the scale model list from the
 * server, with a built-in list as fallback.
 */
using Newtonsoft.Json.Linq;
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.Service.melnolia.Cache;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.wpos.App.Components.PosWeb;
using log4net;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services
{
    /// <summary>
    /// Holds no instance state, only the two static fields. Each database method opens its own
    /// connection, except when Save is handed a context in upgrade mode.
    /// </summary>
    public class BarcodeScaleEditService
    {
        #region 变量
        /// <summary>
        /// Used only to log the reduced config in Save.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(BarcodeScaleEditService));
        /// <summary>
        /// 线上服务BC
        /// </summary>
        private static PosWebBC _posWebBC = new PosWebBC();
        #endregion


        /// <summary>
        ///  保存
        /// </summary>
        /// <param name="config">当前配置信息</param>
        /// <param name="dbContext">数据库操作上下文</param>
        /// <returns></returns>
        public bool Save(BarcodeScaleConfig config, bool isUpgrade = false, CashierDataContext dbContext = null)
        {
            // Stays false on every early return and is set true only after SubmitChanges succeeds.
            bool result = false;
            // Treats the selection as "everything" when the raw id count equals the number of
            // first-level categories plus the sum of their categoyCount. For example, 3 parents
            // with 4, 5 and 1 children give 13, so a list of 13 ids means all. It is computed
            // before the reduction below, so parents and children are both counted.
            bool selAll = config.CatIds.Split(',').ToList().Count == CurrCache.FirstCategoryCacheModels_PrePack.Count + CurrCache.FirstCategoryCacheModels_PrePack.Sum(c => c.categoyCount);//是否全选所有大小类
            if (!string.IsNullOrEmpty(config.CatIds))
            {
                // Drops the second-level ids of every selected first-level category, so
                // "1,11,12,2" with 11 and 12 under 1 becomes "1,2". Child ids whose parent is not
                // selected stay in the list.
                List<string> _selectedCategoriesIdCollection = config.CatIds.Split(',').ToList();
                CurrCache.FirstCategoryCacheModels_PrePack.FindAll(x => _selectedCategoriesIdCollection.Contains(x.FirstCategory.id.ToString())).ForEach((item) =>
                    {
                        item.SecondCategoryListCache.ForEach(x => { _selectedCategoriesIdCollection.Remove(x.SecondCategory.id.ToString()); });
                    }
                );
                config.CatIds = string.Join(",", _selectedCategoriesIdCollection);
            }

            // scaleId and isUpload change only when the server accepts the upload. Otherwise a new
            // scale is stored locally with id 0 and isUpload false.
            long scaleId = 0;
            bool isUpload = false;
            int cashierId = 0;
            string cashierName = string.Empty;
            // In upgrade mode the operator is the first non-deleted employee in the cached list
            // rather than the current login. If there is none, the id stays 0 and the name empty.
            if (isUpgrade)
            {
                 var posEmployee = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.FindAll(x => !x.isdeleted.GetValueOrDefault()).FirstOrDefault();
                if (posEmployee != null)
                {
                    cashierId = posEmployee.id;
                    cashierName = posEmployee.name;
                }
            }
            else
            {
                cashierId = CurrUserLogin.CurrentUserRight.CashierID;
                cashierName = CurrUserLogin.CurrentUserRight.CashierName;
            }
            // Logged after the category reduction, so it shows the ids that will be uploaded and
            // stored.
            _log.Debug("处理后条码称信息：" + JsonUtil.ObjectToJson(config));
            //--------------更改后上传运营中心
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync)
            {
                // Upgrade mode uploads even when the terminal is offline or not cloud-connected;
                // outside it, both conditions are needed. With ScaleDataSync off nothing is
                // uploaded and the save goes straight to the local database.
                if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect) || isUpgrade)
                {
                    UpLoadScaleInfo upload = new UpLoadScaleInfo();
                    upload.list = new List<ScaleInfos>();
                    ScaleInfos scales = new ScaleInfos();
                    scales.categoryIdList = new List<string>();
                    scales.goodsIdList = new List<string>();
                    scales.supplierIdList = new List<string>();
                    scales.hotKeysList = new List<HotKeys>();

                    // config.id carries the server id from an earlier upload, or 0 or less for a
                    // scale never uploaded.
                    scales.id = config.id;
                    scales.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);//租户编号
                    scales.branchId = Convert.ToInt64(CurrUserLogin.BranchId);//机构编号
                    scales.empId = cashierId;
                    scales.scaleName = config.Name;
                    scales.ip = config.Ip;
                    scales.modelType = config.BarcodeScaleType;
                    // A scale without a server id is always sent as in use (1). An existing one
                    // sends its stored status through Obj2Int with 1 as the fallback argument.
                    scales.useStatus = config.id > 0 ? config.useStatus.Obj2Int(1) : 1;
                    // The four range flags are derived the same way here and in both database
                    // branches. The category range is off when everything is selected, and
                    // rangeAll is true only when none of the category, goods or supplier ranges
                    // applies.
                    scales.rangeCategory = !selAll && !string.IsNullOrEmpty(config.CatIds);
                    scales.rangeGoods = !string.IsNullOrEmpty(config.GoodsIds);
                    scales.rangeSupplier = !string.IsNullOrEmpty(config.SupplierIds);
                    scales.rangeAll = !scales.rangeCategory && !scales.rangeGoods && !scales.rangeSupplier;
                    scales.operatorTerminal = 2;//操作终端 1-Android系统 2-PC系统
                    scales.scaleCode = config.ScaleCode;
                    scales.upload = true; //设置称信息已经上传成功
                    if (!selAll && !string.IsNullOrEmpty(config.CatIds))
                    {
                        // Category ids are uploaded as strings without parsing, unlike goods ids
                        // below.
                        config.CatIds.Split(',').ToList().ForEach((item) => { scales.categoryIdList.Add(item); });
                    }
                    if (!string.IsNullOrEmpty(config.GoodsIds))
                    {
                        config.GoodsIds.Split(',').ToList().ForEach((item) =>
                        {
                            // Goods ids that do not parse or are not positive are left out of the
                            // upload, so "12,abc,0" sends only "12".
                            int goodIdInt = int.TryParse(item, out goodIdInt) ? goodIdInt : 0;
                            if (goodIdInt > 0)
                            {
                                scales.goodsIdList.Add(goodIdInt.ToString());
                            }
                        });
                    }
                    if (!string.IsNullOrEmpty(config.SupplierIds))
                    {
                        // Supplier ids are uploaded as given. This method writes no local supplier
                        // rows; only the rangeSupplier flag is stored.
                        config.SupplierIds.Split(',').ToList().ForEach((item) => { scales.supplierIdList.Add(item); });
                    }
                    if (config.HotKeyModel != null && config.HotKeyModel.Count > 0)
                    {
                        config.HotKeyModel.ForEach((item) =>
                        {
                            // A hotkey is tied to goods through the weighing PLU. The first
                            // non-deleted item whose weighplu matches is used, and hotkeys with no
                            // match are left out of the upload.
                            belbebex.pos.goods.models.Item goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(x => x.weighplu == item.strPLU && !x.isdeleted).FirstOrDefault();
                            if (goods != null)
                            {
                                HotKeys hotkey = new HotKeys();
                                hotkey.goodsId = goods.id;
                                hotkey.hotKeys = item.strHotkey.ToString();
                                scales.hotKeysList.Add(hotkey);
                            }
                        });
                    }
                    upload.list.Add(scales);
                    // Only one scale is placed in the list, so the first entry of the response
                    // data is taken as this scale's server id.
                    var uploadrsp = JsonUtil.JsonToJObject(PosApi.SaveOrUpdateScaleInfo(JsonUtil.ObjectToJson(upload)));
                    // isSuccess is compared as upper-cased text against "TRUE", so true, "true"
                    // and "True" all pass.
                    if (uploadrsp["isSuccess"].ToString().ToUpper() == "TRUE")
                    {
                        List<ScaleInfos> scaleInfos = JsonUtil.DeserializeJsonToList<ScaleInfos>(uploadrsp["data"].ToString());
                        if (scaleInfos != null && scaleInfos.Count > 0)
                        {
                            isUpload = true;
                            scaleId = Convert.ToInt64(scaleInfos.FirstOrDefault().id);
                        }
                        else
                        {
                            // A success flag with empty data still counts as a failure. The error
                            // dialog is shown only outside upgrade mode, and the method returns
                            // false before any local write.
                            if (!isUpgrade)
                            {
                                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true);
                                dialog.SetInit("保存失败:" + (string)uploadrsp["message"], false);
                                dialog.ShowDialog();
                                dialog.Dispose();
                            }
                            return result;
                        }
                    }
                    else
                    {
                        if (!isUpgrade)
                        {
                            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true);
                            // The error text is read from "message" and, if that is empty, from
                            // "Message", to cover both key casings.
                            string msg = (string)uploadrsp["message"];
                            if (string.IsNullOrEmpty(msg))
                            {
                                msg = (string)uploadrsp["Message"];
                            }
                            dialog.SetInit("保存失败:" + msg, false);
                            dialog.ShowDialog();
                            dialog.Dispose();
                        }
                        return result;
                    }
                }
            }

            // isDatabaseChanged means this method created the context and must close and dispose
            // it in finally. A context passed in during an upgrade is left to the caller.
            bool isDatabaseChanged = false;
            // A fresh connection is taken even when a context is passed in. In that case it is not
            // used by the context and is only disposed in finally.
            IDbConnection dbConnection = ReadAllOpt.GetConnectionNew();
            if (!isUpgrade || dbContext == null)
            {
                dbContext = new CashierDataContext(dbConnection);
                isDatabaseChanged = true;
            }
            try
            {
                if (dbContext.Connection.State == ConnectionState.Closed) dbContext.Connection.Open();
                // The local row is matched by LocalId, not by server id. A config whose LocalId
                // has no row takes the insert branch below.
                ScaleInfo scaleInfo = dbContext.ScaleInfo.Where(x => x.localId == config.LocalId).FirstOrDefault();
                //保存到本地表
                if (scaleInfo != null)
                {
                    // The cached entry is removed by localId, and the updated entity is re-added
                    // after the field updates, so the cache holds exactly one entry for this
                    // scale.
                    CurrUserLogin.CurrReadAllOpt.ScaleInfo.RemoveAll(x => x.localId == config.LocalId);

                    scaleInfo.scaleName = config.Name;
                    scaleInfo.ip = config.Ip;
                    scaleInfo.modelType = config.BarcodeScaleType;
                    scaleInfo.rangeCategory = !selAll && !string.IsNullOrEmpty(config.CatIds);
                    scaleInfo.rangeGoods = !string.IsNullOrEmpty(config.GoodsIds);
                    scaleInfo.rangeSupplier = !string.IsNullOrEmpty(config.SupplierIds);
                    scaleInfo.rangeAll = !scaleInfo.rangeCategory && !scaleInfo.rangeGoods && !scaleInfo.rangeSupplier;
                    // The derived flags are copied back to config so the caller sees the ranges
                    // that were actually saved.
                    config.rangeAll = scaleInfo.rangeAll;
                    config.rangeCategory = scaleInfo.rangeCategory;
                    config.rangeGoods = scaleInfo.rangeGoods;
                    config.rangeSupplier = scaleInfo.rangeSupplier;
                    scaleInfo.operatorTerminal = 2;//操作终端 1-Android系统 2-PC系统
                    scaleInfo.heartbeatStatus = 1;
                    scaleInfo.lastUpdateBy = cashierName;
                    scaleInfo.lastUpdateAt = DateTime.Now;
                    scaleInfo.isUpload = isUpload;
                    // The server id is overwritten only after a successful upload; a save without
                    // upload keeps the id the row already had.
                    if (isUpload)
                    {
                        scaleInfo.id = scaleId;
                        config.id = scaleId;
                    }
                    scaleInfo.scaleCode = config.ScaleCode;
                    CurrUserLogin.CurrReadAllOpt.ScaleInfo.Add(scaleInfo);


                    //品类
                    if (!selAll && !string.IsNullOrEmpty(config.CatIds))
                    {
                        // Reconciles categories against the active rows linked to this scale,
                        // matched by local id or, once the scale has a server id, by server id.
                        // Each selected id reuses its existing row or gets a new one. Rows whose
                        // category is no longer selected are flagged isDeleted and sent in the
                        // same list.
                        List<string> categoryIds = config.CatIds.Split(',').ToList();

                        //新添加的信息
                        List<ScaleRangeCategory> tmpScaleRangeCategoryLis = new List<ScaleRangeCategory>();
                        List<ScaleRangeCategory> tmpScaleRangeCategory = dbContext.ScaleRangeCategory.Where(x => (x.scaleLocalId == scaleInfo.localId || (scaleInfo.id > 0 && x.scaleId == scaleInfo.id)) && x.isDeleted == false).ToList();
                        categoryIds.ForEach(item =>
                        {
                            // An id that does not parse becomes category 0.
                            int catid = int.TryParse(item, out catid) ? catid : 0;
                            ScaleRangeCategory cate = tmpScaleRangeCategory.FindAll(x => x.categoryId == catid).FirstOrDefault();

                            if (cate == null)
                            {
                                ScaleRangeCategory model = new ScaleRangeCategory();
                                model.localId = Guid.NewGuid().ToString();
                                model.scaleLocalId = scaleInfo.localId;
                                model.scaleId = scaleInfo.id;
                                model.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                                model.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                                model.categoryId = catid;
                                model.createBy = cashierName;
                                model.createAt = DateTime.Now;
                                model.lastUpdateBy = cashierName;
                                model.lastUpdateAt = DateTime.Now;
                                tmpScaleRangeCategoryLis.Add(model);
                            }
                            else
                            {
                                tmpScaleRangeCategoryLis.Add(cate);
                            }
                        });

                        // A lazy projection over the final kept-and-new list. It is evaluated by
                        // the FindAll on the next line, after the loop has filled the list.
                        IEnumerable<long> categoryIdsCheck = tmpScaleRangeCategoryLis.Select(y => y.categoryId);
                        //需要删除的信息
                        List<ScaleRangeCategory> deleteItems = JsonUtil.DeepCopy<List<ScaleRangeCategory>>(tmpScaleRangeCategory.FindAll(x => !categoryIdsCheck.Contains(x.categoryId)));
                        // Unselected categories are soft-deleted. The rows are passed through
                        // JsonUtil.DeepCopy, marked isDeleted and saved along with the kept rows
                        // instead of being removed.
                        deleteItems.ForEach(x => x.isDeleted = true);
                        tmpScaleRangeCategoryLis.AddRange(deleteItems);
                        // Kept, new and flagged rows are handed to PosWebBC with this dbContext,
                        // and the final SubmitChanges follows later.
                        _posWebBC.SaveScaleRangeCategory(tmpScaleRangeCategoryLis, dbContext);
                    }
                    else //删除表的数据
                    {
                        // When everything or nothing is selected, CatIds is cleared. Every active
                        // category row of the scale is then deleted outright at SubmitChanges and
                        // removed from the cache.
                        config.CatIds = "";
                        List<ScaleRangeCategory> tmpScaleRangeCategory = dbContext.ScaleRangeCategory.Where(x => (x.scaleLocalId == scaleInfo.localId || (scaleInfo.id > 0 && x.scaleId == scaleInfo.id)) && x.isDeleted == false).ToList();
                        dbContext.ScaleRangeCategory.DeleteAllOnSubmit(tmpScaleRangeCategory);
                        foreach (var item in tmpScaleRangeCategory)
                        {
                            CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.RemoveAll(x => x.localId == item.localId);
                        }
                    }
                    //商品
                    if (!string.IsNullOrEmpty(config.GoodsIds))
                    {
                        // Goods follow the same reconcile pattern as categories: match on goodsId,
                        // reuse or create a row, and soft-delete rows whose goods id is no longer
                        // listed.
                        List<ScaleRangeGoods> scaleRangeGoodsList = new List<ScaleRangeGoods>();
                        List<string> goodsIds = config.GoodsIds.Split(',').ToList();
                        List<ScaleRangeGoods> tmpScaleRangeGoods = dbContext.ScaleRangeGoods.Where(x => (x.scaleLocalId == scaleInfo.localId || (scaleInfo.id > 0 && x.scaleId == scaleInfo.id)) && x.isDeleted == false).ToList();
                        goodsIds.ForEach(item =>
                        {
                            // Unlike the upload, non-numeric ids are not skipped here; they become
                            // goods id 0.
                            int goodsId = int.TryParse(item, out goodsId) ? goodsId : 0;
                            ScaleRangeGoods good = tmpScaleRangeGoods.FindAll(x => x.goodsId == goodsId).FirstOrDefault();

                            if (good == null)
                            {
                                ScaleRangeGoods model = new ScaleRangeGoods();
                                model.localId = Guid.NewGuid().ToString();
                                model.scaleLocalId = scaleInfo.localId;
                                model.scaleId = scaleInfo.id;
                                model.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                                model.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                                model.goodsId = goodsId;
                                model.createBy = cashierName;
                                model.createAt = DateTime.Now;
                                model.lastUpdateBy = cashierName;
                                model.lastUpdateAt = DateTime.Now;
                                scaleRangeGoodsList.Add(model);
                            }
                            else
                            {
                                scaleRangeGoodsList.Add(good);
                            }
                        });

                        IEnumerable<long> goodsIdsCheck = scaleRangeGoodsList.Select(y => y.goodsId);
                        //需要删除的信息
                        List<ScaleRangeGoods> deleteItems = JsonUtil.DeepCopy<List<ScaleRangeGoods>>(tmpScaleRangeGoods.FindAll(x => !goodsIdsCheck.Contains(x.goodsId)));
                        deleteItems.ForEach(x => x.isDeleted = true);
                        scaleRangeGoodsList.AddRange(deleteItems);
                        _posWebBC.SaveScaleRangeGoods(scaleRangeGoodsList, dbContext);
                    }
                    else //删除表的数据
                    {
                        // An empty goods list removes all of the scale's active goods rows from
                        // the table and from the cache.
                        List<ScaleRangeGoods> tmpScaleRangeGoods = dbContext.ScaleRangeGoods.Where(x => (x.scaleLocalId == scaleInfo.localId || (scaleInfo.id > 0 && x.scaleId == scaleInfo.id)) && x.isDeleted == false).ToList();
                        dbContext.ScaleRangeGoods.DeleteAllOnSubmit(tmpScaleRangeGoods);
                        foreach (var item in tmpScaleRangeGoods)
                        {
                            CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.RemoveAll(x => x.localId == item.localId);
                        }
                    }

                    //热键处理
                    if (config.HotKeyModel != null && config.HotKeyModel.Count > 0)
                    {
                        // Hotkeys match on the pair of goods id and key text. Moving a key to
                        // another item therefore yields a new row and a soft-deleted old pair.
                        List<ScaleHotkeys> tmpHotKey = dbContext.ScaleHotkeys.Where(x => (x.scaleLocalId == scaleInfo.localId || (scaleInfo.id > 0 && x.scaleId == scaleInfo.id)) && x.isDeleted == false).ToList();
                        List<ScaleHotkeys> scaleHotKeysList = new List<ScaleHotkeys>();
                        config.HotKeyModel.ForEach((item) =>
                        {
                            // PLUs with no live goods item are skipped, so any old row for them
                            // lands in the delete set below.
                            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(x => x.weighplu == item.strPLU && !x.isdeleted).FirstOrDefault();
                            if (goods != null)
                            {
                                ScaleHotkeys hotKey = tmpHotKey.FindAll(x => x.goodsId == goods.id && x.hotKeys == item.strHotkey).FirstOrDefault();

                                if (hotKey == null)
                                {
                                    ScaleHotkeys model = new ScaleHotkeys();
                                    model.localId = Guid.NewGuid().ToString();
                                    model.scaleLocalId = scaleInfo.localId;
                                    model.scaleId = scaleInfo.id;
                                    model.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                                    model.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                                    model.hotKeys = item.strHotkey;
                                    model.goodsId = goods.id;
                                    model.createBy = cashierName;
                                    model.createAt = DateTime.Now;
                                    model.lastUpdateBy = cashierName;
                                    model.lastUpdateAt = DateTime.Now;
                                    scaleHotKeysList.Add(model);
                                }
                                else
                                {
                                    scaleHotKeysList.Add(hotKey);
                                }
                            }
                        });

                        // Tuple equality compares both members by value, which is what lets
                        // Contains find an existing pair.
                        IEnumerable<Tuple<long, string>> hotKeyList = scaleHotKeysList.Select(y => new Tuple<long, string>(y.goodsId, y.hotKeys));
                        //需要删除的信息
                        List<ScaleHotkeys> deleteItems = JsonUtil.DeepCopy<List<ScaleHotkeys>>(tmpHotKey.FindAll(x => !hotKeyList.Contains(new Tuple<long, string>(x.goodsId, x.hotKeys))));
                        deleteItems.ForEach(x => x.isDeleted = true);
                        scaleHotKeysList.AddRange(deleteItems);
                        _posWebBC.SaveScaleHotKeys(scaleHotKeysList, dbContext);
                    }
                    else //删除表的数据
                    {
                        // A config without hotkeys clears every active hotkey row of the scale
                        // from the table and from the cache.
                        List<ScaleHotkeys> tmpScaleHotKeys = dbContext.ScaleHotkeys.Where(x => (x.scaleLocalId == scaleInfo.localId || (scaleInfo.id > 0 && x.scaleId == scaleInfo.id)) && x.isDeleted == false).ToList();
                        dbContext.ScaleHotkeys.DeleteAllOnSubmit(tmpScaleHotKeys);
                        foreach (var item in tmpScaleHotKeys)
                        {
                            CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.RemoveAll(x => x.localId == item.localId);
                        }
                    }
                }
                else
                {
                    // Insert path. A new local id is generated and written back to config.LocalId,
                    // so a later save of the same config takes the update branch.
                    ScaleInfo scale = new ScaleInfo();
                    scale.localId = Guid.NewGuid().ToString();
                    config.LocalId = scale.localId;
                    // scaleId is the server id from the upload, or 0 when nothing was uploaded.
                    config.id = scaleId;
                    scale.id = scaleId;
                    scale.scaleName = config.Name;
                    scale.ip = config.Ip;
                    scale.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                    scale.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                    scale.modelType = config.BarcodeScaleType;
                    scale.rangeCategory = !selAll && !string.IsNullOrEmpty(config.CatIds);
                    scale.rangeGoods = !string.IsNullOrEmpty(config.GoodsIds);
                    scale.rangeSupplier = !string.IsNullOrEmpty(config.SupplierIds);
                    scale.rangeAll = !scale.rangeCategory && !scale.rangeGoods && !scale.rangeSupplier;
                    config.rangeAll = scale.rangeAll;
                    config.rangeCategory = scale.rangeCategory;
                    config.rangeGoods = scale.rangeGoods;
                    config.rangeSupplier = scale.rangeSupplier;
                    // New scales always start in use, matching the status sent in the upload.
                    scale.useStatus = true;
                    scale.operatorTerminal = 2;//操作终端 1-Android系统 2-PC系统
                    scale.heartbeatStatus = 1;
                    scale.createBy = cashierName;
                    scale.createAt = DateTime.Now;
                    scale.lastUpdateBy = cashierName;
                    scale.lastUpdateAt = DateTime.Now;
                    scale.isUpload = isUpload;
                    scale.scaleCode = config.ScaleCode;
                    dbContext.ScaleInfo.InsertOnSubmit(scale);
                    CurrUserLogin.CurrReadAllOpt.ScaleInfo.Add(scale);

                    //品类
                    if (!selAll && !string.IsNullOrEmpty(config.CatIds))
                    {
                        // Child rows are inserted directly without reconciliation, since a new
                        // scale has none. Each row is also added to the cached list right away.
                        config.CatIds.Split(',').ToList().ForEach((item) =>
                        {
                            int catid = int.TryParse(item, out catid) ? catid : 0;
                            ScaleRangeCategory model = new ScaleRangeCategory();
                            model.scaleId = scaleId;
                            model.localId = Guid.NewGuid().ToString();
                            model.scaleLocalId = scale.localId;
                            model.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                            model.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                            model.categoryId = catid;
                            model.createBy = cashierName;
                            model.createAt = DateTime.Now;
                            model.lastUpdateBy = cashierName;
                            model.lastUpdateAt = DateTime.Now;
                            dbContext.ScaleRangeCategory.InsertOnSubmit(model);
                            CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.Add(model);
                        });
                    }
                    //商品
                    if (!string.IsNullOrEmpty(config.GoodsIds))
                    {
                        config.GoodsIds.Split(',').ToList().ForEach((item) =>
                        {
                            int goodsId = int.TryParse(item, out goodsId) ? goodsId : 0;
                            ScaleRangeGoods model = new ScaleRangeGoods();
                            model.localId = Guid.NewGuid().ToString();
                            model.scaleLocalId = scale.localId;
                            model.scaleId = scaleId;
                            model.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                            model.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                            model.goodsId = goodsId;
                            model.createBy = cashierName;
                            model.createAt = DateTime.Now;
                            model.lastUpdateBy = cashierName;
                            model.lastUpdateAt = DateTime.Now;
                            dbContext.ScaleRangeGoods.InsertOnSubmit(model);
                            CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.Add(model);
                        });
                    }
                    //热键处理
                    if (config.HotKeyModel != null && config.HotKeyModel.Count > 0)
                    {
                        config.HotKeyModel.ForEach((item) =>
                        {
                            // Uses the same PLU lookup as the upload, so unmatched hotkeys are
                            // skipped in both places.
                            belbebex.pos.goods.models.Item goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(x => x.weighplu == item.strPLU && !x.isdeleted).FirstOrDefault();
                            if (goods != null)
                            {
                                ScaleHotkeys model = new ScaleHotkeys();
                                model.localId = Guid.NewGuid().ToString();
                                model.scaleLocalId = scale.localId;
                                model.scaleId = scaleId;
                                model.tenantId = Convert.ToInt64(CurrUserLogin.PosTenantId);
                                model.branchId = Convert.ToInt64(CurrUserLogin.BranchId);
                                model.hotKeys = item.strHotkey;
                                model.goodsId = goods.id;
                                model.createBy = cashierName;
                                model.createAt = DateTime.Now;
                                model.lastUpdateBy = cashierName;
                                model.lastUpdateAt = DateTime.Now;
                                dbContext.ScaleHotkeys.InsertOnSubmit(model);
                                CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.Add(model);
                            }
                        });
                    }
                }
                // Writes all pending inserts, updates and deletes from either branch. If it
                // throws, the catch returns false, and the in-memory lists changed above stay as
                // they are.
                dbContext.SubmitChanges();
                result = true;
                return result;
            }
            catch (Exception)
            {
                // Any exception during the database work ends here without logging, and callers
                // see only false.
                return false;
            }
            finally
            {
                if (isDatabaseChanged)
                {
                    dbContext.Connection.Close();
                    dbContext.Dispose();
                }
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// 查询所有的一级品类
        /// </summary>
        /// <returns></returns>
        public List<Category> GetCategories1()
        {
            // Each category query opens its own connection and context, and the using blocks
            // dispose both.
            using (IDbConnection dbConnection = ReadAllOpt.GetConnectionNew())
            using (CashierDataContext dbContext = new CashierDataContext(dbConnection))
            {
                try
                {
                    if (dbContext.Connection.State == ConnectionState.Closed) dbContext.Connection.Open();
                    // Returns top-level categories: not deleted, parentid 0 or below, and not
                    // named 套餐 after trimming.
                    var fistCatesQuery = dbContext.Category
                            .Where(x => !x.isdeleted && x.parentid <= 0 && x.catname.Trim() != "套餐")
                            .ToList();

                    return fistCatesQuery;
                }
                catch (Exception)
                {
                    // Returns null rather than an empty list on failure, so callers must check for
                    // null.
                    return null;
                }
            }
        }

        /// <summary>
        /// 通过一级品类ID查询二级品类
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public List<Category> GetCategories2ByParentId(int parentId)
        {
            // Returns every non-deleted category whose parentid equals parentId. On any error it
            // returns null rather than an empty list.
            using (IDbConnection dbConnection = ReadAllOpt.GetConnectionNew())
            using (CashierDataContext dbContext = new CashierDataContext(dbConnection))
                try
                {
                    if (dbContext.Connection.State == ConnectionState.Closed) dbContext.Connection.Open();
                    var query = dbContext.Category
                        .Where(x => !x.isdeleted && x.parentid == parentId);

                    return query.ToList();
                }
                catch (Exception)
                {
                    return null;
                }
        }
        /// <summary>
        /// Builds a map from modelType code to modelName. With ScaleDataSync on, the server is
        /// asked first. When sync is off, the call fails or the server returns nothing, nine
        /// built-in entries are used instead.
        /// </summary>
        public Dictionary<string, string> GetScaleModelWrapper()
        {
            Dictionary<string, string> r = new Dictionary<string, string>();


            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync)
            {
                try
                {
                    string rsp = PosApi.GetScaleModelWrapper("");
                    JObject jsonrsp = JsonUtil.JsonToJObject(rsp);
                    // Any exception during the call or the parsing is swallowed, leaving the map
                    // empty so the fallback applies.
                    if (jsonrsp["isSuccess"].ToString().ToUpper() == "TRUE")
                    {
                        JArray banners = (JArray)jsonrsp["data"];
                        if (banners != null && banners.Count > 0)
                        {
                            foreach (var b in banners)
                            {
                                // Duplicate modelType codes keep the first name returned.
                                if (!r.ContainsKey(b["modelType"].ToString()))
                                {
                                    r.Add(b["modelType"].ToString(), b["modelName"].ToString());
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // r is never null here. Only an empty map switches to the built-in list, so a server
            // list is never merged with it.
            if (r == null || r.Count == 0)
            {
                r.Add("dhTM-15Ab", "大华 TM-15Ab");
                r.Add("djLS6X", "顶尖 LS6X");
                r.Add("ysTM", "友声 TM-xA");
                r.Add("rd", "容大条码秤");
                r.Add("tldASC", "托利多 ASC-JJ(RL00)");
                r.Add("tld", "托利多(通用)");
                r.Add("sgSM80-110", "寺冈条码秤(SM80/SM100/SM110)");
                r.Add("sgSM120/110NP", "寺冈条码秤(SM120/SM110NP)");
                r.Add("tgFBa", "太航 FBa");
            }
            return r;
        }
    }
}
