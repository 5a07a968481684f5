/*
 * Shared fields for the scale models. Ip returns the first entry of Ips, or an empty string when
 * Ips is null or empty, so callers need no null check.
 */
using System.Collections.Generic;
namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models
{
    public class BaseData
    {
        public string Name { get; set; }

        public string BarcodeScaleType { get; set; }

        public int useStatus { get; set; }

        public List<string> Ips{ get; set; }

        public string Ip
        {
            get
            {
                if (Ips == null || Ips.Count == 0)
                {
                    return "";
                }

                return Ips[0];
            }

        }
    
    }
}
