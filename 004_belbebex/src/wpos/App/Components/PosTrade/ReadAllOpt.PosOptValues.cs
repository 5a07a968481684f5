/*
 * Loads the point-of-sale option rows from the cashier database and copies them onto the shared
 * PosOptPrm settings, and onto CurrUserLogin, ElectronicInvoiceUtil and this class's business-type
 * fields. ReadPosOptValue runs one pass over two in-memory lists: option rows of type "0" and
 * peripheral rows of type "1". Each lookup pairs an option name with a fallback string, and many
 * settings are then derived from, clamped against or overridden by settings read earlier, so the
 * order of statements matters. A program version change rewrites the stored patch state through
 * SetOptValue. ReadPosMach and ReadOEMInfo use the same open context, and the last steps read a
 * local invoice file and may call the invoice API.
 */
using log4net;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.extension;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.utils;
using belbebex.pos.constant;
using System.IO;
using belbebex.pos.product;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTrade
{
    partial class ReadAllOpt
    {
        /// <summary>
        /// Assigns settings in place rather than returning them, so callers read PosOptPrm
        /// afterwards. Lists held in PosOptPrm are cleared and refilled, and strOtherFuncCode is
        /// reset before it is rebuilt, so a second call does not append duplicates.
        /// </summary>
        private void ReadPosOptValue()
        {
            // Any exception in the body is logged by the catch at the end and stops the remaining
            // assignments. Settings assigned before the failing line keep their new values, and
            // the rest keep whatever they held before.
            try
            {
                // The connection and the data context are both disposed at the end of the block,
                // so ReadPosMach and ReadOEMInfo must be called inside it.
                using (var hwmConnection = GetConnectionNew())
                using (var dbMaintain = new CashierDataContext(hwmConnection))
                {
                    //打开数据库连接
                    if (dbMaintain.Connection.State == System.Data.ConnectionState.Closed) dbMaintain.Connection.Open();
                    // The general options are loaded into memory once, so the many lookups below
                    // search this list instead of querying the table again.
                    List<PosOpt> lstOpt = dbMaintain.PosOpt.Where(o => o.Ftype == "0").ToList();
                       // Numeric flags go through Obj2Int and boolean flags through Obj2Bool.
                       // String settings such as BarCodeBalance are kept raw because later code
                       // compares or parses them as text.
                       PosOptPrm.BankPosType = FindValue("BankPosType", "0", lstOpt).Obj2Int();
                       PosOptPrm.IsNeedUpdate = FindValue("IsNeedUpdate", "0", lstOpt).Obj2Int();
                       PosOptPrm.LaunchMode = FindValue("LaunchMode", "0", lstOpt).Obj2Int();
                       PosOptPrm.IsReplay = FindValue("IsReplay", "0", lstOpt).Obj2Int();
                       PosOptPrm.NotPrintReceived = FindValue("NotPrintReceived", "0", lstOpt).Obj2Int();
                       PosOptPrm.isAmountCode = FindValue("IsAmountCode", "true", lstOpt).Obj2Bool();
                       PosOptPrm.isWeigheCodeAllowedChangPrice = FindValue("isWeigheCodeAllowedChangPrice", "false", lstOpt).Obj2Bool();
                       PosOptPrm.BarCodeBalance = FindValue("BarCodeBalance", "", lstOpt);
                       PosOptPrm.BarCodeBalanceEighteen = FindValue("BarCodeBalanceEighteen", "", lstOpt);
                       PosOptPrm.isAutoSendPeisong = FindValue("isAutoPrintSent", "0", lstOpt).Obj2Bool();
                       // The fallback for UseChuCan depends on the line above. When no UseChuCan
                       // value is found, it follows isAutoSendPeisong, which is read from the
                       // isAutoPrintSent key.
                       PosOptPrm.UseChuCan = FindValue("UseChuCan", PosOptPrm.isAutoSendPeisong ? "1" : "0", lstOpt).Obj2Bool();
                       PosOptPrm.BeiCanTimeIdx = FindValue("BeiCanTime", "0", lstOpt).Obj2Int();
                       PosOptPrm.SaveDatimer = FindValue("SaveDatimer", "3", lstOpt).Obj2Int();
                       PosOptPrm.ClassificationDisplayMode = FindValue("ClassificationDisplayMode", "1", lstOpt).Obj2Int();
                       // The comparison inverts the stored flag: a stored 0, which is also the
                       // fallback, gives true, and any other number gives false.
                       PosOptPrm.PaymenConfirmation = FindValue("PaymenConfirmation", "0", lstOpt).Obj2Int()==0;
                       PosOptPrm.ProgramVersion = FindValue("ProgramVersion", "New", lstOpt);
                       PosOptPrm.WeighingArea = FindValue("WeighingArea", "3", lstOpt).Obj2Int();
                       PosOptPrm.AutomaticCashBoxOrder = FindValue("AutomaticCashBoxOrder", "0", lstOpt).Obj2Int()==1;
                       PosOptPrm.IsExpend = FindValue("IsExpend", "0", lstOpt).Obj2Bool();
                       PosOptPrm.IsPrintmBillofSettlement = FindValue("IsPrintmBillofSettlement", "0", lstOpt).Obj2Int();
                       // With the fallback "3", the result is false unless the stored value is
                       // exactly 0. IsUpStandbyGold on the next line works the same way with
                       // fallback "1".
                       PosOptPrm.IsUpwindowToconfirm = FindValue("IsUpwindowToconfirm", "3", lstOpt).Obj2Int()==0;
                       PosOptPrm.IsUpStandbyGold = FindValue("IsUpStandbyGold", "1", lstOpt).Obj2Int()==0;
                       PosOptPrm.SaleEdition = FindValue("SaleEdition", "0", lstOpt).Obj2Int();
                       PosOptPrm.ExpressPaymentOne = FindValue("ExpressPaymentOne", "未定义", lstOpt);
                       PosOptPrm.ExpressPaymentTwo = FindValue("ExpressPaymentTwo", "未定义", lstOpt);
                       PosOptPrm.IsPrintHangUp = FindValue("IsPrintHangUp", "1", lstOpt).Obj2Bool();
                       PosOptPrm.IsOpenAbnormalWeight = FindValue("IsOpenAbnormalWeight", "0", lstOpt).Obj2Bool();
                       PosOptPrm.IsAutomaticUpTaste = FindValue("IsAutomaticUpTaste", "0", lstOpt).Obj2Bool();
                       PosOptPrm.AutomaticPeeling = FindValue("AutomaticPeeling", "0", lstOpt).Obj2Bool();
                       PosOptPrm.IfContinuousPrepack = FindValue("IfContinuousPrepack", "0", lstOpt).Obj2Bool();
                       PosOptPrm.IsSelfWeighingCash = FindValue("IsSelfWeighingCash", "0", lstOpt).Obj2Bool();
                       // The printer type string is cast to the PrinterType enum through Obj2Int,
                       // so the setting is expected to hold the enum's number.
                       PosOptPrm.PrepackPrintInfo = new PrepackPrintInfo()
                       {
                           PrinterName = FindValue("PrepackPosPrintInfo", "", lstOpt),
                           PrinterType = (PrinterType)FindValue("PrepackPosPrinterType", "驱动打印", lstOpt).Obj2Int(),
                           PrinterPath = FindValue("PrepackPosPrinterPath", "", lstOpt),
                           PrintPlanName = FindValue("PrepackPosPrintPlan", "90*38", lstOpt)
                       };
                       PosOptPrm.ThemeColor = FindValue("ThemeColor", "BlackTheme", lstOpt);
                       PosOptPrm.IsAfterPreferential = FindValue("IsAfterPreferential", "0", lstOpt).Obj2Bool();
                       PosOptPrm.BaseAbnormalWeight = FindValue("BaseAbnormalWeight", "0", lstOpt);
                       //扩展支付方式  
                       PosOptPrm.ZDYPayment1 = FindValue("ZDYPayment1", "未定义", lstOpt);
                       PosOptPrm.ZDYPayment2 = FindValue("ZDYPayment2", "未定义", lstOpt);
                       PosOptPrm.ZDYPayment3 = FindValue("ZDYPayment3", "未定义", lstOpt);
                       PosOptPrm.ZDYPayment4 = FindValue("ZDYPayment4", "未定义", lstOpt);
                       PosOptPrm.ZDYPayment5 = FindValue("ZDYPayment5", "未定义", lstOpt);
                       // The activation code must be read first because it chooses the fallback
                       // for HZFPaymentMethod. For example, a non-empty code gives fallback "2",
                       // and an empty one gives "0".
                       PosOptPrm.ZFBsn_ActivationCode = FindValue("ZFBsnActiveCode", "", lstOpt);
                       string defaultHZFPaymentMethod = string.IsNullOrEmpty(PosOptPrm.ZFBsn_ActivationCode) ? "0" : "2";
                       PosOptPrm.HZFPaymentMethod = FindValue("HZFPaymentMethod", defaultHZFPaymentMethod, lstOpt).Obj2Int();
                       PosOptPrm.FirstOrderNumberRandom = FindValue("FirstOrderNumberRandom", "0", lstOpt).Obj2Bool();
                       PosOptPrm.FirstOrderNumber = FindValue("FirstOrderNumber", "0001", lstOpt);
                       // A value of -1 marks "not configured". In that case OrderNumberRule is
                       // derived from FirstOrderNumberRandom: true gives rule 1, false gives rule
                       // 0. An explicit stored rule is kept as is.
                       PosOptPrm.OrderNumberRule = FindValue("OrderNumberRule", "-1", lstOpt).Obj2Int();
                       if (PosOptPrm.OrderNumberRule == -1)
                           PosOptPrm.OrderNumberRule = PosOptPrm.FirstOrderNumberRandom == true ? 1 : 0;
                       PosOptPrm.IsQuickLoginMode = FindValue("IsQuickLoginMode", "0", lstOpt).Obj2Int();
                       PosOptPrm.IsShouQianBaLoginMode = FindValue("IsShouQianBaLoginMode", "0", lstOpt).Obj2Int();
                       PosOptPrm.IsShowShortKeyValue = FindValue("IsShowShortKeyValue", "0", lstOpt).Obj2Bool();
                       PosOptPrm.RememberLoginAccount = FindValue("RememberLoginAccount", "", lstOpt).Obj2String("");
                       PosOptPrm.IsFirstLogin = FindValue("IsFirstLogin", "1", lstOpt).Obj2Bool();
                       PosOptPrm.IsOnlineMode = FindValue("IsOnlineMode", "1", lstOpt).Obj2Bool();
                       // On first login the voice table type is fetched with GetOptValue and
                       // fallback "0". Otherwise it is fetched with FindValue and fallback "1".
                       // IsFirstLogin must therefore be read before this line.
                       if (PosOptPrm.IsFirstLogin) PosOptPrm.Voice_TableType = GetOptValue("VoiceTableType", "0", lstOpt).Obj2Int();
                       else PosOptPrm.Voice_TableType = FindValue("VoiceTableType", "1", lstOpt).Obj2Int();
                       // From here on, several settings use GetOptValue instead of FindValue with
                       // the same kind of arguments. Keep whichever helper a setting already uses
                       // when changing it.
                       PosOptPrm.IsFistOpen = GetOptValue("IsFistOpen", "1", lstOpt).Obj2Bool();
                       PosOptPrm.GoodsOrderingRules = GetOptValue("GoodsOrderingRules", "-1", lstOpt).Obj2Int();
                       PosOptPrm.IsAutoPopupCardEdit = GetOptValue("IsAutoPopupCardEdit", "1", lstOpt).Obj2Bool();
                       PosOptPrm.IsAutoUpdate = GetOptValue("IsAutoUpdate", "1", lstOpt).Obj2Bool();
                       PosOptPrm.InventoryWarning = GetOptValue("InventoryWarning", "1", lstOpt).Obj2Bool();
                       PosOptPrm.DefaultPaySelection = GetOptValue("DefaultPaySelection", "0", lstOpt).Obj2Int();
                       //语音提示总开关
                       PosOptPrm.Voice_ModelType = GetOptValue("AddGoodsWarning", "1", lstOpt).Obj2Int();
                       // The master voice mode read just above sets the fallback for
                       // VoiceAddGoods. For example, a mode of 2 gives fallback "1", and a mode of
                       // 0 gives "0".
                       PosOptPrm.Voice_AddGoods = GetOptValue("VoiceAddGoods", PosOptPrm.Voice_ModelType > 0 ? "1" : "0", lstOpt).Obj2Bool();
                       PosOptPrm.Voice_AuthCode = GetOptValue("VoiceAuthCode", "0", lstOpt).Obj2Bool();
                       PosOptPrm.Voice_IsSpeechCheckOut = FindValue("IsSpeechCheckOut", "0", lstOpt).Obj2Bool();
                       // Right after this read, an enabled VoicePayMoney forces
                       // Voice_IsSpeechCheckOut to true. Payment announcements therefore always
                       // come with checkout speech, while speech can be on without payment
                       // announcements.
                       PosOptPrm.Voice_PayMoney = FindValue("VoicePayMoney", "1", lstOpt).Obj2Bool();
                       //处理Voice_IsSpeechCheckOut和Voice_PayMoney的联动
                       if (PosOptPrm.Voice_PayMoney && !PosOptPrm.Voice_IsSpeechCheckOut) PosOptPrm.Voice_IsSpeechCheckOut = true;
                       PosOptPrm.Voice_ScanAddGoods = FindValue("VoiceScanAddGoods", "1", lstOpt).Obj2Bool();
                       PosOptPrm.Voice_MiniProgrmOrder = FindValue("VoiceMiniProgrmOrder", "1", lstOpt).Obj2Bool();
                       PosOptPrm.Voice_WaiMaiOrder = FindValue("VoiceWaiMaiOrder", "1", lstOpt).Obj2Bool();
                       //订单来源扫码Enum
                       if (PosOptPrm.LstOrderResourceScanEnum == null)
                           PosOptPrm.LstOrderResourceScanEnum = new List<string>();
                       else
                           PosOptPrm.LstOrderResourceScanEnum.Clear();
                       // Each list holds the enum members' integer values as strings, in enum-cast
                       // form. Reusing the list object through Clear keeps any reference already
                       // taken to it valid.
                       PosOptPrm.LstOrderResourceScanEnum.Add(((int)OrderSourceEnum.POS_STAND).ToString());
                       PosOptPrm.LstOrderResourceScanEnum.Add(((int)OrderSourceEnum.POS_MEMBER).ToString());
                       PosOptPrm.LstOrderResourceScanEnum.Add(((int)OrderSourceEnum.POS_FINANCE).ToString());
                       PosOptPrm.LstOrderResourceScanEnum.Add(((int)OrderSourceEnum.POS_MOBILE).ToString());
                       PosOptPrm.LstOrderResourceScanEnum.Add(((int)OrderSourceEnum.POS_MALL).ToString());
                       PosOptPrm.LstOrderResourceScanEnum.Add(((int)OrderSourceEnum.POS_SELFHELP).ToString());
                       //订单来源微信小程序Enum
                       if (PosOptPrm.LstOrderResourceMiniProEnum == null)
                           PosOptPrm.LstOrderResourceMiniProEnum = new List<string>();
                       else
                           PosOptPrm.LstOrderResourceMiniProEnum.Clear();
                       // Holds the two mini-program order sources, rebuilt with the same
                       // clear-or-create step as the scan list above.
                       PosOptPrm.LstOrderResourceMiniProEnum.Add(((int)OrderSourceEnum.RESTAURANT_MINIPROGRAM).ToString());
                       PosOptPrm.LstOrderResourceMiniProEnum.Add(((int)OrderSourceEnum.SCANPAY_MINIPROGRAM).ToString());
                       //订单来源外卖Enum
                       if (PosOptPrm.LstOrderResourceWaiMaiEnum == null)
                           PosOptPrm.LstOrderResourceWaiMaiEnum = new List<string>();
                       else
                           PosOptPrm.LstOrderResourceWaiMaiEnum.Clear();
                       // Holds the five delivery order sources, filled the same way.
                       PosOptPrm.LstOrderResourceWaiMaiEnum.Add(((int)OrderSourceEnum.WDC_MEITUAN).ToString());
                       PosOptPrm.LstOrderResourceWaiMaiEnum.Add(((int)OrderSourceEnum.WMC_oauth).ToString());
                       PosOptPrm.LstOrderResourceWaiMaiEnum.Add(((int)OrderSourceEnum.JD_DADA).ToString());
                       PosOptPrm.LstOrderResourceWaiMaiEnum.Add(((int)OrderSourceEnum.SELFLIFT).ToString());
                       PosOptPrm.LstOrderResourceWaiMaiEnum.Add(((int)OrderSourceEnum.SF).ToString());
                       PosOptPrm.FasterHZFPay = GetOptValue("FasterHZFPay", "1", lstOpt).Obj2Bool();
                       PosOptPrm.FasterHZFPayIsFindVIP = GetOptValue("FasterHZFPayIsFindVIP", "0", lstOpt).Obj2Int();
                       PosOptPrm.StoredPayFirst = GetOptValue("StoredPayFirst", "0", lstOpt).Obj2Bool();
                       PosOptPrm.SelfWeighingCashPay = GetOptValue("SelfWeighingCashPay", "0", lstOpt).Obj2Bool();
                       PosOptPrm.OpenCashDrawer = GetOptValue("OpenCashDrawer", "0", lstOpt).Obj2Int();
                       //商品查询限制 v2.0.0.3 
                       PosOptPrm.CustomIdentifier = FindValue("CustomIdentifier", "", lstOpt);
                       // LstCustomIdentifier is filled from CustomIdentifier below. The branches
                       // depend on the list being empty at this point.
                       if (PosOptPrm.LstCustomIdentifier == null)
                           PosOptPrm.LstCustomIdentifier = new List<string>();
                       else
                           PosOptPrm.LstCustomIdentifier.Clear();
                       // Worked cases for CustomIdentifier: an empty value gives ["22","27"]. An
                       // old plain value such as "30" gives ["22","27","30"]. A bracketed value
                       // such as "[22|35]" is stripped of its brackets and split on '|' into
                       // ["22","35"]. "[]" leaves the list empty.
                       if (string.IsNullOrEmpty(PosOptPrm.CustomIdentifier))
                       {
                           PosOptPrm.LstCustomIdentifier.Add("22");
                           PosOptPrm.LstCustomIdentifier.Add("27");
                       }
                       else if (PosOptPrm.CustomIdentifier.Substring(0, 1) != "[")
                       {  //兼容旧版本 
                           // The Substring(0,1) test above is reached only for non-empty strings,
                           // because the empty case was taken first.
                           PosOptPrm.LstCustomIdentifier.Add("22");
                           PosOptPrm.LstCustomIdentifier.Add("27");
                           PosOptPrm.LstCustomIdentifier.Add(PosOptPrm.CustomIdentifier);
                       }
                       else if (PosOptPrm.CustomIdentifier != "[]")
                           PosOptPrm.LstCustomIdentifier.AddRange(PosOptPrm.CustomIdentifier.Substring(1, PosOptPrm.CustomIdentifier.Length - 2).Split('|'));
                       //溢出长度参数
                       PosOptPrm.BarCode13TotalPrecision = FindValue("BarCode13TotalPrecision", "2", lstOpt);
                       PosOptPrm.BarCode13WeightPrecision = FindValue("BarCode13WeightPrecision", "3", lstOpt);
                       PosOptPrm.BarCode13PcsPrecision = FindValue("BarCode13PcsPrecision", "", lstOpt);
                       PosOptPrm.BarCode18TotalPrecision = FindValue("BarCode18TotalPrecision", "2", lstOpt);
                       PosOptPrm.BarCode18WeightPrecision = FindValue("BarCode18WeightPrecision", "3", lstOpt);
                       PosOptPrm.BarCode18PcsPrecision = FindValue("BarCode18PcsPrecision", "", lstOpt);
                       // A stored BarCodeBalance scale model name takes precedence over
                       // BarCode13PcsPrecision. The five names in the first test map to "0", the
                       // name in the second test maps to "1", and any other non-empty name maps to
                       // "3". With no model name, an empty precision also becomes "3".
                       if (!string.IsNullOrEmpty(PosOptPrm.BarCodeBalance))
                       {//兼容老版本 
                           if (PosOptPrm.BarCodeBalance == "大华 TM-15Ab" || PosOptPrm.BarCodeBalance == "托利多 ASC-JJ(RL00)" || PosOptPrm.BarCodeBalance == "托利多(通用)" || PosOptPrm.BarCodeBalance == "寺冈条码秤(SM80/SM100/SM110)" || PosOptPrm.BarCodeBalance == "寺冈条码秤(SM120/SM110NP)")
                               PosOptPrm.BarCode13PcsPrecision = "0";
                           else if (PosOptPrm.BarCodeBalance == "太航 FBa")
                               PosOptPrm.BarCode13PcsPrecision = "1";
                           else
                               PosOptPrm.BarCode13PcsPrecision = "3";
                       }
                       else if (string.IsNullOrEmpty(PosOptPrm.BarCode13PcsPrecision))
                           PosOptPrm.BarCode13PcsPrecision = "3";
                       // The model name is cleared only in memory after conversion, so later code
                       // sees just the precision values. The stored row is not changed here.
                       PosOptPrm.BarCodeBalance = "";
                       // Applies the same model-name-to-precision mapping to the 18-digit barcode
                       // settings.
                       if (!string.IsNullOrEmpty(PosOptPrm.BarCodeBalanceEighteen))
                       {//兼容老版本 
                           if (PosOptPrm.BarCodeBalanceEighteen == "大华 TM-15Ab" || PosOptPrm.BarCodeBalanceEighteen == "托利多 ASC-JJ(RL00)" || PosOptPrm.BarCodeBalanceEighteen == "托利多(通用)" || PosOptPrm.BarCodeBalanceEighteen == "寺冈条码秤(SM80/SM100/SM110)" || PosOptPrm.BarCodeBalanceEighteen == "寺冈条码秤(SM120/SM110NP)")
                               PosOptPrm.BarCode18PcsPrecision = "0";
                           else if (PosOptPrm.BarCodeBalanceEighteen == "太航 FBa")
                               PosOptPrm.BarCode18PcsPrecision = "1";
                           else
                               PosOptPrm.BarCode18PcsPrecision = "3";
                       }
                       else if (string.IsNullOrEmpty(PosOptPrm.BarCode18PcsPrecision))
                           PosOptPrm.BarCode18PcsPrecision = "3";
                       PosOptPrm.BarCodeBalanceEighteen = "";
                       PosOptPrm.IsChangePosId = FindValue("IsChangePosId", "0", lstOpt).Obj2Bool();//POS机本地化  v2.0.0.5 
                       PosOptPrm.PublicIpaddress = FindValue("PublicIpaddress", "192.168.50.1", lstOpt);//POS机IP地址  v2.0.0.5 
                       //AI引擎  v2.0.0.7
                       PosOptPrm.AI_DiscernSpeed = FindValue("AI_DiscernSpeed", "0", lstOpt).Obj2Int();
                       PosOptPrm.AI_MiniWeight = FindValue("AI_MiniWeight", "5", lstOpt).Obj2Int();
                       PosOptPrm.AI_ActivationCode = FindValue("AiSnNo", "", lstOpt);
                       PosOptPrm.AI_Platform = FindValue("AI_Platform", "wm", lstOpt);
                       PosOptPrm.AI_SynchronousLANLearning = FindValue("AI_SynchronousLANLearning", "0", lstOpt).Obj2Int();
                       PosOptPrm.LastLoginName = FindValue("LastLoginName", "", lstOpt);//Add  v2.0.0.8  Ai引擎自动匹配快速结算收银员错误
                       PosOptPrm.AiPermanentMode = GetOptValue("AiPermanentMode", "0", lstOpt).Obj2Bool();
                       PosOptPrm.FasterCZPay = GetOptValue("FasterCZPay", "1", lstOpt).Obj2Bool();
                       PosOptPrm.IsManualQingtai = GetOptValue("IsManualQingtai", "0", lstOpt).Obj2Bool();
                       PosOptPrm.IsShowTableAmount = GetOptValue("IsShowTableAmount", "1", lstOpt).Obj2Bool();
                       PosOptPrm.IsPrintWaitCall = GetOptValue("IsPrintWaitCall", "0", lstOpt).Obj2Bool();
                       PosOptPrm.IsPrintCalled = GetOptValue("IsPrintCalled", "1", lstOpt).Obj2Bool();
                       PosOptPrm.TableStyle = GetOptValue("TableStyle", "0", lstOpt).Obj2Int();
                       PosOptPrm.CZPayConfirm = GetOptValue("CZPayConfirm", "1", lstOpt).Obj2Bool();
                       PosOptPrm.MQTTUseSsl = GetOptValue("MQTTUseSsl", "1", lstOpt).Obj2Bool();
                       PosOptPrm.CanUseAliNFC = GetOptValue("CanUseAliNFC", "0", lstOpt).Obj2Bool();
                       // Version handling: when the stored currVerison differs from the running
                       // POSInformation.Version, the local patch folder is deleted and the patch
                       // state is reset to "0". Otherwise the stored patch state is read back.
                       string newestVersion = POSInformation.Version;
                       PosOptPrm.CurrVersion = GetOptValue("currVerison", newestVersion, lstOpt);
                       PosOptPrm.CashierPageGoodsSearch = GetOptValue("CashierPageGoodsSearch", "0", lstOpt).Obj2Int();  //商品查询定制需求 
                       PosOptPrm.UnknowProdAddArchives = GetOptValue("UnknowProdAddArchives", "1", lstOpt).Obj2Bool();//修改未知商品入口单击次数 Add v2.0.2.3
                       PosOptPrm.ProdMemoShowList = GetOptValue("ProdMemoShowList", "0", lstOpt).Obj2Bool();//商品备注单选和多选设置
                       PosOptPrm.VipCouponTip = GetOptValue("VipCouponTip", "0", lstOpt).Obj2Bool();//Vip会员手动赠送优惠劵开关
                       PosOptPrm.ExpiredTimesCardFilter = GetOptValue("ExpiredTimesCardFilter", "0", lstOpt).Obj2Bool();//化统计数据，因为现在系统有过期和高时实统计两种方式           Add v2.0.5.2     
                       PosOptPrm.CashierPageGoodsSearchType = GetOptValue("CashierPageGoodsSearchType", "0", lstOpt).Obj2Int();//商品检索类型 v2.0.5.4
                       if (PosOptPrm.CurrVersion != newestVersion)
                       {
                           _log.Info("PosOptPrm.CurrVersion != newestVersion");
                           // The path is built from the process's current directory, not the
                           // executable's folder, so it depends on how the program was started.
                           PosPub.DeleteFolder(System.IO.Directory.GetCurrentDirectory() + "\\patch\\");
                           // The value returned by SetOptValue is what ends up in PosOptPrm, so
                           // the in-memory settings follow what the write reports.
                           PosOptPrm.CurrVersion = SetOptValue("currVerison", newestVersion);
                           PosOptPrm.CurrPatchVersion = SetOptValue("currPatchVersion", "0");
                           string patchVersion = SetOptValue("PatchVersionTimeStamp", "0");
                           PosOptPrm.PatchVersionTimeStamp = patchVersion.Str2Long();
                           PosOptPrm.tmpCurrPatchVersion = SetOptValue("tmpCurrPatchVersion", "0");
                           PosOptPrm.isDownloadCompleted = Convert.ToInt32(SetOptValue("isDownloadCompleted", "0"));
                       }
                       else
                       {
                           PosOptPrm.CurrPatchVersion = GetOptValue("currPatchVersion", "0", lstOpt);
                           string patchVersion = FindValue("PatchVersionTimeStamp", "0", lstOpt);
                           PosOptPrm.PatchVersionTimeStamp = patchVersion.Str2Long();
                           PosOptPrm.tmpCurrPatchVersion = FindValue("tmpCurrPatchVersion", "0", lstOpt);
                           // Convert.ToInt32 throws on a non-numeric stored value. The outer catch
                           // then logs it and ends the whole read here.
                           PosOptPrm.isDownloadCompleted = Convert.ToInt32(FindValue("isDownloadCompleted", "0", lstOpt));
                       }
                       _log.Info("数据库读取 isDownloadCompleted 的值：" + PosOptPrm.isDownloadCompleted);
                       _log.Info("数据库读取 CurrPatchVersionTimeStamp 的值：" + PosOptPrm.PatchVersionTimeStamp);
                       //取得秘钥
                       CurrUserLogin.SecretKey = FindValue("SecretKey", "", lstOpt);
                       //取得授权卡号
                       CurrUserLogin.AuthCard = FindValue("AuthCard", "", lstOpt);
                       string showCurrentGood = FindValue("showCurrentGood", "", lstOpt);
                       // A missing or empty showCurrentGood counts as true. Only a value that
                       // Obj2Bool turns false switches it off.
                       PosOptPrm.showCurrentGood = string.IsNullOrEmpty(showCurrentGood) || showCurrentGood.Obj2Bool();
                       // LaunchMode 1 turns on the table mode flag and hides shortcut key labels.
                       // The later UseQuickKey check can also hide them, but neither step turns
                       // them back on.
                       if (PosOptPrm.LaunchMode == 1)//LaunchMode = 1.表示结算收银,2.表示预结桌台   2019.6.10 
                       {
                           PosOptPrm.IsLaunchTable = true;
                           PosOptPrm.IsShowShortKeyValue = false;
                       }
                       else
                           PosOptPrm.IsLaunchTable = false;
                       //2019-9-2  经营模式  Add v2.0.2.1 
                       PosOptPrm.isManagement = FindValue("isManagement", "0", lstOpt).Obj2Int();//初始化需求字段

                       PosOptPrm.ReceviceAppOrder = FindValue("ReceiveAppOrder", "1", lstOpt).Obj2Int();//挡机收到APP订单
                       PosOptPrm.ReceviceWxOrder = FindValue("ReceiveWxOrder", "1", lstOpt).Obj2Int();//挡机收到微信小程序订单
                       PosOptPrm.IsDoubleScreen = FindValue("IsDoubleScreen", "1", lstOpt).Obj2Int();//双屏异显

                       //客户显示器的开关状态
                       PosOptPrm.blCutPaper = StrToBoolDef(FindValue("CUTPAPER", "YES", lstOpt), true);
                       PosOptPrm.sCustDispType = FindValue("CUSTTYPE", "NONE", lstOpt);//默认为“无显示”
                       // A stored blank value, including whitespace only, is replaced by "NONE".
                       if (PosOptPrm.sCustDispType.Trim() == "") PosOptPrm.sCustDispType = "NONE";
                       //最大找零设置
                       PosOptPrm.MaxParValue = FindValue("MAXPARVALUE", "100", lstOpt).Obj2Int(100);
                       PosOptPrm.IsCreateWithoutCardMember = FindValue("IsCreateWithoutCardMember", "0", lstOpt).Obj2Int();//没有会员卡号创建与用户名一样的会员卡号  v2.0.2.8 
                       //电子称每条记录的金额显示类型（0：显示重量；1：显示合计）
                       PosOptPrm.ScaleTotalType = FindValue("SCALETOTAL", "0", lstOpt).Obj2Int();
                       // Only 0 and 1 are valid. For example, a stored 2 is reset to 0.
                       if (PosOptPrm.ScaleTotalType != 0 && PosOptPrm.ScaleTotalType != 1)
                           PosOptPrm.ScaleTotalType = 0;
                       //电子称重量长度
                       PosOptPrm.WeightLen = FindValue("WEIGHTLEN", "5", lstOpt).Obj2Int(5);
                       // The scale weight length is kept within 1 to 6. For example, 0 or 7
                       // becomes 5.
                       if ((PosOptPrm.WeightLen < 1) || (PosOptPrm.WeightLen > 6))
                           PosOptPrm.WeightLen = 5;
                       //电子称打印条码方式（0：大华条码机方式；1：标准方式）
                       PosOptPrm.ScaleBarMode = FindValue("SCALEBARMODE", "0", lstOpt).Obj2Int();
                       // Values outside 0 to 1 fall back to 0.
                       if (PosOptPrm.ScaleBarMode < 0 || PosOptPrm.ScaleBarMode > 1)
                           PosOptPrm.ScaleBarMode = 0;
                       PosOptPrm.RoundRange = FindValue("RoundRange", "0", lstOpt).Obj2Int();
                       //自动切纸的设置参数
                       PosOptPrm.nAutoCut = FindValue("AUTOCUT", "0", lstOpt).Obj2Int();
                       PosOptPrm.WeightnAutoCut = FindValue("WeightnAutoCut", "0", lstOpt).Obj2Int();
                       PosOptPrm.WeightnCutDegree = FindValue("WeightnCutDegree", "0", lstOpt).Obj2Int();
                       //切纸策略类型
                       PosOptPrm.nCutDegree = FindValue("CUTDEGREE", "0", lstOpt).Obj2Int();
                       //是否需要桌号
                       PosOptPrm.IsNeedDeskNum = FindValue("IsNeedDeskNum", "0", lstOpt).Obj2Int();
                       #region 单号模式
                       // A stored SerialMode of 0 means "derive it". No desk number (IsNeedDeskNum
                       // 0) gives mode 1, and anything else gives mode 2. A non-zero stored mode
                       // is read a second time and used directly, so IsNeedDeskNum must already be
                       // loaded.
                       if (FindValue("SerialMode", "0", lstOpt).Obj2Int(1) == 0)
                           PosOptPrm.SerialMode = PosOptPrm.IsNeedDeskNum == 0 ? 1 : 2;
                       else
                           PosOptPrm.SerialMode = FindValue("SerialMode", "0", lstOpt).Obj2Int(1);
                       #endregion
                       //客显是否显示桌号
                       PosOptPrm.IsShowDeskNum = FindValue("IsShowDeskNum", "0", lstOpt).Obj2Int();
                       //客显广告
                       PosOptPrm.IsShowGuide = FindValue("IsShowGuide", "0", lstOpt).Obj2Int();
                       //客显备注
                       PosOptPrm.IsShowMemo = FindValue("IsShowMemo", "0", lstOpt).Obj2Int();
                       //业务端口控制
                       PosOptPrm.IsShowTangShi = FindValue("IsShowTangShi", "1", lstOpt).Obj2Int();
                       PosOptPrm.IsShowDaBao = FindValue("IsShowDaBao", "1", lstOpt).Obj2Int();
                       PosOptPrm.IsShowWaiMai = FindValue("IsShowWaiMai", "1", lstOpt).Obj2Int();
                       //快餐设备系统办卡的混合支付模式
                       //0：第一种：判断是否设备有数据，有数据可以走混合支付主动创建会员卡；没数据将不会创建会员卡且不能走混合支付模式
                       //1：第二种：防止断网，只要在线的时候网络是可以走混合支付而且会主动办卡的且在断网的时候也是拿到会员卡没消费信息的时候会主动创建会员卡
                       PosOptPrm.VipCashType = FindValue("VipCashType", "0", lstOpt).Obj2Int();
                       //差额定义的四种支付方式的编码 (2015/12/1 添加 开始)
                       PosOptPrm.OrderQicZheKou1 = FindValue("OrderQicZheKou1", "", lstOpt);
                       PosOptPrm.OrderQicZheKou2 = FindValue("OrderQicZheKou2", "", lstOpt);
                       PosOptPrm.OrderQicZheKou3 = FindValue("OrderQicZheKou3", "", lstOpt);
                       PosOptPrm.OrderQicZheKou4 = FindValue("OrderQicZheKou4", "", lstOpt);
                       //挂账支付方式编码
                       PosOptPrm.OrderQicLiJian1 = FindValue("OrderQicLiJian1", "", lstOpt);
                       PosOptPrm.OrderQicLiJian2 = FindValue("OrderQicLiJian2", "", lstOpt);
                       PosOptPrm.OrderQicLiJian3 = FindValue("OrderQicLiJian3", "", lstOpt);
                       PosOptPrm.OrderQicLiJian4 = FindValue("OrderQicLiJian4", "", lstOpt);
                       //差额处理方式
                       PosOptPrm.OrderQicPirce = FindValue("OrderQicPirce", "1", lstOpt).Obj2Int() == 1;
                       //自动合并单据
                       PosOptPrm.IsAutoMerge = FindValue("IsAutoMerge", "0", lstOpt).Obj2Int();
                       //快餐套打
                       PosOptPrm.IsPrintLabel = FindValue("IsPrintLabel", "0", lstOpt).Obj2Int();
                       //顾客小票备注打印
                       PosOptPrm.IsLablePrintRemark = (FindValue("IsLablePrintRemark", "0", lstOpt) == "1");
                       //价格显示方式
                       PosOptPrm.ProdDscType = FindValue("ProdDscType", "0", lstOpt).Obj2Int();
                       //临时单号是否需要前缀
                       string _optValue = FindValue("PrintPrefixNew", null, lstOpt);//可以配置为空值
                       // A null result marks a missing PrintPrefixNew, since an empty string is a
                       // valid prefix. In that case the prefix is derived from the numeric
                       // PrintPrefix key below.
                       if (_optValue != null)
                       {
                           PosOptPrm.PrintPrefixNew = _optValue;
                           PosOptPrm.IsPrintPrefix = FindValue("IsPrintPrefix", "0", lstOpt).Obj2Int();
                       }
                       else
                           switch (FindValue("PrintPrefix", "0", lstOpt).Obj2Int())
                           {
                               // Codes 1 to 4 map to letters "A" to "D" with the prefix enabled,
                               // and 0 maps to no prefix. Any other code matches no case, so both
                               // fields keep their previous values.
                               case 0: PosOptPrm.PrintPrefixNew = ""; PosOptPrm.IsPrintPrefix = 0; break;
                               case 1: PosOptPrm.PrintPrefixNew = "A"; PosOptPrm.IsPrintPrefix = 1; break;
                               case 2: PosOptPrm.PrintPrefixNew = "B"; PosOptPrm.IsPrintPrefix = 1; break;
                               case 3: PosOptPrm.PrintPrefixNew = "C"; PosOptPrm.IsPrintPrefix = 1; break;
                               case 4: PosOptPrm.PrintPrefixNew = "D"; PosOptPrm.IsPrintPrefix = 1; break;
                           }
                       //临时单号后位数
                       PosOptPrm.PrintNoDigit = FindValue("PrintNoDigit", "2", lstOpt).Obj2Int(2);
                       //接收到订单是否自动打印
                       PosOptPrm.IsAutoPrint = FindValue("IsAutoPrint", "1", lstOpt).Obj2Int(1);
                       //客显和打印小票单号展示位数
                       PosOptPrm.NumShow = FindValue("NumShow", "3", lstOpt).Obj2Int(1);
                       //商品显示方式
                       PosOptPrm.ImageShow = (GoodsShowModeEnum)FindValue("ImageShow", "1", lstOpt).Obj2Int();
                       //快捷方式
                       PosOptPrm.RowCountBtnGoods = FindValue("RowCountBtnGoods", "0", lstOpt).Obj2Int();
                       PosOptPrm.ColCountBtnGoods = FindValue("ColCountBtnGoods", "0", lstOpt).Obj2Int();
                       PosOptPrm.FontSizeBtnGoods = FindValue("FontSizeBtnGoods", "14", lstOpt).Obj2Int();
                       // CutLevel is always reset to 0 and is not read from the options.
                       PosOptPrm.CutLevel = 0;
                       //一行可打印的最多字符
                       PosOptPrm.nCharPerLine = FindValue("CHARPERLINE", "32", lstOpt).Obj2Int(32);
                       //IC读卡器的类型
                       PosOptPrm.blICCard = StrToBoolDef(FindValue("BLICCARD", "NO", lstOpt), false);
                       PosOptPrm.iICRWTYPE = FindValue("IICRWTYPE", "明华URF-R330（IC卡）", lstOpt);
                       PosOptPrm.iICBaudRate = FindValue("IICBAUDRATE", "9600", lstOpt);
                       PosOptPrm.iICPort = FindValue("IICPORT", "USB", lstOpt);
                       PosOptPrm.iICCardType = FindValue("IICCARDTYPE", "M1", lstOpt);
                       //获取“是否启用电子称”的状态
                       PosOptPrm.IsTrade = StrToBoolDef(FindValue("ISTRADE", "NO", lstOpt), false);
                       PosOptPrm.Balance = StrToBoolDef(FindValue("BALANCE", "NO", lstOpt), false);
                       PosOptPrm.BalanceType = FindValue("BALANCETYPE", "迪宝 G310-15KG", lstOpt);
                       PosOptPrm.BalanceBaud = FindValue("BAlANCEBAUD", "9600", lstOpt);
                       PosOptPrm.BalancePort = FindValue("BALANCEPORT", "COM1", lstOpt);
                       PosOptPrm.iICCustomConfig = FindValue("IICCUSTOMCONFIG", "0", lstOpt).Obj2Bool();
                       PosOptPrm.iICSector = FindValue("IICSECTOR", "0", lstOpt);
                       PosOptPrm.iICPiece = FindValue("IICPIECE", "0", lstOpt);
                       PosOptPrm.iICCardLength = FindValue("IICCARDLENGTH", "5", lstOpt);
                       PosOptPrm.BalanceAutoClose = FindValue("BalanceAutoClose", "0", lstOpt).Obj2Int();
                       PosOptPrm.BalanceAutoWeight = FindValue("BalanceAutoWeight", "0", lstOpt).Obj2Bool();
                       if (PosOptPrm.BalanceAutoWeight)
                           PosOptPrm.BalanceAutoClose = 0;
                       //是否输入时推出向导 v2.6.5
                       PosOptPrm.IsEnterGuide = FindValue("IsEnterGuide", "0", lstOpt).Obj2Bool();
                       // Reset before the six codes are concatenated in order, so repeated reads
                       // do not keep appending.
                       PosOptPrm.strOtherFuncCode = "";
                       PosOptPrm.strOtherFuncCode += FindValue("OTHERFUNCCODE1", "", lstOpt);
                       PosOptPrm.strOtherFuncCode += FindValue("OTHERFUNCCODE2", "", lstOpt);
                       PosOptPrm.strOtherFuncCode += FindValue("OTHERFUNCCODE3", "", lstOpt);
                       PosOptPrm.strOtherFuncCode += FindValue("OTHERFUNCCODE4", "", lstOpt);
                       PosOptPrm.strOtherFuncCode += FindValue("OTHERFUNCCODE5", "", lstOpt);
                       PosOptPrm.strOtherFuncCode += FindValue("OTHERFUNCCODE6", "", lstOpt);
                       //从options表中读取当前的各个打印宽度数据
                       PosOptPrm.PluCodeWidth = FindValue("CODEWIDTH", "13", lstOpt).Obj2Int(13);
                       PosOptPrm.BarCodeWidth = FindValue("BARCODEWIDTH", "13", lstOpt).Obj2Int(13);
                       PosOptPrm.PluNameWidth = FindValue("NAMEWIDTH", "15", lstOpt).Obj2Int(15);
                       PosOptPrm.PriceWidth = FindValue("PRICEWIDTH", "5", lstOpt).Obj2Int(5);
                       // Reads the same PRICEWIDTH key as PriceWidth. Only the fallback and
                       // Obj2Int argument differ: 8 here against 5 there.
                       PosOptPrm.RPriceWidth = FindValue("PRICEWIDTH", "8", lstOpt).Obj2Int(8);
                       PosOptPrm.CountWidth = FindValue("COUNTWIDTH", "3", lstOpt).Obj2Int(3);
                       PosOptPrm.DscTotalWidth = FindValue("DSCTOTALWIDTH", "7", lstOpt).Obj2Int(7);
                       PosOptPrm.SubTotalWidth = FindValue("SUBTOTALWIDTH", "6", lstOpt).Obj2Int(6);
                       //从options表中读取当前的结算时默认的支付方式
                       PosOptPrm.iPayCode = FindValue("DEFPAYCODE", "0", lstOpt).Obj2Int(0);
                       // The default pay code must be between 0 and 8, and anything outside
                       // becomes 0.
                       if (PosOptPrm.iPayCode > 8 || PosOptPrm.iPayCode < 0)
                           PosOptPrm.iPayCode = 0;
                       //又可选择零售还是批发
                       PosOptPrm.DefSaleKind = FindValue("DEFSALEKIND", "0", lstOpt).Obj2Int(0);
                       // The default sale kind must be 0 or 1, and anything else becomes 0.
                       if (PosOptPrm.DefSaleKind > 1 || PosOptPrm.DefSaleKind < 0)
                           PosOptPrm.DefSaleKind = 0;
                       //播放广告线程启动
                       PosOptPrm.bPlayStart = PosOptPrm.sCustDispType == "双屏显示";
                       //设置客显屏上的货币种类
                       PosOptPrm.sDisplayCurr = "0.00";
                       //电子秤匹配条码的长度
                       PosOptPrm.optScalePluLength = FindValue("ScalePluLength", "5", lstOpt).Obj2Int(5);
                       //第二张（外围设备）options表
                       var data = dbMaintain.PosOpt.Where(o => o.Ftype == "1");
                       // The peripheral rows have type "1". IsAidSale is the only value here
                       // looked up in this second list rather than in lstOpt.
                       List<PosOpt> lstOpt1 = data.ToList();
                       PosOptPrm.IsAidSale = FindValue("IsAidSale", "0", lstOpt1) == "1";
                       // Both readers get the still-open context and run before the connection is
                       // disposed.
                       ReadPosMach(dbMaintain);
                       ReadOEMInfo(dbMaintain);
                       //快捷菜单请求选项缓存 add 20160915  从后台获取是否开启快捷键
                       PosOptPrm.UseQuickKey = GetOptValue("UseQuickKey", "0", lstOpt).Obj2Bool();
                       // The quick key check runs after LaunchMode, so shortcut labels stay hidden
                       // if either step turned them off.
                       if (!PosOptPrm.UseQuickKey)
                           PosOptPrm.IsShowShortKeyValue = false;
                       //称重打印小票详情开关  请求选项缓存  add 20160921
                       PosOptPrm.IsShowPackDetail = FindValue("IsPrintDetail", "1", lstOpt) == "1";
                       // For business type "5" the confirm box setting falls back to "0" instead
                       // of "1". A stored value still takes precedence in both branches.
                       if (CurrUserLogin.Business == "5")
                       {  //v2.0.6.8 称重店铺被调用时，不弹确认框
                           PosOptPrm.IsShowConfirmBox = FindValue("IsShowConfirmBox", "0", lstOpt);
                       }
                       else
                           PosOptPrm.IsShowConfirmBox = FindValue("IsShowConfirmBox", "1", lstOpt);
                       //称重单位 请求选项缓存  add 20160922                                             
                       PosOptPrm.IsCatty = FindValue("IsCatty", "0", lstOpt).Obj2Bool();
                       //0表示正常，1店铺停业  2002-1-1  开启的读取的网站的数据
                       PosOptPrm.MeiTuanBusiness = FindValue("meituanBusiness", "0", lstOpt);
                       //0表示未绑定店铺，1已绑定店铺
                       PosOptPrm.MeiTuanToken = FindValue("meituan_token", "", lstOpt);
                       //外卖绑定店铺状态  v2.3.0.9 外卖查看未处理的订单
                       PosOptPrm.WaiMaiBindStatus = FindValue("nBindStatus", "0", lstOpt).Obj2Int();
                       //OPTION 外卖配送方式 从后台取读： 1--表示商家自已配送；2表示表示使用饿了么配送  
                       PosOptPrm.SendWay = FindValue("SendWay", "1", lstOpt);
                       //OPTION 配送者联系方式
                       PosOptPrm.SenderTel = FindValue("SenderTel", "", lstOpt);
                       //OPTION 配送者姓名
                       PosOptPrm.SenderName = FindValue("SenderName", "", lstOpt);
                       //是否打印电子发票
                       var invoicePrintOpt = dbMaintain.PosOpt.Where(o => o.OptName == "isprintQr").FirstOrDefault();
                       // This query is not filtered by type, so the first isprintQr row of any
                       // type decides. Only the exact string "1" enables invoice printing.
                       if (invoicePrintOpt != null && invoicePrintOpt.OptValue == "1")
                       {
                           ElectronicInvoiceUtil.isprintQr = true;
                       }
                       else
                       {
                           ElectronicInvoiceUtil.isprintQr = false;
                       }
                       // When Invoice.ini is missing, it is created empty and the serial-number
                       // check below is skipped. isprintQr then keeps the value taken from the
                       // database.
                       string invoicePrintStr = SystemFilePath.DirBin + "\\Invoice.ini";
                       //判断发票txt是否存在
                       if (!File.Exists(invoicePrintStr))
                       {
                           File.Create(invoicePrintStr).Dispose();
                       }
                       else
                       {
                           // Each line is split on ':' and only the first two parts are used, so a
                           // value containing ':' is cut at its second colon. A line without ':'
                           // makes arr[1] throw, and the outer catch ends the read.
                           string[] strLine = File.ReadAllLines(invoicePrintStr);
                           foreach (var line in strLine)
                           {
                               string[] arr = line.Split(':');
                               switch (arr[0])
                               {
                                   case "ElectronicInvoiceSn": ElectronicInvoiceUtil.ElectronicInvoiceSn = arr[1].Trim(); break;
                                   case "ElectronicInvoiceKey": ElectronicInvoiceUtil.ElectronicInvoiceKey = arr[1].Trim(); break;
                                   case "taxrate": ElectronicInvoiceUtil.taxrate = arr[1].Trim(); break;
                               }
                           }

                           // When invoice printing is enabled, it is turned off again if the file
                           // gave no serial number. Otherwise the invoice parameters are fetched
                           // from the API.
                           if (ElectronicInvoiceUtil.isprintQr)
                           {
                               if (string.IsNullOrEmpty(ElectronicInvoiceUtil.ElectronicInvoiceSn))
                               {
                                   ElectronicInvoiceUtil.isprintQr = false;
                               }
                               else
                               {
                                   ElectronicInvoiceUtil.InvoiceParamsObject = JsonUtil.JsonToObject<GetInvoiceParamsClass>(PosApi.GetInvoiceParams());
                                   if (ElectronicInvoiceUtil.InvoiceParamsObject != null)
                                   {
                                       // A response that is not null but has a code other than
                                       // "0000" gets exactly one more request. The second result
                                       // is stored without being checked.
                                       if (ElectronicInvoiceUtil.InvoiceParamsObject.code != "0000")
                                       {
                                           ElectronicInvoiceUtil.InvoiceParamsObject = JsonUtil.JsonToObject<GetInvoiceParamsClass>(PosApi.GetInvoiceParams());
                                       }
                                   }
                                   else
                                   {
                                       // A null parse result also gets a single retry, and that
                                       // result is stored whether or not it is null.
                                       ElectronicInvoiceUtil.InvoiceParamsObject = JsonUtil.JsonToObject<GetInvoiceParamsClass>(PosApi.GetInvoiceParams());
                                   }
                               }
                           }
                       }
                       //POS业务类型权限控制
                       IsShowTakeOut = ServiceLocator.CustomSettings.CashierSetting.IsShowTakeOut;
                       // The remark is only overwritten when the custom setting is non-empty, so
                       // an empty setting keeps the previous BussinessRemark.
                       if (!string.IsNullOrEmpty(ServiceLocator.CustomSettings.CashierSetting.BussinessRemark))
                       {
                           BussinessRemark = ServiceLocator.CustomSettings.CashierSetting.BussinessRemark;
                       }
                }
            }
            catch (Exception ex)
            {
                // The error is logged under the method name and not rethrown, so callers continue
                // with partly loaded settings.
                _log.Error("ReadPosOptValue", ex);
            }
        }
    }
}
