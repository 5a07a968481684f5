/*
 * Keeps the scale type string given to its constructor and passes it into every new SiGang scale
 * that GetBarcodeScale creates.
 */
namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory
{
    public class SiGangFactory : IBarcodeScaleFactory
    {
        public SiGangFactory(string barCodeScaleType)
        {
            _barCodeScaleType = barCodeScaleType;
        }

        public BaseBarCodeScale GetBarcodeScale()
        {
            return new Product.SiGang(_barCodeScaleType);
        }

        private string _barCodeScaleType= string.Empty;
    }
}
