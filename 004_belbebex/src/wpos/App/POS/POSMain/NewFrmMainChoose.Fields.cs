/*
 * Holds static members of the main form that all its instances share: a class-wide logger and a
 * lock object.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.POS.POSMain;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmMainChoose));

        /// <summary>
        /// Being static, any lock taken on it excludes every form instance, not just one.
        /// </summary>
        private static readonly object _aiMarkLocker = new object();
    }
}
