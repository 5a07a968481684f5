using System;
using belbebex.core.oem.constant;
using belbebex.core.oem.plugin;

namespace belbebex.core.oem
{
    /// <summary>
    /// DllPluginLoader.GetObject creates plugin subclasses with Activator.CreateInstance and no
    /// arguments. It finds a subclass only when this class is its direct base type.
    /// </summary>
    [Serializable]
    public abstract class AbstractOemConfig : IOemConfig
    {
        /// <summary>
        /// All fields are readonly and set only by the second constructor, so an instance cannot
        /// change once built.
        /// </summary>
        private readonly string _appName;
        private readonly string _partnerId;
        private readonly string _partnerCode;
        private readonly string _partnerName;
        private readonly string _title;
        private readonly string _brand;
        private readonly string _copyright;
        private readonly string _inviteCode;
        private readonly string _promotionLinks;
        private readonly string _appServiceCall;
        private readonly string _payServiceCall;
        private readonly string _checkForUpdateAcn;
        private readonly string _patchAppKey;
        private readonly string _appIcon;
        private readonly string _portalIcon;
        private readonly string _appLogo;
        private readonly string _appLogoWide;
        private readonly string _appLogoWideGrey;
        private readonly string _appSideScreenLogo;
        private readonly string _splashBackground;
        private readonly string _splashSlogan;

        /// <summary>
        /// Takes the same values minus the app service call and forwards null in its place. With 20
        /// positional arguments, C# picks this overload over the 21-parameter one because it needs
        /// no defaults. That is how OriginalOemConfig's tenth argument lands in PayServiceCall
        /// while AppServiceCall stays null.
        /// </summary>
        protected AbstractOemConfig(string appName, string partnerId, string partnerCode, string partnerName, string title = null, string brand = null, string copyright = null,
            string inviteCode = null, string promotionLinks = null, string payServiceCall = null, string checkForUpdateAcn = null, string patchAppKey = null, string appIcon = null, string portalIcon = null, string appLogo = null, string appLogoWide = null, string appLogoWideGrey = null, string appSideScreenLogo = null, string splashBackground = null, string splashSlogan = null)
            : this(appName, partnerId, partnerCode, partnerName, title, brand, copyright, inviteCode, promotionLinks, null, payServiceCall, checkForUpdateAcn, patchAppKey, appIcon, portalIcon, appLogo, appLogoWide, appLogoWideGrey, appSideScreenLogo, splashBackground, splashSlogan)
        {

        }

        protected AbstractOemConfig(string appName, string partnerId, string partnerCode, string partnerName, string title = null, string brand = null, string copyright = null,
            string inviteCode = null, string promotionLinks = null, string appServiceCall = null, string payServiceCall = null, string checkForUpdateAcn = null, string patchAppKey = null, string appIcon = null, string portalIcon = null, string appLogo = null, string appLogoWide = null, string appLogoWideGrey = null, string appSideScreenLogo = null, string splashBackground = null, string splashSlogan = null)
        {
            // Only the app name and partner id are required, and a null for either throws
            // OemErrorException. Empty strings pass the check. The partner id later decides
            // original versus OEM mode in OemConfigHolder.
            _appName = appName ?? throw new OemErrorException("OEM app name cannot be null");
            _partnerId = partnerId ?? throw new OemErrorException("OEM partner id cannot be null");
            // The remaining values are stored as given, null included, with no validation.
            _partnerCode = partnerCode;
            _partnerName = partnerName;
            _title = title;
            _brand = brand;
            _copyright = copyright;
            _inviteCode = inviteCode;
            _promotionLinks = promotionLinks;
            _appServiceCall = appServiceCall;
            _payServiceCall = payServiceCall;
            _checkForUpdateAcn = checkForUpdateAcn;
            _patchAppKey = patchAppKey;
            _appIcon = appIcon;
            _portalIcon = portalIcon;
            _appLogo = appLogo;
            _appLogoWide = appLogoWide;
            _appLogoWideGrey = appLogoWideGrey;
            _appSideScreenLogo = appSideScreenLogo;
            _splashBackground = splashBackground;
            _splashSlogan = splashSlogan;
        }

        /// <summary>
        /// Callers must handle null for every getter except AppName and PartnerId.
        /// </summary>
        public string AppName => _appName;

        public string PartnerId => _partnerId;

        public string PartnerCode => _partnerCode;

        public string PartnerName => _partnerName;

        public string Title => _title;

        public string Brand => _brand;

        public string Copyright => _copyright;

        public string InviteCode => _inviteCode;

        public string PromotionLinks => _promotionLinks;

        public string AppServiceCall => _appServiceCall;

        public string PayServiceCall => _payServiceCall;

        public string CheckForUpdateAcn => _checkForUpdateAcn;

        public string PatchAppKey => _patchAppKey;
        public string AppIcon => _appIcon;

        public string PortalIcon => _portalIcon;

        public string AppLogo => _appLogo;

        public string AppSideScreenLogo => _appSideScreenLogo;

        public string AppLogoWide => _appLogoWide;

        public string AppLogoWideGrey => _appLogoWideGrey;

        public string SplashBackground => _splashBackground;

        public string SplashSlogan => _splashSlogan;
    }
}
