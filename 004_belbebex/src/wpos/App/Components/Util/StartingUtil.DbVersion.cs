/*
 * Brings the SQLite point-of-sale database schema and its seed data up to version 237 when the
 * program starts, using the version number stored in the system settings. CheckDbVersion parses
 * that stored number. If it is below the target, the method runs, in ascending order, every
 * upgrade block whose threshold is greater than the stored number. Early blocks pass raw SQL to
 * AddTable, and later blocks each make one call to a versioned helper. Every step reassigns a
 * shared success flag, and the new version is written back to ServiceLocator.SystemSettings and
 * saved only when the flag's final value is true. Databases that started below 230 also get
 * OldBillSchemeToNew once the blocks and save step finish.
 */
using log4net;
using belbebex.pos.configuration;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Properties;
using System;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.Util
{
    public static partial class StartingUtil
    {
       /// <summary>
       /// Takes no arguments and returns nothing. Its effects are the executed SQL, the in-memory
       /// Balance option reset in the version 7 step, the saved settings and the OldBillSchemeToNew
       /// call. Calling it on a database already at 237 or above does nothing. Steps are chosen
       /// only by comparing the stored number with each threshold, so the method relies on that
       /// number matching the real schema. A database whose settings report a lower number than its
       /// schema has gets those steps issued against it again.
       /// </summary>
       public static void CheckDbVersion()
        {
            // Target version written back after a successful run. It equals the highest threshold
            // below (dbTable < 237), so any stored value that passes the outer check also enters
            // that last block. A new step needs an if (dbTable < N) block appended at the end,
            // with N one above the current target, and this constant raised to N. A block whose
            // threshold is above this constant is never reached by a database stored at the old
            // target, because the outer check stops it.
            int dbTabletoVision = 237;

            // DBVersion is a string, as the ToString assignment further down shows.
            // Convert.ToInt32 returns 0 for a null string, so a missing version makes every block
            // run, starting from the first CREATE TABLE. An empty or non-numeric string throws
            // FormatException out of this method before any SQL runs and before anything is saved.
            // Example: a stored "235" gives 235, so only the blocks for 236 and 237 execute.
            int dbTable = Convert.ToInt32(ServiceLocator.SystemSettings.ProxyInfo.DBVersion);
            // Set only inside the dbTable < 230 block, so it ends true exactly when the starting
            // version was 229 or lower. It decides whether OldBillSchemeToNew runs after the
            // upgrade.
            bool isOldVer = false;
            // A stored value of 237 or more skips the whole upgrade, including the settings save,
            // so an up-to-date start leaves the settings file untouched.
            if (dbTable < dbTabletoVision)
            {
                // Each step assigns its result here and replaces the previous value, so the value
                // read at the end is the result of the last step executed. The starting true is
                // never the value read: any number below 237 also satisfies the final dbTable <
                // 237 block, so the flag always ends as the return value of ExecSQL_4_39_0.
                bool isGfit = true;
                #region 数据库字段变跟
                // Blocks are separate if statements, not an else-if chain, checked in ascending
                // threshold order. A database therefore runs every block whose threshold is above
                // its stored version, one after another. Example: a stored 0 runs all of them,
                // while a stored 5 skips the blocks for 2 through 5 and starts with dbTable < 6.
                // Later blocks alter tables that earlier blocks create, so the blocks must keep
                // this order, and new ones go at the end.
                if (dbTable < 2)
                {
                    // Creates the print-plan table, keyed by a 36-character local_id. Later blocks
                    // append columns to it with ALTER TABLE. The seed rows in the dbTable < 40 and
                    // dbTable < 169 blocks list their values by position, so they depend on the
                    // exact column order this CREATE and those ALTERs produce.
                    isGfit = AddTable(@"CREATE TABLE Pos_PrintPlan (local_id varchar(36) primary key,plan_name varchar(50),  plan_type int,print_id int,  paper_type int)", "打印方案");
                    isGfit = AddTable(@"CREATE TABLE Pos_PrintPlan_Good_r(local_id varchar(36) primary key,plan_id int,  choose_id int,  id_type int,choose_name varchar(50))", "打印-菜品关联");
                }

                if (dbTable < 3)
                {
                    // In SQLite, a column added with ADD and no default is NULL in every existing
                    // row. Goods rows that predate this step therefore read NULL for is_dsc,
                    // is_store and memo.
                    isGfit = AddTable(@"ALTER TABLE goods ADD is_dsc TINYINT(1)", "增加是否打折字段");
                    isGfit = AddTable(@"ALTER TABLE goods ADD is_store TINYINT(1)", "增加是否管理库存字段");
                    isGfit = AddTable(@"ALTER TABLE goods ADD memo varchar(255)", "增加描述字段");
                }

                if (dbTable < 4)
                {
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale ADD eFutureRcode VARCHAR(50)", "增加富基会员卡号");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale ADD eFutureVseqno INT", "增加富基会员交易序号");
                }

                if (dbTable < 5)
                {
                    // bottom_blank, left_margin, print_type and pos_print_id become columns 6 to 9
                    // of Pos_PrintPlan, after the five columns from the CREATE. The positional
                    // inserts further down count on that placement.
                    isGfit = AddTable(@"ALTER TABLE Pos_PrintPlan ADD bottom_blank VARCHAR(50)", "增加底部空行");
                    isGfit = AddTable(@"ALTER TABLE Pos_PrintPlan ADD left_margin int", "增加左边距");
                    isGfit = AddTable(@"ALTER TABLE Pos_PrintPlan ADD print_type int", "增加打印机类型");
                    isGfit = AddTable(@"ALTER TABLE Pos_PrintPlan ADD pos_print_id varchar(36)", "增加打印机关联");
                    // new_plan_id is varchar(36), the same type as Pos_PrintPlan.local_id, whereas
                    // the plan_id column from the CREATE is an int.
                    isGfit = AddTable(@"ALTER TABLE Pos_PrintPlan_Good_r ADD new_plan_id varchar(36)", "增加打印方案关联");
                }

                if (dbTable < 6)
                {
                    // is_cancle becomes column 10 of Pos_PrintPlan. The column name is spelled
                    // exactly this way, and queries against it must use that spelling.
                    isGfit = AddTable(@"alter table Pos_PrintPlan add is_cancle TINYINT(1)", "打印方案增加是否取消字段");
                }

                if (dbTable < 7)
                {
                    // Only the row whose OptName is BALANCE changes. If no such row exists, the
                    // UPDATE affects nothing and creates no row.
                    string sql = "update posopt set OptValue='NO' where OptName='BALANCE'";
                    // The in-memory option is set to false, the same value the UPDATE stores as
                    // 'NO', so the running session agrees with the row without re-reading PosOpt.
                    // The assignment comes first and is unconditional, so it takes effect whatever
                    // the UPDATE's outcome.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance = false;
                    isGfit = AddTable(sql,"初始化系统参数");
                }

                // In this block each CREATE for Pos_Area, Pos_Table, Pos_Sale_Order and
                // Pos_Sale__Order_Detail already includes the later columns, and each is followed
                // by ALTERs for those same columns. SQLite rejects a CREATE TABLE without IF NOT
                // EXISTS when the table exists; in that case the ALTER is what gives the older
                // table its column. Where the CREATE succeeds, the ALTER names a column the table
                // already has. Either way, the next call replaces that step's return value.
                if (dbTable < 8)
                {
                    // 增加桌台区域表
                    isGfit = AddTable(@"CREATE TABLE Pos_Area (local_id varchar(36) primary key, id int, code CHAR(20),  name VARCHAR(50), memo VARCHAR(255),create_by VARCHAR(20),create_at datetime,last_update_by VARCHAR(20),last_update_at datetime,isdeleted TINYINT(1))", "增加桌台区域表");
                    isGfit = AddTable(@"alter table Pos_Area add isdeleted TINYINT(1)", "桌台区域增加是否删除字段");
                    // 增加桌台表
                    isGfit = AddTable(@"CREATE TABLE Pos_Table(local_id varchar(36) primary key, id int,area_id int,code CHAR(20),name VARCHAR(50),num int,type int, status int,table_status int,memo VARCHAR(255),create_by VARCHAR(20),create_at datetime,last_update_by VARCHAR(20),last_update_at datetime,isdeleted TINYINT(1))", "增加桌台表");
                    isGfit = AddTable(@"alter table Pos_Table add isdeleted TINYINT(1)", "桌台表增加是否删除字段");
                    // 增加落单记录表
                    isGfit = AddTable(@"CREATE TABLE Pos_Sale_Order (id VARCHAR(36) NOT NULL PRIMARY KEY, sale_code CHAR(20) NOT NULL, sale_mode INT NOT NULL, table_id INT NOT NULL, pos_code CHAR(20) NOT NULL, total_amount DECIMAL(11,3) NOT NULL, discount_amount DECIMAL(11,3) NOT NULL, give_amount DECIMAL(11,3) NOT NULL, trunc_amount DECIMAL(11,3) NOT NULL, is_free_of_charge TINYINT(1) NOT NULL DEFAULT 0, change_amount DECIMAL(11,3) NOT NULL, service_fee DECIMAL(11,3) NOT NULL, received_amount DECIMAL(11,3) NOT NULL, order_attendant int NOT NULL, service_attendant int NOT NULL, table_open_at DATETIME NOT NULL, open_attendant int NOT NULL, cashier int NOT NULL, checkout_at DATETIME NOT NULL, promotion_id int NOT NULL, is_refund TINYINT(1) NOT NULL, last_sync_at DATETIME, order_status INT NOT NULL DEFAULT 0,  delivery_status INT DEFAULT 0, sale_order_code varchar(36), pos_sale_col VARCHAR(20), pay_at DATETIME, create_at DATETIME NOT NULL, des VARCHAR2(225), retreat_reason VARCHAR2(225),  is_cancel TINYINT(1) NOT NULL DEFAULT 0, eFutureRcode VARCHAR(50), eFutureVseqno INT,table_amount int,status int);  ", "增加落单记录表");
                    isGfit = AddTable(@"alter table Pos_Sale_Order add table_amount int", "落单记录表增加就餐人数字段");
                    isGfit = AddTable(@"alter table Pos_Sale_Order add status int", "落单记录表增加状态字段");
                     // 增加落单记录明细表
                    isGfit = AddTable(@"CREATE TABLE Pos_Sale__Order_Detail (id integer NOT NULL PRIMARY KEY AUTOINCREMENT, sale_id VARCHAR(36) NOT NULL, package_id int, goods_id int, is_package TINYINT(1), promotion_id int NOT NULL, quantity DECIMAL(11,3) NOT NULL,  sale_price DECIMAL(11,3) NOT NULL,  sale_price_actual DECIMAL(11, 3) NOT NULL,  total_amount DECIMAL(11, 3) NOT NULL,  is_free_of_charge TINYINT(1) DEFAULT 0,  received_amount DECIMAL(11, 3), is_refund TINYINT(1), is_printed TINYINT(1) DEFAULT 0, is_produced TINYINT(1) DEFAULT 0, is_served TINYINT(1) DEFAULT 0,  last_sync_at DATETIME DEFAULT 0, parent_packag_id int, remark VARCHAR2(225), last_update_at DATETIME NOT NULL, changed_price DECIMAL(11, 3), cashier_discount DECIMAL(11, 3), create_at DATETIME, free_reason VARCHAR2(255), datail_name VARCHAR(50),status int,detail_old_id int,refund_amount int); ", "增加落单记录明细表");
                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add status int", "落单记录明细表增加就餐人数字段");
                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add detail_old_id int", "落单记录明细表增加状态字段");
                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add refund_amount int", "落单记录明细表增加状态字段");
                    isGfit = AddTable(@"alter table Pos_Sale add table_amount int", "流水表增加就餐人数字段");
                }
                if (dbTable < 9)
                {
                    // Each pair of statements adds the same column to Pos_Sale_Detail and to
                    // Pos_Sale__Order_Detail. This keeps the sale detail and order detail tables
                    // aligned for these fields.
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD des VARCHAR2(225)", "销售明细表增加描述字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD des VARCHAR2(225) ", "落单记录明细表增加描述字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD freegoodsid int ", "销售明细表增加关联商品ID字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD freegoodsid int ", "落单记录明细表增加关联商品ID字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD promotion_type int ", "销售明细表增加促销类型字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD promotion_type int ", "落单记录明细表增加促销类型字段");
                    // SQLite accepts NOT NULL on an added column only when the column has a
                    // non-null default. The default 100 is therefore required here, and every
                    // existing detail row is filled with DscRate 100.
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD DscRate decimal(11,3) default 100 not null", "销售明细表增加促销类型字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD DscRate decimal(11,3) default 100 not null", "落单记录明细表增加折扣率字段");
                    isGfit = AddTable(@"alter table goods add is_pricetag tinyint(1)", "菜品增加是否标价签字段");
                }
                if (dbTable < 10)
                {
                    // These Pos_Payment columns have no default, so payment methods already stored
                    // hold NULL in is_voucher, fix_value and fix_num.
                    isGfit = AddTable(@"ALTER TABLE Pos_Payment ADD is_voucher int", "支付方式表增加是否为代金劵字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Payment ADD fix_value decimal(11,3)", "支付方式表增加固定面额字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Payment ADD fix_num decimal(11,3)", "支付方式表增加单笔限次字段");
                    // SQLite table names are case-insensitive, so pos_sale and pos_sale_order here
                    // are the same tables as Pos_Sale and Pos_Sale_Order elsewhere. Both get
                    // vip_id.
                    isGfit = AddTable(@"ALTER TABLE pos_sale ADD vip_id int", "支付方式表增加单笔限次字段");
                    isGfit = AddTable(@"ALTER TABLE pos_sale_order ADD vip_id int", "支付方式表增加单笔限次字段");
                    isGfit = AddTable(@"alter table pos_sale_payment add is_refund tinyint(1)", "支付方式记录表增加是否退菜标示");
                    isGfit = AddTable(@"alter table pos_sale_payment add is_balance tinyint(1)", "支付方式记录表增加是否长款标示");
                    // These three columns are NOT NULL with DEFAULT 0, so existing Pos_Order_Info
                    // rows get 0 rather than NULL. Each string is still a single statement; the
                    // trailing semicolon only ends it.
                    isGfit = AddTable(@"ALTER TABLE Pos_Order_Info ADD discount_amount decimal(11,3) DEFAULT 0 NOT NULL ;", "订单信息表增加折扣金额字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Order_Info ADD give_amount decimal(11,3) DEFAULT 0 NOT NULL ;", "订单信息表增加赠送金额字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Order_Info ADD trunc_amount decimal(11,3) DEFAULT 0 NOT NULL ;", "订单信息表增加抹零字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Order_Detail ADD cashier_discount decimal(11,3);", "订单信息表增加优惠额字段");
                }
                if (dbTable < 11)
                {
                   // id is INTEGER PRIMARY KEY AUTOINCREMENT, so SQLite assigns ids and does not
                   // reuse them. local_id is a separate NOT NULL column that every insert must
                   // supply.
                   isGfit= AddTable(@"CREATE TABLE Pos_Diet_Promotion_Special (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,diet_promotion_id int,goods_id int,promotion_price DECIMAL(11,3) DEFAULT NULL,promotion_percent DECIMAL(11,3) DEFAULT NULL,create_by varchar(30) DEFAULT NULL ,create_at datetime DEFAULT NULL ,last_update_by varchar(30) DEFAULT NULL ,last_update_at datetime DEFAULT NULL ,is_deleted TINYINT(1) DEFAULT 0,local_id   VARCHAR(36) NOT NULL); ", "增加单品促销表");
                    isGfit= AddTable(@"CREATE TABLE Pos_Diet_Promotion_Total_Reduce (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,create_by varchar(30) DEFAULT NULL,diet_promotion_id int DEFAULT NULL,satisfy DECIMAL(11,3) DEFAULT NULL,reduce_type int(11) DEFAULT NULL,reduction DECIMAL(11,3) DEFAULT NULL,discount DECIMAL(11,3) DEFAULT NULL,create_at datetime DEFAULT NULL,last_update_by varchar(30) DEFAULT NULL,last_update_at datetime DEFAULT NULL,is_deleted TINYINT(1) DEFAULT 0,local_id   VARCHAR(36) NOT NULL); ", "增加整单优惠表");
                    isGfit = AddTable(@"ALTER TABLE Pos_Member_Grade ADD is_online_default tinyint(1) ;", "会员等级表增加是否在线字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Member_Grade ADD points_factor decimal(11,2) ;", "会员等级表增加points_factor字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Member_Grade ADD score_usage int ;", "会员等级表增加积分字段");
                    isGfit = AddTable(@"alter table pos_sale_payment add out_trade_no VARCHAR(36);", "支付信息表增加移动支付单号记录");
                    isGfit = AddTable(@"alter table pos_sale_payment add old_banlance decimal(11,3);", "支付信息表增加原金额记录");
                }
                if (dbTable < 12)
                {
                    isGfit = AddTable(@"alter table Pos_Employee add discount_amount decimal(11,3);", "员工表增加优惠上限字段");
                    isGfit = AddTable(@"alter table Pos_Employee add discount_rate decimal(11,3);", "员工表增加折扣上线字段");
                    // These UPDATEs have no WHERE clause, so every employee row gets
                    // discount_amount 99999 and discount_rate 0, including rows that already held
                    // values.
                    isGfit = AddTable(@"update pos_employee set  discount_amount =99999;", "解决更新后未重新下载员工数据，处理优惠数据");
                    isGfit = AddTable(@"update pos_employee set  discount_rate =0;", "解决更新后未重新下载员工数据，处理优惠数据");
                }
                if (dbTable < 13)
                {
                    isGfit = AddTable(@"CREATE TABLE Vip_Trade_History (local_id  VARCHAR(36) NOT NULL PRIMARY KEY ,id      int,vip_code      VARCHAR(36),vip_name  VARCHAR(20),cardno    VARCHAR(20) , trade_no  VARCHAR(20),trade_type int,pay_amount DECIMAL(11,3),trade_date  DATETIME,make_id int,create_by VARCHAR(20),create_at DATETIME,last_update_by  VARCHAR(20),last_update_at DATETIME);", "增加会员储值表");
                    isGfit = AddTable(@"alter table pos_order_info add table_code VARCHAR(50);", "订单表增加桌台码");
                    isGfit = AddTable(@"alter table goods_spec add is_deleted tinyint(1);", "口味增加是否删除");
                    // Rows that existed before is_deleted was added hold NULL in it. This sets all
                    // of them to 0, so a filter on is_deleted = 0 also matches those older rows.
                    isGfit = AddTable(@"update goods_spec set is_deleted=0;", "将历史数据修改为false");
                }
                if (dbTable < 14)
                {
                    // The shift table is keyed by an AUTOINCREMENT id, and each money column
                    // defaults to 0. Later blocks extend it under the names pos_cashierwork and
                    // Pos_CashierWork, which SQLite treats as this same table.
                    isGfit = AddTable(@"CREATE TABLE Pos_CashierWork (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,login_at datetime,logout_at datetime,emp_code varchar(36) not null,money_csh DECIMAL(11,3) DEFAULT 0,money_wx DECIMAL(11,3) DEFAULT 0,money_zfb DECIMAL(11,3) DEFAULT 0,money_hyqb DECIMAL(11,3) DEFAULT 0,money_djq DECIMAL(11,3) DEFAULT 0,money_ck DECIMAL(11,3) DEFAULT 0,chuzhi_total DECIMAL(11,3) DEFAULT 0,reservation_fund DECIMAL(11,3) DEFAULT 0,create_at datetime DEFAULT NULL,local_id   VARCHAR(36) NOT NULL); ", "增加收银员班次表");
                }
                if (dbTable < 15)
                {
                    // The first three ALTERs repeat those in the dbTable < 11 block, and the
                    // Pos_Employee discount columns repeat the dbTable < 12 block. A database
                    // below 11 issues them twice. One stored at 11 to 14 issues them only here.
                    // Each repeat simply overwrites the flag.
                    isGfit = AddTable(@"ALTER TABLE Pos_Member_Grade ADD is_online_default tinyint(1) ;", "会员等级表增加是否在线字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Member_Grade ADD points_factor decimal(11,2) ;", "会员等级表增加points_factor字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Member_Grade ADD score_usage int ;", "会员等级表增加积分字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Payment ADD is_score tinyint(1) default 0;", "支付方式表增加是否积分字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Employee ADD discount_amount decimal(11,3);", "员工表增加折扣上线字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Employee ADD discount_rate decimal(11,3);", "员工表增加优惠上线字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Employee ADD role_id int;", "员工表增加角色id字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Employee ADD role_name varchar(30);", "员工表增加角色名称字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD vip_price decimal(11,3);", "套餐表增加会员价字段");
                    isGfit = AddTable(@"ALTER TABLE Package_Group ADD total int;", "套餐组增加可选总数字段字段");
                    // Goods_Spec.is_deleted is also added in the dbTable < 13 block, so for a
                    // database below 13 this ADD names a column that already exists. For one
                    // stored at 13 or 14, this is where the column is added, and DEFAULT 0 fills
                    // existing rows.
                    isGfit = AddTable(@"ALTER TABLE Goods_Spec ADD is_deleted tinyint(1) DEFAULT 0;", "商品口味表增加是否删除字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD parent_local_id VARCHAR(36);", "套餐表增加父级字段");
                    isGfit = AddTable(@"ALTER TABLE Package_Group ADD parent_local_id VARCHAR(36);", "套餐组表增加父级字段");
                    isGfit = AddTable(@"ALTER TABLE Package_Group_Goods ADD parent_local_id VARCHAR(36);", "套餐组商品表增加父级字段");
                    isGfit = AddTable(@"ALTER TABLE RDetail ADD is_price_tag CHAR(1);", "挂单明细表增加是否标价签字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Order_Info ADD vip_id integer;", "订单表增加vipid字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale ADD table_code VARCHAR(20);", "销售表增加桌台号字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Order ADD pos_Order_id VARCHAR(36);", "落单记录明细表增加订单id字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale ADD pos_Order_id VARCHAR(36);", "销售表增加订单id字段");
                    // The package flags isDsc through isTakeout are CHAR(1) with no default, so
                    // packages already stored hold NULL in each of them.
                    isGfit = AddTable(@"ALTER TABLE Package ADD isDsc CHAR(1);", "套餐表新增是否折扣字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD isHere CHAR(1);", "套餐表新增是否堂食字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD isOrder CHAR(1);", "套餐表新增是否预定字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD isScore CHAR(1);", "套餐表新增是否积分字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD isTake CHAR(1);", "套餐表新增是否自提字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD isTakeout CHAR(1);", "套餐表新增是否外卖字段");
                    isGfit = AddTable(@"ALTER TABLE Package ADD vipPrice2 decimal(11,3);", "套餐表新增会员价2字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Order_Detail ADD tasteName VARCHAR(255);", "订单明细表中新增口味字段商品字段");
                }
                if (dbTable < 16)
                {
                    isGfit = AddTable(@"ALTER TABLE Pos_Order_Detail ADD status int DEFAULT 0;", "订单明细表中新增是否加菜字段");
                    // primeSaleprice is NOT NULL DEFAULT 0 on both detail tables, so rows from
                    // before this step read 0 for it, not NULL.
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD primeSaleprice decimal(11,3) default 0 not null;", "Pos_Sale__Order_Detail表中新增原价字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD primeSaleprice decimal(11,3) default 0 not null;", "Pos_Sale_Detail表中新增原价字段");
                }
                if (dbTable < 17)
                {
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD DetailLocalCode varchar(36)", "Pos_Sale__Order_Detail表中新增明细标示字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD DetailLocalCode varchar(36)", "Pos_Sale_Detail表中新增明细标示字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD VipDscPrice decimal default 0;", "Pos_Sale__Order_Detail表中新增会员优惠字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD VipDscPrice decimal default 0;", "Pos_Sale_Detail表中新增会员优惠字段");
                }
                if (dbTable < 18)
                {
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale ADD isScore CHAR(1);", "Pos_Sale表中新增是否积分字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Order ADD isScore CHAR(1);", "Pos_Sale_Order表中新增是否积分字段");
                }
                if (dbTable < 19)
                {
                    // local_id is added to three tables without a default, so rows created before
                    // this step have a NULL local_id.
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD local_id varchar(36);", "Pos_Sale_Detail表中新增标示字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD local_id varchar(36);", "Pos_Sale__Order_Detail表中新增标示字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Payment ADD local_id varchar(36);", "Pos_Sale_Payment表中新增标示字段");
                }
                if (dbTable < 20)
                {
                    isGfit = AddTable(@"alter table pos_sale_payment add is_score int;", "Pos_Sale_Detail表中新增标示字段");
                }
                if (dbTable < 21)
                {
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD isRenew CHAR(1)", "Pos_Sale_Detail表中新增是否续单字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail ADD isRenew CHAR(1)", "Pos_Sale__Order_Detail表中新增是否续单字段");
                }
                if (dbTable < 22)
                {
                    isGfit = AddTable(@"alter table goods_spec add price  decimal(11,3);", "口味表中增加加价字段");
                    isGfit = AddTable(@"alter table pos_cashierwork add cashier_commit text;", "员工交班表增加员工上缴款项记录");
                    isGfit = AddTable(@"alter table pos_cashierwork add transfer_print text;", "员工交班表增加交班报表打印记录");
                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add is_supply TINYINT(1);", "流水订单表增加是否补录标记");
                    isGfit = AddTable(@"alter table Pos_Sale_Detail add is_supply TINYINT(1);", "流水表增加是否补录标记");
                    isGfit = AddTable(@"alter table Pos_Order_Info add pay_way int;", "订单表增加支付方式字段");
                    isGfit = AddTable(@"alter table RDetail add mljTotal decimal(11,3) default 0;", "挂单明细表增加买立减字段");
                }
                if (dbTable < 23)
                {
                    isGfit = AddTable(@"CREATE TABLE LogoutCardHistory (local_id  VARCHAR(36) NOT NULL PRIMARY KEY ,id      int,vip_code    VARCHAR(36) , vip_name  VARCHAR(20) ,cardno    VARCHAR(20) ,   phone varchar(13) ,make_id int,create_by VARCHAR(20),create_at DATETIME,last_update_by  VARCHAR(20),last_update_at DATETIME); ", "增加注销卡记录表");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale ADD vip_Phone VARCHAR(36)", "增加是否打折字段");
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Order ADD vip_Phone VARCHAR(36)", "增加是否管理库存字段");
                }
                if (dbTable < 24)
                {
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale  ADD   flavor_price DECIMAL(11,3) ", "Pos_Sale表增加口味价格");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Detail  ADD   flavor_price DECIMAL(11,3) ", "Pos_Sale_Detail表增加口味价格");
                }
                if (dbTable < 25)
                {
                    // DROP TABLE IF EXISTS finishes without error when Card_Info is absent, so
                    // this step behaves the same on databases that never had the table.
                    isGfit = AddTable(@"drop table if exists Card_Info;", "因为1.15.0多加了1.16.0的Card_Info，如果有的话需要删除Card_Info");
                    // type is NOT NULL DEFAULT 0, so every LogoutCardHistory record written before
                    // this step reads as type 0.
                    isGfit = AddTable(@"ALTER TABLE  LogoutCardHistory  ADD  type int NOT NULL DEFAULT 0;", "注销卡记录表增加type字段，0为注销，1为补卡");
                    isGfit = AddTable(@"ALTER TABLE  LogoutCardHistory  ADD  amount  DECIMAL(11,3);", "注销卡记录表增加amount字段,补卡注销涉及到的金额");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Payment  ADD  Other_Code VARCHAR(225)", "Pos_Sale_Payment表增加Other_Code字段,团购码");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD   flavor_price DECIMAL(11,3)", "RDetail表增加flavor_price字段,挂单时的口味");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD   IsChange  Char(1) ", "RDetail表增加IsChange字段,是否变化");
                    // SQLite's ALTER TABLE cannot change a column's type, so
                    // Pos_Sale__Order_Detail is rebuilt in four steps. First the old table is
                    // renamed out of the way. Next the new one is created under the original name,
                    // with refund_amount as DECIMAL(11, 3) instead of int. Then every row is
                    // copied, and finally the old copy is dropped. The order matters: the CREATE
                    // needs the name that the rename frees, and the DROP must come after the copy
                    // or the rows are gone.
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale__Order_Detail RENAME TO Pos_Sale__Order_DetailOld","将原来的表进行重命名");
                    // This definition includes every column that the blocks for versions 8 to 22
                    // add to this table. It has to list all of them, or the INSERT below would
                    // name a column the new table lacks.
                    isGfit = AddTable(@"CREATE TABLE Pos_Sale__Order_Detail (id integer NOT NULL PRIMARY KEY AUTOINCREMENT,sale_id VARCHAR(36) NOT NULL,package_id int, goods_id int,is_package TINYINT(1),promotion_id int NOT NULL,quantity DECIMAL(11,3) NOT NULL,sale_price DECIMAL(11,3) NOT NULL,sale_price_actual DECIMAL(11, 3) NOT NULL,total_amount DECIMAL(11, 3) NOT NULL,is_free_of_charge TINYINT(1) DEFAULT 0,received_amount DECIMAL(11, 3),is_refund TINYINT(1),is_printed TINYINT(1) DEFAULT 0,is_produced TINYINT(1) DEFAULT 0,is_served TINYINT(1) DEFAULT 0,last_sync_at DATETIME DEFAULT 0,parent_packag_id int,remark VARCHAR2(225),last_update_at DATETIME NOT NULL,changed_price DECIMAL(11, 3),cashier_discount DECIMAL(11, 3),create_at DATETIME,free_reason VARCHAR2(255),datail_name VARCHAR(50),status int,detail_old_id int,refund_amount DECIMAL(11, 3),des VARCHAR2(225),freegoodsid int,promotion_type int,DscRate decimal(11,3) default 100 not null, primeSaleprice decimal(11,3) default 0 not null,DetailLocalCode varchar(36),VipDscPrice decimal default 0, local_id varchar(36), isRenew CHAR(1), is_supply TINYINT(1));", "重新创建表格");
                    // The target list and the SELECT list name the same 38 columns in the same
                    // order, so each value lands in the column of the same name. id is copied as
                    // well, so the AUTOINCREMENT ids stay what they were.
                    isGfit = AddTable(@"INSERT INTO Pos_Sale__Order_Detail (id,sale_id,package_id,goods_id,is_package,promotion_id,quantity,sale_price,sale_price_actual,total_amount,is_free_of_charge,received_amount,is_refund,is_printed,is_produced,is_served,last_sync_at,parent_packag_id,remark,last_update_at,changed_price,cashier_discount,create_at,free_reason,datail_name,status,detail_old_id,refund_amount,des,freegoodsid,promotion_type,DscRate,primeSaleprice,DetailLocalCode,VipDscPrice,local_id,isRenew,is_supply) SELECT id,sale_id,package_id,goods_id,is_package,promotion_id,quantity,sale_price,sale_price_actual,total_amount,is_free_of_charge,received_amount,is_refund,is_printed,is_produced,is_served,last_sync_at,parent_packag_id,remark,last_update_at,changed_price,cashier_discount,create_at,free_reason,datail_name,status,detail_old_id,refund_amount,des,freegoodsid,promotion_type,DscRate,primeSaleprice,DetailLocalCode,VipDscPrice,local_id,isRenew,is_supply FROM Pos_Sale__Order_DetailOld", "将旧表的内容插入到新表中");
                    isGfit = AddTable(@"DROP TABLE Pos_Sale__Order_DetailOld", "删除旧表");
                    isGfit = AddTable(@"ALTER TABLE  Branch  ADD  meituan_token text", "增加美团token字段");
                    isGfit = AddTable(@"ALTER TABLE  Branch  ADD  meituan_business VARCHAR(50)", "增加美团状态字段");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Order_Info  ADD  meituan_day_seq VARCHAR(50)", "增加美团序列号字段");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Order_Info  ADD  eleme_order_status VARCHAR(50)", "增加饿了么部分字段");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD   IsPackageRetail  TINYINT(1) DEFAULT 0", "RDetail增加套餐详细字段");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD   RetailLocalId VARCHAR(50)", "RDetail增加套餐主体localid字段");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD   ParentRetailLocalId VARCHAR(50)", "RDetail增加套餐详细localid字段");
                }
                if (dbTable < 26)
                {
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Goods_Spec  ADD   price  DECIMAL(11,3)  NOT NULL  DEFAULT 0", "Pos_Sale_Goods_Spec表增加口味价格");
                }
                if (dbTable < 27)
                {
                    // key_code is the primary key, so each key_code value below can be inserted
                    // only once. The codes are written as bare numbers into a VARCHAR column,
                    // which SQLite's text affinity stores as text.
                    isGfit = AddTable(@"CREATE TABLE Shortcut_Key ( key_name VARCHAR(30), key_code VARCHAR(30) NOT NULL, key_value VARCHAR(20), PRIMARY KEY (key_code))", "增加快捷键表格");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('微信支付',1,'W' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('单品折扣',2,'C' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('录入修改数量',3,'X' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('点餐数量减',4,'-' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('点餐数量加',5,'+' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('弹框取消',6,'Esc' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('弹框确认',7,'Enter' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('清空',8,'Q' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('切换到报表界面',9,'B' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('切换到订单界面',10,'D' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('交班',11,'F3' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('锁屏',12,'F2' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('切换到收银界面',13,'F1' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('整单备注',14,'Z' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('数据更新',15,'S' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('开钱箱',16,'K' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('退货',17,'T' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('结账',18,'J' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('码录入',19,'M' )", "增加快捷键固定数据");
                    isGfit = AddTable(@"INSERT INTO Shortcut_Key (key_name,key_code,key_value) VALUES ('挂单',20,'G' )", "增加快捷键固定数据");
                    // Copies the OptValue of the PosID row into a row named PosCode with Ftype
                    // '1'. If PosOpt has no PosID row, the SELECT returns nothing and no PosCode
                    // row is written.
                    isGfit = AddTable(@"INSERT OR REPLACE INTO PosOpt (Ftype,OptName,OptValue) select '1','PosCode',OptValue from PosOpt where OptName='PosID'", "PosOpt表增加一条OptName为‘PosCode’的记录，记录前台的Pos号");
                }
                if (dbTable < 28)
                {
                    isGfit = AddTable(@"INSERT INTO PosOpt (Ftype,OptName,OptValue) VALUES ( '0', 'isOpenOutCatering','true')", "外卖小程序启停控制");
                }
                if (dbTable < 29)
                {
                    isGfit = AddTable(@"ALTER TABLE  Pos_CashierWork  ADD   meituanamount varchar(255)  DEFAULT 0", "交班表增加美团金额");
                    isGfit = AddTable(@"ALTER TABLE  Pos_CashierWork  ADD  meituannum varchar(255)  DEFAULT 0", "交班表增加美团笔数");
                    isGfit = AddTable(@"ALTER TABLE  Pos_CashierWork  ADD   elemeamount varchar(255)  DEFAULT 0", "交班表增加饿了么金额");
                    isGfit = AddTable(@"ALTER TABLE  Pos_CashierWork  ADD  elemenum varchar(255)  DEFAULT 0", "交班表增加饿了么笔数");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Goods_Spec  ADD   saledetaillocalid varchar(255)", "Pos_Sale_Goods_Spec表增加saledetail表关联localID");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Payment  ADD    isRenew CHAR(1)", "Pos_Sale_Payment表增加isRenew是否已经上传的数据信息（防止会员储值消费再次上传）");

                }
                if (dbTable < 30)
                {
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD  PosPromotionId  int ", "挂账表增加营销ID");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD  PromotionType  int", "挂账表增加营销类型");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD  dietPromotionId  int ", "挂账表增加优惠详细表ID");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD  freeGoodsId  int ", "挂账表增加优惠详细表ID");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD  VipDscPrice  DECIMAL(11,3)", "挂账表增加会员折扣");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD  PrimeSalePrice  DECIMAL(11,3)", "挂账表增加原价");
                }
                if (dbTable < 31)
                {
                    // parent_id NOT NULL DEFAULT 0 puts 0 into every existing Goods row.
                    isGfit = AddTable(@"ALTER TABLE  Goods  ADD  parent_id  int NOT NULL DEFAULT 0", "菜品表增加规格关联标志");
                    isGfit = AddTable(@"ALTER TABLE  Goods  ADD  standard_name  varchar(255) ", "菜品表增加规格名字");
                    isGfit = AddTable(@"ALTER TABLE  Branch  ADD  isManageGoods TINYINT(1) NOT NULL DEFAULT 0 ", "branch表是否自营字段");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale__Order_Detail  ADD  add_price  DECIMAL(11,3) NOT NULL  DEFAULT 0", "Pos_Sale__Order_Detail表添加后台套餐明细加价");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale__Order_Detail  ADD  is_change_price   TINYINT(1) DEFAULT 0", "Pos_Sale__Order_Detail表添加是否改价标志");
                }
                if (dbTable < 32)
                {
                    isGfit = AddTable(@"ALTER TABLE  Vip_Trade_History  ADD  pay_waycode  varchar(20) DEFAULT CSH", "会员交易记录表增加储值方式编码字段");
                }
                if (dbTable < 33)
                {
                    // order_id is added as NOT NULL DEFAULT 0 to Category, Goods and Package. The
                    // dbTable < 100 block later copies it into new_order_id for those same three
                    // tables.
                    isGfit = AddTable(@"ALTER TABLE  Category  ADD  order_id  int NOT NULL DEFAULT 0", "分类表增加排序码字段");
                    isGfit = AddTable(@"ALTER TABLE  Goods  ADD  order_id  int NOT NULL DEFAULT 0", "品项表增加排序码字段");
                    isGfit = AddTable(@"ALTER TABLE  Package  ADD  order_id  int NOT NULL DEFAULT 0", "套餐表增加排序码字段");
                }
                if (dbTable < 34)
                {
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Detail  ADD  package_real_price   DECIMAL(11,3) NOT NULL DEFAULT 0", "销售明细表增加标志套餐明细真实比例价格（包含口味加价，不包含打折等折扣信息）");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Detail  ADD  spec_Info    varchar(255)", "销售明细表增加口味名称集合方便重打厨打");
                    isGfit = AddTable(@"ALTER TABLE  RDetail  ADD  DesK_No  int", "挂单表增加桌台号");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Order_Detail  ADD  retail_Local_Id    varchar(255)", "订单详细表增加套餐与明细关联字段");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale  ADD  remark    varchar(255)", "销售表增加整单备注字段为了重打厨打单");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Order  ADD  remark    varchar(255)", "销售订单表增加整单备注字段为了后结重打厨打单");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Detail  ADD  discount_amount   DECIMAL(11, 3)", "销售详细表增加折扣字段，均摊后的折扣（为后台上传数据）");
                }
                if (dbTable < 35)
                {
                    // Touches only RDetail rows whose dietPromotionId is NULL, which includes rows
                    // saved before the dbTable < 30 block added the column. Rows that already have
                    // a value stay unchanged.
                    isGfit = AddTable(@"update RDetail set dietPromotionId=0 where dietPromotionId is null ", "修改升级前挂单升级后取单报错问题，因为1.21.0增加的数据没有容错");
                }
                if (dbTable < 36)
                {
                    isGfit = AddTable(@"alter table Pos_CashierWork add refundAmount  DECIMAL(11,3) DEFAULT 0", "交班对账表增加会员退卡金额");
                    isGfit = AddTable(@"alter table Pos_CashierWork add realityRefundAmount DECIMAL(11,3) DEFAULT 0", "交班对账表增加会员退卡真实金额");
                    isGfit = AddTable(@" alter table Pos_PrintPlan add IsPrintOtherOrder  int NOT NULL Default 0", "打印方案表增加是否打印第三方外卖，标志小程序是否可以使用此方案打印");
                    isGfit = AddTable(@" ALTER TABLE  Pos_Sale  ADD  xudanNum  int  DEFAULT 0", "sale表增加控制续单操作的字段，续单只能续单一次");
                }
                if (dbTable < 37)
                {
                    // remark is declared VARCHAR with no length. SQLite does not enforce VARCHAR
                    // lengths, so this column behaves the same as the sized ones.
                    isGfit = AddTable(@"ALTER TABLE  Pos_Order_Detail  ADD  is_pricetag tinyint(1)", "订单表增加是否打印标价签属性");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Order_Detail  ADD    remark VARCHAR", "订单明细表增加备注");
                    isGfit = AddTable(@"alter table Pos_CashierWork add meituanincome VARCHAR(255) DEFAULT 0", "美团添加实收金额");
                    isGfit = AddTable(@"alter table Pos_CashierWork add  elemeincome VARCHAR(255) DEFAULT 0", "饿了么添加实收金额");
                    // The CREATE TABLE Operator text is joined from pieces with +. Every column
                    // piece ends in a comma, and the primary key clause comes last before the
                    // closing parenthesis, so a new column needs a new piece in the same pattern.
                    // id is the declared primary key and has no AUTOINCREMENT, so every insert
                    // must supply it.
                    isGfit = AddTable(@"" + "create table Operator" +
  "(" +
  "id bigint(20) NOT NULL," +
  "user_id bigint(20) NOT NULL," +
  "code char(8) NOT NULL," +
  "name varchar(50) NOT NULL," +
  "linkman varchar(20) NOT NULL," +
  "mobile varchar(20) DEFAULT NULL," +
  "is_default_platform_operator tinyint(1) DEFAULT NULL," +
  "operator_type tinyint(3) NOT NULL," +
  "status tinyint(3) NOT NULL," +
  "is_oem tinyint(1) NOT NULL," +
  "oem_name varchar(20) DEFAULT NULL," +
  "oem_Mobile varchar(20) DEFAULT NULL," +
  "oem_logo_url varchar(255) DEFAULT NULL," +
  "create_at datetime DEFAULT NULL," +
  "create_by varchar(50) DEFAULT NULL," +
  "last_update_at datetime DEFAULT NULL," +
  "last_update_by varchar(50) DEFAULT NULL," +
  "is_deleted tinyint(1) DEFAULT '0'," +
  "oem_memo varchar(255) DEFAULT NULL," +
  "primary key (id)" +
  ")", "新增OEM表");


                }
                if (dbTable < 38)
                {
                    // The first seven statements of this block appear word for word in the dbTable
                    // < 39 block. A database stored below 38 runs both blocks and issues them
                    // twice. One stored at exactly 38 gets them only from the later block.
                    isGfit = AddTable(@"INSERT INTO PosOpt (Ftype,OptName,OptValue) VALUES ( '0', 'IsCreateWithoutCardMember','0')", "允许新会员无卡创建");
                    isGfit = AddTable(@"ALTER TABLE  Goods  ADD    weigh_plu VARCHAR", "goods表增加weigh_plu接收条码秤商品数据");
                    isGfit = AddTable(@"ALTER TABLE  Pos_PrintPlan  ADD  printcount int Default 0", "goods表增加weigh_plu接收条码秤商品数据");
                    isGfit = AddTable(@"alter table Pos_CashierWork add sReplay int null default(0)", "交班对账表新增字段sReplay用于重打");
                    isGfit = AddTable(@"alter table Pos_CashierWork add posList text", "交班对账表新增字段posList用于重打");
                    isGfit = AddTable(@"alter table Pos_CashierWork add tePrintRecords text", "交班对账表新增字段tePrintRecords用于重打");
                    isGfit = AddTable(@"alter table Package add webimagename varchar(255)", "套餐表新增字段webimagename用于存储套餐图片的url");
                }
                if (dbTable < 39)
                {
                    isGfit = AddTable(@"INSERT INTO PosOpt (Ftype,OptName,OptValue) VALUES ( '0', 'IsCreateWithoutCardMember','0')", "允许新会员无卡创建");
                    isGfit = AddTable(@"ALTER TABLE  Goods  ADD    weigh_plu VARCHAR", "goods表增加weigh_plu接收条码秤商品数据");
                    isGfit = AddTable(@"ALTER TABLE  Pos_PrintPlan  ADD  printcount int Default 0", "goods表增加weigh_plu接收条码秤商品数据");
                    isGfit = AddTable(@"alter table Pos_CashierWork add sReplay int null default(0)", "交班对账表新增字段sReplay用于重打");
                    isGfit = AddTable(@"alter table Pos_CashierWork add posList text", "交班对账表新增字段posList用于重打");
                    isGfit = AddTable(@"alter table Pos_CashierWork add tePrintRecords text", "交班对账表新增字段tePrintRecords用于重打");
                    isGfit = AddTable(@"alter table Package add webimagename varchar(255)", "套餐表新增字段webimagename用于存储套餐图片的url");
                    // Only isHandle and RetailLocalId are new in this block; the statements before
                    // them repeat the dbTable < 38 block.
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Detail  ADD    isHandle TINYINT(1)", "是否已经合并处理，用于后结结账单合并相同菜品");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale__Order_Detail  ADD    RetailLocalId  VARCHAR2(225)", "记录单品唯一条件，直接结账于原单品相符合");
                }

                if (dbTable < 40)
                {
                    // id is the varchar primary key, so each seed id below can exist only once. In
                    // the seed rows, isBaseKey is 1 when baseKey holds a modifier and 0 when
                    // baseKey is null.
                    isGfit = AddTable(@"CREATE TABLE User_ShortCut (  id varchar(36) primary key,    cutName varchar(50),    name VARCHAR(50),    baseKey VARCHAR(10),    isBaseKey BOOL,  keyValue INT,  keyCode VARCHAR(10),  keyString VARCHAR(50),  create_at datetime  );", "添加自定义快捷键表");
                    // One call carries thirty INSERTs separated by semicolons, with ids '1' to
                    // '30'. VALUES are positional over the nine columns: id, cutName, name,
                    // baseKey, isBaseKey, keyValue, keyCode, keyString and create_at. The same
                    // final key in keyString always comes with the same keyValue; for example 71
                    // goes with Shift+G, Alt+G and Control+G, and 113 with Shift+F2 and plain F2.
                    // Rows 25 and 26 have no modifier, so baseKey is null and isBaseKey is 0.
                    isGfit = AddTable(@"insert into  [User_ShortCut] values('1', null, 'qiehuanshouyin', 'Shift', 1, 112, null, 'Shift+F1', null);
                            insert into  [User_ShortCut] values('2', null, 'suoping', 'Shift', 1, 113, null, 'Shift+F2', null);
                            insert into  [User_ShortCut] values('3', null, 'jiaoban', 'Shift', 1, 114, null, 'Shift+F3', null);
                            insert into  [User_ShortCut] values('4', null, 'qiehuandaodingdan', 'Shift', 1, 68, null, 'Shift+D', null);
                            insert into  [User_ShortCut] values('5', null, 'qiehuanzhizhangdan', 'Shift', 1, 90, null, 'Shift+Z', null);
                            insert into  [User_ShortCut] values('6', null, 'qiehuanzhishezhi', 'Shift', 1, 83, null, 'Shift+S', null);
                            insert into  [User_ShortCut] values('7', null, 'qiehuanzhibaobiao', 'Shift', 1, 66, null, 'Shift+B', null);
                            insert into  [User_ShortCut] values('8', null, 'qiehuanzhiguqing', 'Shift', 1, 71, null, 'Shift+G', null);
                            insert into  [User_ShortCut] values('9', null, 'qingkong', 'Alt', 1, 81, null, 'Alt+Q', null);
                            insert into  [User_ShortCut] values('10', null, 'guadanqudan', 'Alt', 1, 71, null, 'Alt+G', null);
                            insert into  [User_ShortCut] values('11', null, 'maluru', 'Alt', 1, 77, null, 'Alt+M', null);
                            insert into  [User_ShortCut] values('12', null, 'jiezhang', 'Alt', 1, 74, null, 'Alt+J', null);
                            insert into  [User_ShortCut] values('13', null, 'tuihuo', 'Alt', 1, 84, null, 'Alt+T', null);
                            insert into  [User_ShortCut] values('14', null, 'kaiqianxiang', 'Alt', 1, 75, null, 'Alt+K', null);
                            insert into  [User_ShortCut] values('15', null, 'shujugengxin', 'Alt', 1, 83, null, 'Alt+S', null);
                            insert into  [User_ShortCut] values('16', null, 'zhengdanbeizhu', 'Alt', 1, 90, null, 'Alt+Z', null);
                            insert into  [User_ShortCut] values('17', null, 'caipinshanchu', 'Control', 1, 83, null, 'Control+S', null);
                            insert into  [User_ShortCut] values('18', null, 'caipinzengsong', 'Control', 1, 90, null, 'Control+Z', null);
                            insert into  [User_ShortCut] values('19', null, 'huiyuantuika', 'Control', 1, 84, null, 'Control+T', null);
                            insert into  [User_ShortCut] values('20', null, 'diancanshuliangjia', 'Control', 1, 107, null, 'Control++', null);
                            insert into  [User_ShortCut] values('21', null, 'diancanshuliangjian', 'Control', 1, 109, null, 'Control+-', null);
                            insert into  [User_ShortCut] values('22', null, 'luruxiugaishuliang', 'Control', 1, 88, null, 'Control+X', null);
                            insert into  [User_ShortCut] values('23', null, 'gaijia', 'Control', 1, 71, null, 'Control+G', null);
                            insert into  [User_ShortCut] values('24', null, 'danpinzhekou', 'Control', 1, 67, null, 'Control+C', null);
                            insert into  [User_ShortCut] values('25', null, 'zhengdanyouhui', null, 0, 113, null, 'F2', null);
                            insert into  [User_ShortCut] values('26', null, 'zhengdanzhekou', null, 0, 114, null, 'F3', null);
                            insert into  [User_ShortCut] values('27', null, 'xianjinzhifu', 'Alt', 1, 88, null, 'Alt+X', null);
                            insert into  [User_ShortCut] values('28', null, 'chuzhizhifu', 'Alt', 1, 67, null, 'Alt+C', null);
                            insert into  [User_ShortCut] values('29', null, 'zhifubao', 'Alt', 1, 90, null, 'Alt+Z', null);
                            insert into  [User_ShortCut] values('30', null, 'weixinzhifu', 'Alt', 1, 87, null, 'Alt+W', null);
                            ", "自定义快捷键表初始化数据");
                    // lableWidth, lableHeight, columnDiatance and columnCount become columns 13 to
                    // 16 of Pos_PrintPlan, after printcount from the dbTable < 38 and < 39 blocks.
                    // The seed plans at the end of this block set them to 30, 20, 2, 3 and to 80,
                    // 40, 0, 1.
                    isGfit = AddTable(@"ALTER TABLE  Pos_PrintPlan  ADD    lableWidth int", "打印方案表增加标签宽度设置");
                    string hegih_sql = @"ALTER TABLE  Pos_PrintPlan  ADD    lableHeight int";
                    isGfit = AddTable(hegih_sql , "打印方案表增加标签高度设置");
                    isGfit = AddTable(hegih_sql, "自定义快捷键表初始化数据");
                    isGfit = AddTable(@"ALTER TABLE  Pos_PrintPlan  ADD    columnDiatance int", "打印方案表增加标签列间距");
                    isGfit = AddTable(@"ALTER TABLE  Pos_PrintPlan  ADD    columnCount int", "打印方案表增加标签列数");
                    

                    // localid is the primary key of each tag element, and print_plan_id ties the
                    // element to the Pos_PrintPlan row with that local_id. The seed INSERTs below
                    // give all thirteen columns by position: print_plan_id, name, topDistance,
                    // leftDistance, heightM, widthM, size, isBold, autoTxt, localid, barCode,
                    // isBargraph and isdeleted.
                    isGfit = AddTable(@"CREATE TABLE Pos_PrintTagConfig (
                    print_plan_id varchar(36),
                    name VARCHAR(50),
                    topDistance int,
                    leftDistance int,
                    heightM int,
                    widthM int,
                    size int,
                    isBold TINYINT(1),
                    autoTxt VARCHAR(255),
                    localid   VARCHAR(255) PRIMARY KEY,
                    barCode   VARCHAR(255),
                    isBargraph TINYINT(1),
                    isdeleted TINYINT(1))","新增标签设计明细表");
                    // Seven elements belong to plan c23d822a and five to plan 2f95f6d2, the two
                    // plans inserted at the end of this block. In this first row, following the
                    // column order, topDistance is 10, leftDistance 14, heightM 5, widthM 45 and
                    // size 9, and autoTxt holds the element's sample text.
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',10,14,5,45,9,0,'崂山矿泉水','6fec6984-6d41-4150-8e5f-e27a8e539e9f','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',17,14,5,45,9,0,'崂山矿泉水','215e18e7-50d5-45c4-a50d-8712125c348b','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',24,12,5,45,9,0,'崂山矿泉水','29fcd23e-3497-4a2f-a207-c8e8ca7b3cf7','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '条码（数字）',32,12,5,45,9,0,'6922307206012','ded1d6a1-6499-49ed-a6f7-b8bf6aac9304','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '商品名称',24,35,5,45,9,0,'崂山矿泉水','ce570d6f-f863-4a63-b101-c47451694c00','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '售价',20,53,5,45,9,0,'15','2c13c4d6-2ff9-4fdd-be8d-0ff6962e2caa','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '会员价',31,62,5,45,17,0,'14','086abcbe-9c05-4ebe-b78c-3c67498c264d','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '商品名称',3,2,5,45,9,0,'崂山矿泉水','a14a4218-47a1-49c0-ae84-05ddde6d5b51','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '文本录入',13,2,5,45,9,0,'售价：','408b7fd3-8288-456c-a539-e1b2a40c4f7c','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '文本录入',13,17,5,45,9,0,'/','698ac4c8-7d5c-4293-b9ad-1cee6cbfe1da','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '单位',13,19,5,45,9,0,'瓶','13a82a27-1f65-456c-bd12-127136238379','6922307206012',0,0 )","标价签方案明细");
                    isGfit = AddTable(@"insert into [main].[Pos_PrintTagConfig] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '售价',13,12,5,45,9,0,'15','1a1f4b01-02f2-4361-82de-3d430a83cdfa','6922307206012',0,0 )","标价签方案明细");

                    // The type name string matches none of SQLite's affinity keywords, so printNUM
                    // gets NUMERIC affinity, and numeric text written to it is stored as a number.
                    isGfit = AddTable(@"ALTER TABLE  Pos_PrintPlan_Good_r  ADD    printNUM string", "标价签单个菜品打印数量");

                    // The insert names no columns, so its sixteen values fill Pos_PrintPlan in
                    // table order. They are local_id, plan_name, plan_type 3, print_id 0,
                    // paper_type 0, bottom_blank 0, left_margin 0, print_type 0, pos_print_id '',
                    // is_cancle 0, IsPrintOtherOrder 0 and printcount 0. The last four are
                    // lableWidth 30, lableHeight 20, columnDiatance 2 and columnCount 3. SQLite
                    // rejects a VALUES list whose length differs from the table's column count.
                    isGfit = AddTable(@"insert into [main].[Pos_PrintPlan] values('2f95f6d2-4184-4697-8616-1de31a260e0b', '空白标签',3,0,0,0,0,0,'',0,0,0,30,20,2,3 )", "打印方案表增加标签默认方案");
                    // Uses the same layout as the row above, with lableWidth 80, lableHeight 40,
                    // columnDiatance 0 and columnCount 1. Its local_id is the print_plan_id of the
                    // first seven tag elements.
                    isGfit = AddTable(@"insert into [main].[Pos_PrintPlan] values('c23d822a-72f3-4a0a-abf1-cd4ed75159ce', '标记标价签',3,0,0,0,0,0,'',0,0,0,80,40,0,1 )", "打印方案表增加标签默认方案");
                }
                if (dbTable < 41)
                {
                    isGfit = AddTable(@"ALTER TABLE  Pos_Order_Detail  ADD  local_id varchar(36)","微餐厅订单明细套餐唯一标志");
                    isGfit = AddTable(@"alter table Pos_Sale_Payment add YHQCode char(22) null","优惠券券号");
                    isGfit = AddTable(@"alter table Pos_Sale_Payment add YHQType char(1) null","优惠券类型");
                    // Column names are bracket-quoted, so the name [sub_ branchid], space
                    // included, is kept as written. Any query on that column must quote it the
                    // same way.
                    isGfit = AddTable(@"CREATE TABLE [Sub_Pos] (  [id] VARCHAR(36) NOT NULL,   [sub_ branchid] INT,   [sub_posid] INT,   [sub_pos_code] VARCHAR(50),   [status] INT,   [create_at] DATETIME,  CONSTRAINT [] PRIMARY KEY ([id]));", "新增安卓通讯从机管理表");
                    isGfit = AddTable(@"alter table Package  add barCode  char(13)", "套餐表增加条码字段");
                    
                    // Like the Operator table, this CREATE is joined from pieces ending in commas.
                    // id is the declared primary key with no AUTOINCREMENT, so every insert
                    // supplies it.
                    isGfit = AddTable(@"" + "CREATE TABLE message_notification" +
                                        "(" +
                                        "id bigint(20) NOT NULL primary key," +
                                        "send_time datetime DEFAULT NULL," +
                                        "status tinyint(3) NOT NULL," +
                                        "title varchar(50) NOT NULL," +
                                        "content varchar(200) NOT NULL" +
                                        ")", "创建消息通知的表");
                    isGfit = AddTable(@"alter table Pos_Sale_Detail   add tmRemainTimes  VARCHAR2(20)", "次卡消费余额");
                }

                if (dbTable < 42)
                {
                    // These shortcut rows use ids '101' and '201' to '204', outside the '1' to
                    // '30' range of the earlier seed, so they do not collide on the primary key
                    // with those rows.
                    isGfit = AddTable(@"insert into  [User_ShortCut] values('101', null, 'qiehuandaokawu', 'Shift', 1, 72, null, 'Shift+H', null);
                                insert into  [User_ShortCut] values('201', null, 'kawuxinzenghuiyuan', null, 0, 113, null, 'F2', null);
                                insert into  [User_ShortCut] values('202', null, 'kawuhuiyuantingyong', null, 0, 114, null, 'F3', null);
                                insert into  [User_ShortCut] values('203', null, 'kawujifentiaozheng', null, 0, 115, null, 'F4', null);
                                insert into  [User_ShortCut] values('204', null, 'kawuchuzhichaxun', null, 0, 116, null, 'F5', null);
                                ", "自定义快捷键表初始化数据-卡务管理");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Payment  ADD  isStore int", "增加了isStore(true,false)是否可以用于储值");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Payment  ADD  isOpenCashbox int", "增加了isOpenCashbox(true,false)是否开启钱箱");
                    isGfit = AddTable(@"alter table Pos_Sale_Detail add  vip_id int", "流水明细表加vip_id字段");
                }
                if (dbTable < 43)
                {
                    isGfit = AddTable(@"alter table Pos_Sale_Detail add  cashier  int", "流水明细表加cashier字段");
                    // order_number defaults to 0, so every existing payment method starts with the
                    // same value.
                    isGfit = AddTable(@"alter table Pos_Payment add  order_number int DEFAULT 0", "支付表中添加排序字段");
                    isGfit = AddTable(@"alter table Branch add  business VARCHAR(50)", "Branch表中添加业态字段");
                }
                if (dbTable < 44)
                {

                    // One call carries six ALTER statements separated by semicolons. They add
                    // Trans_Terminal and Pay_Type with DEFAULT 1 to Pos_Sale, Pos_Sale_Detail and
                    // Pos_Sale_Payment, so existing rows in all three read 1 for both columns.
                    isGfit = AddTable(@"alter table Pos_Sale add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale add  Pay_Type  int DEFAULT 1;
alter table Pos_Sale_Detail add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale_Detail add  Pay_Type  int DEFAULT 1;
alter table Pos_Sale_Payment add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale_Payment add  Pay_Type  int DEFAULT 1", "支付表、流水表、流水明细表加Trans_Terminal（交易终端）和Pay_Type（支付类型 1）字段");

                    isGfit = AddTable(@"alter table Pos_Sale add  guide_Id  int;
alter table Pos_Sale_Detail add  guide_Id  int;
alter table Pos_Sale_Payment add  guide_Id  int", "支付表、流水表、流水明细表加导购员id字段");
                    string gude_String = @"alter table Pos_Sale_Order add  guide_Id  int;
alter table Pos_Sale__Order_Detail add  guide_Id  int";
                    isGfit = AddTable(gude_String, "订单表、订单明细表加导购员id字段");
                    isGfit = AddTable(gude_String, "支付表、流水表、流水明细表加导购员id字段");
                    // RDetail and RSum get guide_Id in a single call. This is the only step in the
                    // method that alters RSum.
                    isGfit = AddTable(@"alter table RDetail add  guide_Id  int;
                    alter table RSum add  guide_Id  int", "RDetail表加导购员id字段");
                }
                if (dbTable < 45)
                {
                    // Two ALTER TABLE ... ADD COLUMN statements share one string; only the first
                    // is followed by a semicolon. store_type holds a single character.
                    isGfit = AddTable(@"ALTER  TABLE   Vip_Trade_History  ADD COLUMN  gift_amount decimal(11,3);ALTER  TABLE   Vip_Trade_History  ADD COLUMN  store_type varchar(1)", "Vip_Trade_History表加赠送金额,是否冲正字段");
                }
                if (dbTable < 46)
                {
                    // Trans_Terminal with DEFAULT 1 now reaches Pos_Sale_Order,
                    // Pos_Sale__Order_Detail and Pos_Order_Info, in addition to the three sale
                    // tables from the dbTable < 44 block.
                    isGfit = AddTable(@"alter table Pos_Sale_Order add  Trans_Terminal  int DEFAULT 1;
alter table Pos_Sale__Order_Detail add  Trans_Terminal  int DEFAULT 1;alter table Pos_Order_Info add  Trans_Terminal  int DEFAULT 1;", "添加交易终端字段");
                }
                if (dbTable < 47)
                {
                    // Both flags default to 1, so existing print plans read 1 for each. They
                    // become columns 17 and 18 of Pos_PrintPlan, which the positional seed in the
                    // dbTable < 169 block relies on.
                    isGfit = AddTable(@"alter table Pos_PrintPlan ADD COLUMN isPrintDelivery TINYINT default 1;alter table Pos_PrintPlan ADD COLUMN isPrintBill TINYINT default 1;", "打印方案添加是否打印配送单结账单");
                }
                if (dbTable < 48)
                {
                    // The column is NOT NULL with DEFAULT 0, as SQLite requires for an added NOT
                    // NULL column, so every existing payment record gets 0.
                    isGfit = AddTable("alter table pos_sale_payment add is_Manual_Mark int default 0 not null", "手动支付标记");
                }
                if (dbTable < 49)
                {
                    // Each UPDATE copies the row's own sale_price into a member-price column, but
                    // only where that column equals 0. Rows holding NULL there do not match = 0
                    // and stay NULL. Example: a Goods row with sale_price 15 and mem_price 0 ends
                    // with mem_price 15, while a row with mem_price 12 is left alone.
                    isGfit = AddTable(@"update goods set mem_price=goods.[sale_price]  where mem_price=0;update goods set mem_price2=goods.[sale_price]  where mem_price2=0;
update Package set vip_price=Package.[sale_price]  where vip_price=0;
update Package set vipPrice2=Package.[sale_price]  where vipPrice2=0;
update Pos_Menu_Goods set vip_price=Pos_Menu_Goods.[sale_price]  where vip_price=0;
update Pos_Menu_Goods set vip_price2=Pos_Menu_Goods.[sale_price]  where vip_price2=0", "更新会员价为0的商品或套餐");
                    // isAutoAddPaint becomes column 19 of Pos_PrintPlan and defaults to 1.
                    isGfit = AddTable("alter table Pos_PrintPlan ADD COLUMN isAutoAddPaint TINYINT default 1","打印方案添加 是否自动添加新增商品的厨打方案");
                }
                if (dbTable < 50)
                {
                    // Id '31' continues the '1' to '30' range from the dbTable < 40 seed.
                    isGfit = AddTable("insert into  [User_ShortCut] values('31', null, 'huizhifu', 'Alt', 1, 72, null, 'Alt+H', null)", "惠支付支付方式添加快捷键");
                }

                // Thresholds jump from 50 to 100, then to 110, 120 and beyond, so stored versions
                // do not have to be consecutive. A database stored at any value from 50 to 99
                // enters here first. Example: a stored 60 skips every block up to 50 and runs this
                // one and all those after it.
                if (dbTable < 100)
                {
                    // Unlike the other steps, this block guards each change with CheckTable on a
                    // query that selects new_order_id. The column is added and filled only when
                    // CheckTable returns false for that query; when it returns true, no SQL is
                    // issued for that table.
                    if (!CheckTable(@"select new_order_id from Goods"))
                    {
                        // The ALTER has to come before the UPDATE, which writes into the new
                        // column. new_order_id is a DECIMAL copy of the order_id that the dbTable
                        // < 33 block added.
                        isGfit = AddTable(@"alter table Goods add new_order_id  DECIMAL NOT NULL DEFAULT 0;", "Goods表中添加新字段");
                        isGfit = AddTable(@"update Goods set new_order_id=order_id;", "Goods表中添加新字段");
                    }
                    if (!CheckTable(@"select new_order_id from Package"))
                    {
                        isGfit = AddTable(@"alter table Package add new_order_id  DECIMAL NOT NULL DEFAULT 0;", "Package表中添加新字段");
                        isGfit = AddTable(@"update Package set new_order_id=order_id;", "Package表中添加新字段");
                    }
                    if (!CheckTable(@"select new_order_id from Category"))
                    {
                        isGfit = AddTable(@"alter table Category add new_order_id  DECIMAL NOT NULL DEFAULT 0;", "Category表中添加新字段");
                        isGfit = AddTable(@"update Category set new_order_id=order_id;", "Category表中添加新字段");
                    }
                }

                if (dbTable < 110)
                {
                    // quantitynew is NOT NULL DEFAULT 1, so every existing optional-group item
                    // starts with quantity 1.
                    isGfit = AddTable(@"alter table Package_Group_Goods add  [quantitynew] DECIMAL(11, 3) NOT NULL  DEFAULT 1", "套餐可选组明细增加数量设置");
                    isGfit = AddTable(@"alter table Goods add  [isAllowChangePrice] VARCHAR(50);alter table Goods add  [isAllowVipDiscount] VARCHAR(50)", "单独增加是否允许改价参数，时价商品在前台可以使用会员折扣");
                    // SingleOrWhole becomes column 20 of Pos_PrintPlan and defaults to 1.
                    isGfit = AddTable(@"alter table Pos_PrintPlan ADD COLUMN SingleOrWhole  TINYINT default 1","厨打打印方案增加单品打印或者整单打印字段");
                    isGfit = AddTable(@"alter table Category ADD COLUMN category_type  TINYINT default 0", "分类表添加可隐藏，不可隐藏字段。");
                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add  [is_Changed_Price] BOOL", "添加是否改过价参数");
                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add  [Gaijiahou] DECIMAL(11, 3)", "添加是否改过价参数");
                    isGfit = AddTable(@"alter table RDetail add  [is_Changed_Price] BOOL", "添加是否改过价参数");
                    isGfit = AddTable(@"alter table RDetail add  [Gaijiahou] DECIMAL(11, 3)", "添加是否改过价参数");
                }

                if (dbTable < 120)
                {
                    // zhengdanyouhui and zhengdanzhekou default to 0. They are added here to
                    // Pos_Sale and Pos_Sale_Detail, and further down to Pos_Sale__Order_Detail, so
                    // all three tables carry both amounts.
                    isGfit = AddTable(@"alter table Pos_Sale add  [zhengdanyouhui] DECIMAL(11, 3) default 0", "添加整单优惠金额");
                    isGfit = AddTable(@"alter table Pos_Sale add  [zhengdanzhekou] DECIMAL(11, 3) default 0", "添加整单折扣金额");
                    isGfit = AddTable(@"alter table Pos_Sale_Detail add  [zhengdanyouhui] DECIMAL(11, 3) default 0", "添加整单优惠金额");
                    isGfit = AddTable(@"alter table Pos_Sale_Detail add  [zhengdanzhekou] DECIMAL(11, 3) default 0", "添加整单折扣金额");

                    isGfit = AddTable(@"alter table Pos_Sale add  [printcount] int default 0", "添加打印次数");
                    isGfit = AddTable(@"alter table Pos_Sale add  [refundprintcount] int default 0", "添加退单打印次数");
                    // isPrintVip becomes column 21 of Pos_PrintPlan. With it, the table has the
                    // twenty-one columns that the positional seed in the dbTable < 169 block
                    // supplies.
                    isGfit = AddTable(@"alter table Pos_PrintPlan ADD COLUMN isPrintVip int default 1;","打印方案添加是否打印会员储值单据");

                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add  [zhengdanyouhui] DECIMAL(11, 3) default 0", "添加整单优惠金额");
                    isGfit = AddTable(@"alter table Pos_Sale__Order_Detail add  [zhengdanzhekou] DECIMAL(11, 3) default 0", "添加整单折扣金额");

                    isGfit = AddTable(@"alter table Pos_Member add  [cardFaceNum] varchar(50)", "添加卡面号");

                    isGfit = AddTable(@"alter table Pos_Order_Info add  [confirmOrderSource] int default 0", "订单表添加订单来源字段");
                }

                if (dbTable < 130)
                {
                    isGfit = AddTable(@"alter table Pos_Sale_Detail add  freecount  DECIMAL(11, 3) default 0;", "赠送个数");
                }

                if (dbTable < 131)
                {
                    isGfit = AddTable(@"alter table Vip_Trade_History add  pay_vip_id int default 0;", "添加支付vipid");
                }

                if (dbTable < 132)
                {
                    isGfit = AddTable(@"alter table RDetail add  isTiWeight BOOL;", "添加支付vipid");
                }

                if (dbTable < 150)
                {
                    isGfit = AddTable(@"alter table Goods add [is_show] BOOL;", "Goods表中添加新字段前台是否显示");
                }

                if (dbTable < 160)
                {
                    isGfit = AddTable(@"CREATE TABLE [PosRoutConfig] (
  [local_id] VARCHAR(36),
  [pos_home_url] VARCHAR(100),
  [server_port_name] VARCHAR(100),
  CONSTRAINT [] PRIMARY KEY ([local_id]));", "添加路由表");
                }

                if (dbTable < 161)
                {
                    // SaleDetailAbnormal repeats the column names and types of the sale detail
                    // table as the earlier blocks built it up, ending with freecount from the
                    // dbTable < 130 block.
                    isGfit = AddTable(@"CREATE TABLE [SaleDetailAbnormal] (
                                 [id] integer NOT NULL PRIMARY KEY AUTOINCREMENT,
                                 [sale_id] VARCHAR(36) NOT NULL,
                                 [package_id] int,
                                 [goods_id] int,
                                 [is_package] TINYINT(1),
                                 [promotion_id] int NOT NULL,
                                 [quantity] DECIMAL(11,3) NOT NULL,
                                 [sale_price] DECIMAL(11,3) NOT NULL,
                                 [sale_price_actual] DECIMAL(11, 3) NOT NULL,
                                 [total_amount] DECIMAL(11, 3) NOT NULL,
                                 [is_free_of_charge] TINYINT(1) DEFAULT 0,
                                 [received_amount] DECIMAL(11, 3),
                                 [is_refund] TINYINT(1),
                                 [is_printed] TINYINT(1) DEFAULT 0,
                                 [is_produced] TINYINT(1) DEFAULT 0,
                                 [is_served] TINYINT(1) DEFAULT 0,
                                 [last_sync_at] DATETIME DEFAULT 0,
                                 [parent_packag_id] int,
                                 [remark] VARCHAR2(225),
                                 [last_update_at] DATETIME NOT NULL,
                                 [changed_price] DECIMAL(11, 3),
                                 [cashier_discount] DECIMAL(11, 3),
                                 [create_at] DATETIME,
                                 [free_reason] VARCHAR2(255),
                                 [datail_name] VARCHAR(50), des VARCHAR2(225), freegoodsid int, promotion_type int, DscRate decimal(11,3) default 100 not null, primeSaleprice decimal(11,3) default 0 not null, DetailLocalCode varchar(36), VipDscPrice decimal default 0, local_id varchar(36), isRenew CHAR(1), is_supply TINYINT(1), flavor_price DECIMAL(11,3), package_real_price   DECIMAL(11,3) NOT NULL DEFAULT 0, spec_Info    varchar(255), discount_amount   DECIMAL(11, 3), isHandle TINYINT(1), tmRemainTimes  VARCHAR2(20), vip_id int, cashier int, Trans_Terminal  int DEFAULT 1, Pay_Type  int DEFAULT 1, guide_Id  int, [zhengdanyouhui] DECIMAL(11, 3) default 0, [zhengdanzhekou] DECIMAL(11, 3) default 0, freecount  DECIMAL(11, 3) default 0)", "添加删除清空表明细");
                }

                if (dbTable < 162)
                {
                    isGfit = AddTable(@"CREATE TABLE [BranchMenuR3]
                               (
                                 [id] integer NOT NULL PRIMARY KEY,
                                 [localid] VARCHAR(50),
                                 [branchId] integer NOT NULL,
                                 [menuId] integer,
                                 [tenantId] integer,
                                 [createAt] DATETIME,
                                 [createBy] VARCHAR2(255),
                                 [lastUpdateAt] DATETIME,
                                 [lastUpdateBy] VARCHAR(50),
                                 [isDeleted] TINYINT(1) DEFAULT 0)", "添加删BranchMenuR3空表明细");
                }

                if (dbTable < 163)
                {
                    // in_date, createdAt and updatedAt are NOT NULL DEFAULT 0, so an insert that
                    // omits them stores 0 instead of failing.
                    isGfit = AddTable(@"CREATE TABLE [trace_goods_in_detail] (
                                   [local_id]  VARCHAR(36) NOT NULL,
                                   [id]  integer NOT NULL,
                                   [tenant_id]  integer NOT NULL,
                                   [market_id]  integer NOT NULL,
                                   [stall_id]  integer NOT NULL,
                                   [in_date]  DATETIME NOT NULL DEFAULT 0,
                                   [supplier_id]  integer NOT NULL,
                                   [goods_id]  integer NOT NULL,
                                   [batch_code]  VARCHAR(50) NOT NULL,
                                   [trace_code]  VARCHAR(50) NOT NULL,
                                   [quantity] DECIMAL(11,3) NOT NULL,
                                   [weight] DECIMAL(11,3) NOT NULL,
                                   [in_price] DECIMAL(11,3) NOT NULL,
                                   [in_total_amount] DECIMAL(11,3) NOT NULL,
                                   [goods_type] TINYINT(4) NOT NULL DEFAULT 1,
                                   [is_deleted] tinyint(1) NOT NULL DEFAULT 0,
                                   [create_by]  VARCHAR(29) NOT NULL,
                                   [updatedBy]  VARCHAR(20) NOT NULL,
                                   [createdAt]  DATETIME NOT NULL DEFAULT 0,
                                   [updatedAt]  datetime NOT NULL DEFAULT 0,
                                   [order_id]  integer NOT NULL,
                                   PRIMARY KEY ([local_id] ASC));", "添加档口表");

                    isGfit = AddTable(@"CREATE TABLE [trace_stall_info] (
                              [local_id]  VARCHAR(36) NOT NULL,
                              [createdAt]  DATETIME NOT NULL DEFAULT 0,
                              [create_by]  VARCHAR(29) NOT NULL,
                              [id]  integer NOT NULL,
                              [is_deleted]  TINYINT(1) NOT NULL DEFAULT 0,
                              [is_PrintTranscode] TINYINT(1) NOT NULL DEFAULT 0,
                              [marketId]  int NOT NULL DEFAULT 0,
                              [salerCode]  VARCHAR(36) NOT NULL,
                              [salerName]  VARCHAR(36) NOT NULL,
                              [salerStallCode]  VARCHAR(36) NOT NULL,
                              [salerStallName]  VARCHAR(36) NOT NULL,
                              [stallId]  integer NOT NULL,
                              [state]  int NOT NULL DEFAULT 0,
                              [tenantId]  VARCHAR(36) NOT NULL,
                              [updatedBy]  VARCHAR(20) NOT NULL,
                              [updatedAt]  datetime NOT NULL DEFAULT 0,
                              PRIMARY KEY ([local_id] ASC));", "添加追溯表");

                    // batchId is added to Pos_Sale_Detail alone, in the same step that creates the
                    // two trace tables above.
                    isGfit=AddTable(@"ALTER TABLE Pos_Sale_Detail ADD batchId VARCHAR(50);", "添加追溯码");
                }
                if (dbTable < 164)
                {
                    isGfit = AddTable(@"CREATE TABLE [Pos_Scale_data] (
                                  [id] integer NOT NULL PRIMARY KEY AUTOINCREMENT,
                                  [Scale_data] VARCHAR(50),
                                  [date_time] DATETIME,
                                  [goods_id] integer,
                                  [updatedBy]  VARCHAR(20) NOT NULL,
                                  [saleid] VARCHAR(50) NOT NULL,
                                  [last_update_at]   DATETIME DEFAULT 0
                                  )", "秤体数据收集表");

                    // Sets synctime back to '1900-01-01 00:00:00' only for the Pos_Download row
                    // whose tablename is GroupGoods. Rows for other table names keep their times,
                    // and if no such row exists, nothing changes.
                    isGfit = AddTable(@"UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='GroupGoods';", "Pos_Download 升级重新拉取");
                }
                if (dbTable < 165)
                {
                    isGfit = AddTable(@"ALTER TABLE Package ADD goodsUnitName VARCHAR(50);", "添加单位名称");
                    isGfit = AddTable(@"alter table Package add  isWeigh BOOL;", "添加是否称重");
                    isGfit = AddTable(@"alter table Package add  goodsUnitId INT;", "添加单位ID");
                    // Same rewind as in the dbTable < 164 block, here for the Package entry. It
                    // runs after the three new Package columns exist.
                    isGfit = AddTable(@"UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Package';", "Pos_Download Package升级重新拉取");
                }
                if (dbTable < 166)
                {
                    // local_id is the primary key; id is NOT NULL but carries no uniqueness
                    // constraint in this definition.
                    isGfit = AddTable(@"CREATE TABLE [GoodsBarCodeR] (
	                              [id] integer NOT NULL,
                                  [local_id] VARCHAR(50),
	                              [branchId] integer NOT NULL,
	                              [createBy] VARCHAR2 (255),
	                              [isDeleted] tinyint(1) NOT NULL DEFAULT 0,
	                              [goodsId] integer NOT NULL,
	                              [tenantId] VARCHAR (36) NOT NULL,
	                              [lastUpdateAt] DATETIME NOT NULL,
                                  [createAt]  DATETIME NOT NULL DEFAULT 0,
	                              [lastUpdateBy] VARCHAR (50),
	                              [barCode] VARCHAR (255),
                                  PRIMARY KEY ([local_id] ASC))", "一品多码表数据");

                    isGfit = AddTable(@"alter table pos_cashierwork add ZengsongTotal  DECIMAL(11,3);", "交班储值赠送金额");
                    isGfit = AddTable(@"alter table pos_cashierwork add CiKaTotal  DECIMAL(11,3);", "次卡储值金额");
                    isGfit = AddTable(@"insert into  [User_ShortCut] values('32', null, 'jifenzhifu', 'Alt', 1, 74, null, 'Alt+J', null);
                            insert into  [User_ShortCut] values('33', null, 'dianjiluruhuiyuan', null, 0, 117, null, 'F6', null);
                            insert into  [User_ShortCut] values('34', null, 'kuaijiezhifu1', null, 0, 113, null, 'F2', null);
                            insert into  [User_ShortCut] values('35', null, 'kuaijiezhifu2', null, 0, 114, null, 'F3', null);
                            insert into  [User_ShortCut] values('36', null, 'qudan', 'Alt', 1, 68, null, 'Alt+D', null);", "添加快捷键积分支付和点击录入会员");
                    isGfit = AddTable(@"alter table Pos_Promotion add effect_rule  int  NOT NULL DEFAULT 2;", "满减生效规则");
                    // Alters SaleDetailAbnormal and Pos_Scale_data, which the dbTable < 161 and
                    // dbTable < 164 blocks create. Blocks run in ascending order, so on an upgrade
                    // that passes through those blocks, both tables exist before this step.
                    isGfit = AddTable(@"alter table SaleDetailAbnormal add weightType  int  NOT NULL DEFAULT 1;
                            alter table SaleDetailAbnormal add deleteType  int  NOT NULL DEFAULT 1;
                            alter table Pos_Scale_data add weightType  int  NOT NULL DEFAULT 1;", "删除表添加行清总清，公斤市斤参数，称重收集表添加公斤市斤类型");

                }
                if (dbTable < 167)
                {

                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Payment  ADD  saleType VARCHAR(225)", "Pos_Sale_Payment表增加Other_Code字段,团购码");
                }
                if (dbTable < 168)
                {

                    isGfit = AddTable(@"ALTER TABLE goods ADD GoodTare DECIMAL(11,3);", "goods 表添加皮重");
                }

                if (dbTable < 169)
                {
                    // local_id is the primary key of each custom receipt row. The dbTable < 172
                    // block adds ten more columns to this table.
                    isGfit = AddTable(@"CREATE TABLE [CustomizeBillPrint] (
	                              [id] integer NOT NULL,
                                  [local_id] VARCHAR(50),
	                              [branchId] integer NOT NULL,
                                  [updatedBy] VARCHAR (50) NOT NULL,
                                  [type] VARCHAR (36) NOT NULL,
                                  [parentId] VARCHAR (36) NOT NULL,
                                  [createdAt]  DATETIME NOT NULL DEFAULT 0,
	                              [createdBy] VARCHAR2 (255),
	                              [isDeleted] tinyint(1) NOT NULL DEFAULT 0,
                                  [isDefault] tinyint(1) NOT NULL DEFAULT 0,
	                              [tenantId] VARCHAR (36) NOT NULL,
	                              [updatedAt] DATETIME NOT NULL,
	                              [name] VARCHAR (36),
                                  [json] VARCHAR (255),
                                  [state] int NOT NULL,
                                PRIMARY KEY ([local_id] ASC))", "CustomizeBillPrint 自定义小票");

                    isGfit = AddTable(@"ALTER TABLE goods ADD comeFrom varchar(255)", "goods表添加产地字段");
                    // trace_stall_info comes from the dbTable < 163 block. These two columns have
                    // no default, so stalls already stored hold NULL in them.
                    isGfit = AddTable(@"ALTER TABLE trace_stall_info ADD platCode varchar(255)", "trace_stall_info表添加追溯平台编码字段");
                    isGfit = AddTable(@"ALTER TABLE trace_stall_info ADD platName varchar(255)", "trace_stall_info表添加追溯平台名称字段");
                    isGfit = AddTable(@"CREATE TABLE [TraceOutGoodsInfo] (
                                   [local_id]  VARCHAR(36) NOT NULL,
                                   [goodsId] integer NOT NULL,
                                   [marketId]  integer NOT NULL,
                                   [createdAt]  DATETIME NOT NULL DEFAULT 0,
                                   [isDeleted] tinyint(1) NOT NULL DEFAULT 0,
                                   [id]  integer NOT NULL,
                                   [updatedAt]  datetime NOT NULL DEFAULT 0,
                                   [updatedBy]  VARCHAR(20) NOT NULL,
                                   [stallId]  integer NOT NULL,
                                   [createdBy]  VARCHAR(29) NOT NULL,
                                   [tenantId]  integer NOT NULL,
                                   [productId]  VARCHAR(50) NOT NULL,
                                   [code]  VARCHAR(50) NOT NULL,
                                   [barCode]  VARCHAR(255) NOT NULL,
                                   [name]  VARCHAR(255) NOT NULL,
                                   [price] DECIMAL(11,3) NOT NULL,
                                   [category]  VARCHAR(255) NOT NULL,
                                   [unit] VARCHAR(255) NOT NULL,
                                   [origin]  VARCHAR(255) NOT NULL,
                                   [qrCode]  VARCHAR(255)  NOT NULL,
                                   PRIMARY KEY ([local_id] ASC));","TraceOutGoodsInfo表追溯平台");

                    isGfit = AddTable(@"ALTER TABLE Pos_Sale ADD Retrospectivelast_sync_at DATETIME;", "Pos_Sale表添加ZZ追溯平台Retrospectivelast_sync_at字段");
                    // No column list is given, so these twenty-one values fill Pos_PrintPlan by
                    // position. The first sixteen follow the layout of the dbTable < 40 seeds,
                    // here with lableWidth 60, lableHeight 40, columnDiatance 2 and columnCount 1.
                    // The last five set isPrintDelivery, isPrintBill, isAutoAddPaint,
                    // SingleOrWhole and isPrintVip to 1.
                    isGfit = AddTable(@"INSERT INTO Pos_PrintPlan VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '预包装', 3, 0, 0, 0, 0, 0, '', 0, 0, 0, 60, 40, 2, 1, 1, 1, 1, 1, 1);","Pos_PrintPlan表添加数据");

                    // Each tag element of plan fe1c2d4f gives thirteen positional values. barCode
                    // is written as a bare number, which the VARCHAR column stores as text under
                    // SQLite's affinity rules.
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '商品名称', 2, 4, 5, 45, 15, 0, '崂山矿泉水', '19dc8faf-d6bc-498c-a6c9-5ad7dfae3192', 6922307206012, 0, 0);", "Pos_PrintTagConfig表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '条码（图）', 20, 0, 18, 40, 9, 0, '', '63034d85-e5ae-435b-b61e-e21247fbe002', 6922307206012, 1, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '售价', 8, 20, 5, 45, 9, 0, 15, 'bab55ced-b749-4c97-8886-45c45104cd98', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '文本录入', 8, 2, 5, 45, 9, 0, '售价(元/kg):', '4d074135-c1b7-46a7-bd42-dfbdae3c1d4a', 6922307206012, 0, 0);","Pos_PrintTagConfig表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '数量', 12, 17, 5, 45, 9, 0, 1, '9808edf1-da12-414f-bce1-7f26daebbf43', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '文本录入', 12, 2, 5, 45, 9, 0, '数量(kg):', '5c41e96f-142a-4da0-bb0a-51effe08cd56', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '金额', 28, 42, 5, 45, 16, 0, 15.00, '93da2cec-3ec9-4718-9b46-0d8120ed4070', 6922307206012, 0, 0);","Pos_PrintTagConfig表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '文本录入', 20, 40, 8, 30, 16, 0, '总计(元)', '4f03c37e-7637-477a-b7f7-c14b98c6be5a', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '产地', 16, 10, 5, 45, 9, 0, '青岛', 'cbd1d265-7c67-4c8e-82ad-7031ed3e3eea', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '文本录入', 16, 2, 5, 45, 9, 0, '产地:', 'a5faae0d-227c-466c-8f73-4300577d1828', 6922307206012, 0, 0);","Pos_PrintTagConfig表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '日期', 36, 22, 5, 45, 9, 0, '2019-11-27 10:28', '5ef84b5b-c9c3-47ef-a870-7847572f4bcb', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', 'POS号', 16, 34, 5, 45, 9, 0, 100, '55025d80-755d-46ee-9b70-c3c5626755f3', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '文本录入', 16, 24, 5, 45, 9, 0, 'pos号:', '72c7a05b-dcd3-44b6-b933-5e2140fab64c', 6922307206012, 0, 0);","Pos_PrintTagConfig表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '追溯码', 2, 43, 10, 10, 9, 0, '追溯码', '2d4148fe-2333-477a-a5aa-d1ef9b586c7b', 6922307206012, 0, 0);","Pos_PrintPlan表添加数据");
                    isGfit = AddTable(@"INSERT INTO Pos_PrintTagConfig VALUES ('fe1c2d4f-c8e0-4cae-9b74-40f47045134f', '文本录入', 36, 7, 5, 45, 9, 0, '包装日期:', '946415bf-a0ef-441d-ab27-7181f5b7ad8d', 6922307206012, 0, 0);", "Pos_PrintPlan表添加数据");
                }

                if (dbTable < 170)
                {
                    isGfit = AddTable(@"insert into  [User_ShortCut] values('37', null, 'AutomationPrintSatement', 'Alt', 1, 68, null, 'Alt+D', null)", "User_ShortCut表增加AutomationPrintSatement字段,每单自动打印结账单");
                }
                if (dbTable < 171)
                {
                    // local_id, createdBy, sale_code, tradeNo, error_reson and amount are NOT NULL
                    // with no default, so every insert must supply them. createdAt and
                    // last_update_at fall back to 0.
                    isGfit = AddTable(@"CREATE TABLE [HZFRefundUponCancellation] (
                                   [local_id]  VARCHAR(36) NOT NULL,
                                   [createdAt]  DATETIME NOT NULL DEFAULT 0,
                                   [createdBy]  VARCHAR(29) NOT NULL,
                                   [sale_code]  VARCHAR(29) NOT NULL,
                                   [tradeNo]  VARCHAR(29) NOT NULL,
                                   [error_reson]  VARCHAR(200) NOT NULL,
                                   [amount] DECIMAL(11,3) NOT NULL,
                                   [last_update_at]   DATETIME DEFAULT 0,
                                   PRIMARY KEY ([local_id] ASC));", "新增惠支付取消时退款异常单号记录");

                    // is_show on Package is NOT NULL DEFAULT 1, so existing packages read 1. By
                    // contrast, Goods.is_show from the dbTable < 150 block has no default and
                    // leaves older goods NULL.
                    isGfit = AddTable(@"ALTER TABLE  Package  ADD  is_show TINYINT(1) NOT NULL DEFAULT 1", "套餐表中新增 is_show 字段");
                }
                if (dbTable < 172)
                {
                    // Ten ALTERs share one string, and every column except pos_print_id is NOT
                    // NULL with a default. isEnabled, isSettlement, isDelivery and isVipStored
                    // default to 1, print_type to 0, paper_type to 1, print_count to 1,
                    // bottom_blank_count to 5 and left_margin to 0. Every existing custom receipt
                    // row receives these values.
                    isGfit = AddTable(@"ALTER TABLE  CustomizeBillPrint  ADD  pos_print_id VARCHAR(100);ALTER TABLE  CustomizeBillPrint  ADD  isEnabled tinyint(1) not null default 1;ALTER TABLE  CustomizeBillPrint  ADD  isSettlement tinyint(1) not null default 1;ALTER TABLE  CustomizeBillPrint  ADD  isDelivery tinyint(1) not null default 1;ALTER TABLE  CustomizeBillPrint  ADD  isVipStored tinyint(1) not null default 1;ALTER TABLE  CustomizeBillPrint  ADD  print_type int not null default 0;ALTER TABLE  CustomizeBillPrint  ADD  paper_type int not null default 1;ALTER TABLE  CustomizeBillPrint  ADD  print_count int not null default 1;ALTER TABLE  CustomizeBillPrint  ADD  bottom_blank_count int not null default 5;ALTER TABLE  CustomizeBillPrint  ADD  left_margin int not null default 0", "自定义小票打印表中新增 isSettlement isDelivery isVipStored print_count bottol_blank_count left_margin pos_print_id,print_type,paper_type isEnabled 字段");
                    isGfit = AddTable(@"ALTER TABLE  Goods  ADD  price_type int not null default 0", "商品表启用计重|计件模式字段 0 计重 2 计件");
                }
                if (dbTable < 173)
                {
                    // In this block SpecGroup is created first, then the GoodsSpec sync time is
                    // rewound, then Goods_Spec gets groupId.
                    isGfit = AddTable(@"CREATE TABLE [SpecGroup] (
                                   [local_id]  VARCHAR(36) NOT NULL,
                                   [createAt]  DATETIME,
                                   [id] integer NOT NULL,
                                   [code]  VARCHAR(29) NOT NULL,
                                   [isDeleted] tinyint(1) NOT NULL DEFAULT 0,
                                   [name]  VARCHAR(200) NOT NULL,
                                   PRIMARY KEY ([local_id] ASC));", "新增口味组表");

                    isGfit = AddTable(@"UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='GoodsSpec';", "更新口味表时间");

                    // groupId has no default, so flavor rows already stored hold NULL in it.
                    isGfit = AddTable(@"alter table Goods_Spec add  groupId INT;", "口味添加口味组id");
                }

                if (dbTable < 174)
                {
                    isGfit = AddTable(@"insert into  [User_ShortCut] values('38', null, 'ZDYPayment1', 'Alt', 1, 65, null, 'Alt+A', null);
                                   insert into  [User_ShortCut] values('39', null, 'ZDYPayment2', 'Alt', 1, 66, null, 'Alt+B', null);
                                   insert into  [User_ShortCut] values('40', null, 'ZDYPayment3', 'Alt', 1, 69, null, 'Alt+E', null);
                                   insert into  [User_ShortCut] values('41', null, 'ZDYPayment4', 'Alt', 1, 70, null, 'Alt+F', null);
                                   insert into  [User_ShortCut] values('42', null, 'ZDYPayment5', 'Alt', 1, 71, null, 'Alt+G', null);", "User_ShortCut表增加五个自定义支付方式的快捷键");
                }
                if (dbTable < 175)
                {
                    // HZFRefundUponCancellation comes from the dbTable < 171 block. type is NOT
                    // NULL DEFAULT 0, so records stored earlier read type 0.
                    isGfit = AddTable(@"ALTER TABLE  HZFRefundUponCancellation  ADD  goodsJson  varchar(255);
                                   ALTER TABLE  HZFRefundUponCancellation  ADD  type  int not null DEFAULT 0;", "套餐表中新增 is_show 字段");
                }
                if (dbTable < 176)
                {
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Payment  ADD  isHzfCscanBPaymenCode  tinyint(1) not null default 0;", "支付表添加字段 isHzfCscanBPaymenCode 字段");
                }

                if (dbTable < 177)
                {
                    isGfit = AddTable(@"ALTER TABLE Pos_Sale_Detail ADD BarcodeSingleWipeOutAmount decimal(11,3) default 0 not null", "Pos_Sale_Detail表添加字段 BarcodeSingleWipeOutAmount 字段");
                }
                if (dbTable < 178)
                {
                    isGfit = AddTable(@"ALTER TABLE  trace_stall_info  ADD  printTransCodeParam  int not null DEFAULT 0;", "trace_stall_info表添加字段 printTransCodeParam 字段");
                }
                if (dbTable < 179)
                {
                    // specAddAmount goes on the order detail table and Printprice_actual on the
                    // sale detail table. Both are NOT NULL DEFAULT 0, so old rows in each table
                    // read 0.
                    isGfit = AddTable(@"ALTER TABLE  Pos_Order_Detail  ADD  specAddAmount  decimal(11,3) not null DEFAULT 0;", "Pos_Order_Detail表添加字段 specAddAmount 字段");
                    isGfit = AddTable(@"ALTER TABLE  Pos_Sale_Detail  ADD  Printprice_actual  decimal(11,3) not null DEFAULT 0;", "Pos_Sale_Detail表添加字段 Printprice_actual 字段");
                }

                // From version 180 on, each step is a single call to a helper whose name carries
                // version text. Each helper returns a bool that replaces the flag, in the same
                // ascending order as the inline blocks above. A new step follows this pattern at
                // the end of the list.
                if(dbTable < 180)
                {
                    isGfit = ExeSQL_3_24_0();
                }
                if(dbTable < 181)
                {
                    isGfit = ExeSQL_3_26_0();
                }
                if(dbTable < 182)
                {
                    isGfit = ExeSQL_3_26_1();

                }

                if(dbTable < 183)
                {
                    isGfit = ExeSQL_3_27_0();
                }
                if(dbTable < 184)
                {
                    isGfit = ExeSQL_3_28_0();
                }

                if(dbTable < 185)
                {
                    isGfit = ExeSQL_3_31_0();
                }

                if(dbTable < 186)
                {
                    isGfit = ExeSQL_3_31_1();
                }

                if(dbTable < 187)
                {
                    isGfit = ExeSQL_3_32_0();
                }

                if(dbTable < 188)
                {
                    isGfit = ExeSQL_3_33_0();
                }
                if(dbTable < 189)
                {
                    isGfit = ExeSQL_3_35_0();
                }

                if(dbTable <190)
                {
                    isGfit = ExeSQL_3_36_2();
                }
                if (dbTable < 191)
                {
                    isGfit = ExeSQL_3_37_0();
                }

                if (dbTable < 192)
                {
                    isGfit = ExeSQL_3_38_0();
                }

                // From here the helper names start with ExecSQL, and for versions 204 to 207 with
                // ExecuteSQL, instead of ExeSQL. Each step still yields one bool for the flag.
                if (dbTable < 193)
                {
                    isGfit = ExecSQL_3_39_0();
                }

                if (dbTable < 194)
                {
                    isGfit = ExecSQL_3_40_0();
                }
                if (dbTable < 195)
                {
                    isGfit = ExecSQL_3_40_3();
                }
                if (dbTable < 196)
                {
                    isGfit = ExecSQL_3_41_0();
                }
                if (dbTable < 197)
                {
                    isGfit = ExecSQL_3_42_0();
                }

                if (dbTable < 198)
                {
                    isGfit = ExecSQL_3_43_0();
                }

                if (dbTable < 199)
                {
                    isGfit = ExecSQL_3_44_0();
                }

                if (dbTable < 200)
                {
                    isGfit = ExecSQL_3_45_0();
                }
                if (dbTable < 201)
                {
                    isGfit = ExecSQL_3_46_0();
                }

                if (dbTable < 202)
                {
                    isGfit = ExecSQL_3_47_0();
                }

                if (dbTable < 203)
                {
                    isGfit = ExecSQL_3_47_6();
                }
                if (dbTable < 204)
                {
                    isGfit = ExecuteSQL_3_47_8();
                }

                if (dbTable < 205)
                {
                    isGfit = ExecuteSQL_3_50_0();
                }
                if (dbTable < 206)
                {
                    isGfit = ExecuteSQL_3_50_2();
                }
                if (dbTable < 207)
                {
                    isGfit = ExecuteSQL_3_51_0();
                }

                if(dbTable < 208)
                {
                    isGfit = ExecSQL_3_52_0();
                }

                if (dbTable < 209)
                {
                    isGfit = ExecSQL_3_53_0();
                }

                if (dbTable < 210)
                {
                    isGfit = ExecSQL_3_54_0();
                }

                if (dbTable < 211)
                    {
                    isGfit = ExecSQL_3_55_0();
                }
                if (dbTable < 212)
                {
                    isGfit = ExecSQL_3_56_0();
                }

                if (dbTable < 213)
                {
                    isGfit = ExecSQL_3_58_0();
                }
                if (dbTable < 214)
                {
                    isGfit = ExecSQL_3_60_0();
                }
                // From version 215 the helper names carry a 4_ prefix instead of 3_. This method
                // depends only on each threshold and on the order of the calls.
                if (dbTable < 215)
                    {
                        isGfit = ExecSQL_4_0_0();
                   }
                if(dbTable < 216)
                    {
                        isGfit = ExecSQL_4_1_0();
                    }
                if(dbTable < 217)
                    {
                        isGfit = ExecSQL_4_3_0();
                    }
                if(dbTable < 218)
                    {
                        isGfit = ExecSQL_4_5_0();
                    }
                if(dbTable < 219)
                    {
                        isGfit = ExecSQL_4_6_0();
                    }
                if(dbTable < 220)
                    {
                        isGfit = ExecSQL_4_10_0();
                    }
                if(dbTable < 221)
                    {
                        isGfit = ExecSQL_4_16_0();
                    }
                if(dbTable < 222)
                    {
                        isGfit = ExecSQL_4_18_0();
                    }
                if(dbTable < 223)
                    {
                        isGfit = ExecSQL_4_19_0();
                    }
                   if(dbTable < 224)
                    {
                        isGfit = ExecSQL_4_21_0();
                    }
                if(dbTable < 225)
                {
                    isGfit = ExecSQL_4_22_0();
                }
                if (dbTable < 226)
                {
                    isGfit = ExecSQL_4_23_0();
                }
                if (dbTable < 227)
                {
                    isGfit = ExecSQL_4_24_0();
                }
                if (dbTable < 228)
                {
                    isGfit = ExecSQL_4_25_0();
                }
                if (dbTable < 229)
                {
                    isGfit = ExecSQL_4_26_0();
                }
                if (dbTable < 230)
                {
                    // This is the only block with two calls and the only one that sets isOldVer.
                    // ExecSQL_4_32_0 runs first and ExecSQL_4_32_0_CreateNewBillAndPrinterTbl
                    // second, and only the second call's result remains in the flag.
                    isGfit = ExecSQL_4_32_0();
                    isGfit = ExecSQL_4_32_0_CreateNewBillAndPrinterTbl();
                    // Records that the starting version was below 230, so OldBillSchemeToNew runs
                    // once all the blocks and the save step are done.
                    isOldVer = true;
                }
                if(dbTable<231)
                {
                    isGfit = ExecSQL_4_32_1();
                }

                if(dbTable<232)
                {
                    isGfit = ExecSQL_4_33_0();
                }

                if(dbTable<233)
                {
                    isGfit = ExecSQL_4_34_0();
                }
                if(dbTable<234)
                {
                    isGfit = ExecSQL_4_35_0();
                    
                }
                if(dbTable<235)
                {
                    isGfit = ExecSQL_4_36_0();
                }

                if(dbTable<236)
                {
                    isGfit = ExecSQL_4_37_0();
                }
                // Last block. Its threshold equals dbTabletoVision, so every database that enters
                // the upgrade runs it, and the final flag is its result.
                if(dbTable<237)
                {
                    isGfit = ExecSQL_4_39_0();
                }

                #endregion

                // If the flag is false, the stored version keeps its old value. The next call to
                // this method then selects and runs the same blocks again, starting from the first
                // one above the old version.
                if (isGfit)
                {
                    // The in-memory settings object is updated before the save, so the running
                    // settings and the saved file both hold "237".
                    ServiceLocator.SystemSettings.ProxyInfo.DBVersion = dbTabletoVision.ToString();
                    // The save happens only here, after all blocks have run. An exception thrown
                    // partway through therefore leaves the old version on disk, and the completed
                    // steps are issued again on the next start.
                    XmlConfigurationHelper.SaveSystemSettings(ServiceLocator.SystemSettings, SystemFilePath.FilePathSystemSetting);
                }

                // Runs after the save step and regardless of the flag, so OldBillSchemeToNew is
                // called whenever the starting version was below 230, even when the version was
                // not saved. It runs again on a later start only if the stored version is still
                // below 230 then.
                if (isOldVer)
                {
                    OldBillSchemeToNew();
                }
            }

        }
       
    }
}
