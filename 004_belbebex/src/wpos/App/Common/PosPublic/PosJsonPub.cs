/*
 * Converts JSON arrays from a cloud sync into local POS entity lists: employees, goods, packages,
 * promotions, payments, categories, units, tables, branches, options and similar records. Most
 * converters call GetEntityFromJObject, which fills each public property of the entity by
 * reflection. Where the JSON name differs from the property name, a per-call map supplies it. The
 * converters then override fields that need defaults, renames or fallbacks, such as zero VIP
 * prices falling back to the sale price and image URLs turning into local file names. Each
 * converter builds a fresh list and keeps no state between calls, apart from the logger.
 */
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.pos.@extension;
using System.Reflection;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using log4net;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Common.PosPublic
{
    /// <summary>
    /// Holds only static methods; the sync converters depend on the reflection helpers in the
    /// base-methods region at the end.
    /// </summary>
    public class PosJsonPub
    {
        /// <summary>
        /// Written to only by the bill-print converter, to log how many rows it was given.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosJsonPub));
        #region 云同步
        /// <summary>
        /// Builds each employee by reflection with case-insensitive name matching, then overrides
        /// four fields from rules that the JSON shape does not give directly.
        /// </summary>
        public static List<PosEmployee> GetEmployeesFromJArray(JArray dataJArray)
        {
            List<PosEmployee> items = new List<PosEmployee>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                var course = GetEntityFromJObject<PosEmployee>(jo, true);
                // A missing pricePrivilege key counts as granted; only a present value other than
                // 1 denies purchase-price rights.
                if(jo["pricePrivilege"] == null || jo["pricePrivilege"].Obj2Int() == 1)
                {
                    course.ispurchasepriceright = true;
                }else
                {
                    course.ispurchasepriceright = false;
                }
                // The stored flag is the inverse of the incoming one, so an incoming true becomes
                // false locally.
                course.state = !course.state;
                course.OrgLoginType = "0";
                course.updatevipphoneprivilege = jo["updatePhonePrivilege"].Obj2Bool();
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// Maps each goods field by hand rather than by reflection, because many JSON names differ
        /// and several fields need cleanup, defaults or derived values.
        /// </summary>
        public static List<Item> GetGoodsFromJArray(JArray dataJArray)
        {
            List<Item> items = new List<Item>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                Item item = new Item();
                item.id = jo["id"].Obj2Int();
                item.neworderid = jo["orderId"].Obj2Decimal();
                item.catid = jo["categoryId"].Obj2Int();
                item.goodscode = jo["goodsCode"].Obj2String();
                // Curly braces in the name and mnemonic become square brackets, so these stored
                // strings never contain { or }.
                item.goodsname = jo["goodsName"].Obj2String().Replace("{", "[").Replace("}","]");
                item.barcode = jo["barCode"].Obj2String();
                item.mnemonic = jo["mnemonic"].Obj2String().Replace("{", "[").Replace("}", "]");
                item.saleprice = jo["salePrice"].Obj2Decimal();
                item.memprice = jo["vipPrice"].Obj2Decimal();
                // When the key is absent, the null-conditional yields null and the tier falls back
                // to the sale price; when it is present, the raw vipPrice value read above is
                // passed to Obj2Decimal. The JSON numbers these tiers from vipPrice1, while the
                // entity numbers them from memprice2.
                item.memprice2 = jo["vipPrice1"]?.Obj2Decimal(item.memprice) ?? item.saleprice;
                item.memPrice3 = jo["vipPrice2"]?.Obj2Decimal(item.memprice) ?? item.saleprice;
                item.memPrice4 = jo["vipPrice3"]?.Obj2Decimal(item.memprice) ?? item.saleprice;
                item.memPrice5 = jo["vipPrice4"]?.Obj2Decimal(item.memprice) ?? item.saleprice;
                item.goodsunitid = jo["goodsUnitId"].Obj2Int();
                item.takeoutprice = jo["takeoutPrice"].Obj2Decimal();
                item.GoodTare = jo["tare"].Obj2Decimal();
                item.toweigh = jo["isWeigh"].Obj2Int();
                item.isforpoints = jo["isForPoints"].Obj2Bool();
                item.pointsvalue = jo["pointsValue"].Obj2Int();
                item.ischangeprice = jo["isChangeprice"].Obj2Bool();
                item.isnewgood = jo["isNewgood"].Obj2Bool();
                item.ishotgood = jo["isRecommended"].Obj2Bool();
                item.istemp = jo["isTemp"].Obj2Bool();
                item.istakeout = jo["isTakeout"].Obj2Bool();
                item.isdsc = jo["isForPoints"].Obj2Bool();
                item.memo = jo["goodsDesc"].Obj2String();
                item.isstore = jo["isStore"].Obj2Bool();
                item.goodsunitname = jo["goodsUnitName"].Obj2String();
                item.goodsstatus = jo["goodsStatus"].Obj2Int();
                item.createby = jo["createBy"].Obj2String();
                item.createat = jo["createAt"].Obj2DateTimeNullAble();
                item.lastupdateby = jo["lastUpdateBy"].Obj2String();
                item.lastupdateat = jo["lastUpdateAt"].Obj2DateTimeNullAble();
                item.isdeleted = jo["isDeleted"].Obj2Bool();
                item.ispricetag = jo["isPricetag"].Obj2Bool();
                item.parentid = jo["parentId"].Obj2Int();
                item.standardname = jo["standardName"].Obj2String();
                item.isAllowChangePrice = jo["isAllowChangePrice"].Obj2String();
                item.isAllowVipDiscount = jo["isAllowVipDiscount"].Obj2String();
                item.packingunitid = jo["packingUnitId"].Obj2Int();
                item.packingunitname = jo["packingUnitName"].Obj2String();
                // A packing unit name of "0" is treated as "no packing unit" and stored empty; the
                // standard name and photo get the same treatment further down.
                if (item.packingunitname == "0") {
                    item.packingunitname = "";//包装单位
                }
                item.purchaseprice = jo["purchasingPrice"].Obj2Decimal();
                item.unitrelation = jo["unitRelation"].Obj2Decimal();
                item.shippingprice = jo["shippingPrice1"].Obj2Decimal();
                // A level of 0 is forced to 1, so standardorlevel is never 0 after this block.
                item.standardorlevel = jo["standardOrLevel"].Obj2Int(1);
                if (item.standardorlevel == 0) {
                    item.standardorlevel = 1;
                }
                item.goodstype = 1;
                string temp = jo["photo"].Obj2String();
                if (temp .Equals("0")) {
                    temp = "";
                }
                item.webimagename = temp;
                item.imagename = temp.Replace("/", "");
                item.comeFrom = jo["comeFrom"].Obj2String();
                item.pricetype = jo["priceType"].Obj2Int();
                if (item.webimagename.Equals("0")) {
                    item.webimagename = "";
                }
                // A web URL is stored under a local name made from the MD5 of the whole URL. When
                // splitting on '.' gives more than two parts, the last part is kept as the
                // extension: a URL with three dots splits into four parts, npos is 3, and the name
                // becomes hash plus "." plus the fourth part. With one dot or none, only the hash
                // is used.
                if(!string.IsNullOrEmpty(item.webimagename) && item.webimagename.Contains("http")) {
                    string[] temparr = item.webimagename.Split('.');
                    var npos = temparr.Count() - 1;
                    if (npos > 1)
                    {
                        item.imagename = UseMD5.EncryMd5(item.webimagename) + "." + temparr[npos];
                    }
                    else
                    {
                        item.imagename = UseMD5.EncryMd5(item.webimagename);
                    }
                }
                else
                {
                    // A relative path is flattened into a file name by dropping every '/'.
                    item.imagename = item.webimagename.Replace("/", "");
                }
                if (item.standardname == "0"){
                    item.standardname = "";//规格
                }
                // Rows are stamped as freshly synced, not dirty and visible, so local change
                // tracking starts clean for each imported item.
                item.lastsyncat = DateTime.Now;
                item.isdirty = false;
                item.isshow = true;
                item.weighplu = jo["weighPlu"].Obj2String();
                item.expirationdate = jo["expirationDate"].Obj2Int();
                // The zero checks run after all prices are read. A salePrice of 10 with a vipPrice
                // of 0 and no vipPrice1 key ends with memprice and memprice2 both at 10.
                if (item.memprice == 0) {
                    item.memprice = item.saleprice;
                }
                if (item.memprice2 == 0)
                {
                    item.memprice2 = item.saleprice;
                }
                if (item.memPrice3 == 0)
                {
                    item.memPrice3 = item.saleprice;
                }
                if (item.memPrice4 == 0)
                {
                    item.memPrice4 = item.saleprice;
                }
                if (item.memPrice5 == 0)
                {
                    item.memPrice5 = item.saleprice;
                }
                item.supplierId = jo["supplierId"].Obj2Int();
                item.brandId = jo["brandId"].Obj2Int();
                item.saleTaxRate = jo["saleTaxRate"].Obj2Decimal();
                item.boxPrice = jo["boxPrice"].Obj2Decimal();
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Builds packages by reflection with intCanBeNull set, so nullable int and long properties
        /// stay null when the JSON value is missing or null, instead of being converted.
        /// </summary>
        public static List<Package> GetPackagesFromJArray(JArray dataJArray)
        {
            List<Package> items = new List<Package>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                Dictionary<string, string> map = new Dictionary<string, string>();
                // Both totalprice and takeoutprice take their value from salePrice.
                map.Add("neworderid", "orderId");
                map.Add("totalprice", "salePrice");
                map.Add("takeoutprice", "salePrice");
                map.Add("packagestatus", "status");
                map.Add("purchaseprice", "purchasingPrice");
                map.Add("shippingprice", "shippingPrice1");
                var course = GetEntityFromJObject<Package>(jo, true, map, true);
                decimal vipPrice = 0;
                // The reflection pass may already have filled vipPrice2 and later tiers from the
                // same-numbered JSON keys. These explicit reads shift each tier by one (vipPrice1
                // to vipPrice2, and so on) and overwrite a field only when the value parses as a
                // decimal.
                if (jo["vipPrice"] != null && decimal.TryParse(jo["vipPrice"].ToString(), out vipPrice))
                {
                    course.vipprice = vipPrice;
                }
                if (jo["vipPrice1"] != null && decimal.TryParse(jo["vipPrice1"].ToString(), out vipPrice))
                {
                    course.vipPrice2 = vipPrice;
                }
                if (jo["vipPrice2"] != null && decimal.TryParse(jo["vipPrice2"].ToString(), out vipPrice))
                {
                    course.vipPrice3 = vipPrice;
                }
                if (jo["vipPrice3"] != null && decimal.TryParse(jo["vipPrice3"].ToString(), out vipPrice))
                {
                    course.vipPrice4 = vipPrice;
                }
                if (jo["vipPrice4"] != null && decimal.TryParse(jo["vipPrice4"].ToString(), out vipPrice))
                {
                    course.vipPrice5 = vipPrice;
                }
                // Each flag string is rewritten as the integer text that Obj2Int gives for it.
                course.isDsc =  course.isDsc.Obj2Int().ToString()??"";
                course.isHere =  course.isHere.Obj2Int().ToString()??"";
                course.isOrder =  course.isOrder.Obj2Int().ToString()??"";
                course.isScore = course.isScore.Obj2Int().ToString() ?? "";
                course.isTake =  course.isTake.Obj2Int().ToString()??"";
                course.isTakeout =  course.isTakeout.Obj2Int().ToString()??"";
                course.lastsyncat = DateTime.Now;
                course.isdirty = false;
                course.isshow = true;
                // Any tier left at zero takes the sale price. The first two tiers are also checked
                // for null, because those properties are compared against null here.
                if (course.vipprice == null || course.vipprice == 0)
                {
                    course.vipprice = course.saleprice;
                }
                if (course.vipPrice2 == null || course.vipPrice2 == 0)
                {
                    course.vipPrice2 = course.saleprice;
                }
                if (course.vipPrice3 == 0)
                {
                    course.vipPrice3 = course.saleprice;
                }
                if (course.vipPrice4 == 0)
                {
                    course.vipPrice4 = course.saleprice;
                }
                if (course.vipPrice5 == 0)
                {
                    course.vipPrice5 = course.saleprice;
                }
                // "份" is passed to Obj2String as the argument used with a missing unit name.
                course.goodsUnitName = jo["goodsUnitName"].Obj2String("份");
                string temp = jo["photo"].Obj2String();
                if (temp .Equals("0")) {
                    temp = "";
                }
                course.webimagename = temp;
                if (!string.IsNullOrEmpty(course.webimagename) && course.webimagename.Contains("http")) {
                    string[] temparr = course.webimagename.Split('.');
                    var npos = temparr.Count() - 1;
                    if (npos > 1) {
                        course.imagename = UseMD5.EncryMd5(course.webimagename) + "." + temparr[npos];
                    } else {
                        course.imagename = UseMD5.EncryMd5(course.webimagename);
                    }
                } else {
                    // Unlike goods, a non-URL package photo gets ".jpg" appended after the slashes
                    // are removed; an empty photo gives just ".jpg".
                    course.imagename = temp.Replace("/", "") + ".jpg";
                }
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// Builds promotions with three renamed fields, then derives the effect rule, the daily
        /// time window and the day settings.
        /// </summary>
        public static List<PosPromotion> GetPromotionsFromJArray(JArray dataJArray)
        {
            List<PosPromotion> items = new List<PosPromotion>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("forscopetype", "scope");
                map.Add("timeorreduce", "isTimeOrReduce");
                map.Add("goodsscope", "goodsScope");
                var course = GetEntityFromJObject<PosPromotion>(jo, true, map, false);
                course.effectrule  = jo["effectRule"].Obj2Int(2);
                // "08:00-22:00" splits into a start of "08:00" and an end of "22:00"; parts after
                // the second are ignored. A value without a '-' gives both ends "00:00".
                List<string> effectiveInterval = jo["effectiveInterval"].Obj2String().Split('-').ToList();
                if (effectiveInterval!=null && effectiveInterval.Count>1)
                {
                    course.starttime = effectiveInterval[0];
                    course.endtime = effectiveInterval[1];
                }else
                {
                    course.starttime = "00:00";
                    course.endtime = "00:00";
                }
                // The ?? applies only when the key is absent from the object. An explicit JSON
                // null is a token, not a C# null, so it goes to Obj2Bool as it is.
                course.isDaySet = (jo["isDaySet"] ?? 1).Obj2Bool();//注意！可以为空
                course.dayType =  jo["dayType"].Obj2Int();
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// Keeps only print layouts that are not deleted and have state 0. Each kept layout is
        /// rebuilt from the full object and marked as the default, under the fixed default name.
        /// </summary>
        public static List<CustomizeBillPrint> GetCustomizeBillPrintsFromJArray(JArray dataJArray)
        {
            List<CustomizeBillPrint> items = new List<CustomizeBillPrint>();
            _log.Info("本次从JArray中提取数据" + dataJArray.Count + "条");
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                CustomizeBillPrint entity = new CustomizeBillPrint();
                // A throwaway entity carries just the two filter fields; it is replaced by the
                // full reflection result only when the row passes.
                entity.isDeleted = jo["isDeleted"].Obj2Bool();
                entity.state = jo["state"].Obj2Int(0);
                if (!entity.isDeleted && entity.state== 0) //没删的+启用的，这样才是可用的
                {
                    entity = GetEntityFromJObject<CustomizeBillPrint>(jo, true);
                    entity.isDefault = true;
                    entity.name = "默认方案";
                    items.Add(entity);
                }
            }
            return items;
        }

        /// <summary>
        /// Builds payment methods by reflection, then resets the behaviour flags and the currency
        /// fields to fixed local defaults before the per-code and voucher rules.
        /// </summary>
        public static List<PosPayment> GetPosPaymentsFromJArray(JArray dataJArray)
        {
            List<PosPayment> items = new List<PosPayment>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                var course = GetEntityFromJObject<PosPayment>(jo, true);
                course.tochange = false;
                course.toopencashbox = false;
                course.iseditable = false;
                course.isRound = jo["isIgnoreDecimals"].Obj2Int() == 1;
                course.isStore = jo["isStore"].Obj2Int(1);
                course.ChangCode = "";
                course.currencycode = "DEFAULT";
                course.currencyname = "默认货币";
                course.currencyrate = 100;
                // Only the exact code "CSH" allows giving change; the comparison is
                // case-sensitive.
                if ("CSH".Equals(course.paymentcode))
                {
                    course.tochange = true;
                }
                // The fixed value and count are read only for vouchers; other payment types keep
                // whatever the reflection pass set.
                if (course.isvoucher == 1) {
                    course.fixvalue = (decimal)jo["fixValue"];
                    course.fixnum = jo["fixNum"].Obj2Int(-999);
                }
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// Every category gets a local order of 999, whatever the server order is; the server order
        /// goes to neworderid.
        /// </summary>
        public static List<Category> GetCategoriesFromJArray(JArray dataJArray)
        {
            List<Category> items = new List<Category>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("neworderid", "orderId");
                var course = GetEntityFromJObject<Category>(jo, true, map);
                course.localorder = 999;
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// Unit code and name come from unitCode and unitName; the other fields match
        /// case-insensitively by property name.
        /// </summary>
        public static List<GoodsUnit> GetGoodsUnitsFromJArray(JArray dataJArray)
        {
            List<GoodsUnit> items = new List<GoodsUnit>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("goodsunitcode", "unitCode");
                map.Add("goodsunitname", "unitName");
                var course = GetEntityFromJObject<GoodsUnit>(jo, true, map);
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// The required quantity comes from total, and intCanBeNull keeps missing nullable ints
        /// null.
        /// </summary>
        public static List<PackageGroup> GetPackageGroupsFromJArray(JArray dataJArray)
        {
            List<PackageGroup> items = new List<PackageGroup>();
            for (int i = 0; i < dataJArray.Count; i++)
            {
                JObject jo = (JObject)dataJArray[i];
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("quantityrequired", "total");
                var course = GetEntityFromJObject<PackageGroup>(jo, true, map, true);
                items.Add(course);
            }
            return items;
        }

        public static List<PackageGroupGoods> GetPackageGroupGoodsFromJArray(JArray data)
        {
            List<PackageGroupGoods> items = new List<PackageGroupGoods>();
            for (int i = 0; i < data.Count; i++)
            {
                JObject jo = (JObject)data[i];
                PackageGroupGoods mm = new PackageGroupGoods();
                mm.id = jo["id"].Obj2Int();
                mm.groupid = jo["groupId"].Obj2Int();
                mm.goodsid = jo["goodsId"].Obj2Int();
                // The same quantity value is stored twice, once through Obj2Int and once through
                // Obj2Decimal, each call given 1 as its argument.
                mm.quantity = jo["quantity"].Obj2Int(1);
                mm.quantitynew= jo["quantity"].Obj2Decimal(1);
                mm.addprice = jo["addPrice"].Obj2Decimal();
                mm.isdeleted = jo["isDeleted"].Obj2Bool();
                items.Add(mm);
            }
            return items;
        }

        public static List<GoodsSpec> GetGoodsSpecsFromJArray(JArray data)
        {
            List<GoodsSpec> items = new List<GoodsSpec>();
            for (int i = 0; i < data.Count; i++)
            {
                JObject jo = (JObject)data[i];
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("goodsspectype", "property");
                var course = GetEntityFromJObject<GoodsSpec>(jo, true, map);
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// The only renamed field is the area id, which comes from branchAreaId.
        /// </summary>
        public static List<PosTable> GetTablesFromJArray(JArray data)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("areaid", "branchAreaId");
            return GetEntitiesFromJArray<PosTable>(data, true, map);
        }

        /// <summary>
        /// Menu goods follow the same VIP tier shift and zero fallback as packages. Here saleprice
        /// is nullable: tiers three to five take GetValueOrDefault, so a null sale price gives them
        /// 0, while the first two tiers take saleprice as it is.
        /// </summary>
        public static List<PosMenuGoods> GetMenuGoods3FromJArray(JArray data)
        {
            List<PosMenuGoods> items = new List<PosMenuGoods>();
            foreach (var item in data)
            {
                        JObject jo = item as JObject;
                        var course = GetEntityFromJObject<PosMenuGoods>(jo, true);
                decimal vipPrice = 0;
                if (jo["vipPrice"] != null && decimal.TryParse(jo["vipPrice"].ToString(), out vipPrice))
                {
                    course.vipprice = vipPrice;
                }
                if (jo["vipPrice1"] != null && decimal.TryParse(jo["vipPrice1"].ToString(), out vipPrice))
                {
                    course.vipprice2 = vipPrice;
                }
                if (jo["vipPrice2"] != null && decimal.TryParse(jo["vipPrice2"].ToString(), out vipPrice))
                {
                    course.vipPrice3 = vipPrice;
                }
                if (jo["vipPrice3"] != null && decimal.TryParse(jo["vipPrice3"].ToString(), out vipPrice))
                {
                    course.vipPrice4 = vipPrice;
                }
                if (jo["vipPrice4"] != null && decimal.TryParse(jo["vipPrice4"].ToString(), out vipPrice))
                {
                    course.vipPrice5 = vipPrice;
                }

                if (course.vipprice == null || course.vipprice == 0)
                {
                    course.vipprice = course.saleprice;
                }
                if (course.vipprice2 == null || course.vipprice2 == 0)
                {
                    course.vipprice2 = course.saleprice;
                }
                if (course.vipPrice3 == 0)
                {
                    course.vipPrice3 = course.saleprice.GetValueOrDefault();
                }
                if (course.vipPrice4 == 0)
                {
                    course.vipPrice4 = course.saleprice.GetValueOrDefault();
                }
                if (course.vipPrice5 == 0)
                {
                    course.vipPrice5 = course.saleprice.GetValueOrDefault();
                }
                items.Add(course);

            }
            return items;
        }

        /// <summary>
        /// branchstatus is filled from the parentId value. The code is trimmed, and every branch is
        /// marked with organ type "0".
        /// </summary>
        public static List<Branch> GetBranchsFromJArray(JArray data)
        {
            List<Branch> items = new List<Branch>();
            foreach (var item in data)
            {
                JObject jo = item as JObject;
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("branchcode", "code");
                map.Add("branchname", "name");
                map.Add("branchstatus", "parentId");
                var course = GetEntityFromJObject<Branch>(jo, true, map);
                course.branchcode = course.branchcode.Trim();
                course.organtype = "0";
                items.Add(course);

            }
            return items;
        }

        /// <summary>
        /// Keeps only scale-related options whose key, after trailing whitespace is trimmed,
        /// exactly matches one of the nine listed names; all other keys are dropped.
        /// </summary>
        public static List<PosOpt> GetKgtOptsFromJArray(JArray data)
        {
            List<PosOpt> items = new List<PosOpt>();
            List<string> melnoliaNeedKeys = new List<string>();
            melnoliaNeedKeys.Add("ScalePreFlag");
            melnoliaNeedKeys.Add("ScalePluLength");
            melnoliaNeedKeys.Add("ScaleBarDegree");
            melnoliaNeedKeys.Add("ScalWeightLen");
            melnoliaNeedKeys.Add("ScaleWeightDegree");
            melnoliaNeedKeys.Add("ScaleBarMode");
            melnoliaNeedKeys.Add("SCALETOTAL");
            melnoliaNeedKeys.Add("DownDscScale");
            melnoliaNeedKeys.Add("ProdPriceFlag");
            foreach (var item in data)
            {
                JObject jo = item as JObject;
                if(melnoliaNeedKeys.Contains(jo["key"].Obj2String().TrimEnd()))
                {
                    Dictionary<string, string> map = new Dictionary<string, string>();
                    map.Add("OptName", "key");
                    map.Add("OptValue", "value");
                    // Case-sensitive matching here, so properties outside the map read JSON keys
                    // that are spelled exactly like the property.
                    var course = GetEntityFromJObject<PosOpt>(jo, false, map);
                    course.Ftype = "0";
                    // Stored names get the prefix "Melnolia_", for example "Melnolia_ScalePluLength". Their
                    // values are trimmed.
                    course.OptName = "Melnolia_" + course.OptName.Trim();
                    course.OptValue = course.OptValue.Trim();
                    // Cuts the value at the first '位', so "3位" is stored as "3"; values without it
                    // are kept as they are.
                    if(course.OptName == "Melnolia_ScaleWeightDegree" && course.OptValue.IndexOf('位') >= 0) {
                        course.OptValue = course.OptValue.Substring(0, course.OptValue.IndexOf('位'));
                    }
                    items.Add(course);
                }  
            }
            return items;
        }

        public static List<TenantConfig> GetTenantConfigsFromJArray(JArray data)
        {
            List<TenantConfig> items = new List<TenantConfig>();
            foreach (var item in data)
            {
                TenantConfig tc = GetEntityFromJObject<TenantConfig>(item as JObject, true);
                items.Add(tc);
            }
            return items;
        }

        /// <summary>
        /// Reads only the first array element and turns three of its fields into three name/value
        /// option rows. An empty array, or a first element that is not an object, returns an empty
        /// list.
        /// </summary>
        public static List<QrFoodOrderSet> GetQrFoodOrderSetFromJArray(JArray data)
        {
            List<QrFoodOrderSet> items = new List<QrFoodOrderSet>();
            JObject jsonObj = data.FirstOrDefault() as JObject;
            if (jsonObj != null)
            {
                items = new List<QrFoodOrderSet>()
                {
                    new QrFoodOrderSet   //allowQrFoodOrder
                    {
                        OptName = "allowQrFoodOrder" ,
                        OptValue = jsonObj["allowQrFoodOrder"].ToString()
                    },
                     new QrFoodOrderSet  //allowAppFoodOrder
                    {
                        OptName = "allowAppFoodOrder" ,
                        OptValue = jsonObj["allowAppFoodOrder"].ToString()
                    },
                      new QrFoodOrderSet  //allowPosFoodOrder
                    {
                        OptName = "allowPosFoodOrder" ,
                        OptValue = jsonObj["allowPosFoodOrder"].ToString()
                    },
                };

            }
            return items;
        }

        /// <summary>
        /// 特价菜
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<PosDietPromotionSpecial> GetPromotionSpecialFromJArray(JArray data)
        {
            List<PosDietPromotionSpecial> items = new List<PosDietPromotionSpecial>();
            foreach (var item in data)
            {
                JObject jo = item as JObject;
                var course = GetEntityFromJObject<PosDietPromotionSpecial>(jo, true);
                // The promotion type is read explicitly, with 1 passed to Obj2Int as its argument.
                course.promotionType = jo["promotionType"].Obj2Int(1);
                items.Add(course);
            }
            return items;
        }
        #endregion


        #region 基础方法

        /// <summary>
        /// Always produces indented JSON; with ignoreNull, members whose value is null are left out
        /// of the output.
        /// </summary>
        public static string Obj2JsonStr(object obj, bool ignoreNull = false)
        {
            string jsonObj = string.Empty;
            if (ignoreNull)
            {
                jsonObj = JsonConvert.SerializeObject(obj, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            else
            {
                jsonObj = JsonConvert.SerializeObject(obj, Formatting.Indented);
            }
            return jsonObj;
        }

        /// <summary>
        /// 通用根据json解析成指定集合的对象
        /// </summary>
        /// <returns></returns>
        public static List<T> GetEntitiesFromJArray<T>(JArray data, bool ignoreCase = false, Dictionary<string, string> map = null)
        {
            List<T> items = new List<T>();
            foreach (var item in data)
            {
                // Each element is cast with 'as', so an element that is not an object reaches
                // GetEntityFromJObject as null.
                T entity = GetEntityFromJObject<T>(item as JObject, ignoreCase, map);
                items.Add(entity);
            }
            return items;
        }


        /// <summary>
        /// 1 员工-权限-门店 ，需要变换数据结构
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<PosEmployeer> GetEmployeeRsFromJArray(JArray data)
        {
            List<PosEmployeer> rs = new List<PosEmployeer>();
            for (int i = 0; i < data.Count; i++)
            {
                JObject jo = (JObject)data[i];
                var obj = jo.Properties().FirstOrDefault();
                if (obj != null)
                {
                    string employeeid = obj?.Name;
                    foreach (var item in (JArray)jo[employeeid])
                    {
                        PosEmployeer mm = new PosEmployeer
                        {
                            employeeid = employeeid.Obj2Int(),
                            posauthority = item.Obj2String()
                        };
                        rs.Add(mm);
                    }
                }

            }
            return rs;
        }

        /// <summary>
        /// Member grades rename code, name, point factor and VIP price use. The score-pay entries
        /// map names to themselves, so they skip the case-insensitive search.
        /// </summary>
        public static List<PosMemberGrade> GetVipTypeEntitiesFromJArray(JArray data)
        {
            List<PosMemberGrade> items = new List<PosMemberGrade>();
            for (int i = 0; i < data.Count; i++)
            {
                JObject jo = (JObject)data[i];
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add("gradecode", "typeCode");
                map.Add("gradename", "typeName");
                map.Add("scorerate", "pointsFactor");
                map.Add("usevipprice", "memPriceUsed");
                map.Add("scorePayState", "scorePayState");
                map.Add("scorePayMax", "scorePayMax");
                map.Add("scorePayMin", "scorePayMin");
                map.Add("scorePayLimit", "scorePayLimit");
                var course = GetEntityFromJObject<PosMemberGrade>(jo, true, map);
                items.Add(course);
            }
            return items;
        }

        /// <summary>
        /// 直接把 jsonobj来，创建对象
        /// </summary>
        public static T GetEntityFromJObject<T>(JObject jo, bool ignoreCase = false, Dictionary<string, string> map = null, bool intCanBeNull = false)
        {
            T entity = (T)Activator.CreateInstance(typeof(T));
            PropertyInfo[] properties = entity.GetType().GetProperties();
            for (int j = 0; j < properties.Length; j++)
            {
                PropertyInfo curPropertyInfo = properties[j];
                string jsonName = string.Empty;
                if (map != null && map.ContainsKey(curPropertyInfo.Name))
                {
                    jsonName = map[curPropertyInfo.Name];
                }
                // An empty string as a mapped name counts as unmapped and falls through to the
                // normal name search.
                if (map == null || string.IsNullOrEmpty(jsonName))
                {
                    if (ignoreCase)
                    {
                        var jsProperty = jo.Properties().FirstOrDefault(x => x.Name.ToUpper() == curPropertyInfo.Name.ToUpper());
                        if (jsProperty != null)
                        {
                            jsonName = jsProperty.Name;
                        }
                    }
                    if (string.IsNullOrEmpty(jsonName))
                    {
                        jsonName = curPropertyInfo.Name;
                    }
                }
                //需求intCanBeNull 情况的，null就让它是null
                if (intCanBeNull)
                {
                    // Only nullable int and long properties get this shortcut; nullable bool,
                    // decimal and DateTime always go through conversion.
                    if (curPropertyInfo.PropertyType == typeof(int?) || curPropertyInfo.PropertyType == typeof(long?))
                    {
                        if (jo[jsonName] == null || jo[jsonName].Type == JTokenType.Null)
                        {
                            curPropertyInfo.SetValue(entity, null, null);
                            continue;
                        }
                    }
                }
                // The JObject indexer returns null for a missing key, and that null is what
                // reaches the converter.
                var tempValue = getValueByObj(curPropertyInfo.PropertyType, jo[jsonName]);
                curPropertyInfo.SetValue(entity, tempValue, null);
            }

            return entity;
        }

        /// <summary>
        /// Picks the converter from the declared property type, treating nullable and non-nullable
        /// forms alike: bools, integers, decimals, dates and sbytes each have their own converter.
        /// Every other type, including strings, goes through Obj2String, so the result is a string
        /// for those properties.
        /// </summary>
        private static object getValueByObj(Type valueType, object value)
        {
            if (valueType == typeof(bool) || valueType == typeof(bool?))
            {
                value = value.Obj2Bool();
            }
            else if (valueType == typeof(int) || valueType == typeof(int?) || valueType == typeof(long) || valueType == typeof(long?))
            {
                value = value.Obj2Int();
            }
            else if (valueType == typeof(decimal) || valueType == typeof(decimal?))
            {
                value = value.Obj2Decimal();
            }
            else if (valueType == typeof(DateTime) || valueType == typeof(DateTime?))
            {
                value = value.Obj2DateTime();
            }
            else if (valueType == typeof(sbyte) || valueType == typeof(sbyte?))
            {
                value = value.Obj2Sbyte();
            }
            else
            {
                value = value.Obj2String();
            }
            return value;
        }

        #endregion

    }
}
