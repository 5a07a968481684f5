/*
 * Shows the current sale's product lines in a grid, with a footer for count, amount and discount.
 * SetBindingSource moves the call onto the UI thread, runs BindingGrid, and picks a default row.
 * BindingGrid resets the counters and reads the shared CurrUserLogin.CurrRetailProdInfo list. It
 * then calls InitGridRow, which builds one formatted row per visible item and adds to _currTotal,
 * _currCount and RowIndex. After that it fills the footer labels. GetCurrTotal, the row-navigation
 * methods and SelectionRowIndex all read state left by the last bind, so they are only meaningful
 * after BindingGrid has run.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.core.extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class NewCommodity : UserControl
    {
        /// <summary>
        /// Used only by BindingGrid, which logs a binding exception here and then carries on
        /// without rethrowing.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewCommodity));

        #region 全局变量
        /// <summary>
        /// A live view of the session's item list, not a copy. InitGridRow writes to these items
        /// (IsDel, SpecNotice), so its edits are seen by every later reader of
        /// CurrUserLogin.CurrRetailProdInfo.
        /// </summary>
        List<RetailProdInfo> _retailProdInfos
        {
            get
            {
                return CurrUserLogin.CurrRetailProdInfo;
            }
        }

        /// <summary>
        /// The number of rows added by the last bind, also used as the display sequence number.
        /// DownProdGridView treats it as the grid's row count to clamp the selection, so it must be
        /// reset together with the grid.
        /// </summary>
        public int RowIndex = 0;
        /// <summary>
        /// 当前总数量
        /// </summary>
        private decimal _currCount = 0;
        /// <summary>
        /// 当前总金额
        /// </summary>
        private decimal _currTotal = 0;
        /// <summary>
        /// 当前总折扣
        /// </summary>
        private decimal _currDscTotal = 0;
        /// <summary>
        /// 默认会员信息(未储值)
        /// </summary>
        private Image Default_Vip_Image = Properties.Resources.新版点击录入会员;
        /// <summary>
        /// 悬浮会员信息(未储值)
        /// </summary>
        private Image Selected_Vip_Image = Properties.Resources.新版点击录入会员悬浮;
        #endregion

        public NewCommodity()
        {
            InitializeComponent();
            // This static WinForms flag applies to every control in the process. It makes a
            // control touched from a non-UI thread throw, which is why SetBindingSource goes back
            // through InvokeAndClose.
            CheckForIllegalCrossThreadCalls = true;
            //设置当前界面主题样式
            this.SetTheme();
            //上一单按钮点击事件
            this.btnPreviousBillText.BtnClick -= BtnPreviousBill_Click;
            // Unsubscribing first keeps the handler attached once, so a single click raises
            // BtnPreviousBillClick once.
            this.btnPreviousBillText.BtnClick += BtnPreviousBill_Click;
        }

        /// <summary>
        /// 上一单按钮点击事件
        /// </summary>
        public event EventHandler BtnPreviousBillClick;

        /// <summary>
        /// Passes the inner button's click on to the public event with the original sender, so
        /// subscribers see the inner button and not this control.
        /// </summary>
        private void BtnPreviousBill_Click(object sender, EventArgs e)
        {
            // Copied-free null check; with no subscriber the click is ignored.
            if (BtnPreviousBillClick != null)
            {
                BtnPreviousBillClick(sender, e);
            }
        }

        /// <summary>
        /// 上一单按钮显示文字
        /// </summary>
        public string BtnPreviousBillText
        {
            get => btnPreviousBillText.Text;
            set => btnPreviousBillText.Text = value;
        }

        /// <summary>
        /// 显示交易信息(多线程更新)
        /// </summary>
        public void SetBindingSource(string currDetailId = "", bool isAntiCheckout = false)
        {
            // On a worker thread the call re-enters itself on the UI thread and returns. That
            // re-entered call then runs both the bind and the default-row selection below.
            if (InvokeRequired)
            {
                this.InvokeAndClose(new Action<string, bool>(SetBindingSource), new object[] { currDetailId, isAntiCheckout });
                return;
            }
            else
            {
                BindingGrid(currDetailId, isAntiCheckout);
            }

            // 未选择任何商品，则默认选中最新一次扫描商品行
            if (string.IsNullOrEmpty(currDetailId) && ProdGridView.Rows != null && ProdGridView.Rows.Count > 0)
            {
                // When no item id was given, the last row (the most recently scanned line) becomes
                // selected and current. For example, with 5 rows this is Rows[4].
                DataGridViewRow lastRow = ProdGridView.Rows[ProdGridView.Rows.Count - 1];
                lastRow.Selected = true;
                ProdGridView.CurrentCell = lastRow.Cells[0];
            }
        }
        /// <summary>
        /// 设置当前界面主题样式
        /// </summary>
        private void SetTheme()
        {
            // Skipped in the designer, because CurrUserLogin settings are not available there.
            if (!Theme.IsDesignMode(this))
            {
                // Only the exact string "WhiteTheme" changes anything. Any other value keeps the
                // dark look set in InitializeComponent.
                if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    this.BackColor = System.Drawing.Color.FromArgb(53, 55, 64);

                    //整体背景图片
                    this.metroPanel2.BackgroundImage = null;
                    // The footer panel switches to the white-theme background image, and the
                    // header panel loses its image and becomes transparent.
                    this.metroPanel2.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版商品信息页底部背景图白主题;
                    this.metroPanel1.BackgroundImage = null;
                    this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
                    //录入会员按钮
                    Default_Vip_Image = global::belbebex.wpos.Properties.Resources.新版点击录入会员白主题;
                    // The white-theme member-button images replace the dark defaults held in these
                    // fields.
                    Selected_Vip_Image = global::belbebex.wpos.Properties.Resources.新版点击录入会员悬浮白主题;
                    //挂单按钮
                    this.btnDisbursements.Size = new System.Drawing.Size(80, 43);
                    // The hold-order button gets a slightly smaller size and shifted position to
                    // fit the white header.
                    this.btnDisbursements.Location = new System.Drawing.Point(868 , 8);
                    //收起按钮
                    this.btnReturn.BackColor = System.Drawing.Color.White;
                    this.btnReturn.Size = new System.Drawing.Size(40, 57);
                    // The collapse button becomes taller and sits nearer the top on a white
                    // background.
                    this.btnReturn.Location = new System.Drawing.Point(965, 1);
                    //商品列表
                    this.ProdGridView.BackgroundColor = System.Drawing.Color.FromArgb(234, 238, 246);
                    // Fresh style objects are built so the designer's dark styles are replaced,
                    // not changed in place.
                    DataGridViewCellStyle AlternatingRowsDefaultCellStyle2 = new DataGridViewCellStyle();
                    AlternatingRowsDefaultCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    AlternatingRowsDefaultCellStyle2.BackColor = System.Drawing.Color.FromArgb(234, 238, 246);
                    AlternatingRowsDefaultCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    AlternatingRowsDefaultCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    AlternatingRowsDefaultCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(205, 216, 234);
                    AlternatingRowsDefaultCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    // This style becomes the default for normal rows: light background, black text
                    // and a pale blue selection.
                    this.ProdGridView.DefaultCellStyle = AlternatingRowsDefaultCellStyle2;
                    DataGridViewCellStyle AlternatingRowsDefaultCellStyle3 = new DataGridViewCellStyle();
                    AlternatingRowsDefaultCellStyle3.BackColor = System.Drawing.Color.FromArgb(250, 253, 255);
                    AlternatingRowsDefaultCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    AlternatingRowsDefaultCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    AlternatingRowsDefaultCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(205, 216, 234);
                    AlternatingRowsDefaultCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    this.ProdGridView.AlternatingRowsDefaultCellStyle = AlternatingRowsDefaultCellStyle3;
                    // The same style object is shared by alternating rows and column headers, so
                    // changing one changes both.
                    this.ProdGridView.ColumnHeadersDefaultCellStyle = AlternatingRowsDefaultCellStyle3;

                    //整体共 件,行1 信息区域
                    this.metroLabel2.ForeColor = System.Drawing.Color.Black;
                    this.lblCount.ForeColor = System.Drawing.Color.Black;
                    this.metroLabel3.ForeColor = System.Drawing.Color.Black;
                    this.metroLabel9.ForeColor = System.Drawing.Color.Black;
                    this.labBranchandPos.ForeColor = System.Drawing.Color.Black;
                    this.metroLabel10.ForeColor = System.Drawing.Color.Black;
                    this.metroLabel11.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        //商品条目
        /// <summary>
        /// 商品条目
        /// </summary>
        /// <param name="currDetailId">扫枪时，当前商品Id</param>
        public void BindingGrid(string currDetailId = "", bool isAntiCheckout = false)
        {
            // The grid is rebuilt from scratch on every bind, with no incremental update.
            ProdGridView.Rows.Clear();
            ProdGridView.DataSource = null;
            // Controls.Clear detaches any controls hosted inside the grid but does not dispose
            // them.
            ProdGridView.Controls.Clear();
            // Reset here because InitGridRow only adds to these fields. Without the reset, each
            // bind would double the totals.
            RowIndex = 0;
            _currCount = 0;
            _currTotal = 0;
            _currDscTotal = 0;

            try
            {
                // A null or empty list goes to the else branch, which zeroes the footer.
                if (_retailProdInfos != null && _retailProdInfos.Count > 0)
                {
                    // Layout is suspended while rows are added and resumed after the labels are
                    // set.
                    ProdGridView.SuspendLayout();
                    // Only items not yet deleted are passed in. The count label then sums over the
                    // whole list: deleted and package items count 0, weighed items with PriceType
                    // "0" count 1 each, and the rest count their Quantity rounded to NumShow
                    // decimals, negated for refunds. For example, a 2.5 kg weighed item plus a
                    // refund of 3 gives 1 − 3 = −2.
                    InitGridRow(_retailProdInfos.FindAll(x => !x.IsDel), currDetailId, isAntiCheckout);

                    // 统计
                    SetCount(_retailProdInfos.Sum(item =>
                      decimal.Round((item.IsDel || item.IsPackageRetail) ? 0 : (item.Isweigh == "1" && item.PriceType == "0") ? 1 : item.Quantity, CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero)
                      * (item.IsRefund ? -1 : 1)));

                    //输入栏显示总金额和总优惠金额改为读取SALETRADE中的值和TotalDsc
                    if (LblOriginalAmount == "0.00")
                    {
                        // The amount label is only filled while it still reads "0.00", so a
                        // non-zero value stays until the list empties. With RoundRange 1 the
                        // automatic discount is added back: DscTotal 5 + Total 95 + AutoDscTotal
                        // 0.3 gives "100.30".
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1)
                        {
                            LblOriginalAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                            // The discount sums each item's DscTotal minus the whole-order
                            // discount parts, plus the member discount. It runs over all items,
                            // including deleted ones.
                            LblDescAmount = _retailProdInfos.Sum(item => (item.DscTotal - item.zhengdanyouhui - item.zhengdanzhekou + item.VipDscPrice)).ToString("0.00");
                        }
                        else
                        {
                            // Without RoundRange 1, AutoDscTotal is left out: 5 + 95 gives
                            // "100.00".
                            LblOriginalAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
                            // Same discount formula as the RoundRange 1 branch.
                            LblDescAmount = _retailProdInfos.Sum(item => (item.DscTotal - item.zhengdanyouhui - item.zhengdanzhekou + item.VipDscPrice)).ToString("0.00");
                        }
                    }

                    ProdGridView.ResumeLayout();
                }
                else
                {
                    // With no items, the footer shows zero amount, zero discount and a count of 0.
                    LblOriginalAmount = "0.00";
                    LblDescAmount = "0.00";
                    SetCount(0);
                }
            }
            catch (Exception err)
            {
                // Errors are logged and swallowed, so the grid may hold only the rows added before
                // the failure.
                _log.Error("绑定数据过程中产生错误", err);
            }
        }

        /// <summary>
        /// 初始化商品行
        /// </summary>
        /// <param name="retailProdInfos"></param>
        private void InitGridRow(List<RetailProdInfo> retailProdInfos, string currDetailId, bool isAntiCheckout = false)
        {
            if (retailProdInfos != null)
            {
                //退货标记(负值)
                int saleOffsetFlag = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1;
                // Each item yields at most one row; skipped items add nothing to RowIndex or the
                // totals.
                foreach (RetailProdInfo retail in retailProdInfos)
                {
                    //加上判断是否为主销售出来行,显示捆绑商品详细则不再过滤
                    if (retail.IsPackageRetail && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail)
                    {
                        // Child lines of a package sale are shown only when the IsShowPackDetail
                        // option is on.
                        continue;
                    }
                    if (retail.Quantity == 0)
                    {
                        // Zero-quantity items are marked deleted on the shared item. Later binds
                        // then filter them out before this loop, and the count label counts them
                        // as 0.
                        retail.IsDel = true;
                        continue;
                    }
                    // 1-based, so the first row shows "1".
                    RowIndex++;
                    // The number is centred in a width of 2, or 3 from row 100 onward.
                    string xuhaoname = PosPub.CenterStrByFillChar(RowIndex.ToString(), RowIndex >= 100 ? 3 : 2, ' ');

                    //商品名称
                    int asciiByteNum = Encoding.Default.GetByteCount(retail.GoodsName);
                    // The name is padded to at least 23 bytes in the system default encoding,
                    // where a wide character can take more than one byte.
                    asciiByteNum = asciiByteNum > 23 ? asciiByteNum : 23;
                    string prodName = PosPub.StrByLeftFormat(retail.GoodsName, asciiByteNum);

                    //序号
                    string id = Convert.ToString(retail.RecOrder);

                    //数量
                    string quantity = "";
                    // Refund lines show a negative quantity.
                    decimal quantity1 = retail.Quantity * (retail.IsRefund ? -1 : 1);
                    // NumShow picks 1, 3 or otherwise 2 optional decimals, so trailing zeros drop:
                    // with NumShow 2, a quantity of 2.50 shows "2.5".
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 1)
                    {
                        quantity = quantity1.ToString("0.#");
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 3)
                    {
                        quantity = quantity1.ToString("0.###");
                    }
                    else
                    {
                        quantity = quantity1.ToString("0.##");
                    }

                    // With no unit name, "份" is used.
                    string saleUnitName = retail.UnitName ?? "份";

                    //规格名  
                    string specName = "";

                    //促销信息
                    string promInfo = "";

                    // 反结账规格漏洞修改:当为反结账模式，且包含[赠]时，删掉[赠]字样
                    if (isAntiCheckout && !string.IsNullOrWhiteSpace(retail.SpecNotice))
                    {
                        // In anti-checkout mode "赠" is removed from the shared item's SpecNotice
                        // permanently, not just for display.
                        retail.SpecNotice = retail.SpecNotice.Replace("赠", "");
                    }
                    if (!string.IsNullOrEmpty(retail.SpecNotice))
                        specName = "[" + retail.SpecNotice + "] ";

                    // The promotion label is appended to the name before wrapping.
                    promInfo = GetPromtionInfo(retail);

                    StringBuilder prodNameBuilder = new StringBuilder();
                    int count = 0;

                    // Width counts CJK characters U+4E00–U+9FA5 as 2 and others as 1. A line break
                    // goes in before a character whenever the running width is a positive multiple
                    // of 14. For example, after seven CJK characters the width is 14, so the
                    // eighth starts a new line.
                    foreach (char item in (prodName.Trim() + promInfo).ToCharArray())
                    {
                        if (count > 0)
                        {
                            if (count % 14 == 0)
                            {
                                prodNameBuilder.AppendLine();
                            }
                        }
                        count += (item >= 0x4E00 && item <= 0x9FA5) ? 2 : 1;
                        prodNameBuilder.Append(item);
                    }
                    prodNameBuilder.AppendLine();

                    // TrimEnd removes the trailing newline and any padding spaces left from
                    // StrByLeftFormat.
                    prodName = prodNameBuilder.ToString().TrimEnd();

                    //原价 &小计
                    string originalPrice = "0.00";
                    string actualPrice = "0.00";
                    // The original price is shown unsigned, even on return trades.
                    string primePrice = retail.PrimeSalePrice.ToString("0.##");
                    // The discount column adds six discount components of the item.
                    decimal promDsc = retail.MljTotal + retail.DscZhengDan + retail.DscQuantity + retail.DscTotal + retail.VipDscPrice + retail.CoupnDsc;
                    if (!retail.isTiWeight)
                    {
                        // The barcode wipe-out amount is counted as discount except on items where
                        // isTiWeight is true.
                        promDsc += retail.BarcodeSingleWipeOutAmount;
                    }
                    // Free items take flavor_price × signed quantity × trade sign. For example, 2
                    // × 3 on a return trade ("R") gives "-6". Other items use Total minus the
                    // full-reduction, whole-order and quantity discounts: 10 − 1 − 0.5 − 0 gives
                    // "8.5".
                    if (retail.IsFree)
                        actualPrice = Math.Round(retail.flavor_price * quantity1 * saleOffsetFlag, 2, MidpointRounding.AwayFromZero).ToString("0.##");
                    else
                        actualPrice = Math.Round((retail.Total - retail.MljTotal - retail.DscZhengDan - retail.DscQuantity) * saleOffsetFlag, 2, MidpointRounding.AwayFromZero).ToString("0.##");
                    // Items with a JHTGCode show the coupon sale price as the unit price.
                    if (!string.IsNullOrEmpty(retail.JHTGCode))
                    {
                        originalPrice = (retail.CoupnSalePrice * saleOffsetFlag).ToString("0.##");
                    }
                    else
                    {
                        // Otherwise the actual sale price is used, negated on return trades.
                        originalPrice = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -retail.SalePriceActual : retail.SalePriceActual).ToString("0.##");
                    }

                    // The unit cell combines price and unit, for example "12.5/份".
                    string unit = originalPrice + "/" + saleUnitName;

                    // 规格
                    string modle = "无规格";
                    if (!string.IsNullOrEmpty(retail.Specifications)) modle = retail.Specifications;

                    // 备注
                    string beiz = "无备注";
                    if (!string.IsNullOrEmpty(retail.Taste)) beiz = retail.Taste;

                    string barCode = string.Empty;
                    if (!string.IsNullOrWhiteSpace(retail.BarCode))
                    {
                        // Barcodes longer than 23 bytes are split into lines. For example, a
                        // 30-character ASCII code gives rowNum 2: characters 0–21 on the first
                        // line and 22–29 on the second, each followed by a newline.
                        int byteNum = Encoding.Default.GetByteCount(retail.BarCode);

                        if (byteNum > 23)
                        {
                            int rowNum = byteNum % 23 == 0 ? byteNum / 23 : byteNum / 23 + 1;
                            for (int i = 0; i < rowNum; i++)
                            {
                                barCode = string.Format("{0}{1}{2}", barCode, i == rowNum - 1 ? retail.BarCode.Substring(i * 23 - 1) : retail.BarCode.Substring(i > 0 ? i * 23 - 1 : 0, 22), Environment.NewLine);
                            }
                        }
                        else
                        {
                            barCode = retail.BarCode;
                        }
                    }

                    // Values go in column order: number, name, barcode, spec (规格), note (备注),
                    // original price (原价), unit price (售价), quantity (数量), discount (优惠), subtotal
                    // (小计) and the hidden id.
                    string[] row = { xuhaoname, prodName, barCode, modle, beiz, primePrice, unit, quantity, promDsc.ToString("0.##"), actualPrice, id };
                    ProdGridView.Rows.Add(row);

                    decimal curTotal;
                    // Free items total flavor_price × unsigned Quantity. Weighed items under those
                    // four option conditions keep their full Total. All others subtract the
                    // full-reduction amount.
                    if (retail.IsFree)
                        curTotal = retail.flavor_price * retail.Quantity;
                    else if (retail.isTiWeight
                        && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode
                        && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0
                        && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0)
                    {
                        curTotal = retail.Total;
                    }
                    else
                    {
                        curTotal = retail.Total - retail.MljTotal;
                    }

                    // Refund lines subtract from the total, which is rounded to 2 decimals after
                    // each item.
                    _currTotal = Math.Round(_currTotal + curTotal * (retail.IsRefund ? -1 : 1), 2, MidpointRounding.AwayFromZero);
                    // Adds the raw Quantity with no refund sign and no NumShow rounding, so this
                    // can differ from the count label.
                    _currCount = _currCount + retail.Quantity;

                    // The row just added is the last one, so the scanned item's row becomes
                    // selected and current.
                    if (retail.RetailLocalId == currDetailId)
                    {
                        DataGridViewRow dgvrow = ProdGridView.Rows[ProdGridView.Rows.Count - 1];
                        dgvrow.Selected = true;
                        ProdGridView.CurrentCell = dgvrow.Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// 选中上一行
        /// </summary>
        public void UpProdGridView()
        {
            // With no selected row, the selection is not moved.
            if (ProdGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            // Moves up one row and clamps at the first: from row 0 it stays at 0.
            int lastindex = ProdGridView.SelectedRows[0].Index - 1;
            if (lastindex <= 0)
            {
                lastindex = 0;
            }
            ProdGridView.Rows[lastindex].Selected = true;
            ProdGridView.CurrentCell = ProdGridView.Rows[lastindex].Cells[0];
        }

        /// <summary>
        /// 选中下一行
        /// </summary>
        public void DownProdGridView()
        {
            if (ProdGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            // Moves down one row, clamped to RowIndex − 1, the last row of the last bind. For
            // example, with 5 rows and row 4 selected, 5 becomes 4.
            int nextindex = ProdGridView.SelectedRows[0].Index + 1;
            if (nextindex >= RowIndex - 1)
            {
                nextindex = RowIndex - 1;
            }
            // Guards RowIndex 0, where the upper clamp would give −1.
            if (nextindex <= 0)
            {
                nextindex = 0;
            }
            ProdGridView.Rows[nextindex].Selected = true;
            ProdGridView.CurrentCell = ProdGridView.Rows[nextindex].Cells[0];
        }

        /// <summary>
        /// Removes trailing '0' characters one at a time by recursion, working on characters only:
        /// "2.500" becomes "2.5".
        /// </summary>
        public static string delZero(string src)
        {
            if (src.EndsWith("0"))
                return delZero(src.Substring(0, src.Length - 1));
            return src;
        }

        /// <summary>
        /// 获取商品促销标签
        /// </summary>
        /// <param name="retail"></param>
        /// <returns></returns>
        private string GetPromtionInfo(RetailProdInfo retail)
        {
            // Builds a short promotion tag from the item's promotion type. PromotionInfo must not
            // be null.
            string promInfo = "";

            if (retail.PromotionInfo.PromotionType == (int)PromotionType.满就减)
            {
                // Full-reduction items get a tag only when isCanProm is set.
                if (retail.isCanProm)
                {
                    promInfo = "满减";
                }
            }
            else if (retail.PromotionInfo.PromotionType == (int)PromotionType.捆绑销售)
            {
                promInfo = "单品促销";
            }
            else if (retail.PromotionInfo.PromotionType == (int)PromotionType.奇偶促销 && !string.IsNullOrEmpty(retail.ParentRetailLocalId))
            {
                promInfo = "奇偶促销";
            }
            else
            {
                promInfo = "";
            }

            // Free items always show "[赠]", whatever promotion tag was chosen above.
            if (retail.IsFree)
            {
                promInfo = "[赠]";
            }
            // An item with no tag but a FreeGoodsId other than 0 is tagged as an odd-even
            // promotion.
            if (string.IsNullOrEmpty(promInfo) && retail.FreeGoodsId != 0)
            {
                if (retail.IsFree)
                {
                    promInfo = "[赠]";
                }
                else
                {
                    promInfo = "奇偶促销";
                }
            }

            return promInfo;
        }

        /// <summary>
        /// 获取当前总数量、总金额、总折扣
        /// </summary>
        public void GetCurrTotal(ref decimal CountN, ref decimal Total, ref decimal DscTotal)
        {
            // Returns the values from the last bind, with the total rounded half away from zero to
            // 2 decimals. DscTotal returns whatever _currDscTotal holds; BindingGrid resets it to
            // 0.
            Total = Math.Round(_currTotal, 2, MidpointRounding.AwayFromZero);
            CountN = _currCount;
            DscTotal = _currDscTotal;
        }

        #region get/set方法

        /// <summary>
        /// 整体优惠金额
        /// </summary>
        public string LblDescAmount
        {
            // BindingGrid writes this as a "0.00"-format string and also reads it back to decide
            // whether to refill the amounts.
            get { return lalpreferential.Text; }
            set { lalpreferential.Text = value; }
        }

        /// <summary>
        /// 整体原价
        /// </summary>
        public string LblOriginalAmount
        {
            // Doubles as the flag BindingGrid checks: the value "0.00" means the amounts need
            // filling.
            get { return lalAllMoney.Text; }
            set { lalAllMoney.Text = value; }
        }

        public void SetCount(decimal count)
        {
            // No fixed format is applied, so the decimal's own scale shows, for example "3.50".
            lblCount.Text = count.ToString();
        }

        /// <summary>
        /// 当前行下标
        /// </summary>
        public int SelectionRowIndex
        {
            // Returns −1 when the grid has no current row, for example right after an empty bind.
            get
            {
                if (ProdGridView != null)
                {
                    if (ProdGridView.CurrentRow != null)
                    {
                        return ProdGridView.CurrentRow.Index;
                    }
                }
                return -1;
            }
        }

        #endregion

        //录入会员按钮效果
        private void btn_MouseMove(object sender, EventArgs e)
        {
            ((BtnEx)sender).BackgroundImage = Properties.Resources.新版点击录入会员悬浮;
        }

        private void btn_Mouseleave(object sender, EventArgs e)
        {
            ((BtnEx)sender).BackgroundImage = Properties.Resources.新版点击录入会员;
        }

        //新标签页收起按钮
        private void btnExtension_MouseMove(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Properties.Resources.新版收起按钮_悬浮;
        }

        /// <summary>
        /// Wired to the collapse button's MouseEnter and MouseLeave in InitializeComponent; leaving
        /// restores the normal image.
        /// </summary>
        private void btnExtension_Mouseleave(object sender, EventArgs e)
        {
            ((ImageButton)sender).BackgroundImage = Properties.Resources.新版收起按钮;
        }

        /// <summary>
        /// 列表回车不响应，否则会因为 ColumnHeader_Click 事件，导致无回车动作
        /// </summary>
        private void ProdGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is marked handled; other keys reach the grid as usual.
            if(e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Controls hosted inside the grid are disposed along with this control.
                foreach (var item in ProdGridView.Controls)
                {
                    ((Control)item).Dispose();
                }
            }

            // components stays null unless a designer component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
