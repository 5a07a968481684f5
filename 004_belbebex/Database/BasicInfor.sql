-- 收银库 Database/BasicInfor.db 的基础表结构。
-- 由 belbebex.pos.model.cashierdb 各实体类的 TableAttribute/ColumnAttribute 映射生成一次，取最朴素的形式：
-- 列类型照搬 DbType，只带主键，不带非空约束与默认值。建库后由 StartingUtil.CheckDbVersion 的升级步骤接着升级。
-- User_ShortCut 的列按建它的升级步骤的顺序排列：该步骤按位置插入默认快捷键。

CREATE TABLE IF NOT EXISTS "bill_scheme" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "bill_type_id" integer,
    "code" VARCHAR(255),
    "name" VARCHAR(255),
    "printer_id" integer,
    "print_num" integer,
    "template_id" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_advance_statement" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "scheme_id" integer,
    "goods_print_order" integer,
    "package_rule" integer,
    "same_goods_rule" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_clear_goods" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "scheme_id" integer,
    "goods_print_order" integer,
    "package_rule" integer,
    "same_goods_rule" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_distribution" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "scheme_id" integer,
    "goods_print_order" integer,
    "package_rule" integer,
    "same_goods_rule" integer,
    "print_takeout" integer,
    "print_shop" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_exchang_check" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "scheme_id" integer,
    "goods_rule" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_produce" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "scheme_id" integer,
    "summary_goods" integer,
    "takeaway_mapping" integer,
    "no_code_print" integer,
    "order_type" VARCHAR(255),
    "goods_print_order" integer,
    "package_rule" integer,
    "print_area_scope" integer,
    "separate_rule" integer,
    "include_goods_scope" integer,
    "exclude_goods_scope" integer,
    "print_taste_price" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_produce_area" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "produce_scheme_id" integer,
    "area_id" integer,
    "exclude" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_produce_category" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "produce_scheme_id" integer,
    "category_id" integer,
    "category_level_code" VARCHAR(255),
    "exclude" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_produce_goods" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "produce_scheme_id" integer,
    "goods_id" integer,
    "exclude" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_refund" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "scheme_id" integer,
    "goods_print_order" integer,
    "package_rule" integer,
    "same_goods_rule" integer
);

CREATE TABLE IF NOT EXISTS "bill_scheme_settlement" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "scheme_id" integer,
    "goods_print_order" integer,
    "package_rule" integer,
    "same_goods_rule" integer,
    "print_page" integer
);

CREATE TABLE IF NOT EXISTS "bill_type" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "code" VARCHAR(255),
    "name" VARCHAR(255),
    "enabled" VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS "Branch" (
    "address" VARCHAR(50),
    "branch_code" VARCHAR(20),
    "branch_name" VARCHAR(20),
    "branch_status" INT,
    "branchType" integer,
    "business" VARCHAR(50),
    "commercialType" integer,
    "contacts" VARCHAR(20),
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "geolocation" VARCHAR(59),
    "id" Integer,
    "isAllowNegativeStockSell" integer(1),
    "is_control_range" TINYINT(1),
    "is_deleted" TINYINT(1),
    "isManageGoods" TINYINT(1),
    "isUseAi" TINYINT(1),
    "is_use_hq_goods" TINYINT(1),
    "isUseOrderPay" tinyint(1),
    "last_update_at" TIMESTAMP,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "meituan_business" VARCHAR(50),
    "meituan_token" text,
    "memo" VARCHAR(255),
    "organtype" CHAR(1),
    "phone" VARCHAR(20),
    "subcode" INT,
    "take_out_status" int
);

CREATE TABLE IF NOT EXISTS "BranchMenuR3" (
    "branchId" integer,
    "createAt" DATETIME,
    "createBy" VARCHAR2(255),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isDeleted" TINYINT(1),
    "lastUpdateAt" DATETIME,
    "lastUpdateBy" VARCHAR(50),
    "localid" VARCHAR(50),
    "menuId" integer,
    "tenantId" integer
);

CREATE TABLE IF NOT EXISTS "BrandV4" (
    "branchId" integer,
    "code" VARCHAR(50),
    "externalCode" VARCHAR(50),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isDeleted" TINYINT(1),
    "memo" VARCHAR (255),
    "mnemonic" CHAR(10),
    "name" VARCHAR (100),
    "parentId" integer,
    "state" int,
    "tenantId" integer,
    "westName" VARCHAR (50)
);

