/*
 * Holds the cashier program's option settings as one mutable value type, mostly private backing
 * fields behind public get/set properties that store and return values unchanged. As a struct,
 * assigning or passing it by value copies every field, so a setter called on a copy leaves the
 * original untouched, while list and holder fields stay shared references. A few members add
 * behaviour: ThemeColor calls the theme switcher on each write, BeiCanTimeIdx derives BeiCanTime,
 * IsEnableCustomizePrint reads true until set, and two holder properties create their objects on
 * first read.
 */
namespace belbebex.pos.context
{
    /// <summary>
    /// There is no constructor, so every instance starts from the default state: numbers 0, bools
    /// false, strings, lists and holders null. Any default named in the notes below that differs
    /// from this has to be assigned by the code that builds the options.
    /// </summary>
    public struct PosOptStruc
    {
        /// <summary>
        /// Starts at 0 and changes only through TTSTimes, which accepts any int, negatives
        /// included.
        /// </summary>
        private int _ttsTimes;
        /// <summary>
        /// The property is a straight pass-through, so `opt.TTSTimes++` works on a local variable,
        /// but writing through a struct returned by another property or method is rejected by the
        /// compiler because that result is a temporary copy.
        /// </summary>
        public int TTSTimes
        {
            get { return _ttsTimes; }
            set { _ttsTimes = value; }
        }

        /// <summary>
        /// Same pass-through pattern as TTSTimes, and kept separately from it: incrementing one
        /// count never touches the other.
        /// </summary>
        private int _lowIncomeOrderTimes;
        public int LowIncomeOrderTimes
        {
            get { return _lowIncomeOrderTimes; }
            set { _lowIncomeOrderTimes = value; }
        }

        /// <summary>
        /// Independent of TTSTimes even though the names overlap; no member here keeps the two in
        /// step.
        /// </summary>
        private int _ttsDeliveryCapacityShortageTimes;
        public int TTSDeliveryCapacityShortageTimes
        {
            get { return _ttsDeliveryCapacityShortageTimes; }
            set { _ttsDeliveryCapacityShortageTimes = value; }
        }

        /// <summary>
        /// Null in a default struct; the property returns exactly the reference it was given, so
        /// null, an empty string and whitespace all come back as stored.
        /// </summary>
        private string _rememberLoginAccount;
        public string RememberLoginAccount
        {
            get { return _rememberLoginAccount; }
            set { _rememberLoginAccount = value; }
        }
         

        /// <summary>
        /// Unlike its neighbours this is a public field rather than a property, so writes cannot be
        /// intercepted by a setter; it is false until assigned.
        /// </summary>
        public bool IsShowShortKeyValue;

        /// <summary>
        /// An int, not a bool, so any number can be stored; this struct never interprets the value.
        /// </summary>
        private int isQuickLoginMode;
        public int IsQuickLoginMode
        {
            get { return isQuickLoginMode; }
            set { isQuickLoginMode = value; }
        }

        /// <summary>
        /// Int flag stored as given and separate from IsQuickLoginMode; setting both to non-zero is
        /// not prevented here.
        /// </summary>
        private int isShouQianBaLoginMode;
        public int IsShouQianBaLoginMode
        {
            get { return isShouQianBaLoginMode; }
            set { isShouQianBaLoginMode = value; }
        }

        /// <summary>
        /// True only when ThemeColor equals "DefaultTheme" or "BlackTheme" exactly; string equality
        /// is ordinal and case-sensitive, so "blacktheme" gives false, and so do null and "" since
        /// neither matches.
        /// </summary>
        public bool IsDefaultTheme
        {
            get
            {
                try
                {
                    if (ThemeColor != "DefaultTheme" && ThemeColor != "BlackTheme")
                        return false;
                    return true;
                }
                catch
                {
                    return true;
                }
                
            }
        }

        /// <summary>
        /// Folds both names accepted by IsDefaultTheme into "DefaultTheme" and passes every other
        /// value through. Example: ThemeColor "BlackTheme" returns "DefaultTheme"; a null
        /// ThemeColor makes IsDefaultTheme false, so null is returned.
        /// </summary>
        public string ThemeColor_Effect
        {
            get
            {
                if (IsDefaultTheme)
                    return "DefaultTheme";
                else
                    return ThemeColor;
            }
        }
        

        /// <summary>
        /// Null by default and not linked to tmpCurrPatchVersion in this struct; moving a value
        /// from one to the other is left to the callers.
        /// </summary>
        private string _currPatchVersion;
        public string CurrPatchVersion
        {
            get { return _currPatchVersion; }
            set { _currPatchVersion = value; }
        }


        /// <summary>
        /// A 64-bit value stored as given; updating CurrPatchVersion does not refresh it, so
        /// callers that change one must set the other themselves.
        /// </summary>
        private long _patchVersionTimeStamp;
        public long PatchVersionTimeStamp
        {
            get { return _patchVersionTimeStamp; }
            set { _patchVersionTimeStamp = value; }
        }

        /// <summary>
        /// 直接下载的补丁程序先临时保存，等缓存目录全部成功后再赋值为 CurrPatchVersion
        /// </summary>
        private string _tmpCurrPatchVersion;
        /// <summary>
        /// Both this and CurrPatchVersion are plain strings; no setter here copies one into the
        /// other, so the step described in the note happens only where callers perform it.
        /// </summary>
        public string tmpCurrPatchVersion
        {
            get { return _tmpCurrPatchVersion; }
            set { _tmpCurrPatchVersion = value; }
        }



        /// <summary>
        /// A default struct starts this at 0, the first code in the note below.
        /// </summary>
        private int _isDownloadCompleted;
        /// <summary>
        /// 判断最后一次 是否下载 补丁程序并成功安装
        /// 0 初始值 1 下载中 2 下载完成 3 安装完成 4 补丁程序安装失败(计算hash错误) 5 下载失败
        /// </summary>
        public int isDownloadCompleted
        {
            // The setter stores any int, so values outside the documented 0 to 5 codes are kept as
            // they are, and readers need a branch for them.
            get { return _isDownloadCompleted; }
            set { _isDownloadCompleted = value; }
        }

        /// <summary>
        /// Kept as text, so ordering two versions numerically needs parsing, for example with
        /// System.Version, rather than string comparison.
        /// </summary>
        private string _currVersion;
        /// <summary>
        /// 本地存储 当前收银端的 版本号：如4.31.0.0
        /// </summary>
        public string CurrVersion
        {
            get { return _currVersion; }
            set { _currVersion = value; }
        }

        #region VIP 全键盘 
        /// <summary>
        /// VIP全键盘 --- 教学记录在模式二模块设置
        /// </summary>
        private bool _isExpandKeyBoardAll;
        /// <summary>
        /// 默认 false 不展开
        /// </summary>
        public bool IsExpandKeyBoardAll
        {
            // The false default named in the note is exactly what a default struct already holds,
            // so no initialisation is needed for it.
            get { return _isExpandKeyBoardAll; }
            set { _isExpandKeyBoardAll = value; }
        }

        /// <summary>
        /// Nullable, so "never set" can be told apart from an explicit false; a default struct
        /// holds null here.
        /// </summary>
        private System.Nullable<bool> _isEnableCustomizePrint;
        public bool IsEnableCustomizePrint
        {
            get
            {
                // An unset value reads as true. A fresh struct returns true; after assigning false
                // it returns false. The setter takes a plain bool, so once assigned the field
                // cannot return to null except by replacing the whole struct.
                if (!_isEnableCustomizePrint.HasValue)
                    return true;
                return _isEnableCustomizePrint.Value;
            }
            set { _isEnableCustomizePrint = value; }
        }

        #endregion

        #region 系统设置
        /// <summary>
        /// Plain flag, false until set.
        /// </summary>
        private bool _blCutPaper;
        public bool blCutPaper
        {
            get { return _blCutPaper; }
            set { _blCutPaper = value; }
        }

        /// <summary>
        /// Null by default; the string is stored without parsing or trimming.
        /// </summary>
        private string _sCustDispType;
        public string sCustDispType
        {
            get { return _sCustDispType; }
            set { _sCustDispType = value; }
        }

        /// <summary>
        /// Stored without a range check and 0 in a default struct, so code that uses it as a limit
        /// has to handle 0 itself.
        /// </summary>
        private int _maxParValue;
        public int MaxParValue
        {
            get { return _maxParValue; }
            set { _maxParValue = value; }
        }

        /// <summary>
        /// This and the next three options are ints kept as separate fields with no range checks;
        /// each starts at 0 and accepts negatives.
        /// </summary>
        private int _scaleTotalType;
        public int ScaleTotalType
        {
            get { return _scaleTotalType; }
            set { _scaleTotalType = value; }
        }

        /// <summary>
        /// Stored as given; nothing here relates it to optScalePluLength or the barcode options
        /// further down.
        /// </summary>
        private int _weightLen;
        public int WeightLen
        {
            get { return _weightLen; }
            set { _weightLen = value; }
        }

        private int _scaleBarMode;
        public int ScaleBarMode
        {
            get { return _scaleBarMode; }
            set { _scaleBarMode = value; }
        }

        /// <summary>
        /// Any int is accepted, including 0 and negative values; interpreting it is left to the
        /// code that reads it.
        /// </summary>
        private int _roundRange;
        public int RoundRange
        {
            get { return _roundRange; }
            set { _roundRange = value; }
        }

        /// <summary>
        /// Separate from WeightnAutoCut further down; changing this does not alter that value.
        /// </summary>
        private int _nAutoCut;
        public int nAutoCut
        {
            get { return _nAutoCut; }
            set { _nAutoCut = value; }
        }

