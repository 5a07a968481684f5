// Plain stand-in for the IC card reader drivers (CardFactory, a device): every reader type gets a reader
// that finds no device and says so ("未检测到设备").
namespace belbebex.wpos.App.Components.SystemSetting.Card
{
    public class CardFactory
    {
        /// <summary>按读卡器型号取读卡器</summary>
        public ICard GetInstance(string readerType)
        {
            return new NoDeviceCard();
        }

        private class NoDeviceCard : ICard
        {
            public bool ReadCard(string password, ref string cardNo, bool isCustomConfig, string sector, string piece, string cardNoLength)
            {
                cardNo = "未检测到设备";
                return false;
            }
        }
    }
}
