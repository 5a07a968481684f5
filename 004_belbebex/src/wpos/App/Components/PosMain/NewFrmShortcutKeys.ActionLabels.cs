/*
 * Holds one part of the shortcut-key dialog class: a per-type logger and a shared, static lookup
 * that turns an internal shortcut action identifier into the Chinese-language label text for that
 * action. Because the table is static, the same content is seen by every dialog instance and by
 * any code that reads it through the class name, with no instance needed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmShortcutKeys : BaseCornerDialog
    {
        /// <summary>
        /// One logger serves the whole type. Its log4net category is the full name of this dialog
        /// class, so entries can be filtered by that name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof (NewFrmShortcutKeys));
        /// <summary>
        /// Identifier-to-label table, built once during type initialization. Keys use the default
        /// case-sensitive comparer and mix lowercase and PascalCase spellings, so callers must
        /// match them exactly: "ShuaXin" finds an entry, "shuaxin" does not. The indexer throws
        /// KeyNotFoundException for an unknown identifier, while TryGetValue returns false instead.
        /// The initializer calls Add for each pair, so a repeated key would throw during type
        /// initialization. The field is public and not readonly, so other code can modify the table
        /// or replace it.
        /// </summary>
        public static Dictionary<string, string> keyValuePairs = new Dictionary<string, string>
        {
            {"qiehuanshouyin", "切换到收银界面"},
            {"suoping", "锁屏"},
            {"jiaoban", "交班"},
            {"qiehuandaodingdan", "切换到订单界面"},
            {"qiehuanzhizhangdan", "切换到账单界面"},
            {"qiehuanzhishezhi", "切换到设置界面"},
            {"qiehuanzhibaobiao", "切换到报表界面"},
            {"qiehuanzhiguqing", "切换到估清界面"},
            {"qingkong", "清空"},
            {"guadanqudan", "挂单"},
            {"maluru", "码录入"},
            {"jiezhang", "结账"},
            {"tuihuo", "退货"},
            {"kaiqianxiang", "开钱箱"},
            {"shujugengxin", "数据更新"},
            {"zhengdanbeizhu", "整单备注"},
            {"caipinshanchu", "菜品删除"},
            {"caipinzengsong", "菜品赠送"},
            {"huiyuantuika", "会员退卡"},
            {"diancanshuliangjia", "点餐数量加"},
            {"diancanshuliangjian", "点餐数量减"},
            {"luruxiugaishuliang", "录入修改数量"},
            {"gaijia", "改价"},
            {"danpinzhekou", "单品折扣"},
            {"zhengdanyouhui", "整单优惠"},
            {"zhengdanzhekou", "整单折扣"},
            {"xianjinzhifu", "现金支付"},
            {"chuzhizhifu", "储值支付"},
            {"zhifubao", "支付宝"},
            {"weixinzhifu", "微信支付"},
            {"qiehuandaokawu", "切换到卡务管理"},
            {"kawuxinzenghuiyuan", "新增会员"},
            {"kawuhuiyuantingyong", "会员停用"},
            {"kawujifentiaozheng", "积分调整"},
            {"kawuchuzhichaxun", "储值查询"},
            {"huizhifu", "惠支付"},
            {"jifenzhifu", "积分支付"},
            {"dianjiluruhuiyuan", "录入会员"},
            {"kuaijiezhifu1", "快捷支付1"},
            {"kuaijiezhifu2", "快捷支付2"},
            {"qudan", "取单"},
            {"AutomationPrintSatement", "每单自动打印结账单"},
            {"ZDYPayment1", "自定义支付方式1"},
            {"ZDYPayment2", "自定义支付方式2"},
            {"ZDYPayment3", "自定义支付方式3"},
            {"ZDYPayment4", "自定义支付方式4"},
            {"ZDYPayment5", "自定义支付方式5"},
            {"kawuduka", "读卡"},
            {"kawuchongzhi", "充值"},
            {"kawutuika", "退卡"},
            {"UnCodeGood", "无码商品"},
            {"LastPrint", "上一单快捷打印"},
            {"ShouQuan", "授权"},
            {"DianHuaWaiMai", "电话外卖"},
            {"LuRuXuHao", "录入序号"},
            {"DaoGouYuan", "导购员"},
            {"KouWei", "口味"},
            {"KuaiSuJianDang", "快速建档"},
            {"GuiGe", "规格"},
            {"TuiKuanTuiHuo", "退货退款"},
            {"TongBuShangChuan", "同步上传"},
            {"ChongDaDanJu", "重打单据"},
            {"TuiCiDan", "退此单"},
            {"ChongDaChuDa", "重打厨打"},
            {"ShuaXin", "刷新"},
            {"PiLiangWanCheng", "批量完成"},
            {"JieShouDingDan", "接受订单"},
            {"CrossPosReturn", "跨POS退单"},
            {"AntiCheckout", "反结账"},
            {"BillWriteOff", "订单核销"},
            {"barcodedownload", "条码秤下发"},
            {"pricetagprint", "货价签打印"},
            {"AllChangeStored", "全部零转储"},
            {"ModifyChange", "修改找零"},
            {"AreaQryStock","同区域商品库存"},
            {"TGCheck", "团购前置核销"},
            {"MZKQry", "面值卡余额查询"},
            {"jhtg", "聚合团购"},
            { "yhq", "优惠券" }
        };
    }
}
