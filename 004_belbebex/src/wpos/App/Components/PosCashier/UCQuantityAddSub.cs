/*
 * Puts a numeric text box between a minus and a plus button so a quantity can be typed or stepped
 * by ChangeValue. Each button reads the current text, adds or subtracts the step, and writes the
 * result back through InputValue. Every text change then goes through Txt_TextChanged, which runs
 * CheckInput, replaces blank input or a disallowed negative with "0", and raises ValueChanged.
 * MaxValue and DecimalPlaces pass straight through to the inner box, while the step and the
 * negative flag are kept here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.extension;

namespace belbebex.wpos.App.Components.PosCashier
{
    public partial class UCQuantityAddSub : ControlBase
    {
        /// <summary>
        /// Selects the whole text before focusing, so typing replaces the quantity instead of
        /// appending to it.
        /// </summary>
        public bool Focus()
        {
            txt.SelectionStart = 0;
            txt.SelectionLength = txt.TextLength;
            return txt.Focus();
        }

        [Description("值变化"), Category("自定义")]
        public event EventHandler ValueChanged;

        [Description("最大值"), Category("自定义")]
        public decimal MaxValue
        {
            get { return this.txt.MaxValue; }
            set { this.txt.MaxValue = value; }
        }

        decimal changeValue = 1;
        [Description("变化值"), Category("自定义")]
        public decimal ChangeValue
        {
            get { return changeValue; }
            set { changeValue = value; }
        }

        [Description("当前数字值"), Category("自定义")]
        public decimal InputValue
        {
            get { return this.txt.Text.Obj2Decimal(0); }
            set
            {
                this.txt.Text = value.ToString();
            }
        }

        bool isNegative;
        [Description("是否允许输入负数"), Category("自定义")]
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

		public UCQuantityAddSub()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;

            this.SetEvent();
        }

        private void SetEvent()
        {
            this.btnAdd.BtnClick += BtnAdd_BtnClick;
            this.btnSub.BtnClick += BtnSub_BtnClick;
            this.txt.TextChanged += Txt_TextChanged;
        }

        /// <summary>
        /// Writing "0" here raises TextChanged again from inside this handler. The nested call
        /// passes the check and raises ValueChanged, and then this outer call raises ValueChanged
        /// as well.
        /// </summary>
        private void Txt_TextChanged(object sender, EventArgs e)
        {
            if (this.CheckInput())
            {
                this.txt.SelectionLength = this.txt.TextLength;
            }
            else
            {
                this.txt.Text = "0";
            }

            this.ValueChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Returns false for blank text, or for a negative number while IsNegative is false.
        /// MaxValue is not checked here.
        /// </summary>
        private bool CheckInput()
        {
            if (string.IsNullOrWhiteSpace(this.txt.Text))
            {
                return false;
            }
            //数字不能少于0
            if (this.txt.Text.Obj2Decimal(0) < 0 && !this.isNegative)
            {
                txt.Text = this.txt.Text.Replace("/", "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Example with IsNegative false and a step of 1: the text "0.5" becomes -0.5. Writing that
        /// to InputValue makes Txt_TextChanged reset the text to "0", and the check below then
        /// passes on "0".
        /// </summary>
        private void BtnSub_BtnClick(object sender, EventArgs e)
        {
            var num = this.txt.Text.Trim().Obj2Decimal(0);
            num = num - this.changeValue;
            this.InputValue = num;
            if (!CheckInput())
            {
                InputValue = 0;
            }
        }

        private void BtnAdd_BtnClick(object sender, EventArgs e)
        {
            var num = this.txt.Text.Trim().Obj2Decimal(0);
            num = num + this.changeValue;
            this.InputValue = num;
            if (!CheckInput())
            {
                InputValue = 0;
            }
        }

        public void SelectAll()
        {
            txt.Focus();
            txt.SelectAll();
        }
    }
}