        /// <summary>
        /// Not tied to WeightnCutDegree; each pair of cut settings is read and written on its own.
        /// </summary>
        private int _nCutDegree;
        public int nCutDegree
        {
            get { return _nCutDegree; }
            set { _nCutDegree = value; }
        }

        /// <summary>
        /// An int code, 0 by default, stored without validation.
        /// </summary>
        private int _prodDscType;
        public int ProdDscType
        {
            get { return _prodDscType; }
            set { _prodDscType = value; }
        }

        /// <summary>
        /// The IsNeed and IsShow options in this run are ints, not bools, so callers compare them
        /// with numbers; each is 0 in a default struct and accepts values other than 0 and 1.
        /// </summary>
        private int _isNeedDeskNum;
        public int IsNeedDeskNum
        {
            get { return _isNeedDeskNum; }
            set { _isNeedDeskNum = value; }
        }

        private int _isShowDeskNum;
        public int IsShowDeskNum
        {
            get { return _isShowDeskNum; }
            set { _isShowDeskNum = value; }
        }

        private int _isShowGuide;
        public int IsShowGuide
        {
            get { return _isShowGuide; }
            set { _isShowGuide = value; }
        }

        private int _isShowMemo;
        public int IsShowMemo
        {
            get { return _isShowMemo; }
            set { _isShowMemo = value; }
        }

        /// <summary>
        /// Separate from IsShowDaBao and IsShowWaiMai; the struct does not stop all three from
        /// being 0 at once.
        /// </summary>
        private int _isShowTangShi;
        public int IsShowTangShi
        {
            get { return _isShowTangShi; }
            set { _isShowTangShi = value; }
        }

        private int _isShowDaBao;
        public int IsShowDaBao
        {
            get { return _isShowDaBao; }
            set { _isShowDaBao = value; }
        }

        private int _isShowWaiMai;
        public int IsShowWaiMai
        {
            get { return _isShowWaiMai; }
            set { _isShowWaiMai = value; }
        }

        /// <summary>
        /// A default struct holds 0 here, which is not one of the two codes in the note, so readers
        /// see an unlisted value until the options are loaded.
        /// </summary>
        private int _vipCashType;
        /// <summary>
        /// 会员余额抵扣方式 1 优惠方式双免 2 认定为消费方式
        /// </summary>
        public int VipCashType
        {
            get { return _vipCashType; }
            set { _vipCashType = value; }
        }

        #region 订单临时折扣单位1
        /// <summary>
        /// This region has four parallel string slots instead of an array, so code walking them
        /// must name each property in turn; each slot is null until assigned.
        /// </summary>
        private string _orderQicZheKou1;
        /// <summary>
        /// 订单临时折扣单位key尾数 1016
        /// </summary>
        public string OrderQicZheKou1
        {
            get { return _orderQicZheKou1; }
            set { _orderQicZheKou1 = value; }
        }
        /// <summary>
        /// Independent of the other three slots; writing one never clears or shifts another.
        /// </summary>
        private string _orderQicZheKou2;
        /// <summary>
        /// 订单临时折扣单位key尾数 1017
        /// </summary>
        public string OrderQicZheKou2
        {
            get { return _orderQicZheKou2; }
            set { _orderQicZheKou2 = value; }
        }
        private string _orderQicZheKou3;
        /// <summary>
        /// 订单临时折扣单位key尾数 1018
        /// </summary>
        public string OrderQicZheKou3
        {
            get { return _orderQicZheKou3; }
            set { _orderQicZheKou3 = value; }
        }
        private string _orderQicZheKou4;
        /// <summary>
        /// 订单临时折扣单位key尾数 1019
        /// </summary>
        public string OrderQicZheKou4
        {
            get { return _orderQicZheKou4; }
            set { _orderQicZheKou4 = value; }
        }
        #endregion
        #region 订单临时礼金单位
        /// <summary>
        /// Another set of four parallel string slots, also null by default and stored unchanged.
        /// </summary>
        private string _orderQicLiJian1;
        /// <summary>
        /// 订单临时礼金单位key尾数 1020
        /// </summary>
        public string OrderQicLiJian1
        {
            get { return _orderQicLiJian1; }
            set { _orderQicLiJian1 = value; }
        }
        private string _orderQicLiJian2;
        /// <summary>
        /// 订单临时礼金单位key尾数 1021
        /// </summary>
        public string OrderQicLiJian2
        {
            get { return _orderQicLiJian2; }
            set { _orderQicLiJian2 = value; }
        }
        private string _orderQicLiJian3;
        /// <summary>
        /// 订单临时礼金单位key尾数 1022
        /// </summary>
        public string OrderQicLiJian3
        {
            get { return _orderQicLiJian3; }
            set { _orderQicLiJian3 = value; }
        }
        private string _orderQicLiJian4;
        /// <summary>
        /// 订单临时礼金单位key尾数 1023
        /// </summary>
        public string OrderQicLiJian4
        {
            get { return _orderQicLiJian4; }
            set { _orderQicLiJian4 = value; }
        }
        #endregion
        /// <summary>
        /// A bool, so it starts false in a default struct without any initialiser.
        /// </summary>
        private bool _orderQicPirce;
        /// <summary>
        /// 是否开启订单起微价开关(默认false开启)
        /// </summary>
        public bool OrderQicPirce
        {
            get { return _orderQicPirce; }
            set { _orderQicPirce = value; }
        }
        #endregion

        #region 打印设置

        /// <summary>
        /// An int flag, 0 by default, and any value is kept.
        /// </summary>
        private int _isAutoMerge;
        public int IsAutoMerge
        {
            get { return _isAutoMerge; }
            set { _isAutoMerge = value; }
        }

        /// <summary>
        /// Only a switch; the text comes from PrintPrefixNew, and setting that text does not change
        /// this value.
        /// </summary>
        private int _isPrintPrefix;
        public int IsPrintPrefix
        {
            get { return _isPrintPrefix; }
            set { _isPrintPrefix = value; }
        }

        /// <summary>
        /// Null until assigned, even when IsPrintPrefix is non-zero, so readers should handle a
        /// missing prefix.
        /// </summary>
        private string _printPrefixNew;
        public string PrintPrefixNew
        {
            get { return _printPrefixNew; }
            set { _printPrefixNew = value; }
        }

        /// <summary>
        /// Kept apart from NumShow below; neither property reads or updates the other.
        /// </summary>
        private int _printNoDigit;
        public int PrintNoDigit
        {
            get { return _printNoDigit; }
            set { _printNoDigit = value; }
        }   

        /// <summary>
        /// The note's default of 1 is not what a default struct holds, which is 0, so it must be
        /// assigned when the options are built; the setter also accepts values other than 0 and 1.
        /// </summary>
        private int _isAutoPrint;
        /// <summary>
        /// 布尔值(0,1),默认1,是否后台自动打印
        /// </summary>
        public int IsAutoPrint
        {
            get { return _isAutoPrint; }
            set { _isAutoPrint = value; }
        }


        /// <summary>
        /// Same pattern as IsAutoPrint: an int rather than a bool, 0 in a default struct, with any
        /// number accepted.
        /// </summary>
        private int _isReplay;
        /// <summary>
        /// 布尔值(0,1),默认1,是否后台打印补单
        /// </summary>
        public int IsReplay
        {
            get { return _isReplay; }
            set { _isReplay = value; }
        }


        /// <summary>
        /// Also documented as defaulting to 1 but starting at 0 in a fresh struct; the documented
        /// value has to be assigned explicitly.
        /// </summary>
        private int _notPrintReceived;
        /// <summary>
        /// 布尔值(0,1),默认1,已接单不打印
        /// </summary>
        public int NotPrintReceived
        {
            get { return _notPrintReceived; }
            set { _notPrintReceived = value; }
        }


        /// <summary>
        /// An int stored without bounds; 0 in a default struct.
        /// </summary>
        private int _numShow;
        /// <summary>
        /// 小票数字打印位数
        /// </summary>
        public int NumShow
        {
            get { return _numShow; }
            set { _numShow = value; }
        }


        /// <summary>
        /// Typed as the enum, so a default struct holds (GoodsShowModeEnum)0 whether or not that is
        /// a named member, and a cast int outside the listed 1 and 2 is stored as well.
        /// </summary>
        private belbebex.pos.constant.GoodsShowModeEnum _imageShow;
        /// <summary>
        /// 商品图片显示方式,整数(1:展开模式,2:商品模式)
        /// </summary>
        public constant.GoodsShowModeEnum ImageShow
        {
            get { return _imageShow; }
            set { _imageShow = value; }
        }

        /// <summary>
        /// The 0 to 9 range and the subtraction in the note are not applied here; the setter stores
        /// any int unchanged.
        /// </summary>
        private int _cutLevel;
        /// <summary>
        /// 打印机切纸提前量,整数(0~9)/程序内部减1用 - 10双富 70象形
        /// </summary>
        public int CutLevel
        {
            get { return _cutLevel; }
            set { _cutLevel = value; }
        }

        /// <summary>
        /// An int, 0 until set; its meaning is left entirely to the printing code.
        /// </summary>
        private int _vipWait;
        /// <summary>
        /// vip打印票据行中需要等待的时刻
        /// </summary>
        public int VipWait
        {
            get { return _vipWait; }
            set { _vipWait = value; }
        }

        /// <summary>
        /// An int flag, not a bool, stored as given.
        /// </summary>
        private int _isCreateWithoutCardMember;
        /// <summary>
        /// 不添加VIP 创建会员
        /// </summary>
        public int IsCreateWithoutCardMember
        {
            get { return _isCreateWithoutCardMember; }
            set { _isCreateWithoutCardMember = value; }
        }

