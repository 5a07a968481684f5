using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.ui.metro.Components;
using belbebex.ui.metro.Drawing;
using belbebex.ui.metro.Interfaces;

namespace belbebex.ui.metro.Controls
{
    /// <summary>
    /// 日期选择框：底色、字色取主题或自己的颜色，字体与下拉框相同。
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker))]
    public class MetroDateTime : DateTimePicker, IMetroControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private bool useCustomBackColor;
        private bool useCustomForeColor;

        public MetroDateTime()
        {
            base.Font = MetroFonts.ComboBoxFont(ComboBoxFontSize.Medium);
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
            set { useCustomForeColor = value; Invalidate(); }
        }

        /// <summary>日期框的字不用强调色</summary>
        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseStyleColors { get; set; }

        [Browsable(false), Category("行为(扩展)"), DefaultValue(true)]
        public bool UseSelectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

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
    }
}
