/*
 * Loads the till's settings from the local cashier database into the shared
 * CurrUserLogin.CurrReadAllOpt object: print settings, the distribute-scale flag, second-screen
 * settings, branch settings, shortcut keys and their button order. ReadPosConfig first parses the
 * newest non-deleted print config, then CheckPosConfigNull fills any empty sections with defaults.
 * Only when no "currentVerison" option row exists does InitPosConfig run, once. It turns the
 * LocalPrint section into print plans for printers installed on this machine (found through
 * CheckDrive) and saves the merged config back. Each later read replaces or resets part of the
 * shared state, so the order of these calls matters.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.@extension;
using belbebex.pos.utils;
using belbebex.pos.product;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosPrintUtil;
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        public static void ReadPosConfig(CashierDataContext cashierData)
        {
            //普通打印设置获取
            var _poscconfig = cashierData.PosConfig.Where(oo => oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault();
            // A parse failure here also skips the distribute-scale step below, leaving
            // IsDistributeScale at its previous value.
            try
            {
                if (_poscconfig != null)
                {
                    CurrUserLogin.CurrReadAllOpt.PosConfig = JsonUtil.JsonToObject<PosConfigS>(_poscconfig.config);
                    // The test is a plain substring search on the raw JSON text, not a check of
                    // the parsed members.
                    if (_poscconfig.config.Contains("BillPrint") && CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null)
                    {
                        // When the stored JSON never mentions IsPrintMember, printing member
                        // details is turned on instead of keeping the value the deserializer
                        // produced.
                        if (!_poscconfig.config.Contains("IsPrintMember"))
                        {
                            CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintMember = true;
                        }
                        // A missing or non-positive order number becomes 2, except when Business
                        // is "5". For example, 0 with Business "3" becomes 2, while 0 with
                        // Business "5" stays 0.
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum <= 0&&!(CurrUserLogin.Business=="5"))
                        {
                            CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintOrderNum = 2;
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintGuide <= 0)
                        {
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint != null)
                    {
                        // BillPrint exists but the raw text lacks "BillPrint", so IsPrintMember is
                        // forced on here as well.
                        CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintMember = true;
                    }                  
                }
                // The flag is true only if a non-deleted isDistributeScale row exists whose config
                // is exactly "1". Any other value, or no row, gives false.
                if (cashierData.PosConfig.Where(oo => oo.packagename == "isDistributeScale" && oo.config == "1" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault() != null)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDistributeScale = true;
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDistributeScale = false;
                }
            }
            catch (Exception ex)
            {
                _log.Error("ReadPosConfig", ex);
                // A fresh empty PosConfigS replaces any half-read object; CheckPosConfigNull then
                // fills in its sections.
                CurrUserLogin.CurrReadAllOpt.PosConfig = new PosConfigS();
            }
            _log.Info("检查打印设置非空");
            // This must run before InitPosConfig and the shortcut code below. Those read
            // BillPrint, ChudaPrint, TakeFood, ComPrint and WebPrint without checking for null.
            CheckPosConfigNull();

            try
            {
                // The presence of this option row marks the one-time print migration as done.
                var currentVerison = cashierData.PosOpt.Where(oo => oo.OptName == "currentVerison").FirstOrDefault();

                var verison = POSInformation.Version;

                // If InitPosConfig throws, the marker row is not inserted, so the migration is
                // tried again on the next call. If it returns early with nothing to migrate, the
                // marker is still written.
                if (currentVerison == null)
                {
                    InitPosConfig(cashierData, _poscconfig);
                    var infomation = new PosOpt()
                    {
                        Ftype = "0",
                        OptName = "currentVerison",
                        OptValue = verison
                    };
                    // The version stored is the running POSInformation.Version at the time of the
                    // first run.
                    cashierData.PosOpt.InsertOnSubmit(infomation);
                    cashierData.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                _log.Error("初始打印方案出错", ex);
            }

            //大屏设置获取
            var _screenconfig = cashierData.PosConfig.Where(oo => oo.packagename == "screenconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault();
            try
            {
                // With no screen config row, or on a parse error, DoubleScreen becomes a default
                // DoubleScreenS, so it is never left null by this block.
                if (_screenconfig != null)
                {
                    CurrUserLogin.CurrReadAllOpt.DoubleScreen = JsonUtil.JsonToObject<DoubleScreenS>(_screenconfig.config);
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.DoubleScreen = new DoubleScreenS();
                }
            }
            catch (Exception ex)
            {
                _log.Error("ReadPosConfig", ex);
                CurrUserLogin.CurrReadAllOpt.DoubleScreen = new DoubleScreenS();
            }
            //是否分店设置
            var _branchSetconfig = cashierData.PosConfig.Where(oo => oo.packagename == "branchSet.pos" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault();
            ReloadDoubleScreenConfig(cashierData, true);

            // With no branchSet.pos row, branchSet keeps whatever value it already had.
            if (_branchSetconfig != null)
            {
                // Only the "data" member is used. When it is missing, null is passed on instead of
                // a JSON string.
                var _buss = JsonUtil.JsonToJObject(_branchSetconfig.config)["data"];
                CurrUserLogin.CurrReadAllOpt.branchSet = JsonUtil.JsonToObject<BranchSet>(_buss == null ? null : _buss.ToString());
            }
            // VideoInfos is made non-null after the reload, so later code can enumerate it without
            // a check.
            if (CurrUserLogin.CurrReadAllOpt.DoubleScreen.VideoInfos == null)
            {
                CurrUserLogin.CurrReadAllOpt.DoubleScreen.VideoInfos = new List<VideoInfo>();
            }
            
            // Every shortcut key row is loaded, with no filtering.
            CurrUserLogin.CurrReadAllOpt.PosShortcutKeys = cashierData.ShortcutKey.Select(oo => oo).ToList();
            // The order list is reset on every call, so calling this method again does not stack
            // up duplicates.
            CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList = new List<ShortCutSort>();
            // Uses the config text of the first matching row.
            var sortListStr = cashierData.PosConfig.Where(config => config.packagename == "ShortCutSort.pos").Select(config => config.config).FirstOrDefault();
            if (!string.IsNullOrEmpty(sortListStr))
            {
                // The text must be a JSON array. Each element becomes one ShortCutSort, with
                // missing fields falling back to "", false or 0.
                var shortCutSorts = JsonUtil.JsonToObject<Newtonsoft.Json.Linq.JArray>(sortListStr);
                if (shortCutSorts != null)
                    foreach (var jToken in shortCutSorts)
                    {
                        var scs = new
                            ShortCutSort
                        {
                            BtnName = DataExtensions.Obj2String(jToken["BtnName"], ""),
                            IsShow = DataExtensions.Obj2Bool(jToken["IsShow"]),
                            Sort = DataExtensions.Obj2Int(jToken["Sort"], 0),
                            ShortCutControlName = DataExtensions.Obj2String(jToken["ShortCutControlName"], ""),
                            BtnText = DataExtensions.Obj2String(jToken["BtnText"], "")
                        };
                        // A BtnName already in the list makes the whole method return, so no later
                        // entries are read. Input A, B, A, C leaves the list as A, B.
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList != null && CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.FirstOrDefault(p => p.BtnName == scs.BtnName) != null)
                        {
                            return;
                        }
                        if (CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList != null)
                            CurrUserLogin.CurrReadAllOpt.PosConfig.ShortCutSortList.Add(scs);
                    }
            }
        }
        /// <summary>
        /// Moves the legacy LocalPrint section into PosPrintPlan rows and rewrites printconfig.pos.
        /// It does nothing when there is no stored row or no LocalPrint object.
        /// </summary>
        private static void InitPosConfig(CashierDataContext cashierData, belbebex.pos.model.cashierdb.table.PosConfig pp)
        {
            if (pp == null)
            {
                return;
            }
            //获取每行文字
            var jd = (JObject)JsonUtil.JsonToJObject(pp.config)["LocalPrint"];

            if (jd == null)
            {
                return;
            }
            
           

            // An empty or missing footer line leaves the existing row text as it is.
            string tmpObj = (string)jd["BottomFirstCol"];
            if (!string.IsNullOrEmpty(tmpObj))
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.FirstRow = tmpObj;
            }

            tmpObj = (string)jd["BottomSecondCol"];
            if (!string.IsNullOrEmpty(tmpObj))
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.SencondRow = tmpObj;
            }

            tmpObj = (string)jd["BottomThirdCol"];
            if (!string.IsNullOrEmpty(tmpObj))
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.ThirdRow = tmpObj;
            }
            //店名
            CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.Head = CurrUserLogin.BranchName;
            // Migration always turns member printing on and sets the receipt head to the current
            // branch name.
            CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintMember = true;
            //检查本地打印设置有则使用
           List<DriverPrint> _driverPrints = new List<DriverPrint>();
            // The list passed in is empty, so CheckDrive builds it only from the printers
            // installed on this machine.
            _driverPrints = CheckDrive(_driverPrints);
            CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = _driverPrints;
            // A value above zero means the section was enabled in the legacy settings. _plancount
            // numbers the bill and take-food plans in order: with both present they get suffixes 0
            // and 1.
            int tmpview = PosConvert.GetValueByObj(jd, "BillPrint");
            int _plancount = 0;
            //账单打印机
            if (tmpview > 0)
            {
                tmpObj = (string)jd["BillPrintName"];
                if (!string.IsNullOrEmpty(tmpObj))
                {
                    // A plan is created only when the saved printer name matches an installed
                    // printer. An unmatched name is skipped quietly.
                    DriverPrint pppp = _driverPrints.Find(p => p.PrintName == tmpObj);


                    if (pppp != null)
                    {
                        var _dt = new PosPrintPlan();
                        _dt.planname = "驱动账单" + _plancount;
                        _plancount++;
                        _dt.bottomblank = 0;
                        _dt.leftmargin = 0;
                        _dt.localid = Guid.NewGuid().ToString();

                        tmpview = PosConvert.GetValueByObj(jd, "BillPrintPapertype");
                        // Negative paper types are clamped to 0. The kitchen and take-food
                        // sections below do the same.
                        if (tmpview < 0)
                        {
                            tmpview = 0;
                        }
                        _dt.papertype = tmpview;
                        // plantype tells the sections apart: this code uses 0 for bill, 1 for
                        // kitchen and 2 for take-food plans.
                        _dt.plantype = 0;
                        _dt.posprintid = pppp.PrintID;
                        _dt.printtype = 0;

                        // InsertOnSubmit only queues the row; the SubmitChanges at the end of the
                        // method writes it.
                        cashierData.PosPrintPlan.InsertOnSubmit(_dt);

                        CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.PrintCount = 1;

                    }
                }

            }
            //厨打机
            tmpview = PosConvert.GetValueByObj(jd, "ChudaPrint");
            if (tmpview > 0)
            {
                tmpObj = (string)jd["ChudaPrintName"];
                if (!string.IsNullOrEmpty(tmpObj))
                {
                    DriverPrint pppp = _driverPrints.Find(p => p.PrintName == tmpObj);
                    if (pppp != null)
                    {
                        var _dt = new PosPrintPlan();
                        // The kitchen plan gets a fixed name and does not advance _plancount.
                        _dt.planname = "默认方案";
                        _dt.bottomblank = 0;
                        _dt.leftmargin = 0;
                        _dt.localid = Guid.NewGuid().ToString();

                        tmpview = PosConvert.GetValueByObj(jd, "ChudaPrintPapertype");
                        if (tmpview < 0)
                        {
                            tmpview = 0;
                        }
                        _dt.papertype = tmpview;
                        _dt.plantype = 1;
                        _dt.posprintid = pppp.PrintID;
                        _dt.printtype = 0;
                        cashierData.PosPrintPlan.InsertOnSubmit(_dt);

                        CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintCount = 1;
                        // Migrated kitchen printing uses font size 2, overriding the size 1
                        // defaults set by CheckPosConfigNull.
                        CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.DetailFontSize = 2;
                        CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.HeadFontSize = 2;
                        CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.SqecFontSize = 2;

                    }
                }
            }
            //划菜机
            tmpview = PosConvert.GetValueByObj(jd, "TakeGoodPrint");
            if (tmpview > 0)
            {
                tmpObj = (string)jd["TakeGoodPrintName"];
                if (!string.IsNullOrEmpty(tmpObj))
                {
                    DriverPrint pppp = _driverPrints.Find(p => p.PrintName == tmpObj);
                    if (pppp != null)
                    {
                        var _dt = new PosPrintPlan();
                        _dt.planname = "驱动划菜" + _plancount;
                        _plancount++;
                        _dt.bottomblank = 0;
                        _dt.leftmargin = 0;
                        _dt.localid = Guid.NewGuid().ToString();

                        tmpview = PosConvert.GetValueByObj(jd, "TakeGoodPrintPapertype");
                        _dt.papertype = tmpview;
                        if (_dt.papertype < 0)
                            _dt.papertype = 0;
                        _dt.plantype = 2;
                        _dt.posprintid = pppp.PrintID;
                        _dt.printtype = 0;
                        cashierData.PosPrintPlan.InsertOnSubmit(_dt);

                        CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood.PrintCount = 1;
                    }
                }
            }

            // Every serial and network printer entry gets a new GUID ID before the config is
            // saved.
            foreach (var item in CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint)
            {
                item.ID = Guid.NewGuid().ToString();
            }

            foreach (var item in CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint)
            {
                item.ID = Guid.NewGuid().ToString();
            }


            // Dates inside the config are serialized in the given format.
            string sqlEx = JsonUtil.ObjectToJson(CurrUserLogin.CurrReadAllOpt.PosConfig, "yyyy-MM-dd HH:mm:ss");
            if (cashierData.PosConfig.Where(oo => oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).FirstOrDefault() != null)
            {
                // Updating pp in place changes the tracked row, and this SubmitChanges also
                // flushes the queued plan inserts.
                pp.config = sqlEx;
                cashierData.SubmitChanges();
            }
            else
            {
                // When no live row is found, a new printconfig.pos row is inserted with id 1.
                belbebex.pos.model.cashierdb.table.PosConfig item = new belbebex.pos.model.cashierdb.table.PosConfig();
                item.localid = (Guid.NewGuid()).ToString();
                item.id = 1;
                item.isdeleted = false;
                item.config = sqlEx;
                item.packagename = ("printconfig.pos");
                cashierData.PosConfig.InsertOnSubmit(item);
                cashierData.SubmitChanges();
            }
        }

        /// <summary>
        /// 检查本地打印设置可用
        /// </summary>
        /// <param name="_driverPrints"></param>
        /// <returns></returns>
        private static List<DriverPrint> CheckDrive(List<DriverPrint> _driverPrints)
        {
            // Makes the list match the printers installed now. When both are non-empty, installed
            // printers missing from the list are added and entries no longer installed are
            // removed. Existing entries keep their IDs. For example, list {A, B} with installed
            // {B, C} gives {B (kept), C (new)}.
            List<string> str = new List<string>();
            str = PrinterUtility.GetLocalPrinters();
            if (str.Count > 0 && _driverPrints.Count > 0)
            {
                //检查打印机，是否全部在设置中
                foreach (var s in str)
                {
                    var item = _driverPrints.FirstOrDefault(p => p.PrintName == s);
                    if (item == null)
                    {
                        DriverPrint _item = new DriverPrint();
                        _item.PrintID = Guid.NewGuid().ToString();
                        _item.PrintName = s;
                        _item.PaperType = 0;
                        _item.IsChoosePaperType = false;
                        _driverPrints.Add(_item);
                    }
                }
                //检查设置中是否存在当前电脑配置
                List<DriverPrint> removeitemS = new List<DriverPrint>();
                foreach (var item in _driverPrints)
                {
                    var item2 = str.FirstOrDefault(p => p == item.PrintName);
                    if (string.IsNullOrEmpty(item2))
                    {
                        removeitemS.Add(item);
                    }
                }
                if (removeitemS.Count > 0)
                {
                    foreach (var removeitem in removeitemS)
                    {
                        _driverPrints.Remove(removeitem);
                    }
                }
            }
            else if (str.Count > 0)
            {
                _driverPrints = new List<DriverPrint>();
                foreach (var item in str)
                {
                    var _item = new DriverPrint();
                    _item.PrintID = Guid.NewGuid().ToString();
                    _item.PrintName = item;
                    _item.PaperType = 0;
                    _item.IsChoosePaperType = false;
                    _driverPrints.Add(_item);
                }
            }
            else
            {
                // With no installed printers the result is always empty, even if the input had
                // entries.
                _driverPrints = new List<DriverPrint>();
            }
            // Every returned printer gets its current status filled in.
            foreach (DriverPrint driverPrint in _driverPrints)
            {
                driverPrint.Status = PrinterUtility.GetPrinterStatus(driverPrint.PrintName);
            }
            return _driverPrints;
        }

        /// <summary>
        /// Replaces each null print section with defaults: printing code and head on, one copy, and
        /// size 1 fonts for kitchen printing. A BillPrint that already exists still has its Head
        /// overwritten with the current branch name.
        /// </summary>
        private static void CheckPosConfigNull()
        {           
            //检查账单打印设置空
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint == null)
            {
                var billPrintSet = new BillPrintS
                {
                    Head = CurrUserLogin.BranchName,
                    IsPrintCode = true,
                    IsPrintHead = true,
                    PrintCount = 1,
                    IsPrintMember = true
                };
                CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint = billPrintSet;
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.Head = CurrUserLogin.BranchName;
            }
            //检查厨打打印设置空
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint == null)
            {
                var setItem = new ChudaPrintS
                {
                    DetailFontSize = 1,
                    HeadFontSize = 1,
                    SqecFontSize = 1,
                    IsPrintCode = true,
                    IsPrintHead = true,
                    PrintCount = 1,
                    PrintType = 1
                };
                CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint = setItem;
            }

            //检查划菜打印打印设置空

            if (CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood == null)
            {
                var setItem = new TakeFoodPrintS();
                setItem.IsPrintCode = true;
                setItem.IsPrintHead = true;
                setItem.PrintCount = 1;
                setItem.Head = CurrUserLogin.BranchName;
                CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood = setItem;
            }
            //检查驱动打印设置
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.DriverPrint = new List<DriverPrint>();
            }
            //检查串口打印设置空
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.ComPrint = new List<ComPrints>();
            }

            if (CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.WebPrint = new List<WebPrintS>();
            }

            if (CurrUserLogin.CurrReadAllOpt.PosConfig.BuiltInPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.BuiltInPrint = new List<BuiltInPrints>();
            }

            if (CurrUserLogin.CurrReadAllOpt.PosConfig.UProtPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.UProtPrint = new List<UProtPrints>();
            }

            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ParallelPrint == null)
            {
                CurrUserLogin.CurrReadAllOpt.PosConfig.ParallelPrint = new List<ParallelPrints>();
            }

        }


        /// <summary>
        /// The default decides which words are tested, ignoring case. With false, only YES or TRUE
        /// gives true; with true, anything except NO or FALSE gives true. So "maybe" gives false or
        /// true depending on the default. Value must not be null, since ToUpper is called on it.
        /// </summary>
        bool StrToBoolDef(string Value, bool defValue)
        {
            if (!defValue)
                return Value.ToUpper() == "YES" || Value.ToUpper() == "TRUE";
            else
                return Value.ToUpper() != "NO" && Value.ToUpper() != "FALSE";
        }
    }
}
