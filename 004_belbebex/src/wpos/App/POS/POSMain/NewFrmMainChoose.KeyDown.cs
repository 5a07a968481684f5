/*
 * Handles keyboard input for the main POS window, runs the periodic upload timer, and shows the
 * login dialog. When the screen is in the "收银" state, FrmMainChoose_KeyDown builds a text buffer
 * from key presses and sends each event to DelayTimer_Tick, either through the restarted
 * _delayTimer or directly for Enter. In other states it maps configured hotkeys to page switches
 * and member-card actions. UploadLsData_Tick starts a background sale upload, guarded so only one
 * runs at a time, and can launch the customer display process. CurrLogin shows the login dialog
 * and then either closes this form or exits the app.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using belbebex.core.diagnostics;
using belbebex.pos.cds.master;
using belbebex.pos.cds.models.screen;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.wpos.App.Components.Handlers;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosLogin;
using belbebex.wpos.App.POS.PosMember;

namespace belbebex.wpos.App.POS.POSMain
{
	public sealed partial class NewFrmMainChoose : Form
	{
		private void FrmMainChoose_KeyDown(object sender, KeyEventArgs e)
		{
			// isClen is cleared on every key press, before any branch can return.
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen = false;
			_log.Debug("keyValue 发生变化：" + e.KeyValue.ToString());
			if (e.KeyCode == Keys.F4 && e.Alt)
			{
				_log.Info("【ALT】+【F4】 pressed");
				e.Handled = true;
				OpenHandOver();
			}
			if ("收银".Equals(_showState))
			{
				Control focusedControl = GetFocusedControl();
				// Codes 48–57 are the top-row digits and 96–105 are the numpad digits. Subtracting
				// 48 maps a numpad key to the same character: numpad 5 has KeyValue 101, and 101 -
				// 48 = 53, which is '5'. Codes 87 and 88 are caught here before the A–Z branch,
				// but both branches append the same character.
				if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105) || e.KeyValue == 87 || e.KeyValue == 88)
				{
					int num;
					if (e.KeyValue >= 96 && e.KeyValue <= 105)
					{
						num = e.KeyValue - 48;
					}
					else
					{
						int keyValue = e.KeyValue;
						num = keyValue;
					}
					_scanBuffer += (char)num;
				}
				else if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
				{
					int num = e.KeyValue;
					_scanBuffer += (char)num;
				}
				else if (e.KeyValue == 107 || e.KeyValue == 109 || e.KeyValue == 111 || e.KeyValue == 106)
				{
					// Numpad operator codes 107, 109, 111 and 106 are appended as their symbols,
					// not as raw key values.
					int keyValue = e.KeyValue;
					switch (keyValue)
					{
					case 107:
						_scanBuffer += "+";
						break;
					case 109:
						_scanBuffer += "-";
						break;
					case 111:
						_scanBuffer += "/";
						break;
					case 106:
						_scanBuffer += "*";
						break;
					}
				}
				else if (e.KeyValue >= 112 && e.KeyValue <= 123)
				{
					// F1–F12 are appended by name, so F5 adds the two characters "F5".
					_scanBuffer += e.KeyCode.ToString();
				}
				else if (e.KeyValue == 32)
				{
					_scanBuffer += " ";
				}
				if (e.KeyCode != Keys.Return)
				{
					try
					{
						// Escape moves focus back and forth between the search box and the product
						// grid of whichever sale form is active. It returns early, so Escape never
						// reaches the delay timer unless one of these focus calls throws.
						if (e.KeyCode == Keys.Escape)
						{
							if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
							{
								if (_formMain._frmMainController.IsRealTime)
								{
									_formMain.keyBoardAllSearch.txtCode.Focus();
								}
								if (_formMain.pnlSearchGoods.Visible && _formMain.txtCodeSaleView.Focused)
								{
									if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
									{
										_formMain.newCommodity1.ProdGridView.Focus();
									}
									else
									{
										_formMain.newRetailstProdView1.ProdGridView.Focus();
									}
								}
								else if (_formMain.pnlSearchGoods.Visible && !_formMain.txtCodeSaleView.Focused)
								{
									_formMain.txtCodeSaleView.Focus();
								}
								if (_formMain.pnlFunction.Visible)
								{
									if (_formMain.posBottomFunction1.txtPass.Focused)
									{
										if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend)
										{
											_formMain.newCommodity1.ProdGridView.Focus();
										}
										else
										{
											_formMain.newRetailstProdView1.ProdGridView.Focus();
										}
									}
									else if (!_formMain.posBottomFunction1.txtPass.Focused)
									{
										_formMain.posBottomFunction1.txtPass.Focus();
									}
								}
							}
							else
							{
								// When the fresh-edition form is in real-time mode, Escape does
								// nothing.
								if (_frmNewFreshMain._frmMainController.IsRealTime)
								{
									return;
								}
								if (_frmNewFreshMain.txtCodeSaleView.Focused)
								{
									_frmNewFreshMain.newRetailstProdView1.ProdGridView.Focus();
								}
								else if (!_frmNewFreshMain.txtCodeSaleView.Focused)
								{
									_frmNewFreshMain.txtCodeSaleView.Focus();
								}
							}
							return;
						}
					}
					catch (Exception err)
					{
						_log.Error("FrmMainChoose_KeyDown 发生错误", err);
					}
					// Outside table mode, a key typed into a TextBox while real-time search is off
					// does not reach the timer. In edition 0, the box's text is copied into
					// keyBoardAllSearch.txtCode instead.
					if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
					{
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
						{
							if (!_formMain._frmMainController.IsRealTime && focusedControl is TextBox)
							{
								_formMain.keyBoardAllSearch.txtCode.Text = focusedControl.Text;
								return;
							}
						}
						else if (!_frmNewFreshMain._frmMainController.IsRealTime && focusedControl is TextBox)
						{
							return;
						}
					}
					// Stopping and then starting _delayTimer restarts its interval. A fast burst
					// of keys keeps postponing the tick, and _currentEvent always holds the most
					// recent key.
					_currentEvent = e;
					_delayTimer.Stop();
					_delayTimer.Start();
				}
				else
				{
					// If a tick is still pending, the method waits 65 ms on this thread. It then
					// handles Enter at once by calling DelayTimer_Tick directly.
					if (_delayTimer.Enabled)
					{
						Thread.Sleep(65);
					}
					_currentEvent = e;
					DelayTimer_Tick(null, null);
				}
				return;
			}
			// Outside the "收银" state, table mode turns off every hotkey and only swallows Space.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
			{
				if (e.KeyCode == Keys.Space)
				{
					e.Handled = true;
				}
				return;
			}
			if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
			{
				return;
			}
			// flag is true only when exactly one of Alt, Shift or Control is held. Because
			// Modifiers is compared for equality, a combination such as Ctrl+Shift leaves it
			// false.
			bool flag = e.Modifiers == Keys.Alt || e.Modifiers == Keys.Shift || e.Modifiers == Keys.Control;
			// In the "卡务" state, configured shortcuts are checked first and each match returns.
			// The slash, plus and minus keys on both keypads are fixed bindings that need no
			// configuration.
			if ("卡务".Equals(_showState))
			{
				if (HotKeyHandler.VerifyKey("kawuxinzenghuiyuan", e))
				{
					_frmMemManage.ShotcutClick(CurrUserLogin.GetShortCutByName("kawuxinzenghuiyuan").Name);
					return;
				}
				if (HotKeyHandler.VerifyKey("kawuhuiyuantingyong", e))
				{
					_frmMemManage.ShotcutClick(CurrUserLogin.GetShortCutByName("kawuhuiyuantingyong").Name);
					return;
				}
				if (HotKeyHandler.VerifyKey("kawujifentiaozheng", e))
				{
					_frmMemManage.ShotcutClick(CurrUserLogin.GetShortCutByName("kawujifentiaozheng").Name);
					return;
				}
				if (HotKeyHandler.VerifyKey("kawuchuzhichaxun", e))
				{
					_frmMemManage.ShotcutClick(CurrUserLogin.GetShortCutByName("kawuchuzhichaxun").Name);
					return;
				}
				if (e.KeyCode == Keys.OemQuestion || e.KeyCode == Keys.Divide)
				{
					_frmMemManage.ShotcutClick("kawuduka");
					return;
				}
				if (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add)
				{
					_frmMemManage.ShotcutClick("kawuchongzhi");
					return;
				}
				if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
				{
					_frmMemManage.ShotcutClick("kawutuika");
					return;
				}
			}
			// The page-switch hotkeys are tested in order, and only the first match runs. The
			// card-management page also requires isManagement to equal 1.
			if (HotKeyHandler.VerifyKey("qiehuanshouyin", e))
			{
				Switch2PageCashiering(MenuPageNameEnum.Cashiering, false);
			}
			else if (HotKeyHandler.VerifyKey("suoping", e))
			{
				LockScreen();
			}
			else if (HotKeyHandler.VerifyKey("jiaoban", e))
			{
				OpenHandOver();
			}
			else if (HotKeyHandler.VerifyKey("qiehuandaodingdan", e))
			{
				btnOrder_Click(this, EventArgs.Empty);
			}
			else if (HotKeyHandler.VerifyKey("qiehuanzhizhangdan", e))
			{
				Switch2PageBill(-1);
			}
			else if (HotKeyHandler.VerifyKey("qiehuanzhishezhi", e))
			{
				Switch2PageSetting();
			}
			else if (HotKeyHandler.VerifyKey("qiehuanzhibaobiao", e))
			{
				Switch2PageReports();
			}
			else if (HotKeyHandler.VerifyKey("qiehuanzhiguqing", e))
			{
				Switch2PageSellClear();
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1 && HotKeyHandler.VerifyKey("qiehuandaokawu", e))
			{
				Switch2PageCardManage();
			}
			else
			{
				// F1 opens the shortcut dialog modally, except in the "账单" and "订单" states. After
				// it closes, every shortcut label is refreshed, since the dialog may have changed
				// the bindings.
				if (!flag && e.KeyCode == Keys.F1 && _showState != "账单" && _showState != "订单")
				{
					new NewFrmShortcutKeys().ShowDialog(base.Parent);
					RefreshBtnShortKeyInfo();
				}
				// Forwards the bill form's configured next key when that form is visible.
				if (_frmNewPosBill != null && _frmNewPosBill.Visible && e.KeyCode == _frmNewPosBill._qicNextCode)
				{
					_frmNewPosBill.QicNext_KeyDown(null, e);
				}
			}
		}

		/// <summary>
		/// Pushes the current CurrUserLogin.ShortCuts to the left navigation, to the active sale
		/// form (edition 0 or fresh), to member management if it exists, and to the main menu
		/// singleton.
		/// </summary>
		private void RefreshBtnShortKeyInfo()
		{
			RefreshLeftNavigationShortcutKeyInfo(CurrUserLogin.ShortCuts);
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _formMain != null)
			{
				_formMain.RefreshBtnShortKeyInfo();
			}
			else
			{
				_frmNewFreshMain.RefreshBtnShortKeyInfo();
			}
			_frmMemManage?.RefreshBtnShortKeyInfo();
			FrmMainMenu.GetInstance().RefreshShortKeyString(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue, CurrUserLogin.ShortCuts);
		}

		private void UploadLsData_Tick(object sender, EventArgs e)
		{
			// Nothing happens unless the cloud connection is on. The upload runs as a thread-pool
			// task tied to _ctsUploadBill, and its exceptions are logged.
			if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
			{
				TaskEx.LogExceptions(Task.Factory.StartNew(UploadLsData, _ctsUploadBill.Token));
				try
				{
					// The customer display is started only when double screen is set to 1 and more
					// than one monitor is attached.
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen != 1 || Screen.AllScreens.Length <= 1)
					{
						return;
					}
					Process[] processesByName = Process.GetProcessesByName("belbebex-app-cds");
					try
					{
						if (processesByName.Length != 0)
						{
							return;
						}
						// The style index defaults to 0 when any setting along the chain is null.
						// Advertising-screen mode forces style 2.
						int num = CurrUserLogin.CurrReadAllOpt?.DoubleScreen?.StyleIndex ?? 0;
						if ((CurrUserLogin.CurrReadAllOpt?.DoubleScreen?.IsADScreenMode).GetValueOrDefault())
						{
							num = 2;
						}
						if (!CdsMaster.StartCdsApplicationIfNotStarted(num))
						{
							_log.Warn("开启副屏失败");
						}
						return;
					}
					finally
					{
						// Each Process returned by the lookup is disposed, including on the early
						// return, and a failure to dispose one does not stop the others.
						Process[] array = processesByName;
						foreach (Process obj in array)
						{
							try
							{
								obj.Dispose();
							}
							catch (Exception err)
							{
								_log.Error(err);
							}
						}
					}
				}
				catch (Exception err2)
				{
					_log.Error("开启副屏失败", err2);
				}
			}
		}

		private void UploadLsData()
		{
			if (_ctsUploadBill != null && _ctsUploadBill.IsCancellationRequested)
			{
				return;
			}
			// The flag under the lock makes overlapping ticks skip instead of uploading twice.
			// Resetting it in finally lets the next tick run even if UploadSale throws.
			object uploadLsDataTaskLocker = _uploadLsDataTaskLocker;
			lock (uploadLsDataTaskLocker)
			{
				if (_uploadLsDataTaskStarted)
				{
					_log.WarnFormat("UploadLsData 任务正在执行中，本次任务取消");
					return;
				}
				_uploadLsDataTaskStarted = true;
			}
			try
			{
				_log.Info("自动上传待传流水数据 - 开始");
				new HistLsBC().UploadSale();
			}
			finally
			{
				_log.Info("自动上传待传流水数据 - 结束");
				uploadLsDataTaskLocker = _uploadLsDataTaskLocker;
				lock (uploadLsDataTaskLocker)
				{
					_uploadLsDataTaskStarted = false;
				}
			}
		}

		private bool CurrLogin()
		{
			if (ContextHolder.App.Aborted)
			{
				_log.Info("程序被中止执行，停止 CurrLogin");
				return false;
			}
			// Automatic data update is marked "YES" and the current input method is recorded
			// before the login dialog appears.
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.NoAutoDataUpdate = "YES";
			FrmNewLogin frmNewLogin = null;
			try
			{
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.CurrentInputMethod = (ReadAllOpt.IsChineseInputMethod() ? 1 : 0);
				frmNewLogin = new FrmNewLogin();
				_log.Debug("日志监测点7");
				// On OK, store information is sent only for double-screen style 1, and an update
				// of type short.MaxValue is always sent. This form is then hidden and disposed,
				// and the method returns false.
				if (frmNewLogin.ShowDialog() == DialogResult.OK)
				{
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 1)
					{
						CdsMaster.SendStoreInformation(null);
					}
					CdsMaster.SendInformationUpdateModelAsync((ScreenUpdateType)short.MaxValue, null);
					Hide();
					Dispose();
					return false;
				}
				// On any other result the app exits and this form is disposed. The method returns
				// true only when the dialog left CashierRight null, and returns false after an
				// exception.
				Hide();
				ContextHolder.App.Exit();
				Dispose();
				CurrUserLogin.CurrentUserRight = frmNewLogin.CashierRight;
				if (CurrUserLogin.CurrentUserRight == null)
				{
					return true;
				}
				return false;
			}
			catch (Exception err)
			{
				_log.Error("CurrLogin 错误", err);
				return false;
			}
			finally
			{
				frmNewLogin?.Dispose();
			}
		}
	}
}
