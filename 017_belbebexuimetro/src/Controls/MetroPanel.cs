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
    /// 内容超出时（AutoScroll）只显示 VerticalScrollbar/HorizontalScrollbar 打开的那一边滚动条。
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class MetroPanel : Panel, IMetroControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private bool useCustomBackColor;
        private bool useCustomForeColor;
        private bool verticalScrollbar;
        private bool horizontalScrollbar;

        public MetroPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        #region IMetroControl

        [Category("外观(扩展)"), DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style
        {
            get { return MetroDefaults.ResolveStyle(metroStyle, StyleManager); }
            set { metroStyle = value; Invalidate(); }
        }

        [Category("外观(扩展)"), DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme
        {
            get { return MetroDefaults.ResolveTheme(metroTheme, StyleManager); }
            set { metroTheme = value; OnBackColorChanged(System.EventArgs.Empty); Invalidate(); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MetroStyleManager StyleManager { get; set; }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomBackColor
        {
            get { return useCustomBackColor; }
            set { useCustomBackColor = value; OnBackColorChanged(System.EventArgs.Empty); Invalidate(); }
        }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomForeColor
        {
            get { return useCustomForeColor; }
            set { useCustomForeColor = value; OnForeColorChanged(System.EventArgs.Empty); }
        }

        /// <summary>面板没有字，强调色只影响子控件自己的设置</summary>
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseStyleColors { get; set; }

        [Browsable(false), Category("行为(扩展)"), DefaultValue(false)]
        public bool UseSelectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        #endregion

        #region 滚动条

        /// <summary>内容超出高度时显示竖滚动条</summary>
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool VerticalScrollbar
        {
            get { return verticalScrollbar; }
            set { verticalScrollbar = value; PerformLayout(); }
        }

        /// <summary>内容超出宽度时显示横滚动条</summary>
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool HorizontalScrollbar
        {
            get { return horizontalScrollbar; }
            set { horizontalScrollbar = value; PerformLayout(); }
        }

        // 以下是设计器里保存的滚动条外观设置。面板用系统滚动条，系统滚动条的粗细与颜色由系统决定，
        // 这几项只保存下来，不改变滚动条的样子。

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

        public override Color BackColor
        {
            get { return useCustomBackColor ? base.BackColor : MetroPaint.BackColor.Form(Theme); }
            set { base.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return useCustomForeColor ? base.ForeColor : MetroPaint.ForeColor.Label.Normal(Theme); }
            set { base.ForeColor = value; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (AutoScroll)
            {
                // 系统按内容决定是否需要滚动条，这里再把没打开的一边关掉
                if (!verticalScrollbar && VerticalScroll.Visible)
                {
                    VerticalScroll.Visible = false;
                }
                if (!horizontalScrollbar && HorizontalScroll.Visible)
                {
                    HorizontalScroll.Visible = false;
                }
            }
        }
    }
}
