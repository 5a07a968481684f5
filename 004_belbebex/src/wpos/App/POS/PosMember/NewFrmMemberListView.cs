/*
 * Runs the member list screen. On Load it builds a controller around the embedded list view, the
 * top bar and a member business object, then hooks the search box and toolbar buttons to that
 * controller. Edit runs the controller's edit and then its search. SetTheme resizes the toolbar
 * buttons for the white theme, and the top bar's return button closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller;

namespace belbebex.wpos.App.POS.PosMember
{
    public partial class NewFrmMemberListView : BaseForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmMemberListView));
        private PosMemberBC _posMemberBc;
        /// <summary>
        /// 会员列表界面管理类
        /// </summary>
        private NewFrmMemberListViewController _frmMemberListViewController;

        public NewFrmMemberListView()
        {
            InitializeComponent();

            // This static setting makes any touch of a control from a thread other than the one
            // that created it throw InvalidOperationException, even without a debugger attached.
            CheckForIllegalCrossThreadCalls = true;

            // Reading Handle would force the window handle to be created, so "0" is logged while
            // it does not exist yet.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void SetInit()
        {
            _posMemberBc = new PosMemberBC();
            // The controller has to exist before SetBind, because SetBind subscribes the
            // controller's instance methods and would fail on a null controller.
            _frmMemberListViewController = new NewFrmMemberListViewController(newMemberListView1,posTopView1, _posMemberBc);
            _frmMemberListViewController.SetOnClick();
            SetBind();

            posTopView1.btnReturn.Click += btnReturn_Click;
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.toptitle.Text = "会员清单";
            posTopView1.HiddenControl();
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void SetBind()
        {
            btnSearch.BtnClick += _frmMemberListViewController.SearchClick;
            BtnRefresh.BtnClick += _frmMemberListViewController.ReFreshClick;
            metroButton2.BtnClick += _frmMemberListViewController.SearchInitClick;
            txtnum.TextBoxKeyDown += _frmMemberListViewController.TxtKeyDown;
            txtnum.TextBoxExChanged += _frmMemberListViewController.txtnum_TextChanged;
            btnEdit.BtnClick += BtnEdit_BtnClick;
            btnRepair.BtnClick += _frmMemberListViewController.RepairClick;
            btnCardFaceNum.BtnClick += _frmMemberListViewController.CardFaceNumClick;
            btnAdd.BtnClick += _frmMemberListViewController.AddClick;
        }

        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewFrmMemberListView_Load(object sender, EventArgs e)
        {
            // By the time Load fires the handle exists, so Handle can be read here without side
            // effects.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now,
                Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());

            SetInit();
        }

        private void BtnEdit_BtnClick(object sender, EventArgs e)
        {
            _frmMemberListViewController.EditClick(sender, e);
            // Running the search after the edit reloads the list so it shows the changed member.
            _frmMemberListViewController.SearchClick(sender, e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which double-buffers the painting of the window
                // and its child controls.
                cp.ExStyle |= 0x02000000;     //防止加载时闪烁
                return cp;
            }
        }

        protected override void SetTheme()
        {
            base.SetTheme();
            if (!themeInfo.IsDefaultTheme)
            {
                if (themeInfo.ThemeColor == "WhiteTheme")
                {
                    foreach (var item in pnlTop.Controls.OfType<BtnEx>())
                    {
                        // An 80x60 button becomes 70x50, and moving it down 5 keeps its vertical
                        // centre where it was.
                        item.Size = new System.Drawing.Size(item.Size.Width - 10, item.Size.Height - 10);
                        item.Top += 5;
                        item.Margin = new Padding(10, 0, 0, 0);
                    }
                }
            }
            // The body padding is cleared whatever theme is active.
            cbBody.Padding = new Padding(0, 0, 0, 0);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
