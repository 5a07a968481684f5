using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.UserControls
{
    public partial class VipBtnEx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        public Label lbl;
        private Label lblTips;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.picExit = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl
            // 
            this.lbl.BackColor = System.Drawing.Color.Transparent;
            this.lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl.ForeColor = System.Drawing.Color.White;
            this.lbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl.Location = new System.Drawing.Point(0, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(184, 60);
            this.lbl.TabIndex = 0;
            this.lbl.Text = "自定义按钮";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl.Click += new System.EventHandler(this.lbl_MouseDown);
            this.lbl.DoubleClick += new System.EventHandler(this.lbl_MouseDown);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTips.ForeColor = System.Drawing.Color.Maroon;
            this.lblTips.Location = new System.Drawing.Point(0, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(25, 25);
            this.lblTips.TabIndex = 1;
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTips.Visible = false;
            this.lblTips.Click += new System.EventHandler(this.lblTips_Click);
            // 
            // picExit
            // 
            this.picExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.picExit.Image = global::belbebex.wpos.Properties.Resources.vipExit_Black;
            this.picExit.Location = new System.Drawing.Point(155, 0);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(29, 60);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 2;
            this.picExit.TabStop = false;
            this.picExit.Visible = false;
            this.picExit.VisibleChanged += new System.EventHandler(this.picExit_VisibleChanged);
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // VipBtnEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ConerRadius = 10;
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.picExit);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "VipBtnEx";
            this.Size = new System.Drawing.Size(184, 60);
            this.SizeChanged += new System.EventHandler(this.VipBtnEx_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PictureBox picExit;
    }
}
