using log4net;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.utils;
using belbebex.ui.metro;
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    partial class FrmNewChooseInput
    {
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.txtbox = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnLeftChoose = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRightChoose = new belbebex.pos.ui.UserControls.BtnEx();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lblTitle = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.metroPanel1.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel1.Controls.Add(this.keyBoardWidget1);
            this.metroPanel1.Controls.Add(this.txtbox);
            this.metroPanel1.Controls.Add(this.btnLeftChoose);
            this.metroPanel1.Controls.Add(this.btnRightChoose);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(18, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(349, 397);
            this.metroPanel1.TabIndex = 81;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = true;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(3, 117);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(344, 280);
            this.keyBoardWidget1.TabIndex = 82;
            this.keyBoardWidget1.TabStop = false;
            this.keyBoardWidget1.CancelButtonClicked += new System.EventHandler<System.EventArgs>(this.keyBoardWidget1_CancelButtonClicked);
            // 
            // txtbox
            // 
            this.txtbox.BackColor = System.Drawing.Color.Transparent;
            this.txtbox.ConerRadius = 10;
            this.txtbox.DecimalPlaces = 3;
            this.txtbox.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtbox.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtbox.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtbox.IconText = null;
            this.txtbox.IsAllowShowRect = true;
            this.txtbox.IsNegatice = false;
            this.txtbox.IsRadius = true;
            this.txtbox.IsShowIcon = false;
            this.txtbox.IsShowRect = true;
            this.txtbox.IsThemeTxt = true;
            this.txtbox.Location = new System.Drawing.Point(8, 63);
            this.txtbox.MaxLength = 12;
            this.txtbox.MaxValue = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.txtbox.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtbox.Name = "txtbox";
            this.txtbox.Padding = new System.Windows.Forms.Padding(5);
            this.txtbox.PasswordChar = '\0';
            this.txtbox.PromptColor = System.Drawing.Color.Gray;
            this.txtbox.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbox.PromptText = "Placeholder";
            this.txtbox.ReadOnly = false;
            this.txtbox.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtbox.RectWidth = 1;
            this.txtbox.SelectionStart = 0;
            this.txtbox.Size = new System.Drawing.Size(334, 42);
            this.txtbox.TabIndex = 156;
            this.txtbox.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.txtbox.TxtContent = "";
            this.txtbox.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtbox.TxtFont = new System.Drawing.Font("微软雅黑", 18F);
            this.txtbox.TxtType = pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnLeftChoose
            // 
            this.btnLeftChoose.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftChoose.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLeftChoose.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLeftChoose.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnLeftChoose.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnLeftChoose.BtnText = "左侧选择按钮";
            this.btnLeftChoose.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnLeftChoose.ConerRadius = 10;
            this.btnLeftChoose.CtlName = null;
            this.btnLeftChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeftChoose.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnLeftChoose.ImgBtn_TransFillColor = true;
            this.btnLeftChoose.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeftChoose.IsAllowCheckd = true;
            this.btnLeftChoose.IsAllowShowRect = true;
            this.btnLeftChoose.IsChecked = false;
            this.btnLeftChoose.IsChecked_Tips = false;
            this.btnLeftChoose.IsClickCancel = true;
            this.btnLeftChoose.IsRadioButton = true;
            this.btnLeftChoose.IsRadius = false;
            this.btnLeftChoose.IsShowRect = false;
            this.btnLeftChoose.IsShowTips = false;
            this.btnLeftChoose.IsThemeButton = true;
            this.btnLeftChoose.Location = new System.Drawing.Point(8, 14);
            this.btnLeftChoose.Name = "btnLeftChoose";
            this.btnLeftChoose.RadioButtonGroup = "TopChooseButtonGroup";
            this.btnLeftChoose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnLeftChoose.RectWidth = 1;
            this.btnLeftChoose.Size = new System.Drawing.Size(154, 39);
            this.btnLeftChoose.TabIndex = 155;
            this.btnLeftChoose.TabStop = false;
            this.btnLeftChoose.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnLeftChoose.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLeftChoose.TipsForeColor = System.Drawing.Color.White;
            this.btnLeftChoose.TipsText = "";
            this.btnLeftChoose.BtnClick += new System.EventHandler(this.btnChooseChanged);
            // 
            // btnRightChoose
            // 
            this.btnRightChoose.BackColor = System.Drawing.Color.Transparent;
            this.btnRightChoose.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRightChoose.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRightChoose.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnRightChoose.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRightChoose.BtnText = "右侧选择按钮";
            this.btnRightChoose.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnRightChoose.ConerRadius = 10;
            this.btnRightChoose.CtlName = null;
            this.btnRightChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRightChoose.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnRightChoose.ImgBtn_TransFillColor = true;
            this.btnRightChoose.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRightChoose.IsAllowCheckd = true;
            this.btnRightChoose.IsAllowShowRect = true;
            this.btnRightChoose.IsChecked = false;
            this.btnRightChoose.IsChecked_Tips = false;
            this.btnRightChoose.IsClickCancel = true;
            this.btnRightChoose.IsRadioButton = true;
            this.btnRightChoose.IsRadius = false;
            this.btnRightChoose.IsShowRect = false;
            this.btnRightChoose.IsShowTips = false;
            this.btnRightChoose.IsThemeButton = true;
            this.btnRightChoose.Location = new System.Drawing.Point(188, 13);
            this.btnRightChoose.Name = "btnRightChoose";
            this.btnRightChoose.RadioButtonGroup = "TopChooseButtonGroup";
            this.btnRightChoose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnRightChoose.RectWidth = 1;
            this.btnRightChoose.Size = new System.Drawing.Size(154, 39);
            this.btnRightChoose.TabIndex = 154;
            this.btnRightChoose.TabStop = false;
            this.btnRightChoose.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnRightChoose.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRightChoose.TipsForeColor = System.Drawing.Color.White;
            this.btnRightChoose.TipsText = "";
            this.btnRightChoose.BtnClick += new System.EventHandler(this.btnChooseChanged);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lblTitle);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(390, 52);
            this.newBackGroundPanel1.TabIndex = 22;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTitle.FontShape = belbebex.ui.metro.LabelFontShape.Fixed;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(18, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(46, 24);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "标题";
            this.lblTitle.UseCustomBackColor = true;
            this.lblTitle.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(390, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewChooseInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(390, 477);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewChooseInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewProdDsc";
            this.metroPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public belbebex.ui.metro.Controls.MetroLabel lblTitle;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
        private belbebex.pos.ui.UserControls.BtnEx btnRightChoose;
        private belbebex.pos.ui.UserControls.BtnEx btnLeftChoose;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtbox;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        #region 字段/属性

        public string Title
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                this.lblTitle.Text = value;
            }
        }

        public string Content
        {
            get
            {
                return txtbox.Text;
            }
            set
            {
                txtbox.Text = value;
            }
        }

        public string Placeholder
        {
            get
            {
                return txtbox.PromptText;
            }
            set
            {
                txtbox.PromptText = value;
            }
        }

        public TxtInputType TextInputType
        {
            get => txtbox.TxtType;
            set
            {
                txtbox.TxtType = value;
                keyBoardWidget1.EnabledDecimalPoint = value != TxtInputType.Integer;
            }
        }
        #endregion

        #region 事件
        public event EventHandler CancelAction;
        public event EventHandler OKAction;
        #endregion
    }
}
