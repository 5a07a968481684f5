using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.ui.metro;
namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class SaleCountNinfoView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDown = new belbebex.pos.ui.Controls.ImageButton();
            this.btnUp = new belbebex.pos.ui.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.White;
            this.btnDown.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.翻页下;
            this.btnDown.BackgroundImageDown = global::belbebex.wpos.App.Properties.Resources.翻页下down;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDown.BackgroundImageUp = global::belbebex.wpos.App.Properties.Resources.翻页下;
            this.btnDown.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDown.FontSize = belbebex.ui.metro.ButtonFontSize.Size9;
            this.btnDown.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.btnDown.IsChecked = false;
            this.btnDown.IsShowBottomLine = false;
            this.btnDown.Location = new System.Drawing.Point(161, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(158, 27);
            this.btnDown.TabIndex = 1;
            this.btnDown.UseCustomBackColor = true;
            this.btnDown.UseCustomForeColor = true;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.White;
            this.btnUp.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.翻页上;
            this.btnUp.BackgroundImageDown = global::belbebex.wpos.App.Properties.Resources.翻页上down;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUp.BackgroundImageUp = global::belbebex.wpos.App.Properties.Resources.翻页上;
            this.btnUp.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUp.FontSize = belbebex.ui.metro.ButtonFontSize.Size9;
            this.btnUp.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.btnUp.IsChecked = false;
            this.btnUp.IsShowBottomLine = false;
            this.btnUp.Location = new System.Drawing.Point(1, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(158, 27);
            this.btnUp.TabIndex = 0;
            this.btnUp.UseCustomBackColor = true;
            this.btnUp.UseCustomForeColor = true;
            // 
            // SaleCountNinfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Name = "SaleCountNinfoView";
            this.Padding = new System.Windows.Forms.Padding(1, 3, 1, 0);
            this.Size = new System.Drawing.Size(320, 30);
            this.Load += new System.EventHandler(this.SaleCountNinfoView_Load);
            this.ResumeLayout(false);

        }


        #endregion

        public belbebex.pos.ui.Controls.ImageButton btnUp;
        public belbebex.pos.ui.Controls.ImageButton btnDown;
        
    }
}
