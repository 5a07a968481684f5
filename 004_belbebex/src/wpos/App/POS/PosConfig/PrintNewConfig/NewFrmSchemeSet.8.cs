using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.ai.service;
using belbebex.core.commons;
using belbebex.core.commons.extensions;
using belbebex.pos.commons.Utils;
using belbebex.pos.commons.Utils.OEM;
using belbebex.pos.db.other;
using belbebex.pos.ui.Forms;
using belbebex.ui.winforms.controls;
using belbebex.wpos.App.OEM.Popups;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig.Model.html;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig.Tools;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig.Widgets;
using belbebex.wpos.App.POS.SPPrint.Model;
using belbebex.wpos.App.POS.SPPrint.Tools;
using belbebex.wpos.App.Utils;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    /// <summary>
    /// 方案配置
    /// </summary>
    public partial class NewFrmSchemeSet : BaseForm
    {
        /// <summary>
        /// Static, so one logger is shared by every instance of this window; log4net names it after
        /// the form's type, so logging configuration can target this window by its full class name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmSchemeSet));
    }
}
