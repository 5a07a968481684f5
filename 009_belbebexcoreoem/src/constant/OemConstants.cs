/*
 * Partner ids, plus the file-name prefix used to find and name an OEM plugin DLL.
 */
namespace belbebex.core.oem.constant
{
    public static class OemConstants
    {
        public const  string ORIGINAL_PARTNER_ID = "original";

        public const string BELBEBEX_PARTNER_ID = "belbebex";

        public const string OEM_PLUGIN_PREFIX = "belbebex-pos-oem-";
    } 
}
