using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.Info;
using log4net;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosTrade.ViewModels;
using System.Collections.Concurrent;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.core.extension;
using belbebex.core.diagnostics;
using belbebex.pos.ui.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.constant;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 收银零售主窗体控制器
    /// </summary>
    public partial class FrmNewMainController
    {
    }
}