        /// <summary>
        /// A default struct gives 0 here rather than the typical width in the note, so any line
        /// layout computed from it needs the loaded value.
        /// </summary>
        private int _nCharPerLine;
        /// <summary>
        ///  正常每行打印字符，一般为48
        /// </summary>
        public int nCharPerLine
        {
            get { return _nCharPerLine; }
            set { _nCharPerLine = value; }
        }
        #endregion

        #region 读卡设置

        /// <summary>
        /// The card-reader settings in this region are strings apart from two bools, so any numeric
        /// conversion and its failure handling happen where they are read.
        /// </summary>
        private bool _blICCard;
        public bool blICCard
        {
            get { return _blICCard; }
            set { _blICCard = value; }
        }

        /// <summary>
        /// Null by default; the text is kept exactly as assigned, without trimming or checks.
        /// </summary>
        private string _iICPort;
        public string iICPort
        {
            get { return _iICPort; }
            set { _iICPort = value; }
        }

        private string _iICCardType;
        public string iICCardType
        {
            get { return _iICCardType; }
            set { _iICCardType = value; }
        }

        private string _iICBaudRate;
        public string iICBaudRate
        {
            get { return _iICBaudRate; }
            set { _iICBaudRate = value; }
        }

        private string _iICRWTYPE;
        public string iICRWTYPE
        {
            get { return _iICRWTYPE; }
            set { _iICRWTYPE = value; }
        }

        private string _iICPASS;
        public string iICPASS
        {
            get { return _iICPASS; }
            set { _iICPASS = value; }
        }

        /// <summary>
        /// One of the two bools in this region; false until set.
        /// </summary>
        private bool _iICCustomConfig;
        public bool iICCustomConfig
        {
            get { return _iICCustomConfig; }
            set { _iICCustomConfig = value; }
        }

        /// <summary>
        /// A string, so an empty or non-numeric value is stored without complaint.
        /// </summary>
        private string _iICSector;
        public string iICSector
        {
            get { return _iICSector; }
            set { _iICSector = value; }
        }

        private string _iICPiece;
        public string iICPiece
        {
            get { return _iICPiece; }
            set { _iICPiece = value; }
        }

        private string _iICCardLength;
        public string iICCardLength
        {
            get { return _iICCardLength; }
            set { _iICCardLength = value; }
        }
        #endregion

        #region 电子秤
        
        /// <summary>
        /// Kept separate from Balance and ScaleConnection; none of these flags is updated when
        /// another changes.
        /// </summary>
        private bool _isTrade;
        /// <summary>
        /// 启用电子秤设备
        /// </summary>
        public bool IsTrade
        {
            get { return _isTrade; }
            set { _isTrade = value; }
        }

        /// <summary>
        /// Plain bool with no link to IsTrade or BalanceType.
        /// </summary>
        private bool _balance;
        public bool Balance
        {
            get { return _balance; }
            set { _balance = value; }
        }

        /// <summary>
        /// This and the next two scale settings are strings, null by default, with no parsing here.
        /// </summary>
        private string _balanceType;
        public string BalanceType
        {
            get { return _balanceType; }
            set { _balanceType = value; }
        }

        private string _balanceBaud;
        public string BalanceBaud
        {
            get { return _balanceBaud; }
            set { _balanceBaud = value; }
        }

        private string _balancePort;
        public string BalancePort
        {
            get { return _balancePort; }
            set { _balancePort = value; }
        }

        /// <summary>
        /// An int, so setting it to 0 or a negative number is allowed; only the reader decides what
        /// those mean.
        /// </summary>
        private int _balanceAutoClose;
        public int BalanceAutoClose
        {
            get { return _balanceAutoClose; }
            set { _balanceAutoClose = value; }
        }

        private bool _balanceAutoWeight;
        public bool BalanceAutoWeight
        {
            get { return _balanceAutoWeight; }
            set { _balanceAutoWeight = value; }
        }

        private bool _isWeight;
        public bool isWeight
        {
            get { return _isWeight; }
            set { _isWeight = value; }
        }

        /// <summary>
        /// A decimal, so fractional values such as 0.125 are kept exactly; a default struct reads
        /// 0.
        /// </summary>
        private decimal _balanceLastWeight;
        public decimal BalanceLastWeight
        {
            get { return _balanceLastWeight; }
            set { _balanceLastWeight = value; }
        }
        #endregion

        /// <summary>
        /// Null until assigned and stored as given.
        /// </summary>
        private string _strOtherFuncCode;
        public string strOtherFuncCode
        {
            get { return _strOtherFuncCode; }
            set { _strOtherFuncCode = value; }
        }

        /// <summary>
        /// The column widths from here to SubTotalWidth are separate ints, all 0 by default;
        /// nothing checks that they add up to nCharPerLine or to any other total.
        /// </summary>
        private int _pluCodeWidth;
        public int PluCodeWidth
        {
            get { return _pluCodeWidth; }
            set { _pluCodeWidth = value; }
        }

        private int _barCodeWidth;
        public int BarCodeWidth
        {
            get { return _barCodeWidth; }
            set { _barCodeWidth = value; }
        }

        private int _pluNameWidth;
        public int PluNameWidth
        {
            get { return _pluNameWidth; }
            set { _pluNameWidth = value; }
        }

        private int _priceWidth;
        public int PriceWidth
        {
            get { return _priceWidth; }
            set { _priceWidth = value; }
        }

        /// <summary>
        /// Independent of PriceWidth; setting one width never changes another.
        /// </summary>
        private int _rPriceWidth;
        public int RPriceWidth
        {
            get { return _rPriceWidth; }
            set { _rPriceWidth = value; }
        }

        private int _countWidth;
        public int CountWidth
        {
            get { return _countWidth; }
            set { _countWidth = value; }
        }

        private int _dscTotalWidth;
        public int DscTotalWidth
        {
            get { return _dscTotalWidth; }
            set { _dscTotalWidth = value; }
        }

        private int _subTotalWidth;
        public int SubTotalWidth
        {
            get { return _subTotalWidth; }
            set { _subTotalWidth = value; }
        }

        /// <summary>
        /// An int code, 0 by default.
        /// </summary>
        private int _iPayCode;
        public int iPayCode
        {
            get { return _iPayCode; }
            set { _iPayCode = value; }
        }

        /// <summary>
        /// Stored as given with no range check.
        /// </summary>
        private int _defSaleKind;
        public int DefSaleKind
        {
            get { return _defSaleKind; }
            set { _defSaleKind = value; }
        }

        private bool _bPlayStart;
        public bool bPlayStart
        {
            get { return _bPlayStart; }
            set { _bPlayStart = value; }
        }

        /// <summary>
        /// A string, null until set.
        /// </summary>
        private string _sDisplayCurr;
        public string sDisplayCurr
        {
            get { return _sDisplayCurr; }
            set { _sDisplayCurr = value; }
        }

        /// <summary>
        /// An int length stored without bounds; 0 in a default struct.
        /// </summary>
        private int _optScalePluLength;
        public int optScalePluLength
        {
            get { return _optScalePluLength; }
            set { _optScalePluLength = value; }
        }

        private bool _isAidSale;
        public bool IsAidSale
        {
            get { return _isAidSale; }
            set { _isAidSale = value; }
        }

        private bool _isTakeAway;
        public bool IsTakeAway
        {
            get { return _isTakeAway; }
            set { _isTakeAway = value; }
        }

        private int _bankPosType;
        public int BankPosType
        {
            get { return _bankPosType; }
            set { _bankPosType = value; }
        }

        /// <summary>
        /// A string, not a bool, so tests against it must compare text; null by default.
        /// </summary>
        private string _noAutoDataUpdate;
        public string NoAutoDataUpdate
        {
            get { return _noAutoDataUpdate; }
            set { _noAutoDataUpdate = value; }
        }

        /// <summary>
        /// An int flag, 0 until set, and any value is accepted.
        /// </summary>
        private int _isNeedUpdate;
        public int IsNeedUpdate
        {
            get { return _isNeedUpdate; }
            set { _isNeedUpdate = value; }
        }

        /// <summary>
        /// Stored as any int; the struct attaches no meaning to particular values.
        /// </summary>
        private int _launchMode;
        public int LaunchMode
        {
            get { return _launchMode; }
            set { _launchMode = value; }
        }

        private bool _tableFastCollectmoney;
        public bool TableFastCollectmoney
        {
            get { return _tableFastCollectmoney; }
            set { _tableFastCollectmoney = value; }
        }

        private bool _isLaunchTable;
        public bool IsLaunchTable
        {
            get { return _isLaunchTable; }
            set { _isLaunchTable = value; }
        }

        /// <summary>
        /// Int rather than bool, so "on" is whatever non-zero value the readers check for.
        /// </summary>
        private int _isDoubleScreen;
        public int IsDoubleScreen
        {
            get { return _isDoubleScreen; }
            set { _isDoubleScreen = value; }
        }

        private int _isVipFirstAndDsc;
        public int IsVipFirstAndDsc
        {
            get { return _isVipFirstAndDsc; }
            set { _isVipFirstAndDsc = value; }
        }

        /// <summary>
        /// Kept separate from ReceviceWxOrder; each is set independently.
        /// </summary>
        private int _receviceAppOrder;
        public int ReceviceAppOrder
        {
            get { return _receviceAppOrder; }
            set { _receviceAppOrder = value; }
        }

        private int _receviceWxOrder;
        public int ReceviceWxOrder
        {
            get { return _receviceWxOrder; }
            set { _receviceWxOrder = value; }
        }

