namespace belbebex.wpos.App.Components.PosKeyBoard
{
    partial class AddSubControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnAdd = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSub = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblNumber = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnAdd.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAdd.BtnText = "十";
            this.btnAdd.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnAdd.ConerRadius = 10;
            this.btnAdd.CtlName = null;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnAdd.ImgBtn_TransFillColor = true;
            this.btnAdd.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.IsAllowCheckd = false;
            this.btnAdd.IsAllowShowRect = true;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsChecked_Tips = false;
            this.btnAdd.IsClickCancel = true;
            this.btnAdd.IsRadius = false;
            this.btnAdd.IsShowRect = false;
            this.btnAdd.IsShowTips = false;
            this.btnAdd.IsThemeButton = true;
            this.btnAdd.Location = new System.Drawing.Point(103, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(30, 30);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.TabStop = false;
            this.btnAdd.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnAdd.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.TipsForeColor = System.Drawing.Color.White;
            this.btnAdd.TipsText = "";
            // 
            // btnSub
            // 
            this.btnSub.BackColor = System.Drawing.Color.Transparent;
            this.btnSub.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSub.BtnFont = new System.Drawing.Font("微软雅黑", 8F);
            this.btnSub.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnSub.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSub.BtnText = "—";
            this.btnSub.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnSub.ConerRadius = 10;
            this.btnSub.CtlName = null;
            this.btnSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSub.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnSub.ImgBtn_TransFillColor = true;
            this.btnSub.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSub.IsAllowCheckd = false;
            this.btnSub.IsAllowShowRect = true;
            this.btnSub.IsChecked = false;
            this.btnSub.IsChecked_Tips = false;
            this.btnSub.IsClickCancel = true;
            this.btnSub.IsRadius = false;
            this.btnSub.IsShowRect = false;
            this.btnSub.IsShowTips = false;
            this.btnSub.IsThemeButton = true;
            this.btnSub.Location = new System.Drawing.Point(6, 12);
            this.btnSub.Name = "btnSub";
            this.btnSub.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSub.RectWidth = 1;
            this.btnSub.Size = new System.Drawing.Size(30, 30);
            this.btnSub.TabIndex = 3;
            this.btnSub.TabStop = false;
            this.btnSub.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSub.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSub.TipsForeColor = System.Drawing.Color.White;
            this.btnSub.TipsText = "";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblNumber.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblNumber.IsThemeTxt = true;
            this.lblNumber.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblNumber.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblNumber.Location = new System.Drawing.Point(59, 17);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(19, 21);
            this.lblNumber.TabIndex = 1;
            this.lblNumber.Text = "0";
            this.lblNumber.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // AddSubControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSub);
            this.Controls.Add(this.lblNumber);
            this.MaximumSize = new System.Drawing.Size(140, 50);
            this.MinimumSize = new System.Drawing.Size(140, 50);
            this.Name = "AddSubControl";
            this.Size = new System.Drawing.Size(140, 50);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private belbebex.pos.ui.Controls.LabelEx lblNumber;
        private belbebex.pos.ui.UserControls.BtnEx btnSub;
        private belbebex.pos.ui.UserControls.BtnEx btnAdd;
    }
}
