-- 收银库 Database/BasicInfor.db 的建库脚本：StartingUtil.CheckDbVersion 的升级步骤从这里（DBVersion 0）开始升级。
-- 由 belbebex.pos.model.cashierdb 各实体类的 TableAttribute/ColumnAttribute 映射生成一次，取最朴素的形式：
-- 列类型照搬 DbType，只带主键，不带非空约束与默认值；升级步骤自己建的表、自己加的列不在这里，
-- 只有 Operator 和 PosRoutConfig 例外：程序在升级之前就读这两张表（升级步骤再建时按“已添加”处理）。
-- 升级步骤重建表时丢掉、之后也没有步骤加回的映射列，由 BasicInfor.after.sql 在升级之后补上。

CREATE TABLE IF NOT EXISTS "Branch" (
    "address" VARCHAR(50),
    "branch_code" VARCHAR(20),
    "branch_name" VARCHAR(20),
    "branch_status" INT,
    "contacts" VARCHAR(20),
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "geolocation" VARCHAR(59),
    "id" Integer,
    "is_deleted" TINYINT(1),
    "last_update_at" TIMESTAMP,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "memo" VARCHAR(255),
    "organtype" CHAR(1),
    "phone" VARCHAR(20),
    "subcode" INT,
    "take_out_status" int
);