        /// <summary>
        /// Index field; BeiCanTime is derived from it only when the BeiCanTimeIdx setter runs.
        /// </summary>
        private int _BeiCanTimeIdx;
        public int BeiCanTimeIdx
        {
            get
            {
                return _BeiCanTimeIdx;
            }
            set
            {
                // The index is stored as given, even when out of range, before the derived value
                // is chosen.
                _BeiCanTimeIdx = value;

                // Maps indexes 0 to 6 to steps of 5, that is index × 5. Example: 4 gives 20, 6
                // gives 30.
                switch (_BeiCanTimeIdx)
                {
                    case 0:
                        BeiCanTime = 0;
                        break;
                    case 1:
                        BeiCanTime = 5;
                        break;
                    case 2:
                        BeiCanTime = 10;
                        break;
                    case 3:
                        BeiCanTime = 15;
                        break;
                    case 4:
                        BeiCanTime = 20;
                        break;
                    case 5:
                        BeiCanTime = 25;
                        break;
                    case 6:
                        BeiCanTime = 30;
                        break;
                    // Any other index, such as 7 or -1, sets BeiCanTime to 0 while BeiCanTimeIdx
                    // keeps the out-of-range number.
                    default:
                        BeiCanTime = 0;
                        break;
                }

            }
        }
        


        /// <summary>
        /// Also publicly settable: writing it directly does not update BeiCanTimeIdx, and a later
        /// write to BeiCanTimeIdx overwrites it, so when loading both, set the index first.
        /// </summary>
        private int _beiCanTime;
        public int BeiCanTime
        {
            get { return _beiCanTime; }
            set { _beiCanTime = value; }
        }

        /// <summary>
        /// Plain flag, false until set.
        /// </summary>
        private bool _useChuCan;
        public bool UseChuCan
        {
            get { return _useChuCan; }
            set { _useChuCan = value; }
        }


        /// <summary>
        /// An int flag, 0 by default.
        /// </summary>
        private int _isPrintLabel;
        public int IsPrintLabel
        {
            get { return _isPrintLabel; }
            set { _isPrintLabel = value; }
        }

        private int _isManagement;
        public int isManagement
        {
            get { return _isManagement; }
            set { _isManagement = value; }
        }

        private bool _showCurrentGood;
        public bool showCurrentGood
        {
            get { return _showCurrentGood; }
            set { _showCurrentGood = value; }
        }

        private bool _isAutoSendPeisong;
        public bool isAutoSendPeisong
        {
            get { return _isAutoSendPeisong; }
            set { _isAutoSendPeisong = value; }
        }

        private bool _isEnterGuide;
        public bool IsEnterGuide
        {
            get { return _isEnterGuide; }
            set { _isEnterGuide = value; }
        }

        /// <summary>
        /// A bool that starts false; nothing here acts on it.
        /// </summary>
        private bool _isClen;
        /// <summary>
        /// 是否清空购物车中的商品
        /// </summary>
        public bool isClen
        {
            get { return _isClen; }
            set { _isClen = value; }
        }



        /// <summary>
        /// This string and BarCodeBalanceEighteen are separate settings, each null until set.
        /// </summary>
        private string _barCodeBalance;
        public string BarCodeBalance
        {
            get { return _barCodeBalance; }
            set { _barCodeBalance = value; }
        }

        private string _barCodeBalanceEighteen;
        public string BarCodeBalanceEighteen
        {
            get { return _barCodeBalanceEighteen; }
            set { _barCodeBalanceEighteen = value; }
        }

        /// <summary>
        /// A bool, false in a default struct.
        /// </summary>
        private bool _isAmountCode;
        public bool isAmountCode
        {
            get { return _isAmountCode; }
            set { _isAmountCode = value; }
        }

        /// <summary>
        /// The single string and LstCustomIdentifier are separate fields; nothing here splits this
        /// text into the list, so the two can differ.
        /// </summary>
        private string _customIdentifier;
        /// <summary>
        /// 自定义码标识
        /// </summary>
        public string CustomIdentifier
        {
            get { return _customIdentifier; }
            set { _customIdentifier = value; }
        }

        /// <summary>
        /// Null until assigned. Once set, copies of the struct share the same list instance, so Add
        /// on one copy is seen through the other, while assigning a new list changes only the copy
        /// it is set on.
        /// </summary>
        private System.Collections.Generic.List<string> _lstCustomIdentifier;
        /// <summary>
        /// 配置自定义码标识(，)
        /// </summary>
        public System.Collections.Generic.List<string> LstCustomIdentifier
        {
            get { return _lstCustomIdentifier; }
            set { _lstCustomIdentifier = value; }
        }



        /// <summary>
        /// Precision settings are strings, so converting them to numbers and handling malformed
        /// text is the reader's job; the BarCode13 and BarCode18 sets are independent.
        /// </summary>
        private string _barCode13TotalPrecision;
        public string BarCode13TotalPrecision
        {
            get { return _barCode13TotalPrecision; }
            set { _barCode13TotalPrecision = value; }
        }

        private string _barCode13WeightPrecision;
        public string BarCode13WeightPrecision
        {
            get { return _barCode13WeightPrecision; }
            set { _barCode13WeightPrecision = value; }
        }

        private string _barCode13PcsPrecision;
        public string BarCode13PcsPrecision
        {
            get { return _barCode13PcsPrecision; }
            set { _barCode13PcsPrecision = value; }
        }

        /// <summary>
        /// Null by default like the rest of the precision strings; nothing copies values between
        /// the two sets.
        /// </summary>
        private string _barCode18TotalPrecision;
        public string BarCode18TotalPrecision
        {
            get { return _barCode18TotalPrecision; }
            set { _barCode18TotalPrecision = value; }
        }

        private string _barCode18WeightPrecision;
        public string BarCode18WeightPrecision
        {
            get { return _barCode18WeightPrecision; }
            set { _barCode18WeightPrecision = value; }
        }

        private string _barCode18PcsPrecision;
        public string BarCode18PcsPrecision
        {
            get { return _barCode18PcsPrecision; }
            set { _barCode18PcsPrecision = value; }
        }

        /// <summary>
        /// A bool, false until set.
        /// </summary>
        private bool _isWeigheCodeAllowedChangPrice;
        /// <summary>
        /// 称重码商品是否允许改价
        /// </summary>
        public bool isWeigheCodeAllowedChangPrice
        {
            get { return _isWeigheCodeAllowedChangPrice; }
            set { _isWeigheCodeAllowedChangPrice = value; }
        }

        /// <summary>
        /// Held as a string although the note lists 0, 1 and 2, so comparisons are textual: "1" and
        /// " 1" do not match.
        /// </summary>
        private string _isShowConfirmBox;
        /// <summary>
        /// 是否弹出提示框(0不弹出,1弹出,2弹出确认退出取消)
        /// </summary>
        public string IsShowConfirmBox
        {
            get { return _isShowConfirmBox; }
            set { _isShowConfirmBox = value; }
        }

        /// <summary>
        /// Plain flag, false until set.
        /// </summary>
        private bool _isShowPackDetail;
        public bool IsShowPackDetail
        {
            get { return _isShowPackDetail; }
            set { _isShowPackDetail = value; }
        }

        /// <summary>
        /// Only a display switch; the stored weights themselves are not converted by this struct.
        /// </summary>
        private bool _isCatty;
        /// <summary>
        /// true 秤重显示 kg, false 显示 kg g
        /// </summary>
        public bool IsCatty
        {
            get { return _isCatty; }
            set { _isCatty = value; }
        }


        /// <summary>
        /// An int, 0 by default, stored as given.
        /// </summary>
        private int _saveDatimer;
        public int SaveDatimer
        {
            get { return _saveDatimer; }
            set { _saveDatimer = value; }
        }



        /// <summary>
        /// 0-编码显示 1-分类显示的配置 目前显示隐藏
        /// </summary>
        private int _classificationDisplayMode;
        /// <summary>
        /// The block-bodied accessors are plain pass-throughs; a default struct returns 0.
        /// </summary>
        public int ClassificationDisplayMode
        {
            get
            {
                return _classificationDisplayMode;
            }

            set
            {
                _classificationDisplayMode = value;
            }
        }

        /// <summary>
        /// The false default in the note is what a default struct already holds.
        /// </summary>
        private bool _paymenConfirmation;
        /// <summary>
        /// 布尔值，是否需要支付确认，默认false
        /// </summary>
        public bool PaymenConfirmation
        {
            get { return _paymenConfirmation; }
            set { _paymenConfirmation = value; }
        }

        private bool _vipCouponTip;
        /// <summary>
        /// 布尔值，是否弹窗提示有优惠券，默认false
        /// </summary>
        public bool VipCouponTip
        {
            get { return _vipCouponTip; }
            set { _vipCouponTip = value; }
        }

        /// <summary>
        /// A bool, although the note speaks of 0 and 1, so a numeric configuration value has to be
        /// converted before it is assigned.
        /// </summary>
        private bool _expiredTimesCardFilter;
        /// <summary>
        /// 布尔值，是否过滤过期的次卡列表。0不过滤，1过滤
        /// </summary>
        public bool ExpiredTimesCardFilter
        {
            get { return _expiredTimesCardFilter; }
            set { _expiredTimesCardFilter = value; }
        }

        /// <summary>
        /// False in a default struct, so the second mode in the note is the starting state.
        /// </summary>
        private bool _isUpStandbyGold;
        /// <summary>
        /// 是否启用上挂(待付款)收银模式供其他模块调用(true上挂(待付款)收银模式 false即时模式)
        /// </summary>
        public bool IsUpStandbyGold
        {
            get { return _isUpStandbyGold; }
            set { _isUpStandbyGold = value; }
        }

