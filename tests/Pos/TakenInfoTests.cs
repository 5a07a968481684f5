using System;
using belbebex.pos.utils;
using belbebex.pos.web.token;
using Xunit;

namespace belbebex.tests.Pos
{
    /// <summary>
    /// The token rule PosService applies through TakenInfo: a token read from the server's reply is
    /// held for the whole process until 5 s before its expires_in, and a stale or missing one
    /// (TakenDateTime earlier than now) makes the next call fetch a new token.
    /// </summary>
    public class TakenInfoTests
    {
        [Fact]
        public void TokenFromTheReplyIsHeldUntilFiveSecondsBeforeItExpires()
        {
            var taken = JsonUtil.JsonToObject<Taken>("{\"access_token\":\"abc\",\"token_type\":\"bearer\",\"expires_in\":3600,\"scope\":\"pos\"}");
            DateTime takenAt = DateTime.Now;
            TakenInfo.TakenEd = taken;
            // As PosService stores a token it got (提前5秒为过期).
            TakenInfo.TakenDateTime = takenAt.AddSeconds(taken.expires_in - 5);

            Assert.Same(TakenInfo.GetInstance(), TakenInfo.GetInstance());
            Assert.Equal("abc", TakenInfo.TakenEd.access_token);
            // PosService fetches a new token when TakenDateTime < now.
            Assert.False(TakenInfo.TakenDateTime < takenAt.AddSeconds(3594));
            Assert.True(TakenInfo.TakenDateTime < takenAt.AddSeconds(3596));
        }
    }
}
