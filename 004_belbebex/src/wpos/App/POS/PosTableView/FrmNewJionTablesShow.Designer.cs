using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.POS.PosTableView
{
    partial class FrmNewJionTablesShow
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
            this.pBody = new belbebex.ui.metro.Controls.MetroPanel();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnClose = new belbebex.pos.ui.Controls.ImageButton();
            this.lblTableName = new belbebex.ui.metro.Controls.MetroLabel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBody
            // 
            this.pBody.AutoScroll = true;
            this.pBody.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pBody.HorizontalScrollbar = true;
            this.pBody.HorizontalScrollbarBarColor = true;
            this.pBody.HorizontalScrollbarHighlightOnWheel = false;
            this.pBody.HorizontalScrollbarSize = 10;
            this.pBody.Location = new System.Drawing.Point(20, 74);
            this.pBody.Margin = new System.Windows.Forms.Padding(50);
            this.pBody.Name = "pBody";
            this.pBody.Padding = new System.Windows.Forms.Padding(20);
            this.pBody.Size = new System.Drawing.Size(450, 314);
            this.pBody.TabIndex = 25;
            this.pBody.UseCustomBackColor = true;
            this.pBody.VerticalScrollbar = true;
            this.pBody.VerticalScrollbarBarColor = true;
            this.pBody.VerticalScrollbarHighlightOnWheel = false;
            this.pBody.VerticalScrollbarSize = 10;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.btnClose);
            this.newBackGroundPanel1.Controls.Add(this.lblTableName);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(490, 52);
            this.newBackGroundPanel1.TabIndex = 23;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackgroundImage = global::Properties.Resources.中餐窗体关闭;
            this.btnClose.BackgroundImageDown = null;
            this.btnClose.BackgroundImageUp = null;
            this.btnClose.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClose.IsChecked = false;
            this.btnClose.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClose.IsShowBottomLine = false;
            this.btnClose.Location = new System.Drawing.Point(446, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 22;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // lblTableName
            // 
            this.lblTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTableName.AutoSize = true;
            this.lblTableName.BackColor = System.Drawing.Color.Transparent;
            this.lblTableName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTableName.FontShape = belbebex.ui.metro.LabelFontShape.MultiLine;
            this.lblTableName.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblTableName.ForeColor = System.Drawing.Color.White;
            this.lblTableName.Location = new System.Drawing.Point(178, 20);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(110, 31);
            this.lblTableName.TabIndex = 21;
            this.lblTableName.Text = "桌台名称";
            this.lblTableName.UseCustomBackColor = true;
            this.lblTableName.UseCustomForeColor = true;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.MultiLine;
            this.lbltitile.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(20, 20);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(62, 31);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "拼桌";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(490, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewJionTablesShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(490, 406);
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewJionTablesShow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewJionTablesShow";
            this.Load += new System.EventHandler(this.FrmNewJionTablesShow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewJionTablesShow_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private MetroPanel pBody;
        public MetroLabel lbltitile;
        public MetroLabel lblTableName;
        private belbebex.pos.ui.Controls.ImageButton btnClose;
    }
}
