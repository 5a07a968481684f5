namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    partial class FrmNewTakeOutInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewTakeOutInfo));
            this.pnlin = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txttel = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtAddress = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txttime = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btntwoHour = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnliushi = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnsanshi = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnliji = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lab1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnOK = new belbebex.pos.ui.UserControls.BtnEx();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlin.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlin
            // 
            this.pnlin.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlin.Controls.Add(this.txtName);
            this.pnlin.Controls.Add(this.txttel);
            this.pnlin.Controls.Add(this.txtAddress);
            this.pnlin.Controls.Add(this.txttime);
            this.pnlin.Controls.Add(this.btntwoHour);
            this.pnlin.Controls.Add(this.btnliushi);
            this.pnlin.Controls.Add(this.btnsanshi);
            this.pnlin.Controls.Add(this.btnliji);
            this.pnlin.Controls.Add(this.metroLabel3);
            this.pnlin.Controls.Add(this.metroLabel2);
            this.pnlin.Controls.Add(this.metroLabel1);
            this.pnlin.Controls.Add(this.lab1);
            this.pnlin.HorizontalScrollbarBarColor = true;
            this.pnlin.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlin.HorizontalScrollbarSize = 10;
            this.pnlin.Location = new System.Drawing.Point(17, 55);
            this.pnlin.Name = "pnlin";
            this.pnlin.Size = new System.Drawing.Size(468, 394);
            this.pnlin.TabIndex = 90;
            this.pnlin.UseCustomBackColor = true;
            this.pnlin.VerticalScrollbarBarColor = true;
            this.pnlin.VerticalScrollbarHighlightOnWheel = false;
            this.pnlin.VerticalScrollbarSize = 10;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtName.ConerRadius = 10;
            this.txtName.DecimalPlaces = 2;
            this.txtName.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtName.IsAllowShowRect = true;
            this.txtName.IsNegatice = false;
            this.txtName.IsRadius = true;
            this.txtName.IsShowIcon = false;
            this.txtName.IsShowRect = true;
            this.txtName.IsThemeTxt = true;
            this.txtName.Location = new System.Drawing.Point(116, 93);
            this.txtName.MaxLength = 32767;
            this.txtName.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(5);
            this.txtName.PasswordChar = '\0';
            this.txtName.PromptColor = System.Drawing.Color.Gray;
            this.txtName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.PromptText = "";
            this.txtName.ReadOnly = false;
            this.txtName.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtName.RectWidth = 1;
            this.txtName.Size = new System.Drawing.Size(327, 50);
            this.txtName.TabIndex = 36;
            this.txtName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtName.TxtContent = "";
            this.txtName.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txttel
            // 
            this.txttel.BackColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txttel.ConerRadius = 10;
            this.txttel.DecimalPlaces = 2;
            this.txttel.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txttel.IsAllowShowRect = true;
            this.txttel.IsNegatice = false;
            this.txttel.IsRadius = true;
            this.txttel.IsShowIcon = false;
            this.txttel.IsShowRect = true;
            this.txttel.IsThemeTxt = true;
            this.txttel.Location = new System.Drawing.Point(116, 19);
            this.txttel.MaxLength = 13;
            this.txttel.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txttel.Name = "txttel";
            this.txttel.Padding = new System.Windows.Forms.Padding(5);
            this.txttel.PasswordChar = '\0';
            this.txttel.PromptColor = System.Drawing.Color.Gray;
            this.txttel.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txttel.PromptText = "";
            this.txttel.ReadOnly = false;
            this.txttel.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txttel.RectWidth = 1;
            this.txttel.Size = new System.Drawing.Size(327, 50);
            this.txttel.TabIndex = 35;
            this.txttel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txttel.TxtContent = "";
            this.txttel.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txttel.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txttel.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtAddress.ConerRadius = 10;
            this.txtAddress.DecimalPlaces = 2;
            this.txtAddress.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtAddress.IsAllowShowRect = true;
            this.txtAddress.IsNegatice = false;
            this.txtAddress.IsRadius = true;
            this.txtAddress.IsShowIcon = false;
            this.txtAddress.IsShowRect = true;
            this.txtAddress.IsThemeTxt = true;
            this.txtAddress.Location = new System.Drawing.Point(116, 328);
            this.txtAddress.MaxLength = 32767;
            this.txtAddress.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Padding = new System.Windows.Forms.Padding(5);
            this.txtAddress.PasswordChar = '\0';
            this.txtAddress.PromptColor = System.Drawing.Color.Gray;
            this.txtAddress.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress.PromptText = "";
            this.txtAddress.ReadOnly = false;
            this.txtAddress.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtAddress.RectWidth = 1;
            this.txtAddress.Size = new System.Drawing.Size(327, 50);
            this.txtAddress.TabIndex = 38;
            this.txtAddress.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtAddress.TxtContent = "";
            this.txtAddress.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtAddress.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtAddress.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txttime
            // 
            this.txttime.BackColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txttime.ConerRadius = 10;
            this.txttime.DecimalPlaces = 2;
            this.txttime.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txttime.IsAllowShowRect = true;
            this.txttime.IsNegatice = false;
            this.txttime.IsRadius = true;
            this.txttime.IsShowIcon = false;
            this.txttime.IsShowRect = true;
            this.txttime.IsThemeTxt = true;
            this.txttime.Location = new System.Drawing.Point(115, 255);
            this.txttime.MaxLength = 32767;
            this.txttime.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txttime.Name = "txttime";
            this.txttime.Padding = new System.Windows.Forms.Padding(5);
            this.txttime.PasswordChar = '\0';
            this.txttime.PromptColor = System.Drawing.Color.Gray;
            this.txttime.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txttime.PromptText = "";
            this.txttime.ReadOnly = false;
            this.txttime.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txttime.RectWidth = 1;
            this.txttime.Size = new System.Drawing.Size(327, 50);
            this.txttime.TabIndex = 37;
            this.txttime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txttime.TxtContent = "";
            this.txttime.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txttime.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txttime.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btntwoHour
            // 
            this.btntwoHour.BackColor = System.Drawing.Color.Transparent;
            this.btntwoHour.BtnBackColor = System.Drawing.Color.Transparent;
            this.btntwoHour.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btntwoHour.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btntwoHour.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btntwoHour.BtnText = "两小时后";
            this.btntwoHour.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btntwoHour.ConerRadius = 10;
            this.btntwoHour.CtlName = null;
            this.btntwoHour.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btntwoHour.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.btntwoHour.ImgBtn_TransFillColor = true;
            this.btntwoHour.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btntwoHour.IsAllowCheckd = false;
            this.btntwoHour.IsAllowShowRect = true;
            this.btntwoHour.IsChecked = false;
            this.btntwoHour.IsChecked_Tips = false;
            this.btntwoHour.IsClickCancel = true;
            this.btntwoHour.IsRadius = false;
            this.btntwoHour.IsShowRect = false;
            this.btntwoHour.IsShowTips = false;
            this.btntwoHour.IsThemeButton = true;
            this.btntwoHour.Location = new System.Drawing.Point(367, 168);
            this.btntwoHour.Name = "btntwoHour";
            this.btntwoHour.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btntwoHour.RectWidth = 1;
            this.btntwoHour.Size = new System.Drawing.Size(76, 52);
            this.btntwoHour.TabIndex = 34;
            this.btntwoHour.TabStop = false;
            this.btntwoHour.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btntwoHour.TipsBackColor = System.Drawing.Color.Transparent;
            this.btntwoHour.TipsForeColor = System.Drawing.Color.White;
            this.btntwoHour.TipsText = "";
            this.btntwoHour.BtnClick += new System.EventHandler(this.btntwoHour_Click);
            // 
            // btnliushi
            // 
            this.btnliushi.BackColor = System.Drawing.Color.Transparent;
            this.btnliushi.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnliushi.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnliushi.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnliushi.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnliushi.BtnText = "60分钟后";
            this.btnliushi.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnliushi.ConerRadius = 10;
            this.btnliushi.CtlName = null;
            this.btnliushi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnliushi.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.btnliushi.ImgBtn_TransFillColor = true;
            this.btnliushi.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnliushi.IsAllowCheckd = false;
            this.btnliushi.IsAllowShowRect = true;
            this.btnliushi.IsChecked = false;
            this.btnliushi.IsChecked_Tips = false;
            this.btnliushi.IsClickCancel = true;
            this.btnliushi.IsRadius = false;
            this.btnliushi.IsShowRect = false;
            this.btnliushi.IsShowTips = false;
            this.btnliushi.IsThemeButton = true;
            this.btnliushi.Location = new System.Drawing.Point(283, 168);
            this.btnliushi.Name = "btnliushi";
            this.btnliushi.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnliushi.RectWidth = 1;
            this.btnliushi.Size = new System.Drawing.Size(76, 52);
            this.btnliushi.TabIndex = 33;
            this.btnliushi.TabStop = false;
            this.btnliushi.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnliushi.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnliushi.TipsForeColor = System.Drawing.Color.White;
            this.btnliushi.TipsText = "";
            this.btnliushi.BtnClick += new System.EventHandler(this.btnliushi_Click);
            // 
            // btnsanshi
            // 
            this.btnsanshi.BackColor = System.Drawing.Color.Transparent;
            this.btnsanshi.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnsanshi.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnsanshi.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnsanshi.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnsanshi.BtnText = "30分钟后";
            this.btnsanshi.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnsanshi.ConerRadius = 10;
            this.btnsanshi.CtlName = null;
            this.btnsanshi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnsanshi.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.btnsanshi.ImgBtn_TransFillColor = true;
            this.btnsanshi.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnsanshi.IsAllowCheckd = false;
            this.btnsanshi.IsAllowShowRect = true;
            this.btnsanshi.IsChecked = false;
            this.btnsanshi.IsChecked_Tips = false;
            this.btnsanshi.IsClickCancel = true;
            this.btnsanshi.IsRadius = false;
            this.btnsanshi.IsShowRect = false;
            this.btnsanshi.IsShowTips = false;
            this.btnsanshi.IsThemeButton = true;
            this.btnsanshi.Location = new System.Drawing.Point(199, 168);
            this.btnsanshi.Name = "btnsanshi";
            this.btnsanshi.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnsanshi.RectWidth = 1;
            this.btnsanshi.Size = new System.Drawing.Size(76, 52);
            this.btnsanshi.TabIndex = 32;
            this.btnsanshi.TabStop = false;
            this.btnsanshi.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnsanshi.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnsanshi.TipsForeColor = System.Drawing.Color.White;
            this.btnsanshi.TipsText = "";
            this.btnsanshi.BtnClick += new System.EventHandler(this.btnsanshi_Click);
            // 
            // btnliji
            // 
            this.btnliji.BackColor = System.Drawing.Color.Transparent;
            this.btnliji.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnliji.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnliji.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnliji.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnliji.BtnText = "立即送餐";
            this.btnliji.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnliji.ConerRadius = 10;
            this.btnliji.CtlName = null;
            this.btnliji.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnliji.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.btnliji.ImgBtn_TransFillColor = true;
            this.btnliji.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnliji.IsAllowCheckd = false;
            this.btnliji.IsAllowShowRect = true;
            this.btnliji.IsChecked = false;
            this.btnliji.IsChecked_Tips = false;
            this.btnliji.IsClickCancel = true;
            this.btnliji.IsRadius = false;
            this.btnliji.IsShowRect = false;
            this.btnliji.IsShowTips = false;
            this.btnliji.IsThemeButton = true;
            this.btnliji.Location = new System.Drawing.Point(115, 168);
            this.btnliji.Name = "btnliji";
            this.btnliji.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnliji.RectWidth = 1;
            this.btnliji.Size = new System.Drawing.Size(76, 52);
            this.btnliji.TabIndex = 31;
            this.btnliji.TabStop = false;
            this.btnliji.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnliji.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnliji.TipsForeColor = System.Drawing.Color.White;
            this.btnliji.TipsText = "";
            this.btnliji.BtnClick += new System.EventHandler(this.btnliji_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(5, 328);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(105, 24);
            this.metroLabel3.TabIndex = 5;
            this.metroLabel3.Text = "送餐地址：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(5, 180);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(105, 24);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "送餐时间：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(5, 104);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(105, 24);
            this.metroLabel1.TabIndex = 3;
            this.metroLabel1.Text = "姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // lab1
            // 
            this.lab1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lab1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.lab1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lab1.ForeColor = System.Drawing.Color.White;
            this.lab1.Location = new System.Drawing.Point(5, 30);
            this.lab1.Name = "lab1";
            this.lab1.Size = new System.Drawing.Size(105, 24);
            this.lab1.TabIndex = 2;
            this.lab1.Text = "电话：";
            this.lab1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab1.UseCustomBackColor = true;
            this.lab1.UseCustomForeColor = true;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOK);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 455);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(500, 91);
            this.newBackGroundPanel3.TabIndex = 89;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnCancel.BtnForeColor = System.Drawing.Color.White;
            this.btnCancel.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnCancel.BtnText = "取消";
            this.btnCancel.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCancel.ConerRadius = 10;
            this.btnCancel.CtlName = null;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.Transparent;
            this.btnCancel.ImgBtn_TransFillColor = true;
            this.btnCancel.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.IsAllowCheckd = false;
            this.btnCancel.IsAllowShowRect = true;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsChecked_Tips = false;
            this.btnCancel.IsClickCancel = true;
            this.btnCancel.IsRadius = false;
            this.btnCancel.IsShowRect = false;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.IsThemeButton = true;
            this.btnCancel.Location = new System.Drawing.Point(101, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(120, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.TabStop = false;
            this.btnCancel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCancel.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.TipsForeColor = System.Drawing.Color.White;
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnOK.BtnText = "去点单";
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
            this.btnOK.IsRadius = false;
            this.btnOK.IsShowRect = false;
            this.btnOK.IsShowTips = false;
            this.btnOK.IsThemeButton = true;
            this.btnOK.Location = new System.Drawing.Point(273, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(120, 62);
            this.btnOK.TabIndex = 27;
            this.btnOK.TabStop = false;
            this.btnOK.Tag = " ";
            this.btnOK.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnOK.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOK.TipsForeColor = System.Drawing.Color.White;
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_Click);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(500, 52);
            this.newBackGroundPanel1.TabIndex = 24;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(118, 24);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "外卖信息录入";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(500, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewTakeOutInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(500, 546);
            this.Controls.Add(this.pnlin);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewTakeOutInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewTakeOutInfo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewTakeOutInfo_KeyDown);
            this.pnlin.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public belbebex.pos.ui.UserControls.BtnEx btnCancel;
        public belbebex.pos.ui.UserControls.BtnEx btnOK;
        private belbebex.ui.metro.Controls.MetroPanel pnlin;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.ui.metro.Controls.MetroLabel lab1;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.UserControls.BtnEx btnliji;
        private belbebex.pos.ui.UserControls.BtnEx btnsanshi;
        private belbebex.pos.ui.UserControls.BtnEx btnliushi;
        private belbebex.pos.ui.UserControls.BtnEx btntwoHour;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txttime;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtAddress;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtName;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txttel;
    }
}
