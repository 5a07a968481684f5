/*
 * Checks that, where winInet.dll is missing, CheckLocalConnectionStatus answers true like the
 * machine's own network state.
 */
using System.Net.NetworkInformation;
using belbebex.wpos.App.Components.PosWeb;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// 主窗口心跳前的联网检查：Mono 没有 winInet.dll，由本机的网络状态回答
    /// </summary>
    public class OnlineCheckTests
    {
        [Fact]
        public void WithoutWinInetTheLocalCheckAnswersFromTheMachinesNetwork()
        {
            Assert.True(NetworkInterface.GetIsNetworkAvailable());
            Assert.True(new CheckYunAndWebServer().CheckLocalConnectionStatus());
        }
    }
}
