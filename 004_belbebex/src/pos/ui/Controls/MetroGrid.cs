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

        /// <summary>
        /// Mono 画按钮单元格时不看 FlatStyle，也不看单元格样式的底色，总画系统的按钮面（米色），深色表格的浅色字
        /// （如商品页的零售价）在上面读不出。Mono 下 Flat、Popup 按钮列在这里按单元格样式铺底（选中行用选中底色），
        /// 加一道字色细框，如 Windows 的平面按钮；字和其余部分仍由单元格自己画。
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || Environment.OSVersion.Platform != PlatformID.Unix || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridViewButtonColumn column = Columns[e.ColumnIndex] as DataGridViewButtonColumn;
            if (column == null || (column.FlatStyle != FlatStyle.Flat && column.FlatStyle != FlatStyle.Popup))
                return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (SolidBrush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, e.CellBounds);
            Rectangle face = new Rectangle(e.CellBounds.X + e.CellStyle.Padding.Left + 1, e.CellBounds.Y + e.CellStyle.Padding.Top + 1,
                e.CellBounds.Width - e.CellStyle.Padding.Horizontal - 2, e.CellBounds.Height - e.CellStyle.Padding.Vertical - 2);
            using (Pen border = new Pen(selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor))
                e.Graphics.DrawRectangle(border, face.X, face.Y, face.Width - 1, face.Height - 1);
            e.Paint(e.ClipBounds, e.PaintParts & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground));
            e.Handled = true;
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
