/*
 * Modal package (set meal) picker that lists a package's groups as rows and collects the items the
 * cashier chooses into the package. Callers get the shared form from GetInstance, pass the data
 * service and the package to SetInit, then show it; the Load handler resets all state, reads the
 * groups and their items, and builds one row per group. Items of groups whose quantityrequired is
 * 0 are fixed: they are pre-selected into both lists at load and their +/- buttons are disabled.
 * The +/- handlers change quantities in _goodses and the on-screen counts, and on OK the selection
 * is checked against group limits, priced into the package, written to Tag and returned with
 * DialogResult.OK.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 新版套餐选择界面
    /// </summary>
    public class FrmNewPackageChoice : BaseCornerForm
    {
        /// <summary>
        /// Highest number of optional groups that may hold a selection. Computed in the Load
        /// handler; 0 keeps the tip label hidden, and at OK any selection from an optional group
        /// then exceeds it.
        /// </summary>
        private int _unForeceGroupMaxCnt;

        /// <summary>
        /// Shared logger for every instance of the form.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewPackageChoice));

        /// <summary>
        /// 初始化选择商品的数据源
        /// </summary>
        private GoodTemp _packageTemp = new GoodTemp();

        /// <summary>
        /// 初始化生成菜单品
        /// </summary>
        private TradeProdBC _tradeProdBc;

        /// <summary>
        /// Current selection, fixed items plus chosen optional items, each with CodeId set to its
        /// group id. On OK it becomes the package's GoodTempsList.
        /// </summary>
        private List<GoodTemp> _goodses = new List<GoodTemp>();
        private ComplexDialogTheme2 themeInfo;

        /// <summary>
        /// Last count shown in the tip label; -1 means nothing shown yet, so the first real value,
        /// 0 in OnShown, always differs and gets written.
        /// </summary>
        private int _chosUnFrcGrpCnt = -1;

        /// <summary>
        /// Set while building groups where quantityrequired is 0. Fixed items sit in _goodses under
        /// their own group id, so group counts leave out the group ids of items in _goodsesForce.
        /// Each fixed group overwrites it, so the last fixed group decides the value.
        /// </summary>
        private bool _haveForceGroup = true;

        /// <summary>
        /// Items of fixed groups, the same objects that were added to _goodses at load, so group
        /// counts and the OK step can tell fixed lines from chosen ones.
        /// </summary>
        private List<GoodTemp> _goodsesForce = new List<GoodTemp>();

        /// <summary>
        /// 可选组已选数量设置
        /// </summary>
        public int _ChooseUnFrcGrpCnt
        {
            // Write-only; PlusClick, SubClick and OnShown push the count of optional groups with a
            // selection here.
            set
            {
                // While the label is hidden nothing is stored, so the field keeps -1 until the
                // label is visible and the value changes.
                if (lblGroupMaxTip.Visible && _chosUnFrcGrpCnt != value)
                {
                    _chosUnFrcGrpCnt = value;
                    // With a maximum of 2 and value 1 the label reads "可选组最大可选2组,已选1组".
                    lblGroupMaxTip.Text = string.Format("可选组最大可选{0}组,已选{1}组", _unForeceGroupMaxCnt, value);
                }
            }
        }

        /// <summary>
        /// Private so that callers go through GetInstance.
        /// </summary>
        private FrmNewPackageChoice()
        {
            InitializeComponent();

            // Static Control setting: touching controls from a thread other than the creating one
            // throws instead of running silently.
            CheckForIllegalCrossThreadCalls = true;

            BackColor = Color.FromArgb(35, 41, 57);


            // Dragging the title label moves the borderless form to the reported point.
            moveFormLabel1.MoveLoactionEvent += p => Location = p;

            // Provisional theme; OnLoad replaces it with the theme resolved for this form.
            themeInfo = ThemeHelper.GetComplexDialogTheme2(Theme.CurrentTheme);

            // Reads Handle only when it already exists, since reading it would create the window
            // handle here; before the form is shown it usually logs 0.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now,
                IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// Theme is resolved and applied before base.OnLoad raises Load, so the rows built by the
        /// Load handler see the final themeInfo.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme2InfoOf(this);
            SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Shared form reused across package choices until it is disposed.
        /// </summary>
        private static FrmNewPackageChoice _instance;

        /// <summary>
        /// Returns the existing form unless there is none or it was disposed, in which case a new
        /// one is made. Because the same form is reused, SetInit and the Load handler reset every
        /// state field.
        /// </summary>
        public static FrmNewPackageChoice GetInstance()
        {
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new FrmNewPackageChoice();
            }

            return _instance;
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="tradeProdBc">数据库操作CLASS</param>
        /// <param name="goodTemp">套餐信息</param>
        public void SetInit(TradeProdBC tradeProdBc, GoodTemp goodTemp)
        {
            // Title is the package name after two leading spaces.
            lbltitile.Text = "  " + goodTemp.ProdName;
            // A null service falls back to TradeProdBC.Instance.
            _tradeProdBc = tradeProdBc ?? TradeProdBC.Instance;
            _packageTemp = new GoodTemp();
            // Fresh lists, so choices from a previous package on the reused form don't carry over.
            _goodses = new List<GoodTemp>();
            _goodsesForce = new List<GoodTemp>();
            // Keeps the caller's object itself: OK writes SalePrice and GoodTempsList straight
            // onto it.
            _packageTemp = goodTemp;
        }

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel from the designer, so the caller sees Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///     加载套餐商品信息,生成选择窗体
        /// </summary>
        private void FrmNewPackageChoice_Load(object sender, EventArgs e)
        {
            // Logs the handle and owner type each time the rows are rebuilt.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}",
                DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());

            // Reset for the reused form; OnShown later decides the tip label's visibility from the
            // recomputed maximum.
            lblGroupMaxTip.Visible = false;
            _unForeceGroupMaxCnt = 0;
            _chosUnFrcGrpCnt = -1;
            _haveForceGroup = true;
            // Iterates over a copy because disposing a control removes it from its parent's
            // Controls, which would change the collection mid-loop.
            foreach (Control item in metroPanel1.Controls.Cast<Control>().ToList())
            {
                item.Dispose();
            }
            metroPanel1.Controls.Clear();
            //创建Panel
            var lists = _tradeProdBc.GetPackageGroups(_packageTemp.Id);

            // With no group list the form stays empty and OK has nothing but the package itself to
            // return.
            if (lists == null || lists.Count < 0)
            {
                return;
            }

            // Counts optional groups, those whose quantityrequired is not 0.
            int unforceLast = lists.Where(x => x.quantityrequired != 0).ToList().Count();

            // A package MaxGroup wins; when it is null every optional group may be used. Example:
            // three optional groups and no MaxGroup give 3.
            _unForeceGroupMaxCnt = _packageTemp.MaxGroup.GetValueOrDefault(unforceLast);
            // A negative MaxGroup, say -1, is clamped to 0.
            if (_unForeceGroupMaxCnt < 0)
            {
                _unForeceGroupMaxCnt = 0;
            }
            // With no optional groups the maximum is forced to 0, so a MaxGroup of 2 on such a
            // package still hides the tip.
            if (unforceLast == 0 && _unForeceGroupMaxCnt > 0)
            {
                _unForeceGroupMaxCnt = 0;
            }

            // Rows are 155 px apart from y 10; the fourth row would start at 475 and end at 620,
            // past the 584 px designer height, hence the scrollbar above three rows.
            metroPanel1.SB_VERT = lists.Count > 3;

            // Row position counter: row 0 at y 10, row 1 at 165, row 2 at 320.
            int index = 0;
            foreach (var list in lists)
            {
                var panel = new MetroPanel();
                panel.Width = metroPanel1.Width - 10;
                panel.Height = 145;
                panel.Top = index * 155 + 10;
                panel.Left = 0;
                panel.BackColor = Color.Transparent;
                panel.UseCustomBackColor = true;
                index++;

                // One service call per group to get the items of that group.
                List<PackageGroupGoods> packageGroupGoodses = _tradeProdBc.GetPackageGroupGoodses(list.id);
                //创建标题Label
                var titleButton = new ImageButton();
                titleButton.Width = 145;
                titleButton.Height = panel.Height - 2;
                titleButton.Left = 8;
                titleButton.Top = 0;
                titleButton.FontSize = ButtonFontSize.Medium;
                titleButton.FontWeight = ButtonFontShape.Regular;
                titleButton.UseCustomBackColor = true;
                titleButton.IsNewButton = true;
                // Non-default themes take the label-button colours; the default theme uses fixed
                // white on dark grey.
                if (!themeInfo.IsDefaultTheme)
                {
                    titleButton.ForeColor = themeInfo.ButtonLabelTheme.ForeColorBtn;
                    titleButton.BackColor = themeInfo.ButtonLabelTheme.BackColorBtn;
                }
                else
                {
                    titleButton.ForeColor = Color.White;
                    titleButton.BackColor = Color.FromArgb(59, 71, 84);
                }

                titleButton.UseCustomForeColor = true;
                // Fixed groups show only their name; optional ones show min and max.
                if (list.quantityrequired == 0)
                {
                    titleButton.Text = list.groupname;
                    _haveForceGroup = packageGroupGoodses.Count > 0;
                }
                else
                {
                    // Same rule as the OK check: min is mintotal, else total, else
                    // quantityrequired; max is total, else quantityrequired. With mintotal 1 and
                    // total 3 the tile shows 1 and 3.
                    int min = list.mintotal ?? list.total ?? list.quantityrequired;
                    int max = list.total ?? list.quantityrequired;
                    titleButton.Text = list.groupname + Environment.NewLine +
                                       "(最少可选" + min + "份" + Environment.NewLine + "最多可选" + max + "份)";
                }

                panel.Controls.Add(titleButton);
                metroPanel1.Controls.Add(panel);
                int i = 0;
                //生成右侧可选菜单品
                if (packageGroupGoodses.Count > 0)
                {
                    var packageGoods = new MetroPanel();
                    // Fills the row right of the title; at the designer width of 977 this is 977 -
                    // 145 - 10 = 822 px.
                    packageGoods.Width = metroPanel1.Width - titleButton.Width - 10;

                    // More than four items get scroll arrows and 10 px more width for the item
                    // strip.
                    if (packageGroupGoodses.Count > 4)
                    {
                        packageGoods.Width = packageGoods.Width + 10;

                        var imageButtonLeft = new ImageButton();

                        // Left arrow sits at x 155 in the row, 120 px tall; it is added before the
                        // item strip, so it is drawn above the strip.
                        imageButtonLeft.Width = 30;//新版可选菜单品前往按钮图片高宽
                        imageButtonLeft.Height = panel.Height - 25;
                        imageButtonLeft.Left = titleButton.Width + 10;
                        imageButtonLeft.Top = 5;

                        // Although named mousemove, this runs on Click: it swaps the image and
                        // scrolls the strip 185 px left, stopping at 0. Example: 300 goes to 115,
                        // while 150 goes to 0.
                        Action<object, EventArgs> mousemove = (a, b) =>
                        {
                            (a as ImageButton).ForeColor = Color.White;
                            (a as ImageButton).BackgroundImage = themeInfo.ButtonPackageTheme.ImgLeft_Move;
                            if (packageGoods.HorizontalScroll.Value - 185 > 0)
                            {
                                packageGoods.HorizontalScroll.Value -= 185;
                            }
                            else
                            {
                                packageGoods.HorizontalScroll.Value = 0;
                            }
                        };

                        // Named mouseDown but wired to MouseMove below, giving the hover image;
                        // mouseLeave restores the normal image.
                        Action<object, EventArgs> mouseDown = (a, b) => { (a as ImageButton).BackgroundImage = themeInfo.ButtonPackageTheme.ImgLeft_Move; };

                        Action<object, EventArgs> mouseLeave = (a, b) => { (a as ImageButton).BackgroundImage = themeInfo.ButtonPackageTheme.ImgLeft; };

                        imageButtonLeft.MouseMove += (_, __) => mouseDown(_, __);
                        imageButtonLeft.MouseLeave += (_, __) => mouseLeave(_, __);
                        imageButtonLeft.Click += (_, __) => mousemove(_, __);

                        // Default theme keeps the image's own layout; others stretch it.
                        imageButtonLeft.BackgroundImage = themeInfo.ButtonPackageTheme.ImgLeft;
                        if (!themeInfo.IsDefaultTheme)
                        {
                            imageButtonLeft.BackgroundImageLayout = ImageLayout.Stretch;
                        }

                        panel.Controls.Add(imageButtonLeft);
                    }

                    // Item strip is 144 px tall and starts at x 150, just left of the left arrow.
                    packageGoods.Height = panel.Height - 1;
                    packageGoods.Top = 0;
                    packageGoods.Left = titleButton.Width + 5;
                    packageGoods.AutoScroll = true;
                    packageGoods.HorizontalScrollbar = true;
                    packageGoods.VerticalScrollbar = true;
                    packageGoods.BackColor = Color.Transparent;
                    packageGoods.UseCustomBackColor = true;
                    // Builds one item button per group item; i counts them and drives both the x
                    // position and when the right arrow appears.
                    foreach (PackageGroupGoods packageGroupGoodse in packageGroupGoodses)
                    {
                        // Item k starts at k * (Width + 10) + 61 when the group has more than four
                        // items, leaving room for the left arrow, or at k * (Width + 10) + 30
                        // otherwise.
                        var btn = new NewPackageChooseBtn();
                        if (i == 0 && packageGroupGoodses.Count > 4)
                        {
                            btn.Left = i * (btn.Width + 10) + 30 + 31;
                        }
                        else if (packageGroupGoodses.Count > 4)
                        {
                            btn.Left = i * (btn.Width + 10) + 30 + 31;
                        }
                        else
                        {
                            btn.Left = i * (btn.Width + 10) + 30;
                        }
                        // Incremented before the goods lookup, so an item whose goods is not found
                        // still takes a slot and counts.
                        i++;
                        btn.Top = 0;
                        btn.btnPic.FontSize = ButtonFontSize.Small;
                        btn.btnPic.FontWeight = ButtonFontShape.Regular;
                        btn.btnPic.ForeColor = themeInfo.ButtonPackageTheme.ForeColorPackageName;
                        btn.btnPic.BackColor = themeInfo.ButtonPackageTheme.BackColorPackageBtn;
                        // Count label starts at 0; fixed items overwrite it below.
                        btn.txtnum.Text = "0";
                        btn.txtnum.ForeColor = themeInfo.ButtonPackageTheme.ForeColorLabelNum;
                        btn.txtnum.BackColor = themeInfo.ButtonPackageTheme.BackColorLabelNum;
                        btn.txtnum.BorderColor = themeInfo.ButtonPackageTheme.BorderColorLabelNum;
                        btn.txtnum.UseCustomForeColor = true;


                        // Goods not found means no button is added for this item.
                        var goods = _tradeProdBc.GetGoods(packageGroupGoodse.goodsid);
                        if (goods != null)
                        {
                            var goodtemp = new GoodTemp(goods);
                            // A specification other than empty or "0" turns the name into
                            // goodsname(spec), e.g. Tea(L); otherwise ProdName is kept.
                            if (!string.IsNullOrEmpty(goodtemp.StandardName))
                            {
                                goodtemp.ProdName =
                                    string.IsNullOrEmpty(goodtemp.StandardName) ||
                                    (!string.IsNullOrEmpty(goodtemp.StandardName) &&
                                     goodtemp.StandardName.Equals("0"))
                                        ? goodtemp.ProdName
                                        : goods.goodsname + "(" +
                                          goodtemp.StandardName + ")";
                            }
                            goodtemp.UnitName = goods.goodsunitname;
                            // CodeId holds the group id; every lookup, sum and grouping in the
                            // click and OK handlers keys on it.
                            goodtemp.CodeId = list.id;
                            // Fixed item: quantity comes from the group item and the line is
                            // selected right away in both lists. The label shows quantitynew,
                            // which OK later copies into Quantity when it is not 0.
                            if (list.quantityrequired == 0)
                            {
                                goodtemp.Quantity = packageGroupGoodse.quantity;//可选强制默认使用当前菜谱中设定的数量
                                _goodses.Add(goodtemp);
                                _goodsesForce.Add(goodtemp);
                                btn.btnplus.Enabled = false;
                                btn.btnplus.BackgroundImage = themeInfo.ButtonPackageTheme.ImgPlus_Forbidden;
                                btn.btnsub.Enabled = false;
                                btn.btnsub.BackgroundImage = themeInfo.ButtonPackageTheme.ImgSub_Forbidden;
                                btn.txtnum.Text = packageGroupGoodse.quantitynew.ToString();
                            }
                            else
                            {
                                // Optional items keep the theme's normal +/- images; their count
                                // grows only through PlusClick.
                                if (!themeInfo.IsDefaultTheme)
                                {
                                    btn.btnsub.BackgroundImage = themeInfo.ButtonPackageTheme.ImgSub;
                                    btn.btnplus.BackgroundImage = themeInfo.ButtonPackageTheme.ImgPlus;
                                }
                            }

                            // The button, +, and - share this object as a template; for optional
                            // groups PlusClick adds a copy, so the template itself never enters
                            // _goodses.
                            btn.Tag = goodtemp;
                            // Label is the name, then the per-unit add-on price to two decimals,
                            // e.g. an addprice of 2 shows +2.00.
                            if (!string.IsNullOrEmpty(goodtemp.ProdName))
                            {
                                btn.btnPic.Text = " " + goodtemp.ProdName + Environment.NewLine +
                                                  " +" + packageGroupGoodse.addprice.ToString("0.00") +
                                                  "                在售" + Environment.NewLine;
                            }
                            else
                            {
                                btn.btnPic.Text = " " + goods.goodsname + Environment.NewLine +
                                                  " +" + packageGroupGoodse.addprice.ToString("0.00") +
                                                  "                在售" + Environment.NewLine;
                            }
                            btn.btnPic.UseCustomForeColor = true;
                            // Per-unit add-on price; OK multiplies it by the chosen quantity.
                            goodtemp.AddPrice = packageGroupGoodse.addprice;
                            btn.btnPic.Name = goods.goodscode;

                            btn.btnplus.Tag = goodtemp;
                            btn.btnsub.Tag = goodtemp;
                            // The shared press/release handlers tell + from - by the button's Name
                            // containing "plus".
                            btn.btnplus.MouseDown += PlusOrSubMouseDown;
                            btn.btnsub.MouseDown += PlusOrSubMouseDown;
                            btn.btnplus.MouseUp += PlusOrSubMouseUp;
                            btn.btnsub.MouseUp += PlusOrSubMouseUp;
                            btn.btnsub.Click += SubClick;
                            btn.btnplus.Click += PlusClick;
                            // With scroll arrows buttons are 132 px tall instead of 142.
                            if (packageGroupGoodses.Count > 4)
                            {
                                btn.Height = packageGoods.Height - 12;
                            }
                            else
                            {
                                btn.Height = packageGoods.Height - 2;
                            }

                            packageGoods.Controls.Add(btn);
                            if (!themeInfo.IsDefaultTheme)
                            {
                                btn.btnplus.BackColor = themeInfo.ButtonPackageTheme.BackColorPackageBtn;
                                btn.btnsub.BackColor = themeInfo.ButtonPackageTheme.BackColorPackageBtn;
                                btn.btnPic.UseCustomMouseDownForeColor = true;
                            }
                            // Right arrow is created once per row, right after the fourth button,
                            // and only when there are more than four items.
                            if (i == 4 && packageGroupGoodses.Count > 4)
                            {
                                Action<object, EventArgs> mousemove = (a, b) =>
                                {
                                    (a as ImageButton).ForeColor = Color.White;
                                    (a as ImageButton).BackgroundImage = themeInfo.ButtonPackageTheme.ImgRight_Move;
                                    // Click scrolls the strip 180 px right, capped at the scroll
                                    // maximum.
                                    packageGoods.HorizontalScroll.Value = Math.Min(packageGoods.HorizontalScroll.Value + 180, packageGoods.HorizontalScroll.Maximum);
                                };

                                Action<object, EventArgs> mouseDown = (a, b) =>
                                {
                                    (a as ImageButton).BackgroundImage =
                                        themeInfo.ButtonPackageTheme.ImgRight_Move;
                                };
                                Action<object, EventArgs> mouseLeave = (a, b) =>
                                {
                                    (a as ImageButton).BackgroundImage =
                                        themeInfo.ButtonPackageTheme.ImgRight;
                                };
                                var imageButtonRight = new ImageButton();



                                imageButtonRight.ForeColor = Color.FromArgb(93, 93, 93);
                                imageButtonRight.Width = 30;//右侧 前往菜单品按钮高宽
                                imageButtonRight.Height = panel.Height - 25;
                                // Placed at five button widths plus 75 px inside the row.
                                imageButtonRight.Left = btn.Width * 5 + 75;
                                imageButtonRight.Top = 5;
                                imageButtonRight.UseCustomBackColor = true;
                                imageButtonRight.UseCustomForeColor = true;
                                imageButtonRight.BackgroundImageLayout = ImageLayout.Stretch;
                                imageButtonRight.FontSize = ButtonFontSize.Large;
                                imageButtonRight.FontWeight = ButtonFontShape.Regular;
                                imageButtonRight.Click += (a, b) => mousemove(a, b);

                                imageButtonRight.BackgroundImage = themeInfo.ButtonPackageTheme.ImgRight;
                                imageButtonRight.MouseMove += (_, __) => mouseDown(_, __);
                                imageButtonRight.MouseLeave += (_, __) => mouseLeave(_, __);
                                imageButtonRight.TabStop = false;
                                panel.Controls.Add(imageButtonRight);
                            }
                        }
                    }

                    // After the loop i equals the item count, so this runs for every group with
                    // more than four items.
                    if (i == packageGroupGoodses.Count && packageGroupGoodses.Count > 4)
                    {
                        // 35 x 1 spacer placed after the last item so AutoScroll extends past it;
                        // with six items it sits at 6 * 188 + 41 = 1169.
                        var imageButtonRightLast = new ImageButton();
                        imageButtonRightLast.Width = 35;
                        imageButtonRightLast.Height = 1;
                        imageButtonRightLast.Left = i * 188 + 10 + 31;
                        imageButtonRightLast.Top = 5;
                        packageGoods.Controls.Add(imageButtonRightLast);
                    }

                    // Added after the arrows, so the arrows stay in front of the strip.
                    panel.Controls.Add(packageGoods);
                }
            }
        }

        /// <summary>
        ///     显示后的操作
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Tip is shown only when optional groups may be chosen.
            lblGroupMaxTip.Visible = _unForeceGroupMaxCnt > 0;

            // Field was reset to -1 in the Load handler, so writing 0 now fills the label text.
            _ChooseUnFrcGrpCnt = 0;

            // Focus on OK so Enter confirms.
            btnOK.Focus();
        }

        /// <summary>
        ///     菜单品 + 按钮
        ///     动态生成的鼠标 +事件方
        /// </summary>
        private void PlusClick(object sender, EventArgs e)
        {
            // Sender is the + button; its Tag is the item template set at load.
            var linkbtn = sender as ImageButton;
            if (linkbtn != null)
            {
                var good = linkbtn.Tag as GoodTemp;
                // Limits are re-read from the service for the template's group; an unknown group
                // ignores the click.
                var packageGroup = _tradeProdBc.GetPackageGroup(good.CodeId);
                if (packageGroup == null)
                {
                    return;
                }
                // Matches on both goods id and group id, so the same goods in two groups is
                // counted separately.
                var goodtemp = _goodses.Find(v => v.Id == good.Id && v.CodeId == good.CodeId);


                // Total quantity already chosen in this group across all its items.
                var sum = Convert.ToInt32(_goodses.Where(x => x.CodeId == packageGroup.id).Sum(u => u.Quantity));

                // Only the maximum is enforced here; the minimum is checked on OK.
                int canChoosMaxCnt = packageGroup.total ?? packageGroup.quantityrequired;

                // At the cap nothing changes, count label included. Example: total 2 with 2 chosen
                // ignores the click.
                if (sum < canChoosMaxCnt)
                {
                    if (goodtemp != null)
                    {
                        goodtemp.Quantity = goodtemp.Quantity + 1;
                    }
                    else
                    {
                        // First pick of this item adds a copy of the template, which keeps the
                        // template's Quantity as its first count.
                        var goodsesTemp = JsonUtil.CopyToT(good, new GoodTemp()); //让菜单品口味类型之间不相互引响
                        goodsesTemp.IsPackageOptionalGroup = true;
                        // Each new selection line gets its own GUID as its local id; OK links it
                        // to the package through ParterRetailLocalId.
                        goodsesTemp.RetailLocalId = Guid.NewGuid().ToString();
                        _goodses.Add(goodsesTemp);
                    }
                }
                else
                {
                    return;
                }

                // Replaces a null GoodsSpecsList with an empty list on every selected line.
                foreach (GoodTemp userchoiceprod in _goodses)
                {
                    string userchoiceprodstr = userchoiceprod.ProdName;

                    if (userchoiceprod.GoodsSpecsList == null)
                    {
                        userchoiceprod.GoodsSpecsList = new List<GoodsSpec>();
                    }
                    if (userchoiceprod.GoodsSpecsList.Count > 0)
                    {
                        userchoiceprodstr += "口味.";
                        if (CurrUserLogin.Business == "5")
                        {
                            userchoiceprodstr += CurrUserLogin.CurrReadAllOpt.BussinessRemark + ".";
                        }
                        foreach (GoodsSpec spec in userchoiceprod.GoodsSpecsList)
                        {
                            userchoiceprodstr += spec.goodsspecdescription;
                        }
                    }
                }
                // Steps up the count label among the + button's siblings, matched by the name
                // "txtnum"; it moves in step with Quantity only because both change on the same
                // accepted click.
                foreach (Control c in linkbtn.Parent.Controls)
                {
                    if (c is MetroLabel)
                    {
                        var label = c as MetroLabel;
                        if ("txtnum".Equals(label.Name))
                        {
                            label.Text = (Convert.ToInt32(label.Text) + 1).ToString();
                        }
                    }
                }

                // Example: fixed group 7 and optional groups 9 and 12 in the selection give a
                // count of 2.
                var groupList = _goodses.GroupBy(g => g.CodeId);
                // Optional groups with selections: distinct group ids other than fixed groups' ids.
                _ChooseUnFrcGrpCnt = groupList.Count(g => !_goodsesForce.Any(f => f.CodeId == g.Key));
            }
        }

        /// <summary>
        ///     菜单品 - 按钮
        /// </summary>
        private void SubClick(object sender, EventArgs e)
        {
            var linkbtn = sender as ImageButton;
            if (linkbtn != null)
            {
                // Sender is the - button, whose Tag is the same template as +.
                var good = linkbtn.Tag as GoodTemp;
                try
                {
                    // A failure in this block, such as a Tag that is not a GoodTemp, is logged and
                    // the label update below still runs.
                    var goodtemp = _goodses.Find(p => p.Id == good.Id && p.CodeId == good.CodeId);
                    if (goodtemp != null)
                    {
                        // Quantity never goes below 0.
                        if (goodtemp.Quantity > 0)
                        {
                            goodtemp.Quantity = goodtemp.Quantity - 1;
                        }

                        // Lines at 0 are removed so the group drops out of the optional group
                        // count and the OK checks.
                        if (goodtemp.Quantity == 0)
                        {
                            _goodses.Remove(goodtemp);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("减可选组商品时出现异常", ex);
                }

                // Same step as in PlusClick: null GoodsSpecsList becomes an empty list.
                foreach (GoodTemp userchoiceprod in _goodses)
                {
                    string userchoiceprodstr = userchoiceprod.ProdName;

                    if (userchoiceprod.GoodsSpecsList == null)
                    {
                        userchoiceprod.GoodsSpecsList = new List<GoodsSpec>();
                    }
                    if (userchoiceprod.GoodsSpecsList.Count > 0)
                    {
                        userchoiceprodstr += "口味.";
                        if (CurrUserLogin.Business == "5")
                        {
                            userchoiceprodstr += CurrUserLogin.CurrReadAllOpt.BussinessRemark + ".";
                        }
                        foreach (GoodsSpec spec in userchoiceprod.GoodsSpecsList)
                        {
                            userchoiceprodstr += spec.goodsspecdescription;
                        }
                    }
                }
                // Count label steps down but not below 0, independently of the Quantity change
                // above.
                foreach (Control c in linkbtn.Parent.Controls)
                {
                    if (c is MetroLabel)
                    {
                        var label = c as MetroLabel;
                        if ("txtnum".Equals(label.Name))
                        {
                            if (Convert.ToInt32(label.Text) > 0)
                            {
                                label.Text = (Convert.ToInt32(label.Text) - 1).ToString();
                            }
                        }
                    }
                }
                // Recounts optional groups with a selection after the removal.
                var groupList = _goodses.GroupBy(g => g.CodeId);
                _ChooseUnFrcGrpCnt = groupList.Count(g => !_goodsesForce.Any(f => f.CodeId == g.Key));
            }
        }

        /// <summary>
        ///     菜单品 +- 按钮鼠标放下
        /// </summary>
        private void PlusOrSubMouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image for + or -, chosen by the button name.
            var b = sender as ImageButton;
            if (b.Name.Contains("plus"))
            {
                b.BackgroundImage = themeInfo.ButtonPackageTheme.ImgPlus_Move;
            }
            else
            {
                b.BackgroundImage = themeInfo.ButtonPackageTheme.ImgSub_Move;
            }
        }

        /// <summary>
        ///     菜单品 +- 鼠标弹起
        /// </summary>
        private void PlusOrSubMouseUp(object sender, MouseEventArgs e)
        {
            // Normal image restored on release.
            var b = sender as ImageButton;
            if (b.Name.Contains("plus"))
            {
                b.BackgroundImage = themeInfo.ButtonPackageTheme.ImgPlus;
            }
            else
            {
                b.BackgroundImage = themeInfo.ButtonPackageTheme.ImgSub;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Group limits are read again here rather than taken from the rows built at load.
            var groups = _tradeProdBc.GetPackageGroups(_packageTemp.Id);
            var groupList = _goodses.GroupBy(g => g.CodeId);

            // Example: maximum 1 with picks in two optional groups gives 2 > 1, so a message is
            // shown and nothing is returned.
            if (groupList.Count(g => !_goodsesForce.Any(f => f.CodeId == g.Key)) > _unForeceGroupMaxCnt)
            {
                WindowsControl.ShowTextWindows(this, "可选组已选数量超过最大可选数量");
                return;
            }

            // Only groups that appear in the selection are checked; a group with nothing chosen is
            // not tested against its minimum.
            foreach (var group in groupList)
            {
                var checkPackageGroup = groups.FindAll(x => x.id == group.Key).FirstOrDefault();

                // Fixed groups and ids not found in the fresh group list are skipped.
                if (checkPackageGroup != null && checkPackageGroup.quantityrequired != 0)
                {
                    // Same min and max rule as the row titles.
                    int min = checkPackageGroup.mintotal ?? checkPackageGroup.total ?? checkPackageGroup.quantityrequired;
                    int max = checkPackageGroup.total ?? checkPackageGroup.quantityrequired;

                    var packagecnt = 0;
                    if (_goodses.Find(x => x.CodeId == checkPackageGroup.id) != null)
                    {
                        packagecnt =
                        Convert.ToInt32(
                            _goodses.Where(x => x.CodeId == checkPackageGroup.id).Sum(u => u.Quantity));
                    }

                    // Example: min 2 with 1 chosen shows that one more is needed and keeps the
                    // dialog open.
                    if (packagecnt < min)
                    {
                        WindowsControl.ShowTextWindows(this, checkPackageGroup.groupname + "还需选" + (min - packagecnt) + "个");
                        return;
                    }

                    if (packagecnt > max)
                    {
                        WindowsControl.ShowTextWindows(this, checkPackageGroup.groupname + "超过最多可选数量");
                        return;
                    }
                }
            }

            // Same list object, so the changes below also change _goodses.
            _packageTemp.GoodTempsList = _goodses;

            foreach (var goodTemp in _packageTemp.GoodTempsList) //累加套餐菜单品的价格
            {
                // Turns the per-unit add-on into the line total before quantities are scaled: 2.00
                // with 3 chosen gives 6.00, added to the package SalePrice.
                goodTemp.AddPrice = goodTemp.AddPrice * goodTemp.Quantity;
                _packageTemp.SalePrice += goodTemp.AddPrice;
                // Ties the line to the package through the package's local id.
                goodTemp.ParterRetailLocalId = _packageTemp.RetailLocalId;//关联的父品项的条码

                // Finds the not-deleted group item for this goods in this group in the cached
                // options and takes its quantitynew.
                var packageQuanityNew = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.Where(g => g.goodsid == goodTemp.Id && !g.isdeleted && g.groupid == goodTemp.CodeId).FirstOrDefault().quantitynew;
                // A quantitynew of 0 leaves Quantity as chosen.
                if (packageQuanityNew != 0)
                {
                    // Fixed lines, the objects put in both lists at load, take quantitynew as is.
                    if (_goodsesForce != null && _goodsesForce.Contains(goodTemp))
                    {
                        goodTemp.Quantity = packageQuanityNew; //赋值为每个指定数量
                    }
                    else
                    {
                        // Chosen lines multiply: 2 chosen with quantitynew 3 gives 6.
                        packageQuanityNew = goodTemp.Quantity * packageQuanityNew;     //选择的商品数量*数量
                        goodTemp.Quantity = packageQuanityNew;
                    }
                }
            }
            // Lines left at quantity 0 are dropped from the result.
            _packageTemp.GoodTempsList.RemoveAll(x => x.Quantity == 0);
            // The caller reads the finished package from Tag after DialogResult.OK.
            Tag = _packageTemp;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before any focused button: Escape closes,
        /// Enter runs the OK checks.
        /// </summary>
        private void FrmNewPackageChoice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hover image for Cancel, wired to MouseEnter in the designer.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ((sender as ImageButton) as Control).BackgroundImage = themeInfo.ImgCancel_Move;
        }

        /// <summary>
        /// Normal Cancel image on leave.
        /// </summary>
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ((sender as ImageButton) as Control).BackgroundImage = themeInfo.ImgCancel;
        }

        /// <summary>
        /// Hover image for OK.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ((sender as ImageButton) as Control).BackgroundImage = themeInfo.ImgOk_Move;
        }

        /// <summary>
        /// Normal OK image on leave.
        /// </summary>
        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ((sender as ImageButton) as Control).BackgroundImage = themeInfo.ImgOk;
        }

        /// <summary>
        /// Runs the same OK step when Enter is released.
        /// </summary>
        private void FrmNewPackageChoice_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Non-default themes only: the package-group button theme is prepared first, then the
        /// background, colours and OK/Cancel images; the default theme keeps the designer's look.
        /// </summary>
        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                GetThemeOfSelf(themeInfo);
                BackgroundImage = themeInfo.BackImg;
                BackColor = themeInfo.BackColor;
                metroPanel1.BackColor = themeInfo.ContentBackColor;

                btnCancel.BackgroundImage = themeInfo.ImgCancel;
                btnOK.BackgroundImage = themeInfo.ImgOk;
            }
        }

        /// <summary>
        /// Hands the label-button theme and the theme colour to GetButtonPackageGroupTheme before
        /// SetTheme applies its images.
        /// </summary>
        private void GetThemeOfSelf(ComplexDialogTheme2 themeInfo)
        {
            themeInfo.ButtonLabelTheme.GetButtonPackageGroupTheme(themeInfo.ButtonLabelTheme, themeInfo.ThemeColor);
        }

        /// <summary>
        /// When disposing is true, walks the group rows built in the Load handler, disposing the
        /// controls inside row panels and then the rows, before the designer components and the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control item in metroPanel1.Controls)
                {
                    var p = item as Panel;
                    if (p != null)
                    {
                        foreach (var i in p.Controls)
                        {
                            (i as Control).Dispose();
                        }
                        p.Controls.Clear();
                    }
                    item.Dispose();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnOK = new belbebex.pos.ui.Controls.ImageButton();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroCameraViewPanel();
            this.lblGroupMaxTip = new System.Windows.Forms.Label();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnOK);
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 682);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(1024, 86);
            this.newBackGroundPanel3.TabIndex = 28;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版确定按钮默认;
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOK.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(551, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 62);
            this.btnOK.TabIndex = 28;
            this.btnOK.Tag = " ";
            this.btnOK.Text = "确定";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseSelectable = true;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOK.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(334, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(1024, 52);
            this.newBackGroundPanel1.TabIndex = 27;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(21, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(126, 25);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "套餐选择页面";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(1024, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroPanel1
            // 
            this.metroPanel1.AutoScroll = true;
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPanel1.Border = false;
            this.metroPanel1.BorderForeColor = System.Drawing.Color.Empty;
            this.metroPanel1.Borders = 5;
            this.metroPanel1.Location = new System.Drawing.Point(23, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.point = null;
            this.metroPanel1.Radiu = false;
            this.metroPanel1.Radius = 5;
            this.metroPanel1.SB_HORZ = false;
            this.metroPanel1.SB_VERT = false;
            this.metroPanel1.Shape = false;
            this.metroPanel1.ShapeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPanel1.ShapeForeColor = System.Drawing.Color.Red;
            this.metroPanel1.Shapes = 5;
            this.metroPanel1.Size = new System.Drawing.Size(977, 584);
            this.metroPanel1.TabIndex = 29;
            // 
            // lblGroupMaxTip
            // 
            this.lblGroupMaxTip.AutoSize = true;
            this.lblGroupMaxTip.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupMaxTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGroupMaxTip.ForeColor = System.Drawing.Color.White;
            this.lblGroupMaxTip.Location = new System.Drawing.Point(28, 650);
            this.lblGroupMaxTip.Name = "lblGroupMaxTip";
            this.lblGroupMaxTip.Size = new System.Drawing.Size(147, 21);
            this.lblGroupMaxTip.TabIndex = 30;
            this.lblGroupMaxTip.Text = "可选组最大可选0组";
            this.lblGroupMaxTip.Visible = false;
            // 
            // FrmNewPackageChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.lblGroupMaxTip);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewPackageChoice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewPackageChoice";
            this.Load += new System.EventHandler(this.FrmNewPackageChoice_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewPackageChoice_KeyDown);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Public, like btnOK and lbltitile, so code outside the form can reach them.
        /// </summary>
        public ImageButton btnCancel;
        public ImageButton btnOK;
        private NewBackGroundPanel newBackGroundPanel1;
        private NewBackGroundPanel newBackGroundPanel3;
        public MetroLabel lbltitile;
        private MoveFormLabel moveFormLabel1;
        /// <summary>
        /// Scrolling host for the group rows; its SB_VERT flag is set from the number of rows.
        /// </summary>
        private MetroCameraViewPanel metroPanel1;
        /// <summary>
        /// Tip under the rows; its text changes only through _ChooseUnFrcGrpCnt.
        /// </summary>
        private System.Windows.Forms.Label lblGroupMaxTip;
    }
}
