/*
 * Applies a batch of menu-goods rows to the in-memory catalog held in
 * CurrUserLogin.CurrReadAllOpt, and writes promotion-goods rows to the local store before
 * mirroring them into memory. For the active menu, SyncMenuGoods2Memory replaces that menu's rows
 * in PosMenuGoodses. It swaps the matching goods and packages in GoodsesEffective and Packages for
 * their shown, non-deleted versions, and may overwrite their prices with the menu's prices. It
 * raises IsNeedReCacheCashierGoods when those lists change, and IsNeedAutoRefreshCashierGoodsArea
 * when the set of category ids differs from the set before the sync.
 */
using belbebex.pos.data;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    public partial class PosWebBC{

        
		/// <summary>
		/// Only rows whose menuid equals MenuId are used. When MenuId is not positive,
		/// PosMenuGoodses is set to null and the goods and package lists are left unchanged.
		/// </summary>
		private void SyncMenuGoods2Memory(List<PosMenuGoods> menuGList)
        {
            // Snapshot of the distinct category ids before anything changes, compared with
            // catIdsAfter at the end.
            List<int> catIdsBefore = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Select(delegate (belbebex.pos.goods.models.Item x)
            {
                return x.catid;
            }).Distinct().ToList();
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages != null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Count > 0)
            {
                // Added only when packages exist, and catIdsAfter does the same, so packages
                // appearing or vanishing changes the set even when the goods categories stay the
                // same.
                catIdsBefore.Add(-9900);
            }
            bool useMenuPrice = false;
            if (CurrUserLogin.CurrReadAllOpt.MenuId > 0)
            {
                if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                {
                    // Menu prices are applied only for a custom-priced menu; otherwise the menu
                    // rows decide visibility alone.
                    useMenuPrice = (CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice.Value == 1);
                }
                // If the batch holds no row for the active menu, nothing changes in this branch
                // and only the category comparison at the end runs.
                int[] ids = (from x in menuGList where x.menuid.HasValue && x.menuid.Value == CurrUserLogin.CurrReadAllOpt.MenuId select x.id).ToArray();
                if (ids.Length != 0)
                {
                    // Matching is by row id: stale copies of incoming rows are dropped and only
                    // shown, live ones are added back. Rows of this menu that are absent from the
                    // batch stay.
                    CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.RemoveAll(delegate (PosMenuGoods x)
                    {
                        return ids.Contains(x.id);
                    });
                    List<PosMenuGoods> shownMenuRows = menuGList.Where(delegate (PosMenuGoods x)
                    {
                        if (x.menuid.HasValue)
                        {
                            if (x.menuid.Value == CurrUserLogin.CurrReadAllOpt.MenuId && !x.isdeleted)
                            {
                                return x.isShopShow.Value == 1;
                            }
                        }
                        return false;
                    }).ToList();
                    CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.AddRange(shownMenuRows);
                    // array holds every goods id the batch names for this menu, deleted or not,
                    // and array2 only the live ones. Both are split below into goods ids and
                    // package ids.
                    int[] array = (from x in menuGList
                                   where x.menuid.HasValue && x.menuid.Value == CurrUserLogin.CurrReadAllOpt.MenuId && x.goodsid.HasValue
                                   select x.goodsid.Value).Distinct().ToArray();
                    int[] array2 = (from x in menuGList
                                    where x.menuid.HasValue && x.menuid.Value == CurrUserLogin.CurrReadAllOpt.MenuId && x.goodsid.HasValue && !x.isdeleted
                                    select x.goodsid.Value).Distinct().ToArray();
                    int[] allPackageIds = null;
                    int[] array4 = null;
                    // With an empty Goodses list, allPackageIds stays null and the whole package
                    // step below is skipped.
                    if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Count > 0)
                    {
						// Pairs each menu row with the goods Item of the same id. Ids without a
						// goods Item are treated as package ids further down.
						var menuGoodsPairs = (from q in menuGList.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses, (PosMenuGoods a) => a.goodsid.Value, (belbebex.pos.goods.models.Item b) => b.id, (PosMenuGoods a, belbebex.pos.goods.models.Item b) => new { a, b })
                                                                where q.a.menuid == CurrUserLogin.CurrReadAllOpt.MenuId
                                                                select q).ToList();
                        if (menuGoodsPairs.Count > 0)
                        {
                            if (useMenuPrice)
                            {
                                // Prices are written onto the Item objects held in Goodses, so
                                // they carry into GoodsesEffective when re-added. A null
                                // saleprice, vipprice or vipprice2 keeps the item's price, while
                                // tiers 3 to 5 are copied as they are, null included.
                                menuGoodsPairs.Where(x => !x.a.isdeleted).ToList().ForEach(x =>
                                {
                                    if (x.a.saleprice.HasValue)
                                    {
										x.b.saleprice = x.a.saleprice.Value;
                                    }
                                    if (x.a.vipprice.HasValue)
                                    {
										x.b.memprice = x.a.vipprice.Value;
                                    }
                                    if (x.a.vipprice2.HasValue)
                                    {
										x.b.memprice2 = x.a.vipprice2.Value;
                                    }
									x.b.memPrice3 = x.a.vipPrice3;
                                    x.b.memPrice4 = x.a.vipPrice4;
                                    x.b.memPrice5 = x.a.vipPrice5;
                                });
                            }
                            List<belbebex.pos.goods.models.Item> touchedGoods = (from x in menuGoodsPairs
                                                                          select x.b).ToList();
                            List<belbebex.pos.goods.models.Item> shownGoods = (from x in menuGoodsPairs
                                                                          where !x.a.isdeleted && x.a.isShopShow.Value == 1
                                                                          select x.b).ToList();
                            int[] allGoodsIds = (from x in touchedGoods
                                                 select x.id).Distinct().ToArray();
							// Every matched goods is removed and only the shown ones are added
							// back, so hidden or deleted goods leave the effective list but remain
							// in Goodses.
							CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.RemoveAll(delegate (belbebex.pos.goods.models.Item x)
                            {
                                return allGoodsIds.Contains(x.id);
                            });
                            // For example, batch goods ids {10,20,30} with 10 and 20 found in
                            // Goodses give allPackageIds {30}. If the row for 30 is deleted,
                            // array4 is empty.
                            allPackageIds = array.Except(allGoodsIds).ToArray();
                            array4 = array2.Except(allGoodsIds).ToArray();
							CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.AddRange(shownGoods);
							CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
                        }
                        else
                        {
                            // When no goods match, every id is a package candidate, and array4
                            // excludes packages already loaded so that only unseen live ids get
                            // fetched.
                            allPackageIds = array;
                            int[] array5 = (from x in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
                                            select x.id).ToArray();
                            array4 = array2.Except(array5).ToArray();
                        }
                    }
                    if (allPackageIds != null && allPackageIds.Length != 0)
                    {
                        // array7 holds the live package ids not yet present in Packages. Only
                        // these are loaded through ReadAllOpt.ChangePackagePriceByMenu.
                        int[] array6 = (from x in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
                                        select x.id).ToArray();
                        int[] array7 = null;
                        if (array4 != null)
                        {
                            array7 = array4.Except(array6).ToArray();
                        }
                        if (array7 != null && array7.Length != 0)
                        {
                            List<belbebex.pos.model.cashierdb.table.Package> fetchedPackages = ReadAllOpt.ChangePackagePriceByMenu(array7);
                            if (fetchedPackages != null && fetchedPackages.Count > 0)
                            {
								//判断抛出来的特价商品价格是否与菜单商品中套餐价格不一致
								//如果菜单已经设置了价格则返回的套餐价格做修改
								fetchedPackages.Join(CurrUserLogin.CurrReadAllOpt.PosMenuGoodses, (belbebex.pos.model.cashierdb.table.Package a) => (int?)a.id, (PosMenuGoods b) => b.goodsid, (belbebex.pos.model.cashierdb.table.Package a, PosMenuGoods b) => new { a, b }).Where(x =>
								{
									// A pair counts as differing when the menu row has no sale
									// price or any tier differs. For vipprice and vipPrice2, one
									// side being null while the other is not also counts as a
									// difference.
									decimal saleprice2 = x.a.saleprice;
									decimal? saleprice = x.b.saleprice;
									if (!(saleprice2 == saleprice.GetValueOrDefault() & saleprice.HasValue))
									{
										return true;
									}
									if (x.a.vipPrice3 != x.b.vipPrice3)
									{
										return true;
									}
									decimal? vipprice2 = x.a.vipPrice2;
									decimal? vipprice5 = x.b.vipprice2;
									if (!(vipprice2.GetValueOrDefault() == vipprice5.GetValueOrDefault() & vipprice2.HasValue == vipprice5.HasValue))
									{
										return true;
									}
									vipprice5 = x.a.vipprice;
									vipprice2 = x.b.vipprice;
									if (!(vipprice5.GetValueOrDefault() == vipprice2.GetValueOrDefault() & vipprice5.HasValue == vipprice2.HasValue))
									{
										return true;
									}
									if (x.a.vipPrice4 != x.b.vipPrice4)
									{
										return true;
									}
									if (x.a.vipPrice5 != x.b.vipPrice5)
									{
										return true;
									}
									return false;
								}).ToList().ForEach(x =>
								{
									// This copy runs whether or not useMenuPrice is set, and
									// matches against PosMenuGoodses as refreshed above.
									if (x.b.saleprice.HasValue)
									{
										x.a.saleprice = x.b.saleprice.Value;
									}
									if (x.b.vipprice.HasValue)
									{
										x.a.vipprice = x.b.vipprice.Value;
									}
									if (x.b.vipprice2.HasValue)
									{
										x.a.vipPrice2 = x.b.vipprice2.Value;
									}
									x.a.vipPrice3 = x.b.vipPrice3;
									x.a.vipPrice4 = x.b.vipPrice4;
									x.a.vipPrice5 = x.b.vipPrice5;
								});
								// Fetched packages are appended here. The step below then removes
								// every id in allPackageIds and re-adds only the shown ones.
								CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.AddRange(fetchedPackages);
							}
                        }
						// Built from shownMenuRows, so only shown, live rows take part.
						var source = (from q in shownMenuRows.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages, (PosMenuGoods a) => a.goodsid.Value, (belbebex.pos.model.cashierdb.table.Package b) => b.id, (PosMenuGoods a, belbebex.pos.model.cashierdb.table.Package b) => new { a, b })
																				   where q.a.menuid == CurrUserLogin.CurrReadAllOpt.MenuId
																				   select q).ToList();
						// When no shown row joins a package, no shown packages are re-added, and
						// the else branch only removes.
						if (source.Any())
						{
							if (useMenuPrice)
							{
								source.ToList().ForEach(x =>
								{
									if (x.a.saleprice.HasValue)
									{
										x.b.saleprice = x.a.saleprice.Value;
									}
									if (x.a.vipprice.HasValue)
									{
										x.b.vipprice = x.a.vipprice.Value;
									}
									if (x.a.vipprice2.HasValue)
									{
										x.b.vipPrice2 = x.a.vipprice2.Value;
									}
									x.b.vipPrice3 = x.a.vipPrice3;
									x.b.vipPrice4 = x.a.vipPrice4;
									x.b.vipPrice5 = x.a.vipPrice5;
								});
							}
							List<belbebex.pos.model.cashierdb.table.Package> shownPackages = (from x in source
                                                                                     select x.b).ToList();
							// Removal covers deleted and hidden ids as well, including packages
							// fetched just above, so only shownPackages survive for this menu's
							// ids.
							CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.RemoveAll(delegate (belbebex.pos.model.cashierdb.table.Package x)
							{
								return allPackageIds.Contains(x.id);
							});
							CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.AddRange(shownPackages);
							CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
						}
						else if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.RemoveAll(delegate (belbebex.pos.model.cashierdb.table.Package x)
						{
							return allPackageIds.Contains(x.id);
						}) > 0)
						{
							CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedReCacheCashierGoods = true;
						}
					}
                    // PLUGoodses is rebuilt from items whose weighplu is not the string "0". An
                    // empty effective list leaves the previous PLUGoodses in place.
                    if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Count > 0)
                    {
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses = (from x in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective
                                                                             where x.weighplu != "0"
                                                                             select x).ToList();
                    }
                }
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = null;
            }
            List<int> catIdsAfter = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Select(delegate (belbebex.pos.goods.models.Item x)
            {
                return x.catid;
            }).Distinct().ToList();
            if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages != null && CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Count > 0)
            {
                catIdsAfter.Add(-9900);
            }
            HashSet<int> hashSet = new HashSet<int>(catIdsBefore);
            HashSet<int> hashSet2 = new HashSet<int>(catIdsAfter);
            // The flag is only raised here and never cleared, so an earlier pending refresh
            // survives. For example, before {1,2} and after {1,2,-9900} are not equal, which sets
            // the flag to true.
            if (!CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea)
            {
                CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsNeedAutoRefreshCashierGoodsArea = !hashSet.SetEquals(hashSet2);
            }
        }

        internal void SavePromotionGoodsR2Local(List<PosDietPromotionGoodsr> dpgrList)
        {
            // Distinct non-null promotion ids are mapped by GetDelIdsByPromotionId to the stored
            // ids to delete. Rows with a null promotion id are still inserted but clear nothing.
            int[] delIds = GetDelIdsByPromotionId((from x in dpgrList where x.dietpromotionid.HasValue select x.dietpromotionid.Value).Distinct().ToArray());
            // Deleting before inserting replaces a promotion's stored rows instead of adding
            // copies beside them.
            DeleteByIds(delIds, "DietPromotionGoodsR");
            List<string> batchInsertSQL = CashierDataHelper.GetBatchInsertSQL(dpgrList, false);
            ExeSQL(batchInsertSQL);
            // Memory is synced from the same list only after the SQL has run.
            SyncPromotionGoodsR2Memory(dpgrList);
        }
    }
}
