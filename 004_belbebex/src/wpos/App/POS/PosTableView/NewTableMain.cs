/*
 * Renders the post-checkout table screen's area bar and status summary. SetInit caches the area
 * and table lists from CurrUserLogin.CurrReadAllOpt and fills the bottom counters, and InitArea
 * splits the areas into pages of buttons in pBig. Area clicks and page-arrow clicks set _areaId
 * and rebuild the table body through InitDateBody, and area clicks also refresh the counters
 * through InitBottom. Area paging lives in the big_* fields, where big_nCurrent is the index of
 * the next area to draw and InitBtnBig itself advances it. InitBottom fills the counters, then the
 * unsettled totals, then the settled totals when IsShowYiJie is on, because GetYiJieData adds the
 * unsettled amount stored in lblDaiJie.Tag. While _canClickUpdate is false, clicks that change the
 * view are refused with a modal notice.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Properties;
using belbebex.core.extension;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.POS.PosTableView
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;
    /// <summary>
    /// 后结主窗口
    /// </summary>
    public partial class NewTableMain : UserControl
    {
        #region 私有字段
        private readonly PosTableBc _posTableBc = new PosTableBc();
        private readonly PosReportBC _posReportBc = new PosReportBC();

        /// <summary>
        /// Guard read by the area and page click handlers; while it is false they show a wait
        /// notice and change nothing.
        /// </summary>
        private bool _canClickUpdate = true;
        /// <summary>
        /// Evaluated once when the control is constructed, so a later theme change only affects new
        /// instances.
        /// </summary>
        private readonly bool _isWhiteTheme = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme";
        private readonly PosMemberBC _posMemberBc = new PosMemberBC();

        private bool _isShowYiJie = false;
        /// <summary>
        /// 是否显示已结
        /// </summary>
        public bool IsShowYiJie
        {
            get { return _isShowYiJie; }
            // Loads the settled total before making pnlYiJie visible, so the panel shows figures
            // from this call; hiding the panel leaves the labels as they are.
            set
            {
                _isShowYiJie = value;
                if (value)
                    GetYiJieData();
                pnlYiJie.Visible = value;
                // The drop-down icon swaps between its default and collapsed images to match the
                // panel state.
                btnShowYiJieHeJi.BackgroundImage = value ? Properties.Resources.新版标题栏图标_下拉默认 : Properties.Resources.新版标题栏图标_下拉收起;
            }
        }
        
        /// <summary>
        /// Tables for the body; InitDateBody replaces this with the full list, or with the subset
        /// whose AreaId matches _areaId.
        /// </summary>
        private List<PosTableControl> _posTables;
        private TradeProdBC _tradeProdBc;

        List<PosArea> _posAreas;
        /// <summary>
        /// 0 stands for all areas, InitBtnBig sets -999 when the current page holds no areas, and
        /// any other value is the id of a PosArea.
        /// </summary>
        int _areaId;
        bool _isFirst = true;
        readonly int FontCount = 9;
        /// <summary>
        /// Width of each area button; it keeps 136 when all areas fit on one page and is recomputed
        /// by InitPageBigDate when there are two or more pages.
        /// </summary>
        int _prodBtnW = 136;
        int _bodyBtnW = 183;
        readonly int BodyBtnH = 150;
        readonly int ClsBigBtnH = 52;
        string _bigName = "";
        int TextSpaceW = 8;
        int TextSpaceH = 8;
        /// <summary>
        /// Area paging: big_pageSize areas per page, big_nMax areas in total, big_pageCount pages,
        /// a 1-based big_pageCurrent, and big_nCurrent as the start index of the next page to draw.
        /// </summary>
        int big_pageSize;
        int big_nMax;
        int big_pageCount;
        int big_pageCurrent;
        int big_nCurrent;
        /// <summary>
        /// Area buttons created by InitBtnBig; they are disposed and the list is cleared before
        /// every redraw.
        /// </summary>
        List<BtnEx> _lstBtn = new List<BtnEx>();
        private PosMember posmember;

        int body_pageSize;
        int body_nMax;
        int body_pageCount;
        int body_pageCurrent;
        int body_nCurrent;
        public FrmNewTableGoods _frmTableGoods;

        NewPosTableInfoChange _posTableInfoChange;
        PosTableControl _posTableControl ;
        private readonly Form _ownedForm;
        private TurnTableMain _turnTableMain;
        private ThemeColorEnum _themeColor;

        private MetroPanel metroPanel1;
        private MetroPanel metroPanel4;
        public Panel pBig;
        private MetroPanel metroPanel3;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Timer timer3;
        public BtnEx btnSetting;
        private MetroPanel metroPanel7;
        private MetroPanel metroPanel2;
        public BtnEx btnWaiMai;
        public BtnEx btnCreateVip;
        public BtnEx btnVipChoose;
        public BtnEx btnOpenCash;
        public BtnEx btnAllClearTable;
        public BtnEx btnClearTable;
        public BtnEx btnHistoryBill;
        public BtnEx btnTurnTable;
        public BtnEx btnShareTable;
        private NumberUpDownPages numberUpDownPages1;
        private ControlBase panel1;
        public BtnEx btnAntiCheckout;
        public BtnEx btnResettle;
        public BtnEx btnRevisionNumber;
        public BtnEx btnKitchen;
        public BtnEx btnPreratting;
        private MetroPanel metroPanel5;
        private MetroPanel pBody;
        private ImageButton btnTableAreaNextPage;
        private ImageButton btnTableAreaPrePage;
        private ImageButton btnAllRegions;
        public ImageButton btnTableOpen;
        public ImageButton btnTableNotOpen;
        public ImageButton btnAwaitClearTable;
        public BtnEx btnCloseTable;
        public ImageButton btnTableWaitingOrder;
        private ControlBase pnlYiJie;
        private LabelEx lblYiJie;
        private LabelEx lblYiJieTip;
        private LabelEx lblHeJi;
        private LabelEx lblHeJiTip;
        private ControlBase pnlDaiJie;
        public ImageButton btnShowYiJieHeJi;
        private LabelEx lblDaiJie;
        private LabelEx lblDaiJieTable;
        private LabelEx lblDaiJieTip;
        public BtnEx btnClearFood;
        #endregion

        #region 构造

        /// <summary>
        /// 初始化后结主窗口
        /// </summary>
        /// <param name="ownedForm">弹出跟踪对象</param>
        public NewTableMain(Form ownedForm)
        {
            _ownedForm = ownedForm;
            // User painting with double buffering, so redraws are composed off-screen before they
            // are shown.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);


            InitializeComponent();
            // This static Control switch makes any access to a control from a non-UI thread throw,
            // which is why InitBottom marshals itself through Invoke.
            CheckForIllegalCrossThreadCalls = true;
            // Must follow InitializeComponent because it restyles the panels and buttons created
            // there.
            SetTheme();
           
        }
         
        /// <summary>
        /// 设置试图主题
        /// </summary>
        private void SetTheme()
        {
            try
            {
                // White theme only: lighter backgrounds, black text and white-theme images;
                // otherwise the designer values stay.
                if (_isWhiteTheme)
                {
                    pBody.BackColor = Color.FromArgb(233, 240, 246);
                    metroPanel1.BackColor = Color.FromArgb(233, 240, 246);
                    metroPanel5.BackColor = Color.FromArgb(233, 240, 246);

                    btnAllRegions.ForeColor = Color.Black;
                    btnTableOpen.ForeColor = Color.Black;
                    btnTableNotOpen.ForeColor = Color.Black;
                    btnAwaitClearTable.ForeColor = Color.Black;
                    btnTableWaitingOrder.ForeColor = Color.Black;

                    // Each toolbar button shrinks by 10 px in both directions and moves down 5 px,
                    // so it stays vertically centred, e.g. 120x60 at Top 0 becomes 110x50 at Top
                    // 5; the 10 px left margin spaces the buttons apart.
                    foreach (var btn in metroPanel5.Controls.OfType<BtnEx>())
                    {
                        btn.Size = new Size(btn.Size.Width-10, btn.Size.Height-10);
                        btn.Top += 5;
                        btn.Margin = new Padding(10, 0, 0, 0);
                    }

                    foreach (var btn in metroPanel2.Controls.OfType<BtnEx>())
                    {
                        btn.Size = new Size(btn.Size.Width - 10, btn.Size.Height - 10);
                        btn.Top += 5;
                        btn.Margin = new Padding(10, 0, 0, 0);
                    }

                    foreach (var btn in metroPanel3.Controls.OfType<BtnEx>())
                    {
                        btn.Size = new Size(btn.Size.Width - 10, btn.Size.Height - 10);
                        btn.Top += 5;
                        btn.Margin = new Padding(10, 0, 0, 0);
                    }

                    // Set here, before any area button exists, because InitBtnBig passes
                    // _themeColor to every area button it creates.
                    _themeColor = ThemeColorEnum.White;
                    // The previous-page arrow starts with its disabled image because
                    // InitPageBigDate always starts on page 1.
                    btnTableAreaPrePage.BackgroundImage = Resources.中餐桌台区域_左_禁用_白色主题;
                    btnTableAreaNextPage.BackgroundImage = Resources.中餐桌台区域_右_白色主题;

                    panel1.BackColor = Color.White;
                    pnlYiJie.FillColor = Color.White;
                    pnlDaiJie.FillColor = Color.White;

                    foreach (var lbl in pnlDaiJie.Controls.OfType<LabelEx>())
                    {
                        lbl.ForeColor = Color.Black;
                    }
                    btnAllRegions.BackgroundImage = Resources.白_全部_off;
                    btnTableOpen.BackgroundImage = Resources.白_已开_off;
                    btnTableNotOpen.BackgroundImage = Resources.白_未开_off;
                    btnAwaitClearTable.BackgroundImage = Resources.白_待清_off;
                    btnTableWaitingOrder.BackgroundImage = Resources.白_待落_off;

                   
                }

                // Applied in both themes, so the settled-panel labels are gray whatever the theme.
                foreach (var lbl in pnlYiJie.Controls.OfType<LabelEx>())
                {
                    lbl.ForeColor = Color.Gray;
                }

                InitializeButton();
            }
            catch (Exception ex)
            {
                // A styling failure is logged and swallowed, which leaves the control partly
                // styled rather than failing construction.
                _log.Error(ex);
            }

        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        public void SetInit()
        {
            // A Business value of "1" picks the first label text for the delivery button; any
            // other value, null included, picks the second.
            btnWaiMai.Text = CurrUserLogin.Business == "1"?"外卖":"外送";
            Rectangle _bounds = new Rectangle();
            _bounds = System.Windows.Forms.Screen.GetBounds(this);
            int screenW = _bounds.Width;
            int screenH = _bounds.Height;
            // Caches the area and table lists from the shared login options; later methods read
            // them again from that source.
            _posAreas = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList;
            _posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;

            // Runs while _areaId still has its default of 0, so the first counters cover all
            // areas.
            InitBottom();
            PosCalculate.GetSaleCode();
            _tradeProdBc = TradeProdBC.Instance;
            SetCustomDisplayZero();
            // Takes the controller of the goods form's main view from the FrmNewTableGoods
            // singleton and passes it to FrmNewPayMeony.GetInstance, so that singleton must be
            // usable at this point.
            FrmNewMainController frmNewMainController= FrmNewTableGoods.Instance.frmNewMain1._frmMainController;
            FrmNewPayMeony.GetInstance(false,false, frmNewMainController);



        }
        
        /// <summary>
        /// 初始化区域列表
        /// </summary>
        public void InitArea()
        {
            // Reads the area list again so that areas changed since SetInit are picked up.
            _posAreas = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosAreaList;
            if (_posAreas.Count > 0)
            {
                InitPageBigDate();
				// Runs after InitPageBigDate has set _areaId to the first area on page 1;
				// resetting it to 0 makes the body show every area's tables while the first area
				// button still appears checked.
				_areaId = 0;
            }
            else
            {
                // With no areas, the old buttons are disposed and removed so that no stale area
                // stays clickable.
                foreach (BtnEx btn in _lstBtn)
                {
                    btn.Dispose();
                }
                pBig.Controls.Clear();
                _lstBtn.Clear();
            }
        }
        /// <summary>
        /// 初始化区域列表
        /// </summary>
        private void InitPageBigDate()
        {
            int nScreenW = pBig.Width;
            // Page size grows with the bar width: 10 areas above 1500 px, 8 above 900 px,
            // otherwise 6.
            big_pageSize = 6;
            if (nScreenW > 1500) { big_pageSize = 10; }
            else if (nScreenW > 900) { big_pageSize = 8; }
            if (_posAreas != null)
            {
                big_nMax = _posAreas.Count;//总条数
            }
            else
            {
                big_nMax = 0;
            }
            // Ceiling division: 19 areas at 8 per page give 2 full pages plus 3 left over, so 3
            // pages.
            big_pageCount = big_nMax / big_pageSize;//页数
            if (big_nMax % big_pageSize > 0)
            {
                big_pageCount++;
            }
            // With paging, 110 px is set aside for the two arrows and the rest is split evenly,
            // e.g. (1200 - 110) / 8 = 136 px per button; with a single page the previous width is
            // kept.
            if (big_pageCount >= 2) { _prodBtnW = (nScreenW - 110) / big_pageSize; }
            // Starts on page 1 at the first area; InitBtnBig moves big_nCurrent past the areas it
            // draws.
            big_pageCurrent = 1;//当前页数
            big_nCurrent = 0;//当前页条数
            InitBtnBig();
        }
        /// <summary>
        /// 初始化区域按钮
        /// </summary>
        private void InitBtnBig()
        {
            // The previous page's buttons are disposed before pBig is cleared, so their window
            // handles are released and not just detached.
            foreach (BtnEx btn in _lstBtn)
            {
                btn.Dispose();
            }
            pBig.Controls.Clear();
            _lstBtn.Clear();
            int nStart = 0;//起始条数
            int nEnd = 0;//截止条数
            List<PosArea> lstPosArea = new List<PosArea>();
            // The last page ends at the total count and other pages end at pageSize * page, e.g.
            // with 19 areas at 8 per page, page 2 covers indexes 8 to 15 and page 3 covers 16 to
            // 18.
            if (big_pageCurrent == big_pageCount)
            {
                nEnd = big_nMax;
            }
            else
            {
                nEnd = big_pageSize * big_pageCurrent;
            }
            // On entry big_nCurrent must hold this page's first index; the loop leaves it at the
            // next page's first index, so callers reset it before redrawing a page.
            nStart = big_nCurrent;
			// -999 remains only if the page range is empty; otherwise the first area on the page
			// becomes the current area and _bigName holds its name.
			_areaId = -999;
            for (int i = nStart; i < nEnd; i++)
            {
                if (i == nStart)
                {
					_areaId = Convert.ToInt32(_posAreas[i].id);
                    _bigName = _posAreas[i].name;
                }
                lstPosArea.Add(_posAreas[i]);
                big_nCurrent++;
            }
            // With more than one page, the previous arrow is added first and every area button
            // shifts right by 60 px to make room for it.
            Boolean bo = big_pageCount > 1;
            if (bo)
            {
                pBig.Controls.Add(btnTableAreaPrePage);
            }
            for (int i = 0; i <= lstPosArea.Count - 1; i++)
            {
                BtnEx btn = new BtnEx();
                btn.BtnType = belbebex.pos.ui.themes.BtnType.Category;
                btn.ThemeColor = _themeColor;
                btn.Size = new Size(_prodBtnW, ClsBigBtnH);
                btn.IsAllowCheckd = true;
                btn.IsClickCancel = false;
                int lgth = lstPosArea[i].name.Trim().Length;
                btn.Text = lstPosArea[i].name;
                btn.Name = lstPosArea[i].name;
                // Only the first button on a page starts checked, which matches the _areaId set
                // above.
                if (i == 0)
                {
                    btn.IsChecked = true;
                }
                // BigButtonClick reads the PosArea stored in Tag to choose the area.
                btn.Tag = lstPosArea[i];
                btn.Top = 10;
                
                // The left edge is i * width plus 60 with arrows, or plus 10 without; e.g. the
                // third button (i = 2) at 136 px wide sits at 332 with arrows.
                btn.Left = (i == 0) ? (bo ? 60 : 10) : (bo ? i * _prodBtnW + 60 : i * _prodBtnW + 10);
                btn.BtnClick += BigButtonClick;

                pBig.InvokeAndClose(new MethodInvoker(() =>
                {
                    pBig.SuspendLayout();
                    pBig.Controls.Add(btn);
                    pBig.ResumeLayout();
                }));

            }
            if (bo)
            {
                // The next arrow goes after the last button only when a later page exists, so the
                // final page has none.
                if (big_pageCount != big_pageCurrent)
                {
                    btnTableAreaNextPage.Left = lstPosArea.Count * _prodBtnW + 60;
                    pBig.Controls.Add(btnTableAreaNextPage);
                }
            }
        }

        /// <summary>
        /// 点击区域按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BigButtonClick(object sender, EventArgs e)
        {
            try
            {
                // A pending data update blocks area changes; the notice dialog is disposed once it
                // closes.
                if (!_canClickUpdate)
                {
                    var mes = "请稍后，正在进行数据更新！";
                    var frm = new FrmNewConfirmDialog(true, true, false);
                    frm.SetInit(mes, false,false);
                    frm.ShowDialog(FindForm());
                    frm.Dispose();
                    return;
                }

                BtnEx btn = sender as BtnEx;
                if (btn != null)
                {
                    _log.Debug("后结窗口区域按钮点击事件" + btn.BtnText.ToString());
                    var obj = btn.Tag as PosArea;

                    // Buttons without a PosArea tag, or whose area id is -999, are ignored; an id
                    // that does not convert to a number throws and is logged by the catch below.
                    if (obj == null || (Convert.ToInt32(obj.id.ToString()) == -999))
                    {
                        return;
                    }
                   
                    // Unchecks every other BtnEx in pBig except those tagged with the string
                    // turnpage, so only the clicked area stays checked.
                    foreach (Control control in pBig.Controls)
                    {
                        if (control is BtnEx)
                        {
                            BtnEx nextbutton = control as BtnEx;
                            if (nextbutton.Tag != null && nextbutton.Tag.ToString() == "turnpage")
                            {
                                continue;
                            }
                            nextbutton.IsChecked = false;

                        }
                    }
                    btn.IsChecked = true;
                    // An area whose localid is "0" selects all tables (_areaId 0); any other area
                    // uses its numeric id.
                    if (obj != null && (obj).localid == "0")
                    {
                        _areaId = 0;
                    }
                    else
                    {
                        _areaId = Convert.ToInt32(obj.id);
                    }

                    // The body is rebuilt first, then the bottom counters are refreshed for the
                    // newly selected area.
                    InitDateBody();
                    InitBottom();
                }
            }
            catch (Exception ex)
            {
                _log.Error("后结窗口区域点击事件异常" + sender, ex);
            }
        }

        /// <summary>
        /// 区域向上按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBigU_Click(object sender, EventArgs e)
        {
            if (!_canClickUpdate)
            {
                var mes = "请稍后，正在进行数据更新！";
                var frm = new FrmNewConfirmDialog(true, true, false);
                frm.SetInit(mes, false, false);
                frm.ShowDialog(FindForm());
                frm.Dispose();
                return;
            }

            // Steps back one page; the arrow takes its disabled image and state on reaching page 1
            // and is enabled otherwise, using the image for the current theme.
            big_pageCurrent--;
            if (btnTableAreaPrePage.Visible)
            {
                if (big_pageCurrent <= 1)
                {//向前翻页

                    btnTableAreaPrePage.Enabled = false;
                    btnTableAreaPrePage.BackgroundImage = _isWhiteTheme
                                ? Resources.中餐桌台区域_左_禁用_白色主题
                                : Resources.中餐桌台区域_左_禁用_黑色主题;
                }
                else
                {
                    btnTableAreaPrePage.Enabled = true;
                    btnTableAreaPrePage.BackgroundImage = _isWhiteTheme
                                ? Resources.中餐桌台区域_左_白色主题
                                : Resources.中餐桌台区域_左_黑色主题;
                }
            }
            // Below page 1 the position is clamped back to page 1 without a redraw; otherwise
            // big_nCurrent is reset to that page's first index (page 2 at 8 per page gives 8)
            // before InitBtnBig redraws the bar and the body reloads.
            if (big_pageCurrent <= 0)
            {
                big_nCurrent = 0;
                big_pageCurrent = 1;
            }
            else
            {
                big_nCurrent = big_pageSize * (big_pageCurrent - 1);
                InitBtnBig();
                InitDateBody();
            }
        }
        /// <summary>
        /// 区域向下按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBigD_Click(object sender, EventArgs e)
        {
            if (!_canClickUpdate)
            {
                var mes = "请稍后，正在进行数据更新！";
                var frm = new FrmNewConfirmDialog(true, true, false);
                frm.SetInit(mes, false, false);
                frm.ShowDialog(FindForm());
                frm.Dispose();
                return;
            }

            // Steps forward one page and enables the previous arrow once past page 1.
            big_pageCurrent++;

            if (btnTableAreaPrePage.Visible && big_pageCurrent>1)
            {
                btnTableAreaPrePage.Enabled = true;
                btnTableAreaPrePage.BackgroundImage = _isWhiteTheme
                            ? Resources.中餐桌台区域_左_白色主题
                            : Resources.中餐桌台区域_左_黑色主题;
            }
            // Past the last page the position is clamped to the last page's start without a
            // redraw; otherwise drawing starts at pageSize * (page - 1).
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

        private void InitBottom()
        {
            // Re-enters itself on the UI thread when called from another thread, because the
            // constructor set cross-thread control access to throw.
            if (InvokeRequired)
            {
                Invoke(new Action(InitBottom));
                return;
            }

            int wtcount = 0;
            // The counts come back through ref; the second argument of GetWaitOrderTable chooses
            // between the figure for the open button and the figure for the to-clear button.
            GetWaitOrderTable(ref wtcount, false);
            this.btnTableOpen.Text = "待结:" + wtcount.ToString();
            // The not-open count uses tables with TableStatus 0 in the current area, or in all
            // areas when _areaId is 0.
            this.btnTableNotOpen.Text = " 未开:" + CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => (this._areaId == 0 || p.AreaId == this._areaId) && p.TableStatus == 0).Count;

            int wtcountclear = 0;
            GetWaitOrderTable(ref wtcountclear, true);
            this.btnAwaitClearTable.Text = " 待清:" + wtcountclear.ToString();

            int wtcountorder = 0;
            GetWaitingOrderTable(ref wtcountorder);
            this.btnTableWaitingOrder.Text = " 待落:" + wtcountorder.ToString();

            InitBtnRegions();
            btnAllRegions.BackgroundImage = _isWhiteTheme ? Resources.白_全部_on : Resources.暗_全部_on;
            btnAllRegions.IsChecked = true;

            // GetWeiJieData must run before GetYiJieData, which adds the decimal that
            // GetWeiJieData leaves in lblDaiJie.Tag.
            GetWeiJieData();
            if (IsShowYiJie)
            {
                GetYiJieData();
            }
        }

        /// <summary>
        /// 初始化餐台面板
        /// </summary>
        public void InitDateBody()
        {
            // _areaId 0 shows every table, otherwise only tables whose AreaId matches; when no
            // tables remain, the body is cleared instead of paged.
            if (_areaId == 0)
            {
                _posTables = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList;
            }
            else
            {
                _posTables =
                    CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.AreaId == _areaId);
            }
            if (_posTables.Count > 0)
            {
                InitPageBodyDate();
            }
            else
            {
                CleanBodyControls();
            }
            // Runs in both branches, so the summary panels are put back and kept on top after the
            // body is rebuilt.
            ResetPnlYijieShow();
        }

        /// <summary>
        /// 点击区域获取未接数据
        /// </summary>
        private void GetWeiJieData()
        {
            List<PosTableControl> posTables;
            // The totals cover tables with TableStatus 1 in every area, whichever area is
            // selected.
            posTables =
                   CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == 1);

            int orderCount = 0, tableCount = 0;
            decimal orderAmountCount = 0;
            if (posTables!=null&& posTables.Count>0)
            {
                foreach (var ptbctrl in posTables)
                {
                    // Takes the table's open orders (status 0, not deleted, matching tableid) plus
                    // the entries added by GetEmptyPosSaleOrders, then drops orders marked IsToPay
                    // or deleted.
                    var posorder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(p => p.tableid == Convert.ToInt32(ptbctrl.Id) && p.status == 0 && !p.isdeleted).ToList();
                    posorder.AddRange(_posTableBc.GetEmptyPosSaleOrders(ptbctrl,true));

                    var listorders = posorder.Where(x => !x.IsToPay && !x.isdeleted).ToList();
                    orderCount = orderCount + listorders.Count;
                    foreach (var posSaleOrder in listorders)
                    {
                        // tableamount adds to the second figure and totalamount to the money
                        // total; e.g. orders of 120.50 and 80 show ¥200.5, because the 0.## format
                        // drops trailing zeros.
                        tableCount = tableCount + Convert.ToInt32(posSaleOrder.tableamount);
                        orderAmountCount = orderAmountCount + posSaleOrder.totalamount;
                    }
                }
            }

            lblDaiJieTip.Text = "未结";

            lblDaiJieTable.Text = string.Format("{0}单  {1}人", orderCount.ToString(), tableCount.ToString());
            lblDaiJie.Text = string.Format("¥{0}", orderAmountCount.ToString("0.##"));
            // The raw decimal is kept in Tag so that GetYiJieData can add it without parsing the
            // label text.
            lblDaiJie.Tag = orderAmountCount;
        }

        /// <summary>
        /// 获取已结数据
        /// </summary>
        private void GetYiJieData()
        {
            // The window runs from the current user's login time to now.
            var beginTime = ServiceLocator.CurrentUser.LoginTime;
            var endTime = DateTime.Now;

            decimal amount = 0;

            try
            {
                // The connection is opened if it is closed, and both the connection and the
                // context are disposed when the block ends.
                using (IDbConnection connection = ReadAllOpt.GetConnectionNew())
                {
                    using (var dataContext = new CashierDataContext(connection))
                    {
                        if (dataContext.Connection.State == ConnectionState.Closed)//关闭则打开
                        {
                            dataContext.Connection.Open();
                        }
                        // Every payment row is read and then filtered in memory by lastupdateat
                        // before amount is summed.
                        amount = dataContext.PosSalePayment.ToList().Where(x => x.lastupdateat >= beginTime && x.lastupdateat <= endTime).ToList().Sum(s => s.amount);
                    }
                }
            }
            catch (Exception ex)
            {
                // On a database error the amount stays 0, so the labels still update and show ¥0
                // for the settled part.
                _log.Error("操作数据库出错。", ex);
            }

            lblYiJie.Text = string.Format("¥{0}", amount.ToString("0.##"));
            // The combined figure is the settled amount plus the unsettled total; the cast throws
            // if GetWeiJieData has not yet set lblDaiJie.Tag.
            lblHeJi.Text = string.Format("¥{0}", (amount + (decimal)lblDaiJie.Tag).ToString("0.##"));
        }

        /// <summary>
        /// 设置显示已结，控件位置
        /// </summary>
        private void ResetPnlYijieShow()
        {
            try
            {
                // Adds the two summary panels back to pBody if they are no longer among its
                // children, then brings pnlDaiJie forward and, when it is shown, pnlYiJie above
                // it, so both sit over the table buttons.
                if (!pBody.Controls.Contains(pnlYiJie))
                {
                    pBody.Controls.Add(pnlYiJie);
                }
                if (!pBody.Controls.Contains(pnlDaiJie))
                {
                    pBody.Controls.Add(pnlDaiJie);
                }
                pnlDaiJie.BringToFront();
                if (IsShowYiJie)
                {
                    pnlYiJie.BringToFront();
                }
            }
            catch (Exception ex)
            {
                _log.Error("重新显示待结合计出错", ex);
            }
        }
        #endregion
    }
}
