namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 输入框允许录入的内容
    /// </summary>
    public enum TxtInputType
    {
        //不限制
        Normal,
        String = Normal,
        //整数
        Integer,
        //小数
        Decimal,
        Numeric = Decimal,
    }

    /// <summary>
    /// 左右切换按钮当前选中的一侧
    /// </summary>
    public enum SelectedBtnEnum
    {
        Left,
        Right,
    }

    /// <summary>
    /// 商品按钮上价格的显示方式
    /// </summary>
    public enum PriceShowMode
    {
        //显示价格
        Normal,
        //不显示价格
        Hide,
        //以 * 代替价格
        Password,
    }

    /// <summary>
    /// 角标的位置
    /// </summary>
    public enum BubbleAlignEnum
    {
        TopRight,
        RightTop = TopRight,
        TopLeft,
    }

    /// <summary>
    /// 图标相对文字的位置
    /// </summary>
    public enum IconAlignEnum
    {
        Left,
        Top,
        TopCenter = Top,
        Right,
    }

    /// <summary>
    /// 按钮上分割线的位置
    /// </summary>
    public enum SplitLineEnum
    {
        None,
        NONE = None,
        Left,
        Right,
        All,
    }
}
