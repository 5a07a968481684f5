using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    /// <summary>
    /// 营业参数-系统参数
    /// </summary>
    public class UCParameterSystem : UCParameterSwitchPanel
    {
        public UCParameterSystem()
        {
            var prm = CurrUserLogin.CurrReadAllOpt.PosOptPrm;
            AddSwitch("自动更新", "IsAutoUpdate", prm.IsAutoUpdate, v => prm.IsAutoUpdate = v);
        }
    }
}
