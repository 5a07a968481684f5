/*
 * Rewrites the bottom row built by the base constructor: the "0" key, found by its text, shrinks
 * to one column at cell (1, 3), and a '-' key sending Keys.OemMinus fills cell (0, 3).
 */
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>
    /// 可输入负数的数字小键盘（报损报溢单录数量用）：与 KeyBoardWidget 相同，
    /// 只是末行的宽“0”键让出左半格给“-”键。
    /// </summary>
    public class KeyBoard2Widget : KeyBoardWidget
    {
        public KeyBoard2Widget()
        {
            TableLayoutPanel table = this.Controls.OfType<TableLayoutPanel>().First();
            Control btn0 = table.Controls.Cast<Control>().First(c => c.Text == "0");
            table.SetColumnSpan(btn0, 1);
            table.SetCellPosition(btn0, new TableLayoutPanelCellPosition(1, 3));
            table.Controls.Add(KeyButtons.Create("-", new KeyButtons.KeyStroke(Keys.OemMinus, '-')), 0, 3);
        }
    }
}
