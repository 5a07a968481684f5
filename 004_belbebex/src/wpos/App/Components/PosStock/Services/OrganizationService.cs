/*
 * Fetches pick lists for stock bills from the server: the tenant's other branches and the active
 * suppliers, each returned as RespSelectModel items. Both methods read the data.rows array of the
 * JSON response and return an empty list when the response is empty, fails to parse, or lacks
 * those fields. Neither caches its result, so each call makes a new request.
 */
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using belbebex.pos.@extension;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosStock.Services
{
    public class OrganizationService
    {
        /// <summary>
        /// The current branch's own row supplies the distribution center id, which is copied to
        /// every entry before the current branch is removed. With rows for branch 1 (current,
        /// center 5) and branch 2, the result holds only branch 2, carrying center id 5. If the
        /// current branch is not among the rows, every entry gets 0.
        /// </summary>
        public List<RespSelectModel> GetBranches()
        {
            List<RespSelectModel> requireGoodsSelectModels = new List<RespSelectModel>();
            var result = PosApi.GetBranches(CurrUserLogin.CurrentUserRight.CashierID
                                                .ToString(), CurrUserLogin.PosTenantId, CurrUserLogin.BranchId.ToString());
            if (!string.IsNullOrEmpty(result))
            {
                var jobj = JsonUtil.JsonToJObject(result);
                if (jobj != null)
                {
                    var m_Data = (JObject)jobj["data"];
                    if (m_Data != null)
                    {
                        var m_Rows = (JArray)m_Data["rows"];
                        if (m_Rows != null)
                        {
                            int DistributionCenterId = 0;
                            foreach (JToken row in m_Rows)
                            {
                                // Entries are built with the YH bill type, whichever screen
                                // requests the list.
                                RespSelectModel currSelectModel = new RespSelectModel(StockBillType.YH);
                                currSelectModel.BranchId = row["branchId"].Obj2Int();
                                currSelectModel.BranchName = row["branchName"].Obj2String();
                                if (currSelectModel.BranchId == CurrUserLogin.BranchId)
                                {
                                    DistributionCenterId = row["distributionCenterId"].Obj2Int();
                                }
                                currSelectModel.BranchCode = row["branchCode"].Obj2String();
                                requireGoodsSelectModels.Add(currSelectModel);
                            }
                            // The center id is assigned only after the loop because the current
                            // branch's row may come after other rows.
                            requireGoodsSelectModels.ForEach(x => x.DistributionCenterId = DistributionCenterId);
                            //去除门店本身
                            requireGoodsSelectModels.RemoveAll(x => x.BranchId == CurrUserLogin.BranchId);
                        }
                    }
                }
            }

            return requireGoodsSelectModels;
        }
        //获取供应商列表
        public List<RespSelectModel> GetSuppliers()
        {
            List<RespSelectModel> requireGoodsSelectModels = new List<RespSelectModel>();
            string result = PosApi.GetSuppliers(CurrUserLogin.PosTenantId.Obj2Int(), CurrUserLogin.BranchId);
            if (!string.IsNullOrEmpty(result))
            {
                var jobj = JsonUtil.JsonToJObject(result);
                // A data value whose string form is empty is treated the same as missing data.
                if (jobj != null && jobj["data"].Obj2String() != "")
                {
                    var m_Data = (JObject)jobj["data"];
                    if (m_Data != null)
                    {
                        var m_Rows = (JArray)m_Data["rows"];
                        if (m_Rows != null)
                        {
                            foreach (JToken row in m_Rows)
                            {
                                try
                                {
                                    // Only rows with status 1 are kept; if reading the status
                                    // throws, the row is kept anyway.
                                    if (row["status"].Obj2Int() != 1)
                                        continue;
                                }
                                catch
                                {
                                }
                                RespSelectModel currSelectModel = new RespSelectModel(StockBillType.YH);
                                currSelectModel.SupplierId = row["id"].Obj2Int();
                                currSelectModel.SupplierName = row["supplierName"].Obj2String();
                                currSelectModel.SupplierCode = row["supplierCode"].Obj2String();
                                try
                                {
                                    // A missing mnemonic, or one that throws when read, becomes an
                                    // empty string.
                                    if (row["mnemonic"] != null)
                                        currSelectModel.SupplierMnemonic = row["mnemonic"].Obj2String();
                                    else
                                        currSelectModel.SupplierMnemonic = "";
                                }
                                catch
                                {
                                    currSelectModel.SupplierMnemonic = "";
                                }
                                requireGoodsSelectModels.Add(currSelectModel);
                            }
                        }
                    }
                }

            }
            return requireGoodsSelectModels;
        }
    }
}
