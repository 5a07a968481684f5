/*
 * Turns one downloaded table's rows into local database work for the cashier store. GetBatchSql
 * picks a branch by the fully qualified type name of the rows. For most tables it then does one of
 * two things: it hands the rows to a per-table Do... method that works against cashierData
 * directly, or it clears the local table at once and returns INSERT statements for the caller to
 * run. The choice reads two pieces of shared state, CurrUserLogin.IsMelnolia and the
 * _isFirstDownload field, and the GoodsUnit case also refills the _syncGoodsUnit field. Deletes
 * execute here immediately while inserts are only returned, so the caller must run the returned
 * list afterwards.
 */
using belbebex.pos.data;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosWeb
{
    using PosConfig = belbebex.pos.model.cashierdb.table.PosConfig;
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;

    public partial class PosWebBC
    {
        /// <summary>
        /// 获取需要执行的sql语句
        /// </summary>
        /// <param name="tableFullName">表名</param>
        /// <param name="dataList">数据</param>
        /// <returns></returns>
        private List<String> GetBatchSql(string tableFullName, List<object> dataList, CashierDataContext cashierData, bool isFirstCommit = false)
        {
            // Starts empty and is replaced only by a full-reload branch or by the PosMenuGoods
            // incremental branch. Every other incremental branch hands its rows to a Do... method
            // and leaves this list empty, so the caller gets zero statements back for those tables
            // even though rows were processed.
            List<String> sqlList = new List<String>();
            // Null or empty input returns an empty list before any delete runs. An empty download
            // therefore never clears a local table, and none of the branches below ever sees zero
            // rows.
            if (dataList == null || dataList.Count == 0)
            {
                return sqlList;
            }

            // Matching is on the exact full type name string. A name with no case here falls
            // through the switch and returns the empty list without touching the database or
            // raising an error. Moving or renaming a model class stops its sync unless the label
            // here is changed with it.
            switch (tableFullName)
            {
                //操作员记录
                case "belbebex.pos.model.cashierdb.table.PosEmployeer":
                    {
                        // PosEmployeer has no incremental path and does not read IsMelnolia or
                        // _isFirstDownload. The table is wiped right away through ExecuteCommand,
                        // while the inserts are only built, so it stays empty until the caller
                        // runs the returned statements.
                        cashierData.ExecuteCommand(CashierDataHelper.GetBatchDeleteSql<PosEmployeer>());
                        List<PosEmployeer> macUserList = new List<PosEmployeer>();
                        // The typed foreach casts each object. An element that is not a
                        // PosEmployeer throws InvalidCastException, and by that point the delete
                        // above has already executed.
                        foreach (PosEmployeer item in dataList)
                        {
                            // A fresh GUID overwrites whatever localid the downloaded row carried.
                            // Each full reload therefore gives every row a new local key, and a
                            // previously stored localid will not match any row afterwards.
                            item.localid = Guid.NewGuid().ToString();
                            macUserList.Add(item);
                        }
                        // Only the rows gathered above become statements. Running them, and doing
                        // so after the delete, is left to the caller.
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosEmployeer>(macUserList);
                    }
                    break;
                //操作员   判断是否需要进行增量更新
                case "belbebex.pos.model.cashierdb.table.PosEmployee":
                    // Incremental path: used only when the login is not IsMelnolia and this is not the
                    // first download. Rows are applied one at a time through DoPosEmployee and
                    // nothing is returned for batch insert. Any other combination clears the table
                    // and re-inserts everything.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosEmployee item in dataList)
                        {
                            // DoPosEmployee is called once per row with the shared cashierData
                            // context. A batch of 500 employees means 500 separate calls here and
                            // no returned SQL.
                            DoPosEmployee(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PosEmployee>("Employee", cashierData, isFirstCommit);

                        // The full path clears the Employee table through DeleteTable, passing
                        // isFirstCommit along, before any insert statement exists.
                        List<PosEmployee> posEmployeeList = new List<PosEmployee>();
                        foreach (PosEmployee item in dataList)
                        {
                            // localid is regenerated only on this full path. On the incremental
                            // path DoPosEmployee receives each row with the localid it was
                            // downloaded with.
                            item.localid = Guid.NewGuid().ToString();
                            posEmployeeList.Add(item);
                        }
                        // The same objects that were just stamped with new localids are turned
                        // into INSERT statements, one list for the whole batch.
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosEmployee>(posEmployeeList);
                    }
                    break;
                //商品规格
                case "belbebex.pos.model.cashierdb.table.GoodsSpec":
                    // Same gate as for employees: the per-row path runs only when IsMelnolia is
                    // false and _isFirstDownload is false. For example, IsMelnolia false with
                    // _isFirstDownload true takes the else branch and clears GoodsSpec, and
                    // IsMelnolia true always clears it whatever _isFirstDownload holds.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (GoodsSpec item in dataList)
                        {
                            // Rows go to DoGoodsSpec one at a time, and the shared context is
                            // passed so that method can act on the local store directly.
                            DoGoodsSpec(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<GoodsSpec>("GoodsSpec", cashierData, isFirstCommit);
                        // The downloaded rows replace the cleared GoodsSpec table wholesale, each
                        // with a newly generated localid.
                        List<GoodsSpec> syncGoodsSpec = new List<GoodsSpec>();
                        foreach (GoodsSpec item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            syncGoodsSpec.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<GoodsSpec>(syncGoodsSpec);
                    }
                    break;
                //商品单位
                case "belbebex.pos.model.cashierdb.table.GoodsUnit":
                    // _syncGoodsUnit is replaced with a new list on every GoodsUnit call, before
                    // either branch runs. After this case it holds exactly this batch's rows and
                    // nothing from earlier batches, because both branches add every row to it.
                    _syncGoodsUnit = new List<GoodsUnit>();
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (GoodsUnit item in dataList)
                        {
                            DoGoodsUnit(item, cashierData);
                            // The row is added after DoGoodsUnit has run, so the list holds the
                            // same object that method received, including any changes made to it.
                            _syncGoodsUnit.Add(item);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<GoodsUnit>("GoodsUnit", cashierData, isFirstCommit);
                        // The local list feeds the insert statements, while _syncGoodsUnit keeps
                        // the same rows for use outside this method.
                        List<GoodsUnit> syncGoodsUnit = new List<GoodsUnit>();
                        foreach (GoodsUnit item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            syncGoodsUnit.Add(item);
                            // The same object goes into both lists, so _syncGoodsUnit also sees
                            // the freshly assigned localid.
                            _syncGoodsUnit.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<GoodsUnit>(syncGoodsUnit);
                    }
                    break;
                //规格分组关联
                case "belbebex.pos.model.cashierdb.table.GoodsSpecGroupR":
                    //清空表
                    cashierData.ExecuteCommand(CashierDataHelper.GetBatchDeleteSql<GoodsSpecGroupR>());
                    // GoodsSpecGroupR ignores IsMelnolia and _isFirstDownload. Its table is always
                    // cleared immediately by the generated delete statement and fully reloaded,
                    // and rows keep the localid they arrived with because none is assigned here.
                    List<GoodsSpecGroupR> goodsSpecGroupRList = new List<GoodsSpecGroupR>();
                    foreach (GoodsSpecGroupR item in dataList)
                    {
                        goodsSpecGroupRList.Add(item);
                    }
                    sqlList = CashierDataHelper.GetBatchInsertSQL<GoodsSpecGroupR>(goodsSpecGroupRList);
                    break;
                //商品类别
                case "belbebex.pos.model.cashierdb.table.Category":
                    // Category follows the per-row incremental pattern. On the full path the
                    // clearing call receives the name CategoryV2, which does not match the type
                    // name.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (Category item in dataList)
                        {
                            DoCategory(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<Category>("CategoryV2", cashierData, isFirstCommit);

                        // New localids are assigned before the insert statements are built, so
                        // each category gets a fresh key on every full reload.
                        List<Category> categoryList = new List<Category>();
                        foreach (Category item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            categoryList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<Category>(categoryList);
                    }
                    break;
                //子套餐分组
                case "belbebex.pos.model.cashierdb.table.PackageGroupGoods":
                    // PackageGroupGoods uses the same gate; its full path passes the name
                    // PackageGroup to DeleteTable.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PackageGroupGoods item in dataList)
                        {
                            DoPackageGroupGoods(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PackageGroupGoods>("PackageGroup", cashierData, isFirstCommit);

                        // Rows replace the cleared table and each gets a new GUID as localid.
                        List<PackageGroupGoods> packageGroupGoodsList = new List<PackageGroupGoods>();
                        foreach (PackageGroupGoods item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            packageGroupGoodsList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PackageGroupGoods>(packageGroupGoodsList);
                    }
                    break;
                //配置信息
                case "belbebex.pos.model.cashierdb.table.PosConfig":
                    // PosConfig rows are applied one by one when the incremental condition holds;
                    // otherwise the PosConfig table is cleared and reloaded.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosConfig item in dataList)
                        {
                            DoPosConfig(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PosConfig>("PosConfig", cashierData, isFirstCommit);

                        // Configuration rows are collected with new localids for the batch insert.
                        List<PosConfig> posConfigList = new List<PosConfig>();
                        foreach (PosConfig item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            posConfigList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosConfig>(posConfigList);
                    }
                    break;
                //权限
                case "belbebex.pos.model.cashierdb.table.PosAuthority":
                    // Authority rows use the same gate. On the full path the table name passed to
                    // DeleteTable is Res.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosAuthority item in dataList)
                        {
                            DoPosAuthority(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PosAuthority>("Res", cashierData, isFirstCommit);

                        // Unlike most full-reload cases, these rows are inserted without a new
                        // localid, so they keep whatever value the download set.
                        List<PosAuthority> posAuthorityList = new List<PosAuthority>();
                        foreach (PosAuthority item in dataList)
                        {
                            posAuthorityList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosAuthority>(posAuthorityList);
                    }
                    break;
                //支付方式
                case "belbebex.pos.model.cashierdb.table.PosPayment":
                    // Payment rows are applied per row through DoPosPayment when the incremental
                    // condition holds.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosPayment item in dataList)
                        {
                            DoPosPayment(item, cashierData);
                        }
                    }
                    else
                    {
                        // PosPayment, Branch, PosMember and PosMemberGrade clear their tables by
                        // running the generated batch delete directly instead of going through
                        // DeleteTable. isFirstCommit therefore plays no part for them, and the
                        // statement is logged at debug level before it executes.
                        string sql = CashierDataHelper.GetBatchDeleteSql<PosPayment>();
                        _log.DebugFormat("清空表 {0}", sql);
                        //清空表
                        cashierData.ExecuteCommand(sql);

                        List<PosPayment> posPaymentList = new List<PosPayment>();
                        foreach (PosPayment item in dataList)
                        {
                            // Each payment row gets a new GUID before the insert list is built.
                            item.localid = Guid.NewGuid().ToString();
                            posPaymentList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosPayment>(posPaymentList);
                    }
                    break;
                //门店信息
                case "belbebex.pos.model.cashierdb.table.Branch":
                    // Branch rows follow the per-row incremental pattern through DoBranch.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (Branch item in dataList)
                        {
                            DoBranch(item, cashierData);
                        }
                    }
                    else
                    {
                        // Same direct, logged delete as for PosPayment, so the Branch table is
                        // empty from here until the caller runs the returned inserts.
                        string sql = CashierDataHelper.GetBatchDeleteSql<Branch>();
                        _log.DebugFormat("清空表 {0}", sql);
                        //清空表
                        cashierData.ExecuteCommand(sql);

                        List<Branch> branchList = new List<Branch>();
                        foreach (Branch item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            branchList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<Branch>(branchList);
                    }
                    break;
                //会员表
                case "belbebex.pos.model.cashierdb.table.PosMember":
                    // Member rows are passed one at a time to DoPosMember when incremental updates
                    // apply.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosMember item in dataList)
                        {
                            DoPosMember(item, cashierData);
                        }
                    }
                    else
                    {
                        // The member table is cleared by the logged generated delete, without
                        // DeleteTable or isFirstCommit.
                        string sql = CashierDataHelper.GetBatchDeleteSql<PosMember>();
                        _log.DebugFormat("清空表 {0}", sql);
                        //清空表
                        cashierData.ExecuteCommand(sql);

                        List<PosMember> posMemberList = new List<PosMember>();
                        foreach (PosMember item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            posMemberList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosMember>(posMemberList);
                    }
                    break;
                //会员等级
                case "belbebex.pos.model.cashierdb.table.PosMemberGrade":
                    // Member grade rows follow the same per-row incremental pattern through
                    // DoPosMemberGrade.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosMemberGrade item in dataList)
                        {
                            DoPosMemberGrade(item, cashierData);
                        }
                    }
                    else
                    {
                        // Cleared by the generated delete and logged, as for the other member
                        // tables.
                        string sql = CashierDataHelper.GetBatchDeleteSql<PosMemberGrade>();
                        _log.DebugFormat("清空表 {0}", sql);
                        //清空表
                        cashierData.ExecuteCommand(sql);

                        List<PosMemberGrade> posMemberGradeList = new List<PosMemberGrade>();
                        foreach (PosMemberGrade item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            posMemberGradeList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosMemberGrade>(posMemberGradeList);
                    }
                    break;
                //退货原因
                case "belbebex.pos.model.cashierdb.table.GiveBackReason":
                    // Return reasons use the standard gate; the full path clears GiveBackReason
                    // through DeleteTable.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (GiveBackReason item in dataList)
                        {
                            DoGiveBackReason(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<GiveBackReason>("GiveBackReason", cashierData, isFirstCommit);

                        // Each reason gets a new localid before insertion.
                        List<GiveBackReason> giveBackReasonList = new List<GiveBackReason>();
                        foreach (GiveBackReason item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            giveBackReasonList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<GiveBackReason>(giveBackReasonList);
                    }
                    break;
                //菜单信息
                case "belbebex.pos.model.cashierdb.table.PosMenu":
                    // Menu rows go through DoPosMenu on the incremental path. On the full path the
                    // name given to DeleteTable is Menu3.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosMenu item in dataList)
                        {
                            DoPosMenu(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PosMenu>("Menu3", cashierData, isFirstCommit);

                        // All downloaded menus replace the local ones, each with a fresh localid.
                        List<PosMenu> posMenuList = new List<PosMenu>();
                        foreach (PosMenu item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            posMenuList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosMenu>(posMenuList);
                    }
                    break;
                //菜单商品关系表
                case "belbebex.pos.model.cashierdb.table.PosMenuGoods":
                    // PosMenuGoods is the one incremental case that can still return insert
                    // statements. DoPosMenuGoods gets the whole batch at once, and any objects it
                    // returns are turned into SQL for the caller.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload) && dataList.Count > 0)
                    {
                        // ConvertAll with a cast builds a typed list; an element of another type
                        // throws InvalidCastException at this point.
                        List<PosMenuGoods> posMenuGoodsList = dataList.ConvertAll((pmg) =>
                        {
                            return (PosMenuGoods)pmg;
                        });
                        // The returned objects are the only source of statements in this branch. A
                        // null or empty result leaves sqlList empty, so nothing is returned for
                        // the caller to insert.
                        List<object> menuGoodsList = DoPosMenuGoods(posMenuGoodsList, cashierData);
                        if (menuGoodsList != null && menuGoodsList.Count > 0)
                        {
                            // Called without a type argument because the result is a List<object>
                            // rather than a typed list.
                            sqlList = CashierDataHelper.GetBatchInsertSQL(menuGoodsList);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PosMenuGoods>("MenuGoods3", cashierData, isFirstCommit);
                        // The full path clears MenuGoods3 through DeleteTable and reloads every
                        // row with a new localid.
                        List<PosMenuGoods> posMenuGoodsList = new List<PosMenuGoods>();
                        foreach (PosMenuGoods item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            posMenuGoodsList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosMenuGoods>(posMenuGoodsList);
                    }
                    break;
                // PosArea rows go through DoPosArea per row; the full path clears BranchArea.
                case "belbebex.pos.model.cashierdb.table.PosArea":
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosArea item in dataList)
                        {
                            DoPosArea(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PosArea>("BranchArea", cashierData, isFirstCommit);

                        // Area rows get new localids before the insert list is built.
                        List<PosArea> posPosArea = new List<PosArea>();
                        foreach (PosArea item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            posPosArea.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosArea>(posPosArea);
                    }
                    break;
                //营业区域 桌位关系表
                case "belbebex.pos.model.cashierdb.table.PosTable":
                    // Table rows go through DoPosTable per row on the incremental path; the full
                    // path clears BranchTable.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PosTable item in dataList)
                        {
                            DoPosTable(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PosTable>("BranchTable", cashierData, isFirstCommit);

                        // Every table row gets a new GUID as localid before insertion.
                        List<PosTable> posTableList = new List<PosTable>();
                        foreach (PosTable item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            posTableList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PosTable>(posTableList);
                    }
                    break;
                //门店菜单关联
                case "belbebex.pos.model.cashierdb.table.BranchMenuR3":
                    // This incremental path collects the whole batch and makes a single
                    // DoBranchMenuR3 call instead of one call per row. Rows keep their downloaded
                    // localid on this path.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        List<BranchMenuR3> branchMenuList = new List<BranchMenuR3>();
                        foreach (BranchMenuR3 item in dataList)
                        {
                            branchMenuList.Add(item);
                        }
                        DoBranchMenuR3(branchMenuList, cashierData);
                    }
                    else
                    {
                        //清空表
                        DeleteTable<BranchMenuR3>("BranchMenuR3", cashierData, isFirstCommit);

                        // The full path assigns new localids to the branch-menu rows and returns
                        // their inserts.
                        List<BranchMenuR3> branchMenuList = new List<BranchMenuR3>();
                        foreach (BranchMenuR3 item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            branchMenuList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<BranchMenuR3>(branchMenuList);
                    }
                    break;

                //商品出货摊位信息
                case "belbebex.pos.model.cashierdb.table.tracestallinfo":
                    {
                        // tracestallinfo has no incremental path. It is always cleared by the
                        // logged generated delete and fully reloaded, whatever IsMelnolia or
                        // _isFirstDownload hold.
                        string sql = CashierDataHelper.GetBatchDeleteSql<tracestallinfo>();
                        _log.DebugFormat("清空表 {0}", sql);
                        //清空表
                        cashierData.ExecuteCommand(sql);

                        // Stall rows get fresh localids before the insert statements are built.
                        List<tracestallinfo> tracestallinfoList = new List<tracestallinfo>();
                        foreach (tracestallinfo item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            tracestallinfoList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<tracestallinfo>(tracestallinfoList);
                    }
                    break;
                //商品出货摊位详情信息
                case "belbebex.pos.model.cashierdb.table.tracegoodsindetail":
                    // Trace detail rows are handed to Dotracegoodsindetail as one list on the
                    // incremental path. The full path clears TraceGoodsInDetail.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        List<tracegoodsindetail> tracegoodsindetailList = new List<tracegoodsindetail>();
                        foreach (tracegoodsindetail item in dataList)
                        {
                            tracegoodsindetailList.Add(item);
                        }
                        Dotracegoodsindetail(tracegoodsindetailList, cashierData);
                    }
                    else
                    {
                        //清空表
                        DeleteTable<tracegoodsindetail>("TraceGoodsInDetail", cashierData, isFirstCommit);

                        // Detail rows are reloaded wholesale, each with a new localid.
                        List<tracegoodsindetail> tracegoodsindetailList = new List<tracegoodsindetail>();
                        foreach (tracegoodsindetail item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            tracegoodsindetailList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<tracegoodsindetail>(tracegoodsindetailList);
                    }
                    break;
                //商品条码表
                case "belbebex.pos.model.cashierdb.table.GoodsBarCodeR":
                    // Barcode rows also go to their Do... method as a single batch,
                    // DoGoodsBarCodeR, rather than row by row.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        List<GoodsBarCodeR> goodsBarCodeRList = new List<GoodsBarCodeR>();
                        foreach (GoodsBarCodeR item in dataList)
                        {
                            goodsBarCodeRList.Add(item);
                        }
                        DoGoodsBarCodeR(goodsBarCodeRList, cashierData);
                    }
                    else
                    {
                        //清空表
                        DeleteTable<GoodsBarCodeR>("GoodsBarCodeR", cashierData, isFirstCommit);

                        // Barcode rows are regenerated with new localids after GoodsBarCodeR has
                        // been cleared.
                        List<GoodsBarCodeR> goodsBarCodeRList = new List<GoodsBarCodeR>();
                        foreach (GoodsBarCodeR item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            goodsBarCodeRList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<GoodsBarCodeR>(goodsBarCodeRList);
                    }
                    break;
                //云小票打印方案
                case "belbebex.pos.model.cashierdb.table.CustomizeBillPrint":
                    // Print schemes are handed to DoCustomizeBillPrint as one list on the
                    // incremental path, unchanged from the download.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        List<CustomizeBillPrint> customizeBillPrintList = new List<CustomizeBillPrint>();
                        foreach (CustomizeBillPrint item in dataList)
                        {
                            customizeBillPrintList.Add(item);
                        }
                        DoCustomizeBillPrint(customizeBillPrintList, cashierData);
                    }
                    else
                    {
                        // The full path does not empty the whole table. It deletes only rows whose
                        // type equals a type in the incoming batch, so print schemes of other
                        // types stay in place.
                        if (dataList.Count > 0)
                        {
                            // One condition string is built per downloaded row. For example, a row
                            // whose type is A1 yields " type = 'A1' ". The list goes to
                            // GetBatchDeleteSqlByParameter together with false, and two rows with
                            // the same type produce two identical conditions.
                            var sql = CashierDataHelper.GetBatchDeleteSqlByParameter<CustomizeBillPrint>(dataList.Select(item =>
                            {
                                // "as" is used rather than a cast, so an element of another type
                                // yields an empty condition that the Where below drops. The typed
                                // foreach further down still casts every element.
                                CustomizeBillPrint entity = item as CustomizeBillPrint;
                                if (entity != null)
                                {
                                    // Single quotes in the value are doubled before it is placed
                                    // between quotes, so a type of O'K becomes 'O''K'. A null
                                    // result falls back to an empty string, giving " type = '' ",
                                    // which still passes the whitespace filter.
                                    return " type = '" + (Convert.ToString(entity.type) ?? string.Empty).Replace("'", "''") + "' ";

                                }
                                else
                                {
                                    return string.Empty;
                                }
                            })
                            .Where(item => !string.IsNullOrWhiteSpace(item)).ToList(), false);

                            // The built delete is logged and then executed immediately, before any
                            // insert statement exists.
                            _log.DebugFormat("清空表 {0}", sql);
                            //清空表
                            cashierData.ExecuteCommand(sql);
                        }

                        // Each scheme gets a new localid and is then overwritten with fixed local
                        // settings before insertion.
                        List<CustomizeBillPrint> customizeBillPrintList = new List<CustomizeBillPrint>();
                        foreach (CustomizeBillPrint item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            // All downloaded schemes get the same local values, replacing whatever
                            // came down: every flag true, bottomblankcount 5, printcount 1,
                            // posprintid empty, and printotherorder, isWholePrint and isChuDaPrint
                            // set to 1. These values are applied only on this full path.
                            item.isSettlement = true;
                            item.isDelivery = true;
                            item.isVipStored = true;
                            item.bottomblankcount = 5;
                            item.isEnabled = true;
                            item.printcount = 1;
                            item.posprintid = "";
                            item.printotherorder = 1;
                            item.isWholePrint = 1;
                            item.isChuDaPrint = 1;
                            customizeBillPrintList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<CustomizeBillPrint>(customizeBillPrintList);
                    }
                    break;
                //出货商品信息
                case "belbebex.pos.model.cashierdb.table.TraceOutGoodsInfo":
                    // Outgoing goods rows go to DoTraceOutGoodsInfo as one list on the incremental
                    // path.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        List<TraceOutGoodsInfo> traceOutGoodsInfoList = new List<TraceOutGoodsInfo>();
                        foreach (TraceOutGoodsInfo item in dataList)
                        {
                            traceOutGoodsInfoList.Add(item);
                        }
                        DoTraceOutGoodsInfo(traceOutGoodsInfoList, cashierData);
                    }
                    else
                    {
                        //清空表
                        DeleteTable<TraceOutGoodsInfo>("TraceOutGoodsInfo", cashierData, isFirstCommit);

                        // After TraceOutGoodsInfo is cleared, rows are collected with fresh
                        // localids for insertion.
                        List<TraceOutGoodsInfo> traceOutGoodsInfoList = new List<TraceOutGoodsInfo>();
                        foreach (TraceOutGoodsInfo item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            traceOutGoodsInfoList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<TraceOutGoodsInfo>(traceOutGoodsInfoList);
                    }
                    break;
                //规格分组
                case "belbebex.pos.model.cashierdb.table.SpecGroup":
                    // Spec groups are handed to DoSpecGroup as a whole list when incremental
                    // updates apply.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        List<SpecGroup> specGroupList = new List<SpecGroup>();
                        foreach (SpecGroup item in dataList)
                        {
                            specGroupList.Add(item);
                        }
                        DoSpecGroup(specGroupList, cashierData);
                    }
                    else
                    {
                        //清空表
                        DeleteTable<SpecGroup>("SpecGroup", cashierData, isFirstCommit);

                        // The full path clears SpecGroup and reloads every row with a new localid.
                        List<SpecGroup> specGroupList = new List<SpecGroup>();
                        foreach (SpecGroup item in dataList)
                        {
                            item.localid = Guid.NewGuid().ToString();
                            specGroupList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<SpecGroup>(specGroupList);
                    }
                    break;
                //自定义插件定义表
                case "belbebex.pos.model.cashierdb.table.SysPosPlugins":
                    {
                        // SysPosPlugins is always cleared by the logged generated delete and
                        // reloaded, with no incremental branch and no localid assignment.
                        string sql = CashierDataHelper.GetBatchDeleteSql<SysPosPlugins>();
                        _log.DebugFormat("清空表 {0}", sql);
                        //清空表
                        cashierData.ExecuteCommand(sql);
                        List<SysPosPlugins> oPosPluginList = new List<SysPosPlugins>();
                        foreach (SysPosPlugins item in dataList)
                        {
                            oPosPluginList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<SysPosPlugins>(oPosPluginList);
                    }
                    break;
                //租户化配置表
                case "belbebex.pos.model.cashierdb.table.TenantConfig":
                    // Tenant configuration rows go through DoTenantConfig per row. On the full
                    // path they are inserted as downloaded, with no new localid.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (TenantConfig item in dataList)
                        {
                            DoTenantConfig(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<TenantConfig>("TenantConfig", cashierData, isFirstCommit);
                        List<TenantConfig> oTenantConfigList = new List<TenantConfig>();
                        foreach (TenantConfig item in dataList)
                        {
                            oTenantConfigList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<TenantConfig>(oTenantConfigList);
                    }
                    break;
                //商品品牌库
                case "belbebex.pos.model.cashierdb.table.BrandV4":
                    // BrandV4, the Promotion...V4 tables and QrFoodOrderSet follow the per-row
                    // incremental pattern. On the full path they clear through DeleteTable using
                    // the type name and insert rows without assigning a localid.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (BrandV4 item in dataList)
                        {
                            DoBrandV4(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<BrandV4>("BrandV4", cashierData, isFirstCommit);

                        // Brand rows are copied into a typed list unchanged and returned as
                        // inserts.
                        List<BrandV4> posBrandV4 = new List<BrandV4>();
                        foreach (BrandV4 item in dataList)
                        {
                            posBrandV4.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<BrandV4>(posBrandV4);
                    }
                    break;
                //促销方案品牌表
                case "belbebex.pos.model.cashierdb.table.PromotionBrandV4":
                    // Promotion-to-brand rows are applied per row through DoPromotionBrandV4 on
                    // the incremental path.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PromotionBrandV4 item in dataList)
                        {
                            DoPromotionBrandV4(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PromotionBrandV4>("PromotionBrandV4", cashierData, isFirstCommit);

                        List<PromotionBrandV4> posPromotionBrandV4 = new List<PromotionBrandV4>();
                        foreach (PromotionBrandV4 item in dataList)
                        {
                            posPromotionBrandV4.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PromotionBrandV4>(posPromotionBrandV4);
                    }
                    break;
                //促销方案类目表
                case "belbebex.pos.model.cashierdb.table.PromotionCategoryV4":
                    // Promotion-to-category rows are handled the same way, per row or by full
                    // clear and reload.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PromotionCategoryV4 item in dataList)
                        {
                            DoPromotionCategoryV4(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PromotionCategoryV4>("PromotionCategoryV4", cashierData, isFirstCommit);

                        List<PromotionCategoryV4> posPromotionCategoryV4 = new List<PromotionCategoryV4>();
                        foreach (PromotionCategoryV4 item in dataList)
                        {
                            posPromotionCategoryV4.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PromotionCategoryV4>(posPromotionCategoryV4);
                    }
                    break;
                //促销方案会员表
                case "belbebex.pos.model.cashierdb.table.PromotionCustomerV4":
                    // Promotion-to-customer rows use the same gate and per-row Do... call.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PromotionCustomerV4 item in dataList)
                        {
                            DoPromotionCustomerV4(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PromotionCustomerV4>("PromotionCustomerV4", cashierData, isFirstCommit);

                        List<PromotionCustomerV4> posPromotionCustomerV4 = new List<PromotionCustomerV4>();
                        foreach (PromotionCustomerV4 item in dataList)
                        {
                            posPromotionCustomerV4.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PromotionCustomerV4>(posPromotionCustomerV4);
                    }
                    break;
                //促销方案主体表
                case "belbebex.pos.model.cashierdb.table.PromotionPlanV4":
                    // Promotion plan rows are applied individually or replaced wholesale, keeping
                    // their downloaded localid on both paths.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PromotionPlanV4 item in dataList)
                        {
                            DoPromotionPlanV4(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PromotionPlanV4>("PromotionPlanV4", cashierData, isFirstCommit);

                        List<PromotionPlanV4> posPromotionPlanV4 = new List<PromotionPlanV4>();
                        foreach (PromotionPlanV4 item in dataList)
                        {
                            posPromotionPlanV4.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PromotionPlanV4>(posPromotionPlanV4);
                    }
                    break;
                //促销方案供应商表
                case "belbebex.pos.model.cashierdb.table.PromotionSupplierV4":
                    // Promotion-to-supplier rows follow the same pattern with no localid changes.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (PromotionSupplierV4 item in dataList)
                        {
                            DoPromotionSupplierV4(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<PromotionSupplierV4>("PromotionSupplierV4", cashierData, isFirstCommit);

                        List<PromotionSupplierV4> posPromotionSupplierV4 = new List<PromotionSupplierV4>();
                        foreach (PromotionSupplierV4 item in dataList)
                        {
                            posPromotionSupplierV4.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<PromotionSupplierV4>(posPromotionSupplierV4);
                    }
                    break;
                //扫码点菜开关设置
                case "belbebex.pos.model.cashierdb.table.QrFoodOrderSet":
                    // QR ordering switch rows go through DoQrFoodOrderSet per row, or are reloaded
                    // as downloaded.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (QrFoodOrderSet item in dataList)
                        {
                            DoQrFoodOrderSet(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<QrFoodOrderSet>("QrFoodOrderSet", cashierData, isFirstCommit);

                        List<QrFoodOrderSet> posQrFoodOrderSet = new List<QrFoodOrderSet>();
                        foreach (QrFoodOrderSet item in dataList)
                        {
                            posQrFoodOrderSet.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<QrFoodOrderSet>(posQrFoodOrderSet);
                    }
                    break;

                //商品称设置信息表
                case "belbebex.pos.model.cashierdb.table.ScaleInfo":
                    // From here on the scale, ordering and self-weighing tables use a localId
                    // property (capital I). They set a new GUID on both paths, including just
                    // before each Do... call, so incremental rows also reach their Do... method
                    // with a fresh key instead of the downloaded one.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (ScaleInfo item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoScaleInfo(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<ScaleInfo>("ScaleInfo", cashierData, isFirstCommit);

                        List<ScaleInfo> ScaleInfoList = new List<ScaleInfo>();
                        foreach (ScaleInfo item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            // isUpload is set to true only on the full-reload path. Rows on the
                            // incremental path reach DoScaleInfo with whatever isUpload they were
                            // downloaded with.
                            item.isUpload = true;
                            ScaleInfoList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<ScaleInfo>(ScaleInfoList);
                    }
                    break;
                
                //称重商品类目表
                case "belbebex.pos.model.cashierdb.table.ScaleRangeCategory":
                    // Scale range categories get a new localId and are then applied per row
                    // through DoScaleRangeCategory.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (ScaleRangeCategory item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoScaleRangeCategory(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<ScaleRangeCategory>("ScaleRangeCategory", cashierData, isFirstCommit);

                        // The full path clears ScaleRangeCategory and reloads every row with a
                        // fresh localId.
                        List<ScaleRangeCategory> ScaleRangeCategoryList = new List<ScaleRangeCategory>();
                        foreach (ScaleRangeCategory item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            ScaleRangeCategoryList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<ScaleRangeCategory>(ScaleRangeCategoryList);
                    }
                    break;
                // Scale range goods follow the same pattern of a new localId and then a per-row
                // Do... call on the incremental path.
                case "belbebex.pos.model.cashierdb.table.ScaleRangeGoods":
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (ScaleRangeGoods item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoScaleRangeGoods(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        cashierData.ExecuteCommand(CashierDataHelper.GetBatchDeleteSql<ScaleRangeGoods>());
                        // On this full path the table is cleared twice in a row: first by the
                        // generated delete run directly, then through DeleteTable with
                        // isFirstCommit.
                        DeleteTable<ScaleRangeGoods>("ScaleRangeGoods", cashierData, isFirstCommit);

                        List<ScaleRangeGoods> ScaleRangeGoodsList = new List<ScaleRangeGoods>();
                        foreach (ScaleRangeGoods item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            ScaleRangeGoodsList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<ScaleRangeGoods>(ScaleRangeGoodsList);
                    }
                    break;
                // Scale range suppliers get a new localId on both paths, then go either to
                // DoScaleRangeSupplier or into the batch insert.
                case "belbebex.pos.model.cashierdb.table.ScaleRangeSupplier":
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (ScaleRangeSupplier item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoScaleRangeSupplier(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<ScaleRangeSupplier>("ScaleRangeSupplier", cashierData, isFirstCommit);

                        List<ScaleRangeSupplier> ScaleRangeSupplierList =new List<ScaleRangeSupplier>();
                        foreach (ScaleRangeSupplier item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            ScaleRangeSupplierList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<ScaleRangeSupplier>(ScaleRangeSupplierList);
                    }
                    break;
                //条码称按键设置
                case "belbebex.pos.model.cashierdb.table.ScaleHotkeys":
                    // Scale hotkey rows are applied per row through DoScaleHotKeys with a freshly
                    // generated localId.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (ScaleHotkeys item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoScaleHotKeys(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<ScaleHotkeys>("ScaleHotkeys", cashierData, isFirstCommit);

                        // The full path clears ScaleHotkeys and reloads every row with a new
                        // localId.
                        List<ScaleHotkeys> ScaleHotkeysList = new List<ScaleHotkeys>();
                        foreach (ScaleHotkeys item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            ScaleHotkeysList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<ScaleHotkeys>(ScaleHotkeysList);
                    }
                    break;
                    //点餐商品表
                case "belbebex.pos.model.cashierdb.table.OrderingGoods":
                    // Ordering goods rows get a new localId and are applied per row on the
                    // incremental path.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (OrderingGoods item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoOrderingGoods(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        cashierData.ExecuteCommand(CashierDataHelper.GetBatchDeleteSql<OrderingGoods>());

                        // The full path cleared OrderingGoods with the generated delete run
                        // directly and without logging, and each row now gets a new localId.
                        List<OrderingGoods> OrderingGoodsList = new List<OrderingGoods>();
                        foreach (OrderingGoods item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            OrderingGoodsList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<OrderingGoods>(OrderingGoodsList);
                    }
                    break;
                case "belbebex.pos.model.cashierdb.table.SelfWeighingGoods": //自助称重商品
                    // Self-weighing goods follow the same gate and per-row pattern, with a new
                    // localId on both paths.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (SelfWeighingGoods item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoSelfWeighingGoods(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<SelfWeighingGoods>("SelfWeighingGoods", cashierData, isFirstCommit);

                        List<SelfWeighingGoods> OrderingGoodsList = new List<SelfWeighingGoods>();
                        foreach (SelfWeighingGoods item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            OrderingGoodsList.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<SelfWeighingGoods>(OrderingGoodsList);
                    }
                    break;
                case "belbebex.pos.model.cashierdb.table.SelfWeighingOption": //自助称选项
                    // Self-weighing options are applied through DoSelfWeighingOption per row, or
                    // reloaded after SelfWeighingOption is cleared.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (SelfWeighingOption item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoSelfWeighingOption(item, cashierData);
                        }
                    }
                    else
                    {
                        //清空表
                        DeleteTable<SelfWeighingOption>("SelfWeighingOption", cashierData, isFirstCommit);

                        List<SelfWeighingOption> posSelfWeighingOption = new List<SelfWeighingOption>();
                        foreach (SelfWeighingOption item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            posSelfWeighingOption.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<SelfWeighingOption>(posSelfWeighingOption);
                    }
                    break;
                case "belbebex.pos.model.cashierdb.table.SelfWeighingRequire": //自助称要求
                    // Self-weighing requirements use the same gate. Their full path clears the
                    // table with the generated delete run directly rather than through
                    // DeleteTable.
                    if ((!CurrUserLogin.IsMelnolia) && (!_isFirstDownload))
                    {
                        foreach (SelfWeighingRequire item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            DoSelfWeighingRequire(item, cashierData);
                        }
                    }
                    else
                    {
                        cashierData.ExecuteCommand(CashierDataHelper.GetBatchDeleteSql<SelfWeighingRequire>());
                        List<SelfWeighingRequire> posSelfWeighingRequire = new List<SelfWeighingRequire>();
                        foreach (SelfWeighingRequire item in dataList)
                        {
                            item.localId = Guid.NewGuid().ToString();
                            posSelfWeighingRequire.Add(item);
                        }
                        sqlList = CashierDataHelper.GetBatchInsertSQL<SelfWeighingRequire>(posSelfWeighingRequire);
                    }
                    break;
            }
            // Full-reload branches return the statements built for their table. The deletes they
            // issued have already run, so a caller that drops this list leaves those tables empty.
            return sqlList;
        }
    }
}
