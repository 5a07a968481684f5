using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using belbebex.pos.ui.Helper;

namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// 自定义控件的基类：可画圆角、填充色和边框
    /// </summary>
    public class ControlBase : UserControl
    {
        private int _conerRadius = 24;
        private bool _isRadius = false;
        private bool _isShowRect = false;
        private bool _isAllowShowRect = false;
        private Color _rectColor = Color.FromArgb(220, 220, 220);
        private int _rectWidth = 1;
        private Color _fillColor = Color.Transparent;

        public ControlBase()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        [Description("圆角角度")]
        [Category("自定义")]
        public int ConerRadius
        {
            get { return _conerRadius; }
            set { _conerRadius = value; Refresh(); }
        }

        [Description("是否圆角")]
        [Category("自定义")]
        public bool IsRadius
        {
            get { return _isRadius; }
            set { _isRadius = value; Refresh(); }
        }

        [Description("是否显示边框")]
        [Category("自定义")]
        public bool IsShowRect
        {
            get { return _isShowRect; }
            set { _isShowRect = value; Refresh(); }
        }

        //IsShowRect 被临时改动(如鼠标移入移出)后要恢复到的值
        [Description("是否允许显示边框")]
        [Category("自定义")]
        public bool IsAllowShowRect
        {
            get { return _isAllowShowRect; }
            set { _isAllowShowRect = value; }
        }

        [Description("边框颜色")]
        [Category("自定义")]
        public Color RectColor
        {
            get { return _rectColor; }
            set { _rectColor = value; Refresh(); }
        }

        [Description("边框宽度")]
        [Category("自定义")]
        public int RectWidth
        {
            get { return _rectWidth; }
            set { _rectWidth = value; Refresh(); }
        }

        [Description("填充颜色，透明时不填充")]
        [Category("自定义")]
        public Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; Refresh(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Visible && this.Width > 0 && this.Height > 0)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                using (GraphicsPath path = ControlHelper.CreateRoundedRectPath(rect, _isRadius ? _conerRadius : 0))
                {
                    if (_fillColor != Color.Empty && _fillColor != Color.Transparent)
                    {
                        using (SolidBrush brush = new SolidBrush(_fillColor))
                        {
                            e.Graphics.FillPath(brush, path);
                        }
                    }
                    if (_isShowRect && _rectWidth > 0)
                    {
                        using (Pen pen = new Pen(_rectColor, _rectWidth))
                        {
                            e.Graphics.DrawPath(pen, path);
                        }
                    }
                }
            }
            base.OnPaint(e);
        }
    }
}
