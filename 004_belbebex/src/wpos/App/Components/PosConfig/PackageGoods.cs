/*
 * Holds one packaged item's id, name, quantity, in-package sale price and image name as a plain
 * settable record.
 */
namespace belbebex.wpos.App.Components.PosConfig
{
	public class PackageGoods
	{
		public int GoodsId
		{
			get;
			set;
		}

		public string GoodsName
		{
			get;
			set;
		}

		public int Quantity
		{
			get;
			set;
		}

		public decimal SalePriceInPackage
		{
			get;
			set;
		}

		public string ImageName
		{
			get;
			set;
		}
	}
}
