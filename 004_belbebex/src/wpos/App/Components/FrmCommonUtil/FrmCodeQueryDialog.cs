using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.Components.FrmCommonUtil
{
    /// <summary>
    /// 输入（或扫描）一个编码后查询并显示结果的对话框：上方编码框和“查询”键，下方结果区（pnlResult）。
    /// 回车或“查询”调用 Query。子类写 Query，把结果放进 pnlResult 或 lblResult。
    /// </summary>
    public abstract class FrmCodeQueryDialog : BaseCornerDialog
    {
        protected Label lblCode;
        protected TextBox txtCode;
        protected Button btnQuery;
        protected Panel pnlResult;
        protected Label lblResult;

        protected FrmCodeQueryDialog(string title, string codeName)
        {
            lblCode = new Label();
            txtCode = new TextBox();
            btnQuery = new Button();
            pnlResult = new Panel();
            lblResult = new Label();
            Panel pnlCode = new Panel { Dock = DockStyle.Top, Height = 60 };
            lblCode.Text = codeName + "：";
            lblCode.Font = new Font("微软雅黑", 14F);
            lblCode.Location = new Point(10, 12);
            lblCode.Size = new Size(110, 36);
            lblCode.TextAlign = ContentAlignment.MiddleLeft;
            txtCode.Name = "txtCode";
            txtCode.Font = new Font("微软雅黑", 14F);
            txtCode.Location = new Point(120, 12);
            txtCode.Size = new Size(270, 36);
            txtCode.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    RunQuery();
                }
            };
            btnQuery.Name = "btnQuery";
            btnQuery.Text = "查询";
            btnQuery.Font = new Font("微软雅黑", 12F);
            btnQuery.ForeColor = Color.Black;
            btnQuery.BackColor = Color.White;
            btnQuery.Location = new Point(400, 10);
            btnQuery.Size = new Size(100, 38);
            btnQuery.Click += (s, e) => RunQuery();
            pnlCode.Controls.Add(lblCode);
            pnlCode.Controls.Add(txtCode);
            pnlCode.Controls.Add(btnQuery);
            lblResult.Name = "lblResult";
            lblResult.Dock = DockStyle.Fill;
            lblResult.Font = new Font("微软雅黑", 12F);
            lblResult.Text = "请输入或扫描" + codeName;
            pnlResult.Dock = DockStyle.Fill;
            pnlResult.Controls.Add(lblResult);
            pnlBody.Controls.Add(pnlResult);
            pnlBody.Controls.Add(pnlCode);
            moveLbl.Text = title;
            this.ActiveControl = txtCode;
        }

        private void RunQuery()
        {
            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                lblResult.Text = "请输入" + lblCode.Text.TrimEnd('：');
                return;
            }
            Query(code);
        }

        /// <summary>
        /// 按输入的编码查询并显示结果
        /// </summary>
        protected abstract void Query(string code);
    }
}
