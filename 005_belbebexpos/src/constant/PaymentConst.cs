/*
 * Defines payment-method identifiers as "code,type" string pairs. Each pair is exposed as an array
 * split on the comma: element 0 is a short letter code and element 1 is the type, and either part
 * may be empty. Every getter splits its constant again on each call, so callers get a fresh array
 * and changing it never alters the constant. Only CONST_ON_CREDIT and CONST_CUSTOM are public as
 * raw strings; every other pair is private and reachable only through its array property.
 */
using System;
using belbebex.pos.utils;

namespace belbebex.pos.constant
{
    /// <summary>
    ///支付自定义的表示常量
    ///目前分四类： 0*自定义的支付号段， 1*能做reverse的， 2*线下支付的， 9*原始支付类型
    ///本类不能引用类，主要是为与支付方案常量类的区分
    /// </summary>
    public class PaymentConst
    {

        #region string constants
        /// <summary>
        /// Example: "CSH,00" splits into ["CSH", "00"], so CASH[0] is "CSH" and CASH[1] is "00".
        /// Every constant below holds exactly one comma, so every array has length 2.
        /// </summary>
        private const string CONST_CASH = "CSH,00";
        private const string CONST_STORED_CARD = "HYQB,01";
        private const string CONST_UNIONPAY_CARD = "CRD,02";
        private const string CONST_INTEGRAL = "JF,03";
        private const string CONST_COUPONS = "YHQ,04";
        /// <summary>
        /// Public, unlike its neighbours, so other code can read the raw string. Its code part is
        /// empty, which gives ["", "05"].
        /// </summary>
        public const string CONST_ON_CREDIT = ",05";
        /// <summary>
        /// CASH_OVER and ALIPAY both carry type "06", and only element 0 ("" versus "ZFB") tells
        /// them apart.
        /// </summary>
        private const string CONST_CASH_OVER = ",06";
        private const string CONST_ALIPAY = "ZFB,06";
        private const string CONST_ONLINEPAY = ",07";
        private const string CONST_WXPAY = "WX,08";
        /// <summary>
        /// Identical to CONST_GIFT_COUNPONS, so ALIPAY_API and GIFT_COUNPONS return equal arrays
        /// and neither element separates them.
        /// </summary>
        private const string CONST_ALIPAY_API = ",09";
        private const string CONST_VIRTUALPAY = ",0K";
        private const string CONST_WXPAY_API = ",0L";
        private const string CONST_COLLECT = ",0M";
        private const string CONST_WINGPAY = ",0N";
        private const string CONST_UNIONPAY = ",0P";
        private const string CONST_WX_COUPONS = ",0S";
        /// <summary>
        /// MIYAPAY has type "0Q", while the MIYA_ variants that follow use types starting with Q,
        /// such as "Q1" for MIYA_WX, and have empty codes. MIYA_COUPONS is the exception, with code
        /// "MYQ" and type "0R".
        /// </summary>
        private const string CONST_MIYAPAY = ",0Q";
        private const string CONST_MIYA_WX = ",Q1";
        private const string CONST_MIYA_ALI = ",Q2";
        private const string CONST_MIYA_ZFB = ",Q3";
        private const string CONST_MIYA_BAIDU = ",Q4";
        private const string CONST_MIYA_WINGPAY = ",Q5";
        private const string CONST_MIYA_QQPAY = ",Q6";
        private const string CONST_MIYA_YINSHANG_JINGKELONG = ",Q7";
        private const string CONST_MIYA_SUNING = ",Q8";
        private const string CONST_MIYA_DZDP = ",QA";
        private const string CONST_MIYA_YINSHANG_TONGCHENGHONGFU = ",QB";
        private const string CONST_MIYA_JDCOM = ",QC";
        private const string CONST_MIYA_REMITTANCE = ",QS";
        private const string CONST_MIYA_COUPONS = "MYQ,0R";
        private const string CONST_YOUZAN_COUPONS = ",0T";
        private const string CONST_ANCPAY = ",0U";
        /// <summary>
        /// UNIONPAY_BANKCARD through ALLINPAY_QQWALLET, along with the later P5 and P6 entries, use
        /// types starting with P and empty codes.
        /// </summary>
        private const string CONST_UNIONPAY_BANKCARD = ",P1";
        private const string CONST_UNIONPAY_WX = ",P2";
        private const string CONST_UNIONPAY_ZFB = ",P3";
        private const string CONST_ALLINPAY_UNIONPAY_WALLET = ",P4";
        private const string CONST_ALLINPAY_QQWALLET = ",P7";
        private const string CONST_GIFT_COUNPONS = ",09";
        /// <summary>
        /// HZF is the only member of its group with a code. HZF_WX, HZF_ZFB and
        /// HZF_UNIONPAY_YUNSHANFU have empty codes and the types X1 to X3.
        /// </summary>
        private const string CONST_HZF = "HZF,0X";
        private const string CONST_HZF_WX = ",X1";
        private const string CONST_HZF_ZFB = ",X2";
        private const string CONST_MIYA_MOBILE_PACKAGE = ",QD";
        private const string CONST_MIYA_NET_BUSINESS = ",QE";
        private const string CONST_HEBAO = ",0Y";
        private const string CONST_ALLINPAY_RURAL_CREDIT_COOPERATIVE = ",P5";
        private const string CONST_ALLINPAY_YUNSHANFU = ",P6";
        private const string CONST_HZF_UNIONPAY_YUNSHANFU = ",X3";
        /// <summary>
        /// Together with "12" for RYY, these are the only types that start with 1.
        /// </summary>
        private const string CONST_OFFLINEPAY = ",11";
        private const string CONST_MIYA_UNIONPAY_QRCODE = ",QN";
        private const string CONST_MIYA_UNION_BUSINESS = ",QQ";
        private const string CONST_SWEEP_FACE_PAY = "FACE,FF";
        private const string CONST_RYY = ",12";
        /// <summary>
        /// From here on the type part is empty: "DJQ," gives ["DJQ", ""]. Element 1 is therefore
        /// the same empty string for VOUCHER, MEITUAN_GROUPING, ONCE_CARD, PREPAID_CARD, ELEPAY and
        /// CUSTOM, and only element 0 separates them.
        /// </summary>
        private const string CONST_VOUCHER = "DJQ,";
        private const string CONST_MEITUAN_GROUPING = "MTTG,";
        private const string CONST_ONCE_CARD = "CKZF,";
        private const string CONST_PREPAID_CARD = "MZK,";

