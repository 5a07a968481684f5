/*
 * Shows a dialog listing held (suspended) orders, previews the lines of the highlighted one, and
 * lets the cashier either retrieve it into the current sale or void it. On load, summaries come
 * from RemainProdController.RemainProdReadRSum and ShowHeadMethod fills the list; selecting an
 * item reads its RDetail lines into the grid. Retrieving calls PformBase with isdel false, which
 * rebuilds the static CurrUserLogin sale state from the detail lines, raises OnSureEvent and
 * saves. Voiding raises OnCancelEvent and runs PformBase with isdel true, which builds a temporary
 * trade and then puts the live CurrUserLogin state back; lines carrying a coupon code are also
 * recorded on a background thread. SelectListViewItem, _rSum and _rDetail are shared by every
 * handler, and PformBase reads the order summary from SelectListViewItem, so the selected item
 * must match the ID passed in.
 */
using log4net;
using Newtonsoft.Json;
using Properties;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.DataBC;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosTrade;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.wpos.App.POS;

namespace belbebex.wpos.App.POS.PosTrade
{
    /// <summary>
    /// 挂账详情
    /// </summary>
    public class FrmNewRemainProdDetails : BaseCornerDialog
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewRemainProdDetails));

        /// <summary>
        /// Set to true whenever the search text changes, whether by redirected typing, backspace or
        /// the text box's own change event. While it is true, Enter runs a search instead of
        /// retrieving; BtnSearch_Click clears it.
        /// </summary>
        private bool hadChange;
        /// <summary>
        /// Summaries from the latest RemainProdReadRSum call. ShowHeadMethod renders it, and the
        /// void handler takes its Count as the baseline for checking whether the order was already
        /// removed.
        /// </summary>
        private List<RSum> _rSum;
        /// <summary>
        /// Detail lines of whichever order was read most recently. The selection handler, the void
        /// handler and PformBase all overwrite it, so no method can assume it still belongs to an
        /// earlier order.
        /// </summary>
        private List<RDetail> _rDetail;
        /// <summary>
        /// The highlighted list item, whose Tag is the order's RSum. Only the selection handler
        /// sets it, because the ListView's own Selected flag is cleared right after each change; it
        /// is reset to null after a successful void.
        /// </summary>
        private ListViewItem SelectListViewItem;
        private RemainProdController rpc = new RemainProdController();
        /// <summary>
        /// Raised by PformBase on retrieve, after every line has been loaded into CurrUserLogin and
        /// before SaveDelete_Detail, with a null sender and the selected RSum.
        /// </summary>
        public Action<object, RSum> OnSureEvent;
        /// <summary>
        /// Raised twice during a void: first with the order ID before anything else happens, then
        /// with null once the order is gone. With no subscriber, the void button does nothing at
        /// all.
        /// </summary>
        public Action<object, string> OnCancelEvent;
        /// <summary>
        /// 从功能菜单跳转过来的话，选中指定的挂单单据
        /// </summary>
        private int OrderNoForChoose;

        /// <summary>
        /// Receives the selected order's RNo (0 when it is null) and returns the code described at
        /// the decision below. With no subscriber, the code defaults to 1.
        /// </summary>
        public Func<int, int> AskForSure;
        /// <summary>
        /// Used only to look up the giveaway reason for free lines in PformBase.
        /// </summary>
        private GiveBackReasonBc _backReasonBc;

        /// <summary>
        /// Queried in PformBase for the member grade, and only when the restored VipID is positive.
        /// </summary>
        PosMemberBC _posMemberBc = new PosMemberBC();//会员接口

        /// <summary>
        /// The order number is kept so that the first ShowHeadMethod call can preselect it.
        /// BindEvent must run after InitializeComponent, because it hooks txtLookUp, which
        /// InitializeComponent creates.
        /// </summary>
        public FrmNewRemainProdDetails(FrmNewMainController frmMainController, int orderNo)
        {
            InitializeComponent();
            // This property is static on Control, so setting it affects every control in the
            // process. Touching a control from a thread other than its creator then raises
            // InvalidOperationException instead of going unnoticed.
            CheckForIllegalCrossThreadCalls = true;
            _backReasonBc = new GiveBackReasonBc();
            this.BindEvent();
            OrderNoForChoose = orderNo;
            //form的键盘事件
            this.KeyPreview = true;

        }
        /// <summary>
        /// The selection handler is attached before action_get_bills runs. That order matters:
        /// ShowHeadMethod's initial Selected = true has to reach the handler so the detail grid
        /// fills on open.
        /// </summary>
        private void FrmNewRemainProd_New__Load(object sender, EventArgs e)
        {
            // The grid keeps its designer columns, which bind by DataPropertyName to ProdName,
            // Amount and Total. Those names must match the anonymous object built in the selection
            // handler, or the columns show empty.
            dgv_Bills_Detailed.AutoGenerateColumns = false;
            dgv_Bills_Detailed.ScrollBars = ScrollBars.Vertical;
            this.KeyPress += FrmNewRemainProdDetails_KeyPress;
            // BeginInvoke queues the refresh to run after the scroll message has been handled. Any
            // exception raised during that repaint is swallowed.
            dgv_Bills_Detailed.Scroll += (s, ea) =>
            {
                dgv_Bills_Detailed.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        dgv_Bills_Detailed.Refresh();
                    }
                    catch
                    {
                    }
                }));
            };
            // Builds a rounded clip region from four quarter arcs, each drawn in a y-by-y square
            // at one corner, so the corner radius is y/2. Example with y = 10 on the 343x606 left
            // panel: the arc squares start at (0,0), (333,0), (333,596) and (0,596).
            Action<Control, int> actionSetControlRoundRadius = delegate (Control x, int y)
            {
                try
                {
                    Rectangle r = new Rectangle(0, 0, x.Width, x.Height);
                    Rectangle r1 = new Rectangle(r.Location, new Size(y, y)); ;
                    GraphicsPath gp = new GraphicsPath();
                    gp.AddArc(r1, 180, 90);
                    r1.X = r.Right - y;
                    gp.AddArc(r1, 270, 90);
                    r1.Y = r.Bottom - y;
                    gp.AddArc(r1, 0, 90);
                    r1.X = r.Left;
                    gp.AddArc(r1, 90, 90);
                    gp.CloseFigure();
                    x.Region = new Region(gp);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            };
            //定义获取挂单单据方法
            Action action_get_bills = null;
            //ListView控件初始化
            int listView_bills_width = listView_Bills.Width;
            listView_Bills.View = View.Details;
            // The control's built-in scrolling is turned off here. ShowHeadMethod instead toggles
            // the MetroListView SB_VERT property according to how many bills are listed.
            listView_Bills.Scrollable = false;
            listView_Bills.FullRowSelect = true;
            listView_Bills.MultiSelect = false;
            listView_Bills.TabStop = true;
            listView_Bills.GridLines = false;
            listView_Bills.HeaderStyle = ColumnHeaderStyle.None;
            // In Details view, row height follows the small image height, so this 1x105 image list
            // makes every row 105 pixels tall. That leaves room for the multi-line text built in
            // ShowHeadMethod.
            listView_Bills.SmallImageList = new ImageList() { ImageSize = new Size(1, 105) };
            listView_Bills.HideSelection = false;
            listView_Bills.OwnerDraw = false; // 不开启添加日期辅助行
            // The column widths add up to the list width: on a 343-pixel list they are 218 + 110 +
            // 15 = 343. The header is hidden, and the last column only adds padding to the right
            // of the price.
            listView_Bills.Columns.Add("挂单", listView_bills_width - 125, HorizontalAlignment.Left);
            listView_Bills.Columns.Add("价格", 110, HorizontalAlignment.Right);
            listView_Bills.Columns.Add("蹭格子", 15, HorizontalAlignment.Center);


            {
                //ListView_SelectedIndexChanged
                Action<object, ListViewItemSelectionChangedEventArgs> actionItemSelectionChanged = null;

                // The handler detaches itself while it runs, because clearing t.Selected in
                // finally raises ItemSelectionChanged again and would otherwise re-enter it. The
                // highlight is drawn with colours rather than through the ListView's own
                // selection.
                actionItemSelectionChanged = delegate (object x, ListViewItemSelectionChangedEventArgs y)
                {
                    string sMsg = "";
                    var t = y.Item;
                    try
                    {
                        listView_Bills.ItemSelectionChanged -= actionItemSelectionChanged.Invoke;
                        // Choosing the item that is already highlighted loads nothing. Because the
                        // return sits inside try, finally still clears Selected and re-attaches
                        // the handler.
                        if (SelectListViewItem == t) return;
                        if (t != null)
                        {
                            t.BackColor = Color.FromArgb(235, 245, 255);
                            t.ForeColor = Color.FromArgb(43, 150, 255);
                            if (SelectListViewItem != null)
                            {
                                SelectListViewItem.BackColor = Color.White;
                                SelectListViewItem.ForeColor = Color.Black;
                            }
                            SelectListViewItem = y.Item;
                            try
                            {
                                //保存往Detail里加载, RDetail是挂单明细
                                _rDetail = rpc.RemainProdReadRDetail(((RSum)SelectListViewItem.Tag).ID, out sMsg);
                                // When the read fails, sMsg holds the controller's message, and
                                // finally shows it in a dialog.
                                if (_rDetail == null)
                                    return;
                                // Only lines whose IsDel is not "1" are shown. The subtotal is
                                // Total minus mljTotal, so Total 12.50 with mljTotal 0.50 displays
                                // "￥12.00". The quantity gets the unit name in brackets when the
                                // product is found in the cached packages or goods, for example
                                // "3(kg)"; otherwise the bare number is shown.
                                dgv_Bills_Detailed.DataSource = _rDetail.Where(p => p.IsDel != "1")
                                    .Select(p =>
                                    {
                                        var ProdName = p.ProdName;
                                        var Price = (Convert.ToDecimal(p.Total ?? 0) - Convert.ToDecimal(p.mljTotal ?? 0)).ToString("0.00");
                                        var Amount = p.IsPackage.Value ? CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Find(g => g.id == p.ProdID) == null ? p.Amount.ToString()
                                            : $"{p.Amount}({CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Find(g => g.id == p.ProdID).goodsUnitName})"
                                        : CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(g => g.id == p.ProdID) == null ? p.Amount.ToString()
                                           : $"{p.Amount}({CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(g => g.id == p.ProdID).goodsunitname})";

                                        return new { ProdName = ProdName, Amount = Amount, Total = $"￥{Price}" };
                                    }).ToList();
                            }
                            catch (Exception ex)
                            {
                                // Rethrown so the outer catch logs it and swaps in the generic
                                // message.
                                throw ex;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("listView_Bills.ItemSelectionChanged", ex);
                        sMsg = "遇到错误,请联系管理员";
                    }
                    finally
                    {
                        // Clearing Selected means the ListView's selection state never holds on to
                        // an item. The next time the same row is chosen, ItemSelectionChanged
                        // fires again, and SelectListViewItem remains the only record of the
                        // choice.
                        t.Selected = false;

                        if (!string.IsNullOrWhiteSpace(sMsg))
                        {
                            var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                            frmConfirmDialog.SetInit(sMsg, false, false);
                            frmConfirmDialog.ShowDialog(this);
                            frmConfirmDialog.Dispose();
                        }
                        listView_Bills.ItemSelectionChanged += actionItemSelectionChanged.Invoke;
                    }
                };
                listView_Bills.ItemSelectionChanged += actionItemSelectionChanged.Invoke;
            }
            //ListView_SelectedIndexChanged

            action_get_bills = delegate
            {
                listView_Bills.Items.Clear();
                string sMsg = "";
                _rSum = rpc.RemainProdReadRSum(out sMsg, "");
                if (_rSum == null)
                {
                    var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(sMsg, false, false);
                    frmConfirmDialog.ShowDialog(this);
                    frmConfirmDialog.Dispose();
                    Close();
                    return;
                }
                ShowHeadMethod();
            };

            action_get_bills();


            // Voiding takes these steps: confirm, notify the subscriber, reread the lines, clear
            // the cached lines through a temporary trade built by PformBase, record any
            // coupon-code lines, delete the record if it is still present, then reload the list.
            btn_bills_cancel.Click += (x, y) =>
            {
                string sMsg = string.Empty;
                try
                {
                    // The message is shown by finally, and the return still passes through it.
                    if (SelectListViewItem == null)
                    {
                        sMsg = "请选择要作废的挂单单据";
                        return;
                    }
                    if (OnCancelEvent != null)
                    {
                        DialogResult dr = FrmHelper.ShowCancelOkDialog(this, "确定删除当前挂单数据");
                        if (dr == DialogResult.Cancel) return;
                        if (dr == DialogResult.OK)
                        {
                            var iOldCount = _rSum.Count;
                            OnCancelEvent(this, ((RSum)SelectListViewItem.Tag).ID);

                            //删除挂单时，如果有扫码支付数据，则提交退款单
                            RemainProdController rpcForRemainProdDel = new RemainProdController();
                            string sMsg1 = "";

                            //当前挂单数据明细
                            _rDetail = rpcForRemainProdDel.RemainProdReadRDetail(((RSum)SelectListViewItem.Tag).ID, out sMsg1);
                            if (_rDetail != null && _rDetail.Count > 0)
                            {
                                // Picks out lines that are not deleted and carry a coupon code;
                                // these are the only lines written to the payment records.
                                var listRdetail = _rDetail.FindAll(p => p.IsDel == "0" && !string.IsNullOrEmpty(p.jhtgCode));
                                if (listRdetail != null && listRdetail.Count > 0)
                                {
                                    List<HistLsPayDetailEntityInfo> histLsPayDetail = new List<HistLsPayDetailEntityInfo>();

                                    // When no payment type has code "JHTG", each record gets only
                                    // PayID "(无)" and LastUpdateAt, with no amount or code.
                                    var jhtgPayType = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "JHTG").FirstOrDefault();
                                    // Record order numbers start at 1 and increase only for
                                    // records built from the found payment type.
                                    var iOrder = 1;
                                    foreach (var item in listRdetail)
                                    {
                                        HistLsPayDetailEntityInfo hstpaydetailinfo = new HistLsPayDetailEntityInfo();
                                        if (jhtgPayType != null)
                                        {
                                            hstpaydetailinfo.RecOrder = iOrder;
                                            iOrder += 1;
                                            hstpaydetailinfo.id = jhtgPayType.id;
                                            hstpaydetailinfo.PayType = jhtgPayType.paymentcode;
                                            hstpaydetailinfo.IsBalance = false;
                                            hstpaydetailinfo.PayName = jhtgPayType.paymentname;
                                            hstpaydetailinfo.IsChange = jhtgPayType.tochange;
                                            hstpaydetailinfo.IsByHand = false;
                                            hstpaydetailinfo.IsGetCode = jhtgPayType.IsGetCode;
                                            hstpaydetailinfo.ExchgRate = Convert.ToDecimal(jhtgPayType.currencyrate);
                                            hstpaydetailinfo.NoDsc = jhtgPayType.Nodsc;
                                            hstpaydetailinfo.IsNeedInsert = true;
                                            hstpaydetailinfo.IsScore = Convert.ToBoolean(jhtgPayType.isscore);
                                            hstpaydetailinfo.IsPay = 1;
                                            hstpaydetailinfo.PayTotal = item.coupnSalePrice;
                                            hstpaydetailinfo.YHQCode = item.jhtgCode;
                                            hstpaydetailinfo.belbebexChannel = item.jhtgCode;
                                            hstpaydetailinfo.belbebexChannelCode = item.jhtgWayCode;
                                            // The short sleep spaces out the timestamps used in
                                            // OutTradeNo. The suffix is characters 3 to 8 of
                                            // HHmmssfff; at 14:27:53.123 that string is
                                            // "142753123", so LsNo gets "753123" appended.
                                            Thread.Sleep(3);
                                            hstpaydetailinfo.OutTradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo
                                                + DateTime.Now.ToString("HHmmssfff").Substring(3, 6);
                                            // The payment type's integer isvoucher becomes a bool,
                                            // where 1 means true and anything else means false.
                                            if (jhtgPayType.isvoucher == 1)
                                            {
                                                hstpaydetailinfo.isvoucher = true;
                                            }
                                            else
                                            {
                                                hstpaydetailinfo.isvoucher = false;
                                            }
                                        }
                                        else
                                        {
                                            hstpaydetailinfo.PayID = "(无)";
                                        }
                                        hstpaydetailinfo.LastUpdateAt = DateTime.Now;
                                        histLsPayDetail.Add(hstpaydetailinfo);
                                    }

                                    List<RetailProdInfo> prodInfos = new List<RetailProdInfo>();
                                    CurrTradeInfo tmpTrade = new CurrTradeInfo();
                                    // With isdel true, PformBase returns a detached trade and line
                                    // list, and the live CurrUserLogin sale is left as it was.
                                    PformBase(((RSum)SelectListViewItem.Tag).ID, true, ref tmpTrade, ref prodInfos);

                                    //删除缓存已加载的数据
                                    PosCalculate.SaveDelete_Detail(prodInfos, 7, tmpTrade.LsNo, tmpTrade.VipID, tmpTrade.TableId);

                                    // The records are written off the UI thread, and exceptions
                                    // are only logged. IsBackground means the thread will not keep
                                    // the process alive.
                                    new Thread(() =>
                                    {
                                        _log.DebugFormat("Thread start: '{0}'", "SaveHZFAbnormalPaymentRecords");
                                        try
                                        {
                                            HZFupLoad hzf = new HZFupLoad();
                                            hzf.SaveHZFAbnormalPaymentRecords(tmpTrade, prodInfos, histLsPayDetail, 0, 0, 1, "挂单整单作废");
                                        }
                                        catch (Exception ex)
                                        {
                                            _log.Error(ex.ToString());
                                        }
                                        _log.DebugFormat("Thread end: '{0}'", "SaveHZFAbnormalPaymentRecords");
                                    })
                                    { IsBackground = true }.Start();


                                    PosCalculate.GetSaleCode();
                                }
                                else
                                {
                                    //删除缓存已加载的数据
                                    CurrTradeInfo tmpTrade = new CurrTradeInfo();
                                    List<RetailProdInfo> prodInfos = new List<RetailProdInfo>();
                                    PformBase(((RSum)SelectListViewItem.Tag).ID, true, ref tmpTrade, ref prodInfos);
                                    PosCalculate.SaveDelete_Detail(prodInfos, 7, tmpTrade.LsNo, tmpTrade.VipID, tmpTrade.TableId);
                                }
                            }
                            // If the count has not gone down, the subscriber did not remove the
                            // order, so it is deleted here. A lower count is taken to mean the
                            // order is already gone.
                            if (rpcForRemainProdDel.RemainProdCount() >= iOldCount)
                            {
                                // On failure, the controller's message is replaced by a fixed one,
                                // and the list is not reloaded.
                                if (!rpcForRemainProdDel.DelRemainProd(((RSum)SelectListViewItem.Tag).ID, out sMsg))
                                {
                                    sMsg = "挂账数据清除失败";
                                }
                                else
                                {
                                    //通知将作废的挂单数据从前台界面中删除
                                    OnCancelEvent(this, null);


                                    sMsg = "单据作废成功";
                                    // Clears the highlight and grid before reloading, so the
                                    // handler treats the reloaded first item as a new choice and
                                    // fills the grid again.
                                    SelectListViewItem = null;
                                    dgv_Bills_Detailed.DataSource = null;
                                    action_get_bills();
                                }
                            }
                            else
                            {
                                //通知将作废的挂单数据从前台界面中删除
                                OnCancelEvent(this, null);

                                sMsg = "单据作废成功";
                                SelectListViewItem = null;
                                dgv_Bills_Detailed.DataSource = null;
                                action_get_bills();
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above leaves only a generic message. Steps that
                    // have already run, such as the first OnCancelEvent call, stay in effect.
                    _log.Error("btn_bills_cancel.Click", ex);
                    sMsg = "遇到错误,请联系管理员";
                }
                finally
                {

                    if (!string.IsNullOrWhiteSpace(sMsg))
                    {
                        var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                        frmConfirmDialog.SetInit(sMsg, false, false);
                        frmConfirmDialog.ShowDialog(this.FindForm());
                        frmConfirmDialog.Dispose();
                    }
                }
            };
            // Runs at the end of Load, when the controls already have their designer sizes, which
            // the clip region is computed from.
            actionSetControlRoundRadius(panel_left_menus, 10);
            actionSetControlRoundRadius(dgv_Bills_Detailed, 10);
        }

        /// <summary>
        /// Because KeyPreview is set, printable keys pressed while focus is elsewhere are moved
        /// into the search box. Typing "12" on the list appends "12" and places the caret at the
        /// end. Setting hadChange makes the next Enter search instead of retrieve.
        /// </summary>
        void FrmNewRemainProdDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;
            if (!txtLookUp.Focused)
            {
                txtLookUp.Focus();
                txtLookUp.Text += e.KeyChar.ToString();
                //将光标定位到文本框的最后
                txtLookUp.SelectionStart = txtLookUp.Text.Length;
                hadChange = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// WS_EX_COMPOSITED paints the window and all its children bottom-to-top through one double
        /// buffer, which reduces flicker as the list and grid redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Rebuilds the sale line list in CurrUserLogin from the order's RDetail rows and restores
        /// the member, remark and guide from the selected RSum, then reapplies promotions. With
        /// isdel false it commits: it raises OnSureEvent, saves with mode 4 and restores the scale
        /// weight. With isdel true it snapshots the live state first, computes totals, copies the
        /// result into the ref parameters and puts the snapshot back. Any exception restores the
        /// snapshot, shows a dialog and is rethrown.
        /// </summary>
        private void PformBase(string RnoID, bool isdel, ref CurrTradeInfo tradeInfo, ref List<RetailProdInfo> prodInfos)
        {
            string sMsg = "";
            // Stays null unless isdel is true. The catch block tests it to decide whether there is
            // a snapshot to put back.
            CurrTradeInfo tmpCurrTrade = null;
            List<RetailProdInfo> tmpCurrProdDetalis = null;
            // Remark and guide are captured every time, but they are only written back on the
            // isdel path.
            var tmpDescription = CurrUserLogin.Description;
            var tmpGuide = CurrUserLogin.CurrReadAllOpt.CurrGuide;
            try
            {
                //保存往Detail里加载, RDetail是挂单明细
                _rDetail = rpc.RemainProdReadRDetail(RnoID, out sMsg);
                if (_rDetail == null)
                {
                    var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(sMsg, false, false);
                    frmConfirmDialog.ShowDialog(this);
                    frmConfirmDialog.Dispose();
                    Close();
                }
                else
                {
                    if (isdel)
                    {
                        // Copies are made so that the live objects can be swapped back when the
                        // void calculation finishes or fails.
                        tmpCurrTrade = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                        tmpCurrProdDetalis = JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo);
                    }
                    //自动取单时已经选中挂单数据，手动检索取单时需要获取挂单数据
                    var rsum = SelectListViewItem.Tag as RSum;
                    #region//加载会员
                    if (rsum != null)
                    {
                        // CustType "2" restores a member; any other value wipes the member fields
                        // from the current sale.
                        CurrUserLogin.CurrSaleTradeInfo.CustType = rsum.CustType.ToString();
                        if (CurrUserLogin.CurrSaleTradeInfo.CustType == "2")
                        {
                            var sa = rsum.ID.ToString();
                            // A missing VipID becomes -999. That sets an ID but skips the cloud
                            // lookup below, which only runs for positive IDs.
                            CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt64(!rsum.VipID.HasValue ? -999 : rsum.VipID);
                            CurrUserLogin.CurrSaleTradeInfo.VipName = rsum.VipName;
                            CurrUserLogin.CurrSaleTradeInfo.VipCode = rsum.VipCode;
                            if (CurrUserLogin.CurrSaleTradeInfo.VipID > 0)
                            {
                                // Only the member grade is copied from the lookup result, into
                                // VipType.
                                PosMemberUtil getRequestMemberParameters = _posMemberBc.QryVipInYun(CurrUserLogin.CurrSaleTradeInfo.VipID);
                                CurrUserLogin.CurrSaleTradeInfo.VipType = getRequestMemberParameters.posMemberGrade;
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
                        // The held order's remark replaces the current sale's description.
                        CurrUserLogin.Description = rsum.Remark;
                    }
                    #endregion
                    // Only a positive guideId replaces the current salesperson. A deleted or
                    // unknown guide leaves no salesperson selected.
                    if (rsum.guideId > 0)
                        CurrUserLogin.CurrReadAllOpt.CurrGuide = CurrUserLogin.CurrReadAllOpt.GuideList.FirstOrDefault(u => u.id == rsum.guideId && u.isdeleted != true) ?? new PosEmployee();
                    //添加明细
                    CurrUserLogin.CurrRetailProdInfo.Clear();
                    // Builds one RetailProdInfo for every RDetail row, deleted rows included, with
                    // their IsDel flag kept. Package child rows become their own entries and are
                    // also copied into the parent's GoodTemps.
                    foreach (var item in _rDetail)
                    {
                        var rpif = new RetailProdInfo();
                        // Each line overwrites the desk number, so the value from the last row is
                        // the one that remains.
                        CurrUserLogin.CurrSaleTradeInfo.DeskNo = item.DesKNo;
                        rpif.flavor_price = Convert.ToDecimal(item.flavorprice);
                        // Missing nullable values default to 0, except product IDs, which default
                        // to -999.
                        rpif.RecOrder = Convert.ToInt32(!item.RecOrder.HasValue ? 0 : item.RecOrder);
                        rpif.GoodsCode = item.ProdCode;
                        rpif.GoodsId = Convert.ToInt32(!item.ProdID.HasValue ? -999 : item.ProdID);
                        rpif.BarCode = item.BarCode;
                        rpif.GoodsName = item.ProdName;
                        rpif.DscTotal = Convert.ToDecimal(!item.DscTotal.HasValue ? 0.00M : item.DscTotal);

                        rpif.CoupnDsc = item.coupnDsc;
                        rpif.CoupnSalePrice = item.coupnSalePrice;
                        rpif.JHTGCode = item.jhtgCode;
                        rpif.JHTGWayCode = item.jhtgWayCode;
                        //剩余价
                        rpif.changedPriceType = item.changedPriceType;

                        rpif.changedPrice = item.changedPrice;
                        rpif.IsSpecFree = item.isSpecFree;


                        //如果是套餐，价格是0
                        if (item.IsPackageRetail.Value)
                        {
                            rpif.Vip1Price = 0.00M;
                            rpif.Vip2Price = 0.00M;
                            rpif.SalePrice = 0.00M;
                        }
                        else
                        {
                            rpif.Vip1Price = Convert.ToDecimal(item.VipPrice.GetValueOrDefault());
                            rpif.Vip2Price = Convert.ToDecimal(item.VipPrice2.GetValueOrDefault());
                            rpif.Vip3Price = Convert.ToDecimal(item.VipPrice3.GetValueOrDefault());
                            rpif.Vip4Price = Convert.ToDecimal(item.VipPrice4.GetValueOrDefault());
                            rpif.Vip5Price = Convert.ToDecimal(item.VipPrice5.GetValueOrDefault());
                            rpif.SalePrice = Convert.ToDecimal(item.SalePrice);
                        }
                        rpif.PrimeSalePrice = Convert.ToDecimal(!item.PrimeSalePrice.HasValue ? 0.00M : item.PrimeSalePrice);
                        rpif.Total = Convert.ToDecimal(!item.Total.HasValue ? 0.00M : item.Total);
                        rpif.Quantity = Convert.ToDecimal(!item.Amount.HasValue ? 0.00M : item.Amount);
                        rpif.IsPackage = Convert.ToBoolean(item.IsPackage);
                        rpif.RetailLocalId = item.RetailLocalId;
                        rpif.ParentRetailLocalId = item.ParentRetailLocalId;
                        rpif.isTiWeight = Convert.ToBoolean(item.isTiWeight);
                        rpif.Isweigh = item.Isweigh;
                        // A flagged weighed item is always treated as weighed, whatever the
                        // Isweigh value it was stored with.
                        if (rpif.isTiWeight)
                        {
                            rpif.Isweigh = "1";
                        }
                        if (rpif.IsPackage)
                        {

                            rpif.GoodTemps = new List<GoodTemp>();
                            //套餐子类集合
                            var cList = _rDetail.FindAll(p => p.ParentRetailLocalId == rpif.RetailLocalId && p.IsDel != "1");
                            foreach (var _tt in cList)
                            {

                                var gT = new GoodTemp();
                                gT.RetailLocalId = _tt.RetailLocalId;
                                gT.ProdName = _tt.ProdName;
                                // Stores each child's quantity per single package: 4 children in a
                                // package line of quantity 2 gives 2. A parent quantity of 0 gives
                                // 0, which avoids dividing by zero.
                                gT.Quantity = _tt.Amount.HasValue && rpif.Quantity != 0 ? (_tt.Amount.Value / rpif.Quantity) : 0; //原始数量折算
                                gT.BarCode = _tt.BarCode;
                                gT.Catid = Convert.ToInt32(!_tt.CatID.HasValue ? -9900 : _tt.CatID);
                                gT.From = 0;
                                gT.Id = Convert.ToInt32(!_tt.ProdID.HasValue ? -999 : _tt.ProdID);
                                gT.GoodScode = _tt.ProdCode;
                                gT.IsCanDel = _tt.IsCanDel;
                                if (_tt.IsChange == "1")
                                    gT.IsChangePrice = true;
                                else
                                    gT.IsChangePrice = false;

                                if (_tt.IsDel == "1")
                                    gT.Isdeleted = true;
                                else
                                    gT.Isdeleted = false;
                                if (_tt.IsDsc == "1")
                                    gT.IsDsc = true;
                                else
                                    gT.IsDsc = false;
                                gT.IsDscOpen = _tt.IsDscOpen;
                                if (_tt.IsLargess == "1")
                                    gT.IsFree = true;
                                else
                                    gT.IsFree = false;
                                gT.IsPriceOpen = _tt.IsPriceOpen;
                                gT.isPricetag = _tt.ispricetag.Equals("1");
                                gT.IsQtyOpen = _tt.IsQtyOpen;
                                gT.Memprice = Convert.ToDecimal(!_tt.VipPrice.HasValue ? 0.00M : _tt.VipPrice);
                                gT.Memprice2 = Convert.ToDecimal(!_tt.VipPrice2.HasValue ? 0.00M : _tt.VipPrice2);
                                gT.PackageNotice = _tt.PackageNotice == null ? "" : _tt.PackageNotice;
                                gT.SalePrice = Convert.ToDecimal(!_tt.VipPrice3.HasValue ? 0.00M : _tt.VipPrice3);
                                rpif.GoodTemps.Add(gT);
                            }

                        }
                        rpif.IsPackageRetail = Convert.ToBoolean(item.IsPackageRetail);
                        if (item.IsDel == "1")
                            rpif.IsDel = true;
                        else
                            rpif.IsDel = false;
                        if (item.IsDsc == "1")
                            rpif.IsDsc = true;
                        else
                            rpif.IsDsc = false;
                        if (item.IsAdjust == "1")
                            rpif.IsAdjust = true;
                        else
                            rpif.IsAdjust = false;
                        if (item.IsChange == "1")
                            rpif.IsChange = true;
                        else
                            rpif.IsChange = false;
                        rpif.TradeFlag = item.TradeFlag;
                        rpif.SalePriceActual = Convert.ToDecimal(!item.Price.HasValue ? 0.00M : item.Price);
                        //掌上优惠抹零
                        rpif.MljTotal = Convert.ToDecimal(!item.mljTotal.HasValue ? 0.00M : item.mljTotal);
                        rpif.DscFlag = item.DscFlag;
                        rpif.PControl = item.PControl;
                        if (item.IsLargess == "1")
                            rpif.IsFree = true;
                        else
                            rpif.IsFree = false;
                        // A reason is looked up only for free lines with a positive reason ID.
                        // When one is found, its text is replaced with the string saved on the
                        // held line.
                        if (rpif.IsFree && item.FreeReasonId > 0)
                        {
                            rpif.FreeReason = _backReasonBc.GetReasonList(0, item.FreeReasonId);
                            if (rpif.FreeReason != null)
                            {
                                rpif.FreeReason.reason = item.FreeReasonString;
                                rpif.FreeReasonString = item.FreeReasonString;
                            }
                        }
                        rpif.DefSCore = Convert.ToDecimal(!item.DefSCore.HasValue ? 0.00M : item.DefSCore);
                        rpif.DefSCoreRate = Convert.ToDecimal(!item.DefSCoreRate.HasValue ? 0.00M : item.DefSCoreRate);
                        rpif.HandDscTotal = Convert.ToDecimal(!item.HandDscTotal.HasValue ? 0.00M : item.HandDscTotal);
                        rpif.HandUserId = Convert.ToInt32(!item.HandUserID.HasValue ? -999 : item.HandUserID);
                        //回填自定义口味
                        rpif.GoodsSpecs = rpc.GetGoodsSpecs(item.ID);
                        //修复回填的口味如果有价格的话，回填口味价格会增加一次
                        if (rpif.GoodsSpecs != null && rpif.GoodsSpecs.Count > 0)
                        {
                            // For weighed or spec-free lines, every spec price is set to zero, so
                            // the loaded spec adds nothing further to the line total.
                            foreach (var jj in rpif.GoodsSpecs)
                            {
                                if (rpif.Isweigh == "1" || rpif.IsSpecFree)
                                {
                                    if (jj != null)
                                    {
                                        jj.price = 0.00M;
                                    }
                                }
                            }
                        }

                        // Each null spec is rebuilt from the comma-separated Taste item at the
                        // same index. An existing custom spec (groupId -1) with that type is
                        // reused; otherwise a new one is created with id i+1. Example: Taste
                        // "少辣,加冰" with specs [s, null] fills index 1 from "加冰". When Taste has
                        // fewer items, the index error is logged and that entry stays null.
                        if (rpif.GoodsSpecs.FindAll(p => p == null).Count > 0 && !String.IsNullOrWhiteSpace(item.Taste))
                        {
                            string[] arr_tastePrice = item.Taste.Split(',');
                            if (_rDetail.Count > 0 && arr_tastePrice != null && arr_tastePrice.Length > 0)
                            {
                                for (int i = 0; i < rpif.GoodsSpecs.Count; i++)
                                {
                                    if (rpif.GoodsSpecs[i] == null)
                                    {
                                        try
                                        {
                                            var tastes = arr_tastePrice[i];
                                            var bp = rpif.GoodsSpecs.FirstOrDefault(x =>
                                            {
                                                if (x != null)
                                                {
                                                    return x.groupId == -1 && x.goodsspectype == tastes;
                                                }

                                                return false;
                                            });
                                            if (bp != null)
                                            {
                                                rpif.GoodsSpecs[i] = bp;
                                            }
                                            else
                                            {
                                                GoodsSpec goodsSpec = new GoodsSpec();
                                                rpif.GoodsSpecs[i] = goodsSpec;
                                                goodsSpec.id = i + 1;
                                                goodsSpec.groupId = -1;
                                                goodsSpec.goodsspectype = tastes;
                                                goodsSpec.goodsspecdescription = tastes;
                                                goodsSpec.localid = Guid.NewGuid().ToString();
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            _log.Error("FrmNewRemainProd页面 PformBase方法 单品备注自定义口味为null 实例化报错", e);
                                        }
                                    }
                                }
                            }
                        }
                        rpif.Description = item.Description;
                        rpif.SpecNotice = item.SpecNotice;
                        rpif.PackageNotice = item.PackageNotice;
                        rpif.Taste = item.Taste;
                        if (item.IsIntCount == "1")
                            rpif.IsIntCount = true;
                        else
                            rpif.IsIntCount = false;
                        // Automatic and transaction discounts start at zero instead of being taken
                        // from the held row.
                        rpif.AutoDsc = 0.00M;
                        rpif.DscTran = 0.00M;
                        rpif.IsBarCodeProd = item.IsBarCodeProd;
                        rpif.IsPriceOpen = item.IsPriceOpen;
                        rpif.IsDiscOpen = item.IsDscOpen;
                        rpif.IsQtyOpen = item.IsQtyOpen;
                        rpif.IsCanDel = item.IsCanDel;
                        rpif.DscRate = item.DscRate;
                        // Any manual discount amount marks the line as changed, even when the
                        // stored IsChange flag was not "1".
                        if (rpif.HandDscTotal > 0)
                            rpif.IsChange = true;
                        rpif.IsPricetag = item.ispricetag.Equals("1");
                        // For free lines the flavour price becomes the unit value, Total divided
                        // by Quantity: 6.00 over 2 gives 3.00, and quantity 0 gives 0.
                        if (rpif.IsFree)
                            rpif.flavor_price = rpif.Quantity == 0 ? 0.00M : (rpif.Total / rpif.Quantity);
                        rpif.VipDscPrice = item.VipDscPrice.HasValue ? Convert.ToDecimal(item.VipDscPrice) : 0.00M;
                        rpif.FreeGoodsId = !item.freeGoodsId.HasValue ? 0 : Convert.ToInt32(item.freeGoodsId);
                        //在添加赠品时，设置是否 可删除，不能修改价格，不能修改数量
                        rpif.IsCanGive = true;
                        // Lines default to giveable. A promotion of type 4 whose Body is null
                        // turns this off.
                        if (item.PosPromotionId.HasValue)
                        {
                            rpif.PromotionInfo = new Components.PosTrade.PosTradeModel.PromotionModel(item.PosPromotionId.Value, Convert.ToInt32(item.ProdID));
                            if (rpif.PromotionInfo.Body == null && rpif.PromotionInfo.PromotionType == 4)
                            {
                                rpif.IsCanGive = false;
                            }
                        }

                        // Unit name and price type are looked up in order: the cached package or
                        // goods lists, then the uncoded-goods entry, then the database through
                        // rpc. A failure is only logged, and the line is still added.
                        try
                        {
                            if (item.IsPackage.Value)
                            {
                                var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Find(g => g.id == rpif.GoodsId);
                                if (package == null)
                                {
                                    package = rpc.GetPackage(rpif.GoodsId);
                                    // When the package is not cached and not found in the database
                                    // either, the unit name is left empty.
                                    rpif.UnitName = package != null ? rpc.GetUnitName(package.goodsUnitId.GetValueOrDefault(-1)) : "";
                                }
                                else
                                {
                                    rpif.UnitName = package.goodsUnitName;
                                }
                            }
                            else
                            {
                                Item Goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(g => g.id == rpif.GoodsId);
                                if (Goods != null)
                                {
                                    rpif.PriceType = Goods.pricetype.ToString();

                                    rpif.UnitName = Goods.goodsunitname;
                                    rpif.IsChangePrice = Goods.ischangeprice;
                                }
                                else if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.id == rpif.GoodsId)
                                {//非码商品
                                    rpif.UnitName = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.goodsunitname;
                                    rpif.IsChangePrice = CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.ischangeprice;
                                    //非码商品需要称重
                                    if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.UncodedGoods.toweigh == 1)
                                    {
                                        rpif.PriceType = "0";
                                    }
                                }
                                //补丁,没有找到物品信息,继续查库
                                else
                                {
                                    Goods = rpc.GetItem(rpif.GoodsId);
                                    if (Goods != null)
                                    {
                                        rpif.PriceType = Goods.pricetype.ToString();

                                        rpif.UnitName = rpc.GetUnitName(Goods.goodsunitid);
                                        rpif.IsChangePrice = Goods.ischangeprice;
                                    }
                                }
                            }
                            // A line whose price was changed keeps its stored Price as the changed
                            // price.
                            rpif.isChangedPrice = Convert.ToBoolean(item.isChangedPrice);
                            if (rpif.isChangedPrice)
                            {
                                rpif.Gaijiahou = Convert.ToDecimal(item.Price);
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("PformBase 发生错误", ex);
                        }


                        // The line's discount is carried over as the barcode wipe-out amount only
                        // for weighed items, and only when amount codes and table mode are off and
                        // both weight rounding settings are non-zero.
                        if (rpif.isTiWeight
                            && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode
                            && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable
                            && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0
                            && CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0)
                        {
                            rpif.BarcodeSingleWipeOutAmount = rpif.DscTotal;
                        }
                        CurrUserLogin.CurrRetailProdInfo.Add(rpif);
                    }
                    // Promotions are recalculated for the rebuilt lines, and the sale counts as a
                    // member sale whenever VipName is non-empty.
                    PromotionUtil.Instance.RecalcPromotionAfterVip(CurrUserLogin.CurrRetailProdInfo,
                        !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName),
                        true);
                    if (!isdel)
                    {
                        //加载完成后调用后续处理方法
                        if (OnSureEvent != null)
                            OnSureEvent(null, SelectListViewItem.Tag as RSum);
                        //保存
                        PosCalculate.SaveDelete_Detail(CurrUserLogin.CurrRetailProdInfo, 4, rsum?.OrderNo,
                            CurrUserLogin.CurrSaleTradeInfo.VipID,
                            CurrUserLogin.CurrSaleTradeInfo.TableId);
                    }
                    else
                    {
                        // A throwaway view is used only to work out totals for the temporary
                        // trade. With an original amount of 100, DscTotal 5 and AutoDscTotal 3, it
                        // gives LblOriginalAmount 105.00, LblDescAmount 8.00 and
                        // PaymentTotalAmount 97.
                        NewRetailstProdView _newRetailstProdView = new NewRetailstProdView();
                        //后续处理
                        _newRetailstProdView.SetBindingSource("", false);
                        decimal dQtyTotal = 0.00M, dOriginalAmount = 0.00M, dDescAmount = 0.00M;
                        _newRetailstProdView.GetCurrTotal(ref dQtyTotal, ref dOriginalAmount, ref dDescAmount);
                        PosCalculate.CalTotal(
                            true,
                            CurrUserLogin.CurrRetailProdInfo,
                            true,
                            false,
                            true,
                            true, false);
                        _newRetailstProdView.LblOriginalAmount = ((CurrUserLogin.CurrSaleTradeInfo.DscTotal + dOriginalAmount)).ToString("0.00");
                        dOriginalAmount = dOriginalAmount - CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                        _newRetailstProdView.LblDescAmount = ((CurrUserLogin.CurrSaleTradeInfo.DscTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal)).ToString("0.00");
                        CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount = dOriginalAmount;
                        // The results are copied out before the snapshot is restored, because
                        // restoring first would replace the very objects being returned.
                        tradeInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                        prodInfos = JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo);
                        CurrUserLogin.CurrSaleTradeInfo = JsonUtil.DeepCopy(tmpCurrTrade);
                        CurrUserLogin.CurrRetailProdInfo = JsonUtil.DeepCopy(tmpCurrProdDetalis);
                        CurrUserLogin.Description = tmpDescription;
                        CurrUserLogin.CurrReadAllOpt.CurrGuide = tmpGuide;
                    }
                }

                //取单自动还原肉类计数器
                if (!isdel)
                {

                    // On retrieve, with automatic weighing enabled, the last scale weight recorded
                    // for this order ID is restored from GuadanDic if an entry exists.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                    {
                        //从挂单获取数据
                        if (CurrUserLogin.CurrReadAllOpt.GuadanDic.ContainsKey(RnoID))
                        {
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = CurrUserLogin.CurrReadAllOpt.GuadanDic[RnoID];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The snapshot is restored only on the void path and only once it has been taken.
                // The rethrow lets the caller's catch log the error and show its own message after
                // this dialog.
                if (isdel && tmpCurrTrade != null)
                {
                    CurrUserLogin.CurrSaleTradeInfo = tmpCurrTrade;
                    CurrUserLogin.CurrRetailProdInfo = tmpCurrProdDetalis;
                    CurrUserLogin.Description = tmpDescription;
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = tmpGuide;
                }
                _log.Error("挂账数据读取失败", ex);
                string msg = "挂账数据读取失败，原因：" + ex.Message;
                var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                frmConfirmDialog.SetInit(msg, false, false);
                frmConfirmDialog.ShowDialog(this);
                frmConfirmDialog.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Clicking the search box's icon runs the same search as pressing Enter after typing.
        /// </summary>
        private void BindEvent()
        {
            txtLookUp.IconClick += BtnSearch_Click;
        }
        /// <summary>
        /// 填充明细方法
        /// </summary>
        private void ShowHeadMethod()
        {
            // The list is rebuilt from _rSum, and SB_VERT is switched on when there are 6 or more
            // bills.
            listView_Bills.Items.Clear();
            if (_rSum.Count >= 6) { listView_Bills.SB_VERT = true; }
            else { listView_Bills.SB_VERT = false; }
            int index = 0;
            string remark = "";

            foreach (RSum item in _rSum)
            {
                // A null total is shown as ￥0.00.
                decimal Total = Convert.ToDecimal(item.Total ?? 0M);
                var lv = new ListViewItem();
                lv.Font = new Font("宋体", 14);
                lv.Tag = item;
                // The remark is cut to at most 17 characters before the label is prefixed.
                remark = item.Remark ?? "";
                if (remark.Length > 17)
                {
                    remark = remark.Substring(0, 17);
                }
                if (!string.IsNullOrEmpty(remark))
                {
                    remark = "整单备注：" + remark;
                    // Builds the row text: the bill number, a blank line, the date and time, then
                    // the remark on its own line. RNo 12 displays as "0012"; numbers longer than
                    // four digits are left as they are.
                    lv.Text = string.Format("挂单号：{0}{1}{1}{2}{1}{3}",
                     item.RNo.ToString().PadLeft(4, '0'),
                     Environment.NewLine,
                     Convert.ToDateTime(item.sDateTime).ToString("yyyy-MM-dd HH:mm:ss"),
                      remark
                     );
                }
                else
                {
                    // Without a remark, an extra line break takes the remark's place, so every row
                    // has four lines.
                    lv.Text = string.Format("挂单号：{0}{1}{1}{2}{1}{1}{3}",
                 item.RNo.ToString().PadLeft(4, '0'),
                 Environment.NewLine,
                 Convert.ToDateTime(item.sDateTime).ToString("yyyy-MM-dd HH:mm:ss"),
                 remark
                 );
                }

                lv.SubItems.Add(new ListViewItem.ListViewSubItem()
                {
                    Text = $"￥{Total.ToString("0.00")}"
                });
                listView_Bills.Items.Add(lv);
                index++;
            }
            //保证至少选中一个单据
            if (listView_Bills.Items != null && listView_Bills.Items.Count > 0)
            {
                //从功能菜单调过来的，只要找到了需要显示的挂单单据，就显示挂单，如果没有找到指定的挂单单据，那就就显示第一笔单据
                if (OrderNoForChoose > 0)
                {
                    try
                    {
                        //通过循环调整下，从指定开始的单据开查找
                        for (int ii = 0; ii < listView_Bills.Items.Count; ii++)
                        {
                            var lstRsum = listView_Bills.Items[ii].Tag as RSum;
                            if (lstRsum != null && lstRsum.RNo == OrderNoForChoose)
                            {
                                // Setting Selected raises the selection handler, which loads the
                                // grid and then clears Selected again.
                                listView_Bills.Items[ii].Selected = true;
                                //将滚动条定位到当前项
                                listView_Bills.Items[ii].EnsureVisible();
                                break;
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        _log.Error("定位到指定挂单单据出现错误。", ex2);
                        listView_Bills.Items[0].Selected = true;
                    }
                    finally
                    {
                        //如果传了OrderNoForChoose，那么只要选择的明细操作一次之后，后续都不需要定位到指定挂单单据了，直接默认选择第一单
                        OrderNoForChoose = 0;
                    }
                }
                else
                {
                    // Selecting the first item fills the grid through the selection handler. The
                    // new items are not SelectListViewItem, so the handler treats the choice as
                    // new.
                    listView_Bills.Items[0].Selected = true;
                }
            }
        }
        /// <summary>
        /// Searches with the trimmed box text as the filter. hadChange is cleared first, so Enter
        /// will retrieve unless the text changes again. If the read fails, a message is shown and
        /// the list is not rebuilt. Focus always returns to the search box.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                hadChange = false;
                string sMsg = "";
                _rSum = rpc.RemainProdReadRSum(out sMsg, this.txtLookUp.Text.Trim());
                if (_rSum == null)
                {
                    var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(sMsg, false, false);
                    frmConfirmDialog.ShowDialog(this);
                    frmConfirmDialog.Dispose();
                    return;
                }
                ShowHeadMethod();
            }
            finally
            {
                txtLookUp.Focus();
            }

        }

        /// <summary>
        /// With KeyPreview on, the form handles these keys before any child control does. Up and
        /// Down move the highlight, Escape closes, Backspace edits the search box from anywhere,
        /// and Tab is swallowed so focus does not move.
        /// </summary>
        private void FrmNewRemainProdDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (listView_Bills.Items.Count > 0)
                        {
                            SelectPreviousItem();
                            e.Handled = true;
                        }
                        break;
                    case Keys.Down:
                        if (listView_Bills.Items.Count > 0)
                        {
                            SelectNextItem();
                            e.Handled = true;
                        }
                        break;
                    case Keys.Return:
                        // Pending search text takes priority: Enter runs a search, and only a
                        // second Enter retrieves the highlighted bill.
                        if (hadChange)
                        {
                            BtnSearch_Click(null, null);
                        }
                        else if (SelectListViewItem != null)
                        {
                            btn_bills_sure_Click(this.btn_bills_sure, EventArgs.Empty);
                        }
                        e.Handled = true;
                        break;
                    case Keys.Escape:
                        Close();
                        e.Handled = true;
                        break;
                    case Keys.Back:
                        // Removes the last character even while focus is elsewhere: "123" becomes
                        // "12". Nothing happens when the box is already empty.
                        if (!txtLookUp.Focused&&txtLookUp.Text.Length>0)
                        {
                            txtLookUp.Focus();
                            txtLookUp.Text = txtLookUp.Text.Substring(0, txtLookUp.Text.Length - 1);
                            //将光标定位到文本框的最后
                            txtLookUp.SelectionStart = txtLookUp.Text.Length;
                            hadChange = true;
                            e.Handled = true;
                        }
                        break;
                    case Keys.Tab:
                        e.Handled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error("FrmNewRemainProdDetails_KeyDown", ex);
            }
        }

        private void SelectPreviousItem()
        {
            if (listView_Bills.Items.Count == 0)
                return;
            if (listView_Bills.Items.Count == 0 && listView_Bills.Items.Count == 0)
                return;
            // With no highlight, the index is -1, so like index 0 it moves nothing.
            var index = SelectListViewItem != null ? listView_Bills.Items.IndexOf(SelectListViewItem) : -1;
            if (index > 0)
            {
                listView_Bills.Items[index - 1].Selected = true;
                //将滚动条定位到当前项
                listView_Bills.Items[index - 1].EnsureVisible();
            }

        }

        private void SelectNextItem()
        {
            if (listView_Bills.Items.Count == 0)
                return;
            // With no highlight, the index is -1, so Down selects the first item. At the last item
            // nothing changes.
            var index = SelectListViewItem != null ? listView_Bills.Items.IndexOf(SelectListViewItem) : -1;
            if (index < listView_Bills.Items.Count - 1)
            {
                listView_Bills.Items[index + 1].Selected = true;
                //将滚动条定位到当前项
                listView_Bills.Items[index + 1].EnsureVisible();
            }
        }

        /// <summary>
        /// Retrieval checks three things in order: a bill must be highlighted, the cashier must
        /// hold right "141", and the AskForSure answer must allow it. PformBase then loads the bill
        /// without isdel and the dialog closes with OK. Failures are logged and shown as a generic
        /// message.
        /// </summary>
        private void btn_bills_sure_Click(object sender, EventArgs e)
        {
            string sMsg = string.Empty;
            try
            {
                if (SelectListViewItem == null)
                {
                    sMsg = "请选择要取单的挂单单据";
                    return;
                }
                // GetCashierRight receives this form as its owner and true as its second argument.
                // When it returns false, the denial message is shown and nothing is loaded.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("141", true, this))
                {
                    var msg = "无此权限，不能进行此操作！";
                    var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(msg, false, false);
                    frmConfirmDialog.ShowDialog(this.FindForm());
                    frmConfirmDialog.Dispose();
                    return;
                }


                int returnInt = 1;
                if (AskForSure != null)
                {
                    returnInt = AskForSure(((RSum)SelectListViewItem.Tag).RNo.GetValueOrDefault());
                }

                //-1代表点击了右上角的关闭按钮，直接返回什么都不做，0代表不删除，1代表删除
                if (returnInt < 0)
                {
                    return;
                }
                else if (returnInt == 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                //取出所有商品数据
                CurrTradeInfo tradeInfo = new CurrTradeInfo();
                List<RetailProdInfo> prodInfos = new List<RetailProdInfo>();
                // With isdel false, PformBase changes the live CurrUserLogin sale and leaves these
                // two ref arguments as the empty objects passed in.
                PformBase(((RSum)SelectListViewItem.Tag).ID, false, ref tradeInfo, ref prodInfos);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                _log.Error("btn_bills_sure.Click", ex);
                sMsg = "遇到错误,请联系管理员";
            }
            finally
            {
                if (!string.IsNullOrWhiteSpace(sMsg))
                {
                    var frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(sMsg, false, false);
                    frmConfirmDialog.ShowDialog(this.FindForm());
                    frmConfirmDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// The designer hooks this to the text box's own change event, so edits made inside the box
        /// also make Enter search.
        /// </summary>
        private void txtLookUp_TextBoxExChanged(object sender, EventArgs e)
        {
            hadChange = true;
        }

        /// <summary>
        /// CanFocus is checked first, so focusing is skipped when the box cannot take focus.
        /// </summary>
        private void FrmNewRemainProdDetails_Shown(object sender, EventArgs e)
        {
            if(txtLookUp.CanFocus)
                txtLookUp.Focus();
        }

        private System.ComponentModel.IContainer components = null;
        private belbebex.pos.ui.Controls.NewBackGroundPanel panel_left_menus;
        private belbebex.wpos.App.Components.CommonControl.MetroListView listView_Bills;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel2;
        private belbebex.pos.ui.Controls.MetroGrid dgv_Bills_Detailed;
        public belbebex.pos.ui.Controls.ImageButton btn_bills_sure;
        public belbebex.pos.ui.Controls.ImageButton btn_bills_cancel;
        private belbebex.ui.metro.Controls.MetroLabel lbl_btn_Close;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn RNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Panel panel1;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtLookUp;

        /// <summary>
        /// The designer container is disposed before the base dialog releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the 854x606 body in two parts: a 343-pixel left panel with the search box on
        /// top (52 high) and the bill list docked below it (554 high), and a 505-pixel right panel
        /// filled by the read-only detail grid. The grid columns bind to ProdName, Amount and
        /// Total. btnClose carries DialogResult Cancel, so clicking it closes the dialog. The
        /// retrieve button's Click is wired here, while the void button is wired in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_left_menus = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.listView_Bills = new belbebex.wpos.App.Components.CommonControl.MetroListView();
            this.newBackGroundPanel2 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.dgv_Bills_Detailed = new belbebex.pos.ui.Controls.MetroGrid();
            this.RNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_bills_sure = new belbebex.pos.ui.Controls.ImageButton();
            this.btn_bills_cancel = new belbebex.pos.ui.Controls.ImageButton();
            this.lbl_btn_Close = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtLookUp = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.panel_left_menus.SuspendLayout();
            this.newBackGroundPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Bills_Detailed)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.lbl_btn_Close);
            this.pnlTop.Size = new System.Drawing.Size(854, 50);
            this.pnlTop.Controls.SetChildIndex(this.moveLbl, 0);
            this.pnlTop.Controls.SetChildIndex(this.lbl_btn_Close, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnClose, 0);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(854, 50);
            this.moveLbl.Text = "挂单详情";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(362, 8);
            this.btnOK.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(178, 8);
            this.btnCancel.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btn_bills_sure);
            this.pnlBottom.Controls.Add(this.btn_bills_cancel);
            this.pnlBottom.Location = new System.Drawing.Point(20, 656);
            this.pnlBottom.Size = new System.Drawing.Size(854, 80);
            this.pnlBottom.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btn_bills_cancel, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btn_bills_sure, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.newBackGroundPanel2);
            this.pnlBody.Controls.Add(this.panel_left_menus);
            this.pnlBody.Size = new System.Drawing.Size(854, 606);
            // 
            // panel_left_menus
            // 
            this.panel_left_menus.BackColor = System.Drawing.Color.Transparent;
            this.panel_left_menus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_left_menus.Controls.Add(this.panel1);
            this.panel_left_menus.Controls.Add(this.listView_Bills);
            this.panel_left_menus.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left_menus.Location = new System.Drawing.Point(0, 0);
            this.panel_left_menus.Name = "panel_left_menus";
            this.panel_left_menus.Size = new System.Drawing.Size(343, 606);
            this.panel_left_menus.TabIndex = 94;
            // 
            // listView_Bills
            // 
            this.listView_Bills.BackColor = System.Drawing.Color.White;
            this.listView_Bills.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_Bills.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView_Bills.ForeColor = System.Drawing.Color.Black;
            this.listView_Bills.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_Bills.HideSelection = false;
            this.listView_Bills.Location = new System.Drawing.Point(0, 52);
            this.listView_Bills.Name = "listView_Bills";
            this.listView_Bills.SB_HORZ = false;
            this.listView_Bills.SB_VERT = false;
            this.listView_Bills.Size = new System.Drawing.Size(343, 554);
            this.listView_Bills.TabIndex = 0;
            this.listView_Bills.UseCompatibleStateImageBehavior = false;
            // 
            // newBackGroundPanel2
            // 
            this.newBackGroundPanel2.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel2.Controls.Add(this.dgv_Bills_Detailed);
            this.newBackGroundPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.newBackGroundPanel2.Location = new System.Drawing.Point(349, 0);
            this.newBackGroundPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.newBackGroundPanel2.Name = "newBackGroundPanel2";
            this.newBackGroundPanel2.Size = new System.Drawing.Size(505, 606);
            this.newBackGroundPanel2.TabIndex = 95;
            // 
            // dgv_Bills_Detailed
            // 
            this.dgv_Bills_Detailed.AllowUserToAddRows = false;
            this.dgv_Bills_Detailed.AllowUserToDeleteRows = false;
            this.dgv_Bills_Detailed.AllowUserToResizeColumns = false;
            this.dgv_Bills_Detailed.AllowUserToResizeRows = false;
            this.dgv_Bills_Detailed.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Bills_Detailed.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Bills_Detailed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Bills_Detailed.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_Bills_Detailed.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 244, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(242, 244, 246);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Bills_Detailed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Bills_Detailed.ColumnHeadersHeight = 50;
            this.dgv_Bills_Detailed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Bills_Detailed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RNo,
            this.Column1,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Bills_Detailed.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Bills_Detailed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Bills_Detailed.EnableHeadersVisualStyles = false;
            this.dgv_Bills_Detailed.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv_Bills_Detailed.GridColor = System.Drawing.Color.White;
            this.dgv_Bills_Detailed.Location = new System.Drawing.Point(0, 0);
            this.dgv_Bills_Detailed.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_Bills_Detailed.MultiSelect = false;
            this.dgv_Bills_Detailed.Name = "dgv_Bills_Detailed";
            this.dgv_Bills_Detailed.ReadOnly = true;
            this.dgv_Bills_Detailed.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Bills_Detailed.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Bills_Detailed.RowHeadersVisible = false;
            this.dgv_Bills_Detailed.RowHeadersWidth = 92;
            this.dgv_Bills_Detailed.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Bills_Detailed.RowTemplate.Height = 40;
            this.dgv_Bills_Detailed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Bills_Detailed.Size = new System.Drawing.Size(505, 606);
            this.dgv_Bills_Detailed.TabIndex = 29;
            // 
            // RNo
            // 
            this.RNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RNo.DataPropertyName = "ProdName";
            this.RNo.FillWeight = 38.64F;
            this.RNo.Frozen = true;
            this.RNo.HeaderText = "商品名称";
            this.RNo.MinimumWidth = 230;
            this.RNo.Name = "RNo";
            this.RNo.ReadOnly = true;
            this.RNo.Width = 230;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.DataPropertyName = "Amount";
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "数量";
            this.Column1.MinimumWidth = 140;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 140;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "Total";
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "小计";
            this.Column2.MinimumWidth = 140;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 140;
            // 
            // btn_bills_sure
            // 
            this.btn_bills_sure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_bills_sure.BackColor = System.Drawing.Color.Transparent;
            this.btn_bills_sure.BackgroundImage = global::Properties.Resources.新版挂单悬浮白主题;
            this.btn_bills_sure.BackgroundImageDown = null;
            this.btn_bills_sure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_bills_sure.BackgroundImageUp = null;
            this.btn_bills_sure.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn_bills_sure.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btn_bills_sure.ForeColor = System.Drawing.Color.White;
            this.btn_bills_sure.IsChecked = false;
            this.btn_bills_sure.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn_bills_sure.IsShowBottomLine = false;
            this.btn_bills_sure.Location = new System.Drawing.Point(734, 18);
            this.btn_bills_sure.Name = "btn_bills_sure";
            this.btn_bills_sure.Size = new System.Drawing.Size(120, 50);
            this.btn_bills_sure.TabIndex = 33;
            this.btn_bills_sure.Tag = " ";
            this.btn_bills_sure.Text = "确定";
            this.btn_bills_sure.UseCustomBackColor = true;
            this.btn_bills_sure.UseCustomForeColor = true;
            this.btn_bills_sure.UseSelectable = true;
            this.btn_bills_sure.UseVisualStyleBackColor = false;
            this.btn_bills_sure.Click += new System.EventHandler(this.btn_bills_sure_Click);
            // 
            // btn_bills_cancel
            // 
            this.btn_bills_cancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_bills_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_bills_cancel.BackgroundImage = global::Properties.Resources.新版挂单白主题;
            this.btn_bills_cancel.BackgroundImageDown = null;
            this.btn_bills_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_bills_cancel.BackgroundImageUp = null;
            this.btn_bills_cancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn_bills_cancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btn_bills_cancel.ForeColor = System.Drawing.Color.Red;
            this.btn_bills_cancel.IsChecked = false;
            this.btn_bills_cancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btn_bills_cancel.IsShowBottomLine = false;
            this.btn_bills_cancel.Location = new System.Drawing.Point(588, 18);
            this.btn_bills_cancel.Name = "btn_bills_cancel";
            this.btn_bills_cancel.Size = new System.Drawing.Size(120, 50);
            this.btn_bills_cancel.TabIndex = 32;
            this.btn_bills_cancel.Tag = " ";
            this.btn_bills_cancel.Text = "整单作废";
            this.btn_bills_cancel.Theme = belbebex.ui.metro.MetroThemeStyle.White;
            this.btn_bills_cancel.UseCustomBackColor = true;
            this.btn_bills_cancel.UseCustomForeColor = true;
            this.btn_bills_cancel.UseSelectable = true;
            this.btn_bills_cancel.UseVisualStyleBackColor = false;
            // 
            // lbl_btn_Close
            // 
            this.lbl_btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.lbl_btn_Close.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_btn_Close.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbl_btn_Close.ForeColor = System.Drawing.Color.Red;
            this.lbl_btn_Close.Location = new System.Drawing.Point(803, 13);
            this.lbl_btn_Close.Name = "lbl_btn_Close";
            this.lbl_btn_Close.Size = new System.Drawing.Size(40, 23);
            this.lbl_btn_Close.TabIndex = 24;
            this.lbl_btn_Close.Text = "X";
            this.lbl_btn_Close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_btn_Close.UseCustomBackColor = true;
            this.lbl_btn_Close.UseCustomForeColor = true;
            this.lbl_btn_Close.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(10, 255, 255, 255);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(814, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 50);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.txtLookUp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(343, 52);
            this.panel1.TabIndex = 1;
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.Transparent;
            this.txtLookUp.ConerRadius = 10;
            this.txtLookUp.DecimalPlaces = 2;
            this.txtLookUp.FillColor = System.Drawing.Color.White;
            this.txtLookUp.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtLookUp.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtLookUp.IconText = "查询";
            this.txtLookUp.IsAllowShowRect = true;
            this.txtLookUp.IsGoodSearch = false;
            this.txtLookUp.IsNegatice = false;
            this.txtLookUp.IsRadius = true;
            this.txtLookUp.IsShowIcon = false;
            this.txtLookUp.IsShowRect = true;
            this.txtLookUp.IsThemeTxt = true;
            this.txtLookUp.Location = new System.Drawing.Point(6, 3);
            this.txtLookUp.MaxLength = 32767;
            this.txtLookUp.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLookUp.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.Padding = new System.Windows.Forms.Padding(5);
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.txtLookUp.PromptFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLookUp.PromptText = "请输入挂单号或整单备注检索";
            this.txtLookUp.ReadOnly = false;
            this.txtLookUp.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtLookUp.RectWidth = 1;
            this.txtLookUp.SelectionStart = 0;
            this.txtLookUp.Size = new System.Drawing.Size(333, 44);
            this.txtLookUp.TabIndex = 35;
            this.txtLookUp.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.txtLookUp.TxtContent = "";
            this.txtLookUp.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtLookUp.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLookUp.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtLookUp.TextBoxExChanged += new System.EventHandler(this.txtLookUp_TextBoxExChanged);
            // 
            // FrmNewRemainProdDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 736);
            this.Name = "FrmNewRemainProdDetails";
            this.Text = "FrmNewRemainProd_New_";
            this.Load += new System.EventHandler(this.FrmNewRemainProd_New__Load);
            this.Shown += new System.EventHandler(this.FrmNewRemainProdDetails_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewRemainProdDetails_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.panel_left_menus.ResumeLayout(false);
            this.newBackGroundPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Bills_Detailed)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
