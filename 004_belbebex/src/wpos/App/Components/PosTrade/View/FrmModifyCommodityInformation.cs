/*
 * Runs a borderless keypad dialog that edits one sale line of the current trade: its quantity,
 * discount rate or unit price, or a count of card uses to deduct. The caller builds it with the
 * main controller and the line, calls SetInit with a mode from 1 to 4, then shows it. Pressing
 * Enter runs numEnter_Click, which checks the typed text and either returns the count through Tag
 * with DialogResult.OK (mode 4) or passes on to ChangeGoods. ChangeGoods rewrites the line's
 * price, discount and total fields, pushes the line to the main controller with UpdatePlu, records
 * it through PosCalculate.SaveDelete_Detail and closes. Shared state is Retail, state,
 * isAllowChangePrice and PosStackSellForGood, plus the CurrUserLogin session data.
 */
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.@extension;
using belbebex.pos.model.cashierdb.table;
using System.Linq;
using belbebex.pos.model.cashierdb;
using belbebex.pos.utils;
using belbebex.pos.goods.models;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmModifyCommodityInformation : BaseCornerForm
    {
        /// <summary>
        /// The sale line being edited; ChangeGoods, CancelProdDsc and ProdDsc change this object in
        /// place, so the caller's trade list sees the new values.
        /// </summary>
        public RetailProdInfo Retail;
        private readonly FrmNewMainController _frmMainController;
        /// <summary>
        /// Starts in quantity mode, so a form whose SetInit is never called, or is called with a
        /// type outside 1 to 4, acts as a quantity editor. SetInit assigns plain literals, and mode
        /// 4 has no named constant.
        /// </summary>
        private int state = QTYSTATE;
        private const int QTYSTATE = 1;
        private const int DISCOUNTSTATE = 2;
        private const int NEWPRICE = 3;
        private static ILog _log = LogManager.GetLogger(typeof(FrmModifyCommodityInformation));
        /// <summary>
        /// Today's stock-limit entry for the line's goods (or its parent goods), or null;
        /// ChangeGoods caps quantity against it and stores the locked amount on it.
        /// </summary>
        public PosStackSell PosStackSellForGood;
        private bool _isGuqing = false; //估清
        /// <summary>
        /// Set true in numEnter_Click when the goods or package record marks price change as
        /// allowed; nothing in this form sets it back to false, and mode 3 relies on it.
        /// </summary>
        private bool isAllowChangePrice;
        /// <summary>
        /// Upper bound for the mode-4 deduction count; it defaults to 0, and with 0 every positive
        /// count is rejected.
        /// </summary>
        private int _numRemain =0;
        /// <summary>
        /// The value read here in the constructor is replaced in OnLoad before SetTheme reads it.
        /// </summary>
        private SampleInputDialogTheme themeInfo;
        public int InputNumber;
        /// <summary>
        /// The caller must still call SetInit to choose the mode; the constructor only wires the
        /// dialog and its theme.
        /// </summary>
        public FrmModifyCommodityInformation(FrmNewMainController frmMainController, RetailProdInfo retailProdInfo,int numRemain=0)
        {
            InitializeComponent();
            // This is a static Control setting, so it turns on cross-thread call checks for every
            // control in the process, not only this form.
            CheckForIllegalCrossThreadCalls = true;
            Retail = retailProdInfo;
            _frmMainController = frmMainController;
            // Dragging the title label moves the whole window, which is needed because the form
            // has no border.
            moveFormLabel1.MoveLoactionEvent += p => { Location = p; };
            BackColor = Color.FromArgb(35, 41, 57);
            // Outside mode 4 the keypad's clear key types a decimal point (see
            // keyCodeSaleNewView1_btnClearClick); SetInit relabels it "X" for mode 4.
            newKeyCodeSaleNewView1.btnClear.Text = ".";
            _numRemain = numRemain;

            this.themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);

            // KeyPress is wired here and KeyDown in the designer; KeyPreview is on, so keys typed
            // into txtbox reach both handlers first.
            this.KeyPress += FrmModifyCommodityInformation_KeyPress;
        }
        /// <summary>
        /// Sets state, title, prompt and MaxLength for the mode: 1 quantity (9 chars), 2 discount
        /// rate 1 to 99 (5 chars), 3 price (8 chars), 4 card-use count (MaxLength left as it was).
        /// Other values leave everything unchanged.
        /// </summary>
        public void SetInit(int type)
        {
            if (type == 1)
            {
                this.state = 1;
                lbltitile.Text = "改数";
                txtbox.PromptText = "请输入数量";
                txtbox.MaxLength = 9;
            }
            else if (type == 2)
            {
                this.state = 2;
                lbltitile.Text = "折扣";
                txtbox.PromptText = "折扣率（1~99）";
                txtbox.MaxLength = 5;
            }
            else if (type == 3)
            {
                this.state = 3;
                lbltitile.Text = "改价";
                txtbox.PromptText = "请输入价格";
                txtbox.MaxLength = 8;
            }
            else if (type == 4)
            {
                this.state = 4;
                lbltitile.Text = "次卡数量";
                txtbox.PromptText = "请输入扣减次卡数量";
                newKeyCodeSaleNewView1.btnClear.Text = "X";
            }
            // The stock-limit lookup only runs for non-package lines with Retail set; otherwise
            // PosStackSellForGood stays null and no cap applies.
            if (Retail != null && !Retail.IsPackage)
            {
                int goodsid = Retail.GoodsId;
                var goodsitem = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == this.Retail.GoodsId).FirstOrDefault();
                if (goodsitem != null)
                {
                    // A goods row with parentid 0 is its own base item; any other value sends the
                    // lookup to the parent's id, so variants share one stock-limit entry with
                    // their parent.
                    if (goodsitem.parentid == 0)
                    {
                        goodsid = Retail.GoodsId;
                    }
                    else
                    {
                        var gss = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(gs => gs.id == goodsitem.parentid);
                        if (gss != null)
                        {
                            goodsid = gss.FirstOrDefault().id;
                        }
                    }
                }

                // Matches on the resolved goods id and a created stamp equal to today's date as
                // yyyyMMdd, then takes the last match; lines that belong to a package are
                // excluded.
                PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == goodsid && p.created == DateTime.Now.ToString("yyyyMMdd") && Retail.IsPackage == false && Retail.IsPackageRetail == false).LastOrDefault();
                if (PosStackSellForGood != null)
                {
                    _isGuqing = true;
                }
            }
        }


        /// <summary>
        /// Theme work runs before base.OnLoad, so Load subscribers already see the themed layout.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.themeInfo = Theme.SampleInputDialogThemeInfoOf(this);

            this.SetTheme();

            // SetTheme and ResizeForm change nothing for the default theme; the designer layout
            // and colours stay.
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                this.ResizeForm();
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Validates the input for the current mode, then either finishes mode 4 itself or calls
        /// ChangeGoods. Any exception is logged and the dialog stays open.
        /// </summary>
        private void numEnter_Click()
        {
            try
            {
                _log.Debug($"FrmModifyCommodityInformation页面点击了【state=={state}】按钮");
                // Blank input closes the dialog without a change and without setting DialogResult.
                if (this.txtbox.Text.Trim() == "")
                {
                    this.Close();
                    return;
                }
                if (state == 1)
                {
                    // Only the exact text "0" is caught here; a value such as "0.0" gets past this
                    // check.
                    if (this.txtbox.Text.Trim() == "0")
                    {
                        WindowsControl.ShowTextWindows(this, "数量不可修改为0，请重新输入");
                        this.txtbox.Text = "";
                        return;
                    }

                    // Quantity is capped at 9999, with as many decimals as the NumShow setting
                    // allows.
                    if (!LimitDecimalPlace(9999, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow))
                    {
                        return;
                    }
                }
                // Mode 4 never reaches ChangeGoods. The caller reads the accepted count from Tag
                // as a string, with DialogResult.OK.
                if (state == 4)
                {
                    // Text that is not an integer makes Convert.ToInt32 throw; the outer catch
                    // logs it and the dialog stays open. KeyPress blocks '.' in this mode.
                    int deductCount = Convert.ToInt32(this.txtbox.Text.Trim());
                    // Example with _numRemain 3: input 4 is rejected and the box cleared, input 3
                    // is accepted.
                    if (deductCount > _numRemain)
                    {
                        WindowsControl.ShowTextWindows(this, "扣减次数不允许超过最大：" + _numRemain + "次");
                        this.txtbox.Text = "";
                        return;
                    }
                    if (deductCount <= 0)
                    {
                        WindowsControl.ShowTextWindows(this, "扣减次数不允许为0 ");
                        this.txtbox.Text = "";
                        return;
                    }
                    this.Tag = this.txtbox.Text.ToString();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }

                // Price is capped at 99999 with at most 2 decimals.
                if (state == 3)
                {
                    if (!LimitDecimalPlace(99999, 2))
                    {
                        return;
                    }
                }

                // When the balance sends weights continuously, a weighed line's quantity cannot be
                // edited here; the dialog closes without a change.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && Retail.Isweigh == "1" && state == 1)
                {
                    WindowsControl.ShowTextWindows(this, "连续取重模式，不允许修改商品重量");
                    this.Close();
                    return;
                }
                CurrUserLogin.IsPlusOrMin = false;

                var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(v => v.id == Retail.GoodsId);
                try
                {
                    // The flag is compared case-insensitively with "TRUE". A package with the same
                    // id as Retail.GoodsId can also turn it on.
                    if (goods != null && goods.isAllowChangePrice != null && goods.isAllowChangePrice.ToUpper() == "TRUE")
                    {
                        isAllowChangePrice = true;
                    }
                    if (goods != null && goods.isAllowVipDiscount != null)
                    {
                        var voipDiscount = goods.isAllowVipDiscount.ToUpper() == "TRUE";
                    }
                    var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(v => v.id == Retail.GoodsId);//外部套餐
                    if (package != null && package.isAllowChangePrice != null && package.isAllowChangePrice.ToUpper() == "TRUE")
                    {
                        isAllowChangePrice = true;
                    }
                    if (package != null && package.isDsc != null)
                    {
                        var voipDiscount = package.isDsc == "1";
                    }
                }
                catch (Exception e2)
                {
                    _log.Error(e2);
                }

                // Reached for modes 1 to 3 only after their range checks pass.
                ChangeGoods();
            }
            catch (Exception e)
            {
                _log.Error($"FrmModifyCommodityInformation页面点击【state=={state}】按钮异常", e);
            }
        }
        /// <summary>
        /// Returns false after showing a message and rewriting the text. A value above maxValue is
        /// replaced by maxValue. Extra decimals are cut to numShow places.
        /// </summary>
        private bool LimitDecimalPlace(decimal maxValue, int numShow)
        {
            decimal d1 = this.txtbox.Text.Obj2Decimal();
            if (d1 > maxValue)
            {
                WindowsControl.ShowTextWindows(this, "请输入0~" + maxValue + "之间的数");
                this.txtbox.Text = maxValue.ToString();
                return false;
            }

            var intSecondNum = Decimal.Floor(d1);
            // The length of the fractional part as text measures its decimals. Example with
            // numShow 2: 12.345 gives "0.345", length 5 > 4, so it is rejected and the text
            // becomes "12.34"; 12.34 gives "0.34", length 4, which passes.
            if ((d1 - intSecondNum).ToString().Length > numShow + 2)
            {
                WindowsControl.ShowTextWindows(this, "请输入" + numShow + "位以内小数");

                // Only text with exactly one '.' is cut back; it is still rejected either way.
                var s = this.txtbox.Text.Trim().Split('.');
                if (s != null && s.Count() == 2)
                {
                    string pointNumStr = s[1];
                    this.txtbox.Text = s[0] + "." + pointNumStr.Substring(0, numShow);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the typed value to Retail for state 1 (quantity), 2 (discount rate) or 3
        /// (price). Each branch resets or recomputes the derived money fields, calls UpdatePlu,
        /// saves the detail and closes. Validation failures clear or keep the text and return with
        /// the dialog open.
        /// </summary>
        public void ChangeGoods()
        {
            decimal d1 = 0m;
            if (1 == this.state)//改数量
            {
                // A line whose quantity is not editable closes silently, as does text that will
                // not parse.
                if (!Retail.IsQtyOpen)//数量不能修改
                {
                    this.Close();
                    return;
                }

                if (!decimal.TryParse(this.txtbox.Text, out d1))
                {
                    this.Close();
                    return;
                }
                d1 = PosConvert.FormatNumShow(d1);

                // Checks against the stock limit happen only when SetInit found a limit entry for
                // today.
                if (PosStackSellForGood != null)
                {
                    // In return mode the quantity is negated. Example: input 3 becomes -3, an
                    // integer, and 5 - (-3) = 8 passes the stock check. Input 2.5 is rejected,
                    // because Convert.ToInt32 rounds it to 2, which differs from 2.5.
                    var quantity = d1 * ((CurrUserLogin.Mstep == "退货") ? -1 : 1);
                    if (Convert.ToInt32(quantity) != quantity)
                    {
                        WindowsControl.ShowTextWindows(this, "估清商品不可销售小数！");
                        this.txtbox.Text = "";
                        return;
                    }
                    if ((PosStackSellForGood.quantity - quantity) < 0)
                    {
                        WindowsControl.ShowTextWindows(this, "销售数量不可大于估清商品值");
                        this.txtbox.Text = "";
                        return;
                    }
                    // The locked amount is stored before the order total check below; later the
                    // goods button shows quantity minus this amount.
                    PosStackSellForGood.lockquantity = quantity;
                }
                //old数量
                decimal oldquantity = Retail.Quantity;
                // Estimates the new trade total by adding the change in line value. Example: total
                // 99999990, quantity 1 to 3 at price 10 adds 20, giving 100000010 > 99999999.99,
                // so the change is refused.
                if ((this.state == 1) && (CurrUserLogin.CurrSaleTradeInfo.Total + Math.Round((d1 - oldquantity) * Retail.SalePriceActual, 2, MidpointRounding.AwayFromZero) > 99999999.99M))
                {
                    WindowsControl.ShowTextWindows(this, "总金额不可大于99999999.99，请重新改数！ ");
                    this.txtbox.Text = "";
                    return;
                }

                // Both wipe-out resets run on this line alone before Quantity changes, so the
                // totals rebuilt below start from the line's own prices.
                PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>()
				{
					Retail
				});
                PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>()
				{
					Retail
				});
                Retail.Quantity = d1;
                if (Retail.IsPackage)
                {
                    foreach (var item in CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackageRetail == true && v.IsFree == Retail.IsFree && v.ParentRetailLocalId == Retail.RetailLocalId))
                    {
                        // Package children keep their ratio to the parent. Example: child 2,
                        // parent 1 to 3, child becomes 6, and each child's Total is rebuilt as
                        // SalePriceActual times quantity.
                        item.Quantity = item.Quantity / oldquantity * Retail.Quantity;
                        item.Total = item.SalePriceActual * item.Quantity;
                    }

                }
                var FlavorTotal = GetCurrRetailAddSpecPriceTotal();
                if (FlavorTotal > 0)//有加价属性
                {
                    // Keeps the per-unit price as base plus add-on. Example: old qty 2,
                    // SalePriceActual 12, add-on 2, new qty 3: ((24 - 4) / 2 * 3 + 6) / 3 = 12. A
                    // zero old or new quantity gives 0 instead of dividing by zero.
                    Retail.SalePriceActual = oldquantity * Retail.Quantity == 0 ? 0 : ((oldquantity * Retail.SalePriceActual - oldquantity * FlavorTotal) / oldquantity * Retail.Quantity + FlavorTotal * Retail.Quantity) / Retail.Quantity;
                }
                //这里加上会员的情况
                Retail.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(Retail.PrimeSalePrice, Retail.Quantity, Retail.isWeightCode13, Retail.isAmountCode, Retail.Total) - PosCalculate.Barcode13WeightCodeDeal(Retail.SalePrice, Retail.Quantity, Retail.isWeightCode13, Retail.isAmountCode, Retail.Total);

                if (Retail.PromotionInfo.PromotionType == 11 && Retail.Quantity == 1) Retail.Total += Retail.MljTotal;

                // Lines with a promotion keep their DscTotal; others get it from the discount
                // rate. Example: qty 2, SalePrice 10, DscRate 90 gives 2 * (10 * 10 / 100) = 2.
                if (Retail.PromotionInfo.PromotionId <= 0)
                    Retail.DscTotal = (Retail.Quantity * (Retail.SalePrice * (100 - Retail.DscRate) / 100)).DecRound();
                // Continuing that example with add-on 0: Total = 20 - 2 + 0 = 18. Each of the
                // three parts is rounded on its own.
                Retail.Total = (Retail.SalePrice * Retail.Quantity).DecRound() - ((100 - Retail.DscRate) / 100 * Retail.SalePrice * Retail.Quantity).DecRound() + (FlavorTotal * Retail.Quantity).DecRound();
                _frmMainController.UpdatePlu(Retail, true, false, false, true, true, "", false, this, false, false, false);
                // Refreshes the goods button with the remaining count: the stock entry's quantity
                // minus the quantity just locked.
                if (_isGuqing && PosStackSellForGood != null)
                {
                    _frmMainController.NewClassfication.UpdateGoodsBtn(PosStackSellForGood.goodsid.ToString(), PosStackSellForGood.quantity - PosStackSellForGood.lockquantity);
                }

                // Detail record type 5 is used for quantity changes; discount and price changes
                // below use 8.
                PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>(){
                    this.Retail
                }, 5, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);

                this.Close();
            }
            else if (2 == this.state)
            {
                // An existing discount is removed and pushed to the main view first, so the new
                // rate applies to the undiscounted price. This happens even if the checks below
                // then close or return.
                if (this.Retail.IsDsc)
                {
                    // 重置商品的折扣信息
                    this.CancelProdDsc();

                    _frmMainController.UpdatePlu(this.Retail, true, false, false, true, true, "", false, this, false, false, false);
                }

                if (!this.Retail.IsDiscOpen)//折扣率不允许输入
                {
                    Close();
                    return;
                }

                if (!decimal.TryParse(this.txtbox.Text, out d1))
                {
                    this.Close();
                    return;
                }

                decimal d2 = 0m;

                // The accepted range is strictly between 0 and 100, for example 80 means the
                // customer pays 80 percent.
                if (d1.CompareTo(100) >= 0)
                {
                    WindowsControl.ShowTextWindows(this, "折扣率不可大于等于100");
                    return;
                }

                if (d1.CompareTo(0M) <= 0)
                {
                    WindowsControl.ShowTextWindows(this, "折扣率不可为0");
                    return;
                }

                // A lower rate is a deeper discount. Going below the cashier's HDscRate needs
                // GetCashierMaxDscRight to succeed, or nothing is applied.
                if (d1.CompareTo(CurrUserLogin.CurrentUserRight.HDscRate) < 0)
                {
                    PosEmployee emp = null;
                    if (!CurrUserLogin.CurrentUserRight.GetCashierMaxDscRight(AuthorityRight.zhekou,
                        CurrUserLogin.CurrentUserRight.HDscRate, d1, true, ref emp, this))
                    {
                        WindowsControl.ShowTextWindows(this, "折扣率已超过当前员工最大折扣权限");
                        return;
                    }
                }

                PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>()
                {
                    Retail
                });

                PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>()
                {
                    Retail
                });

                var specTotal = GetCurrRetailAddSpecPriceTotal();
                var salePrice = this.Retail.SalePriceActual;


                if (specTotal > 0)
                {
                    // Takes the add-on out of the unit price so the discount applies to the base
                    // only. Example: qty 2, SalePriceActual 12, add-on 2 gives salePrice 10.
                    salePrice = (this.Retail.Quantity * this.Retail.SalePriceActual - (specTotal * this.Retail.Quantity)) / this.Retail.Quantity;
                }

                // The discounted base plus the full add-on. In that example at rate 80: 20 -
                // round(20 * 20 / 100) + 4 = 20, which ProdDsc receives as the new line total.
                d2 = Math.Round(Math.Abs(this.Retail.Quantity * salePrice) -
                    Math.Round(this.Retail.Quantity * salePrice * (100 - d1) / 100, 2, MidpointRounding.AwayFromZero)
                    + (this.Retail.Quantity * specTotal), 2, MidpointRounding.AwayFromZero);

                _log.Info("商品折扣:" + d1);
                // DscRate must be set before ProdDsc, which records the discount against it.
                this.Retail.DscRate = d1;
                this.Retail.IsChange = true;
                this.ProdDsc(d2);
                _frmMainController.UpdatePlu(this.Retail, true, false, false, true, true, "", false, this, false, false, false);

                PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>()
                {
                  this.Retail
                }, 8, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                this.Close();
            }
            else if (3 == this.state)
            {
                decimal d3 = 0m;
                // Price edits close silently unless the line allows price input and either the
                // line itself or the goods or package record allows a price change.
                if (!this.Retail.IsPriceOpen)//价格不允许输入
                {
                    Close();
                    return;
                }
                if (!this.Retail.IsChangePrice)
                {
                    if (!isAllowChangePrice)
                    {
                        Close();
                        return;
                    }
                }
                if (!decimal.TryParse(this.txtbox.Text, out d1))
                {
                    this.Close();
                    return;
                }
                // A price change that goes ahead first removes any discount, so DscRate is back
                // at 100 before totals are rebuilt.
                this.CancelProdDsc();
                d3 = d1;

                var specTotal = GetCurrRetailAddSpecPriceTotal();

                // With a member whose policy value is 3, the typed price is lowered by the member
                // discount. Example: 50 at discountrate 90 becomes 50 - round(50 * 10 / 100) = 45.
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                {
                    //发生价格变动，打印时原价为会员改价后的价格，实际计算改价后的价格
                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                    {
                        d1 = d1 - Math.Round(d1 * ((100 - Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate)) / 100), 2, MidpointRounding.AwayFromZero);
                    }
                }

                var changedPrice = d1;

                // Adds the add-on back into the per-unit actual price. Example: 45 with add-on 2
                // and qty 3 gives (135 + 6) / 3 = 47.
                if (specTotal > 0)
                {
                    changedPrice = Math.Round((this.Retail.Quantity * d1 + specTotal * this.Retail.Quantity) / this.Retail.Quantity, 2, MidpointRounding.AwayFromZero);
                }

                this.Retail.SalePriceActual = changedPrice;


                // Without the allow flag, PrimeSalePrice also takes the new price and VipDscPrice
                // is left as it was. With the flag, PrimeSalePrice stays and VipDscPrice is
                // recomputed as the gap between the two gross amounts.
                if (!isAllowChangePrice)
                {
                    this.Retail.SalePrice = d1;
                    this.Retail.PrimeSalePrice = d1;
                }
                if (isAllowChangePrice)
                {
                    this.Retail.SalePrice = d1;
                    this.Retail.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(this.Retail.PrimeSalePrice, this.Retail.Quantity, this.Retail.isWeightCode13, this.Retail.isAmountCode, this.Retail.Total) - PosCalculate.Barcode13WeightCodeDeal(this.Retail.SalePrice, this.Retail.Quantity, this.Retail.isWeightCode13, this.Retail.isAmountCode, this.Retail.Total);
                }

                // The line total at prime price less the member saving, before the discount rate
                // is applied.
                this.Retail.Total = PosCalculate.Barcode13WeightCodeDeal(this.Retail.PrimeSalePrice, this.Retail.Quantity, this.Retail.isWeightCode13,
                    this.Retail.isAmountCode, this.Retail.Total) - this.Retail.VipDscPrice;
                // discountedTotal is the line total after the current discount rate. Total 40 at rate 90
                // gives 36, and DscTotal becomes 4.
                decimal discountedTotal = Math.Round(Math.Abs(this.Retail.Total) * this.Retail.DscRate / 100, 2, MidpointRounding.AwayFromZero);
                this.Retail.DscTotal = this.Retail.Total - discountedTotal;

                // Cleared first so that only the weighed-item branch below can set a new wipe-out
                // amount.
                this.Retail.BarcodeSingleWipeOutAmount = 0M;
                // Auto wipe-out applies only to weighed lines when these PosOptPrm settings all
                // match: amount codes and table mode off, a nonzero cut degree, and an auto-cut
                // mode other than 0 or 4.
                if (Retail.isTiWeight && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0
                   && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 4)
                {
                    var AutoDsc = Math.Round(GetAutoDsc.GetAutoDscTotal(this.Retail.Total, CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut,
                          CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree), 2, MidpointRounding.AwayFromZero);

                    // In a trade with flag "R" the wipe-out amount is negated, to match the
                    // negative amounts of that trade.
                    AutoDsc = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -AutoDsc : AutoDsc;
                    this.Retail.DscTotal += AutoDsc;
                    this.Retail.BarcodeSingleWipeOutAmount = AutoDsc;
                    this.Retail.Total = Math.Round(this.Retail.Total, 2, MidpointRounding.AwayFromZero) - AutoDsc;
                }
                else
                {
                    // Otherwise the total is the discounted amount worked out above.
                    this.Retail.Total = discountedTotal;
                }

                this.Retail.MljTotal = 0M;
                this.Retail.IsChange = true;
                this.Retail.isChangedPrice = true;
                // Gaijiahou holds the price as typed, before the member adjustment above.
                this.Retail.Gaijiahou = d3;

                _frmMainController.UpdatePlu(this.Retail, true, false, false, true, true, "", false, this, false, false, false);
                PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>()
                {
                  this.Retail
                }, 8, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                this.Close();
            }
        }

        /// <summary>
        /// 获取商品当前所有属性加价和
        /// </summary>
        /// <returns></returns>
        public decimal GetCurrRetailAddSpecPriceTotal()
        {
            // A null or empty spec list gives 0, and a spec with no price adds 0. Example: specs
            // priced 1, null, 2 give 3.
            decimal total = 0m;
            if (this.Retail.GoodsSpecs != null && this.Retail.GoodsSpecs.Count != 0)
            {
                foreach (var item in this.Retail.GoodsSpecs)
                {
                    total += item.price.HasValue == false ? 0m : Convert.ToDecimal(item.price);
                }
            }
            return total;
        }

        /// <summary>
        /// 移除商品当前优惠
        /// </summary>
        public void CancelProdDsc()
        {
            // Puts the line back to no discount: rate 100 and actual price SalePrice plus
            // flavor_price, or flavor_price alone for a free line. Errors are logged and not
            // rethrown.
            try
            {
                PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>()
                {
                  this.Retail
                });
                PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>()
                {
                  this.Retail
                });
                var prod = this.Retail;
                prod.IsDsc = false;
                prod.DscRate = 100M;
                // A free line keeps its whole SalePrice as DscTotal, so its total is only the
                // flavour charge.
                if (prod.IsFree)
                {
                    prod.SalePriceActual = 0m + prod.flavor_price;
                    prod.DscTotal = prod.SalePrice;
                }
                else
                {
                    prod.SalePriceActual = prod.SalePrice + prod.flavor_price;
                    prod.DscTotal = 0.00M;
                }
                // For example SalePrice 10, flavor_price 2, qty 3 gives Total 36 for a paid line
                // and 6 for a free line.
                prod.Total = prod.SalePriceActual * prod.Quantity;
                if (prod.SpecNotice != null)
                {
                    // Every "折" in the notice is removed; ProdDsc appends one when it applies a
                    // discount.
                    var notice = prod.SpecNotice.Replace("折", "");
                    prod.SpecNotice = notice;
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }
        /// <summary>
        /// 单品优惠
        /// </summary>
        /// <param name="Dsc">优惠后价格</param>
        public void ProdDsc(decimal Dsc)
        {
            try
            {
                // Dsc is the new line total, not the saving; a value above Total + DscTotal is
                // refused with a dialog and nothing changes.
                var prod = this.Retail;
                decimal destotal = prod.Total + prod.DscTotal;
                if (destotal.CompareTo(Dsc) < 0)
                {
                    string overLimitMessage = "优惠金额过大！";
                    var frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                    frmNewConfirmDialog.SetInit(overLimitMessage, false, false);
                    frmNewConfirmDialog.ShowDialog(this);
                    return;
                }
                prod.IsChange = true;
                // Gross amount: the value Barcode13WeightCodeDeal gives for PrimeSalePrice and
                // Quantity, plus the rounded flavour charge. DscTotal is that gross minus the new
                // total and the member saving.
                decimal quantity = PosCalculate.Barcode13WeightCodeDeal(prod.PrimeSalePrice, prod.Quantity, prod.isWeightCode13, prod.isAmountCode, prod.Total)
                    + Math.Round(prod.flavor_price * prod.Quantity, 2, MidpointRounding.AwayFromZero);
                prod.DscTotal = quantity - Dsc - prod.VipDscPrice;
                prod.IsDsc = true;
                prod.MljTotal = 0.00M;
                prod.Total = Dsc;
                prod.HandDscTotal = prod.DscTotal;
                // A zero Quantity would make this division throw; the catch below shows the error
                // dialog.
                prod.SalePriceActual = Math.Round(prod.Total / prod.Quantity, 2, MidpointRounding.AwayFromZero);
                prod.DscFlag = "2";
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)//启动语音
                {
                    string i = PosPub.StrByLeftFormat(prod.GoodsName, 40) + Environment.NewLine;

                    string j = "数  量:" + prod.Quantity.ToString("0.##") + Environment.NewLine;
                    string k = "原  价:" + prod.SalePrice.ToString("0.00") + Environment.NewLine;
                    string l = "优惠额:" + prod.DscTotal.ToString("0.00") + Environment.NewLine;
                    string m = "小  计:" + prod.Total.ToString("0.00") + Environment.NewLine;

                    decimal a = 0.00M;
                    decimal n = 0.00M;
                    decimal p = 0.00M;
                    CurrUserLogin.CurrNewRetailListProdView.GetCurrTotal(ref a, ref n, ref p);

                    string q = "数量小计:" + a.ToString("0.##") + Environment.NewLine;
                    string r = "金额小计:" + n.ToString("0.00");
                }

                // After the line changes, the whole trade is recalculated for non-package-child
                // lines, then the log entry is written.
                string logText = "商品单项优惠(" + prod.GoodsCode + "-" + prod.GoodsName + ")，优惠金额：" + Dsc.ToString("0.00");
                string cancelType = "100";
                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo.FindAll(v => !v.IsPackageRetail), true, false, true, true, false);
                TradeProdBC.WritePosLog(logText, cancelType);
                // Appends a "折" marker to the notice, which CancelProdDsc strips again.
                if (Retail.SpecNotice == null)
                    Retail.SpecNotice = "折";
                else
                    Retail.SpecNotice += "折";

            }
            catch (Exception ex)
            {
                _log.Error("ProdDsc 错误", ex);
                string errorMessage = "不能进行单品优惠，错误原因:！" + ex.Message;
                var frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                frmNewConfirmDialog.SetInit(errorMessage, false, false);
                frmNewConfirmDialog.ShowDialog(this);
            }
        }
        /// <summary>
        /// The only path here that sets Cancel; Escape and blank input close without setting
        /// DialogResult.
        /// </summary>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            // Focus moves to txtbox first so the synthetic key goes into it. The button's Tag must
            // hold an integer virtual-key code, or Convert.ToInt32 throws.
            if (!(obj is ImageButton))
                return;
            txtbox.Focus();
            int vk = Convert.ToInt32((obj as ImageButton).Tag.ToString());
            // Flag 0 then flag 2 send key-down and then key-up, as with the Win32 keybd_event
            // call.
            PosPub.keybd_event((byte)vk, 0, 0, 0);
            PosPub.keybd_event((byte)vk, 0, 2, 0);
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            try
            {
                // In mode 4 the clear key empties the box; in other modes it types a decimal point
                // through PosCalculate.OnKeyValue.
                if (state == 4)
                {
                    txtbox.Text = "";
                }
                else
                {
                    PosCalculate.OnKeyValue(this.txtbox, '.');
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Focus goes back to the text box whenever the keypad takes capture, so typed keys keep
        /// landing in it.
        /// </summary>
        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            txtbox.Focus();
        }

        /// <summary>
        /// The two keys are checked separately; Enter runs the same validation path as the keypad.
        /// </summary>
        private void FrmModifyCommodityInformation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                this.numEnter_Click();
            }
        }

        /// <summary>
        /// Applies the non-default theme to the keypad, backgrounds and input colours. It shifts
        /// sizes by fixed amounts, so running it twice would move the controls twice; OnLoad calls
        /// it once.
        /// </summary>
        private void SetTheme()
        {
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                this.newKeyCodeSaleNewView1.themeInfo = ThemeHelper.GetDigitalKeyboardTheme(this.themeInfo.ThemeColor);

                this.BackgroundImage = this.themeInfo.BackImg;
                this.BackColor = this.themeInfo.AroundColor;

                this.metroPanel1.BackgroundImage = this.themeInfo.ImgInputPanel;
                this.metroPanel1.BackgroundImageLayout = ImageLayout.Stretch;
                // The panel shrinks by 20 and moves down 10, keeping its centre, and the text box
                // moves up and left 10 within it.
                this.metroPanel1.Height -= 20;
                this.metroPanel1.Top += 10;

                this.txtbox.BackColor = this.themeInfo.BackColorInput;
                this.txtbox.Top -= 10;
                this.txtbox.Left -= 10;
                this.txtbox.ForeColor = this.themeInfo.ForeColorInput;
                this.moveFormLabel1.BackColor = this.themeInfo.BackColor;
                this.lbltitile.BackColor = this.themeInfo.BackColor;
                this.lbltitile.ForeColor = this.themeInfo.TxtTitleColor;

                var collections = this.newKeyCodeSaleNewView1.tableLayoutPanel1.Controls;

                if (collections != null && collections.Count > 0)
                {
                    for (int i = 0; i < collections.Count; i++)
                    {
                        if (!(collections[i] is ImageButton))
                        {
                            continue;
                        }

                        // The Enter key gets the OK key images and colours; every other image
                        // button gets the digit style and a 4-pixel margin. Controls that are not
                        // ImageButton are skipped.
                        if (collections[i].Name == "btnEnter")
                        {
                            collections[i].BackgroundImage = this.newKeyCodeSaleNewView1.themeInfo.OkKeyBackImg;
                            collections[i].ForeColor = this.newKeyCodeSaleNewView1.themeInfo.OkKeyForecolor;
                        }
                        else
                        {
                            collections[i].BackgroundImage = this.newKeyCodeSaleNewView1.themeInfo.DigitalKeyBackImg;
                            collections[i].BackColor = this.newKeyCodeSaleNewView1.themeInfo.DigitalBackcolor;
                            collections[i].ForeColor = this.newKeyCodeSaleNewView1.themeInfo.DigitalForecolor;
                            collections[i].Margin = new Padding(4, 4, 4, 4);
                        }
                    }
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit to the base creation parameters for every
                // window this form creates.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Focus is set on Shown, after the window is visible, so typing goes straight into the
        /// input box.
        /// </summary>
        private void FrmModifyCommodityInformation_Shown(object sender, EventArgs e)
        {
            txtbox.Focus();
        }

        private void FrmModifyCommodityInformation_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Mode 4 takes whole counts only, so '.' is dropped before it reaches the box.
            if (this.state == 4 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
    }
}
