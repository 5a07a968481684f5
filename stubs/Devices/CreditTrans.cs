// Plain stand-in for the bank card terminal interface (CreditTrans.creditTrans, a device): no terminal is
// connected, so nothing is written into the reply buffer (its code is not "00") and -1 is returned.
namespace belbebex.wpos.App.Components.PosWeb
{
    public static class CreditTrans
    {
        /// <summary>把请求发给刷卡设备，应答写入 response（前两位 "00" 为成功）：没有设备</summary>
        public static int creditTrans(byte[] request, byte[] response)
        {
            return -1;
        }
    }
}
