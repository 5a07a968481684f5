/*
 * Supports the payout form with shared static state and handler helpers. Label clicks open modal
 * input dialogs and write the results into CurrUserLogin's current trade and into the labels of
 * the embedded frmNewPayOut1. Amount edits pass from DelayTimer_Tick through
 * ProgressChangedHandler into refrshNfcAomunt, which rebuilds the goods list, starts the NFC
 * service through AbcpInvoker and launches AliNFCPay on a background task. The _cts field ties
 * these together: each refresh cancels the running source and, unless closing, creates a new one,
 * while the poller keeps its own copy so that a replaced source ends the old loop.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.cart;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
	public partial class FrmNewPayMeony : Form
	{
		private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewPayMeony));

		private static int TangShi = 0;

		public static int WaiMai = 2;

		public static int WaiMaiDingDan = 1;

		/// <summary>
		/// Static, so the mode is shared by every instance of the form; it starts at TangShi's
		/// value 0.
		/// </summary>
		public static int Sign = TangShi;

		private static bool bDirectBill = false;

		private static PosTableBc _posTableBc = new PosTableBc();

		public static bool _isRecoverTransaction = false;

		/// <summary>
		/// Pairs a trade header with its item lines; LblInputIdxClick writes the entered desk
		/// number into the header of the first entry.
		/// </summary>
		public struct TradeInfo
		{
			public CurrTradeInfo DscPreTradeInfo;

			public List<RetailProdInfo> DscPreRetaileProdInfo;
		}

		/// <summary>
		/// Adds an extended window style to the handle creation parameters, which are read when the
		/// handle is created; it makes the form and all its child controls paint as one
		/// double-buffered surface.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		/// <summary>
		/// Prompts only for a sale (TradeFlag "T") with a positive total, when the option and both
		/// connection flags are set, a member is loaded and some payment code contains "YHQ". If
		/// the member has coupons and the cashier accepts, it switches to that payment and submits.
		/// </summary>
		private void VipCouponTipMethod()
		{
			decimal noPay = 0m;
			try
			{
				// Empty or non-numeric label text throws, and the catch turns it into 0, so the
				// prompt is skipped.
				noPay = Convert.ToDecimal(frmNewPayOut1.labTotalConsumption.Text.Trim());
			}
			catch
			{
				noPay = 0m;
			}
			if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "T" && noPay > 0m
				&& CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCouponTip
				&& CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect
				&& CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect
				&& posMemberUtil != null && posMemberUtil.posMember != null
				&& _payOutNewController.posPayments != null)
			{
				if (_payOutNewController.posPayments.Where(p => p.paymentcode.Contains("YHQ")).ToList().Count > 0)
				{
					bool haveCoupon = false;
					_log.Debug("开始查询会员可用优惠券");
					// The query runs on a pool thread, but Wait() blocks this thread until it
					// ends, so haveCoupon is final before the check below.
					Task.Run(() =>
					{
						try
						{
							string result = PosApi.QryCouponsOfVip(posMemberUtil.posMember.id.ToString(), "0", noPay);
							if (!string.IsNullOrEmpty(result))
							{
								JObject json = JsonUtil.JsonToObject<JObject>(result);
								// A coupon is counted only when isSuccess is true and the data
								// array is non-empty; a parse error or exception leaves haveCoupon
								// false.
								if (json != null && DataExtensions.Obj2Bool(json["isSuccess"]))
								{
									JArray data = (JArray)json["data"];
									if (data != null && data.Count > 0)
									{
										haveCoupon = true;
									}
								}
							}
						}
						catch (Exception ex)
						{
							haveCoupon = false;
							_log.Error("查询会员可用券出现错误。", ex);
						}
					}).Wait();
					if (haveCoupon)
					{
						_log.Debug("有可用券，进行提示");
						using (FrmCustomDialog dialog = new FrmCustomDialog("会员存在可用优惠券，是否使用？", "温馨提示", "是", "否", ""))
						{
							dialog.StartPosition = FormStartPosition.CenterScreen;
							if (dialog.ShowDialog(this) == DialogResult.OK)
							{
								_log.Debug("确定使用优惠券");
								// Selects the "YHQ" payment page and then clicks confirm; the
								// return skips the log line for declining.
								_payOutNewController.PymentPageJump("YHQ");
								frmNewPayOut1.btnSure.PerformClick();
								return;
							}
							_log.Debug("不使用优惠券");
						}
					}
					else
					{
						_log.Debug("无可用券，不进行提示");
					}
				}
			}
		}

		/// <summary>
		/// The number comes back through the dialog's Tag; a Tag that is not a string becomes null,
		/// and the label then falls back to a prompt built from lblDskNum's text.
		/// </summary>
		private void LblInputIdxClick(object sender, EventArgs e)
		{
			_log.Debug("点击了【输入序号】按钮");
			try
			{
				using (FrmNewNumPutIn numPutIn = new FrmNewNumPutIn(4))
				{
					if (numPutIn.ShowDialog(this) == DialogResult.OK)
					{
						string deskNo = numPutIn.Tag as string;
						CurrUserLogin.CurrSaleTradeInfo.DeskNo = deskNo;
						// Keeps the first TradeInfo header in step with the sale trade when such a
						// header exists.
						if (TradeInfos != null && TradeInfos.Length > 0)
						{
							TradeInfos[0].DscPreTradeInfo.DeskNo = deskNo;
						}
						instance.frmNewPayOut1.lblInputIdx.Text = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo)
							? CurrUserLogin.CurrSaleTradeInfo.DeskNo
							: "请输入" + instance.frmNewPayOut1.lblDskNum.Text;
					}
				}
			}
			catch (Exception ex)
			{
				_log.Error("点击【输入序号】按钮发生异常", ex);
			}
		}

		/// <summary>
		/// Does nothing for take-away; otherwise CurrGuide is made non-null before the dialog
		/// opens, and it is replaced only when the entered code matches a guide.
		/// </summary>
		private void LblInputGuideClick(object sender, EventArgs e)
		{
			try
			{
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
				{
					return;
				}
				_log.Debug("点击了【输入导购】按钮");
				if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null)
				{
					CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
				}
				using (FrmNewNumPutIn_ShoppingGuide guideInput = new FrmNewNumPutIn_ShoppingGuide())
				{
					if (guideInput.ShowDialog(this) == DialogResult.OK)
					{
						PosEmployee guidecode = JsonUtil.CopyToT<PosEmployee>(guideInput.Tag, new PosEmployee());
						if (guidecode != null)
						{
							// A null isdeleted counts as false, so those guides stay selectable;
							// with no match the error dialog shows and CurrGuide keeps its
							// previous value.
							PosEmployee guide = CurrUserLogin.CurrReadAllOpt.GuideList
								.Where(u => u.code.Equals(guidecode.code) && !u.isdeleted.GetValueOrDefault())
								.FirstOrDefault();
							if (guide != null && !string.IsNullOrEmpty(guide.code))
							{
								CurrUserLogin.CurrReadAllOpt.CurrGuide = guide;
								instance.frmNewPayOut1.lblInputGuide.Text = guide.name;
							}
							else
							{
								string message = "该导购员工号不存在或已禁用";
								FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
								confirmDialog.SetInit(message, false, false);
								confirmDialog.ShowDialog(this);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_log.Error("点击【输入导购】按钮发生异常", ex);
			}
		}

		/// <summary>
		/// Pre-fills the dialog with the current description through Tag; on OK the remark is set
		/// to an empty string rather than null.
		/// </summary>
		private void LblInputMemoClick(object sender, EventArgs e)
		{
			try
			{
				_log.Debug("点击了【整单备注】按钮");
				using (FrmNewBeizhus beizhus = new FrmNewBeizhus(true))
				{
					if (CurrUserLogin.Description != null)
					{
						beizhus.Tag = CurrUserLogin.Description;
					}
					if (beizhus.ShowDialog(this) == DialogResult.OK && beizhus.Tag != null)
					{
						CurrUserLogin.Description = beizhus.Tag as string;
						instance.frmNewPayOut1.lblInputMemo.Text = !string.IsNullOrEmpty(CurrUserLogin.Description) ? CurrUserLogin.Description : "请输入备注";
						CurrUserLogin.CurrReadAllOpt.DirectBillTradeInfo.remark = !string.IsNullOrEmpty(CurrUserLogin.Description) ? CurrUserLogin.Description : "";
					}
				}
			}
			catch (Exception ex)
			{
				_log.Debug("点击【整单备注】按钮发生异常", ex);
			}
		}

		/// <summary>
		/// Stopping first makes the timer fire once for each start.
		/// </summary>
		private void DelayTimer_Tick(object sender, EventArgs e)
		{
			_delayTimer.Stop();
			_log.Info("DelayTimer_Tick");
			ProgressChangedHandler();
		}

		/// <summary>
		/// Refreshes NFC only while the box has text and _isHand is set; clearing _isHand stops
		/// later ticks from refreshing again until it is set again.
		/// </summary>
		private void ProgressChangedHandler()
		{
			try
			{
				if (!string.IsNullOrEmpty(frmNewPayOut1.txtPayOut.Text))
				{
					if (_isHand)
					{
						_handPayOutAmount = frmNewPayOut1.txtPayOut.Text;
						_isHand = false;
						refrshNfcAomunt(false);
					}
				}
				else
				{
					frmNewPayOut1.labChange.Text = "0.00";
				}
			}
			catch (Exception ex)
			{
				_log.Error("InputWorker_DoWork 发生异常", ex);
			}
		}

		/// <summary>
		/// Skipped when NFC is off or HZFPaymentMethod is 1. The service restarts only for a
		/// nonzero amount that differs from NfcFirstPayAmount, outside table launch.
		/// </summary>
		private void refrshNfcAomunt(bool isclse = false)
		{
			if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.CanUseAliNFC || CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1)
			{
				return;
			}
			try
			{
				if (Convert.ToDecimal(frmNewPayOut1.txtPayOut.Text) != 0m
					&& CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount != Convert.ToDecimal(frmNewPayOut1.txtPayOut.Text)
					&& !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
				{
					listgooods.Clear();
					foreach (RetailProdInfo item in CurrUserLogin.CurrRetailProdInfo)
					{
						// Deleted lines and lines inside packages are left out, so each sold item
						// is sent once.
						if (item.IsDel || item.IsPackageRetail)
						{
							continue;
						}
						goods good = new goods();
						if (item.IsPackage)
						{
							Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == item.GoodsId).FirstOrDefault();
							if (package != null)
							{
								good.outGoodsId = string.IsNullOrEmpty(package.barCode) ? "" : package.barCode;
							}
							else
							{
								good.outGoodsId = "";
							}
						}
						else
						{
							good.outGoodsId = string.IsNullOrEmpty(item.BarCode) ? "" : item.BarCode;
						}
						// The id falls back to GoodsId: an item with an empty BarCode and GoodsId
						// 57 is sent as "57".
						if (string.IsNullOrEmpty(good.outGoodsId))
						{
							good.outGoodsId = item.GoodsId.ToString();
						}
						good.title = item.GoodsName;
						good.price = item.SalePriceActual.ToString();
						good.quantity = item.Quantity.ToString();
						good.innerGoodsId = item.GoodsCode;
						listgooods.Add(good);
					}
					string goodsJson = JsonUtil.ObjectToJson(listgooods, "yyyy-MM-dd HH:mm:ss");
					// On close it sends NfcFirstPayAmount; otherwise it sends the typed amount in
					// two-decimal form, so "12.5" goes as "12.50".
					if (isclse)
					{
						AbcpInvoker.AbcpStartService(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NfcFirstPayAmount.ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, goodsJson, true, false, null);
					}
					else
					{
						// When the history already holds an HZF payment, a call with the fifth
						// argument true comes before the normal call.
						if (CurrUserLogin.CurrHistLsPayDetailEntityInfo != null
							&& CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.PayType == "HZF").FirstOrDefault() != null)
						{
							AbcpInvoker.AbcpStartService(Convert.ToDecimal(frmNewPayOut1.txtPayOut.Text).ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, goodsJson, true, true, null);
						}
						AbcpInvoker.AbcpStartService(Convert.ToDecimal(frmNewPayOut1.txtPayOut.Text).ToString("0.00"), CurrUserLogin.CurrSaleTradeInfo.LsNo, goodsJson, true, false, null);
					}
				}
				// Cancels before disposing, so an AliNFCPay loop still holding this source sees
				// cancellation and exits; when closing no new poller starts.
				if (_cts != null)
				{
					_cts.Cancel();
					_cts.Dispose();
					_cts = null;
				}
				if (!isclse)
				{
					_cts = new CancellationTokenSource();
					TaskEx.LogExceptions(Task.Factory.StartNew(AliNFCPay, _cts.Token));
				}
			}
			catch (Exception ex)
			{
				_log.Info("nfc支付金额刷新", ex);
			}
		}

		/// <summary>
		/// Polls every 100 ms until its captured source is cancelled or one code is handled. It
		/// acts only while this form is active.
		/// </summary>
		private void AliNFCPay()
		{
			_log.DebugFormat("AliNFCPay Thread start: '{0}'", "AliNFCPay");
			CancellationTokenSource cts = _cts;
			while (cts != null && !cts.IsCancellationRequested)
			{
				if (!string.IsNullOrEmpty(AbcpInvoker.AbcpPayCode) && this == Form.ActiveForm)
				{
					string barcode = AbcpInvoker.AbcpPayCode;
					// Clearing the shared code before handing it to the UI thread keeps the same
					// code from being used twice.
					AbcpInvoker.AbcpPayCode = string.Empty;
					ControlInvokeExtensions.InvokeAndClose(this, new ThreadStart(() =>
					{
						// Both outcomes reselect the payment named by labPaymentMethod.Tag; a
						// failed payment also returns focus to the amount box.
						if (_frmMainController != null && !_frmMainController.FasterPay(barcode, true, false, Convert.ToDecimal(frmNewPayOut1.txtPayOut.Text), true, this, false))
						{
							frmNewPayOut1.txtPayOut.Focus();
							barcode = string.Empty;
							_payOutNewController.SelectCurrentPayment(frmNewPayOut1.labPaymentMethod.Tag.ToString());
						}
						else
						{
							_payOutNewController.SelectCurrentPayment(frmNewPayOut1.labPaymentMethod.Tag.ToString());
							barcode = string.Empty;
						}
					}));
					return;
				}
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// A quick-amount button replaces the amount on the first press or when the box is empty,
		/// and adds to it afterwards: "10.00" plus the button "50" gives "60.00".
		/// </summary>
		private void metroButton1DiscretionarAmount_Click(object sender, EventArgs e)
		{
			try
			{
				if (!(sender is ImageButton))
				{
					return;
				}
				frmNewPayOut1.txtPayOut.Focus();
				if (frmNewPayOut1.txtPayOut.ReadOnly)
				{
					return;
				}
				int amount = Convert.ToInt32((sender as ImageButton).Text);
				if (string.IsNullOrEmpty(frmNewPayOut1.txtPayOut.Text) || frmNewPayOut1._isFirst)
				{
					frmNewPayOut1.txtPayOut.Text = Convert.ToString(amount);
					frmNewPayOut1._isFirst = false;
				}
				else if (frmNewPayOut1.txtPayOut.Text != null)
				{
					decimal current = Convert.ToDecimal(frmNewPayOut1.txtPayOut.Text);
					frmNewPayOut1.txtPayOut.Text = (current + amount).ToString("0.00");
				}
				_handPayOutAmount = frmNewPayOut1.txtPayOut.Text;
				// Clearing _isHand means this change does not trigger the NFC refresh in
				// ProgressChangedHandler.
				_isHand = false;
				frmNewPayOut1.txtPayOut.SelectionStart = frmNewPayOut1.txtPayOut.Text.Length;
			}
			catch (Exception ex)
			{
				// After a parse failure the box is reset to the button's value, and _isFirst makes
				// the next press replace it.
				frmNewPayOut1.txtPayOut.Text = Convert.ToString(Convert.ToInt32((sender as ImageButton).Text));
				frmNewPayOut1._isFirst = true;
				_log.Error("metroButton16_Click", ex);
			}
		}

		/// <summary>
		/// Only "WhiteTheme" changes anything: it removes the background image and sets a solid
		/// color. Errors are ignored.
		/// </summary>
		private void ThemeColor()
		{
			try
			{
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
				{
					frmNewPayOut1.BackgroundImage = null;
					frmNewPayOut1.BackColor = System.Drawing.Color.FromArgb(53, 55, 64);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Recomputes the totals after a member change, and negates shown amounts for returns
		/// ("R"). With Total 100 and TotalPay 30, unpaid is 70, shown as "-70.00" for a return.
		/// </summary>
		private void RefreshLblAfterChangeVip()
		{
			bool hasPaid = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.TotalPay) > 0m;
			bool isReturn = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R";
			frmNewPayOut1.labTotalConsumption.Text = Math.Round(isReturn ? -PreTotal : PreTotal, 2).ToString("0.00");
			frmNewPayOut1.labTotalPreferences.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
			decimal receivable = CurrUserLogin.CurrSaleTradeInfo.Total;
			frmNewPayOut1.labReceivable.Text = (isReturn ? -receivable : receivable).ToString("0.00");
			frmNewPayOut1.labScrub.Text = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal == 0m ? "0.00" : CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.ToString();
			decimal unpaid = hasPaid ? CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay : CurrUserLogin.CurrSaleTradeInfo.Total;
			frmNewPayOut1.labUnpaid.Text = (isReturn ? -unpaid : unpaid).ToString("0.00");
			frmNewPayOut1.txtPayOut.Text = (isReturn ? -unpaid : unpaid).ToString("0.00");
			// With RoundRange 2, unpaid is read back from the label text, so later uses see the
			// two-decimal value that is shown.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
			{
				unpaid = Convert.ToDecimal(frmNewPayOut1.labUnpaid.Text);
			}
			// The customer screen gets the cart only on a dual-screen setup before any payment.
			// Weight uses NumShow optional digits: with NumShow 3, 1.500 shows as "1.5".
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && !hasPaid)
			{
				CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, (decimal?)(isReturn ? -unpaid : unpaid), default(decimal?), (string)null, false);
				IEnumerable<RetailProdInfo> activeItems = CurrUserLogin.CurrRetailProdInfo.Where(item => !item.IsDel && !item.IsPackageRetail);
				if (activeItems != null && activeItems.Count() > 0)
				{
					RetailProdInfo lastItem = activeItems.Last();
					CdsMaster.SendLastGoodsSalesInfo(new GoodsSalesInfo
					{
						Amount = lastItem.SalePriceActual * lastItem.Quantity,
						UnitPrice = lastItem.SalePriceActual.ToString("F2"),
						Weight = lastItem.Quantity.ToString("0." + new string('#', CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow))
					}, null);
				}
				else
				{
					CdsMaster.SendLastGoodsSalesInfo(new GoodsSalesInfo(), null);
				}
			}
			// The pole display is always cleared and then shows PaymentTotalAmount, whatever the
			// branch above did.
			SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
			SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayOrderTotal(CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount.ToString("0.00"), false);
			frmNewPayOut1.txtPayOut.Focus();
			frmNewPayOut1.txtPayOut.SelectAll();
		}

		/// <summary>
		/// The controller is disposed together with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			_log.DebugFormat("Dispose({0})", disposing);
			if (disposing && _payOutNewController != null)
			{
				_payOutNewController.Dispose();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out frmNewPayOut1 to fill the borderless form and hooks its load, shown, closing
		/// and key events; KeyPreview lets the form see keys before its child controls.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewPayMeony));
			this.frmNewPayOut1 = new FrmNewPayOut();
			this.SuspendLayout();
			// 
			// frmNewPayOut1
			// 
			this.frmNewPayOut1.BackgroundImage = (System.Drawing.Image)resources.GetObject("frmNewPayOut1.BackgroundImage");
			this.frmNewPayOut1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.frmNewPayOut1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.frmNewPayOut1.Location = new System.Drawing.Point(0, 0);
			this.frmNewPayOut1.Name = "frmNewPayOut1";
			this.frmNewPayOut1.Size = new System.Drawing.Size(1024, 768);
			this.frmNewPayOut1.TabIndex = 0;
			// 
			// FrmNewPayMeony
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1244, 768);
			this.Controls.Add(this.frmNewPayOut1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "FrmNewPayMeony";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmNewPayMeony";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNewPayMeony_FormClosing);
			this.Load += new System.EventHandler(this.FrmNewPayMeony_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPayMeony_KeyDown);
			this.Shown += new System.EventHandler(this.FrmNewPayMeony_Shown);
			this.ResumeLayout(false);
		}
	}
}
