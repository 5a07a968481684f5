/*
 * Declares one part of the partial class PosReportBC, giving it two constructors: one taking a
 * CashierDataContext and one parameterless.
 */
using System.Data.SqlClient;
using belbebex.pos.model.cashierdb;
using belbebex.core.db;
using System.Windows.Forms;
using log4net;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
        public PosReportBC(CashierDataContext mybasicMsg)
        {

        }

        /// <summary>
        /// Lets the class be created without any data context being supplied.
        /// </summary>
        public PosReportBC()
        {

        }
    }
}
