/*
 * Upgrades the local point-of-sale database schema one version at a time, with one private static
 * method per version. Each method builds its own SQL script in a fresh StringBuilder and passes
 * the whole script, with a short description, to AddTable. Each method returns AddTable's bool
 * result unchanged, and the methods share no state. Most statements are plain CREATE TABLE, ALTER
 * TABLE ADD COLUMN or INSERT with no existence check, so each script fits a database that has not
 * yet received that version's changes. Some scripts roll back sync times in Pos_Download so that
 * altered tables are downloaded again.
 */
namespace belbebex.wpos.App.Components.Util
{
    public static partial class StartingUtil
    {
        /// <summary>
        /// V4.26.0数据库升级
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_4_26_0()
        {
            // Append adds no separator, so the three fragments under each table join into one
            // CREATE TABLE statement. Each statement therefore has to end in ';' to stay apart
            // from the next in the single script.
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            // All three tables share the same leading block: a text local_id key, an id defaulting
            // to 0, tenant and branch ids, audit columns and a deleted flag. Option and Require
            // then add a NOT NULL self_weighing_goods_id, while Goods adds status and pos fields.
            sbSql.Append("CREATE TABLE SelfWeighingGoods(local_id VARCHAR (36) NOT NULL PRIMARY KEY,id integer null default 0,tenant_id integer not null,branch_id integer not null,");
            sbSql.Append("created_at datetime null,created_by varchar (200) null,updated_at datetime null,updated_by varchar (200) null,deleted tinyint (1) DEFAULT 0,");
            sbSql.Append("goods_id integer null,goods_name varchar(50) null,goods_code varchar(50) null, status tinyint (4) NULL,pos_code varchar(3) NULL,pos_id integer NULLL);");

            sbSql.Append("CREATE TABLE SelfWeighingOption(local_id VARCHAR (36) NOT NULL PRIMARY KEY,id integer null default 0,tenant_id integer not null,branch_id integer not null,");
            sbSql.Append("created_at datetime null,created_by varchar (200) null,updated_at datetime null,updated_by varchar (200) null,deleted tinyint (1) DEFAULT 0,");
            sbSql.Append("goods_id integer null,goods_name varchar(50) null,goods_code varchar(50) null,self_weighing_goods_id integer NOT NULL);");

            sbSql.Append("CREATE TABLE SelfWeighingRequire(local_id VARCHAR (36) NOT NULL PRIMARY KEY,id integer null default 0,tenant_id integer not null,branch_id integer not null,");
            sbSql.Append("created_at datetime null,created_by varchar (200) null,updated_at datetime null,updated_by varchar (200) null,deleted tinyint (1) DEFAULT 0,");
            sbSql.Append("goods_id integer null,goods_name varchar(50) null,goods_code varchar(50) null,self_weighing_goods_id integer NOT NULL);");

            // The description names the three new tables, and the returned bool is whatever
            // AddTable reports for the combined script.
            return AddTable(sbSql.ToString(), "自助称重商品表SelfWeighingGoods,自助称重可选商品表SelfWeighingOption,自助称重必选商品表SelfWeighingRequire新增");
        }

        /// <summary>
        /// V4.25.0数据库升级
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_4_25_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // The new columns are NOT NULL, so rows already in Pos_Payment take the DEFAULT 0.
            // Adding a NOT NULL column to a populated table needs a default.
            sbSql.Append("ALTER TABLE Pos_Payment ADD COLUMN voucher_usage_limit tinyint(3) NOT NULL DEFAULT 0;");
            sbSql.Append("ALTER TABLE Pos_Payment ADD COLUMN voucher_usage_limit_amount decimal(11, 3) NOT NULL DEFAULT 0;");
            // Setting the Payment sync time back to 1900-01-01 puts it before any real update
            // time. A download that compares against this value then treats every server row as
            // newer and can refill the new columns.
            sbSql.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Payment'; ");

            sbSql.Append("ALTER TABLE Goods ADD COLUMN box_price decimal(11, 3) NOT NULL DEFAULT 0;");
            sbSql.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Goods'; ");

            sbSql.Append("ALTER TABLE Package ADD COLUMN box_price decimal(11, 3) NOT NULL DEFAULT 0;");
            sbSql.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Package'; ");

