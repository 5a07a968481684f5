/*
 * Renders the current sale's line items, read from the shared list in
 * CurrUserLogin.CurrRetailProdInfo, into a read-only grid, with a footer that shows the item count
 * and the original and discounted amounts. Callers use SetBindingSource, which moves to the UI
 * thread and calls BindingGrid. BindingGrid orders the items and hands the undeleted ones to
 * InitGridRow. InitGridRow formats each row, rebuilds mListShoppingCart alongside the grid rows,
 * and adds up _currTotal and _currCount. Row clicks are mapped back through that list to
 * RowClickAction, and footer button clicks are re-raised as this control's events. SetColumnWidth
 * sets the display mode that the next binding uses.
 */
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using log4net;
using belbebex.core.extension;
using belbebex.wpos.App.POS;

namespace belbebex.wpos.App.Components.PosTrade.View {
	/// <summary>
	/// 插件视图类
	/// </summary>
	public class NewRetailstProdView : UserControl {
		private static readonly ILog _log = log4net.LogManager.GetLogger(typeof(NewRetailstProdView));

		/// <summary>
		/// Counts every grid row InitGridRow adds, including time-header rows in the calling-dish
		/// mode. BindingGrid resets it to 0, and DownProdGridView uses it as the upper bound.
		/// </summary>
		public int RowIndex = 0;        //单数据集中行信息

		private decimal _currCount = 0;     //记录笔数
		private decimal _currTotal = 0;     //记录計算金額
		/// <summary>
		/// Reset in BindingGrid and returned by GetCurrTotal, but no shown code adds to it.
		/// </summary>
		private decimal _currDscTotal = 0;  //记录折后总计

		/// <summary>
		/// Reads the shared session list on every access, so a binding always reflects whatever the
		/// list holds at that moment.
		/// </summary>
		private List<RetailProdInfo> _retailProdInfos {
			get {
				return CurrUserLogin.CurrRetailProdInfo;
			}
		}



		//展示样式 0为普通展示、1为叫菜展示
		private int _sign = 0;

		/// <summary>
		/// Called by ProdGridView_CellClick with the clicked item, or with null when a time-header
		/// row is clicked.
		/// </summary>
		public Action<RetailProdInfo> RowClickAction;

		/// <summary>
		/// Entry i describes grid row i. Every Rows.Add in InitGridRow is paired with one Add here,
		/// and SelectionRowIndex and the click handler index this list by grid row.
		/// </summary>
		private List<ShoppingCart> mListShoppingCart = new List<ShoppingCart>();

		private IContainer components;

		private belbebex.ui.metro.Controls.MetroPanel metroPanel2;
		public belbebex.ui.metro.Controls.MetroLabel metroLabel4;
		public belbebex.ui.metro.Controls.MetroLabel metroLabel3;
		public belbebex.ui.metro.Controls.MetroLabel metroLabel2;
		public belbebex.ui.metro.Controls.MetroLabel metroLabel1;

		private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
		public NewTableBottom newTableBottom1;

		private belbebex.ui.metro.Controls.MetroPanel metroPanel3;

		private NewBackGroundPanel newBackGroundPanel1;

		public belbebex.pos.ui.Controls.MetroGrid ProdGridView;
		public NewControlsBottomLeftView bottomLeftView1;

		private DataGridViewTextBoxColumn xuhao;

		private DataGridViewTextBoxColumn RecNo;

		private DataGridViewTextBoxColumn RecOrder;

		private DataGridViewTextBoxColumn ProdName;

		private DataGridViewTextBoxColumn Total;

		private DataGridViewTextBoxColumn OrderNo;

		public NewRetailstProdView() {
			InitializeComponent();
			// This is a static Control setting, so it affects every control in the process, not
			// just this one.
			CheckForIllegalCrossThreadCalls = true;
			this.DoubleBuffered = true;
			SetDoubleBuffered(ProdGridView, true);
			this.BackColor = Color.FromArgb(35, 47, 68);
			ThemeColor();
			SetEvent();
		}

		/// <summary>
		/// DoubleBuffered is a protected property, so it is set through reflection, and the method
		/// recurses so every child control gets the same value.
		/// </summary>
		private void SetDoubleBuffered(Control control, bool enabled) {
			if (control == null) return;
			var doubleBufferPropertyInfo = control.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			if (doubleBufferPropertyInfo != null)
				doubleBufferPropertyInfo.SetValue(control, enabled, null);
			foreach (Control c in control.Controls) {
				SetDoubleBuffered(c, enabled);
			}
		}

		public event EventHandler BtnBillNoteClick;
		public event EventHandler BtnUpClick;
		public event EventHandler BtnDownClick;

		/// <summary>
		/// 整单备注是否禁用
		/// </summary>
		public string BtnBillNoteCtlName { get { return bottomLeftView1.btnWholeNote.CtlName; } set { bottomLeftView1.btnWholeNote.CtlName = value; } }

