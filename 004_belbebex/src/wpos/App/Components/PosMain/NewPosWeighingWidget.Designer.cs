namespace belbebex.wpos.App.Components.PosMain
{
    partial class NewPosWeighingWidget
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
            this.btnReWeigh = new belbebex.pos.ui.Controls.ImageButton();
            this.lblShelling = new System.Windows.Forms.Label();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel7 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblZero = new System.Windows.Forms.Label();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblStable = new System.Windows.Forms.Label();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblWeightKG = new System.Windows.Forms.Label();
            this.labJin = new System.Windows.Forms.Label();
            this.labkg = new System.Windows.Forms.Label();
            this.labWeightJin = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSkinWeight = new belbebex.pos.ui.Controls.ImageButton();
            this.btnZero = new belbebex.pos.ui.Controls.ImageButton();
            this.btnClearAIGoods = new belbebex.pos.ui.Controls.ImageButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReWeigh
            // 
            this.btnReWeigh.BackColor = System.Drawing.Color.Transparent;
            this.btnReWeigh.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版生鲜重新取重默认;
            this.btnReWeigh.BackgroundImageDown = null;
            this.btnReWeigh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReWeigh.BackgroundImageUp = null;
            this.btnReWeigh.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnReWeigh.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnReWeigh.ForeColor = System.Drawing.Color.White;
            this.btnReWeigh.IsChecked = false;
            this.btnReWeigh.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnReWeigh.IsShowBottomLine = false;
            this.btnReWeigh.Location = new System.Drawing.Point(307, 44);
            this.btnReWeigh.Margin = new System.Windows.Forms.Padding(0);
            this.btnReWeigh.Name = "btnReWeigh";
            this.btnReWeigh.Size = new System.Drawing.Size(79, 50);
            this.btnReWeigh.TabIndex = 53;
            this.btnReWeigh.Tag = " ";
            this.btnReWeigh.UseCustomBackColor = true;
            this.btnReWeigh.UseCustomForeColor = true;
            this.btnReWeigh.UseSelectable = false;
            this.btnReWeigh.UseVisualStyleBackColor = false;
            this.btnReWeigh.MouseEnter += new System.EventHandler(this.Btn_WeightMouseMove);
            this.btnReWeigh.MouseLeave += new System.EventHandler(this.Btn_WeightMouseLeave);
            // 
            // lblShelling
            // 
            this.lblShelling.AutoSize = true;
            this.lblShelling.BackColor = System.Drawing.Color.Transparent;
            this.lblShelling.ForeColor = System.Drawing.Color.Silver;
            this.lblShelling.Location = new System.Drawing.Point(158, 4);
            this.lblShelling.Name = "lblShelling";
            this.lblShelling.Size = new System.Drawing.Size(17, 12);
            this.lblShelling.TabIndex = 73;
            this.lblShelling.Text = "●";
            this.lblShelling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(178, 2);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(32, 17);
            this.metroLabel5.TabIndex = 72;
            this.metroLabel5.Text = "去皮";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel7.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(101, 2);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(32, 17);
            this.metroLabel7.TabIndex = 74;
            this.metroLabel7.Text = "零位";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // lblZero
            // 
            this.lblZero.AutoSize = true;
            this.lblZero.BackColor = System.Drawing.Color.Transparent;
            this.lblZero.ForeColor = System.Drawing.Color.Silver;
            this.lblZero.Location = new System.Drawing.Point(79, 4);
            this.lblZero.Name = "lblZero";
            this.lblZero.Size = new System.Drawing.Size(17, 12);
            this.lblZero.TabIndex = 75;
            this.lblZero.Text = "●";
            this.lblZero.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(26, 2);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(32, 17);
            this.metroLabel2.TabIndex = 77;
            this.metroLabel2.Text = "稳定";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // lblStable
            // 
            this.lblStable.AutoSize = true;
            this.lblStable.BackColor = System.Drawing.Color.Transparent;
            this.lblStable.ForeColor = System.Drawing.Color.Silver;
            this.lblStable.Location = new System.Drawing.Point(4, 4);
            this.lblStable.Name = "lblStable";
            this.lblStable.Size = new System.Drawing.Size(17, 12);
            this.lblStable.TabIndex = 76;
            this.lblStable.Text = "●";
            this.lblStable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroPanel1
            // 
            this.metroPanel1.AutoSize = true;
            this.metroPanel1.Controls.Add(this.lblWeightKG);
            this.metroPanel1.Controls.Add(this.labJin);
            this.metroPanel1.Controls.Add(this.labkg);
            this.metroPanel1.Controls.Add(this.labWeightJin);
            this.metroPanel1.Controls.Add(this.label2);
            this.metroPanel1.Controls.Add(this.lblMoney);
            this.metroPanel1.Controls.Add(this.label1);
            this.metroPanel1.Controls.Add(this.btnReWeigh);
            this.metroPanel1.Controls.Add(this.btnSkinWeight);
            this.metroPanel1.Controls.Add(this.btnClearAIGoods);
            this.metroPanel1.Controls.Add(this.btnZero);
            this.metroPanel1.Controls.Add(this.lblStable);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.lblZero);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            this.metroPanel1.Controls.Add(this.lblShelling);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(390, 97);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.UseCustomForeColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // lblWeightKG
            // 
            this.lblWeightKG.AutoSize = true;
            this.lblWeightKG.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeightKG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblWeightKG.Location = new System.Drawing.Point(6, 59);
            this.lblWeightKG.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightKG.Name = "lblWeightKG";
            this.lblWeightKG.Size = new System.Drawing.Size(66, 31);
            this.lblWeightKG.TabIndex = 83;
            this.lblWeightKG.Text = "0.00";
            this.lblWeightKG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labJin
            // 
            this.labJin.AutoSize = true;
            this.labJin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labJin.ForeColor = System.Drawing.Color.White;
            this.labJin.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labJin.Location = new System.Drawing.Point(68, 76);
            this.labJin.Margin = new System.Windows.Forms.Padding(0);
            this.labJin.Name = "labJin";
            this.labJin.Size = new System.Drawing.Size(20, 17);
            this.labJin.TabIndex = 89;
            this.labJin.Text = "斤";
            this.labJin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labkg
            // 
            this.labkg.AutoSize = true;
            this.labkg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labkg.ForeColor = System.Drawing.Color.White;
            this.labkg.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labkg.Location = new System.Drawing.Point(68, 47);
            this.labkg.Margin = new System.Windows.Forms.Padding(0);
            this.labkg.Name = "labkg";
            this.labkg.Size = new System.Drawing.Size(23, 17);
            this.labkg.TabIndex = 88;
            this.labkg.Text = "kg";
            this.labkg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labWeightJin
            // 
            this.labWeightJin.AutoSize = true;
            this.labWeightJin.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labWeightJin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labWeightJin.Location = new System.Drawing.Point(6, 71);
            this.labWeightJin.Margin = new System.Windows.Forms.Padding(0);
            this.labWeightJin.Name = "labWeightJin";
            this.labWeightJin.Size = new System.Drawing.Size(54, 27);
            this.labWeightJin.TabIndex = 87;
            this.labWeightJin.Text = "0.00";
            this.labWeightJin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Location = new System.Drawing.Point(23, 27);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 82;
            this.label2.Text = "净重";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblMoney.Location = new System.Drawing.Point(112, 60);
            this.lblMoney.Margin = new System.Windows.Forms.Padding(0);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(66, 31);
            this.lblMoney.TabIndex = 81;
            this.lblMoney.Text = "0.00";
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Location = new System.Drawing.Point(126, 27);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 80;
            this.label1.Text = "金额（元）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnSkinWeight
            // 
            this.btnSkinWeight.BackColor = System.Drawing.Color.Transparent;
            this.btnSkinWeight.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版按钮背景_默认状态;
            this.btnSkinWeight.BackgroundImageDown = null;
            this.btnSkinWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSkinWeight.BackgroundImageUp = null;
            this.btnSkinWeight.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSkinWeight.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnSkinWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnSkinWeight.IsChecked = false;
            this.btnSkinWeight.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnSkinWeight.IsShowBottomLine = false;
            this.btnSkinWeight.Location = new System.Drawing.Point(218, 50);
            this.btnSkinWeight.Name = "btnSkinWeight";
            this.btnSkinWeight.Size = new System.Drawing.Size(76, 44);
            this.btnSkinWeight.TabIndex = 78;
            this.btnSkinWeight.Tag = " ";
            this.btnSkinWeight.Text = "去皮";
            this.btnSkinWeight.UseCustomBackColor = true;
            this.btnSkinWeight.UseCustomForeColor = true;
            this.btnSkinWeight.UseCustomMouseDownForeColor = true;
            this.btnSkinWeight.UseSelectable = false;
            this.btnSkinWeight.UseVisualStyleBackColor = false;
            this.btnSkinWeight.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnSkinWeight.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnZero
            // 
            this.btnZero.BackColor = System.Drawing.Color.Transparent;
            this.btnZero.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版按钮背景_默认状态;
            this.btnZero.BackgroundImageDown = null;
            this.btnZero.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZero.BackgroundImageUp = null;
            this.btnZero.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnZero.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnZero.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnZero.IsChecked = false;
            this.btnZero.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnZero.IsShowBottomLine = false;
            this.btnZero.Location = new System.Drawing.Point(218, 2);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(76, 44);
            this.btnZero.TabIndex = 79;
            this.btnZero.Tag = " ";
            this.btnZero.Text = "置零";
            this.btnZero.UseCustomBackColor = true;
            this.btnZero.UseCustomForeColor = true;
            this.btnZero.UseCustomMouseDownForeColor = true;
            this.btnZero.UseSelectable = false;
            this.btnZero.UseVisualStyleBackColor = false;
            this.btnZero.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnZero.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnClearAIGoods
            // 
            this.btnClearAIGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnClearAIGoods.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版按钮背景_默认状态;
            this.btnClearAIGoods.BackgroundImageDown = null;
            this.btnClearAIGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearAIGoods.BackgroundImageUp = null;
            this.btnClearAIGoods.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClearAIGoods.FontSize = belbebex.ui.metro.ButtonFontSize.Small;
            this.btnClearAIGoods.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnClearAIGoods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnClearAIGoods.IsChecked = false;
            this.btnClearAIGoods.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClearAIGoods.IsShowBottomLine = false;
            this.btnClearAIGoods.Location = new System.Drawing.Point(307, 2);
            this.btnClearAIGoods.Name = "btnClearAIGoods";
            this.btnClearAIGoods.Size = new System.Drawing.Size(76, 44);
            this.btnClearAIGoods.TabIndex = 79;
            this.btnClearAIGoods.Tag = " ";
            this.btnClearAIGoods.Text = "重新识别";
            this.btnClearAIGoods.UseCustomBackColor = true;
            this.btnClearAIGoods.UseCustomForeColor = true;
            this.btnClearAIGoods.UseCustomMouseDownForeColor = true;
            this.btnClearAIGoods.UseSelectable = false;
            this.btnClearAIGoods.UseVisualStyleBackColor = false;
            this.btnClearAIGoods.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnClearAIGoods.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // NewPosWeighingWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.metroPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NewPosWeighingWidget";
            this.Size = new System.Drawing.Size(390, 97);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblShelling;
        public System.Windows.Forms.Label lblZero;
        public System.Windows.Forms.Label lblStable;
        private belbebex.pos.ui.Controls.ImageButton btnReWeigh;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel7;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel5;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private System.Drawing.Image Default_Reweight_Image = global::belbebex.wpos.Properties.Resources.新版生鲜重新取重默认;
        private System.Drawing.Image Selected_Reweight_Image = global::belbebex.wpos.Properties.Resources.新版生鲜重新取重悬浮;
        private System.Drawing.Image Default_Button_Image = global::belbebex.wpos.Properties.Resources.新版按钮背景_默认状态;
        private System.Drawing.Image Selected_Button_Image = global::belbebex.wpos.Properties.Resources.新版按钮背景_点击状态;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblWeightKG;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label label1;
        private System.Drawing.Color Selected_Button_FontColor = System.Drawing.Color.FromArgb(0, 192, 188);
        private System.Drawing.Color Default_Button_FontColor = System.Drawing.Color.FromArgb(0, 192, 188);
        private belbebex.pos.ui.Controls.ImageButton btnSkinWeight;
        private belbebex.pos.ui.Controls.ImageButton btnZero;
        private belbebex.pos.ui.Controls.ImageButton btnClearAIGoods;
        private System.Windows.Forms.Label labJin;
        private System.Windows.Forms.Label labkg;
        private System.Windows.Forms.Label labWeightJin;
    }
}
