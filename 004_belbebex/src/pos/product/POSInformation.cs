/*
 * Holds the product's version strings, branding names and portal links as static state that all
 * callers share. The version fields are computed once, at type load, from the entry assembly and
 * VersionInfo.ProductVersion. The branding fields start from built-in defaults until
 * RefreshOemInfo replaces them with values from OemConfigHolder.OemConfig. The link properties are
 * rebuilt from OEMCode and Partner on every read, so they carry OEM values only after
 * RefreshOemInfo has run.
 */
using belbebex.core.oem;
using belbebex.core.utils;
using belbebex.pos.ui;
using System;
using System.Linq;
using System.Reflection;

namespace belbebex.pos.product
{
    public static class POSInformation
    {
        /// <summary>
        /// Fields are initialized in textual order, so this must stay above the version strings
        /// that read it. The designer, and a host with no entry assembly, get a fixed 4.0.0 instead
        /// of the entry assembly's version.
        /// </summary>
        private static readonly Version _version = Theme.IsDesignMode(null) ? new Version(4, 0, 0) : Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(4, 0, 0);

        /// <summary>
        /// Keeps only the text before the first hyphen, so a product version of 4.2.1-beta becomes
        /// 4.2.1. A version with no hyphen is used whole.
        /// </summary>
        public static string Version { get; } = Theme.IsDesignMode(null) ? "4, 0, 0" : VersionInfo.ProductVersion.Split('-').Count() > 1 ? VersionInfo.ProductVersion.Split('-').FirstOrDefault() : VersionInfo.ProductVersion;
        public static string BaseVersion { get; } = new Version(_version.Major, _version.Minor, 0).ToString(3);
        public static string PatchVersion { get; } = _version.Build.ToString();
        public static string BuildVersion { get; } = new Version(_version.Major, _version.Minor, _version.Build).ToString(3);

        public static string ApplicationName { get; private set; } = "惠管家";
        /// <summary>
        /// Built once from the default ApplicationName, and later changes to ApplicationName don't
        /// reach it, which is why RefreshOemInfo rebuilds it.
        /// </summary>
        public static string FullApplicationName { get; private set; } = ApplicationName + "收银系统";
        public static string Company { get; private set; } = "示例软件有限公司";
        public static string CloudName { get; private set; } = "惠管家云平台";
        public static string CheckForUpdateACN = "windowsV3";

        public static string OEMCode { get; private set; } = "";
        public static string Partner { get; private set; } = "";

        public static string PatchAPPKey = "wpos";

        public static string Description
        {
            get
            {
                return !Theme.IsDesignMode(null) ? "1、对接菜牌循环时段。\r\n2、对接套餐商最小最大可选数量。\r\n3、流水上传订单来源。\r\n4、标签品名口味支持自适应换行\r\n5、优化清台弹窗提示信息\r\n6、折扣促销显示优化\r\n7、优化碰一碰。" : "版本信息";
            }
        }

        public static string ManagementLinks
        {
            get
            {
                var result = "https://portal.cashier.example/login";
                // With Partner set to p1, the result ends in ?partner=p1. A blank or
                // whitespace-only Partner leaves the bare login link.
                if (!String.IsNullOrWhiteSpace(Partner))
                {
                    result = result + "?partner=" + Partner;
                }
                return result;
            }
        }

        public static string UserProtocolLinks
        {
            get
            {
                if (String.IsNullOrWhiteSpace(OEMCode))
                {
                    return "https://www.cashier.example/portal/tenant/renderProtocol";
                }

                // Callers get null whenever an OEM code is set, so they must cope with a missing
                // protocol link.
                return null;
            }
        }

        public static string PromotionLinks {
            get
            {
                var result = "https://portal.cashier.example/signup/tenant?";
                var parameters = new System.Collections.Generic.List<string>();
                if (!String.IsNullOrWhiteSpace(OEMCode))
                {
                    parameters.Add("inviteCode=" + OEMCode);
                }
                if (!String.IsNullOrWhiteSpace(Partner))
                {
                    parameters.Add("partner=" + Partner);
                }
                // The base link already ends in '?', so with no parameters it is returned as is.
                // With OEMCode A1 and Partner P9, the query becomes inviteCode=A1&partner=P9.
                if (parameters.Count > 0)
                {
                    result = String.Format("{0}{1}", result, String.Join("&", parameters));
                }
                return result;
            }
        }

        public static void RefreshOemInfo()
        {
            // When OemConfigHolder.IsOriginal() returns true, every default above stays in place.
            if (OemConfigHolder.IsOriginal())
            {
                return;
            }

            CheckForUpdateACN = OemConfigHolder.OemConfig.CheckForUpdateAcn;
            ApplicationName = OemConfigHolder.OemConfig.AppName;
            // Recomputed here because the initializer captured the old ApplicationName.
            FullApplicationName = ApplicationName + "收银系统";
            Company = OemConfigHolder.OemConfig.PartnerName;
            CloudName = OemConfigHolder.OemConfig.Title;
            OEMCode = OemConfigHolder.OemConfig.PartnerCode;
            Partner = OemConfigHolder.OemConfig.PartnerId;
        }
    }
}
