/*
 * Provides the background colors, a text theme and DataGridView cell and header styles for a
 * general user-control screen. Both constructors go through SetTheme, which recreates the two cell
 * styles and the TxtTheme and then fills them per theme. The default branch sets a dark grid and
 * normalizes the name. The "WhiteTheme" branch sets a light grid plus light body and right-panel
 * colors. Any other non-default name gets only the dark background and border colors. Outside the
 * white branch, the body, right and grid colors keep their field initializers. All properties
 * expose the stored objects directly with public setters.
 */
using belbebex.wpos.App.Components.PosTrade;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// UC界面通用主题
    /// </summary>
    public class UCNormalTheme : BaseTheme
    {
        #region 成员变量
        /// <summary>
        /// Transparent unless the white theme assigns a light color.
        /// </summary>
        Color _backcolorBody = Color.Transparent;

        Color _backcolorRight = Color.Transparent;

        /// <summary>
        /// Same value as the default branch's cell background, so only the white theme changes it.
        /// </summary>
        Color _backcolorGrid = Color.FromArgb(36, 41, 48);

        TxtTheme _txtTheme;
        DataGridViewCellStyle _defaultCellStyle;
        DataGridViewCellStyle _headerDefaultCellStyle;
        #endregion
        #region 构造函数
        /// <summary>
        /// Only White and Default are mapped. Any other value skips SetTheme, which leaves
        /// _txtTheme and both cell styles null.
        /// </summary>
        public UCNormalTheme(ThemeColorEnum themeColor = ThemeColorEnum.Default)
        {
            switch (themeColor)
            {
                case ThemeColorEnum.White:
                    SetTheme("WhiteTheme");
                    break;
                case ThemeColorEnum.Default:
                    SetTheme("DefaultTheme");
                    break;
            }
        }

        public UCNormalTheme(string themeColor)
        {
            SetTheme(themeColor);
        }

        private void SetTheme(string themeColor)
        {
            this.ThemeColor = themeColor;
            // Created before branching, so every branch returns non-null styles, even a branch
            // that sets nothing on them.
            _headerDefaultCellStyle = new DataGridViewCellStyle();
            _defaultCellStyle = new DataGridViewCellStyle();
            // Built from the raw argument, before the default branch normalizes ThemeColor.
            _txtTheme = new TxtTheme(themeColor, LabelType.Label_1);
            // A non-default name other than "WhiteTheme" leaves both cell styles with no values
            // set.
            if (!this.IsDefaultTheme)
            {
                BackColor = ColorTranslator.FromHtml("#21262c");
                AroundColor = Color.FromArgb(33, 38, 44);
                if (ThemeColor == "WhiteTheme")
                {
                    BackImg = null;
                    #region 配置右侧功能按钮主题
                    BackcolorRight = ColorTranslator.FromHtml("#e9f0f6");
                    #endregion
                    #region 配置表格样式
                    //显示当前界面主体背景色
                    BackcolorBody = ColorTranslator.FromHtml("#e9f0f6");
                    BackcolorGrid = ColorTranslator.FromHtml("#fafdff");
                    _defaultCellStyle.BackColor = ColorTranslator.FromHtml("#fafdff");
                    _defaultCellStyle.ForeColor = ColorTranslator.FromHtml("#333333");
                    _defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    _defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular);
                    _defaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#d9eaf7");
                    _defaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#333333");

                    _headerDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#333333");
                    _headerDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    _headerDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#e9f0f6");
                    #endregion
                }
            }
            else
            {
                Color gridColor = Color.FromArgb(36, 41, 48);
                Color groundColor = Color.FromArgb(24, 31, 36);
                // Selected rows get a teal highlight and keep the same light text as unselected
                // rows.
                Color selectRowColor = Color.FromArgb(0, 135, 132);
                Color foreColor = Color.FromArgb(211, 211, 211);
                _headerDefaultCellStyle.BackColor = groundColor;
                _headerDefaultCellStyle.ForeColor = foreColor;
                _headerDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                _defaultCellStyle.BackColor = gridColor;
                _defaultCellStyle.ForeColor = foreColor;
                _defaultCellStyle.SelectionBackColor = selectRowColor;
                _defaultCellStyle.SelectionForeColor = foreColor;
                _defaultCellStyle.Font = new Font("微软雅黑", 12f);
                _defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Normalizes the stored name, and overrides BackColor with a lighter gray than the
                // non-default branch's #21262c.
                ThemeColor = "DefaultTheme";
                BackColor = Color.FromArgb(78, 82, 87);
                BackImg = Properties.Resources.新版系统弹窗背景图;
            }
        }

        public TxtTheme TxtTheme
        {
            get
            {
                return _txtTheme;
            }

            set
            {
                _txtTheme = value;
            }
        }

        /// <summary>
        /// Returns the instance built in SetTheme, so changes made through this reference alter the
        /// theme's own style.
        /// </summary>
        public DataGridViewCellStyle DefaultCellStyle
        {
            get
            {
                return _defaultCellStyle;
            }

            set
            {
                _defaultCellStyle = value;
            }
        }

        public DataGridViewCellStyle HeaderDefaultCellStyle
        {
            get
            {
                return _headerDefaultCellStyle;
            }

            set
            {
                _headerDefaultCellStyle = value;
            }
        }

        public Color BackcolorBody
        {
            get
            {
                return _backcolorBody;
            }

            set
            {
                _backcolorBody = value;
            }
        }

        public Color BackcolorRight
        {
            get
            {
                return _backcolorRight;
            }

            set
            {
                _backcolorRight = value;
            }
        }

        public Color BackcolorGrid
        {
            get
            {
                return _backcolorGrid;
            }

            set
            {
                _backcolorGrid = value;
            }
        }
        #endregion
    }
}
