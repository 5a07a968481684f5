/*
 * Works out what refund a promotion needs when goods are returned from a table order, turns a spec
 * JSON string into GoodsSpec objects, and builds the list of a table's unpaid sale orders.
 * IsCheckPromotion reads the promotion tables in CurrUserLogin.CurrReadAllOpt.TradePromotion and
 * compares them with the order lines passed in. It can also change today's stock lock record in
 * the shared PosStackList. GetPosSaleOrders takes orders from that shared cache or from a lookup
 * by table. It then adds processing orders that the table control holds and that no found order
 * already covers.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.POS.PosOrder.Controller;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTableView
{
	public partial class PosTableBc
	{
		/// <summary>
		/// Returns a boxed decimal excess for promotion types 7 and 11, a
		/// List&lt;RetailProdInfo&gt; of refund lines for type 6, or null, so callers must test the
		/// runtime type. A line counts as live and paid only when it is not a refund, not free, and
		/// its Status is not 0.
		/// </summary>
		private object IsCheckPromotion(RetailProdInfo tempRetailProInfo, List<RetailProdInfo> _retailProdInfos, bool isVip)
		{
			int promotionType = tempRetailProInfo.PromotionInfo.PromotionType;
			// Customer type is 1 for a VIP and 2 otherwise; a promotion with forcustomertype 0
			// matches both.
			int customerType = 0;
			if (!isVip)
			{
				customerType = 2;
			}
			else
			{
				customerType = 1;
			}
			if (promotionType == 7)
			{
				// Takes the first undeleted satisfy-reduce row for this goods whose promotion is
				// active (status 0), is type 7 and has a scope other than 2.
				PosDietPromotionSatisfyReduce satisfyReduce = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces
					join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
					select new
					{
						o = o,
						pp = pp
					}).Where(a => a.o.goodsid == tempRetailProInfo.GoodsId && !Convert.ToBoolean(a.o.isdeleted)
						&& (a.pp.forcustomertype == customerType || a.pp.forcustomertype == 0)
						&& a.pp.promotionstatus == 0 && !Convert.ToBoolean(a.pp.isdeleted) && a.pp.promotiontype == 7
						&& a.pp.forscopetype != 2)
					.Select(a => a.o).FirstOrDefault();
				decimal reduceAmount = default(decimal);
				decimal actualReduce = default(decimal);
				if (satisfyReduce.satisfy != 0m)
				{
					// The matching promotion is looked up again to read its effectrule.
					PosPromotion promotion = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions.Where(pp => pp.id == satisfyReduce.dietpromotionid
						&& (pp.forcustomertype == customerType || pp.forcustomertype == 0)
						&& pp.promotionstatus == 0 && !Convert.ToBoolean(pp.isdeleted) && pp.promotiontype == 7
						&& pp.forscopetype != 2).FirstOrDefault();
					if (promotion != null)
					{
						// reduceAmount is the reduction the live paid lines of this goods already
						// carry, actualReduce what their quantity still earns under the rule; the
						// excess is returned so the refund line gives it back.
						reduceAmount = _retailProdInfos.FindAll((RetailProdInfo p) => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum((RetailProdInfo p) => p.MljTotal);
						if (promotion.effectrule == 1)
						{
							// Rule 1 reduces once, and only while the goods still reach the threshold.
							actualReduce = _retailProdInfos.FindAll((RetailProdInfo p) => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum((RetailProdInfo p) => p.Quantity) * tempRetailProInfo.SalePrice >= Convert.ToDecimal(satisfyReduce.satisfy) ? Convert.ToDecimal(satisfyReduce.reduction) : 0m;
						}
						else if (promotion.effectrule == 2)
						{
							// Rule 2 reduces once for each whole multiple of the threshold: 5
							// units at 12 make 60, which against satisfy 25 gives floor(2.4) = 2,
							// times a reduction of 5 = 10.
							actualReduce = Math.Floor(_retailProdInfos.FindAll((RetailProdInfo p) => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum((RetailProdInfo p) => p.Quantity) * tempRetailProInfo.SalePrice / Convert.ToDecimal(satisfyReduce.satisfy)) * Convert.ToDecimal(satisfyReduce.reduction);
						}
					}
				}
				// Only a positive excess is returned; without a promotion both values stay zero
				// and the method returns null.
				if (reduceAmount > actualReduce)
				{
					return reduceAmount - actualReduce;
				}
			}
			else if (promotionType == 6)
			{
				// Only the paid line of the goods (FreeGoodsId 0) runs the gift check; gift lines
				// point back to it through FreeGoodsId.
				if (tempRetailProInfo.FreeGoodsId == 0)
				{
					// Gift lines here are the live, undeleted, non-refund lines whose FreeGoodsId
					// names this goods.
					List<RetailProdInfo> freeList = _retailProdInfos.FindAll((RetailProdInfo p) => p.FreeGoodsId == tempRetailProInfo.GoodsId && !p.IsFree && !p.IsDel && !p.IsRefund && p.Status != 0);
					decimal freeQuantity = freeList.Sum((RetailProdInfo p) => p.Quantity);
					if (!(freeQuantity == decimal.Zero))
					{
						List<RetailProdInfo> refundList = new List<RetailProdInfo>();
						// The refund line starts as a copy of the first gift line, with quantity
						// and ids cleared and its edit, delete, give, discount, quantity and price
						// switches turned off; it takes RetailLocalId from the paid line.
						RetailProdInfo refundInfo = JsonUtil.CopyToT<RetailProdInfo>(freeList.FirstOrDefault(), new RetailProdInfo());
						refundInfo.Quantity = decimal.Zero;
						refundInfo.IsRefund = true;
						refundInfo.IsCanDel = false;
						refundInfo.IsCanGive = false;
						refundInfo.IsDiscOpen = false;
						refundInfo.IsQtyOpen = false;
						refundInfo.IsPriceOpen = false;
						refundInfo.Status = 0;
						refundInfo.DetailId = 0;
						refundInfo.RetailLocalId = tempRetailProInfo.RetailLocalId;
						decimal paidQuantity = _retailProdInfos.FindAll((RetailProdInfo p) => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.FreeGoodsId == 0 && p.Status != 0).Sum((RetailProdInfo p) => p.Quantity);
						// A refund is built only when more is given away than is still paid for,
						// e.g. 3 gift units against 1 paid unit leaves an excess of 2.
						if (freeQuantity > paidQuantity)
						{
							int index = 0;
							decimal remaining = freeQuantity - paidQuantity;
							bool searching = true;
							// Walks the gift lines from the front and subtracts their quantities
							// until one line covers the rest: with gift lines of 1 and 2 and an
							// excess of 2, the first leaves 1, and the second (2 ≥ 1) ends the
							// loop.
							while (searching)
							{
								if (freeList[index].Quantity >= remaining)
								{
									searching = false;
									refundInfo.DetailOldId = freeList[index].DetailId;
									refundInfo.Quantity = freeQuantity - paidQuantity;
									// DscRate is the percentage charged: quantity 2, price 10 and
									// rate 80 give a Total of 16 and a DscTotal of 4.
									refundInfo.Total = refundInfo.Quantity * refundInfo.SalePrice * refundInfo.DscRate / 100m;
									refundInfo.DscTotal = refundInfo.Quantity * refundInfo.SalePrice * (100m - refundInfo.DscRate) / 100m;
									refundList.Add(refundInfo);
									break;
								}
								// Each Add in this loop stores a copy of refundInfo, so every
								// entry keeps the DetailOldId and quantity it had when added.
								remaining -= freeList[index].Quantity;
								index++;
								refundInfo.DetailOldId = freeList[index].DetailId;
								refundInfo.Total = refundInfo.Quantity * refundInfo.SalePrice * refundInfo.DscRate / 100m;
								refundInfo.DscTotal = refundInfo.Quantity * refundInfo.SalePrice * (100m - refundInfo.DscRate) / 100m;
								refundList.Add(JsonUtil.CopyToT<RetailProdInfo>(refundInfo, new RetailProdInfo()));
							}
							// Finds the latest stock record created today for this goods; package
							// retail lines never match.
							PosStackSell stackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll((PosStackSell p) => p.goodsid == tempRetailProInfo.GoodsId && !tempRetailProInfo.IsPackageRetail && p.created == DateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
							if (stackSell != null)
							{
								// Releases the lock by the excess, since lockquantity minus
								// freeQuantity plus paidQuantity equals lockquantity minus the
								// excess.
								stackSell.lockquantity = stackSell.lockquantity - freeQuantity + paidQuantity;
							}
							return refundList;
						}
					}
				}
			}
			else if (promotionType == 11)
			{
				// Among active special-price rows whose promotion time window contains the current
				// time, the one with the highest id wins.
				PosDietPromotionSpecial special = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial
					join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
					select new
					{
						o = o,
						pp = pp
					}).Where(a => a.o.goodsid == tempRetailProInfo.GoodsId && !Convert.ToBoolean(a.o.isdeleted)
						&& Convert.ToDateTime(a.pp.starttime) <= DateTime.Now && Convert.ToDateTime(a.pp.endtime) >= DateTime.Now
						&& (a.pp.forcustomertype == customerType || a.pp.forcustomertype == 0)
						&& a.pp.promotionstatus == 0 && !Convert.ToBoolean(a.pp.isdeleted) && a.pp.promotiontype == 11
						&& a.pp.forscopetype != 2)
					.Select(a => a.o)
					.OrderByDescending((PosDietPromotionSpecial p) => p.id).FirstOrDefault();
				if (special == null)
				{
					return null;
				}
				decimal specialPrice;
				// Promotion type 2 is a percentage of SalePrice rounded to cents, away from zero;
				// any other type uses the fixed promotionprice.
				if (special.promotionType != 2)
				{
					specialPrice = Convert.ToDecimal(special.promotionprice);
				}
				else
				{
					specialPrice = Math.Round(tempRetailProInfo.SalePrice * special.promotionpercent.GetValueOrDefault() / 100m, 2, MidpointRounding.AwayFromZero);
				}
				// Quantity is floored to whole units and flavor_price is left out: 3 units,
				// SalePrice 20, flavor 2, specialPrice 15 give 3 × 3 = 9.
				decimal specialTotal = Math.Floor(_retailProdInfos.FindAll((RetailProdInfo p) => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum((RetailProdInfo p) => p.Quantity)) * (tempRetailProInfo.SalePrice - tempRetailProInfo.flavor_price - specialPrice);
				decimal priceTotal = Math.Floor(_retailProdInfos.FindAll((RetailProdInfo p) => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum((RetailProdInfo p) => p.Quantity)) * (tempRetailProInfo.SalePrice - tempRetailProInfo.flavor_price - Convert.ToDecimal(special.promotionprice));
				// Both totals use the same quantity, so they differ only when specialPrice differs
				// from promotionprice, which happens only for the percentage type.
				if (specialTotal > priceTotal)
				{
					return specialTotal - priceTotal;
				}
			}
			return null;
		}

		/// <summary>
		/// A null or empty string, or a result of null from deserialization, gives an empty list;
		/// entries without goodsSpecId are skipped, and Convert throws on text that is not a
		/// number.
		/// </summary>
		public List<GoodsSpec> GetGoodsSpec(string specDescJson)
		{
			List<GoodsSpec> goodsSpecs = new List<GoodsSpec>();
			if (!string.IsNullOrEmpty(specDescJson))
			{
				List<GoodsSpecMach> specMachs = JsonUtil.DeserializeJsonToList<GoodsSpecMach>(specDescJson);
				if (specMachs != null)
				{
					foreach (GoodsSpecMach item in specMachs)
					{
						if (!string.IsNullOrEmpty(item.goodsSpecId))
						{
							GoodsSpec goodsSpec = new GoodsSpec();
							goodsSpec.id = Convert.ToInt32(item.goodsSpecId);
							goodsSpec.goodsspectype = item.property;
							goodsSpec.price = Convert.ToDecimal(item.price);
							goodsSpecs.Add(goodsSpec);
						}
					}
					return goodsSpecs;
				}
				return goodsSpecs;
			}
			return goodsSpecs;
		}

		/// <summary>
		/// With isCache false the orders are queried by table id; otherwise the cached orders for
		/// the table with status 0 are used, and an empty or null cache leaves the list empty.
		/// </summary>
		public List<PosSaleOrder> GetPosSaleOrders(PosTableControl mPosTableControl, bool isCache = true)
		{
			List<PosSaleOrder> list = new List<PosSaleOrder>();
			if (!isCache)
			{
				list = FindPosSaleOrderNotPayByTableId(mPosTableControl.Id, false);
			}
			else if ((CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders != null) && CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Count > 0)
			{
				list = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll((PosSaleOrder p) => p.tableid == mPosTableControl.Id && p.status == 0);
			}
			// Orders without posOrderid exist only locally and are matched to processing orders by
			// salecode; the others are matched by posOrderid.
			IEnumerable<string> localPosSaleOrders = list.FindAll((PosSaleOrder x) => string.IsNullOrEmpty(x.posOrderid)).Select((PosSaleOrder x) => x.salecode);
			List<PosSaleOrder> remoteOrders = list.FindAll((PosSaleOrder x) => !string.IsNullOrEmpty(x.posOrderid));
			List<string> orderIds = remoteOrders.Select((PosSaleOrder x) => x.posOrderid).ToList();
			List<ProcessingOrder> processingOrders = mPosTableControl.processingOrderList;
			if (orderIds.Count > 0)
			{
				// Processing orders without an orderId are always kept at this step.
				processingOrders = processingOrders.FindAll((ProcessingOrder x) => string.IsNullOrEmpty(x.orderId) || !orderIds.Contains(x.orderId));
			}
			if ((localPosSaleOrders != null) && (localPosSaleOrders.Count() > 0))
			{
				processingOrders = processingOrders.FindAll((ProcessingOrder x) => !localPosSaleOrders.Contains(x.orderCode));
			}
			// Each processing order still left becomes a PosSaleOrder, with a null totalAmount
			// read as 0 and poscode taken from the current login.
			if ((processingOrders != null) && processingOrders.Count > 0)
			{
				List<PosSaleOrder> processingSaleOrders = new List<PosSaleOrder>();
				foreach (ProcessingOrder item in processingOrders)
				{
					PosSaleOrder saleOrder = new PosSaleOrder();
					saleOrder.tableid = item.tableId;
					saleOrder.posOrderid = item.orderId;
					saleOrder.salecode = item.orderCode;
					saleOrder.totalamount = item.totalAmount ?? 0m;
					saleOrder.tableamount = item.eatPeople;
					saleOrder.tableopenat = Convert.ToDateTime(item.tableOpenAt);
					saleOrder.orderstatus = item.orderStatus;
					saleOrder.poscode = CurrUserLogin.PosCode;
					saleOrder.vipid = item.vipId;
					processingSaleOrders.Add(saleOrder);
				}
				list.AddRange(processingSaleOrders);
			}
			// The merged list is returned ordered by salecode.
			return list.OrderBy((PosSaleOrder x) => x.salecode).ToList();
		}
	}
}
