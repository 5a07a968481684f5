/*
 * Chooses the POS menu that is in effect now, applies its prices to packages, and looks up option
 * values by name. ReadMenuConfig queries candidate menus, filters them through CheckMenuTime's day
 * and time-of-day rules, and stores the winner, its id and its goods on
 * CurrUserLogin.CurrReadAllOpt. ChangePackagePriceByMenu reads that shared state and only changes
 * prices when an effective menu with custom pricing is stored there. The option lookups match
 * names case-insensitively and fall back to a default. GetOptValue also saves that default through
 * SetOptValue.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;

#endregion

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        /// <summary>
        /// Returns true only when both the day rule and the time-of-day rule pass. A null menu
        /// gives false, and any exception is logged and also yields false.
        /// </summary>
        public static bool CheckMenuTime(PosMenu menu)
        {
            try
            {
                if (menu == null)
                {
                    return false;
                }

                bool isoktime = false; //满足时间标记
                if (menu.isDaySet.Value == 1) //启用指定周期
                {
                    if (menu.dayType.Value == 1) //按照月份指定
                    {
                        // Wrapping both the list and the day in commas matches whole entries only.
                        // For example, daySetting "1,15" becomes ",1,15,", so day 5 looks for
                        // ",5," and fails, while day 15 finds ",15," and passes.
                        if (("," + menu.daySetting + "," + "").Contains("," + DateTime.Now.Day.ToString() + ","))
                        {
                            isoktime = true;//满足时间
                        }
                    }
                    else //按照星期指定
                    {
                        string daystring = "";
                        // Week mode numbers days Monday=1 through Sunday=7, so daySetting must use
                        // that numbering rather than DayOfWeek's Sunday=0.
                        switch (DateTime.Now.DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                daystring = "7";
                                break;
                            case DayOfWeek.Monday:
                                daystring = "1";
                                break;
                            case DayOfWeek.Tuesday:
                                daystring = "2";
                                break;
                            case DayOfWeek.Wednesday:
                                daystring = "3";
                                break;
                            case DayOfWeek.Thursday:
                                daystring = "4";
                                break;
                            case DayOfWeek.Friday:
                                daystring = "5";
                                break;
                            case DayOfWeek.Saturday:
                                daystring = "6";
                                break;
                        }
                        if (("," + menu.daySetting + "," + "").Contains("," + daystring + ","))
                        {
                            isoktime = true;//满足时间
                        }
                    }
                }
                else
                {
                    isoktime = true;//满足时间
                }

                bool istimeok = false;//满足时间标记
                if (menu.longTermTime.Value == 0) //分时间长期
                {
                    // Fixed-width zero-padded "HH:mm:ss" strings compare in time order. A missing
                    // start or end widens the window to the whole day.
                    string time = DateTime.Now.ToString("HH:mm:ss");
                    string strStartTime = string.IsNullOrEmpty(menu.startTime) ? "00:00:00" : menu.startTime;
                    string strEndTime = string.IsNullOrEmpty(menu.endTime) ? "23:59:59" : menu.endTime;
                    // Both ends are inclusive. With start "11:00:00" and end "14:00:00",
                    // "14:00:00" passes and "14:00:01" fails. A window whose start is later than
                    // its end never matches.
                    if (strStartTime.CompareTo(time) <= 0 && !(strEndTime.CompareTo(time) < 0))
                    {
                        istimeok = true;//满足时间
                    }
                }
                else //全时段长期
                {
                    istimeok = true;//满足时间
                }
                var result = isoktime && istimeok;
                return result;
            }
            catch (Exception ex)
            {
                _log.Error("判断菜牌时间错误。", ex);
            }
            return false;
        }

        /// <summary>
        /// 获取套餐菜牌价格
        /// </summary>
        /// <returns></returns>
        public static List<Package> ChangePackagePriceByMenu(int[] packageIds)
        {
            // The read happens outside the try, so a failure here reaches the caller instead of
            // being logged.
            var packages = CurrUserLogin.CurrReadAllOpt.ReadPackagesByIds(packageIds);
            try
            {
                bool isCustomPrice = false;
                // Without an effective menu, or when isCustomPrice is not 1, the packages come
                // back exactly as read.
                if (CurrUserLogin.CurrReadAllOpt.EffectPosMenu != null)
                {
                    isCustomPrice = CurrUserLogin.CurrReadAllOpt.EffectPosMenu.isCustomPrice.Value == 1;
                }
                if (isCustomPrice)
                {
                    // Pairs each package with the menu goods whose goodsid equals the package id,
                    // keeping only pairs where at least one of the six prices differs.
                    var maps = (from a in packages
                                join b in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses on a.id equals b.goodsid
                                select new
                                {
                                    a,
                                    b
                                }
                       ).Where(x => x.a.saleprice != x.b.saleprice || x.a.vipPrice3 != x.b.vipPrice3 || x.a.vipPrice2 != x.b.vipprice2 || x.a.vipprice != x.b.vipprice || x.a.vipPrice4 != x.b.vipPrice4 || x.a.vipPrice5 != x.b.vipPrice5);
                    // ToList runs the join once before any package is modified. The package
                    // objects are changed in place.
                    maps.ToList().ForEach(x =>
                    {
                        // Sale price, vipprice and vipprice2 are copied only when the menu value
                        // is present. vipPrice3 to vipPrice5 are copied as they are, even when
                        // empty.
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
                }
            }
            catch (Exception e)
            {
                // A failure while applying prices is logged, and the packages are still returned,
                // possibly only partly updated.
                _log.Error("获取套餐菜牌价出错", e);
            }
            return packages;
        }

        /// <summary>
        /// The query keeps menus whose cron window contains now, with status 1, not deleted, of
        /// type 1 or 3, and with a branch link that is not deleted. The day and time-of-day rules
        /// are then checked in memory. A failure is logged, and the shared fields keep whatever
        /// values they had reached.
        /// </summary>
        private static void ReadMenuConfig(DateTime now)
        {
            try
            {
                using (IDbConnection conn = GetConnectionNew(0))
                {
                    using (CashierDataContext context = new CashierDataContext(conn))
                    {
                        if (context.Connection.State == ConnectionState.Closed)
                        {
                            context.Connection.Open();
                        }

                        var menus = (from oo in context.PosMenu
                                     join aa in context.BranchMenuR3 on oo.id equals aa.menuId
                                     where oo.cronstartat <= now && oo.cronendat >= now && oo.status == 1 && oo.isdeleted == false && (oo.menutype == 1 || oo.menutype == 3) && aa.isDeleted == false
                                     select oo).ToList();
                        // CheckMenuTime reads the current clock, not the now parameter.
                        menus.RemoveAll(x => !CheckMenuTime(x));
                        // When several menus qualify, the one with the highest id wins.
                        var TPosMenu = menus.OrderByDescending(p => p.id).FirstOrDefault();

                        if (TPosMenu != null)
                        {
                            // A deep copy of the menu is stored rather than the entity read from
                            // this context. Only goods that are not packages, not deleted and
                            // shown in the shop (isShopShow 1) are loaded for it.
                            CurrUserLogin.CurrReadAllOpt.EffectPosMenu = JsonUtil.DeepCopy(TPosMenu);
                            CurrUserLogin.CurrReadAllOpt.MenuId = TPosMenu.id;
                            CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = context.PosMenuGoods.Where(oo => oo.ispackage == false && oo.isdeleted == false && oo.menuid == TPosMenu.id && oo.isShopShow == 1).ToList();
                        }
                        else
                        {
                            // If no menu qualifies, all three shared fields are cleared, which
                            // turns off menu pricing.
                            CurrUserLogin.CurrReadAllOpt.EffectPosMenu = null;
                            CurrUserLogin.CurrReadAllOpt.MenuId = 0;
                            CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("ReadMenuConfig 执行异常", ex);
            }
        }


        /// <summary>
        /// Names are compared after ToUpper, so "Abc" matches "ABC". A found option returns its
        /// stored value as is, even if empty.
        /// </summary>
        private static string GetOptValue(string optName, string defValue, List<PosOpt> lst)
        {
            PosOpt posOpt = lst.Find(pp => pp.OptName.ToUpper() == optName.ToUpper());
            if (posOpt != null)
            {
                try
                {
                    return posOpt.OptValue;
                }
                catch (Exception e)
                {
                    _log.Error("GetOptValue 发生错误", e);
                    return defValue;
                }

            }
            else
            {
                // A missing option is logged, written back with the default through SetOptValue,
                // and the default is returned.
                _log.DebugFormat("初始化参数为默认值 {0}={1}", optName, defValue);
                SetOptValue(optName, defValue, "0", null);
                return defValue;
            }
        }

        /// <summary>
        /// Same lookup as GetOptValue, but a missing option only returns the default and nothing is
        /// saved.
        /// </summary>
        public static string FindValue(string optName, string defValue, List<PosOpt> p)
        {
            PosOpt posOpt = p.Find(pp => pp.OptName.ToUpper() == optName.ToUpper());
            if (posOpt != null)
            {
                try
                {
                    return posOpt.OptValue;
                }
                catch (Exception e)
                {
                    _log.Error("FindValue 发生错误", e);
                    return defValue;
                }

            }
            else
            {
                return defValue;
            }
        }

        /// <summary>
        /// Overload for QR food-order settings. It falls back to the default without logging.
        /// </summary>
        private static string FindValue(string optName, string defValue, List<QrFoodOrderSet> p)
        {
            QrFoodOrderSet posOpt = p.Find(pp => pp.OptName.ToUpper() == optName.ToUpper());
            if (posOpt != null)
            {
                try
                {
                    return posOpt.OptValue;
                }
                catch
                {
                    return defValue;
                }

            }
            else
            {
                return defValue;
            }
        }
    }
}
