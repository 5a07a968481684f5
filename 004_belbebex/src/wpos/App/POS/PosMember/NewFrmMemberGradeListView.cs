/*
 * Read-only list of member grades. The constructor builds a grid of eight visible columns plus a
 * hidden one named "id". SetInit then creates the controller over the grid and top bar, wires the
 * return button and has the controller load and bind rows, so it must run before the form is
 * shown.
 */
using System;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller;

namespace belbebex.wpos.App.POS.PosMember
{
    /// <summary>
    /// 会员类型（会员等级）列表，只读查看。行由 FrmMemberGradeListViewController 按列顺序填入。
    /// 调用方先 SetInit 再 ShowDialog。
    /// </summary>
    public class NewFrmMemberGradeListView : BaseForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmMemberGradeListView));
        private MetroGrid metroGrid1;
        private FrmMemberGradeListViewController _controller;

        public NewFrmMemberGradeListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化：标题、返回键，并载入会员等级
        /// </summary>
        public void SetInit()
        {
            _log.Debug("打开会员类型页面");
            // Each SetInit call builds a new controller with its own PosMemberBC.
            _controller = new FrmMemberGradeListViewController(metroGrid1, posTopView1, new PosMemberBC());
            posTopView1.btnReturn.Click += (s, e) => this.Close();
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.HiddenControl();
            _controller.SetOnClick();
        }

        /// <summary>
        /// Of the nine headers, index 8 becomes the hidden column named "id" and indices 0 to 7 are
        /// named col0 to col7. Code can therefore find the id by name.
        /// </summary>
        private void InitializeComponent()
        {
            metroGrid1 = new MetroGrid();
            ((System.ComponentModel.ISupportInitialize)metroGrid1).BeginInit();
            SuspendLayout();
            // 列顺序与控制器填入的顺序一致
            string[] headers = { "等级编码", "等级名称", "优惠政策", "积分比例", "折扣", "储值积分", "参与促销折扣", "是否启用", "id" };
            for (int i = 0; i < headers.Length; i++)
            {
                metroGrid1.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = i == headers.Length - 1 ? "id" : "col" + i,
                    HeaderText = headers[i],
                    ReadOnly = true,
                    Visible = i < headers.Length - 1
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
            cbBody.Controls.Add(metroGrid1);
            Name = "NewFrmMemberGradeListView";
            Text = "会员类型";
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)metroGrid1).EndInit();
            ResumeLayout(false);
        }
    }
}
