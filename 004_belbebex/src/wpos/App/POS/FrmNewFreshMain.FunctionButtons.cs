/*
 * Handles the main POS screen's function buttons: picking a desk number, entering the diner count,
 * opening the cash drawer, showing and cancelling the code-entry keyboard, and printing kitchen
 * tickets for phone take-away orders. Desk number and diner count go into
 * CurrUserLogin.CurrSaleTradeInfo. Code entry sets _frmMainController.IsRealTime, and the cancel
 * handlers clear it. Most handlers catch and log exceptions, so a failure does not reach the UI
 * thread's event loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using belbebex.core.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
	{
		#region picRight Events

		public void btnDeskNum_Click(object sender, EventArgs e)
		{
			try
			{
				_log.Debug("点击了【桌台】按钮");

				// 菜品销售，用于选取桌台（或序号，取餐号）
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
				{
					var content = "";
					// Business "1" picks the first message set; any other value, null included,
					// picks the second.
					if (CurrUserLogin.Business == "1")
					{
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
							content = "外卖状态无需输入序号";
						else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
							content = "外卖状态无需输入桌台";
						else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
							content = "外卖状态无需输入取餐号";
					}
					else
					{
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
							content = "外送状态无需输入序号";
						else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
							content = "外送状态无需输入桌台";
						else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
							content = "外送状态无需输入取餐号";
					}
					// In take-away mode the method shows the message and returns before the input
					// dialog, so DeskNo stays unchanged.
					WindowsControl.ShowTextWindows(this.FindForm(), content);
					return;
				}

				// 输入桌台
				FrmNewNumPutIn frmNumPutIn = new FrmNewNumPutIn(4);
				// DeskNo is updated only on OK; a cancelled dialog keeps the previous desk number.
				if (frmNumPutIn.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					string DeskNo = frmNumPutIn.Tag as string;
					CurrUserLogin.CurrSaleTradeInfo.DeskNo = DeskNo;
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				frmNumPutIn.Dispose();
			}
			catch (Exception ex)
			{
				_log.Error(ex);
			}
		}

		public void btnPeople_Click(object sender, EventArgs e)
		{
			// winform界面选择几位就餐的点击方法
			FrmNewNumPutIn frmNumPutIn = new FrmNewNumPutIn(11);
			if (frmNumPutIn.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				string people = frmNumPutIn.Tag as string;
				// A null Tag converts to 0 people.
				CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(people);
			}
			frmNumPutIn.Dispose();
		}

		public void OpenCash_Click(object sender, EventArgs e)
		{
			_log.Debug("点击了【开钱箱】按钮");

			try
			{
				// Without the drawer right the handler shows a message and stops, so neither the
				// drawer call nor SaveDelete_Detail runs.
				if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.kaiqianxiang, true, FindForm()))
				{
					WindowsControl.ShowTextWindows(FindForm(), "无开钱箱权限，无法进行操作");
					return;
				}

				// ShowYinLian only starts a thread and returns, so SaveDelete_Detail runs without
				// waiting for the drawer or card device.
				ShowYinLian();

				PosCalculate.SaveDelete_Detail(
					new List<RetailProdInfo>(),
					2,
					CurrUserLogin.CurrSaleTradeInfo.LsNo,
					CurrUserLogin.CurrSaleTradeInfo.VipID,
					CurrUserLogin.CurrSaleTradeInfo.TableId,
					false);
			}
			catch (Exception ex)
			{
				_log.Error("点【开钱箱】按钮后发生异常", ex);
			}
		}

		private void ShowYinLian()
		{
			// Device calls run off the UI thread. IsBackground keeps the thread from holding the
			// process open on exit.
			new Thread(() =>
			{
				_log.DebugFormat("Thread start: '{0}'", nameof(ShowYinLian));
				var posOptPrm = CurrUserLogin.CurrReadAllOpt.PosOptPrm;
				// BankPosType 0 opens the drawer through the print controller; any other value
				// goes through OpenYinLian instead.
				if (posOptPrm.BankPosType == 0)
				{
					var printController = new PosPrintController();
					printController.OpenTheBox(false);
				}
				else
				{
					if (!_frmMainController.OpenYinLian())
					{
						// This runs on the worker thread, so the dialog is shown through
						// SafeInvokeAndClose.
						this.SafeInvokeAndClose(() => FrmHelper.ShowOkDialog(this.FindForm(), "请查看刷卡设备，按设备上的【取消】按钮恢复正常后重试！", false));
					}
				}
				_log.DebugFormat("Thread end: '{0}'", nameof(ShowYinLian));
			})
			{ IsBackground = true }.Start();
		}

		#endregion

		#region pnlGoodsReward Events
		/// <summary>
		/// 码录入
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void CodeSaleView_Click(object sender, EventArgs e)
		{
			try
			{
				_log.Debug("点击了【码录入】按钮");

				// 清除商品
				ClearGoodsBody();
				keyBoardAll.Visible = true;
				keyBoardAll.txtCode.Text = "";
				pnlKeyBoardAll.Visible = true;
				SetPnlRightBottom();
				keyBoardAll.txtCode.Focus();

				// 实时搜索
				_frmMainController.IsRealTime = true;
				pnlSearchGoods.Visible = false;
			}
			catch (Exception ex)
			{
				_log.Error("点击【码录入】后发生异常", ex);
			}
			finally
			{
				// A null sender marks a call made from code rather than a click, and OnClearGoods
				// is then not raised. Entry raises it with 3 and cancel with 4.
				if (sender != null)
				{
					OnClearGoods?.Invoke(this, 3);
				}
			}
		}

		private void BtnCancelClick(object obj, EventArgs e)
		{
			// This handler passes isAiMode false, so the overload always takes its full-reset
			// branch from here.
			_frmMainController.IsRealTime = false;
			_log.DebugFormat($"点击了【码录入键盘取消】按钮，{nameof(obj)}={{0}}", obj);
			BtnCancelClick(obj, false);
		}

		public void BtnCancelClick(object obj, bool isAiMode = false)
		{
			try
			{
				_log.DebugFormat($"点击了【码录入键盘取消】按钮，{nameof(obj)}={{0}}，{nameof(isAiMode)}={{1}}", obj, isAiMode);

				// With AI mode and real-time search both on, only the AI data is cleared, and the
				// keyboard panel stays visible.
				if (isAiMode && _frmMainController.IsRealTime)
				{
					_frmMainController._ClsProdController.ClearAiData();
				}
				else
				{
					_frmMainController.IsRealTime = false;
					pnlKeyBoardAll.Visible = false;
					keyBoardAll.Visible = false;
					pnlSearchGoods.Visible = true;
					SetPnlRightBottom();
					RefreshMainGoodsBody();
				}
				// Both branches clear the two code boxes and return focus to txtCodeSaleView.
				keyBoardAll.txtCode.Text = "";
				txtCodeSaleView.Text = "";
				txtCodeSaleView.Focus();
			}
			catch (Exception ex)
			{
				_log.Error("点【码录入键盘取消】按钮后发生异常", ex);
			}
			finally
			{
				if (obj != null)
				{
					OnClearGoods?.Invoke(this, 4);
				}
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// 清除菜品
		/// </summary>
		public void ClearGoodsBody()
		{
			newClassification1.SwitchRealTimeSearchMode(true);
		}

		#endregion

		/// <summary>
		/// 打印 打印厨打单
		/// </summary>
		public void PhoneWaiMaiPrintChuDa(PosOrderInfo posOrderInfo, List<PosOrderDetail> posOrderDetails)
		{
			try
			{
				// Each detail is cast to object to build a new list for ChudaOrder. Any print
				// error is logged, not rethrown.
				var list = posOrderDetails.ConvertAll(x => (object)x);
				posPrintController.ChudaOrder(posOrderInfo, list, 1, false, false, "");
			}
			catch (Exception ex)
			{
				_log.Error("打印电话外卖厨打单出错。", ex);
			}
		}
	}
}
