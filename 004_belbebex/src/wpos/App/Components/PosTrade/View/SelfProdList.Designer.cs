namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class SelfProdList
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
            this.panelEx1 = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.lblTitle = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlBody = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.Controls.Add(this.lblTitle);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(290, 53);
            this.panelEx1.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderColor = System.Drawing.Color.Transparent;
            this.lblTitle.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.lblTitle.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(141, 21);
            this.lblTitle.TabIndex = 102;
            this.lblTitle.Text = "非称重餐品请选择";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseCustomBackColor = true;
            this.lblTitle.UseCustomForeColor = true;
            this.lblTitle.UseStyleColors = true;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 53);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlBody.Size = new System.Drawing.Size(290, 627);
            this.pnlBody.TabIndex = 37;
            // 
            // SelfProdList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(52, 60, 70);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Name = "SelfProdList";
            this.Size = new System.Drawing.Size(290, 680);
            this.Load += new System.EventHandler(this.SelfProdList_Load);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion

        private belbebex.pos.ui.Controls.PanelEx panelEx1;
        private System.Windows.Forms.FlowLayoutPanel pnlBody;
        private belbebex.ui.metro.Controls.MetroLabel lblTitle;
    }
}
