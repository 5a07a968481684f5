/*
 * Implements IBarcodeScaleFactory by creating a fresh DingJian scale object each time it is
 * called.
 */
namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory
{
    public class DingJianFactory : IBarcodeScaleFactory
    {
        public BaseBarCodeScale GetBarcodeScale()
        {
            return new Product.DingJian();
        }
    }
}
