/*
 * Builds a paged grid of table buttons and handles clearing a table. InitPageBodyDate derives the
 * column count from the body width and the row count from the body height, computes page size and
 * page count, resets paging to page one, and then calls InitBtnbody. InitBtnbody takes the next
 * slice of _posTables starting at body_nCurrent and creates one button per table, with handlers
 * chosen by the table's status. The body_* paging fields, _bodyBtnW and _posSaleOrders are shared
 * state: _posSaleOrders is overwritten for each opened or wait-clean table and again by the clear
 * handler. Clearing picks an order, confirms it, updates its status remotely or locally, then
 * clears and refreshes the table.
 */
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using log4net;
using log4net.Core;
using belbebex.core.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.POS.PosTableView
{
	public partial class NewTableMain : UserControl
	{
		/// <summary>
		/// Computes the grid layout and page counts, then renders page one. For example, a body
		/// 1500 wide gives bodyWidth 1492, which is over 1300, so 8 columns and _bodyBtnW = 1492 /
		/// 8 = 186.
		/// </summary>
		private void InitPageBodyDate()
		{
			try
			{
				int bodyWidth = pBody.Width - 8;
				// The height available for rows excludes the pager control's height.
				int bodyHeight = pBody.Height - 10 - numberUpDownPages1.Height;
				int columnCount = 5;
				// Thresholds are tested from widest to narrowest; a bodyWidth of 1200 or less
				// keeps 5 columns.
				if (bodyWidth > 1900)
				{
					columnCount = 10;
				}
				else if (bodyWidth > 1300)
				{
					columnCount = 8;
				}
				else if (bodyWidth > 1200)
				{
					columnCount = 6;
				}
				_bodyBtnW = bodyWidth / columnCount;
				int rowCount = 0;
				_log.Debug("bodyHLen = " + bodyHeight);
				rowCount = bodyHeight / BodyBtnH;
				body_pageSize = columnCount * rowCount;
				if (_posTables != null)
				{
					body_nMax = _posTables.Count;
				}
				else
				{
					body_nMax = 0;
				}
				// A zero page size happens when the body is shorter than one button. In that case
				// no buttons are built and the page count is left unchanged, which avoids dividing
				// by zero below.
				if (body_pageSize == 0)
				{
					_log.Debug("bodyWCount 为： " + columnCount + ",bodyHCount 为： " + rowCount);
					_log.Debug("body_pageSize 为 0,函数直接返回。 ");
				}
				else
				{
					// Ceiling division: 23 tables with a page size of 16 gives 1 full page plus a
					// remainder of 7, so 2 pages.
					body_pageCount = body_nMax / body_pageSize;
					if (body_nMax % body_pageSize > 0)
					{
						body_pageCount++;
					}
					body_pageCurrent = 1;
					// InitBtnbody reads the start of its slice from body_nCurrent, so this must be
					// reset to 0 before rendering page one.
					body_nCurrent = 0;
					InitBtnbody(columnCount, rowCount, body_pageCurrent);
				}
			}
			catch (Exception ex)
			{
				_log.Error("InitPageBodyDate 出现异常", ex);
				_log.Error("InitPageBodyDate 出现异常" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Removes the existing table buttons, then lays out the current page row by row. The slice
		/// bounds come from the body_* fields; pageCurrent is only shown on the pager.
		/// </summary>
		private void InitBtnbody(int bodyWCount, int bodyHCount, int pageCurrent)
		{
			int firstIndex;
			int endIndex;
			foreach (TableBtn item in (from c in pBody.Controls.OfType<TableBtn>()
				select c).ToList())
			{
				pBody.Controls.Remove(item);
			}
			firstIndex = 0;
			endIndex = 0;
			List<PosTableControl> pageTables = new List<PosTableControl>();
			// On the last page the slice ends at body_nMax, so a partial page is taken. Otherwise
			// it ends at pageSize * page: page 1 of 16 ends at 16, and page 2 of 23 tables ends at
			// 23.
			if (body_pageCurrent == body_pageCount)
			{
				endIndex = body_nMax;
			}
			else
			{
				endIndex = body_pageSize * body_pageCurrent;
			}
			firstIndex = body_nCurrent;
			// With no tables, the old buttons are already gone, so the body stays empty.
			if (_posTables.Count == 0)
			{
				return;
			}
			for (int i = firstIndex; i < endIndex; i++)
			{
				pageTables.Add(_posTables[i]);
				// body_nCurrent advances once per table, so after this loop it points at the first
				// table of the next page.
				body_nCurrent++;
			}
			int tableIndex = 0;
			TableBtn[,] array = new TableBtn[bodyHCount + 1, bodyWCount + 1];
			// The outer loop runs one row beyond bodyHCount. On a full page this still reaches the
			// end-of-tables check after the last button, so the pager gets shown or hidden.
			for (int j = 0; j < bodyHCount + 1; j++)
			{
				for (int k = 0; k < bodyWCount; k++)
				{
					// Once the page's tables are used up: with several pages the pager is added if
					// needed, shown and updated while the remaining cells are skipped; with a
					// single page it is hidden and the method returns.
					if (tableIndex == pageTables.Count)
					{
						if (body_pageCount != 1)
						{
							if (!pBody.Controls.Contains(numberUpDownPages1))
							{
								pBody.Controls.Add(numberUpDownPages1);
							}
							numberUpDownPages1.Visible = true;
							numberUpDownPages1.CurrPage = pageCurrent;
							numberUpDownPages1.TotalPage = body_pageCount;
							continue;
						}
						numberUpDownPages1.Visible = false;
						return;
					}
					array[j, k] = new TableBtn();
					string shownName;
					int nameLength;
					try
					{
						nameLength = pageTables[tableIndex].Name.Trim().Length;
					}
					catch (Exception)
					{
						// If reading the trimmed length throws, a length of 0 is used and the full
						// name is shown.
						nameLength = 0;
					}
					// Long names keep their last FontCount characters plus "*". With FontCount 4,
					// "Garden12" (length 8) becomes "en12*".
					if (nameLength > FontCount)
					{
						shownName = pageTables[tableIndex].Name.Substring(nameLength - FontCount, FontCount) + "*";
					}
					else
					{
						shownName = pageTables[tableIndex].Name;
					}
					array[j, k].ThemeColor = ThemeHelper.Str2ThemeColorEnum<string>(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
					array[j, k].TableName = shownName;
					array[j, k].TableCode = pageTables[tableIndex].Code;
					array[j, k].Tag = pageTables[tableIndex];
					array[j, k].IsShowPinTai = pageTables[tableIndex].IsOrderTogether;
					array[j, k].NumberOfpeole = pageTables[tableIndex].Num.ToString();
					// Status 0 or 3 shows an unopened table with an open handler, 1 an opened
					// table, and 2 a table waiting to be cleaned.
					if (pageTables[tableIndex].TableStatus == 0 || pageTables[tableIndex].TableStatus == 3)
					{
						array[j, k].ShowMode = TableShowModeEnum.Unopened_table;
						array[j, k].BtnOpenTableClick += NewTableMain_BtnOpenTableClick;
					}
					else if (pageTables[tableIndex].TableStatus == 1)
					{
						array[j, k].ShowMode = TableShowModeEnum.Opened_table;
						array[j, k].OpeningTime = pageTables[tableIndex].OpenTableAt;
						array[j, k].TableAmount = Convert.ToDecimal(pageTables[tableIndex].total.ToString("0.##"));
						array[j, k].NumberOfpeole = pageTables[tableIndex].TableAmount + "/" + pageTables[tableIndex].Num;
						array[j, k].BtnOrderMealClick += NewTableMain_BtnOrderMealClick;
						array[j, k].BtnSettlementClick += NewTableMain_BtnSettlementClick;
						// Rebuilt for each opened table: first the empty and waiting orders, then
						// the remaining local unpaid orders for this table (status 0, not
						// deleted).
						_posSaleOrders = new List<PosSaleOrder>();
						List<PosSaleOrder> tableOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll((PosSaleOrder p) => p.tableid == Convert.ToInt32(pageTables[tableIndex].Id) && p.status == 0 && !p.isdeleted);
						List<PosSaleOrder> waitingAllOrders = _posTableBc.GetWaitingAllOrders(pageTables[tableIndex]);
						List<PosSaleOrder> emptyPosSaleOrders = _posTableBc.GetEmptyPosSaleOrders(pageTables[tableIndex], true);
						if ((emptyPosSaleOrders != null && emptyPosSaleOrders.Count > 0) || (waitingAllOrders != null && waitingAllOrders.Count > 0))
						{
							// If any empty order has orderstatus 1, the order and settle handlers
							// are swapped for the waiting-orders handler; otherwise the status is
							// 2.
							if (emptyPosSaleOrders.FindAll((PosSaleOrder x) => x.orderstatus == 1).FirstOrDefault() != null)
							{
								array[j, k].OpenTableStatus = 1;
								array[j, k].BtnOrderMealClick -= NewTableMain_BtnOrderMealClick;
								array[j, k].BtnSettlementClick -= NewTableMain_BtnSettlementClick;
								array[j, k].BtnWaitingOrdersClick += NewTableMain_BtnWaitingOrdersClick;
							}
							else
							{
								array[j, k].OpenTableStatus = 2;
							}
							if (emptyPosSaleOrders != null && emptyPosSaleOrders.Count > 0)
							{
								_posSaleOrders.AddRange(emptyPosSaleOrders);
							}
							if (waitingAllOrders != null && waitingAllOrders.Count > 0)
							{
								_posSaleOrders.AddRange(waitingAllOrders);
								// Waiting orders are already added above, so they are removed from
								// tableOrders to avoid counting them twice.
								tableOrders.RemoveAll((PosSaleOrder x) => waitingAllOrders.Select((PosSaleOrder y) => y.id).Contains(x.id));
							}
						}
						if (tableOrders != null && tableOrders.Count > 0)
						{
							// Status 3 applies only when no empty or waiting orders were
							// collected.
							if (_posSaleOrders == null || _posSaleOrders.Count == 0)
							{
								array[j, k].OpenTableStatus = 3;
							}
							_posSaleOrders.AddRange(tableOrders);
						}
						// With more than one order, the people count becomes the sum of
						// tableamount over Num. For example, orders of 2 and 3 with Num 8 show
						// "5/8".
						if (_posSaleOrders != null && _posSaleOrders.Count > 1)
						{
							array[j, k].BtnViewOrdersClick += BodyButtonViewOrdersClick;
							array[j, k].PlatterQuantity = _posSaleOrders.Count;
							array[j, k].NumberOfpeole = _posSaleOrders.Sum((PosSaleOrder p) => p.tableamount) + "/" + pageTables[tableIndex].Num;
						}
					}
					else if (pageTables[tableIndex].TableStatus == 2)
					{
						array[j, k].ShowMode = TableShowModeEnum.WaitClean_table;
						array[j, k].NumberOfpeole = pageTables[tableIndex].TableAmount + "/" + pageTables[tableIndex].Num;
						array[j, k].BtnClearTableClick += NewTableMain_BtnClearTableClick;
						// Wait-clean tables count only local unpaid orders.
						_posSaleOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where((PosSaleOrder p) => p.tableid == Convert.ToInt32(pageTables[tableIndex].Id) && p.status == 0 && !p.isdeleted).ToList();
						if (_posSaleOrders != null && _posSaleOrders.Count > 1)
						{
							array[j, k].BtnViewOrdersClick += BodyButtonViewOrdersClick;
							array[j, k].PlatterQuantity = _posSaleOrders.Count;
							array[j, k].NumberOfpeole = _posSaleOrders.Sum((PosSaleOrder p) => p.tableamount) + "/" + pageTables[tableIndex].Num;
						}
					}
					// Each cell is _bodyBtnW by BodyBtnH, inset by TextSpaceW and TextSpaceH.
					// Column k starts at k * _bodyBtnW + TextSpaceW, so with a width of 186,
					// column 2 starts at 372 + TextSpaceW.
					array[j, k].Size = new Size(_bodyBtnW - TextSpaceW, BodyBtnH - TextSpaceH);
					array[j, k].Location = new Point(k * _bodyBtnW + TextSpaceW, j * BodyBtnH + TextSpaceH);
					array[j, k].BtnClick += BodyButtonClick;
					// Status 0 disables the button whatever its TableStatus.
					if (pageTables[tableIndex].Status == 0)
					{
						array[j, k].Enabled = false;
					}
					pBody.InvokeAndClose(new MethodInvoker(delegate
					{
						pBody.SuspendLayout();
						pBody.Controls.Add(array[j, k]);
						pBody.ResumeLayout();
					}));
					tableIndex++;
				}
			}
		}

		/// <summary>
		/// Clears a table after an order is chosen and confirmed, then refreshes it.
		/// </summary>
		private void NewTableMain_BtnClearTableClick(object sender, EventArgs e)
		{
			TableBtn tpbtn = sender as TableBtn;
			if (tpbtn == null)
			{
				return;
			}
			try
			{
				_log.Debug("点击了【清台】按钮:" + tpbtn.TableName);
				PosTableControl posTableControl = tpbtn.Tag as PosTableControl;
				_posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(posTableControl.Id), false);
				// With no unpaid orders found locally, the user is told to act online and the
				// button is refreshed.
				if (_posSaleOrders != null && _posSaleOrders.Count == 0)
				{
					WindowsControl.ShowTextWindows(FindForm(), "当前桌台不存在此订单，请线上操作");
					RefreshSelectionTableBtn(tpbtn);
					return;
				}
				PosSaleOrder posSaleOrder = new PosSaleOrder();
				// With several orders, the user picks one in a dialog; cancelling only refreshes
				// the button.
				if (_posSaleOrders.Count > 1)
				{
					FrmNewJionTables instance = FrmNewJionTables.GetInstance();
					instance.SetInit(_posSaleOrders, 0);
					if (instance.ShowDialog(FindForm()) != DialogResult.OK)
					{
						RefreshSelectionTableBtn(tpbtn);
						return;
					}
					posSaleOrder = instance.posSaleOrder;
				}
				else
				{
					posSaleOrder = _posSaleOrders.FirstOrDefault();
				}
				if (posSaleOrder != null)
				{
					using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
					{
						string tableName = ((posTableControl == null) ? "" : posTableControl.Name);
						string salecode = posSaleOrder.salecode;
						// With more than one order, the prompt adds the last two characters of
						// salecode, for example "A1023" gives "-23".
						string orderSuffix = ((_posSaleOrders.Count <= 1) ? "" : ("-" + ((salecode.Length >= 2) ? salecode.Substring(salecode.Length - 2) : salecode)));
						frmNewConfirmDialog.SetInit($"桌台{tableName}{orderSuffix}确认清台？", "提示", "确定", "取消", true, false, false, false);
						if (frmNewConfirmDialog.ShowDialog(FindForm()) != DialogResult.OK)
						{
							return;
						}
					}
					// If the scan check fails, nothing is changed.
					if (!FrmNewMainController.ScanJudgement(FindForm(), posSaleOrder.posOrderid))
					{
						return;
					}
					// Scan-ordered tables update the order status remotely. The step fails only
					// when resultFlag is false and "success" is not "true"; a default message is
					// used if "msg" is empty.
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !string.IsNullOrEmpty(posSaleOrder.posOrderid))
					{
						bool resultFlag;
						JObject jObject = JsonUtil.JsonToJObject(_posTableBc.ChangeOrderStatusRetry(posSaleOrder.posOrderid, "ORDERSTATUS_YIPAISONG", out resultFlag));
						if (!resultFlag && !"true".Equals((string)jObject["success"]))
						{
							string failMessage = (string)jObject["msg"];
							if (string.IsNullOrEmpty(failMessage))
							{
								failMessage = "清台失败，请检测网络";
							}
							WindowsControl.ShowTextWindows(FindForm(), failMessage);
							RefreshTableShow(new List<PosTableControl> { posTableControl });
							return;
						}
						string resultMessage = (string)jObject["msg"];
						_log.Debug(resultMessage);
					}
					else
					{
						// Otherwise the order is closed locally through ChangeTableOrderId.
						_log.Debug("本地订单:" + posSaleOrder.salecode + "关台");
						_posTableBc.ChangeTableOrderId("", posSaleOrder.posOrderid, posSaleOrder.salecode, true, "");
					}
					// The current trade order id is set before the sale order is cleared and the
					// table is refreshed.
					CurrUserLogin.CurrSaleTradeInfo.PosOrderId = posSaleOrder.posOrderid;
					_posTableBc.ClearTableSaleOrder(new List<PosSaleOrder> { posSaleOrder });
					RefreshTable(new List<PosTableControl> { posTableControl });
				}
				else
				{
					// With no order selected, only the table display is refreshed.
					RefreshTableShow(new List<PosTableControl> { posTableControl });
				}
			}
			catch (Exception ex)
			{
				_log.Error("点击了【清台】发生异常", ex);
			}
		}
	}
}
