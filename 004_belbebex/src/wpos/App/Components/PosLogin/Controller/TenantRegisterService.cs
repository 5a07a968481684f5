/*
 * Backs the tenant registration screen. It sends SMS verification codes, checks the phone number
 * format, builds a four-digit picture code, loads the industry list and posts the registration
 * form. The list from GenerateRandomList is meant to feed GeneratePicVerificationCode, which draws
 * one digit per entry. Server replies are parsed as JSON with isSuccess, data and message fields.
 * Depending on the method, a failure comes back as message text, as null, or as a model whose
 * IsSuccess stays false.
 */
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosLogin.Model;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.extension;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosLogin.Controller
{
    public class TenantRegisterService
    {
        #region 发送短信
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="phoneNumber">手机号码</param>
        /// <returns>发送失败的信息</returns>
        public String SendShortMsgVerificationCode(string phoneNumber)
        {
            string message = string.Empty;
            JObject jsonObj = JsonUtil.JsonToJObject(PosApi.SendPhoneVerificationCode("?number=" + phoneNumber));
            // An empty return means success, so callers treat any non-empty text as the error to
            // show.
            if (jsonObj["isSuccess"].Obj2Bool()) return "";
            message = jsonObj["message"].Obj2String("");
            // Some replies use a capitalised key, so "Message" is tried when "message" is missing
            // or empty.
            if (string.IsNullOrEmpty(message)) {
                message = jsonObj["Message"].Obj2String("");
            }
            return message;
        }
        #endregion

        #region 生成随机验证码
        /// <summary>
        /// 生成随机验证码
        /// </summary>
        /// <returns></returns>
        public List<int> GenerateRandomList()
        {
            List<int> listResult = new List<int>();
            using (var rng = new RNGCryptoServiceProvider())
            {
                // Each of the four rounds fills the buffer with fresh random bytes, reads them as
                // an unsigned 32-bit number and keeps the remainder by 9. A value of 20, for
                // example, gives the digit 2, so every digit lies in 0 to 8.
                byte[] buffer = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    rng.GetBytes(buffer);
                    listResult.Add((int)(BitConverter.ToUInt32(buffer, 0) % 9));
                }
            }
            return listResult;
        }
        #endregion

        #region 验证手机号码是否规范
        public bool IsMatchPhoneNumber(string phoneNumber)
        {
            // The pattern is anchored only at the start. It needs a leading 1, then one or more
            // characters from the class, then nine digits. 13812345678 matches, with "3" taken by
            // the class and the remaining nine digits taken by \d{9}.
            Regex regex = new Regex(@"^[1]+[2,3,4,5,6,7,8,9]+\d{9}");
            return regex.IsMatch(phoneNumber);
        }
        #endregion

        #region 生成随机验证码
        /// <summary>
        /// 生成随机验证码
        /// </summary>
        /// <returns></returns>
        public Bitmap GeneratePicVerificationCode(List<int> randoms, Size size)
        {
            // The caller owns the returned bitmap and is responsible for disposing it.
            Bitmap map = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(map))
            {
                string[] fonts = { "黑体", "微软雅黑", "隶书", "楷体" };
                Color[] colors = new Color[] { Color.Red, Color.Green, Color.Pink, Color.Orange };
                for (int i = 0; i < randoms.Count; i++)
                {
                    // Digits sit 30 pixels apart at y = 5, so four digits need a width of about
                    // 120 pixels.
                    var point = new Point(i * 30, 5);
                    // The font and the colour are picked by the digit's position, so the list must
                    // have at most four entries or the array lookups go out of range.
                    using (var font = new Font(fonts[i], 20.0F, FontStyle.Italic))
                    {
                        using (var brush = new SolidBrush(colors[i]))
                        {
                            g.DrawString(randoms[i].ToString(), font, brush, point);
                        }
                    }
                }

            }
            return map;
        }
        #endregion

        #region 获取行业信息
        /// <summary>
        /// 获取行业信息
        /// </summary>
        /// <returns></returns>
        internal List<BusinessViewModel> GetBusinessData()
        {
            string resultStr = PosApi.GetBusinessData();
            // Null is returned when the reply is empty, is not parsed, is not successful, or has
            // an empty data array, so callers must handle null.
            if (!string.IsNullOrEmpty(resultStr))
            {
                List<BusinessViewModel> modelList = new List<BusinessViewModel>();
                var jsonObj = JsonUtil.JsonToJObject(resultStr);
                if (jsonObj != null)
                {
                    if (jsonObj["isSuccess"].Obj2Bool())
                    {
                        var jarray = (JArray)jsonObj["data"];
                        if (jarray != null && jarray.Count > 0)
                        {
                            foreach (var item in jarray)
                            {
                                BusinessViewModel businessViewModel = new BusinessViewModel();
                                businessViewModel.Id = item["id"].Obj2Int();
                                businessViewModel.Code = item["code"].Obj2String();
                                businessViewModel.Value = item["value"].Obj2String();
                                businessViewModel.Business = item["business"].Obj2Int();
                                businessViewModel.Name = item["name"].Obj2String();
                                // DetailList is created only when children exist and otherwise
                                // stays null.
                                var childArray = (JArray)item["children"];
                                if (childArray != null && childArray.Count > 0)
                                {
                                    businessViewModel.DetailList = new List<BusinessInfo>();
                                    foreach (var item2 in childArray)
                                    {
                                        var businessInfo = PosJsonPub.GetEntityFromJObject<BusinessInfo>((JObject)item2, true);
                                        businessViewModel.DetailList.Add(businessInfo);
                                    }
                                }
                                modelList.Add(businessViewModel);
                            }
                            return modelList;
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region 注册租户
        internal RegisterTenantResponseModel RegisterTenant(TenantRegisterViewModel viewModel)
        {
            // Each field is URL-escaped and joined as name=value pairs with &, e.g.
            // "number=138...&password=...".
            var parameter = new StringBuilder();
            parameter.Append("number=" + Encode(viewModel.PhoneNumber));
            parameter.Append("&password=" + Encode(viewModel.Password));
            parameter.Append("&confirmPassword=" + Encode(viewModel.ConfirmPassword));
            parameter.Append("&name=" + Encode(viewModel.Name));
            parameter.Append("&business=" + Encode(viewModel.Business));
            parameter.Append("&industry=" + Encode(viewModel.Industry));
            parameter.Append("&linkman=" + Encode(viewModel.Linkman));
            parameter.Append("&inviteCode=" + Encode(viewModel.InviteCode));
            parameter.Append("&authCode=" + Encode(viewModel.AuthCode));
            string resultStr = PosApi.RegisterTenant(parameter.ToString());
            // A model is always returned. IsSuccess is set only when the reply reports success and
            // also carries a data object.
            RegisterTenantResponseModel model = new RegisterTenantResponseModel();
            if (!string.IsNullOrEmpty(resultStr))
            {
                JObject jsonObj = JsonUtil.JsonToJObject(resultStr);
                if (jsonObj != null)
                {
                    if (jsonObj["isSuccess"].Obj2Bool())
                    {
                        JObject dataObj = (JObject)jsonObj["data"];
                        if (dataObj != null)
                        {
                            model.IsSuccess = true;
                            model.PhoneNumber = dataObj["bindMobile"].Obj2String();
                            model.LoginName = dataObj["loginName"].Obj2String();
                            // The password is copied from the form rather than from the reply, so
                            // the caller can log in straight away.
                            model.LoginPass = viewModel.Password;
                        }
                    }
                    else
                    {
                        // ErrMsg is filled only on an explicit failure. An empty or unparsed reply
                        // leaves the model at its defaults.
                        model.ErrMsg = jsonObj["message"].Obj2String();
                    }
                }
            }
            return model;
        }

        private static string Encode(object value)
        {
            // A null value becomes an empty string, and reserved characters are percent-encoded:
            // "a&b" becomes "a%26b", so it cannot split the query string.
            return Uri.EscapeDataString(Convert.ToString(value) ?? string.Empty);
        }
        #endregion
    }
}
