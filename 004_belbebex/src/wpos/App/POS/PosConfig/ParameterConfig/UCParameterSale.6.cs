using System.Data.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.app.frame;
using belbebex.core.cashierdb;
using belbebex.core.controls;
using belbebex.core.utils;
using belbebex.pos.app.base_;
using belbebex.pos.app.ui;
using belbebex.pos.commons.winform;
using belbebex.wpos.App.POS.PosConfig.ParameterConfig.BeanParameterConfig;
using belbebex.wpos.model.cashierdb;
using belbebex.wpos.model.orderdb;
using belbebex.wpos.model.orderdb.HangTag;
using belbebex.wpos.struct_.BaseInfo.Payment.OnlineCredit;
using belbebex.wpos.utils.GoodsPrice;
using belbebex.wpos.utils.Optype;
using belbebex.wpos.utils.OrderLock;
using belbebex.wpos.utils.POS;
using belbebex.wpos.utils.user;
using MessageBox = System.Windows.Forms.MessageBox;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    public partial class UCParameterSale : UserControl
    {
        /// <summary>
        /// Static and readonly, so every instance of this panel shares one logger, created once per
        /// type. Because it is keyed by typeof(UCParameterSale), log4net configuration can filter
        /// or route this panel's messages by its full type name.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof (UCParameterSale));
    }
}
