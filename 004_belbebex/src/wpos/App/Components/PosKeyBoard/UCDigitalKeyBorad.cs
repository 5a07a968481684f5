/*
 * Builds a 4x4 numeric keypad whose digit, point and backspace keys use KeyButtons, so they type
 * into the focused control on the host form without taking focus. The confirm key carries no
 * stroke and calls ConfirmAction instead, letting the host decide what confirming means.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>
    /// 屏幕数字键盘（商品明细编辑等窗体内嵌）：数字、小数点、退格送给窗体上有焦点的输入框；
    /// “确定”调用 ConfirmAction。
    /// </summary>
    public class UCDigitalKeyBorad : UserControl
    {
        private readonly TableLayoutPanel _table = new TableLayoutPanel();

        /// <summary>
        /// 点“确定”时执行，为 null 时不做任何事
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Action ConfirmAction { get; set; }

        public UCDigitalKeyBorad()
        {
            this.SetStyle(ControlStyles.Selectable, false);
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
            // 4 5 6 确定
            // 1 2 3 确定
            // 0 0 . 确定
            string digits = "789456123";
            for (int i = 0; i < digits.Length; i++)
            {
                // Index i goes to column i % 3, row i / 3, so '1' at index 6 sits in column 0, row
                // 2.
                _table.Controls.Add(KeyButtons.Create(digits[i].ToString(), Digit(digits[i])), i % 3, i / 3);
            }
            _table.Controls.Add(KeyButtons.Create("←", new KeyButtons.KeyStroke(Keys.Back, '\b')), 3, 0);
            ImageButton btnConfirm = KeyButtons.Create("确定", null);
            btnConfirm.Click += (s, e) => ConfirmAction?.Invoke();
            _table.Controls.Add(btnConfirm, 3, 1);
            // Confirm fills rows 1 to 3 of the right column.
            _table.SetRowSpan(btnConfirm, 3);
            ImageButton btn0 = KeyButtons.Create("0", Digit('0'));
            _table.Controls.Add(btn0, 0, 3);
            // Zero spans columns 0 and 1 of the bottom row, leaving column 2 for the point.
            _table.SetColumnSpan(btn0, 2);
            _table.Controls.Add(KeyButtons.Create(".", new KeyButtons.KeyStroke(Keys.OemPeriod, '.')), 2, 3);
            this.Controls.Add(_table);
        }

        private static KeyButtons.KeyStroke Digit(char digit)
        {
            // Same digit mapping as KeyBoardWidget: '3' gives Keys.D0 + 3 = Keys.D3.
            return new KeyButtons.KeyStroke(Keys.D0 + (digit - '0'), digit);
        }
    }
}
