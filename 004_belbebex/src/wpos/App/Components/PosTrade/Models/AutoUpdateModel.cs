/*
 * Holds the flags for one automatic data update: which screen areas to refresh, whether goods must
 * be re-cached, whether a manual pull is needed, and an optional menu switch. Back2Original resets
 * these flags before a new run. CreateOrUpdate inserts or overwrites a value in an operation-type
 * dictionary such as NoVerifyOperationType.
 */
using System.Collections.Generic;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosTrade.Models
{
    public class AutoUpdateModel
    {
        public bool IsNeedManualPullData { get; set; }
        /// <summary>
        /// This nullable pair is cleared to null by Back2Original.
        /// </summary>
        public KeyValuePair<OperationType, string>? AutoUpdateVerify { get; set; }
        public bool IsNeedAutoRefreshCashierGoodsArea { get; set; }
        public bool IsNeedReCacheCashierGoods { get; set; }
        public bool IsAutoUpdating { get; set; }
        public bool IsNeedAutoRefreshTableArea { get; set; }
        public bool IsSwitchMenu { get; set; }
        public PosMenu NewMenu { get; set; }

        public void Back2Original()
        {
            IsNeedAutoRefreshCashierGoodsArea = false;
            IsNeedAutoRefreshTableArea = false;
            IsNeedManualPullData = false;
            IsNeedReCacheCashierGoods = false;
            // Unlike every other flag, this one is set to true, so a reset marks an update as
            // under way.
            IsAutoUpdating = true;
            IsSwitchMenu = false;
            NewMenu = null;
            AutoUpdateVerify = null;
        }

        /// <summary>
        /// readonly fixes only the reference. Back2Original does not clear this dictionary, so its
        /// entries outlive resets.
        /// </summary>
        public readonly Dictionary<OperationType, string> NoVerifyOperationType = new Dictionary<OperationType, string>();

    }

    public static class AutoUpdateModelEx
    {
        public static Dictionary<OperationType, string> CreateOrUpdate(this Dictionary<OperationType, string> dictionary, OperationType operationType, string value)
        {
            // A null dictionary is returned as null instead of throwing.
            if (dictionary != null)
            {
                if (dictionary.ContainsKey(operationType)) { dictionary[operationType] = value; }
                else
                {
                    dictionary.Add(operationType, value);
                }
            }
            return dictionary;
        }
    }
}
