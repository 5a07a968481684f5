/*
 * Holds the colors and images for a package button that has a quantity label, plus and minus
 * controls, and left and right arrows. Property initializers give the dark default look. The
 * constructor then overwrites part of that look, but only when it is passed the exact,
 * case-sensitive string "WhiteTheme". Any other string, including null, keeps the defaults. Every
 * member stays publicly settable, so callers can still adjust single values after construction.
 */
using System.Drawing;
using belbebex.pos.ui.Properties;

namespace belbebex.pos.ui.themes
{
    public class ButtonPackageTheme
    {
        /// <summary>
        /// 套餐按钮背景色
        /// </summary>
        public Color BackColorPackageBtn { get; set; } = Color.FromArgb(59, 71, 84);

        /// <summary>
        /// 数量按钮背景色
        /// </summary>
        public Color BackColorLabelNum { get; set; } = Color.FromArgb(71, 81, 93);

        /// <summary>
        /// 数量按钮边框颜色
        /// </summary>
        public Color BorderColorLabelNum { get; set; } = Color.FromArgb(86, 94, 104);

        /// <summary>
        /// 数量按钮前景色
        /// </summary>
        public Color ForeColorLabelNum { get; set; } = Color.White;

        /// <summary>
        /// 套餐名前景色
        /// </summary>
        public Color ForeColorPackageName { get; set; } = Color.White;

        /// <summary>
        /// 底部已点套餐数量前景色
        /// </summary>
        public Color ForeColorBottomNum { get; set; } = Color.White;

        public Image ImgSub { get; set; } = Resources.新版套餐减默认;
        public Image ImgPlus { get; set; } = Resources.新版套餐加默认;
        public Image ImgSub_Forbidden { get; set; } = Resources.新版套餐减禁用;
        public Image ImgPlus_Forbidden { get; set; } = Resources.新版套餐加禁用;
        public Image ImgLeft { get; set; } = Resources.左;
        public Image ImgLeft_Move { get; set; } = Resources.左滑动点击;
        public Image ImgRight { get; set; } = Resources.右;
        public Image ImgRight_Move { get; set; } = Resources.右滑动点击;
        /// <summary>
        /// These two pressed-state images have no initializer, so they stay null under any theme
        /// other than "WhiteTheme".
        /// </summary>
        public Image ImgSub_Move { get; set; }
        public Image ImgPlus_Move { get; set; }

        public ButtonPackageTheme(string themeColor)
        {
            // The white branch replaces all six colors and the normal and pressed plus, minus,
            // left and right images. The forbidden plus and minus images are not touched, so they
            // keep their default values under every theme.
            if (themeColor == "WhiteTheme")
            {
                BackColorLabelNum = Color.White;
                BackColorPackageBtn = Color.FromArgb(233, 240, 246);
                ForeColorLabelNum = Color.FromArgb(102, 102, 102);
                ForeColorPackageName = Color.FromArgb(51, 51, 51);
                ForeColorBottomNum = Color.FromArgb(102, 102, 102);
                BorderColorLabelNum = Color.FromArgb(227, 232, 237);

                ImgPlus = Resources.新版套餐按钮加_默认状态白主题;
                ImgPlus_Move = Resources.新版套餐按钮加_点击状态白主题;

                ImgSub = Resources.新版套餐按钮减_默认状态白主题;
                ImgSub_Move = Resources.新版套餐按钮减_点击状态白主题;

                ImgLeft = Resources.新版分类左白主题;
                ImgLeft_Move = Resources.新版分类左悬浮白主题;

                ImgRight = Resources.新版分类右白主题;
                ImgRight_Move = Resources.新版分类右悬浮白主题;

            }
        }
    }
}
