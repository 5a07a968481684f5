using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.POS.PosTrade
{
    partial class FrmNewChangePrice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewChangePrice));
            this.btnClassificationDisabled = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnClassificationEnabled = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAllDisable = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAllEnable = new belbebex.pos.ui.UserControls.BtnEx();
            this.btn_Save = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtLookUp = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlbigCls = new System.Windows.Forms.Panel();
            this.pBig = new System.Windows.Forms.Panel();
            this.btnBigD = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBigU = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlSmallCls = new System.Windows.Forms.Panel();
            this.pSmall = new System.Windows.Forms.Panel();
            this.btnSmallD = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSmallU = new belbebex.pos.ui.UserControls.BtnEx();
            this.grid = new belbebex.pos.ui.Controls.MetroGrid();
            this.numtag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goods_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsNameAndNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.change_price = new System.Windows.Forms.DataGridViewButtonColumn();
            this.is_show = new System.Windows.Forms.DataGridViewButtonColumn();
            this.is_frequently_sold = new System.Windows.Forms.DataGridViewButtonColumn();
            this.to_top = new System.Windows.Forms.DataGridViewButtonColumn();
            this.to_pre = new System.Windows.Forms.DataGridViewButtonColumn();
            this.to_next = new System.Windows.Forms.DataGridViewButtonColumn();
            this.to_bottom = new System.Windows.Forms.DataGridViewButtonColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.order_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Plu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnQuickCreate = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCreateCategory = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlbigCls.SuspendLayout();
            this.pnlSmallCls.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.grid )).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnCreateCategory);
            this.pnlTop.Controls.Add(this.btnQuickCreate);
            this.pnlTop.Controls.Add(this.txtLookUp);
            this.pnlTop.Controls.Add(this.btnClassificationDisabled);
            this.pnlTop.Controls.Add(this.btnClassificationEnabled);
            this.pnlTop.Controls.Add(this.btnAllDisable);
            this.pnlTop.Controls.Add(this.btnAllEnable);
            this.pnlTop.Controls.Add(this.btn_Save);
            this.pnlTop.Size = new System.Drawing.Size(939, 70);
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new System.Drawing.Size(939, 640);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.grid);
            this.cbBody.Controls.Add(this.pnlSmallCls);
            this.cbBody.Controls.Add(this.pnlbigCls);
            this.cbBody.Size = new System.Drawing.Size(939, 640);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(939, 0);
            // 
            // cbRight
            // 
            this.cbRight.Location = new System.Drawing.Point(939, 0);
            // 
            // btnClassificationDisabled
            // 
            this.btnClassificationDisabled.Anchor = (( System.Windows.Forms.AnchorStyles )(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )));
            this.btnClassificationDisabled.BackColor = System.Drawing.Color.Transparent;
            this.btnClassificationDisabled.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnClassificationDisabled.BackgroundImage") ));
            this.btnClassificationDisabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClassificationDisabled.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClassificationDisabled.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnClassificationDisabled.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.btnClassificationDisabled.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClassificationDisabled.BtnText = "分类全部禁用";
            this.btnClassificationDisabled.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClassificationDisabled.ConerRadius = 10;
            this.btnClassificationDisabled.CtlName = null;
            this.btnClassificationDisabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassificationDisabled.FillColor = System.Drawing.Color.Transparent;
            this.btnClassificationDisabled.ImgBtn_TransFillColor = true;
            this.btnClassificationDisabled.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClassificationDisabled.IsAllowCheckd = false;
            this.btnClassificationDisabled.IsAllowShowRect = true;
            this.btnClassificationDisabled.IsChecked = false;
            this.btnClassificationDisabled.IsChecked_Tips = false;
            this.btnClassificationDisabled.IsClickCancel = true;
            this.btnClassificationDisabled.IsRadioButton = false;
            this.btnClassificationDisabled.IsRadius = true;
            this.btnClassificationDisabled.IsShowRect = false;
            this.btnClassificationDisabled.IsShowTips = false;
            this.btnClassificationDisabled.IsThemeButton = true;
            this.btnClassificationDisabled.Location = new System.Drawing.Point(549, 5);
            this.btnClassificationDisabled.Name = "btnClassificationDisabled";
            this.btnClassificationDisabled.RadioButtonGroup = "";
            this.btnClassificationDisabled.RectColor = System.Drawing.Color.Transparent;
            this.btnClassificationDisabled.RectWidth = 1;
            this.btnClassificationDisabled.Size = new System.Drawing.Size(87, 60);
            this.btnClassificationDisabled.TabIndex = 38;
            this.btnClassificationDisabled.TabStop = false;
            this.btnClassificationDisabled.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnClassificationDisabled.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClassificationDisabled.TipsForeColor = System.Drawing.Color.White;
            this.btnClassificationDisabled.TipsText = "";
            // 
            // btnClassificationEnabled
            // 
            this.btnClassificationEnabled.Anchor = (( System.Windows.Forms.AnchorStyles )(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )));
            this.btnClassificationEnabled.BackColor = System.Drawing.Color.Transparent;
            this.btnClassificationEnabled.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnClassificationEnabled.BackgroundImage") ));
            this.btnClassificationEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClassificationEnabled.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClassificationEnabled.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnClassificationEnabled.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.btnClassificationEnabled.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClassificationEnabled.BtnText = "分类全部启用";
            this.btnClassificationEnabled.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClassificationEnabled.ConerRadius = 10;
            this.btnClassificationEnabled.CtlName = null;
            this.btnClassificationEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassificationEnabled.FillColor = System.Drawing.Color.Transparent;
            this.btnClassificationEnabled.ImgBtn_TransFillColor = true;
            this.btnClassificationEnabled.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClassificationEnabled.IsAllowCheckd = false;
            this.btnClassificationEnabled.IsAllowShowRect = true;
            this.btnClassificationEnabled.IsChecked = false;
            this.btnClassificationEnabled.IsChecked_Tips = false;
            this.btnClassificationEnabled.IsClickCancel = true;
            this.btnClassificationEnabled.IsRadioButton = false;
            this.btnClassificationEnabled.IsRadius = true;
            this.btnClassificationEnabled.IsShowRect = false;
            this.btnClassificationEnabled.IsShowTips = false;
            this.btnClassificationEnabled.IsThemeButton = true;
            this.btnClassificationEnabled.Location = new System.Drawing.Point(449, 5);
            this.btnClassificationEnabled.Name = "btnClassificationEnabled";
            this.btnClassificationEnabled.RadioButtonGroup = "";
            this.btnClassificationEnabled.RectColor = System.Drawing.Color.Transparent;
            this.btnClassificationEnabled.RectWidth = 1;
            this.btnClassificationEnabled.Size = new System.Drawing.Size(87, 60);
            this.btnClassificationEnabled.TabIndex = 37;
            this.btnClassificationEnabled.TabStop = false;
            this.btnClassificationEnabled.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnClassificationEnabled.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClassificationEnabled.TipsForeColor = System.Drawing.Color.White;
            this.btnClassificationEnabled.TipsText = "";
            // 
            // btnAllDisable
            // 
            this.btnAllDisable.Anchor = (( System.Windows.Forms.AnchorStyles )(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )));
            this.btnAllDisable.BackColor = System.Drawing.Color.Transparent;
            this.btnAllDisable.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnAllDisable.BackgroundImage") ));
            this.btnAllDisable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllDisable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAllDisable.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnAllDisable.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.btnAllDisable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAllDisable.BtnText = "全部禁用";
            this.btnAllDisable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAllDisable.ConerRadius = 10;
            this.btnAllDisable.CtlName = null;
            this.btnAllDisable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllDisable.FillColor = System.Drawing.Color.Transparent;
            this.btnAllDisable.ImgBtn_TransFillColor = true;
            this.btnAllDisable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllDisable.IsAllowCheckd = false;
            this.btnAllDisable.IsAllowShowRect = true;
            this.btnAllDisable.IsChecked = false;
            this.btnAllDisable.IsChecked_Tips = false;
            this.btnAllDisable.IsClickCancel = true;
            this.btnAllDisable.IsRadioButton = false;
            this.btnAllDisable.IsRadius = true;
            this.btnAllDisable.IsShowRect = false;
            this.btnAllDisable.IsShowTips = false;
            this.btnAllDisable.IsThemeButton = true;
            this.btnAllDisable.Location = new System.Drawing.Point(748, 5);
            this.btnAllDisable.Name = "btnAllDisable";
            this.btnAllDisable.RadioButtonGroup = "";
            this.btnAllDisable.RectColor = System.Drawing.Color.Transparent;
            this.btnAllDisable.RectWidth = 1;
            this.btnAllDisable.Size = new System.Drawing.Size(87, 60);
            this.btnAllDisable.TabIndex = 36;
            this.btnAllDisable.TabStop = false;
            this.btnAllDisable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAllDisable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAllDisable.TipsForeColor = System.Drawing.Color.White;
            this.btnAllDisable.TipsText = "";
            // 
            // btnAllEnable
            // 
            this.btnAllEnable.Anchor = (( System.Windows.Forms.AnchorStyles )(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )));
            this.btnAllEnable.BackColor = System.Drawing.Color.Transparent;
            this.btnAllEnable.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnAllEnable.BackgroundImage") ));
            this.btnAllEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllEnable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAllEnable.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnAllEnable.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.btnAllEnable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAllEnable.BtnText = "全部启用";
            this.btnAllEnable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAllEnable.ConerRadius = 10;
            this.btnAllEnable.CtlName = null;
            this.btnAllEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllEnable.FillColor = System.Drawing.Color.Transparent;
            this.btnAllEnable.ImgBtn_TransFillColor = true;
            this.btnAllEnable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllEnable.IsAllowCheckd = false;
            this.btnAllEnable.IsAllowShowRect = true;
            this.btnAllEnable.IsChecked = false;
            this.btnAllEnable.IsChecked_Tips = false;
            this.btnAllEnable.IsClickCancel = true;
            this.btnAllEnable.IsRadioButton = false;
            this.btnAllEnable.IsRadius = true;
            this.btnAllEnable.IsShowRect = false;
            this.btnAllEnable.IsShowTips = false;
            this.btnAllEnable.IsThemeButton = true;
            this.btnAllEnable.Location = new System.Drawing.Point(650, 5);
            this.btnAllEnable.Name = "btnAllEnable";
            this.btnAllEnable.RadioButtonGroup = "";
            this.btnAllEnable.RectColor = System.Drawing.Color.Transparent;
            this.btnAllEnable.RectWidth = 1;
            this.btnAllEnable.Size = new System.Drawing.Size(87, 60);
            this.btnAllEnable.TabIndex = 35;
            this.btnAllEnable.TabStop = false;
            this.btnAllEnable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAllEnable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAllEnable.TipsForeColor = System.Drawing.Color.White;
            this.btnAllEnable.TipsText = "";
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = (( System.Windows.Forms.AnchorStyles )(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )));
            this.btn_Save.BackColor = System.Drawing.Color.Transparent;
            this.btn_Save.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btn_Save.BackgroundImage") ));
            this.btn_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Save.BtnBackColor = System.Drawing.Color.Transparent;
            this.btn_Save.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btn_Save.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.btn_Save.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btn_Save.BtnText = "保存";
            this.btn_Save.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btn_Save.ConerRadius = 10;
            this.btn_Save.CtlName = null;
            this.btn_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Save.FillColor = System.Drawing.Color.Transparent;
            this.btn_Save.ImgBtn_TransFillColor = true;
            this.btn_Save.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Save.IsAllowCheckd = false;
            this.btn_Save.IsAllowShowRect = true;
            this.btn_Save.IsChecked = false;
            this.btn_Save.IsChecked_Tips = false;
            this.btn_Save.IsClickCancel = true;
            this.btn_Save.IsRadioButton = false;
            this.btn_Save.IsRadius = true;
            this.btn_Save.IsShowRect = false;
            this.btn_Save.IsShowTips = false;
            this.btn_Save.IsThemeButton = true;
            this.btn_Save.Location = new System.Drawing.Point(847, 5);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.RadioButtonGroup = "";
            this.btn_Save.RectColor = System.Drawing.Color.Transparent;
            this.btn_Save.RectWidth = 1;
            this.btn_Save.Size = new System.Drawing.Size(87, 60);
            this.btn_Save.TabIndex = 34;
            this.btn_Save.TabStop = false;
            this.btn_Save.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btn_Save.TipsBackColor = System.Drawing.Color.Transparent;
            this.btn_Save.TipsForeColor = System.Drawing.Color.White;
            this.btn_Save.TipsText = "";
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.Transparent;
            this.txtLookUp.ConerRadius = 10;
            this.txtLookUp.DecimalPlaces = 2;
            this.txtLookUp.FillColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 51 ) ) ) ), ( ( int )( ( ( byte )( 61 ) ) ) ), ( ( int )( ( ( byte )( 75 ) ) ) ));
            this.txtLookUp.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtLookUp.IconForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.txtLookUp.IconText = "查询";
            this.txtLookUp.IsAllowShowRect = true;
            this.txtLookUp.IsNegatice = false;
            this.txtLookUp.IsRadius = true;
            this.txtLookUp.IsShowIcon = false;
            this.txtLookUp.IsShowRect = true;
            this.txtLookUp.IsThemeTxt = true;
            this.txtLookUp.Location = new System.Drawing.Point(3, 16);
            this.txtLookUp.MaxLength = 32767;
            this.txtLookUp.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.Padding = new System.Windows.Forms.Padding(5);
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptColor = System.Drawing.Color.Gray;
            this.txtLookUp.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtLookUp.PromptText = "商品条码/店内码";
            this.txtLookUp.ReadOnly = false;
            this.txtLookUp.RectColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 68 ) ) ) ), ( ( int )( ( ( byte )( 80 ) ) ) ), ( ( int )( ( ( byte )( 95 ) ) ) ));
            this.txtLookUp.RectWidth = 1;
            this.txtLookUp.SelectionStart = 0;
            this.txtLookUp.Size = new System.Drawing.Size(210, 40);
            this.txtLookUp.TabIndex = 0;
            this.txtLookUp.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtLookUp.TxtContent = "";
            this.txtLookUp.TxtFillColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 61 ) ) ) ), ( ( int )( ( ( byte )( 67 ) ) ) ), ( ( int )( ( ( byte )( 71 ) ) ) ));
            this.txtLookUp.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLookUp.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // pnlbigCls
            // 
            this.pnlbigCls.BackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 100 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ));
            this.pnlbigCls.Controls.Add(this.pBig);
            this.pnlbigCls.Controls.Add(this.btnBigD);
            this.pnlbigCls.Controls.Add(this.btnBigU);
            this.pnlbigCls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlbigCls.Location = new System.Drawing.Point(0, 0);
            this.pnlbigCls.Name = "pnlbigCls";
            this.pnlbigCls.Size = new System.Drawing.Size(939, 75);
            this.pnlbigCls.TabIndex = 32;
            // 
            // pBig
            // 
            this.pBig.BackColor = System.Drawing.Color.Transparent;
            this.pBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBig.Location = new System.Drawing.Point(60, 0);
            this.pBig.Name = "pBig";
            this.pBig.Size = new System.Drawing.Size(819, 75);
            this.pBig.TabIndex = 26;
            // 
            // btnBigD
            // 
            this.btnBigD.BackColor = System.Drawing.Color.Transparent;
            this.btnBigD.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnBigD.BackgroundImage") ));
            this.btnBigD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigD.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBigD.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnBigD.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 192 ) ) ) ), ( ( int )( ( ( byte )( 188 ) ) ) ));
            this.btnBigD.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PageNext_Big;
            this.btnBigD.BtnText = "";
            this.btnBigD.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBigD.ConerRadius = 10;
            this.btnBigD.CtlName = null;
            this.btnBigD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigD.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBigD.FillColor = System.Drawing.Color.Transparent;
            this.btnBigD.ImgBtn_TransFillColor = true;
            this.btnBigD.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigD.IsAllowCheckd = false;
            this.btnBigD.IsAllowShowRect = true;
            this.btnBigD.IsChecked = false;
            this.btnBigD.IsChecked_Tips = false;
            this.btnBigD.IsClickCancel = true;
            this.btnBigD.IsRadioButton = false;
            this.btnBigD.IsRadius = false;
            this.btnBigD.IsShowRect = false;
            this.btnBigD.IsShowTips = false;
            this.btnBigD.IsThemeButton = true;
            this.btnBigD.Location = new System.Drawing.Point(879, 0);
            this.btnBigD.Name = "btnBigD";
            this.btnBigD.RadioButtonGroup = "";
            this.btnBigD.RectColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 203 ) ) ) ));
            this.btnBigD.RectWidth = 1;
            this.btnBigD.Size = new System.Drawing.Size(60, 75);
            this.btnBigD.TabIndex = 28;
            this.btnBigD.TabStop = false;
            this.btnBigD.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBigD.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBigD.TipsForeColor = System.Drawing.Color.White;
            this.btnBigD.TipsText = "";
            // 
            // btnBigU
            // 
            this.btnBigU.BackColor = System.Drawing.Color.Transparent;
            this.btnBigU.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnBigU.BackgroundImage") ));
            this.btnBigU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigU.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBigU.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnBigU.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 192 ) ) ) ), ( ( int )( ( ( byte )( 188 ) ) ) ));
            this.btnBigU.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnBigU.BtnText = "";
            this.btnBigU.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBigU.ConerRadius = 10;
            this.btnBigU.CtlName = null;
            this.btnBigU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBigU.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBigU.FillColor = System.Drawing.Color.Transparent;
            this.btnBigU.ImgBtn_TransFillColor = true;
            this.btnBigU.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBigU.IsAllowCheckd = false;
            this.btnBigU.IsAllowShowRect = true;
            this.btnBigU.IsChecked = false;
            this.btnBigU.IsChecked_Tips = false;
            this.btnBigU.IsClickCancel = true;
            this.btnBigU.IsRadioButton = false;
            this.btnBigU.IsRadius = false;
            this.btnBigU.IsShowRect = false;
            this.btnBigU.IsShowTips = false;
            this.btnBigU.IsThemeButton = true;
            this.btnBigU.Location = new System.Drawing.Point(0, 0);
            this.btnBigU.Name = "btnBigU";
            this.btnBigU.RadioButtonGroup = "";
            this.btnBigU.RectColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 203 ) ) ) ));
            this.btnBigU.RectWidth = 1;
            this.btnBigU.Size = new System.Drawing.Size(60, 75);
            this.btnBigU.TabIndex = 27;
            this.btnBigU.TabStop = false;
            this.btnBigU.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBigU.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBigU.TipsForeColor = System.Drawing.Color.White;
            this.btnBigU.TipsText = "";
            // 
            // pnlSmallCls
            // 
            this.pnlSmallCls.BackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 100 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ));
            this.pnlSmallCls.Controls.Add(this.pSmall);
            this.pnlSmallCls.Controls.Add(this.btnSmallD);
            this.pnlSmallCls.Controls.Add(this.btnSmallU);
            this.pnlSmallCls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSmallCls.Location = new System.Drawing.Point(0, 75);
            this.pnlSmallCls.Name = "pnlSmallCls";
            this.pnlSmallCls.Size = new System.Drawing.Size(939, 75);
            this.pnlSmallCls.TabIndex = 34;
            // 
            // pSmall
            // 
            this.pSmall.BackColor = System.Drawing.Color.Transparent;
            this.pSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSmall.Location = new System.Drawing.Point(60, 0);
            this.pSmall.Name = "pSmall";
            this.pSmall.Size = new System.Drawing.Size(819, 75);
            this.pSmall.TabIndex = 27;
            // 
            // btnSmallD
            // 
            this.btnSmallD.BackColor = System.Drawing.Color.Transparent;
            this.btnSmallD.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnSmallD.BackgroundImage") ));
            this.btnSmallD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSmallD.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSmallD.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnSmallD.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 192 ) ) ) ), ( ( int )( ( ( byte )( 188 ) ) ) ));
            this.btnSmallD.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PageNext_Big;
            this.btnSmallD.BtnText = "";
            this.btnSmallD.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSmallD.ConerRadius = 10;
            this.btnSmallD.CtlName = null;
            this.btnSmallD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSmallD.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSmallD.FillColor = System.Drawing.Color.Transparent;
            this.btnSmallD.ImgBtn_TransFillColor = true;
            this.btnSmallD.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSmallD.IsAllowCheckd = false;
            this.btnSmallD.IsAllowShowRect = true;
            this.btnSmallD.IsChecked = false;
            this.btnSmallD.IsChecked_Tips = false;
            this.btnSmallD.IsClickCancel = true;
            this.btnSmallD.IsRadioButton = false;
            this.btnSmallD.IsRadius = false;
            this.btnSmallD.IsShowRect = false;
            this.btnSmallD.IsShowTips = false;
            this.btnSmallD.IsThemeButton = true;
            this.btnSmallD.Location = new System.Drawing.Point(879, 0);
            this.btnSmallD.Name = "btnSmallD";
            this.btnSmallD.RadioButtonGroup = "";
            this.btnSmallD.RectColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 203 ) ) ) ));
            this.btnSmallD.RectWidth = 1;
            this.btnSmallD.Size = new System.Drawing.Size(60, 75);
            this.btnSmallD.TabIndex = 29;
            this.btnSmallD.TabStop = false;
            this.btnSmallD.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSmallD.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSmallD.TipsForeColor = System.Drawing.Color.White;
            this.btnSmallD.TipsText = "";
            // 
            // btnSmallU
            // 
            this.btnSmallU.BackColor = System.Drawing.Color.Transparent;
            this.btnSmallU.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnSmallU.BackgroundImage") ));
            this.btnSmallU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSmallU.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSmallU.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnSmallU.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 192 ) ) ) ), ( ( int )( ( ( byte )( 188 ) ) ) ));
            this.btnSmallU.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnSmallU.BtnText = "";
            this.btnSmallU.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSmallU.ConerRadius = 10;
            this.btnSmallU.CtlName = null;
            this.btnSmallU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSmallU.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSmallU.FillColor = System.Drawing.Color.Transparent;
            this.btnSmallU.ImgBtn_TransFillColor = true;
            this.btnSmallU.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSmallU.IsAllowCheckd = false;
            this.btnSmallU.IsAllowShowRect = true;
            this.btnSmallU.IsChecked = false;
            this.btnSmallU.IsChecked_Tips = false;
            this.btnSmallU.IsClickCancel = true;
            this.btnSmallU.IsRadioButton = false;
            this.btnSmallU.IsRadius = false;
            this.btnSmallU.IsShowRect = false;
            this.btnSmallU.IsShowTips = false;
            this.btnSmallU.IsThemeButton = true;
            this.btnSmallU.Location = new System.Drawing.Point(0, 0);
            this.btnSmallU.Name = "btnSmallU";
            this.btnSmallU.RadioButtonGroup = "";
            this.btnSmallU.RectColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 203 ) ) ) ));
            this.btnSmallU.RectWidth = 1;
            this.btnSmallU.Size = new System.Drawing.Size(60, 75);
            this.btnSmallU.TabIndex = 28;
            this.btnSmallU.TabStop = false;
            this.btnSmallU.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSmallU.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSmallU.TipsForeColor = System.Drawing.Color.White;
            this.btnSmallU.TipsText = "";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 29 ) ) ) ), ( ( int )( ( ( byte )( 33 ) ) ) ), ( ( int )( ( ( byte )( 38 ) ) ) ));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 135 ) ) ) ), ( ( int )( ( ( byte )( 132 ) ) ) ));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 36 ) ) ) ), ( ( int )( ( ( byte )( 41 ) ) ) ), ( ( int )( ( ( byte )( 48 ) ) ) ));
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 24 ) ) ) ), ( ( int )( ( ( byte )( 31 ) ) ) ), ( ( int )( ( ( byte )( 36 ) ) ) ));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 17 ) ) ) ), ( ( int )( ( ( byte )( 17 ) ) ) ), ( ( int )( ( ( byte )( 17 ) ) ) ));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeight = 40;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numtag,
            this.goods_name,
            this.goodsNameAndNum,
            this.Column1,
            this.change_price,
            this.is_show,
            this.is_frequently_sold,
            this.to_top,
            this.to_pre,
            this.to_next,
            this.to_bottom,
            this.id,
            this.order_id,
            this.Plu,
            this.edit});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 36 ) ) ) ), ( ( int )( ( ( byte )( 41 ) ) ) ), ( ( int )( ( ( byte )( 48 ) ) ) ));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 135 ) ) ) ), ( ( int )( ( ( byte )( 132 ) ) ) ));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle4;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EnableHeadersVisualStyles = false;
            this.grid.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.grid.GridColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ));
            this.grid.Location = new System.Drawing.Point(0, 150);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 0 )));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 42 ) ) ) ), ( ( int )( ( ( byte )( 111 ) ) ) ), ( ( int )( ( ( byte )( 107 ) ) ) ));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidth = 4;
            this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.Height = 45;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(939, 490);
            this.grid.TabIndex = 35;
            // 
            // numtag
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.numtag.DefaultCellStyle = dataGridViewCellStyle3;
            this.numtag.FillWeight = 8.774474F;
            this.numtag.HeaderText = "序号";
            this.numtag.Name = "numtag";
            this.numtag.ReadOnly = true;
            this.numtag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // goods_name
            // 
            this.goods_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.goods_name.DataPropertyName = "goods_name";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.goods_name.DefaultCellStyle = dataGridViewCellStyle6;
            this.goods_name.FillWeight = 35.0979F;
            this.goods_name.HeaderText = "商品名称";
            this.goods_name.Name = "goods_name";
            this.goods_name.ReadOnly = true;
            this.goods_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // goodsNameAndNum
            // 
            this.goodsNameAndNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.goodsNameAndNum.DefaultCellStyle = dataGridViewCellStyle7;
            this.goodsNameAndNum.FillWeight = 17.54895F;
            this.goodsNameAndNum.HeaderText = "单位";
            this.goodsNameAndNum.Name = "goodsNameAndNum";
            this.goodsNameAndNum.ReadOnly = true;
            this.goodsNameAndNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(10, 8, 0, 8);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column1.FillWeight = 26.32342F;
            this.Column1.HeaderText = "规格";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // change_price
            // 
            this.change_price.DataPropertyName = "change_price";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.change_price.DefaultCellStyle = dataGridViewCellStyle9;
            this.change_price.FillWeight = 26.32342F;
            this.change_price.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.change_price.HeaderText = "零售价";
            this.change_price.Name = "change_price";
            this.change_price.ReadOnly = true;
            this.change_price.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // is_show
            // 
            this.is_show.DataPropertyName = "is_show";
            this.is_show.FillWeight = 17.54895F;
            this.is_show.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.is_show.HeaderText = "显示开关";
            this.is_show.Name = "is_show";
            this.is_show.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.is_show.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // is_frequently_sold
            // 
            this.is_frequently_sold.DataPropertyName = "is_frequently_sold";
            this.is_frequently_sold.FillWeight = 17.54895F;
            this.is_frequently_sold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.is_frequently_sold.HeaderText = "常用商品";
            this.is_frequently_sold.Name = "is_frequently_sold";
            // 
            // to_top
            // 
            this.to_top.DataPropertyName = "to_top";
            this.to_top.FillWeight = 8.774474F;
            this.to_top.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.to_top.HeaderText = "置顶";
            this.to_top.Name = "to_top";
            this.to_top.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.to_top.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // to_pre
            // 
            this.to_pre.DataPropertyName = "to_pre";
            this.to_pre.FillWeight = 8.774474F;
            this.to_pre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.to_pre.HeaderText = "上移";
            this.to_pre.Name = "to_pre";
            this.to_pre.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.to_pre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // to_next
            // 
            this.to_next.DataPropertyName = "to_next";
            this.to_next.FillWeight = 8.774474F;
            this.to_next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.to_next.HeaderText = "下移";
            this.to_next.Name = "to_next";
            this.to_next.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.to_next.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // to_bottom
            // 
            this.to_bottom.DataPropertyName = "to_bottom";
            this.to_bottom.FillWeight = 8.774474F;
            this.to_bottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.to_bottom.HeaderText = "置底";
            this.to_bottom.Name = "to_bottom";
            this.to_bottom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.to_bottom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.FillWeight = 1F;
            this.id.HeaderText = "Id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // order_id
            // 
            this.order_id.DataPropertyName = "order_id";
            this.order_id.FillWeight = 1F;
            this.order_id.HeaderText = "orderid";
            this.order_id.Name = "order_id";
            this.order_id.Visible = false;
            // 
            // Plu
            // 
            this.Plu.DataPropertyName = "plu";
            this.Plu.FillWeight = 1F;
            this.Plu.HeaderText = "Plu";
            this.Plu.Name = "Plu";
            this.Plu.Visible = false;
            // 
            // edit
            // 
            this.edit.DataPropertyName = "edit";
            this.edit.FillWeight = 10F;
            this.edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edit.HeaderText = "编辑";
            this.edit.Name = "edit";
            this.edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnQuickCreate
            // 
            this.btnQuickCreate.Anchor = (( System.Windows.Forms.AnchorStyles )(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )));
            this.btnQuickCreate.BackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnQuickCreate.BackgroundImage") ));
            this.btnQuickCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickCreate.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnQuickCreate.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.btnQuickCreate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnQuickCreate.BtnText = "快速建档";
            this.btnQuickCreate.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnQuickCreate.ConerRadius = 10;
            this.btnQuickCreate.CtlName = null;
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
            this.btnQuickCreate.Location = new System.Drawing.Point(346, 5);
            this.btnQuickCreate.Name = "btnQuickCreate";
            this.btnQuickCreate.RadioButtonGroup = "";
            this.btnQuickCreate.RectColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.RectWidth = 1;
            this.btnQuickCreate.Size = new System.Drawing.Size(90, 60);
            this.btnQuickCreate.TabIndex = 42;
            this.btnQuickCreate.TabStop = false;
            this.btnQuickCreate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnQuickCreate.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnQuickCreate.TipsForeColor = System.Drawing.Color.White;
            this.btnQuickCreate.TipsText = "";
            // 
            // btnCreateCategory
            // 
            this.btnCreateCategory.Anchor = (( System.Windows.Forms.AnchorStyles )(( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )));
            this.btnCreateCategory.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateCategory.BackgroundImage = (( System.Drawing.Image )( resources.GetObject("btnCreateCategory.BackgroundImage") ));
            this.btnCreateCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateCategory.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCreateCategory.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )( 134 )));
            this.btnCreateCategory.BtnForeColor = System.Drawing.Color.FromArgb(( ( int )( ( ( byte )( 2 ) ) ) ), ( ( int )( ( ( byte )( 190 ) ) ) ), ( ( int )( ( ( byte )( 187 ) ) ) ));
            this.btnCreateCategory.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCreateCategory.BtnText = "新建分类";
            this.btnCreateCategory.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCreateCategory.ConerRadius = 10;
            this.btnCreateCategory.CtlName = null;
            this.btnCreateCategory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateCategory.FillColor = System.Drawing.Color.Transparent;
            this.btnCreateCategory.ImgBtn_TransFillColor = true;
            this.btnCreateCategory.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateCategory.IsAllowCheckd = false;
            this.btnCreateCategory.IsAllowShowRect = true;
            this.btnCreateCategory.IsChecked = false;
            this.btnCreateCategory.IsChecked_Tips = false;
            this.btnCreateCategory.IsClickCancel = true;
            this.btnCreateCategory.IsRadioButton = false;
            this.btnCreateCategory.IsRadius = true;
            this.btnCreateCategory.IsShowRect = false;
            this.btnCreateCategory.IsShowTips = false;
            this.btnCreateCategory.IsThemeButton = true;
            this.btnCreateCategory.Location = new System.Drawing.Point(250, 5);
            this.btnCreateCategory.Name = "btnCreateCategory";
            this.btnCreateCategory.RadioButtonGroup = "";
            this.btnCreateCategory.RectColor = System.Drawing.Color.Transparent;
            this.btnCreateCategory.RectWidth = 1;
            this.btnCreateCategory.Size = new System.Drawing.Size(90, 60);
            this.btnCreateCategory.TabIndex = 43;
            this.btnCreateCategory.TabStop = false;
            this.btnCreateCategory.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCreateCategory.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCreateCategory.TipsForeColor = System.Drawing.Color.White;
            this.btnCreateCategory.TipsText = "";
            this.btnCreateCategory.BtnClick += new System.EventHandler(this.btnCreateCategory_BtnClick);
            // 
            // FrmNewChangePrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmNewChangePrice";
            this.Size = new System.Drawing.Size(959, 720);
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlbigCls.ResumeLayout(false);
            this.pnlSmallCls.ResumeLayout(false);
            (( System.ComponentModel.ISupportInitialize )( this.grid )).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public BtnEx btnClassificationDisabled;
        private Controller.FrmNewChangePriceController _FrmNewChangePriceController;
        public BtnEx btnClassificationEnabled;
        public BtnEx btnAllDisable;
        public BtnEx btnAllEnable;
        public BtnEx btn_Save;
        private pos.ui.UserControls.RadiusTextBoxEx txtLookUp;
        public pos.ui.Controls.MetroGrid grid;
        public System.Windows.Forms.Panel pnlSmallCls;
        public System.Windows.Forms.Panel pSmall;
        public BtnEx btnSmallD;
        public BtnEx btnSmallU;
        public System.Windows.Forms.Panel pnlbigCls;
        public System.Windows.Forms.Panel pBig;
        public BtnEx btnBigD;
        public BtnEx btnBigU;
        private DataGridViewTextBoxColumn numtag;
        private DataGridViewTextBoxColumn goods_name;
        private DataGridViewTextBoxColumn goodsNameAndNum;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewButtonColumn change_price;
        private DataGridViewButtonColumn is_show;
        private DataGridViewButtonColumn is_frequently_sold;
        private DataGridViewButtonColumn to_top;
        private DataGridViewButtonColumn to_pre;
        private DataGridViewButtonColumn to_next;
        private DataGridViewButtonColumn to_bottom;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn order_id;
        private DataGridViewTextBoxColumn Plu;
        private DataGridViewButtonColumn edit;
        public BtnEx btnQuickCreate;
        public BtnEx btnCreateCategory;
    }
}
