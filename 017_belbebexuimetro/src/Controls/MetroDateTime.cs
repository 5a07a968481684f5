using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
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

        public MetroDateTime()
        {
            base.Font = MetroFonts.ComboBoxFont(ComboBoxFontSize.Medium);
        }

        /// <summary>
        /// 日期文字按当前区域设置解析（"1990-05-01 00:00:00" 这样的文字也行），同 .NET 的日期选择框；Mono 的只认它
        /// 显示用的格式，会员编辑填生日时就出错。空文字照旧交给基类。
        /// </summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    base.Text = value;
                }
                else
                {
                    Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
                }
            }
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

        [Browsable(false), Category("行为(扩展)"), DefaultValue(true)]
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

    }
}
