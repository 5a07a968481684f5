/*
 * Factory that stores the scale type string given at construction and passes it to each new
 * TuoLiDuo scale object it creates.
 */
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory
{
    public class TuoLiDuoFactory : IBarcodeScaleFactory
    {
        public TuoLiDuoFactory(string barCodeScaleType)
        {
            this._barCodeScaleType = barCodeScaleType;
        }
        public BaseBarCodeScale GetBarcodeScale()
        {
            return new TuoLiDuo(this._barCodeScaleType);
        }
        private string _barCodeScaleType = string.Empty;
    }
}
