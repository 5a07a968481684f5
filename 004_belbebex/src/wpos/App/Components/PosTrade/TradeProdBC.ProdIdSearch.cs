/*
 * Resolves the code the cashier typed or scanned into one sellable item or package for a sale. It
 * filters the cached item and package lists on CurrUserLogin.CurrReadAllOpt, and can fall back to
 * the database for packages. The midf flag and two PosOptPrm settings pick the filter: exact
 * matches when CashierPageGoodsSearch is 1, otherwise mostly substring matches. Hits are wrapped
 * in GoodTemp objects with promotion info, capped at 30, and optionally trimmed for self-service.
 * One hit is returned directly; several go to the GetProdID list overload so one can be chosen.
 */
using Newtonsoft.Json;
using belbebex.pos.goods;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade
{ 
    public partial class TradeProdBC
	{

	    /// <summary>
	    /// Returns true when a product was resolved, with ProdID and goodTempinfo filled in;
	    /// returns false with a message when nothing matched, or after logging an exception. forYBZ
	    /// keeps only weighed entries that have a usable weight PLU, and ownerForm is passed on to
	    /// the chooser for multiple hits.
	    /// </summary>
	    public bool GetProdID(bool midf, string prodCode, ref int ProdID, ref string msg, ref GoodTemp goodTempinfo, System.Windows.Forms.Form ownerForm, bool forYBZ = false)
        {
            try
            {
                // -999 is the value callers see in ProdID when nothing is found or an exception is
                // thrown before a match is chosen.
                ProdID = -999;
                // These three lists start empty rather than null, so step two can read Count even
                // when no search branch ran, for example when the search type is outside 0 to 4.
                List<GoodTemp> listGoodTemps = new List<GoodTemp>();
                List<Item> goodsResult = new List<Item>();
                List<Package> packageResult = new List<Package>();
                #region 第一步，根据条件进行符合条件的结果获取

                // With midf set, only items are searched, by exact weighplu. Packages are never
                // looked at here, so packageResult stays empty.
                if (midf)
                {
                    // A code of "0" is skipped outright, which leaves goodsResult empty, and the
                    // call ends with the not-found message.
                    if (prodCode != "0")
                    {
                        goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(a => a.weighplu == prodCode).ToList();
                    }
                }

                //开启菜单权限控制
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
                {
                    // GroupJoin followed by SelectMany over DefaultIfEmpty is a left outer join
                    // from items to their extra barcodes. An item with two extra barcodes yields
                    // two rows, and an item with none yields one row whose v is null. Any row may
                    // match. Distinct then collapses the repeats of the same item, so it appears
                    // only once.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.a.goodscode.Equals(prodCode) || vvv.ov.a.goodsname.Equals(prodCode) || vvv.ov.a.mnemonic.ToUpper().Equals(prodCode.ToUpper())).Select(vv => vv.ov.a).Distinct().ToList();
                    // Item and package barcodes are null-checked before comparing, while the other
                    // item fields and packagename are compared without such a check.
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.packagename.Equals(prodCode) || vvv.ov.o.mnemonic.ToUpper().Equals(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                    // When a menu is active and no cached package matched, the packages are read
                    // again from the database, skipping rows flagged isdeleted, and the same
                    // filter is applied. Only packages get this second pass; items have none.
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.packagename.Equals(prodCode) || vvv.ov.o.mnemonic.ToUpper().Equals(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
                {
                    // Exact mode, type 1: a match on the main barcode, an extra barcode or the
                    // exact goodsname. goodscode and mnemonic are not checked here.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.a.goodsname.Equals(prodCode)).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.packagename.Equals(prodCode)).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.packagename.Equals(prodCode)).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
                {
                    // Exact mode, type 2: barcodes only, either the item's or package's own
                    // barcode or one from GoodsBarCodeR. Names and mnemonics are ignored.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode))).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode))).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode))).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
                {
                    // Exact mode, type 3: barcodes or mnemonic. Item mnemonics are compared
                    // without regard to case, but package mnemonics use a plain Equals, so "ABC"
                    // finds an item with mnemonic "abc" and not a package with it.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.a.mnemonic.ToUpper().Equals(prodCode.ToUpper())).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.mnemonic.Equals(prodCode)).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.mnemonic.Equals(prodCode)).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
                {
                    // Exact mode, type 4: barcodes always match. A mnemonic match counts only for
                    // weighed entries, which means toweigh == 1 for items and isWeigh == true for
                    // packages.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || (vvv.ov.a.mnemonic.ToUpper().Equals(prodCode.ToUpper()) && vvv.ov.a.toweigh == 1)).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || (vvv.ov.o.mnemonic.Equals(prodCode) && vvv.ov.o.isWeigh == true)).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || (vvv.ov.o.mnemonic.Equals(prodCode) && vvv.ov.o.isWeigh == true)).Select(vv => vv.ov.o).Distinct().ToList();
                }

                //未开启菜单权限控制或没有获取到满足条件的菜单
                #region 关闭权限部分
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 0)
                {
                    // This branch and those after it run when CashierPageGoodsSearch is not 1.
                    // Type 0 uses substring matching: "69" matches any barcode, extra barcode or
                    // goodscode containing "69". goodsname and mnemonic are matched the same way,
                    // ignoring case.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => vvv.ov.a.barcode.Contains(prodCode) || (vvv.v != null && vvv.v.barCode.Contains(prodCode)) || vvv.ov.a.goodscode.Contains(prodCode) || vvv.ov.a.goodsname.ToUpper().Contains(prodCode.ToUpper()) || vvv.ov.a.mnemonic.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Contains(prodCode)) || (vvv.v != null && vvv.v.barCode.Contains(prodCode)) || vvv.ov.o.packagename.ToUpper().Contains(prodCode.ToUpper()) || vvv.ov.o.mnemonic.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Contains(prodCode)) || (vvv.v != null && vvv.v.barCode.Contains(prodCode)) || vvv.ov.o.packagename.ToUpper().Contains(prodCode.ToUpper()) || vvv.ov.o.mnemonic.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 1)
                {
                    // Type 1 in this mode keeps barcode matches exact, but any goodsname or
                    // packagename that contains the input, ignoring case, is a hit.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.a.goodsname.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.packagename.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.packagename.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 2)
                {
                    // Type 2 in this mode matches barcodes by substring. Unlike the package query
                    // beside it, the item barcode is read without a null check.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => vvv.ov.a.barcode.Contains(prodCode) || (vvv.v != null && vvv.v.barCode.Contains(prodCode))).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Contains(prodCode)) || (vvv.v != null && vvv.v.barCode.Contains(prodCode))).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Contains(prodCode)) || (vvv.v != null && vvv.v.barCode.Contains(prodCode))).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 3)
                {
                    // Type 3 in this mode: exact barcodes, or a mnemonic containing the input
                    // without regard to case, for both items and packages.
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.a.mnemonic.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.mnemonic.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || vvv.ov.o.mnemonic.ToUpper().Contains(prodCode.ToUpper())).Select(vv => vv.ov.o).Distinct().ToList();
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType == 4)
                {
                    // Type 4 in this mode: exact barcodes, or a mnemonic substring on weighed
                    // entries only (toweigh == 1 for items, isWeigh for packages).
                    goodsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, a => a.id, oo => oo.goodsId, (a, u) => new { a, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.a.barcode != null && vvv.ov.a.barcode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || (vvv.ov.a.mnemonic.ToUpper().Contains(prodCode.ToUpper()) && vvv.ov.a.toweigh == 1)).Select(vv => vv.ov.a).Distinct().ToList();
                    packageResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || (vvv.ov.o.mnemonic.ToUpper().Contains(prodCode.ToUpper()) && vvv.ov.o.isWeigh == true)).Select(vv => vv.ov.o).Distinct().ToList();
                    if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
                        if (packageResult == null || packageResult.Count == 0)
                            using (System.Data.IDbConnection db = ReadAllOpt.GetConnectionNew())
                                using (CashierDataContext context = new CashierDataContext(db))
                                    packageResult = context.Package.Where(x => !x.isdeleted).ToList().GroupJoin(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR, o => o.id, oo => oo.goodsId, (o, u) => new { o, u }).SelectMany(ou => ou.u.DefaultIfEmpty(), (ov, v) => new { ov, v }).Where(vvv => (vvv.ov.o.barCode != null && vvv.ov.o.barCode.Equals(prodCode)) || (vvv.v != null && vvv.v.barCode.Equals(prodCode)) || (vvv.ov.o.mnemonic.ToUpper().Contains(prodCode.ToUpper()) && vvv.ov.o.isWeigh == true)).Select(vv => vv.ov.o).Distinct().ToList();
                }
                #endregion

                #endregion

                #region 第二步，根据商品信息生成，自定义的数据结构
                // Step two turns each hit into a GoodTemp. Items are handled before packages, so
                // items take the free slots first.
                if (goodsResult.Count > 0)
                {
                    // The shortest mnemonic comes first. Mnemonics "ab" and "abcd" are kept in
                    // that order, so the closest short codes survive the cap of 30.
                    var goodsResultTO = goodsResult.OrderBy(p => p.mnemonic.Length);

                    foreach (var i in goodsResultTO)
                    {
                        // Only accepted entries count toward the limit of 30. Hits rejected by the
                        // menu check take no slot.
                        if (listGoodTemps.Count >= 30) break;

                        // With no active menu (MenuId <= 0) every hit is kept. Otherwise CheckMenu
                        // decides, with true as its second argument.
                        if (CurrUserLogin.CurrReadAllOpt.MenuId <= 0 || (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && CheckMenu(i, true)))
                        {
                            // Promotion info is computed for each kept entry. The call passes its
                            // id, whether the current sale has a VIP name, whether it is a
                            // package, and whether it is weighed with PriceType 0.
                            GoodTemp tempGoodTemp = new GoodTemp(i);
                            //这里是进行会员促销标准确认一次
                            tempGoodTemp.PromotionInfo = CheckPromotion(tempGoodTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), tempGoodTemp.IsPackage, tempGoodTemp.Toweigh == 1 && tempGoodTemp.PriceType == 0, null, false);
                            // The unit name is copied only for items; package entries keep
                            // whatever GoodTemp's constructor set.
                            tempGoodTemp.UnitName = i.goodsunitname;
                            listGoodTemps.Add(tempGoodTemp);
                        }
                    }
                }
                // Packages use the same ordering and menu check, and fill only the slots the items
                // left. With 30 items kept, no package is added.
                if (packageResult.Count > 0)
                {
                    var packageResultTO = packageResult.OrderBy(p => p.mnemonic.Length);

                    foreach (var i in packageResultTO)
                    {
                        // This limit counts the items already in the list, so items and packages
                        // share one cap of 30.
                        if (listGoodTemps.Count >= 30) break;
                        if (CurrUserLogin.CurrReadAllOpt.MenuId <= 0 || (CurrUserLogin.CurrReadAllOpt.MenuId > 0 && CheckMenu(i, true)))
                        {
                            // Package entries get the same promotion lookup as items, and their
                            // IsPackage value is passed on.
                            GoodTemp tempGoodTemp = new GoodTemp(i);
                            //这里是进行会员促销标准确认一次
                            tempGoodTemp.PromotionInfo = CheckPromotion(tempGoodTemp.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), tempGoodTemp.IsPackage, tempGoodTemp.Toweigh == 1 && tempGoodTemp.PriceType == 0, null, false);
                            listGoodTemps.Add(tempGoodTemp);
                        }
                    }
                }

                //对自定义的数据结构中的商品删去自助不支持的商品
                if (forYBZ)
                {
                    // Self-service keeps only weighed entries whose weightPlu is not "0". An entry
                    // with Toweigh 1 and weightPlu "0" is dropped, as is any entry with Toweigh 0.
                    listGoodTemps.RemoveAll(x => x.Toweigh == 0 || (x.Toweigh == 1 && x.weightPlu == "0"));
                }
                #endregion

                #region 第三步，对数据结构获取一个符合需求的结果

                // An empty list, whether from no hits, the menu check or the self-service trim,
                // ends with the not-found message in msg and false. ProdID stays -999.
                if (listGoodTemps.ToList().Count == 0)
                {
                    msg = "输入的商品条码不存在，请重新输入！";
                    return false;
                }

                // Several candidates: the user picks one through the list overload, and its id
                // comes back through the ref ProdID.
                if (listGoodTemps.ToList().Count > 1)
                {
                    List<GoodTemp> TempGoodTemps = new List<GoodTemp>();

                    // The list already holds at most 30 entries. With exactly 30, GetRange(0, 30)
                    // takes all of them, so both arms sort by mnemonic length and pass everything
                    // on.
                    TempGoodTemps = listGoodTemps.ToList().Count < 30 ? listGoodTemps.ToList().OrderBy(p => p.Mnemonic.Length).ToList() : listGoodTemps.ToList().OrderBy(p => p.Mnemonic.Length).ToList().GetRange(0, 30);

                    // The true flag and ownerForm go to the chooser overload. Whatever it leaves
                    // in ProdID is taken as the selection.
                    GetProdID(TempGoodTemps, ref ProdID, prodCode, true, ownerForm);

                    // A ref parameter cannot be captured in a lambda, so the chosen id is copied
                    // to a local before it is used in the FindAll predicates below.
                    int ProdIDInt = ProdID;

                    // The chosen id is looked up among the candidates first. If an item and a
                    // package share the id, the item wins, because items were added first.
                    GoodTemp resultInfo = listGoodTemps.FindAll(v => v.Id == ProdIDInt).FirstOrDefault();

                    if (resultInfo == null)
                    {
                        // If the id is not among the candidates, the full cached item list is
                        // searched, then the cached packages. The fallback copy gets no promotion
                        // info or unit name.
                        var resultInfoItem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == ProdIDInt).FirstOrDefault();
                        if (resultInfoItem != null)
                        {
                            resultInfo = new GoodTemp(resultInfoItem);
                        }
                        else if (resultInfoItem == null)
                        {
                            var resultInfoPackage = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == ProdIDInt).FirstOrDefault();
                            if (resultInfoPackage != null)
                            {
                                resultInfo = new GoodTemp(resultInfoPackage);
                            }
                        }
                    }
                    // If the id matches nothing anywhere, goodTempinfo ends up null while the
                    // method still returns true. In this path BarCode is not replaced with the
                    // typed code.
                    goodTempinfo = resultInfo;
                }
                else
                {
                    // Exactly one candidate: it is returned directly, with no chooser shown.
                    ProdID = listGoodTemps.FirstOrDefault().Id;
                    goodTempinfo = listGoodTemps.FirstOrDefault();
                    // Checks whether the typed code is really one of this product's barcodes,
                    // either an extra barcode in GoodsBarCodeR or the item's own barcode. A match
                    // through a name or mnemonic leaves both flags false.
                    bool IsResult = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsBarCodeR.Where(b => b.goodsId == listGoodTemps.FirstOrDefault().Id && b.barCode == prodCode).ToList().Count > 0;
                    bool IsResult2 = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(g => g.id == listGoodTemps.FirstOrDefault().Id && g.barcode == prodCode).ToList().Count > 0;
                    // For an item with main barcode A and extra barcode B, scanning B sets BarCode
                    // to B. The change is made on the same GoodTemp object the list holds.
                    goodTempinfo.BarCode = IsResult || IsResult2 ? prodCode : goodTempinfo.BarCode;
                }

                // True only means a choice was made. The multi-hit path can still report true with
                // a null goodTempinfo.
                return true;

                #endregion

            }
            catch (Exception ex)
            {
                // Any exception is logged under "GetProdID" and reported as false. msg is left
                // unchanged, and ProdID holds whatever value it had reached.
                _log.Error("GetProdID", ex);
                return false;
            }
        }
	}
}
