using System.Collections.Concurrent;
using System.Windows.Forms;
using com.jallenix.Business;
using log4net;
using belbebex.pos.bll.cashierdb;
using belbebex.pos.bll.cashierdb.domain;
using belbebex.pos.bll.plugins.syqjl;
using belbebex.pos.common.constant;
using belbebex.pos.driver.aicard.basic;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.CashierUI.common;
using belbebex.wpos.App.CashierUI.dao;
using belbebex.wpos.App.CashierUI.dao.configManager;
using belbebex.wpos.App.CashierUI.domain;
using belbebex.wpos.App.CashierUI.service;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.poscasher.credenceApply;
using belbebex.wpos.App.POSMemberManager;
using belbebex.wpos.BussinessDomain.cashierdb;
using belbebex.wpos.Business.CacheManger;
using BelbeBexCommons.businessutils;
using belbebex.sp3.sdk.User;
using belbebex.wpos.ClientDAO.mgrmodel;
using belbebex.wpos.Comon.printertool;
using belbebex.wpos.App.POS.FrmCode;

namespace belbebex.wpos.App.POS.POSMain
{
    public sealed partial class NewFrmMainChoose : Form
    {
        /// <summary>
        /// Static, so every instance of this window writes through one logger named after the
        /// form's type.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmMainChoose));

        /// <summary>
        /// Static and private, so all instances and threads lock the same object. Code that marks
        /// AI recognition should lock on it so that concurrent marks run one at a time.
        /// </summary>
        private static readonly object _aiMarkLocker = new object();
    }
}
