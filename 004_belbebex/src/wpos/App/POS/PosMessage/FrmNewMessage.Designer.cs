namespace belbebex.wpos.App.POS.PosMessage
{
    partial class FrmNewMessage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public belbebex.ui.metro.Controls.MetroLabel labGoods;
        public belbebex.ui.metro.Controls.MetroLabel labSmall;
        public belbebex.ui.metro.Controls.MetroLabel labBig;
        private belbebex.pos.ui.Controls.NewBackGroundPanel pnlPreView;


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMessage));
            this.labGoods = new belbebex.ui.metro.Controls.MetroLabel();
            this.labSmall = new belbebex.ui.metro.Controls.MetroLabel();
            this.labBig = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlMessage = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.pnlPreView = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.pnlContent = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.labTime = new System.Windows.Forms.Label();
            this.labtitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labContent = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.cbRight.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.labGoods);
            this.pnlTop.Controls.Add(this.labSmall);
            this.pnlTop.Controls.Add(this.labBig);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Size = new System.Drawing.Size(1014, 70);
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(0, 70);
            this.pnlBody.Size = new System.Drawing.Size(1014, 688);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.pnlPreView);
            this.cbBody.Controls.Add(this.pnlMessage);
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbBody.Size = new System.Drawing.Size(370, 688);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(370, 0);
            this.splitLine_V1.Size = new System.Drawing.Size(0, 688);
            // 
            // cbRight
            // 
            this.cbRight.Controls.Add(this.pnlContent);
            this.cbRight.Location = new System.Drawing.Point(370, 0);
            this.cbRight.Size = new System.Drawing.Size(644, 688);
            // 
            // labGoods
            // 
            this.labGoods.BackColor = System.Drawing.Color.Transparent;
            this.labGoods.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labGoods.FontShape = belbebex.ui.metro.LabelFontShape.Mini;
            this.labGoods.ForeColor = System.Drawing.Color.White;
            this.labGoods.Location = new System.Drawing.Point(368, 0);
            this.labGoods.Name = "labGoods";
            this.labGoods.Size = new System.Drawing.Size(646, 70);
            this.labGoods.TabIndex = 11;
            this.labGoods.Text = "详情";
            this.labGoods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labGoods.UseCustomBackColor = true;
            this.labGoods.UseCustomForeColor = true;
            // 
            // labSmall
            // 
            this.labSmall.BackColor = System.Drawing.Color.Transparent;
            this.labSmall.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labSmall.Dock = System.Windows.Forms.DockStyle.Left;
            this.labSmall.FontShape = belbebex.ui.metro.LabelFontShape.Mini;
            this.labSmall.ForeColor = System.Drawing.Color.White;
            this.labSmall.Location = new System.Drawing.Point(184, 0);
            this.labSmall.Name = "labSmall";
            this.labSmall.Size = new System.Drawing.Size(184, 70);
            this.labSmall.TabIndex = 10;
            this.labSmall.Text = "预览";
            this.labSmall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labSmall.UseCustomBackColor = true;
            this.labSmall.UseCustomForeColor = true;
            // 
            // labBig
            // 
            this.labBig.BackColor = System.Drawing.Color.Transparent;
            this.labBig.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labBig.Dock = System.Windows.Forms.DockStyle.Left;
            this.labBig.FontShape = belbebex.ui.metro.LabelFontShape.Mini;
            this.labBig.ForeColor = System.Drawing.Color.White;
            this.labBig.Location = new System.Drawing.Point(0, 0);
            this.labBig.Name = "labBig";
            this.labBig.Size = new System.Drawing.Size(184, 70);
            this.labBig.TabIndex = 9;
            this.labBig.Text = "通知";
            this.labBig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labBig.UseCustomBackColor = true;
            this.labBig.UseCustomForeColor = true;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(185, 688);
            this.pnlMessage.TabIndex = 2;
            // 
            // pnlPreView
            // 
            this.pnlPreView.AutoScroll = true;
            this.pnlPreView.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPreView.Location = new System.Drawing.Point(185, 0);
            this.pnlPreView.Name = "pnlPreView";
            this.pnlPreView.Size = new System.Drawing.Size(185, 688);
            this.pnlPreView.TabIndex = 5;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnlContent.Controls.Add(this.labTime);
            this.pnlContent.Controls.Add(this.labtitle);
            this.pnlContent.Controls.Add(this.label1);
            this.pnlContent.Controls.Add(this.labContent);
            this.pnlContent.Controls.Add(this.label2);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(10);
            this.pnlContent.Size = new System.Drawing.Size(644, 688);
            this.pnlContent.TabIndex = 6;
            this.pnlContent.Visible = false;
            // 
            // labTime
            // 
            this.labTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labTime.BackColor = System.Drawing.Color.Transparent;
            this.labTime.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTime.ForeColor = System.Drawing.Color.White;
            this.labTime.Location = new System.Drawing.Point(454, 31);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(169, 25);
            this.labTime.TabIndex = 14;
            this.labTime.Text = "时间";
            // 
            // labtitle
            // 
            this.labtitle.BackColor = System.Drawing.Color.Transparent;
            this.labtitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labtitle.ForeColor = System.Drawing.Color.White;
            this.labtitle.Location = new System.Drawing.Point(353, 97);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(400, 76);
            this.labtitle.TabIndex = 13;
            this.labtitle.Text = "标题";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(25, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1684, 25);
            this.label1.TabIndex = 12;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // labContent
            // 
            this.labContent.BackColor = System.Drawing.Color.Transparent;
            this.labContent.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labContent.ForeColor = System.Drawing.Color.White;
            this.labContent.Location = new System.Drawing.Point(81, 207);
            this.labContent.Name = "labContent";
            this.labContent.Size = new System.Drawing.Size(710, 426);
            this.labContent.TabIndex = 11;
            this.labContent.Text = "内容";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(28, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(183, 25);
            this.label2.TabIndex = 10;
            this.label2.Text = "通知类型：数据同步";
            // 
            // FrmNewMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmNewMessage";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.Size = new System.Drawing.Size(1024, 768);
            this.Load += new System.EventHandler(this.FrmNewMessage_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbRight.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel pnlMessage;
        private belbebex.pos.ui.Controls.NewBackGroundPanel pnlContent;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labContent;
        private System.Windows.Forms.Label label2;

    }
}
