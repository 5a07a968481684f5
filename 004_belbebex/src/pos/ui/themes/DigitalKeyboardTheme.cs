/*
 * Supplies keypad colors and images for the normal and pressed states, with separate values for
 * the digit keys and the confirm key. Field initializers give the default look, and the
 * constructor replaces them only for the white theme. After construction everything is read-only
 * except the digit key background image and ThemeColor.
 */
using System.Drawing;
using belbebex.pos.ui.Properties;

namespace belbebex.pos.ui.themes
{
    public class DigitalKeyboardTheme
    {
        private string themeColor = "DefaultTheme";

        private Color digitalForecolor = Color.White;
        private Color digitalForecolor_Move = Color.White;
        private Color digitalBackcolor = Color.Transparent;
        private Color digitalBackcolor_Move = Color.Transparent;
        private Image digitalKeyBackImg = Resources.新版结账键盘按键背景_默认状态;
        private Image digitalKeyBackImg_Move = Resources.新版结账键盘按键数字宽背景_点击状态_png;

        private Image okKeyBackImg = Resources.新版结账键盘确认背景_默认状态_png;
        private Image okKeyBackImg_Move = Resources.新版结账键盘确认背景_点击状态_png;

        private Color okKeyForecolor = Color.White;
        private Color okKeyForecolor_Move = Color.White;

        public DigitalKeyboardTheme(string themeColor = "DefaultTheme")
        {
            ThemeColor = themeColor;

            // Passes only for the exact string "WhiteTheme"; any other string, including
            // "DefaultTheme" and "BlackTheme", keeps the initializer values.
            if (themeColor != "DefaultTheme" && themeColor != "BlackTheme" && themeColor == "WhiteTheme")
            {
                //数字字体色
                digitalBackcolor = Color.White;
                digitalBackcolor_Move = Color.FromArgb(76, 195, 255);
                digitalForecolor = Color.FromArgb(36, 116, 255);
                digitalForecolor_Move = Color.White;

                // Under the white theme the digit keys have no background images, so the two
                // background colors are what differ between the normal and pressed states.
                digitalKeyBackImg = null;
                digitalKeyBackImg_Move = null;

                okKeyBackImg = Resources.新版结账键盘确认背景_默认状态_png白主题;
                okKeyBackImg_Move = Resources.新版结账键盘确认背景_点击状态_png白主题;
                okKeyForecolor = Color.White;
                okKeyForecolor_Move = Color.White;
            }
        }
        /// <summary>
        /// 数字颜色
        /// </summary>
        public Color DigitalForecolor { get {
                return digitalForecolor;
            } }

        public Color DigitalForecolor_Move { get {
                return digitalForecolor_Move;
            } }

        public Color DigitalBackcolor { get {
                return digitalBackcolor;
            } }

        public Color DigitalBackcolor_Move { get {
                return digitalBackcolor_Move;
            } }

        /// <summary>
        /// This is the only image with a setter, so the digit key image can be replaced after
        /// construction, including under the white theme, where it starts as null.
        /// </summary>
        public Image DigitalKeyBackImg { get { return digitalKeyBackImg; } set { digitalKeyBackImg = value; } }

        public Image DigitalKeyBackImg_Move { get {
                return digitalKeyBackImg_Move;
            } }

        public Image OkKeyBackImg { get {
                return okKeyBackImg;
            } }

        public Image OkKeyBackImg_Move { get {
                return okKeyBackImg_Move;
            } }

        public Color OkKeyForecolor { get {
                return okKeyForecolor;
            } }

        public Color OkKeyForecolor_Move { get {
                return okKeyForecolor_Move;
            } }

        /// <summary>
        /// Setting ThemeColor after construction only stores the string. It does not rerun the
        /// selection in the constructor, so the colors and images keep their constructed values.
        /// </summary>
        public string ThemeColor { get { return themeColor; } set { themeColor = value; } }
    }
}
