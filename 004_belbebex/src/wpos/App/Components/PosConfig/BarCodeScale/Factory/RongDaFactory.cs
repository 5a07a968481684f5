/*
 * Each GetBarcodeScale call creates and returns a new RongDa scale instance.
 */
namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory
{
    public class RongDaFactory: IBarcodeScaleFactory
    {
        public BaseBarCodeScale GetBarcodeScale()
        {
            return new Product.RongDa();
        }
    }
}