        //饿了么
        private const string CONST_ELEPAY = "ELM,";

        /// <summary>
        /// Public. It splits to ["ZDY_", ""], and the trailing underscore stays in element 0.
        /// </summary>
        public const string CONST_CUSTOM = "ZDY_,";


        #endregion

        #region static define
        /// <summary>
        /// 现金支付
        /// </summary>
        public static string[] CASH
        {
            // Split with a single char separator keeps empty entries, which is what keeps the
            // array at two elements for pairs such as ",05" or "DJQ,".
            get { return CONST_CASH.Split(',' ); }
        }

        /// <summary>
        /// 会员卡支付
        /// </summary>
        public static string[] STORED_CARD
        {
            // Returns ["HYQB", "01"]. STORED_CARD_CODE gives the same code text without splitting.
            get { return CONST_STORED_CARD.Split(',' ); }
        }

        /// <summary>
        /// 会员卡支付编码
        /// </summary>
        public static string STORED_CARD_CODE
        {
            // Returns the literal "HYQB", the same text as STORED_CARD[0].
            get
            {
                try
                {
                    return "HYQB";
                }
                catch { return "HYQB"; }
            }
        }

        /// <summary>
        /// 银行卡支付
        /// </summary>
        public static string[] UNIONPAY_CARD
        {
            // Returns ["CRD", "02"].
            get { return CONST_UNIONPAY_CARD.Split(','); }
        }

        /// <summary>
        /// 积分支付
        /// </summary>
        public static string[] INTEGRAL
        {
            get { return CONST_INTEGRAL.Split(','); }
        }

        /// <summary>
        /// 优惠券支付
        /// </summary>
        public static string[] COUPONS
        {
            // Returns ["YHQ", "04"], and COUPONS_CODE yields the same code.
            get { return CONST_COUPONS.Split(','); }
        }

