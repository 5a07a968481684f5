/*
 * Builds a read-only, full-row-select member grid with nine text columns and a pager docked below
 * it. The last two columns, vipId and id, are hidden and exist only for code to read.
 */
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosMember.View;

namespace belbebex.wpos.App.Components.PosMember
{
    /// <summary>
    /// 会员列表：会员表格和分页栏。行由 NewFrmMemberListViewController 按列顺序填入，
    /// 最后两列都是会员id，控制器按名称“id”读回当前会员。
    /// </summary>
    public class NewMemberListView : UserControl
    {
        public MetroGrid metroGrid1;
        public NewPaging paging1;

        public NewMemberListView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            metroGrid1 = new MetroGrid();
            paging1 = new NewPaging();
            ((System.ComponentModel.ISupportInitialize)metroGrid1).BeginInit();
            SuspendLayout();
            string[,] columns =
            {
                { "vipCode", "会员卡号" }, { "vipName", "姓名" }, { "birthday", "生日" }, { "typeName", "会员类型" },
                { "phone", "手机号" }, { "vipStore", "储值余额" }, { "vipStoreTotal", "累计储值" }, { "vipId", "会员id" }, { "id", "id" }
            };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                metroGrid1.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = columns[i, 0],
                    HeaderText = columns[i, 1],
                    ReadOnly = true,
                    // 两个id列只供程序读取
                    Visible = i < 7
                });
            }
            metroGrid1.Name = "metroGrid1";
            metroGrid1.Dock = DockStyle.Fill;
            metroGrid1.AllowUserToAddRows = false;
            metroGrid1.AllowUserToDeleteRows = false;
            metroGrid1.ReadOnly = true;
            metroGrid1.RowHeadersVisible = false;
            metroGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            metroGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            metroGrid1.RowTemplate.Height = 50;
            paging1.Name = "paging1";
            paging1.Dock = DockStyle.Bottom;
            paging1.Height = 50;
            Controls.Add(metroGrid1);
            Controls.Add(paging1);
            Name = "NewMemberListView";
            BackColor = Color.Transparent;
            ((System.ComponentModel.ISupportInitialize)metroGrid1).EndInit();
            ResumeLayout(false);
        }
    }
}
