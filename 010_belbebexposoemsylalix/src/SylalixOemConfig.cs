using belbebex.core.oem;

namespace belbebex.pos.oem.sylalix
{
    /// <summary>
    /// Fixed branding for the sylalix edition; every value is a constant passed to the base
    /// constructor, so changing the brand means editing these literals and rebuilding.
    /// </summary>
    public class SylalixOemConfig : AbstractOemConfig
    {
        /// <summary>
        /// Arguments are positional, so their order must match the base constructor's parameters
        /// exactly; the null leaves one field unset, and the resource paths are dotted
        /// embedded-resource names.
        /// </summary>
        public SylalixOemConfig()
            : base(
                "示例",
                "sylalix",
                "00000000",
                "示例电子设备有限公司",
                "示例收银4.9云后台",
                "示例",
                null,
                "00000000",
                "https://www.belbebex.example/portal/tenant/showTenantRegister?inviteCode=00000000",
                "13800000000  13900000000",
                "windowsaojia",
                "wposaojia",
                "resources.img.app_icon.ico",
                "resources.img.portal_icon.ico",
                "resources.img.app_logo.png",
                "resources.img.app_logo_wide.png",
                "resources.img.app_logo_wide_grey.png",
                "resources.img.app_side_screen_logo.png",
                "resources.img.splash_background.jpg",
                "resources.img.splash_slogan.png"
            )
        {

        }
    }
}
