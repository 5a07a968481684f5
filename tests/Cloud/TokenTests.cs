using System;
using System.Net;
using belbebex.pos.utils;
using belbebex.pos.web.token;
using Xunit;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// Registration and token as the till reads them (PosService.Register then _FetchToken, which are
    /// not in the build yet): the register reply read into PosRegister, the token reply into Taken and
    /// held by TakenInfo as PosService holds it; an unknown client gets the 401 whose {"error" body
    /// PosService turns into error_description.
    /// </summary>
    public class TokenTests
    {
        [Fact]
        public void RegisteredTillGetsATokenAndAnUnknownClientGets401()
        {
            using (var cloud = new CloudStandInServer())
            {
                cloud.PostForm("/pos/register", "pos_code=001&pos_password=pos001&branch_code=01&tenant_code=T1001&device_code=DEV-1&tenantId=&branchCode=&branchId=&appVersion=1", out var registerJson);
                var register = JsonUtil.JsonToObject<PosRegister>(registerJson);
                Assert.False(string.IsNullOrEmpty(register.client_id));
                Assert.Equal("1", register.business);
                TakenInfo.PosRegisterEd = register;

                var status = cloud.PostForm("/oauth/token", "client_id=" + TakenInfo.PosRegisterEd.client_id + "&client_secret=" + TakenInfo.PosRegisterEd.client_secret + "&grant_type=client_credentials", out var takenJson);
                var taken = JsonUtil.JsonToObject<Taken>(takenJson);
                TakenInfo.TakenEd = taken;
                TakenInfo.TakenDateTime = DateTime.Now.AddSeconds(taken.expires_in - 5);
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.False(string.IsNullOrEmpty(TakenInfo.TakenEd.access_token));
                Assert.True(TakenInfo.TakenDateTime > DateTime.Now);

                status = cloud.PostForm("/oauth/token", "client_id=unknown&client_secret=x&grant_type=client_credentials", out var refusedJson);
                Assert.Equal(HttpStatusCode.Unauthorized, status);
                Assert.Matches("{\"error\"[\\s\\S]*}", refusedJson);
                Assert.False(string.IsNullOrEmpty((string) JsonUtil.JsonToJObject(refusedJson)["error_description"]));
            }
        }
    }
}
