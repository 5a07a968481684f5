/*
 * A stock-bill screen for one bill type. The left side pages through bills as cards, and the right
 * side shows the selected bill's goods lines, who made and audited it, and buttons to create,
 * copy, edit, delete, audit and print. On load the page size is worked out from the card panel's
 * height. GetCurrPageBillAsync then fetches a page on a worker task and rebuilds the cards on the
 * UI thread, and ShowBills clicks the first card so uc_UCClick loads its details into the grid.
 * _viewModel.RequestModel is the shared state sent to the service: it holds the page, the code
 * filter and the keys of the selected bill. The action buttons work on
 * _viewModel.CurrSelectedBillModel and currUC, and a create window that closes with OK reloads the
 * list from page 1.
 */
using Properties;
using belbebex.core.diagnostics;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosStock;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosStock.FrmInStorageBill;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosStock.FrmStockBill
{
	public class FrmStockBillIndex : BaseForm
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmStockBillIndex));

		/// <summary>
		/// Built for the same bill type as _viewModel; it does every fetch, detail lookup, audit,
		/// delete and print call.
		/// </summary>
		private StockService _service = null;

		/// <summary>
		/// Holds the bill type, the request model used for paging, search and selection keys, the
		/// current page's bills and the selected bill.
		/// </summary>
		private IndexViewModel _viewModel = null;

		/// <summary>
		/// Supplies the grid styles in SetTheme and the theme colour given to each bill card.
		/// </summary>
		private UCNormalTheme _themeInfo;

		/// <summary>
		/// The card last clicked; a successful audit updates its status badge directly.
		/// </summary>
		private UCBriefBill currUC = null;

		private IContainer components = null;

		private Panel pnlLeftTop;

		private Panel pnlLeftBottom;

		/// <summary>
		/// Holds one UCBriefBill card per bill on the current page; its height decides how many
		/// bills a page holds.
		/// </summary>
		private FlowLayoutPanel pnlLeftBody;

		private BtnEx btnEdit;

		private Panel pnlRightBody;

		private Panel pnlRightBottom;

		private BtnEx btnDel;

		private BtnEx btnReview;

		/// <summary>
		/// Bound to the selected bill's goods lines; the last row is left without a line number.
		/// </summary>
		private MetroGrid metroGrid1;
		/// <summary>
		/// Pager whose CurrPage is moved by hand in step with RequestModel.CurrPage.
		/// </summary>
		private NumberUpDownPages ucTurnPage;
		private LabelEx lblAuditTime;
		private LabelEx lblAuditEmpName;
		private LabelEx lblMakeTime;
		private LabelEx lblMakeEmpName;
		private BtnEx btnPrint;
		private BtnEx btnSearch;
		private RadiusTextBoxEx txtBillCode;
		private BtnEx btnCopy;
		/// <summary>
		/// The left side selects online bills and the right side selects drafts; LeftSelected is
		/// copied to _viewModel.IsOnline.
		/// </summary>
		private BtnExchange btnExchange;
		private SplitLine_H splitLine_H1;
		private LabelEx labelEx1;
		private BtnEx btnCreate;
		private DataGridViewTextBoxColumn clmIdx;
		private DataGridViewTextBoxColumn goodsname;
		private DataGridViewTextBoxColumn price;
		private DataGridViewTextBoxColumn quantity;
		private DataGridViewTextBoxColumn quantitypaldisplay;
		private DataGridViewTextBoxColumn amount;
		private DataGridViewTextBoxColumn id;
		private DataGridViewTextBoxColumn unitnamedisplay;

		public FrmStockBillIndex(StockBillType billType)
		{
			// Must run before SetBindEvent, which hooks events on the controls created here.
			InitializeComponent();
			// This is a static switch, so any control touched from a worker thread anywhere in the
			// process throws; GetCurrPageBillAsync therefore applies its results on the UI thread.
			Control.CheckForIllegalCrossThreadCalls = true;
			SetBindEvent();
			_service = new StockService(billType);
			_viewModel = new IndexViewModel(billType);
			// DoubleBuffered is protected on Panel, so it is set through reflection to stop the
			// card list painting piece by piece while it fills.
			typeof(Panel).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(pnlLeftBody, true, null);//开启双缓冲，解决先加载在展示问题
			_themeInfo = new UCNormalTheme(themeInfo.ThemeColor);
		}

		protected override void SetTheme()
		{
			base.SetTheme();
			// Only the white theme overrides the grid; otherwise the dark styles from
			// InitializeComponent stay. Alternating rows reuse the header style.
			if (_themeInfo.ThemeColor == "WhiteTheme")
			{
				metroGrid1.BackgroundColor = _themeInfo.BackcolorGrid;
				metroGrid1.RowHeadersDefaultCellStyle = null;
				metroGrid1.DefaultCellStyle = _themeInfo.DefaultCellStyle;
				metroGrid1.ColumnHeadersDefaultCellStyle = _themeInfo.HeaderDefaultCellStyle;
				metroGrid1.AlternatingRowsDefaultCellStyle = _themeInfo.HeaderDefaultCellStyle;
				btnExchange.ThemeColor = ThemeHelper.Str2ThemeColorEnum(_themeInfo.ThemeColor);
			}
		}

		public void FrmStockBillIndex_Load(object sender, EventArgs e)
		{
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}"
				, DateTime.Now
				, this.Handle.ToString()
				, this.Owner == null ? "NULL" : this.Owner.GetType().ToString()
				);

			// The title and each card's name come from the same bill-type lookup.
			posTopView1.toptitle.Text = _service.BaseStockService.GetBillName(_viewModel.BillType);
			// The same image is used for the up, down and normal states of the return button.
			posTopView1.btnReturn.BackgroundImageUp = (posTopView1.btnReturn.BackgroundImageDown = (posTopView1.btnReturn.BackgroundImage = Resources.新版报表返回));
			posTopView1.HiddenControl();           
			// Without this the grid would add columns for every property of the detail rows, not
			// only the designed ones.
			metroGrid1.AutoGenerateColumns = false;
			this.SetCtlVisible();
			// Assumes each card takes 116 px and subtracts the 10 px top padding, rounding up when
			// the leftover is more than half a card (58 px). Example: a height of 526 gives 516 /
			// 116 = 4 remainder 52, so the page size is 4; a height of 700 gives 5 remainder 110,
			// so it is 6.
			this._viewModel.RequestModel.PageSize = (pnlLeftBody.Height - 10) / 116;
            if ((pnlLeftBody.Height - 10) % 116 > 58)
            {
				_viewModel.RequestModel.PageSize++;
			}
			// A first load that finds no bills switches to the online list once, inside the
			// continuation.
			this.GetCurrPageBillAsync(true);

			// Set without waiting for the fetch; the designer starts the pager at 99.
			ucTurnPage.CurrPage = 1;
		}

		/// <summary>
		/// The column names match the Name values set in InitializeComponent. The early returns
		/// mean the delivery and YH types never get the Inventory or PAL changes below.
		/// </summary>
		private void SetCtlVisible()
		{
			if (_viewModel.BillType == StockBillType.PAL || _viewModel.BillType == StockBillType.Inventory)
			{
				// PAL and Inventory bills carry no price, so both money columns are hidden.
				metroGrid1.Columns["price"].Visible = false;
				metroGrid1.Columns["amount"].Visible = false;
			}
			if (_viewModel.BillType == StockBillType.Deliver_In_Storage || _viewModel.BillType == StockBillType.Deliver_Ex_Warehouse)
			{
				btnCopy.Visible = false;

			}

			// These three types relabel the price column and stop here.
			if (_viewModel.BillType == StockBillType.YH || _viewModel.BillType == StockBillType.Deliver_In_Storage || _viewModel.BillType == StockBillType.Deliver_Ex_Warehouse)
			{
				metroGrid1.Columns["price"].HeaderText = "配送价";
				return;
			}

			if (_viewModel.BillType == StockBillType.Inventory)
			{
				// Inventory relabels quantity and shows the extra profit-and-loss quantity column,
				// which is hidden by default.
				metroGrid1.Columns["quantity"].HeaderText = "实盘数量";
				metroGrid1.Columns["quantitypaldisplay"].Visible = true;
				return;
			}
			if (_viewModel.BillType == StockBillType.PAL)
			{
				metroGrid1.Columns["quantity"].HeaderText = "损溢数量";
			}
		}

		private void ShowBills()
		{
			// PageTotal is cast to int for the pager; it is expected to have been filled by
			// GetBills.
			ucTurnPage.TotalPage = (int)this._viewModel.RequestModel.PageTotal;
			foreach (BillModel item in this._viewModel.BillModelList)
			{
				UCBriefBill uCBriefBill = new UCBriefBill();
				uCBriefBill.ThemeColor = ThemeHelper.Str2ThemeColorEnum(_themeInfo.ThemeColor);
				uCBriefBill.BillDateTime = item.Bill.createtime.ToString("yyyy-MM-dd HH:mm");
				uCBriefBill.BillName = _service.BaseStockService.GetBillName(_viewModel.BillType);
				uCBriefBill.BillCode = item.Bill.code;
				uCBriefBill.DeliveryBranchName = _service.BaseStockService.GetDeliverSupplierName(item.Bill);
				// The stored numeric status is cast straight to the card's enum.
				uCBriefBill.BillStatus = (BillStatusEnum)item.Bill.status;
				// Each card is wired to the same handler; it is disposed on the next refresh, so
				// the subscription goes with it.
				uCBriefBill.UCClick += uc_UCClick;
				pnlLeftBody.Controls.Add(uCBriefBill);
			}
			// Checks and clicks the first card in code, so the right side is filled without user
			// input; with no cards nothing is selected.
			UCBriefBill uCBriefBill2 = pnlLeftBody.Controls.OfType<UCBriefBill>().FirstOrDefault();
			if (uCBriefBill2 != null)
			{
				uCBriefBill2.IsChecked = true;
				uc_UCClick(uCBriefBill2, null);
			}
		}

		private void uc_UCClick(object sender, EventArgs e)
		{
			// The card is kept even if the lookup below fails, so later audits still have a card
			// to update.
			currUC = (sender as UCBriefBill);
			try
			{
				_log.Info("点击了单据 " + currUC.BillCode);
				// Matches by bill code; if two bills on the page share a code, the first one wins.
				_viewModel.CurrSelectedBillModel = this._viewModel.BillModelList.Where((BillModel x) => x.BillCode == currUC.BillCode).FirstOrDefault();
				if (this._viewModel.CurrSelectedBillModel != null)
				{
					// GetBillDetails reads these four fields from the request model, so they must
					// be copied before the call.
					this._viewModel.RequestModel.status = this._viewModel.CurrSelectedBillModel.Bill.status;
					this._viewModel.RequestModel.currBillCode = this._viewModel.CurrSelectedBillModel.Bill.code;
					this._viewModel.RequestModel.localId = this._viewModel.CurrSelectedBillModel.Bill.localid;
					this._viewModel.RequestModel.remoteId = this._viewModel.CurrSelectedBillModel.Bill.orderid;
					// Delivery and purchase types also pass the bill model to the detail query;
					// the other types query with the request keys only.
					if (this._viewModel.BillType == StockBillType.Deliver_In_Storage || this._viewModel.BillType == StockBillType.Deliver_Ex_Warehouse || this._viewModel.BillType == StockBillType.Purchase || this._viewModel.BillType == StockBillType.Purchase_Return)
					{
						this._viewModel.CurrSelectedBillModel.GoodsDetails = this._service.GetBillDetails(_viewModel.RequestModel, this._viewModel.CurrSelectedBillModel);
					}
					else
					{
						this._viewModel.CurrSelectedBillModel.GoodsDetails = this._service.GetBillDetails(_viewModel.RequestModel, null);
					}
					// Clearing the source first forces a full rebind even when the same list
					// instance is set again, which also fires the renumbering handler.
					metroGrid1.DataSource = null;
					metroGrid1.DataSource = this._viewModel.CurrSelectedBillModel.GoodsDetails;
					this.ShowCurrBillInfo();
					// A bill with no goods lines triggers the delete prompt as soon as it is
					// selected.
					CheckBillEffect(_viewModel.CurrSelectedBillModel);
				}
			}
			catch (Exception exx)
			{
				_log.Error("点击单据 " + currUC.BillCode + " 异常", exx);
			}
		}

		/// <summary>
		/// Each label keeps its prefix and shows a value only if there is one: an empty name or
		/// DateTime.MinValue shows the prefix alone.
		/// </summary>
		private void ShowCurrBillInfo()
		{
			if (!string.IsNullOrEmpty(_viewModel.CurrSelectedBillModel.Bill.makeempname))
			{
				lblMakeEmpName.Text = "制单人：" + _viewModel.CurrSelectedBillModel.Bill.makeempname;
			}
			else
			{
				lblMakeEmpName.Text = "制单人：";
			}
			if (_viewModel.CurrSelectedBillModel.Bill.createtime != DateTime.MinValue)
			{
				lblMakeTime.Text = "制单时间：" + _viewModel.CurrSelectedBillModel.Bill.createtime.ToString("yyyy-MM-dd HH:mm");
			}
			else
			{
				lblMakeTime.Text = "制单时间：";
			}
			if (!string.IsNullOrEmpty(_viewModel.CurrSelectedBillModel.Bill.auditempname))
			{
				lblAuditEmpName.Text = "审核人：" + _viewModel.CurrSelectedBillModel.Bill.auditempname;
			}
			else
			{
				lblAuditEmpName.Text = "审核人：";
			}
			// The audit time is shown only when the bill also reports itself as reviewed.
			if (_viewModel.CurrSelectedBillModel.GetReviewed() && _viewModel.CurrSelectedBillModel.Bill.audittime != DateTime.MinValue)
			{
				lblAuditTime.Text = "审核时间：" + _viewModel.CurrSelectedBillModel.Bill.audittime.ToString("yyyy-MM-dd HH:mm");
			}
			else
			{
				lblAuditTime.Text = "审核时间：";
			}
		}

		private void SetBindEvent()
		{
			// InitializeComponent already adds this handler, so removing one copy first leaves
			// exactly one subscription and Load runs once.
			Load -= FrmStockBillIndex_Load;
			Load += FrmStockBillIndex_Load;
			btnExchange.SelectedChangedEvent += btnExchange_SelectedChangedEvent;
			btnCopy.BtnClick += btnCopy_BtnClick;
			btnCreate.BtnClick += btnCreate_BtnClick;
			btnDel.BtnClick += btnDel_BtnClick;
			btnEdit.BtnClick += btnEdit_BtnClick;
			btnPrint.BtnClick += btnPrint_BtnClick;
			btnReview.BtnClick += btnReview_BtnClick;
			btnSearch.BtnClick += btnSearch_BtnClick;
			txtBillCode.TextBoxKeyDown += txtBillCode_TextBoxKeyDown;
			ucTurnPage.NextPage_Click += ucTurnPage_NextPage_Click;
			ucTurnPage.PrePage_Click += ucTurnPage_PrePage_Click;
			posTopView1.btnReturn.Click += btnReturn_Click;
			// Numbers rows from 1 but skips the last row, which matches edit and copy dropping the
			// last detail entry. Example: 4 rows give 1, 2, 3 and a blank; with 0 rows the index
			// clamps to 0 and the loop body never runs.
			metroGrid1.DataBindingComplete += delegate (object sender, DataGridViewBindingCompleteEventArgs e)
			{
				int num = metroGrid1.Rows.Count - 1;
				if (num < 0)
				{
					num = 0;
				}
				foreach (DataGridViewRow item in (IEnumerable)metroGrid1.Rows)
				{
					if (item.Index != num)
					{
						item.Cells["clmIdx"].Value = item.Index + 1;
					}
				}
			};
		}

		private void btnExchange_SelectedChangedEvent(object sender, EventArgs e)
		{
			try
			{
				_log.Info("点击了切换按钮");
				BtnExchange btnExchange = sender as BtnExchange;
				// Switching lists restarts from page 1 with the row count reset, so the stale page
				// total is not reused.
				_viewModel.IsOnline = btnExchange.LeftSelected;
				_viewModel.RequestModel.CurrPage = 1;
				_viewModel.RequestModel.TotalRows = 0;
				ucTurnPage.CurrPage = 1;
				ucTurnPage.TotalPage = 1;
				GetCurrPageBillAsync();
			}
			catch (Exception ex)
			{
				_log.Error("切换在线/本地单据异常", ex);
			}
		}

		private void txtBillCode_TextBoxKeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the code box runs the same search as the button.
			if (e.KeyCode == Keys.Return)
			{
				btnSearch_BtnClick(btnSearch, null);
			}
		}

		private void btnReturn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ucTurnPage_PrePage_Click(object sender, EventArgs e)
		{
			// Both counters are moved together; nothing here checks the lower bound, so the
			// pager's own button state is relied on.
			ucTurnPage.CurrPage--;
			_viewModel.RequestModel.CurrPage--;
			GetCurrPageBillAsync();
		}

		private void Alert(string msg)
		{
			// The modal dialog is owned by this form and disposed after it closes.
			using (FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false))
			{
				frmNewConfirmDialog.SetInit(msg, false, false);
				frmNewConfirmDialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// The fetch runs on the thread pool and the continuation runs on the synchronization
		/// context captured at the call, so this must be called from the UI thread.
		/// </summary>
		private void GetCurrPageBillAsync(bool isFirstLoad = false)
		{
			TaskEx.LogExceptions(Task.Factory.StartNew(delegate
			{
				_viewModel.BillModelList = _service.GetBills(_viewModel.RequestModel);
			}).ContinueWith(delegate (Task x)
			{
				if (isFirstLoad)
				{
					// Only on first load: an empty draft list switches the toggle to online and
					// refetches through the toggle handler. That refetch is not a first load, so
					// the switch can happen only once.
					if (_viewModel.BillModelList.Count == 0)
					{
						btnExchange.LeftSelected = true;
						btnExchange_SelectedChangedEvent(btnExchange, null);
						return;
					}
				}
				// Control.Clear does not dispose the cards, so they are disposed here. A copied
				// list is iterated because disposing a child removes it from Controls.
				foreach (Control item in pnlLeftBody.Controls.Cast<Control>().ToList())
				{
					item.Dispose();
				}
				pnlLeftBody.Controls.Clear();
				metroGrid1.DataSource = null;
				if (_viewModel.BillModelList.Count > 0)
				{
					// The pager is shown only when there is more than one page; only ClearInfo
					// hides it again.
					if (_viewModel.RequestModel.PageTotal > 1 && !ucTurnPage.Visible)
					{
						ucTurnPage.Visible = true;
					}
					this.ShowBills();
				}
				else
				{
					ClearInfo();
				}
				// Focus returns to the code box so the next search can be typed at once.
				txtBillCode.Focus();
			}, TaskScheduler.FromCurrentSynchronizationContext()));
		}

		private void ClearInfo()
		{
			// Clears the selection, so the action buttons report that no bill is selected; the
			// grid was already emptied by the caller.
			ucTurnPage.Visible = false;
			lblAuditEmpName.Text = "审核人：";
			lblAuditTime.Text = "审核时间：";
			lblMakeEmpName.Text = "制单人：";
			lblMakeTime.Text = "制单时间：";
			this._viewModel.CurrSelectedBillModel = null;
		}

		private void ucTurnPage_NextPage_Click(object sender, EventArgs e)
		{
			ucTurnPage.CurrPage++;
			this._viewModel.RequestModel.CurrPage++;
			GetCurrPageBillAsync();
		}

		/// <summary>
		/// A blank or whitespace-only box sets the filter to null, which searches all bills; any
		/// search restarts at page 1.
		/// </summary>
		private void btnSearch_BtnClick(object sender, EventArgs e)
		{
			try
			{
				_log.Info("点击查询按钮");
				if (string.IsNullOrEmpty(txtBillCode.Text.Trim()))
				{
					_viewModel.RequestModel.codeLike = null;
				}
				else
				{
					this._viewModel.RequestModel.codeLike = txtBillCode.Text.Trim();
				}
				this._viewModel.RequestModel.CurrPage = 1;
				ucTurnPage.CurrPage = 1;
				GetCurrPageBillAsync();
			}
			catch (Exception ex)
			{
				_log.Error("点击查询异常", ex);
			}
		}

		/// <summary>
		/// Both a selected bill and a clicked card are needed, because a successful audit updates
		/// the card.
		/// </summary>
		private void btnReview_BtnClick(object sender, EventArgs e)
		{
			if (this._viewModel.CurrSelectedBillModel != null && currUC != null)
			{
				try
				{
					if (!CheckBillEffect(_viewModel.CurrSelectedBillModel))
					{
						return;
					}
					_log.Info("点击审核 " + _viewModel.CurrSelectedBillModel.BillCode);
					// An empty return string means success; any other text is the error message
					// and is shown as is.
					string text = _service.ReviewBill(this._viewModel.CurrSelectedBillModel);
					if (string.IsNullOrEmpty(text))
					{
						// The card and the bill are updated locally instead of refetching the
						// page.
						currUC.BillStatus = BillStatusEnum.Submited;
						currUC.Invalidate();
						UpdateBillAfterAudited();
						ShowCurrBillInfo();
						this.Alert("审核成功");
					}
					else
					{
						this.Alert(text);
					}
				}
				catch (Exception ex)
				{
					_log.Error("审核单据" + this._viewModel.CurrSelectedBillModel.BillCode + "出错", ex);
				}
			}
			else
			{
				Alert("未选择任何单据");
			}
		}

		/// <summary>
		/// Status 5 is neither 0 nor 9, so edit and delete refuse the bill once it is marked
		/// audited here.
		/// </summary>
		private void UpdateBillAfterAudited()
		{
			_viewModel.CurrSelectedBillModel.Bill.audittime = DateTime.Now;
			_viewModel.CurrSelectedBillModel.Bill.auditempid = CurrUserLogin.CurrentUserRight.CashierID;
			_viewModel.CurrSelectedBillModel.Bill.auditempname = CurrUserLogin.CurrentUserRight.CashierName;
			_viewModel.CurrSelectedBillModel.Bill.status = 5;
		}

		private void btnPrint_BtnClick(object sender, EventArgs e)
		{
			if (this._viewModel.CurrSelectedBillModel != null)
			{
				if (!CheckBillEffect(_viewModel.CurrSelectedBillModel))
				{
					return;
				}
				// Printing runs through the delegate's BeginInvoke on a pool thread so the UI is
				// not blocked; the result is not collected.
				new Action(delegate
				{
					_service.PrintBill(_viewModel.CurrSelectedBillModel);
				}).BeginInvoke(null, null);
			}
		}

        private void btnEdit_BtnClick(object sender, EventArgs e)
		{
			if (this._viewModel.CurrSelectedBillModel != null)
			{
				try
				{
					_log.Info("点击了编辑单据" + _viewModel.CurrSelectedBillModel.BillCode);
					if (!CheckBillEffect(_viewModel.CurrSelectedBillModel))
					{
						return;
					}
					// Only bills with status 9 or 0 can be edited; the same test guards delete.
					if (this._viewModel.CurrSelectedBillModel.Bill.status == 9 || this._viewModel.CurrSelectedBillModel.Bill.status == 0)
					{
						CreateViewModel createViewModel = new CreateViewModel(_viewModel.BillType);
						createViewModel.IsCreate = false;
						createViewModel.IsCopy = false;
						createViewModel.psBranchName = _viewModel.CurrSelectedBillModel.Bill.deliverybranchname;
						createViewModel.psBranchId = _viewModel.CurrSelectedBillModel.Bill.deliverybranchid;
						createViewModel.branchId = CurrUserLogin.BranchId;
						// The bill and its lines are cloned through JSON so the edit window does
						// not change the list's copy before it is saved. The lines are cloned
						// separately from the bill.
						createViewModel.BillModel = JsonUtil.CloneObj(_viewModel.CurrSelectedBillModel);
						createViewModel.BillModel.GoodsDetails = JsonUtil.CloneList(_viewModel.CurrSelectedBillModel.GoodsDetails);
						if (createViewModel.BillModel.GoodsDetails.Count > 0)
						{
							// The last detail entry is dropped, the same one the grid leaves
							// unnumbered.
							createViewModel.BillModel.GoodsDetails.RemoveAt(createViewModel.BillModel.GoodsDetails.Count - 1);
						}
						OpenCreateWindow(createViewModel);
					}
					else
					{
						Alert("此单据已审核，不支持修改。");
					}
				}
				catch (Exception ex)
				{
					_log.Error("编辑单据" + this._viewModel.CurrSelectedBillModel.BillCode + "异常", ex);
				}
			}
			else
			{
				Alert("未选择任何单据");
			}
		}

		/// <summary>
		/// Returns true if the bill has goods lines. With none it offers to delete the bill,
		/// refreshes on success, and returns false either way so the calling action stops.
		/// </summary>
		private bool CheckBillEffect(BillModel billModel)
		{
			if (billModel.GoodsDetails.Count == 0)
			{
				if (FrmHelper.ShowCancelOkDialog(this, "单据上商品已经被删除，此单据无效，是否删除此单据") == DialogResult.OK)
				{
					string msg = _service.DeleteBill(billModel);
					if (!string.IsNullOrEmpty(msg))
					{
						Alert(msg);
					}
					else
					{
						GetCurrPageBillAsync();
						Alert("单据删除成功");
                    }
				}
				return false;
			}
			return true;
		}

		private void btnDel_BtnClick(object sender, EventArgs e)
		{
			try
			{
				if (this._viewModel.CurrSelectedBillModel == null)
				{
					Alert("未选择任何单据");
					return;
				}
				// Uses the same status 9 or 0 rule as edit, so bills marked audited cannot be
				// deleted.
				if (this._viewModel.CurrSelectedBillModel.Bill.status != 9 && this._viewModel.CurrSelectedBillModel.Bill.status != 0)
				{
					Alert("已审核单据不可以删除");
					return;
				}
                if (FrmHelper.ShowCancelOkDialog(this, "确认删除该单据？") == DialogResult.OK)
                {
					_log.Info("点击了删除单据" + _viewModel.CurrSelectedBillModel.BillCode);
					string msg = _service.DeleteBill(_viewModel.CurrSelectedBillModel);
					if (!string.IsNullOrEmpty(msg))
					{
						Alert(msg);
					}
					else
					{
						// The refresh is only started here; the success alert can appear before
						// the new page arrives.
						GetCurrPageBillAsync();
						Alert("单据删除成功");
					}
				}
			}
			catch (Exception ex)
			{
				_log.Error("点击删除单据" + this._viewModel.CurrSelectedBillModel.BillCode + "异常", ex);
			}
		}

		private void btnCreate_BtnClick(object sender, EventArgs e)
		{
			try
			{
				_log.Info("点击了新增");
				RespSelectModel respSelectModel = new RespSelectModel(_viewModel.BillType);
				CreateViewModel createViewModel = new CreateViewModel(_viewModel.BillType);
				// The default bill is built from an empty selection; its branch and supplier are
				// overwritten below once the user has chosen.
				createViewModel.BillModel.Bill = _service.GetDefaultCreateBill(respSelectModel);
				createViewModel.IsCreate = true;
				createViewModel.IsCopy = false;
				bool flag = true;
				// Inventory and PAL bills skip the branch or supplier picker; every other type
				// must confirm it or nothing opens.
				if (_viewModel.BillType != StockBillType.Inventory && _viewModel.BillType != StockBillType.PAL)
				{
					using (FrmSelectList frmSelectList = new FrmSelectList(_viewModel.BoxDataType, _viewModel.BillType))
					{
						if (frmSelectList.ShowDialog(this) == DialogResult.OK)
						{
							// An OK with no returned selection keeps the default selection model.
							if (frmSelectList.ReturnSelectModel != null)
							{
								frmSelectList.ReturnSelectModel.BillType = _viewModel.BillType;
								respSelectModel = frmSelectList.ReturnSelectModel;
							}
						}
						else
						{
							// On cancel the model is still filled in, but the create window is not
							// opened.
							flag = false;
						}
					}
				}
				createViewModel.branchId = CurrUserLogin.BranchId;
				createViewModel.psBranchName = respSelectModel.BranchName;
				createViewModel.psBranchId = respSelectModel.BranchId;
				createViewModel.BillModel.Bill.deliverybranchid = respSelectModel.BranchId;
				createViewModel.BillModel.Bill.deliverybranchname = respSelectModel.BranchName;
				createViewModel.BillModel.Bill.suppliername = respSelectModel.SupplierName;
				createViewModel.BillModel.Bill.supplierid = respSelectModel.SupplierId;
				if (flag)
				{
					OpenCreateWindow(createViewModel);
				}
			}
			catch (Exception ex)
			{
				_log.Error("点击新增异常", ex);
			}
		}

		private void OpenCreateWindow(CreateViewModel createViewModel)
		{
			Form form = null;
			// Delivery inbound bills have their own create form; every other type shares
			// FrmStockBillCreate.
			if (_viewModel.BillType == StockBillType.Deliver_In_Storage)
			{
				form = new FrmInStorageCreate(createViewModel);
			}
			else
			{
				form = new FrmStockBillCreate(createViewModel);
			}
			// The list reloads only when the window closes with OK; the window is disposed in
			// either case.
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				RefreshWindow();
			}
			form.Dispose();
		}

		private void RefreshWindow()
		{
			_viewModel.RequestModel.CurrPage = 1;
			// Resets to page 1 and clears the filter with an empty string, where a blank search
			// uses null.
			_viewModel.RequestModel.codeLike = "";
			txtBillCode.Text = "";
			GetCurrPageBillAsync();
		}

		private void btnCopy_BtnClick(object sender, EventArgs e)
		{
			if (_viewModel.CurrSelectedBillModel != null)
			{
				try
				{
					if (!CheckBillEffect(_viewModel.CurrSelectedBillModel))
					{
						return;
					}
					// The copy gets a new default header built from the source bill's branch and
					// supplier, plus a cloned set of its lines minus the last entry. Delivery
					// types hide this button in SetCtlVisible.
					CreateViewModel createViewModel = new CreateViewModel(_viewModel.BillType);
					createViewModel.psBranchName = _viewModel.CurrSelectedBillModel.Bill.deliverybranchname;
					createViewModel.psBranchId = _viewModel.CurrSelectedBillModel.Bill.deliverybranchid;
					createViewModel.branchId = CurrUserLogin.BranchId;
					createViewModel.IsCopy = true;
					createViewModel.IsCreate = false;
					RespSelectModel respSelectModel = new RespSelectModel(_viewModel.BillType);
					respSelectModel.BranchId = createViewModel.psBranchId;
					respSelectModel.BranchName = createViewModel.psBranchName;
					respSelectModel.SupplierId = _viewModel.CurrSelectedBillModel.Bill.supplierid;
					respSelectModel.SupplierName = _viewModel.CurrSelectedBillModel.Bill.suppliername;
					createViewModel.BillModel.Bill = _service.GetDefaultCreateBill(respSelectModel);
					createViewModel.BillModel.GoodsDetails = JsonUtil.CloneList(_viewModel.CurrSelectedBillModel.GoodsDetails);
					int count = createViewModel.BillModel.GoodsDetails.Count;
					if (count > 0)
					{
						createViewModel.BillModel.GoodsDetails.RemoveAt(count - 1);
					}
					OpenCreateWindow(createViewModel);
				}
				catch (Exception ex)
				{
					_log.Error("复制单据" + this._viewModel.CurrSelectedBillModel.BillCode + "异常", ex);
				}
			}
			else
			{
				Alert("未选择任何单据");
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// 33554432 is 0x02000000, WS_EX_COMPOSITED, which makes the window and its
				// children paint double-buffered to reduce flicker.
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposes the current bill cards before the designer components and the base
				// form.
				foreach (Control item in pnlLeftBody.Controls.Cast<Control>().ToList())
				{
					item.Dispose();
				}
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer layout. pnlBody, cbBody, cbLeft, splitLine_V1, pnlTop and posTopView1 are not
        /// declared in this class and come from BaseForm. The grid columns bind by DataPropertyName
        /// to the detail row properties, and their Name values are the keys used in SetCtlVisible
        /// and in the renumbering handler.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStockBillIndex));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlLeftBottom = new System.Windows.Forms.Panel();
			this.ucTurnPage = new belbebex.wpos.App.Components.PosTrade.View.NumberUpDownPages();
			this.pnlLeftTop = new System.Windows.Forms.Panel();
			this.splitLine_H1 = new belbebex.pos.ui.UserControls.SplitLine_H();
			this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
			this.btnExchange = new belbebex.pos.ui.Controls.BtnExchange();
			this.btnCreate = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnSearch = new belbebex.pos.ui.UserControls.BtnEx();
			this.txtBillCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
			this.pnlLeftBody = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlRightBottom = new System.Windows.Forms.Panel();
			this.btnCopy = new belbebex.pos.ui.UserControls.BtnEx();
			this.lblAuditTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
			this.lblAuditEmpName = new belbebex.pos.ui.Controls.LabelEx(this.components);
			this.lblMakeTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
			this.lblMakeEmpName = new belbebex.pos.ui.Controls.LabelEx(this.components);
			this.btnDel = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnReview = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnPrint = new belbebex.pos.ui.UserControls.BtnEx();
			this.btnEdit = new belbebex.pos.ui.UserControls.BtnEx();
			this.pnlRightBody = new System.Windows.Forms.Panel();
			this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
			this.clmIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.goodsname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.quantitypaldisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.unitnamedisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlBody.SuspendLayout();
			this.cbBody.SuspendLayout();
			this.cbLeft.SuspendLayout();
			this.pnlLeftBottom.SuspendLayout();
			this.pnlLeftTop.SuspendLayout();
			this.pnlRightBottom.SuspendLayout();
			this.pnlRightBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlBody
			// 
			this.pnlBody.Location = new System.Drawing.Point(8, 0);
			this.pnlBody.Size = new System.Drawing.Size(1008, 713);
			// 
			// cbBody
			// 
			this.cbBody.Controls.Add(this.pnlRightBody);
			this.cbBody.Controls.Add(this.pnlRightBottom);
			this.cbBody.Location = new System.Drawing.Point(475, 0);
			this.cbBody.Size = new System.Drawing.Size(533, 713);
			// 
			// splitLine_V1
			// 
			this.splitLine_V1.Location = new System.Drawing.Point(465, 0);
			this.splitLine_V1.Size = new System.Drawing.Size(10, 713);
			// 
			// cbLeft
			// 
			this.cbLeft.Controls.Add(this.pnlLeftBody);
			this.cbLeft.Controls.Add(this.pnlLeftTop);
			this.cbLeft.Controls.Add(this.pnlLeftBottom);
			this.cbLeft.Size = new System.Drawing.Size(465, 713);
			// 
			// pnlTop
			// 
			this.pnlTop.Size = new System.Drawing.Size(1008, 0);
			this.pnlTop.Visible = false;
			// 
			// pnlLeftBottom
			// 
			this.pnlLeftBottom.Controls.Add(this.ucTurnPage);
			this.pnlLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlLeftBottom.Location = new System.Drawing.Point(0, 653);
			this.pnlLeftBottom.Name = "pnlLeftBottom";
			this.pnlLeftBottom.Size = new System.Drawing.Size(465, 60);
			this.pnlLeftBottom.TabIndex = 4;
			// 
			// ucTurnPage
			// 
			this.ucTurnPage.CurrPage = 99;
			this.ucTurnPage.Dock = System.Windows.Forms.DockStyle.Right;
			this.ucTurnPage.EnableNext = false;
			this.ucTurnPage.EnablePre = true;
			this.ucTurnPage.Location = new System.Drawing.Point(285, 0);
			this.ucTurnPage.MaximumSize = new System.Drawing.Size(600, 300);
			this.ucTurnPage.MinimumSize = new System.Drawing.Size(0, 60);
			this.ucTurnPage.Name = "ucTurnPage";
			this.ucTurnPage.Size = new System.Drawing.Size(180, 60);
			this.ucTurnPage.TabIndex = 0;
			this.ucTurnPage.TotalPage = 99;
			this.ucTurnPage.Visible = false;
			// 
			// pnlLeftTop
			// 
			this.pnlLeftTop.Controls.Add(this.splitLine_H1);
			this.pnlLeftTop.Controls.Add(this.labelEx1);
			this.pnlLeftTop.Controls.Add(this.btnExchange);
			this.pnlLeftTop.Controls.Add(this.btnCreate);
			this.pnlLeftTop.Controls.Add(this.btnSearch);
			this.pnlLeftTop.Controls.Add(this.txtBillCode);
			this.pnlLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlLeftTop.Location = new System.Drawing.Point(0, 0);
			this.pnlLeftTop.Name = "pnlLeftTop";
			this.pnlLeftTop.Size = new System.Drawing.Size(465, 127);
			this.pnlLeftTop.TabIndex = 5;
			// 
			// splitLine_H1
			// 
			this.splitLine_H1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.splitLine_H1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitLine_H1.Location = new System.Drawing.Point(0, 126);
			this.splitLine_H1.Name = "splitLine_H1";
			this.splitLine_H1.Size = new System.Drawing.Size(465, 1);
			this.splitLine_H1.TabIndex = 15;
			this.splitLine_H1.TabStop = false;
			this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			// 
			// labelEx1
			// 
			this.labelEx1.AutoSize = true;
			this.labelEx1.BackColor = System.Drawing.Color.Transparent;
			this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 15F);
			this.labelEx1.FontSize = 15;
			this.labelEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
			this.labelEx1.IsBold = false;
			this.labelEx1.IsThemeTxt = true;
			this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 15F);
			this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
			this.labelEx1.Location = new System.Drawing.Point(32, 17);
			this.labelEx1.Name = "labelEx1";
			this.labelEx1.Size = new System.Drawing.Size(92, 27);
			this.labelEx1.TabIndex = 4;
			this.labelEx1.Text = "单据列表";
			this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			// 
			// btnExchange
			// 
			this.btnExchange.BackColorDefault = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
			this.btnExchange.BackColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
			this.btnExchange.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(196)))), ((int)(((byte)(224)))));
			this.btnExchange.BorderWidth = 1;
			this.btnExchange.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExchange.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.btnExchange.ForeColor = System.Drawing.Color.DarkGray;
			this.btnExchange.ForeColorSelected = System.Drawing.Color.White;
			this.btnExchange.IsApplyTheme = true;
			this.btnExchange.IsShowArc = true;
			this.btnExchange.IsShowBorder = false;
			this.btnExchange.LeftSelected = false;
			this.btnExchange.LeftText = "在线";
			this.btnExchange.Location = new System.Drawing.Point(315, 70);
			this.btnExchange.Name = "btnExchange";
			this.btnExchange.RadiusWidth = 10;
			this.btnExchange.RightSelected = true;
			this.btnExchange.RightText = "草稿";
			this.btnExchange.SelectedBtn = belbebex.pos.ui.Controls.SelectedBtnEnum.Left;
			this.btnExchange.Size = new System.Drawing.Size(128, 45);
			this.btnExchange.TabIndex = 14;
			this.btnExchange.Text = "btnExchange1";
			this.btnExchange.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			// 
			// btnCreate
			// 
			this.btnCreate.BackColor = System.Drawing.Color.Transparent;
			this.btnCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCreate.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnCreate.BtnFont = new System.Drawing.Font("微软雅黑", 13F);
			this.btnCreate.BtnForeColor = System.Drawing.Color.White;
			this.btnCreate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnCreate.BtnText = "新增";
			this.btnCreate.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
			this.btnCreate.ConerRadius = 10;
			this.btnCreate.CtlName = null;
			this.btnCreate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCreate.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
			this.btnCreate.ImgBtn_TransFillColor = true;
			this.btnCreate.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCreate.IsAllowCheckd = false;
			this.btnCreate.IsAllowShowRect = true;
			this.btnCreate.IsChecked = false;
			this.btnCreate.IsChecked_Tips = false;
			this.btnCreate.IsClickCancel = true;
			this.btnCreate.IsRadioButton = false;
			this.btnCreate.IsRadius = true;
			this.btnCreate.IsShowRect = false;
			this.btnCreate.IsShowTips = false;
			this.btnCreate.IsThemeButton = true;
			this.btnCreate.Location = new System.Drawing.Point(315, 6);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.RadioButtonGroup = "";
			this.btnCreate.RectColor = System.Drawing.Color.Transparent;
			this.btnCreate.RectWidth = 1;
			this.btnCreate.Size = new System.Drawing.Size(128, 45);
			this.btnCreate.TabIndex = 5;
			this.btnCreate.TabStop = false;
			this.btnCreate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.btnCreate.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnCreate.TipsForeColor = System.Drawing.Color.White;
			this.btnCreate.TipsText = "";
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
			this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSearch.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnSearch.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSearch.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
			this.btnSearch.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnSearch.BtnText = "查询";
			this.btnSearch.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnSearch.ConerRadius = 15;
			this.btnSearch.CtlName = null;
			this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSearch.FillColor = System.Drawing.Color.Transparent;
			this.btnSearch.ImgBtn_TransFillColor = true;
			this.btnSearch.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSearch.IsAllowCheckd = false;
			this.btnSearch.IsAllowShowRect = true;
			this.btnSearch.IsChecked = false;
			this.btnSearch.IsChecked_Tips = false;
			this.btnSearch.IsClickCancel = true;
			this.btnSearch.IsRadioButton = false;
			this.btnSearch.IsRadius = true;
			this.btnSearch.IsShowRect = false;
			this.btnSearch.IsShowTips = false;
			this.btnSearch.IsThemeButton = true;
			this.btnSearch.Location = new System.Drawing.Point(209, 65);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.RadioButtonGroup = "";
			this.btnSearch.RectColor = System.Drawing.Color.Transparent;
			this.btnSearch.RectWidth = 1;
			this.btnSearch.Size = new System.Drawing.Size(88, 55);
			this.btnSearch.TabIndex = 11;
			this.btnSearch.TabStop = false;
			this.btnSearch.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.btnSearch.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnSearch.TipsForeColor = System.Drawing.Color.White;
			this.btnSearch.TipsText = "";
			// 
			// txtBillCode
			// 
			this.txtBillCode.BackColor = System.Drawing.Color.Transparent;
			this.txtBillCode.ConerRadius = 10;
			this.txtBillCode.DecimalPlaces = 2;
			this.txtBillCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
			this.txtBillCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
			this.txtBillCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
			this.txtBillCode.IconText = null;
			this.txtBillCode.IsAllowShowRect = true;
			this.txtBillCode.IsGoodSearch = false;
			this.txtBillCode.IsNegatice = false;
			this.txtBillCode.IsRadius = true;
			this.txtBillCode.IsShowIcon = false;
			this.txtBillCode.IsShowRect = true;
			this.txtBillCode.IsThemeTxt = true;
			this.txtBillCode.Location = new System.Drawing.Point(26, 70);
			this.txtBillCode.MaxLength = 32767;
			this.txtBillCode.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtBillCode.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
			this.txtBillCode.Name = "txtBillCode";
			this.txtBillCode.Padding = new System.Windows.Forms.Padding(5);
			this.txtBillCode.PasswordChar = '\0';
			this.txtBillCode.PromptColor = System.Drawing.Color.Gray;
			this.txtBillCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtBillCode.PromptText = "请输入检索条件";
			this.txtBillCode.ReadOnly = false;
			this.txtBillCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
			this.txtBillCode.RectWidth = 1;
			this.txtBillCode.SelectionStart = 0;
			this.txtBillCode.Size = new System.Drawing.Size(172, 45);
			this.txtBillCode.TabIndex = 10;
			this.txtBillCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.txtBillCode.TxtContent = "";
			this.txtBillCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
			this.txtBillCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
			this.txtBillCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
			// 
			// pnlLeftBody
			// 
			this.pnlLeftBody.AutoScroll = true;
			this.pnlLeftBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLeftBody.Location = new System.Drawing.Point(0, 127);
			this.pnlLeftBody.Name = "pnlLeftBody";
			this.pnlLeftBody.Padding = new System.Windows.Forms.Padding(20, 10, 0, 0);
			this.pnlLeftBody.Size = new System.Drawing.Size(465, 526);
			this.pnlLeftBody.TabIndex = 6;
			// 
			// pnlRightBottom
			// 
			this.pnlRightBottom.Controls.Add(this.btnCopy);
			this.pnlRightBottom.Controls.Add(this.lblAuditTime);
			this.pnlRightBottom.Controls.Add(this.lblAuditEmpName);
			this.pnlRightBottom.Controls.Add(this.lblMakeTime);
			this.pnlRightBottom.Controls.Add(this.lblMakeEmpName);
			this.pnlRightBottom.Controls.Add(this.btnDel);
			this.pnlRightBottom.Controls.Add(this.btnReview);
			this.pnlRightBottom.Controls.Add(this.btnPrint);
			this.pnlRightBottom.Controls.Add(this.btnEdit);
			this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlRightBottom.Location = new System.Drawing.Point(0, 542);
			this.pnlRightBottom.Name = "pnlRightBottom";
			this.pnlRightBottom.Size = new System.Drawing.Size(533, 171);
			this.pnlRightBottom.TabIndex = 0;
			// 
			// btnCopy
			// 
			this.btnCopy.BackColor = System.Drawing.Color.Transparent;
			this.btnCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.BackgroundImage")));
			this.btnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCopy.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnCopy.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
			this.btnCopy.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
			this.btnCopy.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnCopy.BtnText = "复制";
			this.btnCopy.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnCopy.ConerRadius = 15;
			this.btnCopy.CtlName = null;
			this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCopy.FillColor = System.Drawing.Color.Transparent;
			this.btnCopy.ImgBtn_TransFillColor = true;
			this.btnCopy.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCopy.IsAllowCheckd = false;
			this.btnCopy.IsAllowShowRect = true;
			this.btnCopy.IsChecked = false;
			this.btnCopy.IsChecked_Tips = false;
			this.btnCopy.IsClickCancel = true;
			this.btnCopy.IsRadioButton = false;
			this.btnCopy.IsRadius = true;
			this.btnCopy.IsShowRect = false;
			this.btnCopy.IsShowTips = false;
			this.btnCopy.IsThemeButton = true;
			this.btnCopy.Location = new System.Drawing.Point(407, 108);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.RadioButtonGroup = "";
			this.btnCopy.RectColor = System.Drawing.Color.Transparent;
			this.btnCopy.RectWidth = 1;
			this.btnCopy.Size = new System.Drawing.Size(90, 55);
			this.btnCopy.TabIndex = 17;
			this.btnCopy.TabStop = false;
			this.btnCopy.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.btnCopy.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnCopy.TipsForeColor = System.Drawing.Color.White;
			this.btnCopy.TipsText = "";
			// 
			// lblAuditTime
			// 
			this.lblAuditTime.AutoSize = true;
			this.lblAuditTime.BackColor = System.Drawing.Color.Transparent;
			this.lblAuditTime.Font = new System.Drawing.Font("微软雅黑", 14F);
			this.lblAuditTime.FontSize = 14;
			this.lblAuditTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
			this.lblAuditTime.IsBold = false;
			this.lblAuditTime.IsThemeTxt = true;
			this.lblAuditTime.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
			this.lblAuditTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
			this.lblAuditTime.Location = new System.Drawing.Point(248, 56);
			this.lblAuditTime.Name = "lblAuditTime";
			this.lblAuditTime.Size = new System.Drawing.Size(107, 25);
			this.lblAuditTime.TabIndex = 16;
			this.lblAuditTime.Text = "审核时间：";
			this.lblAuditTime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			// 
			// lblAuditEmpName
			// 
			this.lblAuditEmpName.AutoSize = true;
			this.lblAuditEmpName.BackColor = System.Drawing.Color.Transparent;
			this.lblAuditEmpName.Font = new System.Drawing.Font("微软雅黑", 14F);
			this.lblAuditEmpName.FontSize = 14;
			this.lblAuditEmpName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
			this.lblAuditEmpName.IsBold = false;
			this.lblAuditEmpName.IsThemeTxt = true;
			this.lblAuditEmpName.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
			this.lblAuditEmpName.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
			this.lblAuditEmpName.Location = new System.Drawing.Point(29, 56);
			this.lblAuditEmpName.Name = "lblAuditEmpName";
			this.lblAuditEmpName.Size = new System.Drawing.Size(88, 25);
			this.lblAuditEmpName.TabIndex = 15;
			this.lblAuditEmpName.Text = "审核人：";
			this.lblAuditEmpName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			// 
			// lblMakeTime
			// 
			this.lblMakeTime.AutoSize = true;
			this.lblMakeTime.BackColor = System.Drawing.Color.Transparent;
			this.lblMakeTime.Font = new System.Drawing.Font("微软雅黑", 14F);
			this.lblMakeTime.FontSize = 14;
			this.lblMakeTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
			this.lblMakeTime.IsBold = false;
			this.lblMakeTime.IsThemeTxt = true;
			this.lblMakeTime.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
			this.lblMakeTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
			this.lblMakeTime.Location = new System.Drawing.Point(248, 11);
			this.lblMakeTime.Name = "lblMakeTime";
			this.lblMakeTime.Size = new System.Drawing.Size(107, 25);
			this.lblMakeTime.TabIndex = 14;
			this.lblMakeTime.Text = "制单时间：";
			this.lblMakeTime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			// 
			// lblMakeEmpName
			// 
			this.lblMakeEmpName.AutoSize = true;
			this.lblMakeEmpName.BackColor = System.Drawing.Color.Transparent;
			this.lblMakeEmpName.Font = new System.Drawing.Font("微软雅黑", 14F);
			this.lblMakeEmpName.FontSize = 14;
			this.lblMakeEmpName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
			this.lblMakeEmpName.IsBold = false;
			this.lblMakeEmpName.IsThemeTxt = true;
			this.lblMakeEmpName.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
			this.lblMakeEmpName.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
			this.lblMakeEmpName.Location = new System.Drawing.Point(29, 11);
			this.lblMakeEmpName.Name = "lblMakeEmpName";
			this.lblMakeEmpName.Size = new System.Drawing.Size(88, 25);
			this.lblMakeEmpName.TabIndex = 13;
			this.lblMakeEmpName.Text = "制单人：";
			this.lblMakeEmpName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			// 
			// btnDel
			// 
			this.btnDel.BackColor = System.Drawing.Color.Transparent;
			this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
			this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnDel.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnDel.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
			this.btnDel.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
			this.btnDel.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnDel.BtnText = "删除";
			this.btnDel.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnDel.ConerRadius = 15;
			this.btnDel.CtlName = null;
			this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDel.FillColor = System.Drawing.Color.Transparent;
			this.btnDel.ImgBtn_TransFillColor = true;
			this.btnDel.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnDel.IsAllowCheckd = false;
			this.btnDel.IsAllowShowRect = true;
			this.btnDel.IsChecked = false;
			this.btnDel.IsChecked_Tips = false;
			this.btnDel.IsClickCancel = true;
			this.btnDel.IsRadioButton = false;
			this.btnDel.IsRadius = true;
			this.btnDel.IsShowRect = false;
			this.btnDel.IsShowTips = false;
			this.btnDel.IsThemeButton = true;
			this.btnDel.Location = new System.Drawing.Point(307, 108);
			this.btnDel.Name = "btnDel";
			this.btnDel.RadioButtonGroup = "";
			this.btnDel.RectColor = System.Drawing.Color.Transparent;
			this.btnDel.RectWidth = 1;
			this.btnDel.Size = new System.Drawing.Size(90, 55);
			this.btnDel.TabIndex = 12;
			this.btnDel.TabStop = false;
			this.btnDel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.btnDel.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnDel.TipsForeColor = System.Drawing.Color.White;
			this.btnDel.TipsText = "";
			// 
			// btnReview
			// 
			this.btnReview.BackColor = System.Drawing.Color.Transparent;
			this.btnReview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReview.BackgroundImage")));
			this.btnReview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnReview.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnReview.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
			this.btnReview.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
			this.btnReview.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnReview.BtnText = "审核";
			this.btnReview.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnReview.ConerRadius = 15;
			this.btnReview.CtlName = null;
			this.btnReview.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnReview.FillColor = System.Drawing.Color.Transparent;
			this.btnReview.ImgBtn_TransFillColor = true;
			this.btnReview.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnReview.IsAllowCheckd = false;
			this.btnReview.IsAllowShowRect = true;
			this.btnReview.IsChecked = false;
			this.btnReview.IsChecked_Tips = false;
			this.btnReview.IsClickCancel = true;
			this.btnReview.IsRadioButton = false;
			this.btnReview.IsRadius = true;
			this.btnReview.IsShowRect = false;
			this.btnReview.IsShowTips = false;
			this.btnReview.IsThemeButton = true;
			this.btnReview.Location = new System.Drawing.Point(107, 108);
			this.btnReview.Name = "btnReview";
			this.btnReview.RadioButtonGroup = "";
			this.btnReview.RectColor = System.Drawing.Color.Transparent;
			this.btnReview.RectWidth = 1;
			this.btnReview.Size = new System.Drawing.Size(90, 55);
			this.btnReview.TabIndex = 11;
			this.btnReview.TabStop = false;
			this.btnReview.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.btnReview.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnReview.TipsForeColor = System.Drawing.Color.White;
			this.btnReview.TipsText = "";
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.Transparent;
			this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
			this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnPrint.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnPrint.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
			this.btnPrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
			this.btnPrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnPrint.BtnText = "打印";
			this.btnPrint.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnPrint.ConerRadius = 15;
			this.btnPrint.CtlName = null;
			this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrint.FillColor = System.Drawing.Color.Transparent;
			this.btnPrint.ImgBtn_TransFillColor = true;
			this.btnPrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnPrint.IsAllowCheckd = false;
			this.btnPrint.IsAllowShowRect = true;
			this.btnPrint.IsChecked = false;
			this.btnPrint.IsChecked_Tips = false;
			this.btnPrint.IsClickCancel = true;
			this.btnPrint.IsRadioButton = false;
			this.btnPrint.IsRadius = true;
			this.btnPrint.IsShowRect = false;
			this.btnPrint.IsShowTips = false;
			this.btnPrint.IsThemeButton = true;
			this.btnPrint.Location = new System.Drawing.Point(7, 108);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.RadioButtonGroup = "";
			this.btnPrint.RectColor = System.Drawing.Color.Transparent;
			this.btnPrint.RectWidth = 1;
			this.btnPrint.Size = new System.Drawing.Size(90, 55);
			this.btnPrint.TabIndex = 9;
			this.btnPrint.TabStop = false;
			this.btnPrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.btnPrint.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnPrint.TipsForeColor = System.Drawing.Color.White;
			this.btnPrint.TipsText = "";
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.Color.Transparent;
			this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
			this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEdit.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnEdit.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
			this.btnEdit.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
			this.btnEdit.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			this.btnEdit.BtnText = "修改";
			this.btnEdit.BtnType = belbebex.pos.ui.themes.BtnType.Img;
			this.btnEdit.ConerRadius = 15;
			this.btnEdit.CtlName = null;
			this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEdit.FillColor = System.Drawing.Color.Transparent;
			this.btnEdit.ImgBtn_TransFillColor = true;
			this.btnEdit.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEdit.IsAllowCheckd = false;
			this.btnEdit.IsAllowShowRect = true;
			this.btnEdit.IsChecked = false;
			this.btnEdit.IsChecked_Tips = false;
			this.btnEdit.IsClickCancel = true;
			this.btnEdit.IsRadioButton = false;
			this.btnEdit.IsRadius = true;
			this.btnEdit.IsShowRect = false;
			this.btnEdit.IsShowTips = false;
			this.btnEdit.IsThemeButton = true;
			this.btnEdit.Location = new System.Drawing.Point(207, 108);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.RadioButtonGroup = "";
			this.btnEdit.RectColor = System.Drawing.Color.Transparent;
			this.btnEdit.RectWidth = 1;
			this.btnEdit.Size = new System.Drawing.Size(90, 55);
			this.btnEdit.TabIndex = 8;
			this.btnEdit.TabStop = false;
			this.btnEdit.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GreenTheme;
			this.btnEdit.TipsBackColor = System.Drawing.Color.Transparent;
			this.btnEdit.TipsForeColor = System.Drawing.Color.White;
			this.btnEdit.TipsText = "";
			// 
			// pnlRightBody
			// 
			this.pnlRightBody.Controls.Add(this.metroGrid1);
			this.pnlRightBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRightBody.Location = new System.Drawing.Point(0, 0);
			this.pnlRightBody.Name = "pnlRightBody";
			this.pnlRightBody.Size = new System.Drawing.Size(533, 542);
			this.pnlRightBody.TabIndex = 1;
			// 
			// metroGrid1
			// 
			this.metroGrid1.AllowUserToAddRows = false;
			this.metroGrid1.AllowUserToDeleteRows = false;
			this.metroGrid1.AllowUserToResizeColumns = false;
			this.metroGrid1.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(33)))), ((int)(((byte)(38)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
			this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(44)))));
			this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.metroGrid1.ColumnHeadersHeight = 40;
			this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmIdx,
            this.goodsname,
            this.price,
            this.quantity,
            this.quantitypaldisplay,
            this.amount,
            this.id,
            this.unitnamedisplay});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
			this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroGrid1.EnableHeadersVisualStyles = false;
			this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.metroGrid1.Location = new System.Drawing.Point(0, 0);
			this.metroGrid1.Name = "metroGrid1";
			this.metroGrid1.ReadOnly = true;
			this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.metroGrid1.RowHeadersVisible = false;
			this.metroGrid1.RowHeadersWidth = 10;
			this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.metroGrid1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.metroGrid1.RowTemplate.Height = 60;
			this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.metroGrid1.Size = new System.Drawing.Size(533, 542);
			this.metroGrid1.TabIndex = 16;
			// 
			// clmIdx
			// 
			this.clmIdx.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.clmIdx.DefaultCellStyle = dataGridViewCellStyle6;
			this.clmIdx.FillWeight = 50F;
			this.clmIdx.HeaderText = "";
			this.clmIdx.Name = "clmIdx";
			this.clmIdx.ReadOnly = true;
			// 
			// goodsname
			// 
			this.goodsname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.goodsname.DataPropertyName = "goodsname";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.goodsname.DefaultCellStyle = dataGridViewCellStyle7;
			this.goodsname.FillWeight = 200F;
			this.goodsname.HeaderText = "商品名称";
			this.goodsname.Name = "goodsname";
			this.goodsname.ReadOnly = true;
			this.goodsname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// price
			// 
			this.price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.price.DataPropertyName = "pricedisplay";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.price.DefaultCellStyle = dataGridViewCellStyle8;
			this.price.HeaderText = "进价";
			this.price.Name = "price";
			this.price.ReadOnly = true;
			this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// quantity
			// 
			this.quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.quantity.DataPropertyName = "quantity";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.quantity.DefaultCellStyle = dataGridViewCellStyle9;
			this.quantity.HeaderText = "数量";
			this.quantity.Name = "quantity";
			this.quantity.ReadOnly = true;
			this.quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// quantitypaldisplay
			// 
			this.quantitypaldisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.quantitypaldisplay.DataPropertyName = "quantitypaldisplay";
			this.quantitypaldisplay.HeaderText = "盈亏数量";
			this.quantitypaldisplay.Name = "quantitypaldisplay";
			this.quantitypaldisplay.ReadOnly = true;
			this.quantitypaldisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.quantitypaldisplay.Visible = false;
			// 
			// amount
			// 
			this.amount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.amount.DataPropertyName = "amountdisplay";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.amount.DefaultCellStyle = dataGridViewCellStyle10;
			this.amount.HeaderText = "金额";
			this.amount.Name = "amount";
			this.amount.ReadOnly = true;
			this.amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// id
			// 
			this.id.DataPropertyName = "id";
			this.id.HeaderText = "主键ID";
			this.id.Name = "id";
			this.id.ReadOnly = true;
			this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.id.Visible = false;
			// 
			// unitnamedisplay
			// 
			this.unitnamedisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.unitnamedisplay.DataPropertyName = "unitnamedisplay";
			this.unitnamedisplay.HeaderText = "单位";
			this.unitnamedisplay.Name = "unitnamedisplay";
			this.unitnamedisplay.ReadOnly = true;
			this.unitnamedisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// FrmStockBillIndex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "FrmStockBillIndex";
			this.ShowInTaskbar = false;
			this.Text = "FrmStockBillIndex";
			this.Load += new System.EventHandler(this.FrmStockBillIndex_Load);
			this.pnlBody.ResumeLayout(false);
			this.cbBody.ResumeLayout(false);
			this.cbLeft.ResumeLayout(false);
			this.pnlLeftBottom.ResumeLayout(false);
			this.pnlLeftTop.ResumeLayout(false);
			this.pnlLeftTop.PerformLayout();
			this.pnlRightBottom.ResumeLayout(false);
			this.pnlRightBottom.PerformLayout();
			this.pnlRightBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
			this.ResumeLayout(false);

        }
    }
}
