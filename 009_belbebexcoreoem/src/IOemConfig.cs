/*
 * Read-only contract for the branding and partner settings that the program reads through
 * OemConfigHolder.OemConfig. AbstractOemConfig implements it.
 */
namespace belbebex.core.oem
{
    public interface IOemConfig
    {
        /// <summary>
        /// OemConfigHolder treats a null or "original" partner id as the built-in configuration and
        /// any other value as an OEM.
        /// </summary>
        string PartnerId { get; }

        string PartnerCode { get; }

        string PartnerName { get; }

        string AppName { get; }

        string Title { get; }

        string Brand { get; }

        string Copyright { get; }

        string InviteCode { get; }

        string PromotionLinks { get; }

        string AppServiceCall { get; }

        string PayServiceCall { get; }

        string CheckForUpdateAcn { get; }

        string PatchAppKey { get; }

        string AppIcon { get; }

        string PortalIcon { get; }

        string AppLogo { get; }

        string AppLogoWide { get; }

        string AppLogoWideGrey { get; }

        string AppSideScreenLogo { get; }

        string SplashBackground { get; }

        string SplashSlogan { get; }
    }
    
}
