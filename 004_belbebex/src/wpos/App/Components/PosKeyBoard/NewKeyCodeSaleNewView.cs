/*
 * Wraps a 4x4 touch keypad and turns its button clicks into public events for a host form. Digits,
 * backspace and the two-row Enter key all raise Btn0Click with the pressed button as argument. The
 * X key raises ClearButtonClicked and the two-row cancel key raises CancelButtonClicked, while
 * every key forwards mouse-capture changes through btnCaptureChanged. The hover handlers swap each
 * key's background between pressed and default images, taken from themeInfo when a non-default
 * theme is set and from built-in resources otherwise.
 */
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.ui.themes;
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    public partial class NewKeyCodeSaleNewView : UserControl
    {
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so the Dispose override skips
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Within this class only the hover handlers read this, so a theme assigned after
        /// construction shows on a key the next time the pointer enters or leaves it. Null, or a
        /// ThemeColor of "DefaultTheme", selects the built-in images.
        /// </summary>
        public DigitalKeyboardTheme themeInfo = null;

        /// <summary>
        /// 数值键盘0事件
        /// </summary>
        [System.ComponentModel.Description("键盘数字事件.")]
        [System.ComponentModel.Browsable(true)]
        public event Action<Object> Btn0Click = null;
        /// <summary>
        /// 全清事件
        /// </summary>
        [System.ComponentModel.Description("全清事件.")]
        [System.ComponentModel.Browsable(true)]
        public event Action<Object> ClearButtonClicked = null;
        /// <summary>
        /// 取消事件
        /// </summary>
        [System.ComponentModel.Description("取消事件.")]
        [System.ComponentModel.Browsable(true)]
         public event Action<Object> CancelButtonClicked = null;

        /// <summary>
        /// 鼠标事件
        /// </summary>
        [System.ComponentModel.Description("鼠标事件.")]
        [System.ComponentModel.Browsable(true)]
        public event Action<Object> btnCaptureChanged = null;

        public NewKeyCodeSaleNewView()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static, so this enables cross-thread checks for
            // every control in the process, not just this keypad. Touching these buttons from a
            // thread other than the creating one then throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// Shared by the ten digit keys, backspace and Enter, so subscribers tell them apart
        /// through the sender. Its Tag carries the key's character code, for example "48" on the
        /// "0" key and "13" on Enter, and its Text carries the label.
        /// </summary>
        private void btn0_Click(object sender, EventArgs e)
        {
            // Any exception thrown by a subscriber is caught and discarded here, so a failing
            // handler never propagates out of the button's Click.
            try
            {
                if (Btn0Click != null)
                {
                    Btn0Click(sender);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised only by the X key, whose Tag is empty, so subscribers get no character code from
        /// it.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (ClearButtonClicked != null)
                {
                    ClearButtonClicked(sender);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            try
            {
                if (CancelButtonClicked != null)
                {
                    CancelButtonClicked(sender);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 鼠标事件，用于设置主窗体光标键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton5_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Attached to MouseCaptureChanged on all fourteen keys, including cancel, Enter and X,
            // so the host hears about capture changes whichever key is touched.
            try
            {
                if (btnCaptureChanged != null)
                {
                    btnCaptureChanged(sender);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// MouseMove过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            // The cast yields an ImageButton because this handler is attached only to ImageButton
            // keys in InitializeComponent.
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;
            // The themed branch also sets back and fore colors. The default branch changes only
            // the image and keeps the designer colors, which are a transparent back and white
            // text.
            if (themeInfo != null && themeInfo.ThemeColor != "DefaultTheme")
            {
                btn.BackgroundImage = themeInfo.DigitalKeyBackImg_Move;
                btn.BackColor = themeInfo.DigitalBackcolor_Move;
                btn.ForeColor = themeInfo.DigitalForecolor_Move;
            }
            else
            {
                // Pressed-state image, which Btn_MouseLeave replaces with the default image when
                // the pointer leaves.
                btn.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_点击状态_png;
            }
        }

        /// <summary>
        /// MouseLeave过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;
            if (themeInfo != null && themeInfo.ThemeColor != "DefaultTheme")
            {
                btn.BackgroundImage = themeInfo.DigitalKeyBackImg;
                btn.BackColor = themeInfo.DigitalBackcolor;
                btn.ForeColor = themeInfo.DigitalForecolor;
            }
            else
            {
                btn.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;
            }
        }

        /// <summary>
        /// MouseMove过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CancelMouseMove(object sender, EventArgs e)
        {
            // The themed branch shares the digit keys' images and colors, while the default branch
            // uses the cancel key's own image pair.
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;
            if (themeInfo != null && themeInfo.ThemeColor != "DefaultTheme")
            {
                btn.BackgroundImage = themeInfo.DigitalKeyBackImg_Move;
                btn.BackColor = themeInfo.DigitalBackcolor_Move;
                btn.ForeColor = themeInfo.DigitalForecolor_Move;
            }
            else
            {
                btn.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版键盘返回背景_点击状态_png;
            }
        }

        /// <summary>
        /// MouseLeave过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CancelMouseLeave(object sender, EventArgs e)
        {
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;
            if (themeInfo != null && themeInfo.ThemeColor != "DefaultTheme")
            {
                btn.BackgroundImage = themeInfo.DigitalKeyBackImg;
                btn.BackColor = themeInfo.DigitalBackcolor;
                btn.ForeColor = themeInfo.DigitalForecolor;
            }
            else
            {
                btn.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版键盘返回背景_默认状态_png;
            }
        }

        /// <summary>
        /// MouseMove过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OKMouseMove(object sender, EventArgs e)
        {
            // For Enter the theme supplies dedicated OK images and text colors but no back color,
            // so BackColor keeps its designer value.
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;
            if (themeInfo != null && themeInfo.ThemeColor != "DefaultTheme")
            {
                btn.ForeColor = themeInfo.OkKeyForecolor_Move;
                btn.BackgroundImage = themeInfo.OkKeyBackImg_Move;
            }
            else
            {
                btn.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘确认背景_点击状态_png;
            }
        }

        /// <summary>
        /// MouseLeave过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_OKMouseLeave(object sender, EventArgs e)
        {
            belbebex.pos.ui.Controls.ImageButton btn = sender as belbebex.pos.ui.Controls.ImageButton;
            if (themeInfo != null && themeInfo.ThemeColor != "DefaultTheme")
            {
                btn.ForeColor = themeInfo.OkKeyForecolor;
                btn.BackgroundImage = themeInfo.OkKeyBackImg;
            }
            else
            {
                btn.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版结账键盘确认背景_默认状态_png;
            }
        }

        /// <summary>
        /// 设置纯数字键盘
        /// </summary>
        /// <param name="isPureNumkeypad">true 为纯数字键盘</param>
        public void setPureNumkeypad(bool isPureNumkeypad)
        {
            // Hides only cancel and Enter, so the digits, backspace and X stay active; passing
            // false shows both keys again.
            metroButton3.Visible = !isPureNumkeypad;
            btnEnter.Visible = !isPureNumkeypad;
        }
    }
}