CREATE TABLE IF NOT EXISTS "Category" (
    "cat_code" CHAR(20),
    "cat_name" VARCHAR(20),
    "create_at" DATETIME,
    "create_by" VARCHAR(29),
    "id" integer,
    "is_deleted" TINYINT(1),
    "last_update_at" datetime,
    "last_update_by" VARCHAR(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "local_order" INT,
    "mnemonics" CHAR(10),
    "parent_id" int
);

CREATE TABLE IF NOT EXISTS "ClsItem" (
    "AidCode" VARCHAR(20),
    "ClsCode" CHAR(12),
    "ClsMemo" VARCHAR(50),
    "ClsName" VARCHAR(40),
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "IsLeaf" INT,
    "LevelNo" INT,
    "SubCode" INT
);

CREATE TABLE IF NOT EXISTS "ColorSizeGT" (
    "GrpID" INT,
    "GTType" CHAR(1),
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "ItemID" INT
);

CREATE TABLE IF NOT EXISTS "ColorSizeItem" (
    "AidCode" CHAR(10),
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "ItemCode" CHAR(3),
    "ItemMemo" VARCHAR(50),
    "ItemName" CHAR(20),
    "ItemType" CHAR(1)
);

CREATE TABLE IF NOT EXISTS "Device" (
    "Attrib" INT,
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "IOrder" INT,
    "IStyle" INT,
    "SCaption" CHAR(30),
    "SName" CHAR(30),
    "SPlace" CHAR(30),
    "SType" CHAR(15)
);

CREATE TABLE IF NOT EXISTS "Give_Back_Reason" (
    "create_at" datetime,
    "create_by" varchar(20),
    "id" int,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "memo" varchar(255),
    "reason" varchar(50),
    "type" int
);

CREATE TABLE IF NOT EXISTS "Goods" (
    "bar_code" CHAR(13),
    "cat_id" INT,
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "goods_code" CHAR(20),
    "goods_name" VARCHAR(50),
    "goods_status" INT,
    "goods_unit_id" INT,
    "goods_unit_name" VARCHAR(50),
    "id" INTEGER,
    "imagename" VARCHAR(20),
    "is_change_price" TINYINT(1),
    "is_deleted" TINYINT(1),
    "is_dirty" TINYINT(1),
    "is_for_points" TINYINT(1),
    "is_hot_good" TINYINT(1),
    "is_new_good" TINYINT(1),
    "is_take_out" TINYINT(1),
    "is_temp" TINYINT(1),
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "mem_price" DECIMAL(11,3),
    "mem_price2" DECIMAL(11,3),
    "mnemonic" CHAR(10),
    "points_value" DECIMAL(11,3),
    "sale_price" DECIMAL(11,3),
    "takeout_price" DECIMAL(11,3),
    "to_weigh" INT,
    "webimagename" varchar(225)
);

CREATE TABLE IF NOT EXISTS "Goods_Goods_Spec_r" (
    "goods_id" integer,
    "goods_spec_id" integer,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE IF NOT EXISTS "Goods_Spec" (
    "goods_spec_description" VARCHAR(20),
    "goods_spec_type" VARCHAR(20),
    "id" integer,
    "local_id" varchar(36) PRIMARY KEY,
    "order_key" INT
);

CREATE TABLE IF NOT EXISTS "Goods_Unit" (
    "create_at" DATETIME,
    "create_by" VARCHAR(29),
    "goods_unit_code" CHAR(20),
    "goods_unit_name" VARCHAR(20),
    "id" INTEGER,
    "is_deleted" TINYINT(1),
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "memo" VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS "HistLsDetail" (
    "Amount" Money,
    "BarCode" VARChar(18),
    "ClerkID" Int,
    "ClsID" Int,
    "ColorID" INT,
    "DscFlag" Char(1),
    "DscTotal" Money,
    "HandDscTotal" Money,
    "HandUserID" Int,
    "ID" varchar(36),
    "IsUpSend" CHAR(1),
    "LsID" varchar(36),
    "MljTotal" Money,
    "OrganID" Int,
    "POSID" Int,
    "Price" Money,
    "ProdID" Int,
    "SizeID" INT,
    "StoreID" Int,
    "Total" Money,
    "TradeFlag" Char(1),
    "TranDscTotal" Money,
    "UploadTime" VARCHAR(19),
    PRIMARY KEY ("ID", "OrganID", "POSID", "StoreID")
);

CREATE TABLE IF NOT EXISTS "HistLsOrder" (
    "Adr" varchar(40),
    "ID" varchar (36) PRIMARY KEY,
    "LsID" varchar(36),
    "MakeDate" varchar(19),
    "Memo" varchar(20),
    "OrderCustCode" varchar(10),
    "OrderCUstName" varchar(20),
    "ProdStatus" char(1),
    "RNo" int,
    "Telphone" varchar(20),
    "Total" money
);

CREATE TABLE IF NOT EXISTS "HistLsPayDetail" (
    "Amount" Money,
    "ID" varchar(36),
    "IsUpSend" CHAR(1),
    "LsID" varchar(36),
    "OldAmount" Money,
    "OrganID" Int,
    "PayCode" Varchar(20),
    "PayType" Char(1),
    "POSID" Int,
    "StoreID" Int,
    "UploadTime" VARCHAR(19),
    "VipId" Int,
    PRIMARY KEY ("ID", "OrganID", "POSID", "StoreID")
);

CREATE TABLE IF NOT EXISTS "HistLSPosLog" (
    "DesOperation" VARCHAR(150),
    "FuncCode" Char(7),
    "ID" varchar(36),
    "IsUpSend" CHAR(1),
    "OrganID" Int,
    "POSID" Int,
    "sDateTime" Char(19),
    "StoreID" Int,
    "UploadTime" VARCHAR(19),
    "UserID" Int,
    PRIMARY KEY ("ID", "OrganID", "POSID", "StoreID")
);

CREATE TABLE IF NOT EXISTS "HistLsSum" (
    "CashierID" INT,
    "Change" Money,
    "CustType" Char(1),
    "DscTotal" Money,
    "ID" varchar(36),
    "InvCode" Varchar(20),
    "IsUpSend" CHAR(1),
    "LsNo" Char(15),
    "OrganID" Int,
    "POSID" Int,
    "sDateTime" Char(19),
    "StoreID" Int,
    "Total" Money,
    "TotalPay" Money,
    "TradeFlag" Char(1),
    "TradeMemo" Varchar(20),
    "TranDscTotal" Money,
    "Tscore" Money,
    "UploadTime" Varchar(19),
    "VipID" Int,
    "VipScore" Money,
    "VipTotal" Money,
    PRIMARY KEY ("ID", "OrganID", "POSID", "StoreID")
);

CREATE TABLE IF NOT EXISTS "HistOtherLs" (
    "CashierID" INT,
    "ID" varchar(36),
    "IsUpSend" CHAR(1),
    "LsNo" Char(15),
    "OrganID" Int,
    "POSID" Int,
    "sDateTime" Char(19),
    "StoreID" Int,
    "Total" Money,
    "TradeFlag" Char(1),
    "UploadTime" Varchar(19),
    PRIMARY KEY ("ID", "OrganID", "POSID", "StoreID")
);

CREATE TABLE IF NOT EXISTS "Operator" (
    "code" char(8),
    "create_at" datetime,
    "create_by" varchar(50),
    "id" bigint(20) PRIMARY KEY,
    "is_default_platform_operator" tinyint(1),
    "is_deleted" tinyint(1),
    "is_oem" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(50),
    "linkman" varchar(20),
    "mobile" varchar(20),
    "name" varchar(50),
    "oem_logo_url" varchar(255),
    "oem_memo" varchar(255),
    "oem_Mobile" varchar(20),
    "oem_name" varchar(20),
    "operator_type" tinyint(3),
    "status" tinyint(3),
    "user_id" bigint(20)
);

CREATE TABLE IF NOT EXISTS "OrganSet" (
    "AccountNo" VARCHAR(20),
    "Address" VARCHAR(40),
    "AidCode" VARCHAR(20),
    "AreaID" int,
    "Bank" VARCHAR(30),
    "EMail" VARCHAR(30),
    "FaxNo" VARCHAR(20),
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "LinkMan" VARCHAR(10),
    "OrganCode" CHAR(6),
    "OrganMemo" VARCHAR(50),
    "OrganName" VARCHAR(50),
    "OrganType" CHAR(1),
    "PhoneNo" VARCHAR(20),
    "SubCode" INT,
    "ZipCode" CHAR(6)
);

CREATE TABLE IF NOT EXISTS "Package" (
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "id" INTEGER,
    "imagename" VARCHAR(20),
    "is_deleted" TINYINT(1),
    "is_dirty" TINYINT(1),
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "mnemonic" CHAR(10),
    "package_code" CHAR(20),
    "package_name" VARCHAR(50),
    "package_status" INT,
    "sale_price" DECIMAL(11,3),
    "takeout_price" DECIMAL(11,3),
    "total_price" DECIMAL(11,3)
);

CREATE TABLE IF NOT EXISTS "Package_Group" (
    "created" DATETIME,
    "group_name" VARCHAR(20),
    "id" integer,
    "is_deleted" TINYINT(1),
    "is_main" TINYINT(1),
    "local_id" varchar(36) PRIMARY KEY,
    "package_id" INT,
    "quantity_required" int
);

CREATE TABLE IF NOT EXISTS "Package_Group_Goods" (
    "add_price" DECIMAL(11, 3),
    "goods_id" INT,
    "group_id" INT,
    "id" integer,
    "is_deleted" TINYINT(1),
    "local_id" varchar(36) PRIMARY KEY,
    "quantity" INT
);

CREATE TABLE IF NOT EXISTS "PayInfo" (
    "ChangeCode" CHAR(1),
    "ExchgRate" MONEY,
    "GatherRate" INT,
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "IsChange" CHAR(1),
    "IsGetCode" CHAR(1),
    "NoDsc" CHAR(1),
    "PayCode" CHAR(1),
    "PayName" CHAR(8)
);

-- 第 38、39 级的升级步骤各插入一次同一个参数：重复的主键略过，不算失败。
CREATE TABLE IF NOT EXISTS "PosOpt" (
    "Ftype" char(1),
    "OptName" varchar(20),
    "OptValue" varchar(50),
    PRIMARY KEY ("Ftype", "OptName") ON CONFLICT IGNORE
);

CREATE TABLE IF NOT EXISTS "PosProdAlloc" (
    "OrderNo" INT,
    "PosID" INT,
    "ProdID" INT,
    PRIMARY KEY ("PosID", "ProdID")
);

CREATE TABLE IF NOT EXISTS "PosRoutConfig" (
    "local_id" VARCHAR(36) PRIMARY KEY,
    "pos_home_url" VARCHAR(100),
    "server_port_name" VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS "Pos_Authority" (
    "branch_id" INT,
    "code" VARCHAR(10),
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_deleted" TINYINT(1),
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "memo" VARCHAR(255),
    "name" VARCHAR(20),
    "order_key" INT,
    "parentcode" VARCHAR(10),
    "tenant_id" INT
);

CREATE TABLE IF NOT EXISTS "Pos_Config" (
    "config" TEXT,
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "id" INT,
    "is_deleted" TINYINT(1),
    "is_dirty" TINYINT(1),
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "package_name" VARCHAR(20),
    "pos_confg_version" VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Branch_r" (
    "branch_id" int,
    "create_at" datetime,
    "create_by" varchar(30),
    "diet_promotion_id" int,
    "id" int,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36) PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Buy_Give" (
    "buy_num" decimal(11,3),
    "create_at" datetime,
    "create_by" varchar(30),
    "diet_promotion_id" int,
    "give_goods_id" int,
    "give_num" decimal(11,3),
    "give_package_id" int,
    "goods_id" int,
    "id" int,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "package_id" int
);

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Category" (
    "create_at" datetime,
    "create_by" varchar(30),
    "id" int,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "name" varchar(50)
);

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Discount" (
    "create_at" datetime,
    "create_by" varchar(30),
    "diet_promotion_id" int,
    "discount" decimal(11,3),
    "goods_id" int,
    "id" int,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "package_id" int,
    "quantity" decimal(11,3)
);

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Goods_r" (
    "create_at" datetime,
    "create_by" varchar(30),
    "diet_promotion_id" int,
    "end_date" date,
    "end_time" time,
    "goods_id" int,
    "id" int,
    "is_deleted" tinyint(1),
    "is_use" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "start_date" date,
    "start_time" time,
    "week" varchar(20)
);

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Satisfy_Reduce" (
    "create_at" datetime,
    "create_by" varchar(30),
    "diet_promotion_id" int,
    "goods_id" int,
    "id" int,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "package_id" int,
    "reduction" decimal(11,3),
    "satisfy" decimal(11,3)
);