        /// <summary>
        /// 优惠券支付编码
        /// </summary>
        public static string COUPONS_CODE
        {
            // Returns the literal "YHQ", matching COUPONS[0].
            get
            {
                try
                {
                    return "YHQ";
                }
                catch { return "YHQ"; }
            }
        }

        /// <summary>
        /// 赊欠
        /// </summary>
        public static string[] ON_CREDIT
        {
            // Gives ["", "05"]. Element 0 is empty, so a lookup by ON_CREDIT[0] compares against
            // an empty string.
            get { return CONST_ON_CREDIT.Split(','); }
        }

        /// <summary>
        /// 找零
        /// </summary>
        public static string[] CASH_OVER
        {
            get { return CONST_CASH_OVER.Split(','); }
        }

        /// <summary>
        /// 支付宝扫码支付
        /// </summary>
        public static string[] ALIPAY
        {
            // Returns ["ZFB", "06"], whose element 1 equals CASH_OVER[1].
            get { return CONST_ALIPAY.Split(','); }
        }

        /// <summary>
        /// 线上支付
        /// </summary>
        public static string[] ONLINEPAY
        {
            get { return CONST_ONLINEPAY.Split(','); }
        }

        /// <summary>
        /// 微信扫码支付
        /// </summary>
        public static string[] WXPAY
        {
            // Returns ["WX", "08"].
            get { return CONST_WXPAY.Split(','); }
        }
        /// <summary>
        /// 支付宝扫码支付
        /// </summary>
        public static string[] ALIPAY_API
        {
            get { return CONST_ALIPAY_API.Split(','); }
        }

        /// <summary>
        /// 虚拟支付 缺省的支付方式
        /// </summary>
        public static string[] VIRTUALPAY
        {
            get { return CONST_VIRTUALPAY.Split(','); }
        }

        /// <summary>
        /// 微信扫码支付API
        /// </summary>
        public static string[] WXPAY_API
        {
            get { return CONST_WXPAY_API.Split(','); }
        }

        /// <summary>
        /// 美团收款
        /// </summary>
        public static string[] COLLECT
        {
            get { return CONST_COLLECT.Split(','); }
        }

        /// <summary>
        /// 翼支付
        /// </summary>
        public static string[] WINGPAY
        {
            get { return CONST_WINGPAY.Split(','); }
        }

        /// <summary>
        /// 银联二维码支付
        /// </summary>
        public static string[] UNIONPAY
        {
            get { return CONST_UNIONPAY.Split(','); }
        }

        /// <summary>
        /// 微信优惠券
        /// </summary>
        public static string[] WX_COUPONS
        {
            get { return CONST_WX_COUPONS.Split(','); }
        }

        /// <summary>
        /// 米雅各统一类型
        /// </summary>
        public static string[] MIYAPAY
        {
            get { return CONST_MIYAPAY.Split(','); }
        }

        /// <summary>
        /// 米雅微信
        /// </summary>
        public static string[] MIYA_WX
        {
            // Returns ["", "Q1"]. Its code part is empty, so only element 1 identifies it.
            get { return CONST_MIYA_WX.Split(','); }
        }

        /// <summary>
        /// 米雅阿里支付宝
        /// </summary>
        public static string[] MIYA_ALI
        {
            get { return CONST_MIYA_ALI.Split(','); }
        }

        /// <summary>
        /// 米雅支付宝
        /// </summary>
        public static string[] MIYA_ZFB
        {
            get { return CONST_MIYA_ZFB.Split(','); }
        }

        /// <summary>
        /// 米雅百度钱包
        /// </summary>
        public static string[] MIYA_BAIDU
        {
            get { return CONST_MIYA_BAIDU.Split(','); }
        }

        /// <summary>
        /// 米雅翼支付
        /// </summary>
        public static string[] MIYA_WINGPAY
        {
            get { return CONST_MIYA_WINGPAY.Split(','); }
        }

        /// <summary>
        /// 米雅QQ钱包
        /// </summary>
        public static string[] MIYA_QQPAY
        {
            get { return CONST_MIYA_QQPAY.Split(','); }
        }

