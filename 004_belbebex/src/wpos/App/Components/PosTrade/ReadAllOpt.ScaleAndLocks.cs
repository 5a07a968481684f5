/*
 * Loads barcode-scale settings for the logged-in session and holds shared static state for
 * ReadAllOpt. ReadScaleInfo first converts legacy JSON rows of the BarcodeConfig package in
 * PosConfig into scale records through BarcodeScaleEditService, marks each handled row deleted,
 * and submits the changes on the passed CashierDataContext. It then copies the non-deleted scale
 * info, range and hotkey tables into CurrUserLogin.CurrReadAllOpt. Alongside sit scan-order flags,
 * an input-language check and static lock objects.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.goods.models;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        static readonly ILog _log = LogManager.GetLogger(typeof(ReadAllOpt));
        static PosTableBc _posTableBc = new PosTableBc();
        /// <summary>
        /// One shared instance both supplies the scale type map and saves migrated configs.
        /// </summary>
        static BarcodeScaleEditService _barcodeScaleEditService = new BarcodeScaleEditService();
        /// <summary>
        /// 线上单，扫码接单
        /// </summary>
        public static bool isScanOrder = false;
        /// <summary>
        /// 线下单，扫码点单
        /// </summary>
        public static bool isScanOrder_local = false;

        /// <summary>
        /// Plain holder for a card number, its stored amount and a success flag.
        /// </summary>
        public class VipCardStore
        {
            public string vipcardNum;
            public decimal vipStore;
            public bool isSuccess;
        }
        /// <summary>
        /// Requires an open context; it edits PosConfig rows and may add scale records through it
        /// before caching.
        /// </summary>
        public static void ReadScaleInfo(CashierDataContext mybasicMsg)
        {
            try
            {
                // A null isdeleted counts as not deleted, so such rows are migrated.
                var mybasicMsgPosConfig = mybasicMsg.PosConfig.Where(x => x.packagename == "BarcodeConfig" && !(x.isdeleted ?? false)).ToList();
                // With no config rows the migration is skipped, but the cache refresh below still
                // runs.
                if (mybasicMsgPosConfig != null && mybasicMsgPosConfig.Count > 0)
                {
                    // IPs migrated during this pass, so only the first config row per IP becomes a
                    // scale.
                    List<string> ips = new List<string>();
                    //处理本地数据脏数据
                    mybasicMsgPosConfig.ForEach(x =>
                    {
                        // Rows with blank config are left as they are and not marked deleted.
                        if (!string.IsNullOrWhiteSpace(x.config))
                        {
                            var mybasicMsgData = JsonUtil.JsonToObject<belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models.BarcodeScaleConfig>(x.config);
                            if (mybasicMsgData != null)
                            {
                                if (!ips.Contains(mybasicMsgData.Ip))
                                {
                                    // If a live scale already has this IP, the config row is
                                    // redundant and is marked deleted instead.
                                    if (mybasicMsg.ScaleInfo.Where(y => y.ip == mybasicMsgData.Ip && y.isDeleted == false).FirstOrDefault() == null)
                                    {
                                        ips.Add(mybasicMsgData.Ip);
                                        // If the type map is empty, the row stays undeleted and is
                                        // retried on a later call.
                                        var mybasicMsgScalev = _barcodeScaleEditService.GetScaleModelWrapper();
                                        if (mybasicMsgScalev?.Count > 0)
                                        {
                                            // Four stored type names are rewritten to the spacing
                                            // used by the map values so the lookup below can match
                                            // them.
                                            string slot = mybasicMsgData.BarcodeScaleType;
                                            if (slot == "顶尖LS6X")
                                            {
                                                slot = "顶尖 LS6X";
                                            }
                                            if (slot == "托利多ASC-JJ(RL00)")
                                            {
                                                slot = "托利多 ASC-JJ(RL00)";
                                            }
                                            if (slot == "托利多 (通用)")
                                            {
                                                slot = "托利多(通用)";
                                            }
                                            if (slot == "太航FBa")
                                            {
                                                slot = "太航 FBa";
                                            }
                                            // The stored type changes from its display name to the
                                            // map key that matches it.
                                            mybasicMsgData.BarcodeScaleType = mybasicMsgScalev.FirstOrDefault(y => y.Value == slot).Key;
                                            if (slot == "友声 TM-xA")
                                            {
                                                // For this type, each hotkey's keyCode is copied
                                                // into strHotkey before saving.
                                                if (mybasicMsgData.HotKeyModel != null && mybasicMsgData.HotKeyModel.Count > 0)
                                                {
                                                    mybasicMsgData.HotKeyModel.ForEach(y =>
                                                    {
                                                        y.strHotkey = y.keyCode;
                                                    });
                                                }
                                            }
                                            // The row is marked deleted only when Save reports
                                            // success, so failed saves are retried next time.
                                            if (_barcodeScaleEditService.Save(mybasicMsgData, true, mybasicMsg))
                                            {
                                                x.isdeleted = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        x.isdeleted = true;
                                    }
                                }
                                else
                                {
                                    // A later row repeating an IP already migrated in this pass is
                                    // dropped.
                                    x.isdeleted = true;
                                }
                            }
                        }
                    });
                    // Persists the isdeleted flags set above in one submit.
                    mybasicMsg.SubmitChanges();
                }
                // Runs after the submit, so the cached lists reflect the state the migration left.
                CurrUserLogin.CurrReadAllOpt.ScaleInfo = mybasicMsg.ScaleInfo.Where(o => o.isDeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.ScaleRangeCategory = mybasicMsg.ScaleRangeCategory.Where(o => o.isDeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.ScaleRangeGoods = mybasicMsg.ScaleRangeGoods.Where(o => o.isDeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.ScaleRangeSupplier = mybasicMsg.ScaleRangeSupplier.Where(o => o.isDeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.ScaleHotkeys = mybasicMsg.ScaleHotkeys.Where(o => o.isDeleted == false).ToList();
            }
            catch (Exception ex)
            {
                // An exception before SubmitChanges leaves the flags unsaved, and any exception
                // skips the rest of the cache refresh.
                _log.Error(nameof(ReadScaleInfo), ex);
            }
        }


        /// <summary>
        /// 是否是中文输入法
        /// </summary>
        /// <returns></returns>
        public static bool IsChineseInputMethod()
        {
            // Matches on the culture name prefix, e.g. "zh-CN" gives true and "en-US" false; a
            // name without the dash does not match.
            return System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.Name.StartsWith("zh-",StringComparison.OrdinalIgnoreCase);
        }
        public static string DefaultDbConnStr = "";

        /// <summary>
        /// Static readonly so every lock on these objects shares one monitor that cannot be
        /// reassigned.
        /// </summary>
        public static readonly object _dbLock = new object();
        public static readonly object _menuLock = new object();
        public static readonly object _alertPrintLock = new object();
        public static readonly object _printLock = new object();
    }
}
