/*
 * Built-in fallback used when no OEM plugin DLL is present.
 */
using System;
using static belbebex.core.oem.constant.OemConstants;

namespace belbebex.core.oem.original
{
    [Serializable]
    public class OriginalOemConfig : AbstractOemConfig
    {
        public OriginalOemConfig(string promotionLinks = null, string payServiceCall = null) : base("惠管家收银", ORIGINAL_PARTNER_ID, null, "vallevan（青岛）软件有限公司", "惠管家", "惠管家",
            $"© 2015-{DateTime.Today.Year} vallevan（青岛）软件有限公司", null, promotionLinks, payServiceCall, null, null, null, null, null, null, null, null, null, null)
        {
        }
    }
}
