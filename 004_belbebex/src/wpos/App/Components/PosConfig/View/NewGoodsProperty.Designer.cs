namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class NewGoodsProperty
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblVipPrice5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.richTBFlavor = new System.Windows.Forms.RichTextBox();
            this.labToWeigh = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlToWeigh = new belbebex.ui.metro.Controls.MetroPanel();
            this.cBoxToWeighNo = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.cBoxToWeighYes = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.goodCode = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.unitname = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.Smallname = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.goodsname = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.mnemonic = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel8 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.GoodPrice = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel9 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel10 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.vipPrice1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel12 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.isTuijian = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.isNew = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroLabel13 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.istakeOut = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroLabel15 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel17 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.isstack = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.metroLabel14 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.vipprice2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.vipPrice3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labPLU = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlPLU = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtPLU = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel11 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.goodsStatus = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblVipPrice4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.vipPrice5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.vipPrice4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlToWeigh.SuspendLayout();
            this.pnlPLU.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(756, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(756, 50);
            this.moveLbl.Text = "商品属性";
            // 
            // btnOK
            // 
            this.btnOK.BtnText = "编辑";
            this.btnOK.Location = new System.Drawing.Point(378, 8);
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(194, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 618);
            this.pnlBottom.Size = new System.Drawing.Size(756, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlBody.Size = new System.Drawing.Size(756, 568);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.21001F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.26252F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.26252F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.21001F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.26252F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.26252F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.52992F));
            this.tableLayoutPanel1.Controls.Add(this.lblVipPrice5, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.richTBFlavor, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labToWeigh, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.pnlToWeigh, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.goodCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.unitname, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Smallname, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.goodsname, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel7, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.mnemonic, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel8, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.GoodPrice, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel9, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel10, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.vipPrice1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel12, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.isTuijian, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.isNew, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel13, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.istakeOut, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel15, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel17, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.isstack, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel14, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelEx1, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.vipprice2, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.vipPrice3, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labPLU, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.pnlPLU, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel11, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.goodsStatus, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblVipPrice4, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.vipPrice5, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.vipPrice4, 1, 9);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.100001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.000001F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(756, 568);
            this.tableLayoutPanel1.TabIndex = 94;
            // 
            // lblVipPrice5
            // 
            this.lblVipPrice5.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVipPrice5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVipPrice5.FontSize = 12;
            this.lblVipPrice5.ForeColor = System.Drawing.Color.White;
            this.lblVipPrice5.IsBold = false;
            this.lblVipPrice5.IsThemeTxt = true;
            this.lblVipPrice5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVipPrice5.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblVipPrice5.Location = new System.Drawing.Point(3, 510);
            this.lblVipPrice5.Name = "lblVipPrice5";
            this.lblVipPrice5.Size = new System.Drawing.Size(86, 58);
            this.lblVipPrice5.TabIndex = 46;
            this.lblVipPrice5.Text = "会员价5:";
            this.lblVipPrice5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice5.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // richTBFlavor
            // 
            this.richTBFlavor.BackColor = System.Drawing.Color.FromArgb(80, 83, 93);
            this.richTBFlavor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.richTBFlavor, 2);
            this.richTBFlavor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTBFlavor.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.richTBFlavor.ForeColor = System.Drawing.Color.White;
            this.richTBFlavor.Location = new System.Drawing.Point(417, 105);
            this.richTBFlavor.Name = "richTBFlavor";
            this.richTBFlavor.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.richTBFlavor, 2);
            this.richTBFlavor.Size = new System.Drawing.Size(224, 96);
            this.richTBFlavor.TabIndex = 40;
            this.richTBFlavor.Text = "";
            // 
            // labToWeigh
            // 
            this.labToWeigh.BackColor = System.Drawing.Color.Transparent;
            this.labToWeigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labToWeigh.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labToWeigh.FontSize = 12;
            this.labToWeigh.ForeColor = System.Drawing.Color.White;
            this.labToWeigh.IsBold = false;
            this.labToWeigh.IsThemeTxt = true;
            this.labToWeigh.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labToWeigh.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labToWeigh.Location = new System.Drawing.Point(325, 357);
            this.labToWeigh.Name = "labToWeigh";
            this.labToWeigh.Size = new System.Drawing.Size(86, 51);
            this.labToWeigh.TabIndex = 37;
            this.labToWeigh.Text = "称重：";
            this.labToWeigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labToWeigh.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // pnlToWeigh
            // 
            this.pnlToWeigh.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlToWeigh, 2);
            this.pnlToWeigh.Controls.Add(this.cBoxToWeighNo);
            this.pnlToWeigh.Controls.Add(this.cBoxToWeighYes);
            this.pnlToWeigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToWeigh.HorizontalScrollbarBarColor = true;
            this.pnlToWeigh.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlToWeigh.HorizontalScrollbarSize = 10;
            this.pnlToWeigh.Location = new System.Drawing.Point(417, 360);
            this.pnlToWeigh.Name = "pnlToWeigh";
            this.pnlToWeigh.Size = new System.Drawing.Size(224, 45);
            this.pnlToWeigh.TabIndex = 36;
            this.pnlToWeigh.UseCustomBackColor = true;
            this.pnlToWeigh.VerticalScrollbarBarColor = true;
            this.pnlToWeigh.VerticalScrollbarHighlightOnWheel = false;
            this.pnlToWeigh.VerticalScrollbarSize = 10;
            // 
            // cBoxToWeighNo
            // 
            this.cBoxToWeighNo.AutoCheck = false;
            this.cBoxToWeighNo.AutoSize = true;
            this.cBoxToWeighNo.Checked = true;
            this.cBoxToWeighNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxToWeighNo.Enabled = false;
            this.cBoxToWeighNo.ForeColor = System.Drawing.Color.White;
            this.cBoxToWeighNo.Location = new System.Drawing.Point(131, 20);
            this.cBoxToWeighNo.Name = "cBoxToWeighNo";
            this.cBoxToWeighNo.Size = new System.Drawing.Size(42, 21);
            this.cBoxToWeighNo.TabIndex = 39;
            this.cBoxToWeighNo.Text = "否";
            this.cBoxToWeighNo.UseCustomBackColor = true;
            this.cBoxToWeighNo.UseCustomForeColor = true;
            this.cBoxToWeighNo.UseSelectable = true;
            this.cBoxToWeighNo.Click += new System.EventHandler(this.cBoxToWeighYesOrNo_Click);
            // 
            // cBoxToWeighYes
            // 
            this.cBoxToWeighYes.AutoCheck = false;
            this.cBoxToWeighYes.AutoSize = true;
            this.cBoxToWeighYes.Enabled = false;
            this.cBoxToWeighYes.ForeColor = System.Drawing.Color.White;
            this.cBoxToWeighYes.Location = new System.Drawing.Point(24, 20);
            this.cBoxToWeighYes.Name = "cBoxToWeighYes";
            this.cBoxToWeighYes.Size = new System.Drawing.Size(42, 21);
            this.cBoxToWeighYes.TabIndex = 38;
            this.cBoxToWeighYes.Text = "是";
            this.cBoxToWeighYes.UseCustomBackColor = true;
            this.cBoxToWeighYes.UseCustomForeColor = true;
            this.cBoxToWeighYes.UseSelectable = true;
            this.cBoxToWeighYes.Click += new System.EventHandler(this.cBoxToWeighYesOrNo_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.FontSize = 12;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel1.Location = new System.Drawing.Point(3, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(86, 51);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "编码：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.FontSize = 12;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel2.Location = new System.Drawing.Point(3, 51);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(86, 51);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "单位：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // goodCode
            // 
            this.goodCode.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.goodCode, 2);
            this.goodCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.goodCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.goodCode.FontSize = 12;
            this.goodCode.ForeColor = System.Drawing.Color.White;
            this.goodCode.IsBold = false;
            this.goodCode.IsThemeTxt = true;
            this.goodCode.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.goodCode.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.goodCode.Location = new System.Drawing.Point(95, 15);
            this.goodCode.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.goodCode.Name = "goodCode";
            this.goodCode.Size = new System.Drawing.Size(224, 21);
            this.goodCode.TabIndex = 1;
            this.goodCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.goodCode.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // unitname
            // 
            this.unitname.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.unitname, 2);
            this.unitname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitname.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.unitname.FontSize = 12;
            this.unitname.ForeColor = System.Drawing.Color.White;
            this.unitname.IsBold = false;
            this.unitname.IsThemeTxt = true;
            this.unitname.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.unitname.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.unitname.Location = new System.Drawing.Point(95, 66);
            this.unitname.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.unitname.Name = "unitname";
            this.unitname.Size = new System.Drawing.Size(224, 21);
            this.unitname.TabIndex = 3;
            this.unitname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.unitname.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.FontSize = 12;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.IsBold = false;
            this.metroLabel4.IsThemeTxt = true;
            this.metroLabel4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel4.Location = new System.Drawing.Point(3, 102);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(86, 51);
            this.metroLabel4.TabIndex = 4;
            this.metroLabel4.Text = "分类：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel4.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // Smallname
            // 
            this.Smallname.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.Smallname, 2);
            this.Smallname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Smallname.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Smallname.FontSize = 12;
            this.Smallname.ForeColor = System.Drawing.Color.White;
            this.Smallname.IsBold = false;
            this.Smallname.IsThemeTxt = true;
            this.Smallname.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.Smallname.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.Smallname.Location = new System.Drawing.Point(95, 117);
            this.Smallname.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.Smallname.Name = "Smallname";
            this.Smallname.Size = new System.Drawing.Size(224, 21);
            this.Smallname.TabIndex = 5;
            this.Smallname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Smallname.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel6.FontSize = 12;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.IsBold = false;
            this.metroLabel6.IsThemeTxt = true;
            this.metroLabel6.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel6.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel6.Location = new System.Drawing.Point(3, 153);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(86, 51);
            this.metroLabel6.TabIndex = 6;
            this.metroLabel6.Text = "名称：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel6.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // goodsname
            // 
            this.goodsname.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.goodsname, 2);
            this.goodsname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.goodsname.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.goodsname.FontSize = 12;
            this.goodsname.ForeColor = System.Drawing.Color.White;
            this.goodsname.IsBold = false;
            this.goodsname.IsThemeTxt = true;
            this.goodsname.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.goodsname.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.goodsname.Location = new System.Drawing.Point(95, 168);
            this.goodsname.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.goodsname.Name = "goodsname";
            this.goodsname.Size = new System.Drawing.Size(224, 21);
            this.goodsname.TabIndex = 23;
            this.goodsname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.goodsname.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.FontSize = 12;
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.IsBold = false;
            this.metroLabel7.IsThemeTxt = true;
            this.metroLabel7.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel7.Location = new System.Drawing.Point(3, 204);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(86, 51);
            this.metroLabel7.TabIndex = 7;
            this.metroLabel7.Text = "店内码：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel7.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // mnemonic
            // 
            this.mnemonic.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.mnemonic, 2);
            this.mnemonic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mnemonic.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.mnemonic.FontSize = 12;
            this.mnemonic.ForeColor = System.Drawing.Color.White;
            this.mnemonic.IsBold = false;
            this.mnemonic.IsThemeTxt = true;
            this.mnemonic.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.mnemonic.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.mnemonic.Location = new System.Drawing.Point(95, 219);
            this.mnemonic.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.mnemonic.Name = "mnemonic";
            this.mnemonic.Size = new System.Drawing.Size(224, 21);
            this.mnemonic.TabIndex = 24;
            this.mnemonic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnemonic.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.FontSize = 12;
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.IsBold = false;
            this.metroLabel8.IsThemeTxt = true;
            this.metroLabel8.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel8.Location = new System.Drawing.Point(3, 255);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(86, 51);
            this.metroLabel8.TabIndex = 8;
            this.metroLabel8.Text = "售价：";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel8.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // GoodPrice
            // 
            this.GoodPrice.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.GoodPrice, 2);
            this.GoodPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GoodPrice.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.GoodPrice.FontSize = 12;
            this.GoodPrice.ForeColor = System.Drawing.Color.White;
            this.GoodPrice.IsBold = false;
            this.GoodPrice.IsThemeTxt = true;
            this.GoodPrice.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.GoodPrice.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.GoodPrice.Location = new System.Drawing.Point(95, 270);
            this.GoodPrice.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.GoodPrice.Name = "GoodPrice";
            this.GoodPrice.Size = new System.Drawing.Size(224, 21);
            this.GoodPrice.TabIndex = 25;
            this.GoodPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GoodPrice.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel9
            // 
            this.metroLabel9.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel9.FontSize = 12;
            this.metroLabel9.ForeColor = System.Drawing.Color.White;
            this.metroLabel9.IsBold = false;
            this.metroLabel9.IsThemeTxt = true;
            this.metroLabel9.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel9.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel9.Location = new System.Drawing.Point(3, 306);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(86, 51);
            this.metroLabel9.TabIndex = 9;
            this.metroLabel9.Text = "会员价1:";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel9.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel10
            // 
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel10.FontSize = 12;
            this.metroLabel10.ForeColor = System.Drawing.Color.White;
            this.metroLabel10.IsBold = false;
            this.metroLabel10.IsThemeTxt = true;
            this.metroLabel10.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel10.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel10.Location = new System.Drawing.Point(3, 357);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(86, 51);
            this.metroLabel10.TabIndex = 10;
            this.metroLabel10.Text = "会员价2:";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel10.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // vipPrice1
            // 
            this.vipPrice1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.vipPrice1, 2);
            this.vipPrice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vipPrice1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice1.FontSize = 12;
            this.vipPrice1.ForeColor = System.Drawing.Color.White;
            this.vipPrice1.IsBold = false;
            this.vipPrice1.IsThemeTxt = true;
            this.vipPrice1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.vipPrice1.Location = new System.Drawing.Point(95, 321);
            this.vipPrice1.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.vipPrice1.Name = "vipPrice1";
            this.vipPrice1.Size = new System.Drawing.Size(224, 21);
            this.vipPrice1.TabIndex = 31;
            this.vipPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vipPrice1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel12
            // 
            this.metroLabel12.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel12.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel12.FontSize = 12;
            this.metroLabel12.ForeColor = System.Drawing.Color.White;
            this.metroLabel12.IsBold = false;
            this.metroLabel12.IsThemeTxt = true;
            this.metroLabel12.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel12.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel12.Location = new System.Drawing.Point(325, 0);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(86, 51);
            this.metroLabel12.TabIndex = 12;
            this.metroLabel12.Text = "角标：";
            this.metroLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel12.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // isTuijian
            // 
            this.isTuijian.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isTuijian.Enabled = false;
            this.isTuijian.ForeColor = System.Drawing.Color.White;
            this.isTuijian.Location = new System.Drawing.Point(417, 3);
            this.isTuijian.Name = "isTuijian";
            this.isTuijian.Size = new System.Drawing.Size(109, 45);
            this.isTuijian.Style = belbebex.ui.metro.MetroColorStyle.Blue;
            this.isTuijian.TabIndex = 29;
            this.isTuijian.Text = "推荐";
            this.isTuijian.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.isTuijian.UseCustomBackColor = true;
            this.isTuijian.UseCustomForeColor = true;
            this.isTuijian.UseSelectable = true;
            // 
            // isNew
            // 
            this.isNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isNew.Enabled = false;
            this.isNew.ForeColor = System.Drawing.Color.White;
            this.isNew.Location = new System.Drawing.Point(532, 3);
            this.isNew.Name = "isNew";
            this.isNew.Size = new System.Drawing.Size(109, 45);
            this.isNew.TabIndex = 30;
            this.isNew.Text = "新品";
            this.isNew.ThreeState = true;
            this.isNew.UseCustomBackColor = true;
            this.isNew.UseCustomForeColor = true;
            this.isNew.UseSelectable = true;
            // 
            // metroLabel13
            // 
            this.metroLabel13.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel13.FontSize = 12;
            this.metroLabel13.ForeColor = System.Drawing.Color.White;
            this.metroLabel13.IsBold = false;
            this.metroLabel13.IsThemeTxt = true;
            this.metroLabel13.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel13.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel13.Location = new System.Drawing.Point(325, 51);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(86, 51);
            this.metroLabel13.TabIndex = 15;
            this.metroLabel13.Text = "参数：";
            this.metroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel13.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // istakeOut
            // 
            this.istakeOut.AutoSize = true;
            this.istakeOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.istakeOut.Enabled = false;
            this.istakeOut.ForeColor = System.Drawing.Color.White;
            this.istakeOut.Location = new System.Drawing.Point(532, 54);
            this.istakeOut.Name = "istakeOut";
            this.istakeOut.Size = new System.Drawing.Size(109, 45);
            this.istakeOut.TabIndex = 17;
            this.istakeOut.Text = "允许外卖";
            this.istakeOut.ThreeState = true;
            this.istakeOut.UseCustomBackColor = true;
            this.istakeOut.UseCustomForeColor = true;
            this.istakeOut.UseSelectable = true;
            // 
            // metroLabel15
            // 
            this.metroLabel15.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel15.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel15.FontSize = 12;
            this.metroLabel15.ForeColor = System.Drawing.Color.White;
            this.metroLabel15.IsBold = false;
            this.metroLabel15.IsThemeTxt = true;
            this.metroLabel15.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel15.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel15.Location = new System.Drawing.Point(325, 204);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(86, 51);
            this.metroLabel15.TabIndex = 20;
            this.metroLabel15.Text = "描述：";
            this.metroLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel15.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel17
            // 
            this.metroLabel17.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.metroLabel17, 2);
            this.metroLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel17.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel17.FontSize = 12;
            this.metroLabel17.ForeColor = System.Drawing.Color.White;
            this.metroLabel17.IsBold = false;
            this.metroLabel17.IsThemeTxt = true;
            this.metroLabel17.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel17.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel17.Location = new System.Drawing.Point(417, 219);
            this.metroLabel17.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.metroLabel17.Name = "metroLabel17";
            this.tableLayoutPanel1.SetRowSpan(this.metroLabel17, 3);
            this.metroLabel17.Size = new System.Drawing.Size(224, 123);
            this.metroLabel17.TabIndex = 22;
            this.metroLabel17.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // isstack
            // 
            this.isstack.AutoSize = true;
            this.isstack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isstack.Enabled = false;
            this.isstack.ForeColor = System.Drawing.Color.White;
            this.isstack.Location = new System.Drawing.Point(417, 54);
            this.isstack.Name = "isstack";
            this.isstack.Size = new System.Drawing.Size(109, 45);
            this.isstack.TabIndex = 18;
            this.isstack.Text = "管理库存";
            this.isstack.UseCustomBackColor = true;
            this.isstack.UseCustomForeColor = true;
            this.isstack.UseSelectable = true;
            // 
            // metroLabel14
            // 
            this.metroLabel14.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel14.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel14.FontSize = 12;
            this.metroLabel14.ForeColor = System.Drawing.Color.White;
            this.metroLabel14.IsBold = false;
            this.metroLabel14.IsThemeTxt = true;
            this.metroLabel14.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel14.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel14.Location = new System.Drawing.Point(325, 102);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(86, 51);
            this.metroLabel14.TabIndex = 19;
            this.metroLabel14.Text = "口味：";
            this.metroLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel14.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.FontSize = 12;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx1.Location = new System.Drawing.Point(3, 408);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(86, 51);
            this.labelEx1.TabIndex = 42;
            this.labelEx1.Text = "会员价3:";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // vipprice2
            // 
            this.vipprice2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.vipprice2, 2);
            this.vipprice2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipprice2.FontSize = 12;
            this.vipprice2.ForeColor = System.Drawing.Color.White;
            this.vipprice2.IsBold = false;
            this.vipprice2.IsThemeTxt = true;
            this.vipprice2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.vipprice2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.vipprice2.Location = new System.Drawing.Point(95, 372);
            this.vipprice2.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.vipprice2.Name = "vipprice2";
            this.vipprice2.Size = new System.Drawing.Size(224, 21);
            this.vipprice2.TabIndex = 32;
            this.vipprice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vipprice2.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // vipPrice3
            // 
            this.vipPrice3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.vipPrice3, 2);
            this.vipPrice3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vipPrice3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice3.FontSize = 12;
            this.vipPrice3.ForeColor = System.Drawing.Color.White;
            this.vipPrice3.IsBold = false;
            this.vipPrice3.IsThemeTxt = true;
            this.vipPrice3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice3.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.vipPrice3.Location = new System.Drawing.Point(95, 423);
            this.vipPrice3.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.vipPrice3.Name = "vipPrice3";
            this.vipPrice3.Size = new System.Drawing.Size(224, 21);
            this.vipPrice3.TabIndex = 44;
            this.vipPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vipPrice3.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labPLU
            // 
            this.labPLU.BackColor = System.Drawing.Color.Transparent;
            this.labPLU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPLU.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labPLU.FontSize = 12;
            this.labPLU.ForeColor = System.Drawing.Color.White;
            this.labPLU.IsBold = false;
            this.labPLU.IsThemeTxt = true;
            this.labPLU.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labPLU.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labPLU.Location = new System.Drawing.Point(325, 408);
            this.labPLU.Name = "labPLU";
            this.labPLU.Size = new System.Drawing.Size(86, 51);
            this.labPLU.TabIndex = 39;
            this.labPLU.Text = "PLU：";
            this.labPLU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPLU.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.labPLU.Visible = false;
            // 
            // pnlPLU
            // 
            this.pnlPLU.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlPLU, 2);
            this.pnlPLU.Controls.Add(this.txtPLU);
            this.pnlPLU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPLU.HorizontalScrollbarBarColor = true;
            this.pnlPLU.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlPLU.HorizontalScrollbarSize = 10;
            this.pnlPLU.Location = new System.Drawing.Point(417, 411);
            this.pnlPLU.Name = "pnlPLU";
            this.pnlPLU.Size = new System.Drawing.Size(224, 45);
            this.pnlPLU.TabIndex = 41;
            this.pnlPLU.UseCustomBackColor = true;
            this.pnlPLU.VerticalScrollbarBarColor = true;
            this.pnlPLU.VerticalScrollbarHighlightOnWheel = false;
            this.pnlPLU.VerticalScrollbarSize = 10;
            // 
            // txtPLU
            // 
            this.txtPLU.BackColor = System.Drawing.Color.Transparent;
            this.txtPLU.ConerRadius = 15;
            this.txtPLU.DecimalPlaces = 2;
            this.txtPLU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPLU.Enabled = false;
            this.txtPLU.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtPLU.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPLU.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtPLU.IconText = null;
            this.txtPLU.IsAllowShowRect = true;
            this.txtPLU.IsNegatice = false;
            this.txtPLU.IsRadius = true;
            this.txtPLU.IsShowIcon = false;
            this.txtPLU.IsShowRect = true;
            this.txtPLU.IsThemeTxt = true;
            this.txtPLU.Location = new System.Drawing.Point(0, 0);
            this.txtPLU.MaxLength = 4;
            this.txtPLU.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPLU.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPLU.Name = "txtPLU";
            this.txtPLU.Padding = new System.Windows.Forms.Padding(5);
            this.txtPLU.PasswordChar = '\0';
            this.txtPLU.PromptColor = System.Drawing.Color.Gray;
            this.txtPLU.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPLU.PromptText = "";
            this.txtPLU.ReadOnly = false;
            this.txtPLU.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtPLU.RectWidth = 1;
            this.txtPLU.SelectionStart = 0;
            this.txtPLU.Size = new System.Drawing.Size(224, 45);
            this.txtPLU.TabIndex = 2;
            this.txtPLU.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtPLU.TxtContent = "";
            this.txtPLU.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtPLU.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPLU.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            this.txtPLU.Visible = false;
            // 
            // metroLabel11
            // 
            this.metroLabel11.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroLabel11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel11.FontSize = 12;
            this.metroLabel11.ForeColor = System.Drawing.Color.White;
            this.metroLabel11.IsBold = false;
            this.metroLabel11.IsThemeTxt = true;
            this.metroLabel11.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel11.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel11.Location = new System.Drawing.Point(325, 459);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(86, 51);
            this.metroLabel11.TabIndex = 11;
            this.metroLabel11.Text = "状态:";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel11.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // goodsStatus
            // 
            this.goodsStatus.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.goodsStatus, 2);
            this.goodsStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.goodsStatus.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.goodsStatus.FontSize = 12;
            this.goodsStatus.ForeColor = System.Drawing.Color.White;
            this.goodsStatus.IsBold = false;
            this.goodsStatus.IsThemeTxt = true;
            this.goodsStatus.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.goodsStatus.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.goodsStatus.Location = new System.Drawing.Point(417, 474);
            this.goodsStatus.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.goodsStatus.Name = "goodsStatus";
            this.goodsStatus.Size = new System.Drawing.Size(224, 21);
            this.goodsStatus.TabIndex = 26;
            this.goodsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.goodsStatus.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // lblVipPrice4
            // 
            this.lblVipPrice4.BackColor = System.Drawing.Color.Transparent;
            this.lblVipPrice4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVipPrice4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVipPrice4.FontSize = 12;
            this.lblVipPrice4.ForeColor = System.Drawing.Color.White;
            this.lblVipPrice4.IsBold = false;
            this.lblVipPrice4.IsThemeTxt = true;
            this.lblVipPrice4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVipPrice4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblVipPrice4.Location = new System.Drawing.Point(3, 459);
            this.lblVipPrice4.Name = "lblVipPrice4";
            this.lblVipPrice4.Size = new System.Drawing.Size(86, 51);
            this.lblVipPrice4.TabIndex = 45;
            this.lblVipPrice4.Text = "会员价4:";
            this.lblVipPrice4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVipPrice4.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // vipPrice5
            // 
            this.vipPrice5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.vipPrice5, 2);
            this.vipPrice5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vipPrice5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice5.FontSize = 12;
            this.vipPrice5.ForeColor = System.Drawing.Color.White;
            this.vipPrice5.IsBold = false;
            this.vipPrice5.IsThemeTxt = true;
            this.vipPrice5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice5.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.vipPrice5.Location = new System.Drawing.Point(95, 525);
            this.vipPrice5.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.vipPrice5.Name = "vipPrice5";
            this.vipPrice5.Size = new System.Drawing.Size(224, 28);
            this.vipPrice5.TabIndex = 48;
            this.vipPrice5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vipPrice5.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // vipPrice4
            // 
            this.vipPrice4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.vipPrice4, 2);
            this.vipPrice4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vipPrice4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice4.FontSize = 12;
            this.vipPrice4.ForeColor = System.Drawing.Color.White;
            this.vipPrice4.IsBold = false;
            this.vipPrice4.IsThemeTxt = true;
            this.vipPrice4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPrice4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.vipPrice4.Location = new System.Drawing.Point(95, 474);
            this.vipPrice4.Margin = new System.Windows.Forms.Padding(3, 15, 3, 15);
            this.vipPrice4.Name = "vipPrice4";
            this.vipPrice4.Size = new System.Drawing.Size(224, 21);
            this.vipPrice4.TabIndex = 47;
            this.vipPrice4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vipPrice4.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // NewGoodsProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 698);
            this.Name = "NewGoodsProperty";
            this.ShowInTaskbar = false;
            this.Text = "NewGoodsProperty";
            this.Load += new System.EventHandler(this.NewGoodsProperty_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewGoodsProperty_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlToWeigh.ResumeLayout(false);
            this.pnlToWeigh.PerformLayout();
            this.pnlPLU.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.Controls.LabelEx metroLabel1;
        private belbebex.pos.ui.Controls.LabelEx metroLabel2;
        private belbebex.pos.ui.Controls.LabelEx goodCode;
        private belbebex.pos.ui.Controls.LabelEx unitname;
        private belbebex.pos.ui.Controls.LabelEx metroLabel4;
        private belbebex.pos.ui.Controls.LabelEx Smallname;
        private belbebex.pos.ui.Controls.LabelEx metroLabel6;
        private belbebex.pos.ui.Controls.LabelEx goodsname;
        private belbebex.pos.ui.Controls.LabelEx metroLabel7;
        private belbebex.pos.ui.Controls.LabelEx mnemonic;
        private belbebex.pos.ui.Controls.LabelEx metroLabel8;
        private belbebex.pos.ui.Controls.LabelEx GoodPrice;
        private belbebex.pos.ui.Controls.LabelEx metroLabel9;
        private belbebex.pos.ui.Controls.LabelEx metroLabel10;
        private belbebex.pos.ui.Controls.LabelEx vipPrice1;
        private belbebex.pos.ui.Controls.LabelEx vipprice2;
        private belbebex.pos.ui.Controls.LabelEx metroLabel12;
        private belbebex.ui.metro.Controls.MetroCheckBox isTuijian;
        private belbebex.ui.metro.Controls.MetroCheckBox isNew;
        private belbebex.pos.ui.Controls.LabelEx metroLabel13;
        private belbebex.ui.metro.Controls.MetroCheckBox istakeOut;
        private belbebex.pos.ui.Controls.LabelEx metroLabel15;
        private belbebex.pos.ui.Controls.LabelEx metroLabel17;
        private belbebex.ui.metro.Controls.MetroCheckBox isstack;
        private belbebex.pos.ui.Controls.LabelEx metroLabel14;
        private belbebex.pos.ui.Controls.LabelEx labToWeigh;
        private belbebex.ui.metro.Controls.MetroPanel pnlToWeigh;
        private belbebex.ui.metro.Controls.MetroCheckBox cBoxToWeighNo;
        private belbebex.ui.metro.Controls.MetroCheckBox cBoxToWeighYes;
        private belbebex.pos.ui.Controls.LabelEx labPLU;
        private System.Windows.Forms.RichTextBox richTBFlavor;
        private belbebex.pos.ui.Controls.LabelEx metroLabel11;
        private belbebex.pos.ui.Controls.LabelEx goodsStatus;
        private belbebex.ui.metro.Controls.MetroPanel pnlPLU;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPLU;
        private belbebex.pos.ui.Controls.LabelEx labelEx1;
        private belbebex.pos.ui.Controls.LabelEx vipPrice3;
        private belbebex.pos.ui.Controls.LabelEx lblVipPrice4;
        private belbebex.pos.ui.Controls.LabelEx lblVipPrice5;
        private belbebex.pos.ui.Controls.LabelEx vipPrice5;
        private belbebex.pos.ui.Controls.LabelEx vipPrice4;
    }
}
