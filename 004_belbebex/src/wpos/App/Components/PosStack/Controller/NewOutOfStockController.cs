/*
 * Drives the sell-clear goods grid. One shared controller is bound to a NewClassification view and
 * fills it with first-level categories from the cache. It also handles clicks on the view's goods
 * buttons. A click resolves the goods to one specification and asks for a quantity, prefilled from
 * the cached PosStackSell list. It then saves, creates or deletes that record through PosConfigBC,
 * keeps CurrUserLogin.CurrReadAllOpt.PosStackList in step, and repaints the button.
 * GetInstance(view) must bind a view before InitpCenterRight, IsRefresh or BodyButtonClick run,
 * because all three use the bound view.
 */
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Transactions;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.Service.melnolia.Cache;

namespace belbebex.wpos.App.Components.PosStack.Controller
{
    public class NewOutOfStockController
    {
        private NewClassification _clsProdView;
        /// <summary>
        /// Created when the class is first used. Every GetInstance call returns this same object,
        /// so the bound view and the PosConfigBC instance are shared by all callers.
        /// </summary>
        private static NewOutOfStockController _singlton = new NewOutOfStockController();
        /// <summary>
        /// Private, so the only instance is the one held in _singlton.
        /// </summary>
        private NewOutOfStockController()
        {

        }
        List<Thread> _threads = new List<Thread>();
        PosConfigBC _posConfigBc = new PosConfigBC();


        public static NewOutOfStockController GetInstance()
        {
            return _singlton;
        }

        /// <summary>
        /// Rebinds the shared instance to the given view. Because there is only one instance, a
        /// later call with another view replaces it for every holder.
        /// </summary>
        public static NewOutOfStockController GetInstance(NewClassification mclsProdView)
        {
            _singlton._clsProdView = mclsProdView;
            return _singlton;
        }

        /// <summary>
        /// Copies the category mode, goods image mode and button font size into the view before
        /// SetInitData, so the grid is built with those settings. The category whose id is -9900 is
        /// left out of the first-level list.
        /// </summary>
        public void InitpCenterRight()
        {
            _clsProdView.CategoryShowModeEnum = CurrCache.currCategoryMode;
            _clsProdView.ShowModeEnum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
            _clsProdView.FontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
            _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels.FindAll(x => x.FirstCategory.id != -9900));
        }

        /// <summary>
        /// Handles a goods button click. Nothing changes if the current retail list holds rows, if
        /// the sender is not a GoodsBtn or has no GoodTemp in its Tag, if the goods Status is 1, or
        /// if the goods is weighed.
        /// </summary>
        public void BodyButtonClick(object sender, EventArgs e)
        {
            PosStackSell stock = null;
            GoodsBtn btn = sender as GoodsBtn;
            if (CurrUserLogin.CurrNewRetailListProdView != null && CurrUserLogin.CurrNewRetailListProdView.Rows > 0)
            {
                // Tells the operator the list holds goods and must be cleared first, then stops.
                string str = "列表存在商品，请先清空再沽清！";
                FrmNewConfirmDialog dia = new FrmNewConfirmDialog(true, true, false);
                dia.SetInit(str, false, false);
                dia.ShowDialog(_singlton._clsProdView.FindForm());
                return;
            }
            if (btn != null)
            {
                GoodTemp goods = btn.Tag as GoodTemp;
                if (goods != null)
                {
                    if (goods.Status == 1)
                    {
                        return;
                    }
                    if (goods.Toweigh == 1)
                    {
                        //判断是否是称重
                        string strMsg = "目前称重商品无法进行沽清设置！";
                        FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
                        frm.SetInit(strMsg, false, false);
                        frm.ShowDialog(_singlton._clsProdView.FindForm());
                        return;
                    }

                    GoodTemp goodTemp = new GoodTemp();
                    List<GoodTemp> listStand = GetGoodStandard.GetGoodsStandard(goods.Id);
                    // With two or more specifications the operator picks one in a dialog, and
                    // cancelling aborts the click. With fewer, the first entry is used.
                    if (listStand.Count >= 2)
                    {
                        FrmNewSpecifications frn = new FrmNewSpecifications(listStand, goods.Id);
                        frn.IsSetSpecAmount = 1;
                        if (frn.ShowDialog(_singlton._clsProdView.FindForm()) == DialogResult.OK)
                        {
                            goodTemp = frn.Tag as GoodTemp;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        goodTemp = listStand.FirstOrDefault();
                    }
                    FrmNewNumPutIn_TwoInputLine num = new FrmNewNumPutIn_TwoInputLine(goodTemp.Id);
                    if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0)
                    {
                        // Looks up an existing record by the chosen specification id. Its quantity
                        // prefills the input, cast to int, so 2.6 shows as 2.
                        stock = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == goodTemp.Id);
                        if (stock != null)
                        {
                            num.txt.Text = ((int)stock.quantity).ToString();
                        }
                    }
                    if (num.ShowDialog(_singlton._clsProdView.FindForm()) == DialogResult.OK && num.Tag != null)
                    {
                        string str = num.Tag as string;
                        decimal ent;
                        // A number updates the existing record, or creates one and adds it to the
                        // cached list. Blank input removes and deletes an existing record. Any
                        // other text leaves the stock unchanged.
                        if (Decimal.TryParse(str, out ent))
                        {
                            if (stock != null)
                            {
                                stock.quantity = ent;
                                _posConfigBc.SaveStock(stock);
                            }
                            else
                            {
                                // SaveStock returns the stored record, which is kept in the cache
                                // so later clicks find it.
                                PosStackSell stockNew = _posConfigBc.SaveStock(ent, goodTemp.Id);
                                CurrUserLogin.CurrReadAllOpt.PosStackList.Add(stockNew);
                            }
                        }
                        else if (String.IsNullOrWhiteSpace(str))
                        {
                            if (stock != null)
                            {
                                CurrUserLogin.CurrReadAllOpt.PosStackList.Remove(stock);
                                _posConfigBc.DeleteStock(stock);
                                btn.IsSellClear = false;
                            }
                        }
                        // Rebuilds the button caption and sell-clear badge from the cached list
                        // after the change, looking the record up by the button's goods id.
                        btn.GoodsName = goods.ProdName;
                        stock = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == goods.Id);
                        if (stock != null)
                        {
                            btn.IsSellClear = true;
                            // Convert.ToInt32 rounds to the nearest integer, with halves going to
                            // even. So a quantity of 2.6 shows 3, while the input was prefilled
                            // with 2.
                            btn.SellClearNumber = Convert.ToInt32(stock.quantity);
                        }
                        else
                        {
                            if (goods.Status == 1)
                            {
                                btn.GoodsName += "\r\n停售";
                            }
                            else
                            {
                                btn.SellClearNumber = 0;
                            }
                        }
                        // Puts the goods back as the Tag, and Invalidate forces a repaint with the
                        // new caption and number.
                        btn.Tag = goods;
                        btn.Invalidate();
                    }
                    // The quantity dialog is disposed whether or not it was confirmed.
                    num.Dispose();
                    btn.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid with the current cache and settings through InitpCenterRight.
        /// </summary>
        public void IsRefresh()
        {
            InitpCenterRight();
        }
    }
}
