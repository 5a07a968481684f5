/*
 * Brings the local database schema and seed data forward one release at a time. Each private
 * method is named after a version. It assembles SQL text, usually in a StringBuilder, and hands it
 * to AddTable with a readable description of the change. Every method except ExeSQL_3_32_0 returns
 * the bool from its last AddTable call; several make more than one call and keep only the final
 * result. Later steps rely on columns and rows created by earlier ones: 3_52_0 copies
 * RDetail.SalePrice from 3_44_0, 3_46_0 updates shortcut 903 from 3_42_0, and 3_43_0 fills
 * is_show_lbl_name from 3_32_0. Earlier versions must therefore have run first.
 */
using System.Text;
using belbebex.wpos.Service.melnolia.PosLogin;

namespace belbebex.wpos.App.Components.Util
{
    /// <summary>
    /// 程序启动辅助类
    /// </summary>
    public static partial class StartingUtil
    {
        #region 执行数据库升级SQl

        /// <summary>
        /// 新增branch表isUseAi字段 ; AI模块
        /// </summary>
        /// <returns></returns>
        private static bool ExecuteSQL_3_51_0()
        {
            // All 21 statements (the Branch column plus 20 PosOpt settings) go in one AddTable
            // call, so the returned bool is the only status for the whole set.
            StringBuilder sqlBuilder = new StringBuilder();
            // The column is NOT NULL with default 0, so every existing Branch row reads isUseAi =
            // 0 after the ALTER.
            sqlBuilder.Append("ALTER TABLE Branch ADD isUseAi tinyint(1) not null default 0; ");
            // The PosOpt inserts are positional with three values, so they depend on PosOpt having
            // exactly three columns in this order. The first value is '0' in every row here, and
            // numeric settings such as '5' or '2000' are written as quoted strings.
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'VendorCode', 'YOUR_VENDOR_CODE');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'VendorKey', 'YOUR_VENDOR_KEY');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_MiniWeight', '5');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_DiscernNumber', '4');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_DiscernSpeed', '0');");
            // Eight corner keys are seeded, an X and a Y for each of four corners.
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Left_Top_X', '0');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Left_Top_Y', '0');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Right_Top_X', '2000');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Right_Top_Y', '0');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Right_Bottom_X', '2000');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Right_Bottom_Y', '1100');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Left_Bottom_X', '0');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Left_Bottom_Y', '2000');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_Asy_IP', '127.0.0.1');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AiTenant', 'YOUR_AI_TENANT');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AiCameraNum', '0');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_X', '50');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AI_CameraArea_Y', '80');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AiRecHeight', '390');");
            sqlBuilder.Append("insert into  [PosOpt] values('0', 'AiRecWidth', '540');");

            return AddTable(sqlBuilder.ToString(), "新增branch表isUseAi字段_新增");
        }

        /// <summary>
        /// Rewinds the stored synctime for the DietPromotion row only; other Pos_Download rows are
        /// untouched. If no row matches, the UPDATE changes nothing and AddTable still receives a
        /// valid statement.
        /// </summary>
        private static bool ExecuteSQL_3_50_2()
        {
            return AddTable("UPDATE Pos_Download set synctime='1900-01-01 00:00:00' where tablename='DietPromotion';", "Pos_Download 升级重新拉取");
        }

        /// <summary>
        /// 1、新增会员价4、会员价5字段；
        /// 2、新增TenantConfig表、Current_Transaction_Info表（交易临时缓存）；
        /// 3、销售明细表新增条码字段；
        /// 4、新增交叉退货、反结账、订单核销快捷键
        /// </summary>
        /// <returns></returns>
        private static bool ExecSQL_3_52_0()
        {
            // Builds four separate batches, each passed to its own AddTable call. Only the last
            // batch's result is returned, so the status of the price, Current_Transaction_Info and
            // bar_code batches does not reach the caller.
            StringBuilder sqlBuilder = new StringBuilder();

            // VipPrice4/5 allow NULL but default to 0. The UPDATE that follows copies SalePrice
            // into both for every existing row. Example: a row with SalePrice 12.5 ends with
            // VipPrice4 = VipPrice5 = 12.5. SalePrice itself is added by ExecSQL_3_44_0.
            sqlBuilder.Append(" ALTER TABLE RDetail ADD VipPrice4 DECIMAL NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE RDetail ADD VipPrice5 DECIMAL NULL DEFAULT 0; ");
            sqlBuilder.Append(" UPDATE RDetail SET VipPrice4 = SalePrice, VipPrice5 = SalePrice; ");
            // Goods, Package and Pos_Menu_Goods follow the same pattern: add two NOT NULL DEFAULT
            // 0 columns, then seed both from sale_price, so existing rows carry their sale price
            // instead of 0.
            sqlBuilder.Append(" ALTER TABLE Goods ADD mem_Price4 DECIMAL NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE Goods ADD mem_Price5 DECIMAL NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" UPDATE Goods SET mem_Price4 = sale_price, mem_Price5 = sale_price; ");
            sqlBuilder.Append(" ALTER TABLE Package ADD vipPrice4 DECIMAL NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE Package ADD vipPrice5 DECIMAL NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" UPDATE Package SET vipPrice4 = sale_price, vipPrice5 = sale_price; ");
            sqlBuilder.Append(" ALTER TABLE Pos_Menu_Goods ADD vipPrice4 DECIMAL NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE Pos_Menu_Goods ADD vipPrice5 DECIMAL NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" UPDATE Pos_Menu_Goods SET vipPrice4 = sale_price, vipPrice5 = sale_price; ");
            // TenantConfig is created without an existence check, so the table must not exist yet.
            // The bigint id key has no autoincrement and has to be supplied by whatever inserts
            // rows.
            sqlBuilder.Append(" CREATE TABLE TenantConfig(id bigint(20) NOT NULL,");
            sqlBuilder.Append(" name varchar(45) NULL,value varchar(45) NULL,PRIMARY KEY (id)); ");
            // The 'main'.'User_ShortCut' form names all nine columns. In every shortcut row in
            // this file, keyValue equals the character code of keyString, here 75 and 'K'.
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('916', NULL, 'CrossPosReturn', NULL, 0, 75, NULL, 'K', NULL); ");

            AddTable(sqlBuilder.ToString(), "Goods表RDetail表Package表Pos_Menu_Goods表修改，TenantConfig表新增");

            StringBuilder sqlBuilder1 = new StringBuilder();
            // Current_Transaction_Info has one row per sale_code (the primary key). Each part of a
            // sale (steps, trade, products, payments, member) is held in a varchar(8000) text
            // column.
            sqlBuilder1.Append(" CREATE TABLE Current_Transaction_Info(sale_code varchar(50) NULL,mstep varchar(50) NULL,sale_trade_info varchar(8000) NULL, ");
            sqlBuilder1.Append(" retail_prod_info varchar(8000) NULL,pay_detail_info varchar(8000) NULL,afoot_pay_info varchar(8000) NULL,trade_info varchar(8000) NULL, ");
            sqlBuilder1.Append(" vip_info varchar(8000) NULL,PRIMARY KEY (sale_code)); ");

            AddTable(sqlBuilder1.ToString(), "Current_Transaction_Info表新增");

            StringBuilder sqlBuilder2 = new StringBuilder();

            // Both sale-detail tables gain a nullable bar_code, so existing detail rows read NULL.
            sqlBuilder2.Append(" ALTER TABLE Pos_Sale_Detail ADD bar_code varchar(50) NULL; ");
            sqlBuilder2.Append(" ALTER TABLE Pos_Sale__Order_Detail ADD bar_code varchar(50) NULL; ");
            // Shortcut 917 binds plain F (keyValue 70, isBaseKey 0).
            sqlBuilder2.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('917', NULL, 'AntiCheckout', NULL, 0, 70, NULL, 'F', NULL); ");
            AddTable(sqlBuilder2.ToString(), "Pos_Sale_Detail表Pos_Sale__Order_Detail表修改，反结账快捷键新增");

            StringBuilder sqlBuilder3 = new StringBuilder();
            // Shortcut 918 uses keyValue 72 ('H'), the same key as 901 and 908 from
            // ExecSQL_3_42_0; no statement here requires key values to be unique.
            sqlBuilder3.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('918', NULL, 'BillWriteOff', NULL, 0, 72, NULL, 'H', NULL); ");
            // This call's result is the method's return value.
            return AddTable(sqlBuilder3.ToString(), "订单核销快捷键新增");
        }
        /// <summary>
        /// 是否改价，折扣改价均算改价
        /// </summary>
        /// <returns></returns>
        private static bool ExecuteSQL_3_50_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // This is a single statement with no trailing semicolon. is_change is nullable with
            // default 0, so existing order-detail rows get 0.
            sqlBuilder.Append("ALTER TABLE  Pos_Sale__Order_Detail  ADD  is_change   TINYINT(1) DEFAULT 0");
            return AddTable(sqlBuilder.ToString(), "是否改价，折扣改价均算改价");

        }

        private static bool ExecuteSQL_3_47_8()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // ExtraProperties is a VARCHAR with no length and is nullable, so existing print plans
            // read NULL.
            sqlBuilder.Append(" ALTER TABLE Pos_PrintPlan ADD ExtraProperties VARCHAR; ");

            return AddTable(sqlBuilder.ToString(), "打印计划表增加额外属性");
        }

        private static bool ExecSQL_3_47_6()
        {
            StringBuilder sqlBuilder = new StringBuilder();

            // All five member and points fields are VARCHAR(225), so integralChange and
            // integralBalance are stored as text, not numbers. Existing sales get NULL.
            sqlBuilder.Append(" ALTER TABLE Pos_Sale ADD vipname VARCHAR(225); ");
            sqlBuilder.Append(" ALTER TABLE Pos_Sale ADD viptel VARCHAR(225); ");
            sqlBuilder.Append(" ALTER TABLE Pos_Sale ADD integralChange VARCHAR(225); ");
            sqlBuilder.Append(" ALTER TABLE Pos_Sale ADD integralBalance VARCHAR(225); ");
            sqlBuilder.Append(" ALTER TABLE Pos_Sale ADD vipStore VARCHAR(225); ");


            return AddTable(sqlBuilder.ToString(), "Pos_Sale表修改增加会员信息和积分等");
        }

        private static bool ExecSQL_3_46_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();

            // SaleType is a nullable VARCHAR with no length.
            sqlBuilder.Append(" ALTER TABLE Pos_Sale ADD SaleType VARCHAR; ");
            // Rebinds shortcut 903 from plain L (as inserted by ExecSQL_3_42_0) to Shift+L:
            // baseKey 'Shift', isBaseKey 1, keyValue still 76. If row 903 is absent, the UPDATE
            // matches nothing. Shortcut 47 from ExecSQL_3_41_0 keeps plain L with keyValue 76.
            sqlBuilder.Append(" UPDATE User_ShortCut SET baseKey = 'Shift',isBaseKey = 1,keyValue = 76,keyCode = NULL,keyString = 'Shift+L' WHERE id = '903'; ");

            return AddTable(sqlBuilder.ToString(), "Pos_Sale表修改");
        }

        private static bool ExecSQL_3_47_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();

            // The column is NOT NULL default 0, so every existing payment row starts with state 0.
            sqlBuilder.Append("alter table pos_sale_payment add HZFHandMarkState int default 0 not null");

            return AddTable(sqlBuilder.ToString(), "pos_sale_payment惠支付确认支付状态");
        }

        private static bool ExecSQL_3_45_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Existing sales get Details_Sale_Quantity 0; the value is not computed from their
            // detail rows here.
            sqlBuilder.Append(" ALTER TABLE Pos_Sale ADD Details_Sale_Quantity DECIMAL NOT NULL DEFAULT 0; ");
            return AddTable(sqlBuilder.ToString(), "Pos_Sale表修改");
        }

        private static bool ExecSQL_3_44_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            
            // The ALTER must come before the UPDATE that writes SalePrice.
            sqlBuilder.Append(" ALTER TABLE RDetail ADD SalePrice DECIMAL NOT NULL DEFAULT 0; ");
            // Every assignment in one UPDATE reads the row's old values. SalePrice takes the
            // previous VipPrice3, then VipPrice3 takes VipPrice. Example: VipPrice3 8 and VipPrice
            // 7 become SalePrice 8 and VipPrice3 7, with VipPrice unchanged.
            sqlBuilder.Append(" UPDATE RDetail SET SalePrice = VipPrice3, VipPrice3 = VipPrice; ");
            sqlBuilder.Append(" ALTER TABLE Goods ADD mem_Price3 DECIMAL NOT NULL DEFAULT 0; ");
            // Each existing item's mem_Price3 starts equal to its mem_price.
            sqlBuilder.Append(" UPDATE Goods SET mem_Price3 = mem_price; ");
            sqlBuilder.Append(" ALTER TABLE Package ADD vipPrice3 DECIMAL NOT NULL DEFAULT 0; ");
            // vipPrice3 is copied from vip_price, and IFNULL fills vipPrice2 only where it is
            // NULL. Example: vipPrice2 NULL with vip_price 9 becomes 9, while vipPrice2 6 stays 6.
            sqlBuilder.Append(" UPDATE Package SET vipPrice3 = vip_price, vipPrice2 = IFNULL(vipPrice2, vip_price); ");
            sqlBuilder.Append(" ALTER TABLE Pos_Menu_Goods ADD vipPrice3 DECIMAL NOT NULL DEFAULT 0; ");
            // Same seeding as Package, but this table spells the column vip_price2 rather than
            // vipPrice2.
            sqlBuilder.Append(" UPDATE Pos_Menu_Goods SET vipPrice3 = vip_price, vip_price2 = IFNULL(vip_price2, vip_price); ");

            return AddTable(sqlBuilder.ToString(), "Goods表_RDetail表修改");
        }

        private static bool ExecSQL_3_43_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();

            // The same four Money columns, NOT NULL DEFAULT 0, are added to HistLsPayDetail and
            // Pos_Sale_Payment, so existing rows read all four as 0.
            sqlBuilder.Append(" ALTER TABLE HistLsPayDetail ADD receipt_Amount Money NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE HistLsPayDetail ADD plat_Discount_Amount Money NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE HistLsPayDetail ADD merchant_Discount_Amount Money NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE HistLsPayDetail ADD discount_Amount Money NOT NULL DEFAULT 0; ");

            sqlBuilder.Append(" ALTER TABLE Pos_Sale_Payment ADD receipt_Amount Money NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE Pos_Sale_Payment ADD plat_Discount_Amount Money NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE Pos_Sale_Payment ADD merchant_Discount_Amount Money NOT NULL DEFAULT 0; ");
            sqlBuilder.Append(" ALTER TABLE Pos_Sale_Payment ADD discount_Amount Money NOT NULL DEFAULT 0; ");



            // Seeds label template fields: four for the first print plan id and seven for the
            // second. Each row's print_plan_id equals the local_id of one of the two Pos_PrintPlan
            // rows inserted below. Their sizes (10, 15) are outside 1 to 3, so the remapping
            // UPDATE at the end leaves them as written.
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('f7115660-fa2e-4056-9cd3-ffd480f1ef06', '条码（图）', 20, 1, 10, 10, 9, 0, NULL, '1b7b9113-11fc-40ca-92b3-cd518804174e', '6922307206012', 1, 0, 0); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('f7115660-fa2e-4056-9cd3-ffd480f1ef06', '自定义文本1', 10, 1, 10, 10, 9, 0, '售价:￥', 'c148fcbe-b15a-4cce-840d-8bd6252e59a0', '6922307206012', 0, 0, 0); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('f7115660-fa2e-4056-9cd3-ffd480f1ef06', '商品名称', 1, 1, 15, 10, 9, 0, '崂山矿泉水', 'c5f0b129-61d9-4ea5-9076-9a6814c32865', '6922307206012', 0, 0, 0); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('f7115660-fa2e-4056-9cd3-ffd480f1ef06', '单价', 10, 13, 10, 10, 9, 0, '9.99', '55cf979e-0fbc-404e-889d-3b6ad4f65046', '6922307206012', 0, 0, 0); ");

            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '条码（图）', 17, 2, 10, 10, 9, 0, NULL, '80726a47-9515-4919-9714-7c6755133d13', '6922307206012', 1, 0, 0); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '日期', 25, 2, 10, 10, 9, 0, '2022-04-06', '2d99ce49-aa23-49f5-850b-6ebcccd8c720', '6922307206012', 0, 0, 1); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '总价', 8, 20, 15, 15, 12, 0, '9.99', '638c0a9e-2a08-4b65-b6d6-848f2f88b6c2', '6922307206012', 0, 0, 1); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '单价', 12, 1, 10, 10, 9, 0, '9.99', 'acf5ae54-7975-499e-bff0-0b6ff92ede29', '6922307206012', 0, 0, 1); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '数量', 7, 13, 10, 10, 9, 0, '9', '014ec08b-dc51-42e6-a214-e894a3007707', '6922307206012', 0, 0, 0); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '自定义文本1', 7, 1, 10, 10, 9, 0, '重量kg:', '22f6f3f5-efb5-4e11-bff8-00c4c0929b81', '6922307206012', 0, 0, 0); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintTagConfig'('print_plan_id', 'name', 'topDistance', 'leftDistance', 'heightM', 'widthM', 'size', 'isBold', 'autoTxt', 'localid', 'barCode', 'isBargraph', 'isdeleted', 'is_show_lbl_name') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '商品名称', 1, 1, 15, 10, 9, 0, '崂山矿泉水', '2ea2b0f3-87b8-49d2-ab80-eee5634b57bb', '6922307206012', 0, 0, 0); ");

            // Two label plans of 40 by 30 (lableWidth 40, lableHeight 30, plan_type 3, columnCount
            // 1). They are inserted after the tag rows that reference them by local_id.
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintPlan'('local_id', 'plan_name', 'plan_type', 'print_id', 'paper_type', 'print_type', 'bottom_blank', 'left_margin', 'pos_print_id', 'is_cancle', 'IsPrintOtherOrder', 'printcount', 'lableWidth', 'lableHeight', 'columnDiatance', 'columnCount', 'isPrintDelivery', 'isPrintBill', 'isAutoAddPaint', 'SingleOrWhole', 'isPrintVip') VALUES('f7115660-fa2e-4056-9cd3-ffd480f1ef06', '40*30', 3, NULL, 0, 0, NULL, 0, NULL, NULL, 0, NULL, 40, 30, 0, 1, NULL, NULL, NULL, NULL, NULL); ");
            sqlBuilder.Append(" INSERT INTO 'Pos_PrintPlan'('local_id', 'plan_name', 'plan_type', 'print_id', 'paper_type', 'print_type', 'bottom_blank', 'left_margin', 'pos_print_id', 'is_cancle', 'IsPrintOtherOrder', 'printcount', 'lableWidth', 'lableHeight', 'columnDiatance', 'columnCount', 'isPrintDelivery', 'isPrintBill', 'isAutoAddPaint', 'SingleOrWhole', 'isPrintVip') VALUES('85ee731f-8647-47e1-a5c0-10dec08f4239', '预包装40*30', 3, NULL, 0, 0, NULL, 0, NULL, NULL, 0, NULL, 40, 30, 0, 1, NULL, NULL, NULL, NULL, NULL); ");
            // Turns size codes 1/2/3 into concrete widthM and heightM values. Barcode image rows,
            // trace-code rows and all other rows each have their own table; any other value passes
            // through ELSE. Example: a '条码（图）' row with widthM 2 and heightM 2 becomes 49 by 10,
            // and a text row with 1 and 3 becomes 10 by 20. Every converted value is 7 or more, so
            // a second run changes nothing.
            sqlBuilder.Append(" UPDATE Pos_PrintTagConfig SET widthM = ( CASE name  WHEN '条码（图）' THEN ( CASE widthM WHEN 1 THEN 33 WHEN 2 THEN 49 WHEN 3 THEN 66 ELSE widthM END ) WHEN '追溯码' THEN ( CASE widthM WHEN 1 THEN 13 WHEN 2 THEN 19 WHEN 3 THEN 26 ELSE widthM END ) ELSE ( CASE widthM WHEN 1 THEN 10 WHEN 2 THEN 15 WHEN 3 THEN 20 ELSE widthM END ) END ), heightM = ( CASE name WHEN '条码（图）' THEN ( CASE heightM WHEN 1 THEN 7 WHEN 2 THEN 10 WHEN 3 THEN 14 ELSE heightM END ) WHEN '追溯码' THEN ( CASE heightM WHEN 1 THEN 13 WHEN 2 THEN 19 WHEN 3 THEN 26 ELSE heightM END ) ELSE ( CASE heightM WHEN 1 THEN 10 WHEN 2 THEN 15 WHEN 3 THEN 20 ELSE heightM END ) END ); ");

            return AddTable(sqlBuilder.ToString(), "HistLsPayDetail表、Pos_Sale_Payment表 修改");
        }

        private static bool ExecSQL_3_42_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();

            // isUseOrderPay is NOT NULL default 0. RSum.Remark is a nullable varchar(200).
            sqlBuilder.Append(" ALTER TABLE Branch ADD isUseOrderPay tinyint(1) not null default 0; ");
            sqlBuilder.Append(" alter table RSum add  Remark  varchar(200); ");

            // Fifteen default shortcuts, ids 901 to 915 given as quoted strings, all single keys
            // with isBaseKey 0. Several share a key: 72/'H' for 901 and 908, and 85/'U' for 906,
            // 909 and 913.
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('901', NULL, 'ShouQuan', NULL, 0, 72, NULL, 'H', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('902', NULL, 'DianHuaWaiMai', NULL, 0, 73, NULL, 'I', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('903', NULL, 'LuRuXuHao', NULL, 0, 76, NULL, 'L', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('904', NULL, 'DaoGouYuan', NULL, 0, 79, NULL, 'O', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('905', NULL, 'KouWei', NULL, 0, 82, NULL, 'R', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('906', NULL, 'KuaiSuJianDang', NULL, 0, 85, NULL, 'U', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('907', NULL, 'GuiGe', NULL, 0, 88, NULL, 'X', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('908', NULL, 'TuiKuanTuiHuo', NULL, 0, 72, NULL, 'H', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('909', NULL, 'TongBuShangChuan', NULL, 0, 85, NULL, 'U', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('910', NULL, 'ChongDaDanJu', NULL, 0, 68, NULL, 'D', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('911', NULL, 'TuiCiDan', NULL, 0, 84, NULL, 'T', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('912', NULL, 'ChongDaChuDa', NULL, 0, 67, NULL, 'C', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('913', NULL, 'ShuaXin', NULL, 0, 85, NULL, 'U', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('914', NULL, 'PiLiangWanCheng', NULL, 0, 66, NULL, 'B', NULL); ");
            sqlBuilder.Append(" INSERT INTO 'main'.'User_ShortCut'('id', 'cutName', 'name', 'baseKey', 'isBaseKey', 'keyValue', 'keyCode', 'keyString', 'create_at') VALUES('915', NULL, 'JieShouDingDan', NULL, 0, 83, NULL, 'S', NULL); ");

            return AddTable(sqlBuilder.ToString(), "新增branch表isUseOrderPay字段_新增默认快捷键键值");
        }
        private static bool ExecSQL_3_41_0()
        {
            StringBuilder sqlBuilder = new StringBuilder();

            // This positional insert supplies nine values in the same column order as the explicit
            // User_ShortCut inserts. baseKey is '' here, where the later rows use NULL.
            sqlBuilder.Append(" insert into  [User_ShortCut] values('47', null, 'LastPrint', '', 0, 76, null, 'L', null); ");
            // Existing CustomizeBillPrint rows get is_ChuDa_Print 1 and is_QingDan_Print 0 from
            // the defaults.
            sqlBuilder.Append(" ALTER TABLE CustomizeBillPrint ADD is_ChuDa_Print integer NOT NULL DEFAULT 1; ");
            sqlBuilder.Append(" ALTER TABLE CustomizeBillPrint ADD is_QingDan_Print integer NOT NULL DEFAULT 0; ");
            return AddTable(sqlBuilder.ToString(), "无码商品快捷键_");
        }

        private static bool ExeSQL_3_38_0()
        {
            // Each column is added in its own AddTable call, and only the last one (the remark
            // column) decides the return value. QuantityReturned and AmountReturned are
            // decimal(11,3) NOT NULL default 0, so existing detail rows start at 0.
            AddTable("ALTER TABLE Pos_Sale_Detail ADD QuantityReturned decimal(11,3) default 0 not null;", "Pos_Sale_Detail表添加字段 QuantityReturned 字段");
            AddTable("ALTER TABLE Pos_Sale_Detail ADD AmountReturned decimal(11,3) default 0 not null;", "Pos_Sale_Detail表添加字段 AmountReturned 字段");
            // OriginalRefundNumber is a nullable VARCHAR(36), so existing sales read NULL.
            AddTable("ALTER TABLE Pos_Sale ADD OriginalRefundNumber VARCHAR(36);", "销售表增加OriginalRefundNumber原单单号字段");
            AddTable("alter table pos_sale_payment add AmountRefunded decimal(11,3) not null DEFAULT 0;", "Ppos_sale_payment表中新增AmountRefunded标示字段");
            return AddTable("alter table pos_sale_payment add remark VARCHAR(36);", "pos_sale_payment表中新增remark标示字段");
        }

        private static bool ExeSQL_3_35_0()
        {
            // The verbatim string carries two ALTER statements in one call; both new columns are
            // nullable integers.
            AddTable(@"ALTER TABLE Branch ADD branchType integer;
                ALTER TABLE Branch ADD commercialType integer; ", "新增branch表branchType、commercialType字段");
            return AddTable("alter table RDetail add  Isweigh VARCHAR(50);", "添加isTiWeight");
        }

        private static bool ExeSQL_3_37_0()
        {
            // DROP TABLE IF EXISTS runs before CREATE, so each run recreates
            // Pos_Diet_Promotion_Quantity empty and discards any rows it held. Every column is NOT
            // NULL, the text columns default to '', and id is the primary key.
            AddTable("DROP TABLE IF EXISTS Pos_Diet_Promotion_Quantity;CREATE TABLE Pos_Diet_Promotion_Quantity(branch_id INTEGER NOT NULL,satisfy decimal NOT NULL,discount decimal NOT NULL,end_time TEXT NOT NULL DEFAULT '',start_time TEXT NOT NULL DEFAULT '',create_at datetime NOT NULL,is_same_goods tinyint(1) NOT NULL,reduction decimal NOT NULL DEFAULT '',create_by TEXT NOT NULL DEFAULT '',diet_promotion_id integer NOT NULL,audit_at integer NOT NULL,promotion_name TEXT NOT NULL DEFAULT '',is_deleted tinyint(1) NOT NULL,id INTEGER NOT NULL,last_update_by text NOT NULL,reduce_type integer NOT NULL,last_update_at datetime NOT NULL,PRIMARY KEY(id)); ", "Pos_Diet_Promotion_Quantity");       //新表Pos_Diet_Promotion_Quantity
            // Three Pos_Promotion columns in one string. Existing rows get 0, 0 and '' from the
            // defaults.
            AddTable("ALTER TABLE  Pos_Promotion  ADD  time_or_reduce  int NOT NULL DEFAULT 0;ALTER TABLE  Pos_Promotion  ADD  goods_scope  int NOT NULL DEFAULT 0;ALTER TABLE  Pos_Promotion  ADD  branch_ids  TEXT NOT NULL DEFAULT '';", "Pos_Promotion");
            // start_time and end_time are stored as TEXT with default '', not as datetime.
            AddTable("ALTER TABLE  Pos_Diet_Promotion_Total_Reduce  ADD  start_time TEXT NOT NULL DEFAULT '';ALTER TABLE  Pos_Diet_Promotion_Total_Reduce  ADD  end_time TEXT NOT NULL DEFAULT '';", "Pos_Diet_Promotion_Total_Reduce新增字段");
            // The same discount_zhengdan_amount column, decimal(11,3) default 0, is added to both
            // the sale detail and order detail tables.
            return AddTable("ALTER TABLE  Pos_Sale_Detail  ADD  discount_zhengdan_amount decimal(11,3) NOT NULL DEFAULT 0;ALTER TABLE  Pos_Sale__Order_Detail  ADD  discount_zhengdan_amount decimal(11,3) NOT NULL DEFAULT 0;", "新增字段");

        }

        private static bool ExeSQL_3_36_2()
        {
            // This plain CREATE has no existence check, so SysPosPlugins must not exist yet. id
            // autoincrements, so inserts can omit it.
            return AddTable(@"CREATE TABLE [SysPosPlugins] (
                                  [id] integer NOT NULL PRIMARY KEY AUTOINCREMENT,
                                  [processValue] VARCHAR(50),
                                  [type] integer
                                  )", "SysPosPlugins支付插件查杀表");

        }

        private static bool ExeSQL_3_31_1()
        {
            // orderResource is nullable, so existing orders read NULL.
            return AddTable("ALTER TABLE Pos_Order_Info ADD orderResource varchar(50);", "Pos_Order_Info表新增字段订单来源");

        }

        /// <summary>
        /// 常售商品表、口味组关系表及无码商品快捷键
        /// </summary>
        /// <returns></returns>
        private static bool ExeSQL_3_31_0()
        {
            // Goods_Frequently_Sold is dropped and recreated, so rerunning loses its rows.
            // goods_id and sort_no are required for each entry.
            AddTable("DROP TABLE IF EXISTS Goods_Frequently_Sold;CREATE TABLE Goods_Frequently_Sold(id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,goods_id INTEGER NOT NULL,sort_no INTEGER NOT NULL); ", "新增常售商品表");
            // GoodsSpecGroupR is keyed by a VARCHAR(36) local_id. This plain CREATE requires that
            // the table not exist yet.
            AddTable(@"CREATE TABLE [GoodsSpecGroupR] (
                                   [local_id]  VARCHAR(36) NOT NULL,
                                   [goodsId]  integer NOT NULL,
                                   [groupId] integer NOT NULL,
                                   PRIMARY KEY ([local_id] ASC));", "新增口味组关系表");
            // Positional shortcut 46 binds plain W (keyValue 87).
            return AddTable("insert into  [User_ShortCut] values('46', null, 'UnCodeGood', '', 0, 87, null, 'W', null);", "无码商品快捷键");

        }

        private static bool ExeSQL_3_28_0()
        {
            // Three ALTERs in one string. Existing goods get goods_type 1, and packages get 0 for
            // both new prices.
            return AddTable("ALTER TABLE  Package  ADD  shipping_price  decimal(11,3) NOT NULL DEFAULT 0;ALTER TABLE  Package  ADD  purchase_price  decimal(11,3) NOT NULL DEFAULT 0;ALTER TABLE  Goods  ADD  goods_type  int NOT NULL DEFAULT 1;", "新增goods表的字段");
        }

        private static bool ExeSQL_3_32_0()
        {
            // The AddTable result is not checked. CorrectLabelTemplate runs after the new columns
            // are requested, and the method returns true whatever AddTable reported.
            AddTable("ALTER TABLE  Goods  ADD  expiration_date  int not null default 0;ALTER TABLE  Pos_PrintTagConfig  ADD  is_show_lbl_name  tinyint(1) not null DEFAULT 0;", "商品新增保质期字段");
            new StartService().CorrectLabelTemplate();
            return true;
        }

        private static bool ExeSQL_3_26_1()
        {
            // payVipId is a nullable varchar(36), so existing payment rows read NULL.
            return AddTable("ALTER TABLE Pos_Sale_Payment ADD payVipId varchar(36);", "Pos_Sale_Payment表中新增payVipId字段记录支付会员");
        }
        #endregion
    }
}
