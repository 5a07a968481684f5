/*
 * Loads print-related configuration from a CashierDataContext into the shared
 * CurrUserLogin.CurrReadAllOpt state, replacing each list reference with a fresh list built by
 * ToList. ReadCustomizePrintPlan fills the per-kind customized print plans from
 * CustomizeBillPrint. It then calls ReadNewCustomizeScheme with the default type 0 to reload every
 * scheme group, and only after both succeed does it switch customized printing on. ReadPrinters
 * and ReadPrintPlan load printer definitions and print plans on their own, apart from the
 * customized-print path. ReadCustomizePrintPlan and ReadPrintPlan log errors instead of throwing
 * them, while ReadPrinters lets them reach its caller.
 */
using log4net;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using System;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade
{
    public partial class ReadAllOpt
    {
        /// <summary>
        /// 重新读取新账单定制打印
        /// </summary>
        /// <param name="cashierData"></param>
        /// <param name="type">0：全部；1：结算单；2：预结单；3：退款；4：清菜单；5：后厨；6：出品；7:兑换券</param>
        public static void ReadNewCustomizeScheme(CashierDataContext cashierData = null, int type = 0)
        {
            // BillScheme is reloaded on every call, whatever type is, so even a refresh of a
            // single kind also replaces the base scheme list.
            CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes = cashierData.BillScheme.Select(pp => pp).ToList();
            if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes == null)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemes =
                    new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillScheme>();
            }

            // Each block below runs for type 0 or for its own code from the doc comment. A value
            // outside 0–7, for example 8, matches no block, so only BillScheme is reloaded. Lists
            // whose block is skipped keep their earlier contents: a call with type 3 replaces only
            // the refund schemes and BillScheme.
            if (type == 0 || type == 2)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeAdvanceStatement =
                    cashierData.BillSchemeAdvanceStatement.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeAdvanceStatement == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeAdvanceStatement =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeAdvanceStatement>();
                }
            }

            // Code 4 (clear menu) refreshes only the clear-goods scheme list.
            if (type == 0 || type == 4)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeClearGoods =
                    cashierData.BillSchemeClearGoods.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeClearGoods == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeClearGoods =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeClearGoods>();
                }
            }

            // Code 6 (dispatch slips) refreshes only the distribution scheme list.
            if (type == 0 || type == 6)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeDistribution =
                    cashierData.BillSchemeDistribution.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeDistribution == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeDistribution =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeDistribution>();
                }
            }

            // Code 7 (exchange vouchers) refreshes only the exchange-check scheme list.
            if (type == 0 || type == 7)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeExchangCheck =
                    cashierData.BillSchemeExchangCheck.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeExchangCheck == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeExchangCheck =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeExchangCheck>();
                }
            }

            // Code 5 (kitchen) is the one branch that loads several tables: the produce schemes
            // and their area, category and goods rows. All four are reloaded together, so a
            // kitchen refresh never mixes a new scheme list with old area, category or goods rows.
            if (type == 0 || type == 5)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce =
                    cashierData.BillSchemeProduce.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduce =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeProduce>();
                }
                // Area rows are read after the produce schemes. If this read throws, the scheme
                // list is already replaced while the area, category and goods lists still hold
                // older data.
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea =
                    cashierData.BillSchemeProduceArea.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceArea =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeProduceArea>();
                }
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory =
                    cashierData.BillSchemeProduceCategory.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceCategory =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeProduceCategory>();
                }
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods =
                    cashierData.BillSchemeProduceGoods.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeProduceGoods =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeProduceGoods>();
                }
            }

            // Code 3 refreshes only the refund scheme list.
            if (type == 0 || type == 3)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeRefund =
                    cashierData.BillSchemeRefund.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeRefund == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeRefund =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeRefund>();
                }
            }

            // Code 1 refreshes only the settlement scheme list; note that 1, not 0, means
            // settlement here.
            if (type == 0 || type == 1)
            {
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeSettlement =
                    cashierData.BillSchemeSettlement.Select(pp => pp).ToList();
                if (CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeSettlement == null)
                {
                    CurrUserLogin.CurrReadAllOpt.CustomizePrint.NewBillSchemeSettlement =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.BillSchemeSettlement>();
                }
            }
        }

        /// <summary>
        /// Rebuilds the customized print plans for every bill kind, then reloads all scheme groups,
        /// and enables customized printing only when the whole sequence completes without an
        /// exception.
        /// </summary>
        public static void ReadCustomizePrintPlan(CashierDataContext cashierData)
        {
            try
            {
                // Each plan keeps rows whose state is 0, whose isDeleted flag is false and whose
                // type string matches exactly. For example, a "settlement" row with state 1, or
                // one marked deleted, is left out of SettlementPrintPlan. Each kind filters
                // CustomizeBillPrint separately, so the source is enumerated once per plan, eight
                // times in all.
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.SettlementPrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "settlement" && !pp.isDeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.AdvanceStatementPrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "advance_statement" &&
                        !pp.isDeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.ProducePrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "produce" && !pp.isDeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.DistributionPrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "distribution" && !pp.isDeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.ExchangCheckPrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "exchang_check" && !pp.isDeleted).ToList();
                // The recharge-certificate plan is loaded here, although ReadNewCustomizeScheme
                // has no type code for it.
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.RechargeCertificatePrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "recharge_certificate" && !pp.isDeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.ClearFoodPrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "clear_food" && !pp.isDeleted).ToList();
                CurrUserLogin.CurrReadAllOpt.CustomizePrint.RefundPrintPlan =
                    cashierData.CustomizeBillPrint.Where(pp =>
                        pp.state == 0 && pp.type == "refund" && !pp.isDeleted).ToList();

                // No type is passed, so the default 0 applies and every branch of
                // ReadNewCustomizeScheme runs. Schemes are therefore reloaded together with the
                // plans on each call.
                ReadNewCustomizeScheme(cashierData);
                // The flag is set only after all plans and schemes have loaded. If any step
                // throws, control jumps to the catch and the flag keeps its previous value. Lists
                // assigned before the failure stay replaced, while later ones keep their old
                // contents.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnableCustomizePrint = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the method returns normally either
                // way. Apart from the log, the only sign of failure is that IsEnableCustomizePrint
                // was not set by this call.
                _log.Error("ReadCustomizeBillPrint", ex);
            }
        }

        /// <summary>
        /// 读取打印机
        /// </summary>
        /// <param name="cashierData"></param>
        public static void ReadPrinters(CashierDataContext cashierData)
        {
            // The six printer tables are copied in a fixed order with no try/catch, so an
            // exception from any read propagates to the caller. In that case lists read before the
            // failure are already replaced, and those after it keep their earlier values.
            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters =
                cashierData.Printer
                    .Select(oo => oo)
                    .ToList();

            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters == null)
            {
                CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinters =
                    new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.Printer>();
            }

            // Driver rows are kept in a separate list from the printer rows.
            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers =
                cashierData.PrinterDriver.Select(oo => oo).ToList();
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers == null)
            {
                CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterDrivers =
                    new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PrinterDriver>();
            }

            // Network printer rows are loaded independently of the printer list.
            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets =
                cashierData.PrinterNet.Select(oo => oo).ToList();
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets == null)
            {
                CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterNets =
                    new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PrinterNet>();
            }

            // Parallel-port printer rows are loaded independently of the printer list.
            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels =
                cashierData.PrinterParallel.Select(oo => oo).ToList();
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels == null)
            {
                CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterParallels =
                    new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PrinterParallel>();
            }

            // USB printer rows are loaded independently of the printer list.
            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs =
                cashierData.PrinterUsb.Select(oo => oo).ToList();
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs == null)
            {
                CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterUsbs =
                    new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PrinterUsb>();
            }

            // Serial printer rows are loaded last, so they are the first to stay stale if an
            // earlier read throws.
            CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials =
                cashierData.PrinterSerial.Select(oo => oo).ToList();
            if (CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials == null)
            {
                CurrUserLogin.CurrReadAllOpt.PrinterInfo.PosPrinterSerials =
                    new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PrinterSerial>();
            }
        }

        /// <summary>
        /// 读取打印计划
        /// </summary>
        /// <param name="cashierData"></param>
        private static void ReadPrintPlan(CashierDataContext cashierData)
        {
            // Loads the print plans, their goods rows and the tag configurations into
            // CurrReadAllOpt.PrintPlan. Errors stay inside this method instead of reaching the
            // caller.
            try
            {
                // The three reads run in this order before any of the checks below. If the goods
                // or tag read throws, PosPrintPlans is already replaced while the remaining lists
                // keep their earlier values.
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans =
                    cashierData.PosPrintPlan.Select(oo => oo).ToList();
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs =
                    cashierData.PosPrintPlanGoodr.Select(oo => oo).ToList();
                CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs =
                    cashierData.PosPrintTagConfig.Select(oo => oo).ToList();
                // These checks run only after all three reads have succeeded, because a failure in
                // a read skips straight to the catch.
                if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans == null)
                {
                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PosPrintPlan>();
                }

                if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs == null)
                {
                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PosPrintPlanGoodr>();
                }

                if (CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs == null)
                {
                    CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintTagConfigs =
                        new System.Collections.Generic.List<belbebex.pos.model.cashierdb.table.PosPrintTagConfig>();
                }
            }
            catch (Exception ex)
            {
                // The error is logged with a fixed message and not rethrown. The caller continues
                // with whatever lists were assigned before the failure.
                _log.Error("初始化ReadPrintPlan出错", ex);
            }
        }
    }
}
