using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosConfig.CardManager
{
    partial class NewFrmCardManager
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnMotherCard = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAuthorization = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCardLogOff = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 713);
            this.pnlBody.Controls.SetChildIndex(this.cbLeft, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // 
            // cbBody
            // 
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbBody.Location = new System.Drawing.Point(0, 713);
            this.cbBody.Size = new System.Drawing.Size(1008, 0);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 713);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 713);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1008, 0);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnMotherCard, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAuthorization, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCardLogOff, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 713);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // btnMotherCard
            // 
            this.btnMotherCard.BackColor = System.Drawing.Color.Transparent;
            this.btnMotherCard.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMotherCard.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnMotherCard.BtnForeColor = System.Drawing.Color.White;
            this.btnMotherCard.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMotherCard.BtnText = "母卡初始化";
            this.btnMotherCard.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnMotherCard.ConerRadius = 24;
            this.btnMotherCard.CtlName = null;
            this.btnMotherCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMotherCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMotherCard.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMotherCard.ImgBtn_TransFillColor = true;
            this.btnMotherCard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMotherCard.IsAllowCheckd = false;
            this.btnMotherCard.IsAllowShowRect = true;
            this.btnMotherCard.IsChecked = false;
            this.btnMotherCard.IsChecked_Tips = false;
            this.btnMotherCard.IsClickCancel = true;
            this.btnMotherCard.IsRadioButton = false;
            this.btnMotherCard.IsRadius = true;
            this.btnMotherCard.IsShowRect = false;
            this.btnMotherCard.IsShowTips = false;
            this.btnMotherCard.IsThemeButton = true;
            this.btnMotherCard.Location = new System.Drawing.Point(33, 53);
            this.btnMotherCard.Margin = new System.Windows.Forms.Padding(8);
            this.btnMotherCard.Name = "btnMotherCard";
            this.btnMotherCard.RadioButtonGroup = "";
            this.btnMotherCard.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnMotherCard.RectWidth = 1;
            this.btnMotherCard.Size = new System.Drawing.Size(223, 168);
            this.btnMotherCard.TabIndex = 0;
            this.btnMotherCard.TabStop = false;
            this.btnMotherCard.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Theme1;
            this.btnMotherCard.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMotherCard.TipsForeColor = System.Drawing.Color.White;
            this.btnMotherCard.TipsText = "";
            // 
            // btnAuthorization
            // 
            this.btnAuthorization.BackColor = System.Drawing.Color.Transparent;
            this.btnAuthorization.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorization.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnAuthorization.BtnForeColor = System.Drawing.Color.White;
            this.btnAuthorization.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAuthorization.BtnText = "授权卡开卡";
            this.btnAuthorization.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnAuthorization.ConerRadius = 24;
            this.btnAuthorization.CtlName = null;
            this.btnAuthorization.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAuthorization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAuthorization.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAuthorization.ImgBtn_TransFillColor = true;
            this.btnAuthorization.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuthorization.IsAllowCheckd = false;
            this.btnAuthorization.IsAllowShowRect = true;
            this.btnAuthorization.IsChecked = false;
            this.btnAuthorization.IsChecked_Tips = false;
            this.btnAuthorization.IsClickCancel = true;
            this.btnAuthorization.IsRadioButton = false;
            this.btnAuthorization.IsRadius = true;
            this.btnAuthorization.IsShowRect = false;
            this.btnAuthorization.IsShowTips = false;
            this.btnAuthorization.IsThemeButton = true;
            this.btnAuthorization.Location = new System.Drawing.Point(272, 53);
            this.btnAuthorization.Margin = new System.Windows.Forms.Padding(8);
            this.btnAuthorization.Name = "btnAuthorization";
            this.btnAuthorization.RadioButtonGroup = "";
            this.btnAuthorization.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAuthorization.RectWidth = 1;
            this.btnAuthorization.Size = new System.Drawing.Size(223, 168);
            this.btnAuthorization.TabIndex = 2;
            this.btnAuthorization.TabStop = false;
            this.btnAuthorization.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Theme1;
            this.btnAuthorization.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorization.TipsForeColor = System.Drawing.Color.White;
            this.btnAuthorization.TipsText = "";
            // 
            // btnCardLogOff
            // 
            this.btnCardLogOff.BackColor = System.Drawing.Color.Transparent;
            this.btnCardLogOff.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCardLogOff.BtnFont = new System.Drawing.Font("微软雅黑", 14F);
            this.btnCardLogOff.BtnForeColor = System.Drawing.Color.White;
            this.btnCardLogOff.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCardLogOff.BtnText = "卡注销";
            this.btnCardLogOff.BtnType = belbebex.pos.ui.themes.BtnType.Menu_1;
            this.btnCardLogOff.ConerRadius = 24;
            this.btnCardLogOff.CtlName = null;
            this.btnCardLogOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardLogOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCardLogOff.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCardLogOff.ImgBtn_TransFillColor = true;
            this.btnCardLogOff.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCardLogOff.IsAllowCheckd = false;
            this.btnCardLogOff.IsAllowShowRect = true;
            this.btnCardLogOff.IsChecked = false;
            this.btnCardLogOff.IsChecked_Tips = false;
            this.btnCardLogOff.IsClickCancel = true;
            this.btnCardLogOff.IsRadioButton = false;
            this.btnCardLogOff.IsRadius = true;
            this.btnCardLogOff.IsShowRect = false;
            this.btnCardLogOff.IsShowTips = false;
            this.btnCardLogOff.IsThemeButton = true;
            this.btnCardLogOff.Location = new System.Drawing.Point(511, 53);
            this.btnCardLogOff.Margin = new System.Windows.Forms.Padding(8);
            this.btnCardLogOff.Name = "btnCardLogOff";
            this.btnCardLogOff.RadioButtonGroup = "";
            this.btnCardLogOff.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCardLogOff.RectWidth = 1;
            this.btnCardLogOff.Size = new System.Drawing.Size(223, 168);
            this.btnCardLogOff.TabIndex = 3;
            this.btnCardLogOff.TabStop = false;
            this.btnCardLogOff.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Theme1;
            this.btnCardLogOff.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCardLogOff.TipsForeColor = System.Drawing.Color.White;
            this.btnCardLogOff.TipsText = "";
            // 
            // NewFrmCardManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmCardManager";
            this.ShowInTaskbar = false;
            this.Text = "FrmPrintConfig";
            this.Load += new System.EventHandler(this.NewFrmCardManager_Load);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private pos.ui.UserControls.BtnEx btnMotherCard;
        private pos.ui.UserControls.BtnEx btnAuthorization;
        private pos.ui.UserControls.BtnEx btnCardLogOff;
    }
}
