/*
 * Pairs a goods id and print count with its retail product record.
 */
using belbebex.wpos.App.Components.PosTrade.Info;
using System.Windows.Forms;

public class RowInfo
{
    public string GoodsId { get; set; }
    public int PrintCount { get; set; }
    public RetailProdInfo RetailProdInfo { get; set; }
}
