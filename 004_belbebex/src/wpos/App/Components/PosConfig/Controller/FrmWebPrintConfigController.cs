/*
 * Passes a print configuration string to the injected PosConfigBC, which saves it under the fixed
 * name printconfig.pos.
 */
namespace belbebex.wpos.App.Components.PosConfig.Controller
{
   public  class FrmWebPrintConfigController
    {
        private PosConfigBC _psPosConfigBc;
        public FrmWebPrintConfigController(PosConfigBC posConfigBc)
        {
            _psPosConfigBc = posConfigBc;
        }


        public void SavePosConfig(string posConfig)
        {
            _psPosConfigBc.SavePosConfig(posConfig, "printconfig.pos");

        }
     
    }
}
