/*
 * Adds to NewFrmSchemeSet one static log4net logger, which every instance of the form shares.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.ui.Forms;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 方案配置
    /// </summary>
    public partial class NewFrmSchemeSet : BaseForm
    {
        /// <summary>
        /// The logger is named after the form's type, so log4net configuration can filter this
        /// form's output by that name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmSchemeSet));
    }
}
