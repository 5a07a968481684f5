/*
 * Input for sending preset keys. HotKeyInfo creates an empty list whenever it is read while unset
 * or set to null, so iterating it never meets null.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models
{
    public class MakeHotKeyModel : BaseData
    {
        private List<HotKeyInfo> hotKeyInfos;
        public List<HotKeyInfo> HotKeyInfo
        {
            get
            {
                if (hotKeyInfos == null) {
                    hotKeyInfos = new List<HotKeyInfo>();
                }
                return hotKeyInfos;
            }
            set
            {
                hotKeyInfos = value;
            }
        }

    }

}
