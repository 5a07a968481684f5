/*
 * Handles two edits to a cart line in the POS sale and the clean-up after a delete. GiveCard marks
 * a line as given free, or turns it back into a paid line. AlterSpecGoods swaps a line to another
 * goods or spec in place, and first trims the gift or discount lines that the old goods' promotion
 * added. AfterDelete and UploadDeleteRetail refresh the screens and save removed lines on a
 * background thread. All of them work on the shared cart CurrUserLogin.CurrRetailProdInfo and the
 * current trade CurrUserLogin.CurrSaleTradeInfo, and most paths end with UpdatePlu to redraw the
 * line list.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.goods;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.ViewModels;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
	public partial class FrmNewMainController
	{
		public void GiveCard(RetailProdInfo p, CardDetailEditViewModel viewModel)
		{

			// The old quantity is kept because p.Quantity is overwritten below. Scaling package
			// child lines and adjusting the stock lock both need the quantity before the change.
			decimal currQuantity = p.Quantity;

			// When IsGived is set the line becomes free and only its flavor extra is charged.
			// Otherwise the line goes back to normal promotional pricing.
			if (viewModel.IsGived)
			{
				p.Quantity = viewModel.Quantity;
				// A line whose reason text is already the buy-and-give promotion label keeps that
				// label, and the reason picked in the dialog is ignored for it.
				if (p.FreeReasonString != "买赠促销")
				{
					p.FreeReason = (viewModel.GiveReason as GiveBackReason);
					p.FreeReasonString = ((p.FreeReason != null) ? p.FreeReason.reason : "");
				}
				p.IsFree = true;
				// The discount becomes the full value of the line. This must run before Total is
				// overwritten two lines down, because the current p.Total is passed in as the last
				// argument.
				p.DscTotal = PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total);
				p.flavor_price = viewModel.ExtraPriceTotal;
				// Only the flavor extra stays payable. For example, flavor_price 2 and Quantity 3
				// give a Total of 6.
				p.Total = p.flavor_price * p.Quantity;
				p.DscFlag = "0";
				p.MljTotal = 0m;
				p.SalePriceActual = p.flavor_price;
                string msg = "赠送商品(" + p.GoodsCode + "-" + p.GoodsName + ")，赠送金额：" + p.DscTotal.ToString("0.00");
				string opttype = "100";
				TradeProdBC.WritePosLog(msg, opttype);
				p.IsChange = true;
				p.PromotionInfo = new PromotionModel();
				// DscRate is forced to 100 just below, so the discount marker is stripped from
				// SpecNotice whenever a discount rate had been in effect.
				if (p.DscRate != 100m)
				{
					p.SpecNotice = ((p.SpecNotice == null) ? "" : p.SpecNotice.Replace("折", ""));
				}
				p.DscRate = 100;
				p.DscQuantity = 0m;
				p.DscZhengDan = 0m;
				p.DscQuantity = 0m;
				_retailListProdView.LblDescAmount = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.DscTotal).ToString("0.00");
				// The single changed line is saved synchronously with mode 10. Deletes, by
				// contrast, go through the background UploadDeleteRetail.
				PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>
				{
					p
				}, 10, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
			}
			else
			{
				p.Quantity = viewModel.Quantity;
				p.IsFree = false;
				p.IsChange = false;
				p.flavor_price = viewModel.ExtraPriceTotal;
				// The promotion is looked up again for the paid line. The member flag comes from a
				// non-empty VipName, and the weighed flag needs both Isweigh "1" and PriceType
				// "0".
				p.PromotionInfo = this._tradeProdBc.CheckPromotion(p.GoodsId, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), p.IsPackage, p.Isweigh == "1" && p.PriceType == "0", null, false);
				// Example: price 10, quantity 3 and DscRate 90 give a base of 30 and DscTotal 3.
				// Total is then 30 - 3 + 2×3 flavor = 33, and SalePriceActual becomes 11.
				p.DscTotal = PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) * (100m - p.DscRate) / 100m;
				p.Total = PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) - p.DscTotal + p.flavor_price * p.Quantity;
				p.DscFlag = "";
				// Quantity must be non-zero here, because decimal division by zero throws.
				p.SalePriceActual = p.Total / p.Quantity;
				// The gift marker is removed from the notice text now that the line is paid again.
				string specNotice = (p.SpecNotice == null) ? "" : p.SpecNotice.Replace("赠", "");
				p.SpecNotice = specNotice;
				// The member saving is the line value at PrimeSalePrice minus the line value at
				// SalePrice.
				p.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(p.PrimeSalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total) - PosCalculate.Barcode13WeightCodeDeal(p.SalePrice, p.Quantity, p.isWeightCode13, p.isAmountCode, p.Total);
			}

			// Child lines and stock locks are only touched when the dialog changed the quantity.
			if (viewModel.Quantity != currQuantity)
			{
				if (p.IsPackage)
				{
					List<RetailProdInfo> packageRetails = CurrUserLogin.CurrRetailProdInfo.FindAll((RetailProdInfo m) => m.ParentRetailLocalId == p.RetailLocalId);
					foreach (RetailProdInfo packageRetail in packageRetails)
					{
						// Each package child line keeps its ratio to the parent. For example, a
						// child of 2 under an old parent of 1 becomes 6 when the parent goes to 3.
						packageRetail.Quantity = packageRetail.Quantity / currQuantity * p.Quantity;
						packageRetail.Total = packageRetail.SalePriceActual * packageRetail.Quantity;
					}
				}
				if (viewModel.SellClearModel != null)
				{
					if (!viewModel.SpecChanged)
					{
						// With the spec unchanged, the old quantity is swapped for the new one in
						// the lock. For example, lock 5, old 2 and new 3 give a lock of 6.
						viewModel.SellClearModel.lockquantity = viewModel.SellClearModel.lockquantity - currQuantity + viewModel.Quantity;
					}
					else
					{
						// After a spec change the whole new quantity is added, and the old
						// quantity is not subtracted here.
						viewModel.SellClearModel.lockquantity = viewModel.SellClearModel.lockquantity + viewModel.Quantity;
					}
					// The goods button shows the stock still free, which is quantity minus
					// lockquantity.
					NewClassfication.UpdateGoodsBtn(viewModel.SellClearModel.goodsid.ToString(), viewModel.SellClearModel.quantity - viewModel.SellClearModel.lockquantity);
				}
			}
			UpdatePlu(p, true, false, false, true, true, "", false, null, false, false, false);
			// The customer display gets the actual unit price, the quantity and the line total as
			// text.
			CustomerDisplay.CustomDisplayOneProdInfo(p.SalePriceActual.ToString(), p.Quantity.ToString(), p.Total.ToString());
		}

		/// <summary>
		/// Runs after a cart line is removed. It refreshes the stock button and the second screen,
		/// saves the removal of the line and of its buy-gift line, then redraws the list.
		/// </summary>
		private void AfterDelete(RetailProdInfo p, RetailProdInfo buyGift, PosStackSell sellClearModel)
		{
			if (sellClearModel != null)
			{
				NewClassfication.UpdateGoodsBtn(sellClearModel.goodsid.ToString(), sellClearModel.quantity - sellClearModel.lockquantity);
			}
			// The shopping cart is only pushed to the second screen when IsDoubleScreen is 1, and
			// the chosen goods image is cleared there.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
			{
				CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, null);
				CdsMaster.ScreenGoodsImageClear(new belbebex.pos.cds.models.goods.GoodsInfo
				{
					UpdateType = GoodsUpdateType.ClearChoose,
					GoodsId = p.GoodsId.ToString()
				});
			}
			List<RetailProdInfo> deletes = new List<RetailProdInfo>
			{
				p
			};
			// A linked gift line is removed together with its source line.
			if (buyGift != null)
			{
				deletes.Add(buyGift);
			}
			this.UploadDeleteRetail(deletes);
			UpdatePlu(p, true, false, true, true, true, "", false, null, false, false, false);
		}

		/// <summary>
		/// The save runs on a thread-pool thread through delegate BeginInvoke, so the method
		/// returns at once. The caller should not change dels afterwards, since the list is read
		/// later on that thread.
		/// </summary>
		public void UploadDeleteRetail(List<RetailProdInfo> dels)
		{
			new Action(delegate
			{
				// A null or empty list saves nothing.
				if (dels != null && dels.Count > 0)
				{
					PosCalculate.SaveDelete_Detail(dels, 1, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
				}
			}).BeginInvoke(null, null);
		}

		/// <summary>
		/// Rebuilds a cart line for another goods or spec without replacing the object. A fresh
		/// entity is built from goodTemp and its pricing and flags are copied in, while Quantity
		/// stays. The old goods' promotion side lines are then trimmed, the new ids and promotion
		/// are adopted, a price is optionally asked for, and the totals are recomputed.
		/// </summary>
		public void AlterSpecGoods(RetailProdInfo originalRetail, GoodTemp goodTemp)
		{
			RetailProdInfo retailProdInfo = TradeProdBC.Instance.myProdEntity(goodTemp, "", null, false, false);
			originalRetail.BarCode = retailProdInfo.BarCode;
			originalRetail.AutoDsc = retailProdInfo.AutoDsc;
			originalRetail.FreeReason = retailProdInfo.FreeReason;
			originalRetail.FreeGoodsId = retailProdInfo.FreeGoodsId;
			originalRetail.GoodsCode = retailProdInfo.GoodsCode;
			// The spec name is added to the goods name unless StandardName is empty or "0". For
			// example, "Tea" with spec "Large" becomes "Tea(Large)".
			originalRetail.GoodsName = ((string.IsNullOrEmpty(goodTemp.StandardName) || (!string.IsNullOrEmpty(goodTemp.StandardName) && goodTemp.StandardName.Equals("0"))) ? retailProdInfo.GoodsName : (retailProdInfo.GoodsName + "(" + goodTemp.StandardName + ")"));
			originalRetail.GoodTemps = retailProdInfo.GoodTemps;
			originalRetail.IsBarCodeProd = retailProdInfo.IsBarCodeProd;
			originalRetail.IsCanDel = retailProdInfo.IsCanDel;
			originalRetail.IsCanGive = retailProdInfo.IsCanGive;
			originalRetail.IsChange = retailProdInfo.IsChange;
			originalRetail.IsChangePrice = retailProdInfo.IsChangePrice;
			originalRetail.IsAllowChangePrice = retailProdInfo.IsAllowChangePrice;
			originalRetail.IsDel = retailProdInfo.IsDel;
			originalRetail.IsDsc = retailProdInfo.IsDsc;
			originalRetail.SpecNotice = retailProdInfo.SpecNotice;
			originalRetail.DscRate = retailProdInfo.DscRate;
			originalRetail.DscTotal = retailProdInfo.DscTotal;
			originalRetail.IsDiscOpen = retailProdInfo.IsDiscOpen;
			originalRetail.IsIntCount = retailProdInfo.IsIntCount;
			originalRetail.IsPackage = retailProdInfo.IsPackage;
			originalRetail.IsPackageRetail = retailProdInfo.IsPackageRetail;
			originalRetail.IsPriceOpen = retailProdInfo.IsPriceOpen;
			originalRetail.IsPricetag = retailProdInfo.IsPricetag;
			originalRetail.IsQtyOpen = retailProdInfo.IsQtyOpen;
			originalRetail.IsScore = retailProdInfo.IsScore;
			originalRetail.IsSupply = retailProdInfo.IsSupply;
			// Taste and Description belong to the old spec and are cleared rather than copied.
			originalRetail.Taste = "";
			originalRetail.Description = "";
			originalRetail.IsTemp = retailProdInfo.IsTemp;
			originalRetail.Isweigh = retailProdInfo.Isweigh;
			originalRetail.PriceType = retailProdInfo.PriceType;
			originalRetail.PackageNotice = retailProdInfo.PackageNotice;
			originalRetail.PControl = retailProdInfo.PControl;
			originalRetail.PrimeSalePrice = retailProdInfo.PrimeSalePrice;
			originalRetail.PrimeSalePricePrim = retailProdInfo.PrimeSalePricePrim;
			originalRetail.SalePrice = retailProdInfo.SalePrice;
			originalRetail.flavor_price = retailProdInfo.flavor_price;
			originalRetail.SalePriceActual = retailProdInfo.SalePriceActual;
			originalRetail.SalePriceActualPrim = retailProdInfo.SalePriceActual;
			originalRetail.SalePricePrim = retailProdInfo.SalePricePrim;
			originalRetail.SpecNotice = retailProdInfo.SpecNotice;
			originalRetail.TakeOutPrice = retailProdInfo.TakeOutPrice;
			originalRetail.Total = retailProdInfo.Total;
			originalRetail.UnitName = retailProdInfo.UnitName;
			originalRetail.Vip1Price = retailProdInfo.Vip1Price;
			originalRetail.Vip2Price = retailProdInfo.Vip2Price;
			originalRetail.Vip3Price = retailProdInfo.Vip3Price;
			originalRetail.Vip4Price = retailProdInfo.Vip4Price;
			originalRetail.Vip5Price = retailProdInfo.Vip5Price;
			originalRetail.VipDscPrice = retailProdInfo.VipDscPrice;
			originalRetail.MljTotal = 0m;
			// GoodsId and PromotionInfo are only replaced at the end of this method, so this
			// clean-up still works on the old goods. sameGoods holds its non-gift,
			// non-package-child lines.
			List<RetailProdInfo> sameGoods = CurrUserLogin.CurrRetailProdInfo.FindAll((RetailProdInfo mm) => mm.FreeGoodsId < 1 && mm.GoodsId == originalRetail.GoodsId && !mm.IsPackageRetail);
			List<RetailProdInfo> normal = sameGoods.FindAll((RetailProdInfo mm) => !mm.IsFree && !mm.IsRefund && !mm.IsPackageRetail);
			List<RetailProdInfo> del = sameGoods.FindAll((RetailProdInfo mm) => !mm.IsFree && mm.IsDel && !mm.IsPackageRetail);
			List<RetailProdInfo> refund = sameGoods.FindAll((RetailProdInfo mm) => !mm.IsFree && !mm.IsDel && mm.IsRefund && !mm.IsPackageRetail);
			// This promotion type is the old goods' promotion. It is re-checked for the new goods
			// further down.
			int promotionType = originalRetail.PromotionInfo.PromotionType;
			if (4 == promotionType)
			{
				List<PosDietPromotionBuyGive> posDietPromotionBuyGiveList = new List<PosDietPromotionBuyGive>();
				// Only the single detail that is effective at threshold 0 is checked.
				posDietPromotionBuyGiveList.Add(originalRetail.PromotionInfo.GetEffectiveDetail<PosDietPromotionBuyGive>(0m));
				foreach (PosDietPromotionBuyGive posDietPromotionBuyGive in posDietPromotionBuyGiveList)
				{
					// The gifts still allowed are counted without the line being moved. For
					// example, 5 other units with buynum 2 and givenum 1 give 5/2 = 2 by integer
					// division, times 1, so 2 gifts.
					int allowedGiftCount = Convert.ToInt32(Math.Floor(normal.FindAll((RetailProdInfo mm) => mm.RetailLocalId != originalRetail.RetailLocalId).Sum((RetailProdInfo mm) => mm.Quantity) - del.FindAll((RetailProdInfo mm) => mm.RetailLocalId != originalRetail.RetailLocalId).Sum((RetailProdInfo mm) => mm.Quantity) - refund.FindAll((RetailProdInfo mm) => mm.RetailLocalId != originalRetail.RetailLocalId).Sum((RetailProdInfo mm) => mm.Quantity))) / Convert.ToInt32(posDietPromotionBuyGive.buynum) * Convert.ToInt32(posDietPromotionBuyGive.givenum);
					// This is the last stock record for the gift goods whose created date is
					// today, in yyyyMMdd form.
					PosStackSell posStackSell = (from mm in CurrUserLogin.CurrReadAllOpt.PosStackList
					where mm.goodsid == posDietPromotionBuyGive.givegoodsid && mm.created == DateTime.Now.ToString("yyyyMMdd")
					select mm).LastOrDefault<PosStackSell>();
					// These are the live gift lines that the old goods produced, linked through
					// FreeGoodsId.
					List<RetailProdInfo> giftRetails = CurrUserLogin.CurrRetailProdInfo.FindAll((RetailProdInfo mm) => mm.GoodsId == posDietPromotionBuyGive.givegoodsid && mm.FreeGoodsId == originalRetail.GoodsId && mm.IsFree && !mm.IsDel);
					int giftCountOnCart = 0;
					if (giftRetails.Count > 0)
					{
						// Refunded gift quantity is subtracted from what is on the cart.
						giftCountOnCart = Convert.ToInt32(giftRetails.FindAll((RetailProdInfo v) => !v.IsRefund).Sum((RetailProdInfo mm) => mm.Quantity) - giftRetails.FindAll((RetailProdInfo v) => v.IsRefund).Sum((RetailProdInfo mm) => mm.Quantity));
					}
					// Gift lines are only cut back when the cart holds more gifts than are now
					// allowed.
					if (allowedGiftCount < giftCountOnCart)
					{
						RetailProdInfo retailProdInfo2 = giftRetails.LastOrDefault<RetailProdInfo>();
						if (retailProdInfo2 != null)
						{
							if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
							{
								// In table mode only the surplus (giftCountOnCart - allowedGiftCount) is taken off the
								// last gift line. That line is marked deleted if it equals the
								// surplus exactly. If the surplus is larger than the line, nothing
								// changes.
								if (retailProdInfo2.Quantity == (decimal)(giftCountOnCart - allowedGiftCount))
								{
									retailProdInfo2.IsDel = true;
								}
								else if (retailProdInfo2.Quantity > (decimal)(giftCountOnCart - allowedGiftCount))
								{
									// Example: a line of 3 with 3 gifts on the cart and 1 allowed
									// drops to 3 - 3 + 1 = 1.
									retailProdInfo2.Quantity = retailProdInfo2.Quantity - (decimal)giftCountOnCart + (decimal)allowedGiftCount;
									retailProdInfo2.DscTotal = PosCalculate.Barcode13WeightCodeDeal(retailProdInfo2.PrimeSalePrice, retailProdInfo2.Quantity, retailProdInfo2.isWeightCode13, retailProdInfo2.isAmountCode, retailProdInfo2.Total);
								}
							}
							else
							{
								// Outside table mode the last gift line is set straight to the
								// allowed count, which may be 0. Its discount is its full value at
								// PrimeSalePrice.
								retailProdInfo2.Quantity = (decimal)allowedGiftCount;
								retailProdInfo2.DscTotal = PosCalculate.Barcode13WeightCodeDeal(retailProdInfo2.PrimeSalePrice, (decimal)allowedGiftCount, retailProdInfo2.isWeightCode13, retailProdInfo2.isAmountCode, retailProdInfo2.Total);
							}
						}
						if (posStackSell != null)
						{
							// The day's stock lock for the gift goods is released by the surplus.
							// Example: lock 4, giftCountOnCart 3, allowedGiftCount 1 gives 2.
							posStackSell.lockquantity = posStackSell.lockquantity - (decimal)giftCountOnCart + (decimal)allowedGiftCount;
						}
					}
				}
			}
			else if (6 == promotionType && originalRetail.PromotionInfo.IsExistDetail)
			{
				PosDietPromotionDiscount posDietPromotionDiscount = originalRetail.PromotionInfo.GetEffectiveDetail<PosDietPromotionDiscount>(0m);
				// These are the discounted child lines hanging under this line. Only the first one
				// is taken out of the cart, and the removal is not saved here.
				List<RetailProdInfo> discountChildLines = CurrUserLogin.CurrRetailProdInfo.FindAll((RetailProdInfo mm) => mm.GoodsId == posDietPromotionDiscount.goodsid && mm.FreeGoodsId == originalRetail.GoodsId && !mm.IsDel && mm.ParentRetailLocalId == originalRetail.RetailLocalId);
				if (discountChildLines != null && discountChildLines.Count > 0)
				{
					CurrUserLogin.CurrRetailProdInfo.Remove(discountChildLines[0]);
				}
			}
			// From this point the line takes the identity of the new entity, including a new
			// RetailLocalId and ParentRetailLocalId.
			originalRetail.ParentRetailLocalId = retailProdInfo.ParentRetailLocalId;
			originalRetail.RetailLocalId = retailProdInfo.RetailLocalId;
			originalRetail.GoodsId = retailProdInfo.GoodsId;
			originalRetail.GoodsSpecs = new List<GoodsSpec>();
			originalRetail.PromotionInfo = _tradeProdBc.CheckPromotion(retailProdInfo.GoodsId, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), retailProdInfo.IsPackage, retailProdInfo.Isweigh == "1" && retailProdInfo.PriceType == "0", null, false);
			// A price is only entered when the new goods allows price change and its promotion
			// type is not 11.
			if (originalRetail.IsChangePrice && originalRetail.PromotionInfo.PromotionType != 11)
			{
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
				{
					using (FrmNewPricePutIn frmNewPricePutIn = new FrmNewPricePutIn(goodTemp, 0))
					{
						frmNewPricePutIn.Tag = originalRetail.GoodsName;
						string tmpVipPrice = "";
						string backupOldVipPrice = originalRetail.VipPrice;
						// The member policy picks the starting price. Policy 0 uses SalePrice,
						// policy 2 uses GetRelayVipPrice, and any other value, null included, uses
						// the discount rate.
						if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
						{
							int? preferentialpolicy = CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy;
							if (preferentialpolicy == 0)
							{
								frmNewPricePutIn.SalePrice = originalRetail.SalePrice;
							}
							else if (preferentialpolicy.GetValueOrDefault() == 2)
							{
								frmNewPricePutIn.SalePrice = originalRetail.GetRelayVipPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
								tmpVipPrice = originalRetail.VipPrice;
							}
							else
							{
								decimal? discountrate = CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate;
								if (discountrate.HasValue && originalRetail.IsDiscOpen)
								{
									// Example: PrimeSalePrice 20 and discountrate 85 give 20 -
									// round(20×0.15, 2) = 17.
									decimal vdp = originalRetail.PrimeSalePrice - Math.Round(originalRetail.PrimeSalePrice * ((100m - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate)) / 100m), 2, MidpointRounding.AwayFromZero);
									frmNewPricePutIn.SalePrice = vdp;
									tmpVipPrice = vdp.ToString("0.##");
								}
								else
								{
									frmNewPricePutIn.SalePrice = originalRetail.SalePrice;
								}
							}
						}
						else
						{
							frmNewPricePutIn.SalePrice = originalRetail.SalePrice;
						}
						// On OK the price typed in the dialog is read back from its Tag and
						// becomes both SalePrice and PrimeSalePrice.
						if (frmNewPricePutIn.ShowDialog(NewClassfication.FindForm()) == DialogResult.OK)
						{
							originalRetail.SalePrice = Convert.ToDecimal(frmNewPricePutIn.Tag);
							originalRetail.PrimeSalePrice = originalRetail.SalePrice;
							originalRetail.VipPrice = tmpVipPrice;
						}
						else
						{
							originalRetail.VipPrice = backupOldVipPrice;
							// On cancel the method leaves early. The line keeps the copied values
							// and new ids, and the totals below are not recomputed.
							return;
						}
					}
				}
				else
				{
					decimal salePrice2;
					// VipPrice is cleared and is only set again in the discount-rate branch.
					originalRetail.VipPrice = "";
					if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
					{
						int? preferentialpolicy = CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy;
						if (preferentialpolicy == 0)
						{
							salePrice2 = originalRetail.SalePrice;
						}
						else if (preferentialpolicy.GetValueOrDefault() == 2)
						{
							salePrice2 = originalRetail.GetRelayVipPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
						}
						else
						{
							decimal? discountrate = CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate;
							if (discountrate.HasValue && originalRetail.IsDiscOpen)
							{
								salePrice2 = originalRetail.PrimeSalePrice - Math.Round(originalRetail.PrimeSalePrice * ((100m - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate)) / 100m), 2, MidpointRounding.AwayFromZero);
								originalRetail.VipPrice = salePrice2.ToString("0.##");
							}
							else
							{
								salePrice2 = originalRetail.SalePrice;
							}
						}
					}
					else
					{
						salePrice2 = originalRetail.SalePrice;
					}
					originalRetail.SalePrice = salePrice2;
					originalRetail.PrimeSalePrice = originalRetail.SalePrice;
				}
			}
			originalRetail.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(originalRetail.PrimeSalePrice, originalRetail.Quantity, originalRetail.isWeightCode13, originalRetail.isAmountCode, originalRetail.Total) - PosCalculate.Barcode13WeightCodeDeal(originalRetail.SalePrice, originalRetail.Quantity, originalRetail.isWeightCode13, originalRetail.isAmountCode, originalRetail.Total);
			// The discount rate applies to SalePrice only and the flavor extra is added at full
			// price. For example, SalePrice 10, DscRate 90 and flavor 2 give 11.
			originalRetail.SalePriceActual = originalRetail.SalePrice * originalRetail.DscRate / 100m + originalRetail.flavor_price;
			decimal actualTotal = Math.Abs(originalRetail.Quantity * originalRetail.SalePriceActual);
			// Total briefly holds the gross value so that DscTotal can be taken from it.
			// Continuing the example with quantity 3, the gross is 36, the net is 33 and DscTotal
			// is 3. Total is then set to the net value.
			originalRetail.Total = (originalRetail.SalePrice + originalRetail.flavor_price) * originalRetail.Quantity;
			originalRetail.DscTotal = originalRetail.Total - actualTotal;
			originalRetail.Total = originalRetail.SalePriceActual * originalRetail.Quantity;
		}
	}
}
