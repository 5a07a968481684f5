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
    /// 屏幕键盘的按键：不抢焦点的图片按钮，Tag 为按下时送出的键(SendKeys 的写法)
    /// </summary>
    internal static class KeyButtons
    {
        /// <summary>
        /// 创建一个按键；keys 为 null 时只是普通按钮(由调用方处理点击)
        /// </summary>
        public static ImageButton Create(string text, string keys)
        {
            ImageButton btn = new ImageButton();
            btn.Dock = DockStyle.Fill;
            btn.Margin = new Padding(3);
            btn.Text = text;
            btn.Tag = keys;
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
            if (keys != null)
            {
                btn.Click += Key_Click;
            }
            return btn;
        }

        /// <summary>
        /// 把按键的键送给当前有焦点的控件
        /// </summary>
        private static void Key_Click(object sender, EventArgs e)
        {
            string keys = (sender as Control)?.Tag as string;
            if (!string.IsNullOrEmpty(keys))
            {
                SendKeys.Send(keys);
            }
        }
    }

    /// <summary>
    /// 屏幕数字小键盘：按键不抢焦点，按下时把对应的键送给当前有焦点的输入框；
    /// “确定”送回车键，“取消”触发 CancelButtonClicked 由窗体处理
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

        public KeyBoardWidget()
        {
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
            // 0 0 . 确定
            string[] digits = { "7", "8", "9", "4", "5", "6", "1", "2", "3" };
            for (int i = 0; i < digits.Length; i++)
            {
                _table.Controls.Add(KeyButtons.Create(digits[i], digits[i]), i % 3, i / 3);
            }
            _table.Controls.Add(KeyButtons.Create("←", "{BACKSPACE}"), 3, 0);
            _btnCancel = KeyButtons.Create("取消", null);
            _btnCancel.Click += (s, e) => CancelButtonClicked?.Invoke(this, EventArgs.Empty);
            _table.Controls.Add(_btnCancel, 3, 1);
            _btnEnter = KeyButtons.Create("确定", "{ENTER}");
            _table.Controls.Add(_btnEnter, 3, 2);
            _table.SetRowSpan(_btnEnter, 2);
            ImageButton btn0 = KeyButtons.Create("0", "0");
            _table.Controls.Add(btn0, 0, 3);
            _table.SetColumnSpan(btn0, 2);
            _btnPoint = KeyButtons.Create(".", ".");
            _table.Controls.Add(_btnPoint, 2, 3);
            this.Controls.Add(_table);
        }

        [Description("是否可输入小数点")]
        [Category("自定义")]
        public bool EnabledDecimalPoint
        {
            get { return _enabledDecimalPoint; }
            set
            {
                _enabledDecimalPoint = value;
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
