/*
 * A coupon-code entry panel: a labelled text box above an on-screen numeric keypad, plus a tips
 * line that stays hidden until SetLblTipsVisible shows it. The keypad's clear button empties the
 * box, and any text change makes the box editable again. Callers read the code through
 * GetCouponCode, which trims surrounding whitespace, and can also change the label text, the
 * accepted input type and the focus.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    public partial class UCCouponInput : UserControl
    {
        public UCCouponInput()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            SetEvent();
        }

        private void SetEvent()
        {
            this.txtCode.TextBoxExChanged += new EventHandler(TxtCode_TextBoxExChanged);
            this.keyBoardDigitalV21.ClearButtonClicked += KeyBoardDigitalV21_btnClearClick;
        }
        private void KeyBoardDigitalV21_btnClearClick(object sender, EventArgs e)
        {
            this.txtCode.Text = string.Empty;
        }
        private void TxtCode_TextBoxExChanged(object sender, EventArgs e)
        {
            txtCode.ReadOnly = false;
        }

        public void SetLblTipsVisible(bool value)
        {
            lblTips.Visible = value;
        }

        public string GetCouponCode()
        {
            return this.txtCode.Text.Trim();
        }
        internal void SetCouponCode(string value)
        {
            this.txtCode.Text = value;
        }

        public void SetLblCode(string lbl)
        {
            this.lblCode.Text = lbl;
            // 标签随字宽自动变宽（Mono 下字体比设计时宽），会压到输入框上：输入框让到标签右边
            if (this.lblCode.Right > this.txtCode.Left)
            {
                // Example: a label whose right edge is at 120, with the box at left 98 and width
                // 249, shrinks the box by 22 to 227 and moves it to 120, so its right edge stays
                // at 347.
                this.txtCode.Width -= this.lblCode.Right - this.txtCode.Left;
                this.txtCode.Left = this.lblCode.Right;
            }
        }

        public void SetTxtType(TxtInputType Type)
        {
            this.txtCode.TxtType = Type;
        }

        internal void FocusTextBox()
        {
            txtCode.SelectAll();
            txtCode.Focus();
        }
    }
}