            // The sale and order tables from here down get box_price with no sync reset, so their
            // existing rows simply keep 0.
            sbSql.Append("ALTER TABLE Pos_Sale ADD COLUMN box_price decimal(11, 3) NOT NULL DEFAULT 0;");

            sbSql.Append("ALTER TABLE Pos_Sale_Detail ADD COLUMN box_price decimal(11, 3) NOT NULL DEFAULT 0;");

            sbSql.Append("ALTER TABLE Pos_Sale_Order ADD COLUMN box_price decimal(11, 3) NOT NULL DEFAULT 0;");

            sbSql.Append("ALTER TABLE Pos_Sale__Order_Detail ADD COLUMN box_price decimal(11, 3) NOT NULL DEFAULT 0;");

            sbSql.Append("ALTER TABLE SaleDetailAbnormal ADD COLUMN box_price decimal(11, 3) NOT NULL DEFAULT 0;");
            return AddTable(sbSql.ToString(), "Pos_Payment,Goods,Package,Pos_Sale,Pos_Sale_Detail,Pos_Sale_Order,Pos_Sale__Order_Detail表修改");

        }

        /// <summary>
        /// V4.24.0数据库升级
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_4_24_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // AppendLine ends each statement with a newline as well as ';', so the script stays
            // one statement per line.
            sbSql.AppendLine("ALTER TABLE Pos_Sale__Order_Detail ADD COLUMN jhtgCode varchar(255) NOT NULL DEFAULT '';");
            sbSql.AppendLine("ALTER TABLE Pos_Sale__Order_Detail ADD COLUMN jhtgWayCode varchar(255) NOT NULL DEFAULT '';");
            sbSql.AppendLine("ALTER TABLE Pos_Sale__Order_Detail ADD COLUMN coupnSalePrice decimal(11, 3) NOT NULL DEFAULT 0;");

