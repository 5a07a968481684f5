using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.ui.metro;
using belbebex.ui.metro.Drawing;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 图片按钮：Metro 风格的按钮，按下时换成按下状态图片(BackgroundImageDown)，
    /// 抬起、离开、不可用时换回抬起状态图片(BackgroundImageUp)；可画边框和底部线
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    [DefaultEvent("Click")]
    public class ImageButton : Button
    {
        private MetroColorStyle _metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle _metroTheme = MetroThemeStyle.Default;
        private ButtonFontSize _fontSize = ButtonFontSize.Small;
        private ButtonFontShape _fontWeight = ButtonFontShape.Regular;
        private Image _backgroundImageDown;
        private Image _backgroundImageUp;
        private bool _isChecked;
        private bool _isShowBottomLine;
        private Color _bottomLineColor = Color.FromArgb(204, 204, 204);
        private Color _isShowBorderColor = Color.Transparent;
        private bool _isHovered;
        private bool _isPressed;

        public ImageButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region 属性
        [Category("外观(扩展)"), DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style
        {
            get { return _metroStyle; }
            set { _metroStyle = value; Invalidate(); }
        }

        [Category("外观(扩展)"), DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme
        {
            get { return _metroTheme; }
            set { _metroTheme = value; Invalidate(); }
        }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomBackColor { get; set; }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomForeColor { get; set; }

        //按下时文字仍用 ForeColor
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomMouseDownForeColor { get; set; }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseStyleColors { get; set; }

        [Browsable(false), Category("行为(扩展)"), DefaultValue(true)]
        public bool UseSelectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        [Category("外观(扩展)"), DefaultValue(ButtonFontSize.Small)]
        public ButtonFontSize FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; Invalidate(); }
        }

        [Category("外观(扩展)"), DefaultValue(ButtonFontShape.Regular)]
        public ButtonFontShape FontWeight
        {
            get { return _fontWeight; }
            set { _fontWeight = value; Invalidate(); }
        }

        //新版按钮：各状态都用 BackColor，不用 Metro 主题的状态底色
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool IsNewButton { get; set; }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool IsShowBorder { get; set; }

        //边框颜色(IsShowBorder 时画)
        [Category("外观(扩展)")]
        public Color IsShowBorderColor
        {
            get { return _isShowBorderColor; }
            set { _isShowBorderColor = value; Invalidate(); }
        }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool IsShowBottomLine
        {
            get { return _isShowBottomLine; }
            set { _isShowBottomLine = value; Invalidate(); }
        }

        [Category("外观(扩展)")]
        public Color BottomLineColor
        {
            get { return _bottomLineColor; }
            set { _bottomLineColor = value; Invalidate(); }
        }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; Invalidate(); }
        }

        //多段文字：为 true 且 MutilColors 有内容时，按各段的对齐方式和字色画各段文字，不画 Text
        [Browsable(false)]
        public bool IsMutilColors { get; set; }

        [Browsable(false)]
        public List<MultiColor> MutilColors { get; set; }

        //多行文字的按钮(如会员次卡、挂单按钮)
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool DoubleText { get; set; }

        //按下状态的图片
        [Category("外观(扩展)")]
        public Image BackgroundImageDown
        {
            get { return _backgroundImageDown; }
            set { _backgroundImageDown = value; }
        }

        //抬起状态的图片
        [Category("外观(扩展)")]
        public Image BackgroundImageUp
        {
            get { return _backgroundImageUp; }
            set { _backgroundImageUp = value; }
        }
        #endregion

        #region 绘制
        /// <summary>
        /// 按状态换图：有按下图片时，按下显示按下图片，其余状态显示抬起图片
        /// </summary>
        private void SwapStateImage()
        {
            if (_backgroundImageDown == null)
            {
                return;
            }
            Image img = (_isPressed && _isHovered && Enabled) ? _backgroundImageDown : _backgroundImageUp;
            if (!ReferenceEquals(BackgroundImage, img))
            {
                BackgroundImage = img;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            SwapStateImage();
            Color backColor = BackColor;
            if (!IsNewButton)
            {
                if (_isHovered && _isPressed && Enabled)
                {
                    backColor = MetroPaint.BackColor.Button.Press(Theme);
                }
                else if (_isHovered && Enabled)
                {
                    backColor = MetroPaint.BackColor.Button.Hover(Theme);
                }
                else if (!Enabled)
                {
                    backColor = MetroPaint.BackColor.Button.Disabled(Theme);
                }
                else if (!UseCustomBackColor)
                {
                    backColor = MetroPaint.BackColor.Button.Normal(Theme);
                }
            }
            if (backColor.A == 255 && BackgroundImage == null)
            {
                e.Graphics.Clear(backColor);
                return;
            }
            base.OnPaintBackground(e);
            if (backColor.A > 0 && backColor != BackColor)
            {
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            Color textColor;
            if (!Enabled)
            {
                textColor = MetroPaint.ForeColor.Button.Disabled(Theme);
            }
            else if (_isPressed && _isHovered && !UseCustomMouseDownForeColor)
            {
                textColor = MetroPaint.ForeColor.Button.Press(Theme);
            }
            else if (UseCustomForeColor || UseCustomMouseDownForeColor)
            {
                textColor = ForeColor;
            }
            else if (UseStyleColors)
            {
                textColor = MetroPaint.GetStyleColor(Style);
            }
            else if (_isHovered)
            {
                textColor = MetroPaint.ForeColor.Button.Hover(Theme);
            }
            else
            {
                textColor = MetroPaint.ForeColor.Button.Normal(Theme);
            }

            if (IsShowBorder)
            {
                Color borderColor = (_isPressed && _isHovered && IsNewButton) ? Color.FromArgb(100, 56, 206, 203) : _isShowBorderColor;
                using (Pen p = new Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(p, new Rectangle(0, 0, Width - 1, Height - 1));
                }
            }
            if (_isShowBottomLine)
            {
                using (Pen p = new Pen(_bottomLineColor, 2))
                {
                    e.Graphics.DrawLine(p, 0, Height - 1, Width, Height - 1);
                }
            }
            if (IsMutilColors && MutilColors != null)
            {
                PaintMultiColors(e.Graphics);
                return;
            }
            TextRenderer.DrawText(e.Graphics, Text, MetroFonts.ButtonFont(_fontSize, _fontWeight), ClientRectangle, textColor, MetroPaint.GetTextFormatFlags(TextAlign, false));
        }

        /// <summary>
        /// 画多段文字：每段在按钮内(四边留 5 像素)按自己的对齐方式、字号和当前状态的字色画出
        /// </summary>
        private void PaintMultiColors(Graphics g)
        {
            Rectangle rect = Rectangle.Inflate(ClientRectangle, -5, -5);
            foreach (MultiColor item in MutilColors)
            {
                Color color;
                if (!Enabled)
                {
                    color = item.DisableColor;
                }
                else if (_isPressed && _isHovered)
                {
                    color = item.PressColor;
                }
                else if (_isHovered)
                {
                    color = item.HoverColor;
                }
                else
                {
                    color = item.DefaultColor;
                }
                TextRenderer.DrawText(g, item.Text, MetroFonts.ButtonFont(item.FontSize, _fontWeight), rect, color, MetroPaint.GetTextFormatFlags(item.Alignment, false));
            }
        }
        #endregion

        #region 状态
        protected override void OnMouseEnter(EventArgs e)
        {
            _isHovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _isHovered = true;
                _isPressed = true;
                SwapStateImage();
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isPressed = false;
            SwapStateImage();
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isHovered = false;
            _isPressed = false;
            SwapStateImage();
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled)
            {
                _isPressed = false;
            }
            SwapStateImage();
            Invalidate();
        }
        #endregion
    }
}
