/*
 * Lets the user pick a destination table, either to move an order to it or, when the type passed
 * to SetInit is 1, to move dishes to it. Areas appear as a paged row of buttons in pBig, and the
 * tables of the selected area appear as a paged grid of TableBtn in pBody. SetInit stores the
 * source table and order, resets IsFirst and enables timer2, whose next tick builds the area row
 * and then the table grid. Area and table clicks update the shared paging counters and the chosen
 * destination in _posTableControl. OK either moves the current order itself or selects or prepares
 * an order on the destination, then raises BtnOkClick.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.POSMain;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
	public class TurnTableMain : UserControl
	{
		private static readonly ILog _log = LogManager.GetLogger(typeof(TurnTableMain));

		private List<PosTableControl> _posTables;

		private List<belbebex.pos.model.cashierdb.table.PosArea> _posAreas;

		/// <summary>
		/// Area filter for the table grid: 0 shows every table, and -999 is written by InitBtnBig
		/// when the current page has no areas.
		/// </summary>
		private int _areaId;

		/// <summary>
		/// Area-row paging: big_nCurrent is the index of the next area to place and advances while
		/// buttons are built, so the paging handlers reset it to big_pageSize * (page - 1) before
		/// each rebuild.
		/// </summary>
		private int big_pageSize;

		private int big_nMax;

		private int big_pageCount;

		private int big_pageCurrent;

		private int big_nCurrent;

		/// <summary>
		/// Table-grid paging, with the same cursor rules as the area fields; body_pageSize is set
		/// only in InitPageBodyDate.
		/// </summary>
		private int body_pageSize;

		private int body_nMax;

		private int body_pageCount;

		private int body_pageCurrent;

		private int body_nCurrent;

		private List<belbebex.pos.model.cashierdb.table.PosSaleOrder> _posSaleOrders;

		public bool _canCloseFlg = true;

		/// <summary>
		/// Destination table from the last table click, or null when nothing is chosen; OK refuses
		/// to proceed while it is null.
		/// </summary>
		private PosTableControl _posTableControl;

		/// <summary>
		/// Destination table recorded by OK, kept after _posTableControl is cleared.
		/// </summary>
		public PosTableControl _posTurnTable;

		/// <summary>
		/// While false, every click and paging handler only shows a wait dialog.
		/// </summary>
		private bool _canClickUpdata = true;

		/// <summary>
		/// When non-null, OK moves this order to the destination; when null, OK instead picks or
		/// prepares an order on the destination in _selectPosSaleOrder.
		/// </summary>
		private belbebex.pos.model.cashierdb.table.PosSaleOrder _currPosSaleOrder;

		private Form ownedForm;

		private UserControl beforeUserControl;

		/// <summary>
		/// Number of orders on the source table before the move; OK uses the count minus one to set
		/// the source table's status afterwards.
		/// </summary>
		private int _originalTableCount;

		/// <summary>
		/// Makes timer2 load areas and tables once after each SetInit.
		/// </summary>
		private bool IsFirst = true;

		/// <summary>
		/// Source table id; its button is marked "待转" on every rebuild and click.
		/// </summary>
		private int _tableId;

		/// <summary>
		/// Source and destination table names, read by trunGoods on the worker thread when
		/// printing.
		/// </summary>
		private string sOldTableInfo;

		private string sNewTableInfo;

		/// <summary>
		/// Mode value: 1 changes the prompt and allows the source table to be its own destination
		/// when it holds more than one order.
		/// </summary>
		private int _type;

		public belbebex.pos.model.cashierdb.table.PosSaleOrder _selectPosSaleOrder;

		/// <summary>
		/// Most characters of a table name shown on a button; longer names keep their last 9
		/// characters plus "*".
		/// </summary>
		private int FontCount = 9;

		/// <summary>
		/// Area button width, recomputed by InitPageBigDate when the areas need more than one page.
		/// </summary>
		private int ProdBtnW = 136;

		private int BodyBtnW = 183;

		/// <summary>
		/// Fixed row height that sets how many table rows fit on a page.
		/// </summary>
		private int BodyBtnH = 150;

		private int ClsBigBtnH = 52;

		private string _bigName = "";

		/// <summary>
		/// Gap left around each table button inside its grid cell.
		/// </summary>
		private int TextSpaceW = 8;

		private int TextSpaceH = 8;

		private PosTableBc _posTableBc = new PosTableBc();

		/// <summary>
		/// Goods passed to PosCalculate.BindingData when an order is moved; SetInit may set it to
		/// null.
		/// </summary>
		private List<RetailProdInfo> _waitingGoods = new List<RetailProdInfo>();

		private ThemeColorEnum themeColor;

		private IContainer components;

		private MetroPanel metroPanel1;

		private MetroPanel metroPanel4;

		public Panel pBig;

		private MetroPanel metroPanel3;

		private System.Windows.Forms.Timer timer1;

		private System.Windows.Forms.Timer timer2;

		private MetroPanel metroPanel7;

		private MetroPanel pBody;

		private ImageButton btnTableAreaNextPage;

		private ImageButton btnTableAreaPrePage;

		private MetroPanel metroPanel5;

		private MetroPanel metroPanel2;

		private MetroLabel metroLabel1;

		public BtnEx btnCancel;

		public BtnEx btnOk;

		private MetroPanel metroPanel6;

		public BtnEx btnSetting;

		public BtnEx btnWaiMai;

		public BtnEx btnCreateVip;

		public BtnEx btnVipChoose;

		public BtnEx btnOpenCash;

		public BtnEx btnAllClearTable;

		public BtnEx btnClearTable;

		public BtnEx btnHistoryBill;

		private NumberUpDownPages numberUpDownPages1;

		public BtnEx btnTurnTable;

		public BtnEx btnShareTable;

		public event EventHandler BtnOkClick;

		public event EventHandler BtnCancelClick;

		public TurnTableMain()
		{
			// Owner-drawn, double-buffered painting for the control itself.
			SetStyle(ControlStyles.UserPaint, value: true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
			SetStyle(ControlStyles.DoubleBuffer, value: true);
			InitializeComponent();
			// Turns on the WinForms check that throws when a control is used from a thread other
			// than the one that created it.
			CheckForIllegalCrossThreadCalls = true;
			// The designer enables both timers, so they are switched off here and back on in
			// OnLoad, which keeps any tick from running before the control has loaded.
			timer1.Enabled = false;
			timer2.Enabled = false;
			SetTheme();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// timer2's first tick after this performs the initial area and table load.
			timer1.Enabled = true;
			timer2.Enabled = true;
		}

		/// <summary>
		/// Under the white theme, each BtnEx in the two toolbars shrinks by 10 px each way and
		/// moves down 5 px so it stays centred; other themes only set the background image.
		/// </summary>
		private void SetTheme()
		{
			if (Theme.CurrentTheme == "WhiteTheme")
			{
				base.BackgroundImage = null;
				pBody.BackColor = Color.FromArgb(233, 240, 246);
				metroPanel1.BackColor = Color.FromArgb(233, 240, 246);
				metroPanel5.BackColor = Color.FromArgb(70, 161, 255);
				foreach (Control item in metroPanel3.Controls.OfType<belbebex.pos.ui.UserControls.BtnEx>())
				{
					item.Size = new Size(item.Size.Width - 10, item.Size.Height - 10);
					item.Top += 5;
					item.Margin = new Padding(10, 0, 0, 0);
				}
				foreach (Control item2 in metroPanel6.Controls.OfType<belbebex.pos.ui.UserControls.BtnEx>())
				{
					item2.Size = new Size(item2.Size.Width - 10, item2.Size.Height - 10);
					item2.Top += 5;
					item2.Margin = new Padding(10, 0, 0, 0);
				}
				themeColor = ThemeColorEnum.White;
				btnTableAreaPrePage.BackgroundImage = Properties.Resources.中餐桌台区域_左_禁用_白色主题;
				btnTableAreaNextPage.BackgroundImage = Properties.Resources.中餐桌台区域_右_白色主题;
			}
			else
			{
				base.BackgroundImage = Properties.Resources.背景;
			}
			// Centres Cancel and OK about the panel midpoint with a 20 px gap; for a width of 943,
			// the midpoint is 471, so Cancel (120 wide) sits at 341 and OK at 481.
			btnCancel.Left = metroPanel7.Width / 2 - btnCancel.Width - 10;
			btnOk.Left = metroPanel7.Width / 2 + 10;
		}

		/// <summary>
		/// Must run before the next timer2 tick, because it resets IsFirst and clears the grid so
		/// that tick rebuilds everything for the new source table.
		/// </summary>
		public void SetInit(int tableId, belbebex.pos.model.cashierdb.table.PosSaleOrder currPosSaleOrder, int originalTableCount, Form ownedForm, UserControl userControl, int type = 0, List<RetailProdInfo> waitingGoods = null)
		{
			_tableId = tableId;
			_currPosSaleOrder = currPosSaleOrder;
			_originalTableCount = originalTableCount;
			_posAreas = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList;
			_posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;
			SetCustomDisplayZero();
			IsFirst = true;
			pBody.Controls.Clear();
			timer2.Enabled = true;
			// Clears any destination left from an earlier use so OK cannot act on it.
			_posTableControl = null;
			this.ownedForm = ownedForm;
			beforeUserControl = userControl;
			_type = type;
			if (_type == 1)
			{
				metroLabel1.Text = "转菜：点击选择转入桌台";
			}
			_waitingGoods = waitingGoods;
		}

		/// <summary>
		/// With no areas, the area row is cleared and the grid is left to InitDateBody.
		/// </summary>
		public void InitArea()
		{
			_posAreas = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList;
			if (_posAreas.Count > 0)
			{
				InitPageBigDate();
				// InitBtnBig has just set _areaId to the first area on the page, so this override
				// makes the first grid show every table even though the first area button is
				// checked.
				_areaId = 0;
			}
			else
			{
				pBig.Controls.Clear();
			}
		}

		/// <summary>
		/// Page size follows the strip width: over 1500 gives 10, over 900 gives 8, otherwise 6.
		/// For 13 areas at width 843, 13 / 6 = 2 with remainder 1, giving 3 pages and a button
		/// width of (843 - 110) / 6 = 122.
		/// </summary>
		private void InitPageBigDate()
		{
			int width = pBig.Width;
			big_pageSize = 6;
			if (width > 1500)
			{
				big_pageSize = 10;
			}
			else if (width > 900)
			{
				big_pageSize = 8;
			}
			if (_posAreas != null)
			{
				big_nMax = _posAreas.Count;
			}
			else
			{
				big_nMax = 0;
			}
			big_pageCount = big_nMax / big_pageSize;
			if (big_nMax % big_pageSize > 0)
			{
				big_pageCount++;
			}
			if (big_pageCount >= 2)
			{
				// The 110 px leaves room for the paging arrows, which are added only when there
				// are two or more pages.
				ProdBtnW = (width - 110) / big_pageSize;
			}
			big_pageCurrent = 1;
			big_nCurrent = 0;
			InitBtnBig();
		}

		/// <summary>
		/// Rebuilds the area row for big_pageCurrent starting at big_nCurrent; the last page ends
		/// at big_nMax, and other pages end at big_pageSize * big_pageCurrent.
		/// </summary>
		private void InitBtnBig()
		{
			// Clearing also removes the arrow buttons, so they are re-added below when paging
			// applies.
			pBig.Controls.Clear();
			int firstIndex = 0;
			int endIndex = 0;
			List<belbebex.pos.model.cashierdb.table.PosArea> pageAreas = new List<belbebex.pos.model.cashierdb.table.PosArea>();
			if (big_pageCurrent == big_pageCount)
			{
				endIndex = big_nMax;
			}
			else
			{
				endIndex = big_pageSize * big_pageCurrent;
			}
			firstIndex = big_nCurrent;
			// Stays -999 if the page range is empty, otherwise becomes the first area on the page.
			_areaId = -999;
			for (int i = firstIndex; i < endIndex; i++)
			{
				if (i == firstIndex)
				{
					_areaId = Convert.ToInt32(_posAreas[i].id);
					_bigName = _posAreas[i].name;
				}
				pageAreas.Add(_posAreas[i]);
				big_nCurrent++;
			}
			bool hasPaging = big_pageCount > 1;
			if (hasPaging)
			{
				pBig.Controls.Add(btnTableAreaPrePage);
			}
			for (int j = 0; j < pageAreas.Count; j++)
			{
				belbebex.pos.ui.UserControls.BtnEx btn = new belbebex.pos.ui.UserControls.BtnEx();
				btn.BtnType = BtnType.Category;
				btn.ThemeColor = themeColor;
				btn.Size = new Size(ProdBtnW, ClsBigBtnH);
				btn.IsAllowCheckd = true;
				btn.IsClickCancel = false;
				int length = pageAreas[j].name.Trim().Length;
				btn.Text = pageAreas[j].name;
				btn.Name = pageAreas[j].name;
				if (j == 0)
				{
					btn.IsChecked = true;
				}
				btn.Tag = pageAreas[j];
				btn.Top = 10;
				// With paging, the first button starts at 60, past the 50 px previous arrow,
				// otherwise at 10; button j sits at j * ProdBtnW plus that same offset.
				btn.Left = ((j == 0) ? (hasPaging ? 60 : 10) : (hasPaging ? (j * ProdBtnW + 60) : (j * ProdBtnW + 10)));
				btn.BtnClick += BigButtonClick;
				// Invoke runs synchronously on the control's thread, so btn is added before the
				// loop moves on.
				pBig.Invoke(new MethodInvoker(delegate
				{
					pBig.SuspendLayout();
					pBig.Controls.Add(btn);
					pBig.ResumeLayout();
				}));
			}
			// The next arrow is shown only when a later page exists and is placed right after the
			// last button on this page.
			if (hasPaging && big_pageCount != big_pageCurrent)
			{
				btnTableAreaNextPage.Left = pageAreas.Count * ProdBtnW + 60;
				pBig.Controls.Add(btnTableAreaNextPage);
			}
		}

		/// <summary>
		/// Makes the clicked area the only checked button and reloads the grid for it; a missing
		/// area or the -999 id does nothing.
		/// </summary>
		private void BigButtonClick(object sender, EventArgs e)
		{
			_log.Debug("后结窗口区域按钮点击事件" + sender);
			try
			{
				if (!_canClickUpdata)
				{
					string msg = "请稍后，正在进行数据更新！";
					FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
					frmNewConfirmDialog.SetInit(msg, false, false);
					frmNewConfirmDialog.ShowDialog(FindForm());
				}
				else
				{
					belbebex.pos.ui.UserControls.BtnEx btnEx = sender as belbebex.pos.ui.UserControls.BtnEx;
					if (btnEx != null)
					{
						belbebex.pos.model.cashierdb.table.PosArea posArea = btnEx.Tag as belbebex.pos.model.cashierdb.table.PosArea;
						if (posArea == null || Convert.ToInt32(posArea.id.ToString()) == -999)
						{
							return;
						}
						foreach (object control in pBig.Controls)
						{
							if (control is belbebex.pos.ui.UserControls.BtnEx)
							{
								belbebex.pos.ui.UserControls.BtnEx btnEx2 = control as belbebex.pos.ui.UserControls.BtnEx;
								if (btnEx2.Tag.ToString() != "turnpage")
								{
									btnEx2.IsChecked = false;
								}
							}
						}
						btnEx.IsChecked = true;
						// An area whose localid is "0" acts as the all-tables entry, so the grid
						// is not filtered.
						if (posArea.localid == "0")
						{
							_areaId = 0;
						}
						else
						{
							_areaId = Convert.ToInt32(posArea.id);
						}
						InitDateBody();
					}
				}
			}
			catch (Exception e2)
			{
				_log.Error("后结窗口区域点击事件异常" + sender, e2);
			}
		}

		/// <summary>
		/// Moves the area row back one page and updates the previous arrow's enabled state and
		/// image; going below page 1 clamps to page 1 without rebuilding.
		/// </summary>
		private void btnBigU_Click(object sender, EventArgs e)
		{
			if (!_canClickUpdata)
			{
				string msg = "请稍后，正在进行数据更新！";
				FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
				frmNewConfirmDialog.SetInit(msg, false, false);
				frmNewConfirmDialog.ShowDialog(FindForm());
			}
			else
			{
				big_pageCurrent--;
				if (btnTableAreaPrePage.Visible)
				{
					if (big_pageCurrent <= 1)
					{
						btnTableAreaPrePage.Enabled = false;
						btnTableAreaPrePage.BackgroundImage = ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme") ? Properties.Resources.中餐桌台区域_左_禁用_白色主题 : Properties.Resources.中餐桌台区域_左_禁用_黑色主题);
					}
					else
					{
						btnTableAreaPrePage.Enabled = true;
						btnTableAreaPrePage.BackgroundImage = ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme") ? Properties.Resources.中餐桌台区域_左_白色主题 : Properties.Resources.中餐桌台区域_左_黑色主题);
					}
				}
				if (big_pageCurrent <= 0)
				{
					big_nCurrent = 0;
					big_pageCurrent = 1;
				}
				else
				{
					// For example, with a page size of 6, returning to page 2 restarts at index 6.
					// The grid then reloads for the first area on the new page, because InitBtnBig
					// reset _areaId.
					big_nCurrent = big_pageSize * (big_pageCurrent - 1);
					InitBtnBig();
					InitDateBody();
				}
			}
		}

		/// <summary>
		/// Moves the area row forward one page; going past the last page clamps without rebuilding,
		/// and otherwise both the row and the grid are rebuilt.
		/// </summary>
		private void btnBigD_Click(object sender, EventArgs e)
		{
			if (!_canClickUpdata)
			{
				string msg = "请稍后，正在进行数据更新！";
				FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
				frmNewConfirmDialog.SetInit(msg, false, false);
				frmNewConfirmDialog.ShowDialog(FindForm());
			}
			else
			{
				big_pageCurrent++;
				if (btnTableAreaPrePage.Visible && big_pageCurrent > 1)
				{
					btnTableAreaPrePage.Enabled = true;
					btnTableAreaPrePage.BackgroundImage = ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme") ? Properties.Resources.中餐桌台区域_左_白色主题 : Properties.Resources.中餐桌台区域_左_黑色主题);
				}
				if (big_pageCurrent > big_pageCount)
				{
					big_nCurrent = big_pageSize * (big_pageCount - 1);
					big_pageCurrent = big_pageCount;
				}
				else
				{
					big_nCurrent = big_pageSize * (big_pageCurrent - 1);
					InitBtnBig();
					InitDateBody();
				}
			}
		}

		/// <summary>
		/// Selects the tables for _areaId from the shared table list; with none, the pager is
		/// hidden and the grid is emptied.
		/// </summary>
		public void InitDateBody()
		{
			if (_areaId == 0)
			{
				_posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;
			}
			else
			{
				_posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((PosTableControl p) => p.AreaId == _areaId);
			}
			if (_posTables.Count > 0)
			{
				InitPageBodyDate();
				return;
			}
			numberUpDownPages1.Visible = false;
			pBody.Controls.Clear();
		}

		/// <summary>
		/// Sizes the grid to the panel. For a 943 x 529 panel with a 60 px pager, the width is 935,
		/// giving 5 columns of 187 px; the height is 529 - 10 - 60 = 459, giving 3 rows of 150.
		/// That makes a page size of 15, so 32 tables take 3 pages (32 / 15 = 2 with remainder 2).
		/// </summary>
		private void InitPageBodyDate()
		{
			int bodyWidth = pBody.Width - 8;
			int bodyHeight = pBody.Height - 10 - numberUpDownPages1.Height;
			int columnCount = 5;
			if (bodyWidth > 1300)
			{
				columnCount = 8;
			}
			else if (bodyWidth > 1200)
			{
				columnCount = 6;
			}
			// Keeps the pager 10 px from the right edge and 6 px from the bottom of the grid
			// panel.
			numberUpDownPages1.Location = new Point(pBody.Width - numberUpDownPages1.Width - 10, pBody.Height - numberUpDownPages1.Height - 6);
			BodyBtnW = bodyWidth / columnCount;
			int bodyHCount = 0;
			bodyHCount = bodyHeight / BodyBtnH;
			body_pageSize = columnCount * bodyHCount;
			if (_posTables != null)
			{
				body_nMax = _posTables.Count;
			}
			else
			{
				body_nMax = 0;
			}
			body_pageCount = body_nMax / body_pageSize;
			if (body_nMax % body_pageSize > 0)
			{
				body_pageCount++;
			}
			body_pageCurrent = 1;
			body_nCurrent = 0;
			InitBtnbody(columnCount, bodyHCount, body_pageCurrent);
		}

		/// <summary>
		/// Only TableBtn controls are removed, so the pager stays in pBody; the page's tables are
		/// then taken from body_nCurrent up to the page end.
		/// </summary>
		private void InitBtnbody(int bodyWCount, int bodyHCount, int pageCurrent)
		{
			((from c in pBody.Controls.OfType<TableBtn>()
				select c).ToList()).ForEach(delegate(TableBtn c)
			{
				pBody.Controls.Remove(c);
			});
			int endIndex = 0;
			List<PosTableControl> liTemp = new List<PosTableControl>();
			endIndex = ((body_pageCurrent != body_pageCount) ? (body_pageSize * body_pageCurrent) : body_nMax);
			for (int i = body_nCurrent; i < endIndex; i++)
			{
				liTemp.Add(_posTables[i]);
				body_nCurrent++;
			}
			int it = 0;
			TableBtn[,] btnG = new TableBtn[bodyHCount + 1, bodyWCount + 1];
			// Once every table on the page has a cell, the remaining cells only refresh the pager:
			// it is shown with the current and total pages when there is more than one page, and
			// hidden otherwise.
			for (int i = 0; i < bodyHCount + 1; i++)
			{
				for (int j = 0; j < bodyWCount; j++)
				{
					if (it == liTemp.Count)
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
							pBody.Controls.Add(numberUpDownPages1);
							continue;
						}
						numberUpDownPages1.Visible = false;
						break;
					}
					btnG[i, j] = new TableBtn();
					int nameLength = 0;
					try
					{
						nameLength = liTemp[it].Name.Trim().Length;
					}
					catch (Exception)
					{
						nameLength = 0;
					}
					string tableName;
					// For example, an 11-character name "ABCDEFGHIJK" becomes "CDEFGHIJK*".
					tableName = ((nameLength <= FontCount) ? liTemp[it].Name : (liTemp[it].Name.Substring(nameLength - FontCount, FontCount) + "*"));
					btnG[i, j].ThemeColor = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor_Effect);
					btnG[i, j].TableName = tableName;
					btnG[i, j].TableCode = liTemp[it].Code;
					btnG[i, j].Tag = liTemp[it];
					btnG[i, j].IsShowPinTai = liTemp[it].IsOrderTogether;
					btnG[i, j].NumberOfpeole = liTemp[it].Num.ToString();
					// Status 0 or 3 draws an unopened table, 1 an opened table with its time,
					// amount and guests, and 2 a table waiting to be cleaned.
					if (liTemp[it].TableStatus == 0 || liTemp[it].TableStatus == 3)
					{
						btnG[i, j].ShowMode = TableShowModeEnum.Unopened_table;
					}
					else if (liTemp[it].TableStatus == 1)
					{
						btnG[i, j].ShowMode = TableShowModeEnum.Opened_table;
						btnG[i, j].OpeningTime = liTemp[it].OpenTableAt;
						// Formatting with "0.##" rounds the table total to at most two decimals
						// before it is shown.
						btnG[i, j].TableAmount = Convert.ToDecimal(liTemp[it].total.ToString("0.##"));
						btnG[i, j].NumberOfpeole = liTemp[it].TableAmount + "/" + liTemp[it].Num;
						_posSaleOrders = new List<belbebex.pos.model.cashierdb.table.PosSaleOrder>();
						List<belbebex.pos.model.cashierdb.table.PosSaleOrder> waitingAllOrders = _posTableBc.GetWaitingAllOrders(liTemp[it]);
						// The FindAll predicate runs immediately, so the captured it still indexes
						// this table.
						List<belbebex.pos.model.cashierdb.table.PosSaleOrder> tableOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll((belbebex.pos.model.cashierdb.table.PosSaleOrder p) => p.tableid == Convert.ToInt32(liTemp[it].Id) && p.status == 0 && !p.isdeleted);
						List<belbebex.pos.model.cashierdb.table.PosSaleOrder> emptyOrders = _posTableBc.GetEmptyPosSaleOrders(liTemp[it], true);
						// Badge value 1 means some empty order has orderstatus 1, and 2 means
						// empty or waiting orders exist without that; 3 is set later when only
						// ordinary open orders exist.
						bool flag = (emptyOrders != null && emptyOrders.Count > 0) || (waitingAllOrders != null && waitingAllOrders.Count > 0);
						if (flag)
						{
							if (emptyOrders.FindAll((belbebex.pos.model.cashierdb.table.PosSaleOrder x) => x.orderstatus == 1).FirstOrDefault() != null)
							{
								btnG[i, j].OpenTableStatus = 1;
							}
							else
							{
								btnG[i, j].OpenTableStatus = 2;
							}
							if (emptyOrders != null && emptyOrders.Count > 0)
							{
								_posSaleOrders.AddRange(emptyOrders);
							}
							if (waitingAllOrders != null && waitingAllOrders.Count > 0)
							{
								_posSaleOrders.AddRange(waitingAllOrders);
								// Waiting orders are removed from tableOrders by id so the same
								// order is not counted twice.
								tableOrders.RemoveAll((belbebex.pos.model.cashierdb.table.PosSaleOrder x) => waitingAllOrders.Select((belbebex.pos.model.cashierdb.table.PosSaleOrder y) => y.id).Contains(x.id));
							}
						}
						if (tableOrders != null && tableOrders.Count > 0)
						{
							if (_posSaleOrders == null || _posSaleOrders.Count == 0)
							{
								btnG[i, j].OpenTableStatus = 3;
							}
							_posSaleOrders.AddRange(tableOrders);
						}
						// With several orders, the button shows the order count and the summed
						// guests of all orders over the table's seats.
						if (_posSaleOrders != null && _posSaleOrders.Count > 1)
						{
							btnG[i, j].PlatterQuantity = _posSaleOrders.Count();
							btnG[i, j].NumberOfpeole = _posSaleOrders.Sum((belbebex.pos.model.cashierdb.table.PosSaleOrder p) => p.tableamount) + "/" + liTemp[it].Num;
						}
					}
					else if (liTemp[it].TableStatus == 2)
					{
						btnG[i, j].ShowMode = TableShowModeEnum.WaitClean_table;
						_posSaleOrders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where((belbebex.pos.model.cashierdb.table.PosSaleOrder p) => p.tableid == Convert.ToInt32(liTemp[it].Id) && p.status == 0).ToList();
						if (_posSaleOrders != null && _posSaleOrders.Count > 1)
						{
							btnG[i, j].PlatterQuantity = _posSaleOrders.Count();
						}
					}
					btnG[i, j].Size = new Size(BodyBtnW - TextSpaceW, BodyBtnH - TextSpaceH);
					btnG[i, j].Location = new Point(j * BodyBtnW + TextSpaceW, i * BodyBtnH + TextSpaceH);
					btnG[i, j].BtnClick += BodyButtonClick;
					// Tables with Status 0 cannot be clicked.
					if (liTemp[it].Status == 0)
					{
						btnG[i, j].Enabled = false;
					}
					btnG[i, j].TurnAndConnectTable = true;
					// Rebuilding a page keeps the source ("待转") and current destination ("转至")
					// marks.
					if ((_posTableControl != null && liTemp[it].Id == _posTableControl.Id) || liTemp[it].Id == _tableId)
					{
						btnG[i, j].AllowDrawRect = true;
						btnG[i, j].TurnAndUnitedTable = ((liTemp[it].Id == _tableId) ? "待转" : "转至");
					}
					// The delegate runs synchronously, so the captured loop variables i and j
					// still address this cell when the button is added.
					pBody.Invoke(new MethodInvoker(delegate
					{
						pBody.SuspendLayout();
						pBody.Controls.Add(btnG[i, j]);
						pBody.ResumeLayout();
					}));
					it++;
				}
			}
		}

		/// <summary>
		/// Chooses the clicked table as destination unless it already has 9 or more unpaid orders.
		/// Then it clears every mark except the source's and marks the new choice.
		/// </summary>
		private void BodyButtonClick(object sender, EventArgs e)
		{
			try
			{
				_log.Debug("后结窗口点击了桌台菜品按钮" + sender);
				if (!_canClickUpdata)
				{
					string msg = "请稍后，正在进行数据更新！";
					FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
					frmNewConfirmDialog.SetInit(msg, false, false);
					frmNewConfirmDialog.ShowDialog(FindForm());
				}
				else
				{
					SetCustomDisplayZero();
					TableBtn tableBtn = sender as TableBtn;
					if (tableBtn != null)
					{
						PosTableControl posTableControl = tableBtn.Tag as PosTableControl;
						_posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(posTableControl.Id));
						if (_posSaleOrders.Count >= 9)
						{
							FrmHelper.ShowOkDialog(FindForm(), "当前桌台已满,无法转台!");
							return;
						}
						_posTableControl = posTableControl;
					}
					foreach (object control in pBody.Controls)
					{
						if (control is TableBtn)
						{
							TableBtn tableBtn2 = control as TableBtn;
							if ((tableBtn2.Tag as PosTableControl).Id != _tableId)
							{
								tableBtn2.IsChecked = false;
								tableBtn2.AllowDrawRect = false;
								tableBtn2.TurnAndUnitedTable = "";
							}
							else
							{
								tableBtn2.AllowDrawRect = true;
								tableBtn2.TurnAndUnitedTable = "待转";
							}
							tableBtn2.Invalidate();
						}
					}
					// Another table becomes "转至". The source itself stays selected only in mode 1
					// with more than one order, shown as "待转-转至"; otherwise, clicking the source
					// clears the selection.
					if ((tableBtn.Tag as PosTableControl).Id != _tableId)
					{
						tableBtn.AllowDrawRect = true;
						tableBtn.TurnAndUnitedTable = "转至";
						tableBtn.Invalidate();
					}
					else if (_type == 1 && tableBtn.PlatterQuantity > 1)
					{
						tableBtn.AllowDrawRect = true;
						tableBtn.TurnAndUnitedTable = "待转-转至";
						tableBtn.Invalidate();
					}
					else
					{
						_posTableControl = null;
					}
				}
			}
			catch (Exception e2)
			{
				_log.Error("后结窗口点击了桌台菜单按钮发生异常" + sender, e2);
			}
		}

		/// <summary>
		/// Loads the table's unpaid orders and shows them in the shared join-tables dialog.
		/// </summary>
		private void BodyButtonViewOrdersClick(object sender, EventArgs e)
		{
			_log.Debug("后结窗口点击【查看拼台信息】按钮");
			try
			{
				if (sender is TableBtn tableBtn)
				{
					PosTableControl posTableControl = tableBtn.Tag as PosTableControl;
					_posSaleOrders = _posTableBc.FindPosSaleOrderNotPayByTableId(Convert.ToInt32(posTableControl.Id));
					FrmNewJionTablesShow instance = FrmNewJionTablesShow.GetInstance();
					instance.SetInit(_posSaleOrders, 0);
					instance.ShowDialog(FindForm());
				}
			}
			catch (Exception e2)
			{
				_log.Error("后结窗口点击【查看拼台信息】按钮发生了异常", e2);
			}
		}

		/// <summary>
		/// Recomputes columns and rows as InitPageBodyDate does but keeps the existing
		/// body_pageSize; going below page 1 clamps without rebuilding.
		/// </summary>
		private void btnBodyU_Click(object sender, EventArgs e)
		{
			if (!_canClickUpdata)
			{
				string msg = "请稍后，正在进行数据更新！";
				FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
				frmNewConfirmDialog.SetInit(msg, false, false);
				frmNewConfirmDialog.ShowDialog(FindForm());
				return;
			}
			int bodyWidth = pBody.Width - 8;
			int bodyHeight = pBody.Height - 10 - numberUpDownPages1.Height;
			int columnCount = 5;
			if (bodyWidth > 1300)
			{
				columnCount = 8;
			}
			else if (bodyWidth > 1200)
			{
				columnCount = 6;
			}
			BodyBtnW = bodyWidth / columnCount;
			int bodyHCount = 0;
			bodyHCount = bodyHeight / BodyBtnH;
			body_pageCurrent--;
			if (body_pageCurrent <= 0)
			{
				body_nCurrent = 0;
				body_pageCurrent = 1;
			}
			else
			{
				body_nCurrent = body_pageSize * (body_pageCurrent - 1);
				InitBtnbody(columnCount, bodyHCount, body_pageCurrent);
			}
		}

		/// <summary>
		/// Going past the last page clamps to it without rebuilding; otherwise, the grid restarts
		/// at body_pageSize * (page - 1).
		/// </summary>
		private void btnBodyD_Click(object sender, EventArgs e)
		{
			if (!_canClickUpdata)
			{
				string msg = "请稍后，正在进行数据更新！";
				FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
				frmNewConfirmDialog.SetInit(msg, false, false);
				frmNewConfirmDialog.ShowDialog(FindForm());
				return;
			}
			int bodyWidth = pBody.Width - 8;
			int bodyHeight = pBody.Height - 10 - numberUpDownPages1.Height;
			int columnCount = 5;
			if (bodyWidth > 1300)
			{
				columnCount = 8;
			}
			else if (bodyWidth > 1200)
			{
				columnCount = 6;
			}
			BodyBtnW = bodyWidth / columnCount;
			int bodyHCount = 0;
			bodyHCount = bodyHeight / BodyBtnH;
			body_pageCurrent++;
			if (body_pageCurrent > body_pageCount)
			{
				body_nCurrent = body_pageSize * (body_pageCount - 1);
				body_pageCurrent = body_pageCount;
			}
			else
			{
				body_nCurrent = body_pageSize * (body_pageCurrent - 1);
				InitBtnbody(columnCount, bodyHCount, body_pageCurrent);
			}
		}

		/// <summary>
		/// Hooks the pager and area arrows to the paging handlers when the control loads.
		/// </summary>
		private void TurnTableMain_Load(object sender, EventArgs e)
		{
			numberUpDownPages1.PrePage_Click += btnBodyU_Click;
			numberUpDownPages1.NextPage_Click += btnBodyD_Click;
			btnTableAreaPrePage.Click += btnBigU_Click;
			btnTableAreaNextPage.Click += btnBigD_Click;
		}

		/// <summary>
		/// Repaints every table button on the designer's 33-second interval without reloading data.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			foreach (object control in pBody.Controls)
			{
				if (control is TableBtn)
				{
					(control as TableBtn).Invalidate();
				}
			}
		}

		/// <summary>
		/// Runs every 10 ms but does work only while IsFirst is set. It turns itself off during the
		/// load so no tick can start another load, and turns back on afterwards to wait for the
		/// next SetInit.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			try
			{
				if (IsFirst)
				{
					timer2.Enabled = false;
					if (IsFirst)
					{
						IsFirst = false;
					}
					InitArea();
					InitDateBody();
					timer2.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				_log.Error("转台主界面timer2定时刷新界面出现异常，异常信息：" + ex.ToString());
			}
		}

		/// <summary>
		/// When an owner form and a previous view were supplied, returns the owner to cashiering
		/// and resets that view's buttons before raising BtnCancelClick.
		/// </summary>
		private void btnCancel_BtnClick(object sender, EventArgs e)
		{
			if (ownedForm != null && beforeUserControl != null)
			{
				((NewFrmMainChoose)ownedForm).Switch2PageCashiering(MenuPageNameEnum.Cashiering, false);
				((NewTableMain)beforeUserControl).InitializeButton();
			}
			this.BtnCancelClick?.Invoke(sender, e);
		}

		/// <summary>
		/// Hover colour for the image buttons.
		/// </summary>
		private void btn_MouseMove(object sender, EventArgs e)
		{
			try
			{
				ImageButton imageButton = sender as ImageButton;
				if (imageButton != null)
				{
					imageButton.BackColor = Color.FromArgb(9, 156, 153);
				}
			}
			catch (Exception value)
			{
				_log.Error(value);
			}
		}

		/// <summary>
		/// Unchecked buttons return to the dark colour; checked ones keep the hover colour.
		/// </summary>
		private void btn_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				ImageButton imageButton = sender as ImageButton;
				if (imageButton != null && !imageButton.IsChecked)
				{
					imageButton.BackColor = Color.FromArgb(40, 47, 52);
				}
				else
				{
					imageButton.BackColor = Color.FromArgb(9, 156, 153);
				}
			}
			catch (Exception value)
			{
				_log.Error(value);
			}
		}

		/// <summary>
		/// Clears the customer display, ignoring any error so display failures do not block table
		/// selection.
		/// </summary>
		public void SetCustomDisplayZero()
		{
			try
			{
				belbebex.wpos.App.Components.SystemSetting.CustomerDisplay.CustomerDisplay.CustomDisplayClear(false);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Adds an extra extended window style to the control's creation parameters.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		/// <summary>
		/// Finishes the selection. The source table is looked up by _tableId among tables not
		/// deleted, and nothing happens without a destination, or with the source as destination
		/// outside mode 1.
		/// </summary>
		private void btnOk_BtnClick(object sender, EventArgs e)
		{
			try
			{
				PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll((PosTableControl x) => !x.IsDelete && x.Id == _tableId).FirstOrDefault();
				if (_posTableControl == null || (_posTableControl.Id == _tableId && _type != 1))
				{
					string msg = "请选择" + ((_type == 1) ? "转菜" : "转台") + "桌台";
					WindowsControl.ShowTextWindows(FindForm(), msg);
					return;
				}
				if (_currPosSaleOrder != null)
				{
					// When table launching is on and the order has a remote id, the remote move is
					// attempted first, and a failure stops before any local change.
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && !string.IsNullOrEmpty(_currPosSaleOrder.posOrderid))
					{
						string code = _posTableControl.Code;
						string msg2 = string.Empty;
						if (!_posTableBc.OrderChangeTable(_currPosSaleOrder.posOrderid, posTableControl.Code, code, _currPosSaleOrder.salecode, ref msg2))
						{
							FrmHelper.ShowOkDialog(FindForm(), msg2);
							return;
						}
					}
					// Updates both the passed order and the cached order with the same id, then
					// saves and recalculates the order's totals.
					_currPosSaleOrder.tableid = _posTableControl.Id;
					belbebex.pos.model.cashierdb.table.PosSaleOrder posSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll((belbebex.pos.model.cashierdb.table.PosSaleOrder v) => v.id == _currPosSaleOrder.id).FirstOrDefault();
					if (posSaleOrder != null)
					{
						posSaleOrder.tableid = _currPosSaleOrder.tableid;
					}
					_posTableBc.SaveTableChange(_currPosSaleOrder);
					_posTableBc.CheckStatus(_posTableControl.Id, FindForm());
					List<belbebex.pos.model.cashierdb.table.PosSaleOrderDetail> list = _posTableBc.FindDetailListById(_currPosSaleOrder.id);
					PosCalculate.BindingData(_currPosSaleOrder, list, false, _waitingGoods);
					sOldTableInfo = posTableControl.Name;
					sNewTableInfo = _posTableControl.Name;
					CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
					// The print buffers are deep-copied before the shared ones are cleared, so the
					// worker thread prints its own snapshot.
					List<RetailProdInfo> printRetails = CurrUserLogin.CurrReadAllOpt._printRetails.DeepCopy();
					CurrTradeInfo printTradeInfo = CurrUserLogin.CurrReadAllOpt._printTradeInfo.DeepCopy();
					List<HistLsPayDetailEntityInfo> printPayments = CurrUserLogin.CurrReadAllOpt._printPayments.DeepCopy();
					new Thread(delegate()
					{
						trunGoods(printRetails, printTradeInfo, printPayments);
					}).Start();
					CurrUserLogin.CurrReadAllOpt._printRetails.Clear();
					CurrUserLogin.CurrReadAllOpt._printTradeInfo = new CurrTradeInfo();
					CurrUserLogin.CurrReadAllOpt._printPayments = null;
					// Sets the source table's status from the orders left after the move. With 1
					// original order, none remain, so the status is 0 and it is not shared. With
					// 3, two remain, so the status is 1 and IsOrderTogether is true.
					posTableControl.TableStatus = ((_originalTableCount - 1 != 0) ? 1 : 0);
					posTableControl.IsOrderTogether = _originalTableCount - 1 > 1;
					_posTurnTable = _posTableControl;
					_posTableControl = null;
					if (beforeUserControl != null)
					{
						((NewTableMain)beforeUserControl).RefreshTable(new List<PosTableControl>
						{
							posTableControl
						});
						CurrUserLogin.CurrRetailProdInfo.Clear();
					}
					if (ownedForm != null)
					{
						((NewFrmMainChoose)ownedForm).IsNeedFresh = true;
						((NewFrmMainChoose)ownedForm).Switch2PageCashiering(MenuPageNameEnum.Cashiering, false);
					}
				}
				else
				{
					// Without a current order, the destination's orders not marked IsToPay are
					// gathered; in mode 1 on the same table, the current trade's own order is
					// excluded.
					_posTurnTable = _posTableControl;
					_posSaleOrders = _posTableBc.GetPosSaleOrders(_posTurnTable, true).Where((belbebex.pos.model.cashierdb.table.PosSaleOrder p) => !p.IsToPay).ToList();
					if (_type == 1 && _posTableControl.Id == _tableId)
					{
						_posSaleOrders = _posSaleOrders.FindAll((belbebex.pos.model.cashierdb.table.PosSaleOrder x) => x.salecode != CurrUserLogin.CurrSaleTradeInfo.LsNo);
						if (_posSaleOrders == null || _posSaleOrders.Count == 0)
						{
							FrmHelper.ShowOkDialog(FindForm(), "同桌台转菜已不存在其他订单，请选择其他桌台转菜！");
							return;
						}
					}
					// With no order to join, a new one is prepared: GetPosTableInfo supplies the
					// remark and guest count, and the sale code comes from the launch-table
					// service or from the local maximum sale number.
					if (_posSaleOrders.Count == 0)
					{
						string msg3 = string.Empty;
						int tableAmount = 0;
						if (!_posTableBc.GetPosTableInfo(_posTurnTable, FindForm(), ref msg3, ref tableAmount))
						{
							return;
						}
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
						{
							WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
							return;
						}
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder && !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
						{
							WindowsControl.ShowTextWindows(FindForm(), "云平台链接异常，暂无法操作");
							return;
						}
						string outTradeNo = string.Empty;
						string text = string.Empty;
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && ReadAllOpt.isScanOrder)
						{
							string msg4 = string.Empty;
							if (!_posTableBc.GetTableOrderId_local(_posTurnTable.Code, tableAmount, (_posTurnTable.processingOrderList == null) ? 0 : _posTurnTable.processingOrderList.Count, ref outTradeNo, ref text, ref msg4))
							{
								FrmHelper.ShowOkDialog(FindForm(), "开台失败,原因:" + msg4);
								return;
							}
						}
						else
						{
							text = TradeProdBC.GetMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
						}
						Dictionary<GoodTemp, int> orderingGoods = _posTableBc.GetOrderingGoods(FindForm());
						// The goods being ordered are left in Tag for whoever handles BtnOkClick.
						Tag = orderingGoods;
						_selectPosSaleOrder = new belbebex.pos.model.cashierdb.table.PosSaleOrder();
						_selectPosSaleOrder.tableid = _posTurnTable.Id;
						_selectPosSaleOrder.salecode = text;
						_selectPosSaleOrder.posOrderid = outTradeNo;
						_selectPosSaleOrder.poscode = CurrUserLogin.PosCode;
						_selectPosSaleOrder.tableopenat = DateTime.Now;
						_selectPosSaleOrder.tableamount = tableAmount;
						_selectPosSaleOrder.remark = msg3;
					}
					else if (_posSaleOrders.Count > 1)
					{
						FrmNewJionTables instance = FrmNewJionTables.GetInstance();
						instance.SetInit(_posSaleOrders, 0);
						if (instance.ShowDialog(FindForm()) != DialogResult.OK)
						{
							return;
						}
						_selectPosSaleOrder = instance.posSaleOrder;
					}
					else
					{
						_selectPosSaleOrder = _posSaleOrders.FirstOrDefault();
					}
					_posTableControl = null;
				}
				// Raised in both branches once the move or selection has succeeded.
				this.BtnOkClick?.Invoke(sender, e);
			}
			catch (Exception value)
			{
				_log.Error(value);
			}
		}

		/// <summary>
		/// Prints the moved order on the worker thread. The net amount is flavor_price * Quantity
		/// over undeleted lines, minus the same sum over refunded lines; for example, 10 x 2 + 5 x
		/// 1 = 25 less a refunded 5 x 1 gives 20.
		/// </summary>
		private void trunGoods(List<RetailProdInfo> _printRetails, CurrTradeInfo _printTradeInfo, List<HistLsPayDetailEntityInfo> _printPayments)
		{
			PosPrintController posPrintController = new PosPrintController();
			decimal netAmount = _printRetails.FindAll((RetailProdInfo p) => !p.IsDel && !p.IsRefund).Sum((RetailProdInfo p) => p.flavor_price * (decimal)p.Quantity);
			decimal refundAmount = _printRetails.FindAll((RetailProdInfo p) => !p.IsDel && p.IsRefund).Sum((RetailProdInfo p) => p.flavor_price * (decimal)p.Quantity);
			netAmount -= refundAmount;
			belbebex.pos.model.cashierdb.table.PosSale model = PosConvert.ConvertToPrintSale(_printTradeInfo, netAmount, false);
			List<belbebex.pos.model.cashierdb.table.PosSaleGoodsSpec> specs = new List<belbebex.pos.model.cashierdb.table.PosSaleGoodsSpec>();
			List<belbebex.pos.model.cashierdb.table.PosSaleDetail> details = PosConvert.ConverToPrintSaleDetail(_printRetails, out specs);
			List<belbebex.pos.model.cashierdb.table.PosSalePayment> payments = PosConvert.ConverToPrintSalePayments(_printTradeInfo.LsNo, _printPayments);
			// Passes the old and new table names captured in btnOk_BtnClick.
			posPrintController.TurnGoods(model, details, payments, specs, sOldTableInfo, sNewTableInfo);
		}

		/// <summary>
		/// Disposes the designer components, which include both timers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the area strip with its arrows and a disabled toolbar on top, the
		/// table panel with the pager in the middle, and the prompt, Cancel and OK above a disabled
		/// toolbar at the bottom. It also sets the timer intervals of 33 seconds and 10 ms.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(belbebex.wpos.App.POS.PosTableView.TurnTableMain));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
			this.metroPanel4 = new belbebex.ui.metro.Controls.MetroPanel();
			this.pBig = new System.Windows.Forms.Panel();
			this.btnTableAreaNextPage = new belbebex.pos.ui.Controls.ImageButton();
			this.btnTableAreaPrePage = new belbebex.pos.ui.Controls.ImageButton();
			this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
			this.btnSetting = new belbebex.pos.ui.UserControls.BtnEx();
			this.metroPanel7 = new belbebex.ui.metro.Controls.MetroPanel();
			this.metroPanel5 = new belbebex.ui.metro.Controls.MetroPanel();
			this.btnOk = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnCancel = new belbebex.pos.ui.UserControls.BtnEx();
			this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
			this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
			this.metroPanel6 = new belbebex.ui.metro.Controls.MetroPanel();
			this.btnWaiMai = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnCreateVip = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnVipChoose = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnOpenCash = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnAllClearTable = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnClearTable = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnHistoryBill = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnTurnTable = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnShareTable = new belbebex.pos.ui.UserControls.BtnEx();
			this.pBody = new belbebex.ui.metro.Controls.MetroPanel();
			this.numberUpDownPages1 = new belbebex.wpos.App.Components.PosTrade.View.NumberUpDownPages();
			this.metroPanel1.SuspendLayout();
			this.metroPanel4.SuspendLayout();
			this.pBig.SuspendLayout();
			this.metroPanel3.SuspendLayout();
			this.metroPanel7.SuspendLayout();
			this.metroPanel5.SuspendLayout();
			this.metroPanel2.SuspendLayout();
			this.metroPanel6.SuspendLayout();
			this.pBody.SuspendLayout();
			base.SuspendLayout();
			this.timer1.Enabled = true;
			this.timer1.Interval = 33000;
			this.timer1.Tick += new System.EventHandler(timer1_Tick);
			this.timer2.Enabled = true;
			this.timer2.Interval = 10;
			this.timer2.Tick += new System.EventHandler(timer2_Tick);
			this.metroPanel1.Controls.Add(this.metroPanel4);
			this.metroPanel1.Controls.Add(this.metroPanel3);
			this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.metroPanel1.HorizontalScrollbarBarColor = true;
			this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel1.HorizontalScrollbarSize = 10;
			this.metroPanel1.Location = new System.Drawing.Point(0, 0);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Size = new System.Drawing.Size(943, 62);
			this.metroPanel1.TabIndex = 5;
			this.metroPanel1.UseCustomBackColor = true;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			this.metroPanel4.Controls.Add(this.pBig);
			this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroPanel4.HorizontalScrollbarBarColor = true;
			this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel4.HorizontalScrollbarSize = 10;
			this.metroPanel4.Location = new System.Drawing.Point(0, 0);
			this.metroPanel4.Name = "metroPanel4";
			this.metroPanel4.Size = new System.Drawing.Size(843, 62);
			this.metroPanel4.TabIndex = 3;
			this.metroPanel4.UseCustomBackColor = true;
			this.metroPanel4.VerticalScrollbarBarColor = true;
			this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel4.VerticalScrollbarSize = 10;
			this.pBig.BackColor = System.Drawing.Color.Transparent;
			this.pBig.Controls.Add(this.btnTableAreaNextPage);
			this.pBig.Controls.Add(this.btnTableAreaPrePage);
			this.pBig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pBig.Location = new System.Drawing.Point(0, 0);
			this.pBig.Name = "pBig";
			this.pBig.Size = new System.Drawing.Size(843, 62);
			this.pBig.TabIndex = 29;
			this.btnTableAreaNextPage.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnTableAreaNextPage.BackColor = System.Drawing.Color.Transparent;
			this.btnTableAreaNextPage.BackgroundImage = Properties.Resources.中餐桌台区域_右_黑色主题;
			this.btnTableAreaNextPage.BackgroundImageDown = null;
			this.btnTableAreaNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnTableAreaNextPage.BackgroundImageUp = null;
			this.btnTableAreaNextPage.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.btnTableAreaNextPage.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
			this.btnTableAreaNextPage.ForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
			this.btnTableAreaNextPage.IsChecked = false;
			this.btnTableAreaNextPage.IsShowBorderColor = System.Drawing.Color.Transparent;
			this.btnTableAreaNextPage.IsShowBottomLine = false;
			this.btnTableAreaNextPage.Location = new System.Drawing.Point(793, 10);
			this.btnTableAreaNextPage.Name = "btnTableAreaNextPage";
			this.btnTableAreaNextPage.Size = new System.Drawing.Size(50, 52);
			this.btnTableAreaNextPage.TabIndex = 43;
			this.btnTableAreaNextPage.Tag = "turnpage";
			this.btnTableAreaNextPage.UseCustomForeColor = true;
			this.btnTableAreaNextPage.UseCustomMouseDownForeColor = true;
			this.btnTableAreaNextPage.UseVisualStyleBackColor = false;
			this.btnTableAreaPrePage.BackColor = System.Drawing.Color.Transparent;
			this.btnTableAreaPrePage.BackgroundImage = Properties.Resources.中餐桌台区域_左_禁用_黑色主题;
			this.btnTableAreaPrePage.BackgroundImageDown = null;
			this.btnTableAreaPrePage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnTableAreaPrePage.BackgroundImageUp = null;
			this.btnTableAreaPrePage.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.btnTableAreaPrePage.Enabled = false;
			this.btnTableAreaPrePage.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
			this.btnTableAreaPrePage.ForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
			this.btnTableAreaPrePage.IsChecked = false;
			this.btnTableAreaPrePage.IsShowBorderColor = System.Drawing.Color.Transparent;
			this.btnTableAreaPrePage.IsShowBottomLine = false;
			this.btnTableAreaPrePage.Location = new System.Drawing.Point(10, 10);
			this.btnTableAreaPrePage.Name = "btnTableAreaPrePage";
			this.btnTableAreaPrePage.Size = new System.Drawing.Size(50, 52);
			this.btnTableAreaPrePage.TabIndex = 32;
			this.btnTableAreaPrePage.Tag = "turnpage";
			this.btnTableAreaPrePage.UseCustomForeColor = true;
			this.btnTableAreaPrePage.UseCustomMouseDownForeColor = true;
			this.btnTableAreaPrePage.UseVisualStyleBackColor = false;
			this.metroPanel3.Controls.Add(this.btnSetting);
			this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.metroPanel3.Enabled = false;
			this.metroPanel3.HorizontalScrollbarBarColor = true;
			this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel3.HorizontalScrollbarSize = 10;
			this.metroPanel3.Location = new System.Drawing.Point(843, 0);
			this.metroPanel3.Name = "metroPanel3";
			this.metroPanel3.Size = new System.Drawing.Size(100, 62);
			this.metroPanel3.TabIndex = 2;
			this.metroPanel3.UseCustomBackColor = true;
			this.metroPanel3.VerticalScrollbarBarColor = true;
			this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel3.VerticalScrollbarSize = 10;
			this.btnSetting.BackColor = System.Drawing.Color.Transparent;
			this.btnSetting.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnSetting.BackgroundImage");
			this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSetting.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnSetting.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnSetting.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnSetting.BtnText = "设置";
			this.btnSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnSetting.ConerRadius = 16;
			this.btnSetting.CtlName = "2";
			this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSetting.FillColor = System.Drawing.Color.Transparent;
			this.btnSetting.ImgBtn_TransFillColor = true;
			this.btnSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSetting.IsAllowCheckd = false;
			this.btnSetting.IsAllowShowRect = true;
			this.btnSetting.IsChecked = false;
			this.btnSetting.IsChecked_Tips = false;
			this.btnSetting.IsClickCancel = true;
			this.btnSetting.IsRadioButton = false;
			this.btnSetting.IsRadius = false;
			this.btnSetting.IsShowRect = false;
			this.btnSetting.IsShowTips = false;
			this.btnSetting.IsThemeButton = true;
			this.btnSetting.Location = new System.Drawing.Point(0, 6);
			this.btnSetting.Margin = new System.Windows.Forms.Padding(0);
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.RadioButtonGroup = "";
			this.btnSetting.RectColor = System.Drawing.Color.Transparent;
			this.btnSetting.RectWidth = 1;
			this.btnSetting.Size = new System.Drawing.Size(90, 59);
			this.btnSetting.TabIndex = 39;
			this.btnSetting.TabStop = false;
			this.btnSetting.Tag = " ";
			this.btnSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnSetting.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnSetting.TipsForeColor = System.Drawing.Color.White;
			this.btnSetting.TipsText = "";
			this.metroPanel7.BackColor = System.Drawing.Color.Transparent;
			this.metroPanel7.Controls.Add(this.metroPanel5);
			this.metroPanel7.Controls.Add(this.metroPanel2);
			this.metroPanel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.metroPanel7.HorizontalScrollbarBarColor = true;
			this.metroPanel7.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel7.HorizontalScrollbarSize = 10;
			this.metroPanel7.Location = new System.Drawing.Point(0, 591);
			this.metroPanel7.Name = "metroPanel7";
			this.metroPanel7.Size = new System.Drawing.Size(943, 138);
			this.metroPanel7.TabIndex = 16;
			this.metroPanel7.UseCustomBackColor = true;
			this.metroPanel7.VerticalScrollbarBarColor = true;
			this.metroPanel7.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel7.VerticalScrollbarSize = 10;
			this.metroPanel5.BackColor = System.Drawing.Color.FromArgb(9, 156, 153);
			this.metroPanel5.Controls.Add(this.btnOk);
			this.metroPanel5.Controls.Add(this.btnCancel);
			this.metroPanel5.Controls.Add(this.metroLabel1);
			this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroPanel5.HorizontalScrollbarBarColor = true;
			this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel5.HorizontalScrollbarSize = 10;
			this.metroPanel5.Location = new System.Drawing.Point(0, 0);
			this.metroPanel5.Name = "metroPanel5";
			this.metroPanel5.Size = new System.Drawing.Size(943, 72);
			this.metroPanel5.TabIndex = 7;
			this.metroPanel5.UseCustomBackColor = true;
			this.metroPanel5.UseCustomForeColor = true;
			this.metroPanel5.VerticalScrollbarBarColor = true;
			this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel5.VerticalScrollbarSize = 10;
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnOk.BackColor = System.Drawing.Color.Transparent;
			this.btnOk.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnOk.BackgroundImage");
			this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOk.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnOk.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnOk.BtnForeColor = System.Drawing.Color.White;
			this.btnOk.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
			this.btnOk.BtnText = "确定";
			this.btnOk.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnOk.ConerRadius = 6;
			this.btnOk.CtlName = "unOpened";
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.FillColor = System.Drawing.Color.Transparent;
			this.btnOk.ImgBtn_TransFillColor = true;
			this.btnOk.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOk.IsAllowCheckd = true;
			this.btnOk.IsAllowShowRect = true;
			this.btnOk.IsChecked = false;
			this.btnOk.IsChecked_Tips = false;
			this.btnOk.IsClickCancel = true;
			this.btnOk.IsRadioButton = false;
			this.btnOk.IsRadius = true;
			this.btnOk.IsShowRect = true;
			this.btnOk.IsShowTips = false;
			this.btnOk.IsThemeButton = true;
			this.btnOk.Location = new System.Drawing.Point(489, 10);
			this.btnOk.Margin = new System.Windows.Forms.Padding(0);
			this.btnOk.Name = "btnOk";
			this.btnOk.RadioButtonGroup = "";
			this.btnOk.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
			this.btnOk.RectWidth = 1;
			this.btnOk.Size = new System.Drawing.Size(120, 52);
			this.btnOk.TabIndex = 34;
			this.btnOk.TabStop = false;
			this.btnOk.Tag = " ";
			this.btnOk.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnOk.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnOk.TipsForeColor = System.Drawing.Color.White;
			this.btnOk.TipsText = "";
			this.btnOk.BtnClick += new System.EventHandler(btnOk_BtnClick);
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCancel.BackgroundImage");
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancel.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnCancel.BtnForeColor = System.Drawing.Color.White;
			this.btnCancel.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
			this.btnCancel.BtnText = "取消";
			this.btnCancel.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnCancel.ConerRadius = 6;
			this.btnCancel.CtlName = "unOpened";
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FillColor = System.Drawing.Color.Transparent;
			this.btnCancel.ImgBtn_TransFillColor = true;
			this.btnCancel.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancel.IsAllowCheckd = false;
			this.btnCancel.IsAllowShowRect = true;
			this.btnCancel.IsChecked = false;
			this.btnCancel.IsChecked_Tips = false;
			this.btnCancel.IsClickCancel = true;
			this.btnCancel.IsRadioButton = false;
			this.btnCancel.IsRadius = true;
			this.btnCancel.IsShowRect = true;
			this.btnCancel.IsShowTips = false;
			this.btnCancel.IsThemeButton = true;
			this.btnCancel.Location = new System.Drawing.Point(349, 10);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RadioButtonGroup = "";
			this.btnCancel.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
			this.btnCancel.RectWidth = 1;
			this.btnCancel.Size = new System.Drawing.Size(120, 52);
			this.btnCancel.TabIndex = 33;
			this.btnCancel.TabStop = false;
			this.btnCancel.Tag = " ";
			this.btnCancel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnCancel.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.TipsForeColor = System.Drawing.Color.White;
			this.btnCancel.TipsText = "";
			this.btnCancel.BtnClick += new System.EventHandler(btnCancel_BtnClick);
			this.metroLabel1.AutoSize = true;
			this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
			this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
			this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
			this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Size18;
			this.metroLabel1.ForeColor = System.Drawing.Color.White;
			this.metroLabel1.Location = new System.Drawing.Point(20, 20);
			this.metroLabel1.Name = "metroLabel1";
			this.metroLabel1.Size = new System.Drawing.Size(278, 31);
			this.metroLabel1.TabIndex = 2;
			this.metroLabel1.Text = "转台：点击选择转台桌台";
			this.metroLabel1.UseCustomBackColor = true;
			this.metroLabel1.UseCustomForeColor = true;
			this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
			this.metroPanel2.Controls.Add(this.metroPanel6);
			this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.metroPanel2.HorizontalScrollbarBarColor = true;
			this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel2.HorizontalScrollbarSize = 10;
			this.metroPanel2.Location = new System.Drawing.Point(0, 72);
			this.metroPanel2.Name = "metroPanel2";
			this.metroPanel2.Size = new System.Drawing.Size(943, 66);
			this.metroPanel2.TabIndex = 3;
			this.metroPanel2.UseCustomBackColor = true;
			this.metroPanel2.VerticalScrollbarBarColor = true;
			this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel2.VerticalScrollbarSize = 10;
			this.metroPanel6.BackColor = System.Drawing.Color.FromArgb(33, 38, 44);
			this.metroPanel6.Controls.Add(this.btnWaiMai);
			this.metroPanel6.Controls.Add(this.btnCreateVip);
			this.metroPanel6.Controls.Add(this.btnVipChoose);
			this.metroPanel6.Controls.Add(this.btnOpenCash);
			this.metroPanel6.Controls.Add(this.btnAllClearTable);
			this.metroPanel6.Controls.Add(this.btnClearTable);
			this.metroPanel6.Controls.Add(this.btnHistoryBill);
			this.metroPanel6.Controls.Add(this.btnTurnTable);
			this.metroPanel6.Controls.Add(this.btnShareTable);
			this.metroPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.metroPanel6.Enabled = false;
			this.metroPanel6.HorizontalScrollbarBarColor = true;
			this.metroPanel6.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel6.HorizontalScrollbarSize = 10;
			this.metroPanel6.Location = new System.Drawing.Point(0, -6);
			this.metroPanel6.Name = "metroPanel6";
			this.metroPanel6.Size = new System.Drawing.Size(943, 72);
			this.metroPanel6.TabIndex = 4;
			this.metroPanel6.UseCustomBackColor = true;
			this.metroPanel6.VerticalScrollbarBarColor = true;
			this.metroPanel6.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel6.VerticalScrollbarSize = 10;
			this.btnWaiMai.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnWaiMai.BackColor = System.Drawing.Color.Transparent;
			this.btnWaiMai.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnWaiMai.BackgroundImage");
			this.btnWaiMai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnWaiMai.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnWaiMai.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnWaiMai.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnWaiMai.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnWaiMai.BtnText = "外卖";
			this.btnWaiMai.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnWaiMai.ConerRadius = 10;
			this.btnWaiMai.CtlName = "2";
			this.btnWaiMai.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWaiMai.FillColor = System.Drawing.Color.Transparent;
			this.btnWaiMai.ImgBtn_TransFillColor = true;
			this.btnWaiMai.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnWaiMai.IsAllowCheckd = false;
			this.btnWaiMai.IsAllowShowRect = true;
			this.btnWaiMai.IsChecked = false;
			this.btnWaiMai.IsChecked_Tips = false;
			this.btnWaiMai.IsClickCancel = true;
			this.btnWaiMai.IsRadioButton = false;
			this.btnWaiMai.IsRadius = true;
			this.btnWaiMai.IsShowRect = false;
			this.btnWaiMai.IsShowTips = false;
			this.btnWaiMai.IsThemeButton = true;
			this.btnWaiMai.Location = new System.Drawing.Point(851, 9);
			this.btnWaiMai.Margin = new System.Windows.Forms.Padding(0);
			this.btnWaiMai.Name = "btnWaiMai";
			this.btnWaiMai.RadioButtonGroup = "";
			this.btnWaiMai.RectColor = System.Drawing.Color.Transparent;
			this.btnWaiMai.RectWidth = 1;
			this.btnWaiMai.Size = new System.Drawing.Size(90, 59);
			this.btnWaiMai.TabIndex = 49;
			this.btnWaiMai.TabStop = false;
			this.btnWaiMai.Tag = " ";
			this.btnWaiMai.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnWaiMai.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnWaiMai.TipsForeColor = System.Drawing.Color.White;
			this.btnWaiMai.TipsText = "";
			this.btnCreateVip.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnCreateVip.BackColor = System.Drawing.Color.Transparent;
			this.btnCreateVip.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCreateVip.BackgroundImage");
			this.btnCreateVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCreateVip.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnCreateVip.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnCreateVip.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnCreateVip.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnCreateVip.BtnText = "会员";
			this.btnCreateVip.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnCreateVip.ConerRadius = 10;
			this.btnCreateVip.CtlName = "2";
			this.btnCreateVip.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCreateVip.FillColor = System.Drawing.Color.Transparent;
			this.btnCreateVip.ImgBtn_TransFillColor = true;
			this.btnCreateVip.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCreateVip.IsAllowCheckd = false;
			this.btnCreateVip.IsAllowShowRect = true;
			this.btnCreateVip.IsChecked = false;
			this.btnCreateVip.IsChecked_Tips = false;
			this.btnCreateVip.IsClickCancel = true;
			this.btnCreateVip.IsRadioButton = false;
			this.btnCreateVip.IsRadius = true;
			this.btnCreateVip.IsShowRect = false;
			this.btnCreateVip.IsShowTips = false;
			this.btnCreateVip.IsThemeButton = true;
			this.btnCreateVip.Location = new System.Drawing.Point(759, 9);
			this.btnCreateVip.Margin = new System.Windows.Forms.Padding(0);
			this.btnCreateVip.Name = "btnCreateVip";
			this.btnCreateVip.RadioButtonGroup = "";
			this.btnCreateVip.RectColor = System.Drawing.Color.Transparent;
			this.btnCreateVip.RectWidth = 1;
			this.btnCreateVip.Size = new System.Drawing.Size(90, 59);
			this.btnCreateVip.TabIndex = 48;
			this.btnCreateVip.TabStop = false;
			this.btnCreateVip.Tag = " ";
			this.btnCreateVip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnCreateVip.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnCreateVip.TipsForeColor = System.Drawing.Color.White;
			this.btnCreateVip.TipsText = "";
			this.btnVipChoose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnVipChoose.BackColor = System.Drawing.Color.Transparent;
			this.btnVipChoose.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnVipChoose.BackgroundImage");
			this.btnVipChoose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnVipChoose.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnVipChoose.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnVipChoose.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnVipChoose.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnVipChoose.BtnText = "授权";
			this.btnVipChoose.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnVipChoose.ConerRadius = 10;
			this.btnVipChoose.CtlName = "2";
			this.btnVipChoose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnVipChoose.FillColor = System.Drawing.Color.Transparent;
			this.btnVipChoose.ImgBtn_TransFillColor = true;
			this.btnVipChoose.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnVipChoose.IsAllowCheckd = false;
			this.btnVipChoose.IsAllowShowRect = true;
			this.btnVipChoose.IsChecked = false;
			this.btnVipChoose.IsChecked_Tips = false;
			this.btnVipChoose.IsClickCancel = true;
			this.btnVipChoose.IsRadioButton = false;
			this.btnVipChoose.IsRadius = true;
			this.btnVipChoose.IsShowRect = false;
			this.btnVipChoose.IsShowTips = false;
			this.btnVipChoose.IsThemeButton = true;
			this.btnVipChoose.Location = new System.Drawing.Point(667, 9);
			this.btnVipChoose.Margin = new System.Windows.Forms.Padding(0);
			this.btnVipChoose.Name = "btnVipChoose";
			this.btnVipChoose.RadioButtonGroup = "";
			this.btnVipChoose.RectColor = System.Drawing.Color.Transparent;
			this.btnVipChoose.RectWidth = 1;
			this.btnVipChoose.Size = new System.Drawing.Size(90, 59);
			this.btnVipChoose.TabIndex = 47;
			this.btnVipChoose.TabStop = false;
			this.btnVipChoose.Tag = " ";
			this.btnVipChoose.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnVipChoose.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnVipChoose.TipsForeColor = System.Drawing.Color.White;
			this.btnVipChoose.TipsText = "";
			this.btnOpenCash.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnOpenCash.BackColor = System.Drawing.Color.Transparent;
			this.btnOpenCash.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnOpenCash.BackgroundImage");
			this.btnOpenCash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOpenCash.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnOpenCash.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnOpenCash.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnOpenCash.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnOpenCash.BtnText = "开钱箱";
			this.btnOpenCash.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnOpenCash.ConerRadius = 10;
			this.btnOpenCash.CtlName = "2";
			this.btnOpenCash.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenCash.FillColor = System.Drawing.Color.Transparent;
			this.btnOpenCash.ImgBtn_TransFillColor = true;
			this.btnOpenCash.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOpenCash.IsAllowCheckd = false;
			this.btnOpenCash.IsAllowShowRect = true;
			this.btnOpenCash.IsChecked = false;
			this.btnOpenCash.IsChecked_Tips = false;
			this.btnOpenCash.IsClickCancel = true;
			this.btnOpenCash.IsRadioButton = false;
			this.btnOpenCash.IsRadius = true;
			this.btnOpenCash.IsShowRect = false;
			this.btnOpenCash.IsShowTips = false;
			this.btnOpenCash.IsThemeButton = true;
			this.btnOpenCash.Location = new System.Drawing.Point(575, 9);
			this.btnOpenCash.Margin = new System.Windows.Forms.Padding(0);
			this.btnOpenCash.Name = "btnOpenCash";
			this.btnOpenCash.RadioButtonGroup = "";
			this.btnOpenCash.RectColor = System.Drawing.Color.Transparent;
			this.btnOpenCash.RectWidth = 1;
			this.btnOpenCash.Size = new System.Drawing.Size(90, 59);
			this.btnOpenCash.TabIndex = 46;
			this.btnOpenCash.TabStop = false;
			this.btnOpenCash.Tag = " ";
			this.btnOpenCash.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnOpenCash.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnOpenCash.TipsForeColor = System.Drawing.Color.White;
			this.btnOpenCash.TipsText = "";
			this.btnAllClearTable.BackColor = System.Drawing.Color.Transparent;
			this.btnAllClearTable.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnAllClearTable.BackgroundImage");
			this.btnAllClearTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAllClearTable.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnAllClearTable.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnAllClearTable.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnAllClearTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnAllClearTable.BtnText = "全部清台";
			this.btnAllClearTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnAllClearTable.ConerRadius = 10;
			this.btnAllClearTable.CtlName = "all";
			this.btnAllClearTable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAllClearTable.FillColor = System.Drawing.Color.Transparent;
			this.btnAllClearTable.ImgBtn_TransFillColor = true;
			this.btnAllClearTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAllClearTable.IsAllowCheckd = false;
			this.btnAllClearTable.IsAllowShowRect = true;
			this.btnAllClearTable.IsChecked = false;
			this.btnAllClearTable.IsChecked_Tips = false;
			this.btnAllClearTable.IsClickCancel = true;
			this.btnAllClearTable.IsRadioButton = false;
			this.btnAllClearTable.IsRadius = true;
			this.btnAllClearTable.IsShowRect = false;
			this.btnAllClearTable.IsShowTips = false;
			this.btnAllClearTable.IsThemeButton = true;
			this.btnAllClearTable.Location = new System.Drawing.Point(276, 9);
			this.btnAllClearTable.Margin = new System.Windows.Forms.Padding(0);
			this.btnAllClearTable.Name = "btnAllClearTable";
			this.btnAllClearTable.RadioButtonGroup = "";
			this.btnAllClearTable.RectColor = System.Drawing.Color.Transparent;
			this.btnAllClearTable.RectWidth = 1;
			this.btnAllClearTable.Size = new System.Drawing.Size(100, 59);
			this.btnAllClearTable.TabIndex = 45;
			this.btnAllClearTable.TabStop = false;
			this.btnAllClearTable.Tag = " ";
			this.btnAllClearTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnAllClearTable.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnAllClearTable.TipsForeColor = System.Drawing.Color.White;
			this.btnAllClearTable.TipsText = "";
			this.btnClearTable.BackColor = System.Drawing.Color.Transparent;
			this.btnClearTable.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnClearTable.BackgroundImage");
			this.btnClearTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClearTable.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnClearTable.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnClearTable.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnClearTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnClearTable.BtnText = "清台";
			this.btnClearTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnClearTable.ConerRadius = 10;
			this.btnClearTable.CtlName = "2";
			this.btnClearTable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClearTable.FillColor = System.Drawing.Color.Transparent;
			this.btnClearTable.ImgBtn_TransFillColor = true;
			this.btnClearTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClearTable.IsAllowCheckd = false;
			this.btnClearTable.IsAllowShowRect = true;
			this.btnClearTable.IsChecked = false;
			this.btnClearTable.IsChecked_Tips = false;
			this.btnClearTable.IsClickCancel = true;
			this.btnClearTable.IsRadioButton = false;
			this.btnClearTable.IsRadius = true;
			this.btnClearTable.IsShowRect = false;
			this.btnClearTable.IsShowTips = false;
			this.btnClearTable.IsThemeButton = true;
			this.btnClearTable.Location = new System.Drawing.Point(185, 9);
			this.btnClearTable.Margin = new System.Windows.Forms.Padding(0);
			this.btnClearTable.Name = "btnClearTable";
			this.btnClearTable.RadioButtonGroup = "";
			this.btnClearTable.RectColor = System.Drawing.Color.Transparent;
			this.btnClearTable.RectWidth = 1;
			this.btnClearTable.Size = new System.Drawing.Size(90, 59);
			this.btnClearTable.TabIndex = 44;
			this.btnClearTable.TabStop = false;
			this.btnClearTable.Tag = " ";
			this.btnClearTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnClearTable.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnClearTable.TipsForeColor = System.Drawing.Color.White;
			this.btnClearTable.TipsText = "";
			this.btnHistoryBill.BackColor = System.Drawing.Color.Transparent;
			this.btnHistoryBill.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnHistoryBill.BackgroundImage");
			this.btnHistoryBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnHistoryBill.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnHistoryBill.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnHistoryBill.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnHistoryBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnHistoryBill.BtnText = "历史账单";
			this.btnHistoryBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnHistoryBill.ConerRadius = 10;
			this.btnHistoryBill.CtlName = "all";
			this.btnHistoryBill.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHistoryBill.FillColor = System.Drawing.Color.Transparent;
			this.btnHistoryBill.ImgBtn_TransFillColor = true;
			this.btnHistoryBill.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnHistoryBill.IsAllowCheckd = false;
			this.btnHistoryBill.IsAllowShowRect = true;
			this.btnHistoryBill.IsChecked = false;
			this.btnHistoryBill.IsChecked_Tips = false;
			this.btnHistoryBill.IsClickCancel = true;
			this.btnHistoryBill.IsRadioButton = false;
			this.btnHistoryBill.IsRadius = true;
			this.btnHistoryBill.IsShowRect = false;
			this.btnHistoryBill.IsShowTips = false;
			this.btnHistoryBill.IsThemeButton = true;
			this.btnHistoryBill.Location = new System.Drawing.Point(377, 9);
			this.btnHistoryBill.Margin = new System.Windows.Forms.Padding(0);
			this.btnHistoryBill.Name = "btnHistoryBill";
			this.btnHistoryBill.RadioButtonGroup = "";
			this.btnHistoryBill.RectColor = System.Drawing.Color.Transparent;
			this.btnHistoryBill.RectWidth = 1;
			this.btnHistoryBill.Size = new System.Drawing.Size(100, 59);
			this.btnHistoryBill.TabIndex = 43;
			this.btnHistoryBill.TabStop = false;
			this.btnHistoryBill.Tag = " ";
			this.btnHistoryBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnHistoryBill.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnHistoryBill.TipsForeColor = System.Drawing.Color.White;
			this.btnHistoryBill.TipsText = "";
			this.btnTurnTable.BackColor = System.Drawing.Color.Transparent;
			this.btnTurnTable.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnTurnTable.BackgroundImage");
			this.btnTurnTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnTurnTable.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnTurnTable.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnTurnTable.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnTurnTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnTurnTable.BtnText = "转台";
			this.btnTurnTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnTurnTable.ConerRadius = 10;
			this.btnTurnTable.CtlName = "2";
			this.btnTurnTable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTurnTable.FillColor = System.Drawing.Color.Transparent;
			this.btnTurnTable.ImgBtn_TransFillColor = true;
			this.btnTurnTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnTurnTable.IsAllowCheckd = false;
			this.btnTurnTable.IsAllowShowRect = true;
			this.btnTurnTable.IsChecked = false;
			this.btnTurnTable.IsChecked_Tips = false;
			this.btnTurnTable.IsClickCancel = true;
			this.btnTurnTable.IsRadioButton = false;
			this.btnTurnTable.IsRadius = true;
			this.btnTurnTable.IsShowRect = false;
			this.btnTurnTable.IsShowTips = false;
			this.btnTurnTable.IsThemeButton = true;
			this.btnTurnTable.Location = new System.Drawing.Point(94, 9);
			this.btnTurnTable.Margin = new System.Windows.Forms.Padding(0);
			this.btnTurnTable.Name = "btnTurnTable";
			this.btnTurnTable.RadioButtonGroup = "";
			this.btnTurnTable.RectColor = System.Drawing.Color.Transparent;
			this.btnTurnTable.RectWidth = 1;
			this.btnTurnTable.Size = new System.Drawing.Size(90, 59);
			this.btnTurnTable.TabIndex = 42;
			this.btnTurnTable.TabStop = false;
			this.btnTurnTable.Tag = " ";
			this.btnTurnTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnTurnTable.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnTurnTable.TipsForeColor = System.Drawing.Color.White;
			this.btnTurnTable.TipsText = "";
			this.btnShareTable.BackColor = System.Drawing.Color.Transparent;
			this.btnShareTable.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnShareTable.BackgroundImage");
			this.btnShareTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnShareTable.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnShareTable.BtnFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnShareTable.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			this.btnShareTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnShareTable.BtnText = "拼台";
			this.btnShareTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnShareTable.ConerRadius = 10;
			this.btnShareTable.CtlName = "1";
			this.btnShareTable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnShareTable.FillColor = System.Drawing.Color.Transparent;
			this.btnShareTable.ImgBtn_TransFillColor = true;
			this.btnShareTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnShareTable.IsAllowCheckd = false;
			this.btnShareTable.IsAllowShowRect = true;
			this.btnShareTable.IsChecked = false;
			this.btnShareTable.IsChecked_Tips = false;
			this.btnShareTable.IsClickCancel = true;
			this.btnShareTable.IsRadioButton = false;
			this.btnShareTable.IsRadius = true;
			this.btnShareTable.IsShowRect = false;
			this.btnShareTable.IsShowTips = false;
			this.btnShareTable.IsThemeButton = true;
			this.btnShareTable.Location = new System.Drawing.Point(3, 9);
			this.btnShareTable.Margin = new System.Windows.Forms.Padding(0);
			this.btnShareTable.Name = "btnShareTable";
			this.btnShareTable.RadioButtonGroup = "";
			this.btnShareTable.RectColor = System.Drawing.Color.Transparent;
			this.btnShareTable.RectWidth = 1;
			this.btnShareTable.Size = new System.Drawing.Size(90, 59);
			this.btnShareTable.TabIndex = 41;
			this.btnShareTable.TabStop = false;
			this.btnShareTable.Tag = " ";
			this.btnShareTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
			this.btnShareTable.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnShareTable.TipsForeColor = System.Drawing.Color.White;
			this.btnShareTable.TipsText = "";
			this.pBody.Controls.Add(this.numberUpDownPages1);
			this.pBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pBody.Font = new System.Drawing.Font("宋体", 9f);
			this.pBody.HorizontalScrollbarBarColor = true;
			this.pBody.HorizontalScrollbarHighlightOnWheel = false;
			this.pBody.HorizontalScrollbarSize = 10;
			this.pBody.Location = new System.Drawing.Point(0, 62);
			this.pBody.Name = "pBody";
			this.pBody.Size = new System.Drawing.Size(943, 529);
			this.pBody.TabIndex = 17;
			this.pBody.UseCustomBackColor = true;
			this.pBody.UseCustomForeColor = true;
			this.pBody.VerticalScrollbarBarColor = true;
			this.pBody.VerticalScrollbarHighlightOnWheel = false;
			this.pBody.VerticalScrollbarSize = 10;
			this.numberUpDownPages1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.numberUpDownPages1.CurrPage = 99;
			this.numberUpDownPages1.EnableNext = false;
			this.numberUpDownPages1.EnablePre = true;
			this.numberUpDownPages1.Location = new System.Drawing.Point(659, 463);
			this.numberUpDownPages1.MaximumSize = new System.Drawing.Size(600, 300);
			this.numberUpDownPages1.MinimumSize = new System.Drawing.Size(0, 60);
			this.numberUpDownPages1.Name = "numberUpDownPages1";
			this.numberUpDownPages1.Size = new System.Drawing.Size(274, 60);
			this.numberUpDownPages1.TabIndex = 3;
			this.numberUpDownPages1.TotalPage = 99;
			this.numberUpDownPages1.Visible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			base.Controls.Add(this.pBody);
			base.Controls.Add(this.metroPanel7);
			base.Controls.Add(this.metroPanel1);
			base.Name = "TurnTableMain";
			base.Size = new System.Drawing.Size(943, 729);
			base.Load += new System.EventHandler(TurnTableMain_Load);
			this.metroPanel1.ResumeLayout(false);
			this.metroPanel4.ResumeLayout(false);
			this.pBig.ResumeLayout(false);
			this.metroPanel3.ResumeLayout(false);
			this.metroPanel7.ResumeLayout(false);
			this.metroPanel5.ResumeLayout(false);
			this.metroPanel5.PerformLayout();
			this.metroPanel2.ResumeLayout(false);
			this.metroPanel6.ResumeLayout(false);
			this.pBody.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
