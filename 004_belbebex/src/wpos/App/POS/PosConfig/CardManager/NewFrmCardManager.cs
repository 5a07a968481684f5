/*
 * A card-management menu form that lays out three buttons, each opening its own modal card dialog
 * once a connection flag confirms the server link. The constructor builds the controls, turns on
 * cross-thread checks and wires the buttons through Init. The Load handler then fixes the window
 * at 1024x768 and centres it on its screen. Each click handler reads
 * CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect. When that flag is false, it shows a
 * message dialog instead of the card dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    public partial class NewFrmCardManager : pos.ui.Forms.BaseForm
    {
        public NewFrmCardManager()
        {
            InitializeComponent();
            // With this on, touching a control from a thread other than the one that created it
            // throws instead of failing silently.
            CheckForIllegalCrossThreadCalls = true;
            Init();
        }

        private void Init()
        {
            posTopView1.toptitle.Text = "卡片管理";
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.Click += ReturnClick;
            // Removing each handler before adding it keeps every button bound to exactly one
            // handler if Init is ever called again, and removing a handler that is not attached
            // does nothing.
            btnMotherCard.BtnClick -= MotherCard_Click;
            btnAuthorization.BtnClick -= Authorization_Click;
            btnCardLogOff.BtnClick -= metroButton1_Click;
            btnMotherCard.BtnClick += MotherCard_Click;
            btnAuthorization.BtnClick += Authorization_Click;
            btnCardLogOff.BtnClick += metroButton1_Click;
        }

        private void NewFrmCardManager_Load(object sender, EventArgs e)
        {
            // Centring example: on a 1920x1080 screen, Left = (1920 - 1024) / 2 = 448 and Top =
            // (1080 - 768) / 2 = 156.
            Rectangle rect = Screen.GetBounds(this);
            int width = rect.Width;
            int height = rect.Height;
            this.Width = 1024;
            this.Height = 768;
            this.Left = (width - this.Width) / 2;
            this.Top = (height - this.Height) / 2;
            posTopView1.HiddenControl();
        }
        //退出
        private void ReturnClick(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 母卡初始化
        /// </summary>
        private void MotherCard_Click(object sender, EventArgs e)
        {
            // A failed check ends the click here, so the card dialog never opens while the flag is
            // false.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var _msg = "服务器连接异常，请稍后再试";
                var frm = new pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
                frm.SetInit(_msg, false,false);
                frm.ShowDialog(this.FindForm());
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly.
                frm.Dispose();
                return;
            }
            // The using block disposes the dialog once ShowDialog returns.
            using (var frm = new NewFrmMotherCard())
            {
                frm.ShowDialog(this.FindForm());
            }
        }
        /// <summary>
        /// 授权卡开卡
        /// </summary>
        private void Authorization_Click(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var _msg = "服务器连接异常，请稍后再试";
                var frm = new pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
                frm.SetInit(_msg, false, false);
                frm.ShowDialog(this);
                frm.Dispose();
                return;
            }
            using (var frm = new NewFrmAuthCard())
            {
                frm.ShowDialog(this.FindForm());
            }
        }
        /// <summary>
        /// 注销
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                var _msg = "服务器连接异常，请稍后再试";
                var frm = new pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
                frm.SetInit(_msg, false, false);
                frm.ShowDialog(this);
                frm.Dispose();
                return;
            }
            using (var frm = new  NewFrmLogoutCard())
            {
                frm.ShowDialog(this.FindForm());
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // This sets WS_EX_COMPOSITED, so Windows paints the window and its children
                // double-buffered, which cuts flicker from the transparent buttons.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成代码

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
