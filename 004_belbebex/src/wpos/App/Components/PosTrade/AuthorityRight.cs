/*
 * Holds the string codes for front-end POS permissions and turns a code into its Chinese display
 * name. The bill-related codes 130 to 142 are const, so the switch in GetAuthorityRightName can
 * use them as case labels. The remaining codes are public static string fields, which the language
 * does not allow as case labels, so the switch repeats their values as literals. Callers such as
 * CashierRight pass these fields as permission codes. The lookup only maps a code to text and
 * grants nothing. Codes are compared as exact strings, so "0101" does not match "101".
 */
namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 前台权限
    /// </summary>
    public static class AuthorityRight
    {
        #region 前台权限

        /// <summary>
        /// 要货单
        /// </summary>
        public const string BillYH = "130";

        /// <summary>
        /// 采购进货单
        /// </summary>
        public const string BillPurchase = "131";

        /// <summary>
        /// 盘点单
        /// </summary>
        public const string BillInventory = "132";

        /// <summary>
        /// 损益单
        /// </summary>
        public const string BillPAL = "133";

        /// <summary>
        /// 退货单
        /// </summary>
        public const string BillPurchaseReturn = "134";

        /// <summary>
        /// 入库单
        /// </summary>
        public const string BillInStorage = "135";

        /// <summary>
        /// 库存查询
        /// </summary>
        public const string StockSearch = "136";

        /// <summary>
        /// 反结账
        /// </summary>
        public const string AntiCheckout = "137";

        /// <summary>
        /// 退款退货
        /// </summary>
        public const string Rreturn = "138";

        /// <summary>
        /// 配送出货单
        /// </summary>
        public const string BillOutStorage = "139";

        /// <summary>
        /// 跨POS退单的权限
        /// </summary>
        public const string CrossPOS = "140";

        /// <summary>
        /// 挂单取单权限
        /// </summary>
        public const string IsRemind = "141";


        /// <summary>
        /// 无码商品权限
		/// </summary>
		public const string UncodedGoods = "142";


        /// <summary>
        /// 获取权限名
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        public static string GetAuthorityRightName(string right)
        {
            // Starts empty, so a code with no matching case yields an empty string instead of
            // throwing. That includes null, "149" (zhekou_changePrice) and any unlisted value.
            string str = string.Empty;
            // Each value appears once, so the order of the cases does not change the result. The
            // region headings only group the codes: 1xx front-end, 3xx query, and 4xx plus a few
            // other codes under the report region.
            switch (right)
            {
                #region 前台权限

                // Code "3" is the report permission, the same value as the baobiao field.
                case "3":
                    str = "报表";
                    break;
                case "101":
                    str = "点餐";
                    break;
                // 102 is the return-goods mode permission and matches the tuicai field.
                case "102":
                    str = "退货模式";
                    break;
                case "103":
                    str = "订单";
                    break;
                case "104":
                    str = "估清";
                    break;
                case "105":
                    str = "交班权限";
                    break;
                case "106":
                    str = "清空";
                    break;
                case "107":
                    str = "结算";
                    break;
                case "108":
                    str = "开钱箱";
                    break;
                // 109 is the order-cancel permission and matches the tuicidan field.
                case "109":
                    str = "退单权限";
                    break;
                case "110":
                    str = "会员储值";
                    break;
                case "111":
                    str = "清除流水";
                    break;
                case "112":
                    str = "营业参数设置";
                    break;
                case "113":
                    str = "积分调整";
                    break;
                case "114":
                    str = "退卡";
                    break;
                case "115":
                    str = "会员卡授权";
                    break;
                case "116":
                    str = "续单";
                    break;
                case "117":
                    str = "重打厨打";
                    break;
                case "118":
                    str = "会员新增";
                    break;
                case "119":
                    str = "会员补卡";
                    break;
                case "120":
                    str = "会员修改";
                    break;
                case "121":
                    str = "会员停用";
                    break;
                // 122 is named 删除 (delete) and matches the field hangqing.
                case "122":
                    str = "删除";
                    break;
                case "123":
                    str = "快速调价";
                    break;
                case "124":
                    str = "改数";
                    break;
                case "125":
                    str = "次卡购买";
                    break;
                case "126":
                    str = "次卡消费";
                    break;
                case "127":
                    str = "新增商品档案";
                    break;
                // 128 allows shift handover to continue while transaction records are not yet
                // uploaded, and matches ContinueShift.
                case "128":
                    str = "流水未上传时继续交班";
                    break;
                case "129":
                    str = "会员档案";
                    break;
                // From here the case labels are the const fields declared above. Renumbering one
                // of those constants changes both the code callers send and the code that gets a
                // name here.
                case BillYH://要货单
                    str = "要货单";
                    break;
                case BillPurchase://采购进货单
                    
                    str = "采购进货单";
                    break;
                case BillInventory://盘点单
                    
                    str = "盘点单";
                    break;
                case BillPAL://损益单
                    
                    str = "损益单";
                    break;
                case BillPurchaseReturn://退货单
                    
                    str = "退货单";
                    break;
                case BillInStorage://入库单
                    
                     str = "入库单";
                    break;
                case StockSearch://库存查询
                    
                    str = "库存查询";
                    break;
                case AntiCheckout://反结账
                    
                    str = "反结账";
                    break;
                case Rreturn://退款退货
                    
                    str = "退款退货";
                    break;
                case BillOutStorage://配送出货单
                    
                    str = "配送出货单";
                    break;
                case CrossPOS://跨POS退单的权限
                    
                    str = "跨POS退单的权限";
                    break;
                case IsRemind://挂单取单权限
                    
                    str = "挂单取单权限";
                    break;
                // 142 is the last const code. 143, 147 and 148 follow it numerically but are
                // handled as literals in the report region further down.
                case UncodedGoods:
                    str = "无码商品权限";
                    break;
                #endregion
                #region 查询权限

                // The 3xx query codes match the fields xiaoshouchaxun through danpinpaihang, which
                // are declared after this method.
                case "301":
                    str = "销售查询";
                    break;
                case "302":
                    str = "退菜查询";
                    break;
                case "303":
                    str = "交班查询";
                    break;
                case "304":
                    str = "赠送查询";
                    break;
                case "305":
                    str = "优惠查询";
                    break;
                case "306":
                    str = "收款方式查询";
                    break;
                case "307":
                    str = "时段排行";
                    break;
                case "308":
                    str = "单品排行";
                    break;
                #endregion
                #region 报表权限

                // 401 to 404 (discount, price change, gift, whole-order discount) match the
                // zhekou, gaijia, zengcai and zhengdanzhekou fields.
                case "401":
                    str = "折扣";
                    break;
                case "402":
                    str = "改价";
                    break;
                case "403":
                    str = "赠送";
                    break;
                case "404":
                    str = "整单折扣";
                    break;
                // 20704 is far larger than the other codes but is still compared only as text; it
                // matches the lingshouchuda field.
                case "20704":
                    str = "零售厨打显示权限";
                    break;
                // 143, 147 and 148 match areaqrystock, mzkqry and zhengdanzuofei, and sit in this
                // region even though numerically they fall among the 1xx codes.
                case "143":
                    str = "同区域商品库存查询";
                    break;
                case "147":
                    str = "面值卡余额";
                    break;
                case "148":
                    str = "整单作废";
                    break;
                    #endregion
            }

            // Every mapped code has a non-empty name, so an empty result is the only sign that the
            // code is not in this table.
            return str;
        }

        /// <summary>
        /// 点餐
        /// </summary>
        public static string diancan = "101";

        /// <summary>
        /// 退货模式权限
        /// </summary>
        public static string tuicai = "102";

        /// <summary>
        /// 订单
        /// </summary>
        public static string dingdan = "103";

        /// <summary>
        /// 估清
        /// </summary>
        public static string guqing = "104";

        /// <summary>
        /// 交班
        /// </summary>
        public static string jiaoban = "105";

        /// <summary>
        /// 清空
        /// </summary>
        public static string qingkong = "106";

        /// <summary>
        /// 结算
        /// </summary>
        public static string jiesuan = "107";

        /// <summary>
        /// 开钱箱
        /// </summary>
        public static string kaiqianxiang = "108";

        /// <summary>
        /// 退单
        /// </summary>
        public static string tuicidan = "109";

        /// <summary>
        /// 储值
        /// </summary>
        public static string chuzhi = "110";

        /// <summary>
        /// 报表
        /// </summary>
        public static string baobiao = "3";

        /// <summary>
        /// 销售查询
        /// </summary>
        public static string xiaoshouchaxun = "301";

        /// <summary>
        /// 退菜查询
        /// </summary>
        public static string tuicaichaxun = "302";

        /// <summary>
        /// 交班查询
        /// </summary>
        public static string jiaobanchaxun = "303";

        /// <summary>
        /// 赠送查询
        /// </summary>
        public static string zengsongchaxun = "304";

        /// <summary>
        /// 优惠查询
        /// </summary>
        public static string youhuichaxun = "305";

        /// <summary>
        /// 收款方式查询
        /// </summary>
        public static string shoukuanfangshichaxun = "306";

        /// <summary>
        /// 时段排行
        /// </summary>
        public static string shiduanpaihang = "307";

        /// <summary>
        /// 单品排行
        /// </summary>
        public static string danpinpaihang = "308";

        /// <summary>
        /// 折扣
        /// </summary>
        public static string zhekou = "401";

        /// <summary>
        /// 改价
        /// </summary>
        public static string gaijia = "402";

        /// <summary>
        /// 赠送
        /// </summary>
        public static string zengcai = "403";

        /// <summary>
        /// 整单折扣
        /// </summary>
        public static string zhengdanzhekou = "404";

        /// <summary>
        /// 清除流水
        /// </summary>
        public static string qingchushuju = "111";

        /// <summary>
        /// 营业参数设置
        /// </summary>
        public static string yingyecanshu = "112";

        /// <summary>
        /// 积分调整
        /// </summary>
        public static string jifentiaozheng = "113";

        /// <summary>
        /// 会员退卡
        /// </summary>
        public static string huiyuantuika = "114";

        /// <summary>
        /// 续单
        /// </summary>
        public static string xudan = "116";

        /// <summary>
        /// 会员卡授权界面
        /// </summary>
        public static string vipCardAuthorize = "115";

        /// <summary>
        /// 重打厨打
        /// </summary>
        public static string reprintchuda = "117";

        /// <summary>
        /// 零售厨打显示权限
        /// </summary>
        public static string lingshouchuda = "20704";

        /// <summary>
        /// 同区域商品库存查询
        /// </summary>
        public static string areaqrystock = "143";

        /// <summary>
        /// Code 147, named 面值卡余额 (face-value card balance) by GetAuthorityRightName.
        /// </summary>
        public static string mzkqry = "147";

        /// <summary>
        /// Code 149 has no case in GetAuthorityRightName, so asking for its name returns an empty
        /// string.
        /// </summary>
        public static string zhekou_changePrice = "149";

        /// <summary>
        /// 整单作废
        /// </summary>
        public static string zhengdanzuofei = "148";

        /// <summary>
        /// 会员新增
        /// </summary>
        public static string xinzenghuiyuan = "118";

        /// <summary>
        /// 会员补卡
        /// </summary>
        public static string huiyuanbuka = "119";

        /// <summary>
        /// 会员修改
        /// </summary>
        public static string huiyuanxiugai = "120";

        /// <summary>
        /// 会员停用
        /// </summary>
        public static string huiyuantingyong = "121";

        /// <summary>
        /// 删除
        /// </summary>
        public static string hangqing = "122";

        /// <summary>
        /// 快速调价
        /// </summary>
        public static string kuaisutiaojia = "123";

        /// <summary>
        /// 改数
        /// </summary>
        public static string gaishu = "124";

        /// <summary>
        /// 次卡购买
        /// </summary>
        public static string cikaguomai = "125";

        /// <summary>
        /// 次卡消费
        /// </summary>
        public static string cikaxiaofei = "126";

        /// <summary>
        /// 新增商品档案
        /// </summary>
        public static string xinzengshagnpin = "127";

        /// <summary>
        /// 流水未上传时继续交班
        /// </summary>
        public static string ContinueShift = "128";

        /// <summary>
        /// 会员档案
        /// </summary>
        public static string huiyuanbaobiao = "129";
        #endregion
    }
}
