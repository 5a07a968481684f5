/*
 * A numeric stepper made of a text box between minus and plus buttons. Every text change passes
 * through Txt_TextChanged: it validates with CheckInput, resets rejected text to "0", swaps the
 * box between normal and highlight backgrounds for positive or zero values, and raises
 * ValueChanged. The buttons read the text, step it by ChangeValue and write it back through
 * InputValue, which triggers that validation, then raise SubValue or AddValue. SetTheme picks the
 * colors at construction, and the hover handlers reuse them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosCashier
{
    public partial class UCMiniSubAdd : ControlBase
    {
        #region 属性
        /// <summary>
        /// Button text colors at rest and on hover; SetTheme may replace both.
        /// </summary>
        private Color _btnForeColor = Color.FromArgb(209, 210, 213);
        private Color _btnSelectForeColor = Color.FromArgb(4, 184, 181);
        /// <summary>
        /// Background pair toggled by Txt_TextChanged, which compares the box's current color to
        /// these exact values before swapping.
        /// </summary>
        private Color _txtBackColor = Color.FromArgb(47, 57, 70);
        private Color _txtSelectBackColor = Color.FromArgb(36, 99, 102);
        public Color TxtSelectBackColorValue
        {
            get
            {
                return this._txtSelectBackColor;
            }
            set
            {
                this._txtSelectBackColor = value;
            }
        }
        [Description("最大值")]
        [Category("自定义")]
        public decimal MaxValue
        {
            get
            {
                return txt.MaxValue;
            }
            set
            {
                txt.MaxValue = value;
            }
        }

        /// <summary>
        /// Write-only: forces the highlight or normal background regardless of the value.
        /// </summary>
        public bool SelectTxt
        {
            set
            {
                if (value)
                {
                    this.txt.BackColor = _txtSelectBackColor;
                }
                else
                {
                    this.txt.BackColor = _txtBackColor;
                }
            }
        }
        [Description("变化值")]
        [Category("自定义")]
        public decimal ChangeValue
        {
            get
            {
                return changeValue;
            }
            set
            {
                changeValue = value;
                
            }
        }
        [Description("当前数字值")]
        [Category("自定义")]
        public decimal InputValue
        {
            get
            {
                decimal value;

                if (decimal.TryParse(txt.Text, out value))
                {
                    return value;
                }
                return 0;
            }
            set
            {
                txt.Text = value.ToString();
            }
        }

        [Description("是否允许输入负数")]
        [Category("自定义")]
        public bool IsNegative
        {
            get { return isNegative; }
            set { isNegative = value; }
        }

        public int DecimalPlaces
        {
            get { return txt.DecimalPlaces; }
            set { txt.DecimalPlaces = value; }
        }

        public bool txtEnabled
        {
            get
            {
                return txt.Enabled;
            }
            set
            {
                txt.Enabled = value;
            }
        }
        #endregion

        #region 事件

        [Description("值变化")]
        [Category("自定义")]
        public new event EventHandler ValueChanged;

        [Description("增加")]
        [Category("自定义")]
        public new event EventHandler AddValue;

        [Description("减少")]
        [Category("自定义")]
        public new event EventHandler SubValue;

        #endregion
        bool isNegative = false;

        private decimal changeValue = 1;

        public UCMiniSubAdd()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            SetEvent();
            SetTheme();
        }

        /// <summary>
        /// Hides Control.Focus to put focus in the text box; a call through a base-typed reference
        /// still reaches the base method.
        /// </summary>
        public new bool Focus()
        {
            return txt.Focus();
        }

        #region setEvent
        private void SetEvent()
        {
            btnAdd.BtnClick += BtnAdd_BtnClick;
            btnSub.BtnClick += BtnSub_BtnClick;
            txt.TextChanged += Txt_TextChanged;
        }

        /// <summary>
        /// Only the "WhiteTheme" setting changes anything. Any exception while reading the login
        /// options is swallowed, leaving the designer's dark colors.
        /// </summary>
        private void SetTheme()
        {
            try
            {
                 if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    _txtBackColor = Color.FromArgb(255, 255, 255);
                    _txtSelectBackColor = Color.FromArgb(241, 248, 255);
                    this.BackColor = Color.FromArgb(255, 255, 255);
                    this.txt.BackColor = _txtBackColor;
                    this.txt.ForeColor = Color.Black;
                    _btnForeColor = Color.FromArgb(102, 102, 102);
                    _btnSelectForeColor = Color.FromArgb(37, 150, 254);
                    this.btnSub.ForeColor = _btnForeColor;
                    this.btnAdd.ForeColor = _btnForeColor;
                    this.btnAdd.RectColor = Color.FromArgb(209, 210, 213);
                    this.btnSub.RectColor = Color.FromArgb(209, 210, 213);
                }
            }
            catch (Exception)
            { }
            
        }

        private void Txt_TextChanged(object sender, EventArgs e)
        {
            if (CheckInput())
            {
                txt.SelectionLength = this.txt.TextLength;
            }
            else
            { 
                // Setting the text raises TextChanged again; the nested pass sees "0", accepts it
                // and finishes this method before the outer call continues.
                txt.Text = "0";
            }
            // Negative values, when IsNegative allows them, match neither branch, so the
            // background stays as it was.
            if (this.InputValue > 0 && this.txt.BackColor == _txtBackColor)
            {
                this.txt.BackColor = _txtSelectBackColor;
            }
            else if(this.InputValue == 0 && this.txt.BackColor == _txtSelectBackColor)
            {
                this.txt.BackColor = _txtBackColor;
            }
           
            ValueChanged?.Invoke(sender, e);
        }
        #endregion

        /// <summary>
        /// Blank text fails, while unparsable text counts as 0 and passes. A negative value fails
        /// unless IsNegative is set, and "/" characters are removed from the text first.
        /// </summary>
        private bool CheckInput()
        {
            if (string.IsNullOrWhiteSpace(txt.Text))
            {
                return false;
            }
            decimal value;

            value = decimal.TryParse(txt.Text, out value)? value:0;

            if (value < 0 && !isNegative)
            {
                txt.Text = txt.Text.Replace("/","");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Example with step 1: text "1" becomes "0". Pressing again writes "-1", which
        /// Txt_TextChanged replaces by "0" when IsNegative is false, so the recheck passes and the
        /// box stays at 0.
        /// </summary>
        private void BtnSub_BtnClick(object sender, EventArgs e)
        {
            decimal value;

            value = decimal.TryParse(txt.Text.Trim(), out value)? value : 0;
            value -= this.changeValue;
            InputValue = value;
            if (!CheckInput())
            {
                InputValue = 0;
            }
            SubValue?.Invoke(sender, e);
        }

        private void BtnAdd_BtnClick(object sender, EventArgs e)
        {
            decimal value;

            value = decimal.TryParse(txt.Text.Trim(), out value) ? value : 0;

            value += this.changeValue;
            InputValue = value;


            if (!CheckInput())
            {
                InputValue = 0;
            }
            AddValue?.Invoke(sender, e);
        }

        /// <summary>
        /// Focuses the text box first so the selection is shown.
        /// </summary>
        public void SelectAll()
        {
            txt.Focus();
            txt.SelectAll();
        }

        #region MouseEvents
        /// <summary>
        /// Both buttons share these hover handlers through the designer wiring.
        /// </summary>
        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            var btn = sender as BtnIcon;
            if (btn != null)
            {
                btn.ForeColor = this._btnSelectForeColor;
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as BtnIcon;
            if (btn != null)
            {
                btn.ForeColor = this._btnForeColor;
            }
        }
        #endregion
    }
}
