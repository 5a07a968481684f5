namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// 自助称重结算窗体顶部的称重栏：显示所称商品的名称、单价、重量和金额，
    /// 与收银界面底部称重栏（PosBottomWeigh）相同。
    /// </summary>
    public class SelfWeighingWeigh : PosBottomWeigh
    {
    }
}
