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
    /// 内容超出时（AutoScroll）只显示 VerticalScrollbar/HorizontalScrollbar 打开的那一边滚动条。
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class MetroPanel : Panel, IMetroControl
    {
        private bool verticalScrollbar;
        private bool horizontalScrollbar;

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
