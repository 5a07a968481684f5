/*
 * Loads terminal, branch, payment and ordering settings from the cashier database into the static
 * CurrUserLogin state and the current ReadAllOpt parameters. ReadPosMach drives the main path. It
 * reads the Ftype "1" PosOpt rows and fills in the terminal, tenant and branch fields. For
 * business "6" it may replace the business value using ReadBusiness, which opens its own
 * connection. It writes IsFirst back through SetOptValue, then resolves branch details and the
 * organ code. SetOptValue inserts or updates one PosOpt row, and it opens and closes its own
 * context only when the caller passes none.
 */
using DbLinq.Data.Linq;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.context;
using belbebex.pos.@extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Data;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 加载部分重要配置信息
    /// </summary>
    public partial class ReadAllOpt
    {
        private void ReadOEMInfo(CashierDataContext cashierData)
        {
            // The default is set before the query, so an empty Operator table or a null oemMobile
            // leaves it in place.
            PosOptPrm.OemMobile = "400-000-0000";
            try
            {
                // ToList loads every Operator row before taking the first one, and with no orderby
                // that row depends on the database's return order.
                Operator operatorM = (from oo in cashierData.Operator
                                      select oo).ToList().FirstOrDefault();
                if (operatorM?.oemMobile != null)
                {
                    PosOptPrm.OemMobile = operatorM.oemMobile;
                }
            }
            catch (Exception ex)
            {
                _log.Error("读取OEM信息错误。", ex);
                // Any failure during the read restores the default, so OemMobile is never left
                // unset.
                PosOptPrm.OemMobile = "400-000-0000";
            }
        }
        private static void ReadPosMach(CashierDataContext cashierData)
        {
            // Only rows with Ftype "1" count as machine options; SetOptValue below writes IsFirst
            // with fType "1" on insert, so a newly created IsFirst row lands in this set.
            List<PosOpt> posMachList = cashierData.PosOpt.Where(o => o.Ftype == "1").ToList();
            String posName = "";
            // Convert.ToInt32 throws if the stored PosID is not numeric, and nothing here catches
            // it, so the exception leaves ReadPosMach.
            int cash_no = Convert.ToInt32(FindValue("PosID", "-999", posMachList));
            CurrUserLogin.PosId = cash_no;
            int orgId = -999;
            // The second argument is derived from PosId padded to three characters: PosId 7 gives
            // "007", while -999 is already four characters and stays "-999".
            CurrUserLogin.PosCode = FindValue("PosCode", CurrUserLogin.PosId.ToString().PadLeft(3, '0'), posMachList);
            CurrUserLogin.PosTenantCode = FindValue("tenant", "-999", posMachList);
            CurrUserLogin.PosTenantName = FindValue("TenantName", "-999", posMachList);
            CurrUserLogin.PosTenantId = FindValue("tenantid", "-999", posMachList);
            CurrUserLogin.BranchCode = FindValue("Branch_Code", "-999", posMachList);
            CurrUserLogin.IsFirst = FindValue("IsFirst", "-999", posMachList);
            CurrUserLogin.Business = FindValue("Bussiness", "1", posMachList);
            CurrUserLogin.ClientId = FindValue("Client_Id", "", posMachList);
            CurrUserLogin.BranchId = Convert.ToInt32(FindValue("branchId", "-999", posMachList));
            CurrUserLogin.IsRegistered = FindValue("IsRegistered", "0", posMachList).Obj2Bool();

            // A non-empty ClientId marks the terminal as registered even when the IsRegistered
            // option reads false.
            if (!String.IsNullOrEmpty(CurrUserLogin.ClientId) || CurrUserLogin.IsRegistered)
            {
                CurrUserLogin.IsRegistered = true;
            }

            try
            {
                // Only business "6" is replaced by the first Branch row's business; a null or
                // empty result keeps "6", and an exception sets "1".
                if (CurrUserLogin.Business == "6")
                {
                    string currBusiness = ReadBusiness();
                    if (currBusiness != null && !string.IsNullOrEmpty(currBusiness))
                    {
                        CurrUserLogin.Business = currBusiness;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("ReadPosMach", ex);
                CurrUserLogin.Business = "1";
            }

            // The IsShowConfirmBox lookup passes "0" for business "5" and "1" for every other
            // business.
            if (CurrUserLogin.CurrReadAllOpt != null)
            {
                if (CurrUserLogin.Business == "5")
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox = FindValue("IsShowConfirmBox", "0", posMachList);
                }
                else if( CurrUserLogin.CurrReadAllOpt != null)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox = FindValue("IsShowConfirmBox", "1", posMachList);
                }
                // IsShowPackDetail is true only when IsPrintDetail equals exactly "1".
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail = FindValue("IsPrintDetail", "1", posMachList) == "1";
            }

            // Only the stored option flips to "NO" through the caller's context, while
            // CurrUserLogin.IsFirst keeps "YES" for the rest of this session.
            if ("YES".Equals(CurrUserLogin.IsFirst))
            {
                SetOptValue("IsFirst", "NO", "1", cashierData);
            }

            try
            {
                var branchCode = CurrUserLogin.BranchCode;
                _log.Debug("获取商户信息 branchCode=" + branchCode);
                // Both queries are deferred, so each FirstOrDefault and ToList below runs them
                // again against the database.
                var queryBranch = cashierData.Branch.Where(o => o.branchcode == branchCode);

                var branchId = CurrUserLogin.BranchId;
                _log.Debug("获取商户信息 branchId=" + branchId);
                var queryBranchByID = cashierData.Branch.Where(o => o.id == branchId);

                // A match by branch code wins over a match by id; when neither matches, this block
                // is skipped and the branch fields keep their earlier values, including the
                // BranchId read from the options.
                if ((queryBranch.FirstOrDefault() != null && queryBranch.ToList().Count > 0) || (queryBranchByID.FirstOrDefault() != null && queryBranchByID.ToList().Count > 0))
                {
                    Branch branch;
                    if (queryBranch.FirstOrDefault() != null && queryBranch.ToList().Count > 0)
                    {
                        branch = queryBranch.FirstOrDefault();
                        _log.Debug("获取商户信息 branchName=" + branch?.branchname);
                    }
                    else if (queryBranchByID.FirstOrDefault() != null && queryBranchByID.ToList().Count > 0)
                    {
                        branch = queryBranchByID.FirstOrDefault();
                        _log.Debug("获取商户信息 branchName=" + branch?.branchname);
                    }
                    else
                    {
                        branch = cashierData.Branch.Where(o => o.isdeleted == false).FirstOrDefault();
                    }
                    // BranchId is overwritten with the matched row's id, so a code match on branch
                    // 12 replaces an option value of 5 with 12.
                    if (branch != null)
                    {
                        CurrUserLogin.BranchName = branch.branchname;
                        // Any nonzero isAllowNegativeStockSell value enables negative-stock
                        // selling.
                        CurrUserLogin.IsAllowNegativeStockSell = branch.isAllowNegativeStockSell == 0 ? false : true;
                        CurrUserLogin.MeiTuanToken = branch.meituantoken;
                        CurrUserLogin.MeiTuanBusiness = branch.meituanbusiness;
                        CurrUserLogin.BranchId = branch.id;
                        CurrUserLogin.PosBusiness = branch.business;
                        CurrUserLogin.IsControlRange = branch.iscontrolrange;
                        CurrUserLogin.IsUseHQGoods = branch.isusehqgoods;
                    }
                    else
                    {
                        CurrUserLogin.BranchName = CurrUserLogin.PosTenantCode;
                        CurrUserLogin.MeiTuanToken = null;
                        CurrUserLogin.MeiTuanBusiness = null;
                        CurrUserLogin.BranchId = -999;
                        CurrUserLogin.IsAllowNegativeStockSell = true;
                    }
                }
            }
            catch (Exception e )
            {
                // On a database error, the branch name falls back to the tenant code, BranchId
                // becomes -999 and negative-stock selling is allowed.
                CurrUserLogin.BranchName = CurrUserLogin.PosTenantCode;
                CurrUserLogin.MeiTuanToken = null;
                CurrUserLogin.MeiTuanBusiness = null;
                CurrUserLogin.BranchId = -999;
                CurrUserLogin.IsAllowNegativeStockSell = true;
                _log.Error("获取商户信息过程中产生异常",e);
            }

            // posName is still "" and orgId is still -999 here, so PosName is set empty and the
            // organ lookup searches for ID -999.
            CurrUserLogin.PosName = posName;
            /* 查找机构名 */
            string orgName = "";
            CurrUserLogin.OragId = orgId;
            CurrUserLogin.OrganCode = GetOrganCode(cashierData, CurrUserLogin.OragId, ref orgName);
            CurrUserLogin.OrganName = orgName;
        }

        /// <summary>
        /// 获取商户配置应用状态
        /// </summary>
        /// <returns></returns>
        private static string ReadBusiness()
        {
            // Uses a fresh connection from GetConnectionNew instead of the caller's context, and
            // returns the business of the first Branch row without any filter or ordering.
            try
            {
                using (IDbConnection dbConnection = GetConnectionNew())
                {
                    using (CashierDataContext cashierData = new CashierDataContext(dbConnection))
                    {
                        // The connection is opened only if it is closed, so a connection that is
                        // already open is not opened twice.
                        if (cashierData.Connection.State == ConnectionState.Closed)
                        {
                            cashierData.Connection.Open();
                        }

                        var task = cashierData.Branch.Select(oo => oo);
                        var b = task.FirstOrDefault();
                        if (b != null)
                        {
                            return b.business;
                        }
                        // An empty Branch table and any exception both yield string.Empty, which
                        // ReadPosMach treats as "keep the current business".
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("SavePosOptPrm 执行异常", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 设置POS参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="fType"></param>
        /// <param name="cashierData"></param>
        /// <returns></returns>
        public static string SetOptValue(String name, String value, String fType = "0", CashierDataContext cashierData = null)
        {
            // isOpendataContext records ownership: finally closes and disposes the context and
            // connection only when this method created them, and leaves a caller-supplied context
            // open.
            bool isOpendataContext = false;
            IDbConnection dbConnection = null;
            try
            {
                if (cashierData == null)
                {
                    dbConnection = GetConnectionNew();
                    cashierData = new CashierDataContext(dbConnection);
                    if (cashierData.Connection.State == ConnectionState.Closed)
                    {
                        cashierData.Connection.Open();
                    }
                    isOpendataContext = true;
                }
                // The row is matched on OptName alone, so fType applies only when a new row is
                // inserted, and an existing row keeps its Ftype.
                PosOpt posopt = cashierData.PosOpt.FirstOrDefault(x => x.OptName == name);
                if (posopt == null)
                {
                    PosOpt postopt2 = new PosOpt() { Ftype = fType, OptName = name, OptValue = value };
                    cashierData.PosOpt.InsertOnSubmit(postopt2);
                    cashierData.SubmitChanges();
                    return postopt2.OptValue;
                }
                // SubmitChanges runs only when the value actually changes; either way the stored
                // value is returned.
                if (posopt.OptValue != value)
                {
                    posopt.OptValue = value;
                    cashierData.SubmitChanges();
                }
                return posopt.OptValue;
            }
            catch (Exception ex)
            {
                // Any exception is swallowed without logging and reported to the caller as a null
                // return.
                return null;
            }
            finally
            {
                if (isOpendataContext)
                {
                    cashierData?.Connection?.Close();
                    cashierData?.Dispose();
                    dbConnection?.Close();
                    dbConnection?.Dispose();
                }
            }
        }


        /// <summary>
        /// Returns the organ code and sets orgName through ref; when no OrganSet row has that ID,
        /// both are empty strings.
        /// </summary>
        private static string GetOrganCode(CashierDataContext cashierData, int orgId, ref string orgName)
        {
            var organ = (from o in cashierData.OrganSet where o.ID == orgId select new { o.OrganCode, o.OrganName }).FirstOrDefault();

            if (organ == null)
            {
                orgName = "";
                return "";
            }
            else
            {
                orgName = organ.OrganName;
                return organ.OrganCode;
            }
        }


        /// <summary>
        /// 获取支付方式信息
        /// </summary>
        private static List<PosPayment> ReadPayInfo(CashierDataContext cashierData)
        {
            try
            {
                List<PosPayment> reuslt;
                // Active payments with a nonzero ordernumber come first in ascending order, and
                // zero-ordernumber payments are appended by id, so ordernumbers 2, 1, 0 (id 9) and
                // 0 (id 4) end up as 1, 2, id 4, id 9.
                IOrderedQueryable<PosPayment> tables = (from o in cashierData.PosPayment where o.isdeleted == false && o.ordernumber != 0 orderby o.ordernumber select o);
                reuslt = (from g in tables orderby g.ordernumber select g).ToList();
                tables = (from o in cashierData.PosPayment where o.isdeleted == false && o.ordernumber == 0 orderby o.id select o);
                reuslt.AddRange(tables.ToList());
                return reuslt;
            }
            catch (Exception e)
            {
                _log.Error("ReadPayInfo", e);
                // The fallback sorts by currencycode in the database and then by ordernumber in
                // memory; LINQ's stable OrderBy keeps the currencycode order among equal
                // ordernumbers, and zeros come first.
                return (from o in cashierData.PosPayment where o.isdeleted == false orderby o.currencycode select o).ToList().OrderBy(g => g.ordernumber).ToList();
            }
        }

        public static void ReadQrFoodOrderSet(CashierDataContext mybasicMsg)
        {
            try
            {
                // Every QrFoodOrderSet row is loaded and stored on CurrReadAllOpt before the three
                // flags are read from that same list.
                var queryInfoRuc = mybasicMsg.QrFoodOrderSet.Select(o => o);
                List<QrFoodOrderSet> QrFoodOrderSetList = queryInfoRuc.ToList();
                // Needs CurrUserLogin.CurrReadAllOpt to be set; if it is null, the exception is
                // caught and logged, and the flags and isScanOrder keep their previous values.
                CurrUserLogin.CurrReadAllOpt.QrFoodOrderSet = QrFoodOrderSetList;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowQrFoodOrder = FindValue("allowQrFoodOrder", "0", QrFoodOrderSetList).Obj2Bool();
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowAppFoodOrder = FindValue("allowAppFoodOrder", "0", QrFoodOrderSetList).Obj2Bool();
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowPosFoodOrder = FindValue("allowPosFoodOrder", "0", QrFoodOrderSetList).Obj2Bool();
                // Scan ordering is on when any one of the QR, app or POS ordering flags is true,
                // and isScanOrder_local takes the same value.
                isScanOrder = CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowQrFoodOrder || CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowAppFoodOrder || CurrUserLogin.CurrReadAllOpt.PosOptPrm.QrFoodOrderSetInfo.allowPosFoodOrder;
                isScanOrder_local = isScanOrder;
            }
            catch(Exception e)
            {
                _log.Error("ReadQrFoodOrderSet", e);
            }
        }
        private static List<PosStackSell> ReadPosStackList(CashierDataContext cashierData, string datetime)
        {
            // created is compared as a string for exact equality, so datetime must match the
            // stored text format character for character.
            return (from oo in cashierData.PosStackSell where oo.created == datetime select oo).ToList();
        }
    }
}
