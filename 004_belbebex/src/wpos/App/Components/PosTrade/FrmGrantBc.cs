/*
 * Checks cashier credentials and per-employee authority codes against the local cashier database,
 * and updates an employee's stored password or name. Every method opens its own connection from
 * ReadAllOpt.GetConnectionNew and wraps it in a CashierDataContext, opening the connection only if
 * it is still closed; both are disposed on exit. Passwords are hashed with UseMD5.EncryMd5 before
 * they are compared or stored, so the passwordforlocal column holds hashes, never the typed text.
 * The two writing methods serialize on the shared ReadAllOpt._dbLock, while the three lookups take
 * no lock.
 */
using System;
using belbebex.wpos.App.Components.PosWeb;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using DbLinq.Data.Linq;
using belbebex.wpos.Properties;
using System.Data;

namespace belbebex.wpos.App.Components.PosTrade {
    class FrmGrantBc {

        public FrmGrantBc() { }

        /// <summary>
        /// 检查权限
        /// </summary>
        public Boolean CheckData(string txtCode, string txtPwd, string rightCode)
        {
            // Any exception while connecting or querying is caught below and reported as false,
            // the same result as a refused grant.
            try
            {
                using (IDbConnection dbc = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dbContext = new CashierDataContext(dbc))
                    {
                        // The connection is opened only when it is closed, so an already open
                        // connection handed back by the context is not opened a second time.
                        if (dbContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dbContext.Connection.Open();
                        }
                        // The typed password is hashed first because passwordforlocal is compared
                        // as a hash, the same form ChangePwd writes.
                        var pass = UseMD5.EncryMd5(txtPwd);
                        // The isdeleted != true test drops employees whose flag is true and keeps
                        // every other row.
                        var user = dbContext.PosEmployee.Where(o => o.code == txtCode && o.passwordforlocal == pass && o.isdeleted != true).FirstOrDefault();
                        if (user != null)
                        {
                            // Collects every posauthority code granted to the employee; the check
                            // passes only on an exact match, e.g. rights {A, B} give true for B
                            // and false for C.
                            var rights = dbContext.PosEmployeer.Where(o => o.employeeid == user.id).Select(o => o.posauthority).ToList();
                            if (rights.Contains(rightCode))
                            {
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the non-deleted employee whose code and hashed password both match, or null when
        /// nothing matches or the query throws.
        /// </summary>
        public PosEmployee CheckUser(string txtCode, string txtPwd)
        {
            try
            {
                using (IDbConnection dbc = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dbContext = new CashierDataContext(dbc))
                    {
                        if (dbContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dbContext.Connection.Open();
                        }
                        var pass = UseMD5.EncryMd5(txtPwd);
                        var user = dbContext.PosEmployee.Where(o => o.code == txtCode
                            && !Convert.ToBoolean(o.isdeleted) && o.passwordforlocal == pass).FirstOrDefault();
                        return user;
                    }
                }
            }
            catch
            {

                return null;
            }
        }

        public void ChangePwd(string newPwd, string localid)
        {
            // Holding the shared lock keeps this write from interleaving with the other writers
            // that take ReadAllOpt._dbLock.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection dbc = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dbContext = new CashierDataContext(dbc))
                        {
                            if (dbContext.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dbContext.Connection.Open();
                            }
                            var md5Pwd = UseMD5.EncryMd5(newPwd);
                            // The employee is found by localid, not by code; an unknown id raises
                            // InvalidOperationException, which the catch passes on to the caller.
                            var emp = dbContext.PosEmployee.Where(o => o.localid == localid).FirstOrDefault();
                            if (emp == null)
                            {
                                throw new InvalidOperationException("未找到该员工");
                            }
                            emp.passwordforlocal = md5Pwd;

                            dbContext.SubmitChanges();
                            // The session's CashierPwd is set to the new hash only after
                            // SubmitChanges returns, so a failed save leaves it unchanged.
                            CurrUserLogin.CurrentUserRight.CashierPwd = md5Pwd;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks an employee up by code alone, with no password check and no isdeleted filter;
        /// returns null when absent or on any error.
        /// </summary>
        public PosEmployee UserID(string UserCode)
        {
            try
            {
                using (IDbConnection dbc = ReadAllOpt.GetConnectionNew())
                {
                    using (CashierDataContext dbContext = new CashierDataContext(dbc))
                    {
                        if (dbContext.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            dbContext.Connection.Open();
                        }
                        var user = dbContext.PosEmployee.Where(o => o.code == UserCode).FirstOrDefault();
                        return user;
                    }
                }
            }
            catch
            {

                return null;
            }
        }

        /// <summary>
        /// Renames the employee with the given localid; an unknown id changes nothing, and any
        /// exception is absorbed, so the caller gets no result either way.
        /// </summary>
        public void ChangeUserName(string username, string localid)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection dbc = ReadAllOpt.GetConnectionNew())
                    {
                        using (CashierDataContext dbContext = new CashierDataContext(dbc))
                        {
                            if (dbContext.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                dbContext.Connection.Open();
                            }

                            var emp = dbContext.PosEmployee.Where(o => o.localid == localid).FirstOrDefault();
                            if (emp != null)
                            {
                                emp.name = username;
                            }

                            dbContext.SubmitChanges();
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
