/*
 * Declares the log4net logger for the NewTableMain user control. It is static, so every instance
 * of the control writes to the one logger named after the type.
 */
using System.Windows.Forms;
using BarcodeLib;
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosLogin;
using belbebex.wpos.App.POS.PosTableView;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    ///     桌位图页
    /// </summary>
    public partial class NewTableMain : UserControl
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof (NewTableMain));
    }
}