        /// <summary>
        /// 程序版本 用于 第三方统计
        /// </summary>
        private string _programVersion;

        /// <summary>
        /// Separate from CurrVersion and CurrPatchVersion; none of these properties reads another.
        /// </summary>
        public string ProgramVersion
        {
            get { return _programVersion; }
            set { _programVersion = value; }
        }

        /// <summary>
        /// 是否称重专区,0否，1是
        /// </summary>
        private int _weighingArea;
        /// <summary>
        /// An int, not a bool, so 0 and 1 are compared numerically; other values are stored too.
        /// </summary>
        public int WeighingArea
        {
            get { return _weighingArea; }
            set { _weighingArea = value; }
        }

        /// <summary>
        /// 配置开启自动下载小票订单列表。true 此方式下所有订单跟随排序、false 1.小票订单在后始终置底显示
        /// </summary>
        private bool _automaticCashBoxOrder;
        /// <summary>
        /// Plain bool stored unchanged; false until set.
        /// </summary>
        public bool AutomaticCashBoxOrder
        {
            get { return _automaticCashBoxOrder; }
            set { _automaticCashBoxOrder = value; }
        }

        /// <summary>
        /// 配置是否启用电子秤联动 false 不启动 ，true启动
        /// </summary>
        private bool _scaleConnection;
        /// <summary>
        /// Not linked to IsTrade or Balance; each scale switch is independent.
        /// </summary>
        public bool ScaleConnection
        {
            get { return _scaleConnection; }
            set { _scaleConnection = value; }
        }

        /// <summary>
        /// 配置线上支付支持第三方(美团、抖音)自定义生成的二维码收银订单退款功能
        /// </summary>
        private bool _isExpend;
        public bool IsExpend
        {
            get { return _isExpend; }
            set { _isExpend = value; }
        }

        /// <summary>
        /// 配置 配置 电子秤配置启动自动上挂  0
        /// </summary>
        private bool _isUpwindowToconfirm;
        /// <summary>
        /// This flag and IsZero are separate bools; either can be true without the other.
        /// </summary>
        public bool IsUpwindowToconfirm
        {
            get { return _isUpwindowToconfirm; }
            set { _isUpwindowToconfirm = value; }
        }

        /// <summary>
        /// 配置 配置 电子秤配置启动自动置零 1
        /// </summary>
        private bool _isZero;
        public bool IsZero
        {
            get { return _isZero; }
            set { _isZero = value; }
        }

        private bool _isLibraIstable;
        /// <summary>
        /// 配置 称重接收数据 读取的类型是克(g) 还是 磅(lb) 默认 克(g)
        /// </summary>
        public bool IsLibraIstable
        {
            get { return _isLibraIstable; }
            set { _isLibraIstable = value; }
        }

        /// <summary>
        /// A string, null by default, so splitting it or reading a separator from it happens where
        /// it is consumed.
        /// </summary>
        private string _receiveWeight;
        /// <summary>
        /// 配置 电子秤接收重量活动目前配置 分割符 0扣1约 目前默认扣 ，1 -3
        /// </summary>
        public string ReceiveWeight
        {
            get { return _receiveWeight; }
            set { _receiveWeight = value; }
        }

        /// <summary>
        /// Plain bool and separate from AutomaticPeeling further down.
        /// </summary>
        private bool _isPeeling;
        /// <summary>
        /// 配置 获取 称重选项组 做没做不足  如果没有选 做 的 质检环节直接不足。如果选了则判断质检环节 完成情况判断
        /// </summary>
        public bool IsPeeling
        {
            get { return _isPeeling; }
            set { _isPeeling = value; }
        }

        /// <summary>
        /// An int, 0 in a default struct; values other than 0 and 1 are kept as given.
        /// </summary>
        private int _serialMode;
        /// <summary>
        /// 750 通讯方式(0 socket 1 websokcet) (只有底单带商品明细才会生效)
        /// </summary>
        public int SerialMode
        {
            get { return _serialMode; }
            set { _serialMode = value; }
        }

        /// <summary>
        /// A string, null until set, without any format check here.
        /// </summary>
        private string _validity;
        public string Validity
        {
            get { return _validity; }
            set { _validity = value; }
        }

        /// <summary>
        /// An int flag, 0 by default.
        /// </summary>
        private int _isPrintmBillofSettlement;
        /// <summary>
        /// 配置打印结算单（三联单）
        /// </summary>
        public int IsPrintmBillofSettlement
        {
            get { return _isPrintmBillofSettlement; }
            set { _isPrintmBillofSettlement = value; }
        }

        private int _saleEdition;
        public int SaleEdition
        {
            get { return _saleEdition; }
            set { _saleEdition = value; }
        }

        /// <summary>
        /// This and ExpressPaymentTwo are two fixed string slots, both null until set.
        /// </summary>
        private string _expressPaymentOne;
        /// <summary>
        /// 快速付款1
        /// </summary>
        public string ExpressPaymentOne
        {
            get { return _expressPaymentOne; }
            set { _expressPaymentOne = value; }
        }

        private string _expressPaymentTwo;
        /// <summary>
        /// 快速付款2
        /// </summary>
        public string ExpressPaymentTwo
        {
            get { return _expressPaymentTwo; }
            set { _expressPaymentTwo = value; }
        }

        /// <summary>
        /// Plain flag, false until set.
        /// </summary>
        private bool _isPrintHangUp;
        /// <summary>
        /// 配置 选择挂单 是否自动打印
        /// </summary>
        public bool IsPrintHangUp
        {
            get { return _isPrintHangUp; }
            set { _isPrintHangUp = value; }
        }

        private bool _isLablePrintRemark;
        /// <summary>
        /// 打印标签，是否带备注
        /// </summary>
        public bool IsLablePrintRemark
        {
            get { return _isLablePrintRemark; }
            set { _isLablePrintRemark = value; }
        }

        /// <summary>
        /// The note calls it an integer but it is held as a string, so parsing it, and handling the
        /// null that a default struct gives, is left to the reader.
        /// </summary>
        private string _baseAbnormalWeight;
        /// <summary>
        /// 称重活动idx提示逻辑，输入的是个整数默认值为0。0:107白字红底、1:303黑底绿字、2:304黑底白字、 3:305黑底黄字
        /// </summary>
        public string BaseAbnormalWeight
        {
            get { return _baseAbnormalWeight; }
            set { _baseAbnormalWeight = value; }
        }

        /// <summary>
        /// A bool, false in a default struct.
        /// </summary>
        private bool _isOpenAbnormalWeight;
        /// <summary>
        /// 配置 是否开启秤重异常规则 布尔值，0不开启1开启
        /// </summary>
        public bool IsOpenAbnormalWeight
        {
            get { return _isOpenAbnormalWeight; }
            set { _isOpenAbnormalWeight = value; }
        }

        /// <summary>
        /// A string, unrelated to PatchVersionTimeStamp, which is a long; the two are never
        /// converted into each other here.
        /// </summary>
        private string _timestamp;
        /// <summary>
        /// 属于销售明细导出的时间戳
        /// </summary>
        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private bool _isAutomaticUpTaste;
        public bool IsAutomaticUpTaste
        {
            get { return _isAutomaticUpTaste; }
            set { _isAutomaticUpTaste = value; }
        }

        /// <summary>
        /// Independent of IsPeeling; setting one does not change the other.
        /// </summary>
        private bool _automaticPeeling;
        public bool AutomaticPeeling
        {
            get { return _automaticPeeling; }
            set { _automaticPeeling = value; }
        }

        /// <summary>
        /// Holder behind PrepackPrintInfo; null in a default struct until first read or set.
        /// </summary>
        private belbebex.pos.context.PrepackPrintInfo prepackPrintInfo;
        /// <summary>
        /// 预包装标签打印参数
        /// </summary>
        public belbebex.pos.context.PrepackPrintInfo PrepackPrintInfo 
        {
            get
            {
                // Creates the holder on first read and stores it in this struct value. A copy made
                // before that read keeps its own null and creates a separate holder when it is
                // read.
                if (prepackPrintInfo == null)
                    prepackPrintInfo = new PrepackPrintInfo();
                return prepackPrintInfo;
            }
            set
            {
                // Accepts null; the next read then creates a fresh holder, so the getter never
                // returns null.
                prepackPrintInfo = value;
            }

        }
        
        /// <summary>
        /// 预包装标签打印方案
        /// </summary>
        public string PrepackPrintPlanName
        {
            get
            {
                // Reads through the PrepackPrintInfo getter, so even a read creates the holder if
                // it is missing; the name lives on that object, not in a field of this struct.
                return this.PrepackPrintInfo.PrintPlanName;
            }
            set
            {
                // Writes into the holder rather than into this struct, creating the holder first
                // if needed.
                this.PrepackPrintInfo.PrintPlanName = value;
            }
        }

        /// <summary>
        /// 预包装标签打印机名称
        /// </summary>
        public string PrepackPrinterName
        {
            get
            {
                // Same route as PrepackPrintPlanName: a read goes through the lazily created
                // holder.
                return this.PrepackPrintInfo.PrinterName;
            }
            set
            {
                // Stored on the holder, so replacing PrepackPrintInfo with a new object also
                // replaces this printer name.
                this.PrepackPrintInfo.PrinterName = value;
            }
        }



        /// <summary>
        /// Plain flag, false until set.
        /// </summary>
        private bool _ifContinuousPrepack;
        /// <summary>
        /// 是否连续通过称重预包装关闭
        /// </summary>
        public bool IfContinuousPrepack
        {
            get { return _ifContinuousPrepack; }
            set { _ifContinuousPrepack = value; }
        }


