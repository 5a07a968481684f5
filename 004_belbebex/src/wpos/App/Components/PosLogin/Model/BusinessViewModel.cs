/*
 * Holds one business type for the picker window: its id, code, value, type number and name, plus
 * the industries under it in DetailList.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosLogin.Model
{
    /// <summary>
    /// 业态及其下的行业，供选择业态窗口显示
    /// </summary>
    public class BusinessViewModel
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Value { get; set; }

        public int Business { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 业态下的行业；没有下级时为 null
        /// </summary>
        public List<BusinessInfo> DetailList { get; set; }
    }
}
