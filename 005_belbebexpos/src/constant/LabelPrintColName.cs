using System;
using System.Windows.Forms;

namespace belbebex.pos.constant
{
    /// <summary>
    /// 商品标签打印列名
    /// </summary>
    public struct LabelPrintColName
    {
        /// <summary>
        /// 列名：条码（数字）
        /// </summary>
        public const String BarCodeNumber = "条码（数字）";
        /// <summary>
        /// 列名：条码
        /// </summary>
        public const String BarCodeImg = "条码（图）";
        /// <summary>
        /// 列名：规格
        /// </summary>
        public const String Specification = "规格";
        /// <summary>
        /// 列名：商品名称
        /// </summary>
        public const String CommodityName = "商品名称";
        /// <summary>
        /// 编码
        /// </summary>
        public const String Code = "编码";
        /// <summary>
        /// 售价
        /// </summary>
        public const String SalePrice = "售价";
        /// <summary>
        /// 单价
        /// </summary>
        public const String SalePrice1 = "单价";
        /// <summary>
        /// 促销价
        /// </summary>
        public const String PromPrice = "促销价";
        /// <summary>
        /// 会员价
        /// </summary>
        public const String VipPrice = "会员价";
        /// <summary>
        /// 单位
        /// </summary>
        public const String Unit = "单位";
        /// <summary>
        /// 金额
        /// </summary>
        public const String Amount = "金额";
        /// <summary>
        /// 总价
        /// </summary>
        public const String Amount1 = "总价";
        /// <summary>
        /// 数量
        /// </summary>
        public const String Quantity = "数量";
        /// <summary>
        /// 店名
        /// </summary>
        public const String BranchName = "店名";
        /// <summary>
        /// 产地
        /// </summary>
        public const String ComeFrom = "产地";
        /// <summary>
        /// 追溯码
        /// </summary>
        public const String TraceCode = "追溯码";
        /// <summary>
        /// 生/打印/印日期(管理日印)
        /// </summary>
        public const string PrintDate = "日期";
        /// <summary>
        /// 保质期
        /// </summary>
        public const string Validity = "保质期";
        // 券码打印
        public const string PosCode = "POS号";
        /// <summary>
        /// Column name for the dining mode; the label struct below has the same text, so both must
        /// change together.
        /// </summary>
        public const string OrderMode = "用餐方式";
        /// <summary>
        /// A single free-text column for coupon printing, apart from the numbered columns that
        /// follow.
        /// </summary>
        public const string CustomText = "自定义文本";
        // 预打印
        public const string CustomText1 = "自定义文本1";
        /// <summary>
        /// Numbered free-text columns for pre-printing; only four exist here, while the label
        /// struct allows eight.
        /// </summary>
        public const string CustomText2 = "自定义文本2";
        public const string CustomText3 = "自定义文本3";
        public const string CustomText4 = "自定义文本4";
    }

    /// <summary>
    /// 商品标签打印支持显示的标签
    /// </summary>
    public struct LabelPrintLabelName
    {
        /// <summary>
        /// 品牌名称
        /// </summary>
        public const String BranchName = "店名";

        /// <summary>
        /// 商品名称
        /// </summary>
        public const String GoodsName = "商品名称";

        /// <summary>
        /// 桌号
        /// </summary>
        public const String DeskNo = "桌号";

        /// <summary>
        /// 序号
        /// </summary>
        public const String Number = "序号";

        /// <summary>
        /// 单价
        /// </summary>
        public const String Price = "单价";

        /// <summary>
        /// 售价
        /// </summary>
        public const String SalePrice = "售价";

        /// <summary>
        /// 总价
        /// </summary>
        public const String TotalPrice = "总价";

        /// <summary>
        /// 金额
        /// </summary>
        public const String Total = "金额";

        /// <summary>
        /// 口味
        /// </summary>
        public const String Taste = "口味";

        /// <summary>
        /// 页码
        /// </summary>
        public const String MutilPages = "多页码";

        /// <summary>
        /// 数量
        /// </summary>
        public const String Quantity = "数量";

        /// <summary>
        /// 用餐方式
        /// </summary>
        public const String OrderMode = "用餐方式";

        /// <summary>
        /// 时间
        /// </summary>
        public const String Date = "时间";
        /// <summary>
        /// Free-text labels are numbered one to eight; the first four share their text with the
        /// column names, so editing one side alone breaks the match.
        /// </summary>
        public const String CustomText1 = "自定义文本1";
        public const String CustomText2 = "自定义文本2";
        public const String CustomText3 = "自定义文本3";
        public const String CustomText4 = "自定义文本4";
        public const String CustomText5 = "自定义文本5";
        /// <summary>
        /// From here on the fields are declared with "string", not "String"; both are the same
        /// type, so the values behave alike.
        /// </summary>
        public const string CustomText6 = "自定义文本6";
        public const string CustomText7 = "自定义文本7";
        public const string CustomText8 = "自定义文本8";
    }
}
