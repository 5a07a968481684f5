using System.Windows.Forms;
using BarcodeLib;
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FastFood;
using belbebex.wpos.App.Components.Managers;
using belbebex.wpos.App.Components.PosCashierScreen.Widget.ScrollPanel;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosCashier.MealWizard;
using belbebex.wpos.App.Components.PosConst;
using belbebex.wpos.App.Components.PosGoods.ControlPanel;
using belbebex.wpos.App.Components.PosHelper;
using belbebex.wpos.App.Components.PosManager;
using belbebex.wpos.App.Components.PosModel.GroupRule;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.NewStyle;
using belbebex.wpos.App.POS.PosFastFoodDish;
using belbebex.wpos.App.POS.PosGoods;
using belbebex.wpos.App.POS.PosLogin;
using belbebex.wpos.App.POS.PosTradeRecord;
using belbebex.wpos.App.POS.PosTradeSale;
using belbebex.wpos.App.POS.PosTradePay;
using belbebex.wpos.CDSKitchenControl;
using belbebex.wpos.App.POS.PosTakeAway.Dialog;
using belbebex.wpos.App.POS.PosTakeAway.Components;
using belbebex.wpos.App.POS.PosTableView;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    ///     桌位图页
    /// </summary>
    public partial class NewTableMain : UserControl
    {
        /// <summary>
        /// One logger shared by all instances of this page. Entries are tagged with the
        /// NewTableMain type name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof (NewTableMain));
    }
}
