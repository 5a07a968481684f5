/*
 * Wraps an inner TextBoxEx named txt in a rounded ControlBase frame and forwards most text-box
 * properties and events to it, so callers can use the composite like a single text box. ThemeColor
 * builds a TxtTheme, and ResetTheme copies that theme's input colors onto the frame and the inner
 * box, but only while IsThemeTxt is true; TxtFillColor takes effect only while it is false. A
 * label on the right shows either the theme's icon or custom text. An optional goods-search
 * control on the left pushes the text box rightward. The constructor runs InitializeComponent
 * first, so the child controls exist before the theme and event wiring; focus given to the frame
 * is passed on to txt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using System.Drawing.Drawing2D;

namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// 圆角文本框,继承自ControlBase
    /// </summary>
    public class RadiusTextBoxEx : ControlBase
    {
        #region 文本框自定义属性
        /// <summary>
        /// 文本框光标位置
        /// </summary>
        public int SelectionStart
        {
            // Reads and writes the same caret position that the read-only GetSelectionStart
            // exposes.
            get { return txt.SelectionStart; }
            set { txt.SelectionStart = value; }
        }
        /// <summary>
        /// Holds the value behind TxtFillColor and starts equal to txt's designer BackColor. It
        /// changes only while theming is off, so with theming on the getter returns this value
        /// rather than the themed color.
        /// </summary>
        private Color txtFillColor = Color.FromArgb(61, 67, 71);

        /// <summary>
        /// 文本框字色
        /// </summary>
        public override Color ForeColor
        {
            // Forwards to txt, so the ForeColor assignment in ResetTheme colors the typed text
            // rather than the frame.
            get { return txt.ForeColor; }
            set { txt.ForeColor = value; }
        }

        /// <summary>
        /// 文本框字体
        /// </summary>
        public override Font Font
        {
            // Has only a getter; the font is changed through TxtFont.
            get { return txt.Font; }
        }

        /// <summary>
        /// 文本框内容
        /// </summary>
        public override string Text
        {
            get { return txt.Text; }
            // Writing txt.Text raises txt.TextChanged, which in turn raises TextBoxExChanged.
            set { txt.Text = value; }
        }

        /// <summary>
        /// 文本框是否选择
        /// </summary>
        public override bool Focused
        {
            // Reports whether the inner box has focus, not the frame.
            get { return txt.Focused; }
        }

        /// <summary>
        /// Declared without override, so it hides Control.Focus; only calls made through a
        /// RadiusTextBoxEx reference go straight to txt. A call through a Control reference focuses
        /// the frame, and the GotFocus handler then moves focus to txt.
        /// </summary>
        public bool Focus()
        { return txt.Focus(); }

        public void Select(Int32 start, Int32 length)
        { txt.Select(start, length); }

        /// <summary>
        /// 选择文本框所有文本
        /// </summary>
        public void SelectAll()
        { txt.SelectAll(); }

        /// <summary>
        /// 文本框光标位置
        /// </summary>
        public Int32 GetSelectionStart
        {
            get { return txt.SelectionStart; }
        }

        /// <summary>
        /// 文本框选择的长度
        /// </summary>
        public Int32 GetSelectionLength
        {
            get { return txt.SelectionLength; }
        }

        /// <summary>
        /// 密码字符
        /// </summary>
        [Description("水印字体")]
        [Category("自定义")]
        public char PasswordChar
        {
            get { return txt.PasswordChar; }
            set
            {
                txt.PasswordChar = value;
            }
        }

        /// <summary>
        /// 水印字体
        /// </summary>
        [Description("水印字体")]
        [Category("自定义-水印")]
        public Font PromptFont
        {
            get { return txt.PromptFont; }
            set
            {
                txt.PromptFont = value;
            }
        }

        /// <summary>
        /// 水印文字颜色
        /// </summary>
        [Description("水印文字颜色")]
        [Category("自定义-水印")]
        public Color PromptColor
        {
            get { return txt.PromptColor; }
            set
            {
                txt.PromptColor = value;
            }
        }

        /// <summary>
        /// 水印文字
        /// </summary>
        [Description("水印文字")]
        [Category("自定义-水印")]
        public string PromptText
        {
            get { return txt.PromptText; }
            set
            {
                txt.PromptText = value;
            }
        }

        /// <summary>
        /// 输入框是否只读
        /// </summary>
        public bool ReadOnly
        {
            get { return txt.ReadOnly; }
            set
            {
                txt.ReadOnly = value;
            }
        }
        /// <summary>
        /// 可输入字符长度
        /// </summary>
        [Description("最大长度")]
        [Category("自定义")]
        public Int32 MaxLength
        {
            get { return txt.MaxLength; }
            set
            {
                txt.MaxLength = value;
            }
        }

       
        /// <summary>
        /// 小数点后允许输入的位数
        /// </summary>
        [Description("小数点位数")]
        [Category("自定义")]
        public Int32 DecimalPlaces
        {
            get { return txt.DecimalPlaces; }
            set
            {
                txt.DecimalPlaces = value;
            }
        }
        /// <summary>
        /// 输入框类型
        /// </summary>
        [Description("输入框类型")]
        [Category("自定义-类型")]
        public TxtInputType TxtType
        {
            get { return txt.TxtType; }
            set
            {
                txt.TxtType = value;
            }
        }

        /// <summary>
        /// 输入框背景色
        /// </summary>
        [Description("填充色")]
        [Category("自定义")]
        public Color TxtFillColor
        {
            get { return txtFillColor; }
            set
            {
                // While theming is on, the assignment is dropped entirely, including the backing
                // field.
                if (!isThemeTxt)
                {
                    txtFillColor = value;
                    this.FillColor = value;
                    this.txt.BackColor = value;
                }
            }
        }

        /// <summary>
        /// 输入的字体
        /// </summary>
        [Description("字体")]
        [Category("自定义")]
        public Font TxtFont
        {
            get
            {
                return txt.Font;
            }
            set
            {
                txt.Font = value;
            }
        }

        /// <summary>
        /// 文本框内容
        /// </summary>
        [Description("文本框内容")]
        [Category("自定义")]
        public string TxtContent
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// 是否使用主题
        /// </summary>
        [Description("是否使用主题")]
        [Category("自定义")]
        public bool IsThemeTxt
        {
            get { return isThemeTxt; }
            set
            {
                // Setting true reapplies the theme colors at once; setting false keeps the last
                // themed colors until TxtFillColor is assigned.
                isThemeTxt = value;
                ResetTheme();
            }
        }

        private bool isThemeTxt = true; //是否使用主题  
        private ThemeColorEnum themeColor;//主题  
        /// <summary>
        /// 控件主题色
        /// </summary>
        [Description("主题")]
        [Category("自定义")]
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
                    // When the logged-in user's options are loaded, the incoming value is replaced
                    // by the theme color from those options, so the caller's or designer's value
                    // applies only when no options are loaded.
                    if (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = belbebex.pos.ui.themes.ThemeHelper.Str2ThemeColorEnum<string>(belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // With theming off, neither themeColor nor _themeInfo changes, so turning theming
                // on later uses whatever themeColor held before.
                if (isThemeTxt)
                {
                    // The first branch builds the theme without comparing colors. Later sets
                    // rebuild and repaint only when the color actually differs.
                    if (_themeInfo == null)
                    {
                        this._themeInfo = new TxtTheme(value, LabelType.Label_1);
                        this.themeColor = value;
                        ResetTheme();
                    }
                    else
                    {
                        if (themeColor != value)
                        {
                            this.themeColor = value;
                            this._themeInfo = new TxtTheme(value, LabelType.Label_1);
                            ResetTheme();
                        }
                    }
                }
            }
        }
        private TxtTheme _themeInfo;//主题

        /// <summary>
        /// 是否显示图标
        /// </summary>
        private bool _isShowIcon = false;


        /// <summary>
        /// 是否显示图标
        /// </summary>
        [Description("是否显示图标")]
        [Category("自定义")]
        public bool IsShowIcon
        {
            get
            {
                return _isShowIcon;
            }
            set
            {
                // Once IconText is non-empty, this setter does nothing, so the label keeps showing
                // text.
                if (!String.IsNullOrEmpty(_iconText))
                    return;

                _isShowIcon = value;
                lblIcon.Visible = value;
                if (_isShowIcon)
                {
                    // _themeInfo is created in the constructor, so the icon lookup has a theme
                    // object after construction.
                    lblIcon.Image = _themeInfo.InputIcon;
                    lblIcon.ImageAlign = ContentAlignment.MiddleCenter;

                    // At the default width of 421, txt becomes 361 wide, ending just past the
                    // 50-pixel icon label at x=366; without the icon it is 411 wide.
                    txt.Width = this.Width - 60;
                }
                else
                {
                    txt.Width = this.Width - 10;
                }
            }
        }

        /// <summary>
        /// 自定义文字 
        /// </summary>
        private string _iconText;


        /// <summary>
        /// 是否显示文字（占据图标的位置）
        /// </summary>
        [Description("是否显示文字（占据图标的位置）")]
        [Category("自定义")]
        public String IconText
        {
            get
            {
                return _iconText;
            }
            set
            {
                // Non-empty text clears the image so the text takes the icon's place. Null or
                // empty only hides the label and leaves _iconText and the label text unchanged, so
                // IsShowIcon stays blocked.
                if (!String.IsNullOrEmpty(value))
                {
                    //先删除已有的图标
                    lblIcon.Image = null;
                    _iconText = value;
                    lblIcon.Text = value;
                    //显示图标
                    lblIcon.Visible = true;
                    return;
                }
                lblIcon.Visible = false;
            }
        }

        /// <summary>
        /// 图标字体样式
        /// </summary>
        private readonly Font _iconFont = new Font("微软雅黑", 10);
        /// <summary>
        /// 图标字体样式
        /// </summary>
        [Description("图标文字的字体")]
        [Category("自定义")]
        public Font IconFont
        {
            get
            {
                // Returns the fixed field, not lblIcon.Font; the setter writes only the label, so
                // reading back after a set still returns the original font.
                return _iconFont;
            }
            set
            {
                this.lblIcon.Font = value;
            }
        }

        private readonly Color _iconForeColor = Color.FromArgb(2, 190, 187);
        /// <summary>
        ///  图标文字颜色
        /// </summary>
        [Description("图标文字的字体颜色")]
        [Category("自定义")]
        public Color IconForeColor
        {
            get
            {
                // As with IconFont, the getter returns the initial color even after the setter has
                // changed the label's color.
                return _iconForeColor;
            }
            set
            {
                this.lblIcon.ForeColor = value;

            }
        }

        /// <summary>
        /// 允许输入的最小值（数字）
        /// </summary>
        [Description("最小值，当类型为数字时生效")]
        [Category("自定义")]
        public decimal MinValue
        {
            get { return txt.MinValue; }
            set
            {
                txt.MinValue = value;
            }
        }
        /// <summary>
        ///最大值限制 输入类型数字时生效(number)
        /// </summary>
        [Description("最大值限制，当输入类型为数字时生效")]
        [Category("自定义")]
        public decimal MaxValue
        {
            get { return txt.MaxValue; }
            set
            {
                txt.MaxValue = value;
            }
        }

        /// <summary>
        /// 是否准许输出数字时输入负数
        /// </summary>
        [Description("是否允许输入负数")]
        [Category("自定义")]
        public bool IsNegatice
        {
            get
            {
                return txt.IsNegatice;
            }
            set
            {
                txt.IsNegatice = value;
            }
        }

        /// <summary>
        /// 是否显示商品检索条件
        /// </summary>
        private bool isGoodSearch = false;
        /// <summary>
        /// 是否显示商品检索条件
        /// </summary>
        [Description("是否显示商品搜索条件")]
        [Category("自定义")]
        public bool IsGoodSearch
        {
            get
            {
                return isGoodSearch;
            }
            set
            {
                // Turning this on moves txt to the right of the search control; turning it off
                // hides the control but does not move txt back.
                this.isGoodSearch = value;
                this.goodsSearchControls1.Visible = value;
                this.goodsSearchControls1.Enabled = value;
                if (value == true)
                {
                    // With the designer layout (x=6, width 215), txt.Left becomes 221.
                    txt.Left = goodsSearchControls1.Width + goodsSearchControls1.Left;
                }
            }
        }
        #endregion

        /// <summary>
        /// 暴露文本框内容发生变化事件
        /// </summary>
        [Description("TextChanged事件")]
        [Category("自定义")]
        public event EventHandler TextBoxExChanged;

        [Description("TextBoxKeyUp事件")]
        [Category("自定义")]
        public event KeyEventHandler TextBoxKeyUp;

        [Description("TextBoxKeyDown事件")]
        [Category("自定义")]
        public event KeyEventHandler TextBoxKeyDown;

        [Description("TextBoxLeave事件")]
        [Category("自定义")]
        public event System.EventHandler TextBoxLeave;

        [Description("TextBoxEnter事件")]
        [Category("自定义")]
        public event System.EventHandler TextBoxEnter;

        /// <summary>
        /// 单击图标触发的事件
        /// </summary>
        [Description("图标点击事件")]
        [Category("自定义")]
        public event EventHandler IconClick;

        [Description("KeyPress事件")]
        [Category("自定义")]
        public event KeyPressEventHandler TextBoxKeyPress;

        [Description("TextChangedLostFocus事件")]
        [Category("自定义")]
        public event System.EventHandler TextBoxLostFocus;




        /// <summary>
        /// 重置主题
        /// </summary>
        private void ResetTheme()
        {
            // Does nothing while theming is off, so explicit fill colors are left alone.
            if (!isThemeTxt)
                return;

            if (_themeInfo == null)
            {
                _themeInfo = new TxtTheme(themeColor, LabelType.Label_1);
            }

            // Stops redrawing for the batch of color changes that follow; the matching call below
            // turns redrawing back on.
            pos.ui.Helper.ControlHelper.ForbidRedrawing(this, true);
            this.FillColor = _themeInfo.BackColorInput;
            this.txt.BackColor = _themeInfo.BackColorInput;
            this.ForeColor = _themeInfo.ForeColorInput;
            this.RectColor = _themeInfo.BorderColorInput;
            // A transparent background lets the parent show through outside the rounded corners.
            this.BackColor = Color.Transparent;

            if (this._isShowIcon)
            {
                if (_themeInfo.InputIcon != null)
                    this.lblIcon.Image = _themeInfo.InputIcon;
            }
            pos.ui.Helper.ControlHelper.ForbidRedrawing(this, false);

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RadiusTextBoxEx()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static on Control, so this affects every control
            // in the process, not just this instance.
            CheckForIllegalCrossThreadCalls = true;
            // Sends focus that lands on the frame, for example by tabbing or a click, on to txt.
            this.GotFocus += new EventHandler(RadiusTextBoxEx_Focus);

            if (_themeInfo == null)
            {
                this._themeInfo = new TxtTheme(themeColor, LabelType.Label_1);
            }
            // Keeps txt laid out between the search control and the icon when the search control
            // resizes, and returns focus to txt after its button is clicked.
            this.goodsSearchControls1.GoodsSearchTypeSizeChanged += new EventHandler(GoodsSearchTypeSizeChanged);
            this.goodsSearchControls1.GoodsSearchBtnClick += new EventHandler(GoodsSearchBtnClick);
        }

        private void RadiusTextBoxEx_Focus(object sender, EventArgs e)
        {
            this.txt.Focus();
        }

        /// <summary>
        /// 文本框内容发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Passes this as the sender, so subscribers see the composite control rather than the
            // inner box.
            TextBoxExChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 单击图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblIcon_Click(object sender, EventArgs e)
        {
            // Unlike the other forwarders, this passes the label as the sender.
            IconClick?.Invoke(sender, e);
        }

        /// <summary>
        /// 从窗口样式中去掉 WS_CLIPCHILDREN
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Clearing this style lets the frame paint over its children's areas instead of
                // being clipped around txt and lblIcon, so the rounded border and fill draw as one
                // piece.
                const Int32 WS_CLIPCHILDREN = 0x02000000;
                CreateParams createParams = base.CreateParams;
                createParams.Style &= ~WS_CLIPCHILDREN;
                return createParams;
            }
        }

        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBoxKeyUp?.Invoke(this, e);
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            TextBoxKeyDown?.Invoke(this, e);
        }

        private void txt_Leave(object sender, System.EventArgs e)
        {
            TextBoxLeave?.Invoke(this, e);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress?.Invoke(this, e);
        }

        private void txt_Enter(object sender, System.EventArgs e)
        {
            TextBoxEnter?.Invoke(this, e);
        }

        /// <summary>
        /// Wired to txt.LostFocus in InitializeComponent.
        /// </summary>
        private void LostFocus(object sender, EventArgs e)
        {
            TextBoxLostFocus?.Invoke(this, e);
        }

        public void FocusLast()
        {
            // Moves the caret after the last character without giving focus; empty text leaves the
            // caret where it is.
            if (!string.IsNullOrEmpty(txt.Text))
            {
                txt.SelectionStart = txt.Text.Length;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Mono 下输入框只有字体的 19 px 高，放大后又被锚定挪到框顶，字和提示的上沿被切掉：放在框的竖直中间
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // With the default height 42 and a 19-pixel txt, Top becomes (42 - 19) / 2 = 11.
                txt.Top = (Height - txt.Height) / 2;
            }
        }

        private void GoodsSearchTypeSizeChanged(object sender, EventArgs e)
        {
            // Does nothing while the search control is hidden, since txt then keeps its normal
            // position.
            if (IsGoodSearch == true)
            {
                // Fits txt between the search control and the icon label; with the designer
                // layout, Left = 6 + 215 = 221 and Width = 366 - 221 = 145.
                txt.Left = goodsSearchControls1.Left + goodsSearchControls1.Width;
                txt.Width = lblIcon.Left - txt.Left;
            }
        }
        private void GoodsSearchBtnClick(object sender, EventArgs e)
        {
            // Returns the caret to the input after a search-control button click.
            txt.Focus();
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIcon;
        /// <summary>
        /// Public, so callers can reach the inner box directly and bypass the wrapper properties
        /// and the theme logic.
        /// </summary>
        public belbebex.pos.ui.Controls.TextBoxEx txt;
        private GoodsSearchControls goodsSearchControls1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the components container, which this class never fills; the child
            // controls are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the icon label, the inner text box and the hidden, disabled search
        /// control, and hooks txt's events to the forwarders. Controls added earlier sit on top in
        /// WinForms z-order, so the search control, added first, draws over txt where they overlap.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIcon = new System.Windows.Forms.Label();
            this.txt = new belbebex.pos.ui.Controls.TextBoxEx();
            this.goodsSearchControls1 = new GoodsSearchControls();
            this.SuspendLayout();
            // 
            // lblIcon
            // 
            this.lblIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIcon.Location = new System.Drawing.Point(366, 5);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(50, 32);
            this.lblIcon.TabIndex = 1;
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIcon.Visible = false;
            this.lblIcon.Click += new System.EventHandler(this.lblIcon_Click);
            // 
            // txt
            // 
            this.txt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt.BackColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.DecimalPlaces = 2;
            this.txt.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txt.IsNegatice = false;
            this.txt.IsShowRect = true;
            this.txt.Location = new System.Drawing.Point(6, 10);
            this.txt.MaxValue = 0m;
            this.txt.MinValue = decimal.MinValue;
            this.txt.Name = "txt";
            this.txt.PromptColor = System.Drawing.Color.Gray;
            this.txt.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt.PromptText = "";
            this.txt.RectColor = System.Drawing.Color.Empty;
            this.txt.RectWidth = 1;
            this.txt.Size = new System.Drawing.Size(354, 22);
            this.txt.TabIndex = 2;
            this.txt.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt.Enter += new System.EventHandler(this.txt_Enter);
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            this.txt.Leave += new System.EventHandler(this.txt_Leave);
            this.txt.LostFocus += new System.EventHandler(this.LostFocus);
            // 
            // goodsSearchControls1
            // 
            this.goodsSearchControls1.BackColor = System.Drawing.Color.Transparent;
            this.goodsSearchControls1.ConerRadius = 15;
            this.goodsSearchControls1.Enabled = false;
            this.goodsSearchControls1.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.goodsSearchControls1.ForeColor = System.Drawing.Color.White;
            this.goodsSearchControls1.IsAllowShowRect = true;
            this.goodsSearchControls1.IsRadius = false;
            this.goodsSearchControls1.IsShowRect = false;
            this.goodsSearchControls1.IsThemeTxt = true;
            this.goodsSearchControls1.Location = new System.Drawing.Point(6, 0);
            this.goodsSearchControls1.Name = "goodsSearchControls1";
            this.goodsSearchControls1.Padding = new System.Windows.Forms.Padding(5);
            this.goodsSearchControls1.RectColor = System.Drawing.Color.Gray;
            this.goodsSearchControls1.RectWidth = 1;
            this.goodsSearchControls1.Size = new System.Drawing.Size(215, 42);
            this.goodsSearchControls1.TabIndex = 3;
            this.goodsSearchControls1.ThemeColor = default(ThemeColorEnum);
            this.goodsSearchControls1.TxtContent = "";
            this.goodsSearchControls1.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.goodsSearchControls1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.goodsSearchControls1.Visible = false;
            // 
            // RadiusTextBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 15;
            this.Controls.Add(this.goodsSearchControls1);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.lblIcon);
            this.IsRadius = true;
            this.IsShowRect = true;
            this.Name = "RadiusTextBoxEx";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.RectColor = System.Drawing.Color.Gray;
            this.Size = new System.Drawing.Size(421, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
