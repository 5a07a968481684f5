/*
 * Opens the add-printer form, which starts a scan. The test first ends a scan from another thread,
 * then waits for the form's own scan, checking the labels each leaves. Private labels are read by
 * field name through reflection.
 */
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
                // GetField returns null for an unknown name, so a renamed field fails here with a
                // NullReferenceException.
                Label Label(string name) => (Label)typeof(NewPrintScan).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scan);
                scan.Show();
                // Pumps messages until the scan has started.
                while (!scan.Scanning) { Application.DoEvents(); }
                // 发过 ping 的扫描线程带着 Ping.SendAsync 留下的普通 SynchronizationContext；扫描线程自己一秒后才开始
                var pinged = new Thread(() => { SynchronizationContext.SetSynchronizationContext(new SynchronizationContext()); scan.Scanning = false; });
                pinged.Start();
                // Messages keep being pumped while the thread runs and once more after it ends,
                // before the handles are checked.
                while (pinged.IsAlive) { Application.DoEvents(); }
                Application.DoEvents();
                // Mono 在别的线程上显示标签时先记下 Visible 再建句柄出错：句柄才说明它显示了出来
                Assert.True(Label("lblReScan").IsHandleCreated, "发过 ping 的线程结束扫描时“重新扫描”未显示");
                Assert.True(Label("lblResultTip").IsHandleCreated);
                var watch = Stopwatch.StartNew();
                // Waits at least 2 s, past the one-second delay before the form's own scan starts,
                // and until Scanning is false. It fails after 60 s.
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
