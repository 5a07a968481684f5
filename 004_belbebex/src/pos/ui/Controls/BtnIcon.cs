using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 图标按钮：图标加文字，可带角标(气泡)和左右分割线；可设为可选中
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class BtnIcon : CCBase
    {
        private Image _icon;
        private IconAlignEnum _iconAlign = IconAlignEnum.Top;
        private Size _iconSize = Size.Empty;
        private int _iconMargin;
        private Color _foreColorEnter = Color.FromArgb(42, 149, 255);
        private string _bubbleText = string.Empty;
        private BubbleAlignEnum _bubbleAlign = BubbleAlignEnum.TopRight;
        private Size _sizeBubble = new Size(20, 18);
        private Color _backColorBubble = Color.FromArgb(255, 98, 48);
        private Color _foreColorBubble = Color.White;
        private SplitLineEnum _splitLine = SplitLineEnum.None;

        [Description("点击事件")]
        [Category("自定义")]
        public event EventHandler BtnClick;

        public BtnIcon()
        {
            this.Click += BtnIcon_Click;
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        [Description("图标")]
        [Category("自定义")]
        public Image Icon
        {
            get { return _icon; }
            set { _icon = value; Invalidate(); }
        }

        [Description("图标位置")]
        [Category("自定义")]
        public IconAlignEnum IconAlign
        {
            get { return _iconAlign; }
            set { _iconAlign = value; Invalidate(); }
        }

        [Description("图标大小，为空时用图片大小")]
        [Category("自定义")]
        public Size IconSize
        {
            get { return _iconSize; }
            set { _iconSize = value; Invalidate(); }
        }

        [Description("图标与边缘的距离")]
        [Category("自定义")]
        public int IconMargin
        {
            get { return _iconMargin; }
            set { _iconMargin = value; Invalidate(); }
        }

        [Description("基础字号")]
        [Category("自定义")]
        public int FontSizeBase { get; set; }

        [Description("选中或鼠标移入时的字体颜色")]
        [Category("自定义")]
        public Color ForeColor_Enter
        {
            get { return _foreColorEnter; }
            set { _foreColorEnter = value; Invalidate(); }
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

        //快捷键的名称(对应快捷键设置的 Name)
        [Description("快捷键名称")]
        [Category("自定义")]
        public string KeyName { get; set; }

        //快捷键的显示文字
        [Description("快捷键")]
        [Category("自定义")]
        public string KeyString { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            Rectangle textRect = this.ClientRectangle;
            if (_icon != null)
            {
                Size size = _iconSize.Width > 0 && _iconSize.Height > 0 ? _iconSize : _icon.Size;
                Rectangle iconRect;
                if (_iconAlign == IconAlignEnum.Left)
                {
                    iconRect = new Rectangle(_iconMargin, (Height - size.Height) / 2, size.Width, size.Height);
                    textRect = new Rectangle(iconRect.Right, 0, Math.Max(0, Width - iconRect.Right), Height);
                }
                else if (_iconAlign == IconAlignEnum.Right)
                {
                    iconRect = new Rectangle(Width - _iconMargin - size.Width, (Height - size.Height) / 2, size.Width, size.Height);
                    textRect = new Rectangle(0, 0, Math.Max(0, iconRect.Left), Height);
                }
                else
                {
                    iconRect = new Rectangle((Width - size.Width) / 2, _iconMargin, size.Width, size.Height);
                    textRect = new Rectangle(0, iconRect.Bottom, Width, Math.Max(0, Height - iconRect.Bottom));
                }
                g.DrawImage(_icon, iconRect);
            }
            Color foreColor = (IsChecked || IsMouseEnter) ? _foreColorEnter : ForeColor;
            TextRenderer.DrawText(g, Text, Font, textRect, foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            if (_splitLine != SplitLineEnum.None)
            {
                using (Pen pen = new Pen(RectColor))
                {
                    if (_splitLine == SplitLineEnum.Left || _splitLine == SplitLineEnum.All)
                    {
                        g.DrawLine(pen, 0, 0, 0, Height);
                    }
                    if (_splitLine == SplitLineEnum.Right || _splitLine == SplitLineEnum.All)
                    {
                        g.DrawLine(pen, Width - 1, 0, Width - 1, Height);
                    }
                }
            }

            if (!string.IsNullOrEmpty(_bubbleText))
            {
                int x = _bubbleAlign == BubbleAlignEnum.TopLeft ? 0 : Width - _sizeBubble.Width;
                Rectangle bubbleRect = new Rectangle(x, 0, _sizeBubble.Width, _sizeBubble.Height);
                using (SolidBrush brush = new SolidBrush(_backColorBubble))
                {
                    g.FillEllipse(brush, bubbleRect);
                }
                TextRenderer.DrawText(g, _bubbleText, new Font(Font.FontFamily, 8f), bubbleRect, _foreColorBubble, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// 点击：允许选中时切换选中状态，单选时取消同一容器内其它图标按钮的选中，然后触发 BtnClick
        /// </summary>
        private void BtnIcon_Click(object sender, EventArgs e)
        {
            if (IsAllowChecked)
            {
                IsChecked = !IsChecked || !IsAllowClickCancel;
                if (IsChecked && !MultiChecked && Parent != null)
                {
                    Parent.Controls.OfType<BtnIcon>().Where(x => x != this).ToList().ForEach(x => x.IsChecked = false);
                }
            }
            BtnClick?.Invoke(this, e);
        }
    }
}
