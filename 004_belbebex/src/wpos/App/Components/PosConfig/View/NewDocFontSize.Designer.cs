namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class NewDocFontSize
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnNumberNoSum = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnNumberSum = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.PrintAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.PrintSingle = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labSpecSize = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labDetailSize = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labHeadSize = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroButton8 = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroButton6 = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroButton2 = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroButton1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroButton7 = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroButton3 = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // btnNumberNoSum
            // 
            this.btnNumberNoSum.BackColor = System.Drawing.Color.Transparent;
            this.btnNumberNoSum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNumberNoSum.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNumberNoSum.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNumberNoSum.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnNumberNoSum.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNumberNoSum.BtnText = "数量不汇总（多行）";
            this.btnNumberNoSum.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnNumberNoSum.ConerRadius = 10;
            this.btnNumberNoSum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNumberNoSum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnNumberNoSum.ImgBtn_TransFillColor = true;
            this.btnNumberNoSum.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNumberNoSum.IsAllowCheckd = true;
            this.btnNumberNoSum.IsChecked = false;
            this.btnNumberNoSum.IsChecked_Tips = false;
            this.btnNumberNoSum.IsClickCancel = false;
            this.btnNumberNoSum.IsRadius = false;
            this.btnNumberNoSum.IsShowRect = false;
            this.btnNumberNoSum.IsShowTips = false;
            this.btnNumberNoSum.IsThemeButton = true;
            this.btnNumberNoSum.Location = new System.Drawing.Point(246, 287);
            this.btnNumberNoSum.Name = "btnNumberNoSum";
            this.btnNumberNoSum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNumberNoSum.RectWidth = 1;
            this.btnNumberNoSum.Size = new System.Drawing.Size(154, 35);
            this.btnNumberNoSum.TabIndex = 67;
            this.btnNumberNoSum.TabStop = false;
            this.btnNumberNoSum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.btnNumberNoSum.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNumberNoSum.TipsForeColor = System.Drawing.Color.White;
            this.btnNumberNoSum.TipsText = "";
            // 
            // btnNumberSum
            // 
            this.btnNumberSum.BackColor = System.Drawing.Color.Transparent;
            this.btnNumberSum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNumberSum.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNumberSum.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNumberSum.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnNumberSum.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNumberSum.BtnText = "数量汇总（单行）";
            this.btnNumberSum.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnNumberSum.ConerRadius = 10;
            this.btnNumberSum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNumberSum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnNumberSum.ImgBtn_TransFillColor = true;
            this.btnNumberSum.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNumberSum.IsAllowCheckd = true;
            this.btnNumberSum.IsChecked = false;
            this.btnNumberSum.IsChecked_Tips = false;
            this.btnNumberSum.IsClickCancel = false;
            this.btnNumberSum.IsRadius = false;
            this.btnNumberSum.IsShowRect = false;
            this.btnNumberSum.IsShowTips = false;
            this.btnNumberSum.IsThemeButton = true;
            this.btnNumberSum.Location = new System.Drawing.Point(52, 287);
            this.btnNumberSum.Name = "btnNumberSum";
            this.btnNumberSum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNumberSum.RectWidth = 1;
            this.btnNumberSum.Size = new System.Drawing.Size(145, 35);
            this.btnNumberSum.TabIndex = 66;
            this.btnNumberSum.TabStop = false;
            this.btnNumberSum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.btnNumberSum.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNumberSum.TipsForeColor = System.Drawing.Color.White;
            this.btnNumberSum.TipsText = "";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.IsThemeTxt = true;
            this.metroLabel6.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel6.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel6.Location = new System.Drawing.Point(26, 244);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(207, 25);
            this.metroLabel6.TabIndex = 65;
            this.metroLabel6.Text = "同商品多数量厨打方式:";
            this.metroLabel6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // PrintAll
            // 
            this.PrintAll.BackColor = System.Drawing.Color.Transparent;
            this.PrintAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PrintAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.PrintAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PrintAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.PrintAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.PrintAll.BtnText = "整单打印";
            this.PrintAll.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.PrintAll.ConerRadius = 10;
            this.PrintAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PrintAll.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.PrintAll.ImgBtn_TransFillColor = true;
            this.PrintAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PrintAll.IsAllowCheckd = true;
            this.PrintAll.IsChecked = false;
            this.PrintAll.IsChecked_Tips = false;
            this.PrintAll.IsClickCancel = false;
            this.PrintAll.IsRadius = false;
            this.PrintAll.IsShowRect = false;
            this.PrintAll.IsShowTips = false;
            this.PrintAll.IsThemeButton = true;
            this.PrintAll.Location = new System.Drawing.Point(269, 163);
            this.PrintAll.Name = "PrintAll";
            this.PrintAll.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.PrintAll.RectWidth = 1;
            this.PrintAll.Size = new System.Drawing.Size(104, 35);
            this.PrintAll.TabIndex = 61;
            this.PrintAll.TabStop = false;
            this.PrintAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.PrintAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.PrintAll.TipsForeColor = System.Drawing.Color.White;
            this.PrintAll.TipsText = "";
            // 
            // PrintSingle
            // 
            this.PrintSingle.BackColor = System.Drawing.Color.Transparent;
            this.PrintSingle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PrintSingle.BtnBackColor = System.Drawing.Color.Transparent;
            this.PrintSingle.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PrintSingle.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.PrintSingle.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.PrintSingle.BtnText = "单品打印";
            this.PrintSingle.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.PrintSingle.ConerRadius = 10;
            this.PrintSingle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PrintSingle.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.PrintSingle.ImgBtn_TransFillColor = true;
            this.PrintSingle.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PrintSingle.IsAllowCheckd = true;
            this.PrintSingle.IsChecked = false;
            this.PrintSingle.IsChecked_Tips = false;
            this.PrintSingle.IsClickCancel = false;
            this.PrintSingle.IsRadius = false;
            this.PrintSingle.IsShowRect = false;
            this.PrintSingle.IsShowTips = false;
            this.PrintSingle.IsThemeButton = true;
            this.PrintSingle.Location = new System.Drawing.Point(138, 163);
            this.PrintSingle.Name = "PrintSingle";
            this.PrintSingle.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.PrintSingle.RectWidth = 1;
            this.PrintSingle.Size = new System.Drawing.Size(104, 35);
            this.PrintSingle.TabIndex = 60;
            this.PrintSingle.TabStop = false;
            this.PrintSingle.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.PrintSingle.TipsBackColor = System.Drawing.Color.Transparent;
            this.PrintSingle.TipsForeColor = System.Drawing.Color.White;
            this.PrintSingle.TipsText = "";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.IsThemeTxt = true;
            this.metroLabel5.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel5.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel5.Location = new System.Drawing.Point(22, 167);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(93, 25);
            this.metroLabel5.TabIndex = 59;
            this.metroLabel5.Text = "打印类型:";
            this.metroLabel5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // labSpecSize
            // 
            this.labSpecSize.BackColor = System.Drawing.Color.Transparent;
            this.labSpecSize.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labSpecSize.ForeColor = System.Drawing.Color.White;
            this.labSpecSize.IsThemeTxt = true;
            this.labSpecSize.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labSpecSize.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labSpecSize.Location = new System.Drawing.Point(236, 106);
            this.labSpecSize.Name = "labSpecSize";
            this.labSpecSize.Size = new System.Drawing.Size(106, 24);
            this.labSpecSize.TabIndex = 51;
            this.labSpecSize.Text = "0";
            this.labSpecSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labSpecSize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // labDetailSize
            // 
            this.labDetailSize.BackColor = System.Drawing.Color.Transparent;
            this.labDetailSize.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labDetailSize.ForeColor = System.Drawing.Color.White;
            this.labDetailSize.IsThemeTxt = true;
            this.labDetailSize.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labDetailSize.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labDetailSize.Location = new System.Drawing.Point(236, 64);
            this.labDetailSize.Name = "labDetailSize";
            this.labDetailSize.Size = new System.Drawing.Size(106, 24);
            this.labDetailSize.TabIndex = 50;
            this.labDetailSize.Text = "0";
            this.labDetailSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDetailSize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // labHeadSize
            // 
            this.labHeadSize.BackColor = System.Drawing.Color.Transparent;
            this.labHeadSize.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.labHeadSize.ForeColor = System.Drawing.Color.White;
            this.labHeadSize.IsThemeTxt = true;
            this.labHeadSize.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.labHeadSize.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labHeadSize.Location = new System.Drawing.Point(236, 21);
            this.labHeadSize.Name = "labHeadSize";
            this.labHeadSize.Size = new System.Drawing.Size(106, 24);
            this.labHeadSize.TabIndex = 49;
            this.labHeadSize.Text = "0";
            this.labHeadSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labHeadSize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // metroButton8
            // 
            this.metroButton8.BackColor = System.Drawing.Color.Transparent;
            this.metroButton8.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton8.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton8.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.metroButton8.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.metroButton8.BtnText = "十";
            this.metroButton8.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.metroButton8.ConerRadius = 10;
            this.metroButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton8.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.metroButton8.ImgBtn_TransFillColor = true;
            this.metroButton8.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton8.IsAllowCheckd = false;
            this.metroButton8.IsChecked = false;
            this.metroButton8.IsChecked_Tips = false;
            this.metroButton8.IsClickCancel = true;
            this.metroButton8.IsRadius = false;
            this.metroButton8.IsShowRect = false;
            this.metroButton8.IsShowTips = false;
            this.metroButton8.IsThemeButton = true;
            this.metroButton8.Location = new System.Drawing.Point(348, 104);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.metroButton8.RectWidth = 1;
            this.metroButton8.Size = new System.Drawing.Size(30, 30);
            this.metroButton8.TabIndex = 48;
            this.metroButton8.TabStop = false;
            this.metroButton8.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.metroButton8.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton8.TipsForeColor = System.Drawing.Color.White;
            this.metroButton8.TipsText = "";
            this.metroButton8.BtnClick += new System.EventHandler(this.metroButton8_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.Transparent;
            this.metroButton6.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton6.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton6.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.metroButton6.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.metroButton6.BtnText = "十";
            this.metroButton6.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.metroButton6.ConerRadius = 10;
            this.metroButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton6.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.metroButton6.ImgBtn_TransFillColor = true;
            this.metroButton6.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton6.IsAllowCheckd = false;
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsChecked_Tips = false;
            this.metroButton6.IsClickCancel = true;
            this.metroButton6.IsRadius = false;
            this.metroButton6.IsShowRect = false;
            this.metroButton6.IsShowTips = false;
            this.metroButton6.IsThemeButton = true;
            this.metroButton6.Location = new System.Drawing.Point(348, 62);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.metroButton6.RectWidth = 1;
            this.metroButton6.Size = new System.Drawing.Size(30, 30);
            this.metroButton6.TabIndex = 47;
            this.metroButton6.TabStop = false;
            this.metroButton6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.metroButton6.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton6.TipsForeColor = System.Drawing.Color.White;
            this.metroButton6.TipsText = "";
            this.metroButton6.BtnClick += new System.EventHandler(this.metroButton6_Click);
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton2.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.metroButton2.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.metroButton2.BtnText = "—";
            this.metroButton2.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.metroButton2.ConerRadius = 10;
            this.metroButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.metroButton2.ImgBtn_TransFillColor = true;
            this.metroButton2.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton2.IsAllowCheckd = false;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsChecked_Tips = false;
            this.metroButton2.IsClickCancel = true;
            this.metroButton2.IsRadius = false;
            this.metroButton2.IsShowRect = false;
            this.metroButton2.IsShowTips = false;
            this.metroButton2.IsThemeButton = true;
            this.metroButton2.Location = new System.Drawing.Point(196, 104);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.metroButton2.RectWidth = 1;
            this.metroButton2.Size = new System.Drawing.Size(30, 30);
            this.metroButton2.TabIndex = 46;
            this.metroButton2.TabStop = false;
            this.metroButton2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.metroButton2.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton2.TipsForeColor = System.Drawing.Color.White;
            this.metroButton2.TipsText = "";
            this.metroButton2.BtnClick += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.Transparent;
            this.metroButton1.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton1.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.metroButton1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.metroButton1.BtnText = "—";
            this.metroButton1.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.metroButton1.ConerRadius = 10;
            this.metroButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.metroButton1.ImgBtn_TransFillColor = true;
            this.metroButton1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton1.IsAllowCheckd = false;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsChecked_Tips = false;
            this.metroButton1.IsClickCancel = true;
            this.metroButton1.IsRadius = false;
            this.metroButton1.IsShowRect = false;
            this.metroButton1.IsShowTips = false;
            this.metroButton1.IsThemeButton = true;
            this.metroButton1.Location = new System.Drawing.Point(196, 62);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.metroButton1.RectWidth = 1;
            this.metroButton1.Size = new System.Drawing.Size(30, 30);
            this.metroButton1.TabIndex = 45;
            this.metroButton1.TabStop = false;
            this.metroButton1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.metroButton1.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton1.TipsForeColor = System.Drawing.Color.White;
            this.metroButton1.TipsText = "";
            this.metroButton1.BtnClick += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroButton7
            // 
            this.metroButton7.BackColor = System.Drawing.Color.Transparent;
            this.metroButton7.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton7.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton7.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.metroButton7.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.metroButton7.BtnText = "十";
            this.metroButton7.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.metroButton7.ConerRadius = 10;
            this.metroButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton7.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.metroButton7.ImgBtn_TransFillColor = true;
            this.metroButton7.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton7.IsAllowCheckd = false;
            this.metroButton7.IsChecked = false;
            this.metroButton7.IsChecked_Tips = false;
            this.metroButton7.IsClickCancel = true;
            this.metroButton7.IsRadius = false;
            this.metroButton7.IsShowRect = false;
            this.metroButton7.IsShowTips = false;
            this.metroButton7.IsThemeButton = true;
            this.metroButton7.Location = new System.Drawing.Point(348, 19);
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.metroButton7.RectWidth = 1;
            this.metroButton7.Size = new System.Drawing.Size(30, 30);
            this.metroButton7.TabIndex = 44;
            this.metroButton7.TabStop = false;
            this.metroButton7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.metroButton7.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton7.TipsForeColor = System.Drawing.Color.White;
            this.metroButton7.TipsText = "";
            this.metroButton7.BtnClick += new System.EventHandler(this.metroButton7_Click);
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.Transparent;
            this.metroButton3.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton3.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton3.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.metroButton3.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.metroButton3.BtnText = "—";
            this.metroButton3.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.metroButton3.ConerRadius = 10;
            this.metroButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.metroButton3.ImgBtn_TransFillColor = true;
            this.metroButton3.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton3.IsAllowCheckd = false;
            this.metroButton3.IsChecked = false;
            this.metroButton3.IsChecked_Tips = false;
            this.metroButton3.IsClickCancel = true;
            this.metroButton3.IsRadius = false;
            this.metroButton3.IsShowRect = false;
            this.metroButton3.IsShowTips = false;
            this.metroButton3.IsThemeButton = true;
            this.metroButton3.Location = new System.Drawing.Point(196, 19);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.metroButton3.RectWidth = 1;
            this.metroButton3.Size = new System.Drawing.Size(30, 30);
            this.metroButton3.TabIndex = 43;
            this.metroButton3.TabStop = false;
            this.metroButton3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            this.metroButton3.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton3.TipsForeColor = System.Drawing.Color.White;
            this.metroButton3.TipsText = "";
            this.metroButton3.BtnClick += new System.EventHandler(this.metroButton3_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.IsThemeTxt = true;
            this.metroLabel3.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel3.Location = new System.Drawing.Point(22, 106);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(164, 25);
            this.metroLabel3.TabIndex = 42;
            this.metroLabel3.Text = "商品口味字体大小";
            this.metroLabel3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel2.Location = new System.Drawing.Point(22, 65);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(164, 25);
            this.metroLabel2.TabIndex = 41;
            this.metroLabel2.Text = "商品明细字体大小";
            this.metroLabel2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.IsThemeTxt = true;
            this.metroLabel4.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.metroLabel4.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel4.Location = new System.Drawing.Point(22, 21);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(145, 25);
            this.metroLabel4.TabIndex = 40;
            this.metroLabel4.Text = "账单头字体大小";
            this.metroLabel4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.DEFAULT;
            // 
            // NewDocFontSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnNumberNoSum);
            this.Controls.Add(this.btnNumberSum);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.PrintAll);
            this.Controls.Add(this.PrintSingle);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.labSpecSize);
            this.Controls.Add(this.labDetailSize);
            this.Controls.Add(this.labHeadSize);
            this.Controls.Add(this.metroButton8);
            this.Controls.Add(this.metroButton6);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.metroButton7);
            this.Controls.Add(this.metroButton3);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel4);
            this.Name = "NewDocFontSize";
            this.Size = new System.Drawing.Size(412, 409);
            this.Tag = "s";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public belbebex.pos.ui.UserControls.BtnEx metroButton8;
        public belbebex.pos.ui.UserControls.BtnEx metroButton6;
        public belbebex.pos.ui.UserControls.BtnEx metroButton2;
        public belbebex.pos.ui.UserControls.BtnEx metroButton1;
        public belbebex.pos.ui.UserControls.BtnEx metroButton7;
        public belbebex.pos.ui.UserControls.BtnEx metroButton3;
        public belbebex.pos.ui.Controls.LabelEx metroLabel3;
        public belbebex.pos.ui.Controls.LabelEx metroLabel2;
        public belbebex.pos.ui.Controls.LabelEx metroLabel4;
        public belbebex.pos.ui.Controls.LabelEx labHeadSize;
        public belbebex.pos.ui.Controls.LabelEx labSpecSize;
        public belbebex.pos.ui.Controls.LabelEx labDetailSize;
        public belbebex.pos.ui.Controls.LabelEx metroLabel5;
        public belbebex.pos.ui.UserControls.BtnEx PrintAll;
        public belbebex.pos.ui.UserControls.BtnEx PrintSingle;
        public belbebex.pos.ui.UserControls.BtnEx btnNumberNoSum;
        public belbebex.pos.ui.UserControls.BtnEx btnNumberSum;
        public belbebex.pos.ui.Controls.LabelEx metroLabel6;
    }
}
