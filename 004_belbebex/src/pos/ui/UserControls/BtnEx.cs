/*
 * Draws a themed button from a label that fills the control (lbl) and a small corner badge label
 * (lblTips). Clicks and hover on lbl drive the checked state and swap fill colours, border and
 * images. These values come from a ButtonTheme built from _themeColor, btnType and btnImgType.
 * Each of those setters rebuilds themeInfo and calls ReSetTheme to repaint from it. Checked state
 * can act as a radio group across sibling BtnEx controls in the same parent. CtlName looks up the
 * logged-in user's shortcut list and appends the key text to the caption.
 */
namespace belbebex.pos.ui.UserControls
{
    [System.ComponentModel.DefaultEvent("BtnClick")]
    public class BtnEx : belbebex.pos.ui.UserControls.ControlBase
    {
        /// <summary>
        /// Rebuilt whenever ThemeColor, BtnType or BtnImgType changes; ReSetTheme, hover, leave and
        /// ResetTips all read colours and images from it.
        /// </summary>
        public belbebex.pos.ui.themes.ButtonTheme themeInfo;

        private System.Drawing.Color _btnBackColor = System.Drawing.Color.Transparent;

        private System.Drawing.Color _btnForeColor = System.Drawing.Color.White;

        /// <summary>
        /// Not applied to lbl at start; the label keeps the font from InitializeComponent until
        /// BtnFont or Font is assigned.
        /// </summary>
        private System.Drawing.Font _btnFont = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);

        /// <summary>
        /// Caption without the shortcut suffix, kept apart so CtlName can rebuild the label text
        /// without appending the key twice.
        /// </summary>
        private string _btnText;

        private string _ctlName;

        private System.ComponentModel.IContainer components = null;

        private bool _imgBtnTransFillColor = true;

        private System.Windows.Forms.ImageLayout _imgLayout = System.Windows.Forms.ImageLayout.Stretch;

        private bool _isChecked;

        private bool _isAllowChecked;

        private bool _isCheckedTips;

        private bool _isClickCancel = true;

        private bool _isRadioButton;

        private bool _isShowTips;

        private bool _isThemeButton = true;

        private System.Drawing.Color _tipsBackColor = System.Drawing.Color.Transparent;

        private System.Drawing.Color _tipsForeColor = System.Drawing.Color.White;

        private string _tipsText = "";

        /// <summary>
        /// Fill colour captured on the first hover of a non-theme button and restored on leave;
        /// Color.Empty means nothing has been captured yet.
        /// </summary>
        private System.Drawing.Color _color;

        /// <summary>
        /// Suffix shown after the caption; null or empty means no suffix.
        /// </summary>
        private string shortKeyString;

        private string _radioButtonGroup = "";

        private belbebex.pos.ui.ThemeColorEnum _themeColor;

        private belbebex.pos.ui.themes.BtnType btnType;

        private belbebex.pos.ui.themes.BtnImgType btnImgType;

        /// <summary>
        /// lbl covers the whole control, so it, not the control, receives the clicks and mouse
        /// enter/leave that drive the button.
        /// </summary>
        public System.Windows.Forms.Label lbl;

