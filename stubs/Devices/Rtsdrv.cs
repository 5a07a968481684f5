// Plain stand-in for the RongDa (容大) barcode scale driver SDK (Rtsdrv and its PLU record, a device):
// no scale answers here, so connecting fails (a negative result) and every transfer returns -1.
namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    /// <summary>下发到容大条码秤的一条商品记录</summary>
    public struct PLU
    {
        public string Name;
        public int LFCode;
        public string Code;
        public int BarCode;
        public int UnitPrice;
        public int ShlefTime;
        public int WeightUnit;
        public int Deptment;
        public int Tare;
        public int PackageType;
        public int PackageWeight;
        public int Tolerance;
        public int Message1;
        public int Reserved;
        public int Reserved1;
        public int Message2;
        public int Reserved2;
        public int MultiLabel;
        public int Rebate;
        public int Account;
    }

    public static class Rtsdrv
    {
        /// <summary>连接指定 IP 的秤（小于 0 为连接失败）：没有秤，返回 -1</summary>
        public static int rtscaleConnectEx(string sessionName, string configPath, string ip)
        {
            return -1;
        }

        /// <summary>下发一组商品（0 为成功）：没有秤，返回 -1</summary>
        public static int rtscaleTransferPLUCluster(PLU[] plus)
        {
            return -1;
        }

        /// <summary>下发一页热键（0 为成功）：没有秤，返回 -1</summary>
        public static int rtscaleTransferHotkey(int[] plus, int page)
        {
            return -1;
        }

        /// <summary>断开指定 IP 的秤：没有秤，返回 -1</summary>
        public static int rtscaleDisConnectEx(string ip)
        {
            return -1;
        }
    }
}
