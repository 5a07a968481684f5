/*
 * Process-wide static state for electronic invoicing: device and version strings, the signing key,
 * a nonce, cached request and response objects, and endpoint URLs built from one base path. Each
 * URL property appends a fixed endpoint name to ElectronicInvoicePath, so changing that field
 * redirects every endpoint at once. Most cached objects are created empty on first read.
 * GoodsReturnObject instead fills itself from PosApi.GetGoodsInfo the first time it is read.
 * Signing appends the key to a caller-built string and returns its MD5 as lowercase hex.
 */
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.utils;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System;
namespace belbebex.wpos.App.Components
{
    public static class ElectronicInvoiceUtil
    {
        public static string ElectronicInvoiceSn;
        public static string ElectronicInvoiceImei = "YOUR_DEVICE_IMEI";
        public static string taxrate;

        public static bool isprintQr = true;//是否打印二维码联
        /// <summary>
        /// Appended after "&amp;key=" when signing. A null key adds nothing after the "=".
        /// </summary>
        public static string ElectronicInvoiceKey;

        /// <summary>
        /// Base prefix for all five endpoint URL properties below.
        /// </summary>
        public static string ElectronicInvoicePath = "https://invoice.example/jskp/";
        public static string orderNo = "";

        private static string nonce_str;
        public static string Nonce_str
        {
            get
            {
                // The nonce is generated once and then reused until it is set. Setting it to null
                // or empty makes the next read generate a fresh one.
                if (string.IsNullOrEmpty(nonce_str))
                {
                    nonce_str = GetNewNonce_str();
                }
                return nonce_str;
            }
            set
            {
                nonce_str = value;
            }
        }


        public static string App_version = "1.0.1";
        /// <summary>
        /// 品牌
        /// </summary>
        public static string Manufacturer = "Vanstone";
        /// <summary>
        /// 机型
        /// </summary>
        public static string Device_type = "A90";

        public static string amount;


        //创建各种实体对象
        private static GetInvoiceParamsClass invoiceParamsObject;
        /// <summary>
        /// 开票参数实体
        /// </summary>
        public static GetInvoiceParamsClass InvoiceParamsObject
        {
            get
            {
                return invoiceParamsObject;
            }

            set
            {
                invoiceParamsObject = value;
            }
        }

        private static GetSpInvoiceClass spInvoiceObject;
        /// <summary>
        /// 国税查询实体
        /// </summary>
        public static GetSpInvoiceClass SpInvoiceObject
        {
            get
            {
                // Created empty on first read, so this getter never returns null.
                if (spInvoiceObject == null)
                    spInvoiceObject = new GetSpInvoiceClass();
                return spInvoiceObject;
            }

            set
            {
                spInvoiceObject = value;
            }
        }

        private static ApplyElecInvoiceClass applyElecInvoiceObject;
        /// <summary>
        /// 申请开票接口封装实体
        /// </summary>
        public static ApplyElecInvoiceClass ApplyElecInvoiceObject
        {
            get
            {
                if (applyElecInvoiceObject == null)
                    applyElecInvoiceObject = new ApplyElecInvoiceClass();
                return applyElecInvoiceObject;
            }

            set
            {
                applyElecInvoiceObject = value;
            }
        }


        private static GetSpInvoiceClass applyElecInvoiceRetrunObject;
        /// <summary>
        /// 申请开票返回实体
        /// </summary>
        public static GetSpInvoiceClass ApplyElecInvoiceRetrunObject
        {
            get
            {
                if (applyElecInvoiceRetrunObject == null)
                    applyElecInvoiceRetrunObject = new GetSpInvoiceClass();
                return applyElecInvoiceRetrunObject;
            }

            set
            {
                applyElecInvoiceRetrunObject = value;
            }
        }


        private static GoodsReturnClass goodsReturnObject;
        /// <summary>
        /// 获取商品返回实体
        /// </summary>
        public static GoodsReturnClass GoodsReturnObject
        {
            get
            {
                // The first read calls the service and deserializes its reply. If the reply
                // deserializes to null, every later read calls the service again.
                if (goodsReturnObject == null)
                    GoodsReturnObject = JsonUtil.JsonToObject<GoodsReturnClass>(PosApi.GetGoodsInfo());
                return goodsReturnObject;
            }

            set
            {
                goodsReturnObject = value;
            }
        }

        private static List<InvoiceGoodClass> goodlist;
        /// <summary>
        /// 开票商品实体
        /// </summary>
        public static List<InvoiceGoodClass> InvoiceGoodlist
        {
            // No lazy default here: this returns null until something assigns a list.
            get
            {
                return goodlist;
            }

            set
            {
                goodlist = value;
            }
        }


