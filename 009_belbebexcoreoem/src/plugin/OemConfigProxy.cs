/*
 * Wraps an OEM configuration created from a given assembly, choosing the class whose name starts
 * with the partner id. Unlike OemConfigHolder, it throws when no class matches, so a constructed
 * proxy always has a delegate.
 */
using System.Reflection;

namespace belbebex.core.oem.plugin
{
    public class OemConfigProxy {

	    private readonly AbstractOemConfig _delegate;

	    public OemConfigProxy(Assembly assembly, string partnerId)
	    {
            _delegate = DllPluginLoader.GetObject<AbstractOemConfig>(assembly, partnerId);

            if (_delegate == null)
            {
                throw new MissingAssemblyException($"Missing OEM plugin of {partnerId}");
            }
        }

	    /// <summary>
	    /// Each getter reads the wrapped object on every call. CheckForUpdateAcn and PatchAppKey
	    /// are not forwarded, and the proxy does not itself implement IOemConfig.
	    /// </summary>
	    public string AppName => _delegate.AppName;

        public string PartnerId => _delegate.PartnerId;

	    public string PartnerCode => _delegate.PartnerCode;

	    public string PartnerName => _delegate.PartnerName;

	    public string Title => _delegate.Title;

	    public string Brand => _delegate.Brand;

	    public string Copyright => _delegate.Copyright;

	    public string InviteCode => _delegate.InviteCode;

        public string PromotionLinks => _delegate.PromotionLinks;

	    public string AppServiceCall => _delegate.AppServiceCall;

	    public string PayServiceCall => _delegate.PayServiceCall;

	    public string AppIcon => _delegate.AppIcon;

	    public string PortalIcon => _delegate.PortalIcon;

	    public string AppLogo => _delegate.AppLogo;

	    public string AppSideScreenLogo => _delegate.AppSideScreenLogo;

	    public string AppLogoWide => _delegate.AppLogoWide;

	    public string AppLogoWideGrey => _delegate.AppLogoWideGrey;

	    public string SplashBackground => _delegate.SplashBackground;

	    public string SplashSlogan => _delegate.SplashSlogan;
    }
}
