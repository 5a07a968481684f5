/*
 * Holds text colours, input-box colours and input images for one theme and one label type. The
 * initializers give the dark look. For the white theme, SetTheme overwrites the input values with
 * light ones, and SetLblTheme then picks the label colour for the label type. Any theme other than
 * white or default keeps the dark input values and the label colour set by the initializer.
 */
using System.Drawing;

namespace belbebex.pos.ui.themes
{
    public class TxtTheme
    {
        #region ForeColorInput
        /// <summary>
        /// 输入框文字颜色
        /// </summary>
        public Color ForeColorInput { get; private set; } = Color.White;
        #endregion
        #region RectColor
        /// <summary>
        /// 键盘按钮边框颜色
        /// </summary>
        public Color RectColor { get; set; } = Color.FromArgb(68, 82, 95);
        #endregion


        #region ForeColorLabel
        /// <summary>
        /// 标签字体颜色
        /// </summary>
        public Color ForeColorLabel { get; private set; } = Color.White;
        #endregion
        #region BackColorLabel
        /// <summary>
        /// 标签背景色
        /// </summary>
        public Color BackColorLabel { get; private set; } = Color.Transparent;
        #endregion

        #region BackColorInput
        /// <summary>
        /// 输入框背景颜色
        /// </summary>
        public Color BackColorInput { get; private set; } = Color.FromArgb(51, 61, 75);
        #endregion
        #region BorderColorInput
        /// <summary>
        /// 输入框边框颜色
        /// </summary>
        public Color BorderColorInput { get; private set; } = Color.FromArgb(68, 80, 95);
        #endregion

        #region ImgInputPanel
        public Image ImgInputPanel { get; private set; } = Properties.Resources.新版改数输入框背景;
        #endregion
        #region InputIcon
        public Image InputIcon { get; private set; } = Properties.Resources.输入框键盘_默认主题;
        #endregion


        /// <summary>
        /// Set by both constructors before SetTheme runs, because SetLblTheme switches on it.
        /// </summary>
        private readonly LabelType lblType = LabelType.Label_1;

        public TxtTheme(string themeColor, LabelType lblType = LabelType.Label_1)
        {
            this.lblType = lblType;

            SetTheme(ThemeColorEnum.白色主题);

        }
        /// <summary>
        /// With the default theme and Label_2, for example, the input stays dark and the label
        /// colour becomes (202,208,215).
        /// </summary>
        public TxtTheme(ThemeColorEnum themeColor, LabelType lblType = LabelType.Label_1)
        {
            this.lblType = lblType;

            SetTheme(themeColor);

        }

        #region SetTheme
        private void SetTheme(ThemeColorEnum themeColor)
        {

            // Only the white theme changes the input values here. Label colours are decided by
            // SetLblTheme, which runs afterwards for every theme.
            if (themeColor == ThemeColorEnum.白色主题)
            {
                ForeColorInput = Color.Black;
                ForeColorLabel = Color.FromArgb(243, 244, 249);
                BackColorInput = Color.White;
                BackColorLabel = Color.Transparent;
                BorderColorInput = Color.FromArgb(221, 221, 221);
                ImgInputPanel = Properties.Resources.新版输入框长_白色主题;
                InputIcon = Properties.Resources.输入框键盘_白色主题;
            }


            // Runs after the white values, so a label-type colour overrides the general white
            // label colour.
            SetLblTheme(themeColor);
        }
        #endregion
        #region SetLblTheme
        private void SetLblTheme(ThemeColorEnum themeColor)
        {
            //白色主题
            BackColorLabel = Color.Transparent;
            // The background is reset to transparent first, so every theme and label type ends
            // with a transparent label background.
            if (themeColor == ThemeColorEnum.白色主题)
            {
                switch (lblType)
                {
                    case LabelType.Label_1:
                        //交易界面标签
                        {
                            ForeColorLabel = Color.FromArgb(243, 244, 249);
                            BackColorLabel = Color.Transparent;
                        }
                        break;
                    case LabelType.Label_2:
                        // 购物袋明细标签
                        ForeColorLabel = Color.FromArgb(51, 51, 51);
                        break;
                    case LabelType.Label_3:
                        //输入框标签
                        ForeColorLabel = Color.FromArgb(36, 124, 255);
                        break;
                    case LabelType.Label_4:
                        //输入框值
                        ForeColorLabel = Color.FromArgb(36, 124, 255);
                        break;
                    default:
                        break;
                }
            }
            //默认主题
            if (themeColor == ThemeColorEnum.默认主题)
            {
                // Label_2 is the only default-theme label type that is not white. An unknown label
                // type keeps the colour it already had.
                switch (lblType)
                {

                    case LabelType.Label_1:
                        // 交易界面标签
                        ForeColorLabel = Color.White;
                        break;

                    case LabelType.Label_2:
                        // 购物袋明细标签
                        ForeColorLabel = Color.FromArgb(202, 208, 215);
                        break;
                    case LabelType.Label_3:
                        //输入框标签
                        ForeColorLabel = Color.White;
                        break;

                    case LabelType.Label_4:
                        //输入框值
                        ForeColorLabel = Color.White;
                        break;


                    default:
                        break;
                }
            }
        }
        #endregion

    }
}
