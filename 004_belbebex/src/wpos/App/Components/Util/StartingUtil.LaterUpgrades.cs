/*
 * Upgrade steps for the local cashier database, each a private static method returning bool. Most
 * build a SQL script in a StringBuilder, with several statements in one string separated by their
 * own semicolons, and return what AddTable reports for that script and its description text.
 * ExecSQL_3_54_0 and ExecSQL_3_53_0 call AddTable more than once and return only the last result.
 * Many scripts follow a column or table change with an UPDATE that sets a Pos_Download synctime
 * back to a fixed early date. ExecSQL_4_32_0_ReadOrderDBSysOpt works differently: it copies chosen
 * option rows from the order database into the cashier data context passed in.
 */
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace belbebex.wpos.App.Components.Util
{
    public static partial class StartingUtil
    {
        /// <summary>
        /// Copies six named option rows from the order database's PosOpt table into the cashier
        /// context's PosOpt table. Rows whose OptName already exists are updated, the rest are
        /// inserted, and each is marked with Ftype "0". The caller's context is saved here but not
        /// disposed. Any exception is logged and swallowed, and the method returns true in every
        /// case, so the return value can't tell a failed copy from a successful one.
        /// </summary>
        private static bool ExecSQL_4_32_0_ReadOrderDBSysOpt(CashierDataContext mybasicMsg)
        {
            // Declared outside the try so the finally block can dispose it. It stays null if
            // GetConnectionNew throws, and the null checks below then skip it.
            IDbConnection connection = null;
            OrderDataContext db = null;
            try
            {
                // The argument 1 is passed as-is to ReadAllOpt.GetConnectionNew. This connection
                // is separate from the one mybasicMsg uses, so reads and writes go through two
                // different contexts.
                connection = ReadAllOpt.GetConnectionNew(1);
                db = new OrderDataContext(connection);
                // Opened only when closed, so a connection handed back already open is used as it
                // is.
                if (db.Connection.State == ConnectionState.Closed)
                {
                    db.Connection.Open();
                }

                // Only option rows with exactly these names are copied. List.Contains compares
                // strings ordinally and case-sensitively, so a row named "sendway" would not match
                // "SendWay".
                List<string> needVars = new List<string>()
                {
                    "meituanBusiness",
                    "meituan_token",
                    "nBindStatus",
                    "SenderName",
                    "SenderTel",
                    "SendWay"
                };
                // ToList reads every PosOpt row from the order database before the loop starts.
                // Filtering by needVars therefore happens in memory, not in the query, and the
                // read is finished before any write to mybasicMsg.
                foreach (var rec in db.PosOpt.Select(p => p).ToList())
                {
                    if (!needVars.Contains(rec.OptName))
                    {
                        continue;
                    }

                    // The lookup queries the cashier database on every pass. Because SubmitChanges
                    // runs at the end of each pass, a second source row with the same OptName
                    // finds the row the first one inserted and overwrites its value, so the last
                    // duplicate wins.
                    var m = mybasicMsg.PosOpt.Where(oo => oo.OptName == rec.OptName).FirstOrDefault();
                    if (m != null)
                    {
                        m.OptValue = rec.OptValue;
                        // Ftype is forced to "0" on updated rows as well as on new ones, so an
                        // existing row's type is replaced, not kept.
                        m.Ftype = "0";
                    }
                    else
                    {
                        PosOpt order = new PosOpt();
                        order.Ftype = "0";
                        order.OptName = rec.OptName;
                        order.OptValue = rec.OptValue;

                        mybasicMsg.PosOpt.InsertOnSubmit(order);
                    }
                    // Saved once per copied option rather than once after the loop. If the fourth
                    // option throws, the first three are already committed and stay in the cashier
                    // database.
                    mybasicMsg.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                // Logged with the exception and not rethrown, so the caller carries on with its
                // next step.
                _log.Error("从外卖小车原来的数据库读取相关参数，放在主程序使用的数据库中遇到错误。", ex);
            }
            finally
            {
                if (db != null)
                {
                    // Closes the order-database connection before disposing the context, on
                    // success and on failure alike.
                    db.Connection.Close();
                    db.Dispose();
                }
                if (connection != null)
                {
                    // Disposed after the context. When GetConnectionNew or the OrderDataContext
                    // constructor threw, only whichever of the two is non-null gets cleaned up.
                    connection.Dispose();
                }
            }
            // Also reached after a caught exception, so true here means only that the method
            // finished.
            return true;
        }

        /// <summary>
        /// 4.32版本第二次修改
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_4_32_1()
        {
            // One-statement script. The new column is nullable with default -1, so existing
            // Pos_Order_Info rows read -1 rather than NULL once it is added.
            StringBuilder cmdText = new StringBuilder();
            cmdText.AppendLine("ALTER TABLE Pos_Order_Info ADD COLUMN elemeSubResource integer NULL DEFAULT -1;");
            // Returns whatever AddTable reports for the script; the second argument is the
            // description passed along with it.
            return AddTable(cmdText.ToString(), "4.32升级脚本第二次增加");

        }
        /// <summary>
        /// Builds one CREATE TABLE statement for OrderingGoods from five fragments joined by Append
        /// with no separator. Each fragment must end with a comma, or with the closing ");" for the
        /// last; a missing comma would merge two column definitions.
        /// </summary>
        private static bool ExecSQL_4_23_0()
        {
            StringBuilder cmdText = new StringBuilder();

            //开台必点商品表新增
            cmdText.Append("create table OrderingGoods(local_id VARCHAR (36) NOT NULL primary key,id integer null default 0,tenant_id integer not null,branch_id integer not null,");
            cmdText.Append("create_by varchar(50) null,create_at datetime null,update_by varchar(50) null,update_at datetime null,is_deleted tinyint(1) default 0 not null,version integer default 0 null,");
            cmdText.Append("goods_id integer null,goods_name varchar(50) null,goods_code varchar(50) null,goods_bar_code varchar(50) null,goods_sale_price DECIMAL(11, 3) NOT NULL DEFAULT 0,");
            cmdText.Append("goods_unit_name varchar(50) null,order_mode tinyint(2) NOT NULL DEFAULT 0,required tinyint(1) default 0 not null,required_mode tinyint(2) NOT NULL DEFAULT 0,");
            // Closes the definition. local_id VARCHAR(36) is the primary key, while id is a
            // separate nullable integer defaulting to 0, so uniqueness rests on local_id alone.
            cmdText.Append("per_ratio integer NOT NULL DEFAULT 0,allow_modify tinyint(1) default 0 not null,auto_add tinyint(1) default 0 not null,per_quantity integer NOT NULL DEFAULT 0);");
            return AddTable(cmdText.ToString(), "OrderingGoods开台必点商品表新增");
        }

        /// <summary>
        /// Three shortcut inserts, six column additions and one CREATE TABLE, joined with
        /// AppendLine. Every statement ends with ";", so the line breaks only separate them; the
        /// SaleAbnormal definition spans four lines but is still one statement.
        /// </summary>
        private static bool ExecSQL_4_22_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //团购核销快捷键,SaleAbnormal表新增
            cmdText.AppendLine("insert into  [User_ShortCut] values('49', null, 'TGCheck', 'Shift', 1, 84, null, 'Shift+T', null); ");
            // These User_ShortCut inserts give no column list, so their nine values must follow
            // the table's column order exactly. ExecSQL_4_6_0 and ExecSQL_4_1_0 name the columns
            // instead. Each insert here uses a fixed id as its first value.
            cmdText.AppendLine("insert into  [User_ShortCut] values('50', null, 'jhtg', '', 0, 84, null, 'T', null); ");
            cmdText.AppendLine("insert into  [User_ShortCut] values('51', null, 'yhq', '', 0, 81, null, 'Q', null); ");

            // Each new NOT NULL column carries DEFAULT 0 or DEFAULT '', which lets the ALTER
            // succeed on tables that already hold rows; every existing row takes the default.
            cmdText.AppendLine("ALTER TABLE Pos_Sale_Detail ADD COLUMN coupnDsc decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.AppendLine("ALTER TABLE Pos_Sale__Order_Detail ADD COLUMN coupnDsc decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.AppendLine("ALTER TABLE RDetail ADD COLUMN jhtgCode varchar(255) NOT NULL DEFAULT '';");
            cmdText.AppendLine("ALTER TABLE RDetail ADD COLUMN jhtgWayCode varchar(255) NOT NULL DEFAULT '';");
            cmdText.AppendLine("ALTER TABLE RDetail ADD COLUMN coupnDsc decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.AppendLine("ALTER TABLE RDetail ADD COLUMN coupnSalePrice decimal(11, 3) NOT NULL DEFAULT 0;");

            // last_sync_at has no default, so a new SaleAbnormal row starts with it NULL unless
            // the inserting code sets it; details is free text.
            cmdText.AppendLine("create table SaleAbnormal(local_id VARCHAR (36) NOT NULL primary key,user_name varchar(50) null,tenant_id integer not null,branch_id integer not null,");
            cmdText.AppendLine("pos_id integer not null default 0,sale_code varchar(50) null,table_id varchar(50) null,request_batch_id integer not null default 0,cashier integer not null default 0,");
            cmdText.AppendLine("created_millis integer not null default 0,is_refund tinyint(1) not null DEFAULT 0,abnormal_type integer not null default 0,vip_id integer not null default 0,");
            cmdText.AppendLine("trans_terminal integer not null default 0,pay_type integer not null default 0,details text,last_sync_at DATETIME);");
            return AddTable(cmdText.ToString(), "团购核销快捷键,SaleAbnormal表新增");
        }
        private static bool ExecSQL_4_21_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Goods表goods_unit_id字段增加索引
            cmdText.AppendLine("CREATE INDEX if not exists index_goods_unit_id ON Goods (goods_unit_id);");
            // Single-statement script. "if not exists" lets it pass when an index of that name is
            // already there.
            return AddTable(cmdText.ToString(), "Goods表goods_unit_id字段增加索引");
        }
        private static bool ExecSQL_4_19_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //区域库存查询快捷键和RDetail增加赠送相关字段
            cmdText.AppendLine("ALTER TABLE RDetail ADD FreeReasonId integer null DEFAULT 0;");
            // Both RDetail columns are nullable with defaults 0 and '', so existing rows get those
            // values. The shortcut insert uses the positional form with fixed id '48'.
            cmdText.AppendLine("ALTER TABLE RDetail ADD FreeReasonString varchar(255) null DEFAULT '';");
            cmdText.AppendLine("insert into  [User_ShortCut] values('48', null, 'AreaQryStock', 'Shift', 1, 81, null, 'Shift+Q', null); ");
            return AddTable(cmdText.ToString(), "区域库存查询快捷键和RDetail增加赠送相关字段");
        }
        /// <summary>
        /// Fifteen statements joined by Append with no separators between them, relying on each one
        /// ending in ";".
        /// </summary>
        private static bool ExecSQL_4_18_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Pos_Sale_Detail(增加是否称重字段)，增加优惠表,Pos_Promotion,Pos_Diet_Promotion_Special,Pos_Sale_Detail,Pos_Sale__Order_Detail表修改
            cmdText.Append("ALTER TABLE Pos_Sale_Detail ADD priceType int not null DEFAULT 0;");
            cmdText.Append("create table PromotionList(guideId  integer  NOT NULL default 0,  localId VARCHAR (36) NOT NULL primary key, isRefund TINYINT(1) NOT NULL  DEFAULT 0 ,memo varchar(100) NOT NULL  DEFAULT 0 ,detailLocalId varchar(100) NOT NULL  DEFAULT 0 ,packageId integer NOT NULL  DEFAULT 0 ,  goodsId  integer NOT null default 0,  quantity  DECIMAL(11, 3) NOT NULL  DEFAULT 1, promotionId integer not null default 0,  type  integer NOT null default 0, discountAmount DECIMAL(11, 3) NOT NULL  DEFAULT 0 );");
            cmdText.Append("ALTER TABLE Pos_Promotion ADD COLUMN order_limit tinyint(1) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Promotion ADD COLUMN member_day_limit tinyint(1) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Promotion ADD COLUMN member_limit tinyint(1) NOT NULL DEFAULT 0;");
            // Sets the DietPromotion synctime back to a fixed early date right after Pos_Promotion
            // gains its columns. The same pattern follows the Pos_Diet_Promotion_Special changes,
            // for DietPromotionSpecial.
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='DietPromotion';");
            cmdText.Append("ALTER TABLE Pos_Diet_Promotion_Special ADD COLUMN order_limit_quantity decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Diet_Promotion_Special ADD COLUMN member_day_limit_quantity decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Diet_Promotion_Special ADD COLUMN member_limit_quantity decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='DietPromotionSpecial';");
            // limit_quantity and saleTaxRate are added to both Pos_Sale_Detail and
            // Pos_Sale__Order_Detail (two underscores), so the two detail tables keep matching
            // columns; Goods also gets saleTaxRate.
            cmdText.Append("ALTER TABLE Pos_Sale_Detail ADD COLUMN limit_quantity decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Sale__Order_Detail ADD COLUMN limit_quantity decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Sale__Order_Detail ADD saleTaxRate decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Sale_Detail ADD saleTaxRate decimal(11, 3) NOT NULL DEFAULT 0;");
            cmdText.Append("ALTER TABLE Goods ADD saleTaxRate decimal(11, 3) NOT NULL DEFAULT 0;");
            return AddTable(cmdText.ToString(), "Pos_Sale_Detail(增加是否称重字段)，增加优惠表,Pos_Promotion,Pos_Diet_Promotion_Special,Pos_Sale_Detail,Pos_Sale__Order_Detail表修改");
        }
        /// <summary>
        /// Adds Pos_Sale_Order.version with default 0, then sets version to 1 on every row present
        /// at that moment.
        /// </summary>
        private static bool ExecSQL_4_16_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Pos_Sale_Order增加version(当前版本)字段
            cmdText.Append("alter table Pos_Sale_Order add version integer null default 0;");
            // Runs after the ALTER in the same script. An order saved before the upgrade therefore
            // reads version 1, while one inserted afterwards without a version reads the default
            // 0.
            cmdText.Append(" UPDATE Pos_Sale_Order set version = 1;");
            return AddTable(cmdText.ToString(), "Pos_Sale_Order增加version(当前版本)字段");
        }
        private static bool ExecSQL_4_10_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Pos_CashierWork增加money_hzf(惠支付)字段
            cmdText.Append("ALTER TABLE Pos_CashierWork ADD money_hzf DECIMAL(11,3) null DEFAULT 0;");
            // One nullable DECIMAL(11,3) column with default 0, handed to AddTable like the other
            // steps.
            return AddTable(cmdText.ToString(), "Pos_CashierWork增加money_hzf(惠支付)字段");
        }
        private static bool ExecSQL_4_6_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //User_ShortCut表新增全部零转储快捷键A 修改找零快捷键X
            cmdText.Append("INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('921', NULL, 'AllChangeStored', NULL, 0, 65, NULL, 'A', NULL);");
            // Unlike the positional inserts in ExecSQL_4_22_0, these name every column and address
            // the table as 'main'.'User_ShortCut', with fixed ids '921' and '922' and key strings
            // 'A' and 'X'.
            cmdText.Append("INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('922', NULL, 'ModifyChange', NULL, 0, 88, NULL, 'X', NULL);");
            return AddTable(cmdText.ToString(), "User_ShortCut表新增全部零转储快捷键A 修改找零快捷键X");
        }
        /// <summary>
        /// Creates five scale tables, setting the Pos_Download synctime back for each right after
        /// its CREATE, then rewrites four stored PosOpt values.
        /// </summary>
        private static bool ExecSQL_4_5_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //scale_info,scale_range_category,scale_range_goods,scale_range_supplier,scale_hot_keys表新增
            cmdText.Append("create table scale_info(local_id VARCHAR (36) NOT NULL primary key,id integer null default 0,scale_name varchar(100) null,ip varchar(100) null,tenant_id integer not null,branch_id integer not null,");
            // The scale_info definition spans four Append calls with no separators, so each
            // fragment ends on a comma until the final ");".
            cmdText.Append("model_type varchar(255) null,range_all tinyint(20) default 0 null,range_category tinyint(20) default 0 null,range_goods tinyint(20) default 0 null,range_supplier tinyint(20) default 0 null,");
            cmdText.Append("use_status tinyint default 1 null,operator_terminal tinyint null,heartbeat_status  tinyint null,synchronous_time  datetime null,message_result varchar(400) null,create_by varchar(50) null,");
            cmdText.Append("create_at datetime null,last_update_by varchar(50) null,last_update_at datetime null,is_deleted tinyint(1)  default 0 not null,version integer default 0 null,isUpload integer DEFAULT 0 NULL,scaleCode varchar(50) null);");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='ScaleInfo';");

            // The range and hot-key tables share one layout: a local_id primary key, a NOT NULL
            // scale_local_id, and scale_id defaulting to 0, plus one id column of their own.
            cmdText.Append("create table scale_range_category(local_id VARCHAR (36) NOT NULL primary key,scale_local_id VARCHAR (36) NOT NULL,id integer NOT NULL default 0,tenant_id integer not null,branch_id integer not null,scale_id integer not null default 0,");
            cmdText.Append("category_id integer null,create_by varchar(50) null,create_at datetime null,last_update_by varchar(50) null,last_update_at datetime null,");
            cmdText.Append("is_deleted tinyint(1) default 0 not null,version integer default 0 null);");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='ScaleRangeCategory';");

            cmdText.Append("create table scale_range_goods(local_id VARCHAR (36) NOT NULL primary key,scale_local_id VARCHAR (36) NOT NULL,id integer NOT NULL default 0,tenant_id integer not null,branch_id integer not null,scale_id integer not null default 0,");
            cmdText.Append("goods_id integer null,create_by varchar(50) null,create_at datetime null,last_update_by varchar(50) null,last_update_at datetime null,");
            cmdText.Append("is_deleted tinyint(1) default 0 not null,version integer default 0 null);");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='ScaleRangeGoods';");

            cmdText.Append("create table scale_range_supplier(local_id VARCHAR (36) NOT NULL primary key,scale_local_id VARCHAR (36) NOT NULL,id integer NOT NULL default 0,tenant_id integer not null,branch_id integer not null,scale_id integer not null default 0,");
            cmdText.Append("supplier_id integer null,create_by varchar(50) null,create_at datetime null,last_update_by varchar(50) null,last_update_at datetime null,");
            cmdText.Append("is_deleted tinyint(1) default 0 not null,version integer default 0 null);");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='ScaleRangeSupplier';");

            cmdText.Append("create table scale_hot_keys(local_id VARCHAR (36) NOT NULL primary key,scale_local_id VARCHAR (36) NOT NULL,id integer NOT NULL default 0,tenant_id integer not null,branch_id integer not null,scale_id integer not null default 0,");
            cmdText.Append("hot_keys varchar(255) not null,goods_id integer null,create_by varchar(50) null,create_at datetime null,last_update_by varchar(50) null,last_update_at datetime null,");
            cmdText.Append("is_deleted tinyint(1) default 0 not null,version integer default 0 null);");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='ScaleHotkeys';");

            // Each UPDATE matches only the exact old OptValue text, so rows already holding the
            // new spelling, or any other value, are left alone. Three of the rewrites insert a
            // space and one removes one.
            cmdText.Append(" UPDATE PosOpt set OptValue='顶尖 LS6X' where OptValue='顶尖LS6X';UPDATE PosOpt set OptValue='托利多 ASC-JJ(RL00)' where OptValue='托利多ASC-JJ(RL00)';");
            cmdText.Append(" UPDATE PosOpt set OptValue='托利多(通用)' where OptValue='托利多 (通用)';UPDATE PosOpt set OptValue='太航 FBa' where OptValue='太航FBa';");

            // Returns AddTable's result for the whole combined script.
            return AddTable(cmdText.ToString(), "scale_info,scale_range_category,scale_range_goods,scale_range_supplier,scale_hot_keys表新增");
        }
        private static bool ExecSQL_4_3_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Pos_Sale_Detail,Pos_Sale__Order_Detail表修改
            cmdText.Append("ALTER TABLE Pos_Sale_Detail ADD isUnPayRefund tinyint(1) not null DEFAULT 0;");
            // The same NOT NULL DEFAULT 0 flag is added to both sale detail tables, so existing
            // rows read 0.
            cmdText.Append("ALTER TABLE Pos_Sale__Order_Detail ADD isUnPayRefund tinyint(1) not null DEFAULT 0;");
            return AddTable(cmdText.ToString(), "Pos_Sale_Detail,Pos_Sale__Order_Detail表修改");
        }
        private static bool ExecSQL_4_1_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //条码秤下发快捷键新增,Pos_Order_Detail表修改
            cmdText.Append("INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('919', NULL, 'barcodedownload', NULL, 0, 89, NULL, 'Y', NULL);");
            // Pairs a named-column shortcut insert with an ALTER on Pos_Order_Detail, a different
            // table from the Pos_Sale__Order_Detail that gets the same column name in
            // ExecSQL_4_0_0.
            cmdText.Append("ALTER TABLE Pos_Order_Detail ADD posOrderRowId integer DEFAULT 0;");
            return AddTable(cmdText.ToString(), "条码秤下发快捷键新增,Pos_Order_Detail表修改");
        }

        private static bool ExecSQL_4_0_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Pos_Table_Order,QrFoodOrderSet表新增,Pos_Sale_Order,Pos_Sale__Order_Detail表修改
            cmdText.Append("ALTER TABLE  Pos_Sale__Order_Detail  ADD  posOrderRowId integer DEFAULT 0;");
            // posOrderRowId and orderRowChanged go to both detail tables. addprice goes only to
            // Pos_Sale_Detail, and DscQuantity only to Pos_Sale__Order_Detail with no default, so
            // existing rows get NULL there.
            cmdText.Append("ALTER TABLE Pos_Sale_Detail ADD posOrderRowId integer DEFAULT 0;");
            cmdText.Append("alter table Pos_Sale_Order add IsToPay tinyint(1) not null DEFAULT 0;");
            cmdText.Append("alter table Pos_Sale_Order add isdeleted tinyint(1) not null DEFAULT 0;");
            // Pos_Table_Order has an AUTOINCREMENT integer key; its times and version are stored
            // as VARCHAR(50) rather than DATETIME.
            cmdText.Append("CREATE TABLE Pos_Table_Order(id integer PRIMARY KEY AUTOINCREMENT NOT NULL,tableId integer,tableCode VARCHAR (50),eatPeople integer NOT NULL DEFAULT 0,orderId VARCHAR(50),orderCode VARCHAR(50),amount DECIMAL NOT NULL DEFAULT 0,");
            cmdText.Append("totalAmount DECIMAL NOT NULL DEFAULT 0,createAt VARCHAR (50),tableOpenAt VARCHAR (50),version VARCHAR (50),orderStatus integer NOT NULL DEFAULT 0,vipId integer NOT NULL DEFAULT 0);");
            cmdText.Append("ALTER TABLE Pos_Sale__Order_Detail ADD orderRowChanged integer DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Sale_Detail ADD orderRowChanged integer DEFAULT 0;");
            cmdText.Append("ALTER TABLE Pos_Sale_Detail ADD addprice DECIMAL(11, 3) default 0;");
            cmdText.Append("ALTER TABLE Pos_Sale__Order_Detail ADD DscQuantity DECIMAL(11, 3);");
            // QrFoodOrderSet holds name/value pairs keyed by OptName, and its synctime is set back
            // right after the table is created.
            cmdText.Append("CREATE TABLE QrFoodOrderSet(OptName VARCHAR (20) PRIMARY KEY NOT NULL,OptValue VARCHAR (50));");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='QrFoodOrderSet';");
            cmdText.Append(" ALTER TABLE  Pos_Sale__Order_Detail ADD isTiWeight tinyint(1) DEFAULT 0;");
            cmdText.Append(" ALTER TABLE  Pos_Sale_Detail ADD isTiWeight tinyint(1) DEFAULT 0;");
            return AddTable(cmdText.ToString(), "Pos_Table_Order,QrFoodOrderSet表新增,Pos_Sale_Order,Pos_Sale__Order_Detail表修改");
        }
        private static bool ExecSQL_3_60_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Pos_PrintPlan,Pos_Sale_Detail,Pos_CashierWork,Pos_Sale,Pos_Sale_Payment,Pos_Payment,Pos_Member_Grade表修改
            cmdText.Append(" ALTER TABLE Pos_PrintPlan ADD is_Print_By_Category integer NOT NULL DEFAULT 0; ");
            cmdText.Append(" ALTER TABLE CustomizeBillPrint ADD is_Print_By_Category integer NOT NULL DEFAULT 0; ");
            cmdText.Append(" ALTER TABLE Pos_Sale_Detail ADD cat_id int; ");

            cmdText.Append("ALTER TABLE Pos_CashierWork ADD uploaddata text;");
            cmdText.Append(" ALTER TABLE Pos_CashierWork ADD last_sync_at DATETIME;");

            cmdText.Append(" ALTER table Pos_Sale add vipCardNo varchar(50);");
            cmdText.Append(" ALTER table Pos_Sale_Payment add payVipCardNo varchar(50);");
            cmdText.Append(" ALTER TABLE Pos_Sale_Payment ADD payVipName VARCHAR(225); ");
            cmdText.Append(" ALTER TABLE Pos_Sale_Payment ADD payVipTel VARCHAR(225); ");

            cmdText.Append(" alter table Pos_Payment add is_round TINYINT(1) DEFAULT 0; ");
            // Only the Pos_Payment change is paired with a synctime reset, for 'Payment'; the
            // other tables altered here get none.
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Payment'; ");

            // scorePayState defaults to 1, so existing member grades read 1. scorePayMax and
            // scorePayMin stay NULL, and scorePayLimit reads 0.
            cmdText.Append(" alter table Pos_Member_Grade add scorePayState TINYINT(1) DEFAULT 1; ");
            cmdText.Append(" alter table Pos_Member_Grade add scorePayMax DECIMAL NULL; ");
            cmdText.Append(" alter table Pos_Member_Grade add scorePayMin DECIMAL NULL; ");
            cmdText.Append(" alter table Pos_Member_Grade add scorePayLimit DECIMAL NOT NULL DEFAULT 0; ");
            return AddTable(cmdText.ToString(), "Pos_PrintPlan,Pos_Sale_Detail,Pos_CashierWork,Pos_Sale,Pos_Sale_Payment,Pos_Payment,Pos_Member_Grade表修改");
        }
        /// <summary>
        /// Clears Goods, Pos_Promotion and Pos_Diet_Promotion_Goods_r before adding their columns
        /// and sets their synctime entries back. It also creates six V4 tables.
        /// </summary>
        private static bool ExecSQL_3_58_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Goods,Pos_Diet_Promotion_Special,Pos_Promotion表修改,BrandV4,PromotionSupplierV4,PromotionBrandV4,PromotionCategoryV4,PromotionCustomerV4,PromotionPlanV4新增
            cmdText.Append(" DELETE FROM Goods; ");

            // Runs after the DELETE above has emptied Goods, so no existing row is left holding
            // NULL in brandId or supplierId.
            cmdText.Append(" ALTER TABLE Goods ADD brandId int; ");
            cmdText.Append(" ALTER TABLE Goods ADD supplierId int; ");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Goods'; ");
            // Existing Pos_Diet_Promotion_Special rows are kept, unlike Goods and Pos_Promotion,
            // and take the default 1 for promotionType.
            cmdText.Append(" ALTER TABLE Pos_Diet_Promotion_Special ADD promotionType int null default(1); ");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='DietPromotionSpecial'; ");

            cmdText.Append(" DELETE FROM Pos_Promotion; ");
            cmdText.Append(" ALTER TABLE Pos_Promotion ADD includeScope int; ");
            cmdText.Append(" ALTER TABLE Pos_Promotion ADD excludeScope int; ");
            cmdText.Append(" ALTER TABLE Pos_Promotion ADD isDaySet TINYINT(1); ");
            cmdText.Append(" ALTER TABLE Pos_Promotion ADD dayType int; ");
            cmdText.Append(" ALTER TABLE Pos_Promotion ADD daySetting VARCHAR(100); ");
            cmdText.Append(" ALTER TABLE Pos_Promotion ADD isScore TINYINT(1); ");
            cmdText.Append(" ALTER TABLE Pos_Promotion ADD isCoupon TINYINT(1); ");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='DietPromotion'; ");
            // Cleared just before exclude is added as NOT NULL DEFAULT(0).
            cmdText.Append(" DELETE FROM Pos_Diet_Promotion_Goods_r; ");
            cmdText.Append(" ALTER TABLE Pos_Diet_Promotion_Goods_r ADD exclude TINYINT(1) NOT NULL DEFAULT(0); ");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='DietPromotionGoodsR'; ");

            // Most BrandV4 columns are NOT NULL with no default, so inserts must supply code,
            // name, state, mnemonic, memo, tenantId and parentId.
            cmdText.Append("CREATE TABLE BrandV4(id integer NOT NULL primary key,code VARCHAR(50) NOT NULL,name VARCHAR (100) NOT NULL,");
            cmdText.Append("state int NOT NULL,mnemonic CHAR(10) NOT NULL,memo VARCHAR (255) NOT NULL,tenantId integer NOT NULL,branchId integer,");
            cmdText.Append("parentId integer NOT NULL,externalCode VARCHAR(50) ,westName VARCHAR (50),isDeleted TINYINT(1) DEFAULT 0);");

            // The four scope tables each pair a dietPromotionId and an exclude flag with their own
            // scope id. PromotionPlanV4 holds start and end times per dietPromotionId.
            cmdText.Append("CREATE TABLE PromotionSupplierV4(id integer NOT NULL primary key,dietPromotionId integer NOT NULL,supplierId integer NOT NULL,");
            cmdText.Append("exclude TINYINT(1) NOT NULL,tenantId integer NOT NULL,isDeleted TINYINT(1) DEFAULT 0);");
            cmdText.Append("CREATE TABLE PromotionBrandV4(id integer NOT NULL primary key,dietPromotionId integer NOT NULL,brandId integer NOT NULL,");
            cmdText.Append("brandLevelCode VARCHAR (50) NOT NULL,exclude TINYINT(1) NOT NULL,tenantId integer NOT NULL,isDeleted TINYINT(1) DEFAULT 0);");
            cmdText.Append("CREATE TABLE PromotionCategoryV4(id integer NOT NULL primary key,dietPromotionId integer NOT NULL,categoryId integer NOT NULL,");
            cmdText.Append("categoryLevelCode VARCHAR (50) NOT NULL,exclude TINYINT(1) NOT NULL,tenantId integer NOT NULL,isDeleted TINYINT(1) DEFAULT 0);");
            cmdText.Append("CREATE TABLE PromotionCustomerV4(id integer NOT NULL primary key,dietPromotionId integer NOT NULL,typeId integer NOT NULL,");
            cmdText.Append("typeCode VARCHAR (50) NOT NULL,typeName VARCHAR (50) NOT NULL,exclude TINYINT(1) NOT NULL,tenantId integer NOT NULL,isDeleted TINYINT(1) DEFAULT 0);");
            cmdText.Append("CREATE TABLE PromotionPlanV4(id integer NOT NULL primary key,dietPromotionId integer NOT NULL,startTime DATETIME NOT NULL,");
            cmdText.Append("endTime DATETIME NOT NULL,tenantId integer NOT NULL,isDeleted TINYINT(1) DEFAULT 0);");
            return AddTable(cmdText.ToString(), "Goods,Pos_Diet_Promotion_Special,Pos_Promotion表修改,BrandV4,PromotionSupplierV4,PromotionBrandV4,PromotionCategoryV4,PromotionCustomerV4,PromotionPlanV4新增");
        }
        private static bool ExecSQL_3_56_0()
        {
            StringBuilder cmdText = new StringBuilder();
            //Package表修改
            cmdText.Append(" ALTER TABLE Package ADD isAllowChangePrice VARCHAR(50); ");
            // Sets the Package synctime back after the new column is added.
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Package'; ");
            return AddTable(cmdText.ToString(), "Package表修改");
        }
        private static bool ExecSQL_3_55_0()
        {
            StringBuilder cmdText = new StringBuilder();
            // local_id is the key, declared in a separate PRIMARY KEY clause. createdBy and
            // sale_code are NOT NULL with no default, so inserts must supply them.
            cmdText.Append("CREATE TABLE HZFAbnormalPaymentRecords(local_id VARCHAR (36) NOT NULL,createdAt DATETIME NOT NULL DEFAULT 0,createdBy VARCHAR (29) NOT NULL,");
            cmdText.Append("sale_code VARCHAR (50) NOT NULL,last_update_at DATETIME,uploadJson varchar(8000) null,PRIMARY KEY (local_id ASC));");
            return AddTable(cmdText.ToString(), "HZFAbnormalPaymentRecords表添加");
        }
        /// <summary>
        /// Makes two AddTable calls and discards the first call's result. The method returns only
        /// the Pos_PrintPlan script's outcome, and that script runs whether or not the Pos_Employee
        /// one succeeded.
        /// </summary>
        private static bool ExecSQL_3_54_0()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" alter table Pos_Employee add update_vipPhone_privilege BOOL; ");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Pos_Employee'; ");
            AddTable(cmdText.ToString(), "Pos_Employee表修改");


            StringBuilder cmdText1 = new StringBuilder();
            // Five Pos_PrintPlan columns, all nullable with no default, so existing plans read
            // NULL for each.
            cmdText1.Append("alter table Pos_PrintPlan add IsCustomizeRowAndColumn TINYINT(1);");
            cmdText1.Append("ALTER TABLE Pos_PrintPlan ADD PageRow int; ");
            cmdText1.Append("ALTER TABLE Pos_PrintPlan ADD PageRowDistance int;");
            cmdText1.Append("ALTER TABLE Pos_PrintPlan ADD PageColumn int;");
            cmdText1.Append("ALTER TABLE Pos_PrintPlan ADD PageColumnDistance int;");
            return AddTable(cmdText1.ToString(), "Pos_PrintPlan表添加字段");
        }
        /// <summary>
        /// Four separate AddTable calls, one per table. Only the last result is returned, so a
        /// failure in the SpecGroup, Pos_Sale_Payment or Pos_Order_Info script leaves the return
        /// value unaffected, and the later scripts still run.
        /// </summary>
        private static bool ExecSQL_3_53_0()
        {
            StringBuilder cmdText = new StringBuilder();
            // optionMode defaults to 1 for existing SpecGroup rows, and the SpecGroup synctime is
            // set back in the same script.
            cmdText.Append(" ALTER TABLE SpecGroup ADD optionMode tinyint(11) default 1; ");
            cmdText.Append(" UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='SpecGroup'; ");
            AddTable(cmdText.ToString(), "SpecGroup表修改");


            StringBuilder cmdText2 = new StringBuilder();
            // store_amount is NOT NULL with default(0), so every existing payment row reads 0.
            cmdText2.Append("ALTER TABLE Pos_Sale_Payment ADD store_amount decimal(11,3) not null default(0); ");
            AddTable(cmdText2.ToString(), "Pos_Sale_Payment表修改");

            StringBuilder cmdText3 = new StringBuilder();
            cmdText3.Append("ALTER TABLE Pos_Order_Info ADD flash_order_type tinyint(11); ");
            AddTable(cmdText3.ToString(), "Pos_Order_Info表修改");

            StringBuilder cmdText4 = new StringBuilder();
            // customize_print is a nullable text column with no default, so existing shift rows
            // read NULL.
            cmdText4.Append(" ALTER TABLE Pos_CashierWork ADD customize_print text; ");
            return AddTable(cmdText4.ToString(), "Pos_CashierWork表修改");
        }
    }
}
