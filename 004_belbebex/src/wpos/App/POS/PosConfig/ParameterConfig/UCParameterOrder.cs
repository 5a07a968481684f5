using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    /// <summary>
    /// 营业参数-订单参数：接单与订单打印、派送的开关
    /// </summary>
    public class UCParameterOrder : UCParameterSwitchPanel
    {
        public UCParameterOrder()
        {
            var prm = CurrUserLogin.CurrReadAllOpt.PosOptPrm;
            AddSwitch("自动打印订单", "IsAutoPrint", prm.IsAutoPrint == 1, v => prm.IsAutoPrint = v ? 1 : 0);
            AddSwitch("接收APP订单", "ReceiveAppOrder", prm.ReceviceAppOrder == 1, v => prm.ReceviceAppOrder = v ? 1 : 0);
            AddSwitch("接收微信小程序订单", "ReceiveWxOrder", prm.ReceviceWxOrder == 1, v => prm.ReceviceWxOrder = v ? 1 : 0);
            AddSwitch("外卖订单自动派送", "isAutoPrintSent", prm.isAutoSendPeisong, v => prm.isAutoSendPeisong = v);
            AddSwitch("外卖订单使用出餐", "UseChuCan", prm.UseChuCan, v => prm.UseChuCan = v);
        }
    }
}
