/*
 * Holds the versioned schema-upgrade steps of StartingUtil for the local point-of-sale database.
 * Each private ExeSQL_x_y_z method hands one or more SQL batches, each with a short Chinese
 * description, to AddTable and returns a bool built from AddTable's results. The methods add
 * shortcut rows, create purchase-request tables, add columns to Goods, Branch, Pos_Employee and
 * Pos_Order_Info, and rebuild the sale tables by renaming, recreating and copying them. Inside a
 * method the batches run strictly in the order written. How much each result counts varies by
 * method: some return only the last batch's result, and some gate a later drop on an earlier copy.
 */
using log4net;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.Util
{
    public static partial class StartingUtil
    {

        #region "升级脚本"

        #region

        /// <summary>
        /// @Description:新增快捷键数据(3.26.0)
        /// @time:2021/2/28 16:11
        /// </summary>
        /// <returns></returns>
        private static bool ExeSQL_3_26_0()
        {
            // A single INSERT uses SELECT … UNION ALL SELECT to add three rows, with ids 43, 44
            // and 45. Each row pairs a numeric keyValue with the keyString shown for it. For
            // example, 107 goes with '+', which matches the value of Keys.Add in Windows Forms.
            // The names are stored as they stand. The ids are fixed, so the rows keep the same ids
            // on every install.
            return AddTable(@"INSERT INTO User_ShortCut(id,name,isBaseKey,keyValue,keyString)
                        SELECT 43,'kawuduka',0,191,'/'
                        UNION ALL SELECT 44,'kawuchongzhi',0,107,'+'
                        UNION ALL SELECT 45,'kawutuika',0,109,'-'", @"新增快捷键数据");
        }
        /// <summary>
        /// @Description:新增总部叫货单数据表，
        /// 新增Pos_Stock_YHBill、
        /// Pos_Stock_YHBill_Detail、
        /// goods表新增字段、
        /// pos_Employee新增字段、
        /// 门店branch表新增字段
        /// >>Pos_Stock_YHBill_Detail、goods表新增字段 清除数据
        /// (3.27.0 正式/3.27.1 正式2)
        /// @time:2021/2/28 16:11
        /// </summary>
        /// <returns></returns>
        private static bool ExeSQL_3_27_0()
        {
            // DROP TABLE IF EXISTS comes before CREATE, so running this batch discards any
            // existing Pos_Stock_YHBill rows and starts the table empty. create_time and
            // audit_time are NOT NULL with no default, so every later insert must supply both.
            // Amounts and quantities use decimal(11,3), which allows three places after the
            // decimal point. The result of this call is not kept; only the last batch of the
            // method decides the return value.
            AddTable("DROP TABLE IF EXISTS Pos_Stock_YHBill;" +
                "CREATE TABLE Pos_Stock_YHBill (" +                                          // 叫货单表
                "id integer NOT NULL PRIMARY KEY AUTOINCREMENT," +                           // 叫货单id
                "make_emp_id integer NOT NULL DEFAULT 0," +                                  // 制单人id
                "audit_emp_id integer NOT NULL DEFAULT 0," +                                 // 审核人id
                "branch_id INTEGER NOT NULL DEFAULT 0," +                                    // 叫货门店
                "delivery_branch_id INTEGER NOT NULL DEFAULT 0," +                           // 供应门店
                "code nvarchar(100) NOT NULL DEFAULT ''," +                                  // 单据编号
                "delivery_branch_name nvarchar(100) NOT NULL DEFAULT ''," +                  // 供应门店名称
                "make_emp_name nvarchar(100) NOT NULL DEFAULT ''," +                         // 制单人姓名
                "audit_emp_name nvarchar(100) NOT NULL DEFAULT ''," +                        // 审核人姓名
                "create_time DATETIME NOT NULL," +                                           // 制单日期
                "audit_time DATETIME NOT NULL," +                                            // 审核日期
                "status integer NOT NULL DEFAULT 0," +
                "order_id integer NOT NULL DEFAULT 0," +
                "supplier_name nvarchar(100) NOT NULL DEFAULT ''," +                         // 供应商名称
                "amount decimal(11,3) NOT NULL DEFAULT 0," +
                "quantity decimal(11,3) NOT NULL DEFAULT 0," +
                "supplier_id integer NOT NULL DEFAULT 0," +                                  // 供应商id
                "yh_bill_code nvarchar(100) NOT NULL DEFAULT ''," +                          // 执行该单据的叫货单编码
                "ex_bill_code nvarchar(100) NOT NULL DEFAULT ''," +                          // 执行该单据的出库单编码
                "in_bill_code nvarchar(100) NOT NULL DEFAULT ''," +                          // 配送门店入库单编码
                "is_update_price tinyint(1) NOT NULL DEFAULT 0" +
                ")", @"新增表Pos_Stock_YHBill");
            // This batch also drops and recreates its table, so existing detail lines are lost.
            // The comment on require_goods_bill_id marks it as the request id, which links each
            // line to a Pos_Stock_YHBill row. No foreign key enforces that link. The *_display
            // columns and unit_name_display have no NOT NULL, so they may be left NULL. The
            // numeric columns default to 0.
            AddTable("DROP TABLE IF EXISTS Pos_Stock_YHBill_Detail;" +
                "CREATE TABLE Pos_Stock_YHBill_Detail (" +                                   // 叫货单明细表
                "id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                "require_goods_bill_id INTEGER NOT NULL DEFAULT 0," +                        // 叫货单id
                "price decimal(11,3) NOT NULL DEFAULT 0," +                                  // 价格
                "memo nvarchar NOT NULL DEFAULT ''," +                                       // 备注
                "unit_type integer NOT NULL DEFAULT 0," +
                "unit_relation decimal(11,3) NOT NULL DEFAULT 0," +                          // 单位关系
                "goods_id integer NOT NULL DEFAULT 0," +                                     // 叫货商品Id
                "quantity decimal(11,3) NOT NULL DEFAULT 0," +                               // 叫货数量
                "goods_name nvarchar(100) NOT NULL DEFAULT ''," +                            // 叫货商品名称
                "amount decimal(11,3) NOT NULL DEFAULT 0," +                                 // 叫货金额
                "unit_name nvarchar(100) NOT NULL DEFAULT ''," +                             // 叫货商品计量单位
                "packing_unit_name nvarchar(100) NOT NULL DEFAULT ''," +                     // 包装单位名称
                "barcode nvarchar(100) NOT NULL DEFAULT ''," +                               // 叫货商品条码
                "goods_code nvarchar(100) NOT NULL DEFAULT ''," +                            // 叫货商品编码
                "price_display nvarchar(100), " +                                            // 叫货商品价格(显示)
                "amount_display nvarchar(100), " +                                           // 金额(显示)
                "quantity_pal decimal(11,3) NOT NULL DEFAULT 0," +                           // 托数(有单位时显示)
                "quantity_pal_display nvarchar(100), " +                                     // 托数(有单位时显示)(显示)
                "unit_name_display nvarchar(100) " +
                ")", @"新增Pos_Stock_YHBill_Detail");
            // The column additions run before the data reset. Each new NOT NULL column gets a
            // default, so existing Branch and Pos_Employee rows receive 0. packing_unit_name is
            // nullable. After the batch, Goods is empty and the Pos_Download rows whose tablename
            // is 'Goods', 'Branch' or 'Employee' hold synctime '1900-01-01 00:00:00'. Adding a
            // column that already exists makes that ALTER statement fail.
            AddTable("ALTER TABLE  Goods  ADD  packing_unit_id  int not null default 0;" +
                "ALTER TABLE  Goods  ADD  packing_unit_name  nvarchar(100);" +
                "ALTER TABLE  Goods  ADD  unit_relation  decimal(11,3) NOT NULL DEFAULT 0;" +
                "ALTER TABLE  Goods  ADD  purchase_price  decimal(11,3) NOT NULL DEFAULT 0;" +
                "ALTER TABLE  Goods  ADD  shipping_price  decimal(11,3) NOT NULL DEFAULT 0;" +
                "ALTER TABLE  Goods  ADD  standard_or_level int not null default 0;" +
                "ALTER TABLE  Branch  ADD  is_use_hq_goods  tinyint(1) not null default 0;" +
                "ALTER TABLE  Branch  ADD  is_control_range  tinyint(1) not null default 0;" +
                "ALTER TABLE  Pos_Employee  ADD  is_purchase_price_right  tinyint(1) not null default 0;" +
                "update Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Goods';" +
                "delete from Goods;" +
                "update Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Branch';" +
                "update Pos_Download set synctime='1900-01-01 00:00:00' where tablename='Employee';",
                @"Goods表新增字段/branch表新增是否使用总部商品,并将时间戳置0");
            // Only this batch's AddTable result is returned, so the method reports success from
            // the Pos_Order_Info changes alone. The twelve time, fee and status columns are
            // nullable varchar(50). Fees and times are therefore stored as text. deliveryType is
            // the only NOT NULL addition and defaults to 0 for existing orders.
            return AddTable("ALTER TABLE Pos_Order_Info ADD subscribeDeliveryStartTime varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD subscribeDeliveryEndTime varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD deliveryAt varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD riderReceivedAt varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD pickAt varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD dispatcherName varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD dispatcherMobile varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD deliverFee varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD packageFee varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD shippingStatus varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD extractStartTime varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD extractEndTime varchar(50);" +
                    "ALTER TABLE Pos_Order_Info ADD deliveryType int NOT NULL DEFAULT 0;", "Pos_Order_Info表新增字段包装费配送费等字段");
                    
        }
        #endregion

        #region
        /// <summary>
        /// @Description:Pos_PrintPlan_Good_r表，Pos_Sale表，Pos_Sale_Order表，Pos_Sale_Payment表，调整结构
        /// >> Pos_PrintPlan_Good_r，Pos_Sale表，Pos_Sale_Order表，Pos_Sale_Payment表，把原表格数据迁移到新的表格当中，并删除原表
        /// (3.24.0 正式)
        /// @time:2021/3/29 16:11
        /// </summary>
        /// <returns></returns>
        private static bool ExeSQL_3_24_0()
        {
            //表结构不一致，需要先备份，再删除重新建表
            AddTable("ALTER TABLE  Pos_PrintPlan_Good_r  ADD  cat_id  int not null default 0", @"Pos_PrintPlan_Good_r表添加字段 cat_id 字段");
            // This starts a rebuild: rename the table, create a new one under the old name, copy
            // the rows across, then drop the renamed copy. The old rows stay under _Pos_Sale_old
            // until the copy step reports success. The same four steps repeat below for
            // Pos_Sale_Order and Pos_Sale_Payment.
            AddTable(@"ALTER TABLE Pos_Sale RENAME TO _Pos_Sale_old", @"Pos_Sale表重命名");
            // The new Pos_Sale is keyed on the 36-character text id. It sets defaults for the
            // counters (xudanNum, printcount, refundprintcount) and for the discount columns, so
            // rows inserted later can leave those columns out. Retrospectivelast_sync_at defaults
            // to 0 rather than to a date string.
            AddTable(@"CREATE TABLE Pos_Sale (id  VARCHAR(36) NOT NULL,sale_code  CHAR(50) NOT NULL,sale_mode  INT NOT NULL,table_id  INT NOT NULL,pos_code  CHAR(20) NOT NULL,total_amount  DECIMAL(11,3) NOT NULL,discount_amount  DECIMAL(11,3) NOT NULL,
                            give_amount  DECIMAL(11,3) NOT NULL,trunc_amount  DECIMAL(11,3) NOT NULL,is_free_of_charge  TINYINT(1) NOT NULL DEFAULT 0,change_amount  DECIMAL(11,3) NOT NULL,service_fee  DECIMAL(11,3) NOT NULL,
                            received_amount  DECIMAL(11,3) NOT NULL,order_attendant  int NOT NULL,service_attendant  int NOT NULL,table_open_at  DATETIME NOT NULL,open_attendant  int NOT NULL,cashier  int NOT NULL,checkout_at  DATETIME NOT NULL,promotion_id  int NOT NULL,
                            is_refund  TINYINT(1) NOT NULL,last_sync_at  DATETIME,order_status  INT NOT NULL DEFAULT 0,delivery_status  INT DEFAULT 0,sale_order_code  varchar(36),pos_sale_col  VARCHAR(20),pay_at  DATETIME,create_at  DATETIME NOT NULL,des  VARCHAR2(225),
                            retreat_reason  VARCHAR2(225),is_cancel  TINYINT(1) NOT NULL DEFAULT 0,eFutureRcode  VARCHAR(50),eFutureVseqno  INT,table_amount  int,vip_id  int,table_code  VARCHAR(20),pos_Order_id  VARCHAR(36),
                            isScore  CHAR(1),flavor_price  DECIMAL(11,3),vip_Phone  VARCHAR(36),remark  varchar(255),xudanNum  int DEFAULT 0,Trans_Terminal  int DEFAULT 1,Pay_Type  int DEFAULT 1,guide_Id  int,zhengdanyouhui  DECIMAL(11,3) DEFAULT 0,
                            zhengdanzhekou  DECIMAL(11,3) DEFAULT 0,printcount  int DEFAULT 0,refundprintcount  int DEFAULT 0,Retrospectivelast_sync_at  DATETIME DEFAULT 0,PRIMARY KEY (id ASC))", @"新增表Pos_Sale");
            // Both column lists are written out in the same order, so each value lands in the
            // column of the same name. An old column missing from the list is not carried over. A
            // listed column that is missing from _Pos_Sale_old makes the INSERT fail and leaves
            // saleCopied false.
            bool saleCopied = AddTable(@"INSERT INTO Pos_Sale (id, sale_code, sale_mode, table_id, pos_code, total_amount, discount_amount, give_amount, trunc_amount, is_free_of_charge, change_amount, service_fee, received_amount, order_attendant, service_attendant, table_open_at, open_attendant,
                           cashier, checkout_at, promotion_id, is_refund, last_sync_at, order_status, delivery_status, sale_order_code, pos_sale_col, pay_at, create_at, des, retreat_reason, is_cancel, eFutureRcode, eFutureVseqno, table_amount, vip_id, table_code, pos_Order_id,
                           isScore, flavor_price, vip_Phone, remark, xudanNum, Trans_Terminal, Pay_Type, guide_Id, zhengdanyouhui, zhengdanzhekou, printcount, refundprintcount, Retrospectivelast_sync_at) SELECT id, sale_code, sale_mode, table_id, pos_code, total_amount, discount_amount, give_amount, trunc_amount, is_free_of_charge, change_amount,
                           service_fee, received_amount, order_attendant, service_attendant, table_open_at, open_attendant, cashier, checkout_at, promotion_id, is_refund, last_sync_at, order_status, delivery_status, sale_order_code, pos_sale_col, pay_at, create_at, des, retreat_reason, is_cancel, eFutureRcode, eFutureVseqno, table_amount, vip_id, table_code, pos_Order_id, isScore,
                           flavor_price, vip_Phone, remark, xudanNum, Trans_Terminal, Pay_Type, guide_Id, zhengdanyouhui, zhengdanzhekou, printcount, refundprintcount, Retrospectivelast_sync_at FROM _Pos_Sale_old", @"把表_Pos_Sale_old中数据挪入Pos_Sale");
            // The drop runs only when the copy reported success. After a failed copy, the original
            // rows remain in _Pos_Sale_old and the new Pos_Sale holds whatever the copy left. The
            // method still goes on to the next table.
            if (saleCopied) AddTable(@"DROP TABLE _Pos_Sale_old", @"把表_Pos_Sale_old删除");


            // This begins the same rename, create, copy and drop sequence for Pos_Sale_Order. The
            // result of this rename is not checked before the create that follows.
            AddTable(@"ALTER TABLE Pos_Sale_Order RENAME TO _Pos_Sale_Order_old", @"把表Pos_Sale_Order重命名");
            // Pos_Sale_Order carries a status column that Pos_Sale does not. It lacks Pos_Sale's
            // table_code, flavor_price, xudanNum, Pay_Type, discount and print-count columns. Code
            // that handles both tables cannot assume the same set of columns.
            AddTable(@"CREATE TABLE Pos_Sale_Order (id  VARCHAR(36) NOT NULL,sale_code  CHAR(50) NOT NULL,sale_mode  INT NOT NULL,table_id  INT NOT NULL,pos_code  CHAR(20) NOT NULL,total_amount  DECIMAL(11,3) NOT NULL,discount_amount  DECIMAL(11,3) NOT NULL,give_amount  DECIMAL(11,3) NOT NULL,
                            trunc_amount  DECIMAL(11,3) NOT NULL,is_free_of_charge  TINYINT(1) NOT NULL DEFAULT 0,change_amount  DECIMAL(11,3) NOT NULL,service_fee  DECIMAL(11,3) NOT NULL,received_amount  DECIMAL(11,3) NOT NULL,order_attendant  int NOT NULL,service_attendant  int NOT NULL,
                            table_open_at  DATETIME NOT NULL,open_attendant  int NOT NULL,cashier  int NOT NULL,checkout_at  DATETIME NOT NULL,promotion_id  int NOT NULL,is_refund  TINYINT(1) NOT NULL,last_sync_at  DATETIME,order_status  INT NOT NULL DEFAULT 0,delivery_status  INT DEFAULT 0,sale_order_code  varchar(36),
                            pos_sale_col  VARCHAR(20),pay_at  DATETIME,create_at  DATETIME NOT NULL,des  VARCHAR2(225),retreat_reason  VARCHAR2(225),is_cancel  TINYINT(1) NOT NULL DEFAULT 0,eFutureRcode  VARCHAR(50),eFutureVseqno  INT,table_amount  int,status  int,vip_id  int,
                            pos_Order_id  VARCHAR(36),isScore  CHAR(1),vip_Phone  VARCHAR(36),remark  varchar(255),guide_Id  int,Trans_Terminal  int DEFAULT 1,PRIMARY KEY (id ASC))", @"新增表Pos_Sale_Order");
            // The copy lists the forty-two columns of the new Pos_Sale_Order by name on both
            // sides. orderCopied therefore reflects whether every one of them exists in
            // _Pos_Sale_Order_old.
            bool orderCopied = AddTable(@"INSERT INTO Pos_Sale_Order (id, sale_code, sale_mode, table_id, pos_code, total_amount, discount_amount, give_amount, trunc_amount, is_free_of_charge, change_amount, service_fee, received_amount, order_attendant, service_attendant, table_open_at, open_attendant, cashier, checkout_at, promotion_id, is_refund, last_sync_at, order_status, delivery_status, sale_order_code, pos_sale_col, pay_at, create_at, des, retreat_reason, is_cancel,
                            eFutureRcode, eFutureVseqno, table_amount, status, vip_id, pos_Order_id, isScore, vip_Phone, remark, guide_Id, Trans_Terminal) SELECT
                            id, sale_code, sale_mode, table_id, pos_code, total_amount, discount_amount, give_amount, trunc_amount, is_free_of_charge, change_amount, service_fee, received_amount, order_attendant,
                            service_attendant, table_open_at, open_attendant, cashier, checkout_at, promotion_id, is_refund, last_sync_at, order_status, delivery_status, sale_order_code, pos_sale_col, pay_at, create_at, des, retreat_reason, is_cancel, eFutureRcode, eFutureVseqno, table_amount, status, vip_id, pos_Order_id, isScore, vip_Phone, remark, guide_Id, Trans_Terminal FROM _Pos_Sale_Order_old;", @"把表_Pos_Sale_Order_old中数据挪入Pos_Sale_Order");
            // As with Pos_Sale, the old table is dropped only when orderCopied is true. Otherwise
            // it is kept as _Pos_Sale_Order_old.
            if (orderCopied) AddTable(@"DROP TABLE _Pos_Sale_Order_old", @"把表_Pos_Sale_Order_old删除");


            // The description passed here names the new table name, _Pos_Sale_Payment_old. The
            // statement renames Pos_Sale_Payment so the rebuilt table can take the original name.
            AddTable(@"ALTER TABLE Pos_Sale_Payment RENAME TO _Pos_Sale_Payment_old", @"_Pos_Sale_Payment_old表重命名");
            // Unlike the two sale tables, payments use an integer AUTOINCREMENT id. is_Manual_Mark
            // and isHzfCscanBPaymenCode are NOT NULL with default 0. Trans_Terminal and Pay_Type
            // default to 1.
            AddTable(@"CREATE TABLE Pos_Sale_Payment (id  integer PRIMARY KEY AUTOINCREMENT NOT NULL,pos_sale_id  VARCHAR(36) NOT NULL,sale_code  CHAR(50) NOT NULL,pos_payment_id  int NOT NULL,payment_code  CHAR(20) NOT NULL,amount  DECIMAL(11,3) NOT NULL,
                            memo  VARCHAR(50),isdelete  TINYINT(1) NOT NULL DEFAULT 0,last_update_at  DATETIME,pos_payment_name  VARCHAR2(20),vip_id  int,is_refund  tinyint(1),is_balance  tinyint(1),out_trade_no  VARCHAR(36),old_banlance  decimal(11,3),local_id  varchar(36),
                            is_score  int,Other_Code  varchar(255),isRenew  CHAR(1),YHQCode  char(22),YHQType  char(1),Trans_Terminal  int DEFAULT 1,Pay_Type  int DEFAULT 1,guide_Id  int,is_Manual_Mark  int NOT NULL DEFAULT 0,saleType  VARCHAR(225),isHzfCscanBPaymenCode  tinyint(1) NOT NULL DEFAULT 0)", @"新增表Pos_Sale_Payment");
            // The copy inserts the old id values explicitly, so existing payment ids are kept
            // unchanged. New rows get ids after them. The result feeds the method's return value
            // together with the final drop.
            bool paymentCopied = AddTable(@"INSERT INTO Pos_Sale_Payment (id, pos_sale_id, sale_code, pos_payment_id, payment_code, amount, memo, isdelete, last_update_at, pos_payment_name, vip_id, is_refund, is_balance, out_trade_no, old_banlance, local_id, is_score, Other_Code, isRenew, YHQCode, YHQType, Trans_Terminal, Pay_Type, guide_Id, is_Manual_Mark, saleType, isHzfCscanBPaymenCode) SELECT
                            id, pos_sale_id, sale_code, pos_payment_id, payment_code, amount, memo, isdelete, last_update_at, pos_payment_name, vip_id, is_refund, is_balance, out_trade_no, old_banlance, local_id, is_score, Other_Code, isRenew, YHQCode, YHQType, Trans_Terminal, Pay_Type, guide_Id, is_Manual_Mark, saleType, isHzfCscanBPaymenCode FROM _Pos_Sale_Payment_old;", @"把表_Pos_Sale_Payment_old中数据挪入Pos_Sale_Payment");
            // The payment copy and this final drop decide the method's return value. The results
            // of the earlier rename and create batches are not checked here.
            return paymentCopied && AddTable(@"DROP TABLE _Pos_Sale_Payment_old", @"把表_Pos_Sale_Payment_old删除");
        }
        #endregion

        #region
        /// <summary>
        /// @Description:新增Branch表字段
        /// (3.33.0 正式)
        /// @time:2021/5/17 09:16
        /// </summary>
        /// <returns></returns>
        private static bool ExeSQL_3_33_0()
        {
            // Both columns are added without NOT NULL or a default, so every existing Branch row
            // gets NULL for branchType and commercialType. Readers of these columns must allow for
            // NULL. The method returns the single AddTable result for the whole batch.
            return AddTable(@"ALTER TABLE Branch ADD branchType integer;
                ALTER TABLE Branch ADD commercialType integer; ", @"新增branch表branchType、commercialType字段");
        }

        #endregion

        #endregion
    }
}
