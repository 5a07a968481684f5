/*
 * Payment dialog of the point-of-sale checkout, kept as a single shared form that GetInstance
 * either reuses or rebuilds. The constructor and SetBindEvent connect the embedded FrmNewPayOut
 * panel's buttons and labels to handlers here and to a NewPayOutController; SetBindEvent must
 * create that controller before it binds to it. Init resets state, loads payment parameters if
 * none are loaded, recalculates totals through the controller and loads the data. Totals are read
 * from and written back to the CurrUserLogin sale data, which DealBoxPrice recalculates when the
 * packaging fee choice changes.
 */
using log4net;
using belbebex.pos.utils;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
	public partial class FrmNewPayMeony : Form
	{
		public FrmNewPayOut frmNewPayOut1;

		public HistLsPayDetailEntityInfo TmpPayInfo = new HistLsPayDetailEntityInfo();

		public string TotalNew = "";

		public string LsId = "";

		private string payCodeNew;

		public decimal ChangeTotal;

		public decimal Total;

		public decimal PayTotal;

		public bool IsTranCancle;

		private CashierRight CurrCashier;

		public NewPayOutController _payOutNewController;

		private PosPayOutNewBC _posPayOutNewBc;

		private int _clickCount;

		private bool canClose;

		public decimal PreTotal;

		public decimal RefundTotal;

		private bool TradeFlag;

		private string scancode = string.Empty;

		public PosMemberUtil posMemberUtil = new PosMemberUtil();

		private bool ForceOpen;

		public bool CanClose;

		private Stopwatch stopWatch = new Stopwatch();

		private List<goods> listgooods = new List<goods>();

		private bool IsUserCoupon;

		public FrmNewMainController _frmMainController;

		private CancellationTokenSource _cts = new CancellationTokenSource();

		public bool _isHand;

		private System.Windows.Forms.Timer _delayTimer;

		private static FrmNewPayMeony instance;

		private HistLsPayDetailEntityInfo HistLsPayDetailEntityInfo = new HistLsPayDetailEntityInfo();

		private CurrTradeInfo _recoverCurrSaleTradeInfo;

		private List<RetailProdInfo> _recoverRetailProdInfos;

		private IContainer components = null;

		/// <summary>
		/// Not a copy: returns the shared CurrUserLogin product list, so changes through it affect
		/// the current sale.
		/// </summary>
		public List<RetailProdInfo> _retailProdInfos => CurrUserLogin.CurrRetailProdInfo;

		/// <summary>
		/// True only when DefaultPaySelection is not 2, a member is loaded and Mstep equals the
		/// trade step text. After that, selection 0 always picks member pay, and selection 1 needs
		/// a positive stored value. For example, selection 1 with vipstore 25 gives true, while
		/// vipstore 0 or null gives false.
		/// </summary>
		private bool _isMembersPay
		{
			get
			{
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection != 2 && posMemberUtil != null && posMemberUtil.posMember != null && CurrUserLogin.Mstep.Equals("交易"))
				{
					decimal value;
					int num;
					if (posMemberUtil.posMember.vipstore.HasValue)
					{
						value = posMemberUtil.posMember.vipstore.Value;
						num = ((value > new decimal(0)) ? 1 : 0);
					}
					else
					{
						num = 0;
					}
					if (num != 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection == 1)
					{
						return true;
					}
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.DefaultPaySelection == 0)
					{
						return true;
					}
				}
				return false;
			}
		}

		public TradeInfo[] TradeInfos = new TradeInfo[4];

		public string _handPayOutAmount = string.Empty;

		/// <summary>
		/// Private so that instances come only from GetInstance, which keeps the single shared
		/// form.
		/// </summary>
		private FrmNewPayMeony(bool bIsDirectBill, FrmNewMainController mfrmMainController)
		{
			InitializeComponent();
			// This static setting makes control access from a non-UI thread throw for every form
			// in the process, not just this one.
			Control.CheckForIllegalCrossThreadCalls = true;
			ThemeColor();
			bDirectBill = bIsDirectBill;
			_frmMainController = mfrmMainController;
			_delayTimer = new System.Windows.Forms.Timer();
			_delayTimer.Interval = 80;
			// Removing before adding keeps exactly one Tick subscription.
			_delayTimer.Tick -= DelayTimer_Tick;
			_delayTimer.Tick += DelayTimer_Tick;
			// The four quick-amount buttons share one handler. frmNewPayOut1 only exists after
			// InitializeComponent, so these lines must follow it.
			frmNewPayOut1.btn100.Click += metroButton1DiscretionarAmount_Click;
			frmNewPayOut1.btn20.Click += metroButton1DiscretionarAmount_Click;
			frmNewPayOut1.btn50.Click += metroButton1DiscretionarAmount_Click;
			frmNewPayOut1.btn10.Click += metroButton1DiscretionarAmount_Click;
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
			// Passes this method to the child panel so the panel's packaging-fee choice can
			// trigger a recalculation here.
			frmNewPayOut1.DealBoxPrice = DealBoxPrice;
		}

		/// <summary>
		/// With forceNewOne, the old form's timer, controller and form are disposed before a new
		/// form is built. Otherwise a new form is made only when none exists or it was disposed,
		/// and a reused form just updates bDirectBill. Sign and the recovery flag are reset on
		/// every call.
		/// </summary>
		public static FrmNewPayMeony GetInstance(bool bIsDirectBill = false, bool isRecoverTransaction = false, FrmNewMainController mFrmNewMainController = null, bool forceNewOne = false)
		{
			if (forceNewOne)
			{
				if (instance != null)
				{
					instance._delayTimer?.Stop();
					instance._delayTimer?.Dispose();
					instance._payOutNewController.Dispose();
					instance._payOutNewController = null;
					instance.Dispose();
					instance = null;
				}
				instance = new FrmNewPayMeony(bIsDirectBill, mFrmNewMainController);
				// Runs after instance is assigned, because SetBindEvent and SetConPosition work
				// through the static instance.
				SetBindEvent();
			}
			else if (instance == null || instance.IsDisposed)
			{
				instance = new FrmNewPayMeony(bIsDirectBill, mFrmNewMainController);
				SetBindEvent();
			}
			else
			{
				bDirectBill = bIsDirectBill;
			}
			// When Ali NFC is on, HZFPaymentMethod is not 1 and launch-table mode is off, the main
			// controller's token source is cancelled, disposed and cleared.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC && CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod != 1 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && mFrmNewMainController != null && mFrmNewMainController._cts != null)
			{
				mFrmNewMainController._cts.Cancel();
				mFrmNewMainController._cts.Dispose();
				mFrmNewMainController._cts = null;
			}
			Sign = TangShi;
			_isRecoverTransaction = isRecoverTransaction;
			return instance;
		}

		private void InitCtrl()
		{
			// The dine-in, takeaway and delivery buttons appear only when Business is "1", each
			// one shown by its own option flag.
			if (CurrUserLogin.Business != "1")
			{
				frmNewPayOut1.pnlBtn.Visible = false;
			}
			else
			{
				frmNewPayOut1.btnTangShi.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTangShi == 1;
				frmNewPayOut1.btnDaBao.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDaBao == 1;
				frmNewPayOut1.btnWaiMai.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowWaiMai == 1;
			}
			// SerialMode 1 and 2 choose their own caption and prompt, and any other value falls
			// back to the third pair.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
			{
				frmNewPayOut1.lblDskNum.Text = "序号";
				frmNewPayOut1.lblInputIdx.Text = "请输入序号";
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
			{
				frmNewPayOut1.lblDskNum.Text = "桌台";
				frmNewPayOut1.lblInputIdx.Text = "请输入桌台";
			}
			else
			{
				frmNewPayOut1.lblDskNum.Text = "取餐号";
				frmNewPayOut1.lblInputIdx.Text = "请输入取餐号";
			}
			// The index panel is hidden when LaunchMode is 1 or Business is not "1", unless
			// TableFastCollectmoney is set. For example, LaunchMode 1, Business "1" and fast
			// collect off hides it. Otherwise IsShowDeskNum decides.
			if ((!(CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode != 1) || !(CurrUserLogin.Business == "1")) && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney)
			{
				frmNewPayOut1.pnlIndx.Visible = false;
			}
			else
			{
				frmNewPayOut1.pnlIndx.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDeskNum == 1;
			}
			frmNewPayOut1.pnlGuide.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowGuide == 1;
			frmNewPayOut1.pnlMemo.Visible = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowMemo == 1;
			frmNewPayOut1.lblInputGuide.Text = "请选择导购";
			frmNewPayOut1.lblInputMemo.Text = "请输入备注";
		}

		/// <summary>
		/// Replaces the placeholder prompts set in InitCtrl with stored desk number, guide and memo
		/// values, but only where those values are present.
		/// </summary>
		private void SetLblShow()
		{
			if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
			{
				frmNewPayOut1.lblInputIdx.Text = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
			}
			if (CurrUserLogin.CurrReadAllOpt.CurrGuide != null && CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
			{
				frmNewPayOut1.lblInputGuide.Text = CurrUserLogin.CurrReadAllOpt.CurrGuide.name;
			}
			if (!string.IsNullOrEmpty(CurrUserLogin.Description))
			{
				frmNewPayOut1.lblInputMemo.Text = CurrUserLogin.Description;
			}
		}

		/// <summary>
		/// SetConPosition runs first because btnSure and the page buttons bind directly to the
		/// controller it creates.
		/// </summary>
		private static void SetBindEvent()
		{
			instance.SetConPosition();
			instance.frmNewPayOut1.btnReturns.Click += instance.BtnReturnClick;
			instance.frmNewPayOut1.txtPayOut.TextChanged += instance.PayOutTextChanged;
			instance.frmNewPayOut1.btnCashCfg.Click += instance.BtnCashSysClick;
			instance.frmNewPayOut1.txtPayOut.KeyPress += instance.txtPayOut_KeyPress;
			instance.frmNewPayOut1.btnCoupon.BtnClick += instance.Btn_Coupon;
			instance.frmNewPayOut1.btnYouhui.BtnClick += instance.metroButton2_Click;
			instance.frmNewPayOut1.btnOPenMoneyBox.BtnClick += instance.OpenCash_Click;
			instance.frmNewPayOut1.btnSure.Click += instance._payOutNewController.ButtonSure_Click;
			instance.frmNewPayOut1.NextPageButton.Click += instance._payOutNewController.PageButtonClick;
			instance.frmNewPayOut1.PrePageButton.Click += instance._payOutNewController.PageButtonClick;
			instance.frmNewPayOut1.VipMouseDown += instance.Vip_MouseDown;
			instance.frmNewPayOut1.VipExitMouseDown += instance.VipExit_MouseDown;
			instance.frmNewPayOut1.lblInputIdx.Click += instance.LblInputIdxClick;
			instance.frmNewPayOut1.lblInputGuide.Click += instance.LblInputGuideClick;
			instance.frmNewPayOut1.lblInputMemo.Click += instance.LblInputMemoClick;
		}

		private void BtnCashSysClick(object sender, EventArgs e)
		{
			NewCashSysConfig newCashSysConfig = new NewCashSysConfig(instance.frmNewPayOut1);
			newCashSysConfig.Owner = base.FindForm();
			newCashSysConfig.Height = Height;
			Point location = base.Location;
			// Right-aligns the settings window with this form at the same top and height. For
			// example, a form at X=100 with width 800 and a settings width of 300 puts it at
			// X=600.
			newCashSysConfig.Location = new Point(location.X + (base.Width - newCashSysConfig.Width), location.Y);
			newCashSysConfig.Show();
		}

		/// <summary>
		/// Returns early when no product has a box price above zero. Otherwise it clears payment
		/// rounding and both wipe-out adjustments, applies or removes the box price (updating
		/// PreTotal by reference), reapplies the wipe-outs and recomputes the total. This order
		/// keeps the wipe-outs from being applied on top of stale amounts.
		/// </summary>
		private void DealBoxPrice(bool isDaBao)
		{
			if (CurrUserLogin.CurrRetailProdInfo.FindAll((RetailProdInfo x) => x.boxPrice > 0m).FirstOrDefault() == null)
			{
				_log.Debug("商品中不存在包装费信息，无需处理");
				return;
			}
			PosCalculate.PaymentRoundReset();
			PosCalculate.BarcodeSingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
			PosCalculate.SingleWipeOutAmountReset(CurrUserLogin.CurrRetailProdInfo);
			PosCalculate.DealBoxPrice(isDaBao, ref PreTotal);
			PosCalculate.BarcodeSingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
			PosCalculate.SingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);
			PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, false, true, true, false);
			// Small-change rounding depends on the payment method stored in the label's Tag, so it
			// runs after the total is recalculated.
			_payOutNewController.neglectSmallChanges(frmNewPayOut1.labPaymentMethod.Tag.ToString());
			// Return trades (TradeFlag "R") are displayed as negative amounts.
			frmNewPayOut1.labTotalConsumption.Text = Math.Round((CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R") ? (-PreTotal) : PreTotal, 2).ToString("0.00");
			frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
			decimal total = CurrUserLogin.CurrSaleTradeInfo.Total;
			string text = ((CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R") ? (-total) : total).ToString("0.00");
			frmNewPayOut1.labReceivable.Text = text;
			frmNewPayOut1.labUnpaid.Text = text;
			// Receivable, unpaid and the payout box all start at the full total. Selecting the
			// text lets typed input replace it.
			frmNewPayOut1.txtPayOut.Text = text;
			frmNewPayOut1.txtPayOut.Focus();
			frmNewPayOut1.txtPayOut.SelectAll();
		}

		public void Set_1(int sign)
		{
			Sign = sign;
			TmpPayInfo = new HistLsPayDetailEntityInfo();
		}

		/// <summary>
		/// Marks the sale as a delivery order and refills the shared product list from
		/// retailProdInfos, one JsonUtil.CopyToT result per item.
		/// </summary>
		public void Set_2(List<RetailProdInfo> retailProdInfos)
		{
			Sign = WaiMaiDingDan;
			CurrUserLogin.CurrRetailProdInfo.Clear();
			foreach (RetailProdInfo retailProdInfo in retailProdInfos)
			{
				CurrUserLogin.CurrRetailProdInfo.Add(JsonUtil.CopyToT<RetailProdInfo>(retailProdInfo, new RetailProdInfo()));
			}
		}

		private void SetConPosition()
		{
			// Each call builds a new business object and passes it with the shared instance to
			// NewPayOutController.GetInstance.
			_posPayOutNewBc = new PosPayOutNewBC();
			_payOutNewController = NewPayOutController.GetInstance(_posPayOutNewBc, instance);
		}

		public void Init(bool isFirst = true)
		{
			try
			{
				ResetVariable(isFirst);
				if (CurrUserLogin.CurrReadAllOpt.PayInfoList.Count < 1)
				{
					CurrUserLogin.CurrReadAllOpt.ReadParam();
				}
				CurrCashier = CurrUserLogin.CurrentUserRight;
				_payOutNewController.CalculateTotal(true, _retailProdInfos, true, true);
				// DataLoad receives true on a repeat Init or when any stored payment detail has
				// IsPay equal to 2.
				DataLoad(!isFirst || CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll((HistLsPayDetailEntityInfo x) => x.IsPay == 2).Count() > 0);
			}
			catch (Exception ex)
			{
				// On failure the shared form is closed, disposed and cleared, so the next
				// GetInstance call builds a new one.
				instance.Close();
				instance.Dispose();
				instance = null;
				_log.Error("Init：", ex);
			}
		}
	}
}
