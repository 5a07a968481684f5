/*
 * Builds and fills the storage behind the bill-scheme and printer printing model. One method puts
 * a single SQLite script together and hands it to AddTable. The script drops and recreates the
 * scheme, per-bill-type settings, printer and printer-connection tables, and seeds seven bill
 * types, six printer types and one scheme with one settings row for each bill type. The other
 * method opens a CashierDataContext and runs three steps in a fixed order: the old-data
 * conversion, then the default-scheme fill, then ExecSQL_4_32_0_ReadOrderDBSysOpt. It logs any
 * exception instead of rethrowing it. The default fill adds a scheme and its settings row only for
 * bill types that still have no scheme, so it has to follow the conversion.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.Util
{
    public static partial class StartingUtil
    {
        /// <summary>
        /// 4.32 打印接口改造
        /// CREATE NEW TABLE FOR 【bill_type、bill_scheme、printer、printer_bluetooth、printer_driver、printer_net、printer_parallel、printer_serial、printer_usb】
        /// </summary>
        private static bool ExecSQL_4_32_0_CreateNewBillAndPrinterTbl()
        {
            // Every statement is appended to one builder so the whole schema change goes out as a
            // single script text. Statements are separated only by their own semicolons, and
            // AppendLine just keeps each fragment on its own line.
            StringBuilder noquery = new StringBuilder();
            // 关闭外键约束
            noquery.AppendLine("PRAGMA foreign_keys = false;");
            #region bill_scheme
            // Dropping before creating makes the step repeatable. Each run rebuilds the table
            // empty, so rows stored by an earlier run or by users are lost and only the seed rows
            // further down come back.
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme\" (");
            // With AUTOINCREMENT, SQLite keeps a row for this table in sqlite_sequence and never
            // hands out an id again, even after deletes. The sequence updates at the end depend on
            // that, and so does the highest-id lookup in ExecSQL_4_32_0_InsertDefaultSchemeJson.
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"bill_type_id\" integer NOT NULL,");
            noquery.AppendLine("  \"code\" text NOT NULL,");
            noquery.AppendLine("  \"name\" text NOT NULL,");
            noquery.AppendLine("  \"printer_id\" integer NOT NULL,");
            noquery.AppendLine("  \"print_num\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"template_id\" integer NOT NULL");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_advance_statement
            // Each bill type has its own settings table with one row per scheme, reached through
            // scheme_id. Advance statement, clear goods, refund and settlement share the same
            // three rule columns, which default to 1.
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_advance_statement\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_advance_statement\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"goods_print_order\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"package_rule\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"same_goods_rule\" integer NOT NULL DEFAULT 1");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_clear_goods
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_clear_goods\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_clear_goods\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"goods_print_order\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"package_rule\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"same_goods_rule\" integer NOT NULL DEFAULT 1");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_distribution
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_distribution\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_distribution\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"goods_print_order\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"package_rule\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"same_goods_rule\" integer NOT NULL DEFAULT 1,");
            // Distribution adds two flags on top of the shared rule columns. Both default to 0,
            // but the seed row and the default-fill code set them to 1.
            noquery.AppendLine("  \"print_takeout\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"print_shop\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_exchang_check
            // The exchange-check settings hold only goods_rule besides the scheme link.
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_exchang_check\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_exchang_check\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"goods_rule\" integer NOT NULL DEFAULT 1");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_produce
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_produce\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_produce\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"summary_goods\" integer NOT NULL DEFAULT 0, ");
            noquery.AppendLine("  \"takeaway_mapping\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"no_code_print\" integer NOT NULL DEFAULT 0,");
            // order_type is the only nullable column in the produce settings. The seed row and the
            // default-fill code both store '1111' in it.
            noquery.AppendLine("  \"order_type\" text,");
            noquery.AppendLine("  \"goods_print_order\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"package_rule\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"print_area_scope\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"separate_rule\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"include_goods_scope\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"exclude_goods_scope\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_produce_area
            // Area, category and goods lists belong to a produce settings row through
            // produce_scheme_id, not to bill_scheme directly. Each list row carries an exclude
            // flag that is 0 unless set.
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_produce_area\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_produce_area\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"produce_scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"area_id\" integer NOT NULL,");
            noquery.AppendLine("  \"exclude\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_produce_category
            // In the category list, category_id defaults to 1 and category_level_code is optional
            // text. The script seeds no rows into any of the three list tables.
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_produce_category\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_produce_category\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"produce_scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"category_id\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"category_level_code\" text,");
            noquery.AppendLine("  \"exclude\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");
            #endregion
            #region bill_scheme_produce_goods
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_produce_goods\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_produce_goods\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"produce_scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"goods_id\" integer NOT NULL,");
            noquery.AppendLine("  \"exclude\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");

            #endregion
            #region bill_scheme_refund
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_refund\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_refund\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"goods_print_order\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"package_rule\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"same_goods_rule\" integer NOT NULL DEFAULT 1");
            noquery.AppendLine(");");

            #endregion
            #region bill_scheme_settlement
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_scheme_settlement\";");
            noquery.AppendLine("CREATE TABLE \"bill_scheme_settlement\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"scheme_id\" integer NOT NULL,");
            noquery.AppendLine("  \"goods_print_order\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"package_rule\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"same_goods_rule\" integer NOT NULL DEFAULT 1");
            noquery.AppendLine(");");

            #endregion
            #region bill_type
            // bill_type is created after the scheme tables that point to it. With no declared
            // foreign keys, the order of creation has no effect on whether the script runs.
            noquery.AppendLine("DROP TABLE IF EXISTS \"bill_type\";");
            noquery.AppendLine("CREATE TABLE \"bill_type\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"code\" text NOT NULL,");
            noquery.AppendLine("  \"name\" text NOT NULL,");
            noquery.AppendLine("  \"enabled\" integer NOT NULL DEFAULT 1,");
            // ON CONFLICT REPLACE makes an insert with an existing code delete the older row and
            // keep the new one instead of failing. printer_type uses the same rule.
            noquery.AppendLine("  CONSTRAINT \"unique_code\" UNIQUE (\"code\" ASC) ON CONFLICT REPLACE");
            noquery.AppendLine(");");
            #endregion
            #region init bill_type
            // The seed bill types get fixed ids 1 to 7. The schemes below and the loop in
            // ExecSQL_4_32_0_InsertDefaultSchemeJson use the same ids; for example, id 5 is
            // 'produce', and its scheme gets a bill_scheme_produce row.
            noquery.AppendLine("INSERT INTO \"bill_type\" VALUES (1, 'settlement', '结账单', 1);");
            noquery.AppendLine("INSERT INTO \"bill_type\" VALUES (2, 'advance_statement', '预打单', 1);");
            noquery.AppendLine("INSERT INTO \"bill_type\" VALUES (3, 'refund', '退货单', 1);");
            noquery.AppendLine("INSERT INTO \"bill_type\" VALUES (4, 'clear_food', '划菜单', 1);");
            noquery.AppendLine("INSERT INTO \"bill_type\" VALUES (5, 'produce', '厨打单', 1);");
            noquery.AppendLine("INSERT INTO \"bill_type\" VALUES (6, 'distribution', '配送单', 1);");
            noquery.AppendLine("INSERT INTO \"bill_type\" VALUES (7, 'exchang_check', '交班对账单', 1);");
            #endregion
            #region printer
            // printer holds what all printers share. type_id holds a printer_type id, and each
            // per-connection table below carries a printer_id back to this table. No printers are
            // seeded.
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer\";");
            noquery.AppendLine("CREATE TABLE \"printer\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            // connect_state defaults to 1, paper_type to 0 and enabled to 1, so an insert only has
            // to supply type_id, name and model_name.
            noquery.AppendLine("  \"type_id\" integer NOT NULL,");
            noquery.AppendLine("  \"name\" text NOT NULL,");
            noquery.AppendLine("  \"model_name\" text NOT NULL,");
            noquery.AppendLine("  \"manufacturer\" text,");
            noquery.AppendLine("  \"serial_number\" text,");
            noquery.AppendLine("  \"connect_state\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  \"paper_type\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"enabled\" integer NOT NULL DEFAULT 1");
            noquery.AppendLine(");");
            #endregion
            #region printer_bluetooth
            // Every per-connection table repeats paper_width (nullable), left_margin and
            // bottom_blank_line (0 unless set) beside its own address column. Here the address is
            // mac, with an optional pin.
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer_bluetooth\";");
            noquery.AppendLine("CREATE TABLE \"printer_bluetooth\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"printer_id\" integer NOT NULL,");
            noquery.AppendLine("  \"mac\" text NOT NULL,");
            noquery.AppendLine("  \"pin\" text,");
            noquery.AppendLine("  \"paper_width\" integer,");
            noquery.AppendLine("  \"left_margin\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"bottom_blank_line\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");
            #endregion
            #region printer_driver
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer_driver\";");
            noquery.AppendLine("CREATE TABLE \"printer_driver\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"printer_id\" integer NOT NULL,");
            noquery.AppendLine("  \"dirver\" text NOT NULL,");
            noquery.AppendLine("  \"paper_width\" integer,");
            noquery.AppendLine("  \"left_margin\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"bottom_blank_line\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");
            #endregion
            #region printer_net
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer_net\";");
            noquery.AppendLine("CREATE TABLE \"printer_net\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"printer_id\" integer NOT NULL,");
            noquery.AppendLine("  \"ip\" text NOT NULL,");
            noquery.AppendLine("  \"paper_width\" integer,");
            noquery.AppendLine("  \"left_margin\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"bottom_blank_line\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");

            #endregion
            #region printer_parallel
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer_parallel\";");
            noquery.AppendLine("CREATE TABLE \"printer_parallel\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"printer_id\" integer NOT NULL,");
            noquery.AppendLine("  \"parallel_port\" text NOT NULL,");
            noquery.AppendLine("  \"paper_width\" integer,");
            noquery.AppendLine("  \"left_margin\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"bottom_blank_line\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");

            #endregion
            #region printer_type
            // printer_type follows the pattern of bill_type: fixed codes, an enabled flag that
            // defaults to 1, and the same replace-on-duplicate-code rule.
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer_type\";");
            noquery.AppendLine("CREATE TABLE \"printer_type\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"code\" text NOT NULL,");
            noquery.AppendLine("  \"name\" text NOT NULL,");
            noquery.AppendLine("  \"enabled\" integer NOT NULL DEFAULT 1,");
            noquery.AppendLine("  CONSTRAINT \"unique_code\" UNIQUE (\"code\" ASC) ON CONFLICT REPLACE");
            noquery.AppendLine(");");
            #endregion
            #region init printer_type
            // Six printer types are seeded with ids 1 to 6, one for each per-connection table:
            // net, usb, driver, serial, parallel and bluetooth.
            noquery.AppendLine("INSERT INTO \"printer_type\" VALUES (1, 'net', '网口打印机', 1);");
            noquery.AppendLine("INSERT INTO \"printer_type\" VALUES (2, 'usb', 'USB打印机', 1);");
            noquery.AppendLine("INSERT INTO \"printer_type\" VALUES (3, 'driver', '驱动打印机', 1);");
            noquery.AppendLine("INSERT INTO \"printer_type\" VALUES (4, 'serial', '串口打印机', 1);");
            noquery.AppendLine("INSERT INTO \"printer_type\" VALUES (5, 'parallel', '并口打印机', 1);");
            noquery.AppendLine("INSERT INTO \"printer_type\" VALUES (6, 'bluetooth', '蓝牙打印机', 1);");
            #endregion
            #region printer_usb
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer_usb\";");
            noquery.AppendLine("CREATE TABLE \"printer_usb\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"printer_id\" integer NOT NULL,");
            noquery.AppendLine("  \"usb_device\" text NOT NULL,");
            noquery.AppendLine("  \"paper_width\" integer,");
            noquery.AppendLine("  \"left_margin\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"bottom_blank_line\" integer NOT NULL DEFAULT 0");
            noquery.AppendLine(");");

            #endregion
            #region printer_serial
            // Serial printers also need port and baud_rate, and may set data_bits, parity,
            // stop_bits and data_flow. The column order differs from the other connection tables,
            // which only matters to an insert without a column list.
            noquery.AppendLine("DROP TABLE IF EXISTS \"printer_serial\";");
            noquery.AppendLine("CREATE TABLE \"printer_serial\" (");
            noquery.AppendLine("  \"id\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            noquery.AppendLine("  \"printer_id\" integer NOT NULL,");
            noquery.AppendLine("  \"paper_width\" integer,");
            noquery.AppendLine("  \"left_margin\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"bottom_blank_line\" integer NOT NULL DEFAULT 0,");
            noquery.AppendLine("  \"port\" text NOT NULL,");
            noquery.AppendLine("  \"baud_rate\" integer NOT NULL,");
            noquery.AppendLine("  \"data_bits\" integer,");
            noquery.AppendLine("  \"parity\" integer,");
            noquery.AppendLine("  \"stop_bits\" integer,");
            noquery.AppendLine("  \"data_flow\" integer");
            noquery.AppendLine(");");
            #endregion
            // 默认数据
            #region init bill_scheme
            noquery.AppendLine("INSERT INTO \"bill_scheme\" (\"id\", \"bill_type_id\", \"code\", \"name\", \"printer_id\", \"print_num\", \"template_id\") ");
            // Each seeded scheme shares its id with its bill type, from scheme 1 for type 1 to
            // scheme 7 for type 7. Each gets its own fixed code text and the same name, prints one
            // copy, and stores 0 as printer_id and template_id.
            noquery.AppendLine("VALUES (1, 1, '01c6bdff-b9f8-4dcc-9824-65dcbf04c962', '默认方案', 0, 1, 0);");
            noquery.AppendLine("INSERT INTO \"bill_scheme\" (\"id\", \"bill_type_id\", \"code\", \"name\", \"printer_id\", \"print_num\", \"template_id\")");
            noquery.AppendLine("VALUES (2, 2, 'b5b5bffa-2bde-4d47-8329-ac650df1ba3b', '默认方案', 0, 1, 0);");
            noquery.AppendLine("INSERT INTO \"bill_scheme\" (\"id\", \"bill_type_id\", \"code\", \"name\", \"printer_id\", \"print_num\", \"template_id\") ");
            noquery.AppendLine("VALUES (3, 3, 'cfbba87a-5bfc-483e-9ed2-277a1548ccff', '默认方案', 0, 1, 0);");
            noquery.AppendLine("INSERT INTO \"bill_scheme\" (\"id\", \"bill_type_id\", \"code\", \"name\", \"printer_id\", \"print_num\", \"template_id\") ");
            noquery.AppendLine("VALUES (4, 4, 'ec70b1ed-ac22-4bb9-bbd0-2b699a46b5c1', '默认方案', 0, 1, 0);");
            noquery.AppendLine("INSERT INTO \"bill_scheme\" (\"id\", \"bill_type_id\", \"code\", \"name\", \"printer_id\", \"print_num\", \"template_id\") ");
            noquery.AppendLine("VALUES (5, 5, 'b3d06cca-943f-4607-95dd-f1bdd6e6db08', '默认方案', 0, 1, 0);");
            noquery.AppendLine("INSERT INTO \"bill_scheme\" (\"id\", \"bill_type_id\", \"code\", \"name\", \"printer_id\", \"print_num\", \"template_id\") ");
            noquery.AppendLine("VALUES (6, 6, '570f377c-6dc7-4c9d-9f8b-58f67e28a397', '默认方案', 0, 1, 0);");
            noquery.AppendLine("INSERT INTO \"bill_scheme\" (\"id\", \"bill_type_id\", \"code\", \"name\", \"printer_id\", \"print_num\", \"template_id\") ");
            noquery.AppendLine("VALUES (7, 7, '92c1585d-dd6f-4e27-8333-cd1ebc3410aa', '默认方案', 0, 1, 0);");
            #endregion
            #region init bill_scheme_advance_statement
            // Each settings row points at a scheme above: advance statement at 2, clear goods at
            // 4, distribution at 6, exchange check at 7, produce at 5, refund at 3 and settlement
            // at 1. goods_print_order and package_rule are written as 0, which overrides their
            // column default of 1.
            noquery.AppendLine("INSERT INTO \"bill_scheme_advance_statement\" (\"id\", \"scheme_id\", \"goods_print_order\", \"package_rule\", \"same_goods_rule\") VALUES (1, 2, 0, 0, 1);");
            #endregion
            #region init bill_scheme_clear_goods
            noquery.AppendLine("INSERT INTO \"bill_scheme_clear_goods\" (\"id\", \"scheme_id\", \"goods_print_order\", \"package_rule\", \"same_goods_rule\") VALUES (1, 4, 0, 0, 1);");
            #endregion
            #region init bill_scheme_distribution
            noquery.AppendLine("INSERT INTO \"bill_scheme_distribution\" (\"id\", \"scheme_id\", \"goods_print_order\", \"package_rule\", \"same_goods_rule\", \"print_takeout\", \"print_shop\") VALUES (1, 6, 0, 0, 1, 1, 1);");
            #endregion
            #region init bill_scheme_exchang_check
            noquery.AppendLine("INSERT INTO \"bill_scheme_exchang_check\" (\"id\", \"scheme_id\", \"goods_rule\") VALUES (1, 7, 0);");
            #endregion
            #region init bill_scheme_produce
            noquery.AppendLine("INSERT INTO \"bill_scheme_produce\" (\"id\", \"scheme_id\", \"summary_goods\", \"takeaway_mapping\", \"no_code_print\", \"order_type\", ");
            noquery.AppendLine("\"goods_print_order\", \"package_rule\", \"print_area_scope\", \"separate_rule\", \"include_goods_scope\", \"exclude_goods_scope\") ");
            // The produce row sets order_type to '1111' and separate_rule to 1, and every other
            // flag to 0.
            noquery.AppendLine("VALUES (1, 5, 0, 0, 0, '1111', 0, 0, 0, 1, 0, 0);");
            #endregion
            #region init bill_scheme_refund
            noquery.AppendLine("INSERT INTO \"bill_scheme_refund\" (\"id\", \"scheme_id\", \"goods_print_order\", \"package_rule\", \"same_goods_rule\") VALUES (1, 3, 0, 0, 1);");
            #endregion
            #region init bill_scheme_settlement
            noquery.AppendLine("INSERT INTO \"bill_scheme_settlement\" (\"id\", \"scheme_id\", \"goods_print_order\", \"package_rule\", \"same_goods_rule\") VALUES (1, 1, 0, 0, 1);");
            #endregion
            #region init sqlite_sequence
            // These set each AUTOINCREMENT counter to the highest seeded id, so the next generated
            // id is 8 for bill_scheme, 2 for each settings table, 8 for bill_type and 7 for
            // printer_type. The printer tables get no seed rows, so none is updated here.
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 7 WHERE name = 'bill_scheme';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 1 WHERE name = 'bill_scheme_advance_statement';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 1 WHERE name = 'bill_scheme_clear_goods';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 1 WHERE name = 'bill_scheme_distribution';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 1 WHERE name = 'bill_scheme_exchang_check';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 1 WHERE name = 'bill_scheme_produce';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 1 WHERE name = 'bill_scheme_refund';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 1 WHERE name = 'bill_scheme_settlement';");
            // bill_type and printer_type get counters too, so a later insert without an id
            // continues after the seeded rows rather than at 1.
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 7 WHERE name = 'bill_type';");
            noquery.AppendLine("UPDATE \"sqlite_sequence\" SET seq = 6 WHERE name = 'printer_type';");
            #endregion
            // 开启外键约束
            noquery.AppendLine("PRAGMA foreign_keys = true;");

            // The finished script and a label for it go to AddTable, and AddTable's bool result
            // becomes this method's result.
            return AddTable(noquery.ToString(), "增加新方案和打印机相关表结构");
        }

        /// <summary>
        /// 4.32 打印接口改造
        /// 老打印方案数据 -》报表类数据
        /// 厨打单数据 -》 生产单数据
        /// 旧的打印机 -》 新的打印机
        /// </summary>
        private static void OldBillSchemeToNew()
        {
            // Any exception, whether from getting or opening the connection or from the three
            // steps, is caught below and only logged, so startup goes on. Nothing here undoes
            // changes that an earlier step already submitted.
            try
            {
                // 获取CashierDataContext数据库连接
                using (IDbConnection conn = PosTrade.ReadAllOpt.GetConnectionNew(0))
                {
                    // The data context works on this connection. The nested using blocks dispose
                    // the context before the connection.
                    using (CashierDataContext dataDB = new CashierDataContext(conn))
                    {
                        // Only a closed connection is opened; a connection that is already open is
                        // used as it is.
                        if (dataDB.Connection.State == ConnectionState.Closed)
                        {
                            dataDB.Connection.Open();
                        }

                        // 执行数据转换
                        ExecSQL_4_32_0_AlterOldBillAndPrinter(dataDB);
                        // 执行初始化开关默认值
                        ExecSQL_4_32_0_InsertDefaultSchemeJson(dataDB);
                        // The order matters. The default fill skips any bill type that already has
                        // a scheme, so running it before the conversion would give each converted
                        // type an extra default scheme.
                        ExecSQL_4_32_0_ReadOrderDBSysOpt(dataDB);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged with a message and not rethrown, so a failed conversion
                // leaves OldBillSchemeToNew returning normally.
                _log.Error("执行老打印方案改造为新打印方案异常", e);
            }

        }

        /// <summary>
        /// 4.32 初始化开关默认值：转换旧方案后仍没有任何方案的单据类型，补一条“默认方案”，
        /// 各开关取建表时默认方案的初始值（不绑定打印机和模板，打印1份）
        /// </summary>
        private static void ExecSQL_4_32_0_InsertDefaultSchemeJson(CashierDataContext mybasicMsg)
        {
            // The ids 1 to 7 are the bill_type ids seeded by the table script. Because the bound
            // is fixed, any bill type with another id never gets a default scheme here.
            for (int billTypeId = 1; billTypeId <= 7; billTypeId++)
            {
                // The lambda below captures this per-pass copy, so the query always compares
                // against the type checked in this pass.
                int typeId = billTypeId;
                // A type that has at least one scheme, converted or seeded, is skipped along with
                // its settings rows. Once all seven types have schemes, another run adds nothing.
                if (mybasicMsg.BillScheme.Any(oo => oo.bill_type_id == typeId))
                {
                    continue;
                }
                // The new scheme matches the script's seeded schemes except for code. A fresh GUID
                // string gives each default scheme a distinct code.
                mybasicMsg.BillScheme.InsertOnSubmit(new BillScheme { bill_type_id = typeId, code = Guid.NewGuid().ToString(), name = "默认方案", printer_id = 0, print_num = 1, template_id = 0 });
                // Submitting here stores the scheme and gives it its id before the highest id is
                // read back on the next line.
                mybasicMsg.SubmitChanges();
                // With AUTOINCREMENT, the row just stored has the largest id in the table,
                // provided nothing else inserts in between. For example, if ids 1 to 9 exist and
                // type 4 has no scheme, the new scheme gets 10, schemeId becomes 10, and the
                // BillSchemeClearGoods row is given scheme_id 10.
                int schemeId = mybasicMsg.BillScheme.OrderBy(oo => oo.id).Last().id;
                // typeId is always between 1 and 7, so exactly one case runs. Each case queues
                // that bill type's settings row with the same values the table script seeds.
                switch (typeId)
                {
                    case 1: mybasicMsg.BillSchemeSettlement.InsertOnSubmit(new BillSchemeSettlement { scheme_id = schemeId, goods_print_order = 0, package_rule = 0, same_goods_rule = 1 }); break;
                    case 2: mybasicMsg.BillSchemeAdvanceStatement.InsertOnSubmit(new BillSchemeAdvanceStatement { scheme_id = schemeId, goods_print_order = 0, package_rule = 0, same_goods_rule = 1 }); break;
                    case 3: mybasicMsg.BillSchemeRefund.InsertOnSubmit(new BillSchemeRefund { scheme_id = schemeId, goods_print_order = 0, package_rule = 0, same_goods_rule = 1 }); break;
                    case 4: mybasicMsg.BillSchemeClearGoods.InsertOnSubmit(new BillSchemeClearGoods { scheme_id = schemeId, goods_print_order = 0, package_rule = 0, same_goods_rule = 1 }); break;
                    // Only scheme_id, order_type and separate_rule are set. The other produce
                    // settings stay at whatever the BillSchemeProduce initializer leaves them.
                    case 5: mybasicMsg.BillSchemeProduce.InsertOnSubmit(new BillSchemeProduce { scheme_id = schemeId, order_type = "1111", separate_rule = 1 }); break;
                    case 6: mybasicMsg.BillSchemeDistribution.InsertOnSubmit(new BillSchemeDistribution { scheme_id = schemeId, goods_print_order = 0, package_rule = 0, same_goods_rule = 1, print_takeout = 1, print_shop = 1 }); break;
                    case 7: mybasicMsg.BillSchemeExchangCheck.InsertOnSubmit(new BillSchemeExchangCheck { scheme_id = schemeId, goods_rule = 0 }); break;
                }
                // This second submit stores the settings row, so each missing type costs two
                // submits, up to 14 when all seven lack schemes. If it throws, the exception
                // reaches the catch in OldBillSchemeToNew, and nothing in this method removes the
                // scheme stored by the first submit.
                mybasicMsg.SubmitChanges();
            }
        }
    }
}
