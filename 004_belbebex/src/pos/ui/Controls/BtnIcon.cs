/*
 * Icon button drawn by hand on top of CCBase. OnPaint lets the base fill the background and
 * border, places the icon by IconAlign, and draws the text in whatever space is left. It then
 * calls DrawSplitLineAndBubble last. Clicks go through BtnIcon_Click, which shares the "last
 * clicked" record and the checked state among sibling BtnIcon controls under the same Parent
 * before raising BtnClick.
 */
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
        /// <summary>
        /// Same blue as CCBase's checked border and background, used for text while hovered or
        /// checked.
        /// </summary>
        private Color _foreColorEnter = Color.FromArgb(42, 149, 255);
        //是否同一容器内最近一次记录的按钮
        private bool _isSelectedRecord;

        [Description("点击事件")]
        [Category("自定义")]
        public event EventHandler BtnClick;

        public BtnIcon()
        {
            // BtnClick is raised only from this handler, so subscribers run after the selection
            // state has been updated.
            this.Click += BtnIcon_Click;
        }

        /// <summary>
        /// The text is painted in OnPaint rather than by the base control, so a change must call
        /// Invalidate to show up.
        /// </summary>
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

        /// <summary>
        /// 本次点击是否又点了同一容器内上次记录的按钮(只在 IsUpdateSelectedRecord 为 true 的点击时更新)
        /// </summary>
        [Browsable(false)]
        public bool IsRepeatedSelected { get; private set; }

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
                // IconSize is used only when both sides are positive; for example (0,24) falls
                // back to the image's own size.
                Size size = _iconSize.Width > 0 && _iconSize.Height > 0 ? _iconSize : _icon.Size;
                Rectangle iconRect;
                if (_iconAlign == IconAlignEnum.Left)
                {
                    iconRect = new Rectangle(_iconMargin, (Height - size.Height) / 2, size.Width, size.Height);
                    // Worked example: Width 100, Height 40, a 24x24 icon and margin 8 give
                    // iconRect (8,8,24,24) and textRect (32,0,68,40).
                    textRect = new Rectangle(iconRect.Right, 0, Math.Max(0, Width - iconRect.Right), Height);
                }
                else if (_iconAlign == IconAlignEnum.Right)
                {
                    iconRect = new Rectangle(Width - _iconMargin - size.Width, (Height - size.Height) / 2, size.Width, size.Height);
                    // Math.Max keeps the text width at zero when the icon is wider than the
                    // control.
                    textRect = new Rectangle(0, 0, Math.Max(0, iconRect.Left), Height);
                }
                else
                {
                    // Top, and any other value, centres the icon horizontally with the text below
                    // it; with Height 60, margin 6 and a 32px icon, the text area starts at y=38
                    // and is 22 high.
                    iconRect = new Rectangle((Width - size.Width) / 2, _iconMargin, size.Width, size.Height);
                    textRect = new Rectangle(0, iconRect.Bottom, Width, Math.Max(0, Height - iconRect.Bottom));
                }
                g.DrawImage(_icon, iconRect);
            }
            Color foreColor = (IsChecked || IsMouseEnter) ? _foreColorEnter : ForeColor;
            TextRenderer.DrawText(g, Text, Font, textRect, foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            // Drawn after the text so the bubble covers it.
            DrawSplitLineAndBubble(g);
        }

        /// <summary>
        /// 点击：记录选中时更新 IsRepeatedSelected 并把本按钮记为同一容器内最近点过的按钮；
        /// 允许选中时切换选中状态，单选时取消同一容器内其它图标按钮的选中，然后触发 BtnClick
        /// </summary>
        private void BtnIcon_Click(object sender, EventArgs e)
        {
            if (IsUpdateSelectedRecord)
            {
                // Read before the sibling loop below, because that loop also clears this button's
                // own record.
                IsRepeatedSelected = _isSelectedRecord;
                Parent?.Controls.OfType<BtnIcon>().ToList().ForEach(x => x._isSelectedRecord = false);
                _isSelectedRecord = true;
            }
            if (IsAllowChecked)
            {
                // With IsAllowClickCancel false this always yields true; with it true the state
                // toggles, so a checked button becomes unchecked.
                IsChecked = !IsChecked || !IsAllowClickCancel;
                if (IsChecked && !MultiChecked && Parent != null)
                {
                    // Gives radio-like behaviour: only BtnIcon siblings are cleared, not other
                    // CCBase controls, and each setter repaints that sibling.
                    Parent.Controls.OfType<BtnIcon>().Where(x => x != this).ToList().ForEach(x => x.IsChecked = false);
                }
            }
            BtnClick?.Invoke(this, e);
        }
    }
}