        /// <summary>
        /// 米雅银商京客隆
        /// </summary>
        public static string[] MIYA_YINSHANG_JINGKELONG
        {
            get { return CONST_MIYA_YINSHANG_JINGKELONG.Split(','); }
        }

        /// <summary>
        /// 米雅苏宁
        /// </summary>
        public static string[] MIYA_SUNING
        {
            get { return CONST_MIYA_SUNING.Split(','); }
        }


        /// <summary>
        /// 米雅大众点评（预计）
        /// </summary>
        public static string[] MIYA_DZDP
        {
            get { return CONST_MIYA_DZDP.Split(','); }
        }

        /// <summary>
        /// 米雅银商同城鸿府
        /// </summary>
        public static string[] MIYA_YINSHANG_TONGCHENGHONGFU
        {
            get { return CONST_MIYA_YINSHANG_TONGCHENGHONGFU.Split(','); }
        }

        /// <summary>
        /// 米雅京东OK卡
        /// </summary>
        public static string[] MIYA_JDCOM
        {
            get { return CONST_MIYA_JDCOM.Split(','); }
        }

        /// <summary>
        /// 米雅直接汇款
        /// </summary>
        public static string[] MIYA_REMITTANCE
        {
            get { return CONST_MIYA_REMITTANCE.Split(','); }
        }

        /// <summary>
        /// 米雅优惠券
        /// </summary>
        public static string[] MIYA_COUPONS
        {
            // Returns ["MYQ", "0R"], the only MIYA entry with a non-empty code.
            get { return CONST_MIYA_COUPONS.Split(','); }
        }

        /// <summary>
        /// 有赞优惠券
        /// </summary>
        public static string[] YOUZAN_COUPONS
        {
            get { return CONST_YOUZAN_COUPONS.Split(','); }
        }

        /// <summary>
        /// 新科扫码支付
        /// </summary>
        public static string[] ANCPAY
        {
            get { return CONST_ANCPAY.Split(','); }
        }

        /// <summary>
        /// 银联扫码支付
        /// </summary>
        public static string[] UNIONPAY_BANKCARD
        {
            get { return CONST_UNIONPAY_BANKCARD.Split(','); }
        }

        /// <summary>
        /// 银联微信扫码支付
        /// </summary>
        public static string[] UNIONPAY_WX
        {
            get { return CONST_UNIONPAY_WX.Split(','); }
        }

        /// <summary>
        /// 银联支付宝扫码支付
        /// </summary>
        public static string[] UNIONPAY_ZFB
        {
            get { return CONST_UNIONPAY_ZFB.Split(','); }
        }

        /// <summary>
        /// 通联聚合支付_银联钱包（目前只有两个银联钱包的POS）
        /// </summary>
        public static string[] ALLINPAY_UNIONPAY_WALLET
        {
            get { return CONST_ALLINPAY_UNIONPAY_WALLET.Split(','); }
        }

        /// <summary>
        /// 腾讯QQ
        /// </summary>
        public static string[] ALLINPAY_QQWALLET
        {
            get { return CONST_ALLINPAY_QQWALLET.Split(','); }
        }

        /// <summary>
        /// 礼品券
        /// </summary>
        public static string[] GIFT_COUNPONS
        {
            // Returns ["", "09"], equal element for element to ALIPAY_API.
            get { return CONST_GIFT_COUNPONS.Split(','); }
        }

        /// <summary>
        /// 汇宅付
        /// </summary>

        public static string[] HZF
        {
            // Returns ["HZF", "0X"], while the HZF_ variants after it return empty codes.
            get { return CONST_HZF.Split(','); }
        }

        /// <summary>
        /// 汇宅付 微信
        /// </summary>
        public static string[] HZF_WX
        {
            get { return CONST_HZF_WX.Split(','); }
        }

        /// <summary>
        /// 汇宅付 支付宝
        /// </summary>
        public static string[] HZF_ZFB
        {
            get { return CONST_HZF_ZFB.Split(','); }
        }

        /// <summary>
        /// Returns ["", "QD"], another member of the MIYA Q-type group.
        /// </summary>
        public static string[] MIYA_MOBILE_PACKAGE
        {
            get { return CONST_MIYA_MOBILE_PACKAGE.Split(','); }
        }

