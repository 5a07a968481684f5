using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.app.galvivio.application;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.tests.Startup;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig;
using Xunit;

namespace belbebex.tests.Printing
{
    /// <summary>
    /// Price tags (菜单 → 货价签打印): a plan drawn in the designer (NewFrmBarCodeOnPaint) is saved by its 保存
    /// button, and the tags of two goods printed with it through the chosen driver printer, CUPS's PDF queue
    /// (cupsd is started and the queue added as start-till.sh does), come out as PDF files in ~/PDF.
    /// </summary>
    public sealed class PriceTagTests : IDisposable
    {
        private readonly string _pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        /// <summary>A PDF that cups-pdf has finished writing (it appears empty first).</summary>
        private static bool Whole(string pdf) => File.ReadAllText(pdf).TrimEnd().EndsWith("%%EOF");

        /// <summary>The PDFs in ~/PDF: a test takes the one that was not there before it printed.</summary>
        private string[] Pdfs() => Directory.Exists(_pdfs) ? Directory.GetFiles(_pdfs, "*.pdf") : new string[0];
        private Process _cupsd;

        public PriceTagTests()
        {
            if (!File.Exists("/usr/lib/cups/backend/cups-pdf"))
            {
                throw new InvalidOperationException("CUPS and its PDF printer are not installed: apt-get install -y cups printer-driver-cups-pdf");
            }
            if (!Run("lpstat", "-r").StartsWith("scheduler is running"))
            {
                _cupsd = Process.Start(new ProcessStartInfo("/usr/sbin/cupsd", "-f") { UseShellExecute = false });
                for (int i = 0; i < 40 && !Run("lpstat", "-r").StartsWith("scheduler is running"); i++)
                {
                    Thread.Sleep(250);
                }
            }
            if (!Run("lpstat", "-p PDF").StartsWith("printer PDF"))
            {
                Run("lpadmin", "-p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd");
            }
            // The till's database after its first start, where ReadAllOpt opens it.
            FirstStartDatabase.PutInPlace();
        }

        public void Dispose()
        {
            if (_cupsd != null && !_cupsd.HasExited)
            {
                // SIGTERM, so that cupsd keeps its job numbers (cups-pdf names the files by them)
                Run("kill", _cupsd.Id.ToString());
                _cupsd.WaitForExit();
            }
            SQLiteConnection.ClearAllPools();
        }

        private static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>A click on a BtnEx, which raises its BtnClick from the label it is drawn with.</summary>
        private static void Click(Control button)
        {
            OnClick.Invoke(button.Controls.Find("lbl", false).Single(), new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static string Run(string program, string arguments)
        {
            using (var p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void APlanSavedInTheDesignerPrintsTwoGoodsTagsToThePdfPrinter()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans = new List<PosPrintPlan>();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item>
            {
                new Item { id = 100, goodsname = "矿泉水", barcode = "6900000000017", goodscode = "000100", saleprice = 2m, goodsunitname = "瓶" },
                new Item { id = 103, goodsname = "苹果", barcode = "000103", goodscode = "000103", saleprice = 12.8m, goodsunitname = "千克" },
            };
            using (var designer = new NewFrmBarCodeOnPaint())
            {
                designer.Show();
                Application.DoEvents();
                designer.Controls.Find("metroTextBox2", true).Single().Text = "价签";
                foreach (var item in new[] { "btnGoodsName", "btnBarCodeImg", "btnSalePrice" })
                {
                    Click(designer.Controls.Find(item, true).Single());
                }
                // 保存 sits in the form's top panel, inside it and so on screen.
                var save = designer.Controls.Find("btnSave", true).Single();
                Assert.True(save.Parent.ClientRectangle.Contains(save.Bounds));
                Click(save);
            }
            var plan = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.Single(p => p.planname == "价签");
            Assert.Equal(3, new PosConfigBC().CheckTagConfig(plan.localid).Count);

            var before = Pdfs();
            new PosPrintController().PrintTagInfo(new PosPrintInfo { PrintName = "PDF", PrintType = 0 }, plan,
                new List<RowInfo> { new RowInfo { GoodsId = "100", PrintCount = 1 }, new RowInfo { GoodsId = "103", PrintCount = 1 } });
            string[] printed = new string[0];
            for (int i = 0; i < 300 && printed.Length < 2; i++)
            {
                Thread.Sleep(200);
                printed = Pdfs().Where(f => !before.Contains(f) && Whole(f)).ToArray();
            }
            Assert.Equal(2, printed.Length);
            Assert.All(printed, pdf => Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4)));
        }

        /// <summary>
        /// The first start's default plans print 矿泉水 with every field: 标记标价签 (80x40, one column) its four
        /// names, barcode and price; 空白标签 (30x20, three columns) the whole name in each column, though
        /// Mono measures the wrapping width in pixels whatever the millimetres asked for.
        /// </summary>
        [Fact]
        public void TheDefaultPlansPrintEveryFieldAndWholeNames()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item>
            {
                new Item { id = 100, goodsname = "矿泉水", barcode = "6900000000017", goodscode = "000100", saleprice = 2m, goodsunitname = "瓶" },
            };
            foreach (var expected in new[] { new { plan = "标记标价签", names = 4, fields = new[] { "6900000000017", "2.00" } },
                new { plan = "空白标签", names = 3, fields = new[] { "2.00", "瓶" } } })
            {
                PosPrintPlan plan;
                using (var conn = new SQLiteConnection("Data Source=" + FirstStartDatabase.Basic))
                {
                    conn.Open();
                    plan = new belbebex.pos.model.cashierdb.CashierDataContext(conn).PosPrintPlan.Single(p => p.planname == expected.plan);
                }
                var before = Pdfs();
                new PosPrintController().PrintTagInfo(new PosPrintInfo { PrintName = "PDF", PrintType = 0 }, plan,
                    new List<RowInfo> { new RowInfo { GoodsId = "100", PrintCount = 1 } });
                string pdf = null;
                for (int i = 0; i < 300 && pdf == null; i++)
                {
                    Thread.Sleep(200);
                    pdf = Pdfs().FirstOrDefault(f => !before.Contains(f) && Whole(f));
                }
                Assert.NotNull(pdf);
                string text = Run("pdftotext", "\"" + pdf + "\" -");
                Assert.True(expected.names == System.Text.RegularExpressions.Regex.Matches(text, "矿泉水").Count, expected.plan + ": " + text);
                Assert.All(expected.fields, field => Assert.Contains(field, text));
                Thread.Sleep(1100);
            }
        }

