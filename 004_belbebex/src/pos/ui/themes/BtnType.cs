namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// 按钮样式类型，ButtonTheme 按它选取颜色和背景图
    /// </summary>
    public enum BtnType
    {
        Normal,
        Label,
        Category,
        Confirm,
        Keyboard,
        Keyboard_2,
        Menu_1,
        Img,
    }

    /// <summary>
    /// 图片按钮的图片类型，BtnType.Img 时 ButtonTheme 按它选取图片
    /// </summary>
    public enum BtnImgType
    {
        Default,
        None,
        Ok,
        Cancel,
        Customize,
        Keyboard,
        Icon_Switch,
        ShortPay,
        PagePre_Big,
        PageNext_Big,
        VipInfo,
        VipSetting,
        VipType,
        Promotion_Buy_Next,
        Promotion_Buy_Present,
        Promotion_Cash_Back,
        Promotion_Full_Order,
        Promotion_Special_Product,
        Report_Best_Selling,
        Report_Card_Logoff,
        Report_Cashier_Shift,
        Report_Daily_settlement,
        Report_Day_Shift,
        Report_Payment,
        Report_Present,
        Report_Refund,
        Report_Vip_Store,
        Set_About,
        Set_Business_Param,
        Set_Card_Manage,
        Set_MeiTuan_Grouping_Buy,
        Set_Per_Device,
        Set_Print,
        Set_ShortKey_Help,
        Set_Short_Func,
    }

    /// <summary>
    /// 文字样式类型，TxtTheme 按它选取文字颜色
    /// </summary>
    public enum LabelType
    {
        Label_1,
        Label_2,
        Label_3,
        Label_4,
    }
}
