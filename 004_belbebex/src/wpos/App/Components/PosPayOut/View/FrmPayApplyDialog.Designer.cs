using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class FrmPayApplyDialog
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 整理资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblTips = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(540, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(540, 50);
            this.moveLbl.Text = "惠支付申请帮助";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(270, 8);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(86, 8);
            this.btnCancel.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 300);
            this.pnlBottom.Size = new System.Drawing.Size(540, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.labelEx1);
            this.pnlBody.Controls.Add(this.label2);
            this.pnlBody.Controls.Add(this.label1);
            this.pnlBody.Controls.Add(this.lblTips);
            this.pnlBody.Size = new System.Drawing.Size(540, 250);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTips.FontSize = 14;
            this.lblTips.ForeColor = System.Drawing.Color.White;
            this.lblTips.IsBold = false;
            this.lblTips.IsThemeTxt = true;
            this.lblTips.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTips.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblTips.Location = new System.Drawing.Point(27, 53);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(487, 69);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "惠支付已支持微信支付和支付宝支付，开通后扫描顾客付款码自动收款。";
            this.lblTips.ThemeColor = belbebex.pos.ui.ThemeColorEnum.COLOR1; 
            // 
            // label1
            // 
            this.label1.Image = global::belbebex.wpos.App.Properties.Resources.icon_zfb;
            this.label1.Location = new System.Drawing.Point(274, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 55);
            this.label1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Image = global::belbebex.wpos.App.Properties.Resources.icon_wx;
            this.label2.Location = new System.Drawing.Point(179, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 55);
            this.label2.TabIndex = 2;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx1.FontSize = 14;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx1.Location = new System.Drawing.Point(27, 207);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(487, 38);
            this.labelEx1.TabIndex = 3;
            this.labelEx1.Text = "开通热线：400-000-0000";
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.COLOR1;
            // 
            // FrmPayApplyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 380);
            this.Name = "FrmPayApplyDialog";
            this.ShowInTaskbar = false;
            this.Text = "FrmPayApplyDialog";
            this.Load += new System.EventHandler(this.FrmPayApplyDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPayApplyDialog_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion

        private belbebex.pos.ui.Controls.LabelEx lblTips;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private belbebex.pos.ui.Controls.LabelEx labelEx1;
    }
}
