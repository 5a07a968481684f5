using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.tests.Startup;
using Xunit;

namespace belbebex.tests.Printing
{
    /// <summary>
    /// A receipt printed by the till's own customised print path (PosCustomPrintAPI →
    /// PosCustomizeWebPrintUtil) reaches the stand-in printer (stubs/PrinterStandIn, run under mono):
    /// the till's database holds a network printer whose printer_net row names 127.0.0.1, and the
    /// till reads its print settings and printers from it as at log-in. The till always sends to
    /// port 9100, so the stand-in listens there.
    /// </summary>
    public sealed class ReceiptToPrinterTests : IDisposable
    {
        private readonly string _tmp = Path.Combine(Path.GetTempPath(), "till-receipt-" + Guid.NewGuid().ToString("N"));
        private readonly string _file;
        private readonly Process _printer;

        public ReceiptToPrinterTests()
        {
            Directory.CreateDirectory(_tmp);
            _file = Path.Combine(_tmp, "printer.prn");
            // CodeBase, not Location: the xunit runner shadow-copies assemblies but not the exe's folder
            string here = Path.GetDirectoryName(new Uri(typeof(ReceiptToPrinterTests).Assembly.CodeBase).LocalPath);
            _printer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(here, "PrinterStandIn.exe") + "\" \"" + _file + "\" 9100")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            if (_printer.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("打印机替身未能在 127.0.0.1:9100 启动（端口被占用？）" + _printer.StandardError.ReadToEnd());
            }
        }

        public void Dispose()
        {
            if (!_printer.HasExited)
            {
                _printer.Kill();
            }
            _printer.WaitForExit();
            _printer.Dispose();
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_tmp, true); } catch (IOException) { }
        }

        /// <summary>
        /// Waits until the receipt's last line and the paper cut GS V 0 5 after it have arrived, then
        /// returns what was printed as the till encodes it (GB2312, code page 936).
        /// </summary>
        private string PrintedUntilCut(string lastLine)
        {
            Encoding gb2312 = Encoding.GetEncoding(936);
            string cut = gb2312.GetString(new byte[] { 0x1D, 0x56, 0x00, 0x05 });
            for (int i = 0; i < 100; i++)
            {
                string printed = File.Exists(_file) ? gb2312.GetString(File.ReadAllBytes(_file)) : "";
                int at = printed.IndexOf(lastLine, StringComparison.Ordinal);
                if (at >= 0 && printed.IndexOf(cut, at, StringComparison.Ordinal) > at)
                {
                    return printed;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("打印机替身没有收到小票及切纸指令：" + lastLine);
        }

        /// <summary>
        /// The till's database from the shipped schema, with the network printer (id 7, 127.0.0.1) set up
        /// as its settings page saves it and what <paramref name="sql"/> adds (its @json parameter is
        /// <paramref name="json"/>); the till then reads its print settings, printers and receipt plans as
        /// at log-in.
        /// </summary>
        private void TillWithNetworkPrinter(string sql = "", string json = "")
        {
            // The till's database after its first start, with the printer set up as its settings page saves it.
            FirstStartDatabase.CopyTo(Path.Combine(_tmp, "BasicInfor.db"));
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(_tmp, "BasicInfor.db")))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "insert into printer (id, type_id, name, model_name, enabled) values (7, 1, @name, '', 1);"
                        + "insert into printer_net (printer_id, ip, paper_width, left_margin, bottom_blank_line) values (7, @ip, 1, 0, 0);" + sql;
                    cmd.Parameters.AddWithValue("@name", "前台网口打印机");
                    cmd.Parameters.AddWithValue("@ip", "127.0.0.1");
                    cmd.Parameters.AddWithValue("@json", json);
                    cmd.ExecuteNonQuery();
                }
                using (var db = new CashierDataContext(conn))
                {
                    ReadAllOpt.ReadPosConfig(db);
                    ReadAllOpt.ReadPrinters(db);
                    ReadAllOpt.ReadCustomizePrintPlan(db);
                }
            }
        }

        [Fact]
        public void ASaleReceiptWithItsBarcodeReachesTheNetworkPrinterInGb2312()
        {
            TillWithNetworkPrinter();
            var scheme = new BillScheme { id = 3, bill_type_id = (int)PosBillType.结算单, printer_id = 7, print_num = 1, name = "结账单" };
            var receipt = new List<CustomizeSettlementTemplate>
            {
                new CustomizeSettlementTemplate { text = "贝贝超市", attrs = new Attrs { align = "center" }, orderId = 0 },
                new CustomizeSettlementTemplate { text = "单号:", value = "20260101000001", orderId = 1, attrs = new Attrs() },
                new CustomizeSettlementTemplate { id = "barCode", value = "20260101000001", orderId = 2, attrs = new Attrs() },
                new CustomizeSettlementTemplate { text = "应收:", value = "28.20", orderId = 3, attrs = new Attrs() },
                new CustomizeSettlementTemplate { text = "不打印", show = false, orderId = 4, attrs = new Attrs() },
            };

            new PosCustomPrintAPI().Print_Direct(scheme, receipt);

            string printed = PrintedUntilCut("应收:28.20");
            Assert.Contains("贝贝超市", printed);
            Assert.Contains("单号:20260101000001", printed);
            Assert.Contains("应收:28.20", printed);
            // The sale code's barcode goes between them as a 24-dot bit image (ESC * 33).
            int image = printed.IndexOf("\x1b*!", StringComparison.Ordinal);
            Assert.InRange(image, printed.IndexOf("单号:", StringComparison.Ordinal), printed.IndexOf("应收:", StringComparison.Ordinal));
            Assert.DoesNotContain("不打印", printed);
        }

        [Fact]
        public void ReprintingACounterSalePrintsItsReceiptWithTheAmountReceived()
        {
            // The receipt (结账单, bill type 1) scheme on the printer and a receipt template, as the print
            // settings page and the cloud's CustomizeBillPrint leave them.
            TillWithNetworkPrinter("update bill_scheme set printer_id = 7 where bill_type_id = 1;"
                + "insert into CustomizeBillPrint (id, local_id, branchId, updatedBy, type, parentId, tenantId, updatedAt, state, isDeleted, json) values (1, 't1', 0, '', 'settlement', '', '', 0, 0, 0, @json)",
                "[{\"id\":\"title-name\",\"orderId\":1,\"text\":[{\"text\":\"结账单\"}]},"
                + "{\"id\":\"payed\",\"orderId\":2,\"text\":[{\"text\":\"实收金额:\"},{\"value\":\"0\"}]}]");
            var sale = new PosSale { id = "s1", salecode = "0012601010900000001", salemode = 0, receivedamount = 20m, totalamount = 5.5m, changeamount = 14.5m, payat = DateTime.Now, createat = DateTime.Now };
            var lines = new List<PosSaleDetail> { new PosSaleDetail { id = 1, saleid = "s1", goodsid = 100, datailname = "矿泉水", quantity = 1, saleprice = 5.5m, salepriceactual = 5.5m, totalamount = 5.5m } };
            var payments = new List<PosSalePayment> { new PosSalePayment { possaleid = "s1", paymentcode = "CSH", pospaymentname = "现金", amount = 5.5m } };

            // 重打小票 on the last sale (FrmNewBillDetail) prints by the sale's mode.
            new PosPrintController().ReBillPrint(sale, lines, payments, null, true);

            Assert.Contains("结账单", PrintedUntilCut("实收金额:20"));
        }
    }
}