        /// <summary>
        /// Corner badge at (0,0), hidden until IsShowTips is set.
        /// </summary>
        private System.Windows.Forms.Label lblTips;

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("按钮字体颜色")]
        public virtual System.Drawing.Color BtnForeColor
        {
            get
            {
                return _btnForeColor;
            }
            set
            {
                _btnForeColor = value;
                // Theme buttons overwrite lbl.ForeColor again on hover, leave and ReSetTheme.
                lbl.ForeColor = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("按钮背景色")]
        public System.Drawing.Color BtnBackColor
        {
            get
            {
                return _btnBackColor;
            }
            set
            {
                _btnBackColor = value;
                this.BackColor = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("按钮字体")]
        public System.Drawing.Font BtnFont
        {
            get
            {
                return _btnFont;
            }
            set
            {
                _btnFont = value;
                lbl.Font = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("按钮文字")]
        public virtual string BtnText
        {
            get
            {
                return _btnText;
            }
            set
            {
                _btnText = value;
                // Example: caption "Pay" with suffix "F5" shows "Pay F5" on the label, while
                // BtnText still returns "Pay".
                if (!string.IsNullOrEmpty(shortKeyString))
                {
                    lbl.Text = value + " " + shortKeyString;
                    return;
                }
                lbl.Text = value;
            }
        }

        [System.ComponentModel.Category("自定义-角标")]
        [System.ComponentModel.Description("角标的选中状态")]
        public bool IsChecked_Tips
        {
            get
            {
                return _isCheckedTips;
            }
            set
            {
                // While the badge is hidden the assignment is dropped entirely, not stored for
                // later.
                if (_isShowTips)
                {
                    _isCheckedTips = value;
                    ResetTips();
                }
            }
        }

        [System.ComponentModel.Category("自定义-角标")]
        [System.ComponentModel.Description("角标文字")]
        public string TipsText
        {
            get
            {
                return _tipsText;
            }
            set
            {
                _tipsText = value;
                lblTips.Text = value;
            }
        }

        [System.ComponentModel.Category("自定义-角标")]
        [System.ComponentModel.Description("是否显示角标文字|图片")]
        public bool IsShowTips
        {
            get
            {
                return _isShowTips;
            }
            set
            {
                _isShowTips = value;
                lblTips.Visible = value;
                // Hiding the badge leaves its text, colours and image as they were.
                if (_isShowTips)
                {
                    ResetTips();
                }
            }
        }

        [System.ComponentModel.Category("自定义-角标")]
        [System.ComponentModel.Description("角标字体颜色")]
        public System.Drawing.Color TipsForeColor
        {
            get
            {
                return _tipsForeColor;
            }
            set
            {
                // Under the White theme any requested colour is replaced by black. The value
                // reaches lblTips only when ResetTips next runs.
                if (_themeColor == belbebex.pos.ui.ThemeColorEnum.White)
                {
                    value = System.Drawing.Color.Black;
                }
                _tipsForeColor = value;
            }
        }

        [System.ComponentModel.Category("自定义-角标")]
        [System.ComponentModel.Description("角标背景色")]
        public System.Drawing.Color TipsBackColor
        {
            get
            {
                return _tipsBackColor;
            }
            set
            {
                // Stored only; lblTips gets it on the next ResetTips call.
                _tipsBackColor = value;
            }
        }

        public BtnEx()
        {
            InitializeComponent();
            // The property is static, so this turns on cross-thread access checks for all controls
            // in the process.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            base.TabStop = false;
            // Name at this point is the one InitializeComponent assigned, so the caption becomes
            // that name until BtnText or Text is set.
            BtnText = base.Name;
            // Hover handlers are attached here; the click handlers are attached in
            // InitializeComponent.
            lbl.MouseEnter += new System.EventHandler(lbl_MouseEnter);
            lbl.MouseLeave += new System.EventHandler(lbl_MouseLeave);
            // Starting theme uses the Default colour and the enum default values of btnType and
            // btnImgType.
            themeInfo = new belbebex.pos.ui.themes.ButtonTheme(belbebex.pos.ui.ThemeColorEnum.Default, btnType, btnImgType);
        }

        /// <summary>
        /// Like Font, BackgroundImage and Text below, this forwards to lbl, so the control's own
        /// values are not what is shown.
        /// </summary>
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return lbl.ForeColor;
            }
            set
            {
                lbl.ForeColor = value;
            }
        }

        public override System.Drawing.Font Font
        {
            get
            {
                return lbl.Font;
            }
            set
            {
                lbl.Font = value;
            }
        }

        public override System.Drawing.Image BackgroundImage
        {
            get
            {
                // The null-conditional access returns null while lbl has not been created yet; the
                // layout getter then falls back to Stretch.
                return lbl?.BackgroundImage;
            }
            set
            {
                lbl.BackgroundImage = value;
            }
        }

        public override System.Windows.Forms.ImageLayout BackgroundImageLayout
        {
            get
            {
                return lbl?.BackgroundImageLayout ?? System.Windows.Forms.ImageLayout.Stretch;
            }
            set
            {
                lbl.BackgroundImageLayout = value;
            }
        }

        public override string Text
        {
            get
            {
                return lbl.Text;
            }
            set
            {
                // Unlike BtnText, this writes the label without appending the shortcut suffix.
                _btnText = value;
                lbl.Text = value;
            }
        }

        [System.ComponentModel.Category("自定义-快捷键")]
        [System.ComponentModel.Description("匹配快捷键的主键")]
        public string CtlName
        {
            get
            {
                return _ctlName;
            }
            set
            {
                // Null or empty names are ignored, keeping the previous name and suffix.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                _ctlName = value;
                // In the designer no user session is consulted and the caption is shown without a
                // key.
                if (belbebex.pos.ui.Theme.IsDesignMode(this))
                {
                    shortKeyString = "";
                    BtnText = _btnText;
                    return;
                }
                // The suffix is used only when user options are loaded and enable showing shortcut
                // keys. A name with no matching shortcut yields null, and BtnText then shows the
                // caption alone. Every occurrence of "Control" in the key text is shortened to
                // "Ctrl".
                if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null && belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
                {
                    shortKeyString = System.Linq.Enumerable.FirstOrDefault(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.ShortCuts, (belbebex.wpos.App.Components.ShortCutUtil x) => x.Name == value)?.KeyString;
                    if (shortKeyString != null && shortKeyString.Contains("Control"))
                    {
                        shortKeyString = shortKeyString.Replace("Control", "Ctrl");
                    }
                    BtnText = _btnText;
                    return;
                }
                shortKeyString = "";
                BtnText = _btnText;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("按钮类型")]
        public belbebex.pos.ui.themes.BtnType BtnType
        {
            get
            {
                return btnType;
            }
            set
            {
                // Unchanged values and non-theme buttons are ignored, so no theme is rebuilt.
                if (btnType == value || !_isThemeButton)
                {
                    return;
                }
                btnType = value;
                belbebex.pos.ui.ThemeColorEnum themeColor = _themeColor;
                if (belbebex.pos.ui.Theme.IsDesignMode(this))
                {
                    // In the designer a Normal button with no image type is turned into a Default
                    // image button with square corners.
                    if (BtnImgType == belbebex.pos.ui.themes.BtnImgType.None && btnType == belbebex.pos.ui.themes.BtnType.Normal)
                    {
                        btnType = belbebex.pos.ui.themes.BtnType.Img;
                        btnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
                        base.IsRadius = false;
                    }
                }
                else if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null && belbebex.pos.ui.themes.ThemeHelper.Str2ThemeColorEnum<string>(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor) != belbebex.pos.ui.ThemeColorEnum.Default)
                {
                    // When the configured theme colour is not Default, an Img request without an
                    // image type falls back to Normal.
                    if (value == belbebex.pos.ui.themes.BtnType.Img && btnImgType == belbebex.pos.ui.themes.BtnImgType.None)
                    {
                        btnType = belbebex.pos.ui.themes.BtnType.Normal;
                    }
                }
                else if (BtnImgType == belbebex.pos.ui.themes.BtnImgType.None && btnType == belbebex.pos.ui.themes.BtnType.Normal)
                {
                    // With no options loaded, or with the Default theme, the same Normal-to-image
                    // conversion as in the designer applies.
                    btnType = belbebex.pos.ui.themes.BtnType.Img;
                    btnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
                    base.IsRadius = false;
                }
                // themeColor holds the stored _themeColor at this point.
                themeInfo = new belbebex.pos.ui.themes.ButtonTheme(themeColor, btnType, btnImgType);
                ReSetTheme();
            }
        }

        [System.ComponentModel.Category("自定义-图片")]
        [System.ComponentModel.Description("图片按钮的类型")]
        public belbebex.pos.ui.themes.BtnImgType BtnImgType
        {
            get
            {
                return btnImgType;
            }
            set
            {
                if (value != btnImgType)
                {
                    btnImgType = value;
                    // Choosing Customize also forces the Img button type before the theme is
                    // rebuilt.
                    if (value == belbebex.pos.ui.themes.BtnImgType.Customize)
                    {
                        btnType = belbebex.pos.ui.themes.BtnType.Img;
                    }
                    themeInfo = new belbebex.pos.ui.themes.ButtonTheme(_themeColor, btnType, btnImgType);
                    ReSetTheme();
                }
            }
        }

        [System.ComponentModel.Category("自定义-图片")]
        [System.ComponentModel.Description("当按钮类型为img时，确定按钮的背景色是否使用透明色，默认为true,如果为false，则填充颜色")]
        public bool ImgBtn_TransFillColor
        {
            get
            {
                return _imgBtnTransFillColor;
            }
            set
            {
                _imgBtnTransFillColor = value;
                // Refresh only repaints; _imgLayout reaches lbl only when ReSetTheme runs.
                this.Refresh();
            }
        }

        [System.ComponentModel.Category("自定义-图片")]
        [System.ComponentModel.Description("图片按钮的背景图片显示方式")]
        public System.Windows.Forms.ImageLayout ImgLayout
        {
            get
            {
                return _imgLayout;
            }
            set
            {
                _imgLayout = value;
                this.Refresh();
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否受主题字段影响")]
        public bool IsThemeButton
        {
            get
            {
                return _isThemeButton;
            }
            set
            {
                // Takes effect on later setters and mouse events; the current look is not
                // reapplied.
                _isThemeButton = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("主题颜色")]
        public belbebex.pos.ui.ThemeColorEnum ThemeColor
        {
            get
            {
                return _themeColor;
            }
            set
            {
                // The incoming value is always discarded. Design mode uses Default, a loaded
                // session uses its configured theme colour, and otherwise Default is used.
                // Assigning any value therefore re-reads the theme from settings.
                if (belbebex.pos.ui.Theme.IsDesignMode(this))
                {
                    value = belbebex.pos.ui.ThemeColorEnum.Default;
                }
                else if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                {
                    value = belbebex.pos.ui.themes.ThemeHelper.Str2ThemeColorEnum<string>(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                }
                else
                {
                    value = belbebex.pos.ui.ThemeColorEnum.Default;
                }
                // Non-theme buttons keep their old _themeColor and theme.
                if (_isThemeButton)
                {
                    _themeColor = value;
                    themeInfo = new belbebex.pos.ui.themes.ButtonTheme(_themeColor, btnType, btnImgType);
                    ReSetTheme();
                }
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("单选按钮组组名（仅当IsRadioButton启用时可用）")]
        public string RadioButtonGroup
        {
            get
            {
                return _radioButtonGroup;
            }
            set
            {
                _radioButtonGroup = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否为单选按钮")]
        public bool IsRadioButton
        {
            get
            {
                return _isRadioButton;
            }
            set
            {
                _isRadioButton = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否处于选中状态")]
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // Ignored unless checking is allowed. Setting true goes through Checked, so radio
                // siblings are cleared as they are on a click.
                if (_isChecked != value && _isAllowChecked)
                {
                    if (value)
                    {
                        Checked();
                        return;
                    }
                    UnChecked();
                }
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("是否允许按钮在点击后被选中")]
        public bool IsAllowCheckd
        {
            get
            {
                return _isAllowChecked;
            }
            set
            {
                _isAllowChecked = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("选中状态，再次点击是否可以取消点击状态")]
        public bool IsClickCancel
        {
            get
            {
                return _isClickCancel;
            }
            set
            {
                _isClickCancel = value;
            }
        }

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("按钮点击事件")]
        public event System.EventHandler BtnClick;

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("鼠标效果生效时发生，需要和MouseEffected同时使用，否则无效")]
        public event System.EventHandler MouseEffecting;

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("鼠标效果结束时发生，需要和MouseEffecting同时使用，否则无效")]
        public event System.EventHandler MouseEffected;

        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("左上角提示 点击事件")]
        public event System.EventHandler TipsClick;

        private void lbl_MouseLeave(object sender, System.EventArgs e)
        {
            // Icon_Switch image buttons get no hover handling at all.
            if (btnType == belbebex.pos.ui.themes.BtnType.Img && btnImgType == belbebex.pos.ui.themes.BtnImgType.Icon_Switch)
            {
                return;
            }
            // When both custom events have handlers they replace the built-in hover look entirely.
            if (MouseEffecting != null && MouseEffected != null)
            {
                MouseEffected(this, e);
                return;
            }
            if (!_isThemeButton)
            {
                return;
            }
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
            // Checked or disabled buttons keep their current look, so the checked hover look is
            // not undone when the mouse leaves.
            if (control != null && control.Enabled && !_isChecked)
            {
                BtnMouseLeave();
            }
        }

        private void lbl_MouseEnter(object sender, System.EventArgs e)
        {
            if (btnType == belbebex.pos.ui.themes.BtnType.Img && btnImgType == belbebex.pos.ui.themes.BtnImgType.Icon_Switch)
            {
                return;
            }
            if (MouseEffecting != null && MouseEffected != null)
            {
                MouseEffecting(this, e);
                return;
            }
            if (!_isThemeButton)
            {
                return;
            }
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
            if (control != null && control.Enabled && !_isChecked)
            {
                BtnMouseEnter();
            }
        }

        private void ResetTips()
        {
            lblTips.Text = _tipsText;
            lblTips.ForeColor = _tipsForeColor;
            lblTips.BackColor = _tipsBackColor;
            // Badge images are used only when both exist; otherwise any previous badge image
            // stays.
            if (themeInfo.BackImgTips != null && themeInfo.BackImgTips_Checked != null)
            {
                lblTips.BackgroundImage = _isCheckedTips ? themeInfo.BackImgTips_Checked : themeInfo.BackImgTips;
                lblTips.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            }
        }

        private void Checked()
        {
            // Siblings in the same group are unchecked before this one is marked.
            if (IsRadioButton)
            {
                UnCheckedOtherRadioButtonByRadioButtonGroup(RadioButtonGroup);
            }
            _isChecked = true;
            base.IsShowRect = true;
            // The hover look applied here is what shows the checked state; the leave handler skips
            // checked buttons, so it persists.
            BtnMouseEnter();
        }

        private void UnChecked()
        {
            _isChecked = false;
            base.IsShowRect = false;
            BtnMouseLeave();
        }

        public void BtnMouseEnter()
        {
            // Image buttons with a transparent fill and a hover image only swap the image; colours
            // and border are left alone.
            if (BtnType == belbebex.pos.ui.themes.BtnType.Img && _imgBtnTransFillColor && themeInfo.BackImgBtn_Move != null)
            {
                lbl.BackgroundImage = themeInfo.BackImgBtn_Move;
                return;
            }
            // The border follows the base's IsAllowShowRect, overriding the true set by Checked.
            base.IsShowRect = base.IsAllowShowRect;
            if (_isThemeButton)
            {
                FillColor = themeInfo.BackColorBtn_Move;
                lbl.ForeColor = themeInfo.ForeColorBtn_Move;
                if (base.IsShowRect)
                {
                    if (btnType == belbebex.pos.ui.themes.BtnType.Category)
                    {
                        base.RectColor = themeInfo.BorderColorBtn_Move;
                        return;
                    }
                    base.RectColor = themeInfo.BorderColorBtn;
                }
            }
            else
            {
                // Captured once; later FillColor changes are not picked up. Example: a captured
                // (255,0,120,215) fill becomes (230,0,120,215) on hover.
                if (_color == System.Drawing.Color.Empty)
                {
                    _color = FillColor;
                }
                FillColor = System.Drawing.Color.FromArgb(230, _color);
            }
        }

        public void BtnMouseLeave()
        {
            if (BtnType == belbebex.pos.ui.themes.BtnType.Img && _imgBtnTransFillColor && themeInfo.BackImgBtn != null)
            {
                lbl.BackgroundImage = themeInfo.BackImgBtn;
                return;
            }
            base.IsShowRect = false;
            if (_isThemeButton)
            {
                FillColor = themeInfo.BackColorBtn;
                lbl.ForeColor = themeInfo.ForeColorBtn;
                // Category buttons keep a border at rest; other types lose it.
                if (btnType == belbebex.pos.ui.themes.BtnType.Category)
                {
                    base.RectColor = themeInfo.BorderColorBtn;
                    base.IsShowRect = true;
                }
            }
            else
            {
                FillColor = _color;
            }
        }

        private void UnCheckedOtherRadioButtonByRadioButtonGroup(string radioButtonGroup = "")
        {
            if (base.Parent == null)
            {
                return;
            }
            // Only direct siblings in the same Parent are scanned. Each one unchecked also raises
            // its BtnClick with null EventArgs so its handlers see the change.
            foreach (object control in base.Parent.Controls)
            {
                BtnEx btn = control as BtnEx;
                if (btn != null && btn._isAllowChecked && btn.IsRadioButton && string.Equals(btn.RadioButtonGroup, RadioButtonGroup) && btn.IsChecked && btn != this)
                {
                    btn.UnChecked();
                    btn.BtnClick?.Invoke(btn, null);
                }
            }
        }

        /// <summary>
        /// Wired to both Click and DoubleClick of lbl.
        /// </summary>
        private void lbl_MouseDown(object sender, System.EventArgs e)
        {
            // State changes before BtnClick is raised, so handlers read the new IsChecked. A
            // checked button with IsClickCancel false stays checked, but still raises BtnClick.
            if (_isChecked)
            {
                if (_isClickCancel)
                {
                    UnChecked();
                }
            }
            else if (_isAllowChecked)
            {
                Checked();
            }
            BtnClick?.Invoke(this, e);
        }

        private void ReSetTheme()
        {
            if (!_isThemeButton)
            {
                return;
            }
            // Base colours are applied first; image buttons then override the fill and image.
            FillColor = themeInfo.BackColorBtn;
            BtnForeColor = themeInfo.ForeColorBtn;
            base.RectColor = themeInfo.BorderColorBtn;
            if (btnType == belbebex.pos.ui.themes.BtnType.Img)
            {
                if (ImgBtn_TransFillColor)
                {
                    FillColor = System.Drawing.Color.Transparent;
                }
                // Without a theme image lbl keeps whatever image it already had.
                if (themeInfo.BackImgBtn != null)
                {
                    lbl.BackgroundImage = themeInfo.BackImgBtn;
                }
                lbl.BackgroundImageLayout = _imgLayout;
                return;
            }
            // Clearing the image stops a previous image from lingering after the type leaves Img.
            lbl.BackgroundImage = null;
        }

        private void lblTips_Click(object sender, System.EventArgs e)
        {
            // Every badge click toggles its checked state, swaps the badge image and then raises
            // TipsClick.
            _isCheckedTips = !_isCheckedTips;
            ResetTips();
            TipsClick?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblTips is added before lbl, which puts it on top in z-order. The badge therefore stays
        /// visible and clickable over the filling label.
        /// </summary>
        private void InitializeComponent()
        {
            lbl = new System.Windows.Forms.Label();
            lblTips = new System.Windows.Forms.Label();
            base.SuspendLayout();
            // 
            // lbl
            // 
            lbl.BackColor = System.Drawing.Color.Transparent;
            lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl.ForeColor = System.Drawing.Color.White;
            lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbl.Location = new System.Drawing.Point(0, 0);
            lbl.Name = "lbl";
            lbl.Size = new System.Drawing.Size(184, 60);
            lbl.TabIndex = 0;
            lbl.Text = "自定义按钮";
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbl.Click += new System.EventHandler(lbl_MouseDown);
            lbl.DoubleClick += new System.EventHandler(lbl_MouseDown);
            // 
            // lblTips
            // 
            lblTips.BackColor = System.Drawing.Color.Transparent;
            lblTips.Font = new System.Drawing.Font("微软雅黑", 10f);
            lblTips.ForeColor = System.Drawing.Color.Maroon;
            lblTips.Location = new System.Drawing.Point(0, 0);
            lblTips.Name = "lblTips";
            lblTips.Size = new System.Drawing.Size(25, 25);
            lblTips.TabIndex = 1;
            lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblTips.Visible = false;
            lblTips.Click += new System.EventHandler(lblTips_Click);
            // 
            // BtnEx
            // 
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            base.ConerRadius = 10;
            base.Controls.Add(lblTips);
            base.Controls.Add(lbl);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            base.Name = "BtnEx";
            base.Size = new System.Drawing.Size(184, 60);
            base.ResumeLayout(false);
        }
    }
}
