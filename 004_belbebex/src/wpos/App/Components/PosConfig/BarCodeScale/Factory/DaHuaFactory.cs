/*
 * Factory that returns a new DaHua scale on every GetBarcodeScale call.
 */
namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory
{
    public class DaHuaFactory : IBarcodeScaleFactory
    {
        public BaseBarCodeScale GetBarcodeScale()
        {
            return new Product.DaHua();
        }
    }
}
