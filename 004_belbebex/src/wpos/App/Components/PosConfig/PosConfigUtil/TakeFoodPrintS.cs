/*
 * Take-food ticket settings: head and code flags, a full memo flag, a print count and head text.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class TakeFoodPrintS
    {
        public bool IsPrintHead;
        public bool IsPrintCode;
        public bool IsFullMemo;
        public int PrintCount;
        public string Head;
    }
}
