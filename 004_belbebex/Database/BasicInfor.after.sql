-- 收银库 Database/BasicInfor.db 的补齐脚本：升级步骤从 BasicInfor.sql（DBVersion 0）升到目标版本之后执行一次，
-- 补上映射里有、而升级步骤重建表时丢掉（Pos_Sale、Pos_Sale_Payment、Pos_Sale__Order_Detail）又没有再加回的列。

ALTER TABLE "Pos_Sale" ADD "SaleCategory" VARCHAR(20);
ALTER TABLE "Pos_Sale" ADD "TuiJianRen" VARCHAR(50);
ALTER TABLE "Pos_Sale_Payment" ADD "local_amount" decimal(11,3);
ALTER TABLE "Pos_Sale_Payment" ADD "AmountRemaining" decimal(11,3);
ALTER TABLE "Pos_Sale_Payment" ADD "AmountLocalRemaining" decimal(11,3);
ALTER TABLE "Pos_Sale_Payment" ADD "IsSelected" int;
ALTER TABLE "Pos_Sale__Order_Detail" ADD "ParentRetailLocalId" varchar(50);
