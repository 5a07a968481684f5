/*
 * Drives the table-view screen's side tasks: re-authorizing the POS against the cloud back end,
 * initializing the card reader, reprinting the last stored sale, and timer-driven refreshes of the
 * table grid. The authorization click first checks the stored card and key through
 * VerifyAuthCardInfo, which can fetch a new key over an RSA exchange. Only when that check fails
 * or the values are empty does it fall back to GetSecretKey. Three timers share state with other
 * code through CurrUserLogin.CurrReadAllOpt flags and the _isFirst field. The remaining handlers
 * swap filter-button images on hover, open the settings popup, and dispose the controls held in
 * the body panels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using Properties;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.POS.POSMain;
using ImageButton = belbebex.pos.ui.Controls.ImageButton;

namespace belbebex.wpos.App.POS.PosTableView
{
	public partial class NewTableMain : UserControl
	{
		/// <summary>
		/// Builds a fixed-width request and passes it to CreditTrans.creditTrans with a 40-byte
		/// output buffer: tenant code padded to 10, cashier code padded to 10, one "0" and twelve
		/// zeros, 33 characters in all.
		/// </summary>
		private void OpenYinlian()
		{
			try
			{
				byte[] inbuf = new byte[33];
				byte[] outBuf = new byte[40];
				// PadRight only lengthens, so a code longer than 10 stays longer and shifts the
				// later fields; "A12" becomes "A12" followed by seven spaces.
				string posCode = CurrUserLogin.PosTenantCode.PadRight(10, ' ');
				string cashierCode = CurrUserLogin.CurrentUserRight.CashierCode.PadRight(10, ' ');
				string ecrId = "0";
				string serialID = "000000000000";
				CreditTrans.creditTrans(Encoding.Default.GetBytes(posCode + cashierCode + ecrId + serialID), outBuf);
				Encoding.Default.GetString(outBuf).Substring(0, 2);
			}
			catch (Exception ex)
			{
				// Any failure, including a null login field, is logged and shown as a modal dialog
				// owned by the parent form, asking the user to press cancel on the card device.
				_log.Error(ex);
				string msg = "请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！";
				FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
				frm.SetInit(msg);
				frm.ShowDialog(FindForm());
				_log.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！");
			}
		}

		/// <summary>
		/// The checks run in order: network, then the _canClickUpdate guard, then the cloud
		/// connection. Re-authorization happens only when the stored card or key is missing or
		/// fails verification.
		/// </summary>
		private void btnVipChoose_Click(object sender, EventArgs e)
		{
			_log.Debug("点击了【授权】按钮");
			try
			{
				if (!CheckNetworkConnections())
				{
					return;
				}
				// While _canClickUpdate is false, the click only shows a wait message and does
				// nothing else.
				if (!_canClickUpdate)
				{
					string msg = "请稍后，正在进行数据更新！";
					FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
					frm.SetInit(msg);
					frm.ShowDialog(FindForm());
				}
				else if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
				{
					bool canGetSecretKey = true;
					// Short-circuit evaluation means VerifyAuthCardInfo, which calls the server,
					// runs only when both values are non-empty; that call may also replace or
					// clear them.
					if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(CurrUserLogin.SecretKey) && VerifyAuthCardInfo())
					{
						canGetSecretKey = false;
					}
					if (canGetSecretKey)
					{
						// On failure a message appears only when isMemShouQuan is true; otherwise
						// the click ends silently.
						bool flag = CurrUserLogin.CurrentUserRight.GetSecretKey(true, FindForm());
						string msg2 = "";
						if (flag)
						{
							msg2 = "POS当前授权成功！";
							FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
							frm.SetInit(msg2);
							frm.ShowDialog(FindForm());
						}
						else if (CurrUserLogin.CurrentUserRight.isMemShouQuan)
						{
							msg2 = "POS当前授权失败！";
							FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
							frm.SetInit(msg2);
							frm.ShowDialog(FindForm());
						}
					}
					else
					{
						string msg = "POS当前已成功授权，不需要再次授权！";
						FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
						frm.SetInit(msg);
						frm.ShowDialog(FindForm());
					}
				}
				else
				{
					string msg = "服务器已断开！";
					FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false);
					frm.SetInit(msg);
					frm.ShowDialog(FindForm());
				}
			}
			catch (Exception exception)
			{
				// Exceptions are logged only; no dialog is shown.
				_log.Error("点击了【授权】按钮后发生异常", exception);
			}
		}

		/// <summary>
		/// Returns true when the server accepts the stored card and key. Otherwise it requests RSA
		/// exponent and modulus, asks PosApi.Aes for a new key, decrypts it into
		/// CurrUserLogin.SecretKey and verifies again. It returns false when the RSA or Aes request
		/// does not report SUCCESS.
		/// </summary>
		private bool VerifyAuthCardInfo()
		{
			bool ret = false;
			try
			{
				string checkResult = PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
				JObject jCheckResult = JsonUtil.JsonToJObject(checkResult);
				// A missing "Result" casts to null, which is not equal to "SUCCESS", so the
				// refresh path is taken.
				if ((string)jCheckResult["Result"] == "SUCCESS")
				{
					ret = true;
				}
				else
				{
					JObject jParamResult = JsonUtil.JsonToJObject(PosApi.Rsa());
					if ((string)jParamResult["Result"] == "SUCCESS")
					{
						string rsa_exponent = (string)jParamResult["exponent"];
						string rsa_modulus = (string)jParamResult["modulus"];
						jParamResult = JsonUtil.JsonToJObject(PosApi.Aes(CurrUserLogin.PosTenantCode, CurrUserLogin.PosCode, rsa_exponent, rsa_modulus));
						if ((string)jParamResult["Result"] == "SUCCESS")
						{
							// The stored key is replaced before the second verification, so a
							// rejected new key must be cleared below.
							CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt((string)jParamResult["Data"], rsa_exponent, rsa_modulus);
							jCheckResult = JsonUtil.JsonToJObject(PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey));
							if ((string)jCheckResult["Result"] == "SUCCESS")
							{
								ret = true;
								return ret;
							}
							// Clearing both values makes the non-empty test in the click handler
							// fail next time, forcing GetSecretKey.
							CurrUserLogin.SecretKey = "";
							CurrUserLogin.AuthCard = "";
							ret = false;
						}
						else
						{
							_log.Debug("获取公钥授权失败！");
						}
					}
				}
			}
			catch (Exception arg)
			{
				// Any exception, such as unparsable JSON, yields false.
				ret = false;
				_log.Error("本地授权信息向云后台发送申请过程中发生错误：" + arg);
			}
			return ret;
		}

		/// <summary>
		/// Reprints the last sale kept in CurrReadAllOpt. The object argument is unboxed to bool
		/// when PayOutPrint is called, so anything other than a boxed bool throws there.
		/// </summary>
		private void print(object isPrint)
		{
			PosPrintController posPrintController = new PosPrintController();
			// The total is non-deleted sale lines minus non-deleted refund lines. For example,
			// 10×2 plus 5×3 minus a refund of 8×1 gives 20 + 15 − 8 = 27.
			decimal sum = (from p in CurrUserLogin.CurrReadAllOpt._printRetails.ToList().FindAll((RetailProdInfo p) => !p.IsDel && !p.IsRefund)
				select p.flavor_price * p.Quantity).Sum();
			sum -= (from p in CurrUserLogin.CurrReadAllOpt._printRetails.ToList().FindAll((RetailProdInfo p) => !p.IsDel && p.IsRefund)
				select p.flavor_price * p.Quantity).Sum();
			PosSale printSale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, sum);
			List<PosSaleGoodsSpec> list;
			List<PosSaleDetail> printSaleDetailList = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out list);
			List<PosSalePayment> printSalePaymentList = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
			// New CurrTradeInfo and RetailProdInfo instances filled by JsonUtil.CopyToT go to
			// PayOutPrint instead of the instances stored in CurrReadAllOpt.
			CurrTradeInfo printTradeInfo = JsonUtil.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrReadAllOpt._printTradeInfo, new CurrTradeInfo());
			List<RetailProdInfo> printRetails = new List<RetailProdInfo>();
			foreach (RetailProdInfo lol in CurrUserLogin.CurrReadAllOpt._printRetails)
			{
				RetailProdInfo add = JsonUtil.CopyToT<RetailProdInfo>(lol, new RetailProdInfo());
				printRetails.Add(add);
			}
			posPrintController.PayOutPrint(printSale, printSaleDetailList, printSalePaymentList, list, false, printTradeInfo, printRetails, (bool)isPrint);
			// Runs after printing whatever isPrint is.
			posPrintController.OpenTheBox(false);
		}

		/// <summary>
		/// Repaints only TableBtn children of pBody; other controls are left alone.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			foreach (Control item in ((Control)pBody).Controls)
			{
				if (item is TableBtn)
				{
					(item as TableBtn).Invalidate();
				}
			}
		}

		/// <summary>
		/// Does work only on the first tick while _isFirst is true; later ticks do nothing. If an
		/// Init call throws, the timer stays disabled because the re-enable line is skipped.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			try
			{
				if (_isFirst)
				{
					timer2.Enabled = false;
					if (_isFirst)
					{
						_isFirst = false;
					}
					InitArea();
					InitDateBody();
					InitBottom();
					// The MQTT table fetch runs only when table launch, scan ordering and online
					// mode are all on.
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
					{
						((NewFrmMainChoose)_ownedForm).PosMainChooseController.MQTTTableFindAll(false, true);
					}
					timer2.Enabled = true;
				}
			}
			catch (Exception arg)
			{
				_log.Error("桌台主界面timer2定时刷新界面出现异常，异常信息：" + arg);
			}
		}

		/// <summary>
		/// Refreshes when a WX order flag is set, or when app or WX order receiving is configured
		/// (either value 1) and the app/WX flag is set. Both flags are cleared before the refresh,
		/// so each raising of them causes one refresh. An exception leaves the timer disabled.
		/// </summary>
		private void timer3_Tick(object sender, EventArgs e)
		{
			try
			{
				if (CurrUserLogin.CurrReadAllOpt.IsExistWXOrder || ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder == 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder == 1) && CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder))
				{
					timer3.Enabled = false;
					if (CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder)
					{
						CurrUserLogin.CurrReadAllOpt.IsExistAppOrWxOrder = false;
					}
					if (CurrUserLogin.CurrReadAllOpt.IsExistWXOrder)
					{
						CurrUserLogin.CurrReadAllOpt.IsExistWXOrder = false;
					}
					RefreshTableShow(CurrUserLogin.CurrReadAllOpt.NeedReflushTable);
					timer3.Enabled = true;
				}
			}
			catch (Exception arg)
			{
				_log.Error("桌台主界面timer3定时刷新界面出现异常，异常信息：" + arg);
			}
		}

		private void btn_MouseMove(object sender, EventArgs e)
		{
			try
			{
				// Buttons are matched by Name to their theme-specific "on" image; an unmatched
				// name only gets its text color set.
				if (sender is ImageButton imageButton)
				{
					switch (((Control)imageButton).Name)
					{
					case "btnAllRegions":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_全部_on : Resources.暗_全部_on);
						break;
					case "btnTableOpen":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_已开_on : Resources.暗_已开_on);
						break;
					case "btnTableNotOpen":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_未开_on : Resources.暗_未开_on);
						break;
					case "btnAwaitClearTable":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_待清_on : Resources.暗_待清_on);
						break;
					case "btnTableWaitingOrder":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_待落_on : Resources.暗_待落_on);
						break;
					}
					((Control)imageButton).ForeColor = (_isWhiteTheme ? Color.Black : Color.White);
				}
			}
			catch (Exception ex)
			{
				_log.Error("btn_MouseLeave 发生错误", ex);
			}
		}

		private void btn_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				// Checked buttons are skipped, so the selected filter keeps its highlighted image
				// after the pointer leaves.
				if (sender is ImageButton imageButton && !imageButton.IsChecked)
				{
					switch (((Control)imageButton).Name)
					{
					case "btnAllRegions":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_全部_off : Resources.暗_全部_off);
						break;
					case "btnTableOpen":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_已开_off : Resources.暗_已开_off);
						break;
					case "btnTableNotOpen":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_未开_off : Resources.暗_未开_off);
						break;
					case "btnAwaitClearTable":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_待清_off : Resources.暗_待清_off);
						break;
					case "btnTableWaitingOrder":
						((Control)imageButton).BackgroundImage = (_isWhiteTheme ? Resources.白_待落_off : Resources.暗_待落_off);
						break;
					}
					((Control)imageButton).ForeColor = (_isWhiteTheme ? Color.Black : Color.White);
				}
			}
			catch (Exception ex)
			{
				_log.Error("btnGoods_MouseLeave 发生错误", ex);
			}
		}

		public void SetCustomDisplayZero()
		{
			try
			{
				// Any exception from clearing the customer display is swallowed.
				CustomerDisplay.CustomDisplayClear(false);
			}
			catch (Exception)
			{
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Adds a flag to the extended window style; it takes effect when the control's
				// handle is created.
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		private void btnHistoryBill_BtnClick(object sender, EventArgs e)
		{
			// Does nothing when no table is selected; Convert.ToInt32 throws if Id is not numeric.
			if (_posTableControl != null)
			{
				((NewFrmMainChoose)_ownedForm).Switch2PageBill(Convert.ToInt32(_posTableControl.Id));
			}
		}

		private void btnSetting_BtnClick(object sender, EventArgs e)
		{
			FrmNewTableSet frm = new FrmNewTableSet();
			// Places the popup near the right edge of metroPanel1 and just below btnSetting.
			frm.Left = ((Control)metroPanel1).Width - frm.Width + 50;
			frm.Top = ((Control)btnSetting).Location.Y + ((Control)btnSetting).Height + 52;
			// Removing before adding keeps InitDateBody subscribed once on this popup.
			frm.InitDateBody -= new Action(InitDateBody);
			frm.InitDateBody += new Action(InitDateBody);
			frm.Show(FindForm());
			frm.BringToFront();
		}

		/// <summary>
		/// Hides the pager and disposes every body control except NumberUpDownPages and ControlBase
		/// panels named pnlYiJie or pnlDaiJie. It then clears the collection, so those kept
		/// controls are detached but not disposed.
		/// </summary>
		private void CleanBodyControls()
		{
			((Control)numberUpDownPages1).Visible = false;
			// A ToList snapshot is iterated because disposing a child removes it from
			// pBody.Controls during the loop.
			foreach (Control item in ((Control)pBody).Controls.Cast<Control>().ToList())
			{
				if (!(item is NumberUpDownPages) && (!(item is ControlBase) || (!(item.Name == "pnlYiJie") && !(item.Name == "pnlDaiJie"))))
				{
					item.Dispose();
				}
			}
			((Control)pBody).Controls.Clear();
		}

		/// <summary>
		/// Disposes the children of pBig and pBody before the designer components, and only on an
		/// explicit dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (Control item in pBig.Controls)
				{
					item.Dispose();
				}
				foreach (Control item2 in ((Control)pBody).Controls)
				{
					item2.Dispose();
				}
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
