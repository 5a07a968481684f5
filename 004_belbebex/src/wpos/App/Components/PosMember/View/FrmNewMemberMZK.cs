/*
 * Looks up a face-value card by its number through PosApi.DenominationCardQuery and parses the
 * JSON reply. A successful reply fills the result label with the face value, stored amount,
 * deposit and available balance. A failed or malformed reply shows a not-found line instead, and
 * any exception is logged and replaced by a retry prompt.
 */
using System;
using Newtonsoft.Json.Linq;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    /// 面值卡余额查询：输入或刷面值卡卡号，显示面值、储值金额、押金和可用余额（储值金额减押金）。
    /// </summary>
    public class FrmNewMemberMZK : FrmCodeQueryDialog
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmNewMemberMZK));

        public FrmNewMemberMZK() : base("面值卡余额查询", "面值卡号")
        {
            // Only a result is shown, so the OK button is hidden and the cancel button becomes the
            // close button.
            btnOK.Visible = false;
            btnCancel.BtnText = "关闭";
        }

        protected override void Query(string code)
        {
            try
            {
                JObject result = JsonUtil.JsonToJObject(PosApi.DenominationCardQuery(code));
                // The reply counts as success only when isSuccess reads exactly "True" and data is
                // a JSON object. Any other reply falls to the not-found text.
                if (result == null || !"True".Equals((string)result["isSuccess"]) || !(result["data"] is JObject data))
                {
                    // The server message is appended only when one exists; a null reply gives just
                    // the card number.
                    lblResult.Text = "未查询到面值卡 " + code + (result?["message"] != null ? "：" + (string)result["message"] : "");
                    return;
                }
                // A missing amount becomes 0, but non-numeric text makes Convert.ToDecimal throw
                // into the catch below.
                decimal storeAmount = Convert.ToDecimal((string)data["storeAmount"] ?? "0");
                decimal deposit = Convert.ToDecimal((string)data["deposit"] ?? "0");
                // Available balance is stored amount minus deposit, for example 100 − 20 = 80.00.
                lblResult.Text = "卡号：" + code
                    + "\r\n面值：" + (string)data["faceValue"]
                    + "\r\n储值金额：" + storeAmount.ToString("0.00")
                    + "\r\n押金：" + deposit.ToString("0.00")
                    + "\r\n可用余额：" + (storeAmount - deposit).ToString("0.00");
            }
            catch (Exception ex)
            {
                _log.Error("面值卡余额查询失败", ex);
                lblResult.Text = "查询失败，请检查网络后重试";
            }
        }
    }
}
