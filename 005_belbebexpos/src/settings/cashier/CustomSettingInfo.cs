/*
 * Wraps the cashier screen settings as a single nested property.
 */
namespace belbebex.pos.settings.cashier
{
    public class CustomSettingInfo
    {
        public CashierSetting CashierSetting { set; get; }
    }
}
