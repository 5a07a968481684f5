/*
 * Builds a composite WinForms button: a caption label, a corner badge label and an embedded BtnEx
 * captioned "重打". A click on the caption may toggle the checked state, then raises BtnClick. Mouse
 * enter and leave on the caption, and on the embedded button's own label, either raise
 * MouseEffecting/MouseEffected or restyle the hover look. The BtnType, BtnImgType and ThemeColor
 * setters build a ButtonTheme, partly from the logged-in user's options, into themeInfo.
 * ReSetTheme and the hover methods then read themeInfo, so a theme setter must run before hover
 * styling on a theme button. Checking a radio-style button unchecks checked siblings in the same
 * group under the same parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components;
using PosTrade = belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.themes;
using belbebex.pos.ui;

namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// Double-clicking the control in the designer creates a BtnClick handler rather than a Click
    /// handler.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class ReprintTableBtn : ControlBase
    {
        /// <summary>
        /// Replaced as a whole, never edited, by the theme setters; ReSetTheme, ResetTips and the
        /// hover methods read colors and images from it.
        /// </summary>
        public ButtonTheme themeInfo;

        #region 变量
        /// <summary>
        /// Lookup key for the shortcut list; set only through CtlName, which ignores null or empty
        /// values.
        /// </summary>
        private string ctlName;
        /// <summary>
        /// Shortcut text shown after the caption, with "Control" rewritten to "Ctrl"; null or empty
        /// means no suffix.
        /// </summary>
        private string shortKeyString;
        private BtnType btnType;
        private BtnImgType btnImgType;
        private ThemeColorEnum themeColor;

        private bool _isRadioButton = false;
        private bool _isChecked = false;
        private bool isAllowCheckd = false;
        /// <summary>
        /// 选中状态下再次点击是否取消选中
        /// </summary>
        private bool isClickCancel = true;
        private bool isThemeButton = true;
        /// <summary>
        /// Fill color saved on the first hover of a non-theme button so that leaving can restore
        /// it; Color.Empty means nothing has been saved yet.
        /// </summary>
        private Color m_color;

        /// <summary>
        /// Caption without the shortcut suffix, kept so the label text can be rebuilt when the
        /// shortcut changes.
        /// </summary>
        private string _btnText;
        private Color _btnBackColor = Color.Transparent;
        private Color _btnForeColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// BtnFont returns this font until BtnFont is set; the caption's starting font comes from
        /// InitializeComponent.
        /// </summary>
        private Font _btnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        #endregion

        #region 控件
        private IContainer components = null;
        /// <summary>
        /// Public so callers can reach the caption label directly; every text, font and color
        /// override below is routed to it.
        /// </summary>
        public Label lbl;
        private Label lblTips;
        public BtnEx btnPrint;
        #endregion

        #region 角标"
        /// <summary>
        /// Picks between the theme's two badge images in ResetTips.
        /// </summary>
        private bool isChecked_Tips;
        private bool isShowTips;
        private string tipsText = "";
        private Color tipsForeColor = Color.FromArgb(255, 255, 255);
        private Color tipsBackColor = Color.Transparent;
        #endregion

        #region 图片按钮
        /// <summary>
        /// 图片按钮 背景是否用透明色,不透明时可填充FillColor
        /// 可处理背景色丢失的问题，当背景透明时可以正常显示FillColor。目的是制作不同颜色的图片按钮
        /// </summary>
        private bool imgBtn_TransFillColor = true;
        /// <summary>
        /// Applied to the caption's background image by ReSetTheme for Img buttons.
        /// </summary>
        private ImageLayout imgLayout = ImageLayout.Stretch;
        #endregion


        public ReprintTableBtn()
            : base()
        {
            InitializeComponent();
            this.TabStop = false;

            // Name is "ReprintTableBtn" by this point, set in InitializeComponent, so the caption
            // starts as the control name until BtnText is set. shortKeyString is still null, so no
            // suffix is added.
            this.BtnText = this.Name;
            lbl.MouseEnter += lbl_MouseEnter;
            lbl.MouseLeave += lbl_MouseLeave;
            // Removing before adding keeps each handler attached to the embedded button's label
            // exactly once, so hovering over it styles this whole control.
            btnPrint.lbl.MouseEnter -= lbl_MouseEnter;
            btnPrint.lbl.MouseEnter += lbl_MouseEnter;
            btnPrint.lbl.MouseLeave -= lbl_MouseLeave;
            btnPrint.lbl.MouseLeave += lbl_MouseLeave;
        }

        #region 自定义事件
        [Category("自定义")]
        [Description("按钮点击事件")]
        public event EventHandler BtnClick;

        [Category("自定义")]
        [Description("鼠标效果生效时发生，需要和MouseEffected同时使用，否则无效")]//MouseEffecting 有自定义的MouseEnter和MouseLeave 否就直接触发MouseEnter和MouseLeave/不用响应MouseEnter和MouseLeave事件
        public event EventHandler MouseEffecting;

        [Category("自定义")]
        [Description("鼠标效果结束时发生，需要和MouseEffecting同时使用，否则无效")]
        public event EventHandler MouseEffected;
        #endregion
        #region 继承控件公开属性
        /// <summary>
        /// Text color and font are forwarded to the caption label, so setting them styles the text
        /// rather than the container.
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

        public override Image BackgroundImage
        {
            get
            {
                // lbl is null until InitializeComponent runs, so the getter falls back instead of
                // throwing.
                if (lbl != null)
                {
                    return lbl.BackgroundImage;
                }
                return null;
            }
            set
            {
                lbl.BackgroundImage = value;
            }
        }

        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                if (lbl != null)
                {
                    return lbl.BackgroundImageLayout;
                }
                else
                {
                    return ImageLayout.Stretch;
                }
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
                // Records the bare caption but writes the label without the shortcut suffix that
                // BtnText would append.
                this._btnText = value;
                lbl.Text = value;
            }
        }
        #endregion

        #region 公共属性
        [Category("自定义-快捷键")]
        [Description("匹配快捷键的主键")]
        public string CtlName
        {
            get
            {
                return ctlName;
            }
            // A null or empty value is ignored and the previous key is kept. Otherwise the first
            // shortcut whose Name matches supplies the suffix. For example, a KeyString of
            // "Control+P" becomes "Ctrl+P" and the caption "Pay" is shown as "Pay Ctrl+P". Any
            // exception in the lookup is swallowed, leaving the caption as it was.
            set
            {
                try
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        ctlName = value;
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt != null && PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
                        {
                            shortKeyString = PosTrade.CurrUserLogin.ShortCuts.FirstOrDefault(x => x.Name == value).KeyString;
                            if (shortKeyString != null && shortKeyString.Contains("Control"))
                            {
                                shortKeyString = shortKeyString.Replace("Control", "Ctrl");
                            }
                            BtnText = _btnText;
                        }
                        else
                        {
                            // With shortcut display off, or no options loaded, the suffix is
                            // cleared and the bare caption is shown again.
                            shortKeyString = "";
                            BtnText = _btnText;
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 按钮类型
        /// </summary>
        [Category("自定义")]
        [Description("按钮类型")]
        public BtnType BtnType
        {
            get
            {
                return btnType;
            }
            set
            {
                // On a non-theme button the value is discarded entirely, so btnType keeps its old
                // value. IsThemeButton must therefore be set before BtnType.
                if (btnType != value && this.isThemeButton)
                {
                    this.btnType = value;
                    try
                    {
                        // Under a non-Normal configured theme tempThemeEnum takes the configured
                        // theme; otherwise it stays Normal.
                        ThemeColorEnum tempThemeEnum = ThemeColorEnum.Normal;
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt != null && PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor.Str2ThemeColorEnum() != ThemeColorEnum.Normal)
                        {
                            // Under a configured theme, an Img button with the default image type
                            // falls back to Normal.
                            if (value == BtnType.Img && this.btnImgType == BtnImgType.Default)
                            {
                                this.btnType = BtnType.Normal;
                            }
                            tempThemeEnum = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor.Str2ThemeColorEnum();
                        }
                        else if (tempThemeEnum == ThemeColorEnum.Normal && this.BtnImgType == BtnImgType.Default && this.btnType == BtnType.Normal)
                        {
                            this.btnType = BtnType.Img;
                            this.btnImgType = BtnImgType.Default;
                            this.IsRadius = false;
                        }
                        this.themeInfo = new ButtonTheme(tempThemeEnum, this.btnType, this.btnImgType);
                    }
                    catch
                    {
                        // The fallback theme uses the stored themeColor and the requested type,
                        // not any adjustment made above.
                        this.themeInfo = new ButtonTheme(this.themeColor, value, this.btnImgType);
                    }
                    ReSetTheme();
                }
            }
        }

        /// <summary>
        /// 按钮图片样式的种类
        /// </summary>
        [Category("自定义-图片")]
        [Description("图片按钮的类型")]
        public BtnImgType BtnImgType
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
                    // Customize forces btnType to Img directly, skipping the theme rules in the
                    // BtnType setter. The theme is rebuilt from the stored themeColor, not the
                    // configured one.
                    if (value == BtnImgType.Customize)
                    {
                        btnType = BtnType.Img;
                    }
                    this.themeInfo = new ButtonTheme(this.themeColor, this.btnType, this.btnImgType);
                    ReSetTheme();
                }
            }
        }

        [Category("自定义-图片")]
        [Description("当按钮类型为img时，确定按钮的背景色是否使用透明色，默认为true,如果为false，则填充颜色")]
        public bool ImgBtn_TransFillColor
        {
            get
            {
                return imgBtn_TransFillColor;
            }
            set
            {
                imgBtn_TransFillColor = value;
                // Refresh only repaints; FillColor is not recomputed until ReSetTheme runs again
                // through a theme setter.
                this.Refresh();
            }
        }

        [Category("自定义-图片")]
        [Description("图片按钮的背景图片显示方式")]
        public ImageLayout ImgLayout
        {
            get
            {
                return imgLayout;
            }
            set
            {
                imgLayout = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 是否受主题设置影响
        /// </summary>
        [Category("自定义")]
        [Description("是否受主题字段影响")]
        public bool IsThemeButton
        {
            get
            {
                return isThemeButton;
            }
            set
            {
                // Changing this re-themes nothing by itself. It only decides whether later theme
                // setters, ReSetTheme and the hover handlers act.
                isThemeButton = value;
            }
        }

        [Category("自定义")]
        [Description("主题颜色")]
        public ThemeColorEnum ThemeColor
        {
            get
            {
                return themeColor;
            }
            set
            {
                try
                {
                    // Whenever user options are loaded, the configured theme replaces the passed
                    // value. The passed value survives only when options are absent or the lookup
                    // throws.
                    if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor.Str2ThemeColorEnum();
                    }
                }
                catch
                {

                }

                // A non-theme button keeps its previous themeColor and themeInfo.
                if (isThemeButton)
                {
                    this.themeColor = value;
                    this.themeInfo = new ButtonTheme(value, this.btnType, this.BtnImgType);
                    ReSetTheme();
                }
            }
        }

        private string _radioButtonGroup="";
        /// <summary>
        /// 单选按钮组组名（仅当IsRadioButton启用时可用）
        /// 单选按钮组只能有一个选中，一个选中时其他一定不能选中
        /// </summary>
        /// 
        [Category("自定义")]
        [Description("单选按钮组组名（仅当IsRadioButton启用时可用）")]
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

        /// <summary>
        /// 是否是单选按钮
        /// 单选按钮在被点击后始终保持为选中状态，同组其他按钮不可共存
        /// </summary>
        [Category("自定义")]
        [Description("是否为单选按钮")]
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

        /// <summary>
        /// 是否处于选中状态
        /// </summary>
        /// 
        [Category("自定义")]
        [Description("是否处于选中状态")]
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // Ignored unless IsAllowCheckd is true. Going through Checked/UnChecked keeps
                // radio siblings and the hover look consistent with the flag.
                if (_isChecked != value && isAllowCheckd)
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


        [Category("自定义")]
        [Description("是否允许按钮在点击后被选中")]
        public bool IsAllowCheckd
        {
            get
            {
                return isAllowCheckd;
            }
            set
            {
                isAllowCheckd = value;
            }
        }

        [Category("自定义")]
        [Description("选中状态，再次点击是否可以取消点击状态")]
        public bool IsClickCancel
        {
            get
            {
                return isClickCancel;
            }
            set
            {
                isClickCancel = value;
            }
        }

        [Category("自定义")]
        [Description("按钮背景色")]
        public Color BtnBackColor
        {
            get { return _btnBackColor; }
            set
            {
                _btnBackColor = value;
                // Sets the control's own BackColor; ReSetTheme does not touch it.
                this.BackColor = value;
            }
        }

        [Category("自定义")]
        [Description("按钮字体颜色")]
        public virtual Color BtnForeColor
        {
            get { return _btnForeColor; }
            set
            {
                _btnForeColor = value;
                // ReSetTheme calls this setter, so a theme refresh overwrites a color set here.
                this.lbl.ForeColor = value;
            }
        }

        [Category("自定义")]
        [Description("按钮字体")]
        public Font BtnFont
        {
            get { return _btnFont; }
            set
            {
                _btnFont = value;
                this.lbl.Font = value;
            }
        }

        [Category("自定义")]
        [Description("按钮文字")]
        public virtual string BtnText
        {
            get
            {
                return _btnText;
            }
            set
            {
                _btnText = value;
                // The shortcut is appended after a space, so "Pay" with "Ctrl+P" shows as "Pay
                // Ctrl+P"; with no shortcut the caption is shown bare.
                this.lbl.Text = !string.IsNullOrEmpty(shortKeyString) ? value + " " + shortKeyString : value;
            }
        }

        [Category("自定义-角标")]
        [Description("角标的选中状态")]
        public bool IsChecked_Tips
        {
            get
            {
                return isChecked_Tips;
            }
            set
            {
                // While the badge is hidden the value is discarded, so set IsShowTips first.
                if (isShowTips)
                {
                    isChecked_Tips = value;
                    ResetTips();
                }
            }
        }

        [Category("自定义-角标")]
        [Description("角标文字")]
        public string TipsText
        {
            get
            {
                return tipsText;
            }
            set
            {
                tipsText = value;
                // Updates only the badge text; the colors and images wait for ResetTips.
                lblTips.Text = value;
            }
        }
        [Category("自定义-角标")]
        [Description("是否显示角标文字|图片")]
        public bool IsShowTips
        {
            get
            {
                return isShowTips;
            }
            set
            {
                isShowTips = value;
                lblTips.Visible = value;
                // Showing the badge reapplies its text, colors and images. Hiding leaves them as
                // they are.
                if (isShowTips)
                {
                    ResetTips();
                }
            }
        }

        [Category("自定义-角标")]
        [Description("角标字体颜色")]
        public Color TipsForeColor
        {
            get { return tipsForeColor; }
            set
            {
                // Tested against the themeColor stored at the time of the call, so a later
                // ThemeColor change does not recolor the badge. The value is stored only and
                // reaches the label on the next ResetTips.
                if (this.themeColor == ThemeColorEnum.Cashier)
                {
                    value = Color.Black;
                }
                tipsForeColor = value;
            }
        }

        [Category("自定义-角标")]
        [Description("角标背景色")]
        public Color TipsBackColor
        {
            get { return tipsBackColor; }
            set
            {
                tipsBackColor = value;
            }
        }
        #endregion

        #region 外部可调用的方法
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            // Icon_Switch image buttons have no hover effect at all.
            if (this.btnType == BtnType.Img && this.btnImgType == BtnImgType.Icon_Switch)
            {
                return;
            }

            // When both custom events have subscribers they replace the built-in styling
            // completely. With only one subscribed, neither is raised.
            if (this.MouseEffecting != null && this.MouseEffected != null)
            {
                this.MouseEffected(this, e);
            }
            else
            {
                if (!isThemeButton)
                {
                    return;
                }

                Control con = sender as Control;
                // The sender may be the caption or the embedded button's label. A disabled sender
                // or a checked button keeps its current look.
                if (con != null && con.Enabled && !_isChecked)
                {
                    BtnMouseLeave();
                }
            }
        }

        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            if (this.btnType == BtnType.Img && this.btnImgType == BtnImgType.Icon_Switch)
            {
                return;
            }

            if (this.MouseEffecting != null && this.MouseEffected != null)
            {
                this.MouseEffecting(this, e);
            }
            else
            {
                if (!isThemeButton)
                {
                    return;
                }

                Control con = sender as Control;
                if (con != null && con.Enabled && !_isChecked)
                {
                    BtnMouseEnter();
                }
            }
        }

        private void ResetTips()
        {
            lblTips.Text = this.tipsText;
            lblTips.ForeColor = this.tipsForeColor;
            lblTips.BackColor = this.tipsBackColor;
            // Badge images are applied only when the theme supplies both the plain and the checked
            // image; otherwise any earlier image stays.
            if (this.themeInfo != null && this.themeInfo.BackImgTips != null && this.themeInfo.BackImgTips_Checked != null)
            {
                if (this.isChecked_Tips)
                {
                    this.lblTips.BackgroundImage = this.themeInfo.BackImgTips_Checked;
                }
                else
                {
                    this.lblTips.BackgroundImage = this.themeInfo.BackImgTips;
                }
                this.lblTips.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        public void Checked()
        {
            // Siblings are unchecked first, raising their BtnClick, before this button takes the
            // checked look.
            if (IsRadioButton)
            {
                UnCheckedOtherRadioButtonByRadioButtonGroup(RadioButtonGroup);
            }
            _isChecked = true;
            this.IsShowRect = true;
            // The hover look doubles as the persistent checked look. The mouse handlers skip
            // checked buttons, so leaving does not clear it.
            BtnMouseEnter();
        }

        public void UnChecked()
        {
            _isChecked = false;
            this.IsShowRect = false;
            BtnMouseLeave();
        }

        public void BtnMouseEnter()
        {
            // An Img button with a transparent fill and a hover image only swaps the image; border
            // and colors stay as they are.
            if (this.BtnType == BtnType.Img && this.imgBtn_TransFillColor && this.themeInfo.BackImgBtn_Move != null)
            {
                this.lbl.BackgroundImage = this.themeInfo.BackImgBtn_Move;
                return;
            }
            // The border follows IsAllowShowRect. Checked sets IsShowRect to true just before
            // calling this method, so the value is overwritten here.
            this.IsShowRect = this.IsAllowShowRect;
            if (this.isThemeButton)
            {
                this.FillColor = this.themeInfo.BackColorBtn_Move;
                this.lbl.ForeColor = this.themeInfo.ForeColorBtn_Move;
                if (this.IsShowRect)
                {
                    switch (this.btnType)
                    {
                        // Category buttons get the hover border color. The listed types keep
                        // whatever RectColor they have, and any other type gets the normal border
                        // color.
                        case BtnType.Category:
                            this.RectColor = this.themeInfo.BorderColorBtn_Move;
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
                            this.RectColor = this.themeInfo.BorderColorBtn;
                            break;
                    }
                }
            }
            else
            {
                if (m_color == Color.Empty)
                {
                    m_color = this.FillColor;
                }
                // Keeps the saved color's RGB at alpha 230. Example: a saved (47,137,255) becomes
                // (230,47,137,255), about 90% opaque.
                this.FillColor = Color.FromArgb(230, m_color);
            }
        }

        public void BtnMouseLeave()
        {
            if (this.BtnType == BtnType.Img && this.imgBtn_TransFillColor && this.themeInfo.BackImgBtn != null)
            {
                this.lbl.BackgroundImage = this.themeInfo.BackImgBtn;
                return;
            }
            // The border is hidden on leave except for Category buttons, which show it again in
            // the normal color.
            this.IsShowRect = false;
            if (this.isThemeButton)
            {
                this.FillColor = this.themeInfo.BackColorBtn;
                this.lbl.ForeColor = this.themeInfo.ForeColorBtn;
                if (this.btnType == BtnType.Category)
                {
                    this.RectColor = this.themeInfo.BorderColorBtn;
                    this.IsShowRect = true;
                    return;
                }
            }
            else
            {
                // Restores the color saved by the first BtnMouseEnter.
                this.FillColor = this.m_color;
            }
        }

        /// <summary>
        /// 根据单选按钮组名取消其它按钮选中
        /// </summary>
        /// <param name="radioButtonGroup"></param>
        public void UnCheckedOtherRadioButtonByRadioButtonGroup(string radioButtonGroup = "")
        {
            //取得父亲所拥有的所有的Control集合
            ControlCollection brothers = this.Parent.Controls;
            //遍历集合
            foreach (var c in brothers)
            {
                if (c is ReprintTableBtn)
                {
                    ReprintTableBtn similarControl = c as ReprintTableBtn;
                    if (similarControl.isAllowCheckd && similarControl.IsRadioButton && similarControl.RadioButtonGroup.Equals(this.RadioButtonGroup) && similarControl.IsChecked && similarControl != this)
                    {

                        //把根据相同的标识进行分组的同性质的RadioBut算成同一组按钮
                        //将里面所有被选中的和本次点击的不一致的按钮设置为不选中
                        similarControl.UnChecked();
                        // A sibling's BtnClick is raised with null arguments, so its listeners
                        // learn of the deselection and must not read e.
                        if (similarControl.BtnClick != null)
                        {
                            similarControl.BtnClick(similarControl, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to both Click and DoubleClick on the caption. A checked button unchecks only if
        /// IsClickCancel is true, and an unchecked one checks only if IsAllowCheckd is true.
        /// </summary>
        private void lbl_MouseDown(object sender, EventArgs e)
        {
            if (_isChecked)
            {
                if (isClickCancel)
                {
                    UnChecked();
                }
            }
            else
            {
                if (isAllowCheckd)
                {
                    Checked();
                }
            }
            // Raised after the state change in every case, so handlers read the new IsChecked.
            if (BtnClick != null)
            {
                BtnClick(this, e);
            }
        }
        #endregion

        #region 私有方法
        //主题换肤
        private void ReSetTheme()
        {
            // Non-theme buttons keep their own colors and images.
            if (!isThemeButton)
            {
                return;
            }
            this.FillColor = this.themeInfo.BackColorBtn;
            this.BtnForeColor = this.themeInfo.ForeColorBtn;
            this.RectColor = this.themeInfo.BorderColorBtn;

            // The base colors are applied first, then Img buttons override the fill to transparent
            // when ImgBtn_TransFillColor is set. An existing image stays if the theme supplies
            // none.
            if (this.btnType == BtnType.Img)
            {
                if (ImgBtn_TransFillColor)
                {
                    FillColor = Color.Transparent;
                }
                if (this.themeInfo.BackImgBtn != null)
                {
                    this.lbl.BackgroundImage = this.themeInfo.BackImgBtn;
                }
                this.lbl.BackgroundImageLayout = imgLayout;
            }
            else
            {
                // Clearing the image stops an earlier Img theme from lingering after a switch to
                // another type.
                this.lbl.BackgroundImage = null;
            }
        }
        #endregion

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only base disposal, including child controls,
            // does real work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 299x60 control: the caption at x=16, the 86x40 embedded button at (199,9) and
        /// the 25x25 badge at the top-left corner. The badge is added first, so it sits above the
        /// caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl = new Label();
            this.lblTips = new Label();
            this.btnPrint = new BtnEx();
            this.SuspendLayout();
            // 
            // lbl
            // 
            this.lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl.BackColor = Color.Transparent;
            this.lbl.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl.ForeColor = Color.White;
            this.lbl.ImageAlign = ContentAlignment.MiddleLeft;
            this.lbl.Location = new Point(16, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new Size(177, 60);
            this.lbl.TabIndex = 0;
            this.lbl.Text = "lbltext";
            this.lbl.TextAlign = ContentAlignment.MiddleLeft;
            this.lbl.Click += new EventHandler(this.lbl_MouseDown);
            this.lbl.DoubleClick += new EventHandler(this.lbl_MouseDown);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = Color.Transparent;
            this.lblTips.Font = new Font("微软雅黑", 10F);
            this.lblTips.ForeColor = Color.Maroon;
            this.lblTips.Location = new Point(0, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(25, 25);
            this.lblTips.TabIndex = 3;
            this.lblTips.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTips.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.Transparent;
            this.btnPrint.BtnBackColor = Color.Transparent;
            this.btnPrint.BtnFont = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnPrint.BtnForeColor = Color.White;
            this.btnPrint.BtnImgType = BtnImgType.Default;
            this.btnPrint.BtnText = "重打";
            this.btnPrint.BtnType = BtnType.Normal;
            this.btnPrint.ConerRadius = 10;
            this.btnPrint.CtlName = null;
            this.btnPrint.Cursor = Cursors.Hand;
            this.btnPrint.FillColor = Color.FromArgb(47, 137, 255);
            this.btnPrint.ImgBtn_TransFillColor = true;
            this.btnPrint.ImgLayout = ImageLayout.Stretch;
            this.btnPrint.IsAllowCheckd = false;
            this.btnPrint.IsAllowShowRect = true;
            this.btnPrint.IsChecked = false;
            this.btnPrint.IsChecked_Tips = false;
            this.btnPrint.IsClickCancel = true;
            this.btnPrint.IsRadioButton = false;
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = false;
            this.btnPrint.IsShowTips = false;
            this.btnPrint.IsThemeButton = false;
            this.btnPrint.Location = new Point(199, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RadioButtonGroup = "";
            this.btnPrint.RectColor = Color.FromArgb(56, 206, 203);
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new Size(86, 40);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.TabStop = false;
            this.btnPrint.ThemeColor = ThemeColorEnum.Normal;
            this.btnPrint.TipsBackColor = Color.Transparent;
            this.btnPrint.TipsForeColor = Color.White;
            this.btnPrint.TipsText = "";
            // 
            // ReprintTableBtn
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lbl);
            this.Cursor = Cursors.Hand;
            this.IsRadius = true;
            this.Name = "ReprintTableBtn";
            this.Size = new Size(299, 60);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
