using System;
using System.Linq;
using belbebex.pos.web.token;
using belbebex.tests.Cloud;
using belbebex.wpos.App.Components.PosWeb;
using Xunit;

namespace belbebex.tests.Pos
{
    /// <summary>
    /// PosService's token handling through TakenInfo, against the cloud stand-in: a token-bearing call
    /// fetches a new token once the held one has expired, holds it until 5 s before its expires_in and
    /// reuses it while valid; an unknown client gets the server's error_description.
    /// </summary>
    public class TakenInfoTests
    {
        private static int IssuedTokens(CloudTill till)
        {
            return till.Store()["tokens"].Count();
        }

        [Fact]
        public void AnExpiredTokenIsFetchedAgainAndHeldUntilFiveSecondsBeforeItExpires()
        {
            using (var till = new CloudTill())
            {
                Assert.Equal("", till.Register());
                string oldToken = TakenInfo.TakenEd.access_token;
                TakenInfo.TakenDateTime = DateTime.Now.AddSeconds(-1);
                int issued = IssuedTokens(till);

                DateTime before = DateTime.Now;
                PosApi.GetMaxLsNo();
                DateTime after = DateTime.Now;

                Assert.NotEqual(oldToken, TakenInfo.TakenEd.access_token);
                Assert.Equal(issued + 1, IssuedTokens(till));
                // The stand-in's tokens last 7200 s.
                Assert.InRange(TakenInfo.TakenDateTime, before.AddSeconds(7195), after.AddSeconds(7195));

                string token = TakenInfo.TakenEd.access_token;
                PosApi.GetMaxLsNo();

                Assert.Equal(token, TakenInfo.TakenEd.access_token);
                Assert.Equal(issued + 1, IssuedTokens(till));
            }
        }

        [Fact]
        public void AnUnknownClientGetsTheServersErrorText()
        {
            using (new CloudTill())
            {
                TakenInfo.PosRegisterEd = new PosRegister { client_id = "unknown", client_secret = "x" };

                Assert.Equal("Bad client credentials", PosService.GetUserTokenAndCheckPosLimit());
            }
        }
    }
}
