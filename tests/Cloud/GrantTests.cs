using System;
using System.Reflection;
using System.Windows.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// 扫码授权 in FrmNewGrant: the authorisation code the cloud stand-in gives out is polled (QueryAuthCode, which the
    /// window's background poll runs on the UI thread every 4 s) until the manager confirms it on the phone.
    /// </summary>
    public class GrantTests
    {
        private static readonly MethodInfo QueryAuthCode = typeof(FrmNewGrant).GetMethod("QueryAuthCode", BindingFlags.Instance | BindingFlags.NonPublic);

        [Fact]
        public void AFailedPollLeavesTheGrantWindowWaitingForTheNextOne()
        {
            using (MemberTests.AuthorisedTill())
            using (var grant = new FrmNewGrant("Goods"))
            {
                string authCode = (string) JsonUtil.JsonToJObject(PosApi.GetAuthCode("Goods"))["data"]["authCode"];

                // The till is off line for this poll, so the reply is a failure (isSuccess false).
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode = false;
                QueryAuthCode.Invoke(grant, new object[] { authCode });

                Assert.Equal(DialogResult.None, grant.DialogResult);
                Assert.True((bool) typeof(FrmNewGrant).GetField("isContinue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grant));
            }
        }

        [Fact]
        public void EscapeOnTheQrCodePageStopsThePoll()
        {
            using (MemberTests.AuthorisedTill())
            using (var grant = new FrmNewGrant("Goods"))
            {
                typeof(FrmNewGrant).GetMethod("lblShowQRCode_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grant, new object[] { null, EventArgs.Empty });
                typeof(FrmNewGrant).GetMethod("FrmNewGrant_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grant, new object[] { grant, new KeyEventArgs(Keys.Escape) });

                Assert.False((bool) typeof(FrmNewGrant).GetField("isContinue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grant));
            }
        }
    }
}
