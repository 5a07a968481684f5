using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.ui.metro.Components;
using belbebex.ui.metro.Drawing;
using belbebex.ui.metro.Interfaces;

namespace belbebex.ui.metro.Controls
{
    /// <summary>
    /// 按主题自绘的标签：底色、字色取主题（UseCustomBackColor/UseCustomForeColor 时用自己的颜色），
    /// 字体由 FontSize/FontShape 决定，可画边框、可自动换行。
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class MetroLabel : Label, IMetroControl
    {
        private LabelFontSize fontSize = LabelFontSize.Medium;
        private LabelFontShape fontShape = LabelFontShape.Regular;
        private Color borderColor = Color.Transparent;
        private bool isShowBorder;
        private bool wrapToLine;

        public MetroLabel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            base.Font = MetroFonts.LabelFont(fontSize, fontShape);
        }

        #region IMetroControl

        private readonly MetroControlState metro = new MetroControlState();

        [Category("外观(扩展)"), DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style { get => metro.Style; set { metro.OwnStyle = value; MetroChanged(); } }

        [Category("外观(扩展)"), DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme { get => metro.Theme; set { metro.OwnTheme = value; MetroChanged(); } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MetroStyleManager StyleManager { get => metro.StyleManager; set { metro.StyleManager = value; MetroChanged(); } }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomBackColor { get => metro.UseCustomBackColor; set { metro.UseCustomBackColor = value; MetroChanged(); } }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomForeColor { get => metro.UseCustomForeColor; set { metro.UseCustomForeColor = value; MetroChanged(); } }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseStyleColors { get => metro.UseStyleColors; set { metro.UseStyleColors = value; MetroChanged(); } }

        [Browsable(false), Category("行为(扩展)"), DefaultValue(false)]
        public bool UseSelectable { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }

        /// <summary>主题或颜色设置变了：通知子控件并重画</summary>
        private void MetroChanged()
        {
            OnBackColorChanged(EventArgs.Empty);
            OnForeColorChanged(EventArgs.Empty);
            Invalidate();
        }

        /// <summary>自定义底色时为自己的底色，否则为主题底色</summary>
        public override Color BackColor { get => metro.BackColor(base.BackColor); set => base.BackColor = value; }

        /// <summary>自定义字色时为自己的字色，否则为主题字色或强调色</summary>
        public override Color ForeColor { get => metro.ForeColor(base.ForeColor, Enabled); set => base.ForeColor = value; }

        #endregion

        #region 字体、边框、换行

        [Category("外观(扩展)"), DefaultValue(LabelFontSize.Medium)]
        public LabelFontSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; base.Font = MetroFonts.LabelFont(fontSize, fontShape); }
        }

        [Category("外观(扩展)"), DefaultValue(LabelFontShape.Regular)]
        public LabelFontShape FontShape
        {
            get { return fontShape; }
            set { fontShape = value; base.Font = MetroFonts.LabelFont(fontSize, fontShape); }
        }

        /// <summary>边框色；Empty 时取主题边框色，Transparent 时边框看不见</summary>
        [Category("外观(扩展)")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>是否画边框</summary>
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set { isShowBorder = value; Invalidate(); }
        }

        /// <summary>文字放不下时自动换行；否则单行显示，放不下以省略号结尾</summary>
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool WrapToLine
        {
            get { return wrapToLine; }
            set { wrapToLine = value; Invalidate(); }
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle textRect = new Rectangle(Padding.Left, Padding.Top,
                ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, ForeColor,
                MetroPaint.GetTextFormatFlags(TextAlign, wrapToLine));

            if (isShowBorder)
            {
                Color color = borderColor.IsEmpty ? MetroPaint.BorderColor.Normal(Theme) : borderColor;
                using (Pen pen = new Pen(color))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (!wrapToLine)
            {
                return base.GetPreferredSize(proposedSize);
            }
            // 自动换行时按可用宽度量出高度
            int width = proposedSize.Width > 1 && proposedSize.Width < int.MaxValue ? proposedSize.Width : Width;
            Size size = TextRenderer.MeasureText(Text, Font, new Size(width - Padding.Horizontal, int.MaxValue),
                TextFormatFlags.WordBreak);
            return new Size(width, size.Height + Padding.Vertical);
        }
    }
}
