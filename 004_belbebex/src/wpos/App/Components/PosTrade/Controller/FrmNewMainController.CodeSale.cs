/*
 * Turns one scanned or typed code into a sale line on the current retail order. It runs under a
 * lock, so calls that lock the same _codeSaleLock object go one at a time. The code may first be
 * parsed as a scale barcode, then is looked up through _tradeProdBc. A miss can lead to FasterPay
 * or to a quick product-creation dialog. A found item passes package choice, weighing, price
 * entry, stock-lock and order-limit checks before _tradeProdBc.AddEntity and UpdatePlu add and
 * refresh the line. It reads and writes shared state on CurrUserLogin, the weigh panel _posWeigh
 * and the field tempBalanceLastWeight. The finally block picks a sound or speech from isShowTip
 * and isSuccAdd.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.core.socket;
using belbebex.core.socket.server;
using belbebex.pos.cds.models;
using belbebex.pos.cds.models.screen;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.POS.PosTrade;
using belbebex.wpos.Service;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.pos.constant;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmNewMainController
    {
        /// <summary>
        /// 条码销售方法 - 使用锁机制确保线程安全
        /// </summary>
        /// <param name="code">输入的条码</param>
        public void CodeSaleClick(string code)
        {
            // Everything runs inside the lock, including every dialog shown while adding the item
            // and the sound in the finally block. A second call on the same lock object therefore
            // waits until this scan has fully finished.
            lock (_codeSaleLock)
            {
                // These three flags feed the finally block. isShowTip stays true unless the user
                // cancels a dialog or FasterPay declines; only in those cases is the scan silent.
                // isSuccAdd is set only at the very end, after the line is added. succAddMsg holds
                // the text spoken in speech mode.
                bool isShowTip = true;
                bool isSuccAdd = false;
                string succAddMsg = string.Empty;

                try
                {
                    // The code is trimmed before use; a null code throws here, and the finally
                    // block still runs. An empty result returns with isShowTip still true. With
                    // the voice option off, or in sound-file mode (Voice_ModelType 1), the fail
                    // sound therefore plays.
                    string text = code.Trim();
                    _log.Debug("码销售的条码：" + text);
                    if (text == "")
                    {
                        return;
                    }

                    // Working values that the scale-barcode parser fills through ref arguments.
                    // amount acts as a line total and tempConveyValue as a unit price, as the
                    // later division and multiplication show. isIdentification is a flag from that
                    // call that switches on the scale-specific price and precision rules further
                    // down.
                    GoodTemp goods = new GoodTemp();
                    string scaleText = "";
                    decimal tempConveyValue = 0;
                    decimal weigth = 0;
                    decimal amount = 0;
                    bool isIdentification = false;
                    string promotionInfo = "";

                    scaleText = "0";
                    tempConveyValue = 0;
                    amount = 0;
                    weigth = 0;
                    // isClick records whether this code is being treated as a scale barcode. It is
                    // cleared again if the user chooses to retry the code as an ordinary barcode.
                    bool isClick = false;
                    if (text == "")
                    {
                        WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "请先输入编码");
                        return;
                    }

                    #region 调用条码秤商品信息
                    // Scale-barcode parsing is skipped entirely when IsLaunchTable is set, so in
                    // that mode every code goes straight to the ordinary lookup.
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        // A scale barcode needs exactly 13 or 18 characters and a two-character
                        // prefix listed in LstCustomIdentifier. A 13-character code whose first
                        // two characters are in that list qualifies; the same prefix on a
                        // 12-character code does not.
                        int length = text.Length;
                        //只适用于13位与18位 且只能是PLU码
                        isClick = (length == 13 || length == 18) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.LstCustomIdentifier.Contains(text.Substring(0, 2));
                        if (isClick)
                        {
                            
                            // GetScaleInfo receives text by ref, so after this call text may hold
                            // a rewritten code. The ordinary lookup below uses that value, even
                            // after a retry. Its other ref outputs set weigth, amount,
                            // tempConveyValue, promotionInfo and isIdentification.
                            if (!_tradeProdBc.GetScaleInfo(text, ref text, ref scaleText, ref amount, ref tempConveyValue, ref weigth, ref promotionInfo, ref isIdentification))
                            {
                                // When parsing fails, the user chooses. OK clears isClick, so the
                                // same text is treated as an ordinary barcode. Cancel ends the
                                // scan silently.
                                FrmNewConfirmDialog dialogSelect = new FrmNewConfirmDialog(true, true, false);
                                dialogSelect.SetInit("未查询到：" + text.ToString() + "的金额码或重量码，是否以商品条码再次查询？", "提示", "确定", "取消", true, false, false, false, 10);
                                if (dialogSelect.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                {
                                    isClick = false;
                                }
                                else
                                {
                                    isShowTip = false;
                                    return;
                                }
                            }

                            // A zero weight or count shows a message and ends the scan, so the
                            // item never reaches the lookup below.
                            if (isClick && weigth == 0)
                            {
                                var message = "当前商品购买数量为0，不会加入到商品列表中。";
                                FrmNewConfirmDialog dialogSelect = new FrmNewConfirmDialog(true, true, false);
                                dialogSelect.SetInit(message, false, false);
                                dialogSelect.ShowDialog(_retailListProdView.FindForm());
                                return;
                            }
                        }
                    }
                    #endregion

                    #region 通过条码查询商品信息
                    // id and promotionInfo are ref outputs of GetProdID, and goods receives the
                    // found item. The last argument tells the lookup whether the session step
                    // equals the pre-package mode string.
                    int id = -999;
                    string fastBarcode = "";
                    if (isClick)
                    {
                        fastBarcode = "";
                    }
                    // A failed lookup branches three ways. A scale barcode gets the message that
                    // no weighed item was found. Otherwise the text goes to FasterPay, and only if
                    // that returns true does the numeric quick-create path or the not-found
                    // message follow.
                    if (!_tradeProdBc.GetProdID(isClick, text, ref id, ref promotionInfo, ref goods, _retailListProdView.FindForm(), CurrUserLogin.Mstep == "预包装"))
                    {
                        if (isClick)
                        {
                            FrmHelper.ShowOkDialog(_retailListProdView.FindForm(), "未检索到称重商品，请确认！", false);
                            return;
                        }

                        // A false result from FasterPay ends the scan without any sound, because
                        // isShowTip is cleared first.
                        if (!FasterPay(text, false, true, 0, false, _retailListProdView.FindForm(), true))
                        {
                            isShowTip= false;
                            return;
                        }
                        // Only all-digit text can lead to quick product creation. Text with any
                        // other character, such as a letter, gets the not-found message in the
                        // else branch below. Quick creation also needs IsCreateGoodsRight and the
                        // UnknowProdAddArchives option.
                        if (Regex.IsMatch(text, @"^\d+$"))
                        {
                            if (!IsCreateGoodsRight() || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.UnknowProdAddArchives)
                            {
                                WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "输入的商品编码或者条码不存在，请重新输入！");
                                return;
                            }
                            else
                            {
                                _log.Debug("输入的商品条码不存在，是否需要快速建档?");
                                // The user is asked before the remaining checks run, and declining
                                // ends the scan silently. The cashier right, online mode and cloud
                                // connection checks run only after acceptance, and each ends the
                                // scan with its own message.
                                using (FrmNewConfirmDialog dialogSelect = new FrmNewConfirmDialog(true, true, false))
                                {
                                    dialogSelect.SetInit("输入的商品条码不存在，是否需要快速建档?", "提示", "确定", "取消", true, false, false, false, 10);
                                    if (dialogSelect.ShowDialog(_retailListProdView.FindForm()) != DialogResult.OK)
                                    {
                                        isShowTip = false;
                                        return;
                                    }
                                }
                                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.xinzengshagnpin, true))
                                {
                                    WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "无此权限无法进行快速建档");
                                    return;
                                }

                                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                                {
                                    WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "离线模式无法进行此操作");
                                    return;
                                }
                                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                                {
                                    WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "云平台连接异常，暂无法操作快速建档");
                                    return;
                                }
                                //快速建档
                                string name = "";
                                string price = "";
                                string category = "";
                                string unit = "";
                                _log.Debug("确定快速建档");
                                // The barcode is sent to PosApi.SelectGoods and the JSON reply
                                // parsed. When the result field is the string true, the name,
                                // price, category name and unit name prefill the form. Any
                                // exception, including a missing data field whose ToString throws,
                                // resets all four to empty. The form then opens blank instead of
                                // failing the scan.
                                try
                                {
                                    var jsonData = PosApi.SelectGoods(text);
                                    JObject jsonDataNew = JsonUtil.JsonToJObject(jsonData);
                                    if ("true".Equals((String)jsonDataNew["result"]))
                                    {
                                        name = ((object)jsonDataNew["data"]["name"]).ToString();
                                        price = ((object)jsonDataNew["data"]["price"]).ToString();
                                        category = ((object)jsonDataNew["data"]["categoryName"]).ToString();
                                        unit = ((object)jsonDataNew["data"]["unitName"]).ToString();
                                    }
                                }
                                catch (Exception)
                                {
                                    name = "";
                                    price = "";
                                    category = "";
                                    unit = "";
                                }

                                // The quick-create dialog gets the barcode and the prefilled
                                // values. This call adds nothing to the order either way: OK
                                // returns at once, and any other result falls through to the end
                                // of the try block. isSuccAdd stays false, so the finally block
                                // treats both outcomes as a failed add.
                                var goodsDetail = new NewGoodsQuickCreateS(this);
                                goodsDetail.SetInit(text);
                                // 设置自动带出的数据
                                goodsDetail.goodsName.Text = name;
                                goodsDetail.price.Text = price;
                                goodsDetail.SetDefaultUnitAndCat(unit, category);
                                if (goodsDetail.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                {
                                    return;
                                }
                                if (goodsDetail != null)
                                    goodsDetail.Dispose();
                            }
                        }
                        else
                        {
                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "输入的商品编码或者条码不存在，请重新输入！");
                            return;
                        }
                    }
                    else
                    {

                        // For an ordinary code the shared promotion check is rerun. For a scale
                        // barcode, NumShow must be 3, meaning three quantity decimal places;
                        // otherwise the scan stops with a message asking for that setting.
                        if (!isIdentification)
                        {
                            ReadAllOpt.RepeatCheckPromotion();
                        }
                        else
                        {
                            if (3 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                            {
                                WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "使用条码秤时，请设置商品数量小数位数保留三位！");
                                return;
                            }
                        }
                        int repeatRowNum = 0;
                        int flag = 1;   // 1表示来自普通销售
                        if (goods != null && isClick)
                        {
                            // GetScaleInfo may have rewritten text, so the item's BarCode is set
                            // to the full trimmed input code. The 13- and 18-character length
                            // tests below read goods.BarCode and depend on this.
                            goods.BarCode = code.Trim();
                        }
                        if (goods != null)
                        {
                            bool used = false;
                            // Pre-package mode rejects items with Toweigh 0, and items with
                            // Toweigh 1 whose weightPlu is the string 0. Because && binds tighter
                            // than ||, the test reads Toweigh 0, or Toweigh 1 together with
                            // weightPlu 0.
                            if (CurrUserLogin.Mstep == "预包装")
                            {
                                if (goods.Toweigh == 0 || goods.Toweigh == 1 && goods.weightPlu == "0")
                                {
                                    WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "预包装模式，仅支持称重且含有PLU商品。");
                                    return;
                                }
                            }

                            // Promotions are recomputed for ordinary codes only; a scale barcode
                            // keeps whatever PromotionInfo the lookup produced. The flags passed
                            // are whether a member name is set on the sale, whether the item is a
                            // package, and whether Toweigh is 1 with PriceType 0.
                            if (!isIdentification)
                            {
                                goods.PromotionInfo = _tradeProdBc.CheckPromotion(goods.Id, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName), goods.IsPackage, goods.Toweigh == 1 && goods.PriceType == 0);
                            }

                            // Package handling applies only when goods.From is 1 and Business is 1
                            // or 5. The choice dialog opens when IsChoosePackage says a choice is
                            // needed, or when IsShowConfirmBox is 1. The dialog then replaces
                            // goods with the object in its Tag, and cancelling ends the scan
                            // silently. Otherwise GetPackage fills the package from the groups
                            // without asking.
                            if (1 == goods.From)
                            {
                                if (CurrUserLogin.Business == "1" || CurrUserLogin.Business == "5")
                                {
                                    List<PackageGroup> pgs = _tradeProdBc.GetPackageGroups(goods.Id);
                                    if (_tradeProdBc.IsChoosePackage(pgs))
                                    {
                                        FrmNewPackageChoice frm = FrmNewPackageChoice.GetInstance();
                                        frm.SetInit(_tradeProdBc, goods);

                                        if (frm.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                        {
                                            goods = frm.Tag as GoodTemp;
                                        }
                                        else
                                        {
                                            isShowTip = false;
                                            return;
                                        }
                                    }
                                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox == "1")
                                    {
                                        FrmNewPackageChoice frm = FrmNewPackageChoice.GetInstance();
                                        frm.SetInit(_tradeProdBc, goods);
                                        if (frm.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                        {
                                            goods = frm.Tag as GoodTemp;
                                            frm.Dispose();
                                        }
                                        else
                                        {
                                            isShowTip = false;
                                            frm.Dispose();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        _tradeProdBc.GetPackage(goods, pgs);
                                    }
                                }
                            }

                            // The weighing block runs for items with Toweigh 1 and PriceType 0,
                            // and for every scale barcode. A scale barcode takes its quantity from
                            // the parsed values. Any other code takes it from the hand-entry popup
                            // or the connected scale, and used is set to true once a quantity is
                            // in place.
                            if ((1 == goods.Toweigh && goods.PriceType == 0) || isIdentification)
                            {
                                if (isClick)
                                {
                                    // 条码秤传入值 ，条码长度13位 && 且计费方式为计件的，小数点位数取条码秤的传入值
                                    if (goods.PriceType == 2 && ((goods.BarCode.Length == 13 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode) || goods.BarCode.Length == 18))
                                    {
                                        string pcsNum = goods.BarCode.Length == 13 ? CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13PcsPrecision : CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode18PcsPrecision;
                                        if (goods.BarCode.Length == 13)
                                        {
                                            // For 13-character codes the parsed weight is first
                                            // divided by the weight precision: setting 0 gives 1,
                                            // 1 gives 0.1, 2 gives 0.01 and anything else 0.001.
                                            // For example, a weigth of 0.005 with setting 3
                                            // becomes 0.005 / 0.001 = 5 before the piece precision
                                            // is applied.
                                            string weigthNum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BarCode13WeightPrecision;//小数点位数
                                            decimal wPrecision = 0;
                                            switch (weigthNum)
                                            {
                                                case "0":
                                                    wPrecision = 1;
                                                    break;
                                                case "1":
                                                    wPrecision = 0.1m;
                                                    break;
                                                case "2":
                                                    wPrecision = 0.01m;
                                                    break;
                                                default:
                                                    wPrecision = 0.001m;
                                                    break;
                                            }
                                            weigth = weigth / wPrecision;
                                        }
                                        // The piece precision multiplies the value: setting 0
                                        // keeps it, settings 1 to 4 multiply by 0.1 down to
                                        // 0.0001, and anything else by 0.001. Continuing the
                                        // example, 5 with setting 0 gives quantity 5, while
                                        // setting 1 gives 0.5.
                                        switch (pcsNum)
                                        {
                                            case "0":
                                                goods.Quantity = Convert.ToDecimal(weigth) * 1;
                                                break;
                                            case "1":
                                                goods.Quantity = Convert.ToDecimal(weigth) * 0.1m;
                                                break;
                                            case "2":
                                                goods.Quantity = Convert.ToDecimal(weigth) * 0.01m;
                                                break;
                                            case "3":
                                                goods.Quantity = Convert.ToDecimal(weigth) * 0.001m;
                                                break;
                                            case "4":
                                                goods.Quantity = Convert.ToDecimal(weigth) * 0.0001m;
                                                break;
                                            default:
                                                goods.Quantity = Convert.ToDecimal(weigth) * 0.001m;
                                                break;
                                        }
                                        // A piece count must be whole. 0.5 truncates to 0, leaving
                                        // 0.5, so the scan stops with a message; 5 passes. The
                                        // zero-weight check above keeps weigth from being zero,
                                        // which the division below relies on.
                                        decimal integer = decimal.Truncate(goods.Quantity);//截取整数
                                        if (goods.Quantity - integer > 0)
                                        {
                                            using (FrmNewConfirmDialog dialogSelect = new FrmNewConfirmDialog(true, true, false))
                                            {
                                                dialogSelect.SetInit($"{goods.BarCode} 计件商品数量不允许为小数！", false, false);
                                                dialogSelect.ShowDialog(_retailListProdView.FindForm());
                                            }
                                            return;
                                        }
                                        // On an 18-character code the unit price is derived from
                                        // the parsed total under ScaleTotalType 0, or 2 when the
                                        // item allows price changes. An amount of 12.00 over
                                        // quantity 4 gives tempConveyValue 3.00. The amount is
                                        // then rebuilt as unit price times quantity, so for
                                        // 13-character codes it comes from the parsed unit price.
                                        if (goods.BarCode.Length == 18)
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && goods.isAllowChangePrice))
                                            {
                                                tempConveyValue = amount / goods.Quantity;
                                            }
                                        }
                                        amount = tempConveyValue * goods.Quantity;
                                    }
                                    else
                                    {
                                        // Any other scale barcode uses the parsed value as the
                                        // quantity unchanged.
                                        goods.Quantity = Convert.ToDecimal(weigth);
                                    }
                                    used = true;
                                }
                                else
                                {
                                    // tempBalanceLastWeight is a field. It is reset here so that
                                    // it holds only the weight this scan adds to
                                    // BalanceLastWeight, which a cancelled price entry later
                                    // subtracts again.
                                    tempBalanceLastWeight = 0m;
                                    string tempWeight;
                                    #region 将弹出框进行单独处理
                                    //新弹出框取重
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 2 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 3 || CurrUserLogin.CurrReadAllOpt.isShowHandWeight == 2)
                                    {
                                        FrmNewTwoNumPutIn newTwoNumPutIn = new FrmNewTwoNumPutIn();
                                        try
                                        {
                                            // The popup gets the unit price from
                                            // GetWeightUnitPriceByGoodsTemp, the item id and the
                                            // unit name, and returns the entered weight in its
                                            // Tag. Cancelling ends the scan silently. The finally
                                            // block below disposes the popup on every exit,
                                            // including the returns inside.
                                            newTwoNumPutIn.SetInit(GetWeightUnitPriceByGoodsTemp(goods), goods.Id, goods.UnitName);
                                            if (newTwoNumPutIn.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                            {
                                                // The entered weight is rounded to the NumShow
                                                // decimal places: 1 gives one place, 3 gives three,
                                                // anything else two. So 1.236 with NumShow 2 becomes
                                                // 1.24.
                                                if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                {
                                                    tempWeight = Convert.ToDecimal(newTwoNumPutIn.Tag).ToString("0.0");
                                                }
                                                else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                {
                                                    tempWeight = Convert.ToDecimal(newTwoNumPutIn.Tag).ToString("0.000");
                                                }
                                                else
                                                {
                                                    tempWeight = Convert.ToDecimal(newTwoNumPutIn.Tag).ToString("0.00");
                                                }
                                                // Tare is removed only when AutomaticPeeling is on
                                                // and GoodTare is nonzero, through
                                                // UnitConverTareWeight. A weight not above a nonzero
                                                // tare is refused, for example 0.20 against a tare
                                                // of 0.25. With zero tare or peeling off, the weight
                                                // is used as entered.
                                                decimal GoodTare = goods.GoodTare;
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(tempWeight) > GoodTare)
                                                {
                                                    if (!goods.GoodTare.Equals(0M))
                                                    {
                                                        goods.Quantity = UnitConverWeightAndPrice.UnitConverTareWeight(goods.UnitName, Convert.ToDecimal(tempWeight), GoodTare);
                                                    }
                                                    else
                                                    {
                                                        goods.Quantity = Convert.ToDecimal(tempWeight);
                                                    }
                                                }
                                                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(tempWeight) <= GoodTare)
                                                {
                                                    if (!goods.GoodTare.Equals(0M))
                                                    {
                                                        WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "商品重量必须大于皮重，请重新称重！");
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        goods.Quantity = Convert.ToDecimal(tempWeight);
                                                    }
                                                }
                                                else
                                                {
                                                    goods.Quantity = Convert.ToDecimal(tempWeight);
                                                }
                                                used = true;

                                                // With BalanceAutoWeight on, BalanceLastWeight
                                                // accumulates across scans. This weight, converted
                                                // by UnitCattyConverKg from the item's unit, is
                                                // added and also kept in tempBalanceLastWeight. A
                                                // negative running total or a negative quantity
                                                // stops the scan. With the option off, the total is
                                                // replaced by this one weight.
                                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                                {
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight < 0)
                                                    {
                                                        WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "请确认称重商品的重量");
                                                        return;
                                                    }

                                                    if (goods.Quantity < 0)
                                                    {
                                                        WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "请确认称重商品的重量");
                                                        return;
                                                    }

                                                    var tempFroKg = UnitConverWeightAndPrice.UnitCattyConverKg(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                    tempBalanceLastWeight = tempFroKg;
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight + tempFroKg;
                                                }
                                                else
                                                {
                                                    var tempFroKg = UnitConverWeightAndPrice.UnitCattyConverKg(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = tempFroKg;
                                                }
                                            }
                                            else
                                            {
                                                isShowTip = false;
                                                return;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // An exception from the popup or the conversions is
                                            // logged and not rethrown. Processing continues with
                                            // whatever quantity and used values were set before it
                                            // occurred.
                                            _log.Info("取重失败", ex);
                                        }
                                        finally
                                        {
                                            newTwoNumPutIn.Dispose();
                                            newTwoNumPutIn = null;
                                        }
                                    }
                                    else
                                    {
                                        // Without the popup, a scale must be configured; a
                                        // BalanceType equal to the no-scale string ends the scan
                                        // with a message. With SaleEdition 0 and a weigh panel
                                        // present, the item is shown on _posWeigh before the
                                        // reading is taken.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤")
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _posWeigh != null)
                                            {
                                                // The weigh panel shows the product name, with the
                                                // specification name in parentheses when there is
                                                // one, plus the barcode. Its Tag gets a GoodsBtn
                                                // carrying the item and its sale price.
                                                _posWeigh.GoodsName = goods.ProdName;
                                                if (!string.IsNullOrEmpty(goods.StandardName))
                                                {
                                                    _posWeigh.GoodsName = goods.ProdName + "(" + goods.StandardName + ")";
                                                }
                                                _posWeigh.GoodsCode = goods.BarCode;
                                                GoodsBtn goodsBtn1 = new GoodsBtn();
                                                goodsBtn1.SpecificationPrice = Convert.ToDecimal(goods.SalePrice);
                                                goodsBtn1.Tag = goods;
                                                _posWeigh.Tag = goodsBtn1;
                                                // The weight is read from _posWeigh as a string. An
                                                // empty or non-positive reading gets the message
                                                // about no item or a connection fault. A reading
                                                // taken while IsLibraIstable is false is refused as
                                                // unstable.
                                                if (!string.IsNullOrEmpty(_posWeigh.Weight) && Convert.ToDecimal(_posWeigh.Weight) > 0)
                                                {
                                                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                                                    {
                                                        using (FrmNewConfirmDialog dialogSelect = new FrmNewConfirmDialog(true, true, false))
                                                        {
                                                            dialogSelect.SetInit("重量不稳定，请稳定后称重", false, false);

                                                            dialogSelect.ShowDialog(_retailListProdView.FindForm());
                                                            dialogSelect.Dispose();
                                                            return;
                                                        }
                                                    }
                                                    if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                    {
                                                        tempWeight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.0");
                                                    }
                                                    else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                    {
                                                        tempWeight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.000");
                                                    }
                                                    else
                                                    {
                                                        tempWeight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.00");
                                                    }

                                                    // The same rounding and tare rules as the popup
                                                    // apply, but conversion goes through
                                                    // UnitConverWeight, which is given the tare only
                                                    // when peeling removes it. The panel total is
                                                    // quantity times SalePrice to two places, for
                                                    // example 1.24 × 8.50 = 10.54.
                                                    decimal GoodTare = goods.GoodTare;
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(tempWeight) > GoodTare)
                                                    {
                                                        if (!goods.GoodTare.Equals(0M))
                                                        {
                                                            goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight), GoodTare);
                                                        }
                                                        else
                                                        {
                                                            goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                        }
                                                    }
                                                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(tempWeight) <= GoodTare)
                                                    {
                                                        if (!goods.GoodTare.Equals(0M))
                                                        {
                                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "商品重量必须大于皮重，请重新称重！");
                                                            return;
                                                        }
                                                        else
                                                        {
                                                            goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                    }
                                                    _posWeigh.TotalAmount = (Convert.ToDecimal(goods.Quantity) * Convert.ToDecimal(goods.SalePrice)).ToString("0.00");
                                                    _posWeigh.UnitPrice = goods.SalePrice.ToString("0.##");
                                                    used = true;

                                                    // In this branch the running BalanceLastWeight and
                                                    // tempBalanceLastWeight take the rounded reading
                                                    // itself. There is no UnitCattyConverKg step as in
                                                    // the popup branch.
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                                    {
                                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight < 0)
                                                        {
                                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "请确认称重商品的重量");
                                                            return;
                                                        }

                                                        if (goods.Quantity < 0)
                                                        {
                                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "请确认称重商品的重量");
                                                            return;
                                                        }
                                                        tempBalanceLastWeight = Convert.ToDecimal(tempWeight);
                                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight + Convert.ToDecimal(tempWeight);
                                                    }
                                                    else
                                                    {
                                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = Convert.ToDecimal(tempWeight);
                                                    }
                                                }
                                                else
                                                {
                                                    WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "未放置称重商品或秤连接异常！");
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // Any other sale edition, or a missing panel, comes
                                                // here, and a null _posWeigh stops the scan. The
                                                // panel price comes from
                                                // GetWeightUnitPriceByGoodsTemp. The total is
                                                // quantity times that price, and after the reading
                                                // UnitPrice is set from SalePrice.
                                                if (_posWeigh == null)
                                                {
                                                    WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "未放置称重商品或秤连接异常！");
                                                    return;
                                                }
                                                _posWeigh.GoodsName = goods.ProdName;
                                                if (!string.IsNullOrEmpty(goods.StandardName))
                                                {
                                                    _posWeigh.GoodsName = goods.ProdName + "(" + goods.StandardName + ")";
                                                }
                                                decimal wPrice = GetWeightUnitPriceByGoodsTemp(goods);
                                                _posWeigh.UnitPrice = wPrice.ToString("0.##");
                                                GoodsBtn goodsBtn1 = new GoodsBtn();
                                                goodsBtn1.SpecificationPrice = Convert.ToDecimal(goods.SalePrice);
                                                goodsBtn1.Tag = goods;
                                                _posWeigh.Tag = goodsBtn1;
                                                if (!string.IsNullOrEmpty(_posWeigh.Weight) && Convert.ToDecimal(_posWeigh.Weight) > 0)
                                                {
                                                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable)
                                                    {
                                                        using (FrmNewConfirmDialog dialogSelect = new FrmNewConfirmDialog(true, true, false))
                                                        {
                                                            dialogSelect.SetInit("重量不稳定，请稳定后称重", false, false);

                                                            dialogSelect.ShowDialog(_retailListProdView.FindForm());
                                                            dialogSelect.Dispose();
                                                            return;
                                                        }
                                                    }

                                                    decimal GoodTare = goods.GoodTare;
                                                    if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                    {
                                                        tempWeight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.0");
                                                    }
                                                    else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
                                                    {
                                                        tempWeight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.000");
                                                    }
                                                    else
                                                    {
                                                        tempWeight = Convert.ToDecimal(_posWeigh.Weight).ToString("0.00");
                                                    }
                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(tempWeight) > GoodTare)
                                                    {
                                                        if (!goods.GoodTare.Equals(0M))
                                                        {
                                                            goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight), GoodTare);
                                                        }
                                                        else
                                                        {
                                                            goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                        }
                                                    }
                                                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticPeeling && Convert.ToDecimal(tempWeight) <= GoodTare)
                                                    {
                                                        if (!goods.GoodTare.Equals(0M))
                                                        {
                                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "商品重量必须大于皮重，请重新称重！");
                                                            return;
                                                        }
                                                        else
                                                        {
                                                            goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        goods.Quantity = UnitConverWeightAndPrice.UnitConverWeight(goods.UnitName, Convert.ToDecimal(tempWeight));
                                                    }
                                                    _posWeigh.TotalAmount = (Convert.ToDecimal(goods.Quantity) * wPrice).ToString("0.00");
                                                    _posWeigh.UnitPrice = goods.SalePrice.ToString("0.##");
                                                    used = true;

                                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                                    {
                                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight < 0)
                                                        {
                                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "请确认称重商品的重量");
                                                            return;
                                                        }

                                                        if (goods.Quantity < 0)
                                                        {
                                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "请确认称重商品的重量");
                                                            return;
                                                        }
                                                        tempBalanceLastWeight = Convert.ToDecimal(tempWeight);
                                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight + Convert.ToDecimal(tempWeight);
                                                    }
                                                    else
                                                    {
                                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = Convert.ToDecimal(tempWeight);
                                                    }
                                                }
                                                else
                                                {
                                                    WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "未放置称重商品或秤连接异常！");
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "尚未配置电子秤，请先检查秤信息！");
                                            return;
                                        }
                                    }
                                    #endregion
                                }
                            }

                            // Price entry applies to items flagged IsChangePrice when the
                            // promotion type is not whole-order promotion and showCurrentGood is
                            // on. Some scale barcodes carry their price in the code: 13 characters
                            // with isAmountCode, or 18 under ScaleTotalType 0, or 2 with price
                            // changes allowed. For these the parsed unit price is taken without
                            // asking.
                            if (goods.IsChangePrice && goods.PromotionInfo.PromotionType != (int)PromotionType.整单促销 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.showCurrentGood)
                            {
                                if (((((goods.BarCode.Length == 13 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                                    || (goods.BarCode.Length == 18 && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0
                                    || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && goods.isAllowChangePrice)))) && isIdentification)))
                                {
                                    goods.SalePrice = tempConveyValue;
                                    goods.PrimeSalePrice = goods.SalePrice;
                                }
                                else
                                {
                                    // Otherwise the cashier types a price. OK sets both prices,
                                    // recomputes amount as price times quantity and, in sale
                                    // edition 1, updates the panel price. Cancel ends the scan
                                    // silently. With BalanceAutoWeight on, it also takes back the
                                    // weight this scan added; a running 3.5 with 1.2 added returns
                                    // to 2.3.
                                    using (FrmNewPricePutIn pricePutIn = new FrmNewPricePutIn(goods))
                                    {
                                        pricePutIn.Tag = goods.ProdName;
                                        pricePutIn.SalePrice = goods.SalePrice;
                                        if (pricePutIn.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                        {
                                            goods.SalePrice = Convert.ToDecimal(pricePutIn.Tag);
                                            goods.PrimeSalePrice = goods.SalePrice;
                                            amount = goods.SalePrice * goods.Quantity;
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
                                            {
                                                _posWeigh.UnitPrice = goods.SalePrice.ToString("0.##");
                                            }
                                            used = true;
                                        }
                                        else
                                        {
                                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                                            {
                                                if (tempBalanceLastWeight > 0)
                                                {
                                                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight - tempBalanceLastWeight;
                                                }
                                            }
                                            isShowTip = false;
                                            return;
                                        }
                                    }
                                }
                            }

                            // Items flagged IsGuqing are limited by PosStackList, where the free
                            // count is quantity minus lockquantity. With 10 and 3, a sale raises
                            // the lock to 4 and GuqingNum becomes 6. In the return step the lock
                            // drops to 2 and GuqingNum becomes 8. Items with no stack entry skip
                            // the limit.
                            if (goods.IsGuqing)
                            {
                                var ps = CurrUserLogin.CurrReadAllOpt.PosStackList.FirstOrDefault(pp => pp.goodsid == goods.Id);
                                if (ps != null)
                                {
                                    if (ps.quantity - ps.lockquantity > 0)
                                    {
                                        if (CurrUserLogin.Mstep == "退货")
                                        {
                                            ps.lockquantity = ps.lockquantity - 1;
                                            goods.GuqingNum = ps.quantity - ps.lockquantity;
                                        }
                                        else
                                        {
                                            ps.lockquantity = ps.lockquantity + 1;
                                            goods.GuqingNum = ps.quantity - ps.lockquantity;
                                        }
                                    }
                                    else
                                    {
                                        // This branch is reached only when the free count is zero
                                        // or less. GuqingNum is therefore never positive here, and
                                        // the scan always stops with the shortage message.
                                        goods.GuqingNum = ps.quantity - ps.lockquantity;
                                        if (goods.GuqingNum <= 0)
                                        {
                                            WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "估清商品，数量不足。请重新选择！");
                                            return;
                                        }
                                    }
                                    // The product button is refreshed with the new free count.
                                    NewClassfication.UpdateGoodsBtn(goods.Id.ToString(), ps.quantity - ps.lockquantity);
                                }
                            }

                            // With IsLaunchTable on, an order already holding 99 or more lines
                            // accepts no more items, so at most 99 lines fit.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrRetailProdInfo.Count >= 99)
                            {
                                WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "每笔订单商品不可超过99种！请重开一笔订单");
                                return;
                            }

                            // The order total after this item is rounded to two places, midpoint
                            // away from zero, and may not exceed 99999999.99. A total of
                            // 99999999.00 plus a 1.00 line gives 100000000.00 and is refused.
                            if (Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total + (goods.SalePrice * goods.Quantity), 2, MidpointRounding.AwayFromZero) > 99999999.99m)
                            {
                                WindowsControl.ShowTextWindows(_retailListProdView.FindForm(), "选中商品无效，单笔总金额不可大于99999999.99，请重新选择！");
                                return;
                            }

                            // The second screen must be in dynamic advert mode and not in AD
                            // screen mode, with an order that is empty or has no line with Status
                            // 0. In that case a socket message switches the screen style before
                            // the item is added. StyleIndex 1 picks SecondStyle; any other value
                            // picks FirstStyle. The send is not awaited.
                            if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode && CurrUserLogin.CurrRetailProdInfo != null && (CurrUserLogin.CurrRetailProdInfo.Count == 0 || CurrUserLogin.CurrRetailProdInfo.Where(m => m.Status == 0).ToList().Count == 0))
                            {
                                if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
                                {
                                    SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(
                                    new SocketModel<ScreenStyle>(CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1 ? ScreenStyle.SecondStyle : ScreenStyle.FirstStyle)
                                    , "yyyy-MM-dd HH:mm:ss"), null);
                                }
                            }
                            // AddEntity turns the item into an order line. It receives the used
                            // flag set by the weighing and price steps, the parsed unit price and
                            // weight, and isIdentification, and it fills repeatRowNum by ref.
                            RetailProdInfo prodInfo = _tradeProdBc.AddEntity(flag, goods, fastBarcode, used, tempConveyValue, weigth, ref repeatRowNum, false, "", "", 0, isIdentification);
                            prodInfo.isTiWeight = isIdentification;
                            // amount is rounded to two places, midpoint away from zero, so 12.345
                            // becomes 12.35. Scale barcodes with a positive amount then overwrite
                            // the line's prices and total.
                            amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                            if (isIdentification && isClick && amount > 0)
                            {
                                // For 18-character codes under ScaleTotalType 0, or 2 with price
                                // changes allowed, every price field takes the derived unit price
                                // and the member discount price is cleared. The line total is set
                                // to the parsed amount in every 18-character case. With
                                // IsLaunchTable on, isChangedPrice is true only under
                                // ScaleTotalType 0.
                                if (prodInfo.BarCode.Length == 18)
                                {
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && prodInfo.IsAllowChangePrice))
                                    {
                                        prodInfo.PrimeSalePrice = tempConveyValue;
                                        prodInfo.SalePrice = tempConveyValue;
                                        prodInfo.SalePriceActual = tempConveyValue;
                                        prodInfo.VipDscPrice = decimal.Zero;
                                        prodInfo.PrimeSalePrice = tempConveyValue;
                                    }
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                    {
                                        prodInfo.isChangedPrice = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0;
                                        prodInfo.Gaijiahou = tempConveyValue;
                                    }
                                    prodInfo.Total = amount;
                                }
                                else
                                {
                                    // For 13-character codes with isAmountCode on, the prices and
                                    // total come from the barcode. Otherwise the line keeps its
                                    // own computed total, and amount is taken from it.
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode)
                                    {
                                        prodInfo.SalePrice = tempConveyValue;
                                        prodInfo.SalePriceActual = tempConveyValue;
                                        prodInfo.Total = amount;
                                        prodInfo.VipDscPrice = decimal.Zero;
                                    }
                                    else {
                                        //延续商品的原始价格，计算小计时取小计计算的就是未变价的小计
                                        amount = prodInfo.Total;
                                    }
                                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                    {
                                        prodInfo.isChangedPrice = CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode;
                                        prodInfo.Gaijiahou = tempConveyValue;
                                    }
                                }
                            }
                            if (prodInfo != null)
                            {
                                // UpdatePlu is called after the scale price overrides above, so it
                                // sees the line's final prices and total.
                                UpdatePlu(prodInfo, false, false, false, true, true, "", true, _retailListProdView.FindForm(), false, false, false);
                            }

                            // With IsAutomaticUpTaste on and a non-package line, the spec dialog
                            // opens when the item, or its parent if it has one, is linked to any
                            // spec through GoodsSpecGroupR and GoodsSpecs. The UncodedGoods item
                            // and an empty Goodses list both count as having no parent.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutomaticUpTaste && !prodInfo.IsPackage)
                            {
                                int gid = 0;
                                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods != null && prodInfo.GoodsCode == CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodscode)
                                {
                                    gid = 0;
                                }
                                else
                                {
                                    gid = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Count > 0
                                                       ? CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                                        .FindAll(v => v.id == prodInfo.GoodsId)
                                                        .FirstOrDefault().parentid
                                                       : 0;
                                }
                                int shouldShowGoodsID = 0;
                                // A nonzero parentid means the line is a child item, so the
                                // parent's id is used for the spec lookup. For example, a child
                                // with parentid 120 is checked against goods id 120.
                                if (gid != 0)
                                {
                                    // 当前商品存在父级，表示是子级，使用子级进行父级的查询
                                    shouldShowGoodsID = gid;
                                }
                                else
                                {
                                    shouldShowGoodsID = prodInfo.GoodsId;
                                }
                                // 存在口味序列值弹出口味弹窗
                                if ((from gs in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs
                                     join ggsr in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecGroupR on gs.groupId
                                     equals ggsr.groupId
                                     where ggsr.goodsId == shouldShowGoodsID
                                     select gs)
                                              .ToList()
                                              .Count > 0)
                                {
                                    // Confirming the card editor applies its view model to the
                                    // line through EditCard. Focus is handed back to the main form
                                    // afterwards, whatever the result.
                                    using (FrmCardDetailEdit frmCardDetailEdit = new FrmCardDetailEdit(prodInfo))
                                    {
                                        frmCardDetailEdit.StartPosition = FormStartPosition.CenterParent;
                                        _log.DebugFormat("FrmCardDetailEdit父窗体：{0}", _retailListProdView.FindForm()?.Name);
                                        if (frmCardDetailEdit.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                        {
                                            EditCard(frmCardDetailEdit.ViewModel, prodInfo, _retailListProdView.FindForm());
                                        }
                                    }
                                    // 禁止掉窗口的异常焦点
                                    _retailListProdView.FindForm().Focus();
                                }
                            }
                            // Reaching here marks success. succAddMsg reads the line name, the
                            // total and the currency word, for example "Milk 12.35 元", and speech
                            // mode speaks it.
                            isSuccAdd = true;
                            succAddMsg = prodInfo.GoodsName + " " + prodInfo.Total + " 元";

                            // The customer display receives the actual sale price, quantity and
                            // total as strings.
                            CustomerDisplay.CustomDisplayOneProdInfo(prodInfo.SalePriceActual.ToString(), prodInfo.Quantity.ToString(), prodInfo.Total.ToString());
                        }
                    }
                    #endregion
                }
                finally
                {
                    #region 写死播声测试
                    // Sound runs from finally, so it covers every exit, including exceptions, but
                    // only while isShowTip is still true. With Voice_AddGoods on, Voice_ModelType
                    // 1 plays the success or fail file from Data/Sounds under the current
                    // directory. Type 2 speaks succAddMsg, which is set only on success.
                    if (isShowTip && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1)
                        {
                            VoicePlaybackHelper.EnqueuePlay(isSuccAdd ? Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_success.mp3" : Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_fail.mp3");
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2 && (!string.IsNullOrEmpty(succAddMsg)))
                        {
                            //未检测微软语音合成无法播放语音处理
                            var form = _retailListProdView.FindForm();
                            // The failure callback posts its message through the form's
                            // BeginInvoke, so it runs on the form's UI thread. It does nothing
                            // when the form is null or disposed.
                            Action itemFail = () =>
                            {
                                if (form != null && !form.IsDisposed)
                                {
                                    form.BeginInvoke(new Action(() =>
                                    {
                                        WindowsControl.ShowTextWindows(form, "未检测微软语音合成，无法播放语音！");
                                    }));
                                }
                            };
                            TtsPlaybackHelper.EnqueueSpeak(succAddMsg, itemFail);
                        }
                    }
                    else if (isShowTip && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods)
                    {
                        // With Voice_AddGoods off, only a failed add makes a sound; a successful
                        // add stays silent.
                        if (!isSuccAdd)
                        {
                            VoicePlaybackHelper.EnqueuePlay(Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_fail.mp3");
                        }
                    }
                    #endregion
                }
            }
        }
    }
}
