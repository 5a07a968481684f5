namespace belbebex.wpos.App.POS.PosConfig.PromotionConfig
{
    public partial class NewFrmPromotionConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmPromotionConfig));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPresentBuy = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCashBack = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBuyNext = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSpecialPro = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnQuantityPromotion = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnFullOrder = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1004, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Controls.SetChildIndex(this.cbRight, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.pnlBody.Location = new System.Drawing.Point(10, 0);
            this.pnlBody.Size = new System.Drawing.Size(1004, 758);
            // 
            // cbBody
            // 
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbBody.Location = new System.Drawing.Point(0, 758);
            this.cbBody.Size = new System.Drawing.Size(1004, 0);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 758);
            // 
            // cbRight
            // 
            this.cbRight.Size = new System.Drawing.Size(0, 758);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnPresentBuy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCashBack, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnBuyNext, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSpecialPro, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnQuantityPromotion, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnFullOrder, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1004, 758);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // btnPresentBuy
            // 
            this.btnPresentBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnPresentBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPresentBuy.BackgroundImage")));
            this.btnPresentBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPresentBuy.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPresentBuy.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresentBuy.BtnForeColor = System.Drawing.Color.White;
            this.btnPresentBuy.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Promotion_Buy_Present;
            this.btnPresentBuy.BtnText = "\r\n\r\n\r\n\r\n买赠设置";
            this.btnPresentBuy.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPresentBuy.ConerRadius = 24;
            this.btnPresentBuy.CtlName = null;
            this.btnPresentBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresentBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPresentBuy.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPresentBuy.ImgBtn_TransFillColor = false;
            this.btnPresentBuy.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPresentBuy.IsAllowCheckd = false;
            this.btnPresentBuy.IsAllowShowRect = true;
            this.btnPresentBuy.IsChecked = false;
            this.btnPresentBuy.IsChecked_Tips = false;
            this.btnPresentBuy.IsClickCancel = true;
            this.btnPresentBuy.IsRadioButton = false;
            this.btnPresentBuy.IsRadius = true;
            this.btnPresentBuy.IsShowRect = false;
            this.btnPresentBuy.IsShowTips = false;
            this.btnPresentBuy.IsThemeButton = true;
            this.btnPresentBuy.Location = new System.Drawing.Point(28, 28);
            this.btnPresentBuy.Margin = new System.Windows.Forms.Padding(8);
            this.btnPresentBuy.Name = "btnPresentBuy";
            this.btnPresentBuy.RadioButtonGroup = "";
            this.btnPresentBuy.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPresentBuy.RectWidth = 1;
            this.btnPresentBuy.Size = new System.Drawing.Size(225, 196);
            this.btnPresentBuy.TabIndex = 0;
            this.btnPresentBuy.TabStop = false;
            this.btnPresentBuy.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPresentBuy.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPresentBuy.TipsForeColor = System.Drawing.Color.White;
            this.btnPresentBuy.TipsText = "";
            this.btnPresentBuy.BtnClick += new System.EventHandler(this.metroButton1_Click);
            // 
            // btnCashBack
            // 
            this.btnCashBack.BackColor = System.Drawing.Color.Transparent;
            this.btnCashBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCashBack.BackgroundImage")));
            this.btnCashBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCashBack.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCashBack.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCashBack.BtnForeColor = System.Drawing.Color.White;
            this.btnCashBack.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Promotion_Cash_Back;
            this.btnCashBack.BtnText = "\r\n\r\n\r\n\r\n满减设置";
            this.btnCashBack.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCashBack.ConerRadius = 24;
            this.btnCashBack.CtlName = null;
            this.btnCashBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCashBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCashBack.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCashBack.ImgBtn_TransFillColor = false;
            this.btnCashBack.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCashBack.IsAllowCheckd = false;
            this.btnCashBack.IsAllowShowRect = true;
            this.btnCashBack.IsChecked = false;
            this.btnCashBack.IsChecked_Tips = false;
            this.btnCashBack.IsClickCancel = true;
            this.btnCashBack.IsRadioButton = false;
            this.btnCashBack.IsRadius = true;
            this.btnCashBack.IsShowRect = false;
            this.btnCashBack.IsShowTips = false;
            this.btnCashBack.IsThemeButton = true;
            this.btnCashBack.Location = new System.Drawing.Point(269, 28);
            this.btnCashBack.Margin = new System.Windows.Forms.Padding(8);
            this.btnCashBack.Name = "btnCashBack";
            this.btnCashBack.RadioButtonGroup = "";
            this.btnCashBack.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCashBack.RectWidth = 1;
            this.btnCashBack.Size = new System.Drawing.Size(225, 196);
            this.btnCashBack.TabIndex = 1;
            this.btnCashBack.TabStop = false;
            this.btnCashBack.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCashBack.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCashBack.TipsForeColor = System.Drawing.Color.White;
            this.btnCashBack.TipsText = "";
            this.btnCashBack.BtnClick += new System.EventHandler(this.metroButton2_Click);
            // 
            // btnBuyNext
            // 
            this.btnBuyNext.BackColor = System.Drawing.Color.Transparent;
            this.btnBuyNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBuyNext.BackgroundImage")));
            this.btnBuyNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBuyNext.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBuyNext.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBuyNext.BtnForeColor = System.Drawing.Color.White;
            this.btnBuyNext.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Promotion_Buy_Next;
            this.btnBuyNext.BtnText = "\r\n\r\n\r\n\r\n奇偶促销";
            this.btnBuyNext.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBuyNext.ConerRadius = 24;
            this.btnBuyNext.CtlName = null;
            this.btnBuyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuyNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBuyNext.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBuyNext.ImgBtn_TransFillColor = false;
            this.btnBuyNext.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBuyNext.IsAllowCheckd = false;
            this.btnBuyNext.IsAllowShowRect = true;
            this.btnBuyNext.IsChecked = false;
            this.btnBuyNext.IsChecked_Tips = false;
            this.btnBuyNext.IsClickCancel = true;
            this.btnBuyNext.IsRadioButton = false;
            this.btnBuyNext.IsRadius = true;
            this.btnBuyNext.IsShowRect = false;
            this.btnBuyNext.IsShowTips = false;
            this.btnBuyNext.IsThemeButton = true;
            this.btnBuyNext.Location = new System.Drawing.Point(510, 28);
            this.btnBuyNext.Margin = new System.Windows.Forms.Padding(8);
            this.btnBuyNext.Name = "btnBuyNext";
            this.btnBuyNext.RadioButtonGroup = "";
            this.btnBuyNext.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBuyNext.RectWidth = 1;
            this.btnBuyNext.Size = new System.Drawing.Size(225, 196);
            this.btnBuyNext.TabIndex = 2;
            this.btnBuyNext.TabStop = false;
            this.btnBuyNext.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBuyNext.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBuyNext.TipsForeColor = System.Drawing.Color.White;
            this.btnBuyNext.TipsText = "";
            this.btnBuyNext.BtnClick += new System.EventHandler(this.metroButton3_Click);
            // 
            // btnSpecialPro
            // 
            this.btnSpecialPro.BackColor = System.Drawing.Color.Transparent;
            this.btnSpecialPro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSpecialPro.BackgroundImage")));
            this.btnSpecialPro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSpecialPro.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSpecialPro.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpecialPro.BtnForeColor = System.Drawing.Color.White;
            this.btnSpecialPro.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Promotion_Special_Product;
            this.btnSpecialPro.BtnText = "\r\n\r\n\r\n\r\n单品促销";
            this.btnSpecialPro.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSpecialPro.ConerRadius = 24;
            this.btnSpecialPro.CtlName = null;
            this.btnSpecialPro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecialPro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSpecialPro.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSpecialPro.ImgBtn_TransFillColor = false;
            this.btnSpecialPro.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSpecialPro.IsAllowCheckd = false;
            this.btnSpecialPro.IsAllowShowRect = true;
            this.btnSpecialPro.IsChecked = false;
            this.btnSpecialPro.IsChecked_Tips = false;
            this.btnSpecialPro.IsClickCancel = true;
            this.btnSpecialPro.IsRadioButton = false;
            this.btnSpecialPro.IsRadius = true;
            this.btnSpecialPro.IsShowRect = false;
            this.btnSpecialPro.IsShowTips = false;
            this.btnSpecialPro.IsThemeButton = true;
            this.btnSpecialPro.Location = new System.Drawing.Point(751, 28);
            this.btnSpecialPro.Margin = new System.Windows.Forms.Padding(8);
            this.btnSpecialPro.Name = "btnSpecialPro";
            this.btnSpecialPro.RadioButtonGroup = "";
            this.btnSpecialPro.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSpecialPro.RectWidth = 1;
            this.btnSpecialPro.Size = new System.Drawing.Size(225, 196);
            this.btnSpecialPro.TabIndex = 2;
            this.btnSpecialPro.TabStop = false;
            this.btnSpecialPro.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSpecialPro.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSpecialPro.TipsForeColor = System.Drawing.Color.White;
            this.btnSpecialPro.TipsText = "";
            this.btnSpecialPro.BtnClick += new System.EventHandler(this.metroButton4_Click);
            // 
            // btnQuantityPromotion
            // 
            this.btnQuantityPromotion.BackColor = System.Drawing.Color.Transparent;
            this.btnQuantityPromotion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuantityPromotion.BackgroundImage")));
            this.btnQuantityPromotion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuantityPromotion.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnQuantityPromotion.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuantityPromotion.BtnForeColor = System.Drawing.Color.White;
            this.btnQuantityPromotion.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Set_Business_Param;
            this.btnQuantityPromotion.BtnText = "\r\n\r\n\r\n\r\n数量促销";
            this.btnQuantityPromotion.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnQuantityPromotion.ConerRadius = 24;
            this.btnQuantityPromotion.CtlName = null;
            this.btnQuantityPromotion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuantityPromotion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuantityPromotion.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnQuantityPromotion.ImgBtn_TransFillColor = false;
            this.btnQuantityPromotion.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuantityPromotion.IsAllowCheckd = false;
            this.btnQuantityPromotion.IsAllowShowRect = true;
            this.btnQuantityPromotion.IsChecked = false;
            this.btnQuantityPromotion.IsChecked_Tips = false;
            this.btnQuantityPromotion.IsClickCancel = true;
            this.btnQuantityPromotion.IsRadioButton = false;
            this.btnQuantityPromotion.IsRadius = true;
            this.btnQuantityPromotion.IsShowRect = false;
            this.btnQuantityPromotion.IsShowTips = false;
            this.btnQuantityPromotion.IsThemeButton = true;
            this.btnQuantityPromotion.Location = new System.Drawing.Point(28, 240);
            this.btnQuantityPromotion.Margin = new System.Windows.Forms.Padding(8);
            this.btnQuantityPromotion.Name = "btnQuantityPromotion";
            this.btnQuantityPromotion.RadioButtonGroup = "";
            this.btnQuantityPromotion.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnQuantityPromotion.RectWidth = 1;
            this.btnQuantityPromotion.Size = new System.Drawing.Size(225, 196);
            this.btnQuantityPromotion.TabIndex = 3;
            this.btnQuantityPromotion.TabStop = false;
            this.btnQuantityPromotion.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnQuantityPromotion.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnQuantityPromotion.TipsForeColor = System.Drawing.Color.White;
            this.btnQuantityPromotion.TipsText = "";
            this.btnQuantityPromotion.BtnClick += new System.EventHandler(this.btnQuantityPromotion_BtnClick);
            // 
            // btnFullOrder
            // 
            this.btnFullOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnFullOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFullOrder.BackgroundImage")));
            this.btnFullOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFullOrder.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnFullOrder.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFullOrder.BtnForeColor = System.Drawing.Color.White;
            this.btnFullOrder.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Promotion_Full_Order;
            this.btnFullOrder.BtnText = "\r\n\r\n\r\n\r\n整单优惠";
            this.btnFullOrder.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnFullOrder.ConerRadius = 24;
            this.btnFullOrder.CtlName = null;
            this.btnFullOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFullOrder.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnFullOrder.ImgBtn_TransFillColor = false;
            this.btnFullOrder.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFullOrder.IsAllowCheckd = false;
            this.btnFullOrder.IsAllowShowRect = true;
            this.btnFullOrder.IsChecked = false;
            this.btnFullOrder.IsChecked_Tips = false;
            this.btnFullOrder.IsClickCancel = true;
            this.btnFullOrder.IsRadioButton = false;
            this.btnFullOrder.IsRadius = true;
            this.btnFullOrder.IsShowRect = false;
            this.btnFullOrder.IsShowTips = false;
            this.btnFullOrder.IsThemeButton = true;
            this.btnFullOrder.Location = new System.Drawing.Point(269, 240);
            this.btnFullOrder.Margin = new System.Windows.Forms.Padding(8);
            this.btnFullOrder.Name = "btnFullOrder";
            this.btnFullOrder.RadioButtonGroup = "";
            this.btnFullOrder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnFullOrder.RectWidth = 1;
            this.btnFullOrder.Size = new System.Drawing.Size(225, 196);
            this.btnFullOrder.TabIndex = 2;
            this.btnFullOrder.TabStop = false;
            this.btnFullOrder.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnFullOrder.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnFullOrder.TipsForeColor = System.Drawing.Color.White;
            this.btnFullOrder.TipsText = "";
            this.btnFullOrder.BtnClick += new System.EventHandler(this.metroButton5_Click);
            // 
            // NewFrmPromotionConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NewFrmPromotionConfig";
            this.Size = new System.Drawing.Size(1024, 768);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.UserControls.BtnEx btnPresentBuy;
        private belbebex.pos.ui.UserControls.BtnEx btnCashBack;
        private belbebex.pos.ui.UserControls.BtnEx btnBuyNext;
        private belbebex.pos.ui.UserControls.BtnEx btnSpecialPro;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnFullOrder;
        private belbebex.pos.ui.UserControls.BtnEx btnQuantityPromotion;
    }
}
