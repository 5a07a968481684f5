using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.ui.metro;
using belbebex.ui.metro.Drawing;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 按 Metro 主题上色的表格：不用自定义底色时，表格底色、单元格底色、列头底色、网格线取主题颜色；
    /// 不用自定义字色时，单元格与列头字色取主题字色；UseStyleColors 时选中行以强调色为底。
    /// 设计器里设的单元格样式在控件创建时按这几项再上一次色。
    /// </summary>
    [ToolboxBitmap(typeof(DataGridView))]
    public class MetroGrid : DataGridView
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private bool useCustomBackColor;
        private bool useCustomForeColor;
        private bool useStyleColors;

        public MetroGrid()
        {
            DoubleBuffered = true;
        }

        [Category("外观(扩展)"), DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style
        {
            get { return metroStyle == MetroColorStyle.Default ? MetroDefaults.Style : metroStyle; }
            set { metroStyle = value; ApplyMetroColors(); }
        }

        [Category("外观(扩展)"), DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme
        {
            get { return metroTheme == MetroThemeStyle.Default ? MetroDefaults.Theme : metroTheme; }
            set { metroTheme = value; ApplyMetroColors(); }
        }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomBackColor
        {
            get { return useCustomBackColor; }
            set { useCustomBackColor = value; ApplyMetroColors(); }
        }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseCustomForeColor
        {
            get { return useCustomForeColor; }
            set { useCustomForeColor = value; ApplyMetroColors(); }
        }

        [Category("外观(扩展)"), DefaultValue(false)]
        public bool UseStyleColors
        {
            get { return useStyleColors; }
            set { useStyleColors = value; ApplyMetroColors(); }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyMetroColors();
        }

        /// <summary>按主题、强调色和三个 UseXxx 设置给表格上色</summary>
        private void ApplyMetroColors()
        {
            MetroThemeStyle theme = Theme;
            if (!useCustomBackColor)
            {
                Color back = MetroPaint.BackColor.Form(theme);
                BackgroundColor = back;
                GridColor = MetroPaint.BorderColor.Normal(theme);
                DefaultCellStyle.BackColor = back;
                ColumnHeadersDefaultCellStyle.BackColor = MetroPaint.BackColor.Button.Normal(theme);
                RowHeadersDefaultCellStyle.BackColor = MetroPaint.BackColor.Button.Normal(theme);
            }
            if (!useCustomForeColor)
            {
                Color fore = MetroPaint.ForeColor.Label.Normal(theme);
                DefaultCellStyle.ForeColor = fore;
                ColumnHeadersDefaultCellStyle.ForeColor = fore;
                RowHeadersDefaultCellStyle.ForeColor = fore;
            }
            if (useStyleColors)
            {
                DefaultCellStyle.SelectionBackColor = MetroPaint.GetStyleColor(Style);
                DefaultCellStyle.SelectionForeColor = Color.White;
            }
            Invalidate();
        }
    }
}