		/// <summary>
		/// 原价
		/// </summary>
		public string LblOriginalAmount { get { return bottomLeftView1.LblOriginalAmount; } set { bottomLeftView1.LblOriginalAmount = value; } }

		/// <summary>
		/// 优惠价
		/// </summary>
		public string LblDescAmount { get { return bottomLeftView1.LblDescAmount; } set { bottomLeftView1.LblDescAmount = value; } }

		public void SetCount(decimal count) {
			bottomLeftView1.SetCount(count);
		}

		/// <summary>
		/// 设置桌台信息显示
		/// </summary>
		/// <param name="isShow"></param>
		public void SetNewTableBottomVisable(bool isShow) {
			newTableBottom1.Visible = isShow;
			// 206 px leaves room for the table footer. When it is hidden, the panel shrinks to the
			// bottom view's own height (76 px in the designer).
			metroPanel1.Height = isShow ? 206 : bottomLeftView1.Height;
		}

		/// <summary>
		/// 设置表格显示数据
		/// </summary>
		/// <param name="currDetailId"></param>
		/// <param name="isAntiCheckout"></param>
		public void SetBindingSource(string currDetailId = "", bool isAntiCheckout = false) {
			// Off the UI thread, the method re-enters itself through InvokeAndClose and returns,
			// so the selection step below runs inside that re-entered call.
			if (this.InvokeRequired) {
				this.InvokeAndClose(new Action(() => {
					SetBindingSource(currDetailId, isAntiCheckout);
				}));
				return;
			} else {
				BindingGrid(currDetailId, isAntiCheckout);
			}
			// With no detail id, the last row is selected. With an id, InitGridRow has already
			// selected the matching row.
			if (string.IsNullOrEmpty(currDetailId) && ProdGridView.Rows != null && ProdGridView.Rows.Count > 0) {
				DataGridViewRow dataGridViewRow = ProdGridView.Rows[ProdGridView.Rows.Count - 1];
				dataGridViewRow.Selected = true;
				ProdGridView.CurrentCell = dataGridViewRow.Cells[0];
			}
		}

		/// <summary>
		/// 绑定数据
		/// </summary>
		private void BindingGrid(string currDetailId, bool isAntiCheckout = false) {
			// Rows and counters are cleared before every rebuild, so repeated bindings never add
			// up.
			ProdGridView.Rows.Clear();
			ProdGridView.DataSource = null;
			RowIndex = 0;
			_currCount = decimal.Zero; //当前表格所有数量
			_currTotal = decimal.Zero; //当前表格所有总计
			_currDscTotal = decimal.Zero;
			try {
				if (_retailProdInfos != null && _retailProdInfos.Count > 0) {
					ProdGridView.SuspendLayout();
					// Rows are ordered in three groups: timestamped items whose Status is not 0,
					// by time; then timestamped items with Status 0, by time; then items with no
					// timestamp, by RecOrder.
					List<RetailProdInfo> _tempProdInfo = new List<RetailProdInfo>();
					//计时时间排序
					_tempProdInfo.AddRange(_retailProdInfos.FindAll(x => x.Lastupdateat > DateTime.MinValue && x.Status != 0).OrderBy(x => x.Lastupdateat));
					_tempProdInfo.AddRange(_retailProdInfos.FindAll(x => x.Lastupdateat > DateTime.MinValue && x.Status == 0).OrderBy(x => x.Lastupdateat));
					_tempProdInfo.AddRange(_retailProdInfos.FindAll(x => x.Lastupdateat == DateTime.MinValue).OrderBy(x => x.RecOrder));
					// Deleted items are left out here. InitGridRow also marks zero-quantity items
					// as deleted.
					InitGridRow(_tempProdInfo.FindAll(x => !x.IsDel), currDetailId, isAntiCheckout);
					// Sums non-refund quantities, each rounded to NumShow decimals. Deleted and
					// package-child items count 0, and a weighed item with PriceType "0" counts 1.
					// Example: 2, weighed 0.35, deleted 3 gives 2 + 1 + 0 = 3.
					bottomLeftView1.SetCount(_retailProdInfos.Where(x => !x.IsRefund).Sum(item => decimal.Round((item.IsDel || item.IsPackageRetail ? 0 : item.Isweigh == "1" && item.PriceType == "0" ? 1 : item.Quantity), CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero) * (item.IsRefund ? -1 : 1)));
					// The amounts are recomputed only while the original-amount label reads
					// "0.00". Once set, they keep their value until an empty list resets them.
					if (bottomLeftView1.LblOriginalAmount == "0.00") {
						// RoundRange 1 also adds AutoDscTotal into the original amount. The
						// discounted amount is computed the same way in both branches.
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1) {
							bottomLeftView1.LblOriginalAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
							bottomLeftView1.LblDescAmount = _retailProdInfos.Sum(item => item.DscTotal - item.zhengdanyouhui - item.zhengdanzhekou + item.VipDscPrice).ToString("0.00");
						}
						else {
							bottomLeftView1.LblOriginalAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
							bottomLeftView1.LblDescAmount = _retailProdInfos.Sum(item => item.DscTotal - item.zhengdanyouhui - item.zhengdanzhekou + item.VipDscPrice).ToString("0.00");
						}
					}
					ProdGridView.ResumeLayout();
				}
				else {
					// An empty or null list resets all three footer values.
					bottomLeftView1.LblOriginalAmount = "0.00";
					bottomLeftView1.LblDescAmount = "0.00";
					bottomLeftView1.SetCount(decimal.Zero);
				}
			}
			catch (Exception err) {
				// Errors are logged and not rethrown, so a failed binding can leave a partly
				// filled grid.
				_log.Error("绑定数据过程中产生错误", err);
			}
		}