        /// <summary>
        /// 获取开票参数URL
        /// </summary>
        public static string InvoiceParamsUrl
        {
            get
            {
                // Gives the base path followed by "getInvoiceParams.do". The other URL properties
                // follow the same pattern.
                return ElectronicInvoicePath + "getInvoiceParams.do";
            }
        }

        /// <summary>
        /// 获取开票网址URL
        /// </summary>
        public static string SpInvoiceUrlUrl
        {
            get
            {
                return ElectronicInvoicePath + "getSpInvoiceUrl.do";
            }
        }


        /// <summary>
        /// 申请开票状态
        /// </summary>
        public static string ApplyElecInvoice
        {
            get
            {
                return ElectronicInvoicePath + "applyElecInvoice.do";
            }
        }


        /// <summary>
        /// 商品信息查询
        /// </summary>
        public static string GetGoodsInfoUrl
        {
            get
            {
                return ElectronicInvoicePath + "getGoodsInfo.do";
            }
        }


        /// <summary>
        /// 模糊查询
        /// </summary>
        public static string FuzzyQueryUrl
        {
            get
            {
                return ElectronicInvoicePath + "fuzzyQuery.do";
            }
        }


        /// <summary>
        /// 文斯通加密方式
        /// </summary>
        /// <param name="resStrJson">待签名字符串</param>
        /// <returns></returns>
        public static string VanstoreSignKey(string resStrJson)
        {
            // The signed input is the caller's string plus the key. For example, "a=1&b=2" becomes
            // "a=1&b=2&key=" followed by the key.
            resStrJson = resStrJson + "&key=" + ElectronicInvoiceKey;

            try
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                Byte[] DataToHash = Encoding.UTF8.GetBytes(resStrJson);
                // MD5 produces 16 bytes, which become 32 hex characters below.
                Byte[] ResHash = md5.ComputeHash(DataToHash);
                // Starts as null. Concatenating null with a string just yields the string.
                string ResString = null;

                // Each byte uses "x2", so a byte below 16 keeps its leading zero; for
                // example 0x0A becomes "0a". The result is always 32
                // characters.
                for (int i = 0; i < ResHash.Length; i++)
                    ResString = ResString + ResHash[i].ToString("x2");
                return ResString;
            }
            catch (Exception e)
            {
                throw e;
            }
        }





        /// <summary>
        /// 初始化电子发票参数
        /// </summary>
        public static void IniElectronicInvoice()
        {
            //设置版本等信息  
            App_version = "1.0.1";
            // Resets the version, brand and model to the same values as their field initializers.
            Manufacturer = "Vanstone";
            Device_type = "A90";
        }



        public static string GetNewNonce_str()
        {
            Guid activityId = Guid.NewGuid();
            // The "N" format gives 32 hex digits with no hyphens. For example, a new GUID yields a
            // string such as 0f8fad5bd9cb469fa16570867728950e.
            return activityId.ToString("N");

        }

    }


    /// <summary>
    /// 开票参数实体
    /// </summary>
    public class GetInvoiceParamsClass
    {
        /// <summary>
        /// 0：具备开票能力；1：下发开票参数失败；2：不具备开票能力；3：终端未认证
        /// </summary>
        public string code;
        public string msg;
        public string nonce_str;
        public string taxpayer;
        public string taxcode;

        /// <summary>
        /// 单位id
        /// </summary>
        public string taxid;
        public string token;
        public string open_type;
        public string bussAddr;
        public string phone;
        public string bankCcount;
    }


    /// <summary>
    /// 国税查询URL实体
    /// </summary>
    public class GetSpInvoiceClass
    {
        public string code;
        public string msg;
        public string nonce_str;
        public string url;
    }

       
    /// <summary>
    /// Request body for applying an invoice. amount is a long, while the other fields are strings.
    /// </summary>
    public class ApplyElecInvoiceClass
    {
        public string goods_no;
        public string goods_unit_price;
        public string goods_count;
        public string order_no;
        public long amount;


    }

    /// <summary>
    /// 商品查询接口返回实体
    /// </summary>
    public class GoodsReturnClass
    { 
        public string code;
        public string msg;
        public string nonce_str;
        public string goods_version;
        /// <summary>
        /// One InvoiceGood per item returned by the goods query.
        /// </summary>
        public List<InvoiceGood> goods_info;

    }


    /// <summary>
    /// 商品查询类
    /// </summary>
    public class InvoiceGood
    {
        public string goodsName;
        public string goodsNo;
        public string goods_unit_price;
        public string goodsCess;

    } 

    /// <summary>
    /// Item line used by InvoiceGoodlist. goods_count is a long, while the price stays a string.
    /// </summary>
    public class InvoiceGoodClass
    {

    /// <summary>
    /// 税率
    /// </summary>
    public string taxrate;
    public string goods_name;
    public string goods_no;
    public string goods_unit_price;
    public long goods_count;

    }
}
