using belbebex.pos.ui.Controls;
using belbebex.ui.metro;

namespace belbebex.wpos.App.Components.PosTableView {
    partial class NewPosTableInfoChange {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
this.txtRemark = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
this.txtTableAmount = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
this.newKeyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView();
this.metroPanel1.SuspendLayout();
this.SuspendLayout();
// 
// lbltitile
// 
this.lbltitile.AutoSize = true;
this.lbltitile.BackColor = System.Drawing.Color.Transparent;
this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.TextShadow;
this.lbltitile.ForeColor = System.Drawing.Color.White;
this.lbltitile.Location = new System.Drawing.Point(23, 17);
this.lbltitile.Name = "lbltitile";
this.lbltitile.Size = new System.Drawing.Size(50, 25);
this.lbltitile.TabIndex = 11;
this.lbltitile.Text = "开台";
this.lbltitile.UseCustomBackColor = true;
this.lbltitile.UseCustomForeColor = true;
// 
// moveFormLabel1
// 
this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Top;
this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
this.moveFormLabel1.Name = "moveFormLabel1";
this.moveFormLabel1.Size = new System.Drawing.Size(427, 52);
this.moveFormLabel1.TabIndex = 12;
this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// metroPanel1
// 
this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
this.metroPanel1.Controls.Add(this.txtRemark);
this.metroPanel1.Controls.Add(this.metroLabel1);
this.metroPanel1.Controls.Add(this.txtTableAmount);
this.metroPanel1.Controls.Add(this.metroLabel3);
this.metroPanel1.HorizontalScrollbarBarColor = true;
this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
this.metroPanel1.HorizontalScrollbarSize = 10;
this.metroPanel1.Location = new System.Drawing.Point(23, 55);
this.metroPanel1.Name = "metroPanel1";
this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
this.metroPanel1.Size = new System.Drawing.Size(382, 187);
this.metroPanel1.TabIndex = 7;
this.metroPanel1.UseCustomBackColor = true;
this.metroPanel1.VerticalScrollbarBarColor = true;
this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
this.metroPanel1.VerticalScrollbarSize = 10;
// 
// txtRemark
// 
this.txtRemark.AutoScroll = true;
this.txtRemark.BackColor = System.Drawing.Color.Transparent;
this.txtRemark.ConerRadius = 15;
this.txtRemark.DecimalPlaces = 2;
this.txtRemark.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
this.txtRemark.IconFont = new System.Drawing.Font("微软雅黑", 10F);
this.txtRemark.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
this.txtRemark.IconText = null;
this.txtRemark.IsAllowShowRect = true;
this.txtRemark.IsNegatice = false;
this.txtRemark.IsRadius = true;
this.txtRemark.IsShowIcon = false;
this.txtRemark.IsShowRect = true;
this.txtRemark.IsThemeTxt = true;
this.txtRemark.Location = new System.Drawing.Point(103, 92);
this.txtRemark.MaxLength = 32767;
this.txtRemark.MaxValue = new decimal(new int[] {
0,
0,
0,
0});
this.txtRemark.MinValue = new decimal(new int[] {
-1,
-1,
-1,
-2147483648});
this.txtRemark.Name = "txtRemark";
this.txtRemark.Padding = new System.Windows.Forms.Padding(5);
this.txtRemark.PasswordChar = '\0';
this.txtRemark.PromptColor = System.Drawing.Color.Gray;
this.txtRemark.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.txtRemark.PromptText = "";
this.txtRemark.ReadOnly = false;
this.txtRemark.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
this.txtRemark.RectWidth = 1;
this.txtRemark.SelectionStart = 0;
this.txtRemark.Size = new System.Drawing.Size(221, 39);
this.txtRemark.TabIndex = 916;
this.txtRemark.ThemeColor = belbebex.pos.ui.ThemeColorEnum.none;
this.txtRemark.TxtContent = "";
this.txtRemark.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
this.txtRemark.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
this.txtRemark.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
this.txtRemark.Enter += new System.EventHandler(this.txtRemark_Enter);
// 
// metroLabel1
// 
this.metroLabel1.AutoSize = true;
this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.TextShadow;
this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
this.metroLabel1.ForeColor = System.Drawing.Color.White;
this.metroLabel1.Location = new System.Drawing.Point(39, 97);
this.metroLabel1.Name = "metroLabel1";
this.metroLabel1.Size = new System.Drawing.Size(58, 21);
this.metroLabel1.TabIndex = 915;
this.metroLabel1.Text = "备注：";
this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.metroLabel1.UseCustomBackColor = true;
this.metroLabel1.UseCustomForeColor = true;
// 
// txtTableAmount
// 
this.txtTableAmount.BackColor = System.Drawing.Color.Transparent;
this.txtTableAmount.ConerRadius = 15;
this.txtTableAmount.DecimalPlaces = 2;
this.txtTableAmount.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
this.txtTableAmount.IconFont = new System.Drawing.Font("微软雅黑", 10F);
this.txtTableAmount.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
this.txtTableAmount.IconText = null;
this.txtTableAmount.IsAllowShowRect = true;
this.txtTableAmount.IsNegatice = false;
this.txtTableAmount.IsRadius = true;
this.txtTableAmount.IsShowIcon = false;
this.txtTableAmount.IsShowRect = true;
this.txtTableAmount.IsThemeTxt = true;
this.txtTableAmount.Location = new System.Drawing.Point(103, 22);
this.txtTableAmount.MaxLength = 32767;
this.txtTableAmount.MaxValue = new decimal(new int[] {
0,
0,
0,
0});
this.txtTableAmount.MinValue = new decimal(new int[] {
-1,
-1,
-1,
-2147483648});
this.txtTableAmount.Name = "txtTableAmount";
this.txtTableAmount.Padding = new System.Windows.Forms.Padding(5);
this.txtTableAmount.PasswordChar = '\0';
this.txtTableAmount.PromptColor = System.Drawing.Color.Gray;
this.txtTableAmount.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.txtTableAmount.PromptText = "";
this.txtTableAmount.ReadOnly = false;
this.txtTableAmount.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
this.txtTableAmount.RectWidth = 1;
this.txtTableAmount.SelectionStart = 0;
this.txtTableAmount.Size = new System.Drawing.Size(221, 40);
this.txtTableAmount.TabIndex = 914;
this.txtTableAmount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.none;
this.txtTableAmount.TxtContent = "";
this.txtTableAmount.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
this.txtTableAmount.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
this.txtTableAmount.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
this.txtTableAmount.Enter += new System.EventHandler(this.txtTableAmount_Enter);
// 
// metroLabel3
// 
this.metroLabel3.AutoSize = true;
this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.TextShadow;
this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
this.metroLabel3.ForeColor = System.Drawing.Color.White;
this.metroLabel3.Location = new System.Drawing.Point(7, 29);
this.metroLabel3.Name = "metroLabel3";
this.metroLabel3.Size = new System.Drawing.Size(90, 21);
this.metroLabel3.TabIndex = 4;
this.metroLabel3.Text = "用餐人数：";
this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.metroLabel3.UseCustomBackColor = true;
this.metroLabel3.UseCustomForeColor = true;
// 
// newKeyCodeSaleNewView1
// 
this.newKeyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
this.newKeyCodeSaleNewView1.Location = new System.Drawing.Point(23, 245);
this.newKeyCodeSaleNewView1.Name = "newKeyCodeSaleNewView1";
this.newKeyCodeSaleNewView1.Size = new System.Drawing.Size(382, 293);
this.newKeyCodeSaleNewView1.TabIndex = 3;
this.newKeyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
this.newKeyCodeSaleNewView1.ClearButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
this.newKeyCodeSaleNewView1.CancelButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
this.newKeyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
// 
// NewPosTableInfoChange
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版系统弹窗背景图;
this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
this.ClientSize = new System.Drawing.Size(427, 550);
this.Controls.Add(this.lbltitile);
this.Controls.Add(this.moveFormLabel1);
this.Controls.Add(this.newKeyCodeSaleNewView1);
this.Controls.Add(this.metroPanel1);
this.DoubleBuffered = true;
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
this.KeyPreview = true;
this.Name = "NewPosTableInfoChange";
this.ShowInTaskbar = false;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "桌台";
this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewPosTableInfoChange_KeyDown);
this.metroPanel1.ResumeLayout(false);
this.metroPanel1.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();

        }

        #endregion

        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private MoveFormLabel moveFormLabel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView newKeyCodeSaleNewView1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtTableAmount;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtRemark;
    }
}
