namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil
{
    public partial class PosCustomPrintAPI
    {
    }
}
