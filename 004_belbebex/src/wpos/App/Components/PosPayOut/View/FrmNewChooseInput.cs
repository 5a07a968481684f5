/*
 * A borderless dialog with two radio-style buttons at the top, each tied to a ChooseInformation
 * that supplies the title, default text, placeholder, input type and numeric range for the one
 * text box. The constructor stores both option sets, labels the buttons, checks one and loads its
 * settings. Clicking either button reloads the text box from that button's set and then raises
 * ChooseChanged. Enter, Escape and the keypad's cancel button end the dialog through OK or Cancel,
 * which set DialogResult only when shown modally, raise OKAction or CancelAction, and close.
 */
using System;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 顶部双按钮选择输入框
    /// </summary>
    public partial class FrmNewChooseInput : BaseCornerForm
    {
        public enum ChooseType
        {
            /// <summary>
            /// 左侧选项
            /// </summary>
            Left,
            /// <summary>
            /// 右侧选项
            /// </summary>
            Right
        }

        /// <summary>
        /// Kept so btnChooseChanged can reload an option on every click; switching resets the text
        /// box to the stored default Content, discarding what was typed.
        /// </summary>
        private ChooseInformation _leftInformation;
        private ChooseInformation _rightInformation;
        /// <summary>
        /// 数值范围
        /// </summary>
        public class ValueRange
        {
            /// <summary>
            /// 最小值
            /// </summary>
            public decimal MinValue { get; private set;}
            /// <summary>
            /// 最大值
            /// </summary>
            public decimal MaxValue { get; private set;}

            /// <summary>
            /// Both bounds stay at the decimal default of 0, and `new ValueRange()` resolves to
            /// this overload, so a ChooseInformation left with its default range loads MinValue 0
            /// and MaxValue 0 into the text box.
            /// </summary>
            public ValueRange()
            {
            }

            /// <summary>
            /// An omitted bound falls back to the full decimal span, e.g. new ValueRange(max: 100)
            /// gives decimal.MinValue to 100.
            /// </summary>
            public ValueRange(
                decimal min = decimal.MinValue,
                decimal max = decimal.MaxValue)
            {
                MinValue = min;
                MaxValue = max;
            }
        }
        /// <summary>
        /// 选择项的内容 
        /// </summary>
        public class ChooseInformation
        {
            /// <summary>
            /// 展示的标题
            /// </summary>
            public string Title { get; set; } = string.Empty;
            /// <summary>
            /// 输入框默认的内容
            /// </summary>
            public string Content { get; set; } = string.Empty;
            /// <summary>
            /// 输入框默认的占位符
            /// </summary>
            public string Placeholder { get; set; } = string.Empty;
            /// <summary>
            /// 输入框输入数值范围
            /// </summary>
            public ValueRange ValueRange { get; set; } = new ValueRange();
            /// <summary>
            /// 输入框输入内容限制类型
            /// </summary>
            public pos.ui.Controls.TxtInputType TextInputType { get; set; }
        }

        /// <summary>
        /// 当前的选项变化
        /// </summary>
        public event Action<ChooseType> ChooseChanged;

        public FrmNewChooseInput(
            ChooseInformation left,
            ChooseInformation right,
            ChooseType chooseType = ChooseType.Left)
        {
            this.InitializeComponent();
            // A static Control setting: from here on, any control touched from a thread other than
            // its creator throws InvalidOperationException, process-wide.
            CheckForIllegalCrossThreadCalls = true;

            _leftInformation = left;
            _rightInformation = right;
            btnLeftChoose.BtnText = left.Title;
            btnRightChoose.BtnText = right.Title;
            // Only Left selects the left option; every other value selects the right.
            if (chooseType == ChooseType.Left)
            {
                btnLeftChoose.IsChecked = true;
                LoadChooseInformation(left);
            }
            else
            {
                btnRightChoose.IsChecked = true;
                LoadChooseInformation(right);
            }
        }

        /// <summary>
        /// 加载选项的内容
        /// </summary>
        /// <param name="information">选项内容</param>
        private void LoadChooseInformation(
            ChooseInformation information)
        {
            // Going through the form's properties means TextInputType also disables the keypad's
            // decimal point when the type is Integer.
            Title = information.Title;
            Content = information.Content;
            Placeholder = information.Placeholder;
            TextInputType = information.TextInputType;

            txtbox.MaxValue = information.ValueRange.MaxValue;
            txtbox.MinValue = information.ValueRange.MinValue;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            txtbox.Focus();
        }
        /// <summary>
        /// KeyPreview is on, so Enter and Escape reach here before the focused text box; those two
        /// keys skip base.OnKeyDown, so the form's KeyDown subscribers never see them.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    OK();
                    break;
                case Keys.Escape:
                    Cancel();
                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        private void keyBoardWidget1_CancelButtonClicked(object sender, EventArgs e)
        {
            Cancel();
        }

        public void Cancel()
        {
            if (Modal == true)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            CancelAction?.Invoke(this, null);
            Close();
        }

        public void OK()
        {
            if (Modal == true)
            {
                this.DialogResult = DialogResult.OK;
            }
            // OKAction passes the entered text as the sender, not the form, with null EventArgs,
            // so handlers get the value by casting sender to string.
            OKAction?.Invoke(Content, null);
            Close();
        }

        private void btnChooseChanged(object sender, EventArgs e)
        {
            if (sender is BtnEx btn)
            {
                // Buttons are told apart by Name; any BtnEx other than the left one counts as the
                // right option. ChooseChanged is raised only after the text box has been reloaded.
                LoadChooseInformation(
                    btn.Name == btnLeftChoose.Name
                    ? _leftInformation
                    : _rightInformation);
                ChooseChanged?.Invoke(
                    btn.Name == btnLeftChoose.Name
                    ? ChooseType.Left
                    : ChooseType.Right);
            }
        }
    }
}
