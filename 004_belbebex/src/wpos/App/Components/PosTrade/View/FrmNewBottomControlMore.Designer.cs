namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmNewBottomControlMore
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (System.Windows.Forms.Control item in pnlBody.Controls)
                {
                    item.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewBottomControlMore));
            this.pnlBody     = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAuthorize              = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTakeOut                = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTableStand             = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnReturnGoods            = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnOpenMeonyBox           = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnInstructor             = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTasteIncrease          = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnQuickCreate            = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnDiscount               = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSpecification          = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPresent                = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangePrice            = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnweigh                  = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangeNumber           = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrintPreLs             = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAreaQryStock           = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTGCheck                = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnHandWeight             = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMZKQry     = new belbebex.pos.ui.UserControls.BtnEx();
            this.btndelete    = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Controls.Add(this.btnAuthorize);
            this.pnlBody.Controls.Add(this.btnTakeOut);
            this.pnlBody.Controls.Add(this.btnTableStand);
            this.pnlBody.Controls.Add(this.btnReturnGoods);
            this.pnlBody.Controls.Add(this.btnOpenMeonyBox);
            this.pnlBody.Controls.Add(this.btnInstructor);
            this.pnlBody.Controls.Add(this.btnTasteIncrease);
            this.pnlBody.Controls.Add(this.btnQuickCreate);
            this.pnlBody.Controls.Add(this.btnDiscount);
            this.pnlBody.Controls.Add(this.btnSpecification);
            this.pnlBody.Controls.Add(this.btnPresent);
            this.pnlBody.Controls.Add(this.btnChangePrice);
            this.pnlBody.Controls.Add(this.btnweigh);
            this.pnlBody.Controls.Add(this.btnChangeNumber);
            this.pnlBody.Controls.Add(this.btnPrintPreLs);
            this.pnlBody.Controls.Add(this.btnAreaQryStock);
            this.pnlBody.Controls.Add(this.btnTGCheck);
            this.pnlBody.Controls.Add(this.btnHandWeight);
            this.pnlBody.Controls.Add(this.btnMZKQry);
            this.pnlBody.Controls.Add(this.btndelete);            
            this.pnlBody.Location = new System.Drawing.Point(10, 17);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(230, 725);
            this.pnlBody.TabIndex = 0;
            // 
            // btnAuthorize
            // 
            this.btnAuthorize.BackColor = System.Drawing.Color.Transparent;            
            this.btnAuthorize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAuthorize.BackgroundImage")));
            this.btnAuthorize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuthorize.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAuthorize.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAuthorize.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAuthorize.BtnText = "授权";
            this.btnAuthorize.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAuthorize.ConerRadius = 15;
            this.btnAuthorize.CtlName="ShouQuan";
            this.btnAuthorize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAuthorize.FillColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.ImgBtn_TransFillColor = true;
            this.btnAuthorize.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuthorize.IsAllowCheckd = false;
            this.btnAuthorize.IsAllowShowRect = true;
            this.btnAuthorize.IsChecked = false;
            this.btnAuthorize.IsChecked_Tips = false;
            this.btnAuthorize.IsClickCancel = true;
            this.btnAuthorize.IsRadioButton = false;
            this.btnAuthorize.IsRadius = true;
            this.btnAuthorize.IsShowRect = false;
            this.btnAuthorize.IsShowTips = false;
            this.btnAuthorize.IsThemeButton = true;
            this.btnAuthorize.Location = new System.Drawing.Point(5, 5);
            this.btnAuthorize.Margin = new System.Windows.Forms.Padding(5);
            this.btnAuthorize.Name = "btnAuthorize";
            this.btnAuthorize.RadioButtonGroup = "";
            this.btnAuthorize.RectColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.RectWidth = 1;
            this.btnAuthorize.Size = new System.Drawing.Size(105, 60);
            this.btnAuthorize.TabIndex = 17;
            this.btnAuthorize.TabStop = false;
            this.btnAuthorize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnAuthorize.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.TipsForeColor = System.Drawing.Color.White;
            this.btnAuthorize.TipsText = "";
            // 
            // btnTakeOut
            // 
            this.btnTakeOut.BackColor = System.Drawing.Color.Transparent;          
            this.btnTakeOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTakeOut.BackgroundImage")));
            this.btnTakeOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTakeOut.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTakeOut.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnTakeOut.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTakeOut.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTakeOut.BtnText = "电话外卖";
            this.btnTakeOut.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTakeOut.ConerRadius = 15;
            this.btnTakeOut.CtlName="DianHuaWaiMai";
            this.btnTakeOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTakeOut.FillColor = System.Drawing.Color.Transparent;
            this.btnTakeOut.ImgBtn_TransFillColor = true;
            this.btnTakeOut.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTakeOut.IsAllowCheckd = false;
            this.btnTakeOut.IsAllowShowRect = true;
            this.btnTakeOut.IsChecked = false;
            this.btnTakeOut.IsChecked_Tips = false;
            this.btnTakeOut.IsClickCancel = true;
            this.btnTakeOut.IsRadioButton = false;
            this.btnTakeOut.IsRadius = true;
            this.btnTakeOut.IsShowRect = false;
            this.btnTakeOut.IsShowTips = false;
            this.btnTakeOut.IsThemeButton = true;
            this.btnTakeOut.Location = new System.Drawing.Point(120, 5);
            this.btnTakeOut.Margin = new System.Windows.Forms.Padding(5);
            this.btnTakeOut.Name = "btnTakeOut";
            this.btnTakeOut.RadioButtonGroup = "";
            this.btnTakeOut.RectColor = System.Drawing.Color.Transparent;
            this.btnTakeOut.RectWidth = 1;
            this.btnTakeOut.Size = new System.Drawing.Size(105, 60);
            this.btnTakeOut.TabIndex = 15;
            this.btnTakeOut.TabStop = false;
            this.btnTakeOut.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnTakeOut.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTakeOut.TipsForeColor = System.Drawing.Color.White;
            this.btnTakeOut.TipsText = "";
            // 
            // btnTableStand
            // 
            this.btnTableStand.BackColor = System.Drawing.Color.Transparent;
            this.btnTableStand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTableStand.BackgroundImage")));
            this.btnTableStand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTableStand.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTableStand.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableStand.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTableStand.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTableStand.BtnText = "桌台";
            this.btnTableStand.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTableStand.ConerRadius = 15;
            this.btnTableStand.CtlName="LuRuXuHao";
            this.btnTableStand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableStand.FillColor = System.Drawing.Color.Transparent;
            this.btnTableStand.ImgBtn_TransFillColor = true;
            this.btnTableStand.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTableStand.IsAllowCheckd = false;
            this.btnTableStand.IsAllowShowRect = true;
            this.btnTableStand.IsChecked = false;
            this.btnTableStand.IsChecked_Tips = false;
            this.btnTableStand.IsClickCancel = true;
            this.btnTableStand.IsRadioButton = false;
            this.btnTableStand.IsRadius = true;
            this.btnTableStand.IsShowRect = false;
            this.btnTableStand.IsShowTips = false;
            this.btnTableStand.IsThemeButton = true;
            this.btnTableStand.Location = new System.Drawing.Point(5, 75);
            this.btnTableStand.Margin = new System.Windows.Forms.Padding(5);
            this.btnTableStand.Name = "btnTableStand";
            this.btnTableStand.RadioButtonGroup = "";
            this.btnTableStand.RectColor = System.Drawing.Color.Transparent;
            this.btnTableStand.RectWidth = 1;
            this.btnTableStand.Size = new System.Drawing.Size(105, 60);
            this.btnTableStand.TabIndex = 18;
            this.btnTableStand.TabStop = false;
            this.btnTableStand.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnTableStand.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTableStand.TipsForeColor = System.Drawing.Color.White;
            this.btnTableStand.TipsText = "";
            // 
            // btnReturnGoods
            // 
            this.btnReturnGoods.BackColor = System.Drawing.Color.Transparent;            
            this.btnReturnGoods.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReturnGoods.BackgroundImage")));
            this.btnReturnGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturnGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnReturnGoods.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnReturnGoods.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnReturnGoods.BtnText = "退货";
            this.btnReturnGoods.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnReturnGoods.ConerRadius = 15;
            this.btnReturnGoods.CtlName="tuihuo";
            this.btnReturnGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnGoods.FillColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.ImgBtn_TransFillColor = true;
            this.btnReturnGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturnGoods.IsAllowCheckd = false;
            this.btnReturnGoods.IsAllowShowRect = true;
            this.btnReturnGoods.IsChecked = false;
            this.btnReturnGoods.IsChecked_Tips = false;
            this.btnReturnGoods.IsClickCancel = true;
            this.btnReturnGoods.IsRadioButton = false;
            this.btnReturnGoods.IsRadius = true;
            this.btnReturnGoods.IsShowRect = false;
            this.btnReturnGoods.IsShowTips = false;
            this.btnReturnGoods.IsThemeButton = true;
            this.btnReturnGoods.Location = new System.Drawing.Point(120, 75);
            this.btnReturnGoods.Margin = new System.Windows.Forms.Padding(5);
            this.btnReturnGoods.Name = "btnReturnGoods";
            this.btnReturnGoods.RadioButtonGroup = "";
            this.btnReturnGoods.RectColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.RectWidth = 1;
            this.btnReturnGoods.Size = new System.Drawing.Size(105, 60);
            this.btnReturnGoods.TabIndex = 12;
            this.btnReturnGoods.TabStop = false;
            this.btnReturnGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnReturnGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnReturnGoods.TipsText = "";
            // 
            // btnOpenMeonyBox
            // 
            this.btnOpenMeonyBox.BackColor = System.Drawing.Color.Transparent;            
            this.btnOpenMeonyBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpenMeonyBox.BackgroundImage")));
            this.btnOpenMeonyBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenMeonyBox.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnOpenMeonyBox.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnOpenMeonyBox.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOpenMeonyBox.BtnText = "开钱箱";
            this.btnOpenMeonyBox.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOpenMeonyBox.ConerRadius = 15;
            this.btnOpenMeonyBox.CtlName="kaiqianxiang";
            this.btnOpenMeonyBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenMeonyBox.FillColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.ImgBtn_TransFillColor = true;
            this.btnOpenMeonyBox.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenMeonyBox.IsAllowCheckd = false;
            this.btnOpenMeonyBox.IsAllowShowRect = true;
            this.btnOpenMeonyBox.IsChecked = false;
            this.btnOpenMeonyBox.IsChecked_Tips = false;
            this.btnOpenMeonyBox.IsClickCancel = true;
            this.btnOpenMeonyBox.IsRadioButton = false;
            this.btnOpenMeonyBox.IsRadius = true;
            this.btnOpenMeonyBox.IsShowRect = false;
            this.btnOpenMeonyBox.IsShowTips = false;
            this.btnOpenMeonyBox.IsThemeButton = true;
            this.btnOpenMeonyBox.Location = new System.Drawing.Point(5, 145);
            this.btnOpenMeonyBox.Margin = new System.Windows.Forms.Padding(5);
            this.btnOpenMeonyBox.Name = "btnOpenMeonyBox";
            this.btnOpenMeonyBox.RadioButtonGroup = "";
            this.btnOpenMeonyBox.RectColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.RectWidth = 1;
            this.btnOpenMeonyBox.Size = new System.Drawing.Size(105, 60);
            this.btnOpenMeonyBox.TabIndex = 13;
            this.btnOpenMeonyBox.TabStop = false;
            this.btnOpenMeonyBox.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnOpenMeonyBox.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.TipsForeColor = System.Drawing.Color.White;
            this.btnOpenMeonyBox.TipsText = "";
            // 
            // btnInstructor
            // 
            this.btnInstructor.BackColor = System.Drawing.Color.Transparent;            
            this.btnInstructor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInstructor.BackgroundImage")));
            this.btnInstructor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInstructor.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnInstructor.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnInstructor.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnInstructor.BtnText = "导购员";
            this.btnInstructor.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnInstructor.ConerRadius = 15;
            this.btnInstructor.CtlName="DaoGouYuan";
            this.btnInstructor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstructor.FillColor = System.Drawing.Color.Transparent;
            this.btnInstructor.ImgBtn_TransFillColor = true;
            this.btnInstructor.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInstructor.IsAllowCheckd = false;
            this.btnInstructor.IsAllowShowRect = true;
            this.btnInstructor.IsChecked = false;
            this.btnInstructor.IsChecked_Tips = false;
            this.btnInstructor.IsClickCancel = true;
            this.btnInstructor.IsRadioButton = false;
            this.btnInstructor.IsRadius = true;
            this.btnInstructor.IsShowRect = false;
            this.btnInstructor.IsShowTips = false;
            this.btnInstructor.IsThemeButton = true;
            this.btnInstructor.Location = new System.Drawing.Point(120, 145);
            this.btnInstructor.Margin = new System.Windows.Forms.Padding(5);
            this.btnInstructor.Name = "btnInstructor";
            this.btnInstructor.RadioButtonGroup = "";
            this.btnInstructor.RectColor = System.Drawing.Color.Transparent;
            this.btnInstructor.RectWidth = 1;
            this.btnInstructor.Size = new System.Drawing.Size(105, 60);
            this.btnInstructor.TabIndex = 16;
            this.btnInstructor.TabStop = false;
            this.btnInstructor.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnInstructor.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.TipsForeColor = System.Drawing.Color.White;
            this.btnInstructor.TipsText = "";
            // 
            // btnTasteIncrease
            // 
            this.btnTasteIncrease.BackColor = System.Drawing.Color.Transparent;            
            this.btnTasteIncrease.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTasteIncrease.BackgroundImage")));
            this.btnTasteIncrease.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTasteIncrease.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnTasteIncrease.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTasteIncrease.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTasteIncrease.BtnText = "口味";
            this.btnTasteIncrease.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTasteIncrease.ConerRadius = 15;
            this.btnTasteIncrease.CtlName="KouWei";
            this.btnTasteIncrease.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTasteIncrease.FillColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.ImgBtn_TransFillColor = true;
            this.btnTasteIncrease.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTasteIncrease.IsAllowCheckd = false;
            this.btnTasteIncrease.IsAllowShowRect = true;
            this.btnTasteIncrease.IsChecked = false;
            this.btnTasteIncrease.IsChecked_Tips = false;
            this.btnTasteIncrease.IsClickCancel = true;
            this.btnTasteIncrease.IsRadioButton = false;
            this.btnTasteIncrease.IsRadius = true;
            this.btnTasteIncrease.IsShowRect = false;
            this.btnTasteIncrease.IsShowTips = false;
            this.btnTasteIncrease.IsThemeButton = true;
            this.btnTasteIncrease.Location = new System.Drawing.Point(5, 215);
            this.btnTasteIncrease.Margin = new System.Windows.Forms.Padding(5);
            this.btnTasteIncrease.Name = "btnTasteIncrease";
            this.btnTasteIncrease.RadioButtonGroup = "";
            this.btnTasteIncrease.RectColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.RectWidth = 1;
            this.btnTasteIncrease.Size = new System.Drawing.Size(105, 60);
            this.btnTasteIncrease.TabIndex = 14;
            this.btnTasteIncrease.TabStop = false;
            this.btnTasteIncrease.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnTasteIncrease.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTasteIncrease.TipsForeColor = System.Drawing.Color.White;
            this.btnTasteIncrease.TipsText = "";
            // 
            // btnQuickCreate
            // 
            this.btnQuickCreate.BackColor = System.Drawing.Color.Transparent;            
            this.btnQuickCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuickCreate.BackgroundImage")));
            this.btnQuickCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickCreate.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnQuickCreate.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnQuickCreate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnQuickCreate.BtnText = "快速建档";
            this.btnQuickCreate.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnQuickCreate.ConerRadius = 15;
            this.btnQuickCreate.CtlName="KuaiSuJianDang";
            this.btnQuickCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuickCreate.FillColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.ImgBtn_TransFillColor = true;
            this.btnQuickCreate.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickCreate.IsAllowCheckd = false;
            this.btnQuickCreate.IsAllowShowRect = true;
            this.btnQuickCreate.IsChecked = false;
            this.btnQuickCreate.IsChecked_Tips = false;
            this.btnQuickCreate.IsClickCancel = true;
            this.btnQuickCreate.IsRadioButton = false;
            this.btnQuickCreate.IsRadius = true;
            this.btnQuickCreate.IsShowRect = false;
            this.btnQuickCreate.IsShowTips = false;
            this.btnQuickCreate.IsThemeButton = true;
            this.btnQuickCreate.Location = new System.Drawing.Point(120, 215);
            this.btnQuickCreate.Margin = new System.Windows.Forms.Padding(5);
            this.btnQuickCreate.Name = "btnQuickCreate";
            this.btnQuickCreate.RadioButtonGroup = "";
            this.btnQuickCreate.RectColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.RectWidth = 1;
            this.btnQuickCreate.Size = new System.Drawing.Size(105, 60);
            this.btnQuickCreate.TabIndex = 19;
            this.btnQuickCreate.TabStop = false;
            this.btnQuickCreate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnQuickCreate.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.TipsForeColor = System.Drawing.Color.White;
            this.btnQuickCreate.TipsText = "";
            // 
            // btnDiscount
            // 
            this.btnDiscount.BackColor = System.Drawing.Color.Transparent;            
            this.btnDiscount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDiscount.BackgroundImage")));
            this.btnDiscount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscount.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDiscount.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnDiscount.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDiscount.BtnText = "折扣";
            this.btnDiscount.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnDiscount.ConerRadius = 15;
            this.btnDiscount.CtlName="danpinzhekou";
            this.btnDiscount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiscount.FillColor = System.Drawing.Color.Transparent;
            this.btnDiscount.ImgBtn_TransFillColor = true;
            this.btnDiscount.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscount.IsAllowCheckd = false;
            this.btnDiscount.IsAllowShowRect = true;
            this.btnDiscount.IsChecked = false;
            this.btnDiscount.IsChecked_Tips = false;
            this.btnDiscount.IsClickCancel = true;
            this.btnDiscount.IsRadioButton = false;
            this.btnDiscount.IsRadius = true;
            this.btnDiscount.IsShowRect = false;
            this.btnDiscount.IsShowTips = false;
            this.btnDiscount.IsThemeButton = true;
            this.btnDiscount.Location = new System.Drawing.Point(5, 285);
            this.btnDiscount.Margin = new System.Windows.Forms.Padding(5);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.RadioButtonGroup = "";
            this.btnDiscount.RectColor = System.Drawing.Color.Transparent;
            this.btnDiscount.RectWidth = 1;
            this.btnDiscount.Size = new System.Drawing.Size(105, 60);
            this.btnDiscount.TabIndex = 21;
            this.btnDiscount.TabStop = false;
            this.btnDiscount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnDiscount.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.TipsForeColor = System.Drawing.Color.White;
            this.btnDiscount.TipsText = "";
            // 
            // btnSpecification
            // 
            this.btnSpecification.BackColor = System.Drawing.Color.Transparent;            
            this.btnSpecification.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSpecification.BackgroundImage")));
            this.btnSpecification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpecification.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpecification.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSpecification.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSpecification.BtnText = "规格";
            this.btnSpecification.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSpecification.ConerRadius = 15;
            this.btnSpecification.CtlName="GuiGe";
            this.btnSpecification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecification.FillColor = System.Drawing.Color.Transparent;
            this.btnSpecification.ImgBtn_TransFillColor = true;
            this.btnSpecification.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpecification.IsAllowCheckd = false;
            this.btnSpecification.IsAllowShowRect = true;
            this.btnSpecification.IsChecked = false;
            this.btnSpecification.IsChecked_Tips = false;
            this.btnSpecification.IsClickCancel = true;
            this.btnSpecification.IsRadioButton = false;
            this.btnSpecification.IsRadius = true;
            this.btnSpecification.IsShowRect = false;
            this.btnSpecification.IsShowTips = false;
            this.btnSpecification.IsThemeButton = true;
            this.btnSpecification.Location = new System.Drawing.Point(120, 285);
            this.btnSpecification.Margin = new System.Windows.Forms.Padding(5);
            this.btnSpecification.Name = "btnSpecification";
            this.btnSpecification.RadioButtonGroup = "";
            this.btnSpecification.RectColor = System.Drawing.Color.Transparent;
            this.btnSpecification.RectWidth = 1;
            this.btnSpecification.Size = new System.Drawing.Size(105, 60);
            this.btnSpecification.TabIndex = 20;
            this.btnSpecification.TabStop = false;
            this.btnSpecification.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnSpecification.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.TipsForeColor = System.Drawing.Color.White;
            this.btnSpecification.TipsText = "";
            // 
            // btnPresent
            // 
            this.btnPresent.BackColor = System.Drawing.Color.Transparent;            
            this.btnPresent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPresent.BackgroundImage")));
            this.btnPresent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresent.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPresent.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPresent.BtnText = "赠送";
            this.btnPresent.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPresent.ConerRadius = 15;
            this.btnPresent.CtlName="caipinzengsong";
            this.btnPresent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresent.FillColor = System.Drawing.Color.Transparent;
            this.btnPresent.ImgBtn_TransFillColor = true;
            this.btnPresent.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.IsAllowCheckd = false;
            this.btnPresent.IsAllowShowRect = true;
            this.btnPresent.IsChecked = false;
            this.btnPresent.IsChecked_Tips = false;
            this.btnPresent.IsClickCancel = true;
            this.btnPresent.IsRadioButton = false;
            this.btnPresent.IsRadius = true;
            this.btnPresent.IsShowRect = false;
            this.btnPresent.IsShowTips = false;
            this.btnPresent.IsThemeButton = true;
            this.btnPresent.Location = new System.Drawing.Point(5, 355);
            this.btnPresent.Margin = new System.Windows.Forms.Padding(5);
            this.btnPresent.Name = "btnPresent";
            this.btnPresent.RadioButtonGroup = "";
            this.btnPresent.RectColor = System.Drawing.Color.Transparent;
            this.btnPresent.RectWidth = 1;
            this.btnPresent.Size = new System.Drawing.Size(105, 60);
            this.btnPresent.TabIndex = 22;
            this.btnPresent.TabStop = false;
            this.btnPresent.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnPresent.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.TipsForeColor = System.Drawing.Color.White;
            this.btnPresent.TipsText = "";
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.BackColor = System.Drawing.Color.Transparent;           
            this.btnChangePrice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangePrice.BackgroundImage")));
            this.btnChangePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangePrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangePrice.BtnText = "改价";
            this.btnChangePrice.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangePrice.ConerRadius = 15;
            this.btnChangePrice.CtlName="gaijia";
            this.btnChangePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePrice.FillColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.ImgBtn_TransFillColor = true;
            this.btnChangePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.IsAllowCheckd = false;
            this.btnChangePrice.IsAllowShowRect = true;
            this.btnChangePrice.IsChecked = false;
            this.btnChangePrice.IsChecked_Tips = false;
            this.btnChangePrice.IsClickCancel = true;
            this.btnChangePrice.IsRadioButton = false;
            this.btnChangePrice.IsRadius = true;
            this.btnChangePrice.IsShowRect = false;
            this.btnChangePrice.IsShowTips = false;
            this.btnChangePrice.IsThemeButton = true;
            this.btnChangePrice.Location = new System.Drawing.Point(120, 355);
            this.btnChangePrice.Margin = new System.Windows.Forms.Padding(5);
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.RadioButtonGroup = "";
            this.btnChangePrice.RectColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.RectWidth = 1;
            this.btnChangePrice.Size = new System.Drawing.Size(105, 60);
            this.btnChangePrice.TabIndex = 23;
            this.btnChangePrice.TabStop = false;
            this.btnChangePrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnChangePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnChangePrice.TipsText = "";
            // 
            // btnweigh
            // 
            this.btnweigh.BackColor = System.Drawing.Color.Transparent;       
            this.btnweigh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnweigh.BackgroundImage")));
            this.btnweigh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnweigh.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnweigh.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnweigh.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnweigh.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnweigh.BtnText = "切换取重方式";
            this.btnweigh.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnweigh.ConerRadius = 15;
            this.btnweigh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnweigh.FillColor = System.Drawing.Color.Transparent;
            this.btnweigh.ImgBtn_TransFillColor = true;
            this.btnweigh.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnweigh.IsAllowCheckd = false;
            this.btnweigh.IsAllowShowRect = true;
            this.btnweigh.IsChecked = false;
            this.btnweigh.IsChecked_Tips = false;
            this.btnweigh.IsClickCancel = true;
            this.btnweigh.IsRadioButton = false;
            this.btnweigh.IsRadius = true;
            this.btnweigh.IsShowRect = false;
            this.btnweigh.IsShowTips = false;
            this.btnweigh.IsThemeButton = true;
            this.btnweigh.Location = new System.Drawing.Point(5, 425);
            this.btnweigh.Margin = new System.Windows.Forms.Padding(5);
            this.btnweigh.Name = "btnweigh";
            this.btnweigh.RadioButtonGroup = "";
            this.btnweigh.RectColor = System.Drawing.Color.Transparent;
            this.btnweigh.RectWidth = 1;
            this.btnweigh.Size = new System.Drawing.Size(105, 60);
            this.btnweigh.TabIndex = 22;
            this.btnweigh.TabStop = false;
            this.btnweigh.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnweigh.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnweigh.TipsForeColor = System.Drawing.Color.White;
            this.btnweigh.TipsText = "";
            this.btnweigh.CtlName = null;
            // 
            // btnChangeNumber
            // 
            this.btnChangeNumber.BackColor = System.Drawing.Color.Transparent;        
            this.btnChangeNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeNumber.BackgroundImage")));
            this.btnChangeNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangeNumber.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangeNumber.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeNumber.BtnText = "改数";
            this.btnChangeNumber.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeNumber.ConerRadius = 15;
            this.btnChangeNumber.CtlName="luruxiugaishuliang";
            this.btnChangeNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeNumber.FillColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.ImgBtn_TransFillColor = true;
            this.btnChangeNumber.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.IsAllowCheckd = false;
            this.btnChangeNumber.IsAllowShowRect = true;
            this.btnChangeNumber.IsChecked = false;
            this.btnChangeNumber.IsChecked_Tips = false;
            this.btnChangeNumber.IsClickCancel = true;
            this.btnChangeNumber.IsRadioButton = false;
            this.btnChangeNumber.IsRadius = true;
            this.btnChangeNumber.IsShowRect = false;
            this.btnChangeNumber.IsShowTips = false;
            this.btnChangeNumber.IsThemeButton = true;
            this.btnChangeNumber.Location = new System.Drawing.Point(120, 425);
            this.btnChangeNumber.Margin = new System.Windows.Forms.Padding(5);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.RadioButtonGroup = "";
            this.btnChangeNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.RectWidth = 1;
            this.btnChangeNumber.Size = new System.Drawing.Size(105, 60);
            this.btnChangeNumber.TabIndex = 35;
            this.btnChangeNumber.TabStop = false;
            this.btnChangeNumber.Tag = " ";
            this.btnChangeNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnChangeNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeNumber.TipsText = "";
            // 
            // btnPrintPreLs
            // 
            this.btnPrintPreLs.BackColor = System.Drawing.Color.Transparent;          
            this.btnPrintPreLs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreLs.BackgroundImage")));
            this.btnPrintPreLs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreLs.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnPrintPreLs.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPrintPreLs.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrintPreLs.BtnText = "打印上一单";
            this.btnPrintPreLs.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPrintPreLs.ConerRadius = 15;
            this.btnPrintPreLs.CtlName="LastPrint";
            this.btnPrintPreLs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPreLs.FillColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.ImgBtn_TransFillColor = true;
            this.btnPrintPreLs.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreLs.IsAllowCheckd = false;
            this.btnPrintPreLs.IsAllowShowRect = true;
            this.btnPrintPreLs.IsChecked = false;
            this.btnPrintPreLs.IsChecked_Tips = false;
            this.btnPrintPreLs.IsClickCancel = true;
            this.btnPrintPreLs.IsRadioButton = false;
            this.btnPrintPreLs.IsRadius = true;
            this.btnPrintPreLs.IsShowRect = false;
            this.btnPrintPreLs.IsShowTips = false;
            this.btnPrintPreLs.IsThemeButton = true;
            this.btnPrintPreLs.Location = new System.Drawing.Point(5, 495);
            this.btnPrintPreLs.Margin = new System.Windows.Forms.Padding(5);
            this.btnPrintPreLs.Name = "btnPrintPreLs";
            this.btnPrintPreLs.RadioButtonGroup = "";
            this.btnPrintPreLs.RectColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.RectWidth = 1;
            this.btnPrintPreLs.Size = new System.Drawing.Size(105, 60);
            this.btnPrintPreLs.TabIndex = 36;
            this.btnPrintPreLs.TabStop = false;
            this.btnPrintPreLs.Tag = " ";
            this.btnPrintPreLs.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnPrintPreLs.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.TipsForeColor = System.Drawing.Color.White;
            this.btnPrintPreLs.TipsText = "";
            // 
            // btnAreaQryStock
            // 
            this.btnAreaQryStock.BackColor = System.Drawing.Color.Transparent;         
            this.btnAreaQryStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAreaQryStock.BackgroundImage")));
            this.btnAreaQryStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAreaQryStock.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnAreaQryStock.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAreaQryStock.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAreaQryStock.BtnText = "同区域商品库存";
            this.btnAreaQryStock.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAreaQryStock.ConerRadius = 15;
            this.btnAreaQryStock.CtlName="AreaQryStock";
            this.btnAreaQryStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAreaQryStock.FillColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.ImgBtn_TransFillColor = true;
            this.btnAreaQryStock.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAreaQryStock.IsAllowCheckd = false;
            this.btnAreaQryStock.IsAllowShowRect = true;
            this.btnAreaQryStock.IsChecked = false;
            this.btnAreaQryStock.IsChecked_Tips = false;
            this.btnAreaQryStock.IsClickCancel = true;
            this.btnAreaQryStock.IsRadioButton = false;
            this.btnAreaQryStock.IsRadius = true;
            this.btnAreaQryStock.IsShowRect = false;
            this.btnAreaQryStock.IsShowTips = false;
            this.btnAreaQryStock.IsThemeButton = true;
            this.btnAreaQryStock.Location = new System.Drawing.Point(120, 495);
            this.btnAreaQryStock.Margin = new System.Windows.Forms.Padding(5);
            this.btnAreaQryStock.Name = "btnAreaQryStock";
            this.btnAreaQryStock.RadioButtonGroup = "";
            this.btnAreaQryStock.RectColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.RectWidth = 1;
            this.btnAreaQryStock.Size = new System.Drawing.Size(105, 60);
            this.btnAreaQryStock.TabIndex = 37;
            this.btnAreaQryStock.TabStop = false;
            this.btnAreaQryStock.Tag = " ";
            this.btnAreaQryStock.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnAreaQryStock.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.TipsForeColor = System.Drawing.Color.White;
            this.btnAreaQryStock.TipsText = "";
            // 
            // btnTGCheck
            // 
            this.btnTGCheck.BackColor = System.Drawing.Color.Transparent;            
            this.btnTGCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTGCheck.BackgroundImage")));
            this.btnTGCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTGCheck.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnTGCheck.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTGCheck.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTGCheck.BtnText = "团购前置核销";
            this.btnTGCheck.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTGCheck.ConerRadius = 15;
            this.btnTGCheck.CtlName="TGCheck";
            this.btnTGCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTGCheck.FillColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.ImgBtn_TransFillColor = true;
            this.btnTGCheck.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTGCheck.IsAllowCheckd = false;
            this.btnTGCheck.IsAllowShowRect = true;
            this.btnTGCheck.IsChecked = false;
            this.btnTGCheck.IsChecked_Tips = false;
            this.btnTGCheck.IsClickCancel = true;
            this.btnTGCheck.IsRadioButton = false;
            this.btnTGCheck.IsRadius = true;
            this.btnTGCheck.IsShowRect = false;
            this.btnTGCheck.IsShowTips = false;
            this.btnTGCheck.IsThemeButton = true;
            this.btnTGCheck.Location = new System.Drawing.Point(5, 565);
            this.btnTGCheck.Margin = new System.Windows.Forms.Padding(5);
            this.btnTGCheck.Name = "btnTGCheck";
            this.btnTGCheck.RadioButtonGroup = "";
            this.btnTGCheck.RectColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.RectWidth = 1;
            this.btnTGCheck.Size = new System.Drawing.Size(105, 60);
            this.btnTGCheck.TabIndex = 38;
            this.btnTGCheck.TabStop = false;
            this.btnTGCheck.Tag = " ";
            this.btnTGCheck.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnTGCheck.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.TipsForeColor = System.Drawing.Color.White;
            this.btnTGCheck.TipsText = "";
            // 
            // btnHandWeight
            // 
            this.btnHandWeight.BackColor = System.Drawing.Color.Transparent;            
            this.btnHandWeight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHandWeight.BackgroundImage")));
            this.btnHandWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHandWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnHandWeight.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnHandWeight.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnHandWeight.BtnText = "手工取重";
            this.btnHandWeight.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnHandWeight.ConerRadius = 15;
            this.btnHandWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHandWeight.FillColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.ImgBtn_TransFillColor = true;
            this.btnHandWeight.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHandWeight.IsAllowCheckd = false;
            this.btnHandWeight.IsAllowShowRect = true;
            this.btnHandWeight.IsChecked = false;
            this.btnHandWeight.IsChecked_Tips = false;
            this.btnHandWeight.IsClickCancel = true;
            this.btnHandWeight.IsRadioButton = false;
            this.btnHandWeight.IsRadius = true;
            this.btnHandWeight.IsShowRect = false;
            this.btnHandWeight.IsShowTips = false;
            this.btnHandWeight.IsThemeButton = true;
            this.btnHandWeight.Location = new System.Drawing.Point(120, 565);
            this.btnHandWeight.Margin = new System.Windows.Forms.Padding(5);
            this.btnHandWeight.Name = "btnHandWeight";
            this.btnHandWeight.RadioButtonGroup = "";
            this.btnHandWeight.RectColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.RectWidth = 1;
            this.btnHandWeight.Size = new System.Drawing.Size(105, 60);
            this.btnHandWeight.TabIndex = 40;
            this.btnHandWeight.TabStop = false;
            this.btnHandWeight.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnHandWeight.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.TipsForeColor = System.Drawing.Color.White;
            this.btnHandWeight.TipsText = "";
            this.btnHandWeight.CtlName = null;
            // 
            // btnMZKQry
            // 
            this.btnMZKQry.BackColor = System.Drawing.Color.Transparent;            
            this.btnMZKQry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMZKQry.BackgroundImage")));
            this.btnMZKQry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMZKQry.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnMZKQry.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnMZKQry.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMZKQry.BtnText = "面值卡余额查询";
            this.btnMZKQry.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMZKQry.ConerRadius = 15;
            this.btnMZKQry.CtlName="MZKQry";
            this.btnMZKQry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMZKQry.FillColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.ImgBtn_TransFillColor = true;
            this.btnMZKQry.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMZKQry.IsAllowCheckd = false;
            this.btnMZKQry.IsAllowShowRect = true;
            this.btnMZKQry.IsChecked = false;
            this.btnMZKQry.IsChecked_Tips = false;
            this.btnMZKQry.IsClickCancel = true;
            this.btnMZKQry.IsRadioButton = false;
            this.btnMZKQry.IsRadius = true;
            this.btnMZKQry.IsShowRect = false;
            this.btnMZKQry.IsShowTips = false;
            this.btnMZKQry.IsThemeButton = true;
            this.btnMZKQry.Location = new System.Drawing.Point(5, 635);
            this.btnMZKQry.Margin = new System.Windows.Forms.Padding(5);
            this.btnMZKQry.Name = "btnMZKQry";
            this.btnMZKQry.RadioButtonGroup = "";
            this.btnMZKQry.RectColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.RectWidth = 1;
            this.btnMZKQry.Size = new System.Drawing.Size(105, 60);
            this.btnMZKQry.TabIndex = 41;
            this.btnMZKQry.TabStop = false;
            this.btnMZKQry.Tag = " ";
            this.btnMZKQry.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btnMZKQry.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.TipsForeColor = System.Drawing.Color.White;
            this.btnMZKQry.TipsText = "";
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;            
            this.btndelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btndelete.BackgroundImage")));
            this.btndelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.BtnBackColor = System.Drawing.Color.Transparent;
            this.btndelete.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btndelete.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btndelete.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btndelete.BtnText = "删除";
            this.btndelete.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btndelete.ConerRadius = 15;
            this.btndelete.CtlName="MZKQry";
            this.btndelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndelete.FillColor = System.Drawing.Color.Transparent;
            this.btndelete.ImgBtn_TransFillColor = true;
            this.btndelete.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.IsAllowCheckd = false;
            this.btndelete.IsAllowShowRect = true;
            this.btndelete.IsChecked = false;
            this.btndelete.IsChecked_Tips = false;
            this.btndelete.IsClickCancel = true;
            this.btndelete.IsRadioButton = false;
            this.btndelete.IsRadius = true;
            this.btndelete.IsShowRect = false;
            this.btndelete.IsShowTips = false;
            this.btndelete.IsThemeButton = true;
            this.btndelete.Location = new System.Drawing.Point(120, 635);
            this.btndelete.Margin = new System.Windows.Forms.Padding(5);
            this.btndelete.Name = "btndelete";
            this.btndelete.RadioButtonGroup = "";
            this.btndelete.RectColor = System.Drawing.Color.Transparent;
            this.btndelete.RectWidth = 1;
            this.btndelete.Size = new System.Drawing.Size(105, 60);
            this.btndelete.TabIndex = 42;
            this.btndelete.TabStop = false;
            this.btndelete.Tag = " ";
            this.btndelete.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Color1;
            this.btndelete.TipsBackColor = System.Drawing.Color.Transparent;
            this.btndelete.TipsForeColor = System.Drawing.Color.White;
            this.btndelete.TipsText = "";
            // 
            // FrmNewBottomControlMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版更多系统弹窗;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(250, 757);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBody);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmNewBottomControlMore";
            this.Padding = new System.Windows.Forms.Padding(10, 17, 10, 15);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmNewBottomControlMore";
            this.TransparencyKey = System.Drawing.Color.Black;
            this.Deactivate+=new System.EventHandler(this.FrmNewBottomControlMore_Deactivate);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.FlowLayoutPanel pnlBody;
        /// <summary>
        /// 授权
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnAuthorize;
        /// <summary>
        /// 电话外卖
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnTakeOut;
        /// <summary>
        /// 桌台
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnTableStand;
        /// <summary>
        /// 退货
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnReturnGoods;
        /// <summary>
        /// 开钱箱
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnOpenMeonyBox;
        /// <summary>
        /// 导购员
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnInstructor;
        /// <summary>
        /// 口味
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnTasteIncrease;
        /// <summary>
        /// 快速建档
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnQuickCreate;
        /// <summary>
        /// 折扣
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnDiscount;
        /// <summary>
        /// 规格
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnSpecification;
        /// <summary>
        /// 赠送
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnPresent;
        /// <summary>
        /// 改价
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnChangePrice;
        /// <summary>
        /// 切换取重方式
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnweigh;
        /// <summary>
        /// 改数
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnChangeNumber;
        /// <summary>
        /// 打印上一单
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnPrintPreLs;
        /// <summary>
        /// 区域商品库存
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnAreaQryStock;
        /// <summary>
        /// 团购前置核销
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnTGCheck;
        /// <summary>
        /// 手工取重
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnHandWeight;        
        public belbebex.pos.ui.UserControls.BtnEx btnMZKQry;
        public belbebex.pos.ui.UserControls.BtnEx btndelete;
    }
}
