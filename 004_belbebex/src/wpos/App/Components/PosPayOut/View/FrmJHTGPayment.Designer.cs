using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class FrmJHTGPayment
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
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtBox = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlBtn = new belbebex.pos.ui.UserControls.ControlBase();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblTips = new belbebex.ui.metro.Controls.MetroLabel();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.metroPanel1.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel1.Controls.Add(this.txtBox);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(18, 159);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(438, 58);
            this.metroPanel1.TabIndex = 84;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // txtBox
            // 
            this.txtBox.BackColor = System.Drawing.Color.Transparent;
            this.txtBox.ConerRadius = 15;
            this.txtBox.DecimalPlaces = 2;
            this.txtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtBox.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtBox.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtBox.IconText = null;
            this.txtBox.IsAllowShowRect = true;
            this.txtBox.IsGoodSearch = false;
            this.txtBox.IsNegatice = false;
            this.txtBox.IsRadius = true;
            this.txtBox.IsShowIcon = false;
            this.txtBox.IsShowRect = true;
            this.txtBox.IsThemeTxt = true;
            this.txtBox.Location = new System.Drawing.Point(0, 0);
            this.txtBox.MaxLength = 32767;
            this.txtBox.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBox.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtBox.Name = "txtBox";
            this.txtBox.Padding = new System.Windows.Forms.Padding(5);
            this.txtBox.PasswordChar = '\0';
            this.txtBox.PromptColor = System.Drawing.Color.Gray;
            this.txtBox.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBox.PromptText = "";
            this.txtBox.ReadOnly = false;
            this.txtBox.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.txtBox.RectWidth = 1;
            this.txtBox.SelectionStart = 0;
            this.txtBox.Size = new System.Drawing.Size(438, 58);
            this.txtBox.TabIndex = 163;
            this.txtBox.ThemeColor = belbebex.pos.ui.ThemeColorEnum.PayNo;
            this.txtBox.TxtContent = "";
            this.txtBox.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtBox.TxtFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBox.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(475, 52);
            this.newBackGroundPanel1.TabIndex = 86;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(11, 10);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 5;
            this.lbltitile.Text = "团购核销";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(475, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBtn
            // 
            this.pnlBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(47)))), ((int)(((byte)(52)))));
            this.pnlBtn.ConerRadius = 15;
            this.pnlBtn.FillColor = System.Drawing.Color.Transparent;
            this.pnlBtn.IsAllowShowRect = true;
            this.pnlBtn.IsRadius = true;
            this.pnlBtn.IsShowRect = false;
            this.pnlBtn.Location = new System.Drawing.Point(18, 71);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.RectColor = System.Drawing.Color.Transparent;
            this.pnlBtn.RectWidth = 1;
            this.pnlBtn.Size = new System.Drawing.Size(438, 56);
            this.pnlBtn.TabIndex = 162;
            this.pnlBtn.TabStop = false;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(18, 44);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(74, 21);
            this.metroLabel1.TabIndex = 163;
            this.metroLabel1.Text = "团购渠道";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(19, 131);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(90, 21);
            this.metroLabel2.TabIndex = 164;
            this.metroLabel2.Text = "团购核销码";
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTips.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lblTips.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.lblTips.ForeColor = System.Drawing.Color.White;
            this.lblTips.Location = new System.Drawing.Point(15, 228);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(441, 21);
            this.lblTips.TabIndex = 165;
            this.lblTips.Text = "正在核销，请耐心等待。。。";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTips.UseCustomBackColor = true;
            this.lblTips.UseCustomForeColor = true;
            this.lblTips.Visible = false;
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = true;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(15, 252);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(441, 310);
            this.keyBoardWidget1.TabIndex = 166;
            this.keyBoardWidget1.TabStop = false;
            this.keyBoardWidget1.CancelButtonClicked += new System.EventHandler<System.EventArgs>(this.keyBoardWidget1_CancelButtonClicked);
            // 
            // FrmJHTGPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(475, 574);
            this.Controls.Add(this.keyBoardWidget1);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.pnlBtn);
            this.Controls.Add(this.newBackGroundPanel1);
            this.Controls.Add(this.metroPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmJHTGPayment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmJHTGPayment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmJHTGPayment_FormClosing);
            this.Load += new System.EventHandler(this.FrmJHTGPayment_Load);
            this.Shown += new System.EventHandler(this.FrmJHTGPayment_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmJHTGPayment_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public MetroLabel lbltitile;
        private pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private ControlBase pnlBtn;
        public MetroLabel metroLabel1;
        public MetroLabel metroLabel2;
        public MetroLabel lblTips;
        private PosKeyBoard.KeyBoardWidget keyBoardWidget1;
        private MetroPanel metroPanel1;
        private RadiusTextBoxEx txtBox;
        private pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
    }
}
