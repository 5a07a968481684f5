/*
 * Draws a card-style button with an icon above a caption for the close actions ExitApp, PowerOff
 * and JiaoBan. Setting BtnType picks the caption and an icon variant that matches the theme read
 * from the current login's options. A click on the card, its icon or its caption raises CardClick
 * with this control as sender and null event args. Mouse enter and leave on the same three parts
 * swap the fill between a lighter hover shade and the resting shade that the constructor also
 * sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.constant;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components;
using PosTrade = belbebex.wpos.App.Components.PosTrade;


namespace belbebex.pos.ui.UserControls
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    [DefaultEvent("BtnClick")]
    public partial class CloseFormBtn : ControlBase
    {      
        public ButtonTheme themeInfo;
        public CloseFormBtn()
        {
            InitializeComponent();
            base.TabStop = false;

            // The resting fill depends on the theme. MouseLeave restores the same two colors, so a
            // change here must be matched there.
            if (this.ThemeColor == ThemeColorEnum.Light)
            {
                this.FillColor = Color.FromArgb(80, 83, 93);
            }
            else
            {
                this.FillColor = Color.FromArgb(47, 57, 70);
            }
        }

        CloseBtnType _btnType;

        [Description("按钮点击事件"), Category("自定义")]
        public event AddNewPrinter CardClick;
        public delegate void AddNewPrinter(object sender, EventArgs e);

        /// 按钮类型
        [Description("按钮类型"), Category("自定义")]
        public CloseBtnType BtnType
        {
            get
            {
                return _btnType;
            }

            set
            {
                _btnType = value;
                // The icon is chosen once, when BtnType is assigned, from the theme at that
                // moment, and the card keeps it until BtnType is set again. The default case
                // clears the icon but keeps the previous caption.
                switch (_btnType)
                {
                    case CloseBtnType.ExitApp:
                        lblTypeName.Text = "退出程序";
                        if (this.ThemeColor == ThemeColorEnum.Light)
                        {
                            this.picType.Image = Properties.Resources.exitApp_W;
                        }
                        else
                        {
                            this.picType.Image = Properties.Resources.exitApp_B;
                        }
                        break;
                    case CloseBtnType.PowerOff:
                        lblTypeName.Text = "交班并关机";
                        if (this.ThemeColor == ThemeColorEnum.Light)
                        {
                            this.picType.Image = Properties.Resources.powerDown_W;
                        }
                        else
                        {
                            this.picType.Image = Properties.Resources.powerDown_B;
                        }
                        break;
                    case CloseBtnType.JiaoBan:
                        lblTypeName.Text = "前往交班";
                        if (this.ThemeColor == ThemeColorEnum.Light)
                        {
                            this.picType.Image = Properties.Resources.jiaoBan_W;
                        }
                        else
                        {
                            this.picType.Image = Properties.Resources.jiaoBan_B;
                        }
                        break;
                    default:
                        this.picType.Image = null;
                        break;
                }
            }
        }

        ThemeColorEnum themeColor;
        /// <summary>
        /// 主题颜色
        /// </summary>
        [Description("主题颜色"), Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get
            {
                if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                {
                    themeColor = ThemeHelper.Str2ThemeColorEnum<string>(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                }
                return themeColor;
            }
            set
            {
                // The assigned value is replaced by the theme from the login options and is not
                // stored, so reads always come from the getter's own lookup. Any exception while
                // reading the options is caught.
                try
                {
                    if (PosTrade.CurrUserLogin.CurrReadAllOpt != null)
                    {
                        value = ThemeHelper.Str2ThemeColorEnum<string>(PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor);
                    }
                }
                catch
                {

                }
            }
        }

        private void PrinterInfoCard_Click(object sender, EventArgs e)
        {
            // The null check skips raising the event when no handler is attached. Subscribers
            // receive null instead of an EventArgs.
            if (CardClick != null)
                CardClick(this, null);
        }

        private void lblTypeName_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the caption centred horizontally. With the control 120 wide and a caption 100
            // wide, Left becomes (120 - 100) / 2 = 10.
            lblTypeName.Left = (base.Width - lblTypeName.Width) / 2;
        }

        private void PrinterTypeCard_MouseEnter(object sender, EventArgs e)
        {
            if (this.ThemeColor == ThemeColorEnum.Light)
            {
                this.FillColor = Color.FromArgb(96, 100, 112);
            }
            else
            {
                this.FillColor = Color.FromArgb(56, 68, 84);
            }
        }

        private void PrinterTypeCard_MouseLeave(object sender, EventArgs e)
        {
            if (this.ThemeColor == ThemeColorEnum.Light)
            {
                this.FillColor = Color.FromArgb(80, 83, 93);
            }
            else
            {
                this.FillColor = Color.FromArgb(47, 57, 70);
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                //防止闪烁
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED so the control and its children are painted together with
                // double buffering. The existing note relies on this to avoid flicker when hover
                // changes cause a repaint.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