        /// <summary>
        /// A field far from the label's corner (编码 at 23 mm of a 40x30 label) prints where .NET puts it, the
        /// designer's millimetres as screen pixels in hundredths of an inch (22 mm), inside the label: Mono's
        /// print graphics took text coordinates as points, 100/72 times further out (31 mm).
        /// </summary>
        [Fact]
        public void AFieldFarFromTheCornerPrintsInsideTheLabel()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item>
            {
                new Item { id = 100, goodsname = "矿泉水", barcode = "6900000000017", goodscode = "000100", saleprice = 2m, goodsunitname = "瓶" },
            };
            var plan = new PosPrintPlan { localid = Guid.NewGuid().ToString(), planname = "价签", lableWidth = 40, lableHeight = 30, columnCount = 1 };
            var fields = new List<PosPrintTagConfig>
            {
                new PosPrintTagConfig { name = "编码", leftDistance = 23, topDistance = 1, widthM = 10, heightM = 10, size = 9, isBold = false, isBargraph = false },
            };

            var before = Pdfs();
            new PosPrintController().PrintTagInfo(new PosPrintInfo { PrintName = "PDF", PrintType = 0 }, plan,
                new List<RowInfo> { new RowInfo { GoodsId = "100", PrintCount = 1 } }, fields);
            string pdf = null;
            for (int i = 0; i < 300 && pdf == null; i++)
            {
                Thread.Sleep(200);
                pdf = Pdfs().FirstOrDefault(f => !before.Contains(f) && Whole(f));
            }
            Assert.NotNull(pdf);
            Thread.Sleep(500);
            // pdftotext -bbox gives each word's box in points
            string words = Run("pdftotext", "-bbox \"" + pdf + "\" -");
            var code = System.Text.RegularExpressions.Regex.Match(words, "<word xMin=\"([0-9.]+)\"[^>]*xMax=\"([0-9.]+)\"[^>]*>000100</word>");
            Assert.True(code.Success, words);
            double mm = double.Parse(code.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) * 25.4 / 72;
            Assert.InRange(mm, 21, 23);
            Assert.InRange(double.Parse(code.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture) * 25.4 / 72, mm, 40);
        }

        /// <summary>A package has no goods record, so a plan with 保质期 prints its tag with the package's name.</summary>
        [Fact]
        public void APackageTagPrintsWithAShelfLifeField()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Item>
            {
                new Item { id = 100, goodsname = "矿泉水", barcode = "6900000000017", goodscode = "000100", saleprice = 2m, goodsunitname = "瓶" },
            };
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages = new List<Package>
            {
                new Package { id = 500, packagename = "早餐套餐", packagecode = "000500", saleprice = 15m, goodsUnitName = "份" },
            };
            var plan = new PosPrintPlan { localid = Guid.NewGuid().ToString(), planname = "价签", lableWidth = 40, lableHeight = 30, columnCount = 1 };
            var fields = new List<PosPrintTagConfig>
            {
                new PosPrintTagConfig { name = "商品名称", leftDistance = 1, topDistance = 1, widthM = 30, heightM = 8, size = 9, isBold = false, isBargraph = false },
                new PosPrintTagConfig { name = "保质期", leftDistance = 1, topDistance = 12, widthM = 30, heightM = 8, size = 9, isBold = false, isBargraph = false },
            };

            var before = Pdfs();
            new PosPrintController().PrintTagInfo(new PosPrintInfo { PrintName = "PDF", PrintType = 0 }, plan,
                new List<RowInfo> { new RowInfo { GoodsId = "500", PrintCount = 1 } }, fields);
            string pdf = null;
            for (int i = 0; i < 300 && pdf == null; i++)
            {
                Thread.Sleep(200);
                pdf = Pdfs().FirstOrDefault(f => !before.Contains(f) && Whole(f));
            }
            Assert.NotNull(pdf);
            Assert.Contains("早餐套餐", Run("pdftotext", "\"" + pdf + "\" -"));
        }
    }
}
