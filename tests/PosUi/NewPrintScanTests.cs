using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade;
using Xunit;

namespace belbebex.tests.PosUi
{
    /// <summary>
    /// 设置 → 打印管理 → 添加打印机：打开即扫描，扫描线程结束时“正在搜索其他打印机…”换成搜索结果和“重新扫描”
    /// （这些标签开始时隐藏，Mono 还没给它们建句柄）。
    /// </summary>
    public class NewPrintScanTests
    {
        [Fact]
        public void TheScanEndsWithItsCountAndTheRescanLink()
        {
            ReadAllOpt opt = (ReadAllOpt)FormatterServices.GetUninitializedObject(typeof(ReadAllOpt));
            opt.PosOptPrm.ThemeColor = "DefaultTheme";
            CurrUserLogin.CurrReadAllOpt = opt;
            using (var scan = new NewPrintScan())
            {
                Label Label(string name) => (Label)typeof(NewPrintScan).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scan);
                scan.Show();
                var watch = Stopwatch.StartNew();
                while (scan.Scanning || watch.ElapsedMilliseconds < 2000)
                {
                    Assert.True(watch.ElapsedMilliseconds < 60000, "扫描未结束");
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Application.DoEvents();

                Assert.False(Label("lblScanTip").Visible);
                Assert.True(Label("lblReScan").Visible);
                Assert.True(Label("lblResultTip").Visible);
                Assert.StartsWith("已完成搜索，共搜索出", Label("lblResultTip").Text);
                scan.Close();
            }
        }
    }
}
