/*
 * Drives a quick price and display screen for goods. It pages category buttons into two panels,
 * lists the chosen category's goods in a grid, and collects price, visibility, frequently-sold and
 * order edits as pending ChangePriceAndSort entries. Category and paging state lives in instance
 * fields that the init, paging and click handlers read and rewrite in a fixed order: pick a
 * category, set _catname, _small_bigID and _c_cat_id, then rebuild the goods grid. With
 * PosOptPrm.ClassificationDisplayMode equal to 1, big and small categories get separate panels;
 * any other value spreads one page of big categories over both panels as two rows. Grid edits only
 * change the static pending list; saving writes it to the package, goods, menu-goods and
 * frequently-sold tables, rereads goods info, restarts the cache and rebuilds the view, while
 * BindEvent attaches the button and search handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.core.extension;
using belbebex.pos.constant;
using belbebex.pos.extension;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.Service.melnolia.Cache;

namespace belbebex.wpos.App.POS.PosTrade.Controller
{
    /// <summary>
    /// 快速调价,
    /// </summary>
    public class FrmNewChangePriceController : IDisposable
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewChangePriceController));
        /// <summary>
        /// Pending edits not yet saved. It is static, so every instance of this controller shares
        /// it and it outlives Dispose; it is emptied only after a save and in IsRefresh. A goods id
        /// can hold one entry for ordinary categories and another with IsFrequentlyCategory set,
        /// made while the frequently-sold category (id -1) is shown; GetExistChangeModel looks
        /// entries up by that pair.
        /// </summary>
        private static readonly List<ChangePriceAndSort> _changePriceAndSort = new List<ChangePriceAndSort>();
        /// <summary>
        /// Both fields hold TradeProdBC.Instance; category and goods reads go through _TradeProdBC
        /// and the search goes through _tradeProdBc.
        /// </summary>
        private readonly TradeProdBC _TradeProdBC = TradeProdBC.Instance;
        private readonly TradeProdBC _tradeProdBc = TradeProdBC.Instance;

        /// <summary>
        /// Paging buttons. In mode 1 the Big pair pages the big category panel and the Small pair
        /// pages the small one; in the combined layout only _btnBigU (previous) and _btnSmallD
        /// (next) page, and the other two are shown disabled.
        /// </summary>
        private readonly BtnEx _btnSmallD;
        private readonly BtnEx _btnSmallU;
        private readonly BtnEx _btnBigD;
        private readonly BtnEx _btnBigU;

        /// <summary>
        /// _pBig holds big category buttons; _pSmall holds small category buttons or, in the
        /// combined layout, the second row of big ones; InitPageBodyDate shows or hides _pSmallCls
        /// around the small row.
        /// </summary>
        private readonly Panel _pSmallCls;
        private readonly Panel _pBig;
        private readonly Panel _pSmall;

        /// <summary>
        /// Big categories from ReadBig; set to null when there are none.
        /// </summary>
        private List<Category> liBig = new List<Category>();
        /// <summary>
        /// Characters on a button's first line. A longer trimmed name is split after this many: a
        /// six-character name shows 4 characters, a line break, then the last 2.
        /// </summary>
        private readonly int _fontCount = 4; //字数
        /// <summary>
        /// Width of every category button, recomputed as the panel width divided by the buttons per
        /// row, less a 10-pixel gap.
        /// </summary>
        private int _prodBtnW = 150; //菜品按钮长

        /// <summary>
        /// Both rows use the same height; the combined layout also puts big category buttons into
        /// _pSmall at _clsBigBtnH.
        /// </summary>
        private readonly int _clsBigBtnH = 65; //大分类按钮高度
        private readonly int _clsSmallBtnH = 65; //小分类按钮高度


        #region 变量

        ////大页 页码
        private int _big_OldID;
        /// <summary>
        /// Buttons per row of big categories: 6, or 8 when _pBig is wider than 700 pixels, or 10
        /// when wider than 1300. The combined layout shows two rows, so a page there holds twice
        /// this many.
        /// </summary>
        private int _big_pageSize; //大分页记录分页
        private int _big_nMax; //大类分类总记录数
        private int _big_pageCount; //大分类页数
        private int _big_pageCurrent; //当前大分类页码
        /// <summary>
        /// Index into liBig of the first category on the current page. The button builders advance
        /// it once per category drawn, so after a draw it points just past the page; every paging
        /// handler recomputes it from the page number before redrawing.
        /// </summary>
        private int _big_nCurrent; //当前位置

        private string _catname; //大分类名
        /// <summary>
        /// Category whose goods the grid lists: a small category, the big one when it has no small
        /// ones, or -1, which InitPageBodyDate and GetExistChangeModel handle as the
        /// frequently-sold category.
        /// </summary>
        private int _c_cat_id;

        /// <summary>
        /// Last category loaded into the grid; small-category clicks and small paging reload goods
        /// only when _c_cat_id differs from it.
        /// </summary>
        private int _c_cat_id_Old; //上一个类别ID


        private readonly int _marginTop = 5;

        //小页 页码
        private int _small_bigID;
        /// <summary>
        /// Small buttons per row: _pSmall.Width divided by _prodBtnW, rounded down.
        /// </summary>
        private int _small_pageSize; //小分页记录分页
        private int _small_nMax; //小类分类总记录数
        private int _small_pageCount; //小分类页数
        private int _small_pageCurrent; //当前小分类页码
        /// <summary>
        /// Like _big_nCurrent, an index into _liSmall that InitBtnSmall advances past the page it
        /// draws.
        /// </summary>
        private int _small_nCurrent; //当前位置

        #endregion


        /// <summary>
        /// Goods listed in the grid; set to null when a load finds none.
        /// </summary>
        private List<GoodTemp> _liBody = new List<GoodTemp>();

        private List<Category> _liSmall = new List<Category>();

        /// <summary>
        /// Set by the combined-layout builders when the page holds no more than one row of big
        /// categories; InitPageBodyDate then hides _pSmallCls.
        /// </summary>
        private bool _ishide;

        /// <summary>
        /// Re-entry guard for the paging handlers: set at entry and reset in finally, so a paging
        /// click that arrives while one is running returns at once.
        /// </summary>
        private bool _haveInit;


        private readonly BtnEx _btn_Save;
        private readonly BtnEx _btnAllEnable;
        private readonly BtnEx _btnAllDisable;
        private readonly MetroGrid _dataGridView1;

        private readonly BtnEx _btnClassificationEnabled;
        private readonly BtnEx _btnClassificationDisabled;
        private readonly RadiusTextBoxEx _txtLookUp;


        /// <summary>
        /// Stores the controls and hooks the grid's CellClick at once; the paging, save, bulk and
        /// search handlers are attached only when BindEvent runs.
        /// </summary>
        public FrmNewChangePriceController(BtnEx btn_Save,
            BtnEx btnAllEnable, BtnEx btnAllDisable,
            BtnEx btnBigU, Panel pBig, BtnEx btnBigD, Panel pBigCls,
            BtnEx btnSmallU, Panel pSmall, BtnEx btnSmallD, Panel pSmallCls,
            MetroGrid dataGridView1, BtnEx btnClassificationEnabled, BtnEx btnClassificationDisabled,
            RadiusTextBoxEx txtLookUp)
        {
            _btnSmallD = btnSmallD;
            _btnSmallU = btnSmallU;
            _btnBigU = btnBigU;
            _btnBigD = btnBigD;

            _btn_Save = btn_Save;
            _btnAllEnable = btnAllEnable;
            _btnAllDisable = btnAllDisable;

            _pBig = pBig;
            _pSmall = pSmall;
            _pSmallCls = pSmallCls;

            dataGridView1.CellClick += dataGridView1_CellContentClick;
            _dataGridView1 = dataGridView1;

            _btnClassificationDisabled = btnClassificationDisabled;
            _btnClassificationEnabled = btnClassificationEnabled;
            _txtLookUp = txtLookUp;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Disposes the category buttons in both panels; the grid and the hooked events are
            // left as they are.
            foreach (Control c in _pBig.Controls)
            {
                c.Dispose();
            }

            foreach (Control c in _pSmall.Controls)
            {
                c.Dispose();
            }
        }


        /// <summary>
        ///  绑定事件
        ///     快速按钮单击事件
        /// </summary>
        public void BindEvent()
        {
            // Attaches the button, search-icon and Enter-key handlers. Calling it a second time
            // attaches each handler again, so one click would run its handler twice.
            _btnBigU.BtnClick += btnBigU_Click;
            _btnBigD.BtnClick += btnBigD_Click;
            _btnSmallD.BtnClick += btnSmallD_Click;
            _btnSmallU.BtnClick += btnSmallU_Click;
            _btn_Save.BtnClick += btnSave_Click;
            _btnAllEnable.BtnClick += btnAllEnable_Click;
            _btnAllDisable.BtnClick += btnAllDisable_Click;

            _btnClassificationDisabled.BtnClick += btnClassDisable_Click;
            _btnClassificationEnabled.BtnClick += btnClassEnable_Click;
            _txtLookUp.IconClick += btnSearch_Click;
            _txtLookUp.TextBoxKeyDown += txtLookUp_KeyDown;
        }


        /// <summary>
        /// 初始化购物页面
        /// </summary>
        private void InitpCenterRight1()
        {
            // Rebuilds the category panels and the grid from fresh ReadBig data; save and
            // IsRefresh both come through here. In mode 1, InitPageBig sets the _catname and
            // _small_bigID that InitPageSmall then reads, so the two calls must stay in this
            // order.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
            {
                InitPageBig();
                InitPageSmall();
            }
            else
            {
                InitPageBigAndSmall();
            }

            // Focus returns to an emptied search box.
            _txtLookUp.Focus();
            _txtLookUp.Text = "";
        }

        /// <summary>
        /// 初始化组合分类界面
        /// </summary>
        private void InitPageBigAndSmall()
        {
            // Combined layout: one page holds two rows of big categories, the first row in _pBig
            // and the second in _pSmall.
            liBig = _TradeProdBC.ReadBig(false, true);
            if (liBig.Count > 0)
            {
                var width = _pBig.Width;
                _big_pageSize = 6;
                if (width > 1300)
                {
                    _big_pageSize = 10;
                }
                else if (width > 700)
                {
                    _big_pageSize = 8;
                }

                // A width of 1000 gives 8 per row and buttons 1000 / 8 - 10 = 115 pixels wide.
                _prodBtnW = width / _big_pageSize - 10;
                _big_nMax = liBig?.Count ?? 0; //系统类别数
                // Pages hold two rows each, rounded up: 19 categories with 8 per row give 19 / 16
                // = 1, plus 1 for the remainder of 3, so 2 pages.
                _big_pageCount = _big_nMax / (_big_pageSize * 2); //((一行大类分类数*2行)*列数)
                if (_big_nMax % (_big_pageSize * 2) > 0)
                {
                    _big_pageCount++;
                }

                // The first category starts as current; InitBtnBigAndSmall then sets _small_bigID
                // and _catname from the first category of the page, and InitDateBody lists its
                // goods.
                _catname = liBig?[0].catname;
                _c_cat_id = Convert.ToInt32(liBig[0].id);
                _big_pageCurrent = 1; //起始页
                _big_nCurrent = 0; //起始位置
                InitBtnBigAndSmall();
                InitDateBody();
                // _btnBigD and _btnSmallU take no part in combined paging, so they are shown
                // disabled.
                SetEnabled(_btnBigD, false);
                SetEnabled(_btnSmallU, false);
            }
            else
            {
                // No categories: both panels are emptied, all four paging buttons are hidden and
                // liBig becomes null; the grid is not rebuilt here.
                foreach (Control c in _pBig.Controls)
                {
                    c.Dispose();
                }

                _pBig.Controls.Clear();
                foreach (Control c in _pSmall.Controls)
                {
                    c.Dispose();
                }

                _pSmall.Controls.Clear();
                _btnSmallD.Visible = false;
                _btnSmallU.Visible = false;
                _btnBigD.Visible = false;
                _btnBigU.Visible = false;
                liBig = null;
            }
        }

        /// <summary>
        /// 初始化大分类界面
        /// </summary>
        private void InitPageBig()
        {
            // Mode 1: big categories are paged one row at a time in _pBig.
            liBig = _TradeProdBC.ReadBig(false, true);
            if (liBig.Count > 0)
            {
                InitPageBigDate();
                // The first category becomes current and is recorded as _big_OldID, so clicking it
                // later does not reload its small categories.
                _small_bigID = Convert.ToInt32(liBig[0].id);
                _catname = liBig[0].catname;
                _big_OldID = Convert.ToInt32(liBig[0].id);
            }
            else
            {
                // No categories: only the big panel is emptied; the paging buttons are hidden and
                // liBig becomes null.
                foreach (Control c in _pBig.Controls)
                {
                    c.Dispose();
                }

                _pBig.Controls.Clear();
                _btnSmallD.Visible = false;
                _btnSmallU.Visible = false;
                _btnBigD.Visible = false;
                _btnBigU.Visible = false;
                liBig = null;
            }
        }

        /// <summary>
        /// 初始化小分类界面
        /// </summary>
        private void InitPageSmall()
        {
            // Loads the small categories of the big one chosen by InitPageBig, keyed by _catname
            // and _small_bigID.
            InitDateSmall(_catname);
        }

        #region

        /// <summary>
        /// 初始化大分类小分类生成按钮
        /// </summary>
        private void InitBtnBigAndSmall()
        {
            // Draws the current page of the combined layout, starting at _big_nCurrent. Both
            // panels are emptied first, because the page's buttons are split across them.
            _ishide = false;
            foreach (Control c in _pBig.Controls)
            {
                c.Dispose();
            }

            _pBig.Controls.Clear();
            foreach (Control c in _pSmall.Controls)
            {
                c.Dispose();
            }

            _pSmall.Controls.Clear();
            List<Category> liBtnCat = new List<Category>();
            int nTo;
            // The last page ends at the list's end; any other ends after two full rows. With 8 per
            // row, page 1 ends at 16 (indices 0 to 15), and page 2 of 19 categories ends at 19.
            if (_big_pageCurrent == _big_pageCount)
            {
                nTo = _big_nMax;
            }
            else
            {
                nTo = _big_pageSize * 2 * _big_pageCurrent;
            }

            // Previous is disabled on page 1, and next is disabled on the last page.
            SetEnabled(_btnBigU, _big_pageCurrent != 1);
            SetEnabled(_btnSmallD, _big_pageCurrent != _big_pageCount);
            int nStart = _big_nCurrent;
            // _small_bigID stays at -999 when the page draws no category.
            _small_bigID = -999;
            //防止数据库修改还原有问题
            if (liBig != null && liBig.Count > 0 && liBig.Count < nTo)
            {
                nTo = liBig.Count;
            }

            // Collects the page's categories, makes its first one the current big category and
            // moves _big_nCurrent past each one collected.
            for (int i = nStart; i < nTo; i++)
            {
                if (i == nStart)
                {
                    _small_bigID = liBig[i].id;
                    _catname = liBig[i].catname;
                }

                liBtnCat.Add(liBig?[i]);
                _big_nCurrent++;
            }

            // A page with no more than one row leaves the second row empty, so _pSmallCls is
            // hidden when the grid is next built.
            if (liBtnCat.Count > 0 && liBtnCat.Count <= _big_pageSize)
            {
                _ishide = true;
            }

            for (int i = 0; i < liBtnCat.Count; i++)
            {
                BtnEx btn = new BtnEx
                {
                    IsThemeButton = true,
                    BtnType = BtnType.Category,
                    IsAllowCheckd = true
                };


                // The button text is the name split over two lines when it is longer than
                // _fontCount. Name keeps the full name, which the click handler passes to
                // ReadSmall, and Tag keeps the Category.
                int iLen = liBtnCat[i].catname.Trim().Length;
                if (iLen > _fontCount)
                {
                    btn.Text = liBtnCat[i].catname.Trim().Substring(0, _fontCount) + "\r\n" +
                               liBtnCat[i].catname.Trim().Substring(4, iLen - _fontCount);
                }
                else
                {
                    btn.Text = liBtnCat[i].catname;
                }

                btn.Name = liBtnCat[i].catname;
                btn.Tag = liBtnCat[i];
                btn.Size = new Size(_prodBtnW, _clsBigBtnH);
                btn.BtnClick += BigAndSmallButtonClick;
                btn.TabStop = false;
                // The first _big_pageSize buttons form the top row in _pBig, with the first one
                // checked; the rest go to _pSmall. Left positions step by the width plus 10, so
                // 115-pixel buttons sit at 7, 132, 257 and so on, and the second row restarts at
                // 7.
                if (i < _big_pageSize)
                {
                    if (i == 0)
                    {
                        btn.IsChecked = true;
                    }

                    btn.Top = _marginTop;
                    btn.Left = i * (_prodBtnW + 10) + 7;
                    _pBig.InvokeAndClose(new MethodInvoker(() =>
                    {
                        _pBig.SuspendLayout();
                        _pBig.Controls.Add(btn);
                        _pBig.ResumeLayout();
                    }));
                }
                else
                {
                    btn.Top = _marginTop;
                    btn.Left = (i - _big_pageSize) * (_prodBtnW + 10) + 7;
                    _pSmall.InvokeAndClose(new MethodInvoker(() =>
                    {
                        _pSmall.SuspendLayout();
                        _pSmall.Controls.Add(btn);
                        _pSmall.ResumeLayout();
                    }));
                }
            }
        }

        /// <summary>
        /// 设置按钮可用状态
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="enabled"></param>
        private void SetEnabled(BtnEx ctl, bool enabled)
        {
            // Swaps the theme image as well as Enabled, so a disabled button also looks disabled.
            ctl.BackgroundImage = enabled
                ? ctl.themeInfo.BackImgBtn
                : ctl.themeInfo.BackImgBtn_NotEnable;

            ctl.Enabled = enabled;
        }


        /// <summary>
        /// 初始化大分类界面
        /// </summary>
        private void InitPageBigDate()
        {
            // Mode 1 page geometry: the same buttons per row and width as the combined layout, but
            // a page is one row. For example, 19 categories with 8 per row give 19 / 8 = 2, plus
            // 1, so 3 pages.
            int width = _pBig.Width;
            _big_pageSize = 6;
            if (width > 1300)
            {
                _big_pageSize = 10;
            }
            else if (width > 700)
            {
                _big_pageSize = 8;
            }
            else
            {
                _big_pageSize = 6;
            }

            _prodBtnW = width / _big_pageSize - 10;
            _big_nMax = liBig?.Count ?? 0; //系统类别数
            _big_pageCount = _big_nMax / _big_pageSize;
            if (_big_nMax % _big_pageSize > 0)
            {
                _big_pageCount++;
            }

            _big_pageCurrent = 1; //起始页
            _big_nCurrent = 0; //起始位置
            InitBtnBig();
            // Previous is disabled on page 1, and next is disabled when there is only one page.
            SetEnabled(_btnBigU, _big_pageCurrent != 1);
            SetEnabled(_btnBigD, _big_pageCurrent != _big_pageCount);
        }

        /// <summary>
        /// 初始化大按钮
        /// </summary>
        private void InitBtnBig()
        {
            // Draws the current big page in _pBig, from _big_nCurrent to the page end, or to the
            // list end on the last page. Its first category becomes current, and the paging
            // handlers compare that with _big_OldID to decide whether to reload small categories.
            foreach (Control c in _pBig.Controls)
            {
                c.Dispose();
            }

            _pBig.Controls.Clear();
            List<Category> liBig1 = new List<Category>();
            int nTo;
            if (_big_pageCurrent == _big_pageCount)
            {
                nTo = _big_nMax;
            }
            else
            {
                nTo = _big_pageSize * _big_pageCurrent;
            }

            int nStart = _big_nCurrent;
            _small_bigID = -999;
            for (int i = nStart; i < nTo; i++)
            {
                if (i == nStart)
                {
                    _small_bigID = liBig[i].id;
                    _catname = liBig[i].catname;
                }

                liBig1.Add(liBig[i]);
                _big_nCurrent++;
            }

            for (int i = 0; i < liBig1.Count; i++)
            {
                BtnEx btn = new BtnEx
                {
                    IsThemeButton = true,
                    BtnType = BtnType.Category,
                    IsAllowCheckd = true
                };

                int iLen = liBig1[i].catname.Trim().Length;
                if (iLen > _fontCount)
                {
                    btn.Text = liBig1[i].catname.Trim().Substring(0, _fontCount) + "\r\n" +
                               liBig1[i].catname.Trim().Substring(4, iLen - _fontCount);
                }
                else
                {
                    btn.Text = liBig1[i].catname;
                }

                btn.Name = liBig1[i].catname;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                // Only the first button starts checked; BigButtonClick unchecks the others when
                // another is picked.
                if (i == 0)
                {
                    btn.IsChecked = true;
                }
                else
                {
                    btn.IsChecked = false;
                }

                btn.Tag = liBig1[i];
                btn.Size = new Size(_prodBtnW, _clsBigBtnH);

                btn.Top = _marginTop;
                btn.Left = i * (_prodBtnW + 10) + 7;
                btn.BtnClick += BigButtonClick;
                btn.TabStop = false;
                _pBig.InvokeAndClose(new MethodInvoker(() =>
                {
                    _pBig.SuspendLayout();
                    _pBig.Controls.Add(btn);
                    _pBig.ResumeLayout();
                }));
            }
        }

        /// <summary>
        /// Mode 1 big category click. It makes the category current, and it reloads small
        /// categories and goods only when the category differs from _big_OldID, so clicking the
        /// current one again only updates the checked state.
        /// </summary>
        private void BigButtonClick(object sender, EventArgs e)
        {
            BtnEx btn = sender as BtnEx;
            _log.Debug($"点击了【{btn?.Text}】分类按钮");
            try
            {
                Category cate = btn?.Tag as Category;
                // Ignores a button with no Category tag or with id -999.
                if (cate == null || Convert.ToInt32(cate.id.ToString()) == -999)
                {
                    return;
                }

                _small_bigID = cate.id;
                _catname = btn.Name;
                if (_big_OldID != _small_bigID)
                {
                    InitDateSmall(_catname);
                    _big_OldID = _small_bigID;
                }

                UnSelectedCatBtns(btn);
            }
            catch (Exception exception)
            {
                _log.Error($"菜品选择点击【{btn?.Text}】按钮异常", exception);
            }
        }

        /// <summary>
        /// Unchecks every button in one panel except the clicked one; isSmall picks _pSmall over
        /// _pBig.
        /// </summary>
        private void UnSelectedCatBtns(BtnEx currentBtn, bool isSmall = false)
        {
            var controls = isSmall ? _pSmall.Controls : _pBig.Controls;
            foreach (Control ctrl in controls)
            {
                if (ctrl is BtnEx btn && btn != currentBtn)
                {
                    btn.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 初始化小分类界面
        /// </summary>
        private void InitDateSmall(string bigCatName = "")
        {
            // Reads the small categories of _small_bigID and shows their first page; the first
            // small category becomes the grid's category. With none, the small panel is emptied,
            // the big category's own id becomes _c_cat_id, and its goods are listed directly.
            _liSmall = _TradeProdBC.ReadSmall(bigCatName, _small_bigID);
            if (_liSmall.Count > 0)
            {
                InitPageSmallDate();
                // InitPageSmallDate has already set _c_cat_id from the page; this sets it again
                // from the list's first entry before the goods load.
                _c_cat_id = Convert.ToInt32(_liSmall[0].id);
                InitDateBody();
                // _c_cat_id_Old is updated after the load, so SmallButtonClick compares against
                // the category now on screen.
                _c_cat_id_Old = _c_cat_id;
            }
            else
            {
                foreach (Control c in _pSmall.Controls)
                {
                    c.Dispose();
                }

                _pSmall.Controls.Clear();
                _c_cat_id = _small_bigID;
                InitDateBody();
                _liSmall = null;
            }
        }

        /// <summary>
        /// 初始化小分类界面
        /// </summary>
        private void InitPageSmallDate()
        {
            // _pSmall must be at least _prodBtnW wide, because the page size is used as a divisor
            // below. For example, 900 / 115 gives 7 per row, and 17 small categories then give 17
            // / 7 = 2, plus 1, so 3 pages.
            int width = _pSmall.Width;
            _small_pageSize = width / _prodBtnW; //小分页记录分页(一行分类个数)
            _small_nMax = _liSmall?.Count ?? 0;
            _small_pageCount = _small_nMax / _small_pageSize;
            if (_small_nMax % _small_pageSize > 0)
            {
                _small_pageCount++;
            }

            _small_pageCurrent = 1; //起始页
            _small_nCurrent = 0; //起始位置
            // Paging buttons are set for page 1 before the buttons are drawn.
            SetEnabled(_btnSmallU, _small_pageCurrent != 1);
            SetEnabled(_btnSmallD, _small_pageCurrent != _small_pageCount);
            InitBtnSmall();
        }

        /// <summary>
        /// 初始化小按钮
        /// </summary>
        private void InitBtnSmall()
        {
            // Draws the current small page from _small_nCurrent and sets _c_cat_id to its first
            // category, or to -999 when the page is empty.
            foreach (Control c in _pSmall.Controls)
            {
                c.Dispose();
            }

            _pSmall.Controls.Clear();
            List<Category> liSmall1 = new List<Category>();

            int nTo;
            if (_small_pageCurrent == _small_pageCount)
            {
                nTo = _small_nMax;
            }
            else
            {
                nTo = _small_pageSize * _small_pageCurrent;
            }

            int nStart = _small_nCurrent;
            _c_cat_id = -999;
            for (int i = nStart; i < nTo; i++)
            {
                liSmall1.Add(_liSmall[i]);
                if (i == nStart)
                {
                    _c_cat_id = _liSmall[i].id;
                }

                _small_nCurrent++;
            }

            for (int i = 0; i < liSmall1.Count; i++)
            {
                BtnEx btn = new BtnEx
                {
                    IsThemeButton = true,
                    BtnType = BtnType.Category,
                    IsAllowCheckd = true
                };

                int iLen = liSmall1[i].catname.Trim().Length;
                if (iLen > _fontCount)
                {
                    btn.Text = liSmall1[i].catname.Trim().Substring(0, _fontCount) + "\r\n" +
                               liSmall1[i].catname.Trim().Substring(4, iLen - _fontCount);
                }
                else
                {
                    btn.Text = liSmall1[i].catname;
                }

                // Name and Tag hold the category id as text; SmallButtonClick parses Tag back to
                // an int.
                btn.Name = liSmall1[i].id.ToString();
                btn.Tag = liSmall1[i].id.ToString();
                btn.Size = new Size(_prodBtnW, _clsSmallBtnH);
                btn.Top = _marginTop;
                btn.Left = i * (_prodBtnW + 10) + 7;
                if (i == 0)
                {
                    btn.IsChecked = true;
                }

                btn.BtnClick += SmallButtonClick;
                btn.TabStop = false;
                _pSmall.InvokeAndClose(new MethodInvoker(() =>
                {
                    _pSmall.SuspendLayout();
                    _pSmall.Controls.Add(btn);
                    _pSmall.ResumeLayout();
                }));
            }
        }

        /// <summary>
        /// Small category click: loads its goods only when it is not the category already shown,
        /// then unchecks the other small buttons.
        /// </summary>
        private void SmallButtonClick(object sender, EventArgs e)
        {
            BtnEx btn = sender as BtnEx;
            _c_cat_id = Convert.ToInt32(btn?.Tag.ToString());
            if (_c_cat_id_Old != _c_cat_id)
            {
                InitDateBody();
                _c_cat_id_Old = _c_cat_id;
            }

            UnSelectedCatBtns(btn, true);
        }

        #endregion


        /// <summary>
        /// Previous small page, mode 1 only. On page 1 it only resets the counters and redraws
        /// nothing. Otherwise it recomputes the start index (page 2 with 7 per row starts at 7),
        /// redraws the small buttons, and reloads goods when the page's first category differs from
        /// the one shown.
        /// </summary>
        private void btnSmallU_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                return;
            }

            if (_haveInit)
            {
                return;
            }

            try
            {
                _haveInit = true;

                _small_pageCurrent--;
                if (_small_pageCurrent <= 0)
                {
                    _small_nCurrent = 0;
                    _small_pageCurrent = 1;
                }
                else
                {
                    _small_nCurrent = _small_pageSize * (_small_pageCurrent - 1);
                    SetEnabled(_btnSmallU, _small_pageCurrent != 1);
                    SetEnabled(_btnSmallD, _small_pageCurrent != _small_pageCount);
                    InitBtnSmall();

                    if (_c_cat_id_Old != _c_cat_id)
                    {
                        InitDateBody();
                        _c_cat_id_Old = _c_cat_id;
                    }
                }
            }
            finally
            {
                _haveInit = false;
            }
        }


        /// <summary>
        /// Next page. In the combined layout it moves the two-row big page; in mode 1 it moves the
        /// small page. Past the last page it only clamps the counters and draws nothing.
        /// </summary>
        private void btnSmallD_Click(object sender, EventArgs e)
        {
            if (_haveInit)
            {
                return;
            }

            try
            {
                _haveInit = true;

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
                {
                    _big_pageCurrent++;
                    if (_big_pageCurrent > _big_pageCount)
                    {
                        // Clamp: _big_nCurrent is set to the start of the last page, for example
                        // 16 when there are two pages of 16, and nothing is drawn.
                        _big_nCurrent = _big_pageSize * 2 * (_big_pageCount - 1);
                        _big_pageCurrent = _big_pageCount;
                    }
                    else
                    {
                        // Page 2 with 8 per row starts at 8 * 2 * 1 = 16.
                        _big_nCurrent = _big_pageSize * 2 * (_big_pageCurrent - 1);
                        SetEnabled(_btnBigU, _big_pageCurrent != 1);
                        SetEnabled(_btnSmallD, _big_pageCurrent != _big_pageCount);
                        // InitBigAndSmallBtn makes the page's first category current. The lines
                        // after it list the goods of all that category's small categories
                        // together, or of the big category itself when it has none.
                        InitBigAndSmallBtn();
                        _dataGridView1.Rows.Clear();
                        _liSmall = _TradeProdBC.ReadSmall(_catname, _small_bigID);
                        List<GoodTemp> goods = new List<GoodTemp>();
                        if (_liSmall.Count > 0)
                        {
                            foreach (Category cat in _liSmall)
                            {
                                _c_cat_id = Convert.ToInt32(cat.id);
                                // _c_cat_id ends as the last small category read, which is the
                                // value InitPageBodyDate and the grid's pending lookups then use.
                                goods.AddRange(_TradeProdBC.ReadBody(_c_cat_id, _catname));
                            }

                            _liBody = goods;
                            if (_liBody.Count > 0)
                            {
                                InitPageBodyDate();
                            }
                            else
                            {
                                // The grid was cleared above, so when there are no goods it stays
                                // empty.
                                _liBody = null;
                            }

                            _liSmall = null;
                        }
                        else
                        {
                            _c_cat_id = _small_bigID;
                            InitDateBody();
                            _liSmall = null;
                        }
                    }
                }
                else
                {
                    _small_pageCurrent++;
                    if (_small_pageCurrent > _small_pageCount)
                    {
                        _small_nCurrent = _small_pageSize * (_small_pageCount - 1);
                        _small_pageCurrent = _small_pageCount;
                    }
                    else
                    {
                        _small_nCurrent = _small_pageSize * (_small_pageCurrent - 1);
                        SetEnabled(_btnSmallU, _small_pageCurrent != 1);
                        SetEnabled(_btnSmallD, _small_pageCurrent != _small_pageCount);
                        InitBtnSmall();
                        if (_c_cat_id_Old != _c_cat_id)
                        {
                            InitDateBody();
                            _c_cat_id_Old = _c_cat_id;
                        }
                    }
                }
            }
            finally
            {
                _haveInit = false;
            }
        }

        /// <summary>
        ///  初始化组合大分类小分类
        /// </summary>
        private void InitBigAndSmallBtn()
        {
            // Used by the combined paging handlers, which set the paging buttons themselves. Like
            // InitBtnBigAndSmall, it fills both panels from _big_nCurrent; its first top-row
            // button also sets _catname and _c_cat_id.
            _ishide = false;
            foreach (Control c in _pBig.Controls)
            {
                c.Dispose();
            }

            _pBig.Controls.Clear();
            foreach (Control c in _pSmall.Controls)
            {
                c.Dispose();
            }

            _pSmall.Controls.Clear();

            List<Category> liBtnCat = new List<Category>();
            int nTo;
            if (_big_pageCurrent == _big_pageCount)
            {
                nTo = _big_nMax;
            }
            else
            {
                nTo = _big_pageSize * 2 * _big_pageCurrent;
            }

            int nStart = _big_nCurrent;
            _small_bigID = -999;
            for (int i = nStart; i < nTo; i++)
            {
                if (i == nStart)
                {
                    _small_bigID = liBig[i].id;
                    _catname = liBig[i].catname;
                }

                liBtnCat.Add(liBig[i]);
                _big_nCurrent++;
            }

            if (liBtnCat.Count > 0 && liBtnCat.Count <= _big_pageSize)
            {
                _ishide = true;
            }

            for (int i = 0; i < liBtnCat.Count; i++)
            {
                BtnEx btn = new BtnEx
                {
                    IsThemeButton = true,
                    BtnType = BtnType.Category,
                    IsAllowCheckd = true
                };


                int iLen = liBtnCat[i].catname.Trim().Length;
                if (iLen > _fontCount)
                {
                    btn.Text = liBtnCat[i].catname.Trim().Substring(0, _fontCount) + "\r\n" +
                               liBtnCat[i].catname.Trim().Substring(4, iLen - _fontCount);
                }
                else
                {
                    btn.Text = liBtnCat[i].catname;
                }

                btn.Name = liBtnCat[i].catname;
                btn.Tag = liBtnCat[i];
                btn.Size = new Size(_prodBtnW, _clsBigBtnH);
                btn.BtnClick += BigAndSmallButtonClick;
                btn.TabStop = false;
                if (i < _big_pageSize)
                {
                    if (i == 0)
                    {
                        btn.IsChecked = true;
                        _catname = liBtnCat[0].catname;
                        _c_cat_id = Convert.ToInt32(liBtnCat[0].id);
                    }

                    btn.Top = _marginTop;
                    btn.Left = i * (_prodBtnW + 10) + 7;
                    _pBig.InvokeAndClose(new MethodInvoker(() =>
                    {
                        _pBig.SuspendLayout();
                        _pBig.Controls.Add(btn);
                        _pBig.ResumeLayout();
                    }));
                }
                else
                {
                    btn.Top = 4;
                    btn.Left = (i - _big_pageSize) * (_prodBtnW + 10) + 7;
                    _pSmall.InvokeAndClose(new MethodInvoker(() =>
                    {
                        _pSmall.SuspendLayout();
                        _pSmall.Controls.Add(btn);
                        _pSmall.ResumeLayout();
                    }));
                }
            }
        }

        /// <summary>
        /// Combined-layout category click. It checks the button, makes its category current, and
        /// lists the goods of all its small categories merged into one list, or the goods filed
        /// directly under it when it has none. Buttons in both panels are unchecked, because a page
        /// spans both.
        /// </summary>
        private void BigAndSmallButtonClick(object sender, EventArgs e)
        {
            BtnEx btn = sender as BtnEx;
            _log.Debug($"点击了【{btn?.Text}】分类按钮");
            try
            {
                Category cate = btn?.Tag as Category;
                if (cate == null || Convert.ToInt32(cate.id.ToString()) == -999)
                {
                    return;
                }

                btn.IsChecked = true;
                _small_bigID = cate.id;
                _catname = btn.Name;
                _liSmall = _TradeProdBC.ReadSmall(_catname, _small_bigID);
                List<GoodTemp> goods = new List<GoodTemp>();
                if (_liSmall.Count > 0)
                {
                    foreach (Category cat in _liSmall)
                    {
                        _c_cat_id = Convert.ToInt32(cat.id);
                        goods.AddRange(_TradeProdBC.ReadBody(_c_cat_id, _catname));
                    }

                    _liBody = goods;
                    if (_liBody.Count > 0)
                    {
                        InitPageBodyDate();
                    }
                    else
                    {
                        // No goods: the grid is cleared and _liBody becomes null.
                        _dataGridView1.Rows.Clear();
                        _liBody = null;
                    }

                    _liSmall = null;
                }
                else
                {
                    _c_cat_id = _small_bigID;
                    InitDateBody();
                    _liSmall = null;
                }

                UnSelectedCatBtns(btn);
                UnSelectedCatBtns(btn, true);
            }
            catch (Exception exception)
            {
                _log.Error($"菜品选择点击【{btn?.Text}】按钮异常", exception);
            }
        }

        /// <summary>
        /// Previous page. In the combined layout it moves the two-row page back and relists goods
        /// the way btnSmallD_Click does. In mode 1 it moves the big page back and reloads small
        /// categories when the page's first category differs from _big_OldID. On page 1 it only
        /// resets the counters.
        /// </summary>
        private void btnBigU_Click(object sender, EventArgs e)
        {
            if (_haveInit)
            {
                return;
            }

            try
            {
                _haveInit = true;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
                {
                    _big_pageCurrent--;
                    if (_big_pageCurrent <= 0)
                    {
                        _big_nCurrent = 0;
                        _big_pageCurrent = 1;
                    }
                    else
                    {
                        // Back to page 1 gives 8 * 2 * 0 = 0; back to page 2 gives 16.
                        _big_nCurrent = _big_pageSize * 2 * (_big_pageCurrent - 1);
                        SetEnabled(_btnBigU, _big_pageCurrent != 1);
                        SetEnabled(_btnSmallD, _big_pageCurrent != _big_pageCount);
                        InitBigAndSmallBtn();
                        _dataGridView1.Rows.Clear();
                        _liSmall = _TradeProdBC.ReadSmall(_catname, _small_bigID);

                        List<GoodTemp> goods = new List<GoodTemp>();
                        if (_liSmall.Count > 0)
                        {
                            foreach (Category cat in _liSmall)
                            {
                                _c_cat_id = Convert.ToInt32(cat.id);
                                goods.AddRange(_TradeProdBC.ReadBody(_c_cat_id, _catname));
                            }

                            _liBody = goods;
                            if (_liBody.Count > 0)
                            {
                                InitPageBodyDate();
                            }
                            else
                            {
                                _liBody = null;
                            }

                            _liSmall = null;
                        }
                        else
                        {
                            _c_cat_id = _small_bigID;
                            InitDateBody();
                            _liSmall = null;
                        }
                    }
                }
                else
                {
                    _big_pageCurrent--;
                    if (_big_pageCurrent <= 0)
                    {
                        _big_nCurrent = 0;
                        _big_pageCurrent = 1;
                    }
                    else
                    {
                        // Mode 1 pages are one row, so page 3 with 8 per row starts at 16.
                        _big_nCurrent = _big_pageSize * (_big_pageCurrent - 1);
                        SetEnabled(_btnBigU, _big_pageCurrent != 1);
                        SetEnabled(_btnBigD, _big_pageCurrent != _big_pageCount);
                        InitBtnBig();
                        if (_big_OldID != _small_bigID)
                        {
                            InitDateSmall(_catname);
                            _big_OldID = _small_bigID;
                        }
                    }
                }
            }
            finally
            {
                _haveInit = false;
            }
        }

        /// <summary>
        /// Next big page, mode 1 only, with the same clamp at the last page and the same
        /// small-category reload as btnBigU_Click.
        /// </summary>
        private void btnBigD_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                return;
            }

            if (_haveInit)
            {
                return;
            }

            try
            {
                _haveInit = true;

                _big_pageCurrent++;
                if (_big_pageCurrent > _big_pageCount)
                {
                    _big_nCurrent = _big_pageSize * (_big_pageCount - 1);
                    _big_pageCurrent = _big_pageCount;
                }
                else
                {
                    _big_nCurrent = _big_pageSize * (_big_pageCurrent - 1);
                    SetEnabled(_btnBigU, _big_pageCurrent != 1);
                    SetEnabled(_btnBigD, _big_pageCurrent != _big_pageCount);
                    InitBtnBig();
                    if (_big_OldID != _small_bigID)
                    {
                        InitDateSmall(_catname);
                        _big_OldID = _small_bigID;
                    }
                }
            }
            finally
            {
                _haveInit = false;
            }
        }

        /// <summary> 初始化菜品 </summary>
        private void InitDateBody()
        {
            // Loads _liBody for the current category and rebuilds the grid. In the combined layout
            // it reads the small categories of _catname and _small_bigID and merges the goods of
            // each, or reads _c_cat_id when there are none. In mode 1 it reads _c_cat_id only.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 1)
            {
                _liSmall = _TradeProdBC.ReadSmall(_catname, _small_bigID);
                List<GoodTemp> goods = new List<GoodTemp>();
                if (_liSmall.Count > 0)
                {
                    foreach (Category cat in _liSmall)
                    {
                        _c_cat_id = Convert.ToInt32(cat.id);
                        goods.AddRange(_TradeProdBC.ReadBody(_c_cat_id, _catname));
                    }

                    _liBody = goods;
                    if (_liBody.Count > 0)
                    {
                        InitPageBodyDate();
                    }
                    else
                    {
                        _dataGridView1.Rows.Clear();
                        _liBody = null;
                    }

                    _liSmall = null;
                }
                else
                {
                    _liBody = _TradeProdBC.ReadBody(_c_cat_id, _catname);
                    if (_liBody.Count > 0)
                    {
                        InitPageBodyDate();
                    }
                    else
                    {
                        _dataGridView1.Rows.Clear();
                        _liBody = null;
                    }
                }
            }
            else
            {
                _liBody = _TradeProdBC.ReadBody(_c_cat_id, _catname);
                // Here a non-null but empty result still goes to InitPageBodyDate; InitGridRow
                // then clears the grid and returns.
                if (_liBody != null)
                {
                    InitPageBodyDate();
                }
                else
                {
                    _dataGridView1.Rows.Clear();
                    _liBody = null;
                }
            }
        }


        /// <summary> 菜品列表初始化 </summary>
        private void InitPageBodyDate(int goodsId = 0)
        {
            // Shows or hides the small category row, merges frequently-sold data when the category
            // is -1, and hands _liBody and the row to select to InitGridRow.
            if ((_liSmall == null || _liSmall.Count == 0) &&
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 1)
            {
                //大小分类隐藏时,下方分类区隐藏
                _pSmallCls.Visible = false;
            }
            else
            {
                _pSmallCls.Visible = !_ishide;
            }

            //如果是常用商品,需要特别处理,从另一张表获取常用商品,并插入换价表
            if (_c_cat_id == -1)
            {
                // Each listed goods found in Goods_FrequentlySold takes that row's sortno as its
                // Orderid, so the grid sorts by the saved frequently-sold order.
                _liBody.Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goods_FrequentlySold,
                    a => a.Id,
                    b => b.goodsid,
                    (a, b) => new { a, b }).ToList().ForEach(x =>
                {
                    x.a.Orderid = x.b.sortno;
                });
                // Goods marked frequently sold from ordinary categories but not yet saved are
                // placed ahead of the loaded ones through Union, so they appear in this category
                // before the save.
                List<GoodTemp> goodtemps = GetTempEditFrequentlyGoodsTemps();
                _liBody = goodtemps.Union(_liBody).ToList();
            }

            InitGridRow(_liBody, goodsId);
        }


        /// <summary>
        /// 获取修改过常用设置 或 价格.即已修改过GoodTemp列表
        /// </summary>
        /// <returns></returns>
        private List<GoodTemp> GetTempEditFrequentlyGoodsTemps()
        {
            // Builds display rows for pending entries that have IsFrequentlySold set and were made
            // outside the frequently-sold category. It joins them to Goodses by id and lays the
            // pending price, visibility, flag and order over each goods; an entry whose id is not
            // in Goodses yields no row.
            List<GoodTemp> goodtemps = new List<GoodTemp>();
            _changePriceAndSort.Where(x => x.IsFrequentlySold && !x.IsFrequentlyCategory)
                .Join(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses,
                    a => a.Id,
                    b => b.id,
                    (a, b) => new { a, b }).ToList().ForEach(x =>
                {
                    GoodTemp good = new GoodTemp(x.b)
                    {
                        SalePrice = x.a.Price.Obj2Decimal(),
                        Isshow = x.a.Isshow,
                        IsFrequentlySold = x.a.IsFrequentlySold,
                        Orderid = x.a.New_orderid
                    };
                    goodtemps.Add(good);
                });
            return goodtemps;
        }


        private void InitGridRow(List<GoodTemp> list, int goodsId)
        {
            // Rebuilds the grid from list. First each goods takes the pending New_orderid of its
            // entry for the current kind of category; then rows are added sorted by Orderid, which
            // is how a move made by ResortCurrGoodsList shows up.
            _dataGridView1.Rows.Clear();
            if (list == null || list.Count == 0)
            {
                return;
            }

            list.ForEach(x =>
            {
                var iGoods = GetExistChangeModel(x.Id, _c_cat_id);
                if (iGoods != null)
                {
                    x.Orderid = iGoods.New_orderid;
                }
            });

            // i is both the row number shown minus one and the row index, so Rows[i] is the row
            // just added.
            int i = 0;

            foreach (var item in list.OrderBy(p => p.Orderid))
            {
                //当找到了,需要改成相应的设置
                string price;
                bool isShow;
                bool isFrequentlySold;
                // A pending edit for this goods in the current kind of category wins over the
                // loaded price and flags; else one from the other kind does, so an entry made from
                // this row does not carry the loaded values over a newer edit.
                var iGoods = GetExistChangeModel(item.Id, _c_cat_id) ?? _changePriceAndSort.FirstOrDefault(x => x.Id == item.Id);
                if (iGoods != null)
                {
                    price = iGoods.Price;
                    isShow = iGoods.Isshow;
                    isFrequentlySold = iGoods.IsFrequentlySold;
                }
                else
                {
                    price = item.SalePrice.ToString();
                    isShow = item.Isshow;
                    isFrequentlySold = item.IsFrequentlySold;
                }

                string isshow = isShow ? "开" : "关";
                string isFrequentlySoldStr = isFrequentlySold ? "开" : "关";
                string standard = string.IsNullOrEmpty(item.StandardName) ? "" : item.StandardName;
                // Cell order matters: index 11 holds the goods id, which
                // dataGridView1_CellContentClick and EditGoodsRow read by position; the other
                // handlers read cells by column name.
                object[] rowVals =
                {
                    i + 1,
                    item.ProdName,
                    item.UnitName,
                    standard,
                    price,
                    isshow,
                    isFrequentlySoldStr,
                    "置顶",
                    "上移",
                    "下移",
                    "置底",
                    item.Id,
                    item.Orderid,
                    item.weightPlu,
                    "编辑"
                };

                _dataGridView1.Rows.Add(rowVals);
                // Keeps the moved or searched goods selected after the redraw.
                if (goodsId == item.Id)
                {
                    _dataGridView1.Rows[i].Selected = true;
                }

                i++;
            }
        }

        /// <summary>
        /// Saves every pending entry after a confirm dialog; with nothing pending it returns
        /// without asking.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string btnText = (sender as BtnEx)?.Text;
            try
            {
                _log.Debug($"点击了【{btnText}】按钮");
                if (_changePriceAndSort == null || _changePriceAndSort.Count <= 0)
                {
                    return;
                }

                string confirmStr = "修改商品信息,请确认是否保存！";
                FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true, false);
                f.SetInit(confirmStr, "温馨提示", "确定", "取消", true, false, false, false, 10);
                if (f.ShowDialog(_btn_Save.FindForm()) != DialogResult.OK)
                {
                    f.Dispose();
                    return;
                }

                // The writes run on a background delegate through BeginInvoke, while UI work such
                // as the loading window goes through InvokeAndClose on the form. The order
                // matters: package, goods, menu-goods and frequently-sold rows are written first,
                // goods info is then reread, and the cache restarts from that fresh data.
                new Action(() =>
                {
                    _btn_Save.FindForm().InvokeAndClose(new Action(() =>
                    {
                        FrmHelper.GetInstance()
                            .LoadingShow(_btn_Save.FindForm(), "更新中请稍后");
                    }));
                    UpdatePackages(_changePriceAndSort);
                    DoGoodses(_changePriceAndSort);

                    // Menu-goods prices are written only when a menu is loaded; in that case
                    // DoGoodses leaves goods prices alone.
                    if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null)
                    {
                        DoPosMenuGoods(_changePriceAndSort);
                    }

                    UpdateGoodsFrequentlySold(_changePriceAndSort);

                    // Rereads goods info under ReadAllOpt._dbLock, the lock each write method here
                    // also takes. A failure is logged, and the cache then restarts from what is
                    // already in memory.
                    lock (ReadAllOpt._dbLock)
                    {
                        _log.Info("开始读取数据库中的配置参数");
                        try
                        {
                            using (var context = ReadAllOpt.GetConnectionNew())
                            {
                                using (var db = new CashierDataContext(context))
                                {
                                    if (db.Connection.State == System.Data.ConnectionState.Closed)
                                    {
                                        db.Connection.Open();
                                    }
                                    ReadAllOpt.ReadGoodsInfo(db);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error($"SavePosOptPrm 执行异常", ex);
                        }
                    }

                    // The cache is rebuilt with the current display mode and with the goods,
                    // package and PLU lists just reread.
                    CurrCache.StartCaching(CurrUserLogin.Business,
                        (CategoryShowModeEnum)CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages,
                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses,
                        CurrUserLogin.IsMelnolia);
                    // Any entry whose Weightplu is not "0" brings up a notice to send PLU data
                    // again.
                    if (_changePriceAndSort.Count(p => p.Weightplu != "0") > 0)
                    {
                        _btn_Save.FindForm().InvokeAndClose(new MethodInvoker(() =>
                        {
                            confirmStr = "存在PLU商品信息，请重新下发PLU数据！";
                            FrmNewConfirmDialog ff = new FrmNewConfirmDialog(true, true);
                            ff.SetInit(confirmStr, false);
                            ff.ShowDialog(_btn_Save.FindForm());
                            ff.Dispose();
                        }));
                    }

                    confirmStr = "保存成功！";
                    // Pending edits are cleared before the view is rebuilt, so the grid shows the
                    // saved values just reread.
                    _changePriceAndSort.Clear();
                    _btn_Save.FindForm().InvokeAndClose(new Action(() =>
                    {
                        WindowsControl.ShowTextWindows(_btn_Save.FindForm(), confirmStr);
                        InitpCenterRight1();
                        FrmHelper.GetInstance().LoadingClose();
                    }));
                }).BeginInvoke(null, null);
                // f is disposed once the background work is queued, not when that work ends.
                f.Dispose();
            }
            catch (Exception ex)
            {
                _log.Error($"btnSave_Click 发生错误", ex);
            }
        }

        /// <summary>
        /// Applies the frequently-sold flags and order of the pending entries to the
        /// GoodsFrequentlySold table, which is loaded whole and matched by goods id. All changes go
        /// through one SubmitChanges call; an error is logged and nothing more is done.
        /// </summary>
        private void UpdateGoodsFrequentlySold(List<ChangePriceAndSort> mChangePriceAndSort)
        {
            if (mChangePriceAndSort == null)
            {
                return;
            }

            lock (ReadAllOpt._dbLock)
            {
                using (var context = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(context))
                    {
                        try
                        {
                            if (db.Connection.State == System.Data.ConnectionState.Closed)
                            {
                                db.Connection.Open();
                            }

                            var mList = db.GoodsFrequentlySold.ToList();
                            foreach (var row in mChangePriceAndSort)
                            {
                                var changeGood = mList.FirstOrDefault(x => x.goodsid == row.Id);
                                // Only entries made in the frequently-sold category can create a
                                // new row. Entries from ordinary categories can only delete a
                                // row that already exists.
                                if (row.IsFrequentlyCategory)
                                {
                                    if (changeGood != null)
                                    {
                                        if (!row.IsFrequentlySold)
                                        {
                                            db.GoodsFrequentlySold.DeleteOnSubmit(changeGood);
                                        }
                                        else
                                        {
                                            // sortno takes the entry's New_orderid cast to int.
                                            changeGood.sortno = (int)row.New_orderid;
                                        }
                                    }
                                    else
                                    {
                                        if (row.IsFrequentlySold)
                                        {
                                            GoodsFrequentlySold goodsFrequentlySold = new GoodsFrequentlySold
                                            {
                                                goodsid = row.Id,
                                                sortno = (int)row.New_orderid
                                            };
                                            db.GoodsFrequentlySold.InsertOnSubmit(goodsFrequentlySold);
                                        }
                                    }
                                }
                                else
                                {
                                    if (changeGood != null)
                                    {
                                        if (!row.IsFrequentlySold)
                                        {
                                            db.GoodsFrequentlySold.DeleteOnSubmit(changeGood);
                                        }
                                    }
                                }
                            }

                            db.SubmitChanges();
                        }
                        catch (Exception ex)
                        {
                            _log.Error(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks every hidden goods and package as shown. A goods or package with pending entries
        /// has Isshow set on all of them, of both kinds; one without gets a new entry with its
        /// loaded price and order. The last loop sets Isshow on every pending entry, so entries for
        /// goods already shown end shown too, and the grid is then reloaded.
        /// </summary>
        private void btnAllEnable_Click(object sender, EventArgs e)
        {
            string btnText = (sender as BtnEx)?.Text;
            try
            {
                _log.Debug($"点击了【{btnText}】按钮");
                var goodsIsShow = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p => p.isshow != true).ToList();
                foreach (var item in goodsIsShow)
                {
                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = item.id;
                    ChangePrice.Price = item.saleprice.ToString();
                    ChangePrice.New_orderid = item.orderid;
                    ChangePrice.Weightplu = item.weighplu;
                    ChangePrice.Isshow = true;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().First().Id ==
                            ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow =
                                ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                var packageisShow = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(p => p.isshow == false).ToList();
                foreach (var item in packageisShow)
                {
                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = item.id;
                    ChangePrice.Price = item.saleprice.ToString();
                    ChangePrice.New_orderid = item.orderid;
                    ChangePrice.Isshow = true;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).First().Id == ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow = ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                foreach (var item in _changePriceAndSort)
                {
                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = item.Id;
                    ChangePrice.Price = item.Price;
                    ChangePrice.New_orderid = item.New_orderid;
                    ChangePrice.Weightplu = item.Weightplu;
                    ChangePrice.Isshow = true;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().First().Id ==
                            ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow =
                                ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                InitDateBody();
            }
            catch (Exception ex)
            {
                _log.Error("btnAllEnable_Click 发生错误", ex);
            }
        }

        /// <summary>
        /// Marks every shown goods and package as hidden, the reverse of btnAllEnable_Click. Goods
        /// whose standards total a positive GuqingNum are the exception: each shows a message and
        /// is left as it is. Packages are not checked this way.
        /// </summary>
        private void btnAllDisable_Click(object sender, EventArgs e)
        {
            string btnText = (sender as BtnEx)?.Text;
            try
            {
                _log.Debug($"点击了【{btnText}】按钮");
                var goodsIsShow = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p => p.isshow == true).ToList();
                var skippedGoods = new List<Item>();
                foreach (var item in goodsIsShow)
                {
                    // A message window opens for each such goods in turn.
                    decimal guqingNum =
                        GetGoodStandard.GetGoodsStandard(item.id)
                            .Sum(p => p.GuqingNum);
                    if (guqingNum > 0)
                    {
                        WindowsControl.ShowTextWindows(_btn_Save.FindForm(), $"估清商品[{item.goodsname}]未售罄，不可设置禁用状态！");
                        skippedGoods.Add(item);
                        continue;
                    }

                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = item.id;
                    ChangePrice.Price = item.saleprice.ToString();
                    ChangePrice.New_orderid = item.orderid;
                    ChangePrice.Isshow = false;
                    ChangePrice.Weightplu = item.weighplu;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().First().Id ==
                            ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow =
                                ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                var packageisShow = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(p => p.isshow).ToList();
                foreach (var item in packageisShow)
                {
                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = item.id;
                    ChangePrice.Price = item.saleprice.ToString();
                    ChangePrice.New_orderid = item.orderid;
                    ChangePrice.Isshow = false;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).First().Id == ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow = ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                // This flips every pending entry to off, except entries the stock check above
                // skipped.
                foreach (var item in _changePriceAndSort)
                {
                    if (skippedGoods.Any(p => p.id == item.Id))
                    {
                        continue;
                    }

                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = item.Id;
                    ChangePrice.Price = item.Price;
                    ChangePrice.New_orderid = item.New_orderid;
                    ChangePrice.Isshow = false;
                    ChangePrice.Weightplu = item.Weightplu;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().First().Id ==
                            ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow =
                                ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                InitDateBody();
            }
            catch (Exception ex)
            {
                _log.Error("btnAllDisable_Click 发生错误", ex);
            }
        }

        /// <summary>
        /// Writes the order, price and visibility of pending entries to matching non-deleted
        /// Package rows. Each entry has its own try, so one whose Price does not convert is logged
        /// and the rest still save; ids with no package are skipped.
        /// </summary>
        private void UpdatePackages(List<ChangePriceAndSort> mmChangePriceAndSort)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var context = ReadAllOpt.GetConnectionNew())
                    {
                        using (var db = new CashierDataContext(context))
                        {
                            if (db.Connection.State == System.Data.ConnectionState.Closed) db.Connection.Open();
                            var packages = db.Package.Where(p => !p.isdeleted).ToList();
                            foreach (var posnew in mmChangePriceAndSort)
                            {
                                try
                                {
                                    var p = packages.Where(oo => oo.id == posnew.Id).FirstOrDefault();
                                    if (p != null)
                                    {
                                        _log.Debug("快速调价修改套餐：" + p.id + "，品名：" + p.packagename + "，价格：" +
                                                   posnew.Price);
                                        p.neworderid = posnew.New_orderid;
                                        p.saleprice = Convert.ToDecimal(posnew.Price);
                                        p.isshow = posnew.Isshow;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _log.Error("UpdatePackages方法中产生异常", ex);
                                }
                            }

                            db.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error($"SavePosOptPrm 执行异常", ex);
                }
            }
        }

        /// <summary>
        /// Writes pending entries to Goods. Rows whose parentid is the entry's id take only
        /// visibility. The goods itself also takes the order, unless the entry came from the
        /// frequently-sold category, and takes the price only when no menu is loaded. A Price that
        /// does not convert throws out of the loop before SubmitChanges, so no goods change from
        /// that call is written.
        /// </summary>
        private void DoGoodses(List<ChangePriceAndSort> mmChangePriceAndSort)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var context = ReadAllOpt.GetConnectionNew())
                    {
                        using (var db = new CashierDataContext(context))
                        {
                            if (db.Connection.State == System.Data.ConnectionState.Closed) db.Connection.Open();
                            // Loads the whole Goods table once and matches entries in memory.
                            var goodsList = db.Goods.Select(oo => oo).ToList();
                            foreach (var posnew in mmChangePriceAndSort)
                            {
                                var catidList = goodsList.Where(oo => oo.id == posnew.Id || oo.parentid == posnew.Id)
                                    .ToList();
                                foreach (var g in catidList)
                                {
                                    if (g.parentid != posnew.Id)
                                    {
                                        _log.Debug("快速调价修改商品表：" + g.id + "，品名：" + g.goodsname + "，价格：" + posnew.Price);
                                        if (!posnew.IsFrequentlyCategory)
                                        {
                                            g.neworderid = posnew.New_orderid;
                                        }

                                        if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses == null)
                                        {
                                            g.saleprice =
                                                Convert.ToDecimal(posnew.Price);
                                        }
                                    }

                                    g.isshow = posnew.Isshow;
                                }
                            }

                            db.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("DoGoodses 执行异常", ex);
                }
            }
        }

        /// <summary>
        /// Writes pending prices to the current menu's non-package, non-deleted PosMenuGoods rows,
        /// then reloads PosMenuGoodses through ReadMenuConfig so the in-memory menu matches.
        /// Nothing is written when no menu rows are loaded, and a bad price is logged per entry.
        /// </summary>
        private void DoPosMenuGoods(List<ChangePriceAndSort> mmChangePriceAndSort)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (var context = ReadAllOpt.GetConnectionNew())
                    {
                        using (var db = new CashierDataContext(context))
                        {
                            if (db.Connection.State == System.Data.ConnectionState.Closed)
                                db.Connection.Open();
                            if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null &&
                                CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                            {
                                var menuId = CurrUserLogin.CurrReadAllOpt.MenuId;
                                var posMenuGoodses = db.PosMenuGoods
                                    .Where(oo
                                        => oo.ispackage != true &&
                                           oo.isdeleted != true &&
                                           oo.menuid == menuId)
                                    .ToList(); //取得未删除的商品
                                foreach (var posnew in mmChangePriceAndSort)
                                {
                                    try
                                    {
                                        //修改菜牌中的价格
                                        var menu = posMenuGoodses.Where(oo => oo.goodsid == posnew.Id).FirstOrDefault();
                                        if (menu != null)
                                        {
                                            _log.Debug("快速调价修改菜牌商品表：" + menu.id + "，品名：" + menu.goodsname + "，价格：" +
                                                       posnew.Price);
                                            menu.saleprice = Convert.ToDecimal(posnew.Price);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("DoGoods方法中产生异常", ex);
                                    }
                                }

                                db.SubmitChanges();
                                ReadMenuConfig(DateTime.Now);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("DoPosMenuGoods 发生错误", ex);
                }
            }
        }

        /// <summary>
        /// Routes a grid cell click by the column's DataPropertyName. Clicks on headers or outside
        /// the rows and columns are ignored. Goods whose code is "00000000" cannot have their
        /// price, visibility or frequently-sold flag changed here.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _dataGridView1.Rows.Count)
            {
                return;
            }

            if (e.ColumnIndex < 0 || e.ColumnIndex >= _dataGridView1.Columns.Count)
            {
                return;
            }

            string columnname = (_dataGridView1.Columns[e.ColumnIndex]).DataPropertyName;
            var currRow = _dataGridView1.Rows[e.RowIndex];
            // Column 11 holds the goods id, as laid out in InitGridRow.
            int goodsId = currRow.Cells[11].Value.Obj2Int(0);
            var good = CurrUserLogin.CurrReadAllOpt?.GoodsInfo?.Goodses?.FirstOrDefault(p => p.id == goodsId);
            if (!string.IsNullOrEmpty(columnname))
            {
                switch (columnname)
                {
                    case "change_price":
                        // 禁用编辑无码商品，否则若存在无码商品，价格会被置空
                        if (good != null && good.goodscode == "00000000")
                        {
                            WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "无码商品不支持编辑！");
                            return;
                        }

                        // The price column opens the same edit form as the edit column.
                        EditGoodsRow(currRow);
                        break;
                    case "is_show":
                        // 禁用编辑无码商品，否则若存在无码商品，会为关
                        if (good != null && good.goodscode == "00000000")
                        {
                            WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "无码商品不支持编辑！");
                            return;
                        }

                        EditIsShow(currRow);
                        break;
                    case "to_top":
                        EditToTop(currRow);
                        break;
                    case "to_pre":
                        EditToPre(currRow);
                        break;
                    case "to_next":
                        EditToNext(currRow);
                        break;
                    case "to_bottom":
                        EditToBottom(currRow);
                        break;
                    case "is_frequently_sold":
                        // 禁用编辑无码商品，否则若存在无码商品，会为关
                        if (good != null && good.goodscode == "00000000")
                        {
                            WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "无码商品不支持编辑！");
                            return;
                        }

                        EditFrequentlySold(currRow);
                        break;
                    case "edit":
                        EditGoodsRow(currRow);
                        break;
                }
            }
        }


        /// <summary>
        /// Opens the goods edit form with a DeepCopy of the cached Item and with IsRefresh as its
        /// callback. A goods not found in Goodses gets a message instead.
        /// </summary>
        private void EditGoodsRow(DataGridViewRow currRow)
        {
            int GoodsId = currRow.Cells[11].Value.Obj2Int(0);
            Item currentGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FirstOrDefault(p => p.id == GoodsId);
            if (currentGoods != null)
            {
                //屏蔽无码商品调价
                if (currentGoods.goodscode == "00000000")
                {
                    WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "无码商品不支持编辑！");
                    return;
                }

                Item newClone = currentGoods.DeepCopy<Item>();
                using (NewGoodsQuickCreateS frm = new NewGoodsQuickCreateS("修改", newClone, IsRefresh))
                {
                    frm.ShowDialog(_btnSmallD.FindForm());
                }
            }
            else
            {
                WindowsControl.ShowTextWindows(_btn_Save.FindForm(),
                    CurrUserLogin.PackageName + "或已经删除商品暂不支持编辑");
            }
        }

        private void EditFrequentlySold(DataGridViewRow currRow)
        {
            // While the category with id -9900 is shown, the frequently-sold toggle is refused
            // with a message.
            if (_c_cat_id == -9900)
            {
                WindowsControl.ShowTextWindows(_btn_Save.FindForm(), CurrUserLogin.PackageName + "暂不支持常用分类");
                return;
            }

            int iGoodsId = currRow.Cells["id"].Value.Obj2Int(0);
            // Flips the state shown: any cell text other than "开" counts as off, so the new value
            // is on.
            var isFrequentlySold = currRow.Cells["is_frequently_sold"].Value.ToString() != "开";
            currRow.Cells["is_frequently_sold"].Value = isFrequentlySold ? "开" : "关";
            // An existing entry for this kind of category takes the new flag. Turning the flag on
            // from an ordinary category also records the goods for the frequently-sold category
            // through AddFrequentlyCategoryChange, so the save can add its GoodsFrequentlySold
            // row.
            var iGoods = GetExistChangeModel(iGoodsId, _c_cat_id);
            if (iGoods != null)
            {
                iGoods.IsFrequentlySold = isFrequentlySold;
                if (!iGoods.IsFrequentlyCategory && isFrequentlySold)
                {
                    AddFrequentlyCategoryChange(iGoods);
                }
            }
            else
            {
                // With no entry yet, one is built from the row's cells, with Weightplu set to "0"
                // when the plu cell is empty.
                var changeModel = new ChangePriceAndSort
                {
                    Id = currRow.Cells["id"].Value.Obj2Int(0),
                    Price = currRow.Cells["change_price"].Value.ToString(),
                    New_orderid = currRow.Cells["order_id"].Value.ToString().Obj2Long(),
                    Weightplu = currRow.Cells["plu"].Value?.ToString() ?? "0",
                    Isshow = currRow.Cells["is_show"].Value.ToString() == "开",
                    IsFrequentlySold = isFrequentlySold,
                    IsFrequentlyCategory = _c_cat_id == -1
                };
                if (!changeModel.IsFrequentlyCategory && changeModel.IsFrequentlySold)
                {
                    AddFrequentlyCategoryChange(changeModel);
                }

                _changePriceAndSort.Add(changeModel);
            }
        }

        /// <summary>
        /// 增加常用商品换价记录：常用分类中还没有这个商品的记录时复制一条，已有时把常用打开
        /// </summary>
        private void AddFrequentlyCategoryChange(ChangePriceAndSort goods)
        {
            // Makes sure the goods has an entry with IsFrequentlyCategory set and the flag on: a
            // CloneObj copy of goods is added when none exists; otherwise the existing one is
            // switched on.
            var systemGood = _changePriceAndSort.FirstOrDefault(x =>
                x.Id == goods.Id && x.IsFrequentlyCategory);
            if (systemGood == null)
            {
                var frequentlyGood = goods.CloneObj();
                frequentlyGood.IsFrequentlyCategory = true;
                _changePriceAndSort.Add(frequentlyGood);
            }
            else
            {
                systemGood.IsFrequentlySold = true;
            }
        }

        /// <summary>
        /// Move handlers. Each sorts a copy of _liBody by Orderid, finds the clicked goods, and
        /// returns when it is already at that end. Otherwise it rewrites pending order numbers
        /// through ResortCurrGoodsList and redraws with the goods kept selected. The list order of
        /// _liBody is unchanged, because InitGridRow sorts by the new numbers.
        /// </summary>
        private void EditToBottom(DataGridViewRow currRow)
        {
            int goodsId = currRow.Cells["id"].Value.Obj2Int();
            var tmp = _liBody.OrderBy(p => p.Orderid).ToList();
            var goods = tmp.FirstOrDefault(x => x.Id == goodsId);
            if (goods != null)
            {
                int index = tmp.IndexOf(goods);
                if (index == tmp.Count - 1)
                {
                    //已在最底不处理
                    return;
                }

                ResortCurrGoodsList(tmp, index, MoveHandleEnum.To_Bottom);
                InitGridRow(tmp, goodsId);
            }
        }

        private void EditToTop(DataGridViewRow currRow)
        {
            int goodsId = currRow.Cells["id"].Value.Obj2Int();
            var tmp = _liBody.OrderBy(p => p.Orderid).ToList();
            var goods = tmp.FirstOrDefault(x => x.Id == goodsId);
            if (goods != null)
            {
                int index = tmp.IndexOf(goods);
                if (index == 0)
                {
                    //已在最前不处理
                    return;
                }

                ResortCurrGoodsList(tmp, index, MoveHandleEnum.To_Top);
                InitGridRow(tmp, goodsId);
            }
        }

        private void EditToNext(DataGridViewRow currRow)
        {
            int goodsId = currRow.Cells["id"].Value.Obj2Int();
            var tmp = _liBody.OrderBy(p => p.Orderid).ToList();
            var goods = tmp.FirstOrDefault(x => x.Id == goodsId);
            if (goods != null)
            {
                int index = tmp.IndexOf(goods);
                if (index == tmp.Count - 1)
                {
                    //已在最底不处理
                    return;
                }

                ResortCurrGoodsList(tmp, index, MoveHandleEnum.To_Next);
                InitGridRow(tmp, goodsId);
            }
        }

        private void EditToPre(DataGridViewRow currRow)
        {
            int goodsId = currRow.Cells["id"].Value.Obj2Int();
            var tmp = _liBody.OrderBy(p => p.Orderid).ToList();
            var goods = tmp.FirstOrDefault(x => x.Id == goodsId);
            if (goods != null)
            {
                int index = tmp.IndexOf(goods);
                if (index == 0)
                {
                    //已在最前不处理
                    return;
                }

                ResortCurrGoodsList(tmp, index, MoveHandleEnum.To_Pre);
                InitGridRow(tmp, goodsId);
            }
        }

        /// <summary>
        /// 当前商品重新赋值
        /// </summary>
        /// <param name="liTemp"></param>
        /// <param name="selfIndex"></param>
        /// <param name="moveType"></param>
        private void ResortCurrGoodsList(List<GoodTemp> liTemp, int selfIndex, MoveHandleEnum moveType)
        {
            // Gives every goods in the list a pending entry for the current kind of category,
            // creating any that are missing, so the whole list's order is saved. It then numbers
            // positions from 1 with the moved goods in its new place: five goods with index 3
            // moved to the top give indexes 0, 1, 2, 3 and 4 the numbers 2, 3, 4, 1 and 5.
            for (int j = 0; j < liTemp.Count; j++)
            {
                var currText = liTemp[j];
                var iGoodsText = GetExistChangeModel(currText.Id, _c_cat_id);
                int orderid = j + 1;
                if (iGoodsText == null)
                {
                    // Price and visibility come from the goods' entry of the other kind of
                    // category, where there is one, as that holds the newer values.
                    var other = _changePriceAndSort.FirstOrDefault(x => x.Id == liTemp[j].Id);
                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort
                    {
                        Id = liTemp[j].Id,
                        Price = other?.Price ?? liTemp[j].SalePrice.ToString(),
                        Isshow = other?.Isshow ?? liTemp[j].Isshow,
                        Weightplu = liTemp[j].weightPlu,
                        IsFrequentlySold = liTemp[j].IsFrequentlySold,
                        New_orderid = j + 1
                    };
                    _changePriceAndSort.Add(ChangePrice);
                    iGoodsText = ChangePrice;
                    iGoodsText.IsFrequentlyCategory = _c_cat_id == -1;
                }

                switch (moveType)
                {
                    case MoveHandleEnum.None:
                        break;
                    case MoveHandleEnum.To_Top:
                        if (j < selfIndex)
                        {
                            iGoodsText.New_orderid = orderid + 1;
                        }
                        else if (j == selfIndex)
                        {
                            iGoodsText.New_orderid = 1;
                        }
                        else
                        {
                            iGoodsText.New_orderid = orderid;
                        }

                        break;
                    // Swaps with the one above: for index 2, index 1 gets 3 and index 2 gets 2,
                    // and the rest keep j + 1.
                    case MoveHandleEnum.To_Pre:
                        if (j == selfIndex - 1)
                        {
                            iGoodsText.New_orderid = orderid + 1;
                        }
                        else if (j == selfIndex)
                        {
                            iGoodsText.New_orderid = orderid - 1;
                        }
                        else
                        {
                            iGoodsText.New_orderid = orderid;
                        }

                        break;
                    // Swaps with the one below: for index 2, index 3 gets 3 and index 2 gets 4.
                    case MoveHandleEnum.To_Next:
                        if (j == selfIndex + 1)
                        {
                            iGoodsText.New_orderid = orderid - 1;
                        }
                        else if (j == selfIndex)
                        {
                            iGoodsText.New_orderid = orderid + 1;
                        }
                        else
                        {
                            iGoodsText.New_orderid = orderid;
                        }

                        break;
                    // For index 1 of four goods, indexes 0, 1, 2 and 3 get 1, 4, 2 and 3.
                    case MoveHandleEnum.To_Bottom:
                        if (j > selfIndex)
                        {
                            iGoodsText.New_orderid = orderid - 1;
                        }
                        else if (j == selfIndex)
                        {
                            iGoodsText.New_orderid = liTemp.Count;
                        }
                        else
                        {
                            iGoodsText.New_orderid = orderid;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Toggles visibility from the cell text. Turning it off is refused with a message while
        /// the goods' standards total a positive GuqingNum, and then nothing changes. Otherwise the
        /// cell, every pending entry of the goods, and the entry for this kind of category (created
        /// from the row's cells if missing) all take the new value.
        /// </summary>
        private void EditIsShow(DataGridViewRow currRow)
        {
            int id = currRow.Cells["id"].Value.Obj2Int();
            var isShow = currRow.Cells["is_show"].Value.ToString() != "开";
            if (isShow)
            {
                currRow.Cells["is_show"].Value = "开";
            }
            else
            {
                decimal guqingNum =
                    GetGoodStandard.GetGoodsStandard(id)
                        .Sum(p => p.GuqingNum);
                if (guqingNum > 0)
                {
                    WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "该估清商品未售罄，不可设置禁用状态！");
                    return;
                }

                currRow.Cells["is_show"].Value = "关";
            }

            // Visibility belongs to the goods, so its pending entry from the other kind of category
            // takes it too; else that entry, saved after this one, would put the old value back.
            _changePriceAndSort.Where(x => x.Id == id).ToList().ForEach(x => x.Isshow = isShow);
            var iGoods = GetExistChangeModel(id, _c_cat_id);
            if (iGoods != null)
            {
                iGoods.Isshow = isShow;
                return;
            }

            var changeModel = new ChangePriceAndSort()
            {
                Id = currRow.Cells["id"].Value.Obj2Int(0),
                Price = currRow.Cells["change_price"].Value.ToString(),
                New_orderid = currRow.Cells["order_id"].Value.ToString().Obj2Long(),
                Isshow = isShow,
                IsFrequentlySold = currRow.Cells["is_frequently_sold"].Value.ToString() == "开",
                IsFrequentlyCategory = _c_cat_id == -1
            };
            if (currRow.Cells["plu"].Value != null)
            {
                changeModel.Weightplu = currRow.Cells["plu"].Value.ToString();
            }
            else
            {
                changeModel.Weightplu = "0";
            }

            _changePriceAndSort.Add(changeModel);
        }

        /// <summary>
        /// Opens a price input for the row's goods. A goods with ischangeprice false and
        /// isAllowChangePrice set to anything other than TRUE, in any letter case, is refused. A
        /// price equal to the old one changes nothing; a new one updates or adds this kind's entry,
        /// sets all of the goods' entries, and updates the cell.
        /// </summary>
        private void EditChangePrice(DataGridViewRow currRow)
        {
            int goodsId = currRow.Cells["id"].Value.Obj2Int();
            string goodname = currRow.Cells["goods_name"].Value.ToString();
            decimal price = currRow.Cells["change_price"].Value.Obj2Decimal();
            bool isshow = currRow.Cells["is_show"].Value.ToString() == "开";
            long orderid = currRow.Cells["order_id"].Value.ToString().Obj2Long();
            string weightPlu = currRow.Cells["plu"].Value?.ToString() ?? "0";
            var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == goodsId).FirstOrDefault();
            if (goods != null)
            {
                if (goods.ischangeprice == false && goods.isAllowChangePrice != null &&
                    goods.isAllowChangePrice.ToUpper() != "TRUE")
                {
                    WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "该商品无快速调价权限！");
                    return;
                }

                using (FrmNewPricePutIn frm = new FrmNewPricePutIn(null, 1))
                {
                    frm.Tag = goodname;
                    frm.SalePrice = price;
                    if (frm.ShowDialog(_btnSmallD.FindForm()) == DialogResult.OK)
                    {
                        // FrmNewPricePutIn hands the entered price back in Tag.
                        if (Convert.ToDecimal(frm.Tag) != price)
                        {
                            var iGoods = GetExistChangeModel(goodsId, _c_cat_id);
                            if (iGoods != null)
                            {
                                iGoods.Price = Convert.ToString(frm.Tag);
                            }
                            else
                            {
                                var changeModel = new ChangePriceAndSort()
                                {
                                    Id = goodsId,
                                    Price = Convert.ToString(frm.Tag),
                                    Isshow = isshow,
                                    New_orderid = orderid,
                                    Weightplu = weightPlu,
                                    IsFrequentlySold = currRow.Cells["is_frequently_sold"].Value.ToString() == "开",
                                    IsFrequentlyCategory = _c_cat_id == -1
                                };
                                _changePriceAndSort.Add(changeModel);
                            }
                            // The price belongs to the goods, so its pending entry from the other
                            // kind of category takes it too; else that entry, saved after this
                            // one, would put the old price back.
                            _changePriceAndSort.Where(x => x.Id == goodsId).ToList().ForEach(x => x.Price = Convert.ToString(frm.Tag));

                            currRow.Cells["change_price"].Value = Convert.ToString(frm.Tag);
                        }
                    }
                }
            }
            else
            {
                WindowsControl.ShowTextWindows(_btn_Save.FindForm(), CurrUserLogin.PackageName + "暂不支持改价");
            }
        }

        #region 菜牌配置

        /// <summary>
        /// Reloads PosMenuGoodses for the current MenuId with the same filters as DoPosMenuGoods,
        /// plus isShopShow equal to 1. An error is logged and the old list stays in place.
        /// </summary>
        private static void ReadMenuConfig(DateTime now)
        {
            try
            {
                using (var context = ReadAllOpt.GetConnectionNew())
                {
                    using (var db = new CashierDataContext(context))
                    {
                        if (db.Connection.State == System.Data.ConnectionState.Closed)
                        {
                            db.Connection.Open();
                        }

                        int menuId = CurrUserLogin.CurrReadAllOpt.MenuId;
                        CurrUserLogin.CurrReadAllOpt.PosMenuGoodses = db.PosMenuGoods
                            .Where(oo
                                => oo.ispackage != true &&
                                   oo.isdeleted != true &&
                                   oo.menuid == menuId
                                   && oo.isShopShow.Value == 1)
                            .ToList(); //取得未删除的商品
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error($"ReadMenuConfig 执行异常", ex);
            }
        }

        #endregion 菜牌配置


        /// <summary>
        /// Drops all pending edits and rebuilds the categories and the grid; it is passed to the
        /// edit and quick-create forms as their callback.
        /// </summary>
        public void IsRefresh()
        {
            _changePriceAndSort.Clear();

            InitpCenterRight1();
        }


        /// <summary>
        /// 根据商品ID及分类ID查找改过的Model实体
        /// </summary>
        /// <param name="id"></param>
        /// <param name="c_cat_id"></param>
        /// <returns></returns>
        private ChangePriceAndSort GetExistChangeModel(int id, int c_cat_id)
        {
            // Entries are told apart by goods id and by whether they were made in the
            // frequently-sold category, id -1; the first match is returned, or null when there is
            // none.
            bool isFrequentlyCategory = c_cat_id == -1;
            return _changePriceAndSort.FirstOrDefault(x => x.Id == id && x.IsFrequentlyCategory == isFrequentlyCategory);
        }

        /// <summary>
        /// Marks every goods in the grid as shown, setting all of a goods' pending entries or
        /// adding one with its loaded price and order. It then redraws the grid from _liBody
        /// without reading the database.
        /// </summary>
        private void btnClassEnable_Click(object sender, EventArgs e)
        {
            string btnText = (sender as BtnEx)?.Text;
            try
            {
                _log.Debug($"点击了【{btnText}】按钮");
                foreach (GoodTemp good in _liBody)
                {
                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = good.Id;
                    ChangePrice.Price = good.SalePrice.ToString();
                    ChangePrice.New_orderid = (long)good.Orderid;
                    ChangePrice.Weightplu = good.weightPlu;
                    ChangePrice.Isshow = true;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().First().Id ==
                            ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow =
                                ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                InitPageBodyDate();
            }
            catch (Exception ex)
            {
                _log.Error("btnClassEnable_Click 发生错误", ex);
            }
        }

        /// <summary>
        /// Works like btnClassEnable_Click but turns visibility off; goods with a positive
        /// GuqingNum total each get a message and are skipped.
        /// </summary>
        private void btnClassDisable_Click(object sender, EventArgs e)
        {
            string btnText = (sender as BtnEx)?.Text;
            try
            {
                _log.Debug($"点击了【{btnText}】按钮");
                foreach (GoodTemp good in _liBody)
                {
                    decimal guqingNum = GetGoodStandard.GetGoodsStandard(good.Id).Sum(p => p.GuqingNum);
                    if (guqingNum > 0)
                    {
                        WindowsControl.ShowTextWindows(_btn_Save.FindForm(), $"估清商品[{good.ProdName}]未售罄，不可设置禁用状态！");
                        continue;
                    }

                    ChangePriceAndSort ChangePrice = new ChangePriceAndSort();
                    ChangePrice.Id = good.Id;
                    ChangePrice.Price = good.SalePrice.ToString();
                    ChangePrice.New_orderid = (long)good.Orderid;
                    ChangePrice.Weightplu = good.weightPlu;
                    ChangePrice.Isshow = false;
                    if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().Count > 0)
                    {
                        if (_changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().First().Id ==
                            ChangePrice.Id)
                        {
                            _changePriceAndSort.Where(p => p.Id == ChangePrice.Id).ToList().ForEach(x => x.Isshow =
                                ChangePrice.Isshow);
                        }
                    }
                    else
                    {
                        _changePriceAndSort.Add(ChangePrice);
                    }
                }

                InitPageBodyDate();
            }
            catch (Exception ex)
            {
                _log.Error("btnClassDisable_Click 发生错误", ex);
            }
        }

        /// <summary>
        /// Looks up one goods by the search text through GetProdID and opens the quick price dialog
        /// for it. Empty text shows a prompt, no match clears the box, and packages are refused
        /// with a message whose wording depends on CurrUserLogin.Business.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【查询】按钮");
                string param = _txtLookUp.Text.Trim();
                _log.Debug("码销售的条码：" + param);
                if (param == "")
                {
                    string str = "请先输入查询条件！";
                    using (FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true))
                    {
                        f.SetInit(str, false, false);
                        f.ShowDialog(_btn_Save.FindForm());
                    }

                    _txtLookUp.Focus();
                    return;
                }

                int pluCodeListRetProdID = -999;
                bool isAllowAddPlu = false;
                string pluStr = "";
                var goodtemp = new GoodTemp();
                bool result;
                result = _tradeProdBc.GetProdID(isAllowAddPlu, param, ref pluCodeListRetProdID, ref pluStr, ref goodtemp,
                    _btn_Save.FindForm());
                if (!result)
                {
                    WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "未检索到商品，请重新检索！");
                    _txtLookUp.Text = "";
                    _txtLookUp.Focus();
                    return;
                }

                if (goodtemp != null)
                {
                    if (goodtemp.IsPackage)
                    {
                        WindowsControl.ShowTextWindows(_btn_Save.FindForm(),
                            CurrUserLogin.Business == "5"
                                ? "组合商品暂不支持快速调价功能，敬请期待！"
                                : "套餐暂不支持快速调价功能，敬请期待！");
                        _txtLookUp.Text = "";
                        _txtLookUp.Focus();
                        return;
                    }

                    decimal price;
                    bool isShow;
                    bool isFrequentlySold;
                    // Search edits the ordinary-category entry, never the frequently-sold one. It shows
                    // the frequently-sold one where it has no ordinary one.
                    var iGoods = _changePriceAndSort.FirstOrDefault(x => x.Id == goodtemp.Id && !x.IsFrequentlyCategory);
                    var shown = iGoods ?? _changePriceAndSort.FirstOrDefault(x => x.Id == goodtemp.Id);
                    if (shown != null)
                    {
                        price = shown.Price.Obj2Decimal();
                        isShow = shown.Isshow;
                        isFrequentlySold = shown.IsFrequentlySold;
                    }
                    else
                    {
                        price = goodtemp.SalePrice;
                        isShow = goodtemp.Isshow;
                        isFrequentlySold = goodtemp.IsFrequentlySold;
                    }


                    // For a promotion of type 11 the dialog shows the promotion price. With detail
                    // type 2 it is a percentage of PrimeSalePrice rounded to 2 places away from
                    // zero, so 19.99 at 85 gives 16.9915, shown as 16.99; otherwise it is
                    // promotionprice.
                    if (goodtemp.PromotionInfo.PromotionId > 0 && goodtemp.PromotionInfo.PromotionType == 11)
                    {
                        var detail = goodtemp.PromotionInfo.GetEffectiveDetail<PosDietPromotionSpecial>();
                        price = detail.promotionType == 2
                            ? Math.Round(
                                goodtemp.PrimeSalePrice * detail.promotionpercent.GetValueOrDefault() / 100,
                                2,
                                MidpointRounding.AwayFromZero)
                            : Convert.ToDecimal(detail.promotionprice);
                    }

                    // isCanchangeprice is true only when IsChangePrice is false and
                    // isAllowChangePrice is true.
                    QuickPriceViewModel vmodel = new QuickPriceViewModel()
                    {
                        GoodsName = goodtemp.ProdName,
                        IsShow = isShow,
                        IsFrequentlySold = isFrequentlySold,
                        Price = price,
                        isCanchangeprice = !goodtemp.IsChangePrice && goodtemp.isAllowChangePrice,
                        PackageName = CurrUserLogin.PackageName,
                        CurrGoods = new Item(goodtemp),
                    };

                    using (FrmNewQuickPrice frm = new FrmNewQuickPrice(vmodel))
                    {
                        // Changes are compared with the values shown, so the price is written only
                        // when it differs from them. Otherwise the entry keeps its own price,
                        // which means a promotion price shown in the dialog is not saved unless it
                        // was edited.
                        if (frm.ShowDialog(_btnSmallD.FindForm()) == DialogResult.OK || frm.isChange)
                        {
                            if (iGoods != null)
                            {
                                if (vmodel.Price != price || vmodel.IsShow != isShow || vmodel.IsFrequentlySold != isFrequentlySold)
                                {
                                    iGoods.Price = vmodel.Price != price ? vmodel.Price.ToString() : iGoods.Price;
                                    iGoods.Isshow = vmodel.IsShow;
                                    iGoods.IsFrequentlySold = vmodel.IsFrequentlySold;
                                    // Turning frequently sold on here also records the goods for
                                    // the frequently-sold category.
                                    if (iGoods.IsFrequentlySold && !isFrequentlySold)
                                    {
                                        AddFrequentlyCategoryChange(iGoods);
                                    }
                                    // The goods' frequently-sold-category entry takes the price and
                                    // visibility too; else, saved after this one, it would put the
                                    // old ones back.
                                    _changePriceAndSort.Where(x => x.Id == goodtemp.Id).ToList().ForEach(x =>
                                    {
                                        x.Price = iGoods.Price;
                                        x.Isshow = iGoods.Isshow;
                                    });
                                }
                            }
                            else
                            {
                                if (vmodel.Price != price || vmodel.IsShow != isShow || vmodel.IsFrequentlySold != isFrequentlySold)
                                {
                                    // A new entry is made only when something changed; its price
                                    // falls back to a pending one or to the loaded sale price.
                                    ChangePriceAndSort ChangeSort = new ChangePriceAndSort()
                                    {
                                        Id = goodtemp.Id,
                                        Price = vmodel.Price != price ? vmodel.Price.ToString() : shown?.Price ?? goodtemp.SalePrice.ToString(),
                                        New_orderid = (long)goodtemp.Orderid,
                                        Isshow = vmodel.IsShow,
                                        IsFrequentlySold = vmodel.IsFrequentlySold
                                    };
                                    if (ChangeSort.IsFrequentlySold)
                                    {
                                        AddFrequentlyCategoryChange(ChangeSort);
                                    }

                                    _changePriceAndSort.Add(ChangeSort);
                                }
                            }

                            // The grid reloads only when the goods belongs to the small or big
                            // category shown, or when the frequently-sold category is shown.
                            if (goodtemp.Catid == _c_cat_id || goodtemp.Catid == _small_bigID || _c_cat_id == -1)
                            {
                                InitDateBody();
                            }

                            _txtLookUp.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了【查询】按钮产生异常", ex);
            }
        }

        /// <summary>
        /// Enter in the search box runs the search with a null sender, which btnSearch_Click does
        /// not read.
        /// </summary>
        private void txtLookUp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Opens the goods quick-create form after three checks, each showing a message when it
        /// fails: the new-goods right, online mode, and the cloud connection. IsRefresh is the
        /// form's callback.
        /// </summary>
        public void btnQuickCreate_BtnClick(object obj, EventArgs e)
        {
            try
            {
                if (!(CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.xinzengshagnpin, true, _btnSmallU.FindForm())))
                {
                    WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "无此权限无法进行快速建档");
                    return;
                }

                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "离线模式无法进行此操作");
                    return;
                }

                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(_btn_Save.FindForm(), "云平台连接异常，暂无法操作");
                    return;
                }

                using (NewGoodsQuickCreateS frm = new NewGoodsQuickCreateS(IsRefresh))
                {
                    frm.SetInit("");
                    frm.ShowDialog(_btnSmallU.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("快速调价页面 快速建档异常", ex);
            }
        }
    }
}
