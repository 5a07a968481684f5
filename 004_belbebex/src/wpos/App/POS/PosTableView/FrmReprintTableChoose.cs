/*
 * Builds a dialog that lists one table order's goods, grouped by the time each line was last
 * updated, and reprints either the whole order or one group. The constructor may refresh member
 * data from the cloud, binds the order's details into the shared CurrUserLogin state, and keeps
 * that list as posSaleOrderDetails. On Load, CreateTimeBtn adds a button per update time under the
 * fixed whole-order button, and the whole order is shown first. A time button filters the list
 * through GetTimeGoods into TimePosSaleOrderDetails, whose setter redraws the grid. A print button
 * reloads that group if needed and prints it on a background thread; closing the form resets the
 * shared trade data.
 */
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;
    public partial class FrmReprintTableChoose : BaseCornerForm
    {
        /// <summary>
        /// Picks the dialog title in FrmReprintTableChoose_Load and the print path in PrintFunc. It
        /// is assigned after InitializeComponent, which is still before Load fires, so both readers
        /// see the passed value.
        /// </summary>
        private int _type = 0;//0:厨打,1划菜

        private SampleBtnDialogTheme themeInfo;
        private PosSaleOrder currPosSaleOrder;
        private PosTableControl _posTableControl;
        private PosTableBc _posTableBc = new PosTableBc();

        /// <summary>
        /// Order matters here: BindingData fills CurrUserLogin.CurrRetailProdInfo, which is read
        /// straight after as the detail list. SetTableInfo runs last because it writes to labels
        /// that only exist once InitializeComponent has run.
        /// </summary>
        public FrmReprintTableChoose(PosSaleOrder currPosSaleOrder, PosTableControl _posTableControl, int type = 0)
        {
            this.currPosSaleOrder = currPosSaleOrder;
            this._posTableControl = _posTableControl;


            // The member lookup runs only when the current trade has a member id and the cloud
            // connection is on. Code, name and grade overwrite the trade info only when the lookup
            // returns a non-empty vipcode.
            if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0 && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                PosMember posMember=QryVipInYun(Convert.ToInt64(CurrUserLogin.CurrSaleTradeInfo.VipID).ToString());
                if (posMember != null && !string.IsNullOrEmpty(posMember.vipcode))
                {
                    CurrUserLogin.CurrSaleTradeInfo.VipCode = posMember.vipcode;
                    CurrUserLogin.CurrSaleTradeInfo.VipName = posMember.vipname;
                    PosMemberBC memberBC = new PosMemberBC();
                    CurrUserLogin.CurrSaleTradeInfo.VipType = memberBC.GetPosMemberGrade(posMember.gradeid);
                }
            }

            PosCalculate.BindingData(this.currPosSaleOrder, _posTableBc.FindDetailListById(currPosSaleOrder.id, false), false);
            posSaleOrderDetails = CurrUserLogin.CurrRetailProdInfo;
            InitializeComponent();
            BindEvent();
            _type = type;
            SetTableInfo();
        }

        /// <summary>
        /// Never returns null: when the reply's "result" is not "SUCCESS", the caller gets an empty
        /// PosMember, and its empty vipcode makes the caller skip the update.
        /// </summary>
        private PosMember QryVipInYun(string vipId)
        {
            PosMember posMember = new PosMember();
            var result = PosApi.QryVipById(vipId);
            var resultJson = JsonUtil.JsonToJObject(result);
            if ("SUCCESS".Equals((string)resultJson["result"]))
            {
                posMember = DowloadBaseData.JsonToPosMember((JObject)resultJson["data"]);
            }
            return posMember;
        }

        /// <summary>
        /// The full detail list captured in the constructor, which CreateTimeBtn and GetTimeGoods
        /// both read. _timePosSaleOrderDetails holds the subset currently shown and printed.
        /// </summary>
        List<RetailProdInfo> posSaleOrderDetails;
        List<RetailProdInfo> _timePosSaleOrderDetails;
        /// <summary>
        /// Setting this property rebuilds the grid. It clears all rows, and for a non-null list
        /// adds one row per item in the designer's column order: name, quantity/price, status,
        /// discount, subtotal. A null value leaves the grid empty.
        /// </summary>
        public List<RetailProdInfo> TimePosSaleOrderDetails
        {
            get { return _timePosSaleOrderDetails; }
            set
            {
                _timePosSaleOrderDetails = value;
                this.metroGridGoods.Rows.Clear();
                if (value != null)
                {
                    // A trade flagged "R" flips the sign of the shown prices and subtotals.
                    // Example: a subtotal of 12 is shown as -12.
                    int negativeNum = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1;
                    this.metroGridGoods.SuspendLayout();
                    foreach (RetailProdInfo item in _timePosSaleOrderDetails)
                    {
                        // The name is padded to its byte count in the default encoding, but never
                        // to less than 23 bytes. Example: a name of 10 bytes is padded to width
                        // 23, while one of 30 bytes keeps width 30.
                        int iCount = System.Text.Encoding.Default.GetByteCount(item.GoodsName);
                        string goodsName = PosPub.StrByLeftFormat(item.GoodsName, (iCount < 23) ? 23 : iCount);
                        goodsName = (item.IsFree ? "[赠]" : "") + goodsName;
                        string PriceNum = "";
                        string Status = "";
                        // Refund checks come first. A refunded line with status 4 gets one label
                        // and any other refunded line gets another. Only unrefunded lines are
                        // labelled by status 1, 3 or other, and IsSupply overrides all three.
                        if (item.IsRefund == true && item.Status == 4)
                        {
                            Status = "已转";
                        }
                        else if (item.IsRefund == true)
                        {
                            Status = "已退";
                        }
                        else
                        {
                            switch (item.Status)
                            {
                                case 1:
                                    Status = item.IsSupply ? "补录" : "起菜";
                                    break;
                                case 3:
                                    Status = item.IsSupply ? "补录" : "等叫";
                                    break;
                                default:
                                    Status = item.IsSupply ? "补录" : "待落";
                                    break;
                            }
                        }
                        string total = "0";
                        // The discount column sums every discount part. The barcode wipe-out
                        // amount is added only for lines that are not isTiWeight.
                        decimal dis = item.MljTotal + item.DscZhengDan + item.DscQuantity + item.DscTotal + item.VipDscPrice + item.CoupnDsc;
                        if (!item.isTiWeight)
                        {
                            dis += item.BarcodeSingleWipeOutAmount; //称重扫码
                        }

                        // A free, unrefunded line shows only its flavor charge. Example:
                        // flavor_price 2.5 × quantity 3 × sign 1 = 7.5, shown as "7.5".
                        if (item.IsFree && !item.IsRefund)
                        {
                            total = Math.Round(item.flavor_price * item.Quantity * negativeNum, 2, MidpointRounding.AwayFromZero).ToString("0.##");
                            PriceNum = item.Quantity.DecRound(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow) + "/" + item.flavor_price.ToString("0.00");
                        }
                        else
                        {
                            // In table mode, a refunded line outside the refund step shows a zero
                            // discount. Its price is PrimeSalePrice plus flavor_price, and its
                            // subtotal is the Barcode13WeightCodeDeal amount plus flavor_price ×
                            // quantity, both signed.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && item.IsRefund && CurrUserLogin.Mstep != "退货")
                            {
                                dis = 0;
                                PriceNum = item.Quantity.DecRound(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow) + "/" + ((item.PrimeSalePrice + item.flavor_price)*negativeNum).ToString("0.00");
                                total = Math.Round((PosCalculate.Barcode13WeightCodeDeal(item.PrimeSalePrice, item.Quantity, item.isWeightCode13, item.isAmountCode, item.Total) + item.flavor_price * item.Quantity) * negativeNum, 2, MidpointRounding.AwayFromZero).ToString("0.##");
                            }
                            else
                            {
                                // Only MljTotal, DscZhengDan, DscQuantity and CoupnDsc are taken
                                // off Total here. Example: Total 30, MljTotal 2, CoupnDsc 1 gives
                                // 27; "0.##" drops trailing zeros.
                                total = Math.Round((item.Total - item.MljTotal - item.DscZhengDan - item.DscQuantity - item.CoupnDsc) * negativeNum, 2, MidpointRounding.AwayFromZero).ToString("0.##");
                                PriceNum = item.Quantity.DecRound(CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow) + "/" + item.SalePriceActual.ToString("0.00");
                            }
                        }
                        var row = new object[] { goodsName ,
                                       PriceNum,
                                       Status,
                                        dis.ToString("0.##") ,
                                       total};

                        this.metroGridGoods.Rows.Add(row);
                    }
                    this.metroGridGoods.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// The theme is applied before base.OnLoad raises the Load event, so the grid already has
        /// its final styles when FrmReprintTableChoose_Load fills it. OnResize is then called once
        /// to lay out the themed form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.SampleBtnDialogThemeInfoOf(this);
            SetTheme();

            base.OnLoad(e);
            this.OnResize(e);
        }

        /// <summary>
        /// Replaces the designer's grid styles with the fixed "WhiteTheme" styles. Alternating rows
        /// reuse the header style, and row header styling is cleared.
        /// </summary>
        private void SetTheme()
        {
            UCNormalTheme uCNormalTheme = new UCNormalTheme("WhiteTheme");
            this.metroGridGoods.BackgroundColor = uCNormalTheme.BackcolorGrid;
            this.metroGridGoods.RowHeadersDefaultCellStyle = null;
            this.metroGridGoods.DefaultCellStyle = uCNormalTheme.DefaultCellStyle;
            this.metroGridGoods.ColumnHeadersDefaultCellStyle = uCNormalTheme.HeaderDefaultCellStyle;
            this.metroGridGoods.AlternatingRowsDefaultCellStyle = uCNormalTheme.HeaderDefaultCellStyle;
        }

        /// <summary>
        /// CreateTimeBtn depends on posSaleOrderDetails, which the constructor has already set.
        /// Loading "all" makes the whole order the first view.
        /// </summary>
        private void FrmReprintTableChoose_Load(object sender, EventArgs e)
        {
            if (_type == 1)
                this.lbltitile.Text = "重打划菜";
            CreateTimeBtn();
            GetTimeGoods("all");
        }

        /// <summary>
        /// Holds the tag of the group now shown in the grid. btnPrint_Click compares against it to
        /// avoid filtering again.
        /// </summary>
        private string _Time = "";
        private void btnTime_Click(object sender, EventArgs e)
        {
            _Time = (sender as ReprintTableBtn).Tag.ToString();
            GetTimeGoods(_Time);
        }

        /// <summary>
        /// The print button carries the same tag as its time button. If the grid shows another
        /// group, that group is loaded first, so the data printed always matches the grid. An empty
        /// selection skips the status check below.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string Time = (sender as BtnEx).Tag.ToString();
            if (!_Time.Equals(Time))
            {
                GetTimeGoods(Time);
                _Time = Time;
            }

            if (TimePosSaleOrderDetails != null && TimePosSaleOrderDetails.Count > 0)
            {
                // A null result means every line in the selection has status 4. Printing is then
                // refused with a dialog.
                var itemOut = TimePosSaleOrderDetails.FindAll(x => x.Status != 4).FirstOrDefault();
                if (itemOut == null)
                {
                    FrmHelper.ShowOkDialog(this, string.Format("菜品已转出不支持{0}！", _type == 1 ? "重打划菜" : "重打厨打"), false);
                    return;
                }
            }
            // The list is copied to a local so the background print keeps this selection even if
            // another button changes TimePosSaleOrderDetails.
            var details = TimePosSaleOrderDetails;
            Action action = () =>
           {
               PrintFunc(details);
           };
            // Printing runs on a thread-pool thread so the dialog stays responsive. PrintFunc
            // prints the TimePosSaleOrderDetails taken when this button is clicked.
            action.BeginInvoke(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 处理键盘事件
        private void FrmReprintTableChoose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// lblName auto-sizes, so the table-index labels follow its right edge. Example: name Left
        /// 125 and Width 80 give tip Left 210; with a tip width of 112, the index Left becomes 317.
        /// </summary>
        private void lblName_SizeChanged(object sender, EventArgs e)
        {
            this.lblTableIdxTip.Left = this.lblName.Left + this.lblName.Width + 5;
            this.lblTableIdx.Left = this.lblTableIdxTip.Left + this.lblTableIdxTip.Width - 5;
        }


        /// <summary>
        /// The whole-order button and its inner print button are both tagged "all", the key
        /// GetTimeGoods treats as the entire order. Dragging the title label moves the form.
        /// </summary>
        private void BindEvent()
        {
            btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.KeyDown += new KeyEventHandler(this.FrmReprintTableChoose_KeyDown);

            this.btnCreateTimeAll.Tag = "all";
            this.btnCreateTimeAll.btnPrint.Tag = "all";
            this.btnCreateTimeAll.BtnClick += new EventHandler(btnTime_Click);
            this.btnCreateTimeAll.btnPrint.BtnClick += new EventHandler(btnPrint_Click);

            this.moveFormLabel1.MoveLoactionEvent += (x => this.Location = x);
        }

        private void SetTableInfo()
        {
            this.lblTableIdx.Text = _posTableControl.Code;
            this.lblName.Text = _posTableControl.Name;
            this.lblOrderNo.Text = currPosSaleOrder.salecode;
        }

        /// <summary>
        /// Groups are sorted by ascending Lastupdateat. A group in which every line has quantity 0
        /// is skipped, and step only grows for buttons actually added, so numbering and positions
        /// have no gaps. Position: 94 + 77 × (step − 1), so the first button is at y 94 and the
        /// second at 171, below the whole-order button at y 17.
        /// </summary>
        private void CreateTimeBtn()
        {
            var posSaleOrderInfos = posSaleOrderDetails.GroupBy(x => x.Lastupdateat).Select(x => new KeyValuePair<DateTime, int>(x.Key, x.Count())).OrderBy(x => x.Key).ToList();


            var top = 94;
            int step = 1;
            foreach (var item in posSaleOrderInfos)
            {
                var aa = posSaleOrderDetails.FindAll(x => x.Lastupdateat == item.Key);
                var goods = aa.Where(x => x.Quantity == 0).ToList();
                if (aa.Count == goods.Count)
                    continue;
                var btn = new pos.ui.UserControls.ReprintTableBtn();
                btn.BackColor = Color.Transparent;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.BtnBackColor = Color.Transparent;
                btn.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                btn.BtnForeColor = Color.FromArgb(0, 192, 188);
                btn.BtnImgType = BtnImgType.Default;
                btn.BtnText = string.Format("第{0}次落单  {1}", step.ToString(), item.Key.ToString("HH:mm:ss"));
                btn.BtnType = BtnType.Normal;
                btn.ConerRadius = 10;
                btn.CtlName = null;
                btn.Cursor = Cursors.Hand;
                btn.FillColor = Color.FromArgb(68, 77, 88);
                btn.ImgBtn_TransFillColor = true;
                btn.ImgLayout = ImageLayout.Stretch;
                btn.IsAllowCheckd = false;
                btn.IsAllowShowRect = true;
                btn.IsChecked = false;
                btn.IsChecked_Tips = false;
                btn.IsClickCancel = true;
                btn.IsRadioButton = false;
                btn.IsRadius = true;
                btn.IsShowRect = false;
                btn.IsShowTips = false;
                btn.IsThemeButton = true;
                btn.Location = new Point(14, top + (77 * (step - 1)));
                btn.Name = "btnCreateTime" + step.ToString();
                btn.RadioButtonGroup = "";
                btn.RectColor = Color.FromArgb(56, 206, 203);
                btn.RectWidth = 1;
                btn.Size = new Size(299, 60);
                btn.TabIndex = step;
                btn.TabStop = false;
                btn.ThemeColor = ThemeColorEnum.Green;
                btn.TipsBackColor = Color.Transparent;
                btn.TipsForeColor = Color.White;
                btn.TipsText = "";
                // Both tags hold DateTime.ToString(), the same text GetTimeGoods compares
                // Lastupdateat against when it filters.
                btn.Tag = item.Key.ToString();
                btn.btnPrint.Tag = item.Key.ToString();
                btn.BtnClick += new EventHandler(btnTime_Click);
                btn.btnPrint.BtnClick += new EventHandler(btnPrint_Click);
                this.pnlTime.Controls.Add(btn);
                step++;
            }
        }

        #region 获取落单时间商品详细

        /// <summary>
        /// 获取指定落单时间下的商品详细
        /// </summary>
        /// <param name="sTime">落单时间，"all"为整单</param>
        private void GetTimeGoods(string sTime)
        {
            // "all" is matched case-insensitively. Any other key selects lines whose Lastupdateat
            // text equals it. Lines with quantity 0 or less are then dropped, and the assignment
            // redraws the grid.
            var timePosSaleOrderDetails = sTime.ToLower() == "all" ? posSaleOrderDetails.ToList() : posSaleOrderDetails.FindAll(x => x.Lastupdateat.ToString() == sTime);
            TimePosSaleOrderDetails = timePosSaleOrderDetails.Where(x => x.Quantity > 0).ToList();
        }
        #endregion

        /// <summary>
        /// Runs on the background thread started by btnPrint_Click. Lines with status 4 are left
        /// out, and the rest are deep-copied so the changes below do not reach the list shown in
        /// the grid.
        /// </summary>
        private void PrintFunc(List<RetailProdInfo> details)
        {
            var temp = details.FindAll(x => x.Status != 4);
            List<RetailProdInfo> posOrderPrintData = JsonUtil.DeepCopy(temp);

            PosPrintController posPrintController = new PosPrintController();

            var sale = new PosSale();
            // The sale total counts only flavor charges: undeleted unrefunded lines minus
            // undeleted refunded ones. Example: 2 × 3 sold and 2 × 1 refunded gives 6 − 2 = 4.
            var total = posOrderPrintData.ToList().FindAll(p => (!p.IsDel && !p.IsRefund)).Sum(p => p.flavor_price * p.Quantity);
            var tui = posOrderPrintData.ToList().FindAll(p => (!p.IsDel && p.IsRefund)).Sum(p => p.flavor_price * p.Quantity);//退菜的份额
            total = total - tui;
            sale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, total);
            sale.salecode = currPosSaleOrder.salecode;
            sale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
            sale.remark = CurrUserLogin.Description;

            List<PosSaleGoodsSpec> lSpecs = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> printSaleDetails = PosConvert.ConverToPrintSaleDetail(posOrderPrintData, out lSpecs);
            // Every converted detail is marked as not yet printed before it goes to the printer.
            printSaleDetails.ForEach(s => s.isprinted = false);
            List<PosSalePayment> printPayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
            // Status is reset only on the deep copies, never on the caller's details list.
            posOrderPrintData.ForEach(r => r.Status = 0);

            // The printer receives a copy of the current trade info rather than the shared
            // CurrUserLogin object.
            CurrTradeInfo currTradeInfo_Tmp = JsonUtil.CopyToT(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
            // Type 1 prints through CustomQingDan. Otherwise TablePrint receives the converted
            // data plus the caller's status-filtered details.
            if (_type == 1)
            {
                posPrintController.CustomQingDan(sale, printSaleDetails, lSpecs, 0, true);
            }
            else
            {
                posPrintController.TablePrint(sale, printSaleDetails, printPayments, lSpecs, currTradeInfo_Tmp, details.FindAll(x => x.Status != 4), "厨打单-重打");
            }
        }

        /// <summary>
        /// Closing clears the trade data that BindingData loaded into CurrUserLogin in the
        /// constructor. Any exception is swallowed so the form still closes.
        /// </summary>
        private void FrmReprintTableChoose_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                PosCalculate.TradeDataReset(false, false, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
            }
            catch
            {

            }
        }
    }
}
