/*
 * Summarises sales detail rows from the cashier database into one list, grouped first by product
 * and then by package. GetPosSaleDetail opens its own connection, reads every sale detail row in
 * the time window once into memory, and then, for each distinct product id and each distinct
 * package id, looks up the name and list price and sums quantity, flavor price and received amount
 * from that in-memory copy. Each group found in Goods or Package yields a positive row and a
 * mirrored row carrying the same sums multiplied by minus one. Any exception is logged and the
 * method returns null rather than an empty list.
 */
using log4net;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    internal partial class LocalPrintApi
    {
        /// <summary>
        /// Returns the summary rows for the window from startdate to enddate, or from the current
        /// user's login time to now when either argument is empty. Callers must handle a null
        /// result, which signals a failed query or date parse, as distinct from an empty list
        /// meaning no sales.
        /// </summary>
        private List<PosSaleDetail>
            GetPosSaleDetail(string startdate = "",
                             string enddate = "")
        {
            // Sign multiplier for the mirrored rows, so their quantity, flavor price and total
            // carry the opposite sign of the matching positive row.
            var b = -1;
            try
            {
                // Both the connection and the data context are disposed when the block ends,
                // including on the early return from the catch path.
                using (var connection = ReadAllOpt.GetConnectionNew(0))
                using (var conn = new CashierDataContext(connection))
                {
                    // Opens the connection only if it is closed, so a connection handed back
                    // already open is not opened a second time.
                    if (conn.Connection.State == System.Data.ConnectionState.Closed)
                        conn.Connection.Open();
                    var list = new List<PosSaleDetail>();

                    // Default window from the logged-in user's login time to the current moment;
                    // it is replaced only when both dates are non-empty, so supplying just one of
                    // them is ignored.
                    DateTime starTime = ServiceLocator.CurrentUser.LoginTime;
                    DateTime endTime = DateTime.Now;
                    // Convert.ToDateTime throws on an unparseable string, and that exception lands
                    // in the catch below, making the whole method return null.
                    if (!string.IsNullOrEmpty(startdate) && !string.IsNullOrEmpty(enddate))
                    {
                        starTime = Convert.ToDateTime(startdate);
                        endTime = Convert.ToDateTime(enddate);
                    }
                    // Rows flagged isUnPayRefund are left out of every sum below, and both window
                    // ends are inclusive.
                    var query = from p in conn.PosSaleDetail
                                where p.createat >= starTime && p.createat <= endTime && !p.isUnPayRefund
                                select p;

                    // Distinct product ids among plain, non-package lines with packageid 0. The
                    // first ToList runs the query in the database; Distinct then runs in memory,
                    // and anonymous types compare by value, so each goodsid appears once.
                    var _list4 = (from aa in query
                                  where !Convert.ToBoolean(aa.ispackage) && aa.packageid == 0
                                  select new
                                    {
                                        aa.goodsid
                                    })
                                            .ToList().Distinct().ToList();
                    // Materialises the filtered rows once; every sum below filters this in-memory
                    // list instead of querying again.
                    var _list = query.ToList();
                    foreach (var item in _list4)
                    {
                        // One Goods lookup per distinct product id; an id with no matching Goods
                        // row produces no output rows at all, even though its sales exist.
                        var dd = (from go in conn.Goods
                                  where go.id == item.goodsid
                                  select new { goodsname = go.goodsname, saleprice = (go.saleprice), standardname = go.standardname, catid = go.catid }).FirstOrDefault();
                        if (dd != null)
                        {
                            var aaa = new PosSaleDetail();
                            // Display name is the goods name plus the standard name in
                            // parentheses, unless the standard name is empty or exactly "0".
                            aaa.datailname = string.IsNullOrEmpty(dd.standardname) || (!string.IsNullOrEmpty(dd.standardname) && dd.standardname.Equals("0")) ? dd.goodsname : dd.goodsname + "("
                                            + (dd.standardname) + ")";
                            // These sums match non-package lines by goodsid alone, without the
                            // packageid 0 test used to pick the ids above.
                            aaa.flavorprice = _list.FindAll(poss => !Convert.ToBoolean
                                (poss.ispackage) && poss.goodsid == item.goodsid)
                                                    .Sum(poss => (poss.flavorprice));
                            aaa.quantity = _list.FindAll(poss =>
                                                         !Convert.ToBoolean(poss.ispackage) &&
                                                         poss.goodsid == item.goodsid)
                                .Sum(poss => poss.quantity);
                            // freecount is computed with the same filter and selector as quantity,
                            // so it always equals aaa.quantity.
                            decimal freecount =
                                _list.FindAll(poss =>
                                              !Convert.ToBoolean(poss.ispackage) &&
                                              poss.goodsid == item.goodsid)
                                     .Sum(poss => poss.quantity);
                            // The guard keeps the average price division below from dividing by
                            // zero; a product whose quantities sum to zero is left out of the
                            // list.
                            if (aaa.quantity != 0)
                            {
                                aaa.freecount = freecount;
                                aaa.totalamount =
                                    Convert.ToDecimal(_list.FindAll(poss =>
                                                                    Convert.
                                                                    ToBoolean
                                                                    (poss.
                                                                     ispackage)
                                                                          ==
                                                                    false &&
                                                                    poss.
                                                                    goodsid
                                                                          ==
                                                                    item.
                                                                    goodsid).
                                                          Sum(poss =>
                                                              poss.
                                                              receivedamount));
                                // Same sum as totalamount, held as a local for the average price.
                                // Example: lines for goods 7 with quantity 2 and 3 and received
                                // amounts 10 and 14 give quantity 5, totalamount 24 and
                                // salepriceactual 24 / 5 = 4.8.
                                decimal a = Convert.ToDecimal(_list.FindAll(poss

                                                                                => Convert.ToBoolean(poss.ispackage) == false
                                                                                && poss.goodsid == item.goodsid)
                                                                  .Sum(poss => poss.receivedamount));
                                aaa.saleprice = dd.saleprice;
                                aaa.salepriceactual = a / aaa.quantity;
                                // The product row reuses packageid to carry the goods category id,
                                // which later distinguishes it from package rows that carry 1.
                                aaa.packageid = (long)dd.catid;
                                list.Add(aaa);
                            }
                            // Mirrored row for the same product; its freecount is never set and
                            // stays at the PosSaleDetail default.
                            var eee = new PosSaleDetail();
                            eee.datailname = string.IsNullOrEmpty(dd.standardname) || (!string.IsNullOrEmpty(dd.standardname) && dd.standardname.Equals("0")) ? dd.goodsname : dd.goodsname + "("
                                            + (dd.standardname) + ")";

                            // Each sum is multiplied by b, so for the example above this row gets
                            // quantity -5 and totalamount -24.
                            eee.flavorprice = b * _list.FindAll(poss =>
                                                                !Convert.ToBoolean
                                                                (poss.ispackage) &&
                                                                poss.goodsid ==
                                                                item.goodsid)
                                                       .Sum(poss =>
                                                            (poss.flavorprice));
                            eee.quantity = (b) * _list.FindAll(poss =>
                                                          !Convert.ToBoolean(poss.ispackage) &&
                                                          poss.goodsid == item.goodsid)
                                                 .Sum(poss => poss.quantity);
                            // Because quantity is just the negated sum, this test passes exactly
                            // when the positive row's test passed, so both rows are added or
                            // neither.
                            if (eee.quantity != 0)
                            {
                                eee.packageid = (long)dd.catid;
                                eee.totalamount = (b) * Convert.ToDecimal(_list.
                                                                          FindAll(
                                                                                  poss =>
                                                                                  Convert.
                                                                                  ToBoolean
                                                                                  (poss.
                                                                                   ispackage)
                                                                                        ==
                                                                                  false &&
                                                                                  poss.
                                                                                  goodsid
                                                                                        ==
                                                                                  item.
                                                                                  goodsid).
                                                                          Sum(poss =>
                                                                              poss.
                                                                              receivedamount));
                                eee.saleprice = dd.saleprice;
                                // Both numerator and denominator are negated, so the average
                                // equals the positive row's value; in the example, -24 / -5 = 4.8.
                                eee.salepriceactual = eee.totalamount / eee.quantity;
                                list.Add(eee);
                            }
                        }
                    }
                    // Distinct package ids among package lines with a positive packageid, taken
                    // from the in-memory list rather than a new database query.
                    var _list2 = (from aa in _list
                                  where Convert.ToBoolean(aa.ispackage) && aa.packageid > 0
                                  select new
                                    {
                                        aa.packageid
                                    })
                                            .ToList().Distinct().ToList();

                    foreach (var item in _list2)
                    {
                        // One Package lookup per distinct package id; ids with no Package row are
                        // skipped entirely.
                        var dd = (from go in conn.Package
                                  where go.id == item.packageid
                                  select new { packagename = go.packagename, saleprice = (go.saleprice) }).FirstOrDefault();
                        if (dd != null)
                        {
                            var aaa = new PosSaleDetail();
                            // packageid is set to 1 as a marker for package rows; the real package
                            // id is not stored on the output row.
                            aaa.packageid = 1;
                            aaa.datailname = dd.packagename;
                            aaa.flavorprice = _list.FindAll(poss => Convert.ToBoolean
                                (poss.ispackage) && poss.packageid == item.packageid)
                                                    .Sum(poss => (poss.flavorprice));
                            // Package sums match on ispackage and packageid together, so every
                            // line belonging to one package id is pooled regardless of which goods
                            // it carries.
                            aaa.quantity = _list.FindAll(poss =>
                                                         Convert.ToBoolean(poss.ispackage) &&
                                                         poss.packageid == item.packageid)
                                                .Sum(poss => poss.quantity);
                            decimal freecount =
                                _list.FindAll(poss =>
                                              Convert.ToBoolean(poss.ispackage) &&
                                              poss.packageid == item.packageid)
                                     .Sum(poss => poss.quantity);
                            // Same zero-quantity guard as for products, protecting the division by
                            // aaa.quantity below.
                            if (aaa.quantity != 0)
                            {
                                aaa.freecount = freecount;
                                aaa.totalamount =
                                    Convert.ToDecimal(_list.FindAll(poss =>
                                                                    Convert.
                                                                    ToBoolean
                                                                    (poss.
                                                                     ispackage)
                                                                          &&
                                                                    poss.
                                                                    packageid
                                                                          ==
                                                                    item.
                                                                    packageid).
                                                          Sum(poss =>
                                                              poss.
                                                              receivedamount));
                                // Same received-amount sum as totalamount, used as the numerator
                                // of the average package price.
                                decimal a =
                                    Convert.ToDecimal(_list.FindAll(poss =>
                                                                    Convert.
                                                                    ToBoolean
                                                                    (poss.
                                                                     ispackage)
                                                                    == true &&
                                                                    poss.
                                                                    packageid ==
                                                                    item.
                                                                    packageid).
                                                            Sum(poss =>
                                                                poss.
                                                                receivedamount));
                                aaa.saleprice = dd.saleprice;
                                aaa.salepriceactual = a / aaa.quantity;
                                list.Add(aaa);
                            }

                            // Negated mirror of the package row, built exactly like the product
                            // mirror; it receives no freecount.
                            var eee = new PosSaleDetail();
                            eee.datailname = dd.packagename;
                            // Multiplying by b flips the summed flavor price of the package lines,
                            // matching the negated quantity and total below.
                            eee.flavorprice = b * _list.FindAll(poss =>
                                                                Convert.ToBoolean
                                                                (poss.ispackage) &&
                                                                poss.packageid ==
                                                                item.packageid)
                                                       .Sum(poss =>
                                                            (poss.flavorprice));
                            eee.quantity = (b) * _list.FindAll(poss =>
                                                          Convert.ToBoolean(poss.ispackage) &&
                                                          poss.packageid == item.packageid)
                                                 .Sum(poss => poss.quantity);
                            // Nonzero exactly when the positive package row was added, so package
                            // rows also come in pairs.
                            if (eee.quantity != 0)
                            {
                                // The marker 1 is set only inside the guard here, whereas the
                                // positive row sets it before summing.
                                eee.packageid = 1;
                                eee.totalamount = (b) * Convert.ToDecimal(_list.
                                                                          FindAll(
                                                                                  poss =>
                                                                                  Convert.
                                                                                  ToBoolean
                                                                                  (poss.
                                                                                   ispackage)
                                                                                  == true &&
                                                                                  poss.
                                                                                  packageid
                                                                                  ==
                                                                                  item.
                                                                                  packageid).
                                                                          Sum(poss =>
                                                                              poss.
                                                                              receivedamount));
                                eee.saleprice = dd.saleprice;
                                eee.salepriceactual = eee.totalamount / eee.quantity;
                                list.Add(eee);
                            }
                        }
                    }
                    // Product rows come first, in the order of the distinct goods ids, followed by
                    // package rows in the order of the distinct package ids.
                    return list;
                }
            }
            catch (Exception ep)
            {
                // The exception is logged with a fixed message and swallowed; null tells the
                // caller the query failed.
                _log.Error("交班明细数据查询", ep);
                return null;
            }
        }
    }
}
