/*
 * Drives the goods-button panel of the trade screen and turns a click on a goods button into a
 * sale line. One shared instance is wired by the parameterized GetInstance with the product view,
 * trade business component, category panel, main controller and scale display, and the other
 * methods rely on those references. InitData and the refresh methods load either the pre-pack or
 * the normal first-level category cache into the panel, depending on the current mode.
 * BodyButtonClick checks rights, then resolves packages and specifications, gets a weight from a
 * dialog or the scale, and optionally asks for a price. It then checks promotion expiry, sell-out
 * stock and order limits, passes the goods to the main controller's AddProd, and plays sound or
 * speech feedback. The running scale total in BalanceLastWeight lives in the shared login options,
 * and tempBalanceLastWeight remembers this click's share of it so a cancelled price prompt can
 * take it back.
 */
using log4net;
using belbebex.core.socket;
using belbebex.core.socket.server;
using belbebex.pos.cds.models.screen;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.wpos.Service.melnolia.Cache;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.pos.@extension;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 单例模式を使用する
    /// </summary>
    public class NewClsProdController
    {
        /// <summary>
        /// Shared logger for click tracing and for errors swallowed while weighing or adding goods.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewClsProdController));
 
        /// <summary>
        /// Business component that supplies package groups, package group goods and goods lookups
        /// for package handling.
        /// </summary>
        TradeProdBC _TradeProdBC;
        /// <summary>
        /// Product list view; in this class it is used only through FindForm, as the owner window
        /// of the dialogs and message boxes.
        /// </summary>
        NewRetailstProdView _listProdView ;
        /// <summary>
        /// 称重
        /// </summary>
        private IWeighing _posWeigh;
        /// <summary>
        /// Category and goods panel that InitData and the refresh methods fill, and whose search
        /// mode, AI mode and real-time search are switched from here.
        /// </summary>
        private NewClassification _clsProdView;
        private FrmNewMainController _frmMainController;
        private ClsMci clsMci2 = new ClsMci();
        /// <summary>
        /// Created eagerly when the type loads; its dependency fields stay null until the
        /// parameterized GetInstance has been called.
        /// </summary>
        private static NewClsProdController _singleton = new NewClsProdController();

        /// <summary>
        /// Reusable holder button: its Tag is set to the clicked button's Tag and it becomes the
        /// scale display's Tag, so the display points at this holder rather than at the clicked
        /// button.
        /// </summary>
        private GoodsBtn _weighCurrentBtn = new GoodsBtn();
        /// <summary>
        /// Weight added to BalanceLastWeight by the latest click in auto-weigh mode; reset to 0 at
        /// the start of each weighing and subtracted again if the price prompt is cancelled, e.g. a
        /// running total of 1.700 with 0.500 from this click drops back to 1.200.
        /// </summary>
        decimal tempBalanceLastWeight = 0;
        /// <summary>
        /// When true, a successful add calls the main controller's CallBackAfterClickProd before
        /// the customer display is updated.
        /// </summary>
        public bool isRealTime;

        /// <summary>
        /// Private so that the static field holds the only instance.
        /// </summary>
        private NewClsProdController()
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public static NewClsProdController GetInstance()
        {
            // Returns the shared instance as it stands; it is only usable after the wiring
            // overload has run at least once.
            return _singleton;
        }

        /// <summary>
        /// Overwrites all five dependencies on the shared instance on every call, so the latest
        /// caller's views and controllers win. It must run before InitData, BodyButtonClick or any
        /// refresh method, because they dereference these fields without null checks.
        /// </summary>
        public static NewClsProdController GetInstance(NewRetailstProdView listProdView, TradeProdBC tradeProdBc, NewClassification clsProdView, FrmNewMainController frmMainController, IWeighing posBottomWeigh1)
        {
            _singleton._listProdView = listProdView;
            _singleton._clsProdView = clsProdView;
            _singleton._TradeProdBC = tradeProdBc;
            _singleton._posWeigh = posBottomWeigh1;
            _singleton._frmMainController = frmMainController;
            return _singleton;
        }

        public void InitData()
        {
            // Display options (category mode, image mode, button font size) are applied before the
            // data is handed to the panel.
            _clsProdView.CategoryShowModeEnum = CurrCache.currCategoryMode;
            _clsProdView.ShowModeEnum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
            _clsProdView.FontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
            // In pre-pack mode the panel searches and lists only the pre-pack category cache; any
            // other mode uses the normal category cache.
            if (CurrUserLogin.Mstep == "预包装")
            {
                _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.PrePack;
                _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels_PrePack);
            }
            else
            {
                _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.Normal;
                _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels);
            }

        }
        /// <summary>
        /// 单击商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public void BodyButtonClick(object sender, EventArgs e)
        {
            // Both flags drive the feedback in the finally block: IsAdd false means the user
            // cancelled and no sound plays, and IsSuccess picks the success or failure sound.
            bool IsSuccess = false;
            bool IsAdd = true;
            // Speech text, filled only after a successful add; while it is empty, speech mode says
            // nothing, so failures are never spoken.
            string nvoiceContent = string.Empty;
            GoodsBtn btnSender = sender as GoodsBtn;            
            try
            {
                // Reset on every click and set to true again only when the goods goes down the
                // weighing path.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight = false;
                _log.Debug(("点击了商品【" + btnSender.GoodsName + "】"));
                // Needs the ordering right. If it is denied, nothing below runs, but the finally
                // block still sees IsAdd true and IsSuccess false and plays the failure sound when
                // a sound mode applies. Because only one instance exists, the _singleton fields
                // are this instance's own fields.
                if (_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.diancan, true, _singleton._listProdView.FindForm()))
                {
                    // IsStorageAmount turns false when sell-out stock is exhausted, and the goods
                    // is then silently not added. IsWeighOrDirty is passed to AddProd and becomes
                    // true once the quantity came from a weight or the price was set here.
                    bool IsStorageAmount = true;
                    bool IsWeighOrDirty = false;
                    try
                    {
                        // goodTemp is the very object stored in the button's Tag, so quantity and
                        // price changes below land on that Tag object until a dialog result
                        // replaces goodTemp.
                        var goodTemp = btnSender.Tag as GoodTemp ?? null;
                        if (CurrUserLogin.Mstep == "预包装")
                        {
                            // Pre-pack mode accepts only weighed goods that carry a PLU: Toweigh
                            // 0, or Toweigh 1 with weightPlu "0", is rejected with a message.
                            if (goodTemp.Toweigh == 0 || (goodTemp.Toweigh == 1 && goodTemp.weightPlu == "0"))
                            {
                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "预包装模式，仅支持称重且含有PLU商品。");
                                return;
                            }
                        }
                        // When the take-away display and the take-away option are both on, goods
                        // with promotion details are refused.
                        if (CurrUserLogin.CurrReadAllOpt.IsShowTakeOut && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway && goodTemp != null && goodTemp.PromotionInfo.IsExistDetail)
                        {
                            WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "电话外卖不支持促销和优惠");
                            return;
                        }

                        // goodtemp (lower case) is what CopyToT returns for goodTemp and a new
                        // GoodTemp. It is read later for Id, PriceType and PromotionInfo, and it
                        // becomes the button's Tag when the price is not changeable.
                        var goodtemp = JsonUtil.CopyToT(goodTemp, new GoodTemp());

                        // Package handling runs only for goods with From 1 and only when Business
                        // is "1" or "5".
                        if (1 == goodTemp.From)
                        {
                            if (CurrUserLogin.Business == "1" || CurrUserLogin.Business == "5")
                            {
                                var packageList = _TradeProdBC.GetPackageGroups(goodTemp.Id);
                                // A package with any choose-your-own group always opens the choice
                                // dialog. A fixed package opens it only when the confirm-box
                                // option is "1", and otherwise it is filled in place by the
                                // business component. Cancelling the dialog returns with IsAdd
                                // still true, so the failure sound can play.
                                if (_TradeProdBC.IsChoosePackage(packageList))
                                {
                                    // The choice form is fetched through GetInstance and
                                    // re-initialised with SetInit on each use.
                                    var frm = FrmNewPackageChoice.GetInstance();

                                    frm.SetInit(_TradeProdBC, goodTemp);
                                    if (frm.ShowDialog(_singleton._listProdView.FindForm()) == DialogResult.OK)
                                    {
                                        // The dialog's Tag becomes the goods for the rest of the
                                        // click; it is null if the Tag is not a GoodTemp.
                                        goodTemp = frm.Tag as GoodTemp ?? null;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox == "1")
                                {
                                    FrmNewPackageChoice frm = FrmNewPackageChoice.GetInstance();
                                    frm.SetInit(_TradeProdBC, goodTemp);
                                    if (frm.ShowDialog(_singleton._listProdView.FindForm()) == DialogResult.OK)
                                    {
                                        goodTemp = frm.Tag as GoodTemp ?? null;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // Fixed package: the business component fills goodTemp's
                                    // package contents directly from the groups, with no dialog.
                                    _TradeProdBC.GetPackage(goodTemp, packageList);
                                }
                            }
                        }
                        // Variants are looked up by the Id from CopyToT's result. The variant with
                        // the same Id supplies fresh promotion data, and two or more variants open
                        // the specification picker.
                        var lstGoodsStandard = GetGoodStandard.GetGoodsStandard(goodtemp.Id);
                        // 添加新商品属性
                        var goodsInfo = lstGoodsStandard.FindAll(x => x.Id == goodtemp.Id).FirstOrDefault();
                        if (goodsInfo != null)
                        {
                            goodTemp.PromotionInfo = goodsInfo.PromotionInfo;
                        }

                        // With two or more variants the picker's Tag becomes the goods. Cancelling
                        // clears IsAdd, so the cancelled click plays no sound.
                        if (lstGoodsStandard.Count >= 2)
                        {
                            using (FrmNewSpecifications frmSpecifictions = new FrmNewSpecifications(lstGoodsStandard))
                            {
                                if (frmSpecifictions.ShowDialog(_singleton._listProdView.FindForm()) == DialogResult.OK)
                                {
                                    goodTemp = frmSpecifictions.Tag as GoodTemp ?? null;

                                }
                                else
                                {
                                    IsAdd = false;
                                    return;
                                }
                            }
                        }

                        // Weighing path: Toweigh 1 on the current goods, PriceType 0 on the
                        // CopyToT result, and not the uncoded-goods button.
                        if (1 == goodTemp.Toweigh && goodtemp.PriceType == 0 && !btnSender.IsUncodedGoods)
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isWeight = true;
                            // After this check NumShow is 3, so on this path the weight below is
                            // always formatted with three decimals, e.g. 1.23456 becomes "1.235".
                            if (3 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                            {
                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "称重商品，商品数量小数位数必须为3");
                                return;
                            }
                            // Cleared so that a later price-prompt cancel only undoes weight added
                            // by this click.
                            tempBalanceLastWeight = 0;
                            string weight;
                            //商品为称重商品并且为以下三种
                            //1、电子秤异常，用户开启手工称重 isShowHandWeight ==2
                            //2、称重区域设置为手动称重 WeighingArea ==2
                            //3、以上条件满足一个即可
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 2 ||
                                CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2)
                            {
                                // Manual weighing dialog, used when the weighing area is set to
                                // manual or hand weighing is switched on. It shows the unit price
                                // and unit, and its Tag returns the typed weight. The finally
                                // block disposes it on every exit.
                                FrmNewTwoNumPutIn weighingFrm = new FrmNewTwoNumPutIn();
                                try
                                {
                                    // The unit price shown while typing comes from the main
                                    // controller's weight-price calculation for the current goods.
                                    decimal unitPrice = FrmNewMainController.GetWeightUnitPriceByGoodsTemp(goodTemp); //计算价格
                                    weighingFrm.SetInit(unitPrice, goodTemp.Id, goodTemp.UnitName);
                                    if (weighingFrm.ShowDialog(_singleton._listProdView.FindForm()) == DialogResult.OK)
                                    {
                                        if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                        {
                                            weight = Convert.ToDecimal(weighingFrm.Tag).ToString("0.0");
                                        }
                                        else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                        {
                                            weight = Convert.ToDecimal(weighingFrm.Tag).ToString("0.000");
                                        }
                                        else
                                        {
                                            weight = Convert.ToDecimal(weighingFrm.Tag).ToString("0.00");
                                        }
                                        // Tare handling: with automatic peeling and a non-zero
                                        // tare, a weight above the tare goes through
                                        // UnitConverTareWeight for the net quantity. A weight at
                                        // or below a non-zero tare is refused, e.g. 0.300 against
                                        // a tare of 0.500. With a zero tare or peeling off, the
                                        // gross weight becomes the quantity.
                                        var weihghrate = goodTemp.GoodTare;
                                        // 去皮
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) > weihghrate)
                                        {
                                            if (!goodTemp.GoodTare.Equals(0))
                                            {
                                                goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverTareWeight(goodTemp.UnitName, Convert.ToDecimal(weight), weihghrate);
                                            }
                                            else
                                            {
                                                goodTemp.Quantity = Convert.ToDecimal(weight);
                                            }
                                        }
                                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) <= weihghrate)
                                        {
                                            if (!goodTemp.GoodTare.Equals(0))
                                            {
                                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "商品重量必须大于皮重，请重新称重！");
                                                return;
                                            }
                                            else
                                            {
                                                goodTemp.Quantity = Convert.ToDecimal(weight);
                                            }
                                        }
                                        else
                                        {
                                            goodTemp.Quantity = Convert.ToDecimal(weight);
                                        }
                                        // Marks the line as weighed for AddProd.
                                        IsWeighOrDirty = true;
                                        //自动称重处理
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                        {
                                            // Auto-weigh keeps a running total. A negative total
                                            // or quantity is refused. Otherwise the typed weight
                                            // is converted to kilograms and added, e.g. 1.200 +
                                            // 0.500 = 1.700, with 0.500 kept in
                                            // tempBalanceLastWeight.
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight < 0)
                                            {
                                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "请确认称重商品的重量");
                                                return;
                                            }
                                            if (goodTemp.Quantity < 0)
                                            {
                                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "请确认称重商品的重量");
                                                return;
                                            }
                                            //变换成公斤
                                            var unitWeightTZConvertWLeight = UnitConverWeightAndPrice.UnitCattyConverKg(goodTemp.UnitName, Convert.ToDecimal(weight));

                                            tempBalanceLastWeight = unitWeightTZConvertWLeight;
                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight =
                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight
                                                + unitWeightTZConvertWLeight;
                                        }
                                        else
                                        {
                                            //变换成公斤
                                            var unitWeightTZConvertWLeight1 = UnitConverWeightAndPrice.UnitCattyConverKg(goodTemp.UnitName, Convert.ToDecimal(weight));
                                            // Without auto-weigh the running value is simply
                                            // replaced by this weighing in kilograms.
                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = unitWeightTZConvertWLeight1;
                                        }
                                    }
                                    else
                                    {
                                        // Cancelling the weight dialog clears IsAdd, so no sound
                                        // plays.
                                        IsAdd = false;
                                        return;
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // The error is logged and swallowed. Execution then continues
                                    // to the price and stock steps with whatever quantity goodTemp
                                    // already holds.
                                    _log.Error("取重失败", ex);
                                }
                                finally
                                {
                                    if (weighingFrm != null)
                                    {
                                        // Runs after the return statements above too, so the
                                        // dialog is disposed whichever branch exits.
                                        weighingFrm.Dispose();
                                        weighingFrm = null;
                                    }
                                }
                            }
                            else
                            {
                                // Scale path: any balance type other than the no-scale setting
                                // reads from the attached scale display; the no-scale setting ends
                                // with a configuration message.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤")
                                {
                                    // SaleEdition 0 prices the scale display from SalePrice. Any
                                    // other edition computes the unit price first and totals with
                                    // it.
                                    if (0 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition)
                                    {
                                        // The display name shows the chosen variant in parentheses
                                        // when there are several variants, e.g. "Apple(Large)".
                                        // The clicked button's SpecificationPrice also takes the
                                        // variant's sale price.
                                        _posWeigh.GoodsName = goodTemp.ProdName;

                                        if (lstGoodsStandard.Count >= 2 && !String.IsNullOrEmpty(goodTemp.StandardName))
                                        {
                                            _posWeigh.GoodsName = goodTemp.ProdName.ToString() + "(" + goodTemp.StandardName.ToString() + ")";
                                            btnSender.SpecificationPrice = goodTemp.SalePrice;
                                        }
                                        _posWeigh.GoodsCode = goodTemp.BarCode;

                                        // The scale display is tied to the holder button, which
                                        // carries the clicked goods' Tag.
                                        _weighCurrentBtn.Tag = btnSender.Tag;
                                        _posWeigh.Tag = _weighCurrentBtn;
                                        // The current scale reading must be above zero; otherwise
                                        // a "nothing on the scale or scale connection error"
                                        // dialog ends the click.
                                        if (Convert.ToDecimal(_posWeigh.Weight) > 0 && !String.IsNullOrEmpty(_posWeigh.Weight))
                                        {
                                            // An unstable reading shows a notice and returns with
                                            // IsAdd true, so the failure sound can play.
                                            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                                            {
                                                using (FrmNewConfirmDialog frmqr = new FrmNewConfirmDialog(true, true))
                                                {
                                                    frmqr.SetInit("重量不稳定，请稳定后称重", false, false);
                                                    frmqr.ShowDialog(_singleton._listProdView.FindForm());
                                                }
                                                return;
                                            }
                                            else
                                            {
                                                // Same tare rules as the manual path, but the
                                                // quantity comes from UnitConverWeight, given the
                                                // unit name, the formatted reading and, when there
                                                // is a tare, the tare.
                                                var weihghrate = goodTemp.GoodTare;
                                                if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                {
                                                    weight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.0");
                                                }
                                                else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                {
                                                    weight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.000");
                                                }
                                                else
                                                {
                                                    weight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.00");
                                                }
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) > weihghrate)
                                                {
                                                    if (!goodTemp.GoodTare.Equals(0))
                                                    {
                                                        goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight), weihghrate);
                                                    }
                                                    else
                                                    {
                                                        goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight));
                                                    }
                                                }
                                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) <= weihghrate)
                                                {
                                                    if (!goodTemp.GoodTare.Equals(0))
                                                    {
                                                        WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "商品重量必须大于皮重，请重新称重！");
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight));
                                                    }
                                                }
                                                else
                                                {
                                                    goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight));
                                                }

                                                // Two-decimal display total, e.g. 1.235 × 12.80 =
                                                // 15.808 shown as "15.81". The unit price uses
                                                // "0.##", so 12.80 shows as "12.8".
                                                _posWeigh.TotalAmount = (goodTemp.Quantity * Convert.ToDecimal(goodTemp.SalePrice)).ToString("0.00");
                                                _posWeigh.UnitPrice = goodTemp.SalePrice.ToString("0.##");
                                                IsWeighOrDirty = true;
                                                //自动称重处理
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                                {
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight < 0)
                                                    {
                                                        WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "请确认称重商品的重量");
                                                        return;
                                                    }
                                                    if (goodTemp.Quantity < 0)
                                                    {
                                                        WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "请确认称重商品的重量");
                                                        return;
                                                    }
                                                    tempBalanceLastWeight = Convert.ToDecimal(weight);
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight =
                                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight
                                                        + Convert.ToDecimal(weight);
                                                }
                                                else
                                                {
                                                    // Without auto-weigh the running value is replaced
                                                    // by the raw reading.
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = Convert.ToDecimal(weight);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            FrmHelper.ShowOkDialog(_clsProdView.FindForm(), "未放置称重商品或秤连接异常！", false);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Other editions: same display name rule, but the unit
                                        // price shown before weighing comes from the weight-price
                                        // calculation on the CopyToT result.
                                        _posWeigh.GoodsName = goodTemp.ProdName;

                                        if (lstGoodsStandard.Count >= 2 && !String.IsNullOrEmpty(goodTemp.StandardName))
                                        {
                                            _posWeigh.GoodsName = goodTemp.ProdName.ToString() + "(" + goodTemp.StandardName.ToString() + ")";
                                            btnSender.SpecificationPrice = goodTemp.SalePrice;
                                        }

                                        // This unit price is also what the display total below is
                                        // multiplied by.
                                        decimal unitPrice = FrmNewMainController.GetWeightUnitPriceByGoodsTemp(goodtemp); //计算价格
                                        _posWeigh.UnitPrice = unitPrice.ToString();

                                        // Ties the display to the holder button before the reading
                                        // is checked, as in edition 0.
                                        _weighCurrentBtn.Tag = btnSender.Tag;
                                        _posWeigh.Tag = _weighCurrentBtn;

                                        // Same positive-reading and stability checks as edition 0.
                                        if (Convert.ToDecimal(_posWeigh.Weight) > 0 && !String.IsNullOrEmpty(_posWeigh.Weight))
                                        {
                                            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                                            {
                                                using (FrmNewConfirmDialog frmqr = new FrmNewConfirmDialog(true, true))
                                                {
                                                    frmqr.SetInit("重量不稳定，请稳定后称重", false, false);
                                                    frmqr.ShowDialog(_singleton._listProdView.FindForm());
                                                }
                                                return;
                                            }
                                            else
                                            {
                                                // Same tare and format rules as edition 0; only the
                                                // pricing of the display differs.
                                                var weihghrate = goodTemp.GoodTare;
                                                if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                {
                                                    weight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.0");
                                                }
                                                else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                {
                                                    weight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.000");
                                                }
                                                else
                                                {
                                                    weight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.00");
                                                }

                                                //去皮
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) > weihghrate)
                                                {
                                                    if (!goodTemp.GoodTare.Equals(0))
                                                    {
                                                        goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight), weihghrate);
                                                    }
                                                    else
                                                    {
                                                        goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight));
                                                    }
                                                }
                                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(weight) <= weihghrate)
                                                {
                                                    if (!goodTemp.GoodTare.Equals(0))
                                                    {
                                                        WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "商品重量必须大于皮重，请重新称重！");
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight));
                                                    }
                                                }
                                                else
                                                {
                                                    goodTemp.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goodTemp.UnitName, Convert.ToDecimal(weight));
                                                }


                                                // The total uses the computed unit price, while the
                                                // unit-price text set before weighing is replaced
                                                // here by the sale price.
                                                _posWeigh.TotalAmount = (Convert.ToDecimal(goodTemp.Quantity) * unitPrice).ToString("0.00");
                                                _posWeigh.UnitPrice = goodTemp.SalePrice.ToString("0.##");

                                                // Auto-weigh handling is identical to edition 0: the
                                                // raw reading is added or replaces the running
                                                // value.
                                                IsWeighOrDirty = true;
                                                //自动称重处理
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                                {
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight < 0)
                                                    {
                                                        WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "请确认称重商品的重量");
                                                        return;
                                                    }
                                                    if (goodTemp.Quantity < 0)
                                                    {
                                                        WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "请确认称重商品的重量");
                                                        return;
                                                    }
                                                    tempBalanceLastWeight = Convert.ToDecimal(weight);
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight + Convert.ToDecimal(weight);
                                                }
                                                else
                                                {
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = Convert.ToDecimal(weight);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Same message as edition 0, owned by the product list
                                            // form.
                                            FrmHelper.ShowOkDialog(_singleton._listProdView.FindForm(), "未放置称重商品或秤连接异常！", false);
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // No scale configured: the click ends with a message and the
                                    // failure sound can play.
                                    WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "尚未配置电子秤，请先检查秤信息！");
                                    return;
                                }
                            }
                        }

                        // Price prompt for changeable-price goods whose promotion type on the
                        // CopyToT result is not 11; for type 11 the else branch turns changing
                        // off.
                        if (goodTemp.IsChangePrice && (goodtemp.PromotionInfo.PromotionType != 11))
                        {
                            // The prompt appears only when the current-goods option is on and the
                            // button is not the uncoded-goods button; otherwise the existing price
                            // is kept and the line is marked dirty.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood && !btnSender.IsUncodedGoods)
                            {

                                // On OK the dialog's Tag becomes SalePrice and PrimeSalePrice, and
                                // the button's Price and SpecificationPrice follow it. For
                                // edition-1 weighed goods the scale display is repriced, e.g.
                                // reading 0.500 × 20 gives "10.00". Invalidate repaints the button
                                // with the new price.
                                using (FrmNewPricePutIn frmqr = new FrmNewPricePutIn(goodTemp))
                                {
                                    frmqr.Tag = goodTemp.ProdName;
                                    frmqr.SalePrice = btnSender.Price;

                                    if (frmqr.ShowDialog(_singleton._listProdView.FindForm()) == DialogResult.OK)
                                    {
                                        goodTemp.SalePrice = Convert.ToDecimal(frmqr.Tag);
                                        goodTemp.PrimeSalePrice = goodTemp.SalePrice;
                                        btnSender.Price = frmqr.Tag.Obj2Decimal();
                                        btnSender.SpecificationPrice = goodTemp.SalePrice;
                                        if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition && 1 == goodTemp.Toweigh)
                                        {
                                            _posWeigh.UnitPrice = btnSender.Price.ToString("0.##");
                                            _posWeigh.TotalAmount = (Convert.ToDecimal(_posWeigh.Weight) * btnSender.Price).ToString("0.00");
                                            _posWeigh.Tag = btnSender;
                                            _posWeigh.UnitPrice = btnSender.Price.ToString("0.##");
                                        }
                                        IsWeighOrDirty = true;
                                        btnSender.Invalidate();
                                    }
                                    else
                                    {
                                        //自动称重处理 取消后剔除掉
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && tempBalanceLastWeight > 0)
                                        {
                                            // Cancelling the price undoes this click's auto-weigh
                                            // addition, e.g. 1.700 − 0.500 = 1.200, then clears
                                            // IsAdd so no sound plays.
                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight - tempBalanceLastWeight;
                                        }
                                        IsAdd = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Keeps the price and copies it into PrimeSalePrice.
                                goodTemp.SalePrice = goodTemp.SalePrice;
                                goodTemp.PrimeSalePrice = goodTemp.SalePrice;
                                IsWeighOrDirty = true;
                            }
                        }
                        else if (goodTemp.IsChangePrice && goodtemp.PromotionInfo.PromotionType == 11)
                        {
                            //会员价商品不能允许改价
                            goodTemp.IsChangePrice = false;
                        }

                        // Promotion expiry: the end date is joined with the end time's hour and
                        // minute and seconds forced to 59, so an end time of 18:30 counts until
                        // 18:30:59. Now is truncated to whole seconds before the comparison, and
                        // an expired promotion stops the click.
                        if ((goodTemp.PosPromotionId > 0) && goodTemp.PromotionInfo.Body != null)
                        {
                            var dateTimeStr = Convert.ToDateTime(Convert.ToDateTime(goodTemp.PromotionInfo.Body.enddate).ToString("yyyy-MM-dd") + " " + Convert.ToDateTime(goodTemp.PromotionInfo.Body.endtime).ToString("HH:mm:59"));
                            if (dateTimeStr < Convert.ToDateTime((DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss")))
                            {
                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "促销活动已过期，请重新刷新改类商品信息！");
                                return;
                            }
                        }
                        // Sell-out stock handling: the button is marked, the goods' parent is
                        // resolved, and the stock entries for the parent and for the goods itself
                        // are looked up.
                        if (goodTemp.IsGuqing)
                        {
                            btnSender.IsSellClear = true; //固庆商品
                            var goodsid = goodTemp.Id;

                            // A parentid of 0 means the goods is its own top level; otherwise the
                            // parent's id is used for the stock lookup.
                            Item goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goodTemp.Id).FirstOrDefault();
                            if (goods != null)
                            {
                                if (goods.parentid == 0)
                                {
                                    goodsid = goodTemp.Id;
                                }
                                else
                                {
                                    var cps = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(gs => gs.id == goods.parentid);
                                    if (cps != null)
                                    {
                                        goodsid = cps.FirstOrDefault().id;
                                    }
                                }
                            }

                            // Two stock entries are looked up: the parent's, or the goods' own
                            // when there is no parent, and the one for the clicked goods itself.
                            // Either can be null.
                            var iscurentPosStackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == goodsid);//相关联的套装
                            var stackSell = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == goodTemp.Id);//商品本身

                            // If there are more variants than stock entries, the button is not all
                            // sold out. Otherwise it is all sold out when the other variants'
                            // remaining counts sum to 0 or less, e.g. 0 and 0 gives true.
                            if (lstGoodsStandard.Count > CurrUserLogin.CurrReadAllOpt.PosStackList.Count)
                            {
                                btnSender.IsAllClearNumber = false;
                            }
                            else
                            {
                                btnSender.IsAllClearNumber = lstGoodsStandard.Where(p => p.Id != goodTemp.Id).Sum(s => s.GuqingNum) <= 0;
                            }

                            // Available stock is quantity − lockquantity. When some is available,
                            // return mode releases one lock and a sale takes one, e.g. 5 − 2
                            // becomes lock 3 with GuqingNum 2. With none available, the goods is
                            // not added, no message appears, and the failure sound can play.
                            if (stackSell != null)
                            {
                                if (stackSell.quantity - stackSell.lockquantity > 0)
                                {
                                    if (CurrUserLogin.Mstep == "退货")
                                    {
                                        stackSell.lockquantity = stackSell.lockquantity - 1;
                                        goodTemp.GuqingNum = stackSell.quantity - stackSell.lockquantity;
                                    }
                                    else
                                    {
                                        stackSell.lockquantity = stackSell.lockquantity + 1;
                                        goodTemp.GuqingNum = stackSell.quantity - stackSell.lockquantity;
                                    }

                                }
                                else
                                {
                                    goodTemp.GuqingNum = stackSell.quantity - stackSell.lockquantity;
                                    IsStorageAmount = false;
                                }
                            }

                            // The parent entry feeds the button's badge: the all-sold-out flag
                            // narrows to this goods' remaining count, and SellClearNumber shows
                            // the parent's remaining amount. Without a parent entry the sell-out
                            // mark is cleared again.
                            if (iscurentPosStackSell != null)
                            {
                                if (btnSender.IsAllClearNumber)
                                {
                                    btnSender.IsAllClearNumber = goodTemp.GuqingNum <= 0;
                                }
                                btnSender.SellClearNumber = (iscurentPosStackSell.quantity - iscurentPosStackSell.lockquantity).Obj2Int();
                            }
                            else
                            {
                                btnSender.IsSellClear = false;
                            }

                            // Repaints the button so the sell-out badge reflects the new counts.
                            btnSender.Invalidate();
                        }

                        if (IsStorageAmount)
                        {
                            //销售明细超99条限制销售
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && (CurrUserLogin.CurrRetailProdInfo.Count >= 99))
                            {
                                // With table mode on, an order is capped at 99 lines; the 100th
                                // line is refused.
                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "每笔订单商品不可超过99种！请重开一笔订单！");
                                return;
                            }
                            // The order total plus price × quantity is rounded half away from zero
                            // to cents and may not exceed 99999999.99, e.g. 99999990.00 + 10.00 ×
                            // 1 = 100000000.00 is refused.
                            if ((Math.Round((CurrUserLogin.CurrSaleTradeInfo.Total + ((goodTemp.SalePrice * goodTemp.Quantity))), 2, MidpointRounding.AwayFromZero) > 99999999.99m))
                            {
                                WindowsControl.ShowTextWindows(_singleton._listProdView.FindForm(), "选中商品无效，单笔总金额不可大于99999999.99，请重新选择！");
                                return;
                            }
                            // In dynamic-advert mode outside advert-screen mode, an empty cart or
                            // one with no Status 0 lines sends the screen style to the second
                            // screen: StyleIndex 1 selects the second style and anything else the
                            // first.
                            if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode && CurrUserLogin.CurrRetailProdInfo != null)
                            {
                                if (CurrUserLogin.CurrRetailProdInfo.Count == 0 || CurrUserLogin.CurrRetailProdInfo.Where(m => m.Status == 0).ToList().Count == 0)
                                {
                                    if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
                                    {
                                        SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(new SocketModel<ScreenStyle>((CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1) ? ScreenStyle.SecondStyle : ScreenStyle.FirstStyle), "yyyy-MM-dd HH:mm:ss"), null);
                                    }
                                }
                            }
                            // AddProd returns the created sale line, which the taste prompt, the
                            // speech text and the customer display read below.
                            var infoGood = _frmMainController.AddProd(goodTemp, IsWeighOrDirty, _singleton._listProdView.FindForm());
                            // Automatic taste prompt for non-package lines. Uncoded goods count as
                            // having no parent; otherwise the goods' parentid is looked up. The
                            // spec groups of the parent, or of the goods itself when parentid is
                            // 0, decide whether the detail editor opens.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutomaticUpTaste && !infoGood.IsPackage)
                            {
                                var parentId = 0;
                                if ((CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null)
                                   && (infoGood.GoodsCode == CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodscode))
                                {
                                    parentId = 0;
                                }
                                else
                                {
                                    parentId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Count > 0 ? CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == infoGood.GoodsId).FirstOrDefault().parentid : 0;
                                }
                                
                                var shouldShowGoodsID = 0;

                                if (parentId != 0)
                                {
                                    shouldShowGoodsID = parentId;
                                }
                                else
                                {
                                    //父商品品ID.
                                    shouldShowGoodsID = infoGood.GoodsId;
                                }

                                // GoodsSpecs are paired with GoodsSpecGroupR on groupId and kept
                                // where the relation's goodsId matches; any match opens the card
                                // detail editor. On OK, EditCard applies its view model to the
                                // line, and focus then returns to the panel's form.
                                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR,
                                    gs => gs.groupId,
                                    ggsr => ggsr.groupId,
                                    (gs, ggsr) => new
                                    {
                                        gs,
                                        ggsr
                                    }).Where(a => a.ggsr.goodsId == shouldShowGoodsID).Select(a => a.gs).ToList().Count > 0)
                                {
                                    //存在多规格的商品，再次显示选规格
                                    using (var frmSpecifictions = new FrmCardDetailEdit(infoGood))
                                    {
                                        frmSpecifictions.StartPosition = FormStartPosition.CenterParent;
                                        _log.DebugFormat("FrmCardDetailEdit父窗体：{0}",_singleton._listProdView.FindForm()?.Name);
                                        if (frmSpecifictions.ShowDialog(_singleton._listProdView.FindForm()) == DialogResult.OK)
                                        {
                                            _frmMainController.EditCard(frmSpecifictions.ViewModel, infoGood, _singleton._listProdView.FindForm());
                                        }
                                    }
                                    _clsProdView.FindForm().Focus();
                                }
                            }
                            // Changeable-price goods keep the updated goodTemp as the button Tag,
                            // so the next click starts from the new price; other goods get the
                            // CopyToT result as their Tag.
                            if (goodTemp.IsChangePrice)
                            {
                                btnSender.Tag = goodTemp;
                            }
                            else
                            {
                                btnSender.Tag = goodtemp;
                            }
                            if (isRealTime)
                            {
                                _frmMainController.CallBackAfterClickProd();
                            }
                            // Only reached after AddProd, so success feedback follows an actual
                            // add.
                            IsSuccess = true;
                            // Speech text is the line name plus its total and the currency word,
                            // e.g. a total of 12.80 is spoken after the name as "12.80 元".
                            nvoiceContent = infoGood.GoodsName + " " + infoGood.Total.ToString() + " 元";
                            var priceE = infoGood.SalePriceActual.ToString();
                            var qtyE = infoGood.Quantity.ToString();
                            var totalE = infoGood.Total.ToString();
                            // The customer display receives the actual unit price, quantity and
                            // line total as plain strings.
                            CustomerDisplay.CustomDisplayOneProdInfo(priceE, qtyE, totalE);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the click is logged and shown with its message. IsSuccess
                        // stays false, so the failure feedback follows.
                        _log.Error("点击商品方法异常", ex);
                        FrmHelper.ShowOkDialog(_singleton._clsProdView.FindForm(), "出错，错误原因: " + ex.Message + "！", false);
                    }
                }
            }
            finally
            {
                // Feedback: mode 1 plays the success or failure file from Data/Sounds under the
                // current directory, and mode 2 speaks the text only after a success. With voice
                // off, only a failure plays the short failure effect. A cleared IsAdd silences all
                // three.
                if (IsAdd && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1) {
                        _log.DebugFormat("BodyButtonClick Play enqueue");
                        VoicePlaybackHelper.EnqueuePlay(
                            IsSuccess ? Directory.GetCurrentDirectory() + @"/Data/Sounds/add_goods_success.mp3"
                            : Directory.GetCurrentDirectory() + @"/Data/Sounds/add_goods_fail.mp3",1);
                    } 
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2 && !string.IsNullOrEmpty(nvoiceContent))
                    {
                        // The form is captured before speaking. The callback given to the speech
                        // helper, when invoked, posts a "speech synthesis not found" message onto
                        // that form's UI thread and skips it if the form is gone or disposed.
                        var curForm = _clsProdView.FindForm();
                        Action TransBack = () => {
                            if (curForm != null && !curForm.IsDisposed)
                            {
                                curForm.BeginInvoke(new Action(() => {
                                    WindowsControl.ShowTextWindows(curForm, "未检测微软语音合成，无法播放语音！");
                                }));
                            }
                        };
                        TtsPlaybackHelper.EnqueueSpeak(nvoiceContent, TransBack);
                    }
                } else if (IsAdd && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods && !IsSuccess )
                {
                    _log.DebugFormat("BodyButtonClick Play enqueue fail soundEffect");
                    VoicePlaybackHelper.EnqueuePlay(Directory.GetCurrentDirectory() + @"/Data/Sounds/add_goods_fail_soundEffect.mp3", 1);
                }

            }


        }
        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshBodyData()
        {
            // Reloads the panel for the current mode without reapplying display options. Calls
            // from other threads are marshalled with BeginInvoke, which queues the work and
            // returns before the panel has been refreshed.
            if (CurrUserLogin.Mstep == "预包装")
            {

                if (_clsProdView.InvokeRequired)
                {
                    _clsProdView.BeginInvoke(new Action(() =>
                    {
                        _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.PrePack;
                        _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels_PrePack);
                    }));
                }
                else
                {
                    _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.PrePack;
                    _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels_PrePack);
                }
            }
            else
            {

                if (_clsProdView.InvokeRequired)
                {
                    _clsProdView.BeginInvoke(new Action(() =>
                    {
                        _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.Normal;
                        _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels);
                    }));
                }
                else
                {
                    _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.Normal;
                    _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels);
                }
            }
        }
        /// <summary>
        /// 刷新类别
        /// </summary>
        public void RefeshCatData()
        {
            // Reapplies display options and reloads the data through InitData. Unlike
            // RefreshBodyData it does not marshal, so it belongs on the UI thread.
            InitData();
        }
        /// <summary>
        /// 套餐商品
        /// </summary>
        /// <param name="goodTemp"></param>
        /// <param name="packageList"></param>

        public void GetPackage(GoodTemp goodTemp, List<PackageGroup> packageList)
        {
            // Fills a package's fixed contents in place. Only groups with quantityrequired 0 are
            // expanded, and ids that return no goods are skipped. Each child takes the group id as
            // CodeId and quantitynew as its quantity, and its name goes into the notice followed
            // by "；". Each child's AddPrice is then added to the package price, e.g. 20 + 2 + 0 =
            // 22. The notice keeps its prefix even when nothing was added.
            List<GoodTemp> goodTempsList = new List<GoodTemp>();
            var packageNotice = "已选商品：";
            foreach (var packageGroup in packageList)
            {
                if (packageGroup.quantityrequired == 0)
                {
                    var packageGroupGoodses = _TradeProdBC.GetPackageGroupGoodses(packageGroup.id);
                    foreach (var packageGroupGoods in packageGroupGoodses)
                    {
                        var goods = _TradeProdBC.GetGoods(packageGroupGoods.goodsid);
                        if (goods != null)
                        {
                            GoodTemp goodTempItem = new GoodTemp(goods);
                            if (!string.IsNullOrEmpty(goodTempItem.StandardName))
                            {
                                // The child's name becomes "name(variant)" unless the variant name
                                // is "0", in which case the product name is kept.
                                goodTempItem.ProdName = string.IsNullOrEmpty(goodTempItem.StandardName) || (!string.IsNullOrEmpty(goodTempItem.StandardName) && goodTempItem.StandardName.Equals("0")) ? goodTempItem.ProdName : goods.goodsname + "(" + goodTempItem.StandardName + ")";
                            }
                            goodTempItem.UnitName = goods.goodsunitname;
                            goodTempItem.CodeId = packageGroup.id;

                            packageNotice += goods.goodsname + "；";
                            goodTempItem.Quantity = packageGroupGoods.quantitynew;
                            goodTempsList.Add(goodTempItem);
                        }
                    }
                }
            }
            goodTemp.PackageNotice = packageNotice;
            goodTemp.GoodTempsList = goodTempsList;
            foreach (var temp in goodTemp.GoodTempsList)
            {
                goodTemp.SalePrice += temp.AddPrice;
            }
        }

        /// <summary>
        /// True as soon as any group has a non-zero quantityrequired, meaning something must be
        /// chosen; an empty list gives false.
        /// </summary>
        public static bool IsChoosePackage(List<PackageGroup> packageList)
        {
            var IsPackageSingle = false;
            foreach (var packageGroup in packageList)
            {
                if (packageGroup.quantityrequired != 0)
                {
                    IsPackageSingle = true;
                    break;
                }
            }
            return IsPackageSingle;
        }

        /// <summary>
        /// 根据条码查询后，刷新界面
        /// </summary>
        /// <returns></returns>
        public void RefreshGoodsByCode(List<GoodTemp> list, bool IsAiMode = false)
        {
            // The AI flag is set before the list, so the panel shows the barcode or AI results in
            // the right mode; the flag defaults to false.
            _clsProdView.IsAiMode = IsAiMode;
            _clsProdView.Goodses = list;
        }
        //刷新分类商品列表
        public void RefreshMainGoodsBody()
        {
            // Leaves AI mode, then reloads the category cache for the current mode with no thread
            // marshalling.
            _clsProdView.IsAiMode = false;
            if (CurrUserLogin.Mstep == "预包装")
            {
                _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.PrePack;
                _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels_PrePack);
            }
            else
            {
                _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.Normal;
                _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels);
            }
        }


        public void SwitchRealTimeSearch(bool flag)
        {
            // Passes the real-time search switch straight to the panel; the isRealTime field is
            // set separately.
            _clsProdView.SwitchRealTimeSearchMode(flag);
        }

        internal void RefreshBodyShow()
        {
            // Asks the panel to redraw its current contents without reloading any data.
            _clsProdView.RefreshShow();
        }
        public void ClearAiData()
        {
            // Clears the panel's AI results; the IsAiMode flag is left as it is.
            _clsProdView.ClearAiData();
        }
    }
}
