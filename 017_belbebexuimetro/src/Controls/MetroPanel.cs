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
    /// 按主题取底色、字色的面板（UseCustomBackColor/UseCustomForeColor 时用自己的颜色）。
    /// 滚动用系统滚动条：AutoScroll 时内容超出哪边就显示哪边的滚动条。
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class MetroPanel : Panel, IMetroControl
    {
        public MetroPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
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

        #region 滚动条

        // 设计器里保存的滚动条设置：显示哪边、粗细、是否用强调色、滚轮滚动时是否高亮。
        // 面板用系统滚动条，系统滚动条的显示与样子由 AutoScroll 和系统决定，这几项只保存下来。

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool VerticalScrollbar { get; set; }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool HorizontalScrollbar { get; set; }

        [Category("外观(扩展)"), DefaultValue(10)]
        public int VerticalScrollbarSize { get; set; } = 10;

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool VerticalScrollbarBarColor { get; set; }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        [Category("外观(扩展)"), DefaultValue(10)]
        public int HorizontalScrollbarSize { get; set; } = 10;

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool HorizontalScrollbarBarColor { get; set; }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        #endregion
    }
}
