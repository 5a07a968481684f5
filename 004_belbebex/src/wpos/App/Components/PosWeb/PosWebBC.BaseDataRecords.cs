/*
 * Applies base data downloaded from the server to the local cashier database, and keeps a
 * last-sync timestamp for each table. GetPosDownloadTimeStamp returns a table's timestamp from an
 * in-memory session list when there is one. Otherwise it falls back to GetPosDownload, which reads
 * or creates a PosDownload row under a shared lock. Each Do* method takes one downloaded record
 * and a CashierDataContext owned by the caller, and only queues inserts, in-place updates or
 * deletes on it; nothing is written until the caller submits that context. When _isFirstDownload
 * is set, most of them insert without checking for an existing row. Otherwise they either update a
 * matching row or delete it and insert the new record. Package groups and group items point to
 * their parents through the parent's localid, so parents must already be findable when children
 * are handled.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Models;
using System;
using System.Data;
using System.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    using PosConfig = belbebex.pos.model.cashierdb.table.PosConfig;

    public partial class PosWebBC
    {
        #region 服务器数据本机处理

        /// <summary>
        /// 获取表最新更新时间值
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        /// time:2015-06-25
        private string GetPosDownloadTimeStamp(string tableName)
        {
            // Searches the logged-in session's TableInfoAdditionList for an entry with exactly
            // this table name. FindAll followed by FirstOrDefault yields the first such entry, or
            // null when none matches.
            belbebex.wpos.App.Components.PosWeb.Models.TableInfoAddition tableInfo = CurrUserLogin.CurrReadAllOpt.TableInfoAdditionList.FindAll(x => x.TableName == tableName).FirstOrDefault();
            // A session entry takes precedence over the database, so its TimeStamp is returned
            // even if the PosDownload row holds a different value.
            if (tableInfo != null)
            {
                return tableInfo.TimeStamp;
            }

            // GetPosDownload returns a row on every path that does not throw, creating one when
            // missing, so synctime can be read without a null check.
            PosDownload pd = GetPosDownload(tableName);
            return pd.synctime;
        }

        /// <summary>
        /// 获取POSDownload信息
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        /// time:2015-06-25
        public belbebex.pos.model.cashierdb.table.PosDownload GetPosDownload(
                string tableName)
        {
            // All calls to this method are serialized on ReadAllOpt._dbLock, so the
            // read-then-insert below cannot create two rows for the same table name from
            // concurrent calls here.
            lock (ReadAllOpt._dbLock)
            {
                // The connection and context belong to this call and are disposed when it returns,
                // including on the early return of an existing row.
                using (IDbConnection dbConn = ReadAllOpt.GetConnectionNew(0))
                using (CashierDataContext dbContext = new CashierDataContext(dbConn))
                {
                    // The connection may already be open, so it is opened only when closed.
                    // Opening an open ADO.NET connection throws.
                    if (dbContext.Connection.State == ConnectionState.Closed)
                    {
                        dbContext.Connection.Open();
                    }

                    // Exact match on tablename; if several rows share a name, the first one
                    // returned wins.
                    var posDownload = dbContext.PosDownload
                        .Where(pd => pd.tablename == tableName).FirstOrDefault();

                    // Any name containing "Category" (case-sensitive) falls back to the shared
                    // "Category" row when it has no row of its own. For example, "GoodsCategory"
                    // with no row returns the "Category" row, whose tablename differs from the
                    // name asked for, and no new row is created.
                    if (tableName.Contains("Category") && posDownload == null)
                    {
                        posDownload = dbContext.PosDownload
                        .Where(pd => pd.tablename == "Category").FirstOrDefault();
                    }

                    if (posDownload != null) return posDownload;

                    // A row is created only when both lookups fail. It is named after the
                    // requested table, not the "Category" fallback, and carries a fixed early
                    // synctime string.
                    posDownload = new belbebex.pos.model.cashierdb.table.PosDownload()
                    {
                        tablename = tableName,
                        synctime = "1900-01-01 00:00:00"
                    };
                    // Unlike the Do* methods, this insert is submitted at once, so later calls
                    // find the row even if the caller never submits anything.
                    dbContext.PosDownload.InsertOnSubmit(posDownload);
                    dbContext.SubmitChanges();
                    return posDownload;
                }
            }
        }

        /// <summary>
        /// 收银员档案操作
        /// </summary>
        /// <param name="newEmp"></param>
        /// <param name="cashierData"></param>
        private void DoPosEmployee(PosEmployee newEmp, CashierDataContext cashierData)
        {
            // Every exception is logged and swallowed here, as in each Do* method below. A failing
            // record is therefore skipped, the caller gets no signal, and the remaining records
            // are still processed.
            try
            {
                // The context belongs to the caller. Its connection is opened here only if closed
                // and is left open afterwards.
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                // When _isFirstDownload is set, no lookup by id is made. The record gets a fresh
                // localid and is queued for insert even if it is flagged isdeleted.
                if (_isFirstDownload)
                {
                    newEmp.localid = Guid.NewGuid().ToString();
                    // Only queued; nothing reaches the database until the caller calls
                    // SubmitChanges on cashierData.
                    cashierData.PosEmployee.InsertOnSubmit(newEmp);
                    return;
                }

                // Matches the local employee by the server id, not by localid.
                var opt = cashierData.PosEmployee.FirstOrDefault(x => x.id == newEmp.id);

                // The matched row is updated in place and keeps its own localid. Because isdeleted
                // is copied too, a deletion on the server becomes a flag on the local row, not a
                // removed row.
                if (opt != null)
                {
                    opt.loginname = newEmp.loginname;
                    opt.name = newEmp.name;
                    opt.passwordforlocal = newEmp.passwordforlocal;
                    opt.roleid = newEmp.roleid;
                    opt.rolename = newEmp.rolename;
                    opt.sex = newEmp.sex;
                    opt.state = newEmp.state;
                    opt.userid = newEmp.userid;
                    opt.birthday = newEmp.birthday;
                    opt.branchid = newEmp.branchid;
                    opt.code = newEmp.code;
                    opt.createat = newEmp.createat;
                    opt.createby = newEmp.createby;
                    opt.state = newEmp.state;
                    opt.discountamount = newEmp.discountamount;
                    opt.discountrate = newEmp.discountrate;
                    opt.isdeleted = newEmp.isdeleted;
                    opt.ispurchasepriceright = newEmp.ispurchasepriceright;
                    opt.updatevipphoneprivilege = newEmp.updatevipphoneprivilege;
                }
                else
                {
                    // A record unknown locally that already arrives flagged deleted is dropped
                    // instead of inserted.
                    if (newEmp.isdeleted == false)
                    {
                        newEmp.localid = Guid.NewGuid().ToString();
                        cashierData.PosEmployee.InsertOnSubmit(newEmp);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPosEmployee 异常", ex);
            }
        }

        /// <summary>
        /// 商品规格操作
        /// </summary>
        /// <param name="newGoodsSpec"></param>
        /// <param name="cashierData"></param>
        private void DoGoodsSpec(GoodsSpec newGoodsSpec, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                // The first-download path matches DoPosEmployee: a fresh localid and a queued
                // insert, with no lookup.
                if (_isFirstDownload)
                {
                    newGoodsSpec.localid = Guid.NewGuid().ToString();
                    cashierData.GoodsSpec.InsertOnSubmit(newGoodsSpec);
                    return;
                }

                var opt = cashierData.GoodsSpec.FirstOrDefault(x => x.id == newGoodsSpec.id);
                // An existing spec is updated in place and keeps its localid; price, orderkey,
                // groupId and the isdeleted flag come from the server record.
                if (opt != null)
                {
                    opt.goodsspecdescription = newGoodsSpec.goodsspecdescription;
                    opt.goodsspectype = newGoodsSpec.goodsspectype;
                    opt.id = newGoodsSpec.id;
                    opt.isdeleted = newGoodsSpec.isdeleted;
                    opt.orderkey = newGoodsSpec.orderkey;
                    opt.price = newGoodsSpec.price;
                    opt.groupId = newGoodsSpec.groupId;

                }
                else
                {
                    // Specs that are unknown locally and already deleted are not inserted.
                    if (newGoodsSpec.isdeleted == false)
                    {
                        newGoodsSpec.localid = Guid.NewGuid().ToString();
                        cashierData.GoodsSpec.InsertOnSubmit(newGoodsSpec);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoGoodsSpec 异常", ex);
            }
        }

        /// <summary>
        /// 商品单位操作
        /// </summary>
        /// <param name="newGoodsUnit"></param>
        /// <param name="cashierData"></param>
        private void DoGoodsUnit(GoodsUnit newGoodsUnit, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // Units are replaced rather than updated. Every successful path ends in the insert
                // below with a newly generated localid, so a unit's localid changes each time a
                // sync touches it.
                if (_isFirstDownload)
                {
                    newGoodsUnit.localid = Guid.NewGuid().ToString();
                }
                else
                {
                    var Cat = cashierData.GoodsUnit.Where(oo => oo.id == newGoodsUnit.id)
                        .FirstOrDefault();
                    // An existing row with the same id is queued for deletion before the new
                    // record is inserted, so no field-by-field copy is needed.
                    if (Cat != null)
                    {
                        cashierData.GoodsUnit.DeleteOnSubmit(Cat);
                        newGoodsUnit.localid = Guid.NewGuid().ToString();
                    }
                    else
                    {
                        newGoodsUnit.localid = Guid.NewGuid().ToString();
                    }
                }
                // Reached on both the first-download and later paths. isdeleted is not checked, so
                // units flagged deleted are stored as well.
                cashierData.GoodsUnit.InsertOnSubmit(newGoodsUnit);
            }
            catch (Exception ex)
            {
                _log.Error("DoGoodsUnit 异常", ex);
            }
        }

        /// <summary>
        /// 商品分类操作
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoCategory(Category posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                // On first download each category gets a fresh localid and is inserted without a
                // lookup, regardless of isdeleted.
                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.Category.InsertOnSubmit(posnew);
                    return;
                }

                var opt = cashierData.Category.Where(oo => oo.id == posnew.id).FirstOrDefault();
                // The matched row keeps its localid, while parentid, the ordering fields
                // neworderid and localorder, and isdeleted are all overwritten from the server
                // record.
                if (opt != null)
                {
                    opt.catcode = posnew.catcode;
                    opt.catname = posnew.catname;
                    opt.createat = posnew.createat;
                    opt.createby = posnew.createby;
                    opt.id = posnew.id;
                    opt.neworderid = posnew.neworderid;
                    opt.isdeleted = posnew.isdeleted;
                    opt.lastupdateat = posnew.lastupdateat;
                    opt.lastupdateby = posnew.lastupdateby;
                    opt.localorder = posnew.localorder;
                    opt.mnemonics = posnew.mnemonics;
                    opt.parentid = posnew.parentid;
                    opt.categorytype = posnew.categorytype;

                }
                else
                {
                    // A category unknown locally and already flagged deleted is skipped.
                    if (posnew.isdeleted == false)
                    {
                        posnew.localid = Guid.NewGuid().ToString();
                        cashierData.Category.InsertOnSubmit(posnew);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoCategory 异常", ex);
            }
        }

        /// <summary>
        /// 操作商品方法
        /// </summary>
        /// <param name="newPackage"></param>
        /// <param name="cashierData"></param>
        private void DoPackage(Package newPackage, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                // A newly inserted package has its parentlocalid set to its own localid. The same
                // pairing is applied in the later insert branch.
                if (_isFirstDownload)
                {
                    newPackage.localid = Guid.NewGuid().ToString();
                    newPackage.parentlocalid = newPackage.localid;
                    cashierData.Package.InsertOnSubmit(newPackage);
                    return;
                }

                var opt = cashierData.Package.Where(oo => oo.id == newPackage.id).FirstOrDefault();
                // The update copies parentlocalid from the downloaded record as it arrived, rather
                // than deriving it from localid as the inserts do. The row's own localid is kept.
                if (opt != null)
                {
                    opt.createat = newPackage.createat;
                    opt.neworderid = newPackage.neworderid;
                    opt.createby = newPackage.createby;
                    opt.id = newPackage.id;
                    opt.imagename = newPackage.imagename;
                    opt.isdeleted = newPackage.isdeleted;
                    opt.isdirty = newPackage.isdirty;
                    opt.isDsc = newPackage.isDsc;
                    opt.isHere = newPackage.isHere;
                    opt.isOrder = newPackage.isOrder;
                    opt.isScore = newPackage.isScore;
                    opt.isTake = newPackage.isTake;
                    opt.isTakeout = newPackage.isTakeout;
                    opt.lastsyncat = newPackage.lastsyncat;
                    opt.lastupdateat = newPackage.lastupdateat;
                    opt.lastupdateby = newPackage.lastupdateby;
                    opt.mnemonic = newPackage.mnemonic;
                    opt.packagecode = newPackage.packagecode;
                    opt.packagename = newPackage.packagename;
                    opt.packagestatus = newPackage.packagestatus;
                    opt.parentlocalid = newPackage.parentlocalid;
                    opt.saleprice = newPackage.saleprice;
                    opt.takeoutprice = newPackage.takeoutprice;
                    opt.totalprice = newPackage.totalprice;
                    opt.vipprice = newPackage.vipprice;
                    opt.vipPrice2 = newPackage.vipPrice2;
                    opt.vipPrice3 = newPackage.vipPrice3;
                    opt.vipPrice4 = newPackage.vipPrice4;
                    opt.vipPrice5 = newPackage.vipPrice5;
                    opt.barCode = newPackage.barCode;
                    opt.goodsUnitId = newPackage.goodsUnitId;
                    opt.goodsUnitName = newPackage.goodsUnitName;
                    opt.isWeigh = newPackage.isWeigh;
                    opt.purchaseprice = newPackage.purchaseprice;
                    opt.shippingprice = newPackage.shippingprice;
                    opt.isAllowChangePrice = newPackage.isAllowChangePrice;
                    opt.boxPrice = newPackage.boxPrice;
                    opt.maxgroup = newPackage.maxgroup;
                }
                else
                {
                    // New packages that arrive already deleted are not stored.
                    if (newPackage.isdeleted == false)
                    {
                        newPackage.localid = Guid.NewGuid().ToString();
                        newPackage.parentlocalid = newPackage.localid;
                        cashierData.Package.InsertOnSubmit(newPackage);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPackage 异常", ex);
            }
        }

        /// <summary>
        /// 商品分组操作
        /// </summary>
        /// <param name="nePackageGroup"></param>
        /// <param name="cashierData"></param>
        private void DoPackageGroup(PackageGroup nePackageGroup, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                // A group is linked to its package by looking up the Package whose id equals
                // packageid and storing that package's localid. For example, a group with
                // packageid 12 gets the localid of the Package row with id 12. When no such
                // package is found, parentlocalid is stored as an empty string.
                if (_isFirstDownload)
                {
                    nePackageGroup.localid = Guid.NewGuid().ToString();
                    string parentlocalid = "";

                    var parentGoods = cashierData.Package.Where(p => p.id == nePackageGroup.packageid)
                        .FirstOrDefault();
                    if (parentGoods != null)
                    {
                        parentlocalid = parentGoods.localid;
                    }

                    nePackageGroup.parentlocalid = parentlocalid;
                    cashierData.PackageGroup.InsertOnSubmit(nePackageGroup);
                    return;
                }

                var opt = cashierData.PackageGroup.Where(oo => oo.id == nePackageGroup.id)
                    .FirstOrDefault();
                if (opt != null)
                {
                    // The link is recomputed from the current Package row on every update, so a
                    // changed packageid also changes parentlocalid.
                    string parentlocalid = "";

                    var parentGoods = cashierData.Package.Where(p => p.id == nePackageGroup.packageid)
                        .FirstOrDefault();
                    if (parentGoods != null)
                    {
                        parentlocalid = parentGoods.localid;
                    }

                    opt.created = nePackageGroup.created;
                    opt.groupname = nePackageGroup.groupname;
                    opt.id = nePackageGroup.id;
                    opt.isdeleted = nePackageGroup.isdeleted;
                    opt.ismain = nePackageGroup.ismain;
                    opt.packageid = nePackageGroup.packageid;
                    opt.parentlocalid = parentlocalid;
                    opt.quantityrequired = nePackageGroup.quantityrequired;
                    opt.total = nePackageGroup.total;
                    opt.mintotal = nePackageGroup.mintotal;

                }
                else
                {
                    // A group new to this database gets a fresh localid and the same parent
                    // lookup, unless it arrives flagged deleted.
                    if (nePackageGroup.isdeleted == false)
                    {
                        nePackageGroup.localid = Guid.NewGuid().ToString();
                        string parentlocalid = "";

                        var parentGoods = cashierData.Package.Where(p => p.id == nePackageGroup.packageid).FirstOrDefault();
                        if (parentGoods != null)
                        {
                            parentlocalid = parentGoods.localid;
                        }

                        nePackageGroup.parentlocalid = parentlocalid;
                        cashierData.PackageGroup.InsertOnSubmit(nePackageGroup);
                    }
                }

            }
            catch (Exception ex)
            {
                _log.Error("DoPackageGroup 异常", ex);
            }
        }

        /// <summary>
        /// 商品分组商品操作
        /// </summary>
        /// <param name="newPackageGroupGoods"></param>
        /// <param name="cashierData"></param>
        private void DoPackageGroupGoods(
                    PackageGroupGoods newPackageGroupGoods, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                // Each group item is linked to its PackageGroup by matching groupid against
                // PackageGroup.id and storing that group's localid; with no match parentlocalid is
                // empty. Groups therefore need to be findable before their items are processed.
                if (_isFirstDownload)
                {
                    newPackageGroupGoods.localid = Guid.NewGuid().ToString();
                    string parentlocalid = "";

                    var parentGoods = cashierData.PackageGroup
                        .Where(p => p.id == newPackageGroupGoods.groupid).FirstOrDefault();
                    if (parentGoods != null)
                    {
                        parentlocalid = parentGoods.localid;
                    }

                    newPackageGroupGoods.parentlocalid = parentlocalid;
                    cashierData.PackageGroupGoods.InsertOnSubmit(newPackageGroupGoods);
                    return;
                }

                var opt = cashierData.PackageGroupGoods
                    .Where(oo => oo.id == newPackageGroupGoods.id).FirstOrDefault();
                // This update copies groupid but leaves the stored parentlocalid as it was,
                // whereas DoPackageGroup recomputes its link on update.
                if (opt != null)
                {
                    opt.addprice = newPackageGroupGoods.addprice;
                    opt.goodsid = newPackageGroupGoods.goodsid;
                    opt.groupid = newPackageGroupGoods.groupid;
                    opt.id = newPackageGroupGoods.id;
                    opt.isdeleted = newPackageGroupGoods.isdeleted;
                    opt.quantity = newPackageGroupGoods.quantity;
                    opt.quantitynew = newPackageGroupGoods.quantitynew;
                }
                else
                {
                    // Items unknown locally that arrive flagged deleted are not inserted.
                    if (newPackageGroupGoods.isdeleted == false)
                    {
                        newPackageGroupGoods.localid = Guid.NewGuid().ToString();
                        string parentlocalid = "";

                        var parentGoods = cashierData.PackageGroup
                            .Where(p => p.id == newPackageGroupGoods.groupid).FirstOrDefault();
                        if (parentGoods != null)
                        {
                            parentlocalid = parentGoods.localid;
                        }

                        newPackageGroupGoods.parentlocalid = parentlocalid;
                        cashierData.PackageGroupGoods.InsertOnSubmit(newPackageGroupGoods);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("DoPackageGroupGoods 异常", ex);
            }
        }

        /// <summary>
        /// 促销策略操作
        /// </summary>
        /// <param name="newPromotion"></param>
        /// <param name="cashierData"></param>
        private void DoPosPromotion(PosPromotion newPromotion, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                if (_isFirstDownload)
                {
                    newPromotion.localid = Guid.NewGuid().ToString();
                    cashierData.PosPromotion.InsertOnSubmit(newPromotion);
                    return;
                }

                // Same replacement scheme as DoGoodsUnit. Any existing row with this id is queued
                // for deletion, and the record is inserted with a fresh localid whether or not it
                // is flagged deleted.
                var Cat = cashierData.PosPromotion.Where(oo => oo.id == newPromotion.id)
                   .FirstOrDefault();
                if (Cat != null)
                {
                    newPromotion.localid = Guid.NewGuid().ToString();
                    cashierData.PosPromotion.DeleteOnSubmit(Cat);
                }
                else
                {
                    newPromotion.localid = Guid.NewGuid().ToString();
                }
                cashierData.PosPromotion.InsertOnSubmit(newPromotion);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosPromotion 异常", ex);
            }
        }

        /// <summary>
        /// 促销分类对象操作
        /// </summary>
        /// <param name="newPosPromotionCatr"></param>
        /// <param name="cashierData"></param>
        private void DoPosPromotionCatr(PosPromotionCatr newPosPromotionCatr,
            CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // No localid is assigned on any path in this method, so each row is stored with
                // whatever localid the record carries.
                if (_isFirstDownload)
                {
                    cashierData.PosPromotionCatr.InsertOnSubmit(newPosPromotionCatr);
                    return;
                }

                // Rows are identified by the promotionid and catid pair, not by an id. Only the
                // first matching row is queued for deletion before the new record is inserted.
                var Cat = cashierData.PosPromotionCatr.Where(oo =>
                    oo.promotionid == newPosPromotionCatr.promotionid &&
                    oo.catid == newPosPromotionCatr.catid).FirstOrDefault();
                if (Cat != null)
                {
                    cashierData.PosPromotionCatr.DeleteOnSubmit(Cat);
                }
                cashierData.PosPromotionCatr.InsertOnSubmit(newPosPromotionCatr);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosPromotionCatr 异常", ex);
            }
        }

        /// <summary>
        /// 促销商品对象操作
        /// </summary>
        /// <param name="newDietPromotionGoodsr"></param>
        /// <param name="cashierData"></param>
        private void DoPosPromotionGoodsR(PosDietPromotionGoodsr newDietPromotionGoodsr,
            CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                // This method ignores _isFirstDownload and never looks for an existing row, so
                // every successful call queues an insert. A localid already on the record is kept;
                // only a null, empty or whitespace value is replaced with a new GUID.
                if (string.IsNullOrWhiteSpace(newDietPromotionGoodsr.localid))
                {
                    newDietPromotionGoodsr.localid = Guid.NewGuid().ToString();
                }
                cashierData.PosDietPromotionGoodsr.InsertOnSubmit(newDietPromotionGoodsr);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosPromotionGoodsR 异常", ex);
            }
        }

        /// <summary>
        /// 参数对象操作
        /// </summary>
        /// <param name="newPosConfig"></param>
        /// <param name="cashierData"></param>
        private void DoPosConfig(PosConfig newPosConfig, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // On first download the config gets a fresh localid and is inserted without a
                // lookup.
                if (_isFirstDownload)
                {
                    newPosConfig.localid = Guid.NewGuid().ToString();
                    cashierData.PosConfig.InsertOnSubmit(newPosConfig);
                    return;
                }

                // When a row with this id exists, it is deleted and the downloaded record is
                // inserted with whatever localid it came with, or the old row's localid when it
                // came with none. A fresh localid is generated only when no local row exists.
                var opt = cashierData.PosConfig.Where(oo => oo.id == newPosConfig.id)
                    .FirstOrDefault();
                if (opt != null)
                {
                    // IsNullOrEmpty is used here, so a whitespace-only localid on the downloaded
                    // record is kept rather than replaced by the old row's.
                    if (string.IsNullOrEmpty(newPosConfig.localid))
                    {
                        newPosConfig.localid = opt.localid;
                    }
                    cashierData.PosConfig.DeleteOnSubmit(opt);
                }
                else
                {
                    newPosConfig.localid = Guid.NewGuid().ToString();
                }
                cashierData.PosConfig.InsertOnSubmit(newPosConfig);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosConfig 异常", ex);
            }
        }

        /// <summary>
        /// POS操作权限
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoPosAuthority(PosAuthority posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // No localid is assigned on any path here, so authority rows are stored with
                // whatever localid they arrive with.
                if (_isFirstDownload)
                {
                    cashierData.PosAuthority.InsertOnSubmit(posnew);
                    return;
                }

                // Replace by id: a matching row is queued for deletion and the downloaded record
                // is inserted in its place, with no isdeleted check.
                var newdiet = cashierData.PosAuthority.Where(oo => oo.id == posnew.id)
                    .FirstOrDefault();
                if (newdiet != null)
                {
                    cashierData.PosAuthority.DeleteOnSubmit(newdiet);
                }
                cashierData.PosAuthority.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosAuthority 异常", ex);
            }
        }

        /// <summary>
        /// 活动促销处理
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoPosDietPromotionBuyGive(PosDietPromotionBuyGive posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }

                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosDietPromotionBuyGive.InsertOnSubmit(posnew);
                    return;
                }

                var newdiet = cashierData.PosDietPromotionBuyGive
                    .Where(oo => oo.id == posnew.id).FirstOrDefault();

                // The replacement takes over the old row's localid, overwriting any localid on the
                // downloaded record, so the localid stays the same across syncs. DoPosPromotion
                // and DoGoodsUnit issue a new one instead.
                if (newdiet != null)
                {
                    posnew.localid = newdiet.localid;
                    cashierData.PosDietPromotionBuyGive.DeleteOnSubmit(newdiet);
                }
                else
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }
                cashierData.PosDietPromotionBuyGive.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosDietPromotionBuyGive 异常", ex);
            }
        }

        /// <summary>
        /// 会员档次，。。
        /// </summary>
        /// <param name="posnew"></param>
        /// <param name="cashierData"></param>
        private void DoPosMemberGrade(PosMemberGrade posnew, CashierDataContext cashierData)
        {
            try
            {
                if (cashierData.Connection.State == ConnectionState.Closed)
                {
                    cashierData.Connection.Open();
                }
                // On first download the grade gets a fresh localid and is inserted without a
                // lookup.
                if (_isFirstDownload)
                {
                    posnew.localid = Guid.NewGuid().ToString();
                    cashierData.PosMemberGrade.InsertOnSubmit(posnew);
                    return;
                }
                var newdiet = cashierData.PosMemberGrade.Where(x => x.id == posnew.id).FirstOrDefault();
                // The old row is deleted, but its localid is not carried over. The new record
                // keeps the localid it arrived with, or gets a fresh GUID when that is null or
                // empty.
                if (newdiet != null)
                {
                    cashierData.PosMemberGrade.DeleteOnSubmit(newdiet);
                }

                if (string.IsNullOrEmpty(posnew.localid))
                {
                    posnew.localid = Guid.NewGuid().ToString();
                }

                cashierData.PosMemberGrade.InsertOnSubmit(posnew);
            }
            catch (Exception ex)
            {
                _log.Error("DoPosMemberGrade 异常", ex);
            }
        }
        #endregion

    }
}
