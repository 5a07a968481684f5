namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// 关闭菜单按钮的类型：退出程序、关机、交班
    /// </summary>
    public enum CloseBtnType
    {
        ExitApp,
        PowerOff,
        JiaoBan,
    }

    /// <summary>
    /// 开关按钮的外形
    /// </summary>
    public enum SwitchType
    {
        Ellipse,
        Quadrilateral,
        Line,
    }
}
