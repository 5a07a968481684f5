/*
 * Adds content-button colors (background, pressed background, border, text and pressed text) to
 * the general dialog theme. The fields start with the dark scheme. SetChildProperties replaces
 * them with the light scheme when the theme is non-default and named "WhiteTheme". ThemeHelper
 * calls it right after copying the base properties and passes the same object. These colors are
 * get-only and declared only here, so that copy never carries them; they come from the
 * initializers and SetChildProperties alone.
 */
using belbebex.wpos.App.Components.PosTrade;
using System.Drawing;

namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// 按钮界面主题
    /// </summary>
    public class SampleBtnDialogTheme : NormalDialogTheme
    {
        private Color backColorContentBtn = Color.FromArgb(68, 77, 89);
        /// <summary>
        /// Equal to the normal background in the dark scheme, so a pressed button shows no
        /// background change there; only the white scheme gives it a distinct color.
        /// </summary>
        private Color _backColorContentBtnMove = Color.FromArgb(68, 77, 89);
        private Color borderColorContentBtn = ColorTranslator.FromHtml("#199D9A");
        private Color foreColorContentBtn = Color.White;
        private Color _foreColorContentBtnMove = Color.White;

        #region 构造函数
        /// <summary>
        /// A call with no arguments binds here rather than to the optional-argument constructor, so
        /// this path never runs InitThemeInfo. ThemeHelper reaches it through AutoCopy's new()
        /// constraint.
        /// </summary>
        public SampleBtnDialogTheme() : base(ThemeColorEnum.Default) { }

        public SampleBtnDialogTheme(string themeColor = "DefaultTheme")
            : base(themeColor)
        {
            InitThemeInfo(themeColor);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 设置子类特有的属性
        /// </summary>
        /// <param name="theme"></param>
        public void SetChildProperties(SampleBtnDialogTheme theme)
        {
            // The default check reads this instance and the name check reads the argument.
            // ThemeHelper passes the same object, so both checks see the state its property copy
            // left behind.
            if (!this.IsDefaultTheme && theme.ThemeColor == "WhiteTheme")
            {
                #region 按钮
                theme.backColorContentBtn = ColorTranslator.FromHtml("#e9f0f6");
                theme._backColorContentBtnMove = ColorTranslator.FromHtml("#daE8fe");
                theme.foreColorContentBtn = Color.Black;
                theme._foreColorContentBtnMove = ColorTranslator.FromHtml("#4387fe");
                theme.borderColorContentBtn = ColorTranslator.FromHtml("#3799f9");
                #endregion
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化其他配置项
        /// </summary>
        /// <param name="themeColor"></param>
        private void InitThemeInfo(string themeColor)
        {
            // Replaces the name stored by the base SetTheme with the raw argument, after the base
            // has already chosen its colors from that name.
            ThemeColor = themeColor;
        }
        #endregion

        #region 公共属性或字段
        /// <summary>
        /// 通用按钮1样式
        /// </summary>
        public Color BackColorContentBtn
        {
            get
            {
                return backColorContentBtn;
            }
        }

        public Color BackColorContentBtn_Move
        {
            get
            {
                return _backColorContentBtnMove;
            }
        }

        public Color BorderColorContentBtn
        {
            get
            {
                return borderColorContentBtn;
            }
        }
        public Color ForeColorContentBtn
        {
            get
            {
                return foreColorContentBtn;
            }
        }
        public Color ForeColorContentBtn_Move
        {
            get
            {
                return _foreColorContentBtnMove;
            }
        }
        #endregion
    }
}
