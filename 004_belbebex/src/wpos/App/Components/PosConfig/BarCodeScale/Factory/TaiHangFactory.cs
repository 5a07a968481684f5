/*
 * Factory that returns a new TaiHang barcode scale object on each call.
 */
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory
{
    public class TaiHangFactory : IBarcodeScaleFactory
    {
        public BaseBarCodeScale GetBarcodeScale()
        {
            return new TaiHang();
        }
    }
}
