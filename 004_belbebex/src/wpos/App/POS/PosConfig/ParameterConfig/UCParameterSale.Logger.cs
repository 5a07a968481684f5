/*
 * Adds a log4net logger to the partial UCParameterSale control, for use by the class's other
 * parts.
 */
using System.Data.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.utils;
using MessageBox = System.Windows.Forms.MessageBox;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    public partial class UCParameterSale : UserControl
    {
        /// <summary>
        /// Being static, this one logger, named after the UCParameterSale type, is shared by every
        /// instance of the control.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof (UCParameterSale));
    }
}
