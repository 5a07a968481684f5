/*
 * Holds the colors and OK/Cancel button images for a general-purpose dialog, and picks them from a
 * theme name. Both constructors go through SetTheme, which stores the name and then branches.
 * Non-default themes get a dark background and border color, and only "WhiteTheme" also swaps the
 * content colors and button images. The default branch resets the name to "DefaultTheme" and sets
 * a background image. Keypad images are not set in SetTheme; they are resolved from ThemeColor on
 * first read. ThemeHelper copies this class's settable properties onto derived dialog themes, so
 * what SetTheme leaves here is what those themes start from.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using belbebex.wpos.App;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.pos.ui.themes
{
    /// <summary>
    /// 通用弹窗主题类
    /// 包括修改金额弹窗  焦点数量弹窗
    /// </summary>
    public class NormalDialogTheme: BaseTheme
    {
        /// <summary>
        /// Cache for ImgKeypad; null means the image is chosen from ThemeColor on the next read.
        /// </summary>
        private Image _imgKeypad; //换款敲键盘背景图
        private Image _imgKeypadMove;

        /// <summary>
        /// 内容框背景颜色
        /// </summary>
        public Color ContentBackColor { get; private set; } = Color.FromArgb(48, 58, 70);
        /// <summary>
        /// 标题栏颜色
        /// </summary>
        public Color TxtTitleColor { get; } = Color.White;

        /// <summary>
        /// 内容区字体颜色
        /// </summary>
        public Color ContentColor { get; private set; } = Color.White;

        /// <summary>
        /// 取消按钮背景图
        /// </summary>
        public Image ImgCancel { get; private set; } = Properties.Resources.新版取消按钮默认;     //取消按钮背景图
        public Image ImgCancel_Move { get; private set; } = Properties.Resources.新版取消按钮点击;
        /// <summary>
        /// 取消按钮背景颜色
        /// </summary>
        public Color CancelBackColor { get; set; } = Color.FromArgb(138, 146, 169);

        /// <summary>
        /// 确认按钮背景图
        /// </summary>
        public Image ImgOk { get; private set; } = Properties.Resources.新版确定按钮默认;
        public Image ImgOk_Move { get; private set; } = Properties.Resources.新版确定按钮点击;

        /// <summary>
        /// Only Default and White are mapped. Any other enum value skips SetTheme, so only the
        /// property initializers above take effect.
        /// </summary>
        public NormalDialogTheme(ThemeColorEnum themeColor = ThemeColorEnum.Default)
        {
            switch (themeColor)
            {
                case ThemeColorEnum.Default:
                    SetTheme("DefaultTheme");
                    break;
                case ThemeColorEnum.White:
                    SetTheme("WhiteTheme");
                    break;
            }

        }

        public NormalDialogTheme(string themeColor)
        {
            SetTheme(themeColor);
        }

        private void SetTheme(string themeColor)
        {
            this.ThemeColor = themeColor;
            // A non-default name other than "WhiteTheme" gets the dark back and border colors
            // below but keeps the initializer content colors and button images.
            if (!this.IsDefaultTheme)
            {
                BackColor = ColorTranslator.FromHtml("#353940");
                AroundColor = Color.FromArgb(56, 60, 67);
                if (this.ThemeColor == "WhiteTheme")
                {
                    BackImg = null;
                    ContentBackColor = ColorTranslator.FromHtml("#50535d");
                    ContentColor = ColorTranslator.FromHtml("#c4c6ce");

                    #region 底部按钮
                    ImgOk = Properties.Resources.新版结账按钮_默认状态白主题;

                    ImgOk_Move = Properties.Resources.新版结账按钮_点击状态白主题;

                    ImgCancel = Properties.Resources.新版取消按钮_默认状态白主题;

                    ImgCancel_Move = Properties.Resources.新版取消按钮_点击状态白主题;
                    #endregion
                }
            }
            else
            {
                // Normalizes the stored name, so any name that counts as default reads back as
                // "DefaultTheme".
                ThemeColor = "DefaultTheme";
                BackImg = Properties.Resources.新版系统弹窗背景图;
            }
        }


        /// <summary>
        /// 小键盘图片
        /// </summary>
        public Image ImgKeypad
        {
            get
            {
                // The image is chosen from ThemeColor at the first read and cached. A later change
                // to ThemeColor does not refresh it unless the setter is first given null.
                return _imgKeypad ?? (_imgKeypad = GetImgKeypad(this.ThemeColor));
            }
            set { _imgKeypad = value; }
        }
        public Image ImgKeypad_Move
        {
            get
            {
                return _imgKeypadMove ?? (_imgKeypadMove = GetImgKeypadMove(this.ThemeColor));
            }
            set { _imgKeypadMove = value; }
        }

        private Image GetImgKeypad(string themeColor)
        {
            return themeColor != "WhiteTheme" ? Properties.Resources.新版小键盘按钮 : Properties.Resources.新版小键盘默认状态_白色主题;
        }

        private Image GetImgKeypadMove(string themeColor)
        {
            return themeColor != "WhiteTheme" ? Properties.Resources.新版小键盘按钮点击 : Properties.Resources.新版小键盘点击状态_白色主题;
        }
    }
}
