/*
 * Label print settings: a print plan name, tag height and width, a local id and a list of tag
 * sizes.
 */
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class TagPrintS
    {
        public string printPlanName;
        public int tagHeight;
        public int tagWidth;
        public int localId;
        public List<PosPrintTagSize> PosPrintTagSize;
    }
}
