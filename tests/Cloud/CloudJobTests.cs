using System.Linq;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// The till's jobs that ask the cloud stand-in, each through the till's own code after a scan
    /// registration, the employee download and a local log-in.
    /// </summary>
    public class CloudJobTests
    {
        private static void LogIn(string code, string password)
        {
            DowloadBaseData.PagingDownloadTableData("Employee", true, 1, 20);
            DowloadBaseData.CommitData(true);
            CurrUserLogin.CurrentUserRight = new LoginController().CrBack(code, password, out var message, out _);
            Assert.True(CurrUserLogin.CurrentUserRight != null, "CrBack message " + message);
        }

        [Fact]
        public void AuthorisingThePosExchangesTheKeyAndIssuesAnAuthCardOnTheTenantsMasterCard()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                LogIn("0001", "123456");
                CurrUserLogin.CurrentUserRight.Authority.Add(AuthorityRight.vipCardAuthorize);
                CurrUserLogin.SecretKey = "";
                CurrUserLogin.AuthCard = "";

                // 更多 → 授权
                Assert.True(CurrUserLogin.CurrentUserRight.GetSecretKey(true));

                Assert.Equal(16, CurrUserLogin.SecretKey.Length);
                Assert.Equal((string) till.Store()["tenants"][0]["rsa"]["aesKey"], CurrUserLogin.SecretKey);
                Assert.False(string.IsNullOrWhiteSpace(CurrUserLogin.AuthCard));
                var card = till.Store()["tenants"][0]["cards"].Single(c => (string) c["type"] == "auth");
                Assert.Equal("0001", (string) card["employeeCode"]);
                Assert.Equal("4001", (string) card["holderId"]);
            }
        }
    }
}
