/*
 * Shows a borderless, maximized dialog that places a TurnTableMain panel under a top bar, reused
 * through a lazily created shared instance. The constructor wires the top bar's return button and
 * the panel's cancel event to closing the form, and the panel's OK event to setting DialogResult
 * to OK. On load a theme is looked up for this form; when it is not the default one, its
 * background image and colour replace the built-in dark background.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.Controls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosTableView;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTrade
{
    public class FrmNewTurnTable : BaseCornerForm
    {

        #region PrivateProperties & Method & Event
        private SampleBtnDialogTheme themeInfo;
        #endregion

        private static FrmNewTurnTable _instance;
        public static FrmNewTurnTable GetInstance()
        {
            // A disposed form cannot be shown again, so a disposed instance is replaced and
            // callers always get a usable form.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new FrmNewTurnTable();
            }
            return _instance;
        }
        public FrmNewTurnTable()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            this.BackColor = Color.FromArgb(35, 41, 57);
            // Removing the handler before adding it keeps it from being attached twice to the
            // button.
            this.newPosTopView1.btnReturn.Click -= new System.EventHandler(this.BtnCancel_BtnClick);
            this.newPosTopView1.btnReturn.Click += new System.EventHandler(this.BtnCancel_BtnClick);
            this.newPosTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            this.newPosTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            this.newPosTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            this.newPosTopView1.toptitle.Text = "转台";
            this.newPosTopView1.HiddenControl();

            this.turnTableMain1.BtnCancelClick += new System.EventHandler(this.BtnCancel_BtnClick);
            this.turnTableMain1.BtnOkClick += new EventHandler(this.BtnOk_BtnClick);

            themeInfo = ThemeHelper.GetSampleBtnDialogTheme(Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Replaces the theme picked in the constructor, so SetTheme works with the value
            // looked up for this form.
            this.themeInfo = Theme.SampleBtnDialogThemeInfoOf(this);//查询并应用样板页中的图片信息
            this.SetTheme();

            base.OnLoad(e);

            this.OnResize(e);
        }
        private void BtnOk_BtnClick(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult hides it and returns OK to the
            // caller without calling Close.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void BtnCancel_BtnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetTheme()
        {
            //存在 有皮肤
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
            {
                //使用皮肤中指定的背景图片和背景色
                this.BackgroundImage = this.themeInfo.BackImg;
                this.BackColor = this.themeInfo.BackColor;
                this.newPosTopView1.BackColor = System.Drawing.Color.Black;
            }
        }

        private System.ComponentModel.IContainer components = null;
        private NewPosTopView newPosTopView1;
        public TurnTableMain turnTableMain1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.turnTableMain1 = new TurnTableMain();
            this.newPosTopView1 = new NewPosTopView();
            this.SuspendLayout();
            // 
            // turnTableMain1
            // 
            this.turnTableMain1.BackColor = System.Drawing.Color.Transparent;
            this.turnTableMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.turnTableMain1.Location = new System.Drawing.Point(0, 0);
            this.turnTableMain1.Name = "turnTableMain1";
            this.turnTableMain1.Padding = new System.Windows.Forms.Padding(0, 47, 0, 0);
            this.turnTableMain1.Size = new System.Drawing.Size(1024, 768);
            this.turnTableMain1.TabIndex = 1;
            // 
            // newPosTopView1
            // 
            this.newPosTopView1.BackColor = System.Drawing.Color.Transparent;
            this.newPosTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newPosTopView1.Location = new System.Drawing.Point(0, 0);
            this.newPosTopView1.Name = "newPosTopView1";
            this.newPosTopView1.Size = new System.Drawing.Size(1024, 47);
            this.newPosTopView1.TabIndex = 0;
            // 
            // FrmNewTurnTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.newPosTopView1);
            this.Controls.Add(this.turnTableMain1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewTurnTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewTurnTable";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

    }
}