CREATE TABLE IF NOT EXISTS "Pos_Download" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "synctime" varchar(30),
    "tablename" varchar(30)
);

CREATE TABLE IF NOT EXISTS "Pos_Employee" (
    "birthday" datetime,
    "branch_id" INT,
    "code" varchar(20),
    "create_at" datetime,
    "create_by" varchar(20),
    "id" Integer,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "login_name" varchar(30),
    "memo" varchar(255),
    "name" varchar(30),
    "OrgLoginType" CHAR(1),
    "password_for_local" varchar(50),
    "phone" varchar(20),
    "sex" tinyint(1),
    "state" tinyint(1),
    "user_id" int
);

CREATE TABLE IF NOT EXISTS "Pos_Employee_r" (
    "employee_id" INT,
    "local_id" VARCHAR(36) PRIMARY KEY,
    "pos_authority" VARCHAR(10)
);

CREATE TABLE IF NOT EXISTS "Pos_Member" (
    "birthday" VARCHAR(20),
    "buy_times" int,
    "create_at" datetime,
    "create_by" VARCHAR(20),
    "email" varchar(50),
    "grade_id" int,
    "id" integer,
    "id_code" varchar(20),
    "is_deleted" tinyint(1),
    "largessscore" DECIMAL(11, 3),
    "last_update_at" datetime,
    "last_update_by" varchar(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "memo" varchar(225),
    "overscore" DECIMAL(11, 3),
    "phone1" varchar(20),
    "regDate" DATETIME,
    "reg_source" VARCHAR(1),
    "remaining_score" DECIMAL(11, 3),
    "sex" INT,
    "status" int,
    "sum_consume" DECIMAL(11, 3),
    "sum_feed" DECIMAL(11, 3),
    "sum_score" DECIMAL(11, 3),
    "vip_code" VARCHAR(13),
    "vip_name" varchar(50),
    "vip_store" DECIMAL(11, 3),
    "vip_store_total" DECIMAL(11, 3)
);

CREATE TABLE IF NOT EXISTS "Pos_Member_Grade" (
    "create_at" datetime,
    "create_by" varchar(20),
    "discount_rate" DECIMAL(11, 3),
    "grade_code" varchar(4),
    "grade_name" varchar(30),
    "id" integer,
    "is_deleted" tinyint(1),
    "is_package_disc" int,
    "is_promotion_disc" int,
    "last_update_at" datetime,
    "last_update_by" varchar(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "memo" varchar(50),
    "preferential_policy" int,
    "score_rate" decimal(11,3),
    "to_save_points" int,
    "usevip_price" int
);

CREATE TABLE IF NOT EXISTS "Pos_Menu" (
    "create_at" datetime,
    "create_by" varchar(50),
    "cron_end_at" datetime,
    "cron_start_at" datetime,
    "id" int,
    "is_active" tinyint(1),
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(50),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "memo" varchar(255),
    "menu_code" VARCHAR(20),
    "menu_name" varchar(20),
    "menu_type" int,
    "status" int
);

CREATE TABLE IF NOT EXISTS "Pos_Menu_Goods" (
    "create_at" datetime,
    "create_by" varchar(50),
    "goods_code" VARCHAR(20),
    "goods_id" int,
    "goods_name" varchar(50),
    "id" int,
    "is_deleted" tinyint(1),
    "is_package" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(50),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "menu_id" int,
    "sale_price" decimal(11,3),
    "vip_price" decimal(11,3),
    "vip_price2" decimal(11,3)
);

CREATE TABLE IF NOT EXISTS "Pos_Order_Detail" (
    "create_at" datetime,
    "create_by" int,
    "goods_info_id" int,
    "goods_info_name" varchar(100),
    "goods_package_id" int,
    "goods_package_name" varchar(100),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_deleted" tinyint(1),
    "is_free_of_charge" tinyint(1),
    "is_package" tinyint(1),
    "is_refund" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" int,
    "order_info_id" VARCHAR(36),
    "quantity" DECIMAL(11, 3),
    "received_amount" decimal(11,3),
    "sale_price" decimal(11,3),
    "sale_price_actual" decimal(11,3),
    "size" VARCHAR(50),
    "taste" VARCHAR(50),
    "total_amount" decimal(11,3)
);

CREATE TABLE IF NOT EXISTS "Pos_Order_Info" (
    "address" VARCHAR(200),
    "allocation_date" varchar(30),
    "amount" int,
    "appointment_date" varchar(30),
    "arrive_date" varchar(30),
    "branch_id" int,
    "branch_name" varchar(30),
    "cashier" VARCHAR(30),
    "consignee" VARCHAR(20),
    "create_at" DATETIME,
    "create_by" varchar(50),
    "create_score" int,
    "eat_people" int,
    "eat_status" int,
    "id" VARCHAR(36) PRIMARY KEY,
    "is_deleted" TINYINT(1),
    "is_free_of_charge" TINYINT(1),
    "is_refund" TINYINT(1),
    "is_use_privilege" TINYINT(1),
    "last_update_at" VARCHAR(30),
    "last_update_by" varchar(50),
    "member_info_id" int,
    "mobile_phone" VARCHAR(20),
    "order_code" char(20),
    "order_mode" int,
    "order_status" int,
    "pay_at" VARCHAR(30),
    "pay_status" int,
    "pos_code" char(20),
    "received_amount" decimal(11,3),
    "remark" varchar(200),
    "table_open_at" varchar(30),
    "tenant_id" int,
    "total_amount" decimal(11,3),
    "use_score" int
);

CREATE TABLE IF NOT EXISTS "Pos_Payment" (
    "ChangCode" CHAR(1),
    "currency_code" CHAR(20),
    "currency_id" BIGINT(20),
    "currency_name" VARCHAR(20),
    "currency_rate" DECIMAL(8,4),
    "id" integer,
    "is_default" TINYINT(1),
    "is_deleted" TINYINT(1),
    "is_editable" TINYINT(1),
    "IsGetCode" CHAR(1),
    "local_id" varchar(36) PRIMARY KEY,
    "Nodsc" CHAR(1),
    "payment_code" CHAR(20),
    "payment_name" VARCHAR(20),
    "payment_status" INT,
    "to_change" TINYINT(1),
    "to_open_cashbox" TINYINT(1)
);

CREATE TABLE IF NOT EXISTS "Pos_Prod_Detail" (
    "barcode" VARCHAR(18),
    "cashier_id" int,
    "clerk_id" int,
    "clsid" int,
    "create_at" datetime,
    "create_by" int,
    "dscflag" varchar(30),
    "dscprice" DECIMAL(11, 3),
    "dscrade" int,
    "goodscode" CHAR(20),
    "goods_info_id" int,
    "goods_info_name" varchar(100),
    "goodsname" VARCHAR(50),
    "goods_package_id" int,
    "goods_package_name" varchar(100),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_deleted" tinyint(1),
    "is_free_of_charge" tinyint(1),
    "is_package" tinyint(1),
    "is_refund" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" int,
    "order_info_id" VARCHAR(36),
    "quantity" DECIMAL(11, 3),
    "received_amount" decimal(11,3),
    "sale_price" decimal(11,3),
    "sale_price_actual" decimal(11,3),
    "size" int(11),
    "taste" int(11),
    "total_amount" decimal(11,3),
    "tradflag" CHAR(1),
    "trandsctotal" DECIMAL(11, 3)
);

CREATE TABLE IF NOT EXISTS "Pos_Prod_Info" (
    "allocation_date" datetime,
    "amount" int,
    "appointment_date" datetime,
    "branch_id" int,
    "cashier" int,
    "create_at" datetime,
    "create_by" varchar(50),
    "create_score" int,
    "eat_people" int,
    "eat_status" int,
    "id" VARCHAR(36) PRIMARY KEY,
    "is_deleted" TINYINT(1),
    "is_free_of_charge" TINYINT(1),
    "is_refund" TINYINT(1),
    "is_use_privilege" TINYINT(1),
    "last_update_at" datetime,
    "last_update_by" varchar(50),
    "member_info_id" int,
    "order_code" char(20),
    "order_mode" int,
    "order_status" int,
    "pay_at" datetime,
    "pay_status" int,
    "pos_code" char(20),
    "received_amount" decimal(11,3),
    "remark" varchar(200),
    "table_open_at" datetime,
    "tenant_id" int,
    "total_amount" decimal(11,3),
    "use_score" int
);

CREATE TABLE IF NOT EXISTS "Pos_Promotion" (
    "apply_to_fri" tinyint(1),
    "apply_to_mon" tinyint(1),
    "apply_to_sat" tinyint(1),
    "apply_to_sun" tinyint(1),
    "apply_to_thu" tinyint(1),
    "apply_to_tue" tinyint(1),
    "apply_to_wed" tinyint(1),
    "audite_at" datetime,
    "audite_by" varchar(30),
    "create_at" datetime,
    "create_by" varchar(30),
    "end_date" VARCHAR(20),
    "end_time" VARCHAR(20),
    "for_customer_type" INT,
    "for_scope_type" INT,
    "id" integer,
    "is_deleted" tinyint(1),
    "is_superposition" TINYINT(1),
    "is_use" TINYINT(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "mem_grade_id" INT,
    "memo" varchar(255),
    "promotion_code" varchar(20),
    "promotion_name" varchar(20),
    "promotion_status" INT,
    "promotion_type" int,
    "start_date" VARCHAR(20),
    "start_time" VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS "Pos_Promotion_Cat_r" (
    "cat_id" INT,
    "create_at" DATETIME,
    "create_by" VARCHAR(30),
    "discount_rate" DECIMAL(4, 3),
    "isdeleted" TINYINT(1),
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(30),
    "promotion_id" INT,
    PRIMARY KEY ("cat_id", "promotion_id")
);

CREATE TABLE IF NOT EXISTS "Pos_Promotion_Goods" (
    "add_money_buy_amount" decimal(11,3),
    "add_money_buy_goods_id" bigint(19),
    "buy_quantity" decimal(11,3),
    "create_at" datetime,
    "create_by" varchar(30),
    "discount_rate" decimal(4,3),
    "give_goods_id" bigint(19),
    "give_goods_quantity" decimal(11,3),
    "goods_id" int,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "much_buy_discount" decimal(4,3),
    "much_buy_minimal_quantity" decimal(11,3),
    "promotion_id" int,
    "special_price" decimal(11,3),
    PRIMARY KEY ("goods_id", "promotion_id")
);

CREATE TABLE IF NOT EXISTS "Pos_Sale" (
    "cashier" int,
    "change_amount" DECIMAL(11,3),
    "checkout_at" DATETIME,
    "create_at" DATETIME,
    "delivery_status" INT,
    "des" VARCHAR2(225),
    "discount_amount" DECIMAL(11,3),
    "give_amount" DECIMAL(11,3),
    "id" VARCHAR(36) PRIMARY KEY,
    "is_cancel" TINYINT(1),
    "is_free_of_charge" TINYINT(1),
    "is_refund" TINYINT(1),
    "last_sync_at" DATETIME,
    "open_attendant" int,
    "order_attendant" int,
    "order_status" INT,
    "pay_at" DATETIME,
    "pos_code" CHAR(20),
    "pos_sale_col" VARCHAR(20),
    "promotion_id" int,
    "received_amount" DECIMAL(11,3),
    "retreat_reason" VARCHAR2(225),
    "sale_code" CHAR(50),
    "sale_mode" INT,
    "sale_order_code" varchar(36),
    "service_attendant" int,
    "service_fee" DECIMAL(11,3),
    "table_id" INT,
    "table_open_at" DATETIME,
    "total_amount" DECIMAL(11,3),
    "trunc_amount" DECIMAL(11,3)
);

CREATE TABLE IF NOT EXISTS "Pos_Sale_Detail" (
    "cashier_discount" DECIMAL(11, 3),
    "changed_price" DECIMAL(11, 3),
    "create_at" DATETIME,
    "datail_name" VARCHAR(50),
    "free_reason" VARCHAR2(255),
    "goods_id" long,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_free_of_charge" TINYINT(1),
    "is_package" TINYINT(1),
    "is_printed" TINYINT(1),
    "is_produced" TINYINT(1),
    "is_refund" TINYINT(1),
    "is_served" TINYINT(1),
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "package_id" long,
    "parent_packag_id" long,
    "promotion_id" int,
    "quantity" DECIMAL(11,3),
    "received_amount" DECIMAL(11, 3),
    "remark" VARCHAR2(225),
    "sale_id" VARCHAR(36),
    "sale_price" DECIMAL(11,3),
    "sale_price_actual" DECIMAL(11, 3),
    "total_amount" DECIMAL(11, 3),
    "catparid" int,
    "money" DECIMAL(11,3),
    "productweight" varchar(20),
    "deleteman" TINYINT(1),
    "removecount" TINYINT(1),
    "extractPrice" DECIMAL(11,3),
    "active" TINYINT(1),
    "isWeigh" TINYINT(1),
    "goods_code" varchar(50),
    "isTableFee" TINYINT(1),
    "changShiPrachShi" varchar(50)
);

CREATE TABLE IF NOT EXISTS "Pos_Sale_Goods_Spec" (
    "goods_spec_description" VARCHAR(20),
    "goods_spec_type" INT,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "sale_detail_id" Int
);

CREATE TABLE IF NOT EXISTS "Pos_Sale_Payment" (
    "amount" DECIMAL(11,3),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isdelete" TINYINT(1),
    "last_update_at" DATETIME,
    "memo" VARCHAR(50),
    "payment_code" CHAR(20),
    "pos_payment_id" int,
    "pos_payment_name" VARCHAR2(20),
    "pos_sale_id" VARCHAR(36),
    "sale_code" CHAR(50),
    "vip_id" int
);

CREATE TABLE IF NOT EXISTS "Pos_Stack_Sell" (
    "goods_id" int,
    "local_id" VARCHAR(36) PRIMARY KEY,
    "lockquantity" DECIMAL(11, 3),
    "quantity" DECIMAL(11, 3),
    "created" varchar(10)
);

CREATE TABLE IF NOT EXISTS "Pos_Stock_Bill" (
    "amount" decimal(11,3),
    "audit_emp_id" integer,
    "audit_emp_name" nvarchar(100),
    "audit_time" DATETIME,
    "bill_type" integer,
    "branch_id" INTEGER,
    "code" nvarchar(100),
    "create_time" DATETIME,
    "delivery_branch_id" INTEGER,
    "delivery_branch_name" nvarchar(100),
    "ex_bill_code" nvarchar(100),
    "in_bill_code" nvarchar(100),
    "is_update_price" TINYINT(1),
    "local_id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "make_emp_id" integer,
    "make_emp_name" nvarchar(100),
    "order_id" INTEGER,
    "quantity" decimal(11,3),
    "status" integer,
    "supplier_id" INTEGER,
    "supplier_name" nvarchar,
    "yh_bill_code" nvarchar(100)
);

CREATE TABLE IF NOT EXISTS "Pos_Stock_Bill_Detail" (
    "amount" decimal(11,3),
    "amount_display" nvarchar(100),
    "barcode" nvarchar(100),
    "bill_id" INTEGER,
    "goods_code" nvarchar(100),
    "goods_id" integer,
    "goods_name" nvarchar(100),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "memo" nvarchar,
    "packing_unit_name" nvarchar,
    "price" decimal(11,3),
    "price_display" nvarchar(100),
    "quantity" decimal(11,3),
    "quantity_pal" decimal(11,3),
    "quantity_pal_display" nvarchar(100),
    "unit_name" nvarchar(100),
    "unit_name_display" nvarchar(100),
    "unit_relation" decimal(11,3),
    "unit_type" integer
);

CREATE TABLE IF NOT EXISTS "Product" (
    "AidCode" VARCHAR(20),
    "BarCode" VARCHAR(20),
    "BoxCode" CHAR(13),
    "BoxPrice" MONEY,
    "BrandID" INT,
    "ClsID" INT,
    "ColorGrpCodeID" INT,
    "ColorSize" CHAR(1),
    "EditDate" CHAR(10),
    "EditUser" CHAR(7),
    "GatherIsFix" INT,
    "GatherRate" INT,
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "IsIntCount" CHAR(1),
    "KCCount" MONEY,
    "NewDate" CHAR,
    "NewUser" CHAR(7),
    "OTax" MONEY,
    "pControl" CHAR(10),
    "ProdAdr" VARCHAR(20),
    "ProdCode" CHAR(13),
    "ProdMemo1" VARCHAR(50),
    "ProdMemo2" VARCHAR(50),
    "ProdName" VARCHAR(40),
    "ProdType" CHAR(1),
    "PSPrice" MONEY,
    "Punit" CHAR(4),
    "PUnitAmt" MONEY,
    "ScaleType" CHAR(1),
    "ShortName" VARCHAR(20),
    "SizeGrpCodeID" INT,
    "Spec" VARCHAR(20),
    "sTax" MONEY,
    "StdOPrice" MONEY,
    "StdPrice" MONEY,
    "SupID" INT,
    "TakeIsFix" INT,
    "TakeRate" INT,
    "unit" CHAR(4),
    "ValidDays" INT,
    "VipPrice1" MONEY,
    "VipPrice2" MONEY,
    "VipPrice3" MONEY,
    "WPrice" MONEY
);

CREATE TABLE IF NOT EXISTS "RDDetail_GoodsSpecs_r" (
    "GoodsSpec_id" INT,
    "Local_id" VARCHAR(36) PRIMARY KEY,
    "RdDetail_id" VARCHAR(36),
    "RNoID" VARCHAR(36)
);

CREATE TABLE IF NOT EXISTS "RDetail" (
    "Amount" Money,
    "BarCode" VARChar(18),
    "CatID" Int,
    "ClerkID" Int,
    "DefSCore" Money,
    "DefSCoreRate" Money,
    "Description" VARCHAR2(225),
    "DscFlag" Char(1),
    "DscRate" DECIMAL(11, 3),
    "DscTotal" Money,
    "HandDscTotal" Money,
    "HandUserID" Int,
    "ID" varchar PRIMARY KEY,
    "IsAdjust" Char(1),
    "IsBarCodeProd" char(1),
    "IsCanDel" TINYINT(1),
    "IsDel" char(1),
    "IsDsc" Char(1),
    "IsDscOpen" TINYINT(1),
    "IsIntCount" Char(1),
    "IsLargess" char(1),
    "IsPackage" TINYINT(1),
    "IsPriceOpen" TINYINT(1),
    "IsQtyOpen" TINYINT(1),
    "PackageNotice" VARCHAR2(50),
    "PControl" varchar(10),
    "Price" Money,
    "ProdCode" varchar(18),
    "ProdID" Int,
    "ProdName" Varchar(40),
    "RecOrder" INT,
    "RNoID" varChar(36),
    "SpecNotice" VARCHAR2(50),
    "Taste" VARCHAR2(50),
    "Total" Money,
    "TradeFlag" Char(1),
    "VipPrice" Money,
    "VipPrice2" Money,
    "VipPrice3" Money
);

CREATE TABLE IF NOT EXISTS "RoleRight" (
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "MdlCode" char(7),
    "Right1" int,
    "Right2" int,
    "Right3" int,
    "Right4" int,
    "Right5" int,
    "Right6" int,
    "RoleID" INT
);

CREATE TABLE IF NOT EXISTS "RSum" (
    "CashierID" INT,
    "CustType" Char(1),
    "DscTotal" Money,
    "ID" varchar(36) PRIMARY KEY,
    "OrderNo" VARCHAR(20),
    "RNo" int,
    "sDateTime" Char(19),
    "Total" Money,
    "TradeFlag" Char(1),
    "TradeMemo" Varchar(20),
    "VipCode" VARCHAR(20),
    "VipID" Int,
    "VipName" VARCHAR2(20)
);

CREATE TABLE IF NOT EXISTS "StoreItem" (
    "Address" VARCHAR(40),
    "AidCode" VARCHAR(20),
    "AreaSize" INT,
    "CanPS" CHAR(1),
    "CanPSTH" CHAR(1),
    "CanWSale" CHAR(1),
    "CanWTH" CHAR(1),
    "EMail" VARCHAR(30),
    "FaxNo" VARCHAR(20),
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "LinkMan" VARCHAR(10),
    "OrganID" INT,
    "PhoneNo" VARCHAR(20),
    "StoreCode" CHAR(3),
    "StoreMemo" VARCHAR(50),
    "StoreName" VARCHAR(40),
    "ZipCode" CHAR(6)
);

CREATE TABLE IF NOT EXISTS "tsysfunc" (
    "Desprice" Varchar(100),
    "FuncCode" Char(7) PRIMARY KEY,
    "FuncFlag" Char(1),
    "FuncName" VarChar(40),
    "iNodeCode" Char(6),
    "SerialNo" int,
    "TradeType" Char(10)
);

CREATE TABLE IF NOT EXISTS "UserOrgan" (
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "OrganID" INT,
    "UserID" INT
);

CREATE TABLE IF NOT EXISTS "UserRole" (
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "RoleID" INT,
    "UserID" INT
);

CREATE TABLE IF NOT EXISTS "UserRole2" (
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "RoleID" INT,
    "UserID" INT
);

CREATE TABLE IF NOT EXISTS "Vip_Points_Goods" (
    "create_at" datetime,
    "create_by" varchar(20),
    "goods_id" int,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_deleted" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" varchar(20),
    "memo" varchar(255),
    "points" DECIMAL(13)
);