        /// <summary>
        /// Backing field read by IsDefaultTheme and ThemeColor_Effect; null in a default struct.
        /// </summary>
        private string _themeColor;
        public string ThemeColor
        {
            get
            {
                return _themeColor;
            }
            set
            {
                // The field is updated before the switch call, so if SwitchTheme throws, the
                // stored name has already changed.
                _themeColor = value;
                // Runs on every assignment, including a repeated or null value; copying the struct
                // does not call it, only the setter does.
                belbebex.pos.ui.Theme.SwitchTheme(value);
            }
        }

        /// <summary>
        /// A bool, false until set.
        /// </summary>
        private bool _isAfterPreferential;
        /// <summary>
        /// 是否先优惠后抹零
        /// </summary>
        public bool IsAfterPreferential
        {
            get { return _isAfterPreferential; }
            set { _isAfterPreferential = value; }
        }

        /// <summary>
        /// A default struct gives false, not the "on" default in the note, so the documented
        /// behaviour needs an explicit true when the options are loaded.
        /// </summary>
        private bool _isUpdateTimestamp;
        /// <summary>
        /// 在图片缓存过景后的2分钟，数据接口传时间戳到我们收银端来，我们根据时间戳来重新获取图片。时间戳属于服务端给POS端，POS端不会修改时间戳，目前默认是开启的，如果偶尔会出现商品没有图片的情况可以提前在本地设置文件或者POS端负责人直接设置为关闭（关闭则不发送时间戳）配置是Pos端的功能点
        /// </summary>
        public bool IsUpdateTimestamp
        {
            get { return _isUpdateTimestamp; }
            set { _isUpdateTimestamp = value; }
        }

        /// <summary>
        /// Five parallel string slots follow, each null until assigned, with no collection view
        /// over them.
        /// </summary>
        private string _zdyPayment1;
        /// <summary>
        /// ZDYPayment1
        /// </summary>
        public string ZDYPayment1
        {
            get { return _zdyPayment1; }
            set { _zdyPayment1 = value; }
        }
        private string _zdyPayment2;
        /// <summary>
        /// ZDYPayment2
        /// </summary>
        public string ZDYPayment2
        {
            get { return _zdyPayment2; }
            set { _zdyPayment2 = value; }
        }
        private string _zdyPayment3;
        /// <summary>
        /// ZDYPayment3
        /// </summary>
        public string ZDYPayment3
        {
            get { return _zdyPayment3; }
            set { _zdyPayment3 = value; }
        }
        private string _zdyPayment4;
        /// <summary>
        /// ZDYPayment4
        /// </summary>
        public string ZDYPayment4
        {
            get { return _zdyPayment4; }
            set { _zdyPayment4 = value; }
        }
        private string _zdyPayment5;
        /// <summary>
        /// ZDYPayment5
        /// </summary>
        public string ZDYPayment5
        {
            get { return _zdyPayment5; }
            set { _zdyPayment5 = value; }
        }

        /// <summary>
        /// An int, 0 by default; other values are stored unchecked.
        /// </summary>
        private int _hzfPaymentMethod;
        /// <summary>
        /// 斩标机的称重类型,0收银系统称重,1电子秤称重
        /// </summary>
        public int HZFPaymentMethod
        {
            get { return _hzfPaymentMethod; }
            set { _hzfPaymentMethod = value; }
        }


        /// <summary>
        /// This bool and OrderNumberRule below are separate fields; neither setter updates the
        /// other.
        /// </summary>
        private bool _firstOrderNumberRandom;
        /// <summary>
        /// 首单订单随机开关，0-顺序，1-随机！
        /// </summary>
        public bool FirstOrderNumberRandom
        {
            get { return _firstOrderNumberRandom; }
            set { _firstOrderNumberRandom = value; }
        }

        /// <summary>
        /// An int code stored as given; 0 in a default struct.
        /// </summary>
        private int _orderNumberRule;
        /// <summary>
        /// 订单序号的规则，0-顺序，1-随机
        /// </summary>
        public int OrderNumberRule
        {
            get { return _orderNumberRule; }
            set { _orderNumberRule = value; }
        }

        /// <summary>
        /// A string, so the first number is kept as text, and null until set.
        /// </summary>
        private string _firstOrderNumber;
        /// <summary>
        /// 订单序号-首单订单！
        /// </summary>
        public string FirstOrderNumber
        {
            get { return _firstOrderNumber; }
            set { _firstOrderNumber = value; }
        }

        /// <summary>
        /// An int, 0 by default, with no check against the two codes in the note.
        /// </summary>
        private int _goodsOrderingRules;
        /// <summary>
        /// 产品排序规则，0-按CardNo排序，1-按classidx排序！
        /// </summary>
        public int GoodsOrderingRules
        {
            get { return _goodsOrderingRules; }
            set { _goodsOrderingRules = value; }
        }

        #region 产品字体显示
        /// <summary>
        /// Separate from nAutoCut, so the two sets of cut values are configured on their own.
        /// </summary>
        private int _weightnAutoCut;
        /// <summary>
        /// ===称重商品打印纸切纸的提前长度
        /// </summary>
        public int WeightnAutoCut
        {
            get { return _weightnAutoCut; }
            set { _weightnAutoCut = value; }
        }
        /// <summary>
        /// The subtraction in the note is not done here; the value is returned exactly as stored.
        /// </summary>
        private int _weightnCutDegree;
        /// <summary>
        /// ===产品收银页是切纸提前纸距离---程序内部需要进行减1操作
        /// </summary>
        public int WeightnCutDegree
        {
            get { return _weightnCutDegree; }
            set { _weightnCutDegree = value; }
        }
        /// <summary>
        /// This and ColCountBtnGoods both start at 0 in a default struct and are stored without a
        /// lower bound.
        /// </summary>
        private int _rowCountBtnGoods;
        /// <summary>
        /// ===收银页按钮商品行数目
        /// </summary>
        public int RowCountBtnGoods
        {
            get { return _rowCountBtnGoods; }
            set { _rowCountBtnGoods = value; }
        }
        private int _colCountBtnGoods;
        /// <summary>
        /// ==收银页按钮商品列数目
        /// </summary>
        public int ColCountBtnGoods
        {
            get { return _colCountBtnGoods; }
            set { _colCountBtnGoods = value; }
        }
        /// <summary>
        /// An int size, 0 until set.
        /// </summary>
        private int _fontSizeBtnGoods;
        /// <summary>
        /// ==收银页按钮商品字体大
        /// </summary>
        public int FontSizeBtnGoods
        {
            get { return _fontSizeBtnGoods; }
            set { _fontSizeBtnGoods = value; }
        }
        #endregion


        /// <summary>
        /// The false default in the note matches the struct default.
        /// </summary>
        private bool _isFirstLogin;
        /// <summary>
        /// ==='登录新账号的时候true, 默认为false'
        /// </summary>
        public bool IsFirstLogin
        {
            get { return _isFirstLogin; }
            set { _isFirstLogin = value; }
        }

        private bool _isOnlineMode;
        /// <summary>
        /// ==='是否是线上模式：true， 默认为false(线下模式)'
        /// </summary>
        public bool IsOnlineMode
        {
            get { return _isOnlineMode; }
            set { _isOnlineMode = value; }
        }


        /// <summary>
        /// The note gives true as the default, but a default struct holds false, so the start-up
        /// value has to be assigned where the options are built.
        /// </summary>
        private bool _isFistOpen;
        /// <summary>
        /// =='true的时候需要更新商品分类和商品资料 默认为true  应用启动只更新一次'
        /// </summary>
        public bool IsFistOpen
        {
            get { return _isFistOpen; }
            set { _isFistOpen = value; }
        }


        /// <summary>
        /// Also documented as defaulting to true while a fresh struct gives false; the default must
        /// be applied explicitly.
        /// </summary>
        private bool _isAutoPopupCardEdit;
        /// <summary>
        /// ===='布尔值，true自动弹出新增会员的弹窗，false不自动弹出，默认true'
        /// </summary>
        public bool IsAutoPopupCardEdit
        {
            get { return _isAutoPopupCardEdit; }
            set { _isAutoPopupCardEdit = value; }
        }

            
        /// <summary>
        /// Plain flag stored unchanged.
        /// </summary>
        private bool _isAutoUpdate;
        /// <summary>
        ///  ==='布尔值，true开启系统自动更新，false关闭系统自动更新'
        /// </summary>
        public bool IsAutoUpdate
        {
            get { return _isAutoUpdate; }
            set { _isAutoUpdate = value; }
        }


        /// <summary>
        /// False in a default struct, which matches the note's current default.
        /// </summary>
        private bool _inventoryWarning;
        /// <summary>
        /// ==== '库存预警配置，布尔值，false卡的预警， true POS给服务端传，目前默认为False'
        /// </summary>
        public bool InventoryWarning
        {
            get { return _inventoryWarning; }
            set { _inventoryWarning = value; }
        }

        private bool _fasterHZFPay;
        /// <summary>
        /// ==='布尔值，true快速付款'
        /// </summary>
        public bool FasterHZFPay
        {
            get { return _fasterHZFPay; }
            set { _fasterHZFPay = value; }
        }

        /// <summary>
        /// Null until assigned, so enumerating it on a fresh struct throws NullReferenceException;
        /// once set, struct copies share the same list.
        /// </summary>
        private System.Collections.Generic.List<string> _lstOrderResourceScanEnum;
        /// <summary>
        /// 下单渠道扫一扫
        /// </summary>
        public System.Collections.Generic.List<string> LstOrderResourceScanEnum
        {
            get { return _lstOrderResourceScanEnum; }
            set { _lstOrderResourceScanEnum = value; }
        }


