// 云端后台替身（无法获得的云服务器的替身）的收银机注册与令牌：员工账号注册、收银机编号注册、
// 扫码注册查询与回调、client_credentials 令牌。注册结果与令牌写回存储文件。
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class RegisterApi
    {
        private const int TokenSeconds = 7200;

        private readonly CloudStore _store;

        public RegisterApi(CloudStore store)
        {
            _store = store;
        }

        /// <summary>
        /// 员工账号注册（NewPosRegisterUrl）：tenantCode+empCode 或 username 加密码找到员工，
        /// 回答员工门店里可用的收银机（已绑定本设备的优先，否则第一台未注册的）。
        /// </summary>
        public JObject NewRegister(NameValueCollection param)
        {
            JObject tenant;
            JObject employee = CheckEmployee(param, out tenant);
            if (employee == null)
            {
                return new JObject { ["result"] = "FAILURE", ["error"] = "invalid_grant", ["message"] = "账号或密码错误" };
            }

            string branchId = CloudStore.Str(employee["branchId"]);
            var poses = CloudStore.Items(tenant, "poses").Where(p => branchId == "" || CloudStore.Str(p["branchId"]) == branchId).ToList();
            JObject pos = poses.FirstOrDefault(p => CloudStore.Str(p["deviceCode"]) == param["deviceCode"])
                          ?? poses.FirstOrDefault(p => CloudStore.Str(p["deviceCode"]) == "");
            if (pos == null)
            {
                return new JObject { ["result"] = "FAILURE", ["error"] = "no_pos", ["message"] = "门店没有可注册的收银机" };
            }
            JObject data = PosData(tenant, pos);
            data["id"] = pos["id"];
            return new JObject { ["result"] = "SUCCESS", ["data"] = data };
        }

        /// <summary>
        /// 员工账号与密码：tenantCode+empCode 或 username（员工的 loginName 或 phone）找到未删除的员工，
        /// 密码（明文或其 MD5）与 passwordForLocal 对上时返回员工，否则返回 null
        /// </summary>
        public JObject CheckEmployee(NameValueCollection param, out JObject tenant)
        {
            tenant = null;
            JObject employee = null;
            foreach (var t in _store.Tenants)
            {
                if (!string.IsNullOrEmpty(param["tenantCode"]) && CloudStore.Str(t["code"]) != param["tenantCode"])
                {
                    continue;
                }
                employee = CloudStore.Table(t, "Employee").FirstOrDefault(e =>
                    CloudStore.Str(e["isDeleted"]).ToLower() != "true"
                    && (string.IsNullOrEmpty(param["username"])
                        ? CloudStore.Str(e["code"]) == param["empCode"]
                        : CloudStore.Str(e["loginName"]) == param["username"] || CloudStore.Str(e["phone"]) == param["username"]));
                if (employee != null)
                {
                    tenant = t;
                    break;
                }
            }
            string hash = CloudStore.Str(employee?["passwordForLocal"]);
            string password = param["password"] ?? "";
            return employee == null || (hash != Md5(password) && hash != password) ? null : employee;
        }

        /// <summary>
        /// 收银机注册（PosRegisterUrl）：商户、门店、收银机编号与密码对上后把设备码记到收银机上，
        /// 回答 PosRegister{client_id, client_secret, business, env_name}。
        /// </summary>
        public JObject Register(NameValueCollection param)
        {
            JObject tenant = _store.Tenants.FirstOrDefault(t => CloudStore.Str(t["code"]) == param["tenant_code"]);
            JObject branch = tenant == null ? null : CloudStore.Table(tenant, "Branch").FirstOrDefault(b => CloudStore.Str(b["code"]) == param["branch_code"]);
            JObject pos = branch == null ? null : CloudStore.Items(tenant, "poses").FirstOrDefault(p =>
                CloudStore.Str(p["branchId"]) == CloudStore.Str(branch["id"])
                && CloudStore.Str(p["code"]) == param["pos_code"]
                && CloudStore.Str(p["password"]) == param["pos_password"]);
            if (pos == null)
            {
                return RegisterError("this branch has no this pos, check the pos_code and the pos_password.");
            }
            string deviceCode = param["device_code"] ?? "";
            JObject ignored;
            if (deviceCode != "" && _store.FindPos(p => p != pos && CloudStore.Str(p["deviceCode"]) == deviceCode, out ignored) != null)
            {
                return RegisterError("this device_code has been registered");
            }
            if (CloudStore.Str(pos["deviceCode"]) != "" && CloudStore.Str(pos["deviceCode"]) != deviceCode)
            {
                return RegisterError("this pos has been registered by another device");
            }
            pos["deviceCode"] = deviceCode;
            if (CloudStore.Str(pos["clientId"]) == "")
            {
                pos["clientId"] = Guid.NewGuid().ToString("N");
                pos["clientSecret"] = Guid.NewGuid().ToString("N");
            }
            _store.Save();
            return new JObject
            {
                ["client_id"] = pos["clientId"],
                ["client_secret"] = pos["clientSecret"],
                ["business"] = CloudStore.Str(tenant["business"]),
                ["env_name"] = CloudStore.Str(tenant["envName"])
            };
        }

        /// <summary>
        /// 扫码注册查询（GetPosRegisterInfoUrl?deviceCode=）：手机端把设备码绑到收银机（存储中的 bindDeviceCode）
        /// 之后，回答那台收银机的注册信息。
        /// </summary>
        public JObject RegisterInfo(NameValueCollection param)
        {
            string deviceCode = param["deviceCode"] ?? "";
            JObject tenant;
            JObject pos = _store.FindPos(p => deviceCode != "" && CloudStore.Str(p["bindDeviceCode"]) == deviceCode, out tenant);
            if (pos == null)
            {
                return new JObject { ["result"] = "FAILURE", ["message"] = "设备尚未绑定收银机" };
            }
            JObject data = PosData(tenant, pos);
            data["posId"] = pos["id"];
            return new JObject { ["result"] = "SUCCESS", ["data"] = data };
        }

        /// <summary>扫码注册回调：设备已按绑定完成注册，解除待注册的绑定</summary>
        public JObject AutoInitCallBack(JObject pos, string paramsJson)
        {
            string deviceCode = CloudStore.Str(JObject.Parse(paramsJson ?? "{}")["deviceCode"]);
            if (deviceCode == "" || CloudStore.Str(pos["deviceCode"]) != deviceCode)
            {
                return Router.Failure("设备码与当前收银机不符");
            }
            pos["bindDeviceCode"] = "";
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true };
        }

        /// <summary>令牌（GetTakenUrl）：已注册的 client_id/client_secret 得到 access_token，否则 401</summary>
        public JObject Token(NameValueCollection param, ref int status)
        {
            string clientId = (param["client_id"] ?? "").ToLowerInvariant();
            string secret = (param["client_secret"] ?? "").ToLowerInvariant();
            JObject tenant;
            JObject pos = clientId == "" ? null : _store.FindPos(p =>
                CloudStore.Str(p["clientId"]).ToLowerInvariant() == clientId
                && CloudStore.Str(p["clientSecret"]).ToLowerInvariant() == secret, out tenant);
            if (pos == null || param["grant_type"] != "client_credentials")
            {
                status = 401;
                return new JObject { ["error"] = "invalid_client", ["error_description"] = "Bad client credentials" };
            }
            var tokens = (JArray)(_store.Root["tokens"] ?? (_store.Root["tokens"] = new JArray()));
            foreach (var old in tokens.OfType<JObject>().Where(t => CloudStore.ParseTime(CloudStore.Str(t["expiresAt"])) < DateTime.Now).ToList())
            {
                old.Remove();
            }
            string accessToken = Guid.NewGuid().ToString();
            tokens.Add(new JObject
            {
                ["access_token"] = accessToken,
                ["clientId"] = pos["clientId"],
                ["expiresAt"] = DateTime.Now.AddSeconds(TokenSeconds).ToString(CloudStore.TimeFormat)
            });
            _store.Save();
            return new JObject { ["access_token"] = accessToken, ["token_type"] = "bearer", ["expires_in"] = TokenSeconds, ["scope"] = "pos" };
        }

        private static JObject PosData(JObject tenant, JObject pos)
        {
            JObject branch = CloudStore.BranchOf(tenant, pos);
            return new JObject
            {
                ["posCode"] = pos["code"],
                ["password"] = pos["password"],
                ["branchId"] = pos["branchId"],
                ["branchCode"] = CloudStore.Str(branch?["code"]),
                ["branchName"] = CloudStore.Str(branch?["name"]),
                ["tenantId"] = CloudStore.Str(tenant["id"]),
                ["tenantCode"] = CloudStore.Str(tenant["code"])
            };
        }

        private static JObject RegisterError(string description)
        {
            return new JObject { ["error"] = "invalid_request", ["error_description"] = description };
        }

        /// <summary>收银机比对的密码形式：UTF-8 的 MD5，小写十六进制</summary>
        public static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
            }
        }
    }
}
