using belbebex.pos.ui.Controls;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class NewPackageChooseBtn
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
            this.btnplus = new belbebex.pos.ui.Controls.ImageButton();
            this.btnsub = new belbebex.pos.ui.Controls.ImageButton();
            this.txtnum = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnPic = new belbebex.pos.ui.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // btnplus
            // 
            this.btnplus.BackColor = System.Drawing.Color.Transparent;
            this.btnplus.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版套餐加默认;
            this.btnplus.BackgroundImageDown = null;
            this.btnplus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnplus.BackgroundImageUp = null;
            this.btnplus.BottomLineColor = System.Drawing.Color.Transparent;
            this.btnplus.IsChecked = false;
            this.btnplus.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnplus.IsShowBottomLine = false;
            this.btnplus.Location = new System.Drawing.Point(113, 9);
            this.btnplus.Name = "btnplus";
            this.btnplus.Size = new System.Drawing.Size(57, 62);
            this.btnplus.TabIndex = 12;
            this.btnplus.UseCustomBackColor = true;
            // 
            // btnsub
            // 
            this.btnsub.BackColor = System.Drawing.Color.Transparent;
            this.btnsub.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版套餐减默认;
            this.btnsub.BackgroundImageDown = null;
            this.btnsub.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnsub.BackgroundImageUp = null;
            this.btnsub.BottomLineColor = System.Drawing.Color.Transparent;
            this.btnsub.IsChecked = false;
            this.btnsub.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnsub.IsShowBottomLine = false;
            this.btnsub.Location = new System.Drawing.Point(2, 9);
            this.btnsub.Name = "btnsub";
            this.btnsub.Size = new System.Drawing.Size(57, 62);
            this.btnsub.TabIndex = 11;
            this.btnsub.UseCustomBackColor = true;
            this.btnsub.UseSelectable = true;
            // 
            // txtnum
            // 
            this.txtnum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(81)))), ((int)(((byte)(93)))));
            this.txtnum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txtnum.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(94)))), ((int)(((byte)(104)))));
            this.txtnum.FontSize = belbebex.ui.metro.LabelFontSize.Size18;
            this.txtnum.ForeColor = System.Drawing.Color.White;
            this.txtnum.IsShowBorder = true;
            this.txtnum.Location = new System.Drawing.Point(63, 14);
            this.txtnum.Name = "txtnum";
            this.txtnum.Size = new System.Drawing.Size(45, 52);
            this.txtnum.TabIndex = 7;
            this.txtnum.Text = "4";
            this.txtnum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtnum.Theme = belbebex.ui.metro.MetroThemeStyle.Red;
            this.txtnum.UseCustomBackColor = true;
            this.txtnum.UseCustomForeColor = true;
            // 
            // btnPic
            // 
            this.btnPic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(71)))), ((int)(((byte)(84)))));
            this.btnPic.BackgroundImageDown = null;
            this.btnPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPic.BackgroundImageUp = null;
            this.btnPic.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPic.FontSize = belbebex.ui.metro.ButtonFontSize.Larger;
            this.btnPic.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnPic.IsChecked = true;
            this.btnPic.IsNewButton = true;
            this.btnPic.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnPic.IsShowBottomLine = false;
            this.btnPic.Location = new System.Drawing.Point(0, 0);
            this.btnPic.Name = "btnPic";
            this.btnPic.Size = new System.Drawing.Size(172, 156);
            this.btnPic.TabIndex = 10;
            this.btnPic.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnPic.UseCustomBackColor = true;
            this.btnPic.UseSelectable = true;
            // 
            // NewPackageChooseBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(71)))), ((int)(((byte)(84)))));
            this.Controls.Add(this.btnplus);
            this.Controls.Add(this.btnsub);
            this.Controls.Add(this.txtnum);
            this.Controls.Add(this.btnPic);
            this.Name = "NewPackageChooseBtn";
            this.Size = new System.Drawing.Size(172, 156);
            this.ResumeLayout(false);
        }

        #endregion
        public MetroLabel txtnum;
        public ImageButton btnPic;
        public ImageButton btnsub;
        public ImageButton btnplus;
    }
}
