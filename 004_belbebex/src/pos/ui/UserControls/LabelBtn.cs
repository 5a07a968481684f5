/*
 * Makes a transparent label act as a toggle button, with a two-pixel line at the bottom that is
 * visible only while the button is checked. Clicking the label flips IsChecked, unless it is
 * already checked and IsAllowClickCancel is false, and then raises BtnClick. SetCheckedStyle
 * paints the text and the underline in one shared color: the "move" color when checked, the normal
 * color otherwise. ThemeColor picks that color pair for the default_ and white themes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using belbebex.pos.ui.Controls;

namespace belbebex.pos.ui.UserControls
{

    [DefaultEvent("BtnClick")]
    public partial class LabelBtn : ControlBase
    {
        private string _labelText = "透明标签按钮";
        private Color _btnForeColor = Color.White;

        private Color _btnForeColorMove = Color.FromArgb(56, 206, 203);


        public LabelBtn()
        {
            InitializeComponent();
            // This static setting makes cross-thread access to any control throw, not only this
            // one.
            CheckForIllegalCrossThreadCalls = true;
        }


        [Description("点击事件")]
        [Category("自定义")]
        public event EventHandler BtnClick;

        /// <summary>
        /// Reads and writes the inner label directly; unlike LabelText, it leaves _labelText
        /// unchanged.
        /// </summary>
        public override string Text
        {
            get { return lbl.Text; }
            set { lbl.Text = value; }
        }

        [Description("文本")]
        [Category("自定义")]
        public string LabelText { get { return _labelText; } set { _labelText = value; lbl.Text = value; } }

        bool _isShowUnderline = false;
        private bool IsShowUnderline
        {
            get { return _isShowUnderline; }
            set
            {
                _isShowUnderline = value;
                this.splitLine_H1.Visible = value;
            }
        }


        private ThemeColorEnum _themeColor = ThemeColorEnum.default_;
        [Description("主题")]
        [Category("自定义")]
        public ThemeColorEnum ThemeColor
        {
            get
            { return _themeColor; }
            set
            { _themeColor = value; SetThemeColor(); }
        }

        [Description("字体大小")]
        [Category("自定义")]
        public int FontSize
        {
            get
            { return lbl.FontSize; }
            set
            { lbl.FontSize = value; }
        }

        [Description("字体颜色")]
        [Category("自定义")]
        public Color BtnForeColor
        { get { return _btnForeColor; } set { _btnForeColor = value; SetCheckedStyle(); } }

        [Description("字体颜色_选中")]
        [Category("自定义")]
        public Color BtnForeColor_Move
        { get { return _btnForeColorMove; } set { _btnForeColorMove = value; SetCheckedStyle(); } }


        bool _isAllowClickCancel = false;
        [Description("是否支持再次点击取消选中")]
        [Category("自定义")]
        public bool IsAllowClickCancel
        { get { return _isAllowClickCancel; } set { _isAllowClickCancel = value; } }


        bool _isChecked = false;
        [Description("是否选中")]
        [Category("自定义")]

        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                SetCheckedStyle();
            }
        }

        private void SetCheckedStyle()
        {
            if (_isChecked)
            {
                this.splitLine_H1.BackColor = lbl.ForeColor = _btnForeColorMove;
            }
            else
            {
                this.splitLine_H1.BackColor = lbl.ForeColor = _btnForeColor;
            }

            this.IsShowUnderline = _isChecked;
        }

        /// <summary>
        /// 根据主题颜色 设置按钮颜色
        /// </summary>
        private void SetThemeColor()
        {
            // Themes other than default_ and white keep the current color pair, but the style is
            // still reapplied.
            if (_themeColor == ThemeColorEnum.default_)
            {
                _btnForeColorMove = Color.FromArgb(56, 206, 203);
                _btnForeColor = Color.White;
            }
            else if (_themeColor == ThemeColorEnum.white)
            {
                _btnForeColorMove = Color.FromArgb(36, 124, 255);
                _btnForeColor = Color.FromArgb(153, 153, 153);
            }
            SetCheckedStyle();
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            // A checked button with cancel disallowed ignores the click entirely and raises no
            // BtnClick.
            if (_isChecked && !_isAllowClickCancel)
            {
                return;
            }
            IsChecked = !_isChecked;

            // Raised after the toggle, so handlers already see the new IsChecked value.
            BtnClick?.Invoke(this, e);
        }
    }

}