CREATE TABLE IF NOT EXISTS "Category" (
    "cat_code" CHAR(20),
    "category_type" TINYINT,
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
    "new_order_id" DECIMAL,
    "order_id" int,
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

CREATE TABLE IF NOT EXISTS "Current_Transaction_Info" (
    "afoot_pay_info" varchar(8000),
    "mstep" varchar(50),
    "pay_detail_info" varchar(8000),
    "retail_prod_info" varchar(8000),
    "sale_code" varchar(50) PRIMARY KEY,
    "sale_trade_info" varchar(8000),
    "trade_info" varchar(8000),
    "vip_info" varchar(8000)
);

CREATE TABLE IF NOT EXISTS "CustomizeBillPrint" (
    "bottom_blank_count" int,
    "branchId" integer,
    "createdAt" DATETIME,
    "createdBy" VARCHAR2 (255),
    "id" integer,
    "is_Auto_Add_Paint" integer,
    "is_ChuDa_Print" integer,
    "isDefault" tinyint(1),
    "isDeleted" tinyint(1),
    "isDelivery" tinyint(1),
    "isEnabled" tinyint(1),
    "is_QingDan_Print" integer,
    "isSettlement" tinyint(1),
    "is_Single_Print" integer,
    "isVipStored" tinyint(1),
    "is_Whole_Print" integer,
    "json" VARCHAR (255),
    "left_margin" int,
    "local_id" VARCHAR(50) PRIMARY KEY,
    "name" VARCHAR (36),
    "paper_type" int,
    "parentId" VARCHAR (36),
    "pos_print_id" VARCHAR(100),
    "print_count" int,
    "print_other_order" integer,
    "print_type" int,
    "state" int,
    "tenantId" VARCHAR (36),
    "type" VARCHAR (36),
    "updatedAt" DATETIME,
    "updatedBy" VARCHAR (50),
    "is_Print_By_Category" integer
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
    "comeFrom" varchar(255),
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "expiration_date" int,
    "goods_code" CHAR(20),
    "goods_name" VARCHAR(50),
    "goods_status" INT,
    "goods_type" int,
    "goods_unit_id" INT,
    "goods_unit_name" VARCHAR(50),
    "GoodTare" DECIMAL(11,3),
    "id" INTEGER,
    "imagename" VARCHAR(20),
    "isAllowChangePrice" VARCHAR(50),
    "isAllowVipDiscount" VARCHAR(50),
    "is_change_price" TINYINT(1),
    "is_deleted" TINYINT(1),
    "is_dirty" TINYINT(1),
    "is_dsc" TINYINT(1),
    "is_for_points" TINYINT(1),
    "is_hot_good" TINYINT(1),
    "is_new_good" TINYINT(1),
    "is_pricetag" tinyint(1),
    "is_show" BOOL,
    "is_store" TINYINT(1),
    "is_take_out" TINYINT(1),
    "is_temp" TINYINT(1),
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "memo" varchar(255),
    "mem_price" DECIMAL(11,3),
    "mem_price2" DECIMAL(11,3),
    "mem_Price3" DECIMAL,
    "mem_Price4" DECIMAL,
    "mem_Price5" DECIMAL,
    "mnemonic" CHAR(10),
    "new_order_id" DECIMAL,
    "order_id" int,
    "packing_unit_id" int,
    "packing_unit_name" nvarchar(100),
    "parent_id" int,
    "points_value" DECIMAL(11,3),
    "price_type" int,
    "purchase_price" decimal(11,3),
    "sale_price" DECIMAL(11,3),
    "shipping_price" decimal(11,3),
    "standard_name" varchar(255),
    "standard_or_level" int,
    "takeout_price" DECIMAL(11,3),
    "to_weigh" INT,
    "unit_relation" decimal(11,3),
    "webimagename" varchar(225),
    "weigh_plu" VARCHAR,
    "supplierId" INT,
    "brandId" INT,
    "saleTaxRate" decimal(11,3),
    "box_price" decimal(11,3)
);

CREATE TABLE IF NOT EXISTS "GoodsBarCodeR" (
    "barCode" VARCHAR (255),
    "branchId" integer,
    "createAt" DATETIME,
    "createBy" VARCHAR2 (255),
    "goodsId" integer,
    "id" integer,
    "isDeleted" tinyint(1),
    "lastUpdateAt" DATETIME,
    "lastUpdateBy" VARCHAR (50),
    "local_id" VARCHAR(50) PRIMARY KEY,
    "tenantId" VARCHAR (36)
);

CREATE TABLE IF NOT EXISTS "GoodsSpecGroupR" (
    "goodsId" integer,
    "groupId" integer,
    "local_id" VARCHAR(36) PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS "Goods_Frequently_Sold" (
    "goods_id" INTEGER,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "sort_no" INTEGER
);

CREATE TABLE IF NOT EXISTS "Goods_Goods_Spec_r" (
    "goods_id" integer,
    "goods_spec_id" integer,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE IF NOT EXISTS "Goods_Spec" (
    "goods_spec_description" VARCHAR(20),
    "goods_spec_type" VARCHAR(20),
    "groupId" INT,
    "id" integer,
    "is_deleted" tinyint(1),
    "local_id" varchar(36) PRIMARY KEY,
    "order_key" INT,
    "price" decimal(11,3)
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
    "discount_Amount" Money,
    "ID" varchar(36),
    "IsUpSend" CHAR(1),
    "LsID" varchar(36),
    "merchant_Discount_Amount" Money,
    "OldAmount" Money,
    "OrganID" Int,
    "PayCode" Varchar(20),
    "PayType" Char(1),
    "plat_Discount_Amount" Money,
    "POSID" Int,
    "receipt_Amount" Money,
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

CREATE TABLE IF NOT EXISTS "HZFAbnormalPaymentRecords" (
    "createdAt" DATETIME,
    "createdBy" VARCHAR (29),
    "last_update_at" DATETIME,
    "local_id" VARCHAR (36) PRIMARY KEY,
    "sale_code" VARCHAR (29),
    "uploadJson" varchar(8000)
);

CREATE TABLE IF NOT EXISTS "HZFRefundUponCancellation" (
    "amount" DECIMAL(11,3),
    "createdAt" DATETIME,
    "createdBy" VARCHAR(29),
    "error_reson" VARCHAR(200),
    "goodsJson" varchar(255),
    "last_update_at" DATETIME,
    "local_id" VARCHAR(36) PRIMARY KEY,
    "sale_code" VARCHAR(29),
    "tradeNo" VARCHAR(29),
    "type" int
);

CREATE TABLE IF NOT EXISTS "LogoutCardHistory" (
    "amount" DECIMAL(11,3),
    "cardno" VARCHAR(20),
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "id" int,
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "make_id" int,
    "phone" varchar(13),
    "type" int,
    "vip_code" VARCHAR(36),
    "vip_name" VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS "message_notification" (
    "content" varchar(200),
    "id" bigint(20) PRIMARY KEY,
    "send_time" datetime,
    "status" tinyint(3),
    "title" varchar(50)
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

CREATE TABLE IF NOT EXISTS "OrderingGoods" (
    "local_id" VARCHAR(36) PRIMARY KEY,
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "create_by" VARCHAR(50),
    "create_at" DATETIME,
    "update_by" VARCHAR(50),
    "update_at" DATETIME,
    "is_deleted" TINYINT(1),
    "version" integer,
    "goods_id" integer,
    "goods_name" VARCHAR(50),
    "goods_code" VARCHAR(50),
    "goods_bar_code" VARCHAR(50),
    "goods_sale_price" DECIMAL(11, 3),
    "goods_unit_name" VARCHAR(50),
    "order_mode" tinyint(2),
    "required" TINYINT(1),
    "required_mode" tinyint(2),
    "per_ratio" integer,
    "allow_modify" TINYINT(1),
    "auto_add" TINYINT(1),
    "per_quantity" integer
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
    "barCode" char(13),
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "goodsUnitId" INT,
    "goodsUnitName" VARCHAR(50),
    "id" INTEGER,
    "imagename" VARCHAR(20),
    "is_deleted" TINYINT(1),
    "is_dirty" TINYINT(1),
    "isDsc" CHAR(1),
    "isHere" CHAR(1),
    "isOrder" CHAR(1),
    "isScore" CHAR(1),
    "is_show" TINYINT(1),
    "isTake" CHAR(1),
    "isTakeout" CHAR(1),
    "isWeigh" BOOL,
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "mnemonic" CHAR(10),
    "new_order_id" DECIMAL,
    "order_id" int,
    "package_code" CHAR(20),
    "package_name" VARCHAR(50),
    "package_status" INT,
    "parent_local_id" VARCHAR(36),
    "purchase_price" decimal(11,3),
    "sale_price" DECIMAL(11,3),
    "shipping_price" decimal(11,3),
    "takeout_price" DECIMAL(11,3),
    "total_price" DECIMAL(11,3),
    "vip_price" decimal(11,3),
    "vipPrice2" decimal(11,3),
    "vipPrice3" DECIMAL,
    "vipPrice4" DECIMAL,
    "vipPrice5" DECIMAL,
    "webimagename" varchar(255),
    "isAllowChangePrice" VARCHAR(50),
    "box_price" decimal(11,3),
    "max_group" INT
);

CREATE TABLE IF NOT EXISTS "Package_Group" (
    "created" DATETIME,
    "group_name" VARCHAR(20),
    "id" integer,
    "is_deleted" TINYINT(1),
    "is_main" TINYINT(1),
    "local_id" varchar(36) PRIMARY KEY,
    "package_id" INT,
    "parent_local_id" VARCHAR(36),
    "quantity_required" int,
    "total" int,
    "min_total" int
);

CREATE TABLE IF NOT EXISTS "Package_Group_Goods" (
    "add_price" DECIMAL(11, 3),
    "goods_id" INT,
    "group_id" INT,
    "id" integer,
    "is_deleted" TINYINT(1),
    "local_id" varchar(36) PRIMARY KEY,
    "parent_local_id" VARCHAR(36),
    "quantity" INT,
    "quantitynew" DECIMAL(11, 3)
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

CREATE TABLE IF NOT EXISTS "PosOpt" (
    "Ftype" char(1),
    "OptName" varchar(20),
    "OptValue" varchar(50),
    PRIMARY KEY ("Ftype", "OptName")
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

CREATE TABLE IF NOT EXISTS "Pos_Area" (
    "code" CHAR(20),
    "create_at" datetime,
    "create_by" VARCHAR(20),
    "id" int,
    "isdeleted" TINYINT(1),
    "last_update_at" datetime,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "memo" VARCHAR(255),
    "name" VARCHAR(50)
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

CREATE TABLE IF NOT EXISTS "Pos_CashierWork" (
    "cashier_commit" text,
    "chuzhi_count" DECIMAL(11,3),
    "chuzhi_total" DECIMAL(11,3),
    "CiKaTotal" DECIMAL(11,3),
    "create_at" datetime,
    "elemeamount" varchar(255),
    "elemeincome" VARCHAR(255),
    "elemenum" varchar(255),
    "emp_code" varchar(36),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "local_id" VARCHAR(36),
    "login_at" datetime,
    "logout_at" datetime,
    "meituanamount" varchar(255),
    "meituanincome" VARCHAR(255),
    "meituannum" varchar(255),
    "money_ck" DECIMAL(11,3),
    "money_csh" DECIMAL(11,3),
    "money_djq" DECIMAL(11,3),
    "money_hyqb" DECIMAL(11,3),
    "money_wx" DECIMAL(11,3),
    "money_zfb" DECIMAL(11,3),
    "money_hzf" DECIMAL(11,3),
    "posList" text,
    "realityRefundAmount" DECIMAL(11,3),
    "refundAmount" DECIMAL(11,3),
    "reservation_fund" DECIMAL(11,3),
    "sReplay" int,
    "tePrintRecords" text,
    "transfer_print" text,
    "customize_print" text,
    "ZengsongTotal" DECIMAL(11,3),
    "uploaddata" text,
    "last_sync_at" DATETIME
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
    "exclude" TINYINT(1),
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

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Quantity" (
    "audit_at" integer,
    "branch_id" INTEGER,
    "create_at" datetime,
    "create_by" TEXT,
    "diet_promotion_id" integer,
    "discount" decimal,
    "end_time" TEXT,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_deleted" tinyint(1),
    "is_same_goods" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" text,
    "promotion_name" TEXT,
    "reduce_type" integer,
    "reduction" decimal,
    "satisfy" decimal,
    "start_time" TEXT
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

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Special" (
    "create_at" datetime,
    "create_by" varchar (30),
    "diet_promotion_id" int,
    "goods_id" int,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_deleted" TINYINT(1),
    "last_update_at" datetime,
    "last_update_by" varchar (30),
    "local_id" VARCHAR(36),
    "promotion_percent" DECIMAL (11,3),
    "promotion_price" DECIMAL (11,3),
    "promotionType" int,
    "order_limit_quantity" decimal(11, 3),
    "member_day_limit_quantity" decimal(11, 3),
    "member_limit_quantity" decimal(11, 3)
);

CREATE TABLE IF NOT EXISTS "Pos_Diet_Promotion_Total_Reduce" (
    "create_at" datetime,
    "create_by" varchar(30),
    "diet_promotion_id" int,
    "discount" DECIMAL(11,3),
    "end_time" TEXT,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_deleted" TINYINT(1),
    "last_update_at" datetime,
    "last_update_by" varchar(30),
    "local_id" VARCHAR(36),
    "reduce_type" int(11),
    "reduction" DECIMAL(11,3),
    "satisfy" DECIMAL(11,3),
    "start_time" TEXT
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
    "discount_amount" decimal(11,3),
    "discount_rate" decimal(11,3),
    "id" Integer,
    "is_deleted" tinyint(1),
    "is_purchase_price_right" tinyint(1),
    "update_vipPhone_privilege" BOOL,
    "last_update_at" datetime,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "login_name" varchar(30),
    "memo" varchar(255),
    "name" varchar(30),
    "OrgLoginType" CHAR(1),
    "password_for_local" varchar(50),
    "phone" varchar(20),
    "role_id" int,
    "role_name" varchar(30),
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
    "cardFaceNum" varchar(50),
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
    "is_online_default" tinyint(1),
    "is_package_disc" int,
    "is_promotion_disc" int,
    "last_update_at" datetime,
    "last_update_by" varchar(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "memo" varchar(50),
    "points_factor" decimal(11,2),
    "preferential_policy" int,
    "score_rate" decimal(11,3),
    "score_usage" int,
    "to_save_points" int,
    "usevip_price" int,
    "scorePayState" int,
    "scorePayMax" DECIMAL,
    "scorePayMin" DECIMAL,
    "scorePayLimit" int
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
    "status" int,
    "is_custom_price" integer,
    "day_type" integer,
    "day_setting" varchar(255),
    "is_day_set" integer,
    "long_term_time" integer,
    "start_time" varchar(30),
    "end_time" varchar(30)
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
    "vip_price2" decimal(11,3),
    "vipPrice3" DECIMAL,
    "vipPrice4" DECIMAL,
    "vipPrice5" DECIMAL,
    "is_shop_show" int
);

CREATE TABLE IF NOT EXISTS "Pos_Order_AlertPrint" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "orderCode" VARCHAR(255),
    "alertType" integer,
    "printAt" DATETIME,
    "newValue" VARCHAR(255),
    "oldValue" VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS "Pos_Order_Detail" (
    "cashier_discount" decimal(11,3),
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
    "is_pricetag" tinyint(1),
    "is_refund" tinyint(1),
    "last_update_at" datetime,
    "last_update_by" int,
    "local_id" varchar(36),
    "order_info_id" VARCHAR(36),
    "quantity" DECIMAL(11, 3),
    "received_amount" decimal(11,3),
    "remark" VARCHAR,
    "retail_Local_Id" varchar(255),
    "sale_price" decimal(11,3),
    "sale_price_actual" decimal(11,3),
    "size" VARCHAR(50),
    "specAddAmount" decimal(11,3),
    "status" int,
    "taste" VARCHAR(50),
    "tasteName" VARCHAR(255),
    "total_amount" decimal(11,3),
    "posOrderRowid" integer,
    "groupId" VARCHAR(255),
    "groupName" VARCHAR(255),
    "groupType" VARCHAR(255)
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
    "confirmOrderSource" int,
    "consignee" VARCHAR(20),
    "create_at" DATETIME,
    "create_by" varchar(50),
    "create_score" int,
    "deliverFee" varchar(50),
    "deliveryAt" varchar(50),
    "deliveryType" int,
    "discount_amount" decimal(11,3),
    "dispatcherMobile" varchar(50),
    "dispatcherName" varchar(50),
    "eat_people" int,
    "eat_status" int,
    "eleme_order_status" VARCHAR(50),
    "extractEndTime" varchar(50),
    "extractStartTime" varchar(50),
    "give_amount" decimal(11,3),
    "id" VARCHAR(36) PRIMARY KEY,
    "is_deleted" TINYINT(1),
    "is_free_of_charge" TINYINT(1),
    "is_refund" TINYINT(1),
    "is_use_privilege" TINYINT(1),
    "last_update_at" VARCHAR(30),
    "last_update_by" varchar(50),
    "meituan_day_seq" VARCHAR(50),
    "member_info_id" int,
    "mobile_phone" VARCHAR(20),
    "order_code" char(20),
    "order_mode" int,
    "flash_order_type" int,
    "orderResource" varchar(50),
    "order_status" int,
    "packageFee" varchar(50),
    "pay_at" VARCHAR(30),
    "pay_status" int,
    "pay_way" int,
    "pickAt" varchar(50),
    "pos_code" char(20),
    "printRefundBill" int,
    "received_amount" decimal(11,3),
    "remark" varchar(200),
    "riderReceivedAt" varchar(50),
    "shippingStatus" varchar(50),
    "subscribeDeliveryEndTime" varchar(50),
    "subscribeDeliveryStartTime" varchar(50),
    "table_code" VARCHAR(50),
    "table_open_at" varchar(30),
    "tenant_id" int,
    "total_amount" decimal(11,3),
    "Trans_Terminal" int,
    "trunc_amount" decimal(11,3),
    "use_score" int,
    "vip_id" integer,
    "takeOutBarCode" varchar(225),
    "elemeSubResource" int,
    "lowIncomeOrder" BOOL,
    "orderAttributeModify" varchar(8000)
);

CREATE TABLE IF NOT EXISTS "Pos_Order_WaitPeiSong" (
    "localid" INTEGER PRIMARY KEY AUTOINCREMENT,
    "id" VARCHAR(50),
    "orderCode" VARCHAR(50),
    "createAt" DATETIME
);

CREATE TABLE IF NOT EXISTS "Pos_Payment" (
    "ChangCode" CHAR(1),
    "currency_code" CHAR(20),
    "currency_id" BIGINT(20),
    "currency_name" VARCHAR(20),
    "currency_rate" DECIMAL(8,4),
    "fix_num" decimal(11,3),
    "fix_value" decimal(11,3),
    "id" integer,
    "is_default" TINYINT(1),
    "is_deleted" TINYINT(1),
    "is_editable" TINYINT(1),
    "IsGetCode" CHAR(1),
    "isOpenCashbox" int,
    "is_score" tinyint(1),
    "isStore" int,
    "is_voucher" int,
    "local_id" varchar(36) PRIMARY KEY,
    "Nodsc" CHAR(1),
    "order_number" int,
    "payment_code" CHAR(20),
    "payment_name" VARCHAR(20),
    "payment_status" INT,
    "to_change" TINYINT(1),
    "to_open_cashbox" TINYINT(1),
    "is_round" TINYINT(1),
    "voucher_usage_limit" tinyint(3),
    "voucher_usage_limit_amount" decimal(11, 3)
);

CREATE TABLE IF NOT EXISTS "Pos_PrintPlan" (
    "PageColumn" int,
    "PageColumnDistance" int,
    "PageRow" int,
    "PageRowDistance" int,
    "bottom_blank" int,
    "columnCount" int,
    "columnDiatance" int,
    "ExtraProperties" VARCHAR,
    "IsCustomizeRowAndColumn" TINYINT(1),
    "isAutoAddPaint" TINYINT,
    "is_cancle" TINYINT(1),
    "isPrintBill" TINYINT,
    "isPrintDelivery" TINYINT,
    "IsPrintOtherOrder" int,
    "isPrintVip" int,
    "lableHeight" int,
    "lableWidth" int,
    "left_margin" int,
    "local_id" varchar(36) PRIMARY KEY,
    "paper_type" int,
    "plan_name" varchar(50),
    "plan_type" int,
    "pos_print_id" varchar(36),
    "printcount" int,
    "print_id" int,
    "print_type" int,
    "SingleOrWhole" TINYINT,
    "is_Print_By_Category" integer
);

CREATE TABLE IF NOT EXISTS "Pos_PrintPlan_Good_r" (
    "cat_id" int,
    "choose_id" int,
    "choose_name" varchar(50),
    "id_type" int,
    "local_id" varchar(36) PRIMARY KEY,
    "new_plan_id" varchar(36),
    "plan_id" int,
    "printNUM" string
);

CREATE TABLE IF NOT EXISTS "Pos_PrintTagConfig" (
    "autoTxt" VARCHAR(255),
    "barCode" VARCHAR(255),
    "heightM" int,
    "isBargraph" TINYINT(1),
    "isBold" TINYINT(1),
    "isdeleted" TINYINT(1),
    "is_show_lbl_name" tinyint(1),
    "leftDistance" int,
    "localid" VARCHAR(255) PRIMARY KEY,
    "name" VARCHAR(50),
    "print_plan_id" varchar(36),
    "size" int,
    "topDistance" int,
    "widthM" int,
    "rowCnt" int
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
    "branch_ids" TEXT,
    "create_at" datetime,
    "create_by" varchar(30),
    "effect_rule" int,
    "end_date" VARCHAR(20),
    "end_time" VARCHAR(20),
    "for_customer_type" INT,
    "for_scope_type" INT,
    "goods_scope" int,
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
    "start_time" VARCHAR(20),
    "time_or_reduce" int,
    "includeScope" int,
    "excludeScope" int,
    "isDaySet" TINYINT(1),
    "dayType" int,
    "daySetting" VARCHAR(20),
    "isScore" TINYINT(1),
    "isCoupon" int,
    "order_limit" tinyint(1),
    "member_day_limit" tinyint(1),
    "member_limit" tinyint(1)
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
    "Details_Sale_Quantity" DECIMAL,
    "discount_amount" DECIMAL(11,3),
    "eFutureRcode" VARCHAR(50),
    "eFutureVseqno" INT,
    "flavor_price" DECIMAL(11,3),
    "give_amount" DECIMAL(11,3),
    "guide_Id" int,
    "id" VARCHAR(36) PRIMARY KEY,
    "integralBalance" VARCHAR(225),
    "integralChange" VARCHAR(225),
    "is_cancel" TINYINT(1),
    "is_free_of_charge" TINYINT(1),
    "is_refund" TINYINT(1),
    "isScore" CHAR(1),
    "last_sync_at" DATETIME,
    "open_attendant" int,
    "order_attendant" int,
    "order_status" INT,
    "OriginalRefundNumber" VARCHAR(36),
    "pay_at" DATETIME,
    "Pay_Type" int,
    "pos_code" CHAR(20),
    "pos_Order_id" VARCHAR(36),
    "pos_sale_col" VARCHAR(20),
    "printcount" int,
    "promotion_id" int,
    "received_amount" DECIMAL(11,3),
    "refundprintcount" int,
    "remark" varchar(255),
    "retreat_reason" VARCHAR2(225),
    "Retrospectivelast_sync_at" DATETIME,
    "sale_code" CHAR(50),
    "sale_mode" INT,
    "sale_order_code" varchar(36),
    "SaleType" VARCHAR,
    "service_attendant" int,
    "service_fee" DECIMAL(11,3),
    "table_amount" int,
    "table_code" VARCHAR(20),
    "table_id" INT,
    "table_open_at" DATETIME,
    "total_amount" DECIMAL(11,3),
    "Trans_Terminal" int,
    "trunc_amount" DECIMAL(11,3),
    "vip_id" int,
    "vipname" VARCHAR(225),
    "vip_Phone" VARCHAR(36),
    "vipStore" VARCHAR(225),
    "viptel" VARCHAR(225),
    "xudanNum" int,
    "zhengdanyouhui" DECIMAL(11,3),
    "zhengdanzhekou" DECIMAL(11,3),
    "vipCardNo" varchar(50),
    "box_price" decimal(11,3),
    "oddmentToStored" DECIMAL(11,3),
    "SaleCategory" VARCHAR(20),
    "TuiJianRen" VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS "Pos_Sale_Detail" (
    "AmountReturned" decimal(11,3),
    "bar_code" varchar(50),
    "BarcodeSingleWipeOutAmount" decimal(11,3),
    "batchId" VARCHAR(50),
    "cat_id" INT,
    "cashier" int,
    "cashier_discount" DECIMAL(11, 3),
    "changed_price" DECIMAL(11, 3),
    "create_at" DATETIME,
    "datail_name" VARCHAR(50),
    "des" VARCHAR2(225),
    "DetailLocalCode" varchar(36),
    "discount_amount" DECIMAL(11, 3),
    "discount_zhengdan_amount" decimal(11,3),
    "DscRate" decimal(11,3),
    "flavor_price" DECIMAL(11,3),
    "freecount" DECIMAL(11, 3),
    "freegoodsid" long,
    "free_reason" VARCHAR2(255),
    "goods_id" long,
    "guide_Id" int,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_free_of_charge" TINYINT(1),
    "isHandle" TINYINT(1),
    "is_package" TINYINT(1),
    "is_printed" TINYINT(1),
    "is_produced" TINYINT(1),
    "is_refund" TINYINT(1),
    "isRenew" CHAR(1),
    "is_served" TINYINT(1),
    "is_supply" TINYINT(1),
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "local_id" varchar(36),
    "package_id" long,
    "package_real_price" DECIMAL(11,3),
    "parent_packag_id" long,
    "Pay_Type" int,
    "primeSaleprice" decimal(11,3),
    "Printprice_actual" decimal(11,3),
    "promotion_id" int,
    "promotion_type" int,
    "quantity" DECIMAL(11,3),
    "QuantityReturned" decimal(11,3),
    "received_amount" DECIMAL(11, 3),
    "remark" VARCHAR2(225),
    "sale_id" VARCHAR(36),
    "sale_price" DECIMAL(11,3),
    "sale_price_actual" DECIMAL(11, 3),
    "spec_Info" varchar(255),
    "tmRemainTimes" VARCHAR2(20),
    "total_amount" DECIMAL(11, 3),
    "Trans_Terminal" int,
    "VipDscPrice" decimal,
    "vip_id" int,
    "zhengdanyouhui" DECIMAL(11, 3),
    "zhengdanzhekou" DECIMAL(11, 3),
    "posOrderRowId" integer,
    "orderRowChanged" integer,
    "addprice" DECIMAL(11, 3),
    "isTiWeight" TINYINT(1),
    "isUnPayRefund" TINYINT(1),
    "priceType" int,
    "limit_quantity" DECIMAL(11, 3),
    "saleTaxRate" decimal(11,3),
    "coupnDsc" decimal(11,3),
    "box_price" decimal(11,3),
    "rounding_off" decimal(11,3),
    "status" int,
    "changedPriceType" integer,
    "vipPrice" varchar(20),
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
    "price" DECIMAL(11,3),
    "sale_detail_id" Int,
    "saledetaillocalid" varchar(255)
);

CREATE TABLE IF NOT EXISTS "Pos_Sale_Order" (
    "cashier" int,
    "change_amount" DECIMAL(11,3),
    "checkout_at" DATETIME,
    "create_at" DATETIME,
    "delivery_status" INT,
    "des" VARCHAR2(225),
    "discount_amount" DECIMAL(11,3),
    "eFutureRcode" VARCHAR(50),
    "eFutureVseqno" INT,
    "give_amount" DECIMAL(11,3),
    "guide_Id" int,
    "id" VARCHAR(36) PRIMARY KEY,
    "is_cancel" TINYINT(1),
    "is_free_of_charge" TINYINT(1),
    "is_refund" TINYINT(1),
    "isScore" CHAR(1),
    "last_sync_at" DATETIME,
    "open_attendant" int,
    "order_attendant" int,
    "order_status" INT,
    "pay_at" DATETIME,
    "pos_code" CHAR(20),
    "pos_Order_id" VARCHAR(36),
    "pos_sale_col" VARCHAR(20),
    "promotion_id" int,
    "received_amount" DECIMAL(11,3),
    "remark" varchar(255),
    "retreat_reason" VARCHAR2(225),
    "sale_code" CHAR(50),
    "sale_mode" INT,
    "sale_order_code" varchar(36),
    "service_attendant" int,
    "service_fee" DECIMAL(11,3),
    "status" int,
    "table_amount" int,
    "table_id" INT,
    "table_open_at" DATETIME,
    "total_amount" DECIMAL(11,3),
    "Trans_Terminal" int,
    "trunc_amount" DECIMAL(11,3),
    "vip_id" int,
    "vip_Phone" VARCHAR(36),
    "IsToPay" tinyint(1),
    "isdeleted" tinyint(1),
    "version" INT,
    "box_price" decimal(11,3)
);

CREATE TABLE IF NOT EXISTS "Pos_Sale_Payment" (
    "amount" DECIMAL(11,3),
    "AmountRefunded" decimal(11,3),
    "discount_Amount" Money,
    "guide_Id" int,
    "HZFHandMarkState" int,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_balance" tinyint(1),
    "isdelete" TINYINT(1),
    "isHzfCscanBPaymenCode" tinyint(1),
    "is_Manual_Mark" int,
    "is_refund" tinyint(1),
    "isRenew" CHAR(1),
    "is_score" int,
    "last_update_at" DATETIME,
    "local_id" varchar(36),
    "memo" VARCHAR(50),
    "merchant_Discount_Amount" Money,
    "old_banlance" decimal(11,3),
    "Other_Code" varchar(255),
    "out_trade_no" VARCHAR(36),
    "payment_code" CHAR(20),
    "Pay_Type" int,
    "payVipId" varchar(36),
    "plat_Discount_Amount" Money,
    "pos_payment_id" int,
    "pos_payment_name" VARCHAR2(20),
    "pos_sale_id" VARCHAR(36),
    "receipt_Amount" Money,
    "remark" VARCHAR(36),
    "sale_code" CHAR(50),
    "saleType" VARCHAR(225),
    "store_amount" decimal(11,3),
    "Trans_Terminal" int,
    "vip_id" int,
    "YHQCode" char(22),
    "YHQType" char(1),
    "payVipCardNo" varchar(50),
    "payVipName" VARCHAR(225),
    "payVipTel" VARCHAR(225),
    "local_amount" decimal(11,3),
    "AmountRemaining" decimal(11,3),
    "AmountLocalRemaining" decimal(11,3),
    "IsSelected" int
);

CREATE TABLE IF NOT EXISTS "Pos_Sale__Order_Detail" (
    "add_price" DECIMAL(11,3),
    "bar_code" varchar(50),
    "cashier_discount" DECIMAL(11, 3),
    "changed_price" DECIMAL(11, 3),
    "create_at" DATETIME,
    "datail_name" VARCHAR(50),
    "des" VARCHAR2(225),
    "DetailLocalCode" varchar(36),
    "detail_old_id" int,
    "discount_zhengdan_amount" decimal(11,3),
    "DscRate" decimal(11,3),
    "freegoodsid" long,
    "free_reason" VARCHAR2(255),
    "Gaijiahou" DECIMAL(11, 3),
    "goods_id" long,
    "guide_Id" int,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_change" TINYINT(1),
    "is_Changed_Price" BOOL,
    "is_change_price" TINYINT(1),
    "is_free_of_charge" TINYINT(1),
    "is_package" TINYINT(1),
    "is_printed" TINYINT(1),
    "is_produced" TINYINT(1),
    "is_refund" TINYINT(1),
    "isRenew" CHAR(1),
    "is_served" TINYINT(1),
    "is_supply" TINYINT(1),
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "local_id" varchar(36),
    "package_id" long,
    "parent_packag_id" long,
    "ParentRetailLocalId" varchar(50),
    "primeSaleprice" decimal(11,3),
    "promotion_id" int,
    "promotion_type" int,
    "quantity" DECIMAL(11,3),
    "received_amount" DECIMAL(11, 3),
    "refund_amount" DECIMAL,
    "remark" VARCHAR2(225),
    "RetailLocalId" VARCHAR2(225),
    "sale_id" VARCHAR(36),
    "sale_price" DECIMAL(11,3),
    "sale_price_actual" DECIMAL(11, 3),
    "status" int,
    "total_amount" DECIMAL(11, 3),
    "Trans_Terminal" int,
    "VipDscPrice" decimal,
    "zhengdanyouhui" DECIMAL(11, 3),
    "zhengdanzhekou" DECIMAL(11, 3),
    "posOrderRowId" integer,
    "orderRowChanged" integer,
    "DscQuantity" decimal(11,3),
    "isTiWeight" TINYINT(1),
    "isUnPayRefund" TINYINT(1),
    "limit_quantity" DECIMAL(11, 3),
    "saleTaxRate" decimal(11,3),
    "jhtgCode" VARCHAR(255),
    "jhtgWayCode" VARCHAR(255),
    "coupnDsc" decimal(11,3),
    "coupnSalePrice" DECIMAL,
    "box_price" decimal(11,3),
    "changedPriceType" integer
);

CREATE TABLE IF NOT EXISTS "Pos_Scale_data" (
    "date_time" DATETIME,
    "goods_id" integer,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "last_update_at" DATETIME,
    "saleid" VARCHAR(50),
    "Scale_data" VARCHAR(50),
    "updatedBy" VARCHAR(20),
    "weightType" int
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

CREATE TABLE IF NOT EXISTS "Pos_Table" (
    "area_id" int,
    "code" CHAR(20),
    "create_at" datetime,
    "create_by" VARCHAR(20),
    "id" int,
    "isdeleted" TINYINT(1),
    "last_update_at" datetime,
    "last_update_by" VARCHAR(20),
    "local_id" varchar(36) PRIMARY KEY,
    "memo" VARCHAR(255),
    "name" VARCHAR(50),
    "num" int,
    "status" int,
    "table_status" int,
    "type" int
);

CREATE TABLE IF NOT EXISTS "Pos_Table_Order" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "tableId" integer,
    "tableCode" VARCHAR (50),
    "eatPeople" integer,
    "orderId" VARCHAR (50),
    "orderCode" VARCHAR (50),
    "amount" DECIMAL,
    "totalAmount" DECIMAL,
    "createAt" VARCHAR (50),
    "tableOpenAt" VARCHAR (50),
    "version" VARCHAR (50),
    "orderStatus" integer,
    "vipId" integer
);

CREATE TABLE IF NOT EXISTS "printer" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "type_id" integer,
    "name" VARCHAR (255),
    "model_name" VARCHAR (255),
    "manufacturer" VARCHAR (255),
    "serial_number" VARCHAR (255),
    "connect_state" integer,
    "paper_type" integer,
    "enabled" integer
);

CREATE TABLE IF NOT EXISTS "printer_bluetooth" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "printer_id" integer,
    "mac" VARCHAR (255),
    "pin" VARCHAR (255),
    "paper_width" integer,
    "left_margin" integer,
    "bottom_blank_line" integer
);

CREATE TABLE IF NOT EXISTS "printer_driver" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "printer_id" integer,
    "dirver" VARCHAR (255),
    "paper_width" integer,
    "left_margin" integer,
    "bottom_blank_line" integer
);

CREATE TABLE IF NOT EXISTS "printer_net" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "printer_id" integer,
    "ip" VARCHAR (255),
    "paper_width" integer,
    "left_margin" integer,
    "bottom_blank_line" integer
);

CREATE TABLE IF NOT EXISTS "printer_parallel" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "printer_id" integer,
    "parallel_port" VARCHAR (255),
    "paper_width" integer,
    "left_margin" integer,
    "bottom_blank_line" integer
);

CREATE TABLE IF NOT EXISTS "printer_serial" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "printer_id" integer,
    "paper_width" integer,
    "left_margin" integer,
    "bottom_blank_line" integer,
    "port" VARCHAR(50),
    "baud_rate" integer,
    "data_bits" integer,
    "parity" integer,
    "stop_bits" integer,
    "data_flow" integer
);

CREATE TABLE IF NOT EXISTS "printer_type" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "code" VARCHAR (255),
    "name" VARCHAR (255),
    "enabled" integer
);

CREATE TABLE IF NOT EXISTS "printer_usb" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "printer_id" integer,
    "usb_device" VARCHAR (255),
    "paper_width" integer,
    "left_margin" integer,
    "bottom_blank_line" integer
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

CREATE TABLE IF NOT EXISTS "PromotionBrandV4" (
    "brandId" integer,
    "brandLevelCode" VARCHAR (50),
    "dietPromotionId" integer,
    "exclude" TINYINT(1),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isDeleted" TINYINT(1),
    "tenantId" integer
);

CREATE TABLE IF NOT EXISTS "PromotionCategoryV4" (
    "categoryId" integer,
    "categoryLevelCode" VARCHAR (50),
    "dietPromotionId" integer,
    "exclude" TINYINT(1),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isDeleted" TINYINT(1),
    "tenantId" integer
);

CREATE TABLE IF NOT EXISTS "PromotionCustomerV4" (
    "dietPromotionId" integer,
    "exclude" TINYINT(1),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isDeleted" TINYINT(1),
    "tenantId" integer,
    "typeId" integer,
    "typeCode" varchar(50),
    "typeName" varchar(50)
);

CREATE TABLE IF NOT EXISTS "PromotionList" (
    "detailLocalId" varchar(100),
    "discountAmount" DECIMAL(11, 3),
    "goodsId" integer,
    "guideId" integer,
    "isRefund" TINYINT(1),
    "localId" VARCHAR (36) PRIMARY KEY,
    "memo" varchar(100),
    "packageId" integer,
    "promotionId" integer,
    "quantity" DECIMAL(11, 3),
    "type" integer
);

CREATE TABLE IF NOT EXISTS "PromotionPlanV4" (
    "dietPromotionId" integer,
    "endTime" DATETIME,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isDeleted" TINYINT(1),
    "startTime" DATETIME,
    "tenantId" integer
);

CREATE TABLE IF NOT EXISTS "PromotionSupplierV4" (
    "dietPromotionId" integer,
    "exclude" TINYINT(1),
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "isDeleted" TINYINT(1),
    "supplierId" integer,
    "tenantId" integer
);

CREATE TABLE IF NOT EXISTS "QrFoodOrderSet" (
    "OptName" varchar(20) PRIMARY KEY,
    "OptValue" varchar(50)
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
    "DesK_No" VARCHAR(225),
    "dietPromotionId" int,
    "DscFlag" Char(1),
    "DscRate" DECIMAL(11, 3),
    "DscTotal" Money,
    "flavor_price" DECIMAL(11,3),
    "freeGoodsId" int,
    "Gaijiahou" DECIMAL(11, 3),
    "guide_Id" int,
    "HandDscTotal" Money,
    "HandUserID" Int,
    "ID" varchar PRIMARY KEY,
    "IsAdjust" Char(1),
    "IsBarCodeProd" char(1),
    "IsCanDel" TINYINT(1),
    "IsChange" Char(1),
    "is_Changed_Price" BOOL,
    "IsDel" char(1),
    "IsDsc" Char(1),
    "IsDscOpen" TINYINT(1),
    "IsIntCount" Char(1),
    "IsLargess" char(1),
    "IsPackage" TINYINT(1),
    "IsPackageRetail" TINYINT(1),
    "IsPriceOpen" TINYINT(1),
    "is_price_tag" CHAR(1),
    "IsQtyOpen" TINYINT(1),
    "isTiWeight" BOOL,
    "Isweigh" VARCHAR(50),
    "mljTotal" decimal(11,3),
    "PackageNotice" VARCHAR2(50),
    "ParentRetailLocalId" VARCHAR(50),
    "PControl" varchar(10),
    "PosPromotionId" int,
    "Price" Money,
    "PrimeSalePrice" DECIMAL(11,3),
    "ProdCode" varchar(18),
    "ProdID" Int,
    "ProdName" Varchar(40),
    "PromotionType" int,
    "RecOrder" INT,
    "RetailLocalId" VARCHAR(50),
    "RNoID" varChar(36),
    "SalePrice" DECIMAL,
    "SpecNotice" VARCHAR2(50),
    "Taste" VARCHAR2(50),
    "Total" Money,
    "TradeFlag" Char(1),
    "VipDscPrice" DECIMAL(11,3),
    "VipPrice" Money,
    "VipPrice2" Money,
    "VipPrice3" Money,
    "VipPrice4" DECIMAL,
    "VipPrice5" DECIMAL,
    "FreeReasonId" INT,
    "FreeReasonString" VARCHAR(255),
    "jhtgCode" VARCHAR(255),
    "jhtgWayCode" VARCHAR(255),
    "coupnDsc" DECIMAL,
    "coupnSalePrice" DECIMAL,
    "changed_price" DECIMAL(11, 3),
    "changedPriceType" integer,
    "isSpecFree" TINYINT(1)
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
    "guide_Id" int,
    "OrderNo" VARCHAR(20),
    "Remark" varchar(200),
    "RNo" int,
    "sDateTime" Char(19),
    "Total" Money,
    "TradeFlag" Char(1),
    "TradeMemo" Varchar(20),
    "VipCode" VARCHAR(20),
    "VipID" Int,
    "VipName" VARCHAR2(20)
);

CREATE TABLE IF NOT EXISTS "SaleAbnormal" (
    "local_id" VARCHAR(36) PRIMARY KEY,
    "user_name" VARCHAR(50),
    "tenant_id" integer,
    "branch_id" integer,
    "pos_id" integer,
    "sale_code" varchar(50),
    "table_id" varchar(50),
    "request_batch_id" integer,
    "cashier" integer,
    "created_millis" integer,
    "is_refund" TINYINT(1),
    "abnormal_type" integer,
    "vip_id" integer,
    "trans_terminal" integer,
    "pay_type" integer,
    "last_sync_at" DATETIME,
    "details" text
);

CREATE TABLE IF NOT EXISTS "SaleDetailAbnormal" (
    "cashier" int,
    "cashier_discount" DECIMAL(11, 3),
    "changed_price" DECIMAL(11, 3),
    "create_at" DATETIME,
    "datail_name" VARCHAR(50),
    "deleteType" int,
    "des" VARCHAR2(225),
    "DetailLocalCode" varchar(36),
    "discount_amount" DECIMAL(11, 3),
    "DscRate" decimal(11,3),
    "flavor_price" DECIMAL(11,3),
    "freecount" DECIMAL(11, 3),
    "freegoodsid" int,
    "free_reason" VARCHAR2(255),
    "goods_id" int,
    "guide_Id" int,
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "is_free_of_charge" TINYINT(1),
    "isHandle" TINYINT(1),
    "is_package" TINYINT(1),
    "is_printed" TINYINT(1),
    "is_produced" TINYINT(1),
    "is_refund" TINYINT(1),
    "isRenew" CHAR(1),
    "is_served" TINYINT(1),
    "is_supply" TINYINT(1),
    "last_sync_at" DATETIME,
    "last_update_at" DATETIME,
    "local_id" varchar(36),
    "package_id" int,
    "package_real_price" DECIMAL(11,3),
    "parent_packag_id" int,
    "Pay_Type" int,
    "primeSaleprice" decimal(11,3),
    "promotion_id" int,
    "promotion_type" int,
    "quantity" DECIMAL(11,3),
    "received_amount" DECIMAL(11, 3),
    "remark" VARCHAR2(225),
    "sale_id" VARCHAR(36),
    "sale_price" DECIMAL(11,3),
    "sale_price_actual" DECIMAL(11, 3),
    "spec_Info" varchar(255),
    "tmRemainTimes" VARCHAR2(20),
    "total_amount" DECIMAL(11, 3),
    "Trans_Terminal" int,
    "VipDscPrice" decimal,
    "vip_id" int,
    "weightType" int,
    "zhengdanyouhui" DECIMAL(11, 3),
    "zhengdanzhekou" DECIMAL(11, 3),
    "box_price" decimal(11,3)
);

CREATE TABLE IF NOT EXISTS "scale_hot_keys" (
    "local_id" VARCHAR(36),
    "scale_local_id" VARCHAR(36),
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "scale_id" integer,
    "hot_keys" varchar(255),
    "goods_id" integer,
    "create_by" VARCHAR(50),
    "create_at" DATETIME,
    "last_update_by" VARCHAR(50),
    "last_update_at" DATETIME,
    "is_deleted" TINYINT(1),
    "version" integer,
    PRIMARY KEY ("local_id", "scale_local_id")
);

CREATE TABLE IF NOT EXISTS "scale_info" (
    "local_id" VARCHAR(36) PRIMARY KEY,
    "id" integer,
    "scale_name" VARCHAR(100),
    "ip" VARCHAR(100),
    "tenant_id" integer,
    "branch_id" integer,
    "model_type" VARCHAR(255),
    "range_all" TINYINT(20),
    "range_category" TINYINT(20),
    "range_goods" TINYINT(20),
    "range_supplier" TINYINT(20),
    "use_status" TINYINT(1),
    "operator_terminal" TINYINT(1),
    "heartbeat_status" TINYINT(1),
    "synchronous_time" datetime,
    "message_result" varchar(400),
    "create_by" VARCHAR(50),
    "create_at" DATETIME,
    "last_update_by" VARCHAR(50),
    "last_update_at" DATETIME,
    "is_deleted" TINYINT(1),
    "version" integer,
    "isUpload" TINYINT(1),
    "scaleCode" VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS "scale_range_category" (
    "local_id" VARCHAR(36),
    "scale_local_id" VARCHAR(36),
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "scale_id" integer,
    "category_id" integer,
    "create_by" VARCHAR(50),
    "create_at" DATETIME,
    "last_update_by" VARCHAR(50),
    "last_update_at" DATETIME,
    "is_deleted" TINYINT(1),
    "version" integer,
    PRIMARY KEY ("local_id", "scale_local_id")
);

CREATE TABLE IF NOT EXISTS "scale_range_goods" (
    "local_id" VARCHAR(36),
    "scale_local_id" VARCHAR(36),
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "scale_id" integer,
    "goods_id" integer,
    "create_by" VARCHAR(50),
    "create_at" DATETIME,
    "last_update_by" VARCHAR(50),
    "last_update_at" DATETIME,
    "is_deleted" TINYINT(1),
    "version" integer,
    PRIMARY KEY ("local_id", "scale_local_id")
);

CREATE TABLE IF NOT EXISTS "scale_range_supplier" (
    "local_id" VARCHAR(36),
    "scale_local_id" VARCHAR(36),
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "scale_id" integer,
    "supplier_id" integer,
    "create_by" VARCHAR(50),
    "create_at" DATETIME,
    "last_update_by" VARCHAR(50),
    "last_update_at" DATETIME,
    "is_deleted" TINYINT(1),
    "version" integer,
    PRIMARY KEY ("local_id", "scale_local_id")
);

CREATE TABLE IF NOT EXISTS "SelfWeighingGoods" (
    "local_id" VARCHAR(36) PRIMARY KEY,
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "created_by" VARCHAR(200),
    "created_at" DATETIME,
    "updated_by" VARCHAR(200),
    "updated_at" DATETIME,
    "deleted" TINYINT(1),
    "goods_id" integer,
    "goods_name" VARCHAR(50),
    "goods_code" VARCHAR(50),
    "status" tinyint(4),
    "pos_id" integer,
    "pos_code" VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS "SelfWeighingOption" (
    "local_id" VARCHAR(36) PRIMARY KEY,
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "created_by" VARCHAR(200),
    "created_at" DATETIME,
    "updated_by" VARCHAR(200),
    "updated_at" DATETIME,
    "deleted" TINYINT(1),
    "goods_id" integer,
    "goods_name" VARCHAR(50),
    "goods_code" VARCHAR(50),
    "self_weighing_goods_id" integer
);

CREATE TABLE IF NOT EXISTS "SelfWeighingRequire" (
    "local_id" VARCHAR(36) PRIMARY KEY,
    "id" integer,
    "tenant_id" integer,
    "branch_id" integer,
    "created_by" VARCHAR(200),
    "created_at" DATETIME,
    "updated_by" VARCHAR(200),
    "updated_at" DATETIME,
    "deleted" TINYINT(1),
    "goods_id" integer,
    "goods_name" VARCHAR(50),
    "goods_code" VARCHAR(50),
    "self_weighing_goods_id" integer
);

CREATE TABLE IF NOT EXISTS "Shortcut_Key" (
    "key_code" VARCHAR(30) PRIMARY KEY,
    "key_name" VARCHAR(30),
    "key_value" VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS "SpecGroup" (
    "code" VARCHAR(29),
    "createAt" DATETIME,
    "id" integer,
    "isDeleted" tinyint(1),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "name" VARCHAR(200),
    "optionMode" tinyint(11)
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

CREATE TABLE IF NOT EXISTS "Sub_Pos" (
    "create_at" DATETIME,
    "id" VARCHAR(36) PRIMARY KEY,
    "status" INT,
    "sub_ branchid" INT,
    "sub_pos_code" VARCHAR(50),
    "sub_posid" INT
);

CREATE TABLE IF NOT EXISTS "SysPosPlugins" (
    "id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "processValue" VARCHAR(50),
    "type" integer
);

CREATE TABLE IF NOT EXISTS "TenantConfig" (
    "id" bigint(20) PRIMARY KEY,
    "name" varchar(45),
    "value" varchar(45)
);

CREATE TABLE IF NOT EXISTS "TraceOutGoodsInfo" (
    "barCode" VARCHAR(255),
    "category" VARCHAR(255),
    "code" VARCHAR(50),
    "createdAt" DATETIME,
    "createdBy" VARCHAR(29),
    "goodsId" integer,
    "id" integer,
    "isDeleted" tinyint(1),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "marketId" integer,
    "name" VARCHAR(255),
    "origin" VARCHAR(255),
    "price" DECIMAL(11,3),
    "productId" VARCHAR(50),
    "qrCode" VARCHAR(255),
    "stallId" integer,
    "tenantId" integer,
    "unit" VARCHAR(255),
    "updatedAt" datetime,
    "updatedBy" VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS "trace_goods_in_detail" (
    "batch_code" VARCHAR(50),
    "create_by" VARCHAR(29),
    "createdAt" DATETIME,
    "goods_id" integer,
    "goods_type" TINYINT(4),
    "id" integer,
    "in_date" DATETIME,
    "in_price" DECIMAL(11,3),
    "in_total_amount" DECIMAL(11,3),
    "is_deleted" tinyint(1),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "market_id" integer,
    "order_id" integer,
    "quantity" DECIMAL(11,3),
    "stall_id" integer,
    "supplier_id" integer,
    "tenant_id" integer,
    "trace_code" VARCHAR(50),
    "updatedAt" datetime,
    "updatedBy" VARCHAR(20),
    "weight" DECIMAL(11,3)
);

CREATE TABLE IF NOT EXISTS "trace_stall_info" (
    "create_by" VARCHAR(29),
    "createdAt" DATETIME,
    "id" integer,
    "is_deleted" TINYINT(1),
    "is_PrintTranscode" TINYINT(1),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "marketId" int,
    "platCode" varchar(255),
    "platName" varchar(255),
    "printTransCodeParam" int,
    "salerCode" VARCHAR(36),
    "salerName" VARCHAR(36),
    "salerStallCode" VARCHAR(36),
    "salerStallName" VARCHAR(36),
    "stallId" integer,
    "state" int,
    "tenantId" VARCHAR(36),
    "updatedAt" datetime,
    "updatedBy" VARCHAR(20)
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

CREATE TABLE IF NOT EXISTS "User_ShortCut" (
    "id" varchar(36) PRIMARY KEY,
    "cutName" varchar(50),
    "name" VARCHAR(50),
    "baseKey" VARCHAR(10),
    "isBaseKey" BOOL,
    "keyValue" INT,
    "keyCode" VARCHAR(10),
    "keyString" VARCHAR(50),
    "create_at" datetime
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

CREATE TABLE IF NOT EXISTS "Vip_Trade_History" (
    "cardno" VARCHAR(20),
    "create_at" DATETIME,
    "create_by" VARCHAR(20),
    "gift_amount" decimal(11,3),
    "id" int,
    "last_update_at" DATETIME,
    "last_update_by" VARCHAR(20),
    "local_id" VARCHAR(36) PRIMARY KEY,
    "make_id" int,
    "pay_amount" DECIMAL(11,3),
    "pay_vip_id" int,
    "pay_waycode" varchar(20),
    "store_type" varchar(1),
    "trade_date" DATETIME,
    "trade_no" VARCHAR(20),
    "trade_type" int,
    "vip_code" VARCHAR(36),
    "vip_name" VARCHAR(20)
);
