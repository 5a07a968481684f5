/*
 * Handles the cashier's cart rows on the main trade screen: totals, moving the row selection,
 * adding a product, deleting a line with its linked lines, entering uncoded goods, hanging the
 * current order, and opening the cash drawer through the bank card interface. Most methods read
 * and write the shared session in CurrUserLogin: CurrRetailProdInfo and _retailProdInfo hold the
 * cart lines, and CurrReadAllOpt holds the options and stock lists. Options such as IsExpend,
 * SaleEdition and IsLaunchTable choose between the classic list view (_retailListProdView) and the
 * expanded commodity view (_newCommodity), and decide whether table-service rules apply. Changes
 * to the cart are pushed through UpdatePlu and PosCalculate. Deletions and hung orders are then
 * saved, mirrored to the customer display, and removed from the waiting order.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime;
using System.Text;
using System.Windows.Forms;
using belbebex.pos.utils;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.goods.models;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.goods;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.Interfaces;


namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmNewMainController
    {
        /// <summary>
        /// Resets the three ref totals to zero, then sums over every line in the list, deleted
        /// lines included. Free lines are priced at flavor_price and the others at SalePriceActual.
        /// Refund lines subtract their amount but still add their quantity to CountN. For example,
        /// a 2 × 10 sale line plus a 1 × 5 refund line gives Total 15 and CountN 3.
        /// </summary>
        private void GetCurrTotal(ref decimal CountN, ref decimal Total, ref decimal DscTotal, List<RetailProdInfo> list)
        {
            CountN = decimal.Zero;
            Total = decimal.Zero;
            DscTotal = decimal.Zero;
            foreach (RetailProdInfo info in list)
            {
                if (!info.IsFree)
                {
                    if (info.IsRefund)
                    {
                        Total -= info.SalePriceActual * info.Quantity;
                    }
                    else
                    {
                        Total += info.SalePriceActual * info.Quantity;
                    }
                }
                else if (info.IsRefund)
                {
                    Total -= info.flavor_price * info.Quantity;
                }
                else
                {
                    Total += info.flavor_price * info.Quantity;
                }
                CountN += info.Quantity;
                // DscTotal is a plain sum of each line's DscTotal, whether or not the line is free
                // or refunded.
                DscTotal += info.DscTotal;
            }

        }
        public void CalTotal(bool CustShowFlag, bool IsAllow = true)
        {
            // The whole total is computed by PosCalculate from the session cart. The IsAllow
            // parameter is not used here.
            PosCalculate.CalTotal(CustShowFlag, CurrUserLogin.CurrRetailProdInfo);
        }


        public void btnUp_Click(object sender, EventArgs e)
        {
            // The classic list view handles scrolling unless the expanded layout is on with
            // SaleEdition 0. In that case the expanded view is used, but only when it exists. With
            // IsExpend on and any other SaleEdition value, neither branch moves a row.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend || CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
            {
                _retailListProdView.UpProdGridView();
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
            {
                _newCommodity.UpProdGridView();
            }
            // Focus goes back to the classic list view after either branch, so keyboard input
            // keeps going to the cart grid.
            if (_retailListProdView.CanFocus)
            {
                _retailListProdView.Focus();
            }
        }


        public void btnDown_Click(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend || CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
            {
                _retailListProdView.DownProdGridView();
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
            {
                    // In table-service mode, scrolling down does not move the expanded view.
                    // Scrolling up has no such check.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
				{
                    _newCommodity.DownProdGridView();
                }
            }
            if (_retailListProdView.CanFocus)
            {
                _retailListProdView.Focus();
            }
        }

		public RetailProdInfo AddProd(GoodTemp goodTemp, bool isnew = false, Form ownerForm = null)
        {
            // AddEntity gets a zero price and discount and an isChange of 1. This leaves the price
            // and any promotion to be taken from goodTemp. recOrder is passed by ref but is not
            // read afterwards.
            int recOrder = 0;
            decimal price = decimal.Zero;
            decimal dsc = decimal.Zero;
            int isChange = 1;
            RetailProdInfo p = this._tradeProdBc.AddEntity(isChange, goodTemp, "", isnew, price, dsc, ref recOrder, false, "","",decimal.Zero);
            if (p != null)
            {
                // The condition is true for any product except the configured uncoded goods,
                // including when no uncoded goods exists at all. Only real products are handed to
                // AI learning, and only when a handler is attached and IsRealTime is set.
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && p.GoodsCode != CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodscode || CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods == null)
                {
                    if (OnAIChooseGoods != null && IsRealTime)
                    {
                        _log.Debug("点击了商品之后，准备ai学习");
                        OnAIChooseGoods.Invoke(this, p);
                    }
                }
                // Once the line exists, UpdatePlu refreshes the grids and totals. On a null
                // result, nothing is refreshed and null is returned to the caller.
                UpdatePlu(p, false, false, false, true, true, "", true,
					ownerForm: ownerForm);
            }
            else
            {
                _log.Debug("点击了商品之后，p是个null");
            }
            return p;
        }
        /// <summary>
        /// 获取当前选择的商品信息
        /// </summary>
        /// <returns></returns>
        public RetailProdInfo GetselectGoodsInfo()
        {
            // A selection is only meaningful in the return, trade and prepackaged steps. Any other
            // Mstep value gives null.
            if (CurrUserLogin.Mstep != "退货" && CurrUserLogin.Mstep != "交易" && CurrUserLogin.Mstep != "预包装")
            {
                return null;
            }
            RetailProdInfo info;
			// -999 is the sentinel that _newCommodity.SelectionRowIndex returns when no row is
			// selected.
			int rowindex = -999;
			// Only the expanded layout with SaleEdition 0 and TableFastCollectmoney off uses a row
			// index from the expanded view. Every other setting takes the selected line directly
			// from the classic list view.
			if (!(!CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0))
            {
                info = _retailListProdView.SelectionRowIndex;
                return info;
            }
            else
            {
                rowindex = _newCommodity.SelectionRowIndex;
                if (rowindex == -999) return null;
                try
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0)
                    {
                        // The index counts only visible lines: lines not deleted, plus package
                        // members when IsShowPackDetail is on. This matches the rows the expanded
                        // view shows. ElementAtOrDefault returns null for an index past the end
                        // instead of throwing.
                        info = _retailProdInfo.FindAll(item => !item.IsDel && (!item.IsPackageRetail || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail)).ElementAtOrDefault(rowindex);
                    }
                    else
                    {
                        info = null;
                    }
                }
                catch (Exception e)
                {
                    _log.Error(nameof(GetselectGoodsInfo), e);
                    info = null;
                }
            }
            return info;
        }
        public void DeleteRow(Form ownerForm)
        {
            // Deleting a line needs the cashier right checked here, and the check may prompt over
            // ownerForm. Without it, a "no permission" message is shown.
            if (!CurrCashier.GetCashierRight(AuthorityRight.hangqing, true, ownerForm))
            {
                WindowsControl.ShowTextWindows(ownerForm, "无此权限无法进行操作");
                return;
            }

            RetailProdInfo _rInfo;
            try
            {
                _rInfo = GetselectGoodsInfo();
            }
            catch (Exception e)
            {
                _log.Error("DeleteRow", e);
                _rInfo = null;
            }

            if (_rInfo == null)
                return;

            // Lines with a non-zero status, package members, and isTiWeight lines pass through
            // this block. Only the three cases below block the deletion. An isTiWeight line that
            // matches none of them goes on to the next checks.
            if(_rInfo.Status != 0 || _rInfo.IsPackageRetail || _rInfo.isTiWeight)
			{
                if(_rInfo.Status == 1  && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
				{
                    WindowsControl.ShowTextWindows(ownerForm, "已落单商品不允许删除  请使用退货功能进行退菜");
                    return;

                }
                if (_rInfo.Status == 2 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    WindowsControl.ShowTextWindows(ownerForm, "已支付状态不允许删除");
                    return;

                }
                if (_rInfo.IsPackageRetail)
				{
                    WindowsControl.ShowTextWindows(ownerForm, "套餐明细不允许删除");
                    return;

                }
            }

			// A line marked as not deletable is refused. The message depends on its promotion
			// type: 4 is buy-and-get-gift and 6 is the odd-even promotion.
			if (!_rInfo.IsCanDel)
			{
				if (_rInfo.PromotionInfo.PromotionType == 4)
				{
					WindowsControl.ShowTextWindows(ownerForm, "买赠商品不允许被删除！");
			        return;
				}

				if (_rInfo.PromotionInfo.PromotionType == 6)
				{
					WindowsControl.ShowTextWindows(ownerForm, "奇偶促销商品不允许被删除！");
					return;
				}

				WindowsControl.ShowTextWindows(ownerForm, "商品不允许被删除！");
				return;
			}
            bool needcancelJhtguan = false;
            // A group-buy coupon already redeemed on this line is cancelled on the server first.
            // If the cancel fails, the deletion stops before any cart line has been changed. On
            // success, the coupon price, codes and discount are cleared from the line, and the
            // group-buy state is saved again after the deletion.
            if (!string.IsNullOrEmpty(_rInfo.JHTGCode))
            {
                JObject joCoupnCancel = JsonUtil.JsonToJObject(PosApi.JHTGCancelCoupn(_rInfo.JHTGWayCode, _rInfo.JHTGCode, CurrUserLogin.CurrSaleTradeInfo.LsNo));
                // isSuccess is compared with the exact string "True", while cancelStatus is
                // lower-cased before it is compared.
                if ("True".Equals((string)joCoupnCancel["isSuccess"]))
                {
                    JObject jo = (JObject)joCoupnCancel["data"];
                    if ("true".Equals(jo["cancelStatus"].ToString().ToLower()))
                    {
                        FrmHelper.ShowOkDialog(NewClassfication.FindForm(), "前置核销商品团购券已成功回退。", false);
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(NewClassfication.FindForm(), "前置核销商品团购券回退失败，商品删除失败。", false);
                        return;
                    }
                }
                else
                {
                    FrmHelper.ShowOkDialog(NewClassfication.FindForm(), "前置核销商品团购券回退失败，商品删除失败。", false);
                    return;
                }
                _rInfo.CoupnSalePrice = decimal.Zero;
                _rInfo.JHTGCode = "";
                _rInfo.JHTGWayCode = "";
                _rInfo.CoupnDsc = decimal.Zero;

                needcancelJhtguan = true;
            }

            //计算电子称重量总和
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && _rInfo.Isweigh == "1")
            {
                // The line quantity is converted into kilograms from its unit so that it can be
                // subtracted from the scale total.
                decimal quantity = UnitConverWeightAndPrice.UnitCattyConverKg(_rInfo.UnitName, _rInfo.Quantity);

                decimal paramDecimal = decimal.Zero;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling)
                {
                    var nGoodsId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(delegate (Item info) { return info.id == _rInfo.GoodsId; }).FirstOrDefault();//反称组件
                    if(nGoodsId != null)
                    {
                        paramDecimal = Convert.ToDecimal(nGoodsId.GoodTare);
                    }
                }
                // The scale's running total drops by the deleted line's weight in kilograms plus
                // the tare of this line's goods (matched by id). For example, 1.5 kg
                // on the line with a 0.2 tare takes 1.7 off BalanceLastWeight.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight - quantity - paramDecimal;
            }

            // The line is first marked deleted with trade flag D and IsChange set. Only a DetailId
            // above zero, meaning a stored detail, is queued for removal from the waiting order.
            _rInfo.IsDel = true;
            List<int> delProdInfos = new List<int>();
            if (_rInfo.DetailId > 0)
            {
                delProdInfos.Add(_rInfo.DetailId);
            }
            _rInfo.TradeFlag = "D";
            _rInfo.IsChange = true;
            // For buy-and-get-gift lines, the gift line linked through ParentRetailLocalId is deleted
            // too. If the gift is a package, its package members, which share its DetailLocalCode,
            // go with it.
            if (_rInfo.PromotionInfo.PromotionType == 4)
            {
                RetailProdInfo info = (from item in CurrUserLogin.CurrRetailProdInfo where (!item.IsDel && item.ParentRetailLocalId == _rInfo.RetailLocalId) select item).FirstOrDefault<RetailProdInfo>();
                if (info != null)
                {
                    info.IsDel = true;
                    if (info.DetailId > 0)
                    {
                        delProdInfos.Add(info.DetailId);
                    }
                    info.TradeFlag = "D";
                    info.IsChange = true;
                    if (info.IsPackage)
                    {
                        (from item in CurrUserLogin.CurrRetailProdInfo where (!item.IsDel && item.DetailLocalCode == info.DetailLocalCode) select item).ToList().ForEach(delegate (RetailProdInfo item)
                        {
                            item.IsDel = true;
                            if (item.DetailId > 0)
                            {
                                delProdInfos.Add(item.DetailId);
                            }
                            item.TradeFlag = "D";
                            item.IsChange = true;
                        });
                    }
                }
            }
            // For stock-limited goods, the locked quantity drops by the deleted quantity. The sign
            // is reversed in return mode or for a refund line, so deleting a refund of 3 raises
            // lockquantity by 3. Package lines are skipped here.
            PosStackSell stack2 = null;
            if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0 && !_rInfo.IsPackage)
            {
                stack2 = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(delegate (PosStackSell item)
                {
                    return item.goodsid == _rInfo.GoodsId;
                });
                if (stack2 != null)
                {
                    stack2.lockquantity -= _rInfo.Quantity * ((CurrUserLogin.Mstep == "退货") || _rInfo.IsRefund ? -1 : 1);
                }
            }

            // Every live line that shares this stored DetailId (above 0; new lines have 0) is deleted
            // as well. A package line also
            // takes all package members whose ParentRetailLocalId is its RetailLocalId. Only ids above zero are queued
            // for removal from the waiting order.
            foreach (RetailProdInfo info3 in CurrUserLogin.CurrRetailProdInfo.FindAll(delegate (RetailProdInfo item)
            {
                // _rInfo is already marked deleted, so !item.IsDel keeps it out of this loop. Only
                // other lines that share its DetailId are caught.
                return (!item.IsDel && item.DetailId > 0 && (item.DetailId == _rInfo.DetailId));
            }))
            {
                info3.IsDel = true;
                if (info3.DetailId > 0)
                {
                    delProdInfos.Add(info3.DetailId);
                }
                if (info3.IsPackage)
                {
                    foreach (RetailProdInfo info4 in CurrUserLogin.CurrRetailProdInfo.FindAll(delegate (RetailProdInfo item)
                    {
                        return (!item.IsDel && (item.IsPackage && (item.ParentRetailLocalId == info3.RetailLocalId)));
                    }))
                    {
                        info4.IsDel = true;
                        if (info4.DetailId > 0)
                        {
                            delProdInfos.Add(info4.DetailId);
                        }
                    }
                }
            }
            this.ViaBtnDelete = true;
            // The neighbour to focus next is chosen from the cart with deleted lines removed but
            // _rInfo kept, so _rInfo still has an index. For example, deleting B from [A, B, C]
            // focuses C. Deleting C focuses B. Deleting the only line gives "".
            var newRetailProdInfo = _retailProdInfo.Where(item => !item.IsDel || item == _rInfo).ToList();
            int index = newRetailProdInfo.IndexOf(_rInfo);
            string forceId =
                    (newRetailProdInfo.Count - 1 > index)
                    ? newRetailProdInfo[index + 1].RetailLocalId
                    :
                        (newRetailProdInfo.Count == 1) ? "" : newRetailProdInfo[index - 1].RetailLocalId;
            // UpdatePlu runs while _rInfo and the lines marked with it are still in
            // _retailProdInfo. The lines are physically removed only after the grid and totals
            // have been refreshed.
            UpdatePlu(_rInfo, true, false, true, true, true, forceId, false,
				ownerForm: ownerForm);

            // The package children are collected before RemoveAll runs. After that they are only
            // reachable through packageChildren, which is passed to SaveDelete_Detail together with the
            // deleted line.
            List<RetailProdInfo> packageChildren = (from item in _retailProdInfo.FindAll(delegate (RetailProdInfo item)
            {
                return (!item.IsDel && (item.ParentRetailLocalId == _rInfo.RetailLocalId));
            }) select item).ToList<RetailProdInfo>();
            if ((packageChildren != null) && (packageChildren.Count > 0))
            {
                _retailProdInfo.RemoveAll(delegate (RetailProdInfo item)
                {
                    return (!item.IsDel && (item.ParentRetailLocalId == _rInfo.RetailLocalId));
                });
            }
            if (_rInfo.IsPackage)
            {
                // For a package line, every deleted line that shares its DetailId is removed too,
                // including the members marked in the loop above.
                _retailProdInfo.RemoveAll(delegate (RetailProdInfo item)
                {
                    return (item.IsDel && (item.DetailId == _rInfo.DetailId));
                });
            }
            _retailProdInfo.RemoveAll(delegate (RetailProdInfo item)
            {
                return (item.IsDel && (item.RetailLocalId == _rInfo.RetailLocalId));
            });
            try
            {
                // delRetailProdInfo is a shared buffer. It is cleared only after SaveDelete_Detail
                // succeeds, so if the save throws, the lines stay in it and are sent again with
                // the next deletion.
                delRetailProdInfo.Add(_rInfo);
                if ((packageChildren != null) && (packageChildren.Count > 0))
                {
                    delRetailProdInfo.AddRange(packageChildren);
                }
                if (delRetailProdInfo.Count > 0)
                {
                    PosCalculate.SaveDelete_Detail(delRetailProdInfo, 1, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                }
                delRetailProdInfo.Clear();
            }
            catch (Exception e)
            {
                _log.Error("删除数据传入后台发生故障", e);
            }

            // The goods button shows the stock quantity minus the quantity still locked. The last
            // stock entry for this product is used for the display. stack2 may be a different
            // entry from this one, and its lockquantity counts as zero when it is null.
            PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(delegate (PosStackSell info) { return info.goodsid == _rInfo.GoodsId; }).LastOrDefault();//反称组件
            if (PosStackSellForGood != null)
                NewClassfication.UpdateGoodsBtn(PosStackSellForGood.goodsid.ToString(), (PosStackSellForGood.quantity - (stack2 == null ? decimal.Zero : stack2.lockquantity)));

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                // The second screen gets the whole session cart again and drops this product's
                // highlighted image.
                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);

                CdsMaster.ScreenGoodsImageClear(new GoodsInfo()
                {
                    UpdateType = GoodsUpdateType.ClearChoose,
                    GoodsId = _rInfo.GoodsId.ToString()
                });
            }

            WindowsControl.ShowTextWindows(ownerForm, "商品删除成功");
            belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
            if (needcancelJhtguan)
            {
                // This runs only after a successful coupon cancel, once the cart no longer holds
                // the cancelled coupon.
                JHTGPowerDownSave(false);
            }

            if (delProdInfos != null && 0 < delProdInfos.Count)
            {
                // Waiting-order details are deleted last, using every stored DetailId collected
                // during the cascade.
                this._tradeProdBc.DeleteWaitingOrderGoods(delProdInfos, false);
            }
        }
        public void UnCodeGoodsClick(object sender, EventArgs e)
        {
            try
            {
                // "142" is the cashier right code checked for uncoded goods.
                if (!CurrCashier.GetCashierRight("142", true))
                {
                    WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "无此权限无法进行操作");
                    return;
                }
                _log.Debug("页面点击了【无码商品】按钮");
                // When uncoded goods is configured, a button and a GoodTemp are built from it. The
                // result is then fed through the normal product-button path. If uncoded goods is
                // not configured, the goods is created on the server instead.
                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                {
					mGoodsBtn = new GoodsBtn();
                    mGoodsBtn.GoodsName = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodsname;
                    mGoodsBtn.Price = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.saleprice;
                    mGoodsBtn.IsUncodedGoods = true;
                    GoodTemp tempgoods = new GoodTemp(CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods);//包含了各种信息以及促销，与正常走流程一样
                    tempgoods.isAllowVipDiscount = true;
                    tempgoods.IsDscOpen = true;
                    // The dialog is seeded with the configured price. Its weight option is shown
                    // only when the goods is weighed.
                    using (FrmNewInput frmInput = new FrmNewInput(mGoodsBtn.Price, tempgoods.Toweigh == 1))//传询价输入框 输入price提示价格 不是称重商品隐藏称重选项
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            frmInput.Title = "临时菜品";
						}
                        else
						{
                            frmInput.Title = "无码商品";
						}

                        // In table-service mode, the entered name replaces the product name.
                        if (frmInput.ShowDialog(this.NewClassfication.FindForm()) == DialogResult.OK)
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !string.IsNullOrEmpty(frmInput.GoodsName))
                            {
                                tempgoods.ProdName = frmInput.GoodsName;
							}
                            decimal price, weight;
                            // A value that fails to parse leaves the price or quantity taken from
                            // the uncoded goods. A parsed price sets both the sale price and the
                            // original price.
                            if (decimal.TryParse(frmInput.Price, out price))
                            {
                                tempgoods.SalePrice = price;
                                tempgoods.PrimeSalePrice = price;//临时菜品应该是原价，不应该有促销
                            }
                            if (decimal.TryParse(frmInput.Weight, out weight))
                            {
                                tempgoods.Quantity = weight;
                            }
                            tempgoods.Toweigh = frmInput.cboxIsWeight.Checked ? 1 : 0;
                            // The promotion is looked up again after the input, with member
                            // pricing depending on whether a member code is on the current trade.
                            tempgoods.PromotionInfo = _tradeProdBc.CheckPromotion(tempgoods.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode), tempgoods.IsPackage, tempgoods.isAllowVipDiscount);
                            mGoodsBtn.Tag = tempgoods;
                            // For weighed goods, the scale panel is primed with the unit price and
                            // the total. The total is the current scale weight × unit price,
                            // formatted to two decimals: 1.25 × 8 gives "10.00". UnitPrice is
                            // finally shown with up to two decimals.
                            if (tempgoods.Toweigh == 1)//是称重的商品
                            {
                                var price1 = GetWeightUnitPriceByGoodsTemp(tempgoods);
                                _posWeigh.UnitPrice = price1.ToString();
                                _posWeigh.TotalAmount = (Convert.ToDecimal(_posWeigh.Weight) * price1).ToString("0.00");
                                _posWeigh.UnitPrice = price1.ToString("0.##");
                                _posWeigh.Tag = mGoodsBtn;
                            }
                            // The button is handled as if the cashier had clicked a product
                            // button. Its Tag carries the prepared GoodTemp.
                            NewClsProdController.GetInstance().BodyButtonClick(mGoodsBtn, e);

                        }
                    }
                }
                else
                {
                    string message = "当前档案没有无码商品，请点击确定快速新增无码商品，新增商品将需要花费些许时间，请耐心等待";
                    FrmHelper.ShowOkDialog(NewClassfication.FindForm(), message);

                    // The server creates the uncoded goods. Its single data object is wrapped in a
                    // JArray so that the shared goods parser can read it. The first parsed item
                    // becomes the session's uncoded goods and is saved locally through PosWebBC.
                    JObject joUnCodedGoods = JsonUtil.JsonToJObject(PosApi.SaveUnCodeGoods());
                    if ("SUCCESS".Equals((string)joUnCodedGoods["result"]))
                    {
                        JToken result = joUnCodedGoods["data"];
                        JArray data = new JArray();
                        data.Add(result);
                        List<Item> goodses = PosJsonPub.GetGoodsFromJArray(data);
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods = goodses.FirstOrDefault();
                        if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
						{
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == true)
							{
                                // In table-service mode, the new goods is renamed for the session
                                // to the temporary-dish label.
                                CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodsname = "临时菜品";
							}
						}

                        PosWebBC pwBC = new PosWebBC();
                        pwBC.DoUnCodeGoodses(CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods);

                        // Only the goods record is created here. The cart does not change, so the
                        // next click goes through the dialog branch above.
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "无码商品，新增成功");
                    }
                    else
                    {
                        string message2 = "新增失败：" + (string)joUnCodedGoods["error"];
                        WindowsControl.ShowTextWindows(NewClassfication.FindForm(), message2);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in either branch is logged and swallowed, leaving the screen as it
                // was.
                _log.Error(" 点击无码商品：UnCodeGoodsClick：",ex);
            }
        }
        /// <summary>
        /// 挂单
        /// </summary>
        /// <param name="ownerForm"></param>
        public void RemainProd(Form ownerForm, int OldrnoN = 0)
        {
            string orderno;
            string remark = CurrUserLogin.Description;
            string str;
            // rpc writes the hung order from the list view. It returns the new order number and,
            // on failure, a message in str.
            bool resb = rpc.RemainProdWrite(_retailListProdView, OldrnoN, out str, out orderno);
            // Deep-copies the live lines before the cart is cleared below. Printing and saving
            // then work on this snapshot, and later changes to the cart cannot reach them.
            var paramlist = JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).ToList());
            if (resb)
            {
                if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => (!x.IsDel && !string.IsNullOrEmpty(x.JHTGCode))).Count > 0)
                {
                    // Group-buy state is saved once more if any live line still carries a coupon
                    // code.
                    JHTGPowerDownSave(true);
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintHangUp)
                {
                    PosPrintController PrintController = new PosPrintController();
                    Action act = () =>
                    {
                        PrintController.PrintRemainProd(orderno, remark, paramlist);
                    };
                    // The hung-order receipt is printed on a thread-pool thread, so the till does
                    // not wait for the printer.
                    act.BeginInvoke(null, null);
                }
                PosCalculate.SaveDelete_Detail(paramlist, 3, orderno, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                // After saving, the customer type, member, desk and guide are reset, and both
                // views are emptied. This leaves the till ready for a new trade.
                CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                _retailProdInfo.Clear();
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend || CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
                {
                    _retailListProdView.SetBindingSource("", false);
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
                {
						_newCommodity.SetBindingSource("", false);
                  
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    CdsMaster.Clear();
                }
            }
            else
            {
                // On failure, the cart is kept and the message returned by RemainProdWrite is
                // shown in a confirm dialog.
                string msg = str;
                FrmNewConfirmDialog dlgcancel = new FrmNewConfirmDialog(true, true, false);
                dlgcancel.SetInit(msg, false);
                dlgcancel.ShowDialog(ownerForm);
            }
        }

        /// <summary>
        /// 取单
        /// </summary>
        public int HaveRemainProd()
        {
			// Returns the count that rpc reports for hung orders waiting to be recalled.
			return rpc.RemainProdCount();
		}

        public void RefreshBodyData()
        {
            _ClsProdController.RefreshBodyData();
        }
        public void RefeshAllData()
        {
            _ClsProdController.RefeshCatData();
        }

        /// <summary>
        /// 强开钱箱
        /// </summary>
        /// <returns></returns>
        public bool OpenYinLian()
        {
            try
            {
                // The request is a fixed-width text: tenant code and cashier code are each padded
                // to 10 characters, followed by the fixed fields that come after them.
                string F2 = CurrUserLogin.PosTenantCode.PadRight(10, ' '); //TENANTID
                string F3 = CurrUserLogin.CurrentUserRight.CashierCode.PadRight(10, ' ');//CASHIERID
                string F7 = "0"; //CARDNO
                string F11 = "000000000000";
                string packString = F2 + F3 + F7 + F11;

                byte[] reqData = System.Text.Encoding.Default.GetBytes(packString);
                // The bank interface fills a 40-byte response buffer. Only its first two
                // characters, the return code, are read.
                byte[] resData = new byte[40];

                PosWeb.CreditTrans.creditTrans(reqData, resData);

                string resrtcode = System.Text.Encoding.Default.GetString(resData).Substring(0, 2);

                // Any return code other than "00", and any exception, gives false, and the error
                // is logged.
                if (resrtcode != "00")
                {
                    _log.Error("bankpos 接口返回错误码 " + resrtcode);
					return false;
				}
                return true;
            }
            catch (Exception e)
            {
                _log.Error("OpenYinLian 异常", e);
                return false;
            }
		}

        public void UpdateProd(RSum sum)
        {
            try
            {
                string str;
                // Updates the recalled order from the list view. Any error is logged, and the
                // message in str is not read.
                rpc.RemainProdUpdate(_retailListProdView, sum, out str);
            }
            catch (Exception ex)
            {
                _log.Error("FrmNewMainController页面 UpdateProd 方法 修改保存取单前单据 报错", ex);
            }
        }
        /// <summary>
        /// 刷前端现实
        /// </summary>
        public void RefreshShow()
        {
            _ClsProdController.RefreshBodyShow();
        }

        internal void CallBackAfterClickProd()
        {
            // Runs the real-time text-clearing callback after a product click, if one is attached.
            if (ClearTextInRealTimeAction != null)
            {
                ClearTextInRealTimeAction();
            }
        }
    }
}
