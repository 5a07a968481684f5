namespace belbebex.wpos.App.Components.PosMain
{
    partial class NewFreshPosBottomWeigh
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
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblShelling = new System.Windows.Forms.Label();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel4 = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblUnivalent = new System.Windows.Forms.Label();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblMoney = new System.Windows.Forms.Label();
            this.lblWeightKG = new System.Windows.Forms.Label();
            this.lblGoods = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblStable = new System.Windows.Forms.Label();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblZero = new System.Windows.Forms.Label();
            this.metroLabel7 = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnClearAIGoods = new belbebex.pos.ui.Controls.ImageButton();
            this.btnZero = new belbebex.pos.ui.Controls.ImageButton();
            this.btnSkinWeight = new belbebex.pos.ui.Controls.ImageButton();
            this.btnGetWeight = new belbebex.pos.ui.Controls.ImageButton();
            this.labWeightJin = new System.Windows.Forms.Label();
            this.labkg = new belbebex.ui.metro.Controls.MetroLabel();
            this.labJin = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.metroPanel1.Controls.Add(this.lblWeightKG);
            this.metroPanel1.Controls.Add(this.labJin);
            this.metroPanel1.Controls.Add(this.labWeightJin);
            this.metroPanel1.Controls.Add(this.metroLabel6);
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Controls.Add(this.lblShelling);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Controls.Add(this.metroPanel4);
            this.metroPanel1.Controls.Add(this.lblUnivalent);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.lblMoney);
            this.metroPanel1.Controls.Add(this.lblGoods);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.lblStable);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.lblZero);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            this.metroPanel1.Controls.Add(this.btnClearAIGoods);
            this.metroPanel1.Controls.Add(this.btnZero);
            this.metroPanel1.Controls.Add(this.btnSkinWeight);
            this.metroPanel1.Controls.Add(this.btnGetWeight);
            this.metroPanel1.Controls.Add(this.labkg);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(959, 97);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.UseCustomForeColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.小标题;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(628, 1);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(41, 35);
            this.metroLabel6.TabIndex = 59;
            this.metroLabel6.Text = "金额";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroPanel3.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel3.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版搜索商品左侧分割线;
            this.metroPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(607, 3);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(10, 95);
            this.metroPanel3.TabIndex = 68;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // lblShelling
            // 
            this.lblShelling.BackColor = System.Drawing.Color.Transparent;
            this.lblShelling.ForeColor = System.Drawing.Color.Silver;
            this.lblShelling.Location = new System.Drawing.Point(134, 1);
            this.lblShelling.Name = "lblShelling";
            this.lblShelling.Size = new System.Drawing.Size(25, 30);
            this.lblShelling.TabIndex = 70;
            this.lblShelling.Text = "●";
            this.lblShelling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.中标题;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(158, 1);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(32, 30);
            this.metroLabel5.TabIndex = 69;
            this.metroLabel5.Text = "去皮";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版搜索商品左侧分割线;
            this.metroPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(431, 3);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(10, 95);
            this.metroPanel2.TabIndex = 67;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroPanel4.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel4.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版搜索商品左侧分割线;
            this.metroPanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(230, 2);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(10, 95);
            this.metroPanel4.TabIndex = 66;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // lblUnivalent
            // 
            this.lblUnivalent.AutoSize = true;
            this.lblUnivalent.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnivalent.ForeColor = System.Drawing.Color.White;
            this.lblUnivalent.Location = new System.Drawing.Point(443, 29);
            this.lblUnivalent.Name = "lblUnivalent";
            this.lblUnivalent.Size = new System.Drawing.Size(131, 64);
            this.lblUnivalent.TabIndex = 65;
            this.lblUnivalent.Text = "0.00";
            this.lblUnivalent.TextChanged += new System.EventHandler(this.lblUnivalent_TextChanged);
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.小标题;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(454, 1);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(41, 35);
            this.metroLabel3.TabIndex = 64;
            this.metroLabel3.Text = "单价";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.ForeColor = System.Drawing.Color.Gold;
            this.lblMoney.Location = new System.Drawing.Point(617, 28);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(131, 64);
            this.lblMoney.TabIndex = 63;
            this.lblMoney.Text = "0.00";
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWeightKG
            // 
            this.lblWeightKG.AutoSize = true;
            this.lblWeightKG.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeightKG.ForeColor = System.Drawing.Color.White;
            this.lblWeightKG.Location = new System.Drawing.Point(238, 29);
            this.lblWeightKG.Name = "lblWeightKG";
            this.lblWeightKG.Size = new System.Drawing.Size(161, 64);
            this.lblWeightKG.TabIndex = 62;
            this.lblWeightKG.Text = "0.000";
            // 
            // lblGoods
            // 
            this.lblGoods.BackColor = System.Drawing.Color.Transparent;
            this.lblGoods.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lblGoods.FontShape = belbebex.ui.metro.LabelFontShape.头尾固定;
            this.lblGoods.FontSize = belbebex.ui.metro.LabelFontSize.助记码;
            this.lblGoods.ForeColor = System.Drawing.Color.White;
            this.lblGoods.Location = new System.Drawing.Point(2, 37);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(222, 41);
            this.lblGoods.TabIndex = 55;
            this.lblGoods.Text = "商品名称";
            this.lblGoods.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGoods.UseCustomBackColor = true;
            this.lblGoods.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.小标题;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(241, 1);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(41, 35);
            this.metroLabel1.TabIndex = 56;
            this.metroLabel1.Text = "重量";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // lblStable
            // 
            this.lblStable.BackColor = System.Drawing.Color.Transparent;
            this.lblStable.ForeColor = System.Drawing.Color.Silver;
            this.lblStable.Location = new System.Drawing.Point(2, 1);
            this.lblStable.Name = "lblStable";
            this.lblStable.Size = new System.Drawing.Size(21, 30);
            this.lblStable.TabIndex = 58;
            this.lblStable.Text = "●";
            this.lblStable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.中标题;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(20, 1);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(38, 30);
            this.metroLabel2.TabIndex = 61;
            this.metroLabel2.Text = "稳定";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // lblZero
            // 
            this.lblZero.BackColor = System.Drawing.Color.Transparent;
            this.lblZero.ForeColor = System.Drawing.Color.Silver;
            this.lblZero.Location = new System.Drawing.Point(64, 1);
            this.lblZero.Name = "lblZero";
            this.lblZero.Size = new System.Drawing.Size(21, 30);
            this.lblZero.TabIndex = 60;
            this.lblZero.Text = "●";
            this.lblZero.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel7.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.metroLabel7.FontSize = belbebex.ui.metro.LabelFontSize.中标题;
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(86, 1);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(38, 30);
            this.metroLabel7.TabIndex = 57;
            this.metroLabel7.Text = "零位";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // btnClearAIGoods
            // 
            this.btnClearAIGoods.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClearAIGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnClearAIGoods.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版按钮背景_默认状态;
            this.btnClearAIGoods.BackgroundImageDown = null;
            this.btnClearAIGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearAIGoods.BackgroundImageUp = null;
            this.btnClearAIGoods.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClearAIGoods.FontSize = belbebex.ui.metro.ButtonFontSize.小标题;
            this.btnClearAIGoods.FontWeight = belbebex.ui.metro.ButtonFontShape.头中尾固定;
            this.btnClearAIGoods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnClearAIGoods.IsChecked = false;
            this.btnClearAIGoods.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClearAIGoods.IsShowBottomLine = false;
            this.btnClearAIGoods.Location = new System.Drawing.Point(773, 3);
            this.btnClearAIGoods.Name = "btnClearAIGoods";
            this.btnClearAIGoods.Size = new System.Drawing.Size(78, 42);
            this.btnClearAIGoods.TabIndex = 54;
            this.btnClearAIGoods.Tag = " ";
            this.btnClearAIGoods.Text = "重新识别";
            this.btnClearAIGoods.UseCustomBackColor = true;
            this.btnClearAIGoods.UseCustomForeColor = true;
            this.btnClearAIGoods.UseCustomMouseDownForeColor = true;
            this.btnClearAIGoods.UseVisualStyleBackColor = false;
            this.btnClearAIGoods.UseSelectable = false;
            this.btnClearAIGoods.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnClearAIGoods.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnZero
            // 
            this.btnZero.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnZero.BackColor = System.Drawing.Color.Transparent;
            this.btnZero.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版按钮背景_默认状态;
            this.btnZero.BackgroundImageDown = null;
            this.btnZero.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZero.BackgroundImageUp = null;
            this.btnZero.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnZero.FontWeight = belbebex.ui.metro.ButtonFontShape.头中尾固定;
            this.btnZero.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnZero.IsChecked = false;
            this.btnZero.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnZero.IsShowBottomLine = false;
            this.btnZero.Location = new System.Drawing.Point(870, 3);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(87, 42);
            this.btnZero.TabIndex = 54;
            this.btnZero.Tag = " ";
            this.btnZero.Text = "置零";
            this.btnZero.UseCustomBackColor = true;
            this.btnZero.UseCustomForeColor = true;
            this.btnZero.UseCustomMouseDownForeColor = true;
            this.btnZero.UseVisualStyleBackColor = false;
            this.btnZero.UseSelectable = false;
            this.btnZero.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnZero.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnSkinWeight
            // 
            this.btnSkinWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSkinWeight.BackColor = System.Drawing.Color.Transparent;
            this.btnSkinWeight.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版按钮背景_默认状态;
            this.btnSkinWeight.BackgroundImageDown = null;
            this.btnSkinWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSkinWeight.BackgroundImageUp = null;
            this.btnSkinWeight.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSkinWeight.FontWeight = belbebex.ui.metro.ButtonFontShape.头中尾固定;
            this.btnSkinWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnSkinWeight.IsChecked = false;
            this.btnSkinWeight.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnSkinWeight.IsShowBottomLine = false;
            this.btnSkinWeight.Location = new System.Drawing.Point(870, 48);
            this.btnSkinWeight.Name = "btnSkinWeight";
            this.btnSkinWeight.Size = new System.Drawing.Size(87, 42);
            this.btnSkinWeight.TabIndex = 53;
            this.btnSkinWeight.Tag = " ";
            this.btnSkinWeight.Text = "去皮";
            this.btnSkinWeight.UseCustomBackColor = true;
            this.btnSkinWeight.UseCustomForeColor = true;
            this.btnSkinWeight.UseCustomMouseDownForeColor = true;
            this.btnSkinWeight.UseSelectable = false;
            this.btnSkinWeight.UseVisualStyleBackColor = false;
            this.btnSkinWeight.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnSkinWeight.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnGetWeight
            // 
            this.btnGetWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnGetWeight.BackColor = System.Drawing.Color.Transparent;
            this.btnGetWeight.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版生鲜重新取重默认;
            this.btnGetWeight.BackgroundImageDown = null;
            this.btnGetWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetWeight.BackgroundImageUp = null;
            this.btnGetWeight.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnGetWeight.FontWeight = belbebex.ui.metro.ButtonFontShape.头中尾固定;
            this.btnGetWeight.ForeColor = System.Drawing.Color.White;
            this.btnGetWeight.IsChecked = false;
            this.btnGetWeight.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnGetWeight.IsShowBottomLine = false;
            this.btnGetWeight.Location = new System.Drawing.Point(773, 48);
            this.btnGetWeight.Name = "btnGetWeight";
            this.btnGetWeight.Size = new System.Drawing.Size(78, 42);
            this.btnGetWeight.TabIndex = 52;
            this.btnGetWeight.Tag = " ";
            this.btnGetWeight.UseCustomBackColor = true;
            this.btnGetWeight.UseCustomForeColor = true;
            this.btnGetWeight.UseSelectable = false;
            this.btnGetWeight.UseVisualStyleBackColor = false;
            this.btnGetWeight.MouseEnter += new System.EventHandler(this.Btn_WeightMouseMove);
            this.btnGetWeight.MouseLeave += new System.EventHandler(this.Btn_WeightMouseLeave);
            // 
            // labWeightJin
            // 
            this.labWeightJin.AutoSize = true;
            this.labWeightJin.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labWeightJin.ForeColor = System.Drawing.Color.White;
            this.labWeightJin.Location = new System.Drawing.Point(288, 51);
            this.labWeightJin.Name = "labWeightJin";
            this.labWeightJin.Size = new System.Drawing.Size(107, 42);
            this.labWeightJin.TabIndex = 71;
            this.labWeightJin.Text = "0.000";
            // 
            // labkg
            // 
            this.labkg.BackColor = System.Drawing.Color.Transparent;
            this.labkg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labkg.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.labkg.FontSize = belbebex.ui.metro.LabelFontSize.小标题;
            this.labkg.ForeColor = System.Drawing.Color.White;
            this.labkg.Location = new System.Drawing.Point(406, 6);
            this.labkg.Name = "labkg";
            this.labkg.Size = new System.Drawing.Size(29, 35);
            this.labkg.TabIndex = 72;
            this.labkg.Text = "kg";
            this.labkg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labkg.UseCustomBackColor = true;
            this.labkg.UseCustomForeColor = true;
            // 
            // labJin
            // 
            this.labJin.BackColor = System.Drawing.Color.Transparent;
            this.labJin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labJin.FontShape = belbebex.ui.metro.LabelFontShape.头中尾固定;
            this.labJin.FontSize = belbebex.ui.metro.LabelFontSize.小标题;
            this.labJin.ForeColor = System.Drawing.Color.White;
            this.labJin.Location = new System.Drawing.Point(411, 55);
            this.labJin.Name = "labJin";
            this.labJin.Size = new System.Drawing.Size(18, 35);
            this.labJin.TabIndex = 73;
            this.labJin.Text = "斤";
            this.labJin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labJin.UseCustomBackColor = true;
            this.labJin.UseCustomForeColor = true;
            // 
            // NewFreshPosBottomWeigh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.metroPanel1);
            this.Name = "NewFreshPosBottomWeigh";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.Size = new System.Drawing.Size(959, 100);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ui.metro.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Label lblUnivalent;
        private ui.metro.Controls.MetroLabel metroLabel3;
        private System.Windows.Forms.Label lblMoney;
        private ui.metro.Controls.MetroLabel lblGoods;
        private ui.metro.Controls.MetroLabel metroLabel6;
        private ui.metro.Controls.MetroLabel metroLabel1;
        private ui.metro.Controls.MetroLabel metroLabel2;
        private ui.metro.Controls.MetroLabel metroLabel7;
        private pos.ui.Controls.ImageButton btnZero;
        private pos.ui.Controls.ImageButton btnSkinWeight;
        private pos.ui.Controls.ImageButton btnGetWeight;
        private ui.metro.Controls.MetroPanel metroPanel4;
        private ui.metro.Controls.MetroPanel metroPanel3;
        private ui.metro.Controls.MetroPanel metroPanel2;
        public  System.Windows.Forms.Label lblShelling;
        private ui.metro.Controls.MetroLabel metroLabel5;
        public System.Windows.Forms.Label lblStable;
        public System.Windows.Forms.Label lblZero;
        public System.Windows.Forms.Label lblWeightKG;
       
        private pos.ui.Controls.ImageButton btnClearAIGoods;
        private ui.metro.Controls.MetroLabel labkg;
        public System.Windows.Forms.Label labWeightJin;
        private ui.metro.Controls.MetroLabel labJin;
    }
}
