/*
 * A themed POS button made of a full-size text label, a corner tip label and a right-docked exit
 * picture, drawn on the rounded ControlBase surface. Clicking the label toggles an optional
 * checked state and then raises BtnClick. Radio buttons uncheck their checked siblings in the same
 * group under the same parent. BtnType, BtnImgType and ThemeColor each rebuild themeInfo and call
 * ReSetTheme, and the hover and check paths take their colours and images from that same
 * themeInfo. Shop options read through PosTrade.CurrUserLogin decide the theme colour and whether
 * shortcut key text is appended to the caption.
 */
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;
using PosTrade = belbebex.wpos.App.Components.PosTrade;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.pos.ui.UserControls
{
    [DefaultEvent("BtnClick")]
    public partial class VipBtnEx : ControlBase
    {
        /// <summary>
        /// Key used to look up this button's shortcut by name; set only through CtlName, which
        /// ignores null or empty values.
        /// </summary>
        private string _ctlName;
        /// <summary>
        /// Colours and images for the current theme, type and image type; replaced whole whenever
        /// one of those three changes, and read by every hover, check and tip refresh.
        /// </summary>
        public ButtonTheme themeInfo;
        /// <summary>
        /// Shortcut text appended after the caption by BtnText; empty or null means the caption is
        /// shown alone.
        /// </summary>
        private string shortKeyString;
        private BtnType btnType;
        private BtnImgType btnImgType;
        private ThemeColorEnum _themeColor;
        private bool _isRadioButton = false;
        private bool _isChecked = false;
        private bool _isAllowChecked = false;
        private string _btnText;

        private bool _imgBtnTransFillColor = true;
        private ImageLayout _imgLayout = ImageLayout.Stretch;
        private bool _isThemeButton = true;


        #region private field

        private string _radioButtonGroup = "";
        private int _exitWidth = 29;
        /// <summary>
        /// Fill colour captured on the first hover of a non-theme button, so leaving can restore it
        /// after entering dimmed it.
        /// </summary>
        private Color _color;
        private Color _btnBackColor = Color.Transparent;
        private Color _btnForeColor = Color.White;
        /// <summary>
        /// Kept only for the BtnFont getter; the designer gives the label its own font, so this
        /// value is not what is drawn until BtnFont is assigned.
        /// </summary>
        private Font _btnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);

        #endregion

        #region public Property

        /// <summary>
        /// Raised on hover instead of the built-in hover look, but only when MouseEffected also has
        /// a subscriber.
        /// </summary>
        [Description("鼠标效果生效时发生，需要和MouseEffected同时使用，否则无效"), Category("自定义")]
        public event EventHandler MouseEffecting;

        [Description("鼠标效果结束时发生，需要和MouseEffecting同时使用，否则无效")]
        [Category("自定义")]
        public event EventHandler MouseEffected;

        [Description("按钮点击事件"), Category("自定义")]
        public event EventHandler BtnClick;

        [Description("左上角提示 点击事件"), Category("自定义")]
        public event EventHandler TipsClick;

        [Description("会员登出 点击事件"), Category("自定义")]
        public event EventHandler VipExitClick;

        /// <summary>
        /// Colour and font are forwarded to the inner label, because that label fills the control
        /// and draws the caption.
        /// </summary>
        public override Color ForeColor
        {
            get { return lbl.ForeColor; }
            set { lbl.ForeColor = value; }
        }

        public override Font Font
        {
            get { return lbl.Font; }
            set { lbl.Font = value; }
        }

        /// <summary>
        /// 匹配快捷键的主键
        /// </summary>
        [Description("匹配快捷键的主键"), Category("自定义-快捷键")]
        public string CtlName
        {
            get { return _ctlName; }
            set
            {
                // A null or empty name is ignored, so the existing shortcut text and caption stay
                // as they were.
                if (!string.IsNullOrEmpty(value))
                {
                    _ctlName = value;
                    // In the designer there are no login options, so the shortcut is cleared and
                    // the caption is redrawn bare.
                    if (Theme.IsDesignMode(this))
                    {
                        shortKeyString = "";
                        BtnText = _btnText;
                        return;
                    }

                    // The shortcut is shown only when the shop options exist and ask for it;
                    // otherwise it is cleared. For example, a key string "Control+F5" becomes
                    // "Ctrl+F5", and the caption "Pay" is shown as "Pay Ctrl+F5".
                    if (PosTrade.CurrUserLogin.CurrReadAllOpt != null &&
                        PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
                    {
                        //快捷键也是根据名称查找的，还是循环一边吧
                        shortKeyString = PosTrade.CurrUserLogin.ShortCuts.FirstOrDefault(x => x.Name == value)?.KeyString;
                        if (shortKeyString != null && shortKeyString.Contains("Control"))
                        {
                            shortKeyString = shortKeyString.Replace("Control", "Ctrl");
                        }

                        // Setting BtnText to its own value re-renders the caption with the new
                        // shortcut suffix.
                        BtnText = _btnText;
                    }
                    else
                    {
                        shortKeyString = "";
                        BtnText = _btnText;
                    }
                }
            }
        }

        /// <summary>
        /// 按钮类型
        /// </summary>
        [Description("按钮类型"), Category("自定义")]
        public BtnType BtnType
        {
            get { return btnType; }
            set
            {
                // Assigning the current type again does nothing, so the theme is not rebuilt.
                if (btnType != value)
                {
                    // A non-theme button ignores type changes entirely, so btnType keeps its old
                    // value.
                    if (_isThemeButton == false)
                    {
                        return;
                    }
                    btnType = value;

                    ThemeColorEnum themeColorEnum = ThemeColorEnum.默认主题;

                    if (Theme.IsDesignMode(this))
                    {
                        // In the designer, a Normal button with the Default image type is turned
                        // into a borderless Img button.
                        if (BtnImgType == BtnImgType.Default && btnType == BtnType.Normal)
                        {
                            btnType = BtnType.Img;
                            btnImgType = BtnImgType.Default;
                            IsRadius = false;
                        }

                    }
                    else
                    {
                        // With a non-default shop theme, an Img request that has no custom image
                        // type falls back to Normal, and the shop colour is used to build the
                        // theme. With the default theme, the designer rule above applies instead.
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt != null &&
                            ThemeHelper.Str2ThemeColorEnum(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm
                                    .ThemeColor) != ThemeColorEnum.默认主题)
                        {
                            if (value == BtnType.Img && btnImgType == BtnImgType.Default)
                            {
                                btnType = BtnType.Normal;
                            }

                            // The theme for this button is built from the shop theme colour here.
                            themeColorEnum = ThemeHelper.Str2ThemeColorEnum(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm
                                    .ThemeColor);
                        }
                        else if (BtnImgType == BtnImgType.Default && btnType == BtnType.Normal)
                        {
                            btnType = BtnType.Img;
                            btnImgType = BtnImgType.Default;
                            IsRadius = false;
                        }
                    }

                    // The theme is built from the corrected btnType rather than the assigned
                    // value, so it matches what is actually drawn.
                    themeInfo = new ButtonTheme(themeColorEnum, btnType, btnImgType);
                    ReSetTheme();
                }
            }
        }

        /// <summary>
        /// 图片按钮的类型
        /// </summary>
        [Description("图片按钮的类型"), Category("自定义-图片")]
        public BtnImgType BtnImgType
        {
            get { return btnImgType; }
            set
            {
                if (value != btnImgType)
                {
                    btnImgType = value;
                    // Choosing Customize forces the Img type, because a custom image type only
                    // applies to image buttons.
                    if (value == BtnImgType.Customize)
                    {
                        btnType = BtnType.Img;
                    }
                    // Uses the cached _themeColor rather than the ThemeColor getter, so the colour
                    // last stored by the ThemeColor setter or getter is the one applied.
                    themeInfo = new ButtonTheme(_themeColor, btnType, btnImgType);
                    ReSetTheme();
                }
            }
        }

        /// <summary>
        /// 去掉默认的颜色，让背景图和按钮背景颜色区分开
        /// </summary>
        #region ImgBtn_TransFillColor
        [Description("当按钮类型为img时，确定按钮的背景色是否使用透明色，默认为true,如果为false，则填充颜色"), Category("自定义-图片")]
        public bool ImgBtn_TransFillColor
        {
            get { return _imgBtnTransFillColor; }
            set
            {
                _imgBtnTransFillColor = value;
                // Only repaints; the fill decision itself happens in ReSetTheme and on hover.
                Refresh();
            }
        }
        #endregion

        #region ImgLayout
        /// <summary>
        /// 图片的显示方式
        /// </summary>
        [Description("图片按钮的背景图片显示方式"), Category("自定义-图片")]
        public ImageLayout ImgLayout
        {
            get { return _imgLayout; }
            set
            {
                _imgLayout = value;
                Refresh();
            }
        }
        #endregion
        #region IsThemeButton
        /// <summary>
        /// 是否显示主题风格
        /// </summary>
        [Description("是否受主题字段影响"), Category("自定义")]
        public bool IsThemeButton
        {
            get { return _isThemeButton; }
            set { _isThemeButton = value; }
        }
        #endregion

        #region ThemeColor
        [Description("主题颜色"), Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get
            {
                // Every read refreshes the cached colour from the shop options when they exist.
                // Otherwise it returns the last stored value.
                if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                {
                    _themeColor =
                        ThemeHelper.Str2ThemeColorEnum(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                }

                return _themeColor;
            }
            set
            {
                try
                {
                    // When shop options exist, their colour replaces whatever value was assigned,
                    // so the designer or caller value only counts before login options are loaded.
                    if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = ThemeHelper.Str2ThemeColorEnum(
                            PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                catch
                {
                }

                // A non-theme button keeps its old colour and theme.
                if (_isThemeButton == false)
                {
                    return;
                }

                _themeColor = value;
                themeInfo = new ButtonTheme(_themeColor, btnType, btnImgType);
                ReSetTheme();
            }
        }
        #endregion

        #region RadioButtonGroup
        /// <summary>
        /// 单选按钮组，指定同一组的单选按钮的组名要相同
        /// </summary>
        [Description("单选按钮组组名（仅当IsRadioButton启用时可用）"), Category("自定义")]
        public string RadioButtonGroup
        {
            get { return _radioButtonGroup; }
            set
            {
                _radioButtonGroup = value;
            }
        }
        #endregion


        #region IsRadioButton
        /// <summary>
        /// 是否为单选按钮（单选按钮组内只能有一个按钮处于选中状态）
        /// </summary>
        [Description("是否为单选按钮"), Category("自定义")]
        public bool IsRadioButton
        {
            get { return _isRadioButton; }
            set { _isRadioButton = value; }
        }
        #endregion

        #region IsChecked
        /// <summary>
        /// 是否处于选中状态
        /// </summary>
        [Description("是否处于选中状态"), Category("自定义")]
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // The assignment is ignored unless checking is allowed, and it does nothing when
                // the state is already equal. Checking goes through Checked, so a radio button
                // also clears its group.
                if (_isChecked != value && _isAllowChecked)
                {
                    if (value)
                    {
                        Checked();
                    }
                    else
                    {
                        UnChecked();
                    }
                }
            }
        }
        #endregion

        #region ExitWidth
        /// <summary>
        /// 会员登出图标所占的宽度
        /// </summary>
        [Description("是否处于选中状态"), Category("自定义")]
        public int ExitWidth
        {
            get { return _exitWidth; }
            set
            {
                _exitWidth = value;
                SetLblSize();
            }
        }
        #endregion
        #region IsAllowChecked
        /// <summary>
        /// 是否允许按钮在点击后被选中
        /// </summary>
        [Description("是否允许按钮在点击后被选中"), Category("自定义")]
        public bool IsAllowCheckd
        {
            get { return _isAllowChecked; }
            set { _isAllowChecked = value; }
        }
        #endregion

        /// <summary>
        /// When true, clicking a checked button unchecks it; when false, it stays checked and the
        /// click is still raised.
        /// </summary>
        private bool _isClickCancel = true;
        /// <summary>
        /// 选中状态，再次点击是否可以取消点击状态
        /// </summary>
        [Description("选中状态，再次点击是否可以取消点击状态"), Category("自定义")]
        public bool IsClickCancel
        {
            get { return _isClickCancel; }
            set { _isClickCancel = value; }
        }
        #region BtnBackColor
        /// <summary>
        /// 按钮背景色
        /// </summary>
        [Description("按钮背景色"), Category("自定义")]
        public Color BtnBackColor
        {
            get { return _btnBackColor; }
            set
            {
                _btnBackColor = value;
                // Also sets the control's own BackColor, so both values stay equal.
                BackColor = value;
            }
        }
        #endregion

        #region BtnForeColor
        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [Description("按钮字体颜色"), Category("自定义")]
        public virtual Color BtnForeColor
        {
            get { return _btnForeColor; }
            set
            {
                _btnForeColor = value;
                lbl.ForeColor = value;
            }
        }
        #endregion

        #region BtnFont
        /// <summary>
        /// 按钮字体
        /// </summary>

        [Description("按钮字体"), Category("自定义")]
        public Font BtnFont
        {
            get { return _btnFont; }
            set
            {
                _btnFont = value;
                lbl.Font = value;
            }
        }
        #endregion

        #region BtnText
        /// <summary>
        /// 按钮文字
        /// </summary>
        [Description("按钮文字"), Category("自定义")]
        public virtual string BtnText
        {
            get { return _btnText; }
            set
            {
                _btnText = value;

                // The exit picture is shown for every caption except "录入会员"; toggling it raises
                // VisibleChanged, which resizes the label.
                picExit.Visible = value != "录入会员";

                // The stored text stays without the shortcut so it can be re-rendered when CtlName
                // changes.
                if (!string.IsNullOrEmpty(shortKeyString))
                {
                    lbl.Text = value + " " + shortKeyString;
                }
                else
                    lbl.Text = value;
            }
        }
        #endregion

        #region IsChecked_Tips
        private bool _isCheckedTips = false;
        /// <summary>
        /// 角标的选中状态
        /// </summary>
        [Description("角标的选中状态"), Category("自定义-角标")]
        public bool IsChecked_Tips
        {
            get { return _isCheckedTips; }
            set
            {
                // Ignored while tips are hidden, so the tip state cannot change behind an
                // invisible tip.
                if (_isShowTips)
                {
                    _isCheckedTips = value;
                    ResetTips();
                }
            }
        }
        #endregion
        #region TipsText
        private string _tipsText = "";
        /// <summary>
        /// 角标文字
        /// </summary>
        [Description("角标文字"), Category("自定义-角标")]
        public string TipsText
        {
            get
            {

                return _tipsText;
            }
            set
            {
                // Updates the label at once; ResetTips writes the same text again on each refresh.
                _tipsText = value;
                lblTips.Text = value;
            }
        }
        #endregion
        #region IsShowTips
        private bool _isShowTips = false;
        /// <summary>
        /// 是否显示角标文字|图片
        /// </summary>
        [Description("是否显示角标文字|图片"), Category("自定义-角标")]
        public bool IsShowTips
        {
            get { return _isShowTips; }
            set
            {
                _isShowTips = value;
                // Showing tips re-applies text, colours and images, because they may have changed
                // while the tip was hidden.
                lblTips.Visible = value;
                if (_isShowTips)
                {
                    ResetTips();
                }
            }
        }
        #endregion
        #region TipsForeColor
        private Color _tipsForeColor = Color.White;
        /// <summary>
        /// 角标字体颜色，白色主题下固定为黑色
        /// </summary>
        [Description("角标字体颜色"), Category("自定义-角标")]
        public Color TipsForeColor
        {
            get { return _tipsForeColor; }
            set
            {
                // Under the white theme the tip colour is always stored as black. It reaches the
                // label only on the next ResetTips.
                if (_themeColor == ThemeColorEnum.白色主题)
                {
                    value = Color.Black;
                }
                _tipsForeColor = value;
            }
        }
        #endregion
        #region TipsBackColor
        private Color _tipsBackColor = Color.Transparent;
        /// <summary>
        /// 角标背景色
        /// </summary>
        [Description("角标背景色"), Category("自定义-角标")]
        public Color TipsBackColor
        {
            get { return _tipsBackColor; }
            // Like the tip foreground, this is applied only when ResetTips runs.
            set { _tipsBackColor = value; }
        }
        #endregion
        #endregion

        public VipBtnEx()
        {
            InitializeComponent();

            // This static flag makes cross-thread access to any control throw while a debugger is
            // attached, not only for this button.
            CheckForIllegalCrossThreadCalls = true;

            TabStop = false;

            // The control name is the first caption. Setting it also runs the exit-picture
            // visibility rule.
            BtnText = Name;

            // The label and the exit picture share the same hover handlers because together they
            // cover the control's surface.
            lbl.MouseEnter += lbl_MouseEnter;
            lbl.MouseLeave += lbl_MouseLeave;
            picExit.MouseEnter += lbl_MouseEnter;
            picExit.MouseLeave += lbl_MouseLeave;

            // Starts from the default theme colour. The ThemeColor getter then reads the shop
            // colour, and a white theme swaps in the other exit icon.
            themeInfo = new ButtonTheme(ThemeColorEnum.默认主题, btnType, btnImgType);
            if (ThemeColor == ThemeColorEnum.白色主题)
                this.picExit.Image = global::belbebex.wpos.Properties.Resources.vipExit;
        }

        #region lbl_MouseLeave
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            // Icon_Switch image buttons have no hover effect at all.
            if (btnType == BtnType.Img && btnImgType == BtnImgType.Icon_Switch)
            {
                return;
            }

            // Both custom mouse events must be subscribed; then they replace the built-in hover
            // look.
            if (MouseEffecting != null && MouseEffected != null)
            {
                MouseEffected(this, e);
                return;
            }

            if (_isThemeButton == false)
            {
                return;
            }

            var tmp = sender as Control;
            // A checked button keeps its highlighted look, and disabled parts do not react.
            if (tmp != null && tmp.Enabled && !_isChecked)
            {
                BtnMouseLeave();
            }

        }
        #endregion

        #region lbl_MouseEnter
        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            if (btnType == BtnType.Img && btnImgType == BtnImgType.Icon_Switch)
            {
                return;
            }

            if (MouseEffecting != null && MouseEffected != null)
            {
                MouseEffecting(this, e);
                return;
            }

            if (_isThemeButton == false)
            {
                return;
            }
            var tmp = sender as Control;
            if (tmp != null && tmp.Enabled && !_isChecked)
            {
                BtnMouseEnter();
            }

        }
        #endregion

        #region ResetTips
        // 重置角标
        private void ResetTips()
        {
            lblTips.Text = _tipsText;
            lblTips.ForeColor = _tipsForeColor;
            lblTips.BackColor = _tipsBackColor;
            // Tip images are applied only when both the normal and the checked image exist, so a
            // partial theme leaves the background image unchanged.
            if (themeInfo.BackImgTips != null &&
                themeInfo.BackImgTips_Checked != null)
            {
                lblTips.BackgroundImage = _isCheckedTips ? themeInfo.BackImgTips_Checked : themeInfo.BackImgTips;
                lblTips.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
        #endregion

        #region Checked
        private void Checked()
        {
            // Siblings are cleared before this button is marked, so at most one button in the
            // group is checked under this parent.
            if (IsRadioButton)
            {
                //如果是单选按钮，则单选按钮组中其他单选按钮被选中状态都取消（相当于自动调用UnChecked）
                UnCheckedOtherRadioButtonByRadioButtonGroup(RadioButtonGroup);
            }

            _isChecked = true;
            // The border is turned on before BtnMouseEnter, which then resets it from
            // IsAllowShowRect.
            IsShowRect = true;
            BtnMouseEnter();
        }
        #endregion

        #region UnChecked
        private void UnChecked()
        {
            _isChecked = false;
            IsShowRect = false;
            BtnMouseLeave();
        }
        #endregion

        #region BtnMouseEnter

        /// <summary>
        /// For image buttons with a transparent fill and a hover image, only the background image
        /// changes. Every other case recolours fill, text and border.
        /// </summary>
        public void BtnMouseEnter()
        {
            if (BtnType == BtnType.Img)
            {
                if (_imgBtnTransFillColor && themeInfo.BackImgBtn_Move != null)
                {
                    this.BackgroundImage = themeInfo.BackImgBtn_Move;
                    return;
                }
            }

            IsShowRect = IsAllowShowRect;

            if (_isThemeButton)
            {
                FillColor = themeInfo.BackColorBtn_Move;
                lbl.ForeColor = themeInfo.ForeColorBtn_Move;
                if (IsShowRect)
                {
                    // On hover only Category buttons take the hover border colour. The listed
                    // types keep their border, and any other type gets the normal border colour.
                    switch (btnType)
                    {
                        case BtnType.Category:
                            RectColor = themeInfo.BorderColorBtn_Move;
                            break;
                        case BtnType.Normal:
                        case BtnType.Label:
                        case BtnType.Confirm:
                        case BtnType.Img:
                        case BtnType.Keyboard:
                        case BtnType.Menu_1:
                        case BtnType.Keyboard_2:
                            break;
                        default:
                            RectColor = themeInfo.BorderColorBtn;
                            break;
                    }
                }
            }
            else
            {
                // Non-theme buttons dim their original fill: with a fill of (0,120,215), hovering
                // draws alpha 230 over the same RGB. The first hover stores that original fill.
                if (_color == Color.Empty)
                {
                    _color = FillColor;
                }
                FillColor = Color.FromArgb(230, _color);
            }
        }
        #endregion

        #region BtnMouseLeave

        public void BtnMouseLeave()
        {
            if (BtnType == BtnType.Img)
            {
                if (_imgBtnTransFillColor && themeInfo.BackImgBtn != null)
                {
                    this.BackgroundImage = themeInfo.BackImgBtn;
                    return;
                }
            }
            // The border is hidden at rest except on Category buttons, which always show the
            // normal border.
            IsShowRect = false;

            if (_isThemeButton)
            {
                FillColor = themeInfo.BackColorBtn;
                lbl.ForeColor = themeInfo.ForeColorBtn;

                if (btnType == BtnType.Category)
                {
                    RectColor = themeInfo.BorderColorBtn;
                    IsShowRect = true;
                }
            }
            else
            {
                FillColor = _color;
            }
        }
        #endregion

        #region UnCheckOtherRadioButtonByRadioButtonGroup
        /// <summary>
        /// 取消处于选中状态的其他单选按钮的选中状态（相当于自动调用UnChecked）
        /// </summary>
        /// <param name="radioButtonGroup"></param>
        private void UnCheckedOtherRadioButtonByRadioButtonGroup(string radioButtonGroup = "")
        {
            // Only direct children of the same parent are searched. Each checked sibling in the
            // same group is unchecked and its BtnClick is raised with null event args.
            foreach (var c in this.Parent.Controls)
            {
                if (c is VipBtnEx)
                {
                    VipBtnEx btnTmp = c as VipBtnEx;
                    if (btnTmp != null && btnTmp._isAllowChecked && btnTmp.IsRadioButton && btnTmp.RadioButtonGroup.Equals(RadioButtonGroup)
                        && btnTmp.IsChecked && btnTmp != this)
                    {
                        btnTmp.UnChecked();
                        if (btnTmp.BtnClick != null)
                        {
                            btnTmp.BtnClick(btnTmp, null);
                        }
                    }
                }
            }
        }
        #endregion

        private void lbl_MouseDown(object sender, EventArgs e)
        {
            // The checked state changes before BtnClick is raised, so handlers read the new
            // IsChecked.
            if (_isChecked) //当前处于选中状态
            {
                if (_isClickCancel)
                {
                    UnChecked();
                }
            }
            else //当前处于非选中状态
            {
                if (_isAllowChecked)
                {
                    Checked();
                }
            }

            if (BtnClick != null) BtnClick(this, e);
        }

        #region ReSetTheme
        private void ReSetTheme()
        {
            if (_isThemeButton == false)
            {
                return;
            }
            // The fill is set first, then image buttons may override it with transparency. Text
            // colour goes through BtnForeColor so the stored value and the label stay equal.
            FillColor = themeInfo.BackColorBtn;

            {
                BtnForeColor = themeInfo.ForeColorBtn;
                RectColor = themeInfo.BorderColorBtn;
            }
            if (btnType == BtnType.Img)
            {
                if (ImgBtn_TransFillColor)
                {
                    FillColor = Color.Transparent;
                }
                if (themeInfo.BackImgBtn != null)
                {
                    this.BackgroundImage = themeInfo.BackImgBtn;
                }
                // The layout is applied even when no image was set, and non-image buttons drop any
                // background image.
                this.BackgroundImageLayout = _imgLayout;
            }
            else
            {
                BackgroundImage = null;
            }

        }
        #endregion

        #region lblTips_Click
        private void lblTips_Click(object sender, EventArgs e)
        {
            // A click on the tip toggles its checked look even when IsChecked_Tips would refuse a
            // change, then raises TipsClick.
            _isCheckedTips = !_isCheckedTips;
            ResetTips();
            if (TipsClick != null)
                TipsClick(this, e);
        }
        #endregion

        private void picExit_Click(object sender, EventArgs e)
        {
            if (this.VipExitClick != null) VipExitClick(this, e);
        }

        private void VipBtnEx_SizeChanged(object sender, EventArgs e)
        {
            this.SetLblSize();
        }

        private void picExit_VisibleChanged(object sender, EventArgs e)
        {
            this.SetLblSize();
        }

        /// <summary>
        /// The label takes the width not used by the exit picture: a width of 184 with a visible
        /// 29-wide exit gives 155. A result below zero is clamped to 0.
        /// </summary>
        private void SetLblSize()
        {
            int lblw = this.picExit.Visible ? this.Width - this.ExitWidth : this.Width;
            if (lblw < 0)
            {
                lblw = 0;
            }
            lbl.Width = lblw;
        }

    }
}
