/*
 * Keeps the logged-in POS session's settings, identifiers, cart lists and UI references in one
 * lazily created CurrUserLogin object. Callers reach that object through static properties that
 * forward to GetInstance(), so all callers share the same fields without passing a reference
 * around. A few members add rules of their own: PosBusiness and Business ignore writes while the
 * update model holds a BranchUpdatedRestart entry, and PackageName is derived from Business on
 * each read. DatabaseMaintenance works on the BasicInfor SQLite database under ReadAllOpt._dbLock.
 * It runs a WAL checkpoint and an integrity check, then a space release, and on a failed check it
 * walks a repair chain: backup, WAL cleanup, in-place VACUUM, export-and-copy-back, and finally a
 * restore from the backup.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.cart;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.MessageBox;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.Models;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Plain holder pairing one CurrTradeInfo with its list of RetailProdInfo lines; it has no
    /// logic of its own and both fields start null.
    /// </summary>
    public class HistoryTradeInfo
    {
        public CurrTradeInfo DscPreTradeInfo;
        public List<RetailProdInfo> DscPreRetaileProdInfo;

       
    }
    /// <summary>
    /// Instance fields hold the session data, and nearly every public member is a static property
    /// that goes through GetInstance(), so the values are shared process-wide rather than per
    /// object.
    /// </summary>
    public class CurrUserLogin
    {
        /// <summary>
        /// Null until the first GetInstance call creates the object; no member here clears it
        /// again, so that one object serves every later static access.
        /// </summary>
        private static CurrUserLogin _instance = null;
        /// <summary>
        /// Public, so new CurrUserLogin() builds a separate object, but the static properties never
        /// read it and keep using the shared instance.
        /// </summary>
        public CurrUserLogin()
        {
        }
        /// <summary>
        /// Synchronized on a static method locks on the CurrUserLogin type, so two threads making
        /// the first call together cannot each create and publish their own instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CurrUserLogin GetInstance()
        {
            if (CurrUserLogin._instance == null)
            {
                CurrUserLogin._instance = new CurrUserLogin();
            }
            return CurrUserLogin._instance;
        }

        /// <summary>
        /// Same object as GetInstance(); the properties use the two forms interchangeably.
        /// </summary>
        public static CurrUserLogin Instance
        {
            get
            {
                return CurrUserLogin.GetInstance();
            }
        }

        /// <summary>
        /// Backed by a static field rather than an instance field, so it lives outside the
        /// singleton; assigning null makes the next read create a fresh, empty ShortCutList.
        /// </summary>
        public static ShortCutList ShortCuts
        {
            set
            {
                CurrUserLogin._shortlist = value;
            }
            get
            {
                if (CurrUserLogin._shortlist == null)
                {
                    CurrUserLogin._shortlist = new ShortCutList();
                }
                return CurrUserLogin._shortlist;
            }
        }

        /// <summary>
        /// The ?? fallback means a name with no match yields a default-constructed ShortCutUtil, so
        /// callers get an object back rather than null.
        /// </summary>
        public static ShortCutUtil GetShortCutByName(string shortCutName)
        {
            ShortCutUtil url = CurrUserLogin.ShortCuts.GetTargetShortCut(shortCutName) ?? new ShortCutUtil();
            return url;
        }


        /// <summary>
        /// Static, unlike the other fields, and shared through ShortCuts only.
        /// </summary>
        private static ShortCutList _shortlist = null;

        /// <summary>
        /// Identity text fields start as empty strings rather than null, so string comparisons on
        /// them work before login fills them in.
        /// </summary>
        private string _posName = "";

        private string _posCode = "";

        /// <summary>
        /// Numeric ids start at -999 until set; _oragId and _branchId use the same starting value.
        /// </summary>
        private int _posId = -999;

        private string _tenantName = "";

        private string _tenantCode = "";

        private string _tennatId = "";

        private string _organCode = "";

        private int _oragId = -999;

        private string _organName = "";

        private string _isFirst = "";

        /// <summary>
        /// Mstep starts with a non-empty text, while MstepCopy starts empty; they are separate
        /// fields and setting one leaves the other unchanged.
        /// </summary>
        private string _mStep = "交易";

        private string _mStepCopy = "";

        /// <summary>
        /// Read by Business and, through it, by PackageName; starts as "1".
        /// </summary>
        private string _business = "1";

        /// <summary>
        /// Holds whatever SecretKey is given in memory for the process lifetime; it starts empty.
        /// </summary>
        private string _secretKey = "";

        private string _authcard = "";

        // 当前页面
        private MenuPageNameEnum currMenuPageName = MenuPageNameEnum.Cashiering;

        //是否使用语音
        private bool _isUseAi = true;


        /// <summary>
        /// 门店商户类型
        /// </summary>
        private CommercialType _commercialType = CommercialType.Unknown;

        /// <summary>
        /// 门店ID
        /// </summary>
        private int _branchId = -999;

        /// <summary>
        /// 门店编码
        /// </summary>
        private string _brachCode = "";

        /// <summary>
        /// 门店名称
        /// </summary>
        private string _branchName = "";

        private string _lastClerkName = "";

        /// <summary>
        /// Backing field for PosBusiness, whose setter can refuse writes; starts as "1".
        /// </summary>
        private string _posbusiness = "1";

        /// <summary>
        /// Starts true, so negative-stock selling is allowed until something sets it otherwise.
        /// </summary>
        private bool _isAllowNegativeStockSell = true;

        private bool _isisUseOrderPay = true;


        /// <summary>
        /// Reaches the field through Instance, which is the same shared object GetInstance returns.
        /// </summary>
        public static bool IsAllowNegativeStockSell
        {
            set { Instance._isAllowNegativeStockSell = value; }
            get { return Instance._isAllowNegativeStockSell; }
        }

        public static bool IsisUseOrderPay
        {
            set { Instance._isisUseOrderPay = value; }
            get { return Instance._isisUseOrderPay; }
        }


        /// <summary>
        /// 当前页面
        /// </summary>
        public static MenuPageNameEnum CurrMenuPageName
        {
            set { Instance.currMenuPageName = value; }
            get { return Instance.currMenuPageName; }

        }

        // 是否启用语音
        public static bool IsUseAi { get => Instance._isUseAi; set => Instance._isUseAi = value; }

        /// <summary>
        /// Instance property with lazy creation, so reads never return null; assigning null only
        /// makes the next read build a fresh AutoUpdateModel, which drops any NoVerifyOperationType
        /// entries that the PosBusiness and Business setters check.
        /// </summary>
        public AutoUpdateModel AutoUpdateModelInfo
        {
            get
            {
                if (autoUpdateModel == null)
                {
                    autoUpdateModel = new AutoUpdateModel();
                }
                return autoUpdateModel;
            }
            set => autoUpdateModel = value;
        }

        private AutoUpdateModel autoUpdateModel;

        // 社区版客户端ID
        private string clientId;
        /// <summary>
        /// Null until assigned, because the backing field has no initializer, unlike the
        /// empty-string identity fields above.
        /// </summary>
        public static string ClientId
        {
            set
            {
                CurrUserLogin.GetInstance().clientId = value;
            }
            get
            {
                return CurrUserLogin.GetInstance().clientId;
            }
        }

        // 社区版是否注册
        private bool isRegistered;
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public static bool IsRegistered
        {
            set
            {
                CurrUserLogin.GetInstance().isRegistered = value;
            }
            get
            {
                return CurrUserLogin.GetInstance().isRegistered;
            }
        }
        /// <summary>
        /// Defaults to false until set, like the other plain bool flags without initializers.
        /// </summary>
        private bool isMelnolia;
        public static bool IsMelnolia
        {
            set
            {
                CurrUserLogin.GetInstance().isMelnolia = value;
            }
            get
            {
                return CurrUserLogin.GetInstance().isMelnolia;
            }
        }

        public static string SecretKey
        {
            set
            {
                CurrUserLogin.GetInstance()._secretKey = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._secretKey;
            }
        }


        public static string AuthCard
        {
            set
            {
                CurrUserLogin.GetInstance()._authcard = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._authcard;
            }
        }

        /// <summary>
        /// Reads and writes _mStep on the shared instance; MstepCopy is a separate field.
        /// </summary>
        public static string Mstep
        {
            set
            {
                CurrUserLogin.GetInstance()._mStep = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._mStep;
            }
        }

        public static string MstepCopy
        {
            set
            {
                CurrUserLogin.GetInstance()._mStepCopy = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._mStepCopy;
            }
        }

        /// <summary>
        /// No initializer, so IsSupply reads false until set.
        /// </summary>
        private bool _isSupply;

        public static bool IsSupply
        {
            set
            {
                CurrUserLogin.GetInstance()._isSupply = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._isSupply;
            }
        }

        public static string LastClerkName

        {
            set
            {
                CurrUserLogin.GetInstance()._lastClerkName = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._lastClerkName;
            }
        }

        // 当前登录账号权限信息
        private CashierRight _currentCashierRight;

        /// <summary>
        /// Null until assigned; CurrRetailProdInfo hands out the same list reference, so changes
        /// made through one caller are seen by all others.
        /// </summary>
        private List<RetailProdInfo> _retailProdInfo;

        public static List<RetailProdInfo> CurrRetailProdInfo
        {
            set
            {
                CurrUserLogin.GetInstance()._retailProdInfo = value;
            }

            get
            {
                return CurrUserLogin.GetInstance()._retailProdInfo;
            }
        }

        private string _description;

        private string _meituantoken;
        private string _meituanbusiness;

        private string _newdescription;

        public static string Description

        {
            set
            {
                CurrUserLogin.GetInstance()._description = value;
            }

            get
            {
                return CurrUserLogin.GetInstance()._description;
            }
        }

        public static string newDescription
        {
            set
            {
                CurrUserLogin.GetInstance()._newdescription = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._newdescription;
            }

        }

        /// <summary>
        /// Null until assigned; DoubleScreenUpdater guards its ReadAllOpt argument with ?. before
        /// use.
        /// </summary>
        private ReadAllOpt _readAllOpt;

        public static ReadAllOpt CurrReadAllOpt
        {
            set
            {
                CurrUserLogin.GetInstance()._readAllOpt = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._readAllOpt;
            }
        }

        /// <summary>
        /// Backed by _IsLaunchWaiMai, which is declared further down and starts false.
        /// </summary>
        public static bool IsLaunchWaiMai
        {
            set
            {
                CurrUserLogin.GetInstance()._IsLaunchWaiMai = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._IsLaunchWaiMai;
            }
        }


        public static bool IsPlusOrMin
        {
            set
            {
                CurrUserLogin.GetInstance()._IsPlusOrMin = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._IsPlusOrMin;
            }
        }

        /// <summary>
        /// Unlike the bool flags, this is stored as a string and starts empty.
        /// </summary>
        public static string IsFirst
        {
            set
            {
                CurrUserLogin.GetInstance()._isFirst = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._isFirst;
            }
        }

        public static string MeiTuanToken
        {
            set
            {
                CurrUserLogin.GetInstance()._meituantoken = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._meituantoken;
            }
        }
        public static string MeiTuanBusiness
        {
            set
            {
                CurrUserLogin.GetInstance()._meituanbusiness = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._meituanbusiness;
            }
        }
        /// <summary>
        /// Both flags are declared after the properties that use them; field order has no effect in
        /// C#.
        /// </summary>
        private bool _IsLaunchWaiMai;

        private bool _IsPlusOrMin;

        // 当前收银交易信息
        private CurrTradeInfo _currTradeInfo = new CurrTradeInfo();

        // 当前收银交易信息
        public static CurrTradeInfo CurrSaleTradeInfo
        {
            // The backing field starts as a new CurrTradeInfo, so reads return an object before
            // anything is assigned; assigning null replaces it for every reader.
            set
            {
                CurrUserLogin.GetInstance()._currTradeInfo = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._currTradeInfo;
            }
        }

        /// <summary>
        /// These order lists stay null until assigned; each getter returns the stored reference
        /// itself.
        /// </summary>
        public static List<PosOrderInfo> PosOrderInfos
        {
            set
            {
                CurrUserLogin.GetInstance()._posOrderInfo = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._posOrderInfo;
            }
        }
        public static List<orderDetails> OrderDetails
        {
            set
            {
                CurrUserLogin.GetInstance()._orderDetails = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._orderDetails;
            }
        }
        public static List<MallPosOrderInfo> MallPosOrderInfo
        {
            set
            {
                CurrUserLogin.GetInstance()._mallPosOrderInfo = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._mallPosOrderInfo;
            }
        }
        public static List<PosOrderDetail> PosOrderDetails
        {
            set
            {
                CurrUserLogin.GetInstance()._posOrderDetails = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._posOrderDetails;
            }
        }
        /// <summary>
        /// 点击门店会员付款码验证返回数据
        /// </summary>
        public static List<HistLsPayDetailEntityInfo> CurrHistLsPayDetailEntityInfo
        {
            // This list and OldCurrHistLsPayDetailEntityInfo are independent fields; setting one
            // does not copy into or clear the other.
            set
            {
                CurrUserLogin.GetInstance()._currHistLsPayDetailEntityInfo = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._currHistLsPayDetailEntityInfo;
            }
        }
        /// <summary>
        /// Backed by _oldcurrHistLsPayDetailEntityInfo and, like the current list, null until set.
        /// </summary>
        public static List<HistLsPayDetailEntityInfo> OldCurrHistLsPayDetailEntityInfo
        {
            set
            {
                CurrUserLogin.GetInstance()._oldcurrHistLsPayDetailEntityInfo = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._oldcurrHistLsPayDetailEntityInfo;
            }
        }


        /// <summary>
        /// No initializers, so each order list reads null until its setter runs.
        /// </summary>
        private List<PosOrderInfo> _posOrderInfo;

        private List<orderDetails> _orderDetails;

        private List<MallPosOrderInfo> _mallPosOrderInfo;

        private List<PosOrderDetail> _posOrderDetails;

        /// <summary>
        /// 点击门店会员付款码验证返回数据
        /// </summary>
        private List<HistLsPayDetailEntityInfo> _currHistLsPayDetailEntityInfo;
        private List<HistLsPayDetailEntityInfo> _oldcurrHistLsPayDetailEntityInfo;



        /// <summary>
        /// Starts at -999 from the field initializer.
        /// </summary>
        public static int OragId
        {
            set
            {
                CurrUserLogin.GetInstance()._oragId = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._oragId;
            }
        }

        public static string OrganCode
        {
            set
            {
                CurrUserLogin.GetInstance()._organCode = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._organCode;
            }
        }

        public static string OrganName
        {
            set
            {
                CurrUserLogin.GetInstance()._organName = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._organName;
            }
        }

        public static int PosId
        {
            set
            {
                CurrUserLogin.GetInstance()._posId = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._posId;
            }
        }

        public static string PosCode
        {
            set
            {
                CurrUserLogin.GetInstance()._posCode = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._posCode;
            }
        }

        /// <summary>
        /// The tenant code, name and id properties map to _tenantCode, _tenantName and _tennatId
        /// respectively.
        /// </summary>
        public static string PosTenantCode
        {
            set
            {
                CurrUserLogin.GetInstance()._tenantCode = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._tenantCode;
            }
        }

        public static string PosTenantName
        {
            set
            {
                CurrUserLogin.GetInstance()._tenantName = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._tenantName;
            }

        }

        public static string PosTenantId
        {
            set
            {
                CurrUserLogin.GetInstance()._tennatId = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._tennatId;
            }
        }

        /// <summary>
        /// Starts at -999 like PosId and OragId.
        /// </summary>
        public static int BranchId
        {
            set
            {
                CurrUserLogin.GetInstance()._branchId = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._branchId;
            }
        }

        /// <summary>
        /// 门店商户类型
        /// </summary>
        public static CommercialType CommercialType
        {
            set
            {
                CurrUserLogin.GetInstance()._commercialType = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._commercialType;
            }
        }

        /// <summary>
        /// 是否启用总部商品库
        /// </summary>
        private bool isUseHQGoods;

        public static bool IsUseHQGoods
        {
            set
            {
                CurrUserLogin.GetInstance().isUseHQGoods = value;
            }
            get
            {
                return CurrUserLogin.GetInstance().isUseHQGoods;
            }
        }

        private bool isControlRange;

        public static bool IsControlRange
        {
            set
            {
                CurrUserLogin.GetInstance().isControlRange = value;
            }
            get
            {
                return CurrUserLogin.GetInstance().isControlRange;
            }
        }

        /// <summary>
        /// The getter always returns the stored value, but the setter below can drop the write.
        /// </summary>
        public static string PosBusiness
        {
            set
            {
                // While NoVerifyOperationType contains BranchUpdatedRestart, the write is dropped
                // without any signal, so the value stored before that entry was added stays in
                // place; AutoUpdateModelInfo creates the model on demand, so this check never
                // meets a null model.
                if (!Instance.AutoUpdateModelInfo.NoVerifyOperationType.ContainsKey(OperationType.BranchUpdatedRestart))
                {
                    CurrUserLogin.GetInstance()._posbusiness = value;
                }
            }
            get
            {
                return CurrUserLogin.GetInstance()._posbusiness;
            }
        }

        public static string BranchCode
        {
            set
            {
                CurrUserLogin.GetInstance()._brachCode = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._brachCode;
            }
        }

        public static string BranchName
        {
            set
            {
                CurrUserLogin.GetInstance()._branchName = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._branchName;
            }
        }


        public static string Business
        {
            set
            {
                // Same guard as PosBusiness: with BranchUpdatedRestart present the new value is
                // ignored, which also keeps PackageName unchanged.
                if (!Instance.AutoUpdateModelInfo.NoVerifyOperationType.ContainsKey(OperationType.BranchUpdatedRestart))
                {
                    CurrUserLogin.GetInstance()._business = value;
                }
            }
            get
            {
                return CurrUserLogin.GetInstance()._business;
            }
        }

        /// <summary>
        /// Derived on every read from Business: "5" selects the first label, and any other value,
        /// including the default "1" or null, selects the second.
        /// </summary>
        public static string PackageName
        {
            get
            {
                if (Business == "5")
                {
                    return "组合商品";
                }
                else
                {
                    return "套餐";
                }
            }
        }

        public static string PosName
        {
            set
            {
                CurrUserLogin.GetInstance()._posName = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._posName;
            }
        }


        /// <summary>
        /// A public instance field that is also exposed through the static IsReDrawFuncArea, so it
        /// can be set either way on the shared object.
        /// </summary>
        public bool isReDrawFuncArea = false;

        public static bool IsReDrawFuncArea
        {
            set
            {
                CurrUserLogin.GetInstance().isReDrawFuncArea = value;
            }
            get
            {
                return CurrUserLogin.GetInstance().isReDrawFuncArea;
            }
        }

        public static CashierRight CurrentUserRight
        {
            set
            {
                CurrUserLogin.GetInstance()._currentCashierRight = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._currentCashierRight;
            }

        }

        /// <summary>
        /// The view references held from here on keep those objects reachable for as long as the
        /// singleton holds them, and each is null until assigned.
        /// </summary>
        private NewRetailstProdView _newretailListProdView;

        public static NewRetailstProdView CurrNewRetailListProdView
        {
            set
            {
                CurrUserLogin.GetInstance()._newretailListProdView = value;
            }

            get
            {
                return CurrUserLogin.GetInstance()._newretailListProdView;
            }
        }

        private NewCommodity _newCommodity;

        public static NewCommodity NewCommodity
        {
            set
            {
                CurrUserLogin.GetInstance()._newCommodity = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._newCommodity;
            }
        }

        private SelfProdView _selfProdView;

        public static SelfProdView SelfProdView
        {
            set
            {
                CurrUserLogin.GetInstance()._selfProdView = value;
            }
            get

            {
                return CurrUserLogin.GetInstance()._selfProdView;
            }

        }

        /// <summary>
        /// Typed by the nested POS.POSMain.SelfPayment name; same forward-to-instance pattern as
        /// the views above.
        /// </summary>
        private POS.POSMain.SelfPayment _selfPayment;

        public static POS.POSMain.SelfPayment SelfPayment
        {
            set
            {
                CurrUserLogin.GetInstance()._selfPayment = value;
            }
            get

            {
                return CurrUserLogin.GetInstance()._selfPayment;
            }

        }

        /// <summary>
        /// LocalIssuing and OnlineIssuing are separate flags, both false until set.
        /// </summary>
        private bool _localIssuing;

        public static bool LocalIssuing
        {
            set
            {
                CurrUserLogin.GetInstance()._localIssuing = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._localIssuing;
            }
        }

        private bool _onlineissuing;

        public static bool OnlineIssuing
        {
            set
            {
                CurrUserLogin.GetInstance()._onlineissuing = value;
            }
            get
            {
                return CurrUserLogin.GetInstance()._onlineissuing;
            }
        }

        /// <summary>
        /// 临时存一个东西
        /// </summary>
        public static string temPosTenantId = "";

        /// <summary>
        /// StackTrace(1, true) skips this method's own frame, so frame 0 is the caller; file name
        /// and line come from debug symbols, so without them GetFileName is null and the line is 0,
        /// giving an empty name and "0" in the text.
        /// </summary>
        public static string GetFileNameAndLineNum(IWin32Window owner = null, bool show = false)
        {

            StackTrace trace = new StackTrace(1, true);
            string msg = "当前文件名为：" + trace.GetFrame(0).GetFileName() + "\r\n 当前行号为" + trace.GetFrame(0).GetFileLineNumber().ToString();

            // When show is true the text also appears in a MetroMessageBox, parented to owner when
            // one is passed; the text is returned in every case.
            if (show)
            {
                if (owner == null)
                {
                    MetroMessageBox.Show(msg, 300);
                }
                else
                {
                    MetroMessageBox.Show(owner, msg, 300);
                }
            }
            return msg;
        }
    }

    /// <summary>
    /// 数据库维护管理器 - 带锁机制确保线程安全
    /// </summary>
    public static class DatabaseMaintenance
    {
        /// <summary>
        /// One log4net logger shared by every maintenance step below.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(DatabaseMaintenance));

        /// <summary>
        /// The lock is held for checkpoint plus integrity check, released, then taken again for the
        /// pool check and space release. EmergencySpaceRelease runs on every call whatever the pool
        /// result, and an exception that escapes here leads straight to RepairDatabase under the
        /// lock.
        /// </summary>
        public static void CheckDatabaseHealth()
        {
            try
            {
                // 获取锁并执行所有操作
                lock (ReadAllOpt._dbLock)
                {
                    // 1. 执行WAL检查点
                    RunWalCheckpoint();

                    // 2. 检查数据库完整性
                    if (!VerifyDatabaseIntegrity())
                    {
                        _log.Warn("数据库完整性检查未通过，尝试修复...");
                        // Reached only when VerifyDatabaseIntegrity returns false; a Busy or
                        // Locked database makes it return true, so a busy database skips repair.
                        RepairDatabase();
                    }
                }

                // 3. 检查连接池状态
                lock (ReadAllOpt._dbLock)
                {
                    // IsConnectionPoolFull returns true on any failure to open, and the result is
                    // only logged.
                    if (IsConnectionPoolFull())
                    {
                        _log.Error("连接池已满");
                    }
                    EmergencySpaceRelease();
                }
            }
            catch (Exception ex)
            {
                _log.Error("数据库健康检查失败", ex);
                // 尝试自动恢复
                lock (ReadAllOpt._dbLock)
                {
                    RepairDatabase();
                }
            }
        }

        // 添加空间释放方法
        public static void EmergencySpaceRelease()
        {
            try
            {
                string dbFile = Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db");
                string connStr = $"Data Source='{dbFile}';Version=3;Pooling=False";

                // 1. 获取原始文件大小
                long initialSize = new FileInfo(dbFile).Length;
                // The before and after sizes are logged so the effect of VACUUM shows in the debug
                // log.
                _log.Debug($"原始记录大小：{initialSize}");

                // 2. 释放缓存内存
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    // shrink_memory asks SQLite to release as much heap memory as this connection
                    // can; it does not change the file.
                    new SQLiteCommand("PRAGMA shrink_memory;", conn).ExecuteNonQuery();
                }

                // 3. 执行物理碎片清理
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    // VACUUM rewrites the whole file to drop free pages; it needs no open
                    // transaction elsewhere, and a failure lands in the catch, which logs and
                    // clears the pools.
                    new SQLiteCommand("VACUUM ", conn).ExecuteNonQuery();
                }

                // 4. 清理连接池和句柄
                SQLiteConnection.ClearAllPools();

                // 5. 获取优化后文件大小
                long finalSize = new FileInfo(dbFile).Length;

                _log.Debug($"数据库空间释放: {initialSize} → {finalSize} 字节");
            }
            catch (Exception ex)
            {
                // Logs only the message, then clears the pools so no handle from this method stays
                // open.
                _log.Error("数据库优化失败(SQL错误): " + ex.Message);
                SQLiteConnection.ClearAllPools();
            }
            finally
            {

                // Runs even after a failure, so finalizable SQLite objects are collected before
                // the next maintenance step.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        
        /// <summary>
        /// 检查是否都已经占满了
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectionPoolFull()
        {
            // Opens one extra connection with ";Timeout=0.1" appended to the normal string. Any
            // failure to open counts as full; a Busy result code adds a log line, but the result
            // is true either way.
            try
            {
                using (var connection = new SQLiteConnection(ReadAllOpt.BasicInforConnStr + ";Timeout=0.1"))
                {
                    connection.Open(); // 尝试创建连接（设置极短超时）
                    return false; // 连接成功说明未满
                }
            }
            catch (SQLiteException ex)
            {
                _log.Error("数据库连接池是否满", ex);
                // 检查特定错误码
                if (ex.ResultCode == SQLiteErrorCode.Busy)
                {
                    _log.Error("数据库连接池是已经满了", ex);
                    // SQLITE_BUSY(5) 表示资源被占用（包括连接池满）
                }
                _log.Error("ex.ResultCode"+ex.ResultCode.ToString());
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("优化失败: " + ex.Message);
                return true;
            }
        }



        /// <summary>
        /// 完整性检查
        /// </summary>
        /// <returns></returns>
        public static bool VerifyDatabaseIntegrity()
        {
            // quick_check runs first, and a first row other than "ok" fails at once.
            // integrity_check then returns a single "ok" row when healthy, or one row per problem,
            // which are all logged before returning false. No rows counts as a pass. Busy or
            // Locked counts as a pass, and any other exception counts as a fail.
            try
            {
                using (var conn = new SQLiteConnection(ReadAllOpt.BasicInforConnStr))
                {
                    conn.Open();

                    // 1. 快速检查
                    using (var cmd = new SQLiteCommand("PRAGMA quick_check;", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Only the first quick_check row is read; with no rows the method goes on
                        // to the full check.
                        if (reader.Read())
                        {
                            string result = reader.GetString(0);
                            if (!result.Equals("ok", StringComparison.OrdinalIgnoreCase))
                            {
                                _log.Error("快速检查发现问题: " + result);
                                return false;
                            }
                        }
                    }

                    // 2. 深度完整性检查
                    using (var cmd = new SQLiteCommand("PRAGMA integrity_check;", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        // 读取所有结果集
                        bool hasErrors = false;
                        while (reader.Read())
                        {
                            string result = reader.GetString(0);
                            // A healthy database yields exactly one "ok" row, so returning on it
                            // ends the read; error rows never contain "ok".
                            if (result.Equals("ok", StringComparison.OrdinalIgnoreCase))
                            {
                                _log.Info("数据库完整性检查通过");
                                return true;
                            }
                            _log.Error("数据库完整性问题: " + result);
                            hasErrors = true;
                        }
                        return !hasErrors;
                    }

                }
            }
            catch (SQLiteException ex) when (ex.ResultCode == SQLiteErrorCode.Busy || ex.ResultCode == SQLiteErrorCode.Locked)
            {
                _log.Warn("执行完整性检查时数据库忙: " + ex.Message);
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("执行完整性检查时出错: " + ex.Message);
                return false;
            }
        }



        /// <summary>
        /// 执行WAL检查点
        /// </summary>
        public static void RunWalCheckpoint()
        {
            // wal_checkpoint(FULL) returns one row of three integers, and ExecuteScalar keeps only
            // the first, the busy flag 0 or 1, which is logged. Errors are logged and swallowed,
            // so CheckDatabaseHealth goes on to the integrity check regardless.
            try
            {
                using (var conn = new SQLiteConnection(ReadAllOpt.BasicInforConnStr))
                {
                    conn.Open();
                    using (var cmd = new SQLiteCommand("PRAGMA wal_checkpoint(FULL);", conn))
                    {
                        var result = cmd.ExecuteScalar().ToString();
                        _log.Info("WAL检查点执行结果: " + result);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("执行WAL检查点失败", ex);
            }
        }

        /// <summary>
        /// Each step runs only when the one before it fails, ending with a restore from the backup
        /// made at the start. The backup is taken before CleanWalFiles so the WAL content is saved
        /// before it is deleted. A throw from the backup, or one rethrown by RestoreFromBackup,
        /// ends here and is only logged.
        /// </summary>
        private static void RepairDatabase()
        {
            string dbPath = Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db");

            try
            {
                _log.Info("开始数据库修复流程...");

                // 1. 创建备份
                string backupPath = CreateDatabaseBackup(dbPath);

                // 2. 清理WAL文件
                CleanWalFiles(dbPath);

                // 3. 尝试标准修复
                if (TryStandardRepair(dbPath))
                {
                    _log.Info("标准修复成功");
                    return;
                }

                // 4. 尝试导出/导入修复
                if (TryExportImportRepair(dbPath))
                {
                    _log.Info("导出/导入修复成功");
                    return;
                }

                // 5. 从备份恢复
                RestoreFromBackup(dbPath, backupPath);
                _log.Warn("已恢复到最后备份版本");
            }
            catch (Exception ex)
            {
                _log.Error("数据库修复过程中发生严重错误", ex);
            }
        }

        /// <summary>
        /// 第一步创建数据库备份
        /// </summary>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        private static string CreateDatabaseBackup(string dbPath)
        {
            // The name gets ".bak_" plus a 14-digit local timestamp to the second; two backups in
            // the same second overwrite each other because of the overwrite flag. Only the -wal
            // file is copied alongside, not -shm.
            string backupPath = dbPath + $".bak_{DateTime.Now:yyyyMMddHHmmss}";
            File.Copy(dbPath, backupPath, true);
            if (File.Exists(dbPath + "-wal"))
            {
                File.Copy(dbPath + "-wal", backupPath + "-wal", true);
            }
            _log.Info($"已创建数据库备份: {backupPath}");
            return backupPath;
        }

        // 清理方法
        private static void CleanWalFiles(string dbPath)
        {
            try
            {
                // File.Delete does not throw for a missing file, so this succeeds when WAL mode
                // was never used; if the -wal delete throws (for example, a locked file), the -shm
                // delete is skipped and only a warning is logged.
                File.Delete(dbPath + "-wal");
                File.Delete(dbPath + "-shm");
                _log.Info("已清理WAL文件");
            }
            catch (Exception ex)
            {
                _log.Warn("清理WAL文件时出错", ex);
            }
        }

        /// <summary>
        /// 尝试标准sqlite修复本身功能
        /// </summary>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        private static bool TryStandardRepair(string dbPath)
        {
            // Checkpoint and VACUUM run on one connection, then VerifyDatabaseIntegrity opens its
            // own connection to judge the result; any exception makes this step report false so
            // RepairDatabase moves on.
            try
            {
                using (var conn = new SQLiteConnection(ReadAllOpt.BasicInforConnStr))
                {
                    conn.Open();

                    // 先执行WAL检查点
                    using (var cmd = new SQLiteCommand("PRAGMA wal_checkpoint(FULL);", conn))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // 然后执行VACUUM
                    using (var cmd = new SQLiteCommand("VACUUM;", conn))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    return VerifyDatabaseIntegrity();
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 最后解决方案
        /// </summary>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        private static bool TryExportImportRepair(string dbPath)
        {
            // The export file is named with a 14-digit timestamp next to the database, and the
            // method leaves it there afterwards.
            string tempPath = Path.GetTempFileName();
            try
            {
                // 使用独立连接导出
                string exportFile = Path.Combine(
                    Path.GetDirectoryName(dbPath),
                    $"export_{DateTime.Now:yyyyMMddHHmmss}.db");

                using (var conn = new SQLiteConnection(ReadAllOpt.BasicInforConnStr))
                {
                    conn.Open();
                    // VACUUM INTO writes every table and index afresh into exportFile; any throw
                    // here is caught below and makes this step return false.
                    using (var cmd = new SQLiteCommand("VACUUM INTO @exportFile;", conn))
                    {
                        cmd.Parameters.AddWithValue("@exportFile", exportFile);
                        cmd.ExecuteNonQuery();
                    }
                }

                // 重建新建库
                // The backup overwrites every page of the database through SQLite instead of
                // deleting the file, so pooled connections and the WAL see the rebuilt copy.
                using (var conn = new SQLiteConnection(ReadAllOpt.BasicInforConnStr))
                using (var export = new SQLiteConnection($"Data Source=\"{exportFile}\""))
                {
                    conn.Open();
                    export.Open();
                    // Page count -1 copies all pages in one step from the export into the live
                    // database's main schema.
                    export.BackupDatabase(conn, "main", "main", -1, null, 0);
                }

                // Success is judged by a fresh integrity check, so a copy that completes but is
                // still damaged lets RepairDatabase fall through to the backup restore.
                return VerifyDatabaseIntegrity();
            }
            catch
            {
                return false;
            }
            finally
            {
                try { File.Delete(tempPath); } catch { }
            }
        }

        /// <summary>
        /// Deletes the live file, then copies the backup into its place. CleanWalFiles removes any
        /// leftover -wal and -shm of the live database before the backup's WAL is copied, so the
        /// restored file pairs with the WAL saved by CreateDatabaseBackup. Copies use no overwrite
        /// flag, so a remaining -wal makes the copy throw.
        /// </summary>
        private static void RestoreFromBackup(string dbPath, string backupPath)
        {
            try
            {

                if (File.Exists(dbPath))
                {
                    File.Delete(dbPath);
                }

                // 2. 从备份文件复制
                File.Copy(backupPath, dbPath);

                // 3. 清理WAL文件（如果启用了WAL模式）
                CleanWalFiles(dbPath);
                if (File.Exists(backupPath + "-wal"))
                {
                    File.Copy(backupPath + "-wal", dbPath + "-wal");
                }
            }
            catch (Exception ex)
            {
                _log.Error("从备份恢复失败", ex);
                // Rethrown so RepairDatabase logs the failure as a severe error as well.
                throw;
            }
        }

    }
}
