/*
 * Search filters for the stock query: a goods name or code pattern plus category and supplier, on
 * top of BasePageModel paging.
 */
namespace belbebex.wpos.App.Components.PosStock.Model
{
    public class RequestStockSearchModel : BasePageModel
    {
        public string GoodsNameOrCodeLike { get; set; }
        public int CatId { get; set; }
        public string CatName { get; set; }
        public int SupplierId { get; set; }
        public string SupplierName { get; set; }
    }
}
