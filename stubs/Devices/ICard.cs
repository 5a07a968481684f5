// Plain stand-in for the IC card reader driver interface (a device).
namespace belbebex.wpos.App.Components.SystemSetting
{
    public interface ICard
    {
        /// <summary>读卡号：成功返回 true，cardNo 为卡号；失败时 cardNo 可带读卡器的提示</summary>
        bool ReadCard(string password, ref string cardNo, bool isCustomConfig, string sector, string piece, string cardNoLength);
    }
}
