using belbebex.pos.ui;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.POS.PosMember
{
    partial class NewFrmMemberListView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtnum;
        public belbebex.pos.ui.UserControls.BtnEx btnCardFaceNum;
        public belbebex.pos.ui.UserControls.BtnEx btnRepair;
       
        public belbebex.pos.ui.UserControls.BtnEx BtnRefresh;
   
        public belbebex.pos.ui.UserControls.BtnEx btnEdit;
        public belbebex.pos.ui.UserControls.BtnEx btnAdd;
        public belbebex.pos.ui.UserControls.BtnEx metroButton2;
        public belbebex.pos.ui.UserControls.BtnEx btnSearch;
        private Components.PosMember.NewMemberListView newMemberListView1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmMemberListView));
            this.txtnum = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnCardFaceNum = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRepair = new belbebex.pos.ui.UserControls.BtnEx();
            this.BtnRefresh = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnEdit = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAdd = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroButton2 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSearch = new belbebex.pos.ui.UserControls.BtnEx();
            this.newMemberListView1 = new belbebex.wpos.App.Components.PosMember.NewMemberListView();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.newMemberListView1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtnum);
            this.pnlTop.Controls.Add(this.btnCardFaceNum);
            this.pnlTop.Controls.Add(this.btnRepair);
            
            this.pnlTop.Controls.Add(this.BtnRefresh);
            
            this.pnlTop.Controls.Add(this.btnEdit);
            this.pnlTop.Controls.Add(this.btnAdd);
            this.pnlTop.Controls.Add(this.metroButton2);
            this.pnlTop.Controls.Add(this.btnSearch);
            // 
            // txtnum
            // 
            this.txtnum.BackColor = System.Drawing.Color.Transparent;
            this.txtnum.ConerRadius = 15;
            this.txtnum.DecimalPlaces = 2;
            this.txtnum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtnum.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtnum.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtnum.IconText = null;
            this.txtnum.IsAllowShowRect = true;
            this.txtnum.IsNegatice = false;
            this.txtnum.IsRadius = true;
            this.txtnum.IsShowIcon = false;
            this.txtnum.IsShowRect = true;
            this.txtnum.IsThemeTxt = true;
            this.txtnum.Location = new System.Drawing.Point(9, 15);
            this.txtnum.MaxLength = 32767;
            this.txtnum.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtnum.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtnum.Name = "txtnum";
            this.txtnum.Padding = new System.Windows.Forms.Padding(5);
            this.txtnum.PasswordChar = '\0';
            this.txtnum.PromptColor = System.Drawing.Color.Gray;
            this.txtnum.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtnum.PromptText = "手机号/会员编码/会员姓名";
            this.txtnum.ReadOnly = false;
            this.txtnum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtnum.RectWidth = 1;
            this.txtnum.SelectionStart = 0;
            this.txtnum.Size = new System.Drawing.Size(260, 42);
            this.txtnum.TabIndex = 24;
            this.txtnum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.txtnum.TxtContent = "";
            this.txtnum.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtnum.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtnum.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnCardFaceNum
            // 
            this.btnCardFaceNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCardFaceNum.BackColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCardFaceNum.BackgroundImage")));
            this.btnCardFaceNum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCardFaceNum.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCardFaceNum.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnCardFaceNum.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCardFaceNum.BtnText = "补录卡面号";
            this.btnCardFaceNum.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCardFaceNum.ConerRadius = 15;
            this.btnCardFaceNum.CtlName = null;
            this.btnCardFaceNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardFaceNum.FillColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.ImgBtn_TransFillColor = true;
            this.btnCardFaceNum.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCardFaceNum.IsAllowCheckd = false;
            this.btnCardFaceNum.IsAllowShowRect = true;
            this.btnCardFaceNum.IsChecked = false;
            this.btnCardFaceNum.IsChecked_Tips = false;
            this.btnCardFaceNum.IsClickCancel = true;
            this.btnCardFaceNum.IsRadioButton = false;
            this.btnCardFaceNum.IsRadius = true;
            this.btnCardFaceNum.IsShowRect = false;
            this.btnCardFaceNum.IsShowTips = false;
            this.btnCardFaceNum.IsThemeButton = true;
            this.btnCardFaceNum.Location = new System.Drawing.Point(895, 6);
            this.btnCardFaceNum.Name = "btnCardFaceNum";
            this.btnCardFaceNum.RadioButtonGroup = "";
            this.btnCardFaceNum.RectColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.RectWidth = 1;
            this.btnCardFaceNum.Size = new System.Drawing.Size(104, 60);
            this.btnCardFaceNum.TabIndex = 32;
            this.btnCardFaceNum.TabStop = false;
            this.btnCardFaceNum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.btnCardFaceNum.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.TipsForeColor = System.Drawing.Color.White;
            this.btnCardFaceNum.TipsText = "";
            // 
            // btnRepair
            // 
            this.btnRepair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRepair.BackColor = System.Drawing.Color.Transparent;
            this.btnRepair.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRepair.BackgroundImage")));
            this.btnRepair.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepair.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRepair.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepair.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnRepair.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRepair.BtnText = "卡补办";
            this.btnRepair.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRepair.ConerRadius = 15;
            this.btnRepair.CtlName = null;
            this.btnRepair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepair.FillColor = System.Drawing.Color.Transparent;
            this.btnRepair.ImgBtn_TransFillColor = true;
            this.btnRepair.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepair.IsAllowCheckd = false;
            this.btnRepair.IsAllowShowRect = true;
            this.btnRepair.IsChecked = false;
            this.btnRepair.IsChecked_Tips = false;
            this.btnRepair.IsClickCancel = true;
            this.btnRepair.IsRadioButton = false;
            this.btnRepair.IsRadius = true;
            this.btnRepair.IsShowRect = false;
            this.btnRepair.IsShowTips = false;
            this.btnRepair.IsThemeButton = true;
            this.btnRepair.Location = new System.Drawing.Point(819, 5);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.RadioButtonGroup = "";
            this.btnRepair.RectColor = System.Drawing.Color.Transparent;
            this.btnRepair.RectWidth = 1;
            this.btnRepair.Size = new System.Drawing.Size(80, 60);
            this.btnRepair.TabIndex = 31;
            this.btnRepair.TabStop = false;
            this.btnRepair.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.btnRepair.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRepair.TipsForeColor = System.Drawing.Color.White;
            this.btnRepair.TipsText = "";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.BtnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRefresh.BackgroundImage")));
            this.BtnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRefresh.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnRefresh.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRefresh.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.BtnRefresh.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.BtnRefresh.BtnText = "刷新";
            this.BtnRefresh.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.BtnRefresh.ConerRadius = 15;
            this.BtnRefresh.CtlName = null;
            this.BtnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRefresh.FillColor = System.Drawing.Color.Transparent;
            this.BtnRefresh.ImgBtn_TransFillColor = true;
            this.BtnRefresh.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRefresh.IsAllowCheckd = false;
            this.BtnRefresh.IsAllowShowRect = true;
            this.BtnRefresh.IsChecked = false;
            this.BtnRefresh.IsChecked_Tips = false;
            this.BtnRefresh.IsClickCancel = true;
            this.BtnRefresh.IsRadioButton = false;
            this.BtnRefresh.IsRadius = true;
            this.BtnRefresh.IsShowRect = false;
            this.BtnRefresh.IsShowTips = false;
            this.BtnRefresh.IsThemeButton = true;
            this.BtnRefresh.Location = new System.Drawing.Point(364, 5);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.RadioButtonGroup = "";
            this.BtnRefresh.RectColor = System.Drawing.Color.Transparent;
            this.BtnRefresh.RectWidth = 1;
            this.BtnRefresh.Size = new System.Drawing.Size(90, 60);
            this.BtnRefresh.TabIndex = 30;
            this.BtnRefresh.TabStop = false;
            this.BtnRefresh.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.BtnRefresh.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnRefresh.TipsForeColor = System.Drawing.Color.White;
            this.BtnRefresh.TipsText = "";
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEdit.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnEdit.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEdit.BtnText = "修改";
            this.btnEdit.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEdit.ConerRadius = 15;
            this.btnEdit.CtlName = null;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.FillColor = System.Drawing.Color.Transparent;
            this.btnEdit.ImgBtn_TransFillColor = true;
            this.btnEdit.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.IsAllowCheckd = false;
            this.btnEdit.IsAllowShowRect = true;
            this.btnEdit.IsChecked = false;
            this.btnEdit.IsChecked_Tips = false;
            this.btnEdit.IsClickCancel = true;
            this.btnEdit.IsRadioButton = false;
            this.btnEdit.IsRadius = true;
            this.btnEdit.IsShowRect = false;
            this.btnEdit.IsShowTips = false;
            this.btnEdit.IsThemeButton = true;
            this.btnEdit.Location = new System.Drawing.Point(738, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RadioButtonGroup = "";
            this.btnEdit.RectColor = System.Drawing.Color.Transparent;
            this.btnEdit.RectWidth = 1;
            this.btnEdit.Size = new System.Drawing.Size(80, 60);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.TabStop = false;
            this.btnEdit.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.btnEdit.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.TipsForeColor = System.Drawing.Color.White;
            this.btnEdit.TipsText = "";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAdd.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAdd.BtnText = "新增";
            this.btnAdd.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAdd.ConerRadius = 15;
            this.btnAdd.CtlName = null;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FillColor = System.Drawing.Color.Transparent;
            this.btnAdd.ImgBtn_TransFillColor = true;
            this.btnAdd.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.IsAllowCheckd = false;
            this.btnAdd.IsAllowShowRect = true;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsChecked_Tips = false;
            this.btnAdd.IsClickCancel = true;
            this.btnAdd.IsRadioButton = false;
            this.btnAdd.IsRadius = true;
            this.btnAdd.IsShowRect = false;
            this.btnAdd.IsShowTips = false;
            this.btnAdd.IsThemeButton = true;
            this.btnAdd.Location = new System.Drawing.Point(656, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RadioButtonGroup = "";
            this.btnAdd.RectColor = System.Drawing.Color.Transparent;
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(80, 60);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.TabStop = false;
            this.btnAdd.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.btnAdd.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.TipsForeColor = System.Drawing.Color.White;
            this.btnAdd.TipsText = "";
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton2.BackgroundImage")));
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton2.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton2.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.metroButton2.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.metroButton2.BtnText = "显示所有信息";
            this.metroButton2.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.metroButton2.ConerRadius = 15;
            this.metroButton2.CtlName = null;
            this.metroButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton2.FillColor = System.Drawing.Color.Transparent;
            this.metroButton2.ImgBtn_TransFillColor = true;
            this.metroButton2.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton2.IsAllowCheckd = false;
            this.metroButton2.IsAllowShowRect = true;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsChecked_Tips = false;
            this.metroButton2.IsClickCancel = true;
            this.metroButton2.IsRadioButton = false;
            this.metroButton2.IsRadius = true;
            this.metroButton2.IsShowRect = false;
            this.metroButton2.IsShowTips = false;
            this.metroButton2.IsThemeButton = true;
            this.metroButton2.Location = new System.Drawing.Point(379, 5);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.RadioButtonGroup = "";
            this.metroButton2.RectColor = System.Drawing.Color.Transparent;
            this.metroButton2.RectWidth = 1;
            this.metroButton2.Size = new System.Drawing.Size(151, 60);
            this.metroButton2.TabIndex = 26;
            this.metroButton2.TabStop = false;
            this.metroButton2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.metroButton2.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton2.TipsForeColor = System.Drawing.Color.White;
            this.metroButton2.TipsText = "";
            this.metroButton2.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSearch.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSearch.BtnText = "搜索";
            this.btnSearch.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSearch.ConerRadius = 15;
            this.btnSearch.CtlName = null;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FillColor = System.Drawing.Color.Transparent;
            this.btnSearch.ImgBtn_TransFillColor = true;
            this.btnSearch.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.IsAllowCheckd = false;
            this.btnSearch.IsAllowShowRect = true;
            this.btnSearch.IsChecked = false;
            this.btnSearch.IsChecked_Tips = false;
            this.btnSearch.IsClickCancel = true;
            this.btnSearch.IsRadioButton = false;
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = false;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.IsThemeButton = true;
            this.btnSearch.Location = new System.Drawing.Point(274, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RadioButtonGroup = "";
            this.btnSearch.RectColor = System.Drawing.Color.Transparent;
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(90, 60);
            this.btnSearch.TabIndex = 25;
            this.btnSearch.TabStop = false;
            this.btnSearch.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DarkTheme;
            this.btnSearch.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.TipsForeColor = System.Drawing.Color.White;
            this.btnSearch.TipsText = "";
            // 
            // newMemberListView1
            // 
            this.newMemberListView1.BackColor = System.Drawing.Color.Transparent;
            this.newMemberListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newMemberListView1.Location = new System.Drawing.Point(0, 0);
            this.newMemberListView1.Name = "newMemberListView1";
            this.newMemberListView1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.newMemberListView1.Size = new System.Drawing.Size(1008, 643);
            this.newMemberListView1.TabIndex = 0;
            // 
            // NewFrmMemberListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmMemberListView";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.NewFrmMemberListView_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
