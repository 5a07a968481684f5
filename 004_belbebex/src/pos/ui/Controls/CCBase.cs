/*
 * Base for owner-drawn button controls. The constructor turns on user painting with double
 * buffering and hooks mouse enter and leave to keep IsMouseEnter current. Every appearance setter
 * calls Invalidate, so a property change repaints. OnPaint fills a rounded path and strokes its
 * border, choosing the checked colors from IsChecked. Subclasses call base.OnPaint first, draw
 * their own content, and finish with DrawSplitLineAndBubble.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using belbebex.pos.ui.Helper;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 自绘按钮类控件的基类：选中状态、圆角背景和边框，以及分割线和角标
    /// </summary>
    public class CCBase : Control
    {
        /// <summary>
        /// Chooses between the checked and default background and border colors in OnPaint.
        /// </summary>
        private bool _isChecked;
        private bool _isMouseEnter;
        private bool _isShowArc = true;
        private bool _isShowRect;
        /// <summary>
        /// Passed to ControlHelper.CreateRoundedRectPath; 0 is passed instead when IsShowArc is
        /// false.
        /// </summary>
        private int _radiusWidth = 10;
        private int _rectWidth = 1;
        /// <summary>
        /// Also used for split lines, which never switch to the checked color.
        /// </summary>
        private Color _rectColor = Color.FromArgb(198, 199, 202);
        private Color _rectColorChecked = Color.FromArgb(42, 149, 255);
        //默认不填背景(露出父容器)，选中时填选中边框的蓝色：未设背景色的按钮(如新增分类的上级分类)沿用窗体的前景色(深色对话框上为白色)
        private Color _backColorDefault = Color.Transparent;
        private Color _backColorChecked = Color.FromArgb(42, 149, 255);
        private string _bubbleText = string.Empty;
        private BubbleAlignEnum _bubbleAlign = BubbleAlignEnum.TopRight;
        /// <summary>
        /// Default bubble is 20 wide and 18 high, so a round badge needs equal sides.
        /// </summary>
        private Size _sizeBubble = new Size(20, 18);
        private Color _backColorBubble = Color.FromArgb(255, 98, 48);
        private Color _foreColorBubble = Color.White;
        private SplitLineEnum _splitLine = SplitLineEnum.None;

        public CCBase()
        {
            // Painting everything in WM_PAINT together with double buffering avoids a separate
            // background erase, which reduces flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Layout depends on Width and Height, so resizing must repaint the whole control.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Lets BackColor be Transparent, matching the transparent default fill.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // The IsMouseEnter setter invalidates, so hover text colors in subclasses update at
            // once.
            this.MouseEnter += (s, e) => IsMouseEnter = true;
            this.MouseLeave += (s, e) => IsMouseEnter = false;
        }

        [Description("是否选中")]
        [Category("自定义")]
        public virtual bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; Invalidate(); }
        }

        [Description("点击时是否切换选中状态")]
        [Category("自定义")]
        public bool IsAllowChecked { get; set; }

        [Description("选中后再次点击是否取消选中")]
        [Category("自定义")]
        public bool IsAllowClickCancel { get; set; }

        [Description("是否允许同一容器内多个选中")]
        [Category("自定义")]
        public bool MultiChecked { get; set; }

        //为 true 时点击记下本按钮为同一容器内最近点过的按钮(见 BtnIcon.IsRepeatedSelected)
        [Description("是否记录选中")]
        [Category("自定义")]
        public bool IsUpdateSelectedRecord { get; set; } = true;

        [Description("鼠标是否在控件上")]
        [Category("自定义")]
        public bool IsMouseEnter
        {
            get { return _isMouseEnter; }
            set { _isMouseEnter = value; Invalidate(); }
        }

        [Description("是否圆角")]
        [Category("自定义")]
        public bool IsShowArc
        {
            get { return _isShowArc; }
            set { _isShowArc = value; Invalidate(); }
        }

        [Description("是否显示边框")]
        [Category("自定义")]
        public bool IsShowRect
        {
            get { return _isShowRect; }
            set { _isShowRect = value; Invalidate(); }
        }

        [Description("圆角直径")]
        [Category("自定义")]
        public int RadiusWidth
        {
            get { return _radiusWidth; }
            set { _radiusWidth = value; Invalidate(); }
        }

        [Description("边框宽度")]
        [Category("自定义")]
        public int RectWidth
        {
            get { return _rectWidth; }
            set { _rectWidth = value; Invalidate(); }
        }

        [Description("边框颜色")]
        [Category("自定义")]
        public Color RectColor
        {
            get { return _rectColor; }
            set { _rectColor = value; Invalidate(); }
        }

        [Description("选中时边框颜色")]
        [Category("自定义")]
        public Color RectColor_Checked
        {
            get { return _rectColorChecked; }
            set { _rectColorChecked = value; Invalidate(); }
        }

        [Description("默认背景色")]
        [Category("自定义")]
        public Color BackColorDefault
        {
            get { return _backColorDefault; }
            set { _backColorDefault = value; Invalidate(); }
        }

        [Description("选中时背景色")]
        [Category("自定义")]
        public Color BackColorChecked
        {
            get { return _backColorChecked; }
            set { _backColorChecked = value; Invalidate(); }
        }

        [Description("角标文字，为空时不显示角标")]
        [Category("自定义")]
        public string BubbleText
        {
            get { return _bubbleText; }
            set { _bubbleText = value; Invalidate(); }
        }

        [Description("角标位置")]
        [Category("自定义")]
        public BubbleAlignEnum BubbleAlign
        {
            get { return _bubbleAlign; }
            set { _bubbleAlign = value; Invalidate(); }
        }

        [Description("角标大小")]
        [Category("自定义")]
        public Size SizeBubble
        {
            get { return _sizeBubble; }
            set { _sizeBubble = value; Invalidate(); }
        }

        [Description("角标背景色")]
        [Category("自定义")]
        public Color BackColorBubble
        {
            get { return _backColorBubble; }
            set { _backColorBubble = value; Invalidate(); }
        }

        [Description("角标文字颜色")]
        [Category("自定义")]
        public Color ForeColorBubble
        {
            get { return _foreColorBubble; }
            set { _foreColorBubble = value; Invalidate(); }
        }

        [Description("分割线位置")]
        [Category("自定义")]
        public SplitLineEnum SplitLine
        {
            get { return _splitLine; }
            set { _splitLine = value; Invalidate(); }
        }

        /// <summary>
        /// 画分割线(边框颜色，左、右或两侧)和角标(BubbleText 不为空时，在左上或右上角画圆形角标)；
        /// 子类在画完自己的内容后调用，角标盖在文字上面
        /// </summary>
        protected void DrawSplitLineAndBubble(Graphics g)
        {
            if (_splitLine != SplitLineEnum.None)
            {
                using (Pen pen = new Pen(_rectColor))
                {
                    if (_splitLine == SplitLineEnum.Left || _splitLine == SplitLineEnum.All)
                    {
                        // Left line sits on column 0, the first pixel column.
                        g.DrawLine(pen, 0, 0, 0, Height);
                    }
                    if (_splitLine == SplitLineEnum.Right || _splitLine == SplitLineEnum.All)
                    {
                        // Width - 1 is the last visible column; x = Width falls outside the client
                        // area.
                        g.DrawLine(pen, Width - 1, 0, Width - 1, Height);
                    }
                }
            }

            if (!string.IsNullOrEmpty(_bubbleText))
            {
                // Any alignment other than TopLeft goes to the right; with Width 80 and bubble
                // width 20, the bubble starts at x=60.
                int x = _bubbleAlign == BubbleAlignEnum.TopLeft ? 0 : Width - _sizeBubble.Width;
                Rectangle bubbleRect = new Rectangle(x, 0, _sizeBubble.Width, _sizeBubble.Height);
                using (SolidBrush brush = new SolidBrush(_backColorBubble))
                {
                    g.FillEllipse(brush, bubbleRect);
                }
                // Fixed 8pt font in the control's font family, created and disposed on each paint.
                using (Font font = new Font(Font.FontFamily, 8f))
                {
                    TextRenderer.DrawText(g, _bubbleText, font, bubbleRect, _foreColorBubble, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        /// <summary>
        /// 画背景和边框：选中时用选中的颜色
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Reduced by one so the right and bottom edges of the stroke stay inside the client
            // area.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // A control of 1 pixel or less in either direction has nothing to draw, so painting
            // stops before a path is built.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = ControlHelper.CreateRoundedRectPath(rect, _isShowArc ? _radiusWidth : 0))
            {
                Color back = _isChecked ? _backColorChecked : _backColorDefault;
                // Alpha 0, as with the default Transparent, skips the fill so nothing is painted
                // behind the content.
                if (back.A > 0)
                {
                    using (SolidBrush brush = new SolidBrush(back))
                    {
                        g.FillPath(brush, path);
                    }
                }
                // The border needs both IsShowRect and a positive width; either one off means no
                // stroke.
                if (_isShowRect && _rectWidth > 0)
                {
                    using (Pen pen = new Pen(_isChecked ? _rectColorChecked : _rectColor, _rectWidth))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }
    }
}
