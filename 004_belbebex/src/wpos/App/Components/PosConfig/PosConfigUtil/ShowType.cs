namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    /// <summary>
    /// 自定义按钮（DefinedModel）的显示方式。代码中没有用到具体的取值，故不列成员。
    /// </summary>
    public enum ShowType
    {
    }
}
