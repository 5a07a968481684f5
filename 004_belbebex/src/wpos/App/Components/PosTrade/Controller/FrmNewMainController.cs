/*
 * Handles the trade screen's product entry: the constructors store the screen's views, the trade
 * business object and the weighing device, get a classification controller from
 * NewClsProdController.GetInstance, reset the trade data and point PromotionUtil's sell-clear
 * callback at this controller. AddJHTGProd turns a goods template into one sale line per coupon
 * code. Before that it may ask the cashier to pick a package. It refreshes each added line, keeps
 * a recovery record of the trade and ends with voice feedback. JHTGPowerDownSave keeps that
 * record, which is keyed by the current trade's LsNo. Most shared state lives in the static
 * CurrUserLogin members, not in this object.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTableView;

using belbebex.wpos.App.Components.PosTrade.PosTradeModel;

using Newtonsoft.Json;
using belbebex.wpos;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.Components.Interfaces;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmNewMainController
    {

        public Action<object, RetailProdInfo> OnAIChooseGoods;

        private UserControl _userCtrl;
        public NewClsProdController _ClsProdController;
        private readonly PosReportBC _posReportBc = new PosReportBC();
        private readonly PosTableBc _posTableBc = new PosTableBc();
        private TradeProdBC _tradeProdBc;
        private bool viaBtnDelete;
        /// <summary>
        /// Setting the property also copies the flag to PromotionUtil.Instance so promotion code
        /// sees the same value; writing the field directly would let the two drift apart.
        /// </summary>
        public bool ViaBtnDelete { get { return viaBtnDelete; } set { viaBtnDelete = value; PromotionUtil.Instance.viaBtnDelete = value; } }
        private bool IsTradeForm;
        /// <summary>
        /// Reads CurrUserLogin.CurrRetailProdInfo on every access, so it always reflects the
        /// current static list of sale lines rather than a list held by this controller.
        /// </summary>
        private List<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo> _retailProdInfo
        {
            get
            {
                return CurrUserLogin.CurrRetailProdInfo;
            }
        }
        private NewRetailstProdView _retailListProdView;
        public event Action SettlementRefresh;
        
        private NewCommodity _newCommodity;
        public CashierRight CurrCashier;
        public NewClassification NewClassfication;
        private PosBottomFunction _PosBottomFunction;
        private List<decimal> Scaledata = new List<decimal>();
        private PosScaledata mPosScaledata = new PosScaledata();
        private NewTableBottomFunction _NewTableBottomFunction;
        private IWeighing _posWeigh;
        private NewFreshPosBottomFunction _NewFreshPosBottomFunction;
        private decimal tempBalanceLastWeight = 0;
        private NewControlsTopLeftView _topLeftView1;
        public PosStackSell PosStackSellForGood;
        private bool isRealTime = false;
        /// <summary>
        /// The setter forwards the value to _ClsProdController, which only the first two
        /// constructors assign; with the other constructors setting it throws on the null
        /// controller.
        /// </summary>
        public bool IsRealTime
        {
            get { return isRealTime; }
            set { isRealTime = value; _ClsProdController.isRealTime = value; }
        }

        private RadiusTextBoxEx _txtCodeSaleView;
        public Action<long> SetVipInfo;
        public Form _owner;
        public Action ClearTextInRealTimeAction;

        public event EventHandler UpdatePluFinishedEvent;
        public CurrTradeInfo _currTradeInfo = new CurrTradeInfo();

        private List<goods> listgooods = new List<goods>();
        private saasInfo msaasInfo = new saasInfo();
        public CancellationTokenSource _cts = new CancellationTokenSource();

        public string DoubleStr = "";//二次拆分

        private GoodsBtn mGoodsBtn;

        /// <summary>
        /// 总收银台构造(聚合支付）
        /// </summary>
        /// <param name="userCtrl"></param>
        /// <param name="tradeProdBc"></param>
        /// <param name="retailListProdView"></param>
        /// <param name="myclsProdView"></param>
        /// <param name="pnlLeft"></param>
        public FrmNewMainController(UserControl userCtrl, TradeProdBC tradeProdBc, NewCommodity mNewCommodity, NewRetailstProdView retailListProdView, NewClassification myclsProdView, MetroPanel pnlPos, MetroPanel pnlLeft, PosBottomFunction posBottomFunction1, IWeighing posBottomWeigh1, NewTableBottomFunction newTableBottomFunction1, NewControlsTopLeftView topLeftView1, RadiusTextBoxEx txtCodeSaleView)
        {
            this._userCtrl = userCtrl;
            this._tradeProdBc = tradeProdBc;
            this._topLeftView1 = topLeftView1;
            this._retailListProdView = retailListProdView;
            this._newCommodity = mNewCommodity;
            this.CurrCashier = CurrUserLogin.CurrentUserRight;
            this._PosBottomFunction = posBottomFunction1;
            this._NewTableBottomFunction = newTableBottomFunction1;
            this._posWeigh = posBottomWeigh1;
            this._txtCodeSaleView = txtCodeSaleView;
            // The controller is requested with this instance and the same view, trade object and
            // weighing device, so both controllers work on the same screen state.
            this._ClsProdController = NewClsProdController.GetInstance(_retailListProdView, _tradeProdBc, myclsProdView, this, posBottomWeigh1);
            this.NewClassfication = myclsProdView;
            // Clears trade data for a fresh sale; only this constructor passes the commodity view,
            // while the fresh-food constructor below passes just the list view.
            PosCalculate.TradeDataReset(true, false, _retailListProdView, _newCommodity);
            // Assigns the sell-clear callback on the shared PromotionUtil instance, so goods
            // button quantities update on the classification panel of the controller built most
            // recently.
            PromotionUtil.Instance.UpdateGoodsSellClear = UpdateSellClearBtnGoods;
        }

        //更新左侧商品
        private void UpdateSellClearBtnGoods(string goodsId, decimal quantity)
        {
            // Depends on NewClassfication, which only the first two constructors set; the callback
            // is registered only there.
            NewClassfication.UpdateGoodsBtn(goodsId, quantity);
        }

        /// <summary>
        /// 鲜食生鲜收银台构造
        /// </summary>
        /// <param name="userCtrl"></param>
        /// <param name="tradeProdBc"></param>
        /// <param name="retailListProdView"></param>
        /// <param name="myclsProdView"></param>
        /// <param name="pnlLeft"></param>
        public FrmNewMainController(UserControl userCtrl, TradeProdBC tradeProdBc, NewRetailstProdView retailListProdView, NewClassification myclsProdView, MetroPanel pnlLeft, NewFreshPosBottomFunction posBottomFunction1, IWeighing posBottomWeigh1, NewControlsTopLeftView topLeftView1, RadiusTextBoxEx txtCodeSaleView)
        {
            this._userCtrl = userCtrl;
            this._tradeProdBc = tradeProdBc;
            this._topLeftView1 = topLeftView1;
            this._retailListProdView = retailListProdView;
            this.CurrCashier = CurrUserLogin.CurrentUserRight;
            this._NewFreshPosBottomFunction = posBottomFunction1;
            this._posWeigh = posBottomWeigh1;
            this._txtCodeSaleView = txtCodeSaleView;
            this._ClsProdController = NewClsProdController.GetInstance(_retailListProdView, _tradeProdBc, myclsProdView, this, posBottomWeigh1);
            this.NewClassfication = myclsProdView;
            PosCalculate.TradeDataReset(true, false, _retailListProdView);
            PromotionUtil.Instance.UpdateGoodsSellClear = UpdateSellClearBtnGoods;
        }

        /// <summary>
        /// Stores only the trade object, the list view, the cashier rights and the given trade
        /// info; the retailProdInfo argument is not kept, and views, weighing and the
        /// classification controller stay null.
        /// </summary>
        public FrmNewMainController(TradeProdBC tradeProdBc, NewRetailstProdView retailListProdView, ref List<RetailProdInfo> retailProdInfo, ref CurrTradeInfo currTradeInfo)
        {
            this._tradeProdBc = tradeProdBc;
            this._retailListProdView = retailListProdView;
            this.CurrCashier = CurrUserLogin.CurrentUserRight;
            this._currTradeInfo = currTradeInfo;
        }

        /// <summary>
        /// Leaves every field at its initializer value or null, so only members that don't touch
        /// the views or controllers can be used.
        /// </summary>
        public FrmNewMainController()
        {
        }

        /// <summary>
        /// Always deletes the stored record for the current LsNo first; with delall true it stops
        /// there, otherwise it writes a new record only when a live line carries a JHTG code.
        /// </summary>
        public void JHTGPowerDownSave(bool delall = false)
        {
            CurrTransactionInfo.DelCurrTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo).LsNo);
            if (delall)
            {
                return;
            }
            // Example: one deleted line with a code and one live line without a code give a count
            // of 0, so after the delete no record remains.
            if (CurrUserLogin.CurrRetailProdInfo.FindAll(x => x.IsDel == false && !string.IsNullOrEmpty(x.JHTGCode)).Count > 0)
            {
                CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), null, CurrUserLogin.Mstep, true);
            }
        }

        /// <summary>
        /// Returns the coupon codes that produced no sale line, so the caller can cancel them; an
        /// empty list means every code was added.
        /// </summary>
        public List<string> AddJHTGProd(GoodTemp goodtemp, string jhtgChannelCode, List<string> coupunCode, decimal coupunPayTotal, bool isRecoverTransaction = false)
        {
            // Holds _codeSaleLock for the whole call, including the finally block, so two calls
            // cannot add lines or play feedback at the same time.
            lock (_codeSaleLock)
            {
                List<string> coupunCodeless = new List<string>();
                bool successSound = true;
                string voiceSt = string.Empty;
                int billGoodsNo = 0;
                try
                {
                    // Package handling runs only for templates whose From is 1 and when Business
                    // is "1" or "5"; all other templates are added as they are.
                    if (goodtemp.From == 1)
                    {
                        if (CurrUserLogin.Business == "1" || CurrUserLogin.Business == "5")
                        {
                            var packageGroups = _tradeProdBc.GetPackageGroups(goodtemp.Id);
                            // When the package needs a choice, cancelling the dialog returns every
                            // coupon code unused, adds no line and plays the failure sound.
                            if (_tradeProdBc.IsChoosePackage(packageGroups))
                            {
                                var frm = FrmNewPackageChoice.GetInstance();
                                frm.SetInit(_tradeProdBc, goodtemp);
                                if (frm.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                {
                                    goodtemp = frm.Tag as GoodTemp;
                                }
                                else
                                {
                                    successSound = false;
                                    coupunCodeless.AddRange(coupunCode);
                                    return coupunCodeless;
                                }
                            }
                            else
                            {
                                // With IsShowConfirmBox set to "1" the dialog appears even when no
                                // choice is needed; otherwise GetPackage fills the template from
                                // the package groups without asking.
                                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowConfirmBox == "1")
                                {
                                    var frm = FrmNewPackageChoice.GetInstance();
                                    frm.SetInit(_tradeProdBc, goodtemp);
                                    if (frm.ShowDialog(_retailListProdView.FindForm()) == DialogResult.OK)
                                    {
                                        goodtemp = frm.Tag as GoodTemp;
                                        frm.Dispose();
                                    }
                                    else
                                    {
                                        successSound = false;
                                        frm.Dispose();
                                        coupunCodeless.AddRange(coupunCode);
                                        return coupunCodeless;
                                    }
                                }
                                else
                                {
                                    _tradeProdBc.GetPackage(goodtemp, packageGroups);
                                }
                            }
                        }
                    }

                    // The same pay total is passed with every code; it is not split among them.
                    decimal coupunPayTotalTmp = coupunPayTotal;
                    // Each code gets its own deep copy of the template, so every line starts from
                    // the same data, while billGoodsNo is passed by ref and carries over between
                    // calls.
                    foreach (var t in coupunCode)
                    {
                        RetailProdInfo info =
                            _tradeProdBc.AddEntity(1, JsonUtil.DeepCopy(goodtemp), "", true, 0, 0, ref billGoodsNo, true,
                                t, jhtgChannelCode, coupunPayTotalTmp, false);
                        // Example: with codes A, B and C, if only B yields null then lines are
                        // added for A and C and the method returns a list holding just B.
                        if (info == null)
                        {
                            //放入取消队列返回
                            coupunCodeless.Add(t);
                        }
                        else
                        {
                            info.isTiWeight = false;
                            if (info != null)
                            {
                                UpdatePlu(info, false, false, false, true, true, "", false, this._retailListProdView.FindForm(), false, false, false);
                                if (!isRecoverTransaction)
                                {
                                    // Rewrites the recovery record after each added line, but not
                                    // when isRecoverTransaction is true.
                                    JHTGPowerDownSave();
                                }
                            }
                            // Only the last added line's name and total are kept, so a single
                            // announcement covers the whole call.
                            voiceSt = info.GoodsName + " " + info.Total.ToString() + " 元";
                        }
                    }

                    return coupunCodeless;
                }
                finally
                {
                    // Runs on every exit. successSound turns false only when the package dialog is
                    // cancelled, so calls where every code failed still take this branch; with
                    // model type 2 and an empty voiceSt nothing is spoken.
                    if (successSound && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 1)
                        {
                            VoicePlaybackHelper.EnqueuePlay(Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_success.mp3", 1);
                        }
                        else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_ModelType == 2 && !string.IsNullOrEmpty(voiceSt))
                        {
                            var frm = this._retailListProdView.FindForm();
                            // BeginInvoke posts the notice onto the form's UI thread, and the null
                            // and IsDisposed checks skip it once the form is gone.
                            Action errorNotice = () =>
                            {
                                if (frm != null && !frm.IsDisposed)
                                {
                                    frm.BeginInvoke(new Action(() =>
                                    {
                                        WindowsControl.ShowTextWindows(frm, "未检测微软语音合成，无法播放语音！");
                                    }));
                                }
                            };
                            TtsPlaybackHelper.EnqueueSpeak(voiceSt, errorNotice);
                        }
                    }
                    else if (!successSound && CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_AddGoods)
                    {
                        // Plays the failure sound only after a cancelled package choice, and only
                        // when add-goods voice is enabled.
                        VoicePlaybackHelper.EnqueuePlay(Directory.GetCurrentDirectory() + "/Data/Sounds/add_goods_fail.mp3", 1);
                    }
                }
            }
        }

        private List<RetailProdInfo> delRetailProdInfo = new List<RetailProdInfo>();

        public RemainProdController rpc = new RemainProdController();
    }
}
