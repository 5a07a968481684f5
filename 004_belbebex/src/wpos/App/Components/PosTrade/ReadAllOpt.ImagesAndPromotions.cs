/*
 * Loads goods and package pictures, selected packages and the active promotions into the shared
 * `CurrUserLogin.CurrReadAllOpt` state that the till reads from. Images are read from the
 * goods-picture folder, copied into memory, and appended to `GoodsInfo.GoodsImgs`, followed by a
 * built-in default picture. Promotions are read in two stages: `ReadPromotionBody` picks the
 * promotion headers that apply to this branch today, then `ReadPosPromotion` either loads every
 * detail table or sets them all to empty lists. `CheckTime` uses the plan rows that
 * `ReadPosPromotion` loaded, so it needs that method to have run first.
 */
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using log4net;
using belbebex.pos.constant;
using System.IO;
using DbLinq.Data.Linq;
using System.Data.SQLite;
using System.Threading;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {

        #region 读取商品图片

        /// <summary>
        /// Appends pictures for effective goods, then for packages, skipping entries with no image
        /// name; any failure is logged and loading stops at that point.
        /// </summary>
        public static void ReadAllGoodsImg()
        {
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective != null)
                {
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.AddRange(ReadGoodsImg(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Where(x=>(!string.IsNullOrEmpty(x.imagename))).ToList()));
                }
                if(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages!=null)
                {
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.AddRange(ReadGoodsImg(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(x => (!string.IsNullOrEmpty(x.imagename))).ToList()));
                }
                // The default picture is added last with Id 0 and no image name.
                ReadGoodsImgDefault();
            }
            catch (Exception ex)
            {
                _log.Error("读取商品图片失败", ex);
            }
        }

        /// <summary>
        /// Reads the embedded default picture rather than a file, so it does not depend on the
        /// picture folder.
        /// </summary>
        private static void ReadGoodsImgDefault()
        {
            Bitmap image = global::belbebex.wpos.App.Properties.Resources.新版商品全图默认图;
            if (image != null)
            {
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs.Add(new GoodsImgModel()
                {
                    Id = 0,
                    Img = image
                });
            }
        }

        /// <summary>
        /// Builds picture entries only for items that are not already cached under the same id and
        /// image name; items whose file is missing or unreadable produce no entry.
        /// </summary>
        public static List<GoodsImgModel> ReadGoodsImg(List<Item> list)
        {
            // An item counts as already loaded only when a cached entry has both its id and its
            // image name, so a new image name for a known id is read again and added alongside the
            // old entry.
            List<Item> oldObjlist = list.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs, a => a.id, b => b.Id, (a, b) => new { a, b }).Where(x => x.a.imagename == x.b.ImgName).Select(x => x.a).ToList();

            List<GoodsImgModel> resList = new  List<GoodsImgModel>();
            // `Except` removes the already-loaded instances taken from this same list; it also
            // returns each remaining item only once.
            foreach (Item item in list.Except(oldObjlist).ToList())
            {
                // A null result means the file is absent or could not be decoded, and that item is
                // skipped silently.
                Bitmap image = GetImgFromFile(item.imagename);
                if (image != null)
                {
                    resList.Add(new GoodsImgModel()
                    {
                        Id = item.id,
                        ImgName = item.imagename,
                        Img = image
                    });
                }
            }

            return resList;
        }

        /// <summary>
        /// Same rules as the `Item` overload, applied to packages.
        /// </summary>
        public static List<GoodsImgModel> ReadGoodsImg(List<Package> list)
        {
            // Matches on both id and image name, as in the `Item` overload.
            List<Package> oldObjlist = list.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsImgs, a => a.id, b => b.Id, (a, b) => new { a, b }).Where(x => x.a.imagename == x.b.ImgName).Select(x => x.a).ToList();

            List<GoodsImgModel> resList = new List<GoodsImgModel>();
            list.Except(oldObjlist).ToList().ForEach(x =>{
                Bitmap image = GetImgFromFile(x.imagename);
                if (image != null)
                {
                    resList.Add(new GoodsImgModel()
                    {
                        Id = x.id,
                        ImgName = x.imagename,
                        Img = image
                    });
                }
            });

            return resList;
        }

        /// <summary>
        /// Returns a copy of the picture held in memory, or null on a missing file, a non-bitmap
        /// image, or any read error.
        /// </summary>
        private static Bitmap GetImgFromFile(string sImageName)
        {
            try
            {
                string p = Path.Combine(SystemFilePath.GoodsPictures, sImageName);
                if (!File.Exists(p))
                {
                    return null;
                }
                // `Image.FromFile` keeps the file locked while the image is alive. Disposing it
                // here after copying releases the file so it can be replaced on disk.
                using (Bitmap tempImg = Image.FromFile(p) as System.Drawing.Bitmap)
                {
                    if (tempImg != null)
                    {
                        // The copy owns its own pixel data and stays valid after the source image
                        // is disposed.
                        return new Bitmap(tempImg);
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                _log.Error("从文件中获得 Bitmap 对象失败", ex);
                return null;
            }
        }

        #endregion

        #region 读取选中套餐
        /// <summary>
        /// Returns null, not an empty list, when no ids are given; callers must handle both null
        /// and an empty result.
        /// </summary>
        internal List<Package> ReadPackagesByIds(int[] packageIds)
        {
            if (packageIds == null || packageIds.Length == 0)
            {
                return null;
            }
            List<Package> selectedPackages = new List<Package>();
            // Opens its own connection, which is disposed when the method returns.
            using (System.Data.IDbConnection conn = GetConnectionNew())
            {
                using (CashierDataContext cashierData = new CashierDataContext(conn))
                {
                    if (cashierData.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        cashierData.Connection.Open();
                    }
                    // Splits the ids into pages of at most 999 per query. For example, 2500 ids
                    // give 2500 / 999 = 2 full pages plus a remainder of 502, so 3 queries of 999,
                    // 999 and 502 ids.
                    if (packageIds.Length > 999) //sqlite对list字段数最多999
                    {
                        int pageSize = packageIds.Length / 999;
                        if (packageIds.Length % 999 > 0) pageSize++;
                        for (int i = 0; i < pageSize; i++)
                        {
                            int[] pageIds = packageIds.Skip(i * 999).Take(999).ToArray();
                            // Each page keeps only packages that are not deleted and have
                            // `packagestatus` 0; ids with no matching row are simply absent from
                            // the result.
                            List<Package> pagePackages = cashierData.Package.Where(x => pageIds.Contains(x.id) && !x.isdeleted && x.packagestatus == 0).ToList();//仅读取选中套餐
                            selectedPackages.AddRange(pagePackages);
                        }
                    }
                    else
                    {
                        selectedPackages = cashierData.Package.Where(x => packageIds.Contains(x.id) && !x.isdeleted && x.packagestatus == 0).ToList();//仅读取选中套餐
                    }
                    return selectedPackages;
                }
            }
        }

        #endregion

        #region 读取优惠活动

        /// <summary>
        /// Must run after the headers are read: it decides from `SourcePosPromotions` whether to
        /// load the detail tables or set them all to empty lists.
        /// </summary>
        private static void ReadPosPromotion(CashierDataContext cashierData)
        {
            try
            {
                // Appends today's matching headers to `SourcePosPromotions`, which is checked
                // next.
                ReadPromotionBody(cashierData);

                // With no source promotions, every detail list is set to an empty list so later
                // lookups find lists rather than null.
                if (CurrUserLogin.CurrReadAllOpt.TradePromotion.SourcePosPromotions.Count <= 0)
                {
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = false;
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = new List<PosDietPromotionTotalReduce>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities = new List<PosDietPromotionQuantity>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4 = new List<PromotionSupplierV4>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4 = new List<PromotionBrandV4>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4 = new List<PromotionCategoryV4>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4 = new List<PromotionCustomerV4>();
                    CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4 = new List<PromotionPlanV4>();
                    return;
                }

                // The detail tables are loaded whole, not filtered by the selected promotion ids.
                // The deleted flag is the only filter on the diet tables.
                CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = true;

                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = cashierData.PosDietPromotionBuyGive.Where(x => x.isdeleted == false).ToList();

                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = cashierData.PosDietPromotionDiscount.Where(x => x.isdeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = cashierData.PosDietPromotionSatisfyReduce.Where(x => x.isdeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = cashierData.PosDietPromotionSpecial.Where(x => x.isdeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = cashierData.PosDietPromotionTotalReduce.Where(x => x.isdeleted == false).ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities = cashierData.PosDietPromotionQuantity.Where(x => !x.isdeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionGoodsrs = cashierData.PosDietPromotionGoodsr.Where(x => x.isdeleted == false).ToList();
                // The V4 supplier, brand, category, customer and plan tables are read without any
                // filter, so deleted plan rows are filtered out later in `CheckTime`.
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4 = cashierData.PromotionSupplierV4.ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4 = cashierData.PromotionBrandV4.ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4 = cashierData.PromotionCategoryV4.ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4 = cashierData.PromotionCustomerV4.ToList();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4 = cashierData.PromotionPlanV4.ToList();
            }
            catch (Exception ex)
            {
                _log.Error("ReadPosPromotion", ex);
            }
        }

        /// <summary>
        /// 读取最外壳、细分体数据
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadPromotionBody(CashierDataContext cashierData)
        {
            //1.最外壳
            DateTime now0 = DateTime.Now;
            // Truncates to midnight today, and the text form is compared as a string with
            // `startdate` and `enddate`. This works only when those columns use the same
            // `yyyy-MM-dd HH:mm:ss` layout. A start later today with a non-midnight time compares
            // greater than this value and is excluded.
            DateTime now1 = new DateTime(now0.Year, now0.Month, now0.Day);
            string now = now1.ToString("yyyy-MM-dd HH:mm:ss");
            // `PosPromotions` is reset to empty here and is not filled by this method.
            CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions = new List<PosPromotion>();
            // AsEnumerable pulls every promotion row into memory, and the filter then runs in C#.
            // The branch id must equal one whole number in branchids, so branch 1 does not match a
            // list holding only 12 or 21.
            List<PosPromotion> list = cashierData.PosPromotion
                .AsEnumerable()
                .Where(x => (System.Text.RegularExpressions.Regex.Split(x.branchids, @"\D+").Contains(CurrUserLogin.BranchId.ToString()) && x.isdeleted == false) && x.promotionstatus == 0 && (x.startdate.CompareTo(now) <= 0 && x.enddate.CompareTo(now) >= 0)).ToList();

            //2.细分体
            //查出所有最外壳
            if (list.Count <= 0)
            {
                // Clears the detail lists but leaves `SourcePosPromotions` as it was.
                CurrUserLogin.CurrReadAllOpt.TradePromotion.isPromition = false;
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionTotalReduce = new List<PosDietPromotionTotalReduce>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionQuantities = new List<PosDietPromotionQuantity>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionSupplierV4 = new List<PromotionSupplierV4>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionBrandV4 = new List<PromotionBrandV4>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCategoryV4 = new List<PromotionCategoryV4>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionCustomerV4 = new List<PromotionCustomerV4>();
                CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4 = new List<PromotionPlanV4>();
                return;
            }
            // Appends, never replaces, the headers whose `enddate` parses as a date not earlier
            // than today. Headers with an unparseable `enddate` are dropped.
            CurrUserLogin.CurrReadAllOpt.TradePromotion.SourcePosPromotions.AddRange(list.FindAll(x => { DateTime time; return DateTime.TryParse(x.enddate, out time) ? time >= DateTime.Now.Date : false; }));
        }

        /// <summary>
        /// Re-reads only the promotion headers on a fresh connection; the detail tables are not
        /// reloaded.
        /// </summary>
        public static void RepeatCheckPromotion()
        {
            using (System.Data.IDbConnection conn = GetConnectionNew())
            {
                using (CashierDataContext cashierData = new CashierDataContext(conn))
                {
                    try
                    {
                        if (cashierData.Connection.State == System.Data.ConnectionState.Closed) cashierData.Connection.Open();
                        ReadPromotionBody(cashierData);
                    }
                    catch (Exception ex)
                    {   //修复数据库
                        // On failure, runs the database check, then clears the SQLite connection
                        // pools. Forcing collection and finalizers lets unreferenced SQLite
                        // objects release their handles before the short pause.
                        DatabaseMaintenance.CheckDatabaseHealth();
                        SQLiteConnection.ClearAllPools();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Thread.Sleep(50);
                        _log.Error("RepeatCheckPromotion 发生错误", ex);
                    }
                }
            }
        }

        #endregion

        //检查促销时间
        public static bool CheckTime(PosPromotion promotion)
        {
            // Without a promotion there is nothing to apply, so the result is false.
            if (promotion == null) return false;
            if (promotion.isDaySet)
            {
                bool daySetting = false;
                // `dayType` 1 means `daySetting` is a comma-separated list of days of the month.
                // Wrapping both sides in commas makes the match exact: with "5,15", day 15 matches
                // ",15," but day 1 does not match, because ",1," is not in ",5,15,".
                if (promotion.dayType == 1)
                {
                    daySetting = ("," + promotion.daySetting + ",").Contains("," + DateTime.Now.Day + ",");
                }
                else
                {
                    // Any other `dayType` uses the seven weekday flags for today.
                    switch (DateTime.Now.DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            daySetting = promotion.applytosun;
                            break;
                        case DayOfWeek.Monday:
                            daySetting = promotion.applytomon;
                            break;
                        case DayOfWeek.Tuesday:
                            daySetting = promotion.applytotue;
                            break;
                        case DayOfWeek.Wednesday:
                            daySetting = promotion.applytowed;
                            break;
                        case DayOfWeek.Thursday:
                            daySetting = promotion.applytothu;
                            break;
                        case DayOfWeek.Friday:
                            daySetting = promotion.applytofri;
                            break;
                        case DayOfWeek.Saturday:
                            daySetting = promotion.applytosat;
                            break;
                    }
                }
                // When day filtering is on and today is not selected, the promotion is inactive
                // regardless of time.
                if (!daySetting)
                {
                    return false;
                }
            }
            // Promotion types 9 and 16 skip the time-of-day check entirely once the day check has
            // passed.
            if (promotion.promotiontype == 9 || promotion.promotiontype == 16)
            {
                return true;
            }
            // Requires `PromotionPlanV4` to have been loaded by `ReadPosPromotion`; deleted plans
            // are ignored here.
            List<PromotionPlanV4> promotionPlans = CurrUserLogin.CurrReadAllOpt.TradePromotion.PromotionPlanV4.FindAll(x => (x.dietPromotionId == promotion.id && !x.isDeleted));
            // Times are compared as "HH:mm" strings, which order correctly because both parts are
            // zero-padded.
            string nowTime = DateTime.Now.ToString("HH:mm");
            bool result = false;
            if (promotionPlans.Count > 0)
            {
                foreach (PromotionPlanV4 plan in promotionPlans)
                {
                    // A plan matches when the current time lies within its window, both ends
                    // inclusive. For example, with 11:00–13:30 at 12:05, "11:00" <= "12:05" and
                    // "13:30" >= "12:05", so the result is true. A window whose end is earlier
                    // than its start matches no time.
                    result = (plan.startTime.ToString("HH:mm").CompareTo(nowTime) <= 0 && plan.endTime.ToString("HH:mm").CompareTo(nowTime) >= 0);
                    if (result)
                    {
                        break;
                    }
                }
                return result;
            }
            // Without plans, only the end time is checked, so the promotion counts as active at
            // any time up to `endtime`. `endtime` must be stored as "HH:mm" text for the
            // comparison to hold.
            return promotion.endtime.CompareTo(nowTime) >= 0;
        }

    }
}
