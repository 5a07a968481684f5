/*
 * Input for sending goods to scales: the Item list, plus the scale code and the amount-code flag.
 */
using System.Collections.Generic;
using belbebex.pos.goods.models;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models
{
   public class DownDataModel:BaseData
   {
       public List<Item> Goodses { get; set; }
       public string ScaleCode { get; set; }
       public bool IsAmountCode { get; set; }
    }
}
