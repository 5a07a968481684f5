namespace belbebex.wpos.App.POS.PosTableView
{
    partial class FrmNewOptionalGoods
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewOptionalGoods));
            this.pBody = new belbebex.ui.metro.Controls.MetroPanel();
            this.btn_Down = new belbebex.ui.metro.Controls.MetroButton();
            this.optionalGoods5 = new belbebex.wpos.App.POS.PosTableView.OptionalGoods();
            this.optionalGoods4 = new belbebex.wpos.App.POS.PosTableView.OptionalGoods();
            this.optionalGoods3 = new belbebex.wpos.App.POS.PosTableView.OptionalGoods();
            this.optionalGoods2 = new belbebex.wpos.App.POS.PosTableView.OptionalGoods();
            this.optionalGoods1 = new belbebex.wpos.App.POS.PosTableView.OptionalGoods();
            this.btn_Up = new belbebex.ui.metro.Controls.MetroButton();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnClose = new belbebex.pos.ui.Controls.ImageButton();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.btnOK = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSubscript = new belbebex.pos.ui.UserControls.BtnEx();
            this.pBody.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBody
            // 
            this.pBody.AutoScroll = true;
            this.pBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.pBody.Controls.Add(this.btn_Down);
            this.pBody.Controls.Add(this.optionalGoods5);
            this.pBody.Controls.Add(this.optionalGoods4);
            this.pBody.Controls.Add(this.optionalGoods3);
            this.pBody.Controls.Add(this.optionalGoods2);
            this.pBody.Controls.Add(this.optionalGoods1);
            this.pBody.Controls.Add(this.btn_Up);
            this.pBody.HorizontalScrollbar = true;
            this.pBody.HorizontalScrollbarBarColor = true;
            this.pBody.HorizontalScrollbarHighlightOnWheel = false;
            this.pBody.HorizontalScrollbarSize = 10;
            this.pBody.Location = new System.Drawing.Point(20, 66);
            this.pBody.Margin = new System.Windows.Forms.Padding(50);
            this.pBody.Name = "pBody";
            this.pBody.Padding = new System.Windows.Forms.Padding(20);
            this.pBody.Size = new System.Drawing.Size(420, 503);
            this.pBody.TabIndex = 25;
            this.pBody.UseCustomBackColor = true;
            this.pBody.VerticalScrollbar = true;
            this.pBody.VerticalScrollbarBarColor = true;
            this.pBody.VerticalScrollbarHighlightOnWheel = false;
            this.pBody.VerticalScrollbarSize = 10;
            // 
            // btn_Down
            // 
            this.btn_Down.BackgroundImage = global::Properties.Resources.暗_下一页;
            this.btn_Down.Location = new System.Drawing.Point(370, 453);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(30, 30);
            this.btn_Down.TabIndex = 8;
            this.btn_Down.UseSelectable = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            this.btn_Down.MouseLeave += new System.EventHandler(this.btn_Down_MouseLeave);
            this.btn_Down.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Down_MouseMove);
            // 
            // optionalGoods5
            // 
            this.optionalGoods5.BackColor = System.Drawing.Color.Transparent;
            this.optionalGoods5.Location = new System.Drawing.Point(20, 358);
            this.optionalGoods5.Name = "optionalGoods5";
            this.optionalGoods5.Size = new System.Drawing.Size(380, 77);
            this.optionalGoods5.TabIndex = 7;
            // 
            // optionalGoods4
            // 
            this.optionalGoods4.BackColor = System.Drawing.Color.Transparent;
            this.optionalGoods4.Location = new System.Drawing.Point(20, 271);
            this.optionalGoods4.Name = "optionalGoods4";
            this.optionalGoods4.Size = new System.Drawing.Size(380, 77);
            this.optionalGoods4.TabIndex = 6;
            // 
            // optionalGoods3
            // 
            this.optionalGoods3.BackColor = System.Drawing.Color.Transparent;
            this.optionalGoods3.Location = new System.Drawing.Point(20, 184);
            this.optionalGoods3.Name = "optionalGoods3";
            this.optionalGoods3.Size = new System.Drawing.Size(380, 77);
            this.optionalGoods3.TabIndex = 5;
            // 
            // optionalGoods2
            // 
            this.optionalGoods2.BackColor = System.Drawing.Color.Transparent;
            this.optionalGoods2.Location = new System.Drawing.Point(20, 97);
            this.optionalGoods2.Name = "optionalGoods2";
            this.optionalGoods2.Size = new System.Drawing.Size(380, 77);
            this.optionalGoods2.TabIndex = 4;
            // 
            // optionalGoods1
            // 
            this.optionalGoods1.BackColor = System.Drawing.Color.Transparent;
            this.optionalGoods1.Location = new System.Drawing.Point(20, 10);
            this.optionalGoods1.Name = "optionalGoods1";
            this.optionalGoods1.Size = new System.Drawing.Size(380, 77);
            this.optionalGoods1.TabIndex = 3;
            // 
            // btn_Up
            // 
            this.btn_Up.BackgroundImage = global::Properties.Resources.暗_上一页;
            this.btn_Up.Location = new System.Drawing.Point(320, 453);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(30, 30);
            this.btn_Up.TabIndex = 2;
            this.btn_Up.UseSelectable = true;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            this.btn_Up.MouseLeave += new System.EventHandler(this.btn_Up_MouseLeave);
            this.btn_Up.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Up_MouseMove);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.btnClose);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(460, 52);
            this.newBackGroundPanel1.TabIndex = 23;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = global::Properties.Resources.中餐窗体关闭;
            this.btnClose.BackgroundImageDown = null;
            this.btnClose.BackgroundImageUp = null;
            this.btnClose.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClose.IsChecked = false;
            this.btnClose.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClose.IsShowBottomLine = false;
            this.btnClose.Location = new System.Drawing.Point(416, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 22;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.lbltitile.FontSize = belbebex.ui.metro.LabelFontSize.P1;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(20, 20);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(132, 27);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "开台自选商品";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(460, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnOK.BtnText = "加入购物车";
            this.btnOK.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOK.ConerRadius = 10;
            this.btnOK.CtlName = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FillColor = System.Drawing.Color.Transparent;
            this.btnOK.ImgBtn_TransFillColor = true;
            this.btnOK.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.IsAllowCheckd = false;
            this.btnOK.IsAllowShowRect = true;
            this.btnOK.IsChecked = false;
            this.btnOK.IsChecked_Tips = false;
            this.btnOK.IsClickCancel = true;
            this.btnOK.IsRadioButton = false;
            this.btnOK.IsRadius = false;
            this.btnOK.IsShowRect = false;
            this.btnOK.IsShowTips = false;
            this.btnOK.IsThemeButton = true;
            this.btnOK.Location = new System.Drawing.Point(110, 589);
            this.btnOK.Name = "btnOK";
            this.btnOK.RadioButtonGroup = "";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(240, 52);
            this.btnOK.TabIndex = 26;
            this.btnOK.TabStop = false;
            this.btnOK.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Red;
            this.btnOK.TipsBackColor = System.Drawing.Color.White;
            this.btnOK.TipsForeColor = System.Drawing.Color.White;
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            this.btnOK.MouseLeave += new System.EventHandler(this.Btn_OKMouseLeave);
            this.btnOK.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Btn_OKMouseMove);
            // 
            // btnSubscript
            // 
            this.btnSubscript.BackColor = System.Drawing.Color.Transparent;
            this.btnSubscript.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSubscript.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubscript.BtnForeColor = System.Drawing.Color.White;
            this.btnSubscript.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSubscript.BtnText = "1";
            this.btnSubscript.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSubscript.ConerRadius = 30;
            this.btnSubscript.CtlName = null;
            this.btnSubscript.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubscript.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(105)))), ((int)(((byte)(0)))));
            this.btnSubscript.ImgBtn_TransFillColor = true;
            this.btnSubscript.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubscript.IsAllowCheckd = false;
            this.btnSubscript.IsAllowShowRect = true;
            this.btnSubscript.IsChecked = false;
            this.btnSubscript.IsChecked_Tips = false;
            this.btnSubscript.IsClickCancel = true;
            this.btnSubscript.IsRadioButton = false;
            this.btnSubscript.IsRadius = true;
            this.btnSubscript.IsShowRect = false;
            this.btnSubscript.IsShowTips = false;
            this.btnSubscript.IsThemeButton = false;
            this.btnSubscript.Location = new System.Drawing.Point(350, 574);
            this.btnSubscript.Name = "btnSubscript";
            this.btnSubscript.RadioButtonGroup = "";
            this.btnSubscript.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSubscript.RectWidth = 1;
            this.btnSubscript.Size = new System.Drawing.Size(30, 30);
            this.btnSubscript.TabIndex = 27;
            this.btnSubscript.TabStop = false;
            this.btnSubscript.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Red;
            this.btnSubscript.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSubscript.TipsForeColor = System.Drawing.Color.White;
            this.btnSubscript.TipsText = "";
            // 
            // FrmNewOptionalGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(109)))), ((int)(((byte)(128)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(460, 661);
            this.Controls.Add(this.btnSubscript);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewOptionalGoods";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewOptionalGoods";
            this.Load += new System.EventHandler(this.FrmNewOptionalGoods_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewOptionalGoods_KeyDown);
            this.pBody.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.ui.metro.Controls.MetroPanel pBody;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.ImageButton btnClose;
        protected belbebex.pos.ui.UserControls.BtnEx btnOK;
        private belbebex.ui.metro.Controls.MetroButton btn_Up;
        private OptionalGoods optionalGoods1;
        private OptionalGoods optionalGoods2;
        private OptionalGoods optionalGoods5;
        private OptionalGoods optionalGoods4;
        private OptionalGoods optionalGoods3;
        private belbebex.ui.metro.Controls.MetroButton btn_Down;
        private belbebex.pos.ui.UserControls.BtnEx btnSubscript;
    }
}