            return AddTable(sbSql.ToString(), "Pos_Sale__Order_Detail同步单品券核销字段");
        }


        /// <summary>
        /// Version 4.35.0 adds two columns to Pos_Order_Info and recreates two tables. Because each
        /// table is dropped with IF EXISTS first, its CREATE cannot fail on an existing table, but
        /// all rows it held are lost on every run. The two ALTER statements have no such guard.
        /// </summary>
        private static bool ExecSQL_4_35_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("ALTER TABLE Pos_Order_Info ADD COLUMN lowIncomeOrder bool NULL DEFAULT false;");
            sbSql.AppendLine("ALTER TABLE Pos_Order_Info ADD COLUMN orderAttributeModify varchar(8000) NULL DEFAULT '';");
            sbSql.AppendLine("DROP TABLE IF EXISTS Pos_Order_AlertPrint;");
            sbSql.AppendLine("create table Pos_Order_AlertPrint(");
            sbSql.AppendLine("  id integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            sbSql.AppendLine("  orderCode text NOT NULL,");
            sbSql.AppendLine("  alertType int NOT NULL,");
            sbSql.AppendLine("  printAt DATETIME NOT NULL,");
            sbSql.AppendLine("  newValue varchar(255) NULL DEFAULT(''),");
            sbSql.AppendLine("  oldValue varchar(255) NULL DEFAULT('')");
            sbSql.AppendLine(");");
            // The index lists orderCode, alertType and newValue in that order. Lookups filtering
            // on orderCode alone, or on orderCode with alertType, can use it.
            sbSql.AppendLine("CREATE INDEX \"index_posalertprint\"");
            sbSql.AppendLine("ON \"Pos_Order_AlertPrint\" (");
            sbSql.AppendLine("  \"orderCode\",\"alertType\",\"newValue\"");
            sbSql.AppendLine(");");

            sbSql.AppendLine("DROP TABLE IF EXISTS Pos_Order_WaitPeiSong;");
            sbSql.AppendLine("CREATE TABLE Pos_Order_WaitPeiSong (");
            // localid is the auto-incrementing key, so id is stored as an ordinary varchar(50)
            // column and is not unique by schema.
            sbSql.AppendLine("  \"localid\" integer NOT NULL PRIMARY KEY AUTOINCREMENT,");
            sbSql.AppendLine("  \"id\" varchar(50),");
            sbSql.AppendLine("  \"orderCode\" varchar(50),");
            sbSql.AppendLine("  \"createAt\" datetime");
            sbSql.AppendLine(");");
            sbSql.AppendLine("CREATE INDEX index_Pos_Order_WaitPeiSong");
            sbSql.AppendLine("ON \"Pos_Order_WaitPeiSong\" (");
            sbSql.AppendLine("  \"orderCode\"");
            sbSql.AppendLine(");");
            return AddTable(sbSql.ToString(), "4.35.0外卖整改升级脚本");
        }

        /// <summary>
        /// V4.34.0
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_4_34_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("ALTER TABLE Pos_Order_Detail ADD COLUMN groupId varchar(255) NULL DEFAULT '';");
            sbSql.AppendLine("ALTER TABLE Pos_Order_Detail ADD COLUMN groupName varchar(255) NULL DEFAULT '';");
            sbSql.AppendLine("ALTER TABLE Pos_Order_Detail ADD COLUMN groupType varchar(255) NULL DEFAULT '';");
            return AddTable(sbSql.ToString(), "4.34升级脚本");
        }
        /// <summary>
        /// Version 4.37.0 adds one column. Existing bill_scheme_settlement rows receive print_page
        /// 1 through the default.
        /// </summary>
        private static bool ExecSQL_4_37_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("ALTER TABLE bill_scheme_settlement ADD COLUMN print_page int NULL DEFAULT 1;");
            return AddTable(sbSql.ToString(), "4_37升级脚本");
        }
        /// <summary>
        /// 4.36.0升级脚本
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_4_36_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("ALTER TABLE bill_scheme_produce ADD COLUMN print_taste_price integer NOT NULL DEFAULT 0;");
            // These inserts give no column list, so the values must match User_ShortCut's column
            // count and order exactly. The numeric column equals the Windows virtual-key code of
            // the key shown in the label, for example 75 for 'K' and 79 for 'O'. The rows with
            // 'Shift' carry 1 in the column after it, and the others carry 0.
            sbSql.AppendLine("insert into  [User_ShortCut] values('54', null, 'VipTimesCard', '', 0, 75, null, 'K', null);");
            sbSql.AppendLine("insert into  [User_ShortCut] values('55', null, 'VipEdit', '', 0, 69, null, 'E', null);");
            sbSql.AppendLine("insert into  [User_ShortCut] values('56', null, 'VipLogOut', 'Shift', 1, 79, null, 'Shift+O', null);");
            sbSql.AppendLine("insert into  [User_ShortCut] values('57', null, 'VipLoseCard', '', 0, 71, null, 'G', null);");
            sbSql.AppendLine("insert into  [User_ShortCut] values('58', null, 'VipCardNo', '', 0, 83, null, 'S', null);");
            // Existing Pos_Sale_Detail rows get status 1 from the default, and changedPriceType
            // defaults to 0 in all three detail tables.
            sbSql.AppendLine("ALTER TABLE Pos_Sale_Detail ADD COLUMN status integer NOT NULL DEFAULT 1;");
            sbSql.AppendLine("ALTER TABLE Pos_Sale_Detail ADD COLUMN changedPriceType integer null default 0;");
            sbSql.AppendLine("ALTER TABLE Pos_Sale__Order_Detail ADD COLUMN changedPriceType integer null default 0;");
            sbSql.AppendLine("ALTER TABLE RDetail ADD COLUMN changedPriceType integer null default 0;");
            sbSql.AppendLine("ALTER TABLE RDetail ADD COLUMN changed_price decimal(11, 3) null default 0;");
            sbSql.AppendLine("ALTER TABLE RDetail ADD COLUMN isSpecFree tinyint (1) DEFAULT 0;");
            sbSql.AppendLine("ALTER TABLE Pos_Sale_Detail ADD COLUMN vipPrice varchar(20) DEFAULT '';");
            return AddTable(sbSql.ToString(), "4_36升级脚本");
        }

        /// <summary>
        /// 4.39.0数据库升级
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_4_39_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            // Existing Pos_PrintTagConfig rows get rowCnt 1. In contrast, max_group and min_total
            // are explicitly defaulted to null.
            sbSql.AppendLine("ALTER TABLE Pos_PrintTagConfig ADD COLUMN rowCnt int NULL DEFAULT 1;");

            sbSql.AppendLine("ALTER TABLE Package ADD COLUMN max_group int NULL DEFAULT null;");
            sbSql.AppendLine("ALTER TABLE Package_Group ADD COLUMN min_total int NULL DEFAULT null;");
   

            //套餐分时间段销售
            sbSql.AppendLine("ALTER TABLE Pos_Menu ADD COLUMN is_custom_price int NULL DEFAULT 1;");  
            // The new Pos_Menu columns default so that existing menus read as custom-priced (1),
            // long-term (1) and without day settings (0). start_time and end_time stay NULL.
            sbSql.AppendLine("ALTER TABLE Pos_Menu ADD COLUMN day_type int NULL DEFAULT 0;");  
            sbSql.AppendLine("ALTER TABLE Pos_Menu ADD COLUMN day_setting varchar(255) NULL DEFAULT '';");  
            sbSql.AppendLine("ALTER TABLE Pos_Menu ADD COLUMN is_day_set int NULL DEFAULT 0;");  
            sbSql.AppendLine("ALTER TABLE Pos_Menu ADD COLUMN long_term_time int NULL DEFAULT 1;");  
            sbSql.AppendLine("ALTER TABLE Pos_Menu ADD COLUMN start_time varchar(30) NULL ;");  
            sbSql.AppendLine("ALTER TABLE Pos_Menu ADD COLUMN end_time varchar(30) NULL ;");    
            sbSql.AppendLine("ALTER TABLE Pos_Menu_Goods ADD COLUMN is_shop_show int NULL DEFAULT 1 ;");    

            //删除,待下载
            sbSql.AppendLine("delete from Package;delete from Package_Group;");  
            sbSql.AppendLine("delete from Pos_Menu;delete from Pos_Menu_Goods;");  
            // The Pos_Download keys are sync names, not table names: 'PackageGroup' pairs with
            // Package_Group, and 'Menu3' and 'MenuGoods3' pair with Pos_Menu and Pos_Menu_Goods.
            sbSql.AppendLine(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Package'; ");  
            sbSql.AppendLine(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='PackageGroup'; ");  
            sbSql.AppendLine(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Menu3'; ");  
            sbSql.AppendLine(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='MenuGoods3'; ");  
             
            return AddTable(sbSql.ToString(), "4.39对接后台整改升级脚本");
        }

        /// <summary>
        /// Version 4.33.0 only inserts shortcut '53': Shift+M, with key code 77 for 'M' and
        /// modifier flag 1.
        /// </summary>
        private static bool ExecSQL_4_33_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // The trailing space after ';' is harmless, because the script is split only by its
            // semicolons.
            sbSql.AppendLine("insert into  [User_ShortCut] values('53', null, 'MZKQry', 'Shift', 1, 77, null, 'Shift+M', null); ");
            return AddTable(sbSql.ToString(), "4.33升级脚本");
        }

        /// <summary>
        /// Version 4.32.0 adds a price-tag shortcut and columns for take-out orders and sales.
        /// </summary>
        private static bool ExecSQL_4_32_0()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // Key code 122 is F11. The modifier column is null here rather than the '' used for
            // other unmodified keys.
            sbSql.AppendLine("insert into  [User_ShortCut] values('52', null, 'pricetagprint', null, 0, 122, null, 'F11', null); ");
            sbSql.AppendLine("ALTER TABLE Pos_Order_Info ADD COLUMN takeOutBarCode varchar(255) NOT NULL DEFAULT '';");
            // printRefundBill and oddmentToStored have no default, so rows that already exist hold
            // NULL in them. Only takeOutBarCode and rounding_off get a value for old rows.
            sbSql.AppendLine("ALTER TABLE Pos_Order_Info ADD COLUMN printRefundBill integer;");
            sbSql.AppendLine("ALTER TABLE Pos_Sale ADD COLUMN oddmentToStored decimal(11, 3);");
            // rounding_off is NOT NULL DEFAULT 0, so every existing sale detail reads as having no
            // rounding.
            sbSql.AppendLine("ALTER TABLE Pos_Sale_Detail ADD COLUMN rounding_off decimal(11, 3) NOT NULL DEFAULT 0;");
            return AddTable(sbSql.ToString(), "4.32升级脚本");
        }
    }
}
