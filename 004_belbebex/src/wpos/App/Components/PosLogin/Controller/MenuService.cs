/*
 * Supplies data for the main menu. The logo comes from a local LOGO.jpg, or from the OEM
 * configuration, or from a built-in resource, in that order. Visibility flags are read from the
 * logged-in user's options. The expiration text is fetched from the server once and then cached in
 * those same options.
 */
using Newtonsoft.Json.Linq;
using belbebex.core.oem;
using belbebex.pos.constant;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosLogin.Model;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Drawing;
using System.IO;

namespace belbebex.wpos.App.Components.PosLogin.Controller
{
    public class MenuService
    {
        public Image GetMenuLogo()
        {
            string path = Path.Combine(SystemFilePath.DirData, "LOGO.jpg");
            if (File.Exists(path))
            {
                // Copying into a new Bitmap lets the using block dispose the loaded image, which
                // releases the lock that Image.FromFile holds on the file.
                using (Image image = Image.FromFile(path))
                {
                    return new Bitmap(image);
                }
            }
            else
            {
                if (OemConfigHolder.IsOem()) {
                    return OemConfigHolder.GetImage(OemConfigHolder.OemConfig.AppLogoWide);
                }
                return Properties.Resources.新版菜单Logo;
            }
        }

        public bool GetVisibleMenuCardManage() {
            // Card management is shown only when isManagement is exactly 1.
            return CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1;
        }

        public bool GetVisibleMenuPrePack() {
            // Pre-pack is visible only while table launching is off.
            return !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;
        }

        /// <summary>
        /// 获取企业服务的有效期
        /// </summary>
        /// <returns></returns>
        public string GetExpirationDate() {
            // An empty Validity means not fetched yet. If the request does not report success,
            // Validity stays empty and the next call asks the server again.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity))
            {
                JObject jsonObj = JsonUtil.JsonToJObject(PosApi.GetLimitDate());
                //判断是否成功
                if ("SUCCESS".Equals((string)jsonObj["result"], StringComparison.CurrentCultureIgnoreCase) ||
                    "SUCCESS".Equals((string)jsonObj["Result"], StringComparison.CurrentCultureIgnoreCase))
                {
                    // The date 1900-01-01 is stored as a fixed label instead of a date. Any other
                    // date is stored as yyyy-MM-dd, e.g. "2030-05-01".
                    DateTime dd = Convert.ToDateTime((string)jsonObj["data"]);
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity = (dd == new DateTime(1900, 1, 1)) ? "永久有效" : dd.ToString("yyyy-MM-dd");
                }
            }
            return CurrUserLogin.CurrReadAllOpt.PosOptPrm.Validity;
        }
    }
}
