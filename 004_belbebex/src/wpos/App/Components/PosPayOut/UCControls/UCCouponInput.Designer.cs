using belbebex.pos.ui.themes;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    partial class UCCouponInput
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblCode = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyBoardDigitalV21 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.lblTips = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.txtCode);
            this.metroPanel1.Controls.Add(this.lblCode);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(355, 62);
            this.metroPanel1.TabIndex = 39;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.ConerRadius = 10;
            this.txtCode.DecimalPlaces = 2;
            this.txtCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCode.IsAllowShowRect = true;
            this.txtCode.IsNegatice = false;
            this.txtCode.IsRadius = true;
            this.txtCode.IsShowIcon = false;
            this.txtCode.IsShowRect = true;
            this.txtCode.IsThemeTxt = true;
            this.txtCode.Location = new System.Drawing.Point(98, 10);
            this.txtCode.MaxLength = 50;
            this.txtCode.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCode.Name = "txtCode";
            this.txtCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtCode.PasswordChar = '\0';
            this.txtCode.PromptColor = System.Drawing.Color.Gray;
            this.txtCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.PromptText = "";
            this.txtCode.ReadOnly = false;
            this.txtCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCode.RectWidth = 1;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(249, 42);
            this.txtCode.TabIndex = 28;
            this.txtCode.ThemeColor = pos.ui.ThemeColorEnum.Black;
            this.txtCode.TxtContent = "";
            this.txtCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblCode.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblCode.FontShape = belbebex.ui.metro.LabelFontShape.Small;
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(4, 18);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(106, 21);
            this.lblCode.TabIndex = 27;
            this.lblCode.Text = "优惠券条码：";
            this.lblCode.UseCustomBackColor = true;
            this.lblCode.UseCustomForeColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.keyBoardDigitalV21);
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 291);
            this.panel1.TabIndex = 40;
            // 
            // keyBoardDigitalV21
            // 
            this.keyBoardDigitalV21.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardDigitalV21.EnterButtonText = "确定";
            this.keyBoardDigitalV21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardDigitalV21.EnabledDecimalPoint = false;
            this.keyBoardDigitalV21.EnabledCancelAndOKButton = false;
            this.keyBoardDigitalV21.Location = new System.Drawing.Point(0, 47);
            this.keyBoardDigitalV21.Name = "keyBoardDigitalV21";
            this.keyBoardDigitalV21.Size = new System.Drawing.Size(355, 244);
            this.keyBoardDigitalV21.TabIndex = 43;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTips.FontSize = 12;
            this.lblTips.ForeColor = System.Drawing.Color.White;
            this.lblTips.IsBold = false;
            this.lblTips.IsThemeTxt = false;
            this.lblTips.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblTips.LabelType = LabelType.Label_3;
            this.lblTips.Location = new System.Drawing.Point(0, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(355, 47);
            this.lblTips.TabIndex = 42;
            this.lblTips.Text = "支付进行中，请手动刷新查询订单状态也可以点击取消按钮撤销本次支付";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.ThemeColor = pos.ui.ThemeColorEnum.Black;
            this.lblTips.Visible = false;
            // 
            // UCCouponInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.metroPanel1);
            this.Name = "UCCouponInput";
            this.Size = new System.Drawing.Size(355, 353);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private MetroLabel lblCode;
        private RadiusTextBoxEx txtCode;
        private MetroPanel metroPanel1;
        private System.Windows.Forms.Panel panel1;
        private LabelEx lblTips;
        private PosKeyBoard.KeyBoardWidget keyBoardDigitalV21;
    }
}
