using belbebex.pos.ui.Controls;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmNewInput
    {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButton = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtPrice = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblUnit = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblPrice = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblName = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.cboxIsWeight = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.lblTitle = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlWeight = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtWeight = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labShelling = new System.Windows.Forms.Label();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lalStable = new System.Windows.Forms.Label();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lalZero = new System.Windows.Forms.Label();
            this.metroLabel7 = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtTotalAmount = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel4 = new belbebex.ui.metro.Controls.MetroLabel();
            this.keyboardHook21 = new belbebex.wpos.App.Components.KeyboardHook();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlButton.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.pnlWeight.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.AutoScroll = true;
            this.pnlButton.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlButton.Controls.Add(this.txtPrice);
            this.pnlButton.Controls.Add(this.lblUnit);
            this.pnlButton.Controls.Add(this.lblPrice);
            this.pnlButton.Controls.Add(this.txtName);
            this.pnlButton.Controls.Add(this.lblName);
            this.pnlButton.HorizontalScrollbar = true;
            this.pnlButton.HorizontalScrollbarBarColor = true;
            this.pnlButton.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlButton.HorizontalScrollbarSize = 10;
            this.pnlButton.Location = new System.Drawing.Point(19, 59);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(50);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(20);
            this.pnlButton.Size = new System.Drawing.Size(352, 106);
            this.pnlButton.TabIndex = 8;
            this.pnlButton.UseCustomBackColor = true;
            this.pnlButton.VerticalScrollbar = true;
            this.pnlButton.VerticalScrollbarBarColor = true;
            this.pnlButton.VerticalScrollbarHighlightOnWheel = false;
            this.pnlButton.VerticalScrollbarSize = 10;
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.Transparent;
            this.txtPrice.ConerRadius = 15;
            this.txtPrice.DecimalPlaces = 2;
            this.txtPrice.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtPrice.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPrice.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtPrice.IconText = null;
            this.txtPrice.IsAllowShowRect = true;
            this.txtPrice.IsNegatice = false;
            this.txtPrice.IsRadius = true;
            this.txtPrice.IsShowIcon = false;
            this.txtPrice.IsShowRect = true;
            this.txtPrice.IsThemeTxt = true;
            this.txtPrice.Location = new System.Drawing.Point(72, 59);
            this.txtPrice.MaxLength = 32767;
            this.txtPrice.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Padding = new System.Windows.Forms.Padding(5);
            this.txtPrice.PasswordChar = '\0';
            this.txtPrice.PromptColor = System.Drawing.Color.Gray;
            this.txtPrice.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrice.PromptText = "";
            this.txtPrice.ReadOnly = false;
            this.txtPrice.RectColor = System.Drawing.Color.Gray;
            this.txtPrice.RectWidth = 1;
            this.txtPrice.SelectionStart = 0;
            this.txtPrice.Size = new System.Drawing.Size(195, 35);
            this.txtPrice.TabIndex = 13;
            this.txtPrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DARK_STYLE;
            this.txtPrice.TxtContent = "";
            this.txtPrice.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtPrice.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPrice.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblUnit.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.lblUnit.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.lblUnit.ForeColor = System.Drawing.Color.White;
            this.lblUnit.Location = new System.Drawing.Point(280, 65);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(32, 21);
            this.lblUnit.TabIndex = 12;
            this.lblUnit.Text = "元";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnit.UseCustomBackColor = true;
            this.lblUnit.UseCustomForeColor = true;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblPrice.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.lblPrice.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Location = new System.Drawing.Point(11, 65);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(63, 21);
            this.lblPrice.TabIndex = 11;
            this.lblPrice.Text = "售 价：";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.UseCustomBackColor = true;
            this.lblPrice.UseCustomForeColor = true;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.ConerRadius = 15;
            this.txtName.DecimalPlaces = 3;
            this.txtName.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtName.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtName.IconText = null;
            this.txtName.IsAllowShowRect = true;
            this.txtName.IsNegatice = false;
            this.txtName.IsRadius = true;
            this.txtName.IsShowIcon = false;
            this.txtName.IsShowRect = true;
            this.txtName.IsThemeTxt = true;
            this.txtName.Location = new System.Drawing.Point(72, 12);
            this.txtName.MaxLength = 32767;
            this.txtName.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtName.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(5);
            this.txtName.PasswordChar = '\0';
            this.txtName.PromptColor = System.Drawing.Color.Gray;
            this.txtName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.PromptText = "";
            this.txtName.ReadOnly = false;
            this.txtName.RectColor = System.Drawing.Color.Gray;
            this.txtName.RectWidth = 1;
            this.txtName.SelectionStart = 0;
            this.txtName.Size = new System.Drawing.Size(195, 35);
            this.txtName.TabIndex = 10;
            this.txtName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DARK_STYLE;
            this.txtName.TxtContent = "";
            this.txtName.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblName.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.lblName.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(11, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(63, 21);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "品 名：";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.UseCustomBackColor = true;
            this.lblName.UseCustomForeColor = true;
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.cboxIsWeight);
            this.newBackGroundPanel1.Controls.Add(this.lblTitle);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(384, 52);
            this.newBackGroundPanel1.TabIndex = 11;
            // 
            // cboxIsWeight
            // 
            this.cboxIsWeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cboxIsWeight.AutoSize = true;
            this.cboxIsWeight.BackColor = System.Drawing.Color.Transparent;
            this.cboxIsWeight.Checked = true;
            this.cboxIsWeight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxIsWeight.FontSize = belbebex.ui.metro.CheckBoxFontSize.Small;
            this.cboxIsWeight.ForeColor = System.Drawing.Color.White;
            this.cboxIsWeight.Location = new System.Drawing.Point(272, 25);
            this.cboxIsWeight.Name = "cboxIsWeight";
            this.cboxIsWeight.Size = new System.Drawing.Size(104, 25);
            this.cboxIsWeight.TabIndex = 195;
            this.cboxIsWeight.Text = "是否称重";
            this.cboxIsWeight.UseCustomBackColor = true;
            this.cboxIsWeight.UseCustomForeColor = true;
            this.cboxIsWeight.UseSelectable = true;
            this.cboxIsWeight.CheckedChanged += new System.EventHandler(this.cboxIsWeight_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTitle.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(15, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(88, 25);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "价格确认";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(384, 52);
            this.moveFormLabel1.TabIndex = 10;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlWeight
            // 
            this.pnlWeight.AutoScroll = true;
            this.pnlWeight.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlWeight.Controls.Add(this.txtWeight);
            this.pnlWeight.Controls.Add(this.labShelling);
            this.pnlWeight.Controls.Add(this.metroLabel5);
            this.pnlWeight.Controls.Add(this.lalStable);
            this.pnlWeight.Controls.Add(this.metroLabel6);
            this.pnlWeight.Controls.Add(this.lalZero);
            this.pnlWeight.Controls.Add(this.metroLabel7);
            this.pnlWeight.Controls.Add(this.txtTotalAmount);
            this.pnlWeight.Controls.Add(this.metroLabel1);
            this.pnlWeight.Controls.Add(this.metroLabel4);
            this.pnlWeight.HorizontalScrollbar = true;
            this.pnlWeight.HorizontalScrollbarBarColor = true;
            this.pnlWeight.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlWeight.HorizontalScrollbarSize = 10;
            this.pnlWeight.Location = new System.Drawing.Point(19, 169);
            this.pnlWeight.Margin = new System.Windows.Forms.Padding(50);
            this.pnlWeight.Name = "pnlWeight";
            this.pnlWeight.Padding = new System.Windows.Forms.Padding(20);
            this.pnlWeight.Size = new System.Drawing.Size(352, 134);
            this.pnlWeight.TabIndex = 10;
            this.pnlWeight.UseCustomBackColor = true;
            this.pnlWeight.VerticalScrollbar = true;
            this.pnlWeight.VerticalScrollbarBarColor = true;
            this.pnlWeight.VerticalScrollbarHighlightOnWheel = false;
            this.pnlWeight.VerticalScrollbarSize = 10;
            // 
            // txtWeight
            // 
            this.txtWeight.BackColor = System.Drawing.Color.Transparent;
            this.txtWeight.ConerRadius = 15;
            this.txtWeight.DecimalPlaces = 3;
            this.txtWeight.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtWeight.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtWeight.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtWeight.IconText = null;
            this.txtWeight.IsAllowShowRect = true;
            this.txtWeight.IsNegatice = false;
            this.txtWeight.IsRadius = true;
            this.txtWeight.IsShowIcon = false;
            this.txtWeight.IsShowRect = true;
            this.txtWeight.IsThemeTxt = true;
            this.txtWeight.Location = new System.Drawing.Point(74, 14);
            this.txtWeight.MaxLength = 32767;
            this.txtWeight.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtWeight.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Padding = new System.Windows.Forms.Padding(5);
            this.txtWeight.PasswordChar = '\0';
            this.txtWeight.PromptColor = System.Drawing.Color.Gray;
            this.txtWeight.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtWeight.PromptText = "";
            this.txtWeight.ReadOnly = false;
            this.txtWeight.RectColor = System.Drawing.Color.Gray;
            this.txtWeight.RectWidth = 1;
            this.txtWeight.SelectionStart = 0;
            this.txtWeight.Size = new System.Drawing.Size(195, 35);
            this.txtWeight.TabIndex = 92;
            this.txtWeight.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DARK_STYLE;
            this.txtWeight.TxtContent = "";
            this.txtWeight.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtWeight.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtWeight.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            this.txtWeight.TextBoxExChanged += new System.EventHandler(this.txtWeight_TextBoxExChanged);
            // 
            // labShelling
            // 
            this.labShelling.BackColor = System.Drawing.Color.Transparent;
            this.labShelling.ForeColor = System.Drawing.Color.Silver;
            this.labShelling.Location = new System.Drawing.Point(178, 93);
            this.labShelling.Name = "labShelling";
            this.labShelling.Size = new System.Drawing.Size(16, 30);
            this.labShelling.TabIndex = 90;
            this.labShelling.Text = "●";
            this.labShelling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Micro;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(195, 93);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(32, 30);
            this.metroLabel5.TabIndex = 89;
            this.metroLabel5.Text = "去皮";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // lalStable
            // 
            this.lalStable.BackColor = System.Drawing.Color.Transparent;
            this.lalStable.ForeColor = System.Drawing.Color.Silver;
            this.lalStable.Location = new System.Drawing.Point(30, 93);
            this.lalStable.Name = "lalStable";
            this.lalStable.Size = new System.Drawing.Size(17, 30);
            this.lalStable.TabIndex = 86;
            this.lalStable.Text = "●";
            this.lalStable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Micro;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(48, 93);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(38, 30);
            this.metroLabel6.TabIndex = 88;
            this.metroLabel6.Text = "稳定";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // lalZero
            // 
            this.lalZero.BackColor = System.Drawing.Color.Transparent;
            this.lalZero.ForeColor = System.Drawing.Color.Silver;
            this.lalZero.Location = new System.Drawing.Point(106, 93);
            this.lalZero.Name = "lalZero";
            this.lalZero.Size = new System.Drawing.Size(18, 30);
            this.lalZero.TabIndex = 87;
            this.lalZero.Text = "●";
            this.lalZero.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.metroLabel7.FontSize = belbebex.ui.metro.LabelFontSize.Micro;
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(124, 93);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(38, 30);
            this.metroLabel7.TabIndex = 85;
            this.metroLabel7.Text = "零位";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtTotalAmount.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtTotalAmount.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.txtTotalAmount.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.txtTotalAmount.ForeColor = System.Drawing.Color.White;
            this.txtTotalAmount.Location = new System.Drawing.Point(74, 60);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Size = new System.Drawing.Size(229, 21);
            this.txtTotalAmount.TabIndex = 14;
            this.txtTotalAmount.Text = "0.00";
            this.txtTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTotalAmount.UseCustomBackColor = true;
            this.txtTotalAmount.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(11, 14);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(63, 21);
            this.metroLabel1.TabIndex = 11;
            this.metroLabel1.Text = "重 量：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.Normal;
            this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(11, 60);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(63, 21);
            this.metroLabel4.TabIndex = 12;
            this.metroLabel4.Text = "金 额：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardWidget1.EnabledCancelAndOKButton = true;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(0, 0);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(359, 266);
            this.keyBoardWidget1.TabIndex = 12;
            this.keyBoardWidget1.TabStop = false;
            this.keyBoardWidget1.CancelButtonClicked += new System.EventHandler<System.EventArgs>(this.keyBoardWidget1_CancelButtonClicked);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.keyBoardWidget1);
            this.panel1.Location = new System.Drawing.Point(15, 306);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 266);
            this.panel1.TabIndex = 13;
            // 
            // FrmNewInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(384, 585);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlWeight);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewInput";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewPricePutIn";
            this.Shown += new System.EventHandler(this.FrmNewInput_Shown);
            this.pnlButton.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.pnlWeight.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private MetroLabel lblName;
        private MetroLabel lblTitle;
        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel moveFormLabel1;
        private MetroPanel pnlButton;
        private MetroPanel pnlWeight;
        public MetroCheckBox cboxIsWeight;
        private belbebex.wpos.App.Components.KeyboardHook keyboardHook21;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
        private System.Windows.Forms.Panel panel1;
        private MetroLabel txtTotalAmount;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel4;
        private System.Windows.Forms.Label labShelling;
        private MetroLabel metroLabel5;
        private System.Windows.Forms.Label lalStable;
        private MetroLabel metroLabel6;
        private System.Windows.Forms.Label lalZero;
        private MetroLabel metroLabel7;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtName;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtWeight;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPrice;
        private MetroLabel lblUnit;
        private MetroLabel lblPrice;
    }
}
