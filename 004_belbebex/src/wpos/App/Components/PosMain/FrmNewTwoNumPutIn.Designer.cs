using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosKeyBoard;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmNewTwoNumPutIn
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

        private void InitializeComponent()
        {
            this.newBackGroundPanel1 = new NewBackGroundPanel();
            this.lbltitile = new MetroLabel();
            this.moveFormLabel1 = new MoveFormLabel();
            this.pnlButton = new MetroPanel();
            this.txt = new RadiusTextBoxEx();
            this.btnSkinWeight = new ImageButton();
            this.labShelling = new System.Windows.Forms.Label();
            this.metroLabel5 = new MetroLabel();
            this.lalStable = new System.Windows.Forms.Label();
            this.metroLabel3 = new MetroLabel();
            this.lalZero = new System.Windows.Forms.Label();
            this.metroLabel7 = new MetroLabel();
            this.txtMoney = new MetroLabel();
            this.metroLabel1 = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.newKeyCodeSaleNewViewPlus1 = new NewKeyCodeSaleNewViewPlus();
            this.newBackGroundPanel1.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = DockStyle.Top;
            this.newBackGroundPanel1.Location = new Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new Size(399, 52);
            this.newBackGroundPanel1.TabIndex = 6;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = Color.Transparent;
            this.lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = LabelFontShape.Regular;
            this.lbltitile.ForeColor = Color.White;
            this.lbltitile.Location = new Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new Size(88, 25);
            this.lbltitile.TabIndex = 3;
            this.lbltitile.Text = "商品称重";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = Color.Transparent;
            this.moveFormLabel1.Dock = DockStyle.Fill;
            this.moveFormLabel1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.moveFormLabel1.ForeColor = Color.White;
            this.moveFormLabel1.Location = new Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new Size(399, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlButton
            // 
            this.pnlButton.AutoScroll = true;
            this.pnlButton.BackColor = Color.FromArgb(47, 57, 70);
            this.pnlButton.Controls.Add(this.txt);
            this.pnlButton.Controls.Add(this.btnSkinWeight);
            this.pnlButton.Controls.Add(this.labShelling);
            this.pnlButton.Controls.Add(this.metroLabel5);
            this.pnlButton.Controls.Add(this.lalStable);
            this.pnlButton.Controls.Add(this.metroLabel3);
            this.pnlButton.Controls.Add(this.lalZero);
            this.pnlButton.Controls.Add(this.metroLabel7);
            this.pnlButton.Controls.Add(this.txtMoney);
            this.pnlButton.Controls.Add(this.metroLabel1);
            this.pnlButton.Controls.Add(this.metroLabel2);
            this.pnlButton.HorizontalScrollbar = true;
            this.pnlButton.HorizontalScrollbarBarColor = true;
            this.pnlButton.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlButton.HorizontalScrollbarSize = 10;
            this.pnlButton.Location = new Point(23, 53);
            this.pnlButton.Margin = new Padding(50);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new Padding(20);
            this.pnlButton.Size = new Size(353, 183);
            this.pnlButton.TabIndex = 10;
            this.pnlButton.UseCustomBackColor = true;
            this.pnlButton.VerticalScrollbar = true;
            this.pnlButton.VerticalScrollbarBarColor = true;
            this.pnlButton.VerticalScrollbarHighlightOnWheel = false;
            this.pnlButton.VerticalScrollbarSize = 10;
            // 
            // txt
            // 
            this.txt.BackColor = Color.Transparent;
            this.txt.ConerRadius = 10;
            this.txt.DecimalPlaces = 2;
            this.txt.FillColor = Color.FromArgb(51, 61, 75);
            this.txt.Font = new Font("微软雅黑", 12F);
            this.txt.IconFont = new Font("微软雅黑", 10F);
            this.txt.IconForeColor = Color.FromArgb(2, 190, 187);
            this.txt.IconText = null;
            this.txt.IsAllowShowRect = true;
            this.txt.IsGoodSearch = false;
            this.txt.IsNegatice = false;
            this.txt.IsRadius = true;
            this.txt.IsShowIcon = false;
            this.txt.IsShowRect = true;
            this.txt.IsThemeTxt = true;
            this.txt.Location = new Point(88, 24);
            this.txt.Margin = new Padding(4);
            this.txt.MaxLength = 32767;
            this.txt.MaxValue = 0M;
            this.txt.MinValue = decimal.MinValue;
            this.txt.Name = "txt";
            this.txt.Padding = new Padding(7);
            this.txt.PasswordChar = '\0';
            this.txt.PromptColor = Color.Gray;
            this.txt.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt.PromptText = "";
            this.txt.ReadOnly = false;
            this.txt.RectColor = Color.FromArgb(68, 80, 95);
            this.txt.RectWidth = 1;
            this.txt.SelectionStart = 0;
            this.txt.Size = new Size(214, 35);
            this.txt.TabIndex = 1;
            this.txt.ThemeColor = ThemeColorEnum.Default;
            this.txt.TxtContent = "";
            this.txt.TxtFillColor = Color.FromArgb(61, 67, 71);
            this.txt.TxtFont = new Font("微软雅黑", 12F);
            this.txt.TxtType = TxtInputType.Integer;
            // 
            // btnSkinWeight
            // 
            this.btnSkinWeight.Anchor = AnchorStyles.Right;
            this.btnSkinWeight.BackColor = Color.Transparent;
            this.btnSkinWeight.BackgroundImage = Properties.Resources.新版按钮背景_默认状态;
            this.btnSkinWeight.BackgroundImageDown = null;
            this.btnSkinWeight.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSkinWeight.BackgroundImageUp = null;
            this.btnSkinWeight.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnSkinWeight.FontWeight = ButtonFontShape.Regular;
            this.btnSkinWeight.ForeColor = Color.FromArgb(0, 192, 188);
            this.btnSkinWeight.IsChecked = false;
            this.btnSkinWeight.IsShowBorderColor = Color.Transparent;
            this.btnSkinWeight.IsShowBottomLine = false;
            this.btnSkinWeight.Location = new Point(263, 137);
            this.btnSkinWeight.Name = "btnSkinWeight";
            this.btnSkinWeight.Size = new Size(87, 42);
            this.btnSkinWeight.TabIndex = 84;
            this.btnSkinWeight.Tag = " ";
            this.btnSkinWeight.Text = "去皮";
            this.btnSkinWeight.UseCustomBackColor = true;
            this.btnSkinWeight.UseCustomForeColor = true;
            this.btnSkinWeight.UseCustomMouseDownForeColor = true;
            this.btnSkinWeight.UseSelectable = true;
            this.btnSkinWeight.UseVisualStyleBackColor = false;
            this.btnSkinWeight.Click += new System.EventHandler(this.btnSkinWeight_Click);
            // 
            // labShelling
            // 
            this.labShelling.BackColor = Color.Transparent;
            this.labShelling.ForeColor = Color.Silver;
            this.labShelling.Location = new Point(183, 141);
            this.labShelling.Name = "labShelling";
            this.labShelling.Size = new Size(16, 30);
            this.labShelling.TabIndex = 83;
            this.labShelling.Text = "●";
            this.labShelling.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = Color.Transparent;
            this.metroLabel5.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontShape = LabelFontShape.Regular;
            this.metroLabel5.FontSize = LabelFontSize.Small;
            this.metroLabel5.ForeColor = Color.White;
            this.metroLabel5.Location = new Point(200, 141);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new Size(32, 30);
            this.metroLabel5.TabIndex = 82;
            this.metroLabel5.Text = "去皮";
            this.metroLabel5.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // lalStable
            // 
            this.lalStable.BackColor = Color.Transparent;
            this.lalStable.ForeColor = Color.Silver;
            this.lalStable.Location = new Point(10, 141);
            this.lalStable.Name = "lalStable";
            this.lalStable.Size = new Size(17, 30);
            this.lalStable.TabIndex = 79;
            this.lalStable.Text = "●";
            this.lalStable.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = Color.Transparent;
            this.metroLabel3.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontShape = LabelFontShape.Regular;
            this.metroLabel3.FontSize = LabelFontSize.Small;
            this.metroLabel3.ForeColor = Color.White;
            this.metroLabel3.Location = new Point(28, 141);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new Size(38, 30);
            this.metroLabel3.TabIndex = 81;
            this.metroLabel3.Text = "稳定";
            this.metroLabel3.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // lalZero
            // 
            this.lalZero.BackColor = Color.Transparent;
            this.lalZero.ForeColor = Color.Silver;
            this.lalZero.Location = new Point(99, 141);
            this.lalZero.Name = "lalZero";
            this.lalZero.Size = new Size(18, 30);
            this.lalZero.TabIndex = 80;
            this.lalZero.Text = "●";
            this.lalZero.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = Color.Transparent;
            this.metroLabel7.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontShape = LabelFontShape.Regular;
            this.metroLabel7.FontSize = LabelFontSize.Small;
            this.metroLabel7.ForeColor = Color.White;
            this.metroLabel7.Location = new Point(117, 141);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new Size(38, 30);
            this.metroLabel7.TabIndex = 78;
            this.metroLabel7.Text = "零位";
            this.metroLabel7.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // txtMoney
            // 
            this.txtMoney.AutoSize = true;
            this.txtMoney.BackColor = Color.Transparent;
            this.txtMoney.BorderColor = Color.FromArgb(212, 212, 212);
            this.txtMoney.FontShape = LabelFontShape.Regular;
            this.txtMoney.FontSize = LabelFontSize.Huge;
            this.txtMoney.ForeColor = Color.White;
            this.txtMoney.Location = new Point(105, 85);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new Size(57, 30);
            this.txtMoney.TabIndex = 10;
            this.txtMoney.Text = "0.00";
            this.txtMoney.TextAlign = ContentAlignment.MiddleLeft;
            this.txtMoney.UseCustomBackColor = true;
            this.txtMoney.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BackColor = Color.Transparent;
            this.metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = LabelFontShape.Regular;
            this.metroLabel1.FontSize = LabelFontSize.Tall;
            this.metroLabel1.ForeColor = Color.White;
            this.metroLabel1.Location = new Point(18, 31);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(63, 21);
            this.metroLabel1.TabIndex = 4;
            this.metroLabel1.Text = "重 量：";
            this.metroLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = Color.Transparent;
            this.metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontShape = LabelFontShape.Regular;
            this.metroLabel2.FontSize = LabelFontSize.Tall;
            this.metroLabel2.ForeColor = Color.White;
            this.metroLabel2.Location = new Point(19, 90);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(63, 21);
            this.metroLabel2.TabIndex = 5;
            this.metroLabel2.Text = "金 额：";
            this.metroLabel2.TextAlign = ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // newKeyCodeSaleNewViewPlus1
            // 
            this.newKeyCodeSaleNewViewPlus1.BackColor = Color.Transparent;
            this.newKeyCodeSaleNewViewPlus1.Location = new Point(19, 240);
            this.newKeyCodeSaleNewViewPlus1.Name = "newKeyCodeSaleNewViewPlus1";
            this.newKeyCodeSaleNewViewPlus1.Size = new Size(360, 314);
            this.newKeyCodeSaleNewViewPlus1.TabIndex = 11;
            // 
            // FrmNewTwoNumPutIn
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(399, 571);
            this.Controls.Add(this.newKeyCodeSaleNewViewPlus1);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmNewTwoNumPutIn";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmNewTwoNumPutIn";
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);
        }

        private NewBackGroundPanel newBackGroundPanel1;
        public MetroLabel lbltitile;
        private MoveFormLabel moveFormLabel1;
        private MetroPanel pnlButton;
        private MetroLabel txtMoney;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private NewKeyCodeSaleNewViewPlus newKeyCodeSaleNewViewPlus1;
        public ImageButton btnSkinWeight;
        public System.Windows.Forms.Label labShelling;
        private MetroLabel metroLabel5;
        public System.Windows.Forms.Label lalStable;
        private MetroLabel metroLabel3;
        public System.Windows.Forms.Label lalZero;
        private MetroLabel metroLabel7;
        public RadiusTextBoxEx txt;
    }
}
