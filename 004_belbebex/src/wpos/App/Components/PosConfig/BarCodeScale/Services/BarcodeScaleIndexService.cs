/*
 * Builds barcode-scale settings from the in-memory option cache, soft-deletes scales and pushes
 * weighed goods and hotkeys to scale hardware. GetBarcodeConfigs turns each enabled scale row into
 * a BarcodeScaleConfig, with its category, goods and supplier ranges and its hotkeys. DownPlu
 * takes such a config, gathers goods through GetDownGoodses, and picks a device factory from the
 * model name. Delete changes both the database and the cached lists in
 * CurrUserLogin.CurrReadAllOpt, so the two stay aligned. Delete asks the server first through
 * DelScaleInfo when scale sync is on.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.wpos.Service.melnolia.Cache.GoodsCategory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services
{
    public class BarcodeScaleIndexService
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(BarcodeScaleIndexService));

        /// <summary>
        /// Supplies the map from a scale's modelType to the model name. That name later chooses the
        /// device factory in DownPlu.
        /// </summary>
        readonly BarcodeScaleEditService _barcodeScaleEditService = new BarcodeScaleEditService();

        public BarcodeScaleIndexService()
        {

        }

        /// <summary>
        /// A scaleId of 0 or less returns every enabled, non-deleted scale ordered by createAt. A
        /// positive id narrows the result to that one scale, or to an empty list if it is disabled
        /// or deleted.
        /// </summary>
        public List<BarcodeScaleConfig> GetBarcodeConfigs(long scaleId = 0)
        {
            var resList = new List<BarcodeScaleConfig>();

            var _scaleModelWrapper = _barcodeScaleEditService.GetScaleModelWrapper();

            List<ScaleInfo> scales = new List<ScaleInfo>();

            if (scaleId > 0)
            {
                scales = CurrUserLogin.CurrReadAllOpt.ScaleInfo.Where(x => !x.isDeleted && x.id == scaleId && x.useStatus).OrderBy(x => x.createAt).ToList();
            }
            else
            {
                scales = CurrUserLogin.CurrReadAllOpt.ScaleInfo.Where(x => !x.isDeleted && x.useStatus).OrderBy(x => x.createAt).ToList();
            }


            if (scales != null && scales.Count > 0)
            {
                scales.ForEach(x =>
                {
                    var res = new BarcodeScaleConfig();
                    res.LocalId = x.localId;
                    res.id = x.id;
                    res.Ips = new List<string>() { x.ip };
                    res.Name = x.scaleName;
                    res.rangeAll = x.rangeAll;
                    res.rangeCategory = x.rangeCategory;
                    res.rangeGoods = x.rangeGoods;
                    res.rangeSupplier = x.rangeSupplier;
                    // If the modelType lookup throws, the name becomes empty, and DownPlu then
                    // rejects the config as an unsupported type.
                    try
                    {
                        res.BarcodeScaleType = _scaleModelWrapper[x.modelType];
                    }
                    catch
                    {
                        res.BarcodeScaleType = "";
                    }
                    res.useStatus = x.useStatus.Obj2Int();
                    res.ScaleCode = x.scaleCode;
                    // Range lists are only filled when the scale is not set to cover all goods.
                    // Each list is stored as comma-joined ids; for example, categories 3 and 7
                    // give "3,7".
                    if (!res.rangeAll)
                    {
                        if (res.rangeCategory)
                        {
                            // A range row belongs to the scale if it matches the server id (only
                            // when that id is positive) or the local id. This covers scales
                            // created offline that have no server id yet.
                            var catList = CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.FindAll(y => !y.isDeleted && ((x.id > 0 && y.scaleId == x.id) || (y.scaleLocalId == x.localId)));
                            res.CatIds = string.Join(",", catList.Select(y => y.categoryId));
                        }
                        if (res.rangeGoods)
                        {
                            var goodsList = CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.FindAll(y => !y.isDeleted && ((x.id > 0 && y.scaleId == x.id) || (y.scaleLocalId == x.localId)));
                            res.GoodsIds = string.Join(",", goodsList.Select(y => y.goodsId));
                        }
                        if (res.rangeSupplier)
                        {
                            var supplierList = CurrUserLogin.CurrReadAllOpt.ScaleRangeSupplier.FindAll(y => !y.isDeleted && ((x.id > 0 && y.scaleId == x.id) || (y.scaleLocalId == x.localId)));
                            res.SupplierIds = string.Join(",", supplierList.Select(y => y.supplierId));
                        }
                    }

                    // Hotkeys are always collected, whether or not rangeAll is set, using the same
                    // server-id-or-local-id match.
                    var hotKeyList = new List<HotKeyInfo>();
                    var hotKeyModelList = CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.FindAll(y => !y.isDeleted && ((x.id > 0 && y.scaleId == x.id) || (y.scaleLocalId == x.localId)));
                    foreach (var hotKey in hotKeyModelList)
                    {

                        var hk = new HotKeyInfo();

                        hk.strHotkey = hotKey.hotKeys;
                        hk.goodsId = hotKey.goodsId;

                        // The PLU code and unit are only set when a non-deleted PLU goods row
                        // exists for the hotkey's goods. Otherwise the hotkey keeps only its key
                        // string and goods id.
                        Item pluGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses.FindAll(y => y.id == hotKey.goodsId && !y.isdeleted).FirstOrDefault();
                        if (pluGoods != null)
                        {
                            hk.strPLU = pluGoods.weighplu;
                            // A pricetype of 0 maps to unit "1", and any other pricetype maps to
                            // "2".
                            hk.int_unit = pluGoods.pricetype == 0 ? "1" : "2";
                        }

                        hotKeyList.Add(hk);
                    }
                    res.HotKeyModel = hotKeyList;

                    resList.Add(res);

                });
            }

            return resList;
        }

        /// <summary>
        /// Returns true only after the scale and its related rows are marked deleted and the
        /// changes are submitted. It returns false when no row has this localId, when the server
        /// delete fails, or when any exception is caught.
        /// </summary>
        public bool Delete(string localId)
        {
            bool flag = false;
            // The shared database lock serializes this write with other users of ReadAllOpt's
            // connection.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var conn = ReadAllOpt.GetConnectionNew())
                    {
                        using (var db = new CashierDataContext(conn))
                        {
                            if (db.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }

                            var delModel = db.ScaleInfo.FirstOrDefault(x => x.localId == localId);
                            if (delModel != null)
                            {
                                // With scale sync on, a scale that already has a server id must be
                                // deleted on the server first. On failure the user sees the
                                // server's message and nothing local is changed.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleDataSync && delModel.id > 0)
                                {

                                    var errorMsg = string.Empty;
                                    if (!DelScaleInfo(delModel.id.ToString(), ref errorMsg))
                                    {
                                        var dlg = new belbebex.pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
                                        dlg.SetInit("删除称信息失败,称信息不同步:" + errorMsg, false, false);
                                        dlg.ShowDialog();
                                        return flag;
                                    }
                                }
                                // The cache drops rows outright, but in the database, rows are
                                // only flagged isDeleted. This is why readers of the cache don't
                                // need to filter this scale out.
                                CurrUserLogin.CurrReadAllOpt.ScaleInfo.RemoveAll(x => x.localId == localId && !x.isDeleted);
                                // Linked rows are matched by local id, or by server id when it is
                                // positive, the same rule GetBarcodeConfigs uses to read them.
                                var catModelList = db.ScaleRangeCategory.Where(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id)).ToList();
                                catModelList.ForEach(x => x.isDeleted = true);
                                CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory.RemoveAll(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id));

                                var goodsModelList = db.ScaleRangeGoods.Where(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id)).ToList();
                                goodsModelList.ForEach(x => x.isDeleted = true);
                                CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods.RemoveAll(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id));

                                var supModelList = db.ScaleRangeSupplier.Where(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id)).ToList();
                                supModelList.ForEach(x => x.isDeleted = true);
                                CurrUserLogin.CurrReadAllOpt.ScaleRangeSupplier.RemoveAll(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id));

                                var hotKeyModelList = db.ScaleHotkeys.Where(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id)).ToList();
                                hotKeyModelList.ForEach(x => x.isDeleted = true);
                                CurrUserLogin.CurrReadAllOpt.ScaleHotkeys.RemoveAll(x => x.scaleLocalId == localId || (delModel.id > 0 && x.scaleId == delModel.id));

                                delModel.isDeleted = true;

                                // One SubmitChanges writes the scale flag and all linked-row flags
                                // together.
                                db.SubmitChanges();
                                flag = true;
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            return flag;
        }

        /// <summary>
        /// Stores an integer option as its string form through ReadAllOpt.SetOptValue.
        /// </summary>
        public void SaveOpt(string optName, int value)
        {
            ReadAllOpt.SetOptValue(optName, value.ToString());
        }
        public void SavestringOpt(string optName, string value)
        {
            ReadAllOpt.SetOptValue(optName, value);
        }

        /// <summary>
        /// Returns an empty string on success, or a message describing why the push stopped. The
        /// scale's own code in the config is not sent; upperComputerCode is passed as ScaleCode
        /// instead.
        /// </summary>
        public string DownPlu(BarcodeScaleConfig scaleConfig, string upperComputerCode)
        {
            string res = string.Empty;

            // Goods come from the category or all-goods range and are then extended with the
            // explicitly listed goods ids from the cached PLU goods.
            var downGoodses = GetDownGoodses(scaleConfig.CatIds, scaleConfig.rangeAll);

            if (!string.IsNullOrEmpty(scaleConfig.GoodsIds))
            {
                var goodsIdArr = scaleConfig.GoodsIds.Split(',');
                var goodses = CurrCache.PluGoods.Where(g => goodsIdArr.Contains(g.id.ToString()) && !g.isdeleted).ToList();
                downGoodses.AddRange(goodses);
            }

            if (downGoodses == null || downGoodses.Count == 0)
            {
                res = "plu商品为空";
                return res;
            }

            // An empty model name, and the listed model names, are rejected before any factory is
            // looked up.
            if (string.IsNullOrEmpty(scaleConfig.BarcodeScaleType) || scaleConfig.BarcodeScaleType == "托利多b plus" || scaleConfig.BarcodeScaleType == "寺冈 SM-110" || scaleConfig.BarcodeScaleType == "寺冈 SM-120" || scaleConfig.BarcodeScaleType == "佰伦斯" || scaleConfig.BarcodeScaleType == "大华 TM-15Ab（AI版）")
            {
                res = "不支持的条码秤类型";
                return res;
            }
        
            _log.DebugFormat("条码称：{0}，下传商品：{1}", scaleConfig.Ip, string.Join("，", downGoodses.Select(x => x.id + "-" + x.saleprice)));
            var factory = GetBarcodeFactory(scaleConfig.BarcodeScaleType);
            // A model name without a factory leaves res empty, so the method skips the PLU push
            // and goes straight on to hotkeys.
            if (factory != null)
            {
                var downModel = new DownDataModel()
                {
                    Goodses = downGoodses,
                    Ips = scaleConfig.Ips,
                    BarcodeScaleType = scaleConfig.BarcodeScaleType,
                    IsAmountCode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode,
                    ScaleCode = upperComputerCode,
                    Name = scaleConfig.Name
                };
                var barcodeScale = factory.GetBarcodeScale();
                res = barcodeScale.DownPlu(downModel);
            }
            // A non-empty result from the PLU push is an error, and hotkeys are then not sent.
            if (!string.IsNullOrEmpty(res))
            {
                return res;
            }

            //标签
            var hkModel = new MakeHotKeyModel();
            hkModel.HotKeyInfo = scaleConfig.HotKeyModel;
            hkModel.Ips = scaleConfig.Ips;

            // The hotkey push runs on a background task, and this method does not wait for it. The
            // string returned to the caller comes from the PLU step.
            if (hkModel.HotKeyInfo != null && hkModel.HotKeyInfo.Count > 0)
            {
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    IBarcodeScaleFactory factoryHotkey;
                    // This switch has no case for the model handled by DaHuaFactory, so that model
                    // gets PLU data but no hotkeys.
                    switch (scaleConfig.BarcodeScaleType)
                    {
                        case "容大条码秤":
                            factoryHotkey = new RongDaFactory();
                            break;
                        case "托利多 ASC-JJ(RL00)":
                        case "托利多(通用)":
                            factoryHotkey = new TuoLiDuoFactory(scaleConfig.BarcodeScaleType);
                            break;
                        case "寺冈条码秤(SM120/SM110NP)":
                        case "寺冈条码秤(SM80/SM100/SM110)":
                            factoryHotkey = new SiGangFactory(scaleConfig.BarcodeScaleType);
                            break;
                        case "太航 FBa":
                            factoryHotkey = new TaiHangFactory();
                            break;
                        case "友声 TM-xA":
                            factoryHotkey = new YouShengFactory();
                            break;
                        case "顶尖 LS6X":
                            factoryHotkey = new DingJianFactory();
                            break;
                        default:
                            factoryHotkey = null;
                            break;
                    }
                    if (factoryHotkey != null)
                    {
                        var barcodeScaleHotKey = factoryHotkey.GetBarcodeScale();
                        res = barcodeScaleHotKey.MakeHotKey(hkModel);
                    }
                    return res;
                }).ContinueWith(x =>
                {
                    if (!string.IsNullOrEmpty(x.Result))
                    {
                        res = x.Result;
                        return res;
                    }

                    return res;
                }));
            }

            return res;
        }

        /// <summary>
        /// Maps a model name to its device factory. Any name not listed here gives null.
        /// </summary>
        private IBarcodeScaleFactory GetBarcodeFactory(string barcodeScaleType)
        {
            switch (barcodeScaleType)
            {
                case "大华 TM-15Ab":
                    return new DaHuaFactory();
                case "友声 TM-xA":
                    return new YouShengFactory();
                case "顶尖 LS6X":
                    return new DingJianFactory();
                case "托利多(通用)":
                case "托利多 ASC-JJ(RL00)":
                    return new TuoLiDuoFactory(barcodeScaleType);
                case "寺冈条码秤(SM120/SM110NP)":
                case "寺冈条码秤(SM80/SM100/SM110)":
                    return new SiGangFactory(barcodeScaleType);
                case "太航 FBa":
                    return new TaiHangFactory();
                case "容大条码秤":
                    return new RongDaFactory();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only non-deleted goods with a weigh PLU that is neither empty nor "0" qualify. Results
        /// are sorted by neworderid, highest first.
        /// </summary>
        private List<Item> GetDownGoodses(string catIds, bool rangeAll)
        {
            var goodses = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses.Where(x => !x.isdeleted && !string.IsNullOrEmpty(x.weighplu) && x.weighplu != "0");
            if (rangeAll)
            {
                return goodses.OrderByDescending(x => x.neworderid).ToList();
            }
            else if (!string.IsNullOrEmpty(catIds))
            {
                // Each category id must parse as an integer, otherwise Convert.ToInt32 throws. For
                // example, catIds "5", where 5 is a first-level category with children 51 and 52,
                // expands to 5, 51 and 52.
                var catArr = catIds.Split(',').ToList().ConvertAll(s => Convert.ToInt32(s));
                var firstCats = CurrCache.FirstCategoryCacheModels_PrePack.FindAll(x => catArr.Contains(x.FirstCategory.id));
                foreach (var firCat in firstCats)
                {
                    catArr.AddRange(firCat.SecondCategoryListCache.Select(x => x.SecondCategory.id));
                }
                //关联到一级分类时，对应的二级分类商品也要下传
                return goodses.Where(x => catArr.Contains(x.catid)).OrderByDescending(x => x.neworderid).ToList();
            }
            else
            {
                // With no category ids and rangeAll off, this list is empty, so DownPlu relies on
                // explicit goods ids alone.
                return new List<Item>();
            }
        }

        /// <summary>
        /// Calls the server delete for the given ids and reads the JSON reply. isSuccess is
        /// compared without regard to case, and errorMsg is set from data on success and failure
        /// alike.
        /// </summary>
        public bool DelScaleInfo(string ids, ref string errorMsg)
        {
            bool flag = false;
            JObject jo = belbebex.pos.utils.JsonUtil.JsonToJObject(PosApi.DelScaleInfo(ids));
            if (jo["isSuccess"].ToString().ToUpper() == "TRUE")
            {
                flag = true;
            }
            errorMsg = (string)jo["data"];
            return flag;
        }
    }
}
