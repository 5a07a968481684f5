/*
 * Provides a rounded search-settings bar with two clickable labels: one shows the goods search
 * mode (exact or fuzzy) and the other the search field type, both read from the logged-in user's
 * cashier options in CurrUserLogin. Clicking or hovering over a label or its arrow button opens a
 * NewTopButtonViewMoreFunc popup just above it. Picking a popup option writes the new value into
 * the in-memory options, saves it through PosConfigBC, refreshes the label and raises
 * GoodsSearchBtnClick. Label text changes also raise SearchParamChanged, and resizing the type
 * label re-lays out the arrow button, the panel and the control's own width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.Helper;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.pos.extension;

namespace belbebex.pos.ui.UserControls
{
    public partial class GoodsSearchControls : ControlBase
    {
        /// <summary>
        /// True from the moment a popup is shown until one of its option buttons is clicked and the
        /// popup is disposed.
        /// </summary>
        private bool onPopForm = false;

        #region 属性
        private Color lblColor = Color.Black;

        [Description("lable字体颜色")]
        [Category("自定义")]
        public Color LblColor
        {
            // Set-only; the Paint handler later replaces both label colors based on FillColor.
            set
            {
                lblColor = value;
                lblGoodsSearch.ForeColor = lblColor;
                lblGoodsSearchType.ForeColor = lblColor;
            }
        }

        [Description("是否正在弹窗")]
        [Category("自定义")]
        public bool OnPopForm { get { return onPopForm; } }

        private Color txtFillColor = Color.FromArgb(61, 67, 71);
        [Description("填充色")]
        [Category("自定义")]
        public Color TxtFillColor
        {
            get { return txtFillColor; }
            // Ignored while the theme is active, because ResetTheme then supplies FillColor from
            // the theme.
            set
            {
                if (!isThemeTxt)
                {
                    txtFillColor = value;

                    this.FillColor = value;


                }
            }
        }
        private readonly Font txtFont = new Font("微软雅黑", 12F);
        [Description("字体")]
        [Category("自定义")]
        public Font TxtFont
        {
            get { return lblGoodsSearch.Font; }
            set
            {
                lblGoodsSearch.Font = value;
                lblGoodsSearchType.Font = value;
            }
        }
        [Description("文本框内容")]
        [Category("自定义")]
        public string TxtContent
        {
            get { return this.Text; }
            set
            {
                this.Text = value;

            }

        }

        private bool isThemeTxt = true;
        [Description("是否使用主题")]
        [Category("自定义")]
        public bool IsThemeTxt
        {
            get { return isThemeTxt; }
            set
            {
                isThemeTxt = value;
                ResetTheme();
            }
        }
        private ThemeColorEnum themeColor = ThemeColorEnum.default_;
        [Description("主题")]
        [Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get { return themeColor; }
            // The passed value is replaced by the logged-in user's saved theme when options are
            // loaded; any exception there is swallowed and the passed value is kept. The theme
            // object is rebuilt only when theming is on and either no theme exists yet or the
            // color actually changed.
            set
            {
                try
                {
                    if (CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = ThemeHelper.Str2ThemeColorEnum(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                catch
                {

                }
                if (isThemeTxt)
                {
                    if (themeInfo == null)
                    {
                        themeInfo = new TxtTheme(value, LabelType.Label_1);
                        themeColor = value;
                        ResetTheme();

                    }
                    else if (themeColor != value)
                    {
                        themeColor = value;
                        themeInfo = new TxtTheme(value, LabelType.Label_1);
                        ResetTheme();
                    }
                }
            }
        }
        #endregion

        private TxtTheme themeInfo;
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// The theme object is created here with the default color, so ResetTheme has colors to
        /// apply even before ThemeColor is set.
        /// </summary>
        public GoodsSearchControls()
        {
            InitializeComponent();
            _posConfigBc = new PosConfigBC();
            if (themeInfo == null)
            {
                themeInfo = new TxtTheme(themeColor, LabelType.Label_1);
            }
        }

        /// <summary>
        /// Maps the saved search-type code to its display text: codes 0 to 4 each have a fixed
        /// text, any other code gives an empty string, and missing options give a generic
        /// placeholder.
        /// </summary>
        private string GetSearchTypeStr()
        {
            if (CurrUserLogin.CurrReadAllOpt == null)
            {
                return "检索条件";
            }

            string str = "";
            switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType)
            {
                case 0:
                {
                    str = "综合检索";
                    break;
                }
                case 1:
                {
                    str = "名称";
                    break;
                }
                case 2:
                {
                    str = "条码";
                    break;
                }
                case 3:
                {
                    str = "助记码";
                    break;
                }
                case 4:
                {
                    str = "助记码-称重";
                    break;
                }
                default:
                {
                    break;
                }
            }
            return str;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams _CreateParams = base.CreateParams;
                // Clearing this style bit lets the control's own painting cover the areas of its
                // transparent child panel and labels.
                _CreateParams.Style &= ~0x2000000; // Turn off WS_CLIPCHILDREN
                return _CreateParams;
            }
        }

        /// <summary>
        /// Keeps the type arrow button right after the auto-sized type label and shrinks or grows
        /// the whole control to fit. For example, a label at Left 103 with Width 51 puts the button
        /// at 150, the panel width becomes 150 + 25 + 2 = 177 and the control width 179.
        /// </summary>
        private void lblGoodsSearchType_SizeChanged(object sender, EventArgs e)
        {
            this.btnSearchTypeDropDown.Left = this.lblGoodsSearchType.Left + this.lblGoodsSearchType.Width - 4;
            this.pnlSearch.Width = this.btnSearchTypeDropDown.Left + this.btnSearchTypeDropDown.Width + 2;
            this.Width = this.pnlSearch.Width + 2;
            if (this.GoodsSearchTypeSizeChanged != null)
            {
                GoodsSearchTypeSizeChanged(this, e);
            }
        }

        private void lblGoodsSearch_Paint(object sender, PaintEventArgs e)
        {
            if (CurrUserLogin.CurrReadAllOpt == null)
            {
                return;
            }
            // The text is refreshed on every paint, so it follows option changes made elsewhere,
            // and a changed text raises SearchParamChanged through the TextChanged handler.
            this.lblGoodsSearch.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 ? "精准查询" : "模糊查询";
        }

        private void lblGoodsSearchType_Paint(object sender, PaintEventArgs e)
        {
            this.lblGoodsSearchType.Text = GetSearchTypeStr();
        }

        /// <summary>
        /// Each call creates a new popup form with IsGoodSearch set, wiring its first two buttons
        /// to the exact and fuzzy handlers.
        /// </summary>
        private void ShowGoodsSearch()
        {
            NewTopButtonViewMoreFunc frm = new NewTopButtonViewMoreFunc();
            frm.IsGoodSearch = true;
            frm.Owner = this.FindForm();
            Point p = lblGoodsSearch.PointToScreen(Point.Empty);
            Point location = this.FindForm().PointToClient(p);
            // Places the popup above the label in the owner form's client coordinates. For
            // example, a label at client Y 500, a popup 120 high and a label Top of 6 give Y = 500
            // - 120 - 6 = 374.
            frm.Location = new Point(location.X, location.Y - frm.Height - lblGoodsSearch.Top);
            frm.btnAll.BtnClick += new EventHandler(JingQueClick);
            frm.btnName.BtnClick += new EventHandler(MoHuClick);
            onPopForm = true;
            frm.Show();
            frm.BringToFront();
        }

        private void JingQueClick(object sender, EventArgs e)
        {
            BtnEx btnEx = sender as BtnEx;
            if (btnEx != null)
            {
                // The clicked button's parent is the popup itself, so disposing it closes the
                // popup.
                btnEx.Parent.Dispose();
                onPopForm = false;
            }
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch = 1;
            // Persists the mode under the key CashierPageGoodsSearch as its integer text, so the
            // choice is kept beyond the in-memory options.
            _posConfigBc.SaveOpt("CashierPageGoodsSearch", CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch.ToString());

            this.lblGoodsSearch.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 ? "精准查询" : "模糊查询";

            if (GoodsSearchBtnClick != null)
            {
                GoodsSearchBtnClick(this, e);
            }
        }

        private void MoHuClick(object sender, EventArgs e)
        {
            BtnEx btnEx = sender as BtnEx;
            if (btnEx != null)
            {
                btnEx.Parent.Dispose();
                onPopForm = false;
            }
            // Same steps as JingQueClick but stores 0, which the labels show as fuzzy search.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch = 0;
            _posConfigBc.SaveOpt("CashierPageGoodsSearch", CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch.ToString());
            this.lblGoodsSearch.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearch == 1 ? "精准查询" : "模糊查询";

            if (GoodsSearchBtnClick != null)
            {
                GoodsSearchBtnClick(this, e);
            }
        }

        private void lblGoodsSearch_Click(object sender, EventArgs e)
        {
            ShowGoodsSearch();
        }

        private void btnSearchDropDown_Click(object sender, EventArgs e)
        {
            ShowGoodsSearch();
        }

        /// <summary>
        /// Hovering opens the popup as well, so a hover followed by a click creates two popups.
        /// </summary>
        private void btnSearchDropDown_MouseHover(object sender, EventArgs e)
        {
            ShowGoodsSearch();
        }

        /// <summary>
        /// All five option buttons share one handler, which tells them apart by their Tag.
        /// </summary>
        private void ShowGoodsSearchType()
        {
            NewTopButtonViewMoreFunc frm = new NewTopButtonViewMoreFunc();
            frm.Owner = this.FindForm();
            Point p = lblGoodsSearchType.PointToScreen(Point.Empty);
            Point location = this.FindForm().PointToClient(p);
            frm.Location = new Point(location.X, location.Y - frm.Height - lblGoodsSearchType.Top);
            frm.btnAll.BtnClick += new EventHandler(ViewMoreFuncClick);
            frm.btnName.BtnClick += new EventHandler(ViewMoreFuncClick);
            frm.btnBarcode.BtnClick += new EventHandler(ViewMoreFuncClick);
            frm.btnZJM.BtnClick += new EventHandler(ViewMoreFuncClick);
            frm.btnZJMW.BtnClick += new EventHandler(ViewMoreFuncClick);
            onPopForm = true;
            frm.Show();
            frm.BringToFront();
        }

        private void ViewMoreFuncClick(object sender, EventArgs e)
        {
            BtnEx btnEx = sender as BtnEx;
            // Each popup button's Tag must hold a search-type code as a string. Codes outside 0 to
            // 4 leave the type label empty.
            string searchType = btnEx.Tag as string;
            if (btnEx != null)
            {
                btnEx.Parent.Dispose();
                onPopForm = false;
            }
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType = searchType.Obj2Int(0);
            // Saved under CashierPageGoodsSearchType as its integer text, mirroring the
            // search-mode handlers.
            _posConfigBc.SaveOpt("CashierPageGoodsSearchType", CurrUserLogin.CurrReadAllOpt.PosOptPrm.CashierPageGoodsSearchType.ToString());
            this.lblGoodsSearchType.Text = GetSearchTypeStr();

            if (GoodsSearchBtnClick != null)
            {
                GoodsSearchBtnClick(this, e);
            }
        }

        private void lblGoodsSearchType_Click(object sender, EventArgs e)
        {
            ShowGoodsSearchType();
        }

        private void btnSearchTypeDropDown_Click(object sender, EventArgs e)
        {
            ShowGoodsSearchType();
        }

        private void btnSearchTypeDropDown_MouseHover(object sender, EventArgs e)
        {
            ShowGoodsSearchType();
        }
        /// <summary>
        ///当查询条件控件发生改变时触发
        /// </summary>
        [Description("查询条件改变触发的事件")]
        [Category("自定义")]
        public Action<object> SearchParamChanged;
        /// <summary>
        /// GoodsSearchTyped大小发生改变时触发
        /// </summary>
        [Description("GoodsSearchTyped大小发生改变的事件")]
        [Category("自定义")]
        public event EventHandler GoodsSearchTypeSizeChanged;
        /// <summary>
        /// 点击条件弹窗中选项是触发
        /// </summary>
        [Description("条件按钮点击事件")]
        [Category("自定义")]
        public event EventHandler GoodsSearchBtnClick;

        /// <summary>
        /// Centers the panel vertically. For example, height 42 and panel height 32 give rem 10 and
        /// Top 5. A difference of 1 or less pins the panel to the top.
        /// </summary>
        private void GoodsSearchControls_SizeChanged(object sender, EventArgs e)
        {
            int rem = this.Height - this.pnlSearch.Height;
            this.pnlSearch.Top = rem > 1 ? rem / 2 : 0;
        }

        private void GoodsSearchControls_Paint(object sender, PaintEventArgs e)
        {
            // These two dark fills get white label text and every other fill black. Since this
            // runs on each paint, the label colors track FillColor, including fills set by
            // ResetTheme.
            if (this.FillColor == Color.FromArgb(61, 67, 71) || this.FillColor == Color.FromArgb(51, 61, 75))
            {
                lblGoodsSearch.ForeColor = Color.White;
                lblGoodsSearchType.ForeColor = Color.White;
            }
            else
            {
                lblGoodsSearch.ForeColor = Color.Black;
                lblGoodsSearchType.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Passes the label itself, so subscribers can tell which of the two settings changed.
        /// </summary>
        private void lblGoodsSearch_TextChanged(object sender, EventArgs e)
        {
            if (SearchParamChanged != null)
            {
                SearchParamChanged(sender);
            }
        }

        private void lblGoodsSearchType_TextChanged(object sender, EventArgs e)
        {
            if (SearchParamChanged != null)
            {
                SearchParamChanged(sender);
            }
        }

        private void ResetTheme()
        {
            if (isThemeTxt)
            {
                if (themeInfo == null)
                {
                    themeInfo = new TxtTheme(themeColor, LabelType.Label_1);
                }
                // Redrawing is suspended while the four colors are applied, and released at the
                // end in every case, including when theming is off.
                ControlHelper.ForbidRedrawing(this, true);

                this.FillColor = themeInfo.BackColorInput;
                this.ForeColor = themeInfo.ForeColorInput;
                this.RectColor = themeInfo.BorderColorInput;
                this.BackColor = Color.Transparent;
            }
            ControlHelper.ForbidRedrawing(this, false);
        }
    }
}
