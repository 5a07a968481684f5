/*
 * Supplies the key plumbing for the on-screen keypads and a 4x4 numeric keypad. KeyButtons creates
 * non-focusable buttons whose Tag holds a KeyStroke. On a click it finds the deepest focused
 * control on the same form and feeds it key-down, char and key-up messages, so the input box and
 * the form react as they would to a hardware key. KeyBoardWidget lays out the digits, backspace,
 * point and enter as such keys. Cancel and clear carry no stroke and only raise events for the
 * host form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>
    /// 数字小键盘的公共接口
    /// </summary>
    public interface IKeyPadWidget
    {
        bool EnabledDecimalPoint { get; set; }

        bool EnabledCancelAndOKButton { get; set; }

        event EventHandler<EventArgs> CancelButtonClicked;
    }

    /// <summary>
    /// 屏幕键盘的按键：不抢焦点的图片按钮。按下时把键(Tag 里的 KeyStroke)送给有焦点的输入框：
    /// 依次给它发 WM_KEYDOWN、WM_CHAR、WM_KEYUP，和实体键盘按键一样经过输入框和窗体(KeyPreview)的按键事件
    /// </summary>
    internal static class KeyButtons
    {
        /// <summary>
        /// Win32 keyboard message ids that Send feeds to the target's window procedure.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;

        /// <summary>
        /// 一次按键：虚拟键码和它输入的字符(不输入字符的键为 '\0')
        /// </summary>
        internal class KeyStroke
        {
            public readonly Keys Key;
            public readonly char Char;

            public KeyStroke(Keys key, char ch)
            {
                Key = key;
                Char = ch;
            }
        }

        /// <summary>
        /// 创建一个按键；stroke 为 null 时只是普通按钮(由调用方处理点击)
        /// </summary>
        public static ImageButton Create(string text, KeyStroke stroke)
        {
            ImageButton btn = new ImageButton();
            btn.Dock = DockStyle.Fill;
            btn.Margin = new Padding(3);
            btn.Text = text;
            btn.Tag = stroke;
            // Both settings keep a tap on the key from moving focus away from the input box that
            // FocusedControl must find.
            btn.UseSelectable = false;
            btn.TabStop = false;
            btn.IsNewButton = true;
            btn.IsShowBorder = true;
            btn.IsShowBorderColor = Color.FromArgb(56, 206, 203);
            btn.BackColor = Color.FromArgb(68, 77, 88);
            btn.ForeColor = Color.White;
            btn.UseCustomBackColor = true;
            btn.UseCustomForeColor = true;
            btn.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            // Buttons without a stroke get no handler here; the caller wires their Click.
            if (stroke != null)
            {
                btn.Click += Key_Click;
            }
            return btn;
        }

        /// <summary>
        /// 把按键送给按键所在窗体上有焦点的控件
        /// </summary>
        private static void Key_Click(object sender, EventArgs e)
        {
            Control btn = sender as Control;
            KeyStroke stroke = btn?.Tag as KeyStroke;
            // The form is looked up from the button itself, so a keypad only types into controls
            // on its own form. With no stroke or no focused control the click is ignored.
            Control target = FocusedControl(btn?.FindForm());
            if (stroke != null && target != null)
            {
                Send(target, stroke);
            }
        }

        /// <summary>
        /// 窗体上真正有焦点的控件：逐层取容器的 ActiveControl
        /// </summary>
        public static Control FocusedControl(ContainerControl container)
        {
            // Starts at the form's ActiveControl and descends while the current control is a
            // container with its own active child. Example: form, then UserControl, then TextBox
            // returns the TextBox. A null container gives null.
            Control active = container?.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }
            return active;
        }

        /// <summary>
        /// 向控件发送一次按键
        /// </summary>
        public static void Send(Control target, KeyStroke stroke)
        {
            // The Keys value goes into wParam of key-down and key-up; WM_CHAR carries the
            // character instead.
            IntPtr key = (IntPtr)(int)stroke.Key;
            Message m = Message.Create(target.Handle, WM_KEYDOWN, key, IntPtr.Zero);
            // OnMessage runs the control's message handling synchronously, so its key events have
            // fired before Send returns.
            target.WindowTarget.OnMessage(ref m);
            // Handling the key-down can close the form and dispose the target, for example when
            // Enter confirms a dialog, so later messages are skipped once it is disposed. Keys
            // without a character send no WM_CHAR.
            if (stroke.Char != '\0' && !target.IsDisposed)
            {
                m = Message.Create(target.Handle, WM_CHAR, (IntPtr)stroke.Char, IntPtr.Zero);
                target.WindowTarget.OnMessage(ref m);
            }
            if (!target.IsDisposed)
            {
                m = Message.Create(target.Handle, WM_KEYUP, key, IntPtr.Zero);
                target.WindowTarget.OnMessage(ref m);
            }
        }
    }

    /// <summary>
    /// 屏幕数字小键盘：按键不抢焦点，按下时把对应的键送给窗体上有焦点的输入框；
    /// “确定”送回车键，“取消”触发 CancelButtonClicked、“X”(清空)触发 ClearButtonClicked 由窗体处理
    /// </summary>
    [DefaultEvent("CancelButtonClicked")]
    public class KeyBoardWidget : UserControl, IKeyPadWidget
    {
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        private readonly ImageButton _btnPoint;
        private readonly ImageButton _btnCancel;
        private readonly ImageButton _btnEnter;
        private bool _enabledDecimalPoint = true;
        private bool _enabledCancelAndOKButton = true;

        [Description("取消事件")]
        [Category("自定义")]
        public event EventHandler<EventArgs> CancelButtonClicked;

        [Description("清空事件")]
        [Category("自定义")]
        public event EventHandler<EventArgs> ClearButtonClicked;

        public KeyBoardWidget()
        {
            // Unselectable, so clicking between keys does not take focus from the input box.
            this.SetStyle(ControlStyles.Selectable, false);
            this.BackColor = Color.Transparent;
            this.Size = new Size(359, 266);
            _table.Dock = DockStyle.Fill;
            _table.BackColor = Color.Transparent;
            _table.ColumnCount = 4;
            _table.RowCount = 4;
            for (int i = 0; i < 4; i++)
            {
                _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                _table.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }
            // 7 8 9 ←
            // 4 5 6 取消
            // 1 2 3 确定
            // 0 X . 确定
            string digits = "789456123";
            // Lays the nine digits out row by row: index i goes to column i % 3, row i / 3, so '5'
            // at index 4 lands in column 1, row 1.
            for (int i = 0; i < digits.Length; i++)
            {
                _table.Controls.Add(KeyButtons.Create(digits[i].ToString(), Digit(digits[i])), i % 3, i / 3);
            }
            _table.Controls.Add(KeyButtons.Create("←", new KeyButtons.KeyStroke(Keys.Back, '\b')), 3, 0);
            _btnCancel = KeyButtons.Create("取消", null);
            // Cancel has no stroke and only raises CancelButtonClicked with empty args.
            _btnCancel.Click += (s, e) => CancelButtonClicked?.Invoke(this, EventArgs.Empty);
            _table.Controls.Add(_btnCancel, 3, 1);
            _btnEnter = KeyButtons.Create("确定", new KeyButtons.KeyStroke(Keys.Return, '\r'));
            _table.Controls.Add(_btnEnter, 3, 2);
            // Enter spans rows 2 and 3, filling the right column under cancel.
            _table.SetRowSpan(_btnEnter, 2);
            _table.Controls.Add(KeyButtons.Create("0", Digit('0')), 0, 3);
            ImageButton btnClear = KeyButtons.Create("X", null);
            btnClear.Click += (s, e) => ClearButtonClicked?.Invoke(this, EventArgs.Empty);
            _table.Controls.Add(btnClear, 1, 3);
            _btnPoint = KeyButtons.Create(".", new KeyButtons.KeyStroke(Keys.OemPeriod, '.'));
            _table.Controls.Add(_btnPoint, 2, 3);
            this.Controls.Add(_table);
        }

        private static KeyButtons.KeyStroke Digit(char digit)
        {
            // Keys.D0 to D9 are consecutive, so '7' gives Keys.D0 + 7 = Keys.D7 with the character
            // '7'.
            return new KeyButtons.KeyStroke(Keys.D0 + (digit - '0'), digit);
        }

        [Description("是否可输入小数点")]
        [Category("自定义")]
        public bool EnabledDecimalPoint
        {
            get { return _enabledDecimalPoint; }
            set
            {
                _enabledDecimalPoint = value;
                // A disabled point key cannot be clicked, so fields meant for whole numbers get no
                // decimal point from this keypad.
                _btnPoint.Enabled = value;
            }
        }

        [Description("是否显示取消和确定按键")]
        [Category("自定义")]
        public bool EnabledCancelAndOKButton
        {
            get { return _enabledCancelAndOKButton; }
            set
            {
                _enabledCancelAndOKButton = value;
                // Cancel and enter are hidden or shown together; the flag changes only their
                // visibility.
                _btnCancel.Visible = value;
                _btnEnter.Visible = value;
            }
        }

        [Description("确定按键的文字")]
        [Category("自定义")]
        public string EnterButtonText
        {
            get { return _btnEnter.Text; }
            set { _btnEnter.Text = value; }
        }
    }
}
