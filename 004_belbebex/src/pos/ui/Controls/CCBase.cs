using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using belbebex.pos.ui.Helper;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 自绘按钮类控件的基类：选中状态、圆角背景和边框
    /// </summary>
    public class CCBase : Control
    {
        private bool _isChecked;
        private bool _isMouseEnter;
        private bool _isShowArc = true;
        private bool _isShowRect;
        private int _radiusWidth = 10;
        private int _rectWidth = 1;
        private Color _rectColor = Color.FromArgb(198, 199, 202);
        private Color _rectColorChecked = Color.FromArgb(42, 149, 255);
        private Color _backColorDefault = Color.White;
        private Color _backColorChecked = Color.White;

        public CCBase()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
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

        [Description("是否记录选中")]
        [Category("自定义")]
        public bool IsUpdateSelectedRecord { get; set; }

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

        /// <summary>
        /// 画背景和边框：选中时用选中的颜色
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = ControlHelper.CreateRoundedRectPath(rect, _isShowArc ? _radiusWidth : 0))
            {
                Color back = _isChecked ? _backColorChecked : _backColorDefault;
                if (back.A > 0)
                {
                    using (SolidBrush brush = new SolidBrush(back))
                    {
                        g.FillPath(brush, path);
                    }
                }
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
