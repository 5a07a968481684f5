/*
 * Holds the settings AbcpInvoker reads: the sign, app id and version sent to abcp_init, the base
 * for seed ids, and SdkHome, under which the DLL path is built.
 */
namespace belbebex.pos.driver.nfc.alipay
{
    public class AbcpOptions
    {
        /// <summary>
        /// 只要安装包没变, 每次应用生成相同.
        /// </summary>
        public string BpaasSign { get; set; } = "YOUR_BPAAS_SIGN";
        
        public string AppId { get; set; } = "YOUR_APP_ID";

        public string AppVersion { get; set; } = "1.0.0.0";

        public int SeedId { get; set; } = 256;

        public string SdkHome { get; set; } = @"C:/opt";
        
        public AbcpOptions()
        {
        }

        /// <summary>
        /// Leaves SdkHome at its default, so a different install directory needs the property
        /// setter.
        /// </summary>
        public AbcpOptions(string bpaasSign = "YOUR_BPAAS_SIGN", 
            string appId = "YOUR_APP_ID", string appVersion = "1.0.0.0", int seedId = 256)
        {
            BpaasSign = bpaasSign;
            AppId = appId;
            AppVersion = appVersion;
            SeedId = seedId;
        }
    }
}
