/*
 * Holds the shared state of a point-of-sale session in public fields: trade, payment, print,
 * screen, scale, table and trace settings, plus a cached online payment-code list and a guide list
 * that loads on demand. The constructor clears the auth-card values on CurrUserLogin and reads the
 * cashier options through ReadParam. Only after that does it create GuadanDic. The static
 * InitParam takes a server configuration and writes the print config, the print plans and the
 * option rows into BasicInfor.db in one transaction, copying selected options into
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm as it goes. The connection helpers build SQLite
 * connections for three database files and also set the static DefaultDbConnStr and IsDemo, which
 * later code reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.pos.context;
using System.IO;
using log4net;
using belbebex.pos.model.cashierdb.table;
using System.Data.Common;
using Newtonsoft.Json;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using DoubleScreenModel = belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig.BarCodeScale;
using System.Windows.Forms;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.Components.PosWeb.Models;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.pos.@extension;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        #region 属性

        /// <summary>
        /// Null until the first read of PaymentCodeListOnline fills it. The getter returns this
        /// same list object, so a caller that adds or removes codes changes what every later read
        /// sees.
        /// </summary>
        private List<string> _paymentCodeListOnline;
        /// <summary>
        ///     在线的支付
        /// </summary>
        public List<string> PaymentCodeListOnline
        {
            // Built on first read and cached. CurrUserLogin.IsMelnolia is checked only then, so
            // changing it afterwards does not switch the list between the [0] and [1] codes.
            get
            {
                if (_paymentCodeListOnline == null)
                {
                    _paymentCodeListOnline = new List<string>();
                    // Both branches add the same ten payment kinds in the same order. Only the
                    // index into each PaymentConst entry differs, so a position in the list means
                    // the same kind either way.
                    if (!CurrUserLogin.IsMelnolia)
                    {
                        _paymentCodeListOnline.Add(PaymentConst.UNIONPAY_CARD[0]);
                        _paymentCodeListOnline.Add(PaymentConst.ALIPAY[0]);
                        _paymentCodeListOnline.Add(PaymentConst.WXPAY[0]);
                        _paymentCodeListOnline.Add(PaymentConst.INTEGRAL[0]);
                        _paymentCodeListOnline.Add(PaymentConst.STORED_CARD[0]);
                        _paymentCodeListOnline.Add(PaymentConst.HZF[0]);
                        _paymentCodeListOnline.Add(PaymentConst.COUPONS[0]);
                        _paymentCodeListOnline.Add(PaymentConst.MEITUAN_GROUPING[0]);
                        _paymentCodeListOnline.Add(PaymentConst.PREPAID_CARD[0]);
                        _paymentCodeListOnline.Add(PaymentConst.MIYA_COUPONS[0]);
                    }
                    else
                    {
                        _paymentCodeListOnline.Add(PaymentConst.UNIONPAY_CARD[1]);
                        _paymentCodeListOnline.Add(PaymentConst.ALIPAY[1]);
                        _paymentCodeListOnline.Add(PaymentConst.WXPAY[1]);
                        _paymentCodeListOnline.Add(PaymentConst.INTEGRAL[1]);
                        _paymentCodeListOnline.Add(PaymentConst.STORED_CARD[1]);
                        _paymentCodeListOnline.Add(PaymentConst.HZF[1]);
                        _paymentCodeListOnline.Add(PaymentConst.COUPONS[1]);
                        _paymentCodeListOnline.Add(PaymentConst.MEITUAN_GROUPING[1]);
                        _paymentCodeListOnline.Add(PaymentConst.PREPAID_CARD[1]);
                        _paymentCodeListOnline.Add(PaymentConst.MIYA_COUPONS[1]);
                    }
                }
                return _paymentCodeListOnline;
            }
        }

        /// <summary>
        /// Backing field for GuideList. Both null and an empty list count as not loaded.
        /// </summary>
        private List<PosEmployee> guideList;
        /// <summary>
        /// 导客员工列表
        /// </summary>
        public List<PosEmployee> GuideList
        {
            get
            {
                // The getter returns guideList as it is after GetGuideList runs, even if it is
                // still null or empty. An empty list makes every read call GetGuideList again.
                if (guideList == null || guideList.Count == 0)
                {
                    GetGuideList();
                }
                return guideList;
            }
            set
            {
                // Setting null or an empty list does not hold for readers, because the next get
                // reloads through GetGuideList.
                guideList = value;
            }
        }

        /// <summary>
        /// 是否显示手动称重
        /// </summary>
        public int isShowHandWeight = 0;
        public int MenuId;//菜品价目表ID
        public PosMenu EffectPosMenu;
        /// <summary>
        /// readonly fixes only the reference. The list's contents are still added to and cleared in
        /// place, and the same object lives as long as this instance.
        /// </summary>
        public readonly List<TableInfoAddition> TableInfoAdditionList = new List<TableInfoAddition>();

        /// <summary>
        /// 支付信息（支持混合支付，故拆分成列表形式）
        /// 现金、银联
        /// </summary>
        public List<PosPayment> PayInfoList = new List<PosPayment>();

        //-----------------------------------------------------
        //新增-挂单消费金额统计
        //优惠券消费，撤台，赠送，储值卡消费 金额累计统计
        //ChuzhiTotal充值总金额
        //ChuzhiCount充值次总数;//总
        //ZengsongTotal赠送总金额
        public decimal ChuzhiTotal;
        public decimal ChuzhiCount;
        public decimal ZengsongTotal;
        public decimal CiKaTotal;
        //-----------------------------------------------------

        public bool IsExistAppOrWxOrder = false;
        public int MsgCnt;

        public List<PosStackSell> PosStackList = new List<PosStackSell>();

        public bool IsRibanciOrJiaoban = false;

        public bool CanContinueReceiveAppOrder = true;

        public bool IsExistWXOrder;
        public bool IsExistOrder;
        //是否有多个未支付的微信点单
        public int ExistOrderNumber = 0;

        public List<PosOrderInfo> NeedJieDanOrders = new List<PosOrderInfo>();

        public int BreakCount = 5;

        public readonly List<PosTableControl> NeedReflushTable = new List<PosTableControl>();

        public List<PosMenuGoods> PosMenuGoodses = new List<PosMenuGoods>();

        public List<ShortcutKey> PosShortcutKeys = new List<ShortcutKey>();

        public CurrTradeInfo _printTradeInfo = new CurrTradeInfo();

        public List<RetailProdInfo> _printRetails = new List<RetailProdInfo>();
        public List<HistLsPayDetailEntityInfo> _printPayments = new List<HistLsPayDetailEntityInfo>();

        //支付记录
        public Boolean IsDianCan;
        public Boolean IsZhiFu;
        public Boolean IsDingDan = false;
        public Boolean IsAntiCheckout = false;
        //是否开台
        public Boolean IsKaiTai;
        //是否首次登录
        public bool IsFirstLogin;
        public int FailCount = 0;

        public bool IsOrderTrade;

        public CurrTradeInfo DirectBillTradeInfo;
        public List<RetailProdInfo> DirectBillRetailInfo;

        public PosOptStruc PosOptPrm;

        public List<BranchMenuR3> BranchMenus = new List<BranchMenuR3>();
        public DateTime dRevisionTime = DateTime.Parse("1900-01-01 00:00:00");

        public String sMobilPhone = "";

        public PosConfigS PosConfig = new PosConfigS();

        public DoubleScreenModel.DoubleScreenS DoubleScreen = new DoubleScreenModel.DoubleScreenS();
        public DoubleScreenModel.NewNetWorkScreen NetWorkScreen = new DoubleScreenModel.NewNetWorkScreen();
        public DoubleScreenModel.EvaluateScreen EvalScreen = new DoubleScreenModel.EvaluateScreen();

        public DoubleScreenModel.BranchSet branchSet = new DoubleScreenModel.BranchSet();

        /// <summary>
        /// These readonly sub-objects are created with the instance and can only be changed in
        /// place. Code holding a reference to one keeps seeing the current settings.
        /// </summary>
        public readonly PosConnectConfig ConnectConfig = new PosConnectConfig();

        public readonly PosTradePromotion TradePromotion = new PosTradePromotion();

        public readonly PrinterInfo PrinterInfo = new PrinterInfo();

        public readonly GoodsInfo GoodsInfo = new GoodsInfo();

        public readonly PrintPlan PrintPlan = new PrintPlan();

        public readonly CustomizePrint CustomizePrint = new CustomizePrint();

        public readonly PosTableInfo PosTableInfo = new PosTableInfo();
        public readonly PosSaleInfo PosSaleInfo = new PosSaleInfo();

        #region 溯源码
        public List<tracegoodsindetail> Tracegoodsindetail = new List<tracegoodsindetail>();
        public tracestallinfo Tracestallinfo = new tracestallinfo();
        public List<TraceOutGoodsInfo> TraceOutGoodsInfo = new List<TraceOutGoodsInfo>();
        #endregion 溯源码

        public List<PosEmployee> PosEmployeeList = new List<PosEmployee>();

        public List<PosMemberGrade> PosMemberGrades = new List<PosMemberGrade>();

        public List<SysPosPlugins> ListSysPosPlugins = new List<SysPosPlugins>();

        public List<QrFoodOrderSet> QrFoodOrderSet = new List<QrFoodOrderSet>();

        public FrmBarCodeScaleIndex barCodeScaleIndex;

        #region 新电子秤

        /// <summary>
        /// 电子秤配置信息
        /// </summary>
        public List<ScaleInfo> ScaleInfo = new List<ScaleInfo>();

        /// <summary>
        /// 电子秤经营范围类目
        /// </summary>
        public List<ScaleRangeCategory> ScaleRangeCategory = new List<ScaleRangeCategory>();

        /// <summary>
        /// 电子秤经营范围商品
        /// </summary>
        public List<ScaleRangeGoods> ScaleRangeGoods = new List<ScaleRangeGoods>();

        /// <summary>
        /// 电子秤经营范围供应商
        /// </summary>
        public List<ScaleRangeSupplier> ScaleRangeSupplier = new List<ScaleRangeSupplier>();

        /// <summary>
        /// 电子秤快捷键功能表
        /// </summary>
        public List<ScaleHotkeys> ScaleHotkeys = new List<ScaleHotkeys>();

        #endregion

        public readonly int Pay_Type = 1;
        /// <summary>
        /// Of these three values, only Trans_Terminal is writable, so code can change it after
        /// construction. Pay_Type and Trans_Terminal_phone are fixed for each instance.
        /// </summary>
        public int Trans_Terminal = 1;
        public readonly int Trans_Terminal_phone = 7;

        public bool IsShowTakeOut = true;

        public string BussinessRemark = "备注";

        public PosEmployee CurrGuide = new PosEmployee();
        /// <summary>
        /// 自助称重结算
        /// </summary>
        public SelfWeighingSettlement selfWeighingSettlement;

        public readonly VipCardStore CurVipCardNum = new VipCardStore();

        public Dictionary<string, string> OrderInfos = new Dictionary<string, string>();

        #endregion

        /// <summary>
        /// ReadParam runs first, so GuadanDic is still null while ReadParam and ReadPosOptValue
        /// execute.
        /// </summary>
        public ReadAllOpt()
        {
            ReadParam();

            GuadanDic = new Dictionary<string, decimal>();
        }

        #region 方法

        #region 参数读取和写入

        /// <summary>
        /// Public, so it can be called again later. Each call clears the shared auth-card values
        /// and then runs ReadPosOptValue.
        /// </summary>
        public void ReadParam()
        {
            #region 认证卡

            // AuthCard and SecretKey are static on CurrUserLogin. Constructing any ReadAllOpt
            // therefore clears them for the whole process.
            CurrUserLogin.AuthCard = "";
            CurrUserLogin.SecretKey = "";
            #endregion 认证卡

            //收银配置参数
            ReadPosOptValue();
        }

        /// <summary>
        /// Writes the server configuration into BasicInfor.db in one transaction. Then, whatever
        /// the outcome, it calls the InitParam(owner) overload. Returns true only when the
        /// transaction committed.
        /// </summary>
        public static bool InitParam(RedisConfig redisConfig, Form owner)
        {
            // Becomes true only after tran.Commit returns. Any exception before that leaves it
            // false.
            bool success = false;
            try
            {
                // The default type 0 opens BasicInfor.db. As a side effect it also sets
                // DefaultDbConnStr to that file and IsDemo to false.
                using (IDbConnection cn = GetConnectionNew())
                {
                    using (var db = new CashierDataContext(cn))
                    {
                        // GetConnectionNew returns a connection that is not yet open.
                        // BeginTransaction below needs it open.
                        if (db.Connection.State == ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }
                        using (DbTransaction tran = db.Connection.BeginTransaction())
                        {
                            try
                            {
                                // Attaching tran to the context makes the SubmitChanges calls
                                // below run inside this transaction, so Rollback undoes them.
                                db.Transaction = tran;
                                // The print settings come from redisConfig with IsPrintMember
                                // forced to true whatever the server sent. They are then
                                // serialized to JSON with the given date format.
                                PosConfigS posConfigJson = new PosConfigS
                                {
                                    BillPrint = redisConfig.BillPrint
                                };
                                posConfigJson.BillPrint.IsPrintMember = true;
                                posConfigJson.ChudaPrint = redisConfig.ChudaPrint;
                                posConfigJson.TakeFood = redisConfig.TakeFood;
                                // Each call builds this row with id 1 and a new Guid as localid.
                                belbebex.pos.model.cashierdb.table.PosConfig posConfig = new belbebex.pos.model.cashierdb.table.PosConfig
                                {
                                    id = 1,
                                    localid = Guid.NewGuid().ToString(),
                                    packagename = "printconfig.pos",
                                    config = JsonUtil.ObjectToJson(posConfigJson, "yyyy-MM-dd HH:mm:ss"),
                                    isdeleted = false
                                };
                                // InsertOnSubmit only queues the row. It reaches the database at
                                // the first db.SubmitChanges call inside the option loop below.
                                db.PosConfig.InsertOnSubmit(posConfig);

                                // Print plans and their goods links are seeded only when the local
                                // PosPrintPlan table is empty. The check loads every row to count
                                // them. If even one plan exists, both redisConfig lists are
                                // ignored, including PosPrintPlanGoodrs.
                                if (db.PosPrintPlan.Select(oo => oo).ToList().Count <= 0)
                                {
                                    var posPrintPlan = redisConfig.PosPrintPlans;
                                    if (posPrintPlan != null)
                                    {
                                        foreach (var printPlan in posPrintPlan)
                                        {
                                            db.PosPrintPlan.InsertOnSubmit(printPlan);
                                        }
                                    }
                                    var posPrintPlanGoodr = redisConfig.PosPrintPlanGoodrs;
                                    if (posPrintPlanGoodr != null)
                                    {
                                        foreach (var printPlanGoodr in posPrintPlanGoodr)
                                        {
                                            db.PosPrintPlanGoodr.InsertOnSubmit(printPlanGoodr);
                                        }
                                    }
                                }

                                //1.写入pos_opt表
                                var opt = redisConfig.Opt;
                                // Each server option is upserted into PosOpt and then copied into
                                // the in-memory PosOptPrm.
                                if (opt != null)
                                {
                                    foreach (var config in opt)
                                    {
                                        // Only rows with Ftype "0" are matched. A row with the
                                        // same name and another Ftype is left alone, and a new
                                        // Ftype "0" row is added beside it.
                                        var posOpt = db.PosOpt.FirstOrDefault(oo => oo.OptName == config.name && oo.Ftype == "0");
                                        if (posOpt != null)
                                        {
                                            posOpt.OptValue = config.value;
                                        }
                                        else
                                        {
                                            var newOpt = new PosOpt
                                            {
                                                Ftype = "0",
                                                OptName = config.name,
                                            };
                                            // This applies to new rows only. When Business is "5",
                                            // a new ImageShow row stores "0" instead of the server
                                            // value. An existing ImageShow row still gets
                                            // config.value at the update above.
                                            if (CurrUserLogin.Business == "5" && config.name == "ImageShow")
                                            {
                                                newOpt.OptValue = "0";
                                            }
                                            else
                                            {
                                                newOpt.OptValue = config.value;
                                            }
                                            db.PosOpt.InsertOnSubmit(newOpt);
                                        }
                                        // Names not listed fall to default and are only persisted.
                                        // The conversions can throw: Convert.ToInt32("abc") raises
                                        // FormatException, which jumps to the catch and rolls back
                                        // the whole transaction. PosOptPrm fields already set from
                                        // earlier entries keep their new values.
                                        switch (config.name)
                                        {
                                            case "CUTDEGREE":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = Convert.ToInt32(config.value);
                                                break;
                                            case "RoundRange":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange = Convert.ToInt32(config.value);
                                                break;
                                            case "AUTOCUT":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = Convert.ToInt32(config.value);
                                                break;
                                            case "IsNeedDeskNum":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = Convert.ToInt32(config.value);
                                                break;
                                            case "NumShow":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow = Convert.ToInt32(config.value);
                                                break;
                                            case "ImageShow":
                                                // When Business is "5", this is TEXT_IMAGE whatever
                                                // the value. Otherwise the value goes through
                                                // Obj2Int(0) and is cast to GoodsShowModeEnum. The
                                                // cast accepts any integer, including ones with no
                                                // named member.
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow = CurrUserLogin.Business == "5" ? GoodsShowModeEnum.TEXT_IMAGE : (GoodsShowModeEnum)config.value.Obj2Int(0);
                                                break;
                                            case "RowCountBtnGoods":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods = config.value.Obj2Int(0);
                                                break;
                                            case "ColCountBtnGoods":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods = config.value.Obj2Int(0);
                                                break;
                                            case "FontSizeBtnGoods":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods = config.value.Obj2Int(0);
                                                break;
                                            case "IsAutoMerge":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge = Convert.ToInt32(config.value);
                                                break;
                                            case "PrintPrefixNew":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew = config.value;
                                                break;
                                            case "IsAutoPrint":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint = Convert.ToInt32(config.value);
                                                break;
                                            case "ReceiveAppOrder":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder = Convert.ToInt32(config.value);
                                                break;
                                            case "ReceiveWxOrder":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder = Convert.ToInt32(config.value);
                                                break;
                                            case "PrintNoDigit":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit = Convert.ToInt32(config.value);
                                                break;
                                            case "IsPrintPrefix":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix = Convert.ToInt32(config.value);
                                                break;
                                            case "IsPrintLabel":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel = Convert.ToInt32(config.value);
                                                break;
                                            case "IsLablePrintRemark":
                                                // For text values, Convert.ToBoolean accepts only
                                                // "true" or "false" in any letter case. A value such
                                                // as "1" throws and rolls the transaction back.
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark = Convert.ToBoolean(config.value);
                                                break;
                                            case "IsCreateWithoutCardMember":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember = Convert.ToInt32(config.value);
                                                break;
                                            case "IsEnableCustomizePrint":
                                                // Set to true whenever this key appears. The value
                                                // itself is not read.
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnableCustomizePrint = true;
                                                break;
                                            case "IsAutoUpdate":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoUpdate = config.value.Obj2Bool();
                                                break;
                                            case "IsAutoPopupCardEdit":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPopupCardEdit = config.value.Obj2Bool();
                                                break;
                                            case "InventoryWarning":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.InventoryWarning = config.value.Obj2Bool();
                                                break;
                                            case "FasterHZFPay":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterHZFPay = config.value.Obj2Bool();
                                                break;
                                            case "AddGoodsWarning":
                                                // The AddGoodsWarning option fills Voice_ModelType.
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType = Convert.ToInt32(config.value);
                                                break;
                                            case "FasterCZPay":
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.FasterCZPay = config.value.Obj2Bool();
                                                break;
                                            default:
                                                break;
                                        }
                                        _log.Debug(config.name);
                                        // Runs once per option entry. The first call also sends
                                        // the PosConfig and print-plan inserts queued above.
                                        // Everything stays uncommitted until tran.Commit.
                                        db.SubmitChanges();
                                    }
                                }

                                _log.Info("开始提交");

                                tran.Commit();
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                // Rollback has its own try so that a failed rollback is logged on
                                // its own. The original exception is still logged after it.
                                try
                                {
                                    tran.Rollback();
                                    _log.Info("事务已回滚");
                                }
                                catch (Exception e)
                                {
                                    _log.Error("事务回滚失败", e);
                                }
                                _log.Error("插入或更新商品信息失败", ex);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as opening the connection,
                // beginning the transaction or disposing. success stays false here too.
                _log.Error("BatchInsertPosPrintPlanGoodsR", ex);
            }
            InitParam(owner);

            return success;
        }

        #endregion 参数读取和写入

        #endregion 方法

        #region 登录后基础无变化数据获取(自定义)

        /// <summary>
        /// Builds a SQLite connection string with pooling of 10 to 100 connections, WAL journaling
        /// and Synchronous=Normal. The three connection strings differ only in the file name under
        /// SystemFilePath.DirBin\Database, and each read builds the string afresh.
        /// </summary>
        public static string BasicInforConnStr
        {
            get
            {
                return string.Format("Data Source =\"{0}\";Version=3;Pooling=True;Max Pool Size=100;Min Pool Size=10;BusyTimeout=5000;Journal Mode=WAL;Synchronous=Normal;Cache Size=10000;Page Size=4096;", Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db"));
            }
        }
        /// <summary>
        /// Used for type 1 of GetConnectionNew and GetConnection.
        /// </summary>
        private static string BasicInforForOrderConnStr
        {
            get
            {
                return string.Format("Data Source =\"{0}\";Version=3;Pooling=True;Max Pool Size=100;Min Pool Size=10;BusyTimeout=5000;Journal Mode=WAL;Synchronous=Normal;Cache Size=10000;Page Size=4096;", Path.Combine(SystemFilePath.DirBin, "Database", "BasicInforForOrder.db"));
            }
        }

        private static string BasicInforTestConnStr
        {
            get
            {
                return string.Format("Data Source =\"{0}\";Version=3;Pooling=True;Max Pool Size=100;Min Pool Size=10;BusyTimeout=5000;Journal Mode=WAL;Synchronous=Normal;Cache Size=10000;Page Size=4096;", Path.Combine(SystemFilePath.DirBin, "Database", "BasicInforTest.db"));
            }
        }

        /// <summary>
        /// Maps type to a database file: 0 is the main file, 1 the order file and 2 the test file.
        /// Types 0 and 1 store the string in the static DefaultDbConnStr and clear IsDemo. Type 2
        /// sets IsDemo but leaves DefaultDbConnStr as it last was. Any other type throws
        /// InvalidOperationException. The connection is returned unopened, and the caller opens and
        /// disposes it.
        /// </summary>
        public static IDbConnection GetConnectionNew(int type = 0)
        {
            string conStr;
            switch (type)
            {
                case 0:
                    DefaultDbConnStr = conStr = BasicInforConnStr;
                    IsDemo = false;
                    break;
                case 1:
                    DefaultDbConnStr = conStr = BasicInforForOrderConnStr;
                    IsDemo = false;
                    break;
                case 2:
                    conStr = BasicInforTestConnStr;
                    IsDemo = true;
                    break;
                default:
                    throw new InvalidOperationException("非法的数据库类型参数 " + type);
            }
            return new System.Data.SQLite.SQLiteConnection(conStr);
        }

        /// <summary>
        /// Uses the same mapping as GetConnectionNew, with one difference for any other type. That
        /// case does not throw: conStr stays the empty string, DefaultDbConnStr and IsDemo are left
        /// unchanged, and a connection is built from the empty string.
        /// </summary>
        public static IDbConnection GetConnection(int type = 0)
        {
            string conStr = "";
            if (type == 0)
            {
                DefaultDbConnStr = BasicInforConnStr;
                conStr = BasicInforConnStr;
                IsDemo = false;
            }
            else if (type == 1)
            {
                DefaultDbConnStr = BasicInforForOrderConnStr;
                conStr = BasicInforForOrderConnStr;
                IsDemo = false;
            }
            else if (type == 2)
            {
                conStr = BasicInforTestConnStr;
                IsDemo = true;
            }
            return new System.Data.SQLite.SQLiteConnection(conStr);
        }

        /// <summary>
        /// Static, so all instances share it. Both connection helpers overwrite it on each call for
        /// types 0 to 2, so it reflects the most recent such request.
        /// </summary>
        public static bool IsDemo = false;

        public bool isJiezhang = false;
        #endregion

        /// <summary>
        /// 是否做会员消费, 当前班次发生的消费（不唯一）
        /// </summary>
        public bool isRetailAftMem = false;

        /// <summary>
        /// 是否清除数据到上次卖单
        /// </summary>
        public bool isClearData = false;

        /// <summary>
        /// readonly and assigned in the constructor after ReadParam returns. Code that runs during
        /// ReadParam sees it as null.
        /// </summary>
        public readonly Dictionary<string, decimal> GuadanDic;
        private static string _evalScreenConfig;
        private static string _mAdvertisingScreenConfig;
        List<int> ids = null;
    }
}
