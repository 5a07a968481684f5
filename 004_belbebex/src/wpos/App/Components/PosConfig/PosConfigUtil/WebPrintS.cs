/*
 * Describes one web printer as strings: host, type, state, name and ID, with no validation on any
 * of them.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class WebPrintS
    {
        public string host
        {
            get;set;
        }
        public string type
        {
            get; set;
        }
        public string State
        {
            get;set;
        }
        public string name
        {
            get; set;
        }
        public string ID
        {
            get;set;
        }

    }
}