        /// <summary>
        /// Same sharing rule as the other channel lists: Add on one copy is visible through every
        /// copy holding that list.
        /// </summary>
        private System.Collections.Generic.List<string> _lstOrderResourceMiniProEnum;
        /// <summary>
        /// 下单渠道小程序
        /// </summary>
        public System.Collections.Generic.List<string> LstOrderResourceMiniProEnum
        {
            get { return _lstOrderResourceMiniProEnum; }
            set { _lstOrderResourceMiniProEnum = value; }
        }

        /// <summary>
        /// Null by default; assigning a new list affects only the struct copy it is set on.
        /// </summary>
        private System.Collections.Generic.List<string> _lstOrderResourceWaiMaiEnum;
        /// <summary>
        /// 下单渠道外卖
        /// </summary>
        public System.Collections.Generic.List<string> LstOrderResourceWaiMaiEnum
        {
            get { return _lstOrderResourceWaiMaiEnum; }
            set { _lstOrderResourceWaiMaiEnum = value; }
        }

        /// <summary>
        /// A default struct gives 0, which is not one of the two documented modes.
        /// </summary>
        private int _voiceModelType;
        /// <summary>
        /// 语音模式的类型，1-预设模式，2-自定义模式
        /// </summary>
        public int Voice_ModelType
        {
            get { return _voiceModelType; }
            set { _voiceModelType = value; }
        }

        /// <summary>
        /// The voice switches from here down are separate bools, each false until set; turning one
        /// on does not touch the others.
        /// </summary>
        private bool _voiceAddGoods;
        /// <summary>
        /// 添加商品到收银页的语音
        /// </summary>
        public bool Voice_AddGoods
        {
            get { return _voiceAddGoods; }
            set { _voiceAddGoods = value; }
        }

        private bool _voiceAuthCode;
        /// <summary>
        /// 收到付款码的时候播报语音
        /// </summary>
        public bool Voice_AuthCode
        {
            get { return _voiceAuthCode; }
            set { _voiceAuthCode = value; }
        }

        private bool _voiceIsSpeechCheckOut;
        /// <summary>
        /// 结账语音
        /// </summary>
        public bool Voice_IsSpeechCheckOut
        {
            get { return _voiceIsSpeechCheckOut; }
            set { _voiceIsSpeechCheckOut = value; }
        }

        private bool _voicePayMoney;
        /// <summary>
        /// 收款语音
        /// </summary>
        public bool Voice_PayMoney
        {
            get { return _voicePayMoney; }
            set { _voicePayMoney = value; }
        }

        private bool _voiceScanAddGoods;
        /// <summary>
        /// 扫码添加到收银页语音
        /// </summary>
        public bool Voice_ScanAddGoods
        {
            get { return _voiceScanAddGoods; }
            set { _voiceScanAddGoods = value; }
        }

        private bool _voiceMiniProgrmOrder;
        /// <summary>
        /// 收到小程序订单语音
        /// </summary>
        public bool Voice_MiniProgrmOrder
        {
            get { return _voiceMiniProgrmOrder; }
            set { _voiceMiniProgrmOrder = value; }
        }

        private bool _voiceWaiMaiOrder;
        /// <summary>
        /// 收到美团外卖订单语音
        /// </summary>
        public bool Voice_WaiMaiOrder
        {
            get { return _voiceWaiMaiOrder; }
            set { _voiceWaiMaiOrder = value; }
        }

        /// <summary>
        /// An int code stored as given, 0 by default.
        /// </summary>
        private int _voiceTableType;
        /// <summary>
        /// 餐桌设置的类型，0-有BOH，1-无BOH
        /// </summary>
        public int Voice_TableType
        {
            get { return _voiceTableType; }
            set { _voiceTableType = value; }
        }

        /// <summary>
        /// An int, so 0 and 1 are numbers here; other values are kept too.
        /// </summary>
        private int _fasterHZFPayIsFindVIP;
        /// <summary>
        ///开启快速付款后结账输入会员页是否去找会员0否1是
        /// </summary>
        public int FasterHZFPayIsFindVIP
        {
            get { return _fasterHZFPayIsFindVIP; }
            set { _fasterHZFPayIsFindVIP = value; }
        }

        /// <summary>
        /// An int, 0 until set.
        /// </summary>
        private int _openCashDrawer;
        public int OpenCashDrawer
        {
            get { return _openCashDrawer; }
            set { _openCashDrawer = value; }
        }

        /// <summary>
        /// An int, and any value beyond the two documented ones is stored unchanged.
        /// </summary>
        private int _aiDiscernSpeed;
        /// <summary>
        /// 配置AI秤稳定器-AI秤识别速度--识别需人工干预0 自动识别--1
        /// </summary>
        public int AI_DiscernSpeed
        {
            get { return _aiDiscernSpeed; }
            set { _aiDiscernSpeed = value; }
        }


        /// <summary>
        /// An int, so only whole numbers can be stored; fractional amounts are not representable
        /// here.
        /// </summary>
        private int _aiMiniWeight;
        /// <summary>
        /// AI秤最小称重千克
        /// </summary>
        public int AI_MiniWeight
        {
            get { return _aiMiniWeight; }
            set { _aiMiniWeight = value; }
        }

        /// <summary>
        /// The three strings that follow are null until set and are kept exactly as assigned.
        /// </summary>
        private string _zfbSnActivationCode;
        /// <summary>
        /// ZFBsn_ActivationCode
        /// </summary>
        public string ZFBsn_ActivationCode
        {
            get { return _zfbSnActivationCode; }
            set { _zfbSnActivationCode = value; }
        }

        private string _aiActivationCode;
        /// <summary>
        /// AI_ActivationCode
        /// </summary>
        public string AI_ActivationCode
        {
            get { return _aiActivationCode; }
            set { _aiActivationCode = value; }
        }

        private string _aiPlatform;
        /// <summary>
        /// AI_Platform
        /// </summary>
        public string AI_Platform
        {
            get { return _aiPlatform; }
            set { _aiPlatform = value; }
        }

        /// <summary>
        /// An int code, 0 in a default struct.
        /// </summary>
        private int _aiSynchronousLANLearning;
        /// <summary>
        /// 配置AI秤识别方式 局域网同时学习0 服务端学习1
        /// </summary>
        public int AI_SynchronousLANLearning
        {
            get { return _aiSynchronousLANLearning; }
            set { _aiSynchronousLANLearning = value; }
        }

        /// <summary>
        /// The 0 to 100 range in the note is not checked here; the setter takes any int.
        /// </summary>
        private int _vipPriceLevelNum;
        /// <summary>
        /// 会员价格等级.非必须。0~100根据前台根据客户需求设置。获取会员或第三方会员时参考该配置过滤商品价格等级。
        /// </summary>
        public int VipPriceLevelNum
        {
            get { return _vipPriceLevelNum; }
            set { _vipPriceLevelNum = value; }
        }

        /// <summary>
        /// The false default in the note is the struct default.
        /// </summary>
        private bool _searchMemberOnlyScan;
        /// <summary>
        /// 仅限扫码 搜索会员，默认为FALSE --- 已经教学用户
        /// </summary>
        public bool SearchMemberOnlyScan
        {
            get { return _searchMemberOnlyScan; }
            set { _searchMemberOnlyScan = value; }
        }

        /// <summary>
        /// An int code, 0 until set.
        /// </summary>
        private int _cashierPageGoodsSearch;
        /// <summary>
        /// 会员余额支付页面产品搜索路径 0扫码器扫码1手动输入
        /// </summary>
        public int CashierPageGoodsSearch
        {
            get { return _cashierPageGoodsSearch; }
            set { _cashierPageGoodsSearch = value; }
        }

        private bool _unknowProdAddArchives;
        /// <summary>
        /// 未知商品添加会员，默认FALSE --- 已经
        /// </summary>
        public bool UnknowProdAddArchives
        {
            get { return _unknowProdAddArchives; }
            set { _unknowProdAddArchives = value; }
        }

        private bool _prodMemoShowList;
        /// <summary>
        /// 配置产品添加后弹窗备注页是否提供产品备注选择
        /// </summary>
        public bool ProdMemoShowList
        {
            get { return _prodMemoShowList; }
            set { _prodMemoShowList = value; }
        }

        /// <summary>
        /// Plain flag stored unchanged.
        /// </summary>
        private bool _useQuickKey;
        /// <summary>
        /// 配置开启快捷键模式 AwaitSettleOption 挂账添加快捷键模式
        /// </summary>
        public bool UseQuickKey
        {
            get { return _useQuickKey; }
            set { _useQuickKey = value; }
        }

        private int _cashierPageGoodsSearchType;
        /// <summary>
        /// 会员余额支付产品搜索 默认0输入码盘搜索 1根据商品名称搜索
        /// </summary>
        public int CashierPageGoodsSearchType
        {
            get { return _cashierPageGoodsSearchType; }
            set { _cashierPageGoodsSearchType = value; }
        }

        /// <summary>
        /// Separate from RememberLoginAccount; writing one leaves the other as it was.
        /// </summary>
        private string _lastLoginName;
        /// <summary>
        /// 保存上一个登录的用户名
        /// </summary>
        public string LastLoginName
        {
            get { return _lastLoginName; }
            set { _lastLoginName = value; }
        }

        /// <summary>
        /// False in a default struct, which matches the note.
        /// </summary>
        private bool _aiPermanentMode;
        /// <summary>
        /// AI秤和AI7的常驻秤常驻模式下的配置 [布尔值，是否开启常驻秤常驻模式，默认false]
        /// </summary>
        public bool AiPermanentMode
        {
            get { return _aiPermanentMode; }
            set { _aiPermanentMode = value; }
        }

