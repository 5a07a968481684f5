using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.core.extension;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosTrade.View;
using log4net;
using belbebex.pos.@extension;
using belbebex.pos.constant;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosCashier.Models;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.ViewModels;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using PriceChangedFromEnum = belbebex.wpos.App.Components.PosTrade.ViewModels.PriceChangedFromEnum;
using FrmCommonUtil = belbebex.wpos.App.Components.FrmCommonUtil;

namespace belbebex.wpos.App.POS.PosTrade
{
    public class FrmCardDetailEdit : BaseCornerDialog
    {
        //************************************** 属性定义 ********************************************/ 

        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmCardDetailEdit));

        /// <summary>
        /// 会员编辑业务
        /// </summary>
        private readonly Controller.CardDetailEditService _service;

        /// <summary>
        /// 操作类型，1.改价 2.折扣 3.改小计 4.改数量
        /// </summary>
        private int _operationType;

        private bool inMenu;

        /// <summary>
        /// 窗体处于禁用中（Mono 的 ShowDialog 在模态窗显示期间禁用其所有者窗体，关闭后再启用）
        /// </summary>
        private bool _formDisabled;

        /// <summary>
        /// 原始明细
        /// </summary>
        private RetailProdInfo _orgCardRetail;

        private TradeProdBC _tradeProdBc = TradeProdBC.Instance;

        /// <summary>
        /// 计算用明细副本
        /// </summary>
        private List<RetailProdInfo> _calcRetails = new List<RetailProdInfo>();

        public CardDetailEditViewModel ViewModel { get; set; }

        /// <summary>
        /// 小计
        /// </summary>
        private decimal SubTotalValue
        {
            get => ViewModel.SubTotalAmount;
            set
            {
                txtSubTotal.TextBoxExChanged -= TxtSubTotal_TextBoxExChanged;
                txtSubTotal.Text = txtSubTotal.TxtType == TxtInputType.Integer ? value.ToString("N0") : value.ToString("F2");
                txtSubTotal.TextBoxExChanged += TxtSubTotal_TextBoxExChanged;
            }
        }

        /// <summary>
        /// 单个立减金额
        /// </summary>
        private decimal SingleDiscount
        {
            get => ViewModel.SingleDiscount;
            set
            {
                txtSingleDiscount.TextBoxExChanged -= TxtSingleDiscount_TextBoxExChanged;
                txtSingleDiscount.Text = value.ToString("F2");
                txtSingleDiscount.TextBoxExChanged += TxtSingleDiscount_TextBoxExChanged;
            }
        }

        /// <summary>
        /// 单价
        /// </summary>
        private decimal SalePriceValue
        {
            get => txtPrice.Text.Trim().Obj2Decimal();
            set
            {
                txtPrice.TextBoxExChanged -= TxtPrice_TextBoxExChanged;
                txtPrice.Text = value.ToString();
                txtPrice.TextBoxExChanged += TxtPrice_TextBoxExChanged;
            }
        }

        /// <summary>
        /// 折扣 
        /// </summary>
        private decimal DiscRateValue
        {
            get
            {
                if (ViewModel.DiscRate != 0)
                {
                    return ViewModel.DiscRate;
                }
                return txtDiscRate.Text.Trim().Obj2Decimal();
            }
            set
            {
                txtDiscRate.TextBoxExChanged -= TxtDiscRate_TextBoxExChanged;
                txtDiscRate.Text = value.ToString("G");
                txtDiscRate.TextBoxExChanged += TxtDiscRate_TextBoxExChanged;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private decimal QuantityValue
        {
            get => ucQuantity.InputValue;
            set
            {
                ucQuantity.ValueChanged -= UcQuantity_ValueChanged;
                ucQuantity.InputValue = value;
                ucQuantity.ValueChanged += UcQuantity_ValueChanged;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cardRetail"></param>
        /// <param name="operationType">操作类型，1.改价 2.折扣 3.改小计 4.改数量</param>
        public FrmCardDetailEdit(RetailProdInfo cardRetail,int operationType = 0)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            _service = new Controller.CardDetailEditService();
            _orgCardRetail = cardRetail.DeepCopy();
            ViewModel = new CardDetailEditViewModel(cardRetail);
            CorrectViewModel(ViewModel);
            if (CurrUserLogin.CurrReadAllOpt.MenuId != 0 && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Exists(p => p.goodsid == cardRetail.GoodsId && !p.isdeleted))
            {
                inMenu = true;
            }
            if (!inMenu && CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.zhekou_changePrice))
            {
                chkUpdatePrice.Visible = true;
            }

            chkUpdatePrice.Click -= chkUpdatePrice_Click;
            chkUpdatePrice.Click += chkUpdatePrice_Click;
            chkUpdatePrice.VisibleChanged -= chkUpdatePrice_VisibleChanged;
            chkUpdatePrice.VisibleChanged += chkUpdatePrice_VisibleChanged;
            txtPrice.EnabledChanged -= txtPrice_EnabledChanged;
            txtPrice.EnabledChanged += txtPrice_EnabledChanged;
            _operationType = operationType;
            this.Load += FrmCardDetailEdit_Load;
            this.FormClosed += FrmCardDetailEdit_FormClosed;
        }

        private void FrmCardDetailEdit_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            _log.Debug("FrmCardDetailEdit窗体关闭");
        }

        /// <summary>
        /// 修正CardDetailEditViewModel
        /// </summary>
        /// <param name="viewModel"></param>
        private void CorrectViewModel(CardDetailEditViewModel viewModel)
        {
            viewModel.IsAllowChangePrice = _service.GetIsAllowChangePrice(viewModel.CardRetail.GoodsId);
            viewModel.AuthChangeQuantity =
                CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.gaishu);
            viewModel.AuthChangePrice =
                CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.gaijia);
            viewModel.AuthChangeDiscRate =
                CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.zhekou);
            viewModel.AuthGive = CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.zengcai);
            viewModel.AuthDelete = CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.hangqing);
            viewModel.SellClearModel = _service.GetSellClearModelByGoodsId(viewModel.CardRetail.GoodsId);
            viewModel.IsSpecFree = ucToppings1.ViewModel.IsSpecFree = viewModel.CardRetail.IsSpecFree;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4 && !viewModel.CardRetail.IsPackageRetail && !viewModel.IsGived && !viewModel.CardRetail.isTiWeight)
            {
                switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree)
                {
                    case 1:
                    case 2:
                        txtSubTotal.TxtType = TxtInputType.Integer;
                        break;
                    case 3:
                    case 5:
                        {
                            txtSubTotal.TxtType = TxtInputType.Decimal;
                            txtSubTotal.DecimalPlaces = 1;
                            break;
                        }
                    default:
                        txtSubTotal.TxtType = TxtInputType.Decimal;
                        txtSubTotal.DecimalPlaces = 2;
                        break;
                }
            }
        }

        /*************************** 方法定义 ***********************/

        #region 窗体加载

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCardDetailEdit_Load(object sender, EventArgs e)
        {
            _log.Debug("FrmCardDetailEdit_Load方法进入");
            //准备数据
            ReadyData();
            //设置事件
            SetEvent();
            //初始化基本数据
            this.InvokeAndClose(new Action(LoadBasicData));
            SetTips();

            //加载口味
            this.InvokeAndClose(new Action(() =>
            {
                ucToppings1.LoadData(ViewModel.ToppingsModel);
            }));
            //加载规格
            this.InvokeAndClose(new Action(() =>
            {
                LoadSpecList(ViewModel.SpecList);
            }));
            _log.Debug("FrmCardDetailEdit_Load方法执行完成");
        }
        #endregion

        #region SetTips
        /// <summary>
        /// 设置提示信息相关信息
        /// </summary>
        private void SetTips()
        {
            ViewModel.SetQuantityTips();
            ViewModel.SetDiscRateTips();
            ViewModel.SetPriceTips();
            SetUCQuantityEnabled(ViewModel.IsCanChangeQuantity);
            SetDiscRateEnabled(ViewModel.IsCanDiscRate);
            SetPriceEnabled(ViewModel.IsCanPrice);
        }
        #endregion

        #region BtnConfirm

        /// <summary>
        /// 点击了确认按钮
        /// </summary>
        private void BtnConfirm()
        {
            //校验数据
            if (!VerifyData())
            {
                return;
            }
            SubmitData();
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// 按回车触发确认事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCardDetailEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                BtnConfirm();
            }
        }

        /// <summary>
        /// 校验数据
        /// </summary>
        /// <returns></returns>
        private bool VerifyData()
        {
            if (ViewModel.Quantity == 0)
            {
                WindowsControl.ShowTextWindows(this, "数量不可以为0");
                return false;
            }

            if (ViewModel.Quantity > 9999)
            {
                WindowsControl.ShowTextWindows(this, "数量不可以超过" + 9999.ToString());
                ucQuantity.InputValue = 9999;
                return false;
            }

            if (SubTotalValue > 10000000)
            {
                WindowsControl.ShowTextWindows(this, "小计不可以超过" + 10000000.ToString());
                if (txtSubTotal.CanFocus)
                {
                    txtSubTotal.Focus();
                    txtSubTotal.SelectAll();
                }

                return false;
            }

            if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeDiscRate)
            {
                if (!DiscRateValue.IsBetween(0M, 100M))
                {
                    WindowsControl.ShowTextWindows(this, "折扣范围0~100");
                    if (txtDiscRate.CanFocus)
                    {
                        txtDiscRate.Focus();
                        txtDiscRate.SelectAll();
                    }

                    return false;
                }
            }

            if (SubTotalValue < ViewModel.ExtraPriceTotal * ViewModel.Quantity)
            {
                WindowsControl.ShowTextWindows(this, "小计金额不能低于口味价格");
                return false;
            }

            if (ViewModel.SellClearModel != null)
            {
                if (Convert.ToInt32(ViewModel.Quantity) != ViewModel.Quantity && !ViewModel.CardRetail.IsPackageRetail)
                {
                    WindowsControl.ShowTextWindows(this, "沽清商品不可销售小数！");
                    return false;
                }

                if (ViewModel.SpecChanged)
                {
                    if (ViewModel.Quantity > ViewModel.SellClearModel.quantity - ViewModel.SellClearModel.lockquantity)
                    {
                        WindowsControl.ShowTextWindows(this, "已超过沽清值:" + ViewModel.SellClearModel.quantity + ",请重新输入数量!");
                        return false;
                    }
                }
                else
                {
                    if (ViewModel.Quantity > ViewModel.SellClearModel.quantity -
                        (ViewModel.SellClearModel.lockquantity - ViewModel.CardRetail.Quantity))
                    {
                        WindowsControl.ShowTextWindows(this, "已超过沽清值:" + ViewModel.SellClearModel.quantity + ",请重新输入数量!");
                        return false;
                    }
                }
            }

            if (txtDiscRate.Enabled && DiscRateValue < CurrUserLogin.CurrentUserRight.HDscRate)
            {
                PosEmployee break_power_man = null;
                if (!CurrUserLogin.CurrentUserRight.GetCashierMaxDscRight(AuthorityRight.zhekou, CurrUserLogin.CurrentUserRight.HDscRate,
                      DiscRateValue, true, ref break_power_man, this))
                {
                    WindowsControl.ShowTextWindows(this, "您的最大折扣率为：" + CurrUserLogin.CurrentUserRight.HDscRate.ToString());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///  提交数据
        /// </summary>
        private void SubmitData()
        {
            ViewModel.SelectedToppings = ucToppings1.ViewModel.SelectedToppings;
            if (ViewModel.SpecChanged)
            {
                ViewModel.SalePrice = ViewModel.SelectedSpec.SalePrice;
            }

            ViewModel.CardRetail = _orgCardRetail;
            ViewModel.InputSalePrice = txtPrice.Text.Trim().Obj2Decimal();
            //确认后联动套餐关联商品的数量
            if (_orgCardRetail.IsPackage && ViewModel.Quantity != _orgCardRetail.Quantity)
            {
                foreach (var r in CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackageRetail
                    && v.IsFree == ViewModel.IsGived
                    && v.ParentRetailLocalId == _orgCardRetail.RetailLocalId))
                {
                    r.Quantity = r.Quantity / _orgCardRetail.Quantity * ViewModel.Quantity;
                    r.Total = r.SalePriceActual * r.Quantity;
                }
            }
        }

        #endregion

        #region 删除按钮事件

        private void BtnDel_BtnClick(object sender, EventArgs e)
        {
            ViewModel.IsDeleted = true;
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region 赠送按钮事件

        private void BtnGive_BtnClick(object sender, EventArgs e)
        {
            if (ViewModel.IsGived)
            {
                if (FrmCommonUtil.FrmHelper.ShowCancelOkDialog(this, "取消赠送？") == DialogResult.OK)
                {
                    ViewModel.IsGived = false;
                    ViewModel.GiveReason = null;
                    //赠送点击取消赠送状态需要恢复折扣价格
                    if (ViewModel.CardRetail.IsFree)
                    {
                        if (ViewModel.CardRetail.isTiWeight && ViewModel.CardRetail.BarCode.Length == 18 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0) //金额码，取消赠送不重新计算
                        {
                            ViewModel.SalePrice = ViewModel.CardRetail.SalePrice;
                        }
                        else
                        {
                            ViewModel.SalePrice = _tradeProdBc.GetSalePrice(ViewModel.CardRetail);
                        }
                        ViewModel.SubTotalAmount = PosCalculate.Barcode13WeightCodeDeal(ViewModel.SalePrice, ViewModel.Quantity, ViewModel.CardRetail.isWeightCode13, ViewModel.CardRetail.isAmountCode, ViewModel.CardRetail.Total) + ucToppings1.SumExtraPrice * QuantityValue;

                    }

                    switch (ViewModel.PriceChangedFrom)
                    {
                        case PriceChangedFromEnum.ChangePrice:
                            ViewModel.SalePrice = ViewModel.ChangedPrice;
                            SalePriceValue = ViewModel.SalePrice;
                            break;
                        case PriceChangedFromEnum.ChangeDiscRate:
                            ViewModel.DiscRate = ViewModel.ChangedPrice;
                            DiscRateValue = ViewModel.DiscRate;
                            break;
                        case PriceChangedFromEnum.ChangeTotal:
                            ViewModel.SubTotalAmount = ViewModel.ChangedPrice;
                            SubTotalValue = ViewModel.SubTotalAmount;
                            break;
                    }
                    RePromotionShow();
                    SetTips();
                    SetBtnGive();
                }
            }
            else
            {
                using (FrmNewGiveBackReason frm = new FrmNewGiveBackReason())
                {
                    frm.SetInit(0);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        ViewModel.IsGived = true;
                        ViewModel.DscQuantity = ViewModel.DscZhengDan = ViewModel.BarcodeSingleWipeOutAmount =  0;
                        ViewModel.GiveReason = frm.Tag;
                        ViewModel.Quantity = ViewModel.Quantity;
                        switch (ViewModel.PriceChangedFrom)
                        {
                            case PriceChangedFromEnum.ChangePrice:
                                ViewModel.SalePrice = 0;
                                SalePriceValue = ViewModel.SalePrice;
                                break;
                            case PriceChangedFromEnum.ChangeDiscRate:
                                ViewModel.DiscRate = 0;
                                DiscRateValue = ViewModel.DiscRate;
                                break;
                            case PriceChangedFromEnum.ChangeTotal:
                                ViewModel.SubTotalAmount = ViewModel.ExtraPriceTotal * ViewModel.Quantity;
                                SubTotalValue = ViewModel.SubTotalAmount;
                                break;
                        }

                        ShowTextValue(true);
                        SetTips();
                        SetBtnGive();
                    }
                }
            }
        }
        #endregion

        #region 赠送口味按钮
        private void BtnGiveSpec_BtnClick(object sender, EventArgs e)
        {
            string text = (sender as BtnIcon)?.Text;
            _log.Debug($"点击了【{text}】按钮");
            try
            {
                bool oldIsSpecFree = ViewModel.IsSpecFree;
                if (ViewModel.IsSpecFree)
                {
                    //口味之前是赠送状态，切换后变为了非赠送口味
                    ViewModel.IsSpecFree = ucToppings1.ViewModel.IsSpecFree = ViewModel.ToppingsModel.IsSpecFree = false;
                    btnGiveSpec.Text = "赠送口味";
                }
                else
                {
                    ViewModel.IsSpecFree = ucToppings1.ViewModel.IsSpecFree = ViewModel.ToppingsModel.IsSpecFree = true;
                    ViewModel.SubTotalAmount -= ucToppings1.SumExtraPrice * ViewModel.Quantity;
                    if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeTotal)
                    {
                        ViewModel.ChangedPrice -= ucToppings1.SumExtraPrice * ViewModel.Quantity;
                    }

                    btnGiveSpec.Text = "取消赠送口味";
                }
                _log.Debug($"商品：{ViewModel.CardRetail.GoodsId}-{ViewModel.CardRetail.GoodsName}，{text}");
                ucToppings1.ReloadCurrToppings();
                ucToppings1.ReloadSelectedToppings();
                if (oldIsSpecFree)
                {
                    ViewModel.SubTotalAmount += ViewModel.ExtraPriceTotal * ViewModel.Quantity;
                    if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeTotal)
                    {
                        ViewModel.ChangedPrice += ViewModel.ExtraPriceTotal * ViewModel.Quantity;
                    }
                }
                RePromotionShow();
                btnGiveSpec.Invalidate();
            }
            catch(Exception ex)
            {
                _log.Error($"点击【{text}】按钮异常",ex);
            }
        }
        #endregion

        #region SetBtnDelete
        /// <summary>
        /// 设置删除按钮相关
        /// </summary>
        private void SetBtnDelete()
        {
            btnDel.Text = ViewModel.IsCanDelete ? "删除" : "不可删除";
            btnDel.Enabled = ViewModel.IsCanDelete;
        }
        #endregion

        #region SetBtnGive

        /// <summary>
        /// 设置赠送相关
        /// </summary>
        private void SetBtnGive()
        {
            if (!ViewModel.IsCanGive || this.ViewModel.CardRetail.PromotionInfo.PromotionType == 4 || this.ViewModel.CardRetail.PromotionInfo.PromotionType == 6)
            {
                btnGive.Text = "不可赠送";
                btnGive.Enabled = false;
            }
            else
            {
                btnGive.Enabled = true;
                btnGive.Text = ViewModel.IsGived ? "取消赠送" : "赠送";
            }

            btnGive.Invalidate();
            btnGiveSpec.Text = ViewModel.IsSpecFree ? "取消赠送口味" : "赠送口味";
            btnGiveSpec.Invalidate();
        }
        #endregion

        #region UcQuantity

        /// <summary>
        /// 数量改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcQuantity_ValueChanged(object sender, EventArgs e)
        {
            if (ucQuantity.InputValue > 9999)
            {
                QuantityValue = 9999;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !ViewModel.IsPackageRetail)
            {
                int toppingGoodsId = ViewModel.CardRetail.GoodsId;
                if (ViewModel.SelectedSpec != null)
                {
                    toppingGoodsId = ViewModel.SelectedSpec.Id;
                }
                ReadyToppings(toppingGoodsId, ucQuantity.InputValue);
                ucToppings1.ViewModel.DataSource = ViewModel.ToppingsModel.DataSource;
                ucToppings1.ViewModel.TipsString = ViewModel.ToppingsModel.TipsString;
                ucToppings1.ReloadSelectedToppings();
                ucToppings1.LoadData(ucToppings1.ViewModel);
            }
            if (!VerifySubTotal(DataChangeFromEnum.Quantity))
            {
                return;
            }
            decimal oldQuantity = ViewModel.Quantity;
            ViewModel.Quantity = ucQuantity.InputValue;
            ReCalc(DataChangeFromEnum.Quantity, oldQuantity: oldQuantity);
            if (ucQuantity.CanFocus)
            {
                ucQuantity.Focus();
            }
        }
        #endregion

        #region VerifySubTotal

        /// <summary>
        /// 检查小计
        /// </summary>
        /// <param name="changeFromEnum"></param>
        private bool VerifySubTotal(DataChangeFromEnum changeFromEnum)
        {
            bool overlistSubTotal = false;
            switch (changeFromEnum)
            {
                case DataChangeFromEnum.SalePrice: //改价
                    overlistSubTotal = SalePriceValue * ViewModel.Quantity + ViewModel.ExtraPriceTotal > 10000000;
                    break;
                case DataChangeFromEnum.DiscRate://折扣
                    var retail = ViewModel.CardRetail.DeepCopy();
                    var discRate = txtDiscRate.Text.Trim().Obj2Decimal();
                    var orgSalePrice = _tradeProdBc.GetSalePrice(retail);
                    var discRateChanged = ((100 - discRate) / 100 * orgSalePrice * ViewModel.Quantity).DecRound(2);
                    overlistSubTotal = (orgSalePrice * ViewModel.Quantity).DecRound(2) - discRateChanged
                                       + (ucToppings1.SumExtraPrice * ViewModel.Quantity).DecRound(2) > 10000000;
                    break;
                case DataChangeFromEnum.Quantity:
                    overlistSubTotal = SalePriceValue * QuantityValue + ViewModel.ExtraPriceTotal > 10000000;
                    break;
            }
            if (overlistSubTotal)
            {
                WindowsControl.ShowTextWindows(this, "价格*数量应<" + 10000000.ToString());
                return false;
            }

            return true;
        }
        #endregion

        #region ReCalc

        /// <summary>
        /// 重新计算
        /// </summary>
        /// <param name="changeFrom">数量变化来源</param>
        private void ReCalc(DataChangeFromEnum changeFrom, bool isUpdate = false, decimal oldQuantity = 0)
        {
            switch (changeFrom)
            {
                case DataChangeFromEnum.SalePrice:
                case DataChangeFromEnum.ChangeSingleDiscount:
                    //改价，更改状态
                    ViewModel.PriceChangedFrom = PriceChangedFromEnum.ChangePrice;
                    break;
                case DataChangeFromEnum.DiscRate:
                    //折扣，更改状态
                    ViewModel.PriceChangedFrom = PriceChangedFromEnum.ChangeDiscRate;
                    break;
                case DataChangeFromEnum.Total:
                    //改小计，更改状态
                    ViewModel.PriceChangedFrom = PriceChangedFromEnum.ChangeTotal;
                    break;
            }

            if (changeFrom == DataChangeFromEnum.Quantity)
            {
                //数量变化，已改价未折扣时，特殊处理
                if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeTotal)
                {
                    var discRate = ViewModel.OriginalSalePrice == 0 ? 0 : SalePriceValue / ViewModel.OriginalSalePrice * 100;
                    _log.DebugFormat("改小计后，原数量：{0}，修改后数量{1}，折扣价：{2}，原价：{3}，基于目前的折扣率{4}，重新计算的小计", ViewModel.CardRetail.Quantity,
                        ViewModel.Quantity, SalePriceValue, ViewModel.OriginalSalePrice, discRate);
                    ViewModel.PriceChangedFrom = PriceChangedFromEnum.ChangeDiscRate;
                    ViewModel.ChangedPrice = discRate;
                }
                RePromotionShow(true, oldQuantity: oldQuantity, isUpdate: true);
            }
            else
            {
                RePromotionShow(isUpdate: isUpdate, changeFrom: (int)changeFrom);
            }
            ViewModel.LastSalePrice = SalePriceValue;
        }



        #endregion

        #region 数量修改导致的赠送金额和零售价重新计算
        private void ChangeQuantity(RetailProdInfo Retail, decimal dOldQty, decimal dAddPrice)
        {
            if (Retail.Quantity == dOldQty)
            {
                return;
            }
            try
            {

                PosCalculate.BarcodeSingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });
                PosCalculate.SingleWipeOutAmountReset(new List<RetailProdInfo>() { Retail });

                if (Retail.IsPackage)
                {
                    //1.赠送数量改变联动套餐关联商品的数量
                    foreach (var r in _calcRetails.FindAll(v => v.IsPackageRetail
                        && v.IsFree == Retail.IsFree
                        && v.ParentRetailLocalId == Retail.RetailLocalId
                        ))
                    {
                        //改变数量后的套餐赠送商品数=套餐赠送商品数*新数量/旧数量
                        r.Quantity = r.Quantity / _orgCardRetail.Quantity * Retail.Quantity;
                        r.Total = r.SalePriceActual * r.Quantity;
                    }
                }
                Retail.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(Retail.PrimeSalePrice, Retail.Quantity, Retail.isWeightCode13, Retail.isAmountCode, Retail.Total)
                    - PosCalculate.Barcode13WeightCodeDeal(Retail.SalePrice, Retail.Quantity, Retail.isWeightCode13, Retail.isAmountCode, Retail.Total);

                /*********************满减处理*******************/
                //数量降为1的时候，满减商品要加回满减金额
                if (Retail.PromotionInfo.PromotionType == 11 && Retail.Quantity == 1M)
                {
                    Retail.Total += Retail.MljTotal;
                }
                //非促销商品数量修改
                if (Retail.PromotionInfo.PromotionId <= 0)
                {
                    Retail.DscTotal = (Retail.Quantity * (Retail.SalePrice * (100M - Retail.DscRate) / 100M)).DecRound(2);
                }

                Retail.Total = (Retail.SalePrice * Retail.Quantity).DecRound(2) -
                               ((100M - Retail.DscRate) / 100M * Retail.SalePrice * Retail.Quantity).DecRound(2) + (dAddPrice * Retail.Quantity).DecRound(2);
            }
            catch (Exception ex)
            {
                _log.Error("修改数量异常", ex);
            }
        }
        #endregion

        #region RePromotionShow

        /// <summary>
        /// 计算显示折扣信息
        /// </summary>
        private void RePromotionShow(bool changeQuantity = false, decimal oldQuantity = 0, int changeFrom = -1, bool isUpdate = false)
        {
            var emptyRetail = CurrUserLogin.CurrRetailProdInfo.DeepCopy();
            emptyRetail.RemoveAll(x => x.RetailLocalId == _orgCardRetail.RetailLocalId);
            _calcRetails = emptyRetail;
            var currRetail = ViewModel.CardRetail.DeepCopy();
            currRetail.PromotionInfo = new PromotionModel
                    (currRetail.PromotionInfo.PromotionId, System.Convert.ToInt32(currRetail.GoodsId));
            currRetail.Quantity = ViewModel.Quantity;
            currRetail.flavor_price = ucToppings1.SumExtraPrice;
            currRetail.IsFree = ViewModel.IsGived;
            switch (ViewModel.PriceChangedFrom)
            {
                case PriceChangedFromEnum.ChangePrice:
                    currRetail.IsChange = true;
                    currRetail.SalePrice = ViewModel.ChangedPrice;
                    currRetail.DscRate = 100M;
                    currRetail.Quantity = ViewModel.Quantity;
                    currRetail.MljTotal = 0;
                    currRetail.BarcodeSingleWipeOutAmount = 0;
                    currRetail.VipDscPrice = PosCalculate.Barcode13WeightCodeDeal(currRetail.PrimeSalePrice, currRetail.Quantity, currRetail.isWeightCode13,
                        currRetail.isAmountCode, currRetail.Total) -
                    PosCalculate.Barcode13WeightCodeDeal(currRetail.SalePrice, currRetail.Quantity, currRetail.isWeightCode13,
                        currRetail.isAmountCode, currRetail.Total);
                    currRetail.Total = ((decimal.Multiply(currRetail.SalePrice, currRetail.Quantity)).DecRound(2) + (ucToppings1.SumExtraPrice * ViewModel.Quantity).DecRound(2));
                    break;
                case PriceChangedFromEnum.ChangeDiscRate:
                    currRetail.IsChange = true;
                    currRetail.DscRate = ViewModel.ChangedPrice;
                    currRetail.SalePrice = _tradeProdBc.GetSalePrice(currRetail);
                    currRetail.MljTotal = 0;
                    currRetail.BarcodeSingleWipeOutAmount = 0;
                    currRetail.DscTotal = ((100M - currRetail.DscRate) / 100M * currRetail.SalePrice * ViewModel.Quantity).DecRound(2);
                    currRetail.Total = (currRetail.SalePrice * ViewModel.Quantity).DecRound(2) - currRetail.DscTotal + ((ucToppings1.SumExtraPrice * ViewModel.Quantity).DecRound(2));
                    break;
                case PriceChangedFromEnum.ChangeTotal:
                    currRetail.IsChange = true;
                    currRetail.DscRate = 100M;
                    currRetail.SalePrice = ViewModel.SalePrice;
                    currRetail.MljTotal = 0;
                    currRetail.BarcodeSingleWipeOutAmount = 0;
                    currRetail.VipDscPrice = ((100M - ViewModel.DiscRate) / 100M * ViewModel.OriginalSalePrice * ViewModel.Quantity).DecRound(2);
                    currRetail.Total = ViewModel.ChangedPrice;
                    break;
                default:
                    currRetail.IsChange = false;
                    currRetail.DscQuantity = ViewModel.DscQuantity;
                    currRetail.DscZhengDan = ViewModel.DscZhengDan;
                    currRetail.MljTotal = ViewModel.MljTotal;
                    currRetail.BarcodeSingleWipeOutAmount = ViewModel.BarcodeSingleWipeOutAmount;

                    currRetail.Total = ViewModel.SubTotalAmount + currRetail.MljTotal + ViewModel.DscQuantity + ViewModel.DscZhengDan;
                    //数量改变后，需要重新计算赠送金额和零售价
                    if (changeQuantity)
                    {
                        ChangeQuantity(currRetail, oldQuantity, ucToppings1.SumExtraPrice);
                    }
                    break;
            }

            var promotion = _tradeProdBc.CheckPromotion(currRetail.GoodsId,
                !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), currRetail.IsPackage, currRetail.Isweigh == "1" && currRetail.PriceType == "0", null, false);
            if (promotion != null && promotion.Body != null)
            {
                if (currRetail.IsChange)
                {
                    if (promotion.PromotionType == 16 || promotion.PromotionType == 9)
                    {
                        currRetail.PromotionInfo = promotion;
                    }
                    else
                    {
                        currRetail.PromotionInfo = new PromotionModel();
                    }
                }
                else
                {
                    currRetail.PromotionInfo = promotion;
                }
            }
            else
            {
                currRetail.PromotionInfo = new PromotionModel();
            }

            emptyRetail.Add(currRetail);
            //排序应放在计算折扣之前
            emptyRetail = emptyRetail.OrderBy(x => x.RecOrder).ToList();
            var result = _tradeProdBc.GetRetailProdInfo(currRetail, emptyRetail, this, false);

            UpdateViewModel(result);

            ShowTextValue(isUpdate, changeFrom, changeQuantity);
        }

        /// <summary>
        /// 更新ViewModel
        /// </summary>
        private void UpdateViewModel(RetailProdInfo Retail)
        {
            ViewModel.DscZhengDan = Retail.DscZhengDan;
            ViewModel.DscQuantity = Retail.DscQuantity;
            ViewModel.MljTotal = Retail.MljTotal;
            ViewModel.BarcodeSingleWipeOutAmount = Retail.BarcodeSingleWipeOutAmount;
            ViewModel.DiscRate = Retail.DscRate;
            ViewModel.SubTotalAmount = Retail.Total - Retail.MljTotal - Retail.DscZhengDan - Retail.DscQuantity;
            if (ViewModel.PriceChangedFrom > PriceChangedFromEnum.NoChanged)
            {
                ViewModel.SalePrice = ((Retail.Total - Retail.MljTotal - ViewModel.ExtraPriceTotal * ViewModel.Quantity + Retail.BarcodeSingleWipeOutAmount) / (ViewModel.Quantity == 0 ? 1 : ViewModel.Quantity)).DecRound(2);
            }
            else
            {
                ViewModel.SalePrice = ViewModel.CardRetail.SalePriceActual - ViewModel.CardRetail.flavor_price;
            }
        }

        #endregion

        #region ShowTextValue

        private void ShowTextValue(bool isUpdate = false, int changeFrom = -1, bool changeQuantity = false)
        {
            if (isUpdate)
            {
                switch (ViewModel.PriceChangedFrom)
                {
                    case PriceChangedFromEnum.ChangePrice:
                        if(changeFrom == 4)
                        {
                            ChangeSingleDiscountShow();
                        }
                        else
                        {
                            ChangePriceShow();
                        }
                        break;
                    case PriceChangedFromEnum.ChangeDiscRate:
                        ChangeDiscRateShow();
                        break;
                    case PriceChangedFromEnum.ChangeTotal:
                        ChangeTotalShow();
                        break;
                    default:
                        DefaultShow(changeQuantity);
                        break;
                }
            }
            else
            {
                DefaultShow(changeQuantity);
            }
        }

        private void SetPromotionDiscount()
        {
            txtPromotionDiscount.Text = (Math.Floor((ViewModel.DscQuantity + ViewModel.DscZhengDan + ViewModel.BarcodeSingleWipeOutAmount) * 100M) / 100M) + " 元";
        }

        private void ChangeDiscRateShow()
        {
            SalePriceValue = ViewModel.SalePrice;
            SingleDiscount = ViewModel.OriginalSalePrice - SalePriceValue;
            SubTotalValue = ViewModel.SubTotalAmount;
            SetPromotionDiscount();
        }

        private void ChangePriceShow()
        {
            ViewModel.DiscRate = ViewModel.OriginalSalePrice == 0 ? 0 : ViewModel.SalePrice / ViewModel.OriginalSalePrice * 100;
            DiscRateValue = ViewModel.DiscRate;
            SingleDiscount = ViewModel.OriginalSalePrice - ViewModel.SalePrice;
            SubTotalValue = ViewModel.SubTotalAmount;
            SetPromotionDiscount();
        }

        private void ChangeTotalShow()
        {
            ViewModel.SalePrice = ((ViewModel.SubTotalAmount - (ucToppings1.SumExtraPrice * ViewModel.Quantity).DecRound(2)) / (ViewModel.Quantity == 0 ? 1 : ViewModel.Quantity)).DecRound(2);
            SalePriceValue = ViewModel.SalePrice;
            ViewModel.DiscRate = ViewModel.OriginalSalePrice == 0 ? 0 : ViewModel.SalePrice / ViewModel.OriginalSalePrice * 100;
            DiscRateValue = ViewModel.DiscRate;
            SingleDiscount = ViewModel.OriginalSalePrice - SalePriceValue;
            SetPromotionDiscount();
        }

        private void ChangeSingleDiscountShow()
        {
            SalePriceValue = ViewModel.SalePrice;
            ViewModel.DiscRate = ViewModel.OriginalSalePrice == 0 ? 0 : ViewModel.SalePrice / ViewModel.OriginalSalePrice * 100;
            DiscRateValue = ViewModel.DiscRate;
            SubTotalValue = ViewModel.SubTotalAmount;
            SetPromotionDiscount();

        }

        private void DefaultShow(bool changeQuantity = false)
        {
            if (!changeQuantity)
            {
                QuantityValue = ViewModel.Quantity;
            }
            SubTotalValue = ViewModel.IsGived ? ViewModel.ExtraPriceTotal * ViewModel.Quantity : ViewModel.SubTotalAmount;

            //折扣联动改价，需要修正折扣率数据
            //赠送的折扣率为0
            DiscRateValue = ViewModel.OriginalSalePrice == 0 ? 0 : ViewModel.IsGived ? 0 : ((ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeDiscRate) && (CurrUserLogin.CurrSaleTradeInfo.VipType?.preferentialpolicy) != 3 ? ViewModel.DiscRate : ViewModel.SalePrice / ViewModel.OriginalSalePrice * 100);

            SalePriceValue = ViewModel.IsGived ? 0 : ViewModel.SalePrice;
            SingleDiscount = ViewModel.OriginalSalePrice - (ViewModel.IsGived ? 0 : ViewModel.SalePrice);
            SetPromotionDiscount();
        }


        #endregion

        #region GetSalePrice

        /// <summary>
        /// 获取改价后的售价
        /// </summary>
        /// <returns></returns>
        private decimal GetSalePrice(GoodTemp goods)
        {
            decimal salePrice;
            try
            {
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null)
                {
                    if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                    {
                        salePrice = goods.SalePrice;
                    }
                    else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                    {
                        salePrice =
                            goods.PrimeSalePrice -
                            Math.Round(
                                goods.PrimeSalePrice *
                                ((100m -
                                  Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate.Value)) / 100m),
                                2, MidpointRounding.AwayFromZero);
                        salePrice = salePrice.DecRound(2);
                        goods.VipPrice = salePrice.ToString("0.##");

                    }
                    else
                    {
                        decimal mPrice = goods.GetRelayMemPrice(CurrUserLogin.CurrSaleTradeInfo.VipType);
                        salePrice = mPrice < goods.SalePrice ? mPrice : goods.SalePrice;
                    }
                }
                else
                {
                    salePrice = goods.SalePrice;
                    goods.VipPrice = "";
                }
            }
            catch (Exception e)
            {
                _log.Error("GetSalePrice 发生错误", e);
                return goods.SalePrice;
            }

            return salePrice;
        }
        #endregion

        #region GetDefaultBtn
        /// <summary>
        /// 获取默认的显示规格
        /// </summary>
        /// <returns></returns>
        private BtnIcon GetDefaultBtn()
        {
            return new BtnIcon()
            {
                Font = new System.Drawing.Font("微软雅黑", 9F),
                Size = new System.Drawing.Size(90, 40),
                BackColor = System.Drawing.Color.White,
                BackColorDefault = System.Drawing.Color.White,
                IsAllowChecked = true,
                IsAllowClickCancel = false,
                IsShowArc = true,
                IsShowRect = true,
                RadiusWidth = 8,
                RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202))))),
                RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(149)))), ((int)(((byte)(255))))),
                BackColorChecked = System.Drawing.Color.White,
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                ForeColor_Enter = System.Drawing.Color.FromArgb(42, 149, 255)
            };
        }
        #endregion

        #region LoadBasicData

        /// <summary>
        /// 加载基本数据
        /// </summary>
        private void LoadBasicData()
        {
            //初始化数据
            ucQuantity.DecimalPlaces = CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow;
            moveLbl.Text = ViewModel.CardRetail.GoodsName;
            lblOriginalPrice.Text = ViewModel.OriginalSalePrice.ToString("F2");
            txtPrice.Enabled = ViewModel.IsCanDiscRate;
            txtDiscRate.Enabled = ViewModel.IsCanDiscRate;
            ShowTextValue();
            SetBtnGive();
            SetBtnDelete();
        }
        #endregion

        #region SetUCQuantityEnabled

        /// <summary>
        /// 设置数量控件相关状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetUCQuantityEnabled(bool enabled)
        {
            if (InvokeRequired)
            {
                this.InvokeAndClose(new Action<bool>(SetUCQuantityEnabled));
                return;
            }
            ucQuantity.Enabled = enabled;
            lblQuantityTips.Visible = !enabled;
            //数量的提示信息中会显示另一个控件的提示信息
            if (!string.IsNullOrWhiteSpace(ViewModel.QuantityTips))
            {
                lblQuantityTips.Text = ViewModel.QuantityTips;
            }
            else
            {
                lblQuantityTips.Visible = false;
            }
        }
        #endregion

        #region SetDiscRateEnabled

        /// <summary>
        /// 设置折扣信息相关状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetDiscRateEnabled(bool enabled)
        {
            if (InvokeRequired)
            {
                this.InvokeAndClose(new Action<bool>(SetDiscRateEnabled));
                return;
            }
            txtDiscRate.Enabled = enabled;
            txtPrice.Enabled = enabled;
            lblDiscRateTips.Visible = !enabled;
            //折扣的提示信息中会显示另一个控件的提示信息
            if (!string.IsNullOrWhiteSpace(ViewModel.DiscRateTips))
            {
                lblDiscRateTips.Text = ViewModel.DiscRateTips;
            }
            else
            {
                lblDiscRateTips.Visible = false;
            }
        }
        #endregion

        #region SetPriceEnabled

        /// <summary>
        /// 设置价格相关状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetPriceEnabled(bool enabled)
        {
            if (InvokeRequired)
            {
                this.InvokeAndClose(new Action<bool>(SetPriceEnabled));
                return;
            }
            txtPrice.Enabled = enabled;
            txtSingleDiscount.Enabled = enabled;
            txtSubTotal.Enabled = enabled;
            lblPriceTips.Visible = !enabled;
            lblSingleDiscountTips.Visible = !enabled;
            lblSubTotalTips.Visible = !enabled;
            if (!string.IsNullOrWhiteSpace(ViewModel.PriceTips))
            {
                lblPriceTips.Text = ViewModel.PriceTips;
                lblSingleDiscountTips.Text = ViewModel.PriceTips;
                lblSubTotalTips.Text = ViewModel.PriceTips;
            }
            else
            {
                lblPriceTips.Visible = false;
                lblSingleDiscountTips.Visible = false;
                lblSubTotalTips.Visible = false;
            }
        }
        #endregion

        #region ReadyData

        /// <summary>
        /// 准备数据
        /// </summary>
        private void ReadyData()
        {
            //已选口味
            ReadyToppings(ViewModel.CardRetail.GoodsId, ViewModel.Quantity);
            ViewModel.SelectedToppings = ViewModel.CardRetail.GoodsSpecs.DeepCopy();

            //规格数据
            ViewModel.SpecList = _service.GetSpecList(ViewModel.CardRetail.GoodsId);

        }
        #endregion

        #region 口味的加载

        #region ReadyToppings

        /// <summary>
        /// 准备口味数据
        /// </summary>
        /// <param name="toppingGoodsId"></param>
        /// <param name="effectQuantity"></param>
        private void ReadyToppings(int toppingGoodsId, decimal effectQuantity)
        {
            var oldSelectedToppings = ViewModel.SelectedToppings.DeepCopy();
            ViewModel.ToppingsModel.DataSource.Clear();
            if (!ViewModel.CardRetail.IsPackage && ViewModel.CardRetail.Status != 2)
            {
                ViewModel.ToppingsModel = _service.GetToppingsViewModel(toppingGoodsId);
                ControlToppingsPriceOrNot(effectQuantity);
            }

            if (ViewModel.CardRetail.Status != 2)
            {
                if (ViewModel.ToppingsModel.DataSource != null && ViewModel.ToppingsModel.DataSource.Count == 0)
                {
                    //无口味项，默认加载全部口味组
                    ToppingModel all = new ToppingModel();
                    var allGroup = new SpecGroup()
                    {
                        name = "全部口味",
                        id = 0,
                        code = "0"
                    };
                    all.GroupInfo = allGroup;
                    ViewModel.ToppingsModel.DataSource.Add(all);
                }
                //增加其它组
                ToppingModel other = new ToppingModel();
                var otherGroup = new SpecGroup()
                {
                    name = "其它",
                    id = -1,
                    code = "0"
                };
                other.GroupInfo = otherGroup;
                ViewModel.ToppingsModel.DataSource.Add(other);
                ViewModel.SelectedToppings.Clear();
                if (oldSelectedToppings != null && ViewModel.ToppingsModel.DataSource != null && ViewModel.ToppingsModel.DataSource.Count > 0)
                {
                    ViewModel.SelectedToppings.AddRange(oldSelectedToppings);
                }
            }
            else
            {
                ViewModel.ToppingsModel.TipsString = "已支付状态不允许添加口味";
            }
            ViewModel.ToppingsModel.IsSpecFree = ViewModel.CardRetail.IsSpecFree;
        }
        #endregion

        #region ControlToppingsPriceOrNot

        /// <summary>
        /// 设置口味是否可以加价
        /// </summary>
        /// <param name="effectQuantity"></param>
        private void ControlToppingsPriceOrNot(decimal effectQuantity)
        {
            if (ViewModel.ToppingsModel.DataSource.Count <= 0)
            {
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                ViewModel.ToppingsModel.DataSource.ForEach(x => x.ToppingList.ForEach(y => { y.price = 0; }));
                ViewModel.ToppingsModel.TipsString = "外卖模式不支持加价口味";
                return;
            }

            if (ViewModel.CardRetail.Isweigh == "1")
            {
                ViewModel.ToppingsModel.DataSource.ForEach(x => x.ToppingList.ForEach(y => { y.price = 0; }));
                ViewModel.ToppingsModel.TipsString = "称重商品不支持加价口味";
                return;
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                if (ViewModel.IsPackageRetail)
                {
                    ViewModel.ToppingsModel.DataSource.ForEach(x => x.ToppingList.ForEach(y => { y.price = 0; }));
                    ViewModel.ToppingsModel.TipsString = "套餐明细不支持加价口味";
                    return;
                }
                ViewModel.ToppingsModel.TipsString = string.Empty;
            }            
        }
        #endregion
        #endregion

        #region SetEvent

        /// <summary>
        /// 设置事件
        /// </summary>
        private void SetEvent()
        {
            btnGive.BtnClick += BtnGive_BtnClick;
            btnGiveSpec.BtnClick += BtnGiveSpec_BtnClick;
            btnDel.BtnClick += BtnDel_BtnClick;
            txtDiscRate.TextBoxExChanged += TxtDiscRate_TextBoxExChanged;
            txtPrice.TextBoxExChanged += TxtPrice_TextBoxExChanged;
            ucQuantity.ValueChanged += UcQuantity_ValueChanged;
            ucDigitalKeyBorad1.ConfirmAction = BtnConfirm;
            ucToppings1.ToppingsChanged = ToppingsChanged;
            this.KeyDown += FrmCardDetailEdit_KeyDown;
        }
        #endregion

        #region ToppingsChanged

        /// <summary>
        /// 口味改变事件
        /// </summary>
        /// <param name="before"></param>
        /// <param name="now"></param>
        private void ToppingsChanged(decimal before, decimal now)
        {
            SubTotalValue += (now - before) * ViewModel.Quantity;
            ViewModel.SubTotalAmount += (now - before) * ViewModel.Quantity;
            if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeTotal)
            {
                ViewModel.ChangedPrice += (now - before) * ViewModel.Quantity;
            }

            RePromotionShow();
        }
        #endregion


        #region TxtPrice

        /// <summary>
        /// 单价输入框内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtPrice_TextBoxExChanged(object sender, EventArgs e)
        {
            //单价限制为0-99999
            if (txtPrice.Text.Trim().Obj2Decimal() > 99999)
            {
                SalePriceValue = 99999;
                txtPrice.SelectionStart = txtPrice.Text.Length;
            }

            if (!VerifySubTotal(DataChangeFromEnum.SalePrice))
            {
                return;
            }

            var salePrice = txtPrice.Text.Trim().Obj2Decimal();
            if (ViewModel.SalePrice == salePrice)
            {
                _log.DebugFormat("当前折扣价：{0}，文本框折扣价：{1}，未发生变化无需生效改价", ViewModel.SalePrice, txtPrice.Text.Trim());
                return;
            }
            if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangePrice && ViewModel.ChangedPrice == salePrice)
            {
                _log.DebugFormat("当前改价金额：{0}，文本框折扣价：{1}，未发生变化无需更新", ViewModel.ChangedPrice, txtPrice.Text.Trim());
                return;
            }
            ViewModel.SalePrice = salePrice;
            ViewModel.ChangedPrice = ViewModel.SalePrice;
            ReCalc(DataChangeFromEnum.SalePrice, true);
            txtPrice.Focus();
        }
        #endregion

        #region TxtDiscRate

        /// <summary>
        /// 折扣率输入框内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtDiscRate_TextBoxExChanged(object sender, EventArgs e)
        {
            if (!VerifySubTotal(DataChangeFromEnum.DiscRate))
            {
                return;
            }
            var discRate = txtDiscRate.Text.Trim().Obj2Decimal();

            if (ViewModel.DiscRate == discRate)
            {
                _log.DebugFormat("当前折扣率：{0}，文本框折扣率：{1}，未发生变化无需生效改折扣率", ViewModel.DiscRate, txtDiscRate.Text.Trim());
                return;
            }
            if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeDiscRate && ViewModel.ChangedPrice == discRate)
            {
                _log.DebugFormat("当前修改折扣率：{0}，文本框折扣率：{1}，未发生变化无需更新", ViewModel.ChangedPrice, txtDiscRate.Text.Trim());
                return;
            }
            ViewModel.DiscRate = discRate;
            ViewModel.ChangedPrice = ViewModel.DiscRate;
            ReCalc(DataChangeFromEnum.DiscRate, true);
            txtDiscRate.Focus();
        }
        #endregion

        #region TxtSubTotal

        /// <summary>
        /// 小计输入框内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSubTotal_TextBoxExChanged(object sender, EventArgs e)
        {
            //小计限制为0-10000000
            if (txtSubTotal.Text.Trim().Obj2Decimal() > 10000000)
            {
                SubTotalValue = 10000000;
                txtSubTotal.SelectionStart = txtSubTotal.Text.Length;
            }

            var subTotal = txtSubTotal.Text.Trim().Obj2Decimal();
            if (ViewModel.SubTotalAmount == subTotal)
            {
                _log.DebugFormat("当前小计金额：{0}，文本框小计金额：{1}，未发生变化无需生效改小计", ViewModel.SubTotalAmount, txtSubTotal.Text.Trim());
                return;
            }
            if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangeTotal && ViewModel.ChangedPrice == subTotal)
            {
                _log.DebugFormat("当前改小计金额：{0}，文本框小计金额：{1}，未发生变化无需更新", ViewModel.ChangedPrice, txtSubTotal.Text.Trim());
                return;
            }
            ViewModel.SubTotalAmount = subTotal;
            ViewModel.ChangedPrice = ViewModel.SubTotalAmount;
            ReCalc(DataChangeFromEnum.Total, true);
            txtSubTotal.Focus();
        }
        #endregion

        #region TxtSingleDiscount

        /// <summary>
        /// 单个立减输入框内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSingleDiscount_TextBoxExChanged(object sender, EventArgs e)
        {
            //单个立减不能超过原价
            if (txtSingleDiscount.Text.Trim().Obj2Decimal() > ViewModel.OriginalSalePrice)
            {
                SingleDiscount = ViewModel.OriginalSalePrice;
                txtSingleDiscount.SelectionStart = txtSingleDiscount.Text.Length;
            }

            var salePrice = ViewModel.OriginalSalePrice - txtSingleDiscount.Text.Trim().Obj2Decimal();
            if (salePrice * ViewModel.Quantity + ViewModel.ExtraPriceTotal > 10000000)
            {
                WindowsControl.ShowTextWindows(this, "价格*数量应<" + 10000000.ToString());
                return;
            }

            if (ViewModel.SingleDiscount == txtSingleDiscount.Text.Trim().Obj2Decimal())
            {
                _log.DebugFormat("当前单个立减金额：{0}，文本框单个立减金额：{1}，未发生变化无需生效改价", ViewModel.SingleDiscount, txtSingleDiscount.Text.Trim());
                return;
            }
            if (ViewModel.PriceChangedFrom == PriceChangedFromEnum.ChangePrice && ViewModel.ChangedPrice == salePrice)
            {
                _log.DebugFormat("当前改价金额：{0}，文本框折扣价：{1}，当前单个立减金额：{2}，文本框单个立减金额：{3}，未发生变化无需更新", ViewModel.ChangedPrice, txtPrice.Text.Trim(), ViewModel.SingleDiscount, txtSingleDiscount.Text.Trim());
                return;
            }

            ViewModel.SingleDiscount = txtSingleDiscount.Text.Trim().Obj2Decimal();
            ViewModel.SalePrice = ViewModel.OriginalSalePrice - ViewModel.SingleDiscount;
            ViewModel.ChangedPrice = ViewModel.SalePrice;
            ReCalc(DataChangeFromEnum.ChangeSingleDiscount, true);
            txtSingleDiscount.Focus();
        }
        #endregion

        #region chkUpdatePrice_VisibleChanged
        private void chkUpdatePrice_VisibleChanged(object sender, EventArgs e)
        {
            label1.Text = chkUpdatePrice.Visible ? "单价：" : "折扣价：";
        }
        #endregion

        #region chkUpdatePrice_Click
        private void chkUpdatePrice_Click(object sender, EventArgs e)
        {
            chkUpdatePrice.Checked = !chkUpdatePrice.Checked;
            ViewModel.updatePrice = chkUpdatePrice.Checked;
        }
        #endregion

        #region SwitchSpec

        /// <summary>
        /// 切换规格
        /// </summary>
        private void SwitchSpec(GoodTemp goods)
        {
            ViewModel.SellClearModel = _service.GetSellClearModelByGoodsId(goods.Id);
            var oldQuantity = ViewModel.Quantity;
            //规格改变，清空原有口味
            ViewModel.SelectedToppings = new List<GoodsSpec>();
            ViewModel.IsSpecFree = ucToppings1.ViewModel.IsSpecFree = false;
            ucToppings1.LoadData(ViewModel.ToppingsModel);
            goods.SalePrice = GetSalePrice(goods);
            goods.Quantity = oldQuantity;
            var vip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName) && CurrUserLogin.CurrSaleTradeInfo.VipType != null;
            goods.PromotionInfo = _tradeProdBc.CheckPromotion(goods.Id, vip, false, goods.Toweigh == 1 && goods.PriceType == 0, CurrUserLogin.CurrSaleTradeInfo.VipType, false);
            var newModel = new RetailProdInfo(goods);
            newModel.PrimeSalePrice = goods.PrimeSalePrice;
            newModel.DscRate = 100;
            newModel.Total = (newModel.SalePrice * newModel.Quantity).DecRound(2);
            ViewModel = new CardDetailEditViewModel(newModel);
            //修正后续规格类的数据
            CorrectViewModel(ViewModel);
            ViewModel.SelectedSpec = goods;
            ViewModel.Quantity = oldQuantity;
            LoadBasicData();
            ViewModel.SetQuantityTips();
            ViewModel.SetDiscRateTips();
            ViewModel.SetPriceTips();
            SetUCQuantityEnabled(ViewModel.IsCanChangeQuantity);
            SetDiscRateEnabled(ViewModel.IsCanDiscRate);
            SetPriceEnabled(ViewModel.IsCanPrice);

            txtPrice.FocusLast();
        }
        #endregion

        #region LoadSpecList

        /// <summary>
        /// 加载规格
        /// </summary>
        /// <param name="specList"></param>
        private void LoadSpecList(List<GoodTemp> specList)
        {
            if (specList == null ||  specList.Count == 0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(ViewModel.CardRetail.JHTGCode))
            {
                //前置核销商品不支持修改规格
                lblSpecificationTips.Text = "前置核销商品规格不支持修改";
                lblSpecificationTips.Visible = true;
                return;
            }
            specList = specList.OrderBy(p => p.Id).ToList();
            foreach (var spec in specList)
            {
                var goods = spec;
                var specBtn = GetDefaultBtn();
                specBtn.IsAllowChecked = true;
                specBtn.Text = string.IsNullOrEmpty(goods.StandardName) ? "默认" : goods.StandardName;
                specBtn.Tag = goods;
                if (goods.Id == ViewModel.CardRetail.GoodsId)
                {
                    specBtn.IsChecked = true;
                    ViewModel.SelectedSpec = goods;
                }

                if (!ViewModel.IsPackageRetail) //套餐父商品可切换规格
                {
                    if (ViewModel.CardRetail.PromotionInfo.PromotionType == 16)
                    {
                        //数量促销商品不支持修改规格
                        lblSpecificationTips.Text = "数量促销商品规格不支持修改";
                        lblSpecificationTips.Visible = true;
                        specBtn.Enabled = false;                        
                    }
                    else
                    {
                        specBtn.BtnClick += SpecBtn_BtnClick;
                        lblSpecificationTips.Visible = false;
                    }                   
                }
                else
                {
                    lblSpecificationTips.Text = "套餐明细规格不支持修改";
                    lblSpecificationTips.Visible = true;
                    specBtn.Enabled = false;
                }
                pnlSpecArea.Controls.Add(specBtn);
            }
        }


        /// <summary>
        ///  规格按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpecBtn_BtnClick(object sender, EventArgs e)
        {
            if (ViewModel.IsGived)
            {
                WindowsControl.ShowTextWindows(this, "已赠送状态不允许修改规格！");
                return;
            }
            var goods = ((sender as BtnIcon)?.Tag as GoodTemp);
            if (goods != null)
            {
                if (ViewModel.CardRetail.GoodsId == goods.Id)
                {
                    _log.DebugFormat("选中规格商品【{0}】重复点击无需处理", ViewModel.CardRetail.GoodsId + "-" + ViewModel.CardRetail.GoodsName);
                    return;
                }

                ViewModel.SelectedSpec = goods;
                SwitchSpec(ViewModel.SelectedSpec.DeepCopy());                
            }
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam = base.CreateParams;
                handleparam.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED 
                return handleparam;
            }
        }

        #region txtPrice_EnabledChanged
        private void txtPrice_EnabledChanged(object sender, EventArgs e)
        {
            // 窗体自身禁用、启用引起的变化不是单价框的变化，不再询问授权
            if (!Enabled || _formDisabled)
            {
                _formDisabled = !Enabled;
                return;
            }
            if (!inMenu && txtPrice.Enabled && CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.zhekou_changePrice))
            {
                chkUpdatePrice.Visible = true;
            }
            else
            {
                chkUpdatePrice.Visible = false;
            }
        }
        #endregion

        #region 窗体事件
        private void FrmCardDetailEdit_Shown(object sender, EventArgs e)
        {
            _log.Debug("FrmCardDetailEdit_Shown方法进入");
            switch (_operationType)
            {
                case 1:
                    //操作光标到单价处
                    if (txtPrice.CanFocus)
                    {
                        txtPrice.Focus();
                        txtPrice.SelectAll();
                    }
                    break;
                case 2:
                    //操作光标到折扣率处
                    if (txtDiscRate.CanFocus)
                    {
                        txtDiscRate.Focus();
                        txtDiscRate.SelectAll();
                    }
                    break;
                case 3:
                    //操作光标到小计处
                    if (txtSubTotal.CanFocus)
                    {
                        txtSubTotal.Focus();
                        txtSubTotal.SelectAll();
                    }
                    break;
                case 4:
                    //操作光标到数量处
                    if (ucQuantity.CanFocus)
                    {
                        ucQuantity.Focus();
                        ucQuantity.SelectAll();
                    }
                    break;
            }
            _log.Debug("FrmCardDetailEdit_Shown方法执行完成");
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.controlBase2 = new belbebex.pos.ui.UserControls.ControlBase();
            this.ucToppings1 = new belbebex.wpos.App.Components.PosCashier.UCToppings();
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.lblPromotionDiscount = new System.Windows.Forms.Label();
            this.lblSubTotalTips = new System.Windows.Forms.Label();
            this.lblSingleDiscountTips = new System.Windows.Forms.Label();
            this.lblPriceTips = new System.Windows.Forms.Label();
            this.txtSingleDiscount = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGiveSpec = new belbebex.pos.ui.Controls.BtnIcon();
            this.chkUpdatePrice = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.lblDiscRateTips = new System.Windows.Forms.Label();
            this.lblQuantityTips = new System.Windows.Forms.Label();
            this.lblSpecificationTips = new System.Windows.Forms.Label();
            this.lblOriginalPrice = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ucQuantity = new belbebex.wpos.App.Components.PosCashier.UCQuantityAddSub();
            this.pnlSpecArea = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpecification = new System.Windows.Forms.Label();
            this.btnGive = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnDel = new belbebex.pos.ui.Controls.BtnIcon();
            this.ucDigitalKeyBorad1 = new belbebex.wpos.App.Components.PosKeyBoard.UCDigitalKeyBorad();
            this.txtSubTotal = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDiscRate = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtPrice = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtPromotionDiscount = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.panel1.SuspendLayout();
            this.controlBase2.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Size = new System.Drawing.Size(920, 50);
            this.pnlTop.Controls.SetChildIndex(this.moveLbl, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnClose, 0);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(920, 50);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-186, 8);
            this.btnOK.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-370, 8);
            this.btnCancel.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 748);
            this.pnlBottom.Size = new System.Drawing.Size(920, 0);
            this.pnlBottom.Visible = false;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.controlBase1);
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Size = new System.Drawing.Size(920, 698);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.controlBase2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 698);
            this.panel1.TabIndex = 0;
            // 
            // controlBase2
            // 
            this.controlBase2.BackColor = System.Drawing.Color.Transparent;
            this.controlBase2.ConerRadius = 10;
            this.controlBase2.Controls.Add(this.ucToppings1);
            this.controlBase2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBase2.FillColor = System.Drawing.Color.White;
            this.controlBase2.IsAllowShowRect = true;
            this.controlBase2.IsRadius = true;
            this.controlBase2.IsShowRect = false;
            this.controlBase2.Location = new System.Drawing.Point(0, 0);
            this.controlBase2.Name = "controlBase2";
            this.controlBase2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.controlBase2.RectWidth = 1;
            this.controlBase2.Size = new System.Drawing.Size(450, 698);
            this.controlBase2.TabIndex = 2;
            // 
            // ucToppings1
            // 
            this.ucToppings1.BackColor = System.Drawing.Color.White;
            this.ucToppings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucToppings1.Location = new System.Drawing.Point(0, 0);
            this.ucToppings1.Name = "ucToppings1";
            this.ucToppings1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.ucToppings1.Size = new System.Drawing.Size(450, 698);
            this.ucToppings1.TabIndex = 1;
            this.ucToppings1.ViewModel = null;
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 10;
            this.controlBase1.Controls.Add(this.txtPromotionDiscount);
            this.controlBase1.Controls.Add(this.lblPromotionDiscount);
            this.controlBase1.Controls.Add(this.lblSubTotalTips);
            this.controlBase1.Controls.Add(this.lblSingleDiscountTips);
            this.controlBase1.Controls.Add(this.lblPriceTips);
            this.controlBase1.Controls.Add(this.txtSingleDiscount);
            this.controlBase1.Controls.Add(this.label2);
            this.controlBase1.Controls.Add(this.btnGiveSpec);
            this.controlBase1.Controls.Add(this.chkUpdatePrice);
            this.controlBase1.Controls.Add(this.lblDiscRateTips);
            this.controlBase1.Controls.Add(this.lblQuantityTips);
            this.controlBase1.Controls.Add(this.lblSpecificationTips);
            this.controlBase1.Controls.Add(this.lblOriginalPrice);
            this.controlBase1.Controls.Add(this.label6);
            this.controlBase1.Controls.Add(this.ucQuantity);
            this.controlBase1.Controls.Add(this.pnlSpecArea);
            this.controlBase1.Controls.Add(this.lblSpecification);
            this.controlBase1.Controls.Add(this.btnGive);
            this.controlBase1.Controls.Add(this.btnDel);
            this.controlBase1.Controls.Add(this.ucDigitalKeyBorad1);
            this.controlBase1.Controls.Add(this.txtSubTotal);
            this.controlBase1.Controls.Add(this.label5);
            this.controlBase1.Controls.Add(this.label4);
            this.controlBase1.Controls.Add(this.label3);
            this.controlBase1.Controls.Add(this.label1);
            this.controlBase1.Controls.Add(this.txtDiscRate);
            this.controlBase1.Controls.Add(this.txtPrice);
            this.controlBase1.Dock = System.Windows.Forms.DockStyle.Right;
            this.controlBase1.FillColor = System.Drawing.Color.White;
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(456, 0);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(464, 698);
            this.controlBase1.TabIndex = 1;
            // 
            // lblPromotionDiscount
            // 
            this.lblPromotionDiscount.AutoSize = true;
            this.lblPromotionDiscount.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblPromotionDiscount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblPromotionDiscount.Location = new System.Drawing.Point(13, 316);
            this.lblPromotionDiscount.Name = "lblPromotionDiscount";
            this.lblPromotionDiscount.Size = new System.Drawing.Size(204, 20);
            this.lblPromotionDiscount.TabIndex = 121;
            this.lblPromotionDiscount.Text = "整单、件数、单行抹零优惠：";
            // 
            // lblSubTotalTips
            // 
            this.lblSubTotalTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTotalTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSubTotalTips.ForeColor = System.Drawing.Color.Red;
            this.lblSubTotalTips.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSubTotalTips.Location = new System.Drawing.Point(317, 316);
            this.lblSubTotalTips.Name = "lblSubTotalTips";
            this.lblSubTotalTips.Size = new System.Drawing.Size(133, 20);
            this.lblSubTotalTips.TabIndex = 119;
            this.lblSubTotalTips.Text = "小计相关提示信息";
            this.lblSubTotalTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSubTotalTips.Visible = false;
            // 
            // lblSingleDiscountTips
            // 
            this.lblSingleDiscountTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSingleDiscountTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSingleDiscountTips.ForeColor = System.Drawing.Color.Red;
            this.lblSingleDiscountTips.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSingleDiscountTips.Location = new System.Drawing.Point(318, 167);
            this.lblSingleDiscountTips.Name = "lblSingleDiscountTips";
            this.lblSingleDiscountTips.Size = new System.Drawing.Size(133, 20);
            this.lblSingleDiscountTips.TabIndex = 118;
            this.lblSingleDiscountTips.Text = "单个立减相关提示信息";
            this.lblSingleDiscountTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSingleDiscountTips.Visible = false;
            // 
            // lblPriceTips
            // 
            this.lblPriceTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPriceTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblPriceTips.ForeColor = System.Drawing.Color.Red;
            this.lblPriceTips.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPriceTips.Location = new System.Drawing.Point(95, 246);
            this.lblPriceTips.Name = "lblPriceTips";
            this.lblPriceTips.Size = new System.Drawing.Size(133, 20);
            this.lblPriceTips.TabIndex = 117;
            this.lblPriceTips.Text = "价格相关提示信息";
            this.lblPriceTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPriceTips.Visible = false;
            // 
            // txtSingleDiscount
            // 
            this.txtSingleDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtSingleDiscount.ConerRadius = 8;
            this.txtSingleDiscount.DecimalPlaces = 2;
            this.txtSingleDiscount.FillColor = System.Drawing.Color.White;
            this.txtSingleDiscount.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSingleDiscount.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtSingleDiscount.IconText = "元";
            this.txtSingleDiscount.IsAllowShowRect = true;
            this.txtSingleDiscount.IsGoodSearch = false;
            this.txtSingleDiscount.IsNegatice = false;
            this.txtSingleDiscount.IsRadius = true;
            this.txtSingleDiscount.IsShowIcon = false;
            this.txtSingleDiscount.IsShowRect = true;
            this.txtSingleDiscount.IsThemeTxt = false;
            this.txtSingleDiscount.Location = new System.Drawing.Point(238, 193);
            this.txtSingleDiscount.MaxLength = 32767;
            this.txtSingleDiscount.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSingleDiscount.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtSingleDiscount.Name = "txtSingleDiscount";
            this.txtSingleDiscount.Padding = new System.Windows.Forms.Padding(5);
            this.txtSingleDiscount.PasswordChar = '\0';
            this.txtSingleDiscount.PromptColor = System.Drawing.Color.Gray;
            this.txtSingleDiscount.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSingleDiscount.PromptText = "";
            this.txtSingleDiscount.ReadOnly = false;
            this.txtSingleDiscount.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.txtSingleDiscount.RectWidth = 1;
            this.txtSingleDiscount.SelectionStart = 0;
            this.txtSingleDiscount.Size = new System.Drawing.Size(212, 40);
            this.txtSingleDiscount.TabIndex = 115;
            this.txtSingleDiscount.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtSingleDiscount.TxtContent = "";
            this.txtSingleDiscount.TxtFillColor = System.Drawing.Color.White;
            this.txtSingleDiscount.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSingleDiscount.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(234, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 116;
            this.label2.Text = "单个立减：";
            // 
            // btnGiveSpec
            // 
            this.btnGiveSpec.BackColor = System.Drawing.SystemColors.Control;
            this.btnGiveSpec.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnGiveSpec.BackColorChecked = System.Drawing.Color.White;
            this.btnGiveSpec.BackColorDefault = System.Drawing.Color.White;
            this.btnGiveSpec.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnGiveSpec.BubbleText = "";
            this.btnGiveSpec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGiveSpec.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnGiveSpec.FontSizeBase = 0;
            this.btnGiveSpec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(149)))), ((int)(((byte)(255)))));
            this.btnGiveSpec.ForeColor_Enter = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(149)))), ((int)(((byte)(255)))));
            this.btnGiveSpec.ForeColorBubble = System.Drawing.Color.White;
            this.btnGiveSpec.Icon = null;
            this.btnGiveSpec.IconAlign = default(belbebex.pos.ui.Controls.IconAlignEnum);
            this.btnGiveSpec.IconMargin = 15;
            this.btnGiveSpec.IconSize = new System.Drawing.Size(0, 0);
            this.btnGiveSpec.IsAllowChecked = false;
            this.btnGiveSpec.IsAllowClickCancel = false;
            this.btnGiveSpec.IsChecked = true;
            this.btnGiveSpec.IsMouseEnter = false;
            this.btnGiveSpec.IsShowArc = true;
            this.btnGiveSpec.IsShowRect = true;
            this.btnGiveSpec.IsUpdateSelectedRecord = true;
            this.btnGiveSpec.KeyName = "";
            this.btnGiveSpec.KeyString = "";
            this.btnGiveSpec.Location = new System.Drawing.Point(112, 395);
            this.btnGiveSpec.MultiChecked = false;
            this.btnGiveSpec.Name = "btnGiveSpec";
            this.btnGiveSpec.RadiusWidth = 10;
            this.btnGiveSpec.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.btnGiveSpec.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.btnGiveSpec.RectWidth = 1;
            this.btnGiveSpec.Size = new System.Drawing.Size(110, 40);
            this.btnGiveSpec.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnGiveSpec.SplitLine = default(belbebex.pos.ui.Controls.SplitLineEnum);
            this.btnGiveSpec.TabIndex = 114;
            this.btnGiveSpec.Text = "赠送口味";
            // 
            // chkUpdatePrice
            // 
            this.chkUpdatePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUpdatePrice.AutoCheck = false;
            this.chkUpdatePrice.AutoSize = true;
            this.chkUpdatePrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.chkUpdatePrice.Location = new System.Drawing.Point(105, 245);
            this.chkUpdatePrice.Name = "chkUpdatePrice";
            this.chkUpdatePrice.Size = new System.Drawing.Size(106, 21);
            this.chkUpdatePrice.TabIndex = 113;
            this.chkUpdatePrice.Text = "更新零售价";
            this.chkUpdatePrice.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.chkUpdatePrice.UseCustomBackColor = true;
            this.chkUpdatePrice.UseCustomForeColor = true;
            this.chkUpdatePrice.UseSelectable = true;
            this.chkUpdatePrice.Visible = false;
            // 
            // lblDiscRateTips
            // 
            this.lblDiscRateTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiscRateTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblDiscRateTips.ForeColor = System.Drawing.Color.Red;
            this.lblDiscRateTips.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDiscRateTips.Location = new System.Drawing.Point(95, 167);
            this.lblDiscRateTips.Name = "lblDiscRateTips";
            this.lblDiscRateTips.Size = new System.Drawing.Size(133, 20);
            this.lblDiscRateTips.TabIndex = 34;
            this.lblDiscRateTips.Text = "折扣相关提示信息";
            this.lblDiscRateTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDiscRateTips.Visible = false;
            // 
            // lblQuantityTips
            // 
            this.lblQuantityTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantityTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblQuantityTips.ForeColor = System.Drawing.Color.Red;
            this.lblQuantityTips.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblQuantityTips.Location = new System.Drawing.Point(309, 246);
            this.lblQuantityTips.Name = "lblQuantityTips";
            this.lblQuantityTips.Size = new System.Drawing.Size(146, 20);
            this.lblQuantityTips.TabIndex = 33;
            this.lblQuantityTips.Text = "数量相关提示信息";
            this.lblQuantityTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblQuantityTips.Visible = false;
            // 
            // lblSpecificationTips
            // 
            this.lblSpecificationTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpecificationTips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblSpecificationTips.ForeColor = System.Drawing.Color.Red;
            this.lblSpecificationTips.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSpecificationTips.Location = new System.Drawing.Point(168, 10);
            this.lblSpecificationTips.Name = "lblSpecificationTips";
            this.lblSpecificationTips.Size = new System.Drawing.Size(293, 20);
            this.lblSpecificationTips.TabIndex = 32;
            this.lblSpecificationTips.Text = "规格相关提示信息";
            this.lblSpecificationTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSpecificationTips.Visible = false;
            // 
            // lblOriginalPrice
            // 
            this.lblOriginalPrice.AutoSize = true;
            this.lblOriginalPrice.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblOriginalPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOriginalPrice.Location = new System.Drawing.Point(72, 135);
            this.lblOriginalPrice.Name = "lblOriginalPrice";
            this.lblOriginalPrice.Size = new System.Drawing.Size(42, 19);
            this.lblOriginalPrice.TabIndex = 31;
            this.lblOriginalPrice.Text = "￥34";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(13, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 20);
            this.label6.TabIndex = 30;
            this.label6.Text = "原价：";
            // 
            // ucQuantity
            // 
            this.ucQuantity.BackColor = System.Drawing.Color.Transparent;
            this.ucQuantity.ChangeValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.ucQuantity.ConerRadius = 10;
            this.ucQuantity.DecimalPlaces = 2;
            this.ucQuantity.FillColor = System.Drawing.Color.White;
            this.ucQuantity.InputValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.ucQuantity.IsAllowShowRect = true;
            this.ucQuantity.IsNegative = false;
            this.ucQuantity.IsRadius = false;
            this.ucQuantity.IsShowRect = true;
            this.ucQuantity.Location = new System.Drawing.Point(238, 271);
            this.ucQuantity.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.ucQuantity.MinimumSize = new System.Drawing.Size(186, 40);
            this.ucQuantity.Name = "ucQuantity";
            this.ucQuantity.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.ucQuantity.RectWidth = 1;
            this.ucQuantity.Size = new System.Drawing.Size(212, 40);
            this.ucQuantity.TabIndex = 29;
            // 
            // pnlSpecArea
            // 
            this.pnlSpecArea.AutoScroll = true;
            this.pnlSpecArea.Location = new System.Drawing.Point(12, 31);
            this.pnlSpecArea.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSpecArea.Name = "pnlSpecArea";
            this.pnlSpecArea.Size = new System.Drawing.Size(439, 103);
            this.pnlSpecArea.TabIndex = 28;
            // 
            // lblSpecification
            // 
            this.lblSpecification.AutoSize = true;
            this.lblSpecification.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblSpecification.Location = new System.Drawing.Point(8, 11);
            this.lblSpecification.Name = "lblSpecification";
            this.lblSpecification.Size = new System.Drawing.Size(99, 20);
            this.lblSpecification.TabIndex = 27;
            this.lblSpecification.Text = "规格（单选）";
            // 
            // btnGive
            // 
            this.btnGive.BackColor = System.Drawing.SystemColors.Control;
            this.btnGive.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnGive.BackColorChecked = System.Drawing.Color.White;
            this.btnGive.BackColorDefault = System.Drawing.Color.White;
            this.btnGive.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnGive.BubbleText = "";
            this.btnGive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGive.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnGive.FontSizeBase = 0;
            this.btnGive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(149)))), ((int)(((byte)(255)))));
            this.btnGive.ForeColor_Enter = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(149)))), ((int)(((byte)(255)))));
            this.btnGive.ForeColorBubble = System.Drawing.Color.White;
            this.btnGive.Icon = null;
            this.btnGive.IconAlign = default(belbebex.pos.ui.Controls.IconAlignEnum);
            this.btnGive.IconMargin = 15;
            this.btnGive.IconSize = new System.Drawing.Size(0, 0);
            this.btnGive.IsAllowChecked = false;
            this.btnGive.IsAllowClickCancel = false;
            this.btnGive.IsChecked = true;
            this.btnGive.IsMouseEnter = false;
            this.btnGive.IsShowArc = true;
            this.btnGive.IsShowRect = true;
            this.btnGive.IsUpdateSelectedRecord = true;
            this.btnGive.KeyName = "";
            this.btnGive.KeyString = "";
            this.btnGive.Location = new System.Drawing.Point(237, 395);
            this.btnGive.MultiChecked = false;
            this.btnGive.Name = "btnGive";
            this.btnGive.RadiusWidth = 10;
            this.btnGive.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.btnGive.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.btnGive.RectWidth = 1;
            this.btnGive.Size = new System.Drawing.Size(95, 40);
            this.btnGive.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnGive.SplitLine = default(belbebex.pos.ui.Controls.SplitLineEnum);
            this.btnGive.TabIndex = 26;
            this.btnGive.Text = "赠送";
            // 
            // btnDel
            // 
            this.btnDel.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnDel.BackColorChecked = System.Drawing.Color.White;
            this.btnDel.BackColorDefault = System.Drawing.Color.White;
            this.btnDel.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnDel.BubbleText = "";
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnDel.FontSizeBase = 0;
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.btnDel.ForeColor_Enter = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.btnDel.ForeColorBubble = System.Drawing.Color.White;
            this.btnDel.Icon = null;
            this.btnDel.IconAlign = default(belbebex.pos.ui.Controls.IconAlignEnum);
            this.btnDel.IconMargin = 15;
            this.btnDel.IconSize = new System.Drawing.Size(0, 0);
            this.btnDel.IsAllowChecked = false;
            this.btnDel.IsAllowClickCancel = false;
            this.btnDel.IsChecked = false;
            this.btnDel.IsMouseEnter = false;
            this.btnDel.IsShowArc = true;
            this.btnDel.IsShowRect = true;
            this.btnDel.IsUpdateSelectedRecord = true;
            this.btnDel.KeyName = "";
            this.btnDel.KeyString = "";
            this.btnDel.Location = new System.Drawing.Point(347, 395);
            this.btnDel.MultiChecked = false;
            this.btnDel.Name = "btnDel";
            this.btnDel.RadiusWidth = 10;
            this.btnDel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.btnDel.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.btnDel.RectWidth = 1;
            this.btnDel.Size = new System.Drawing.Size(95, 40);
            this.btnDel.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnDel.SplitLine = default(belbebex.pos.ui.Controls.SplitLineEnum);
            this.btnDel.TabIndex = 25;
            this.btnDel.Text = "删除";
            // 
            // ucDigitalKeyBorad1
            // 
            this.ucDigitalKeyBorad1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(216)))), ((int)(((byte)(221)))));
            this.ucDigitalKeyBorad1.ConfirmAction = null;
            this.ucDigitalKeyBorad1.Location = new System.Drawing.Point(16, 448);
            this.ucDigitalKeyBorad1.Margin = new System.Windows.Forms.Padding(0);
            this.ucDigitalKeyBorad1.MinimumSize = new System.Drawing.Size(384, 240);
            this.ucDigitalKeyBorad1.Name = "ucDigitalKeyBorad1";
            this.ucDigitalKeyBorad1.Padding = new System.Windows.Forms.Padding(5);
            this.ucDigitalKeyBorad1.Size = new System.Drawing.Size(435, 240);
            this.ucDigitalKeyBorad1.TabIndex = 24;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.BackColor = System.Drawing.Color.Transparent;
            this.txtSubTotal.ConerRadius = 8;
            this.txtSubTotal.DecimalPlaces = 2;
            this.txtSubTotal.FillColor = System.Drawing.Color.White;
            this.txtSubTotal.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSubTotal.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtSubTotal.IconText = "元";
            this.txtSubTotal.IsAllowShowRect = true;
            this.txtSubTotal.IsGoodSearch = false;
            this.txtSubTotal.IsNegatice = false;
            this.txtSubTotal.IsRadius = true;
            this.txtSubTotal.IsShowIcon = false;
            this.txtSubTotal.IsShowRect = true;
            this.txtSubTotal.IsThemeTxt = false;
            this.txtSubTotal.Location = new System.Drawing.Point(238, 342);
            this.txtSubTotal.MaxLength = 32767;
            this.txtSubTotal.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSubTotal.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Padding = new System.Windows.Forms.Padding(5);
            this.txtSubTotal.PasswordChar = '\0';
            this.txtSubTotal.PromptColor = System.Drawing.Color.Gray;
            this.txtSubTotal.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSubTotal.PromptText = "";
            this.txtSubTotal.ReadOnly = false;
            this.txtSubTotal.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.txtSubTotal.RectWidth = 1;
            this.txtSubTotal.SelectionStart = 0;
            this.txtSubTotal.Size = new System.Drawing.Size(212, 40);
            this.txtSubTotal.TabIndex = 23;
            this.txtSubTotal.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtSubTotal.TxtContent = "";
            this.txtSubTotal.TxtFillColor = System.Drawing.Color.White;
            this.txtSubTotal.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSubTotal.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(13, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 20);
            this.label5.TabIndex = 22;
            this.label5.Text = "折扣率：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(234, 316);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 20);
            this.label4.TabIndex = 21;
            this.label4.Text = "小计：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(234, 245);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 20);
            this.label3.TabIndex = 20;
            this.label3.Text = "数量：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(13, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 19;
            this.label1.Text = "折扣价：";
            // 
            // txtDiscRate
            // 
            this.txtDiscRate.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscRate.ConerRadius = 8;
            this.txtDiscRate.DecimalPlaces = 2;
            this.txtDiscRate.FillColor = System.Drawing.Color.White;
            this.txtDiscRate.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDiscRate.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtDiscRate.IconText = "%";
            this.txtDiscRate.IsAllowShowRect = true;
            this.txtDiscRate.IsGoodSearch = false;
            this.txtDiscRate.IsNegatice = false;
            this.txtDiscRate.IsRadius = true;
            this.txtDiscRate.IsShowIcon = false;
            this.txtDiscRate.IsShowRect = true;
            this.txtDiscRate.IsThemeTxt = false;
            this.txtDiscRate.Location = new System.Drawing.Point(14, 193);
            this.txtDiscRate.MaxLength = 32767;
            this.txtDiscRate.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDiscRate.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtDiscRate.Name = "txtDiscRate";
            this.txtDiscRate.Padding = new System.Windows.Forms.Padding(5);
            this.txtDiscRate.PasswordChar = '\0';
            this.txtDiscRate.PromptColor = System.Drawing.Color.Gray;
            this.txtDiscRate.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDiscRate.PromptText = "";
            this.txtDiscRate.ReadOnly = false;
            this.txtDiscRate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.txtDiscRate.RectWidth = 1;
            this.txtDiscRate.SelectionStart = 0;
            this.txtDiscRate.Size = new System.Drawing.Size(212, 40);
            this.txtDiscRate.TabIndex = 18;
            this.txtDiscRate.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtDiscRate.TxtContent = "100";
            this.txtDiscRate.TxtFillColor = System.Drawing.Color.White;
            this.txtDiscRate.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtDiscRate.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.Transparent;
            this.txtPrice.ConerRadius = 8;
            this.txtPrice.DecimalPlaces = 2;
            this.txtPrice.FillColor = System.Drawing.Color.White;
            this.txtPrice.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPrice.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPrice.IconText = "元";
            this.txtPrice.IsAllowShowRect = true;
            this.txtPrice.IsGoodSearch = false;
            this.txtPrice.IsNegatice = false;
            this.txtPrice.IsRadius = true;
            this.txtPrice.IsShowIcon = false;
            this.txtPrice.IsShowRect = true;
            this.txtPrice.IsThemeTxt = false;
            this.txtPrice.Location = new System.Drawing.Point(14, 271);
            this.txtPrice.MaxLength = 32767;
            this.txtPrice.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPrice.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Padding = new System.Windows.Forms.Padding(5);
            this.txtPrice.PasswordChar = '\0';
            this.txtPrice.PromptColor = System.Drawing.Color.Gray;
            this.txtPrice.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrice.PromptText = "";
            this.txtPrice.ReadOnly = false;
            this.txtPrice.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(199)))), ((int)(((byte)(202)))));
            this.txtPrice.RectWidth = 1;
            this.txtPrice.SelectionStart = 0;
            this.txtPrice.Size = new System.Drawing.Size(208, 40);
            this.txtPrice.TabIndex = 17;
            this.txtPrice.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtPrice.TxtContent = "";
            this.txtPrice.TxtFillColor = System.Drawing.Color.White;
            this.txtPrice.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPrice.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(880, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 50);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // txtPromotionDiscount
            // 
            this.txtPromotionDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtPromotionDiscount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtPromotionDiscount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtPromotionDiscount.Location = new System.Drawing.Point(14, 342);
            this.txtPromotionDiscount.Name = "txtPromotionDiscount";
            this.txtPromotionDiscount.Size = new System.Drawing.Size(208, 40);
            this.txtPromotionDiscount.TabIndex = 122;
            this.txtPromotionDiscount.Text = "34 元";
            this.txtPromotionDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmCardDetailEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(960, 768);
            this.Name = "FrmCardDetailEdit";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.ShowInTaskbar = false;
            this.Text = "FrmCartDetailEdit";
            this.Shown += new System.EventHandler(this.FrmCardDetailEdit_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.controlBase2.ResumeLayout(false);
            this.controlBase1.ResumeLayout(false);
            this.controlBase1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private belbebex.pos.ui.UserControls.ControlBase controlBase1;
        private System.Windows.Forms.FlowLayoutPanel pnlSpecArea;
        private System.Windows.Forms.Label lblSpecification;
        private belbebex.pos.ui.Controls.BtnIcon btnGive;
        private belbebex.pos.ui.Controls.BtnIcon btnDel;
        private belbebex.wpos.App.Components.PosKeyBoard.UCDigitalKeyBorad ucDigitalKeyBorad1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtSubTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtDiscRate;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPrice;
        private belbebex.pos.ui.UserControls.ControlBase controlBase2;
        private belbebex.wpos.App.Components.PosCashier.UCToppings ucToppings1;
        private System.Windows.Forms.Button btnClose;
        private belbebex.wpos.App.Components.PosCashier.UCQuantityAddSub ucQuantity;
        private System.Windows.Forms.Label lblOriginalPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSpecificationTips;
        private System.Windows.Forms.Label lblQuantityTips;
        private System.Windows.Forms.Label lblDiscRateTips;
        private belbebex.ui.metro.Controls.MetroCheckBox chkUpdatePrice;
        private belbebex.pos.ui.Controls.BtnIcon btnGiveSpec;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtSingleDiscount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPriceTips;
        private System.Windows.Forms.Label lblSubTotalTips;
        private System.Windows.Forms.Label lblSingleDiscountTips;
        private System.Windows.Forms.Label lblPromotionDiscount;
        private System.Windows.Forms.Label txtPromotionDiscount;

        #endregion
    }
}
