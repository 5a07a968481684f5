/*
 * Lays out one fixed 410×60 row of five white labels with transparent backgrounds, side by side on
 * a dark background. The label fields are public so the owning form can set each label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// 拼桌列表中的一行：台号-单号、开台时间、人数、状态、金额。文字由拼桌窗体填写。
    /// </summary>
    public class NewJionTablesShow : UserControl
    {
        public Label lblCode;
        public Label lblTime;
        public Label lblPeopleAmount;
        public Label lblTableStatus;
        public Label lblTotal;

        public NewJionTablesShow()
        {
            // Each left edge is the previous left plus its width: 0+110=110, 110+70=180,
            // 180+60=240, 240+70=310. The last sum, 310+100=410, matches the control width, so
            // changing one width means shifting every later label.
            lblCode = NewLabel("lblCode", 0, 110, ContentAlignment.MiddleLeft);
            lblTime = NewLabel("lblTime", 110, 70, ContentAlignment.MiddleCenter);
            lblPeopleAmount = NewLabel("lblPeopleAmount", 180, 60, ContentAlignment.MiddleCenter);
            lblTableStatus = NewLabel("lblTableStatus", 240, 70, ContentAlignment.MiddleCenter);
            lblTotal = NewLabel("lblTotal", 310, 100, ContentAlignment.MiddleRight);
            this.Name = "NewJionTablesShow";
            this.Size = new Size(410, 60);
            this.BackColor = Color.FromArgb(47, 57, 70);
            this.Controls.AddRange(new Control[] { lblCode, lblTime, lblPeopleAmount, lblTableStatus, lblTotal });
        }

        /// <summary>
        /// AutoSize stays off so each label keeps its column width whatever its text.
        /// </summary>
        private static Label NewLabel(string name, int left, int width, ContentAlignment align)
        {
            return new Label
            {
                Name = name,
                AutoSize = false,
                Location = new Point(left, 0),
                Size = new Size(width, 60),
                Font = new Font("微软雅黑", 12F),
                ForeColor = Color.White,
                BackColor = Color.Transparent,
                TextAlign = align
            };
        }
    }
}
