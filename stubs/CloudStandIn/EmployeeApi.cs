// 云端后台替身（无法获得的云服务器的替身）的员工账号：快捷登录（POST /login）、修改密码（/pos/set resetPassword）、
// 修改姓名（/services changeEmpInfo）。账号与密码按存储中 Employee 表核对，改动写回该表的行并更新 lastUpdateAt，
// 收银机下次下载员工表时取回。
using System;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public class EmployeeApi
    {
        private readonly CloudStore _store;
        private readonly RegisterApi _register;

        public EmployeeApi(CloudStore store, RegisterApi register)
        {
            _store = store;
            _register = register;
        }

        /// <summary>快捷登录：账号（username 或 tenantCode+empCode）与密码对上时回答员工的 userId</summary>
        public JObject Login(NameValueCollection param)
        {
            JObject tenant;
            JObject employee = _register.CheckEmployee(param, out tenant);
            if (employee == null)
            {
                return new JObject { ["isSuccess"] = false, ["message"] = "账号或密码错误" };
            }
            return new JObject { ["isSuccess"] = true, ["data"] = new JObject { ["userId"] = employee["userId"] } };
        }

        /// <summary>修改密码：userId 的员工，旧密码对上后存新密码的 MD5</summary>
        public JObject ResetPassword(JObject tenant, NameValueCollection param)
        {
            JObject employee = Find(tenant, "userId", param["userId"]);
            if (employee == null || CloudStore.Str(employee["passwordForLocal"]) != RegisterApi.Md5(param["oldPass"] ?? ""))
            {
                return Refuse("旧密码不正确");
            }
            if (string.IsNullOrEmpty(param["newPass"]))
            {
                return Refuse("新密码不能为空");
            }
            return Update(employee, "passwordForLocal", RegisterApi.Md5(param["newPass"]));
        }

        /// <summary>修改姓名：paramsJson 的 id 为员工 id，newName 为新姓名</summary>
        public JObject ChangeEmpInfo(JObject tenant, string paramsJson)
        {
            JObject request = JObject.Parse(paramsJson ?? "{}");
            JObject employee = Find(tenant, "id", CloudStore.Str(request["id"]));
            if (employee == null)
            {
                return Refuse("员工不存在");
            }
            if (CloudStore.Str(request["newName"]).Trim() == "")
            {
                return Refuse("姓名不能为空");
            }
            return Update(employee, "name", CloudStore.Str(request["newName"]));
        }

        private static JObject Refuse(string message)
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["message"] = message };
        }

        private static JObject Find(JObject tenant, string field, string value)
        {
            return CloudStore.Table(tenant, "Employee").FirstOrDefault(e =>
                !string.IsNullOrEmpty(value) && CloudStore.Str(e[field]) == value && CloudStore.Str(e["isDeleted"]).ToLower() != "true");
        }

        private JObject Update(JObject employee, string field, string value)
        {
            employee[field] = value;
            employee["lastUpdateAt"] = DateTime.Now.ToString(CloudStore.TimeFormat);
            _store.Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["message"] = "修改成功" };
        }
    }
}
