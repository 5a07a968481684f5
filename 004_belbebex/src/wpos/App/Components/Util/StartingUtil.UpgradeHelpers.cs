/*
 * Holds startup database upgrade steps and the helpers that move printing settings from the old
 * CustomizeBillPrint and PosPrintPlan rows into the BillScheme model. Versioned ExecSQL methods
 * build SQL text and hand it to AddTable, which runs it and counts already-exists or duplicate
 * errors as success, so a step can run again without failing. The migration helpers queue inserts
 * and deletes on a shared CashierDataContext, commit them with SubmitChanges, and recover a new
 * row's id by reading the highest id back, so each needs its insert to be the latest row in the
 * table.
 */
using DbLinq.Data.Linq;
using log4net;
using Newtonsoft.Json;
using belbebex.core.db;
using belbebex.core.db.sqlite;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.Properties;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Management;
using System.Text;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.Util
{
    public static partial class StartingUtil
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(StartingUtil));

        private static bool ExecSQL_3_40_0()
        {
            var sql = new StringBuilder();
            // Running this again makes SQLite report a duplicate column, which AddTable treats as
            // done; existing rows get 1 through the default.
            sql.Append(" ALTER TABLE Branch ADD isAllowNegativeStockSell integer NOT NULL DEFAULT 1; ");
            var result = StartingUtil.AddTable(sql.ToString(), "新增Branch表的isAllowNegativeStockSell字段");
            return result;
        }

        private static bool ExecSQL_3_40_3()
        {
            var sql = new StringBuilder();

            var tables = new[]
            {
                "exchang_check", // 交班小票,
                "recharge_certificate", // 充值凭证
                "distribution", // 分发单
                "produce", // 制作单
                "advance_statement" // 预结算单
            };

            foreach (var table in tables)
            {
                // For each listed type, non-default rows take the json of the default row of that
                // type; with no default row the subquery yields NULL and json becomes NULL, and
                // with several default rows SQLite uses the first one returned.
                sql.AppendFormat(" UPDATE CustomizeBillPrint SET json = (SELECT json FROM CustomizeBillPrint WHERE type = '{0}' AND isDefault = 1) WHERE type = '{0}' AND isDefault = 0; ", table);
            }


            var result = StartingUtil.AddTable(sql.ToString(), "修复新增打印方案json为空的bug");
            return result;
        }

        /// <summary>
        /// 添加表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        private static bool AddTable(string sql, string tablename)
        {
            bool result = true;
            try
            {
                Sqlite.ExecuteNonQuery(sql);
            }
            catch (SQLiteException e)
            {
                // SQL error or missing database No such table
                string message = e.Message;
                // Matches SQLite's message text: already exists comes from creating an existing
                // table and duplicate from adding an existing column, and both are logged and
                // returned as success.
                if (message.Contains("already exists"))
                {
                    result = true;
                    _log.Info(tablename + "已添加");
                }
                else if (message.Contains("duplicate"))
                {
                    result = true;
                    _log.Info(tablename + "已添加");
                }
                else
                {
                    // Any other SQLite error returns false and is logged at Info level with its
                    // message.
                    result = false;
                    _log.Info("添加" + tablename + "失败,发生错误" + message);
                }
            }
            catch (Exception e)
            {
                // Non-SQLite exceptions also return false and are logged together with the
                // exception.
                result = false;
                _log.Error("添加" + tablename + "失败", e);
            }

            // The completion line is logged both for a real change and for an already-applied one.
            if (result)
            {
                _log.Info("添加" + tablename + "完成");
            }

            return result;
        }

        /// <summary>
        /// 检查表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private static bool CheckTable(string sql)
        {
            // Despite this starting value, every exception path sets false, so the result is true
            // only when the statement runs without throwing.
            bool result = true; // 默认表存在 防止闪退
            try
            {
                Sqlite.ExecuteNonQuery(sql);
            }
            catch (SQLiteException e)
            {
                // SQL error or missing database No such table
                string message = e.Message;

                // The message tests only choose what is logged; no such table, no such column and
                // any other SQLite error all give false.
                if (message.Contains("no such table"))
                {
                    result = false; // 表不存在
                    _log.Info("表不存在");
                }
                else if (message.Contains("no such column"))
                {
                    result = false; // 列不存在
                    _log.Info("列不存在");
                }
                else
                {
                    result = false; // 默认判定为表不存在
                }
            }
            catch (Exception e)
            {
                _log.Error("CheckTable", e);
                result = false; // 认为表不存在
            }

            return result;
        }

        /// <summary>
        /// Repoints every print template and print plan whose posprintid equals oldid exactly to
        /// newid, so oldid "3" with newid 12 turns "3" into "12" but leaves "03" alone. Both tables
        /// change in memory and are saved by the single SubmitChanges at the end.
        /// </summary>
        internal static void UpdateLocalPrinterId(CashierDataContext mybasic, string oldid, int newid)
        {
            var orderscheme = from oo in mybasic.CustomizeBillPrint where oo.posprintid == oldid select oo;
            foreach (var item in orderscheme)
            {
                item.posprintid = newid.ToString();
            }
            var orderscheme1 = from oo in mybasic.PosPrintPlan where oo.posprintid == oldid select oo;
            foreach (var item in orderscheme1)
            {
                item.posprintid = newid.ToString();
            }

            mybasic.SubmitChanges();
        }

        /// <summary>
        /// Always inserts a new enabled Printer with paper_type 0 instead of looking one up, then
        /// returns the largest id in the table; that is the new row's id only while ids grow with
        /// each insert and no other writer adds a printer between SubmitChanges and the read.
        /// </summary>
        internal static int GetPrinterByNameType(CashierDataContext mybasic, int type_id, string name, string model_name, string manufacturer, string serial_number, int connect_state)
        {
            var printer = new Printer();
            printer.type_id = type_id;
            printer.name = name;
            printer.model_name = model_name;
            printer.manufacturer = manufacturer;
            printer.serial_number = serial_number;
            printer.connect_state = connect_state;
            printer.paper_type = 0;
            printer.enabled = (int)EnabledEnum.Enabled;
            mybasic.Printer.InsertOnSubmit(printer);
            mybasic.SubmitChanges();

            return mybasic.Printer.OrderBy(oo => oo.id).Last().id;
        }

        /// <summary>
        /// Creates a BillScheme from an old CustomizeBillPrint row for bill type billtypeid and
        /// returns its id. When the template name contains 默认方案, every existing scheme of that bill
        /// type whose name also contains it is queued for deletion with its rows in the matching
        /// per-type table, so the new default replaces the old one instead of adding a second; the
        /// deletes and the insert are saved by the one SubmitChanges.
        /// </summary>
        internal static int GetBillSchemeType(CashierDataContext mybasic, int billtypeid, CustomizeBillPrint customizeBillPrint)
        {
            if (!string.IsNullOrEmpty(customizeBillPrint.name))
            {
                if (customizeBillPrint.name.Contains("默认方案"))
                {
                    var billschemelist = mybasic.BillScheme.Where(oo => oo.bill_type_id == billtypeid && oo.name.Contains("默认方案"));
                    // ToList loads the schemes before their child rows are queued; the same query
                    // is enumerated again when the schemes themselves are queued below.
                    billschemelist.ToList().ForEach(
                        x =>
                        {
                            if (x.bill_type_id == (int)BillType.Settlement)
                                mybasic.BillSchemeSettlement.DeleteAllOnSubmit(mybasic.BillSchemeSettlement.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.AdvanceStatement)
                                mybasic.BillSchemeAdvanceStatement.DeleteAllOnSubmit(mybasic.BillSchemeAdvanceStatement.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.Refund)
                                mybasic.BillSchemeRefund.DeleteAllOnSubmit(mybasic.BillSchemeRefund.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.ClearGoods)
                                mybasic.BillSchemeClearGoods.DeleteAllOnSubmit(mybasic.BillSchemeClearGoods.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.Produce)
                                mybasic.BillSchemeProduce.DeleteAllOnSubmit(mybasic.BillSchemeProduce.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.Distribution)
                                mybasic.BillSchemeDistribution.DeleteAllOnSubmit(mybasic.BillSchemeDistribution.Where(o => o.scheme_id == x.id));
                        });
                    mybasic.BillScheme.DeleteAllOnSubmit(billschemelist);

                }
            }
            var billscheme = new BillScheme();
            billscheme.bill_type_id = billtypeid;
            billscheme.code = customizeBillPrint.localid;
            billscheme.name = customizeBillPrint.name;
            // Null or empty gives printer 0, "7" gives 7, and text that is not an integer such as
            // "abc" makes Convert.ToInt32 throw and also gives 0.
            if (string.IsNullOrEmpty(customizeBillPrint.posprintid))
            {
                billscheme.printer_id = 0;
            }
            else
            {
                try
                {
                    billscheme.printer_id = Convert.ToInt32(customizeBillPrint.posprintid);
                }
                catch
                {
                    billscheme.printer_id = 0;
                }

            }
            // A disabled template still becomes a scheme, but with a print count of 0.
            billscheme.print_num = customizeBillPrint.isEnabled ? customizeBillPrint.printcount : 0;
            // Links to the old template by its id. The PosPrintPlan overload has no template and stores 0.
            billscheme.template_id = customizeBillPrint.id;
            mybasic.BillScheme.InsertOnSubmit(billscheme);
            mybasic.SubmitChanges();

            return mybasic.BillScheme.OrderBy(oo => oo.id).Last().id;
        }

        /// <summary>
        /// Creates a BillScheme from an old PosPrintPlan row. A default plan clears old default
        /// schemes by plantype, not by billtypeid: 0 clears Settlement, AdvanceStatement, Refund
        /// and Distribution, 1 clears Produce, 2 clears ClearGoods, and any other plantype deletes
        /// nothing, each together with its child rows.
        /// </summary>
        internal static int GetBillSchemeType(CashierDataContext mybasic, int billtypeid, PosPrintPlan posPrintPlan, PosConfigUtil.PosConfigS PosConfig)
        {
            if (!string.IsNullOrEmpty(posPrintPlan.planname))
            {
                if (posPrintPlan.planname.Contains("默认方案"))
                {
                    if (posPrintPlan.plantype == 0)
                    {
                        var billschemelist = mybasic.BillScheme.Where(oo => (oo.bill_type_id == (int)BillType.Settlement
                            || oo.bill_type_id == (int)BillType.AdvanceStatement
                            || oo.bill_type_id == (int)BillType.Refund || oo.bill_type_id == (int)BillType.Distribution)
                             && oo.name.Contains("默认方案"));
                        billschemelist.ToList().ForEach(
                        x =>
                        {
                            if (x.bill_type_id == (int)BillType.Settlement)
                                mybasic.BillSchemeSettlement.DeleteAllOnSubmit(mybasic.BillSchemeSettlement.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.AdvanceStatement)
                                mybasic.BillSchemeAdvanceStatement.DeleteAllOnSubmit(mybasic.BillSchemeAdvanceStatement.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.Refund)
                                mybasic.BillSchemeRefund.DeleteAllOnSubmit(mybasic.BillSchemeRefund.Where(o => o.scheme_id == x.id));
                            if (x.bill_type_id == (int)BillType.Distribution)
                                mybasic.BillSchemeDistribution.DeleteAllOnSubmit(mybasic.BillSchemeDistribution.Where(o => o.scheme_id == x.id));
                        });
                        mybasic.BillScheme.DeleteAllOnSubmit(billschemelist);
                    }
                    else if (posPrintPlan.plantype == 1)
                    {
                        var billschemelist = mybasic.BillScheme.Where(oo => oo.bill_type_id == (int)BillType.Produce && oo.name.Contains("默认方案"));
                        billschemelist.ToList().ForEach(
                        x =>
                        {

                            mybasic.BillSchemeProduce.DeleteAllOnSubmit(mybasic.BillSchemeProduce.Where(o => o.scheme_id == x.id));
                        });
                        mybasic.BillScheme.DeleteAllOnSubmit(billschemelist);
                    }
                    else if (posPrintPlan.plantype == 2)
                    {
                        var billschemelist = mybasic.BillScheme.Where(oo => oo.bill_type_id == (int)BillType.ClearGoods && oo.name.Contains("默认方案"));
                        billschemelist.ToList().ForEach(
                        x =>
                        {
                            mybasic.BillSchemeClearGoods.DeleteAllOnSubmit(mybasic.BillSchemeClearGoods.Where(o => o.scheme_id == x.id));
                        });
                        mybasic.BillScheme.DeleteAllOnSubmit(billschemelist);
                    }

                }
            }
            var billscheme = new BillScheme();
            billscheme.bill_type_id = billtypeid;
            billscheme.code = posPrintPlan.localid;
            billscheme.name = posPrintPlan.planname;
            // Printer id follows the same rules as the CustomizeBillPrint overload: empty or
            // non-numeric text gives 0.
            if (string.IsNullOrEmpty(posPrintPlan.posprintid))
            {
                billscheme.printer_id = 0;
            }
            else
            {
                try
                {
                    billscheme.printer_id = Convert.ToInt32(posPrintPlan.posprintid);
                }
                catch
                {
                    billscheme.printer_id = 0;
                }

            }
            // A cancelled plan (iscancle true) prints 0 copies; otherwise printtype 1 uses
            // ChudaPrint, 2 uses TakeFood and any other value BillPrint, falling back to 1 when
            // PosConfig or that section is null. For example, iscancle null, printtype 2 and
            // TakeFood.PrintCount 3 give 3.
            if (posPrintPlan.printtype == 1)
            {
                billscheme.print_num = (posPrintPlan.iscancle ?? false) ? 0 : PosConfig == null ? 1 : PosConfig.ChudaPrint == null ? 1 : PosConfig.ChudaPrint.PrintCount;
            }
            else if (posPrintPlan.printtype == 2)
            {
                billscheme.print_num = (posPrintPlan.iscancle ?? false) ? 0 : PosConfig == null ? 1 : PosConfig.TakeFood == null ? 1 : PosConfig.TakeFood.PrintCount;
            }
            else
            {
                billscheme.print_num = (posPrintPlan.iscancle ?? false) ? 0 : PosConfig == null ? 1 : PosConfig.BillPrint == null ? 1 : PosConfig.BillPrint.PrintCount;
            }
            billscheme.template_id = 0;
            mybasic.BillScheme.InsertOnSubmit(billscheme);
            mybasic.SubmitChanges();

            // Same highest-id read-back as in GetPrinterByNameType, with the same single-writer condition.
            return mybasic.BillScheme.OrderBy(oo => oo.id).Last().id;
        }
    }
}
