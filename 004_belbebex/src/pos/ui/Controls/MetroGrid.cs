using System;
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
    /// 窗体（设计器或代码）设过的颜色不换：只换仍是默认色的颜色。
    /// </summary>
    [ToolboxBitmap(typeof(DataGridView))]
    public class MetroGrid : DataGridView
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private bool useCustomBackColor;
        private bool useCustomForeColor;
        private bool useStyleColors;
        /// <summary>未设颜色的 DataGridView，取其默认颜色</summary>
        private static readonly DataGridView Plain = new DataGridView();
        /// <summary>上次上色所用的主题，未上过色时为 null</summary>
        private MetroThemeStyle? paintedTheme;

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

        /// <summary>按主题、强调色和三个 UseXxx 设置给表格上色；窗体设过的颜色不动</summary>
        private void ApplyMetroColors()
        {
            if (!useCustomBackColor)
            {
                BackgroundColor = Themed(BackgroundColor, Plain.BackgroundColor, MetroPaint.BackColor.Form);
                GridColor = Themed(GridColor, Plain.GridColor, MetroPaint.BorderColor.Normal);
                DefaultCellStyle.BackColor = Themed(DefaultCellStyle.BackColor, Plain.DefaultCellStyle.BackColor, MetroPaint.BackColor.Form);
                ColumnHeadersDefaultCellStyle.BackColor = Themed(ColumnHeadersDefaultCellStyle.BackColor, Plain.ColumnHeadersDefaultCellStyle.BackColor, MetroPaint.BackColor.Button.Normal);
                RowHeadersDefaultCellStyle.BackColor = Themed(RowHeadersDefaultCellStyle.BackColor, Plain.RowHeadersDefaultCellStyle.BackColor, MetroPaint.BackColor.Button.Normal);
            }
            if (!useCustomForeColor)
            {
                DefaultCellStyle.ForeColor = Themed(DefaultCellStyle.ForeColor, Plain.DefaultCellStyle.ForeColor, MetroPaint.ForeColor.Label.Normal);
                ColumnHeadersDefaultCellStyle.ForeColor = Themed(ColumnHeadersDefaultCellStyle.ForeColor, Plain.ColumnHeadersDefaultCellStyle.ForeColor, MetroPaint.ForeColor.Label.Normal);
                RowHeadersDefaultCellStyle.ForeColor = Themed(RowHeadersDefaultCellStyle.ForeColor, Plain.RowHeadersDefaultCellStyle.ForeColor, MetroPaint.ForeColor.Label.Normal);
            }
            if (useStyleColors)
            {
                if (DefaultCellStyle.SelectionBackColor.IsEmpty || DefaultCellStyle.SelectionBackColor == Plain.DefaultCellStyle.SelectionBackColor)
                    DefaultCellStyle.SelectionBackColor = MetroPaint.GetStyleColor(Style);
                if (DefaultCellStyle.SelectionForeColor.IsEmpty || DefaultCellStyle.SelectionForeColor == Plain.DefaultCellStyle.SelectionForeColor)
                    DefaultCellStyle.SelectionForeColor = Color.White;
            }
            paintedTheme = Theme;
            Invalidate();
        }

        /// <summary>颜色仍是默认色（或本表格上次上的主题色）时换成当前主题的颜色，窗体设的颜色原样留下</summary>
        private Color Themed(Color current, Color byDefault, Func<MetroThemeStyle, Color> of)
        {
            bool unset = current.IsEmpty || current == byDefault || (paintedTheme.HasValue && current == of(paintedTheme.Value));
            return unset ? of(Theme) : current;
        }
    }
}
