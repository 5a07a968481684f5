/*
 * Holds static state shared by every FrmNewMain instance: one class-wide logger and one PosTableBc
 * object created when the type initializes.
 */
using log4net;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.POS.PosTrade;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewMain : System.Windows.Forms.UserControl
    {

        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMain));
        /// <summary>
        /// Not readonly, so it can be reassigned from within the class.
        /// </summary>
        private static PosTableBc _posTableBc = new PosTableBc();
    }
}
