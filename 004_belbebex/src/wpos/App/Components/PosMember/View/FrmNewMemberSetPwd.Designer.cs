using belbebex.pos.ui;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View
{
    partial class FrmNewMemberSetPwd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.newKeyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.txtShowPwd = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newKeyCodeSaleNewView1
            // 
            this.newKeyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.newKeyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newKeyCodeSaleNewView1.Location = new System.Drawing.Point(10, 108);
            this.newKeyCodeSaleNewView1.Name = "newKeyCodeSaleNewView1";
            this.newKeyCodeSaleNewView1.Size = new System.Drawing.Size(369, 291);
            this.newKeyCodeSaleNewView1.TabIndex = 3;
            this.newKeyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.newKeyCodeSaleNewView1.ClearButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.newKeyCodeSaleNewView1.CancelButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.newKeyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(10, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(369, 52);
            this.newBackGroundPanel1.TabIndex = 6;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(126, 25);
            this.lbltitile.TabIndex = 4;
            this.lbltitile.Text = "设置消费密码";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(369, 52);
            this.moveFormLabel1.TabIndex = 5;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShowPwd
            // 
            this.txtShowPwd.BackColor = System.Drawing.Color.Transparent;
            this.txtShowPwd.ConerRadius = 15;
            this.txtShowPwd.DecimalPlaces = 2;
            this.txtShowPwd.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtShowPwd.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtShowPwd.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtShowPwd.IconText = null;
            this.txtShowPwd.IsAllowShowRect = true;
            this.txtShowPwd.IsNegatice = false;
            this.txtShowPwd.IsRadius = true;
            this.txtShowPwd.IsShowIcon = false;
            this.txtShowPwd.IsShowRect = true;
            this.txtShowPwd.IsThemeTxt = true;
            this.txtShowPwd.Location = new System.Drawing.Point(14, 58);
            this.txtShowPwd.MaxLength = 10;
            this.txtShowPwd.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtShowPwd.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtShowPwd.Name = "txtShowPwd";
            this.txtShowPwd.Padding = new System.Windows.Forms.Padding(5);
            this.txtShowPwd.PasswordChar = '*';
            this.txtShowPwd.PromptColor = System.Drawing.Color.Gray;
            this.txtShowPwd.PromptFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtShowPwd.PromptText = "请输入六位小数密码";
            this.txtShowPwd.ReadOnly = false;
            this.txtShowPwd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtShowPwd.RectWidth = 1;
            this.txtShowPwd.SelectionStart = 0;
            this.txtShowPwd.Size = new System.Drawing.Size(359, 44);
            this.txtShowPwd.TabIndex = 0;
            this.txtShowPwd.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.txtShowPwd.TxtContent = "";
            this.txtShowPwd.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtShowPwd.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtShowPwd.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // FrmNewMemberSetPwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(389, 409);
            this.Controls.Add(this.newKeyCodeSaleNewView1);
            this.Controls.Add(this.txtShowPwd);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewMemberSetPwd";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewMemberSetPwd";
            this.Load += new System.EventHandler(this.FrmNewMemberSetPwd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewMemberSetPwd_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView newKeyCodeSaleNewView1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtShowPwd;
    }
}
