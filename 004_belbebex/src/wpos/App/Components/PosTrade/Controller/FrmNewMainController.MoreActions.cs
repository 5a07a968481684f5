/*
 * Handles sale-screen actions outside the main scan flow: attaching or dropping a member and
 * repricing the cart, reprinting the last receipt, opening rights-guarded query dialogs, running
 * the pre-payment group-buy coupon check, filling the weigh panel and guarding scan-order
 * operations. Almost everything goes through the shared session state in CurrUserLogin
 * (CurrSaleTradeInfo, CurrRetailProdInfo, CurrHistLsPayDetailEntityInfo) and the controller's own
 * _retailProdInfo list. The two member methods keep a fixed order. They set the trade's member
 * fields first, then run AfterVIPDealGoods and UpdatePlu on each line that is not deleted. Only
 * then do they remove the lines collected along the way, run UpdatePlu once more on the selected
 * line and refresh the customer display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosMember;
using System.Linq;
using belbebex.pos.goods.models;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.Models;
using belbebex.wpos.App.Components.PosPayOut.View;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.POS.PosStock;
using belbebex.wpos.App.Components.PosMember.View;
using Newtonsoft.Json;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.ui.Controls;
using belbebex.pos.cds.master;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.Interfaces;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// POS销售界面--控制器类
    /// </summary>
    public partial class FrmNewMainController
    {
        /// <summary>
        /// One static logger is shared by all controller instances and by the static ScanJudgement;
        /// messages are filed under the FrmNewMainController type.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMainController));
        private static readonly object _codeSaleLock = new object();

        /// <summary>
        /// A null member util returns at once and leaves the trade untouched. On success the ref
        /// parameters hand two values back to the caller: the button text for the member and
        /// whether a member code is now set.
        /// </summary>
        public void AfterVIPMember(PosMemberUtil mPosMemberUtil, ref string vipname, ref bool _isPreVip)
        {
            if (mPosMemberUtil == null) return;
            CurrUserLogin.CurrSaleTradeInfo.CustType = "2"; //顾客类型 0 显示2
            CurrUserLogin.CurrSaleTradeInfo.VipID = mPosMemberUtil.posMember.id;
            CurrUserLogin.CurrSaleTradeInfo.VipCode = mPosMemberUtil.posMember.vipcode;
            // The flag is taken from the code just copied into the trade, so a member whose
            // vipcode is empty is still attached but leaves _isPreVip false.
            _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
            CurrUserLogin.CurrSaleTradeInfo.VipName = mPosMemberUtil.posMember.vipname;
            CurrUserLogin.CurrSaleTradeInfo.VipType = mPosMemberUtil.posMemberGrade;
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = mPosMemberUtil.posMember.phone1;
            CurrUserLogin.CurrSaleTradeInfo.PayVipId = mPosMemberUtil.posMember.id; //会员ID
            vipname = PosMemberBC.GetBtnVipName(mPosMemberUtil);//显示会员
            List<RetailProdInfo> listFree = new List<RetailProdInfo>();
            // FindAll returns a new list, so the loop walks a fixed snapshot of the lines whose
            // Status is not 2 even if _retailProdInfo changes during UpdatePlu.
            foreach (RetailProdInfo info in _retailProdInfo.FindAll(v=>v.Status != 2)) //取为删除的
            {
                // AfterVIPDealGoods gets the whole cart plus listFree, which collects lines to
                // take out. They are removed only after this loop, so the snapshot being iterated
                // stays consistent. The final true marks that a member is being applied;
                // CancelVIPMember passes false.
                PosCalculate.AfterVIPDealGoods(info, _retailProdInfo, mPosMemberUtil, listFree,true);
                // The option flag is raised only around each single UpdatePlu call and lowered
                // right after, so other code reading it outside this loop sees false.
                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = true;   //在弹出会员信息后查询，之前会员第一次查询不显示中间等待框
                UpdatePlu(info, true, false, true, true, true, "", false, NewClassfication.FindForm(), false);
                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = false;
            }
            // Each collected line is removed. For a package line, one child line is also removed
            // for each of its GoodTemps, matched on the same DetailLocalCode and the child's goods
            // id.
            foreach (RetailProdInfo free in listFree)
            {
                _retailProdInfo.Remove(free);
                if (free.IsPackage)
                {
                    foreach (GoodTemp mm in free.GoodTemps)
                    {
                        // FirstOrDefault removes only the first matching child. When none matches
                        // it yields null, and List.Remove(null) just returns false, so a missing
                        // child line is skipped without error.
                        _retailProdInfo.Remove(_retailProdInfo.FindAll(p => (p.DetailLocalCode == free.DetailLocalCode && p.GoodsId == mm.Id)).FirstOrDefault());
                    }
                }
            }
            // An empty cart skips the final call, since there would be no selected line to pass.
            if (_retailProdInfo.Count > 0) //为了零时解决合计不刷新问题，再查询一次
            {
                UpdatePlu(GetselectGoodsInfo(), true, true, false, false, true, "", false, NewClassfication.FindForm(), false);
            }
            // The display is cleared and then shows the trade total with two decimals, e.g. a
            // total of 12.5 is sent as "12.50".
            CustomerDisplay.CustomDisplayClear(false);//doublescreen
            CustomerDisplay.CustomDisplayOrderTotal(CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00"), false);
        }

        /// <summary>
        /// Reverses AfterVIPMember by clearing the member and delivery fields. It then reprices
        /// each non-deleted line against an empty PosMemberUtil, with the member flag false. The
        /// passed form is used only when useParamForm is true and form is not null; otherwise the
        /// main classification view's form is used.
        /// </summary>
        public void CancelVIPMember(bool useParamForm = false, Form form = null, bool isJieZhangForm = false, bool islimitPromotion = false, bool isDaBao = false)
        {
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0"; //顾客类型 0 显示
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.Address = "";//外卖地址
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade();
            List<RetailProdInfo> listFree = new List<RetailProdInfo>();
            foreach (RetailProdInfo info in _retailProdInfo.FindAll(v => v.Status != 2)) //取为删除的
            {
                // A fresh PosMemberUtil stands for "no member", so member-only pricing is dealt
                // with against an empty member.
                PosCalculate.AfterVIPDealGoods(info, _retailProdInfo, new PosMemberUtil(), listFree, false);
                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = true;   //在弹出会员信息后查询，之前会员第一次查询不显示中间等待框
                if (useParamForm && form != null)
                {
                    UpdatePlu(info, true, false, true, true, true, "", false, form, isJieZhangForm, islimitPromotion, isDaBao);
                }
                else
                {
                    UpdatePlu(info, true, false, true, true, true, "", false, NewClassfication.FindForm(), isJieZhangForm, islimitPromotion, isDaBao);
                }
                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = false;
            }
            // When called from the checkout form (isJieZhangForm true), the lines collected in
            // listFree are left in the cart rather than removed.
            if (!isJieZhangForm)
            {
                foreach (RetailProdInfo free in listFree)
                {
                    _retailProdInfo.Remove(free);

                    if (free.IsPackage)
                    {
                        foreach (GoodTemp mm in free.GoodTemps)
                        {
                            _retailProdInfo.Remove(_retailProdInfo.FindAll(p => (p.DetailLocalCode == free.DetailLocalCode && p.GoodsId == mm.Id)).FirstOrDefault());
                        }
                    }
                }
            }
            if (_retailProdInfo.Count > 0) //为了零时解决合计不刷新问题，再查询一次
            {
                if (useParamForm && form != null)
                {
                    // Unlike the per-line calls above, this refresh does not pass isDaBao, so it
                    // runs with UpdatePlu's default for that argument.
                    UpdatePlu(GetselectGoodsInfo(), true, true, false, false, true, "", false, form, isJieZhangForm, islimitPromotion);
                }
                else
                {
                    UpdatePlu(GetselectGoodsInfo(), true, true, false, false, true, "", false, NewClassfication.FindForm(), isJieZhangForm, islimitPromotion);
                }
            }
            // With the double-screen option equal to 1, the whole session product list is pushed
            // to the second screen. AfterVIPMember does not do this step.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
            }

            CustomerDisplay.CustomDisplayClear(false);//doublescreen
            CustomerDisplay.CustomDisplayOrderTotal(CurrUserLogin.CurrSaleTradeInfo.Total.ToString("0.00"), false);

        }

        /// <summary>
        /// Reprints the last sale. It loads the header with an empty filter and then its details,
        /// payments and goods specs by the header id. A null header means no sale is found and
        /// nothing happens. Any exception is only logged, so the operator sees no message.
        /// </summary>
        public void ccBtnRePrint_CCClick()
        {
            try //重印小票
            {
                PosSale mSaleM = _posReportBc.GetLastPosSale("");
                if (mSaleM != null)
                {
                    List<PosSaleDetail> mSaleD = _posReportBc.GetPosSaleDetails(mSaleM.id);
                    // IsPrint and VipPhon are set only when the stored sale has a member phone;
                    // otherwise the object keeps its defaults.
                    IsPrintandVipphon NHRDelegate = new IsPrintandVipphon();
                    if (!string.IsNullOrEmpty(mSaleM.vipPhone))
                    {
                        NHRDelegate.IsPrint = true;
                        NHRDelegate.VipPhon = mSaleM.vipPhone;
                    }
                    List<PosSalePayment> mSalePay = _posReportBc.GetPosSalePayment(mSaleM.id);// 上一单
                    List<PosSaleGoodsSpec> mSaleGoodsSpec = _posReportBc.GetPosSaleGoodsSpec(mSaleD);

                    PosPrintController mPosPrint = new PosPrintController();
                    // The true argument and the phone object are passed through to ReBillPrint
                    // unchanged.
                    mPosPrint.ReBillPrint(mSaleM, mSaleD, mSalePay, mSaleGoodsSpec, true, NHRDelegate);
                }
            }
            catch (Exception ex)
            {
                _log.Error("ccBtnRePrint_CCClick上一单", ex);
            }
        }

        /// <summary>
        /// The cashier right is checked before the dialog opens. A denied right logs at debug level
        /// and shows a message over the product list view's form rather than over ownerForm.
        /// </summary>
        public void AreaQryStock_CtrlClick(System.Windows.Forms.Form ownerForm)
        {
            try
            {
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.areaqrystock, true, ownerForm))
                {
                    _log.Debug("同区域商品库存查询功能无权限");
                    WindowsControl.ShowTextWindows(this._retailListProdView.FindForm(), "无此权限无法进行同区域商品库存查询");
                    return;
                }
                // The using block disposes the modal form once ShowDialog returns.
                using (FrmAreaQryStock frmAreaQryStock = new FrmAreaQryStock())
                {
                    frmAreaQryStock.ShowDialog(ownerForm);
                }
            }
            catch (Exception ex)
            {
                _log.Error("AreaQryStock_CtrlClick同区域商品库存查询", ex);
            }
        }

        /// <summary>
        /// Follows the same right check, message and modal-dialog pattern as
        /// AreaQryStock_CtrlClick, but uses the mzkqry right and the card-balance form.
        /// </summary>
        public void MZKQry_CtrlClick(System.Windows.Forms.Form ownerForm)
        {
            try
            {
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.mzkqry, true, ownerForm))
                {
                    _log.Debug("面值卡余额查询功能无权限");
                    WindowsControl.ShowTextWindows(this._retailListProdView.FindForm(), "无此权限无法进行面值卡余额查询");
                    return;
                }
                using (FrmNewMemberMZK memberMZK = new FrmNewMemberMZK())
                {
                    memberMZK.ShowDialog(ownerForm);
                }
            }
            catch (Exception ex)
            {
                _log.Error("MZKQry_CtrlClick面值卡余额查询", ex);
            }
        }
        /// <summary>
        /// 还原商品
        /// </summary>
        /// <param name="CopyCurrRetailProdInfo"></param>
        public void RestoreProd(List<RetailProdInfo> CopyCurrRetailProdInfo)
        {
            // Replaces the session list's contents with the given list. AddRange adds the same
            // RetailProdInfo objects, so the resets below also change the objects held in
            // CopyCurrRetailProdInfo. Every line that carries a JHTGCode gets its coupon price and
            // discount set to 0 and both coupon codes emptied.
            CurrUserLogin.CurrRetailProdInfo.Clear();   //先清除
            CurrUserLogin.CurrRetailProdInfo.AddRange(CopyCurrRetailProdInfo);
            foreach (var item in CurrUserLogin.CurrRetailProdInfo.FindAll(x => !string.IsNullOrEmpty(x.JHTGCode)))
            {
                item.CoupnSalePrice = 0;
                item.CoupnDsc = 0;
                item.JHTGWayCode = "";
                item.JHTGCode = "";
            }
        }

        /// <summary>
        /// 团购核销弹窗
        /// </summary>
        public void TGCheck_CtrlClick(Form ownerForm)
        {
            // Pre-payment coupon checking is refused in return mode, prepackage mode and takeaway
            // mode. Each is checked before any payment setup, and each refusal returns after
            // showing its message.
            if (CurrUserLogin.Mstep == "退货")
            {
                string msg = "退货模式下不支持前置核销。";
                FrmNewConfirmDialog ncf = new FrmNewConfirmDialog(true, true);
                ncf.SetInit(msg, false, false);
                ncf.ShowDialog(ownerForm);
                ncf.Dispose();
                return;
            }
            if (CurrUserLogin.Mstep == "预包装")
            {
                WindowsControl.ShowTextWindows(ownerForm, "仅交易模式下，允许前置核销。");
                return;
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                string msg = "外卖模式下不支持前置核销。";
                FrmNewConfirmDialog ncf = new FrmNewConfirmDialog(true, true);
                ncf.SetInit(msg, false, false);
                ncf.ShowDialog(ownerForm);
                ncf.Dispose();
                return;
            }
            try
            {
                HistLsPayDetailEntityInfo PayInfo = new HistLsPayDetailEntityInfo();
                // The payment entry with code "JHTG" supplies the payment fields. Without one,
                // only PayID is set to "(无)" and the dialog still opens with an otherwise default
                // PayInfo.
                PosPayment posPayment= CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "JHTG").FirstOrDefault();
                if (posPayment != null)
                {
                    // PayInfo starts unpaid (IsPay 0, PayTotal 0) and becomes paid only when the
                    // dialog returns OK below.
                    PayInfo.RecOrder = 9999;
                    PayInfo.id = posPayment.id;
                    PayInfo.PayType = posPayment.paymentcode;
                    PayInfo.IsBalance = false;
                    PayInfo.PayName = posPayment.paymentname;
                    PayInfo.IsChange = posPayment.tochange;
                    PayInfo.IsByHand = false;
                    PayInfo.IsGetCode = posPayment.IsGetCode;
                    PayInfo.ExchgRate = Convert.ToDecimal(posPayment.currencyrate);
                    PayInfo.NoDsc = posPayment.Nodsc;
                    PayInfo.IsNeedInsert = true;
                    PayInfo.IsScore = Convert.ToBoolean((object)posPayment.isscore);
                    PayInfo.IsPay = 0;
                    PayInfo.PayTotal = 0;
                    if (posPayment.isvoucher == 1)
                    {
                        PayInfo.isvoucher = true;
                    }
                    else
                    {
                        PayInfo.isvoucher = false;
                    }
                }
                else
                {
                    PayInfo.PayID = "(无)";

                }
                CouponViewModel ViewModel = new CouponViewModel();
                ViewModel.PayInfo = PayInfo;
                // OpenType 5 tells the coupon dialog it was opened for the pre-payment check
                // rather than during checkout.
                ViewModel.OpenType = 5;//前置核销弹窗
                using (FrmJHTGPayment frmCouPon = new FrmJHTGPayment(ViewModel, true))
                {
                    var frmResult = frmCouPon.ShowDialog(ownerForm);
                    if ((DialogResult.OK != frmResult))
                    {
                        _log.Info("聚合团购窗口已关闭");
                    }
                    else
                    {
                        PayInfo.IsPay = 1;
                        PayInfo.PayTotal = ViewModel.PayInfo.PayTotal;

                     // AddJHTGProd returns the coupon codes whose products could not be added to
                     // the cart. An empty list means every verified coupon produced its goods and
                     // no cancellation is needed.
                     List<string> lst=   AddJHTGProd(frmCouPon.JhtgProd, ViewModel.PayInfo.belbebexChannelCode, frmCouPon.ListCoupunCode, PayInfo.PayTotal, false);
                         if (lst.Count>0)
                         {
                             foreach (var item in lst)
                             {
                                 // The cancel call is made once per failed code. The operator is
                                 // told whether the cancel call reported success, and a failure
                                 // shows the message returned by the cancel call.
                                 bool cancelOk = true;
                                 string cancelError = "";
                                 // Each cancel call sends the channel code, the failed coupon code
                                 // and the live trade's LsNo.
                                 JObject os = JsonUtil.JsonToJObject(PosApi.JHTGCancelCoupn(ViewModel.PayInfo.belbebexChannelCode, item, CurrUserLogin.CurrSaleTradeInfo.LsNo));
                                 // isSuccess must read exactly "True". cancelStatus is lowercased
                                 // before comparing, so "True" or "TRUE" both count. For example,
                                 // isSuccess "True" with cancelStatus "False" gives "false", so
                                 // cancelOk becomes false and data.message is shown.
                                 if ("True".Equals((string)os["isSuccess"]))
                                 {
                                     JObject oData = (JObject)os["data"];
                                     if (!"true".Equals(oData["cancelStatus"].ToString().ToLower()))
                                     {
                                         string cancelMessage = (string)oData["message"];
                                         cancelOk = false;
                                         cancelError = cancelMessage;
                                     }
                                 }
                                 else
                                 {
                                     string messag = (string)os["message"];
                                     cancelOk = false;
                                     cancelError = messag;
                                 }
                                 if (!cancelOk)
                                 {
                                     WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "前置核销增加商品失败，券撤销失败：" + cancelError);
                                     _log.Info("前置核销增加商品失败，券撤销失败,券码：" + item + "," + cancelError);
                                     // A failed cancel shows its own message and skips the success
                                     // message, so each code produces exactly one of the two
                                     // messages.
                                     continue;
                                 }
                                 WindowsControl.ShowTextWindows(NewClassfication.FindForm(), "前置核销增加商品失败，券已自动撤销");
                                 _log.Info("前置核销增加商品失败，券已自动撤销,券码："+item);
                             }                       
                                   
                         }
                    }
                    //前置核销产生异常
                    if (frmCouPon.isAddPayInfo)
                    {
                        List<HistLsPayDetailEntityInfo> hzfInfo = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(x => x.PayType == "JHTG" && x.IsPay == 2);
                        if (hzfInfo != null && hzfInfo.Count > 0)
                        {
                            hzfInfo.ForEach(x => CurrUserLogin.CurrHistLsPayDetailEntityInfo.Remove(x));

                            // The snapshots are taken on the UI thread, so the background thread
                            // works on copies and not on the live trade, including the product
                            // list passed to the save.
                            CurrTradeInfo tmpCurrSaleTradeInfo = CurrUserLogin.CurrSaleTradeInfo.DeepCopy();
                            List<RetailProdInfo> tmpCurrRetailProdInfo = CurrUserLogin.CurrRetailProdInfo.DeepCopy();
                            List<HistLsPayDetailEntityInfo> _localCurrHistLsPayDetail = hzfInfo.DeepCopy();

                            var tmpCurrSaleTradeInfoRemark = CurrUserLogin.Description;

                            // The saved copy gets its own order number, "TGHX" plus tenant id, POS
                            // code and the current timestamp, while the live trade keeps its LsNo.
                            // Two calls within the same timestamp unit would produce the same
                            // number.
                            string orderid = "TGHX" + CurrUserLogin.PosTenantId + CurrUserLogin.PosCode + PosConvert.DatetimeToTimeStamp(DateTime.Now).ToString();
                            tmpCurrSaleTradeInfo.LsNo = orderid;

                                // The save runs on a background thread so the UI is not blocked. A
                                // background thread does not keep the process alive, and its
                                // exceptions are caught and logged inside the thread.
                                new System.Threading.Thread(delegate ()
                                {
                                    _log.DebugFormat("Thread start: '{0}'", "SaveHZFAbnormalPaymentRecords");
                                    try
                                    {
                                        HZFupLoad hZFupLoad = new HZFupLoad();

                                        hZFupLoad.SaveHZFAbnormalPaymentRecords(tmpCurrSaleTradeInfo, tmpCurrRetailProdInfo, _localCurrHistLsPayDetail, 0, 0, 1,tmpCurrSaleTradeInfoRemark);
                                    }
                                    catch (Exception e)
                                    {
                                        _log.Error(e.ToString());
                                    }

                                    _log.DebugFormat("Thread end: '{0}'", "SaveHZFAbnormalPaymentRecords");
                                })
                                { IsBackground = true }.Start();
                           
                        }
                    }
                    _log.Info("聚合团购窗口已关闭");
                }
                _log.Debug("团购核销弹窗");
            }
            catch (Exception ex)
            {
                _log.Error("TGCheck_CtrlClick", ex);
            }
        }

        /// <summary>
        /// 获取称重商品金额
        /// </summary>
        public void SetPosWeigh()
        {
            // Only the first session line with Isweigh "1" is used. With no weighed line, or no
            // goods entry matching its id, the weigh panel is left unchanged.
            RetailProdInfo weighProdInfo = CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.Isweigh == "1")
                                                                 .FirstOrDefault();
            //重量商品查到来了
            if (weighProdInfo != null)
            {
                Item posGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                    .Where(o => o.id == Convert.ToInt32(weighProdInfo.GoodsId))
                                    .FirstOrDefault();
                if (posGoods != null)
                {
                    GoodTemp temp = new GoodTemp(posGoods);
                    _posWeigh.GoodsName = temp.ProdName; //展示的name
                    // A non-empty spec name is appended in brackets, e.g. product "Apple" with
                    // spec "Red" shows as "Apple(Red)".
                    if (!string.IsNullOrEmpty(temp.StandardName))
                    {
                        _posWeigh.GoodsName = temp.ProdName + "(" + temp.StandardName + ")";
                    }

                    decimal agioPrice = GetWeightUnitPriceByGoodsTemp(temp);
                    // The unit price uses "0.##", so 12.50 is shown as "12.5" and 12.00 as "12".
                    _posWeigh.UnitPrice = agioPrice.ToString("0.##");
                    //重量换算系数
                    _posWeigh.TotalAmount =
                        (UnitConverWeightAndPrice.UnitConverWeight(temp.UnitName, Convert.ToDecimal(_posWeigh.Weight))
                         * agioPrice).ToString("0.00");
                    // The panel's Tag holds a GoodsBtn whose SpecificationPrice is the goods' sale
                    // price, not the discounted unit price above, and whose own Tag is the
                    // GoodTemp.
                    GoodsBtn goodsBtn = new GoodsBtn();
                    goodsBtn.SpecificationPrice = Convert.ToDecimal(temp.SalePrice);
                    goodsBtn.Tag = temp;
                    _posWeigh.Tag = goodsBtn;
                }
            }
        }

        /// <summary>
        /// 扫描点单订单判断
        /// </summary>
        /// <param name="form"></param>
        /// <param name="posOrderid"></param>
        /// <returns></returns>
        public static bool ScanJudgement(Form form, string posOrderid)
        {
            // Two checks apply only when both the table-launch option and scan ordering are on,
            // and each blocks only when posOrderid is non-empty. The first applies when local scan
            // ordering is off. The second applies when online mode is off or the cloud connection
            // is down. An empty posOrderid always returns true, e.g. an offline POS with no online
            // order id passes.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !ReadAllOpt.isScanOrder_local)
            {
                if (!string.IsNullOrEmpty(posOrderid))
                {
                    FrmHelper.ShowOkDialog(form, "数据同步失败\r\n请完成本地开台订单后使用同步功能同步数据再操作线上订单！", false);
                    return false;
                }
            }

            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode || !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    if (!string.IsNullOrEmpty(posOrderid))
                    {
                        FrmHelper.ShowOkDialog(form, "网络连接异常，无法操作线上订单\r\n请检查网络后重试！", false);
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