		/// <summary>
		/// 插入数据到表格
		/// </summary>
		/// <param name="retailProdInfos"></param>
		private void InitGridRow(List<RetailProdInfo> retailProdInfos, string currRetailId, bool isAntiCheckout = false) {
			if (retailProdInfos != null) {
				// For a trade flagged "R", displayed prices and subtotals are negated.
				int sign = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1; // 退货单需要变为负值
				mListShoppingCart = new List<ShoppingCart>();
				// The local counter numbers only visible non-package rows for the first column.
				// The RowIndex field counts every grid row.
				int rowIndex = 0;
				foreach (RetailProdInfo retailInfo in retailProdInfos) {
					// Package child items are skipped unless the IsShowPackDetail option is on.
					if (retailInfo.IsPackageRetail && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail) {
						continue;
					}
					// Zero-quantity items are marked deleted on the shared item itself, so later
					// count and binding passes exclude them.
					if (retailInfo.Quantity == 0) {
						retailInfo.IsDel = true;
						continue;
					}

					RowIndex++;
					decimal goodsQuantity = retailInfo.Quantity;
					string prdname = retailInfo.IsRefund ? (retailInfo.Status == 4 ? "(转)" : "(退)") + retailInfo.GoodsName : retailInfo.GoodsName;
					// Pads the name to at least 23 bytes in the system default encoding, where a
					// Chinese character takes more than one byte.
					int prdnameLen = Encoding.Default.GetByteCount(prdname);
					if (prdnameLen < 23)
						prdnameLen = 23;
					string prdname1 = PosPub.StrByLeftFormat(prdname, prdnameLen);
					string goodsqty = string.Empty;
					// NumShow 1 or 3 gives "0.#" or "0.###"; anything else gives "0.##". Example:
					// 1.2500 with NumShow 3 shows "1.25".
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 3) {
						goodsqty = goodsQuantity.ToString("0." + new string('#', CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow));
					}
					else {
						goodsqty = goodsQuantity.ToString("0.##");
					}
					string strUnit = retailInfo.UnitName == null ? "份" : retailInfo.UnitName;
                    #region 叫菜数量变状态
                    // In calling-dish mode (_sign 1), the unit slot shows the quantity and the
                    // quantity slot shows a status word.
                    if (_sign == 1) {
						strUnit = goodsqty;
						if (retailInfo.IsRefund && retailInfo.Status == 4) {
							goodsqty = "已转";
						} else {
							goodsqty = retailInfo.IsRefund ? "已退" : retailInfo.Status == 1
                                ? (retailInfo.IsSupply ? "补录" : "起菜")
                                : retailInfo.Status == 3
                                  ? (retailInfo.IsSupply ? "补录" : "等叫")
                                  : (retailInfo.IsSupply ? "补录" : "待落");
                        }
					}
                    #endregion
                    #region 生成促销提示信息
                    string notice = string.Empty;
					if (!string.IsNullOrWhiteSpace(retailInfo.SpecNotice)) {
						// Removes "赠" from SpecNotice and writes the result back onto the item.
						retailInfo.SpecNotice = retailInfo.SpecNotice.Replace("赠", "");
					}
					// Non-package items with a DscRate other than 100, no promotion or promotion
					// type 0, and not free get the "[折]" mark.
					if (!retailInfo.IsPackageRetail && retailInfo.DscRate != 100) {
						if (retailInfo.PromotionInfo == null || retailInfo.PromotionInfo.PromotionType == 0) {
							if (!retailInfo.IsFree && !notice.Contains("折")) {
								notice = "[折]";//折
							}
						}
					}
					// A non-blank SpecNotice replaces any "[折]" mark.
					if (!string.IsNullOrWhiteSpace(retailInfo.SpecNotice)) {
						notice = "[" + retailInfo.SpecNotice + "]";
					}
					// Joins the non-blank tag pieces with commas.
					string[] stxts = new string[] { notice, GetPromtionInfo(retailInfo), retailInfo.SpecsDescription };
					string strTxt = string.Join(",", stxts.Where(str => !string.IsNullOrWhiteSpace(str)));
					int textLen = 0;
					StringBuilder goodsName = new StringBuilder();
					// Wraps by width, where U+4E00 to U+9FA5 count 2 and other characters count 1.
					// A break is inserted before a character when the width so far is a positive
					// multiple of 14, so seven CJK characters fill a line. A width-2 character
					// that steps over a multiple causes no break.
					foreach (char ch in prdname1.Trim().ToCharArray()) {
						if (textLen > 0 && textLen % 14 == 0)
							goodsName.AppendLine();
						textLen += (ch >= (char)0x4E00 && ch <= (char)0x9fa5) ? 2 : 1;
						goodsName.Append(ch);
					}
					// The name and the tag text start on separate lines, and the width counter
					// restarts for the tags.
					goodsName.AppendLine();
					textLen = 0;
					foreach (char ch in strTxt.ToCharArray()) {
						if (textLen > 0 && textLen % 14 == 0)
							goodsName.AppendLine();
						textLen += (ch >= (char)0x4E00 && ch <= (char)0x9fa5) ? 2 : 1;
						goodsName.Append(ch);
					}
					// TrimEnd drops the trailing line break left when there is no tag text.
					prdname1 = goodsName.ToString().TrimEnd();

					#endregion

					//detaillines - 单价 - 总价
					string prdPrice = "0";    //默认单价
					string primePrice = retailInfo.PrimeSalePrice.ToString("0.##");
					// goodsTotal, computed below, sums the item's discount parts and is shown as a
					// negative second line in the subtotal cell.
					string prdSalePrice = "0";//默认总价
					// 小计减去满减和正单折扣总和
					decimal goodsTotal = retailInfo.MljTotal + retailInfo.DscZhengDan + retailInfo.DscQuantity + retailInfo.DscTotal + retailInfo.VipDscPrice + retailInfo.CoupnDsc;

                    //非条码称重,需要加上条码做法的减价,作为优惠总额显示
                    if (!retailInfo.isTiWeight)
                    {
                        // Barcode wipe-out amounts are added to the discount line unless the item
                        // is a barcode-weighed item.
                        goodsTotal += retailInfo.BarcodeSingleWipeOutAmount;
                    }
					// A free, non-refund item is priced by flavor_price, and its subtotal is
					// flavor_price times quantity times the trade sign.
					if (retailInfo.IsFree && !retailInfo.IsRefund) {   //赠单数量不大于0
                        prdPrice = retailInfo.flavor_price.ToString("0.##");
						prdSalePrice = Math.Round(retailInfo.flavor_price * goodsQuantity * sign, 2, MidpointRounding.AwayFromZero).ToString("0.##");

					} else	//非赠单数量大于0
					{
						// Example: Total 30, MljTotal 5, other discounts 0 gives "25". The result
						// is rounded to 2 places away from zero.
						prdSalePrice = Math.Round((retailInfo.Total - retailInfo.MljTotal - retailInfo.DscZhengDan -
								retailInfo.DscQuantity - retailInfo.CoupnDsc) * sign, 2, MidpointRounding.AwayFromZero)
								.ToString("0.##");
						// For a refund with tables enabled, outside a second refund, the discount
						// line is dropped. The price includes flavor_price, and the subtotal comes
						// from Barcode13WeightCodeDeal plus flavor_price times quantity.
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable //开启桌台功能
							   && retailInfo.IsRefund //如果是退货单
							   && CurrUserLogin.Mstep != "退货") {  //非二次退货
							goodsTotal = 0;
							prdPrice = ((retailInfo.PrimeSalePrice + retailInfo.flavor_price) * sign).ToString("0.##");
							prdSalePrice = Math.Round((
								PosCalculate.Barcode13WeightCodeDeal(
									retailInfo.PrimeSalePrice,
									retailInfo.Quantity, retailInfo.isWeightCode13, retailInfo.isAmountCode,
									retailInfo.Total)
								+ retailInfo.flavor_price * retailInfo.Quantity) * sign, 2, MidpointRounding.AwayFromZero).ToString("0.##");

						} else if (!string.IsNullOrEmpty(retailInfo.JHTGCode)) {
							// Items carrying a JHTGCode show CoupnSalePrice instead of the actual
							// sale price.
							prdPrice = (retailInfo.CoupnSalePrice * sign).ToString("0.##");
						} else {
							prdPrice = (retailInfo.SalePriceActual * sign).ToString("0.##");
						}
					}
					// Example: subtotal "25" with goodsTotal 5 becomes "25\r\n-5".
					if (goodsTotal != 0) {
						prdSalePrice = prdSalePrice + "\r\n" + (goodsTotal * -1).ToString("0.##");
					}
					// The comparison is between formatted strings. Example: "25" against "30"
					// becomes "25\r\n原:30".
					if (primePrice != prdPrice) {
						prdPrice = prdPrice + "\r\n原:" + primePrice;
					}

					//detaillines - 数量
					int utf8Len = Encoding.Default.GetByteCount(retailInfo.UnitName ?? "") / 2; 
					string prdQuantity = goodsqty + "/" + strUnit;
					// A long quantity, a long combined text in calling-dish mode, or a unit of two
					// or more wide characters moves "/unit" onto its own line.
					if ((_sign == 0 && goodsqty.Length>=5) || (_sign == 1 && prdQuantity.Length>9) || (utf8Len >= 2 && _sign != 1)) {   // 数量超出单元格宽度或单位大于2个汉字宽，分行显示
						string[] strQty = prdQuantity.Split('/');
						if (strQty.Length > 1) {
							prdQuantity = strQty[0] + "\r\n/" + strQty[1];
						}
					}

                    #region 生成行对象
                    // In calling-dish mode, each distinct Lastupdateat text gets one header row
                    // before its first item. Its list entry has isDetaillines false, so clicks on
                    // it yield no item.
                    if (_sign == 1 && retailInfo.Status != 0)  //插入时间
					{
						if (mListShoppingCart.FirstOrDefault(p => p.lastupdateat.Contains(retailInfo.Lastupdateat.ToString())) == null) {
							string[] temp = new string[] { "", retailInfo.Lastupdateat.ToString(), "", goodsqty, "" };
							ProdGridView.Rows.Add(temp);
							ShoppingCart mShoppingCart = new ShoppingCart();
							mShoppingCart.lastupdateat = retailInfo.Lastupdateat.ToString();
							mShoppingCart.isDetaillines = false;
							mListShoppingCart.Add(mShoppingCart);
							RowIndex++;//加入计时时间 行数加1
						}
					}
					ShoppingCart shoppingCart = new ShoppingCart();
					shoppingCart.lastupdateat = string.Empty;
					shoppingCart.RetailLocalId = retailInfo.RetailLocalId;
					shoppingCart.Goodsid = retailInfo.GoodsId;
					shoppingCart.isDetaillines = true;
					mListShoppingCart.Add(shoppingCart);
					string orderNo = "";
					if (!retailInfo.IsPackageRetail) {  //是否套餐子项
						rowIndex++;
						// The number is centred in a width of 3 once RowIndex reaches 100,
						// otherwise in a width of 2.
						orderNo = PosPub.CenterStrByFillChar(rowIndex.ToString(), RowIndex >= 100 ? 3 : 2, ' ');
					}
					string[] str = new string[] { orderNo, prdname1, prdPrice, prdQuantity, prdSalePrice };
					ProdGridView.Rows.Add(str);
					decimal temp_prdSalePrice;
					// The running total uses Total minus MljTotal and CoupnDsc (flavor_price times
					// quantity for free items), and takes its sign from IsRefund rather than the
					// trade flag.
					if (retailInfo.IsFree) {
						temp_prdSalePrice = retailInfo.flavor_price * retailInfo.Quantity;
					}
					else {
						temp_prdSalePrice = retailInfo.Total - retailInfo.MljTotal - retailInfo.CoupnDsc;
					}

					// In calling-dish mode, refunded items are left out of the total.
					if (_sign != 1 || !retailInfo.IsRefund) {  //叫菜界面下退单数量不计算
						_currTotal = Math.Round(_currTotal + temp_prdSalePrice * (retailInfo.IsRefund ? -1 : 1), 2, MidpointRounding.AwayFromZero);
					}
					// Every listed row's Quantity is added, including refunds.
					_currCount += retailInfo.Quantity;
					if (retailInfo.RetailLocalId == currRetailId) { //当前选中显示
						DataGridViewRow dtRow = ProdGridView.Rows[ProdGridView.Rows.Count - 1];
						dtRow.Selected = true;
						ProdGridView.CurrentCell = dtRow.Cells[0];
					}
                    #endregion

                    // Row height is 48 px plus 18 px per extra line, taken as the larger of name
                    // bytes / 14 and unit bytes / 4 − 2. Example: a 30-byte name gives 2, so 84
                    // px.
                    int qtyLen = Encoding.Default.GetByteCount(strUnit) / 4 - 2;
					int rowCount = string.IsNullOrWhiteSpace(prdname1) ? 0 : Encoding.Default.GetByteCount(prdname1.Trim()) / 14;
					ProdGridView.Rows[ProdGridView.RowCount - 1].Height = 48 + (rowCount > qtyLen ? rowCount : qtyLen) * 18;
				}
			}
		}

		/// <summary>
		/// 向上选择行
		/// </summary>
		public void UpProdGridView() {
			if (ProdGridView.SelectedRows.Count > 0) {
				// Clamps at the first row. The method does nothing when no row is selected.
				int index = ProdGridView.SelectedRows[0].Index - 1;
				if (index <= 0)
					index = 0;
				ProdGridView.Rows[index].Selected = true;
				ProdGridView.CurrentCell = ProdGridView.Rows[index].Cells[0];
			}
		}

		/// <summary>
		/// 向下选择行
		/// </summary>
		public void DownProdGridView() {
			if (ProdGridView.SelectedRows.Count > 0) {
				int index = ProdGridView.SelectedRows[0].Index + 1;
				// Clamps to RowIndex − 1, the last row added by the latest binding, then floors at
				// 0.
				if (index >= RowIndex - 1)
					index = RowIndex - 1;
				if (index <= 0)
					index = 0;
				ProdGridView.Rows[index].Selected = true;
				ProdGridView.CurrentCell = ProdGridView.Rows[index].Cells[0];
			}
		}

		/// <summary>
		/// 设置表格列宽
		/// </summary>
		/// <param name="width"></param>
		public void SetColumnWidth(int width, int sign) {
			try {
				// The width argument is unused. Only the display mode is stored, and it takes
				// effect at the next binding.
				_sign = sign;
				//设置叫菜展示样式
				if (_sign == 1) {
					this.metroLabel3.Text = "状态/数量";
					this.metroLabel3.Left = 235;
				}
			}
			catch (Exception err) {
				_log.Error("设置宽度SetColumnWidth过程中产生错误", err);
			}
		}

		/// <summary>
		/// Strips trailing '0' characters one at a time by recursion. Example: "1.50" gives "1.5",
		/// and "100" gives "1".
		/// </summary>
		public static string delZero(string src) {
			while (src.EndsWith("0")) {
				return delZero(src.Substring(0, src.Length - 1));
			}
			return src;
		}

		/// <summary>
		/// Returns an empty tag for refunds. Type 7 gives "满减" only when isCanProm, type 11 gives
		/// "单品促销", and type 6 with a parent id gives "奇偶促销". Any free item gets "[赠]" instead.
		/// </summary>
		private string GetPromtionInfo(RetailProdInfo retail) {
			string info = "";
			if (retail.IsRefund) {
				return info;
			}
			if (retail.PromotionInfo != null && retail.PromotionInfo.PromotionType == 7) {
				if (retail.isCanProm)
					info = "满减";
			} else if (retail.PromotionInfo != null && retail.PromotionInfo.PromotionType == 11) {
				info = "单品促销";
			} else if (retail.PromotionInfo != null && retail.PromotionInfo.PromotionType == 6 &&
				!string.IsNullOrEmpty(retail.ParentRetailLocalId)) {
				info = "奇偶促销";
			} else {
				info = "";
			}
			if (retail.IsFree) {
				info = "[赠]";
			}

			if (string.IsNullOrEmpty(info) && retail.FreeGoodsId != 0 && retail.IsFree) {
				info = "[赠]";
			}
			return info;

		}

		/// <summary>
		/// 获取当前的订单信息
		/// </summary>
		/// <param name="CountN">笔数</param>
		/// <param name="Total">计算总金额</param>
		/// <param name="DscTotal">计算折后总金额</param>
		public void GetCurrTotal(ref decimal CountN, ref decimal Total, ref decimal DscTotal) {
			// Returns the figures from the most recent binding. Only the total is rounded again.
			Total = Math.Round(_currTotal, 2, MidpointRounding.AwayFromZero);
			CountN = _currCount;
			DscTotal = _currDscTotal;
		}

		/// <summary>
		/// 获取表格中所选中的法记录
		/// </summary>
		/// <returns></returns>
		public RetailProdInfo SelectionRowIndex {
			get {
				RetailProdInfo selectedRetail = null;
				if (ProdGridView != null && ProdGridView.CurrentRow != null) {
					// Relies on the grid and list indexes matching. A header row yields null, and
					// a detail row is looked up by RetailLocalId alone.
					ShoppingCart mShoppingCart = mListShoppingCart[ProdGridView.CurrentRow.Index];
					if (mShoppingCart != null && !mShoppingCart.isDetaillines) {
						return null;
					}
					if (mShoppingCart != null && !string.IsNullOrEmpty(mShoppingCart.RetailLocalId)) {
						selectedRetail = _retailProdInfos.FirstOrDefault(p => p.RetailLocalId == mShoppingCart.RetailLocalId);
					}
				}
				return selectedRetail;
			}
		}


		/// <summary>
		/// 获取商品详情列表的行数
		/// </summary>
		public int Rows {
			get {
				return ProdGridView.Rows.Count;
			}
		}

		/// <summary>
		/// 设置主题样式
		/// </summary>
		private void ThemeColor() {
			try {
				// Only the white theme is restyled. Otherwise the designer's dark colours stay,
				// and any error is ignored.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme") {
					this.metroPanel2.BackColor = Color.FromArgb(250, 253, 255);
					this.metroLabel1.ForeColor = Color.FromArgb(51, 51, 51);
					this.metroLabel2.ForeColor = Color.FromArgb(51, 51, 51);
					this.metroLabel3.ForeColor = Color.FromArgb(51, 51, 51);
					this.metroLabel4.ForeColor = Color.FromArgb(51, 51, 51);
					this.ProdGridView.BackgroundColor = Color.FromArgb(234, 238, 246);
					DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
					defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					defaultCellStyle.BackColor = Color.FromArgb(234, 238, 246);
					defaultCellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
					defaultCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
					defaultCellStyle.SelectionBackColor = Color.FromArgb(205, 216, 234);
					defaultCellStyle.SelectionForeColor = Color.FromArgb(0, 0, 0);
					this.ProdGridView.DefaultCellStyle = defaultCellStyle;
					DataGridViewCellStyle alternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
					alternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(250, 253, 255);
					alternatingRowsDefaultCellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
					alternatingRowsDefaultCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
					alternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(205, 216, 234);
					alternatingRowsDefaultCellStyle.SelectionForeColor = Color.FromArgb(0, 0, 0);
					this.ProdGridView.AlternatingRowsDefaultCellStyle = alternatingRowsDefaultCellStyle;
					this.bottomLeftView1.BackColor = Color.FromArgb(234, 238, 246);
					this.newTableBottom1.BackColor = Color.FromArgb(234, 238, 246);
				}
			}
			catch { }
		}

		/// <summary>
		/// 设置事件
		/// </summary>
		private void SetEvent() {
			//整单备注事件
			this.bottomLeftView1.btnWholeNote.BtnClick -= new EventHandler(this.BtnWholeNote_BtnClick);
			// Removing before adding keeps one subscription per handler if SetEvent runs more than
			// once.
			this.bottomLeftView1.btnWholeNote.BtnClick += new EventHandler(this.BtnWholeNote_BtnClick);
			//表行选中事件
			this.ProdGridView.CellClick -= new DataGridViewCellEventHandler(ProdGridView_CellClick);
			this.ProdGridView.CellClick += new DataGridViewCellEventHandler(ProdGridView_CellClick);
			//向上按钮单击事件
			this.bottomLeftView1.btnUp.Click -= new EventHandler(this.BtnUp_Click);
			this.bottomLeftView1.btnUp.Click += new EventHandler(this.BtnUp_Click);
			//向下按钮单击事件
			this.bottomLeftView1.btnDown.Click -= new EventHandler(this.BtnDown_Click);
			this.bottomLeftView1.btnDown.Click += new EventHandler(this.BtnDown_Click);
		}

		#region 事件实现
		/// <summary>
		/// 向下按钮单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnDown_Click(object sender, EventArgs e) {
			// The click is only re-raised here; moving the selection is left to whoever handles
			// BtnDownClick, for example through DownProdGridView.
			if (BtnDownClick != null) {
				this.BtnDownClick(sender, e);
			}
		}

		/// <summary>
		/// 向上按钮单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnUp_Click(object sender, EventArgs e) {
			if (BtnUpClick != null) {
				this.BtnUpClick(sender, e);
			}
		}

		/// <summary>
		/// 表行单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProdGridView_CellClick(object sender, DataGridViewCellEventArgs e) {
			if (ProdGridView.SelectedRows == null || ProdGridView.SelectedRows.Count == 0) {
				return;
			}

			RetailProdInfo retailProdInfo = null;
			// RowClickAction is called without a null check, so it must be assigned before rows
			// are clicked. Detail rows are matched on both RetailLocalId and Goodsid.
			ShoppingCart mShoppingCart = mListShoppingCart[ProdGridView.CurrentRow.Index];
			if (mShoppingCart != null && !mShoppingCart.isDetaillines) {
				this.RowClickAction(retailProdInfo);
			} else {
				if (mShoppingCart != null && !string.IsNullOrEmpty(mShoppingCart.RetailLocalId))
					retailProdInfo = _retailProdInfos.FirstOrDefault(p => p.RetailLocalId == mShoppingCart.RetailLocalId && p.GoodsId == mShoppingCart.Goodsid);
			}
			if (retailProdInfo != null) {
				this.RowClickAction(retailProdInfo);
			}
		}

		/// <summary>
		/// 整单备注单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnWholeNote_BtnClick(object sender, EventArgs e) {
			if (BtnBillNoteClick != null) {
				this.BtnBillNoteClick(sender, e);
			}
		}

		/// <summary>
		/// 键盘KEYDown事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProdGridView_KeyDown(object sender, KeyEventArgs e) {
			// Marks Enter as handled so the grid does not apply its own Enter handling, which
			// would move the selection to the next row.
			if (e.KeyCode == Keys.Return) {
				e.Handled = true;
			}
		}
		#endregion

		/// <summary>
		/// 清理资源
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			// Disposes the designer's component container before the base control.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroLabel4 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.newTableBottom1 = new belbebex.wpos.App.POS.PosTableView.NewTableBottom();
            this.bottomLeftView1 = new NewControlsBottomLeftView();
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.ProdGridView = new belbebex.pos.ui.Controls.MetroGrid();
            this.xuhao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.metroPanel2.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProdGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Controls.Add(this.metroLabel4);
            this.metroPanel2.Controls.Add(this.metroLabel3);
            this.metroPanel2.Controls.Add(this.metroLabel2);
            this.metroPanel2.Controls.Add(this.metroLabel1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(380, 43);
            this.metroPanel2.TabIndex = 11;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.Maximum;
            this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.metroLabel4.Location = new System.Drawing.Point(330, 12);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(42, 21);
            this.metroLabel4.TabIndex = 5;
            this.metroLabel4.Text = "小计";
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Maximum;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.metroLabel3.Location = new System.Drawing.Point(257, 12);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(42, 21);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "数量";
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Maximum;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.metroLabel2.Location = new System.Drawing.Point(185, 12);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(42, 21);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "售价";
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Maximum;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.metroLabel1.Location = new System.Drawing.Point(33, 12);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(42, 21);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "商品";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.newTableBottom1);
            this.metroPanel1.Controls.Add(this.bottomLeftView1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 352);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(380, 197);
            this.metroPanel1.TabIndex = 8;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // newTableBottom1
            // 
            this.newTableBottom1.BackColor = System.Drawing.Color.Transparent;
            this.newTableBottom1.Code = "桌台名称名-101";
            this.newTableBottom1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newTableBottom1.Location = new System.Drawing.Point(0, 76);
            this.newTableBottom1.Name = "newTableBottom1";
            this.newTableBottom1.PeopleAmount = "99";
            this.newTableBottom1.Size = new System.Drawing.Size(380, 121);
            this.newTableBottom1.TabIndex = 11;
            // 
            // bottomLeftView1
            // 
            this.bottomLeftView1.BackColor = System.Drawing.Color.Transparent;
            this.bottomLeftView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomLeftView1.LblDescAmount = "0.00";
            this.bottomLeftView1.LblOriginalAmount = "0.00";
            this.bottomLeftView1.Location = new System.Drawing.Point(0, 0);
            this.bottomLeftView1.Name = "bottomLeftView1";
            this.bottomLeftView1.Size = new System.Drawing.Size(380, 76);
            this.bottomLeftView1.TabIndex = 10;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.newBackGroundPanel1);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 43);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(380, 309);
            this.metroPanel3.TabIndex = 7;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.Controls.Add(this.ProdGridView);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(380, 309);
            this.newBackGroundPanel1.TabIndex = 13;
            // 
            // ProdGridView
            // 
            this.ProdGridView.AllowUserToAddRows = false;
            this.ProdGridView.AllowUserToDeleteRows = false;
            this.ProdGridView.AllowUserToResizeColumns = false;
            this.ProdGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(33)))), ((int)(((byte)(38)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.ProdGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ProdGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            this.ProdGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProdGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ProdGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(36)))), ((int)(((byte)(37)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(52)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProdGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ProdGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ProdGridView.ColumnHeadersVisible = false;
            this.ProdGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xuhao,
            this.RecNo,
            this.RecOrder,
            this.ProdName,
            this.Total,
            this.OrderNo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ProdGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.ProdGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProdGridView.EnableHeadersVisualStyles = false;
            this.ProdGridView.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ProdGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ProdGridView.Location = new System.Drawing.Point(0, 0);
            this.ProdGridView.MultiSelect = false;
            this.ProdGridView.Name = "ProdGridView";
            this.ProdGridView.ReadOnly = true;
            this.ProdGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProdGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ProdGridView.RowHeadersVisible = false;
            this.ProdGridView.RowHeadersWidth = 4;
            this.ProdGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ProdGridView.RowTemplate.Height = 45;
            this.ProdGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ProdGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ProdGridView.Size = new System.Drawing.Size(380, 309);
            this.ProdGridView.TabIndex = 6;
            this.ProdGridView.UseCustomBackColor = true;
            this.ProdGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProdGridView_KeyDown);
            // 
            // xuhao
            // 
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.xuhao.DefaultCellStyle = dataGridViewCellStyle3;
            this.xuhao.HeaderText = "序号";
            this.xuhao.Name = "xuhao";
            this.xuhao.ReadOnly = true;
            this.xuhao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xuhao.Width = 30;
            // 
            // RecNo
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RecNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.RecNo.FillWeight = 290F;
            this.RecNo.HeaderText = "品名";
            this.RecNo.MaxInputLength = 14;
            this.RecNo.Name = "RecNo";
            this.RecNo.ReadOnly = true;
            this.RecNo.Width = 140;
            // 
            // RecOrder
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RecOrder.DefaultCellStyle = dataGridViewCellStyle7;
            this.RecOrder.HeaderText = "价格";
            this.RecOrder.Name = "RecOrder";
            this.RecOrder.ReadOnly = true;
            this.RecOrder.Width = 75;
            // 
            // ProdName
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProdName.DefaultCellStyle = dataGridViewCellStyle8;
            this.ProdName.HeaderText = "单位";
            this.ProdName.Name = "ProdName";
            this.ProdName.ReadOnly = true;
            this.ProdName.Width = 60;
            // 
            // Total
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Total.DefaultCellStyle = dataGridViewCellStyle9;
            this.Total.HeaderText = "数量";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Width = 83;
            // 
            // OrderNo
            // 
            this.OrderNo.HeaderText = "ID";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Visible = false;
            // 
            // NewRetailstProdView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroPanel2);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Name = "NewRetailstProdView";
            this.Size = new System.Drawing.Size(380, 549);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel2.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProdGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
