namespace belbebex.wpos.App.Components.PosPayOut.UCControls
{
    partial class UCSelectCoupon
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

            this.ICTimer.Enabled = false;
            this.ICTimer.Stop();
            this.ICTimer.Dispose();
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnExchange = new belbebex.pos.ui.Controls.BtnExchange();
            this.lblTips = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucCouponInput = new belbebex.wpos.App.Components.PosPayOut.UCControls.UCCouponInput();
            this.ucCouponList = new belbebex.wpos.App.Components.PosPayOut.UCControls.UCCouponList();
            this.ICTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnExchange);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(354, 40);
            this.pnlTop.TabIndex = 4;
            // 
            // btnExchange
            // 
            this.btnExchange.BackColorDefault = System.Drawing.Color.WhiteSmoke;
            this.btnExchange.BackColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnExchange.BorderColor = System.Drawing.Color.Empty;
            this.btnExchange.BorderWidth = 1;
            this.btnExchange.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnExchange.ForeColor = System.Drawing.Color.Black;
            this.btnExchange.ForeColorSelected = System.Drawing.Color.White;
            this.btnExchange.IsApplyTheme = false;
            this.btnExchange.IsShowArc = false;
            this.btnExchange.IsShowBorder = false;
            this.btnExchange.LeftSelected = false;
            this.btnExchange.LeftText = "全部优惠券";
            this.btnExchange.Location = new System.Drawing.Point(82, 3);
            this.btnExchange.MinimumSize = new System.Drawing.Size(183, 36);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.RadiusWidth = 10;
            this.btnExchange.RightSelected = true;
            this.btnExchange.RightText = "扫码核销";
            this.btnExchange.SelectedBtn = belbebex.pos.ui.Controls.SelectedBtnEnum.Left;
            this.btnExchange.Size = new System.Drawing.Size(183, 36);
            this.btnExchange.TabIndex = 1;
            this.btnExchange.Text = "btnExchange1";
            this.btnExchange.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lblTips
            // 
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTips.ForeColor = System.Drawing.Color.YellowGreen;
            this.lblTips.Location = new System.Drawing.Point(0, 40);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(354, 20);
            this.lblTips.TabIndex = 7;
            this.lblTips.Text = "提示信息";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTips.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucCouponInput);
            this.panel2.Controls.Add(this.ucCouponList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(354, 285);
            this.panel2.TabIndex = 8;
            // 
            // ucCouponInput
            // 
            this.ucCouponInput.BackColor = System.Drawing.Color.Transparent;
            this.ucCouponInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCouponInput.Location = new System.Drawing.Point(0, 0);
            this.ucCouponInput.Name = "ucCouponInput";
            this.ucCouponInput.Size = new System.Drawing.Size(354, 285);
            this.ucCouponInput.TabIndex = 4;
            // 
            // ucCouponList
            // 
            this.ucCouponList.BackColor = System.Drawing.Color.Transparent;
            this.ucCouponList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCouponList.Location = new System.Drawing.Point(0, 0);
            this.ucCouponList.Name = "ucCouponList";
            this.ucCouponList.Size = new System.Drawing.Size(354, 285);
            this.ucCouponList.TabIndex = 3;
            // 
            // ICTimer
            // 
            this.ICTimer.Interval = 500;
            this.ICTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UCSelectCoupon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.pnlTop);
            this.Name = "UCSelectCoupon";
            this.Size = new System.Drawing.Size(354, 345);
            this.pnlTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlTop;
        private belbebex.pos.ui.Controls.BtnExchange btnExchange;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Timer ICTimer;
        private UCCouponInput ucCouponInput;
        private UCCouponList ucCouponList;
    }
}
