/*
 * Shows a dialog that lists stored order summaries and rebuilds a chosen order as the current
 * sale. InitPage must run first: it reads the summaries into _rSum and either fills the grid or,
 * when called with showForm false and an ID, restores that order at once without showing the list.
 * Grid clicks and arrow keys keep index pointing at the chosen summary. OK or Enter goes through
 * BackFormBase to PformBase, which reads the detail rows and turns each into a RetailProdInfo in
 * CurrUserLogin.CurrRetailProdInfo. It then recalculates promotions and totals, refreshes the sale
 * views and the customer screen, and passes the lines to PosCalculate.SaveDelete_Detail.
 */
using log4net;

using belbebex.pos.cds.master;
using belbebex.pos.@extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.DataBC;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTrade
{
    public class FrmNewRemainProd : BaseCornerForm
    {
        /// <summary>
        /// Shared logger for load and restore errors. Each failure path logs here before it returns
        /// or carries on.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewRemainProd));

        /// <summary>
        /// Summaries from the last InitPage call, kept in the same order as the grid rows, so a
        /// grid row number can be used directly as an index into this list.
        /// </summary>
        private List<RSum> _rSum;

        /// <summary>
        /// Detail rows of the order being restored. PformBase searches this list again to find the
        /// component rows of each package line.
        /// </summary>
        private List<RDetail> _rDetail;
        /// <summary>
        /// Position of the chosen summary in _rSum and in the grid. It starts at 0 and is updated
        /// by InitPage, lv_CellClick and the Up/Down keys. PformBase and BackFormBase read it.
        /// </summary>
        private int index;
        readonly NewRetailstProdView _retailListProdView;
        readonly NewCommodity _newCommodity;
        private readonly PosMemberBC _posMemberBc = new PosMemberBC();
        /// <summary>
        /// Table bound to the grid. It has one string column per designer column, in designer
        /// order, so InitPage can set each row from a five-item array.
        /// </summary>
        DataTable datatable = new DataTable();
        private readonly RemainProdController rpc = new RemainProdController();
        /// <summary>
        /// Set by BackFormBase when a restore fails. The Enter handler checks it so the dialog
        /// stays open instead of closing with OK.
        /// </summary>
        private bool _restoreFailed;

        /// <summary>
        /// 挂账记录ID
        /// </summary>
        readonly string _id;
        /// <summary>
        /// Amount after AutoDscTotal is taken off, saved by PformBase so the caller can read it
        /// once the restore is done.
        /// </summary>
        public decimal isTotal = 0;
        /// <summary>
        /// Summary passed in by the caller. When it is set, PformBase takes the customer type,
        /// member data and remark from it instead of from _rSum[index], and takes the order number
        /// from it as well.
        /// </summary>
        private RSum _qudanRSum;

        //皮肤信息
        private ComplexDialogTheme1 themeInfo;

        // 赠送原因业务操作类
        private GiveBackReasonBc _backReasonBc;

        private System.ComponentModel.IContainer components = null;
        private NewBackGroundPanel newBackGroundPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private MoveFormLabel moveFormLabel1;
        private MetroGrid lv;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn RNo;
        private DataGridViewTextBoxColumn sDateTime;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn cusType;
        private NewBackGroundPanel newBackGroundPanel3;
        public ImageButton btnCancel;
        public ImageButton btnOK;

        /// <summary>
        /// id is the summary ID that InitPage restores directly when showForm is false. qudanRSum
        /// is optional and overrides the customer source described on _qudanRSum.
        /// </summary>
        public FrmNewRemainProd(NewCommodity mNewCommodity, NewRetailstProdView retailListProdView, string id = "", RSum qudanRSum = null)
        {
            _backReasonBc = new GiveBackReasonBc();
            _retailListProdView = retailListProdView;
            _newCommodity = mNewCommodity;
            _id = id;
            _qudanRSum = qudanRSum;
            InitializeComponent();
            // Enables the WinForms check that reports control access from threads other than the
            // one that created the control.
            CheckForIllegalCrossThreadCalls = true;
            // Dragging the title label moves the whole borderless form.
            moveFormLabel1.MoveLoactionEvent += a => { Location = a; };
            BackColor = Color.FromArgb(35, 41, 57);

            // Copies each designer column's header text into a string DataColumn. The five columns
            // become ID, number, date, total and customer type, and InitPage depends on this
            // order.
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                DataColumn d = new DataColumn();
                d.ColumnName = lv.Columns[i].HeaderText;
                d.Caption = lv.Columns[i].HeaderText;
                d.DataType = typeof(string);
                datatable.Columns.Add(d);
            }
            // The designer columns are removed so that binding to datatable creates the grid
            // columns. This is why InitPage addresses columns 0 to 4 only after DataSource is set.
            lv.Columns.Clear(); themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
        }

        /// <summary>
        /// Replaces the theme chosen in the constructor with the one resolved for this form
        /// instance. The form is resized only for a non-default theme, and base.OnLoad runs last so
        /// Load handlers see the themed controls.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            this.SetTheme();
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                this.ResizeForm();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 设置皮肤
        /// </summary>
        private void SetTheme()
        {
            // With the default theme the designer images and colours stay as they are.
            if (this.themeInfo.IsDefaultTheme)
            {
                return;
            }
            this.BackgroundImage = this.themeInfo.BackImg;
            this.BackColor = this.themeInfo.BackColor;
            this.btnOK.BackgroundImage = this.themeInfo.ImgOk;
            this.btnCancel.BackgroundImage = this.themeInfo.ImgCancel;
            this.lv.BackgroundColor = this.themeInfo.ContentBackColor;
            // Normal rows, the header and alternate rows all share the theme's selected-row
            // colours. The header takes its background from the odd-row colour, as alternate rows
            // do.
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            this.themeInfo.GridTheme = new GridTheme(this.themeInfo.ThemeColor);
            rowStyle.BackColor = this.themeInfo.GridTheme.BackColorRow;
            rowStyle.ForeColor = this.themeInfo.GridTheme.ForeColorRow;
            rowStyle.SelectionBackColor = this.themeInfo.GridTheme.BackColorSelectedRow;
            rowStyle.SelectionForeColor = this.themeInfo.GridTheme.ForeColorSelectedRow;
            this.lv.RowsDefaultCellStyle = rowStyle;

            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.BackColor = this.themeInfo.GridTheme.BackColorOddRow;
            headerStyle.ForeColor = this.themeInfo.GridTheme.ForeColorTitle;
            headerStyle.SelectionBackColor = this.themeInfo.GridTheme.BackColorSelectedRow;
            headerStyle.SelectionForeColor = this.themeInfo.GridTheme.ForeColorSelectedRow;
            this.lv.ColumnHeadersDefaultCellStyle = headerStyle;

            DataGridViewCellStyle altRowStyle = new DataGridViewCellStyle();
            altRowStyle.BackColor = this.themeInfo.GridTheme.BackColorOddRow;
            altRowStyle.ForeColor = this.themeInfo.GridTheme.ForeColorRow;
            altRowStyle.SelectionBackColor = this.themeInfo.GridTheme.BackColorSelectedRow;
            altRowStyle.SelectionForeColor = this.themeInfo.GridTheme.ForeColorSelectedRow;
            this.lv.AlternatingRowsDefaultCellStyle = altRowStyle;
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="message"></param>
        /// <param name="showForm"></param>
        /// <returns></returns>
        public bool InitPage(out string message, bool showForm = true)
        {
            _rSum = rpc.RemainProdReadRSum(out message, "");
            if (_rSum == null)
                return false;
            message = string.Empty;
            // Direct path with no list shown: the index is moved to the summary whose ID matches
            // _id. If none matches, index keeps its current value, and PformBase still reads the
            // details for _id.
            if (!showForm && !string.IsNullOrEmpty(_id))
            {
                int found = _rSum.FindIndex(p => p.ID == _id);
                if (found >= 0)
                    index = found;
                return PformBase(out message, _id);
            }
            try
            {
                // The grid is unbound while rows are added to datatable and bound again after the
                // loop.
                lv.DataSource = null;
                foreach (var model in _rSum)
                {
                    // A null Total is shown as 0.00. The number is padded to four digits, so 7
                    // becomes 0007, and a total of 12.5 is shown as 12.50.
                    decimal total = Convert.ToDecimal(model.Total ?? 0);
                    object[] obj = new object[]
                    {
                        model.ID,model.RNo.ToString().PadLeft(4,'0'), model.sDateTime, total.ToString("0.00"), model.CustType
                    };
                    DataRow dr = datatable.NewRow();
                    dr.ItemArray = obj;
                    datatable.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                _log.Error("InitPage 发生错误", ex);
                message = "初始化窗体发生错误，取单失败！";
                return false;
            }
            // After binding, the visible number, date and total columns share the width 20:50:30.
            // The ID and customer-type columns stay hidden but still hold the values for each row.
            lv.DataSource = datatable;
            lv.Columns[1].FillWeight = 20f;
            lv.Columns[2].FillWeight = 50f;
            lv.Columns[3].FillWeight = 30f;
            lv.Columns[0].Visible = false;
            lv.Columns[4].Visible = false;
            // With no summaries nothing is selected and index is not reset. BackFormBase then
            // reports that there is no data.
            if (lv.Rows.Count > 0)
            {
                lv.Rows[0].Selected = true;
                index = 0;
            }
            return true;
        }

        /// <summary>
        /// 读取挂账数据到当前交易
        /// </summary>
        /// <param name="message"></param>
        /// <param name="rnoId"></param>
        /// <returns></returns>
        private bool PformBase(out string message, string rnoId)
        {
            _rDetail = rpc.RemainProdReadRDetail(rnoId, out message);
            if (_rDetail == null)
                return false;
            try
            {
                // Tag holds the chosen summary so the caller can read it after the dialog closes.
                Tag = _rSum[index];
                if (_qudanRSum != null)
                {
                    CurrUserLogin.CurrSaleTradeInfo.CustType = _qudanRSum.CustType;    //客户类别】1:普通客户；2:会员
                    if (CurrUserLogin.CurrSaleTradeInfo.CustType == "2")
                    {
                        // A null VipID becomes -999, which fails the check below, so the member
                        // grade is fetched from the member service only for a positive ID.
                        CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt64(_qudanRSum.VipID ?? -999L);
                        CurrUserLogin.CurrSaleTradeInfo.VipName = _qudanRSum.VipName;
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = _qudanRSum.VipCode;
                        
                        if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                        {
                            PosMemberUtil memberDto = _posMemberBc.QryVipInYun(CurrUserLogin.CurrSaleTradeInfo.VipID);
                            CurrUserLogin.CurrSaleTradeInfo.VipType = memberDto.posMemberGrade;
                        }
                    }
                    else
                    {
                        // For any customer type other than "2", the member fields on the trade are
                        // emptied so no data is left from a previous customer.
                        CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                        CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                        CurrUserLogin.CurrSaleTradeInfo.Address = "";
                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                        CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                    }
                    // The remark is copied into CurrUserLogin.Description only when the caller
                    // supplied _qudanRSum.
                    CurrUserLogin.Description = _qudanRSum.Remark;
                }
                else
                {
                    CurrUserLogin.CurrSaleTradeInfo.CustType = _rSum[index].CustType;    //客户类别】1:普通客户；2:会员
                    if (CurrUserLogin.CurrSaleTradeInfo.CustType == "2")
                    {
                        // Looks the summary up again by ID. This returns the first summary with
                        // that ID, which is _rSum[index] itself unless IDs repeat.
                        RSum model = _rSum.Find(p => p.ID.Equals(_rSum[index].ID));
                        CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt64(model.VipID ?? -999L);
                        CurrUserLogin.CurrSaleTradeInfo.VipName = model.VipName;
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = model.VipCode;

                        if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                        {
                            PosMemberUtil memberDto = _posMemberBc.QryVipInYun(CurrUserLogin.CurrSaleTradeInfo.VipID);
                            CurrUserLogin.CurrSaleTradeInfo.VipType = memberDto.posMemberGrade;
                        }
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                        CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                        CurrUserLogin.CurrSaleTradeInfo.Address = "";
                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                        CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                    }
                }

                // A guide is restored only when it still exists and is not deleted. Otherwise
                // no guide is selected.
                if (_rSum[index].guideId != null && _rSum[index].guideId > 0)
                {
                    // When guideId is null or not positive, CurrGuide keeps the value it already
                    // had.
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(u => (u.id == _rSum[index].guideId) && u.isdeleted != true).FirstOrDefault() ?? new PosEmployee();
                }

                // Every detail row, package components included, becomes its own RetailProdInfo
                // entry in this list.
                CurrUserLogin.CurrRetailProdInfo.Clear();
                foreach (var rDetail in _rDetail)
                {
                    var rPif = new RetailProdInfo();
                    // DeskNo is overwritten on each pass, so the trade ends up with the desk
                    // number of the last detail row.
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = rDetail.DesKNo; //【台号】String
                    rPif.flavor_price = Convert.ToDecimal(rDetail.flavorprice);
                    rPif.RecOrder = Convert.ToInt32(rDetail.RecOrder ?? 0);//【行号】Integer，RDetail.RecOrder
                    rPif.GoodsCode = rDetail.ProdCode; //【商品编码】BString,Rdetail.ProdCode
                    rPif.GoodsId = Convert.ToInt32(rDetail.ProdID ?? -999);//【商品ID】Integer，RDetail.ProdID  
                    rPif.BarCode = rDetail.BarCode;
                    rPif.GoodsName = rDetail.ProdName;
                    rPif.DscTotal = Convert.ToDecimal(rDetail.DscTotal ?? 0);
                    rPif.CoupnDsc = rDetail.coupnDsc;  //【券折扣】Nuumeric/////not null
                    rPif.CoupnSalePrice = rDetail.coupnSalePrice;   //【券折扣价】Nuumeric/////not null
                    rPif.JHTGCode = rDetail.jhtgCode;//【券引擎编号】nvarchar(20),  null
                    rPif.JHTGWayCode = rDetail.jhtgWayCode; //【券引擎方案号】nvarchar(20),   null
                    rPif.changedPriceType = rDetail.changedPriceType;
                    rPif.changedPrice = rDetail.changedPrice;
                    rPif.IsSpecFree = rDetail.isSpecFree;

                    // Package component rows carry no price of their own here. All five member
                    // prices and the sale price are zero, and the price stays on the package line.
                    if (rDetail.IsPackageRetail.Value)
                    {
                        rPif.Vip1Price = 0;//【会员价1】Money
                        rPif.Vip2Price = 0; //【会员价2】Money
                        rPif.Vip3Price = 0; //【会员价3】Money
                        rPif.Vip4Price = 0;//【会员价4】Money
                        rPif.Vip5Price = 0;//【会员价5】Money
                        rPif.SalePrice = 0;
                    }
                    else
                    {
                        rPif.Vip1Price = Convert.ToDecimal(rDetail.VipPrice ?? 0);//【会员价1】Money
                        rPif.Vip2Price = Convert.ToDecimal(rDetail.VipPrice2 ?? 0); //【会员价2】Money
                        rPif.Vip3Price = Convert.ToDecimal(rDetail.VipPrice3 ?? 0); //【会员价3】Money
                        rPif.Vip4Price = Convert.ToDecimal(rDetail.VipPrice4 ?? 0);  //【会员价4】Money
                        rPif.Vip5Price = Convert.ToDecimal(rDetail.VipPrice5 ?? 0);  //【会员价5】Money
                        rPif.SalePrice = Convert.ToDecimal(rDetail.SalePrice);
                    }
                    rPif.PrimeSalePrice = Convert.ToDecimal(rDetail.PrimeSalePrice ?? 0);
                    // A component row with no taste totals 0. One with a taste totals flavorprice
                    // times Amount, rounded to 2 places: for example 1.5 × 3 gives 4.50. Every
                    // other row keeps its stored Total.
                    if (Convert.ToBoolean(rDetail.IsPackageRetail))
                    {
                        if (string.IsNullOrEmpty(rDetail.Taste))
                        {
                            rPif.Total = 0;
                        }
                        else
                        {
                            rPif.Total = ((rDetail.flavorprice ?? 0) * (rDetail.Amount ?? 0)).DecRound(2);
                        }
                    }
                    else
                    {
                        rPif.Total = Convert.ToDecimal(rDetail.Total ?? 0);
                    }
                    rPif.Quantity = Convert.ToDecimal(rDetail.Amount ?? 0);
                    rPif.IsPackage = Convert.ToBoolean(rDetail.IsPackage);
                    rPif.RetailLocalId = rDetail.RetailLocalId;
                    rPif.ParentRetailLocalId = rDetail.ParentRetailLocalId;
                    rPif.isTiWeight = Convert.ToBoolean(rDetail.isTiWeight);
                    rPif.Isweigh = rDetail.Isweigh;
                    // A row flagged isTiWeight is always treated as weighed, whatever Isweigh was
                    // stored as.
                    if (rPif.isTiWeight)
                    {
                        rPif.Isweigh = "1";
                    }
                    if (rPif.IsPackage)
                    {
                        rPif.GoodTemps = new List<GoodTemp>();
                        // Children of a package line are the component rows whose parent ID
                        // matches its RetailLocalId and whose IsDel is not "1".
                        var rDetails = _rDetail.FindAll(p => p.ParentRetailLocalId == rPif.RetailLocalId && Convert.ToBoolean(p.IsPackageRetail) && p.IsDel != "1");
                        foreach (var p in rDetails)
                        {
                            var goodTemp = new GoodTemp
                            {
                                RetailLocalId = p.RetailLocalId,//流水号
                                ProdName = p.ProdName,//【商品名称】varchar(100)
                                Quantity = (p.Amount != null && rPif.Quantity != 0) ? (p.Amount.Value / rPif.Quantity) : 0,//【商品数量】Numeric(38, 6
                                BarCode = p.BarCode,//【商品条码】char(18)
                                Catid = Convert.ToInt32(p.CatID ?? -9900),//【商品类别ID】Integer
                                From = 0,//【组合商品标志】Integer    0,:单品   2:组合   1:组合商品成分/////not null
                                Id = Convert.ToInt32(p.ProdID ?? -999),//【商品ID】Integer
                                GoodScode = p.ProdCode,//【商品编码】varchar(18)
                                IsCanDel = p.IsCanDel,//【是否允许删除】Interger,     0：非允许 1：允 2: 买满赠优惠活动关联商品/////not null
                                IsChangePrice = p.IsChange == "1", //【是否允许改价】Interger，0：非允 1：允
                                Isdeleted = p.IsDel == "1", //【是否删除】Interger，0：非允 许删除,1：允许 删除/////not null
                                IsDsc = p.IsDsc == "1",  //【允许打折】Interger，0：非允许打折,1：允 许打折 /////not null
                                IsDscOpen = p.IsDscOpen,//【允许输入金额】 Interger,    0：非允 1：允
                                IsFree = p.IsLargess == "1",//【是否赠与商品】 Interger，0：非允 1：允
                                IsPriceOpen = p.IsPriceOpen,//【允许改价】 Interger,    0：非允 1：允
                                isPricetag = p.ispricetag.Equals("1"),
                                IsQtyOpen = p.IsQtyOpen,//【允许输入数量】 Interger,    0：非允 1：允
                                Memprice = Convert.ToDecimal(p.VipPrice ?? 0),//【会员价1】Numeric,00/////not null
                                Memprice2 = Convert.ToDecimal(p.VipPrice2 ?? 0),//【会员价2】Numeric,00/////not null
                                Memprice3 = Convert.ToDecimal(p.VipPrice3 ?? 0),//【会员价3】Numeric,00/////not null
                                Memprice4 = Convert.ToDecimal(p.VipPrice4 ?? 0),//【会员价4】Numeric,00/////not null
                                Memprice5 = Convert.ToDecimal(p.VipPrice5 ?? 0),//【会员价5】Numeric,00/////not null
                                PackageNotice = p.PackageNotice ?? "",
                                SalePrice = Convert.ToDecimal(p.SalePrice),//【原价】Numeric,00////not null
                            };
                            rPif.GoodTemps.Add(goodTemp);
                        }
                    }
                    rPif.IsPackageRetail = Convert.ToBoolean(rDetail.IsPackageRetail);

                    rPif.IsDel = rDetail.IsDel == "1";
                    rPif.IsDsc = rDetail.IsDsc == "1";
                    rPif.IsAdjust = rDetail.IsAdjust == "1";
                    rPif.IsChange = rDetail.IsChange == "1";
                    rPif.TradeFlag = rDetail.TradeFlag;//交易标志
                    rPif.SalePriceActual = Convert.ToDecimal(rDetail.Price ?? 0);
                    rPif.MljTotal = Convert.ToDecimal(rDetail.mljTotal ?? 0);
                    rPif.DscFlag = rDetail.DscFlag;//折扣类型：比如是拆零的折扣 1，会员价折扣2，主推商品折扣3，等
                    rPif.PControl = rDetail.PControl;//价格控制
                    rPif.IsFree = rDetail.IsLargess == "1";//赠送标记 0:非赠,1:赠
                    // For a free item with a positive reason ID, the reason is looked up and its
                    // text is replaced by the text stored on the row. When the lookup returns
                    // null, FreeReasonString stays unset.
                    if (rPif.IsFree)
                    {
                        if (rDetail.FreeReasonId != null && rDetail.FreeReasonId > 0)
                        {
                            rPif.FreeReason = _backReasonBc.GetReasonList(0, rDetail.FreeReasonId);
                            if (rPif.FreeReason != null)
                            {
                                rPif.FreeReason.reason = rDetail.FreeReasonString;
                                rPif.FreeReasonString = rDetail.FreeReasonString;
                            }
                        }
                    }
                    rPif.DefSCore = Convert.ToDecimal(rDetail.DefSCore ?? 0);
                    rPif.DefSCoreRate = Convert.ToDecimal(rDetail.DefSCoreRate ?? 0);
                    rPif.HandDscTotal = Convert.ToDecimal(rDetail.HandDscTotal ?? 0);
                    rPif.HandUserId = Convert.ToInt32(rDetail.HandUserID ?? -999);
                    // Specs stored for this detail row. Null entries in the list stand for custom
                    // tastes, which are filled in below.
                    rPif.GoodsSpecs = rpc.GetGoodsSpecs(rDetail.ID);
                    //加载商品自定义口味
                    if (rPif.GoodsSpecs != null && rPif.GoodsSpecs.Count > 0)//标准口味加载
                    {
                        foreach (var item in rPif.GoodsSpecs)
                        {
                            // Weighed items and items whose specs act as tastes have every
                            // non-null spec price set to 0, so these specs add nothing to the line
                            // price.
                            if (rPif.Isweigh == "1" || rPif.IsSpecFree)//称重商品和规格设置为口味的商品规格价格
                            {
                                if (item != null)
                                {
                                    item.price = 0;
                                }
                            }
                        }
                    }
                    // Each null slot i is filled from the i-th comma-separated taste. For Taste
                    // "A,B" and specs [null, null], slot 0 becomes the existing group -1 spec of
                    // type "A", or a new one with id 1 and a fresh local ID.
                    if (rPif.GoodsSpecs.FindAll(p => p == null).Count > 0 && !string.IsNullOrWhiteSpace(rDetail.Taste))//自定义口味判断与加载
                    {
                        string[] tastes = rDetail.Taste.Split(',');
                        if (_rDetail.Count > 0 && tastes != null && tastes.Length > 0)
                        {
                            for (int i = 0; i < rPif.GoodsSpecs.Count; i++)
                            {
                                if (rPif.GoodsSpecs[i] == null)
                                {
                                    try
                                    {
                                        // If there are more null slots than tastes, tastes[i]
                                        // throws. The catch logs it and that slot stays null.
                                        var spec = rPif.GoodsSpecs.FirstOrDefault(x => x != null && x.groupId == -1 && x.goodsspectype == tastes[i]);
                                        if (spec == null)
                                        {
                                            GoodsSpec gs = new GoodsSpec();
                                            rPif.GoodsSpecs[i] = gs;
                                            gs.id = i + 1;
                                            gs.groupId = -1;
                                            gs.goodsspectype = tastes[i];
                                            gs.goodsspecdescription = tastes[i];
                                            gs.localid = Guid.NewGuid().ToString();
                                            // Only newly created specs add to flavor_price, with a
                                            // null price counted as 0. Reused specs add nothing.
                                            rPif.flavor_price = rPif.flavor_price + (gs.price ?? 0);
                                        }
                                        else
                                        {
                                            rPif.GoodsSpecs[i] = spec;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("PformBase 单品备注自定义口味为 null 实例化报错", ex);
                                    }
                                }
                            }
                        }
                    }
                    rPif.Description = rDetail.Description;
                    rPif.SpecNotice = rDetail.SpecNotice;
                    rPif.PackageNotice = rDetail.PackageNotice;
                    rPif.Description = rDetail.Description;
                    rPif.SpecNotice = rDetail.SpecNotice;
                    rPif.PackageNotice = rDetail.PackageNotice;
                    rPif.Taste = rDetail.Taste;
                    rPif.IsIntCount = rDetail.IsIntCount == "1";
                    rPif.AutoDsc = 0;
                    rPif.DscTran = 0;
                    rPif.IsBarCodeProd = rDetail.IsBarCodeProd;//是否条码商品 :1条码商品 0非条码商品
                    rPif.IsPriceOpen = rDetail.IsPriceOpen; //商品的改价属性 0 不允许改价 1允许改价
                    rPif.IsDiscOpen = rDetail.IsDscOpen; //商品的改折属性 0 不允许改折 1允许改折
                    rPif.IsQtyOpen = rDetail.IsQtyOpen; //商品的数量是否允许更改属性 0： 不允许更改 1： 允许更改
                    rPif.IsCanDel = rDetail.IsCanDel;//是否允许删除 0不允许 1允许 2 买满赠活动生成的赠品 不允许改价
                    rPif.DscRate = rDetail.DscRate;//折扣率
                    // A positive hand discount marks the line as changed even when IsChange was
                    // stored as "0".
                    if (rPif.HandDscTotal > 0)
                    {
                        rPif.IsChange = true;
                    }
                    rPif.IsPricetag = rDetail.ispricetag.Equals("1");
                    // For free items flavor_price is replaced by Total / Quantity, for example 10
                    // / 4 = 2.5, or 0 when the quantity is 0. This discards the stored flavour
                    // price and any taste additions.
                    if (rPif.IsFree)
                    {
                        rPif.flavor_price = rPif.Quantity == 0 ? 0 : rPif.Total / rPif.Quantity;
                    }
                    rPif.VipDscPrice = rDetail.VipDscPrice != null ? Convert.ToDecimal(rDetail.VipDscPrice) : 0;    //会员折扣价 针对称重商品
                    rPif.FreeGoodsId = rDetail.freeGoodsId == null ? 0 : Convert.ToInt32(rDetail.freeGoodsId);

                    // 原价商品应该可赠送和退货
                    rPif.IsCanGive = true;

                    // 初始化活动信息
                    if (rDetail.PosPromotionId != null)
                    {
                        rPif.PromotionInfo = new PromotionModel(rDetail.PosPromotionId.Value, Convert.ToInt32(rDetail.ProdID));

                        // 有活动id但没有查询到活动时，不允许赠送
                        if (rPif.PromotionInfo.Body == null && rPif.PromotionInfo.PromotionType == 4)
                        {
                            rPif.IsCanGive = false;
                        }
                    }

                    #region 获取商品的信息
                    try
                    {
                        // Unit name and price flags come from the local goods cache first.
                        // Otherwise the code tries the uncoded-goods entry (for non-package items)
                        // and then a lookup through the controller. A package found only through
                        // the controller gets its unit name from goodsUnitId, with -1 when that is
                        // null, or "" when no package is found.
                        if (rDetail.IsPackage.Value)
                        {
                            var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Find(g => g.id == rPif.GoodsId);
                            if (package == null)
                            {
                                package = rpc.GetPackage(rPif.GoodsId);//通过id获取单品信息
                                rPif.UnitName = package != null ? rpc.GetUnitName(package.goodsUnitId ?? -1) : "";//通过单品类型id获取类型
                            }
                            else
                            {
                                rPif.UnitName = package.goodsUnitName;
                            }
                        }
                        else
                        {
                            Item item = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(g => g.id == rPif.GoodsId);//先从本地仓库查找
                            if (item != null)
                            {
                                rPif.PriceType = item.pricetype.ToString();
                                rPif.UnitName = item.goodsunitname;
                                rPif.IsChangePrice = item.ischangeprice;
                            }
                            else
                            {
                                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == rPif.GoodsId)
                                {
                                    rPif.UnitName = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodsunitname;
                                    rPif.IsChangePrice = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.ischangeprice;
                                }
                                else
                                {
                                    item = rpc.GetItem(rPif.GoodsId);
                                    if (item != null)
                                    {
                                        rPif.PriceType = item.pricetype.ToString();
                                        rPif.UnitName = rpc.GetUnitName(item.goodsunitid);
                                        rPif.IsChangePrice = item.ischangeprice;
                                    }
                                }
                            }
                        }
                        // This sits inside the same try block, so if the goods lookup throws,
                        // Gaijiahou is not set. The line is still added below.
                        rPif.isChangedPrice = Convert.ToBoolean(rDetail.isChangedPrice);
                        if (rPif.isChangedPrice)
                        {
                            rPif.Gaijiahou = Convert.ToDecimal(rDetail.Price);
                        }
                        #endregion 获取商品的信息

                    }
                    catch (Exception ex)
                    {
                        // A failed goods lookup is only logged, and the line is still added to the
                        // sale.
                        _log.Error("PformBase 发生错误", ex);
                    }

                    CurrUserLogin.CurrRetailProdInfo.Add(rPif);
                }
                //重新计算优惠
                PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo, !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName));

                PosCalculate.BarcodeSingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo); //零头金额的计算 条码商品
                PosCalculate.SingleWipeOutAmount(CurrUserLogin.CurrRetailProdInfo);//计算零头金额，通用零头处理
                // At most one view is refreshed. The retail list view is refreshed when IsExpend
                // is off or SaleEdition is 1. The commodity view is refreshed when IsExpend is on,
                // SaleEdition is 0 and it exists. Other editions with IsExpend on refresh neither.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend || CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
                {
                    _retailListProdView.SetBindingSource("", false);//更新零售清单页面
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpend && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0 && _newCommodity != null)
                {
                    _newCommodity.SetBindingSource("", false);//更新零售清单页面
                }

                decimal discTotal = 0;
                decimal noMolingAmount = 0;
                decimal actualCollection = 0;
                // The three totals are read from the refreshed view before CalTotal recomputes
                // CurrSaleTradeInfo, so noMolingAmount reflects the view's figures.
                _retailListProdView.GetCurrTotal(ref discTotal, ref noMolingAmount, ref actualCollection);

                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, false, true, true, false);//计算 CurrSaleTradeInfo

                // Example: noMolingAmount 100, DscTotal 5 and AutoDscTotal 3 give an original
                // amount of 105.00, a discount of 8.00, and an isTotal of 97 that is sent to the
                // customer screen.
                _retailListProdView.LblOriginalAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + noMolingAmount).ToString("0.00");//原价合计
                noMolingAmount -= CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                _retailListProdView.LblDescAmount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
                isTotal = noMolingAmount;
                // The amount is passed in the sender slot. UpdateDoubleScreenInformation reads it
                // back as a nullable decimal.
                UpdateDoubleScreenInformation(noMolingAmount, null);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                {
                    try
                    {
                        // When auto weighing is on, the last balance weight saved for this order
                        // ID is restored. An exception here is logged and does not stop the
                        // restore.
                        if (CurrUserLogin.CurrReadAllOpt.GuadanDic.ContainsKey(rnoId))
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.GuadanDic[rnoId];
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("PformBase 发生错误", ex);
                    }
                }

                #region 删除挂账详情
                // Runs after the sale has been rebuilt. It passes flag 4, the order number from
                // _qudanRSum when set or else from the chosen summary, and the trade's member and
                // table IDs.
                PosCalculate.SaveDelete_Detail(CurrUserLogin.CurrRetailProdInfo, 4, _qudanRSum != null ? _qudanRSum.OrderNo : _rSum[index].OrderNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                #endregion 删除挂账详情
                return true;
            }
            catch (Exception ex)
            {
                // Any exception above turns into a false return. Changes already made to
                // CurrUserLogin before the failure are not undone.
                message = "挂账数据读取失败,原因：" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Hover images are attached at Load, so they are swapped only after the form has been
        /// shown.
        /// </summary>
        private void FrmNewRemainProd_Load(object sender, EventArgs e)
        {
            btnOK.MouseEnter += new System.EventHandler(Btn_PayMouseMove);
            btnOK.MouseLeave += new System.EventHandler(Btn_PayMouseLeave);
            btnCancel.MouseEnter += new System.EventHandler(Btn_MouseMove);
            btnCancel.MouseLeave += new System.EventHandler(Btn_MouseLeave);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BackFormBase();
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the grid handles the key.
        /// </summary>
        private void FrmNewRemainProd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter restores the selection and closes the dialog with OK when the restore succeeds.
            if (e.KeyCode == Keys.Return)
            {
                _restoreFailed = false;
                btnOK_Click(btnOK, EventArgs.Empty);
                if (_restoreFailed)
                    return;
                DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.Down)
            {
                // The grid has not moved yet, so index is set to the row the arrow is about to
                // select, clamped to the list. With 3 rows and row 2 current, Down keeps index at
                // 2, and with row 0 current, Up keeps it at 0.
                if (lv.CurrentRow != null)
                    index = Math.Min(lv.CurrentRow.Index + 1, lv.Rows.Count - 1);
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (lv.CurrentRow != null)
                    index = Math.Max(lv.CurrentRow.Index - 1, 0);
            }
        }

        /// <summary>
        /// 双屏显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateDoubleScreenInformation(object sender, EventArgs e)
        {
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    if (!CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsADScreenMode && CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsDynamicAdvMode)
                    {
                        //双屏动态广告
                        Thread.Sleep(200);
                    }

                    var paymentTotalAmount = sender as decimal?;
                    if (paymentTotalAmount != null)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount = paymentTotalAmount.Value;
                        // The positive amount is stored on the trade. The value sent to the screen
                        // is negated for trade flag "R": 97 is sent as -97.
                        paymentTotalAmount = paymentTotalAmount * (decimal)(CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1);
                    }
                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo, paymentTotalAmount, null);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Needs InitPage to have filled _rSum and the grid.
        /// </summary>
        private void BackFormBase()
        {
            if (lv.Rows.Count > 0)
            {
                // The current lines are cleared before the read, so a failed restore leaves the
                // sale empty. After the error dialog the form stays open.
                CurrUserLogin.CurrRetailProdInfo.Clear();

                string message;
                if (!PformBase(out message, _rSum[index].ID))

                {
                    var confmdlg = new FrmNewConfirmDialog(true, true, false);
                    confmdlg.SetInit(message, false, false);
                    confmdlg.ShowDialog(this);
                    confmdlg.Dispose();
                    _restoreFailed = true;
                    return;
                }
            }
            else//没有可读按钮
            {
                var confmdlg = new FrmNewConfirmDialog(true, true, false);
                confmdlg.SetInit("没有挂账数据", false, false);
                confmdlg.ShowDialog(this);
                confmdlg.Dispose();
                Close();
                return;
            }
        }

        /// <summary>
        /// Attached to both buttons. When a button takes or releases the mouse, focus returns to
        /// the grid, so arrow keys keep moving the selection.
        /// </summary>
        private void btnOk_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (!lv.Focused)
                lv.Focus();
        }

        /// <summary>
        /// A click on any cell, header cells included, sets index to the grid's current row.
        /// </summary>
        private void lv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (lv.CurrentRow != null)
            {
                index = lv.CurrentRow.Index;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hover images for the cancel button come from the current theme. Leaving the button
        /// restores the theme's normal image.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            var ib = sender as ImageButton;
            if (ib != null) ib.BackgroundImage = this.themeInfo.ImgCancel_Move;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            var ib = sender as ImageButton;
            if (ib != null) ib.BackgroundImage = this.themeInfo.ImgCancel;
        }

        /// <summary>
        /// Same pattern for the OK button, using the theme's OK images.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            var ib = sender as ImageButton;
            if (ib != null) ib.BackgroundImage = this.themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            var ib = sender as ImageButton;
            if (ib != null) ib.BackgroundImage = this.themeInfo.ImgOk;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five designer columns here only supply header texts for the datatable built in the
        /// constructor, which then removes them. KeyPreview is enabled so the form's KeyDown sees
        /// Enter, Escape and the arrow keys first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOK = new belbebex.pos.ui.Controls.ImageButton();
            this.lv = new belbebex.pos.ui.Controls.MetroGrid();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cusType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.newBackGroundPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv)).BeginInit();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOK);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 366);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(646, 71);
            this.newBackGroundPanel3.TabIndex = 89;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(139, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseCaptureChanged += new System.EventHandler(this.btnOk_MouseCaptureChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::Properties.Resources.新版确定按钮默认;
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(351, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(133, 62);
            this.btnOK.TabIndex = 27;
            this.btnOK.Tag = " ";
            this.btnOK.Text = "确定";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseCaptureChanged += new System.EventHandler(this.btnOk_MouseCaptureChanged);
            // 
            // lv
            // 
            this.lv.AllowUserToAddRows = false;
            this.lv.AllowUserToDeleteRows = false;
            this.lv.AllowUserToResizeColumns = false;
            this.lv.AllowUserToResizeRows = false;
            this.lv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.lv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.lv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.lv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(52)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.lv.ColumnHeadersHeight = 50;
            this.lv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.RNo,
            this.sDateTime,
            this.Total,
            this.cusType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(111)))), ((int)(((byte)(107)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lv.DefaultCellStyle = dataGridViewCellStyle2;
            this.lv.EnableHeadersVisualStyles = false;
            this.lv.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lv.GridColor = System.Drawing.Color.Silver;
            this.lv.Location = new System.Drawing.Point(23, 56);
            this.lv.MultiSelect = false;
            this.lv.Name = "lv";
            this.lv.ReadOnly = true;
            this.lv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(119)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.lv.RowHeadersVisible = false;
            this.lv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.lv.RowTemplate.Height = 40;
            this.lv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lv.Size = new System.Drawing.Size(591, 288);
            this.lv.TabIndex = 28;
            this.lv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lv_CellClick);
            // 
            // Id
            // 
            this.Id.HeaderText = "ID";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // RNo
            // 
            this.RNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RNo.FillWeight = 38.64F;
            this.RNo.HeaderText = "挂账号";
            this.RNo.Name = "RNo";
            this.RNo.ReadOnly = true;
            // 
            // sDateTime
            // 
            this.sDateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sDateTime.FillWeight = 151.1659F;
            this.sDateTime.HeaderText = "        挂账日期";
            this.sDateTime.Name = "sDateTime";
            this.sDateTime.ReadOnly = true;
            // 
            // Total
            // 
            this.Total.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Total.FillWeight = 90.19414F;
            this.Total.HeaderText = "总金额";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            // 
            // cusType
            // 
            this.cusType.HeaderText = "cusType";
            this.cusType.Name = "cusType";
            this.cusType.ReadOnly = true;
            this.cusType.Visible = false;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(646, 52);
            this.newBackGroundPanel1.TabIndex = 27;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(82, 24);
            this.lbltitile.TabIndex = 22;
            this.lbltitile.Text = "挂账信息";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(646, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewRemainProd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(646, 437);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.lv);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewRemainProd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewRemainProd";
            this.Load += new System.EventHandler(this.FrmNewRemainProd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewRemainProd_KeyDown);
            this.newBackGroundPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv)).EndInit();
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