        /// <summary>
        /// 米雅 网络商务支付
        /// </summary>
        public static string[] MIYA_NET_BUSINESS
        {
            get { return CONST_MIYA_NET_BUSINESS.Split(','); }
        }

        /// <summary>
        /// 米雅和包支付
        /// </summary>
        public static string[] HEBAO
        {
            get { return CONST_HEBAO.Split(','); }
        }


        /// <summary>
        /// 通联支付_J+农信银支付
        /// </summary>
        public static string[] ALLINPAY_RURAL_CREDIT_COOPERATIVE
        {
            get {
                // Returns ["", "P5"], a P type like the UNIONPAY and ALLINPAY entries.
                return CONST_ALLINPAY_RURAL_CREDIT_COOPERATIVE.Split(',');
            }
        }


        /// <summary>
        /// 通联支付_云闪付
        /// </summary>
        public static string[] ALLINPAY_YUNSHANFU
        {
            get {
                return CONST_ALLINPAY_YUNSHANFU.Split(',');
            }
        }

        /// <summary>
        /// 汇宅付_云闪付
        /// </summary>
        public static string[] HZF_UNIONPAY_YUNSHANFU
        {
            get{
                return CONST_HZF_UNIONPAY_YUNSHANFU.Split(',');
            }
        }


        /// <summary>
        /// 线下支付，使用场景待定「老版本付款里的”线下支付“」
        /// </summary>
        public static string[] OFFLINEPAY
        {
            // Returns ["", "11"].
            get { return CONST_OFFLINEPAY.Split(','); }
        }

        /// <summary>
        /// 米雅银联移动支付
        /// </summary>
        public static string[] MIYA_UNIONPAY_QRCODE
        {
            get { return CONST_MIYA_UNIONPAY_QRCODE.Split(','); }
        }

        /// <summary>
        /// 米雅银联移动支付
        /// </summary>
        public static string[] MIYA_UNION_BUSINESS
        {
            get { return CONST_MIYA_UNION_BUSINESS.Split(','); }
        }

        /// <summary>
        /// 扫脸支付
        /// </summary>
        public static string[] SWEEP_FACE_PAY
        {
            get
            {
                // Returns ["FACE", "FF"], with both parts set.
                return CONST_SWEEP_FACE_PAY.Split(',');
            }
        }

        /// <summary>
        /// 如约拿单
        /// </summary>
        public static string[] RYY
        {
            get
            {
                // Returns ["", "12"].
                return CONST_RYY.Split(',');
            }
        }

        /// <summary>
        /// 代金券优惠
        /// </summary>
        public static string[] VOUCHER
        {
            get
            {
                // Returns ["DJQ", ""]. Element 1 is empty, so only element 0 identifies this
                // method.
                return CONST_VOUCHER.Split(',');
            }
        }

        /// <summary>
        /// 美团拼单
        /// </summary>
        public static string[] MEITUAN_GROUPING
        {
            get
            {
                // Returns ["MTTG", ""].
                return CONST_MEITUAN_GROUPING.Split(',');
            }
        } 


        /// <summary>
        /// 储值卡支付
        /// </summary>
        public static string[] ONCE_CARD
        {
            get
            {
                // Returns ["CKZF", ""].
                return CONST_ONCE_CARD.Split(',');
            }
        }
        /// <summary>
        /// 一次型MZK
        /// </summary>
        public static string[] PREPAID_CARD
        {
            get
            {
                // Returns ["MZK", ""].
                return CONST_PREPAID_CARD.Split(',');
            }
        }          

        /// <summary>
        /// 饿了么
        /// </summary>
        public static string[] ELEPAY
        {
            get
            {
                // Returns ["ELM", ""].
                return CONST_ELEPAY.Split(',');
            }
        }


        /// <summary>
        /// 自定义
        /// </summary>
        public static string[] CUSTOM
        {
            // Returns ["ZDY_", ""], the same pair a caller gets by splitting the public
            // CONST_CUSTOM string.
            get { return CONST_CUSTOM.Split(','); }
        }
        #endregion
    }
}
