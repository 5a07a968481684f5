namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 收银小票打印机（驱动、USB、网口、串口、并口、内置、预览）共同的打印接口
    /// </summary>
    public interface IPosPrinter
    {
        /// <summary>
        /// 打印一段内容
        /// </summary>
        bool Print(string content);

        /// <summary>
        /// 走纸换行
        /// </summary>
        void NewLine(int count = 1);

        /// <summary>
        /// 切纸
        /// </summary>
        void CutPage();
    }
}
