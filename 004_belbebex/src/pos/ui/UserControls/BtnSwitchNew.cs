using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using belbebex.pos.ui.Helper;

namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// 开关按钮：点击切换 Checked，打开时用 TrueColor，关闭时用 FalseColor；
    /// Texts 为 {关闭时文字, 打开时文字}
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class BtnSwitchNew : UserControl
    {
        private bool _checked;
        private Color _trueColor = Color.FromArgb(0, 192, 188);
        private Color _falseColor = Color.FromArgb(188, 193, 199);
        private SwitchType _switchType = SwitchType.Ellipse;
        private string[] _texts;
        private Color _trueTextColor = Color.White;
        private Color _falseTextColor = Color.White;

        [Description("选中状态改变事件")]
        [Category("自定义")]
        public event EventHandler CheckedChanged;

        public BtnSwitchNew()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;
            this.Size = new Size(83, 31);
            this.Cursor = Cursors.Hand;
            this.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    Checked = !Checked;
                }
            };
        }

        [Description("是否打开")]
        [Category("自定义")]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Description("打开时的颜色")]
        [Category("自定义")]
        public Color TrueColor
        {
            get { return _trueColor; }
            set { _trueColor = value; Invalidate(); }
        }

        [Description("关闭时的颜色")]
        [Category("自定义")]
        public Color FalseColor
        {
            get { return _falseColor; }
            set { _falseColor = value; Invalidate(); }
        }

        [Description("外形")]
        [Category("自定义")]
        public SwitchType SwitchType
        {
            get { return _switchType; }
            set { _switchType = value; Invalidate(); }
        }

        [Description("打开时的文字颜色")]
        [Category("自定义")]
        public Color TrueTextColr
        {
            get { return _trueTextColor; }
            set { _trueTextColor = value; Invalidate(); }
        }

        [Description("关闭时的文字颜色")]
        [Category("自定义")]
        public Color FalseTextColr
        {
            get { return _falseTextColor; }
            set { _falseTextColor = value; Invalidate(); }
        }

        [Description("文字：{关闭时, 打开时}")]
        [Category("自定义")]
        public string[] Texts
        {
            get { return _texts; }
            set { _texts = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            ControlHelper.SetGDIHigh(g);
            Color color = _checked ? _trueColor : _falseColor;
            int h = Height - 2;
            if (h <= 0 || Width <= h)
            {
                return;
            }
            Rectangle knob;
            using (SolidBrush brush = new SolidBrush(color))
            {
                if (_switchType == SwitchType.Line)
                {
                    int lineH = Math.Max(2, h / 3);
                    g.FillRectangle(brush, new Rectangle(h / 2, (Height - lineH) / 2, Width - h, lineH));
                    knob = new Rectangle(_checked ? Width - h - 1 : 1, 1, h, h);
                    g.FillEllipse(brush, knob);
                    return;
                }
                int diameter = _switchType == SwitchType.Ellipse ? h : 6;
                using (GraphicsPath path = ControlHelper.CreateRoundedRectPath(new Rectangle(1, 1, Width - 2, h), diameter))
                {
                    g.FillPath(brush, path);
                }
            }
            int k = h - 4;
            knob = new Rectangle(_checked ? Width - k - 3 : 3, 3, k, k);
            using (SolidBrush white = new SolidBrush(Color.White))
            {
                if (_switchType == SwitchType.Ellipse)
                {
                    g.FillEllipse(white, knob);
                }
                else
                {
                    g.FillRectangle(white, knob);
                }
            }
            if (_texts != null && _texts.Length == 2)
            {
                string text = _checked ? _texts[1] : _texts[0];
                Rectangle textRect = _checked ? new Rectangle(3, 1, knob.Left - 3, h) : new Rectangle(knob.Right, 1, Width - knob.Right - 3, h);
                TextRenderer.DrawText(g, text, Font, textRect, _checked ? _trueTextColor : _falseTextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
