/*
 * A modal picker that shows one GoodsBtn per item and returns the chosen Item in SelectedGoods.
 * The caller must call InitialData with the bill type and item list before the form loads, because
 * Load reads both to build the buttons and nothing else assigns showGoodsList. The bill type
 * decides which price each button shows and whether it is shown, masked or hidden. Clicking a
 * button unchecks the others and records its item, and OK closes only once an item has been
 * picked.
 */
using belbebex.core.diagnostics;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.ui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.pos.ui.themes;
using belbebex.pos.@extension;
using System.Reflection;


namespace belbebex.wpos.App.POS.PosStock
{
    /// <summary>
    /// 选择商品界面
    /// </summary>
    public partial class FrmSelectGoods : belbebex.pos.ui.Forms.BaseCornerDialog
    {
        public Item SelectedGoods;
        List<Item> showGoodsList;
        StockBillType billType;

        public FrmSelectGoods()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            // DoubleBuffered is protected on controls, so it is set through reflection to cut
            // flicker while many buttons are added.
            pnlGoods.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(pnlGoods, true, null);
            SetBindEvent();
        }

        void SetBindEvent()
        {
            Load += FrmSelectGoods_Load;
            btnOK.BtnClick += btnOK_BtnClick;
        }

        void btnOK_BtnClick(object sender, EventArgs e)
        {
            if (SelectedGoods == null)
            {
                FrmHelper.ShowOkDialog(this, "请选择商品", false);
                return;
            }
            DialogResult = DialogResult.OK;

        }

        private void FrmSelectGoods_Load(object sender, EventArgs e)
        {
            // The empty task exists only to get a continuation that runs on the UI synchronization
            // context, where the buttons can be created and added to pnlGoods.
            TaskEx.LogExceptions(
                Task.Factory.StartNew(() =>
                {

                })
                .ContinueWith(x =>
                {
                    showGoodsList.ForEach(row =>
                    {
                        GoodsBtn btn = new GoodsBtn();
                        btn.FontSize = 12;
                        btn.IsAllowChecked = true;
                        btn.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
                        btn.Size = new System.Drawing.Size(160, 80);
                        // Name holds the item id as text; Tag holds the Item itself, which
                        // btnG_BtnClick reads back.
                        btn.Name = row.id.ToString();
                        btn.GoodsName = row.goodsname;
                        btn.Price = GetNeedPrice(row);
                        btn.PriceShowMode = GetPriceShowMode(billType);
                        btn.Unit = GetShowUnit(row.goodsunitname);
                        btn.ShowMode = GoodsShowModeEnum.Normal_No_Img; //商品显示模式
                        btn.BtnClick += btnG_BtnClick;
                        btn.Tag = row;
                        pnlGoods.Controls.Add(btn);
                    });

                }, TaskScheduler.FromCurrentSynchronizationContext())

                );


        }

        /// <summary>
        /// Keeps the selection single: every other checked button is cleared, then the sender's
        /// Item becomes SelectedGoods.
        /// </summary>
        void btnG_BtnClick(object sender, EventArgs e)
        {
            pnlGoods.Controls.OfType<GoodsBtn>().Where(x => x != sender && x.IsChecked).ToList().ForEach(x =>
            {
                x.IsChecked = false;
            });
            SelectedGoods = (sender as GoodsBtn).Tag as Item;
        }

        /// <summary>
        /// Purchase, purchase returns, delivery in and out, and YH show the price only if the
        /// logged-in user has purchase-price rights and mask it otherwise. Inventory and PAL hide
        /// it, and any other type shows it.
        /// </summary>
        private PriceShowMode GetPriceShowMode(StockBillType billType)
        {
            if (billType == StockBillType.Purchase ||
      billType == StockBillType.Purchase_Return ||
      billType == StockBillType.Deliver_Ex_Warehouse ||
      billType == StockBillType.Deliver_In_Storage ||
      billType == StockBillType.YH)
            {
                if (Components.PosTrade.CurrUserLogin.CurrentUserRight.IsPurchasePriceRight)
                {
                    return PriceShowMode.Normal;
                }
                else
                {
                    return PriceShowMode.Password;
                }
            }
            else if (billType == StockBillType.Inventory || billType == StockBillType.PAL)
            {
                return PriceShowMode.Hide;
            }
            else
            {
                return PriceShowMode.Normal;
            }
        }

        /// <summary>
        /// 界面位置受限制，单位显示最多2个字
        /// </summary>
        /// <param name="unitName"></param>
        /// <returns></returns>
        string GetShowUnit(string unitName)
        {
            // A unit longer than two characters is cut to its first two, e.g. three characters
            // become the first two.
            if (unitName.Length <= 2)
            {
                return unitName;
            }
            else
            {
                return unitName.Substring(0, 2);
            }
        }

        /// <summary>
        /// Reads the billType field set by InitialData: Purchase and Purchase_Return use
        /// purchaseprice, YH uses shippingprice, and every other type uses saleprice.
        /// </summary>
        decimal GetNeedPrice(Item row)
        {
            decimal price = 0;
            if (billType == StockBillType.Purchase || billType == StockBillType.Purchase_Return)//采购直接取进价
            {
                price = row.purchaseprice;
            }
            else if (billType == StockBillType.YH)//要货用配送价
            {
                price = row.shippingprice;
            }
            else
            {
                price = row.saleprice;
            }
            return price;
        }

        /// <summary>
        /// 设置需要显示的商品列表
        /// </summary>
        /// <param name="goods"></param>
        public void InitialData(StockBillType billType, List<Item> goods)
        {
            // Stores the references only; the buttons are built when the form loads.
            showGoodsList = goods;
            this.billType = billType;
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams paras = base.CreateParams;
                paras.ExStyle |= 0x02000000;
                return paras;
            }
        }

    }
}