        private bool _fasterCZPay;
        /// <summary>
        /// 布尔值，true快速充值(取消系统充值金额等级默认选中，会员黄色充值金额等级优先级最高，会员余额支付完成无充值之后跳转至会员详情界面)
        /// </summary>
        public bool FasterCZPay
        {
            get { return _fasterCZPay; }
            set { _fasterCZPay = value; }
        }

        /// <summary>
        /// Plain bool, false until set.
        /// </summary>
        private bool _isManualQingtai;
        /// <summary>
        /// 是否手动擦桌（LeftText）默认false
        /// </summary>
        public bool IsManualQingtai
        {
            get { return _isManualQingtai; }
            set { _isManualQingtai = value; }
        }

        private bool _isShowTableAmount;
        /// <summary>
        /// 配置餐桌右键(列表模式)是否显示点餐餐桌消费金额 : True 表示显示，False 表示不显示。TableMapIsShowTableAmount
        /// </summary>
        public bool IsShowTableAmount
        {
            get { return _isShowTableAmount; }
            set { _isShowTableAmount = value; }
        }

        private bool _isPrintWaitCall;
        /// <summary>
        /// 配置到厅厨房 布尔值，1在挂起下单保存时打印等叫单
        /// </summary>
        public bool IsPrintWaitCall
        {
            get { return _isPrintWaitCall; }
            set { _isPrintWaitCall = value; }
        }

        private bool _isPrintCalled;
        /// <summary>
        /// 配置到厅厨房 布尔值，1在挂起结账保存时打印【已叫单】
        /// </summary>
        public bool IsPrintCalled
        {
            get { return _isPrintCalled; }
            set { _isPrintCalled = value; }
        }

        /// <summary>
        /// A default struct gives 0 here, which is not among the values in the note.
        /// </summary>
        private int _tableStyle;
        /// <summary>
        /// 非BOH餐厅的 餐桌界面样式， 原来的树状餐桌 重构的餐桌样式 1，列表餐桌2
        /// </summary>
        public int TableStyle
        {
            get { return _tableStyle; }
            set { _tableStyle = value; }
        }

        /// <summary>
        /// Holder behind QrFoodOrderSetInfo, created lazily in the same way as prepackPrintInfo.
        /// </summary>
        private belbebex.pos.context.QrFoodOrderSetInfo qrFoodOrderSetInfo;
        /// <summary>
        /// 扫码点餐配置
        /// </summary>
        public belbebex.pos.context.QrFoodOrderSetInfo QrFoodOrderSetInfo
        {
            get
            {
                // Created on first read and stored in this struct value only; a copy taken earlier
                // keeps null and makes its own holder.
                if (qrFoodOrderSetInfo == null)
                    qrFoodOrderSetInfo = new QrFoodOrderSetInfo();
                return qrFoodOrderSetInfo;
            }
            set
            {
                // Accepts null, after which the next read creates a new holder instead of
                // returning null.
                qrFoodOrderSetInfo = value;
            }
        }


        /// <summary>
        /// Plain flag, false until set.
        /// </summary>
        private bool _czPayConfirm;
        /// <summary>
        /// 配置超市收银主单充值入账二次确认刷身份证
        /// </summary>
        public bool CZPayConfirm
        {
            get { return _czPayConfirm; }
            set { _czPayConfirm = value; }
        }

        private bool _scaleDataSync;
        /// <summary>
        /// 配置处方产品管理开启 配置 配置称数据同步（线上称重预包装机数据）
        /// </summary>
        public bool ScaleDataSync
        {
            get { return _scaleDataSync; }
            set { _scaleDataSync = value; }
        }

        private bool _isDistributeScale;
        /// <summary>
        /// 配置 分布式电子秤开启（ zm ：挂单结账支持开启分秤单张小票结账）
        /// </summary>
        public bool IsDistributeScale
        {
            get { return _isDistributeScale; }
            set { _isDistributeScale = value; }
        }

        /// <summary>
        /// A bool although the note uses 0 and 1, so numeric input has to be converted before
        /// assignment.
        /// </summary>
        private bool _inHandOverPrint;
        /// <summary>
        ///  交接班打印   布尔值(0:不打印,1:打印),默认0
        /// </summary>
        public bool inHandOverPrint
        {
            get { return _inHandOverPrint; }
            set { _inHandOverPrint = value; }
        }

        private bool _mqttUseSsl;
        /// <summary>
        /// 配置是否使用网络安全连接，默认端口改为8886
        /// </summary>
        public bool MQTTUseSsl
        {
            get { return _mqttUseSsl; }
            set { _mqttUseSsl = value; }
        }

        private bool _canUseAliNFC;
        public bool CanUseAliNFC
        {
            get { return _canUseAliNFC; }
            set { _canUseAliNFC = value; }
        }

        private bool _isSelfWeighingCash;
        /// <summary>
        ///  配置称重机微信记账支持微信秤手动保存并优惠,从保存优惠页开启
        /// </summary>
        public bool IsSelfWeighingCash
        {
            get { return _isSelfWeighingCash; }
            set { _isSelfWeighingCash = value; }
        }

        /// <summary>
        /// A decimal, so amounts with fractions are kept exactly; 0 in a default struct.
        /// </summary>
        private decimal _nfcFirstPayAmount;
        /// <summary>
        /// 配置NFC先支付的金额，判断云闪付
        /// </summary>
        public decimal NfcFirstPayAmount
        {
            get { return _nfcFirstPayAmount; }
            set { _nfcFirstPayAmount = value; }
        }

        /// <summary>
        /// Plain int; the block-bodied accessors add no checks.
        /// </summary>
        private int _currentInputMethod;
        public int CurrentInputMethod
        {
            get
            {

                return _currentInputMethod;
            }
            set
            {
                _currentInputMethod = value;
            }
        }

        /// <summary>
        /// A bool, false until set, despite the 0 and 1 in the note.
        /// </summary>
        private bool _isSelfWeighingReset;
        /// <summary>
        /// 是否从设置中重新进入自助称重称重 布尔值，0不开启1开启
        /// </summary>
        public bool IsSelfWeighingReset
        {
            get { return _isSelfWeighingReset; }
            set { _isSelfWeighingReset = value; }
        }


        /// <summary>
        /// Plain flag stored unchanged; false until set.
        /// </summary>
        private bool _storedPayFirst;
        /// <summary>
        /// 优先展示挂单界面，默认false
        /// </summary>
        public bool StoredPayFirst
        {
            get { return _storedPayFirst; }
            set { _storedPayFirst = value; }
        }

        /// <summary>
        /// A bool, false by default.
        /// </summary>
        private bool _isChangePosId;
        /// <summary>
        /// 是否关闭屏幕重新获取POSID
        /// </summary>
        public bool IsChangePosId
        {
            get { return _isChangePosId; }
            set { _isChangePosId = value; }
        }


        /// <summary>
        /// A string kept as given; it is not parsed or checked as an address.
        /// </summary>
        private string _publicIpaddress;
        /// <summary>
        /// 当前公网ip
        /// </summary>
        public string PublicIpaddress
        {
            get { return _publicIpaddress; }
            set { _publicIpaddress = value; }
        }

        private bool _selfWeighingCashPay;
        /// <summary>
        /// SelfWeighingCashPay
        /// </summary>
        public bool SelfWeighingCashPay
        {
            get { return _selfWeighingCashPay; }
            set { _selfWeighingCashPay = value; }
        }

        /// <summary>
        /// An int code, 0 in a default struct, stored as given.
        /// </summary>
        private int _defaultPaySelection;
        /// <summary>
        /// 获取支付方式时，是否过滤会员卡,0:不过滤,1:过滤会员卡 
        /// </summary>
        public int DefaultPaySelection
        {
            get { return _defaultPaySelection; }
            set { _defaultPaySelection = value; }
        }

        private string _meiTuanBusiness;
        public string MeiTuanBusiness
        {
            get { return _meiTuanBusiness; }
            set { _meiTuanBusiness = value; }
        }

        private string _meiTuanToken;
        
        public string MeiTuanToken
        {
            get { return _meiTuanToken; }
            set { _meiTuanToken = value; }
        }

        /// <summary>
        /// An int, 0 until set, with no range check.
        /// </summary>
        private int _waiMaiBindStatus;
        
        public int WaiMaiBindStatus
        {
            get { return _waiMaiBindStatus; }
            set { _waiMaiBindStatus = value; }
        }

        /// <summary>
        /// A string, null until set.
        /// </summary>
        private string _sendWay;
        
        public string SendWay
        {
            get { return _sendWay; }
            set { _sendWay = value; }
        }


        /// <summary>
        /// Independent of SenderTel; either can be set without the other.
        /// </summary>
        private string _senderName;
        /// <summary>
        /// 发送者的名字
        /// </summary>
        public string SenderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        /// <summary>
        /// 发送者的电话
        /// </summary>
        private string _senderTel;
        public string SenderTel
        {
            get { return _senderTel; }
            set { _senderTel = value; }
        }

        private string _oemMobile;
        public string OemMobile
        {
            get { return _oemMobile; }
            set { _oemMobile = value; }
        }


        /// <summary>
        /// Plain flag, false until set, and the last of the options; like every bool here it has no
        /// side effects when written.
        /// </summary>
        private bool _jiaoBanAndPowerOff;
        public bool JiaoBanAndPowerOff
        {
            get { return _jiaoBanAndPowerOff; }
            set { _jiaoBanAndPowerOff = value; }
        }
        
    }
}
