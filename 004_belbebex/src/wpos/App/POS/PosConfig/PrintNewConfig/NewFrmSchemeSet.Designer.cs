using log4net;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    public partial class NewFrmSchemeSet : BaseForm
    {
        /// <summary>
        /// The slip-type buttons carry Tags "1" to "7", and buttons sharing a RadioButtonGroup
        /// string form one option set.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnJieZhang = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnYuDa = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnHuaCai = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTuiHuo = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnJiaoBan = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPeiSong = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChuDa = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSave = new belbebex.pos.ui.UserControls.BtnEx();
            this.cbScheme = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlBtnScheme = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSch1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSch2 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSch3 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSch4 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSch5 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSch6 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSch7 = new belbebex.pos.ui.UserControls.BtnEx();
            this.cbPara = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlPic = new System.Windows.Forms.Panel();
            this.pnlPicCtrl = new System.Windows.Forms.Panel();
            this.picView = new System.Windows.Forms.PictureBox();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlParam = new System.Windows.Forms.Panel();
            this.pageCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlJieZhang = new System.Windows.Forms.Panel();
            this.btnJieZhangPackHead = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnJieZhangPackAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.lbl5 = new System.Windows.Forms.Label();
            this.cbxJieZhangSchemePrinter = new belbebex.ui.metro.Controls.MetroComboBox();
            this.btnJieZhangCls = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnJieZhangDesc = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnJieZhangAsc = new belbebex.pos.ui.UserControls.BtnEx();
            this.lbl4 = new System.Windows.Forms.Label();
            this.subaddJieZhangSchemeCnt = new belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.edtJieZhangSchemeName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lbl1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlChuDa = new System.Windows.Forms.Panel();
            this.btnNoTasetPrrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTastePrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.label18 = new System.Windows.Forms.Label();
            this.btnNoCodeUnPrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnNoCodePrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.label32 = new System.Windows.Forms.Label();
            this.btnWMUnPrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnWMPrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.label31 = new System.Windows.Forms.Label();
            this.chkChuDaThreeOrder = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.chkChuDaWXOrder = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.chkChuDaScanOrder = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.chkChuDaPosOrder = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.btnChuDaUnSum = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChuDaSum = new belbebex.pos.ui.UserControls.BtnEx();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnChuDaPackDetail = new belbebex.pos.ui.UserControls.BtnEx();
            this.edtUnPrintGoods = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.cbxChuDaPrintArea = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.chkChuDaFenDan = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.chkChuDaZhengDan = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.edtPrintShow = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnChuDaPrintGoods = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChuDaPrintCls = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChuDaPrintAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnChuDaPackHead = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChuDaPackAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxChuDaSchemePrinter = new belbebex.ui.metro.Controls.MetroComboBox();
            this.btnChuDaCls = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChuDaDesc = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChuDaAsc = new belbebex.pos.ui.UserControls.BtnEx();
            this.label2 = new System.Windows.Forms.Label();
            this.subaddChuDaSchemeCnt = new belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edtChuDaSchemeName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlPeiSong = new System.Windows.Forms.Panel();
            this.chkOrderWX = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.chkOrderThree = new belbebex.wpos.App.Components.CommonControl.UCCheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnPeiSongPackHead = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPeiSongPackAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.label12 = new System.Windows.Forms.Label();
            this.cbxPeiSongSchemePrinter = new belbebex.ui.metro.Controls.MetroComboBox();
            this.btnPeiSongCls = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPeiSongDesc = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPeiSongAsc = new belbebex.pos.ui.UserControls.BtnEx();
            this.label13 = new System.Windows.Forms.Label();
            this.subaddPeiSongSchemeCnt = new belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.edtPeiSongSchemeName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnlJiaoBan = new System.Windows.Forms.Panel();
            this.cbxDuiZhangSchemePrinter = new belbebex.ui.metro.Controls.MetroComboBox();
            this.subaddDuiZhanggSchemeCnt = new belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.edtDuiZhangSchemeName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label21 = new System.Windows.Forms.Label();
            this.btnDel = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnUnPrintPage = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrintPage = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblprintpage = new System.Windows.Forms.Label();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.cbLeft.SuspendLayout();
            this.cbScheme.SuspendLayout();
            this.pnlBtnScheme.SuspendLayout();
            this.cbPara.SuspendLayout();
            this.pnlPic.SuspendLayout();
            this.pnlPicCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.pnlLine.SuspendLayout();
            this.pnlParam.SuspendLayout();
            this.pageCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlJieZhang.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlChuDa.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlPeiSong.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlJiaoBan.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Padding = new System.Windows.Forms.Padding(15);
            this.pnlBody.Size = new System.Drawing.Size(1008, 713);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.btnDel);
            this.cbBody.Controls.Add(this.cbPara);
            this.cbBody.Controls.Add(this.cbScheme);
            this.cbBody.Controls.Add(this.btnSave);
            this.cbBody.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbBody.Location = new System.Drawing.Point(181, 15);
            this.cbBody.Size = new System.Drawing.Size(812, 683);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(171, 15);
            this.splitLine_V1.Size = new System.Drawing.Size(10, 683);
            // 
            // cbLeft
            // 
            this.cbLeft.Controls.Add(this.btnJiaoBan);
            this.cbLeft.Controls.Add(this.btnPeiSong);
            this.cbLeft.Controls.Add(this.btnChuDa);
            this.cbLeft.Controls.Add(this.btnHuaCai);
            this.cbLeft.Controls.Add(this.btnTuiHuo);
            this.cbLeft.Controls.Add(this.btnYuDa);
            this.cbLeft.Controls.Add(this.btnJieZhang);
            this.cbLeft.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbLeft.Location = new System.Drawing.Point(15, 15);
            this.cbLeft.Size = new System.Drawing.Size(156, 683);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1008, 0);
            this.pnlTop.Visible = false;
            // 
            // btnJieZhang
            // 
            this.btnJieZhang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJieZhang.BackColor = System.Drawing.Color.Transparent;
            this.btnJieZhang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieZhang.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhang.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhang.BtnForeColor = System.Drawing.Color.White;
            this.btnJieZhang.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJieZhang.BtnText = "结账单";
            this.btnJieZhang.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnJieZhang.ConerRadius = 10;
            this.btnJieZhang.CtlName = null;
            this.btnJieZhang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieZhang.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(40)))));
            this.btnJieZhang.ImgBtn_TransFillColor = true;
            this.btnJieZhang.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieZhang.IsAllowCheckd = false;
            this.btnJieZhang.IsAllowShowRect = false;
            this.btnJieZhang.IsChecked = false;
            this.btnJieZhang.IsChecked_Tips = false;
            this.btnJieZhang.IsClickCancel = false;
            this.btnJieZhang.IsRadioButton = false;
            this.btnJieZhang.IsRadius = false;
            this.btnJieZhang.IsShowRect = false;
            this.btnJieZhang.IsShowTips = false;
            this.btnJieZhang.IsThemeButton = false;
            this.btnJieZhang.Location = new System.Drawing.Point(10, 10);
            this.btnJieZhang.Margin = new System.Windows.Forms.Padding(0);
            this.btnJieZhang.Name = "btnJieZhang";
            this.btnJieZhang.RadioButtonGroup = "";
            this.btnJieZhang.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnJieZhang.RectWidth = 1;
            this.btnJieZhang.Size = new System.Drawing.Size(136, 52);
            this.btnJieZhang.TabIndex = 143;
            this.btnJieZhang.TabStop = false;
            this.btnJieZhang.Tag = "1";
            this.btnJieZhang.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnJieZhang.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhang.TipsForeColor = System.Drawing.Color.White;
            this.btnJieZhang.TipsText = "";
            // 
            // btnYuDa
            // 
            this.btnYuDa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYuDa.BackColor = System.Drawing.Color.Transparent;
            this.btnYuDa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnYuDa.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnYuDa.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYuDa.BtnForeColor = System.Drawing.Color.White;
            this.btnYuDa.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnYuDa.BtnText = "预打单";
            this.btnYuDa.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnYuDa.ConerRadius = 10;
            this.btnYuDa.CtlName = null;
            this.btnYuDa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYuDa.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(40)))));
            this.btnYuDa.ImgBtn_TransFillColor = true;
            this.btnYuDa.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnYuDa.IsAllowCheckd = false;
            this.btnYuDa.IsAllowShowRect = false;
            this.btnYuDa.IsChecked = false;
            this.btnYuDa.IsChecked_Tips = false;
            this.btnYuDa.IsClickCancel = false;
            this.btnYuDa.IsRadioButton = false;
            this.btnYuDa.IsRadius = false;
            this.btnYuDa.IsShowRect = false;
            this.btnYuDa.IsShowTips = false;
            this.btnYuDa.IsThemeButton = false;
            this.btnYuDa.Location = new System.Drawing.Point(10, 72);
            this.btnYuDa.Margin = new System.Windows.Forms.Padding(0);
            this.btnYuDa.Name = "btnYuDa";
            this.btnYuDa.RadioButtonGroup = "";
            this.btnYuDa.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnYuDa.RectWidth = 1;
            this.btnYuDa.Size = new System.Drawing.Size(136, 52);
            this.btnYuDa.TabIndex = 144;
            this.btnYuDa.TabStop = false;
            this.btnYuDa.Tag = "2";
            this.btnYuDa.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnYuDa.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnYuDa.TipsForeColor = System.Drawing.Color.White;
            this.btnYuDa.TipsText = "";
            // 
            // btnHuaCai
            // 
            this.btnHuaCai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHuaCai.BackColor = System.Drawing.Color.Transparent;
            this.btnHuaCai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHuaCai.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnHuaCai.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHuaCai.BtnForeColor = System.Drawing.Color.White;
            this.btnHuaCai.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnHuaCai.BtnText = "划菜单";
            this.btnHuaCai.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnHuaCai.ConerRadius = 10;
            this.btnHuaCai.CtlName = null;
            this.btnHuaCai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHuaCai.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(40)))));
            this.btnHuaCai.ImgBtn_TransFillColor = true;
            this.btnHuaCai.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHuaCai.IsAllowCheckd = false;
            this.btnHuaCai.IsAllowShowRect = false;
            this.btnHuaCai.IsChecked = false;
            this.btnHuaCai.IsChecked_Tips = false;
            this.btnHuaCai.IsClickCancel = false;
            this.btnHuaCai.IsRadioButton = false;
            this.btnHuaCai.IsRadius = false;
            this.btnHuaCai.IsShowRect = false;
            this.btnHuaCai.IsShowTips = false;
            this.btnHuaCai.IsThemeButton = false;
            this.btnHuaCai.Location = new System.Drawing.Point(10, 196);
            this.btnHuaCai.Margin = new System.Windows.Forms.Padding(0);
            this.btnHuaCai.Name = "btnHuaCai";
            this.btnHuaCai.RadioButtonGroup = "";
            this.btnHuaCai.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnHuaCai.RectWidth = 1;
            this.btnHuaCai.Size = new System.Drawing.Size(136, 52);
            this.btnHuaCai.TabIndex = 146;
            this.btnHuaCai.TabStop = false;
            this.btnHuaCai.Tag = "4";
            this.btnHuaCai.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnHuaCai.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnHuaCai.TipsForeColor = System.Drawing.Color.White;
            this.btnHuaCai.TipsText = "";
            // 
            // btnTuiHuo
            // 
            this.btnTuiHuo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTuiHuo.BackColor = System.Drawing.Color.Transparent;
            this.btnTuiHuo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTuiHuo.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTuiHuo.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTuiHuo.BtnForeColor = System.Drawing.Color.White;
            this.btnTuiHuo.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTuiHuo.BtnText = "退货单";
            this.btnTuiHuo.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnTuiHuo.ConerRadius = 10;
            this.btnTuiHuo.CtlName = null;
            this.btnTuiHuo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTuiHuo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(40)))));
            this.btnTuiHuo.ImgBtn_TransFillColor = true;
            this.btnTuiHuo.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTuiHuo.IsAllowCheckd = false;
            this.btnTuiHuo.IsAllowShowRect = false;
            this.btnTuiHuo.IsChecked = false;
            this.btnTuiHuo.IsChecked_Tips = false;
            this.btnTuiHuo.IsClickCancel = false;
            this.btnTuiHuo.IsRadioButton = false;
            this.btnTuiHuo.IsRadius = false;
            this.btnTuiHuo.IsShowRect = false;
            this.btnTuiHuo.IsShowTips = false;
            this.btnTuiHuo.IsThemeButton = false;
            this.btnTuiHuo.Location = new System.Drawing.Point(10, 134);
            this.btnTuiHuo.Margin = new System.Windows.Forms.Padding(0);
            this.btnTuiHuo.Name = "btnTuiHuo";
            this.btnTuiHuo.RadioButtonGroup = "";
            this.btnTuiHuo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnTuiHuo.RectWidth = 1;
            this.btnTuiHuo.Size = new System.Drawing.Size(136, 52);
            this.btnTuiHuo.TabIndex = 145;
            this.btnTuiHuo.TabStop = false;
            this.btnTuiHuo.Tag = "3";
            this.btnTuiHuo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnTuiHuo.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTuiHuo.TipsForeColor = System.Drawing.Color.White;
            this.btnTuiHuo.TipsText = "";
            // 
            // btnJiaoBan
            // 
            this.btnJiaoBan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJiaoBan.BackColor = System.Drawing.Color.Transparent;
            this.btnJiaoBan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJiaoBan.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJiaoBan.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJiaoBan.BtnForeColor = System.Drawing.Color.White;
            this.btnJiaoBan.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJiaoBan.BtnText = "交班对账单";
            this.btnJiaoBan.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnJiaoBan.ConerRadius = 10;
            this.btnJiaoBan.CtlName = null;
            this.btnJiaoBan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJiaoBan.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(40)))));
            this.btnJiaoBan.ImgBtn_TransFillColor = true;
            this.btnJiaoBan.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJiaoBan.IsAllowCheckd = false;
            this.btnJiaoBan.IsAllowShowRect = false;
            this.btnJiaoBan.IsChecked = false;
            this.btnJiaoBan.IsChecked_Tips = false;
            this.btnJiaoBan.IsClickCancel = false;
            this.btnJiaoBan.IsRadioButton = false;
            this.btnJiaoBan.IsRadius = false;
            this.btnJiaoBan.IsShowRect = false;
            this.btnJiaoBan.IsShowTips = false;
            this.btnJiaoBan.IsThemeButton = false;
            this.btnJiaoBan.Location = new System.Drawing.Point(10, 382);
            this.btnJiaoBan.Margin = new System.Windows.Forms.Padding(0);
            this.btnJiaoBan.Name = "btnJiaoBan";
            this.btnJiaoBan.RadioButtonGroup = "";
            this.btnJiaoBan.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnJiaoBan.RectWidth = 1;
            this.btnJiaoBan.Size = new System.Drawing.Size(136, 52);
            this.btnJiaoBan.TabIndex = 149;
            this.btnJiaoBan.TabStop = false;
            this.btnJiaoBan.Tag = "7";
            this.btnJiaoBan.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnJiaoBan.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJiaoBan.TipsForeColor = System.Drawing.Color.White;
            this.btnJiaoBan.TipsText = "";
            // 
            // btnPeiSong
            // 
            this.btnPeiSong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPeiSong.BackColor = System.Drawing.Color.Transparent;
            this.btnPeiSong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPeiSong.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSong.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPeiSong.BtnForeColor = System.Drawing.Color.White;
            this.btnPeiSong.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPeiSong.BtnText = "外卖配送单";
            this.btnPeiSong.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnPeiSong.ConerRadius = 10;
            this.btnPeiSong.CtlName = null;
            this.btnPeiSong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPeiSong.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(40)))));
            this.btnPeiSong.ImgBtn_TransFillColor = true;
            this.btnPeiSong.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPeiSong.IsAllowCheckd = false;
            this.btnPeiSong.IsAllowShowRect = false;
            this.btnPeiSong.IsChecked = false;
            this.btnPeiSong.IsChecked_Tips = false;
            this.btnPeiSong.IsClickCancel = false;
            this.btnPeiSong.IsRadioButton = false;
            this.btnPeiSong.IsRadius = false;
            this.btnPeiSong.IsShowRect = false;
            this.btnPeiSong.IsShowTips = false;
            this.btnPeiSong.IsThemeButton = false;
            this.btnPeiSong.Location = new System.Drawing.Point(10, 320);
            this.btnPeiSong.Margin = new System.Windows.Forms.Padding(0);
            this.btnPeiSong.Name = "btnPeiSong";
            this.btnPeiSong.RadioButtonGroup = "";
            this.btnPeiSong.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPeiSong.RectWidth = 1;
            this.btnPeiSong.Size = new System.Drawing.Size(136, 52);
            this.btnPeiSong.TabIndex = 148;
            this.btnPeiSong.TabStop = false;
            this.btnPeiSong.Tag = "6";
            this.btnPeiSong.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPeiSong.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSong.TipsForeColor = System.Drawing.Color.White;
            this.btnPeiSong.TipsText = "";
            // 
            // btnChuDa
            // 
            this.btnChuDa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChuDa.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDa.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDa.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDa.BtnForeColor = System.Drawing.Color.White;
            this.btnChuDa.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDa.BtnText = "厨打单";
            this.btnChuDa.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnChuDa.ConerRadius = 10;
            this.btnChuDa.CtlName = null;
            this.btnChuDa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDa.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(32)))), ((int)(((byte)(40)))));
            this.btnChuDa.ImgBtn_TransFillColor = true;
            this.btnChuDa.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDa.IsAllowCheckd = false;
            this.btnChuDa.IsAllowShowRect = false;
            this.btnChuDa.IsChecked = false;
            this.btnChuDa.IsChecked_Tips = false;
            this.btnChuDa.IsClickCancel = false;
            this.btnChuDa.IsRadioButton = false;
            this.btnChuDa.IsRadius = false;
            this.btnChuDa.IsShowRect = false;
            this.btnChuDa.IsShowTips = false;
            this.btnChuDa.IsThemeButton = false;
            this.btnChuDa.Location = new System.Drawing.Point(10, 258);
            this.btnChuDa.Margin = new System.Windows.Forms.Padding(0);
            this.btnChuDa.Name = "btnChuDa";
            this.btnChuDa.RadioButtonGroup = "";
            this.btnChuDa.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDa.RectWidth = 1;
            this.btnChuDa.Size = new System.Drawing.Size(136, 52);
            this.btnChuDa.TabIndex = 147;
            this.btnChuDa.TabStop = false;
            this.btnChuDa.Tag = "5";
            this.btnChuDa.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDa.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDa.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDa.TipsText = "";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.BtnForeColor = System.Drawing.Color.White;
            this.btnSave.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSave.BtnText = "保存";
            this.btnSave.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSave.ConerRadius = 10;
            this.btnSave.CtlName = null;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.btnSave.ImgBtn_TransFillColor = true;
            this.btnSave.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.IsAllowCheckd = false;
            this.btnSave.IsAllowShowRect = false;
            this.btnSave.IsChecked = false;
            this.btnSave.IsChecked_Tips = false;
            this.btnSave.IsClickCancel = false;
            this.btnSave.IsRadioButton = false;
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = false;
            this.btnSave.IsShowTips = false;
            this.btnSave.IsThemeButton = false;
            this.btnSave.Location = new System.Drawing.Point(624, 620);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.RadioButtonGroup = "";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(180, 52);
            this.btnSave.TabIndex = 38;
            this.btnSave.TabStop = false;
            this.btnSave.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSave.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSave.TipsForeColor = System.Drawing.Color.White;
            this.btnSave.TipsText = "";
            this.btnSave.BtnClick += new System.EventHandler(this.btnSave_BtnClick);
            // 
            // btnUnPrintPage
            // 
            this.btnUnPrintPage.BackColor = System.Drawing.Color.Transparent;
            this.btnUnPrintPage.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnUnPrintPage.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnPrintPage.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnUnPrintPage.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnUnPrintPage.BtnText = "不打印";
            this.btnUnPrintPage.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnUnPrintPage.ConerRadius = 10;
            this.btnUnPrintPage.CtlName = null;
            this.btnUnPrintPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnPrintPage.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnUnPrintPage.ImgBtn_TransFillColor = true;
            this.btnUnPrintPage.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnPrintPage.IsAllowCheckd = true;
            this.btnUnPrintPage.IsAllowShowRect = true;
            this.btnUnPrintPage.IsChecked = true;
            this.btnUnPrintPage.IsChecked_Tips = false;
            this.btnUnPrintPage.IsClickCancel = true;
            this.btnUnPrintPage.IsRadioButton = false;
            this.btnUnPrintPage.IsRadius = false;
            this.btnUnPrintPage.IsShowRect = true;
            this.btnUnPrintPage.IsShowTips = false;
            this.btnUnPrintPage.IsThemeButton = true;
            this.btnUnPrintPage.Location = new System.Drawing.Point(322, 179);
            this.btnUnPrintPage.Name = "btnUnPrintPage";
            this.btnUnPrintPage.RadioButtonGroup = "JieZhangPrintPage";
            this.btnUnPrintPage.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnUnPrintPage.RectWidth = 1;
            this.btnUnPrintPage.Size = new System.Drawing.Size(183, 36);
            this.btnUnPrintPage.TabIndex = 162;
            this.btnUnPrintPage.TabStop = false;
            this.btnUnPrintPage.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnUnPrintPage.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnUnPrintPage.TipsForeColor = System.Drawing.Color.White;
            this.btnUnPrintPage.TipsText = "";
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintPage.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPage.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintPage.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPrintPage.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrintPage.BtnText = "打印";
            this.btnPrintPage.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPrintPage.ConerRadius = 10;
            this.btnPrintPage.CtlName = null;
            this.btnPrintPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPage.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnPrintPage.ImgBtn_TransFillColor = true;
            this.btnPrintPage.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPage.IsAllowCheckd = true;
            this.btnPrintPage.IsAllowShowRect = true;
            this.btnPrintPage.IsChecked = true;
            this.btnPrintPage.IsChecked_Tips = false;
            this.btnPrintPage.IsClickCancel = true;
            this.btnPrintPage.IsRadioButton = false;
            this.btnPrintPage.IsRadius = false;
            this.btnPrintPage.IsShowRect = true;
            this.btnPrintPage.IsShowTips = false;
            this.btnPrintPage.IsThemeButton = true;
            this.btnPrintPage.Location = new System.Drawing.Point(139, 179);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.RadioButtonGroup = "JieZhangPrintPage";
            this.btnPrintPage.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPrintPage.RectWidth = 1;
            this.btnPrintPage.Size = new System.Drawing.Size(183, 36);
            this.btnPrintPage.TabIndex = 161;
            this.btnPrintPage.TabStop = false;
            this.btnPrintPage.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPrintPage.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPage.TipsForeColor = System.Drawing.Color.White;
            this.btnPrintPage.TipsText = "";
            // 
            // lblprintpage
            // 
            this.lblprintpage.AutoSize = true;
            this.lblprintpage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblprintpage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblprintpage.Location = new System.Drawing.Point(8, 185);
            this.lblprintpage.Name = "lblprintpage";
            this.lblprintpage.Size = new System.Drawing.Size(122, 21);
            this.lblprintpage.TabIndex = 160;
            this.lblprintpage.Tag = "themeColor";
            this.lblprintpage.Text = "单头数量打印：";
            // 
            // btnJieZhangPackHead
            // 
            this.btnJieZhangPackHead.BackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangPackHead.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangPackHead.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhangPackHead.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnJieZhangPackHead.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJieZhangPackHead.BtnText = "只打印套餐头";
            this.btnJieZhangPackHead.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnJieZhangPackHead.ConerRadius = 10;
            this.btnJieZhangPackHead.CtlName = null;
            this.btnJieZhangPackHead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieZhangPackHead.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnJieZhangPackHead.ImgBtn_TransFillColor = true;
            this.btnJieZhangPackHead.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieZhangPackHead.IsAllowCheckd = true;
            this.btnJieZhangPackHead.IsAllowShowRect = true;
            this.btnJieZhangPackHead.IsChecked = true;
            this.btnJieZhangPackHead.IsChecked_Tips = false;
            this.btnJieZhangPackHead.IsClickCancel = true;
            this.btnJieZhangPackHead.IsRadioButton = false;
            this.btnJieZhangPackHead.IsRadius = false;
            this.btnJieZhangPackHead.IsShowRect = true;
            this.btnJieZhangPackHead.IsShowTips = false;
            this.btnJieZhangPackHead.IsThemeButton = true;
            this.btnJieZhangPackHead.Location = new System.Drawing.Point(322, 290);
            this.btnJieZhangPackHead.Name = "btnJieZhangPackHead";
            this.btnJieZhangPackHead.RadioButtonGroup = "JieZhangPack";
            this.btnJieZhangPackHead.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnJieZhangPackHead.RectWidth = 1;
            this.btnJieZhangPackHead.Size = new System.Drawing.Size(183, 36);
            this.btnJieZhangPackHead.TabIndex = 159;
            this.btnJieZhangPackHead.TabStop = false;
            this.btnJieZhangPackHead.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnJieZhangPackHead.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangPackHead.TipsForeColor = System.Drawing.Color.White;
            this.btnJieZhangPackHead.TipsText = "";
            // 
            // btnJieZhangPackAll
            // 
            this.btnJieZhangPackAll.BackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangPackAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangPackAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhangPackAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnJieZhangPackAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJieZhangPackAll.BtnText = "全部打印";
            this.btnJieZhangPackAll.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnJieZhangPackAll.ConerRadius = 10;
            this.btnJieZhangPackAll.CtlName = null;
            this.btnJieZhangPackAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieZhangPackAll.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnJieZhangPackAll.ImgBtn_TransFillColor = true;
            this.btnJieZhangPackAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieZhangPackAll.IsAllowCheckd = true;
            this.btnJieZhangPackAll.IsAllowShowRect = true;
            this.btnJieZhangPackAll.IsChecked = true;
            this.btnJieZhangPackAll.IsChecked_Tips = false;
            this.btnJieZhangPackAll.IsClickCancel = true;
            this.btnJieZhangPackAll.IsRadioButton = false;
            this.btnJieZhangPackAll.IsRadius = false;
            this.btnJieZhangPackAll.IsShowRect = true;
            this.btnJieZhangPackAll.IsShowTips = false;
            this.btnJieZhangPackAll.IsThemeButton = true;
            this.btnJieZhangPackAll.Location = new System.Drawing.Point(139, 290);
            this.btnJieZhangPackAll.Name = "btnJieZhangPackAll";
            this.btnJieZhangPackAll.RadioButtonGroup = "JieZhangPack";
            this.btnJieZhangPackAll.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnJieZhangPackAll.RectWidth = 1;
            this.btnJieZhangPackAll.Size = new System.Drawing.Size(183, 36);
            this.btnJieZhangPackAll.TabIndex = 158;
            this.btnJieZhangPackAll.TabStop = false;
            this.btnJieZhangPackAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnJieZhangPackAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangPackAll.TipsForeColor = System.Drawing.Color.White;
            this.btnJieZhangPackAll.TipsText = "";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl5.Location = new System.Drawing.Point(8, 296);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(122, 21);
            this.lbl5.TabIndex = 157;
            this.lbl5.Tag = "themeColor";
            this.lbl5.Text = "套餐打印规则：";
            // 
            // cbxJieZhangSchemePrinter
            // 
            this.cbxJieZhangSchemePrinter.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.cbxJieZhangSchemePrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbxJieZhangSchemePrinter.ForeColor = System.Drawing.Color.White;
            this.cbxJieZhangSchemePrinter.FormattingEnabled = true;
            this.cbxJieZhangSchemePrinter.ItemHeight = 24;
            this.cbxJieZhangSchemePrinter.Location = new System.Drawing.Point(139, 79);
            this.cbxJieZhangSchemePrinter.Name = "cbxJieZhangSchemePrinter";
            this.cbxJieZhangSchemePrinter.Size = new System.Drawing.Size(366, 30);
            this.cbxJieZhangSchemePrinter.Style = belbebex.ui.metro.MetroColorStyle.Teal;
            this.cbxJieZhangSchemePrinter.TabIndex = 156;
            this.cbxJieZhangSchemePrinter.Tag = "printer";
            this.cbxJieZhangSchemePrinter.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxJieZhangSchemePrinter.UseCustomBackColor = true;
            this.cbxJieZhangSchemePrinter.UseCustomForeColor = true;
            this.cbxJieZhangSchemePrinter.UseSelectable = true;
            // 
            // btnJieZhangCls
            // 
            this.btnJieZhangCls.BackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangCls.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangCls.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhangCls.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnJieZhangCls.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJieZhangCls.BtnText = "按分类打印";
            this.btnJieZhangCls.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnJieZhangCls.ConerRadius = 10;
            this.btnJieZhangCls.CtlName = null;
            this.btnJieZhangCls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieZhangCls.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnJieZhangCls.ImgBtn_TransFillColor = true;
            this.btnJieZhangCls.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieZhangCls.IsAllowCheckd = true;
            this.btnJieZhangCls.IsAllowShowRect = true;
            this.btnJieZhangCls.IsChecked = true;
            this.btnJieZhangCls.IsChecked_Tips = false;
            this.btnJieZhangCls.IsClickCancel = true;
            this.btnJieZhangCls.IsRadioButton = false;
            this.btnJieZhangCls.IsRadius = false;
            this.btnJieZhangCls.IsShowRect = true;
            this.btnJieZhangCls.IsShowTips = false;
            this.btnJieZhangCls.IsThemeButton = true;
            this.btnJieZhangCls.Location = new System.Drawing.Point(383, 236);
            this.btnJieZhangCls.Name = "btnJieZhangCls";
            this.btnJieZhangCls.RadioButtonGroup = "JieZhangOrderBy";
            this.btnJieZhangCls.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnJieZhangCls.RectWidth = 1;
            this.btnJieZhangCls.Size = new System.Drawing.Size(122, 36);
            this.btnJieZhangCls.TabIndex = 155;
            this.btnJieZhangCls.TabStop = false;
            this.btnJieZhangCls.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnJieZhangCls.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangCls.TipsForeColor = System.Drawing.Color.White;
            this.btnJieZhangCls.TipsText = "";
            // 
            // btnJieZhangDesc
            // 
            this.btnJieZhangDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangDesc.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangDesc.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhangDesc.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnJieZhangDesc.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJieZhangDesc.BtnText = "下单时间倒序";
            this.btnJieZhangDesc.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnJieZhangDesc.ConerRadius = 10;
            this.btnJieZhangDesc.CtlName = null;
            this.btnJieZhangDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieZhangDesc.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnJieZhangDesc.ImgBtn_TransFillColor = true;
            this.btnJieZhangDesc.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieZhangDesc.IsAllowCheckd = true;
            this.btnJieZhangDesc.IsAllowShowRect = true;
            this.btnJieZhangDesc.IsChecked = true;
            this.btnJieZhangDesc.IsChecked_Tips = false;
            this.btnJieZhangDesc.IsClickCancel = true;
            this.btnJieZhangDesc.IsRadioButton = false;
            this.btnJieZhangDesc.IsRadius = false;
            this.btnJieZhangDesc.IsShowRect = true;
            this.btnJieZhangDesc.IsShowTips = false;
            this.btnJieZhangDesc.IsThemeButton = true;
            this.btnJieZhangDesc.Location = new System.Drawing.Point(261, 236);
            this.btnJieZhangDesc.Name = "btnJieZhangDesc";
            this.btnJieZhangDesc.RadioButtonGroup = "JieZhangOrderBy";
            this.btnJieZhangDesc.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnJieZhangDesc.RectWidth = 1;
            this.btnJieZhangDesc.Size = new System.Drawing.Size(122, 36);
            this.btnJieZhangDesc.TabIndex = 154;
            this.btnJieZhangDesc.TabStop = false;
            this.btnJieZhangDesc.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnJieZhangDesc.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangDesc.TipsForeColor = System.Drawing.Color.White;
            this.btnJieZhangDesc.TipsText = "";
            // 
            // btnJieZhangAsc
            // 
            this.btnJieZhangAsc.BackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangAsc.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangAsc.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhangAsc.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnJieZhangAsc.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnJieZhangAsc.BtnText = "下单时间顺序";
            this.btnJieZhangAsc.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnJieZhangAsc.ConerRadius = 10;
            this.btnJieZhangAsc.CtlName = null;
            this.btnJieZhangAsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJieZhangAsc.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnJieZhangAsc.ImgBtn_TransFillColor = true;
            this.btnJieZhangAsc.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJieZhangAsc.IsAllowCheckd = true;
            this.btnJieZhangAsc.IsAllowShowRect = true;
            this.btnJieZhangAsc.IsChecked = true;
            this.btnJieZhangAsc.IsChecked_Tips = false;
            this.btnJieZhangAsc.IsClickCancel = true;
            this.btnJieZhangAsc.IsRadioButton = false;
            this.btnJieZhangAsc.IsRadius = false;
            this.btnJieZhangAsc.IsShowRect = true;
            this.btnJieZhangAsc.IsShowTips = false;
            this.btnJieZhangAsc.IsThemeButton = true;
            this.btnJieZhangAsc.Location = new System.Drawing.Point(139, 236);
            this.btnJieZhangAsc.Name = "btnJieZhangAsc";
            this.btnJieZhangAsc.RadioButtonGroup = "JieZhangOrderBy";
            this.btnJieZhangAsc.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnJieZhangAsc.RectWidth = 1;
            this.btnJieZhangAsc.Size = new System.Drawing.Size(122, 36);
            this.btnJieZhangAsc.TabIndex = 153;
            this.btnJieZhangAsc.TabStop = false;
            this.btnJieZhangAsc.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnJieZhangAsc.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnJieZhangAsc.TipsForeColor = System.Drawing.Color.White;
            this.btnJieZhangAsc.TipsText = "";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl4.Location = new System.Drawing.Point(8, 242);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(122, 21);
            this.lbl4.TabIndex = 152;
            this.lbl4.Tag = "themeColor";
            this.lbl4.Text = "菜品打印顺序：";
            // 
            // subaddJieZhangSchemeCnt
            // 
            this.subaddJieZhangSchemeCnt.BackColor = System.Drawing.Color.Transparent;
            this.subaddJieZhangSchemeCnt.ChangeValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.subaddJieZhangSchemeCnt.ConerRadius = 24;
            this.subaddJieZhangSchemeCnt.DecimalPlaces = 0;
            this.subaddJieZhangSchemeCnt.FillColor = System.Drawing.Color.Transparent;
            this.subaddJieZhangSchemeCnt.InputValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddJieZhangSchemeCnt.IsAllowShowRect = true;
            this.subaddJieZhangSchemeCnt.IsNegative = false;
            this.subaddJieZhangSchemeCnt.IsRadius = false;
            this.subaddJieZhangSchemeCnt.IsShowRect = false;
            this.subaddJieZhangSchemeCnt.Location = new System.Drawing.Point(140, 135);
            this.subaddJieZhangSchemeCnt.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddJieZhangSchemeCnt.MinimumSize = new System.Drawing.Size(85, 26);
            this.subaddJieZhangSchemeCnt.Name = "subaddJieZhangSchemeCnt";
            this.subaddJieZhangSchemeCnt.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.subaddJieZhangSchemeCnt.RectWidth = 1;
            this.subaddJieZhangSchemeCnt.Size = new System.Drawing.Size(112, 27);
            this.subaddJieZhangSchemeCnt.TabIndex = 151;
            this.subaddJieZhangSchemeCnt.txtEnabled = true;
            this.subaddJieZhangSchemeCnt.TxtSelectBackColorValue = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(99)))), ((int)(((byte)(102)))));
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl3.Location = new System.Drawing.Point(8, 137);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(90, 21);
            this.lbl3.TabIndex = 150;
            this.lbl3.Tag = "themeColor";
            this.lbl3.Text = "打印数量：";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl2.Location = new System.Drawing.Point(8, 83);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(106, 21);
            this.lbl2.TabIndex = 142;
            this.lbl2.Tag = "themeColor";
            this.lbl2.Text = "关联打印机：";
            // 
            // edtJieZhangSchemeName
            // 
            this.edtJieZhangSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.edtJieZhangSchemeName.ConerRadius = 5;
            this.edtJieZhangSchemeName.DecimalPlaces = 2;
            this.edtJieZhangSchemeName.FillColor = System.Drawing.Color.White;
            this.edtJieZhangSchemeName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtJieZhangSchemeName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.edtJieZhangSchemeName.IconText = null;
            this.edtJieZhangSchemeName.IsAllowShowRect = true;
            this.edtJieZhangSchemeName.IsGoodSearch = false;
            this.edtJieZhangSchemeName.IsNegatice = false;
            this.edtJieZhangSchemeName.IsRadius = true;
            this.edtJieZhangSchemeName.IsShowIcon = false;
            this.edtJieZhangSchemeName.IsShowRect = true;
            this.edtJieZhangSchemeName.IsThemeTxt = true;
            this.edtJieZhangSchemeName.Location = new System.Drawing.Point(140, 22);
            this.edtJieZhangSchemeName.MaxLength = 100;
            this.edtJieZhangSchemeName.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edtJieZhangSchemeName.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtJieZhangSchemeName.Name = "edtJieZhangSchemeName";
            this.edtJieZhangSchemeName.Padding = new System.Windows.Forms.Padding(5);
            this.edtJieZhangSchemeName.PasswordChar = '\0';
            this.edtJieZhangSchemeName.PromptColor = System.Drawing.Color.Gray;
            this.edtJieZhangSchemeName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtJieZhangSchemeName.PromptText = "";
            this.edtJieZhangSchemeName.ReadOnly = false;
            this.edtJieZhangSchemeName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.edtJieZhangSchemeName.RectWidth = 1;
            this.edtJieZhangSchemeName.SelectionStart = 0;
            this.edtJieZhangSchemeName.Size = new System.Drawing.Size(366, 36);
            this.edtJieZhangSchemeName.TabIndex = 141;
            this.edtJieZhangSchemeName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.edtJieZhangSchemeName.TxtContent = "";
            this.edtJieZhangSchemeName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.edtJieZhangSchemeName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtJieZhangSchemeName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl1.Location = new System.Drawing.Point(8, 29);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(90, 21);
            this.lbl1.TabIndex = 140;
            this.lbl1.Tag = "themeColor";
            this.lbl1.Text = "方案名称：";
            // 
            // btnSch1
            // 
            this.btnSch1.BackColor = System.Drawing.Color.Transparent;
            this.btnSch1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSch1.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSch1.BtnForeColor = System.Drawing.Color.White;
            this.btnSch1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSch1.BtnText = "新增方案";
            this.btnSch1.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSch1.ConerRadius = 10;
            this.btnSch1.CtlName = null;
            this.btnSch1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSch1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSch1.ImgBtn_TransFillColor = true;
            this.btnSch1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch1.IsAllowCheckd = false;
            this.btnSch1.IsAllowShowRect = false;
            this.btnSch1.IsChecked = false;
            this.btnSch1.IsChecked_Tips = false;
            this.btnSch1.IsClickCancel = false;
            this.btnSch1.IsRadioButton = false;
            this.btnSch1.IsRadius = false;
            this.btnSch1.IsShowRect = false;
            this.btnSch1.IsShowTips = false;
            this.btnSch1.IsThemeButton = false;
            this.btnSch1.Location = new System.Drawing.Point(5, 5);
            this.btnSch1.Margin = new System.Windows.Forms.Padding(0);
            this.btnSch1.Name = "btnSch1";
            this.btnSch1.RadioButtonGroup = "";
            this.btnSch1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSch1.RectWidth = 1;
            this.btnSch1.Size = new System.Drawing.Size(112, 52);
            this.btnSch1.TabIndex = 152;
            this.btnSch1.TabStop = false;
            this.btnSch1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSch1.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSch1.TipsForeColor = System.Drawing.Color.White;
            this.btnSch1.TipsText = "";
            // 
            // btnSch2
            // 
            this.btnSch2.BackColor = System.Drawing.Color.Transparent;
            this.btnSch2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch2.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSch2.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSch2.BtnForeColor = System.Drawing.Color.White;
            this.btnSch2.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSch2.BtnText = "";
            this.btnSch2.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSch2.ConerRadius = 10;
            this.btnSch2.CtlName = null;
            this.btnSch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSch2.FillColor = System.Drawing.Color.RosyBrown;
            this.btnSch2.ImgBtn_TransFillColor = true;
            this.btnSch2.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch2.IsAllowCheckd = false;
            this.btnSch2.IsAllowShowRect = false;
            this.btnSch2.IsChecked = false;
            this.btnSch2.IsChecked_Tips = false;
            this.btnSch2.IsClickCancel = false;
            this.btnSch2.IsRadioButton = false;
            this.btnSch2.IsRadius = false;
            this.btnSch2.IsShowRect = false;
            this.btnSch2.IsShowTips = false;
            this.btnSch2.IsThemeButton = false;
            this.btnSch2.Location = new System.Drawing.Point(117, 5);
            this.btnSch2.Margin = new System.Windows.Forms.Padding(0);
            this.btnSch2.Name = "btnSch2";
            this.btnSch2.RadioButtonGroup = "";
            this.btnSch2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSch2.RectWidth = 1;
            this.btnSch2.Size = new System.Drawing.Size(112, 52);
            this.btnSch2.TabIndex = 153;
            this.btnSch2.TabStop = false;
            this.btnSch2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSch2.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSch2.TipsForeColor = System.Drawing.Color.White;
            this.btnSch2.TipsText = "";
            this.btnSch2.Visible = false;
            // 
            // btnSch3
            // 
            this.btnSch3.BackColor = System.Drawing.Color.Transparent;
            this.btnSch3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch3.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSch3.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSch3.BtnForeColor = System.Drawing.Color.White;
            this.btnSch3.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSch3.BtnText = "";
            this.btnSch3.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSch3.ConerRadius = 10;
            this.btnSch3.CtlName = null;
            this.btnSch3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSch3.FillColor = System.Drawing.Color.RosyBrown;
            this.btnSch3.ImgBtn_TransFillColor = true;
            this.btnSch3.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch3.IsAllowCheckd = false;
            this.btnSch3.IsAllowShowRect = false;
            this.btnSch3.IsChecked = false;
            this.btnSch3.IsChecked_Tips = false;
            this.btnSch3.IsClickCancel = false;
            this.btnSch3.IsRadioButton = false;
            this.btnSch3.IsRadius = false;
            this.btnSch3.IsShowRect = false;
            this.btnSch3.IsShowTips = false;
            this.btnSch3.IsThemeButton = false;
            this.btnSch3.Location = new System.Drawing.Point(229, 5);
            this.btnSch3.Margin = new System.Windows.Forms.Padding(0);
            this.btnSch3.Name = "btnSch3";
            this.btnSch3.RadioButtonGroup = "";
            this.btnSch3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSch3.RectWidth = 1;
            this.btnSch3.Size = new System.Drawing.Size(112, 52);
            this.btnSch3.TabIndex = 154;
            this.btnSch3.TabStop = false;
            this.btnSch3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSch3.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSch3.TipsForeColor = System.Drawing.Color.White;
            this.btnSch3.TipsText = "";
            this.btnSch3.Visible = false;
            // 
            // btnSch4
            // 
            this.btnSch4.BackColor = System.Drawing.Color.Transparent;
            this.btnSch4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch4.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSch4.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSch4.BtnForeColor = System.Drawing.Color.White;
            this.btnSch4.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSch4.BtnText = "";
            this.btnSch4.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSch4.ConerRadius = 10;
            this.btnSch4.CtlName = null;
            this.btnSch4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSch4.FillColor = System.Drawing.Color.RosyBrown;
            this.btnSch4.ImgBtn_TransFillColor = true;
            this.btnSch4.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch4.IsAllowCheckd = false;
            this.btnSch4.IsAllowShowRect = false;
            this.btnSch4.IsChecked = false;
            this.btnSch4.IsChecked_Tips = false;
            this.btnSch4.IsClickCancel = false;
            this.btnSch4.IsRadioButton = false;
            this.btnSch4.IsRadius = false;
            this.btnSch4.IsShowRect = false;
            this.btnSch4.IsShowTips = false;
            this.btnSch4.IsThemeButton = false;
            this.btnSch4.Location = new System.Drawing.Point(341, 5);
            this.btnSch4.Margin = new System.Windows.Forms.Padding(0);
            this.btnSch4.Name = "btnSch4";
            this.btnSch4.RadioButtonGroup = "";
            this.btnSch4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSch4.RectWidth = 1;
            this.btnSch4.Size = new System.Drawing.Size(112, 52);
            this.btnSch4.TabIndex = 155;
            this.btnSch4.TabStop = false;
            this.btnSch4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSch4.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSch4.TipsForeColor = System.Drawing.Color.White;
            this.btnSch4.TipsText = "";
            this.btnSch4.Visible = false;
            // 
            // btnSch5
            // 
            this.btnSch5.BackColor = System.Drawing.Color.Transparent;
            this.btnSch5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch5.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSch5.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSch5.BtnForeColor = System.Drawing.Color.White;
            this.btnSch5.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSch5.BtnText = "";
            this.btnSch5.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSch5.ConerRadius = 10;
            this.btnSch5.CtlName = null;
            this.btnSch5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSch5.FillColor = System.Drawing.Color.RosyBrown;
            this.btnSch5.ImgBtn_TransFillColor = true;
            this.btnSch5.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch5.IsAllowCheckd = false;
            this.btnSch5.IsAllowShowRect = false;
            this.btnSch5.IsChecked = false;
            this.btnSch5.IsChecked_Tips = false;
            this.btnSch5.IsClickCancel = false;
            this.btnSch5.IsRadioButton = false;
            this.btnSch5.IsRadius = false;
            this.btnSch5.IsShowRect = false;
            this.btnSch5.IsShowTips = false;
            this.btnSch5.IsThemeButton = false;
            this.btnSch5.Location = new System.Drawing.Point(453, 5);
            this.btnSch5.Margin = new System.Windows.Forms.Padding(0);
            this.btnSch5.Name = "btnSch5";
            this.btnSch5.RadioButtonGroup = "";
            this.btnSch5.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSch5.RectWidth = 1;
            this.btnSch5.Size = new System.Drawing.Size(112, 52);
            this.btnSch5.TabIndex = 156;
            this.btnSch5.TabStop = false;
            this.btnSch5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSch5.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSch5.TipsForeColor = System.Drawing.Color.White;
            this.btnSch5.TipsText = "";
            this.btnSch5.Visible = false;
            // 
            // btnSch6
            // 
            this.btnSch6.BackColor = System.Drawing.Color.Transparent;
            this.btnSch6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch6.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSch6.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSch6.BtnForeColor = System.Drawing.Color.White;
            this.btnSch6.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSch6.BtnText = "";
            this.btnSch6.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSch6.ConerRadius = 10;
            this.btnSch6.CtlName = null;
            this.btnSch6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSch6.FillColor = System.Drawing.Color.RosyBrown;
            this.btnSch6.ImgBtn_TransFillColor = true;
            this.btnSch6.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch6.IsAllowCheckd = false;
            this.btnSch6.IsAllowShowRect = false;
            this.btnSch6.IsChecked = false;
            this.btnSch6.IsChecked_Tips = false;
            this.btnSch6.IsClickCancel = false;
            this.btnSch6.IsRadioButton = false;
            this.btnSch6.IsRadius = false;
            this.btnSch6.IsShowRect = false;
            this.btnSch6.IsShowTips = false;
            this.btnSch6.IsThemeButton = false;
            this.btnSch6.Location = new System.Drawing.Point(565, 5);
            this.btnSch6.Margin = new System.Windows.Forms.Padding(0);
            this.btnSch6.Name = "btnSch6";
            this.btnSch6.RadioButtonGroup = "";
            this.btnSch6.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSch6.RectWidth = 1;
            this.btnSch6.Size = new System.Drawing.Size(112, 52);
            this.btnSch6.TabIndex = 157;
            this.btnSch6.TabStop = false;
            this.btnSch6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSch6.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSch6.TipsForeColor = System.Drawing.Color.White;
            this.btnSch6.TipsText = "";
            this.btnSch6.Visible = false;
            // 
            // btnSch7
            // 
            this.btnSch7.BackColor = System.Drawing.Color.Transparent;
            this.btnSch7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch7.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSch7.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSch7.BtnForeColor = System.Drawing.Color.White;
            this.btnSch7.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSch7.BtnText = "";
            this.btnSch7.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnSch7.ConerRadius = 10;
            this.btnSch7.CtlName = null;
            this.btnSch7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSch7.FillColor = System.Drawing.Color.RosyBrown;
            this.btnSch7.ImgBtn_TransFillColor = true;
            this.btnSch7.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSch7.IsAllowCheckd = false;
            this.btnSch7.IsAllowShowRect = false;
            this.btnSch7.IsChecked = false;
            this.btnSch7.IsChecked_Tips = false;
            this.btnSch7.IsClickCancel = false;
            this.btnSch7.IsRadioButton = false;
            this.btnSch7.IsRadius = false;
            this.btnSch7.IsShowRect = false;
            this.btnSch7.IsShowTips = false;
            this.btnSch7.IsThemeButton = false;
            this.btnSch7.Location = new System.Drawing.Point(677, 5);
            this.btnSch7.Margin = new System.Windows.Forms.Padding(0);
            this.btnSch7.Name = "btnSch7";
            this.btnSch7.RadioButtonGroup = "";
            this.btnSch7.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSch7.RectWidth = 1;
            this.btnSch7.Size = new System.Drawing.Size(112, 52);
            this.btnSch7.TabIndex = 158;
            this.btnSch7.TabStop = false;
            this.btnSch7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSch7.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSch7.TipsForeColor = System.Drawing.Color.White;
            this.btnSch7.TipsText = "";
            this.btnSch7.Visible = false;
            // 
            // cbScheme
            // 
            this.cbScheme.BackColor = System.Drawing.Color.Transparent;
            this.cbScheme.ConerRadius = 24;
            this.cbScheme.Controls.Add(this.pnlBtnScheme);
            this.cbScheme.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbScheme.FillColor = System.Drawing.Color.Transparent;
            this.cbScheme.IsAllowShowRect = true;
            this.cbScheme.IsRadius = false;
            this.cbScheme.IsShowRect = false;
            this.cbScheme.Location = new System.Drawing.Point(0, 0);
            this.cbScheme.Name = "cbScheme";
            this.cbScheme.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.cbScheme.RectWidth = 1;
            this.cbScheme.Size = new System.Drawing.Size(812, 81);
            this.cbScheme.TabIndex = 152;
            // 
            // pnlBtnScheme
            // 
            this.pnlBtnScheme.AutoScroll = true;
            this.pnlBtnScheme.Controls.Add(this.btnSch1);
            this.pnlBtnScheme.Controls.Add(this.btnSch2);
            this.pnlBtnScheme.Controls.Add(this.btnSch3);
            this.pnlBtnScheme.Controls.Add(this.btnSch4);
            this.pnlBtnScheme.Controls.Add(this.btnSch5);
            this.pnlBtnScheme.Controls.Add(this.btnSch6);
            this.pnlBtnScheme.Controls.Add(this.btnSch7);
            this.pnlBtnScheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBtnScheme.Location = new System.Drawing.Point(0, 0);
            this.pnlBtnScheme.Name = "pnlBtnScheme";
            this.pnlBtnScheme.Padding = new System.Windows.Forms.Padding(5);
            this.pnlBtnScheme.Size = new System.Drawing.Size(812, 81);
            this.pnlBtnScheme.TabIndex = 159;
            this.pnlBtnScheme.WrapContents = false;
            // 
            // cbPara
            // 
            this.cbPara.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPara.BackColor = System.Drawing.Color.Transparent;
            this.cbPara.ConerRadius = 24;
            this.cbPara.Controls.Add(this.pnlPic);
            this.cbPara.Controls.Add(this.pnlLine);
            this.cbPara.Controls.Add(this.pnlParam);
            this.cbPara.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbPara.IsAllowShowRect = true;
            this.cbPara.IsRadius = false;
            this.cbPara.IsShowRect = false;
            this.cbPara.Location = new System.Drawing.Point(9, 84);
            this.cbPara.Name = "cbPara";
            this.cbPara.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.cbPara.RectWidth = 1;
            this.cbPara.Size = new System.Drawing.Size(795, 528);
            this.cbPara.TabIndex = 153;
            // 
            // pnlPic
            // 
            this.pnlPic.Controls.Add(this.pnlPicCtrl);
            this.pnlPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPic.Location = new System.Drawing.Point(550, 0);
            this.pnlPic.Name = "pnlPic";
            this.pnlPic.Size = new System.Drawing.Size(245, 528);
            this.pnlPic.TabIndex = 2;
            // 
            // pnlPicCtrl
            // 
            this.pnlPicCtrl.AutoScroll = true;
            this.pnlPicCtrl.Controls.Add(this.picView);
            this.pnlPicCtrl.Location = new System.Drawing.Point(19, 29);
            this.pnlPicCtrl.Name = "pnlPicCtrl";
            this.pnlPicCtrl.Size = new System.Drawing.Size(200, 100);
            this.pnlPicCtrl.TabIndex = 1;
            // 
            // picView
            // 
            this.picView.Location = new System.Drawing.Point(0, 0);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(50, 50);
            this.picView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picView.TabIndex = 1;
            this.picView.TabStop = false;
            this.picView.SizeChanged += new System.EventHandler(this.picView_SizeChanged);
            // 
            // pnlLine
            // 
            this.pnlLine.Controls.Add(this.panel1);
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLine.Location = new System.Drawing.Point(540, 0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(10, 528);
            this.pnlLine.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(4, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2, 488);
            this.panel1.TabIndex = 0;
            // 
            // pnlParam
            // 
            this.pnlParam.Controls.Add(this.pageCtrl);
            this.pnlParam.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlParam.Location = new System.Drawing.Point(0, 0);
            this.pnlParam.Name = "pnlParam";
            this.pnlParam.Size = new System.Drawing.Size(540, 528);
            this.pnlParam.TabIndex = 0;
            // 
            // pageCtrl
            // 
            this.pageCtrl.Controls.Add(this.tabPage1);
            this.pageCtrl.Controls.Add(this.tabPage2);
            this.pageCtrl.Controls.Add(this.tabPage3);
            this.pageCtrl.Controls.Add(this.tabPage4);
            this.pageCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageCtrl.Location = new System.Drawing.Point(0, 0);
            this.pageCtrl.Name = "pageCtrl";
            this.pageCtrl.SelectedIndex = 0;
            this.pageCtrl.Size = new System.Drawing.Size(540, 528);
            this.pageCtrl.TabIndex = 0;
            this.pageCtrl.Tag = "printer";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlJieZhang);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(532, 502);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "结账单";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlJieZhang
            // 
            this.pnlJieZhang.Controls.Add(this.btnUnPrintPage);
            this.pnlJieZhang.Controls.Add(this.btnPrintPage);
            this.pnlJieZhang.Controls.Add(this.lblprintpage);
            this.pnlJieZhang.Controls.Add(this.btnJieZhangPackHead);
            this.pnlJieZhang.Controls.Add(this.btnJieZhangPackAll);
            this.pnlJieZhang.Controls.Add(this.lbl5);
            this.pnlJieZhang.Controls.Add(this.cbxJieZhangSchemePrinter);
            this.pnlJieZhang.Controls.Add(this.btnJieZhangCls);
            this.pnlJieZhang.Controls.Add(this.btnJieZhangDesc);
            this.pnlJieZhang.Controls.Add(this.btnJieZhangAsc);
            this.pnlJieZhang.Controls.Add(this.lbl4);
            this.pnlJieZhang.Controls.Add(this.subaddJieZhangSchemeCnt);
            this.pnlJieZhang.Controls.Add(this.lbl3);
            this.pnlJieZhang.Controls.Add(this.lbl2);
            this.pnlJieZhang.Controls.Add(this.edtJieZhangSchemeName);
            this.pnlJieZhang.Controls.Add(this.lbl1);
            this.pnlJieZhang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJieZhang.Location = new System.Drawing.Point(3, 3);
            this.pnlJieZhang.Name = "pnlJieZhang";
            this.pnlJieZhang.Size = new System.Drawing.Size(526, 496);
            this.pnlJieZhang.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlChuDa);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(532, 524);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "厨打单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlChuDa
            // 
            this.pnlChuDa.AutoScroll = true;
            this.pnlChuDa.Controls.Add(this.btnNoTasetPrrice);
            this.pnlChuDa.Controls.Add(this.btnTastePrice);
            this.pnlChuDa.Controls.Add(this.label18);
            this.pnlChuDa.Controls.Add(this.btnNoCodeUnPrint);
            this.pnlChuDa.Controls.Add(this.btnNoCodePrint);
            this.pnlChuDa.Controls.Add(this.label32);
            this.pnlChuDa.Controls.Add(this.btnWMUnPrint);
            this.pnlChuDa.Controls.Add(this.btnWMPrint);
            this.pnlChuDa.Controls.Add(this.label31);
            this.pnlChuDa.Controls.Add(this.chkChuDaThreeOrder);
            this.pnlChuDa.Controls.Add(this.chkChuDaWXOrder);
            this.pnlChuDa.Controls.Add(this.label29);
            this.pnlChuDa.Controls.Add(this.label30);
            this.pnlChuDa.Controls.Add(this.chkChuDaScanOrder);
            this.pnlChuDa.Controls.Add(this.chkChuDaPosOrder);
            this.pnlChuDa.Controls.Add(this.label26);
            this.pnlChuDa.Controls.Add(this.label27);
            this.pnlChuDa.Controls.Add(this.label28);
            this.pnlChuDa.Controls.Add(this.btnChuDaUnSum);
            this.pnlChuDa.Controls.Add(this.btnChuDaSum);
            this.pnlChuDa.Controls.Add(this.label25);
            this.pnlChuDa.Controls.Add(this.label24);
            this.pnlChuDa.Controls.Add(this.btnChuDaPackDetail);
            this.pnlChuDa.Controls.Add(this.edtUnPrintGoods);
            this.pnlChuDa.Controls.Add(this.cbxChuDaPrintArea);
            this.pnlChuDa.Controls.Add(this.chkChuDaFenDan);
            this.pnlChuDa.Controls.Add(this.chkChuDaZhengDan);
            this.pnlChuDa.Controls.Add(this.label11);
            this.pnlChuDa.Controls.Add(this.edtPrintShow);
            this.pnlChuDa.Controls.Add(this.btnChuDaPrintGoods);
            this.pnlChuDa.Controls.Add(this.btnChuDaPrintCls);
            this.pnlChuDa.Controls.Add(this.btnChuDaPrintAll);
            this.pnlChuDa.Controls.Add(this.label10);
            this.pnlChuDa.Controls.Add(this.label9);
            this.pnlChuDa.Controls.Add(this.label8);
            this.pnlChuDa.Controls.Add(this.label7);
            this.pnlChuDa.Controls.Add(this.label6);
            this.pnlChuDa.Controls.Add(this.btnChuDaPackHead);
            this.pnlChuDa.Controls.Add(this.btnChuDaPackAll);
            this.pnlChuDa.Controls.Add(this.label1);
            this.pnlChuDa.Controls.Add(this.cbxChuDaSchemePrinter);
            this.pnlChuDa.Controls.Add(this.btnChuDaCls);
            this.pnlChuDa.Controls.Add(this.btnChuDaDesc);
            this.pnlChuDa.Controls.Add(this.btnChuDaAsc);
            this.pnlChuDa.Controls.Add(this.label2);
            this.pnlChuDa.Controls.Add(this.subaddChuDaSchemeCnt);
            this.pnlChuDa.Controls.Add(this.label3);
            this.pnlChuDa.Controls.Add(this.label4);
            this.pnlChuDa.Controls.Add(this.edtChuDaSchemeName);
            this.pnlChuDa.Controls.Add(this.label5);
            this.pnlChuDa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChuDa.Location = new System.Drawing.Point(3, 3);
            this.pnlChuDa.Name = "pnlChuDa";
            this.pnlChuDa.Size = new System.Drawing.Size(526, 518);
            this.pnlChuDa.TabIndex = 1;
            // 
            // btnNoTasetPrrice
            // 
            this.btnNoTasetPrrice.BackColor = System.Drawing.Color.Transparent;
            this.btnNoTasetPrrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNoTasetPrrice.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNoTasetPrrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnNoTasetPrrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNoTasetPrrice.BtnText = "不打印";
            this.btnNoTasetPrrice.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnNoTasetPrrice.ConerRadius = 10;
            this.btnNoTasetPrrice.CtlName = null;
            this.btnNoTasetPrrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoTasetPrrice.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnNoTasetPrrice.ImgBtn_TransFillColor = true;
            this.btnNoTasetPrrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNoTasetPrrice.IsAllowCheckd = true;
            this.btnNoTasetPrrice.IsAllowShowRect = true;
            this.btnNoTasetPrrice.IsChecked = true;
            this.btnNoTasetPrrice.IsChecked_Tips = false;
            this.btnNoTasetPrrice.IsClickCancel = true;
            this.btnNoTasetPrrice.IsRadioButton = false;
            this.btnNoTasetPrrice.IsRadius = false;
            this.btnNoTasetPrrice.IsShowRect = true;
            this.btnNoTasetPrrice.IsShowTips = false;
            this.btnNoTasetPrrice.IsThemeButton = true;
            this.btnNoTasetPrrice.Location = new System.Drawing.Point(322, 292);
            this.btnNoTasetPrrice.Name = "btnNoTasetPrrice";
            this.btnNoTasetPrrice.RadioButtonGroup = "TastePrint";
            this.btnNoTasetPrrice.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNoTasetPrrice.RectWidth = 1;
            this.btnNoTasetPrrice.Size = new System.Drawing.Size(183, 36);
            this.btnNoTasetPrrice.TabIndex = 213;
            this.btnNoTasetPrrice.TabStop = false;
            this.btnNoTasetPrrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnNoTasetPrrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNoTasetPrrice.TipsForeColor = System.Drawing.Color.White;
            this.btnNoTasetPrrice.TipsText = "";
            // 
            // btnTastePrice
            // 
            this.btnTastePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnTastePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTastePrice.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTastePrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnTastePrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTastePrice.BtnText = "打印";
            this.btnTastePrice.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnTastePrice.ConerRadius = 10;
            this.btnTastePrice.CtlName = null;
            this.btnTastePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTastePrice.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnTastePrice.ImgBtn_TransFillColor = true;
            this.btnTastePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTastePrice.IsAllowCheckd = true;
            this.btnTastePrice.IsAllowShowRect = true;
            this.btnTastePrice.IsChecked = true;
            this.btnTastePrice.IsChecked_Tips = false;
            this.btnTastePrice.IsClickCancel = true;
            this.btnTastePrice.IsRadioButton = false;
            this.btnTastePrice.IsRadius = false;
            this.btnTastePrice.IsShowRect = true;
            this.btnTastePrice.IsShowTips = false;
            this.btnTastePrice.IsThemeButton = true;
            this.btnTastePrice.Location = new System.Drawing.Point(139, 292);
            this.btnTastePrice.Name = "btnTastePrice";
            this.btnTastePrice.RadioButtonGroup = "TastePrint";
            this.btnTastePrice.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnTastePrice.RectWidth = 1;
            this.btnTastePrice.Size = new System.Drawing.Size(183, 36);
            this.btnTastePrice.TabIndex = 212;
            this.btnTastePrice.TabStop = false;
            this.btnTastePrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnTastePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTastePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnTastePrice.TipsText = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label18.Location = new System.Drawing.Point(6, 299);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 21);
            this.label18.TabIndex = 211;
            this.label18.Tag = "themeColor";
            this.label18.Text = "口味价格：";
            // 
            // btnNoCodeUnPrint
            // 
            this.btnNoCodeUnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnNoCodeUnPrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNoCodeUnPrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNoCodeUnPrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnNoCodeUnPrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNoCodeUnPrint.BtnText = "不打印";
            this.btnNoCodeUnPrint.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnNoCodeUnPrint.ConerRadius = 10;
            this.btnNoCodeUnPrint.CtlName = null;
            this.btnNoCodeUnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoCodeUnPrint.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnNoCodeUnPrint.ImgBtn_TransFillColor = true;
            this.btnNoCodeUnPrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNoCodeUnPrint.IsAllowCheckd = true;
            this.btnNoCodeUnPrint.IsAllowShowRect = true;
            this.btnNoCodeUnPrint.IsChecked = true;
            this.btnNoCodeUnPrint.IsChecked_Tips = false;
            this.btnNoCodeUnPrint.IsClickCancel = true;
            this.btnNoCodeUnPrint.IsRadioButton = false;
            this.btnNoCodeUnPrint.IsRadius = false;
            this.btnNoCodeUnPrint.IsShowRect = true;
            this.btnNoCodeUnPrint.IsShowTips = false;
            this.btnNoCodeUnPrint.IsThemeButton = true;
            this.btnNoCodeUnPrint.Location = new System.Drawing.Point(322, 344);
            this.btnNoCodeUnPrint.Name = "btnNoCodeUnPrint";
            this.btnNoCodeUnPrint.RadioButtonGroup = "NoProdPrint";
            this.btnNoCodeUnPrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNoCodeUnPrint.RectWidth = 1;
            this.btnNoCodeUnPrint.Size = new System.Drawing.Size(183, 36);
            this.btnNoCodeUnPrint.TabIndex = 210;
            this.btnNoCodeUnPrint.TabStop = false;
            this.btnNoCodeUnPrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnNoCodeUnPrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNoCodeUnPrint.TipsForeColor = System.Drawing.Color.White;
            this.btnNoCodeUnPrint.TipsText = "";
            // 
            // btnNoCodePrint
            // 
            this.btnNoCodePrint.BackColor = System.Drawing.Color.Transparent;
            this.btnNoCodePrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNoCodePrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNoCodePrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnNoCodePrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNoCodePrint.BtnText = "打印";
            this.btnNoCodePrint.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnNoCodePrint.ConerRadius = 10;
            this.btnNoCodePrint.CtlName = null;
            this.btnNoCodePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoCodePrint.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnNoCodePrint.ImgBtn_TransFillColor = true;
            this.btnNoCodePrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNoCodePrint.IsAllowCheckd = true;
            this.btnNoCodePrint.IsAllowShowRect = true;
            this.btnNoCodePrint.IsChecked = true;
            this.btnNoCodePrint.IsChecked_Tips = false;
            this.btnNoCodePrint.IsClickCancel = true;
            this.btnNoCodePrint.IsRadioButton = false;
            this.btnNoCodePrint.IsRadius = false;
            this.btnNoCodePrint.IsShowRect = true;
            this.btnNoCodePrint.IsShowTips = false;
            this.btnNoCodePrint.IsThemeButton = true;
            this.btnNoCodePrint.Location = new System.Drawing.Point(139, 344);
            this.btnNoCodePrint.Name = "btnNoCodePrint";
            this.btnNoCodePrint.RadioButtonGroup = "NoProdPrint";
            this.btnNoCodePrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNoCodePrint.RectWidth = 1;
            this.btnNoCodePrint.Size = new System.Drawing.Size(183, 36);
            this.btnNoCodePrint.TabIndex = 209;
            this.btnNoCodePrint.TabStop = false;
            this.btnNoCodePrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnNoCodePrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNoCodePrint.TipsForeColor = System.Drawing.Color.White;
            this.btnNoCodePrint.TipsText = "";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label32.Location = new System.Drawing.Point(8, 351);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(90, 21);
            this.label32.TabIndex = 208;
            this.label32.Tag = "themeColor";
            this.label32.Text = "无码商品：";
            // 
            // btnWMUnPrint
            // 
            this.btnWMUnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnWMUnPrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWMUnPrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWMUnPrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnWMUnPrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnWMUnPrint.BtnText = "不打印";
            this.btnWMUnPrint.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnWMUnPrint.ConerRadius = 10;
            this.btnWMUnPrint.CtlName = null;
            this.btnWMUnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWMUnPrint.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnWMUnPrint.ImgBtn_TransFillColor = true;
            this.btnWMUnPrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWMUnPrint.IsAllowCheckd = true;
            this.btnWMUnPrint.IsAllowShowRect = true;
            this.btnWMUnPrint.IsChecked = true;
            this.btnWMUnPrint.IsChecked_Tips = false;
            this.btnWMUnPrint.IsClickCancel = true;
            this.btnWMUnPrint.IsRadioButton = false;
            this.btnWMUnPrint.IsRadius = false;
            this.btnWMUnPrint.IsShowRect = true;
            this.btnWMUnPrint.IsShowTips = false;
            this.btnWMUnPrint.IsThemeButton = true;
            this.btnWMUnPrint.Location = new System.Drawing.Point(322, 398);
            this.btnWMUnPrint.Name = "btnWMUnPrint";
            this.btnWMUnPrint.RadioButtonGroup = "WMPrint";
            this.btnWMUnPrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnWMUnPrint.RectWidth = 1;
            this.btnWMUnPrint.Size = new System.Drawing.Size(183, 36);
            this.btnWMUnPrint.TabIndex = 207;
            this.btnWMUnPrint.TabStop = false;
            this.btnWMUnPrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnWMUnPrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnWMUnPrint.TipsForeColor = System.Drawing.Color.White;
            this.btnWMUnPrint.TipsText = "";
            // 
            // btnWMPrint
            // 
            this.btnWMPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnWMPrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWMPrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWMPrint.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnWMPrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnWMPrint.BtnText = "打印";
            this.btnWMPrint.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnWMPrint.ConerRadius = 10;
            this.btnWMPrint.CtlName = null;
            this.btnWMPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWMPrint.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnWMPrint.ImgBtn_TransFillColor = true;
            this.btnWMPrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWMPrint.IsAllowCheckd = true;
            this.btnWMPrint.IsAllowShowRect = true;
            this.btnWMPrint.IsChecked = true;
            this.btnWMPrint.IsChecked_Tips = false;
            this.btnWMPrint.IsClickCancel = true;
            this.btnWMPrint.IsRadioButton = false;
            this.btnWMPrint.IsRadius = false;
            this.btnWMPrint.IsShowRect = true;
            this.btnWMPrint.IsShowTips = false;
            this.btnWMPrint.IsThemeButton = true;
            this.btnWMPrint.Location = new System.Drawing.Point(139, 398);
            this.btnWMPrint.Name = "btnWMPrint";
            this.btnWMPrint.RadioButtonGroup = "WMPrint";
            this.btnWMPrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnWMPrint.RectWidth = 1;
            this.btnWMPrint.Size = new System.Drawing.Size(183, 36);
            this.btnWMPrint.TabIndex = 206;
            this.btnWMPrint.TabStop = false;
            this.btnWMPrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnWMPrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnWMPrint.TipsForeColor = System.Drawing.Color.White;
            this.btnWMPrint.TipsText = "";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label31.Location = new System.Drawing.Point(8, 405);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(138, 21);
            this.label31.TabIndex = 205;
            this.label31.Tag = "themeColor";
            this.label31.Text = "外卖未映射商品：";
            // 
            // chkChuDaThreeOrder
            // 
            this.chkChuDaThreeOrder.BackColor = System.Drawing.Color.Transparent;
            this.chkChuDaThreeOrder.ConerRadius = 24;
            this.chkChuDaThreeOrder.FillColor = System.Drawing.Color.Transparent;
            this.chkChuDaThreeOrder.IsAllowShowRect = true;
            this.chkChuDaThreeOrder.IsChecked = true;
            this.chkChuDaThreeOrder.IsRadius = false;
            this.chkChuDaThreeOrder.IsShowRect = false;
            this.chkChuDaThreeOrder.Location = new System.Drawing.Point(309, 613);
            this.chkChuDaThreeOrder.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkChuDaThreeOrder.Name = "chkChuDaThreeOrder";
            this.chkChuDaThreeOrder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkChuDaThreeOrder.RectWidth = 1;
            this.chkChuDaThreeOrder.Size = new System.Drawing.Size(22, 22);
            this.chkChuDaThreeOrder.TabIndex = 204;
            // 
            // chkChuDaWXOrder
            // 
            this.chkChuDaWXOrder.BackColor = System.Drawing.Color.Transparent;
            this.chkChuDaWXOrder.ConerRadius = 24;
            this.chkChuDaWXOrder.FillColor = System.Drawing.Color.Transparent;
            this.chkChuDaWXOrder.IsAllowShowRect = true;
            this.chkChuDaWXOrder.IsChecked = true;
            this.chkChuDaWXOrder.IsRadius = false;
            this.chkChuDaWXOrder.IsShowRect = false;
            this.chkChuDaWXOrder.Location = new System.Drawing.Point(140, 613);
            this.chkChuDaWXOrder.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkChuDaWXOrder.Name = "chkChuDaWXOrder";
            this.chkChuDaWXOrder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkChuDaWXOrder.RectWidth = 1;
            this.chkChuDaWXOrder.Size = new System.Drawing.Size(22, 22);
            this.chkChuDaWXOrder.TabIndex = 203;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label29.Location = new System.Drawing.Point(332, 614);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(154, 21);
            this.label29.TabIndex = 202;
            this.label29.Tag = "themeColor";
            this.label29.Text = "第三方平台外卖订单";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label30.Location = new System.Drawing.Point(166, 614);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(122, 21);
            this.label30.TabIndex = 201;
            this.label30.Tag = "themeColor";
            this.label30.Text = "小程序商城订单";
            // 
            // chkChuDaScanOrder
            // 
            this.chkChuDaScanOrder.BackColor = System.Drawing.Color.Transparent;
            this.chkChuDaScanOrder.ConerRadius = 24;
            this.chkChuDaScanOrder.FillColor = System.Drawing.Color.Transparent;
            this.chkChuDaScanOrder.IsAllowShowRect = true;
            this.chkChuDaScanOrder.IsChecked = true;
            this.chkChuDaScanOrder.IsRadius = false;
            this.chkChuDaScanOrder.IsShowRect = false;
            this.chkChuDaScanOrder.Location = new System.Drawing.Point(309, 570);
            this.chkChuDaScanOrder.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkChuDaScanOrder.Name = "chkChuDaScanOrder";
            this.chkChuDaScanOrder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkChuDaScanOrder.RectWidth = 1;
            this.chkChuDaScanOrder.Size = new System.Drawing.Size(22, 22);
            this.chkChuDaScanOrder.TabIndex = 200;
            // 
            // chkChuDaPosOrder
            // 
            this.chkChuDaPosOrder.BackColor = System.Drawing.Color.Transparent;
            this.chkChuDaPosOrder.ConerRadius = 24;
            this.chkChuDaPosOrder.FillColor = System.Drawing.Color.Transparent;
            this.chkChuDaPosOrder.IsAllowShowRect = true;
            this.chkChuDaPosOrder.IsChecked = true;
            this.chkChuDaPosOrder.IsRadius = false;
            this.chkChuDaPosOrder.IsShowRect = false;
            this.chkChuDaPosOrder.Location = new System.Drawing.Point(140, 570);
            this.chkChuDaPosOrder.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkChuDaPosOrder.Name = "chkChuDaPosOrder";
            this.chkChuDaPosOrder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkChuDaPosOrder.RectWidth = 1;
            this.chkChuDaPosOrder.Size = new System.Drawing.Size(22, 22);
            this.chkChuDaPosOrder.TabIndex = 199;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label26.Location = new System.Drawing.Point(332, 571);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(106, 21);
            this.label26.TabIndex = 198;
            this.label26.Tag = "themeColor";
            this.label26.Text = "扫码点餐订单";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label27.Location = new System.Drawing.Point(166, 571);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(74, 21);
            this.label27.TabIndex = 197;
            this.label27.Tag = "themeColor";
            this.label27.Text = "前台订单";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label28.Location = new System.Drawing.Point(8, 570);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 21);
            this.label28.TabIndex = 196;
            this.label28.Tag = "themeColor";
            this.label28.Text = "订单来源：";
            // 
            // btnChuDaUnSum
            // 
            this.btnChuDaUnSum.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaUnSum.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaUnSum.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaUnSum.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaUnSum.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaUnSum.BtnText = "拆分打印";
            this.btnChuDaUnSum.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaUnSum.ConerRadius = 10;
            this.btnChuDaUnSum.CtlName = null;
            this.btnChuDaUnSum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaUnSum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaUnSum.ImgBtn_TransFillColor = true;
            this.btnChuDaUnSum.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaUnSum.IsAllowCheckd = true;
            this.btnChuDaUnSum.IsAllowShowRect = true;
            this.btnChuDaUnSum.IsChecked = true;
            this.btnChuDaUnSum.IsChecked_Tips = false;
            this.btnChuDaUnSum.IsClickCancel = true;
            this.btnChuDaUnSum.IsRadioButton = false;
            this.btnChuDaUnSum.IsRadius = false;
            this.btnChuDaUnSum.IsShowRect = true;
            this.btnChuDaUnSum.IsShowTips = false;
            this.btnChuDaUnSum.IsThemeButton = true;
            this.btnChuDaUnSum.Location = new System.Drawing.Point(322, 183);
            this.btnChuDaUnSum.Name = "btnChuDaUnSum";
            this.btnChuDaUnSum.RadioButtonGroup = "ChuDaSum";
            this.btnChuDaUnSum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaUnSum.RectWidth = 1;
            this.btnChuDaUnSum.Size = new System.Drawing.Size(183, 36);
            this.btnChuDaUnSum.TabIndex = 195;
            this.btnChuDaUnSum.TabStop = false;
            this.btnChuDaUnSum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaUnSum.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaUnSum.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaUnSum.TipsText = "";
            // 
            // btnChuDaSum
            // 
            this.btnChuDaSum.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaSum.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaSum.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaSum.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaSum.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaSum.BtnText = "合并打印";
            this.btnChuDaSum.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaSum.ConerRadius = 10;
            this.btnChuDaSum.CtlName = null;
            this.btnChuDaSum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaSum.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaSum.ImgBtn_TransFillColor = true;
            this.btnChuDaSum.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaSum.IsAllowCheckd = true;
            this.btnChuDaSum.IsAllowShowRect = true;
            this.btnChuDaSum.IsChecked = true;
            this.btnChuDaSum.IsChecked_Tips = false;
            this.btnChuDaSum.IsClickCancel = true;
            this.btnChuDaSum.IsRadioButton = false;
            this.btnChuDaSum.IsRadius = false;
            this.btnChuDaSum.IsShowRect = true;
            this.btnChuDaSum.IsShowTips = false;
            this.btnChuDaSum.IsThemeButton = true;
            this.btnChuDaSum.Location = new System.Drawing.Point(139, 183);
            this.btnChuDaSum.Name = "btnChuDaSum";
            this.btnChuDaSum.RadioButtonGroup = "ChuDaSum";
            this.btnChuDaSum.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaSum.RectWidth = 1;
            this.btnChuDaSum.Size = new System.Drawing.Size(183, 36);
            this.btnChuDaSum.TabIndex = 194;
            this.btnChuDaSum.TabStop = false;
            this.btnChuDaSum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaSum.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaSum.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaSum.TipsText = "";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label25.Location = new System.Drawing.Point(8, 190);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(122, 21);
            this.label25.TabIndex = 193;
            this.label25.Tag = "themeColor";
            this.label25.Text = "合并相同菜品：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label24.Location = new System.Drawing.Point(178, 827);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(154, 21);
            this.label24.TabIndex = 192;
            this.label24.Tag = "themeColor";
            this.label24.Text = "占行用，无实际意义";
            this.label24.Visible = false;
            // 
            // btnChuDaPackDetail
            // 
            this.btnChuDaPackDetail.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackDetail.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackDetail.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaPackDetail.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaPackDetail.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaPackDetail.BtnText = "只打印明细";
            this.btnChuDaPackDetail.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaPackDetail.ConerRadius = 10;
            this.btnChuDaPackDetail.CtlName = null;
            this.btnChuDaPackDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaPackDetail.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaPackDetail.ImgBtn_TransFillColor = true;
            this.btnChuDaPackDetail.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaPackDetail.IsAllowCheckd = true;
            this.btnChuDaPackDetail.IsAllowShowRect = true;
            this.btnChuDaPackDetail.IsChecked = true;
            this.btnChuDaPackDetail.IsChecked_Tips = false;
            this.btnChuDaPackDetail.IsClickCancel = true;
            this.btnChuDaPackDetail.IsRadioButton = false;
            this.btnChuDaPackDetail.IsRadius = false;
            this.btnChuDaPackDetail.IsShowRect = true;
            this.btnChuDaPackDetail.IsShowTips = false;
            this.btnChuDaPackDetail.IsThemeButton = true;
            this.btnChuDaPackDetail.Location = new System.Drawing.Point(383, 455);
            this.btnChuDaPackDetail.Name = "btnChuDaPackDetail";
            this.btnChuDaPackDetail.RadioButtonGroup = "ChuDaPack";
            this.btnChuDaPackDetail.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaPackDetail.RectWidth = 1;
            this.btnChuDaPackDetail.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaPackDetail.TabIndex = 191;
            this.btnChuDaPackDetail.TabStop = false;
            this.btnChuDaPackDetail.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaPackDetail.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackDetail.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaPackDetail.TipsText = "";
            // 
            // edtUnPrintGoods
            // 
            this.edtUnPrintGoods.BackColor = System.Drawing.Color.Transparent;
            this.edtUnPrintGoods.ConerRadius = 5;
            this.edtUnPrintGoods.DecimalPlaces = 2;
            this.edtUnPrintGoods.FillColor = System.Drawing.Color.White;
            this.edtUnPrintGoods.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtUnPrintGoods.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.edtUnPrintGoods.IconText = null;
            this.edtUnPrintGoods.IsAllowShowRect = true;
            this.edtUnPrintGoods.IsGoodSearch = false;
            this.edtUnPrintGoods.IsNegatice = false;
            this.edtUnPrintGoods.IsRadius = true;
            this.edtUnPrintGoods.IsShowIcon = false;
            this.edtUnPrintGoods.IsShowRect = true;
            this.edtUnPrintGoods.IsThemeTxt = true;
            this.edtUnPrintGoods.Location = new System.Drawing.Point(139, 783);
            this.edtUnPrintGoods.MaxLength = 3;
            this.edtUnPrintGoods.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edtUnPrintGoods.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtUnPrintGoods.Name = "edtUnPrintGoods";
            this.edtUnPrintGoods.Padding = new System.Windows.Forms.Padding(5);
            this.edtUnPrintGoods.PasswordChar = '\0';
            this.edtUnPrintGoods.PromptColor = System.Drawing.Color.Gray;
            this.edtUnPrintGoods.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtUnPrintGoods.PromptText = "";
            this.edtUnPrintGoods.ReadOnly = true;
            this.edtUnPrintGoods.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.edtUnPrintGoods.RectWidth = 1;
            this.edtUnPrintGoods.SelectionStart = 0;
            this.edtUnPrintGoods.Size = new System.Drawing.Size(366, 36);
            this.edtUnPrintGoods.TabIndex = 190;
            this.edtUnPrintGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.edtUnPrintGoods.TxtContent = "";
            this.edtUnPrintGoods.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.edtUnPrintGoods.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtUnPrintGoods.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // cbxChuDaPrintArea
            // 
            this.cbxChuDaPrintArea.BackColor = System.Drawing.Color.Transparent;
            this.cbxChuDaPrintArea.ConerRadius = 5;
            this.cbxChuDaPrintArea.DecimalPlaces = 2;
            this.cbxChuDaPrintArea.FillColor = System.Drawing.Color.White;
            this.cbxChuDaPrintArea.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.cbxChuDaPrintArea.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.cbxChuDaPrintArea.IconText = null;
            this.cbxChuDaPrintArea.IsAllowShowRect = true;
            this.cbxChuDaPrintArea.IsGoodSearch = false;
            this.cbxChuDaPrintArea.IsNegatice = false;
            this.cbxChuDaPrintArea.IsRadius = true;
            this.cbxChuDaPrintArea.IsShowIcon = false;
            this.cbxChuDaPrintArea.IsShowRect = true;
            this.cbxChuDaPrintArea.IsThemeTxt = true;
            this.cbxChuDaPrintArea.Location = new System.Drawing.Point(139, 511);
            this.cbxChuDaPrintArea.MaxLength = 3;
            this.cbxChuDaPrintArea.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.cbxChuDaPrintArea.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbxChuDaPrintArea.Name = "cbxChuDaPrintArea";
            this.cbxChuDaPrintArea.Padding = new System.Windows.Forms.Padding(5);
            this.cbxChuDaPrintArea.PasswordChar = '\0';
            this.cbxChuDaPrintArea.PromptColor = System.Drawing.Color.Gray;
            this.cbxChuDaPrintArea.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxChuDaPrintArea.PromptText = "";
            this.cbxChuDaPrintArea.ReadOnly = true;
            this.cbxChuDaPrintArea.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.cbxChuDaPrintArea.RectWidth = 1;
            this.cbxChuDaPrintArea.SelectionStart = 0;
            this.cbxChuDaPrintArea.Size = new System.Drawing.Size(366, 36);
            this.cbxChuDaPrintArea.TabIndex = 189;
            this.cbxChuDaPrintArea.TabStop = false;
            this.cbxChuDaPrintArea.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.cbxChuDaPrintArea.TxtContent = "";
            this.cbxChuDaPrintArea.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.cbxChuDaPrintArea.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.cbxChuDaPrintArea.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // chkChuDaFenDan
            // 
            this.chkChuDaFenDan.BackColor = System.Drawing.Color.Transparent;
            this.chkChuDaFenDan.ConerRadius = 24;
            this.chkChuDaFenDan.FillColor = System.Drawing.Color.Transparent;
            this.chkChuDaFenDan.IsAllowShowRect = true;
            this.chkChuDaFenDan.IsChecked = true;
            this.chkChuDaFenDan.IsRadius = false;
            this.chkChuDaFenDan.IsShowRect = false;
            this.chkChuDaFenDan.Location = new System.Drawing.Point(309, 656);
            this.chkChuDaFenDan.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkChuDaFenDan.Name = "chkChuDaFenDan";
            this.chkChuDaFenDan.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkChuDaFenDan.RectWidth = 1;
            this.chkChuDaFenDan.Size = new System.Drawing.Size(22, 22);
            this.chkChuDaFenDan.TabIndex = 188;
            // 
            // chkChuDaZhengDan
            // 
            this.chkChuDaZhengDan.BackColor = System.Drawing.Color.Transparent;
            this.chkChuDaZhengDan.ConerRadius = 24;
            this.chkChuDaZhengDan.FillColor = System.Drawing.Color.Transparent;
            this.chkChuDaZhengDan.IsAllowShowRect = true;
            this.chkChuDaZhengDan.IsChecked = true;
            this.chkChuDaZhengDan.IsRadius = false;
            this.chkChuDaZhengDan.IsShowRect = false;
            this.chkChuDaZhengDan.Location = new System.Drawing.Point(140, 656);
            this.chkChuDaZhengDan.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkChuDaZhengDan.Name = "chkChuDaZhengDan";
            this.chkChuDaZhengDan.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkChuDaZhengDan.RectWidth = 1;
            this.chkChuDaZhengDan.Size = new System.Drawing.Size(22, 22);
            this.chkChuDaZhengDan.TabIndex = 187;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label11.Location = new System.Drawing.Point(8, 788);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(138, 21);
            this.label11.TabIndex = 185;
            this.label11.Tag = "themeColor";
            this.label11.Text = "不打印商品范围：";
            // 
            // edtPrintShow
            // 
            this.edtPrintShow.BackColor = System.Drawing.Color.Transparent;
            this.edtPrintShow.ConerRadius = 5;
            this.edtPrintShow.DecimalPlaces = 2;
            this.edtPrintShow.FillColor = System.Drawing.Color.White;
            this.edtPrintShow.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtPrintShow.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.edtPrintShow.IconText = null;
            this.edtPrintShow.IsAllowShowRect = true;
            this.edtPrintShow.IsGoodSearch = false;
            this.edtPrintShow.IsNegatice = false;
            this.edtPrintShow.IsRadius = true;
            this.edtPrintShow.IsShowIcon = false;
            this.edtPrintShow.IsShowRect = true;
            this.edtPrintShow.IsThemeTxt = true;
            this.edtPrintShow.Location = new System.Drawing.Point(139, 742);
            this.edtPrintShow.MaxLength = 3;
            this.edtPrintShow.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edtPrintShow.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPrintShow.Name = "edtPrintShow";
            this.edtPrintShow.Padding = new System.Windows.Forms.Padding(5);
            this.edtPrintShow.PasswordChar = '\0';
            this.edtPrintShow.PromptColor = System.Drawing.Color.Gray;
            this.edtPrintShow.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtPrintShow.PromptText = "";
            this.edtPrintShow.ReadOnly = true;
            this.edtPrintShow.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.edtPrintShow.RectWidth = 1;
            this.edtPrintShow.SelectionStart = 0;
            this.edtPrintShow.Size = new System.Drawing.Size(366, 36);
            this.edtPrintShow.TabIndex = 184;
            this.edtPrintShow.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.edtPrintShow.TxtContent = "";
            this.edtPrintShow.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.edtPrintShow.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtPrintShow.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnChuDaPrintGoods
            // 
            this.btnChuDaPrintGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintGoods.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaPrintGoods.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaPrintGoods.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaPrintGoods.BtnText = "打印指定商品";
            this.btnChuDaPrintGoods.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaPrintGoods.ConerRadius = 10;
            this.btnChuDaPrintGoods.CtlName = null;
            this.btnChuDaPrintGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaPrintGoods.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaPrintGoods.ImgBtn_TransFillColor = true;
            this.btnChuDaPrintGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaPrintGoods.IsAllowCheckd = true;
            this.btnChuDaPrintGoods.IsAllowShowRect = true;
            this.btnChuDaPrintGoods.IsChecked = true;
            this.btnChuDaPrintGoods.IsChecked_Tips = false;
            this.btnChuDaPrintGoods.IsClickCancel = true;
            this.btnChuDaPrintGoods.IsRadioButton = false;
            this.btnChuDaPrintGoods.IsRadius = false;
            this.btnChuDaPrintGoods.IsShowRect = true;
            this.btnChuDaPrintGoods.IsShowTips = false;
            this.btnChuDaPrintGoods.IsThemeButton = true;
            this.btnChuDaPrintGoods.Location = new System.Drawing.Point(383, 704);
            this.btnChuDaPrintGoods.Name = "btnChuDaPrintGoods";
            this.btnChuDaPrintGoods.RadioButtonGroup = "ChuDaArea";
            this.btnChuDaPrintGoods.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaPrintGoods.RectWidth = 1;
            this.btnChuDaPrintGoods.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaPrintGoods.TabIndex = 183;
            this.btnChuDaPrintGoods.TabStop = false;
            this.btnChuDaPrintGoods.Tag = "2";
            this.btnChuDaPrintGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaPrintGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaPrintGoods.TipsText = "";
            // 
            // btnChuDaPrintCls
            // 
            this.btnChuDaPrintCls.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintCls.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintCls.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaPrintCls.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaPrintCls.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaPrintCls.BtnText = "打印指定分类";
            this.btnChuDaPrintCls.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaPrintCls.ConerRadius = 10;
            this.btnChuDaPrintCls.CtlName = null;
            this.btnChuDaPrintCls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaPrintCls.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaPrintCls.ImgBtn_TransFillColor = true;
            this.btnChuDaPrintCls.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaPrintCls.IsAllowCheckd = true;
            this.btnChuDaPrintCls.IsAllowShowRect = true;
            this.btnChuDaPrintCls.IsChecked = true;
            this.btnChuDaPrintCls.IsChecked_Tips = false;
            this.btnChuDaPrintCls.IsClickCancel = true;
            this.btnChuDaPrintCls.IsRadioButton = false;
            this.btnChuDaPrintCls.IsRadius = false;
            this.btnChuDaPrintCls.IsShowRect = true;
            this.btnChuDaPrintCls.IsShowTips = false;
            this.btnChuDaPrintCls.IsThemeButton = true;
            this.btnChuDaPrintCls.Location = new System.Drawing.Point(261, 704);
            this.btnChuDaPrintCls.Name = "btnChuDaPrintCls";
            this.btnChuDaPrintCls.RadioButtonGroup = "ChuDaArea";
            this.btnChuDaPrintCls.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaPrintCls.RectWidth = 1;
            this.btnChuDaPrintCls.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaPrintCls.TabIndex = 182;
            this.btnChuDaPrintCls.TabStop = false;
            this.btnChuDaPrintCls.Tag = "1";
            this.btnChuDaPrintCls.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaPrintCls.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintCls.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaPrintCls.TipsText = "";
            // 
            // btnChuDaPrintAll
            // 
            this.btnChuDaPrintAll.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaPrintAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaPrintAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaPrintAll.BtnText = "打印全部商品";
            this.btnChuDaPrintAll.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaPrintAll.ConerRadius = 10;
            this.btnChuDaPrintAll.CtlName = null;
            this.btnChuDaPrintAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaPrintAll.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaPrintAll.ImgBtn_TransFillColor = true;
            this.btnChuDaPrintAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaPrintAll.IsAllowCheckd = true;
            this.btnChuDaPrintAll.IsAllowShowRect = true;
            this.btnChuDaPrintAll.IsChecked = true;
            this.btnChuDaPrintAll.IsChecked_Tips = false;
            this.btnChuDaPrintAll.IsClickCancel = true;
            this.btnChuDaPrintAll.IsRadioButton = false;
            this.btnChuDaPrintAll.IsRadius = false;
            this.btnChuDaPrintAll.IsShowRect = true;
            this.btnChuDaPrintAll.IsShowTips = false;
            this.btnChuDaPrintAll.IsThemeButton = true;
            this.btnChuDaPrintAll.Location = new System.Drawing.Point(139, 704);
            this.btnChuDaPrintAll.Name = "btnChuDaPrintAll";
            this.btnChuDaPrintAll.RadioButtonGroup = "ChuDaArea";
            this.btnChuDaPrintAll.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaPrintAll.RectWidth = 1;
            this.btnChuDaPrintAll.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaPrintAll.TabIndex = 181;
            this.btnChuDaPrintAll.TabStop = false;
            this.btnChuDaPrintAll.Tag = "0";
            this.btnChuDaPrintAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaPrintAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPrintAll.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaPrintAll.TipsText = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label10.Location = new System.Drawing.Point(8, 710);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 21);
            this.label10.TabIndex = 180;
            this.label10.Tag = "themeColor";
            this.label10.Text = "打印商品范围：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label9.Location = new System.Drawing.Point(332, 657);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 21);
            this.label9.TabIndex = 179;
            this.label9.Tag = "themeColor";
            this.label9.Text = "分单打印";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label8.Location = new System.Drawing.Point(166, 657);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 21);
            this.label8.TabIndex = 177;
            this.label8.Tag = "themeColor";
            this.label8.Text = "整单打印";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(8, 656);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(122, 21);
            this.label7.TabIndex = 176;
            this.label7.Tag = "themeColor";
            this.label7.Text = "厨打分单方式：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(8, 517);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 21);
            this.label6.TabIndex = 173;
            this.label6.Tag = "themeColor";
            this.label6.Text = "打印区域：";
            // 
            // btnChuDaPackHead
            // 
            this.btnChuDaPackHead.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackHead.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackHead.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaPackHead.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaPackHead.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaPackHead.BtnText = "只打印套餐头";
            this.btnChuDaPackHead.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaPackHead.ConerRadius = 10;
            this.btnChuDaPackHead.CtlName = null;
            this.btnChuDaPackHead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaPackHead.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaPackHead.ImgBtn_TransFillColor = true;
            this.btnChuDaPackHead.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaPackHead.IsAllowCheckd = true;
            this.btnChuDaPackHead.IsAllowShowRect = true;
            this.btnChuDaPackHead.IsChecked = true;
            this.btnChuDaPackHead.IsChecked_Tips = false;
            this.btnChuDaPackHead.IsClickCancel = true;
            this.btnChuDaPackHead.IsRadioButton = false;
            this.btnChuDaPackHead.IsRadius = false;
            this.btnChuDaPackHead.IsShowRect = true;
            this.btnChuDaPackHead.IsShowTips = false;
            this.btnChuDaPackHead.IsThemeButton = true;
            this.btnChuDaPackHead.Location = new System.Drawing.Point(261, 455);
            this.btnChuDaPackHead.Name = "btnChuDaPackHead";
            this.btnChuDaPackHead.RadioButtonGroup = "ChuDaPack";
            this.btnChuDaPackHead.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaPackHead.RectWidth = 1;
            this.btnChuDaPackHead.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaPackHead.TabIndex = 172;
            this.btnChuDaPackHead.TabStop = false;
            this.btnChuDaPackHead.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaPackHead.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackHead.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaPackHead.TipsText = "";
            // 
            // btnChuDaPackAll
            // 
            this.btnChuDaPackAll.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaPackAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaPackAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaPackAll.BtnText = "全部打印";
            this.btnChuDaPackAll.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaPackAll.ConerRadius = 10;
            this.btnChuDaPackAll.CtlName = null;
            this.btnChuDaPackAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaPackAll.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaPackAll.ImgBtn_TransFillColor = true;
            this.btnChuDaPackAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaPackAll.IsAllowCheckd = true;
            this.btnChuDaPackAll.IsAllowShowRect = true;
            this.btnChuDaPackAll.IsChecked = true;
            this.btnChuDaPackAll.IsChecked_Tips = false;
            this.btnChuDaPackAll.IsClickCancel = true;
            this.btnChuDaPackAll.IsRadioButton = false;
            this.btnChuDaPackAll.IsRadius = false;
            this.btnChuDaPackAll.IsShowRect = true;
            this.btnChuDaPackAll.IsShowTips = false;
            this.btnChuDaPackAll.IsThemeButton = true;
            this.btnChuDaPackAll.Location = new System.Drawing.Point(139, 455);
            this.btnChuDaPackAll.Name = "btnChuDaPackAll";
            this.btnChuDaPackAll.RadioButtonGroup = "ChuDaPack";
            this.btnChuDaPackAll.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaPackAll.RectWidth = 1;
            this.btnChuDaPackAll.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaPackAll.TabIndex = 171;
            this.btnChuDaPackAll.TabStop = false;
            this.btnChuDaPackAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaPackAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaPackAll.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaPackAll.TipsText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(8, 461);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 21);
            this.label1.TabIndex = 170;
            this.label1.Tag = "themeColor";
            this.label1.Text = "套餐打印规则：";
            // 
            // cbxChuDaSchemePrinter
            // 
            this.cbxChuDaSchemePrinter.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.cbxChuDaSchemePrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbxChuDaSchemePrinter.ForeColor = System.Drawing.Color.White;
            this.cbxChuDaSchemePrinter.FormattingEnabled = true;
            this.cbxChuDaSchemePrinter.ItemHeight = 24;
            this.cbxChuDaSchemePrinter.Location = new System.Drawing.Point(139, 79);
            this.cbxChuDaSchemePrinter.Name = "cbxChuDaSchemePrinter";
            this.cbxChuDaSchemePrinter.Size = new System.Drawing.Size(366, 30);
            this.cbxChuDaSchemePrinter.Style = belbebex.ui.metro.MetroColorStyle.Teal;
            this.cbxChuDaSchemePrinter.TabIndex = 169;
            this.cbxChuDaSchemePrinter.Tag = "printer";
            this.cbxChuDaSchemePrinter.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxChuDaSchemePrinter.UseCustomBackColor = true;
            this.cbxChuDaSchemePrinter.UseCustomForeColor = true;
            this.cbxChuDaSchemePrinter.UseSelectable = true;
            // 
            // btnChuDaCls
            // 
            this.btnChuDaCls.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaCls.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaCls.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaCls.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaCls.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaCls.BtnText = "按分类打印";
            this.btnChuDaCls.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaCls.ConerRadius = 10;
            this.btnChuDaCls.CtlName = null;
            this.btnChuDaCls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaCls.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaCls.ImgBtn_TransFillColor = true;
            this.btnChuDaCls.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaCls.IsAllowCheckd = true;
            this.btnChuDaCls.IsAllowShowRect = true;
            this.btnChuDaCls.IsChecked = true;
            this.btnChuDaCls.IsChecked_Tips = false;
            this.btnChuDaCls.IsClickCancel = true;
            this.btnChuDaCls.IsRadioButton = false;
            this.btnChuDaCls.IsRadius = false;
            this.btnChuDaCls.IsShowRect = true;
            this.btnChuDaCls.IsShowTips = false;
            this.btnChuDaCls.IsThemeButton = true;
            this.btnChuDaCls.Location = new System.Drawing.Point(383, 238);
            this.btnChuDaCls.Name = "btnChuDaCls";
            this.btnChuDaCls.RadioButtonGroup = "ChuDaOrderBy";
            this.btnChuDaCls.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaCls.RectWidth = 1;
            this.btnChuDaCls.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaCls.TabIndex = 168;
            this.btnChuDaCls.TabStop = false;
            this.btnChuDaCls.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaCls.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaCls.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaCls.TipsText = "";
            // 
            // btnChuDaDesc
            // 
            this.btnChuDaDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaDesc.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaDesc.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaDesc.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaDesc.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaDesc.BtnText = "下单时间倒序";
            this.btnChuDaDesc.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaDesc.ConerRadius = 10;
            this.btnChuDaDesc.CtlName = null;
            this.btnChuDaDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaDesc.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaDesc.ImgBtn_TransFillColor = true;
            this.btnChuDaDesc.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaDesc.IsAllowCheckd = true;
            this.btnChuDaDesc.IsAllowShowRect = true;
            this.btnChuDaDesc.IsChecked = true;
            this.btnChuDaDesc.IsChecked_Tips = false;
            this.btnChuDaDesc.IsClickCancel = true;
            this.btnChuDaDesc.IsRadioButton = false;
            this.btnChuDaDesc.IsRadius = false;
            this.btnChuDaDesc.IsShowRect = true;
            this.btnChuDaDesc.IsShowTips = false;
            this.btnChuDaDesc.IsThemeButton = true;
            this.btnChuDaDesc.Location = new System.Drawing.Point(261, 238);
            this.btnChuDaDesc.Name = "btnChuDaDesc";
            this.btnChuDaDesc.RadioButtonGroup = "ChuDaOrderBy";
            this.btnChuDaDesc.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaDesc.RectWidth = 1;
            this.btnChuDaDesc.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaDesc.TabIndex = 167;
            this.btnChuDaDesc.TabStop = false;
            this.btnChuDaDesc.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaDesc.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaDesc.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaDesc.TipsText = "";
            // 
            // btnChuDaAsc
            // 
            this.btnChuDaAsc.BackColor = System.Drawing.Color.Transparent;
            this.btnChuDaAsc.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaAsc.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuDaAsc.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnChuDaAsc.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuDaAsc.BtnText = "下单时间顺序";
            this.btnChuDaAsc.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnChuDaAsc.ConerRadius = 10;
            this.btnChuDaAsc.CtlName = null;
            this.btnChuDaAsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuDaAsc.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnChuDaAsc.ImgBtn_TransFillColor = true;
            this.btnChuDaAsc.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuDaAsc.IsAllowCheckd = true;
            this.btnChuDaAsc.IsAllowShowRect = true;
            this.btnChuDaAsc.IsChecked = true;
            this.btnChuDaAsc.IsChecked_Tips = false;
            this.btnChuDaAsc.IsClickCancel = true;
            this.btnChuDaAsc.IsRadioButton = false;
            this.btnChuDaAsc.IsRadius = false;
            this.btnChuDaAsc.IsShowRect = true;
            this.btnChuDaAsc.IsShowTips = false;
            this.btnChuDaAsc.IsThemeButton = true;
            this.btnChuDaAsc.Location = new System.Drawing.Point(139, 238);
            this.btnChuDaAsc.Name = "btnChuDaAsc";
            this.btnChuDaAsc.RadioButtonGroup = "ChuDaOrderBy";
            this.btnChuDaAsc.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnChuDaAsc.RectWidth = 1;
            this.btnChuDaAsc.Size = new System.Drawing.Size(122, 36);
            this.btnChuDaAsc.TabIndex = 166;
            this.btnChuDaAsc.TabStop = false;
            this.btnChuDaAsc.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuDaAsc.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuDaAsc.TipsForeColor = System.Drawing.Color.White;
            this.btnChuDaAsc.TipsText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(8, 244);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 21);
            this.label2.TabIndex = 165;
            this.label2.Tag = "themeColor";
            this.label2.Text = "菜品打印顺序：";
            // 
            // subaddChuDaSchemeCnt
            // 
            this.subaddChuDaSchemeCnt.BackColor = System.Drawing.Color.Transparent;
            this.subaddChuDaSchemeCnt.ChangeValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.subaddChuDaSchemeCnt.ConerRadius = 24;
            this.subaddChuDaSchemeCnt.DecimalPlaces = 0;
            this.subaddChuDaSchemeCnt.FillColor = System.Drawing.Color.Transparent;
            this.subaddChuDaSchemeCnt.InputValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddChuDaSchemeCnt.IsAllowShowRect = true;
            this.subaddChuDaSchemeCnt.IsNegative = false;
            this.subaddChuDaSchemeCnt.IsRadius = false;
            this.subaddChuDaSchemeCnt.IsShowRect = false;
            this.subaddChuDaSchemeCnt.Location = new System.Drawing.Point(140, 135);
            this.subaddChuDaSchemeCnt.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddChuDaSchemeCnt.MinimumSize = new System.Drawing.Size(85, 26);
            this.subaddChuDaSchemeCnt.Name = "subaddChuDaSchemeCnt";
            this.subaddChuDaSchemeCnt.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.subaddChuDaSchemeCnt.RectWidth = 1;
            this.subaddChuDaSchemeCnt.Size = new System.Drawing.Size(112, 27);
            this.subaddChuDaSchemeCnt.TabIndex = 164;
            this.subaddChuDaSchemeCnt.txtEnabled = true;
            this.subaddChuDaSchemeCnt.TxtSelectBackColorValue = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(99)))), ((int)(((byte)(102)))));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(8, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.TabIndex = 163;
            this.label3.Tag = "themeColor";
            this.label3.Text = "打印数量：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(8, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 21);
            this.label4.TabIndex = 162;
            this.label4.Tag = "themeColor";
            this.label4.Text = "关联打印机：";
            // 
            // edtChuDaSchemeName
            // 
            this.edtChuDaSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.edtChuDaSchemeName.ConerRadius = 5;
            this.edtChuDaSchemeName.DecimalPlaces = 2;
            this.edtChuDaSchemeName.FillColor = System.Drawing.Color.White;
            this.edtChuDaSchemeName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtChuDaSchemeName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.edtChuDaSchemeName.IconText = null;
            this.edtChuDaSchemeName.IsAllowShowRect = true;
            this.edtChuDaSchemeName.IsGoodSearch = false;
            this.edtChuDaSchemeName.IsNegatice = false;
            this.edtChuDaSchemeName.IsRadius = true;
            this.edtChuDaSchemeName.IsShowIcon = false;
            this.edtChuDaSchemeName.IsShowRect = true;
            this.edtChuDaSchemeName.IsThemeTxt = true;
            this.edtChuDaSchemeName.Location = new System.Drawing.Point(140, 22);
            this.edtChuDaSchemeName.MaxLength = 100;
            this.edtChuDaSchemeName.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edtChuDaSchemeName.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtChuDaSchemeName.Name = "edtChuDaSchemeName";
            this.edtChuDaSchemeName.Padding = new System.Windows.Forms.Padding(5);
            this.edtChuDaSchemeName.PasswordChar = '\0';
            this.edtChuDaSchemeName.PromptColor = System.Drawing.Color.Gray;
            this.edtChuDaSchemeName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtChuDaSchemeName.PromptText = "";
            this.edtChuDaSchemeName.ReadOnly = false;
            this.edtChuDaSchemeName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.edtChuDaSchemeName.RectWidth = 1;
            this.edtChuDaSchemeName.SelectionStart = 0;
            this.edtChuDaSchemeName.Size = new System.Drawing.Size(366, 36);
            this.edtChuDaSchemeName.TabIndex = 161;
            this.edtChuDaSchemeName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.edtChuDaSchemeName.TxtContent = "";
            this.edtChuDaSchemeName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.edtChuDaSchemeName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtChuDaSchemeName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(8, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 21);
            this.label5.TabIndex = 160;
            this.label5.Tag = "themeColor";
            this.label5.Text = "方案名称：";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pnlPeiSong);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(532, 524);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "配送单";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pnlPeiSong
            // 
            this.pnlPeiSong.Controls.Add(this.chkOrderWX);
            this.pnlPeiSong.Controls.Add(this.chkOrderThree);
            this.pnlPeiSong.Controls.Add(this.label22);
            this.pnlPeiSong.Controls.Add(this.label23);
            this.pnlPeiSong.Controls.Add(this.label17);
            this.pnlPeiSong.Controls.Add(this.btnPeiSongPackHead);
            this.pnlPeiSong.Controls.Add(this.btnPeiSongPackAll);
            this.pnlPeiSong.Controls.Add(this.label12);
            this.pnlPeiSong.Controls.Add(this.cbxPeiSongSchemePrinter);
            this.pnlPeiSong.Controls.Add(this.btnPeiSongCls);
            this.pnlPeiSong.Controls.Add(this.btnPeiSongDesc);
            this.pnlPeiSong.Controls.Add(this.btnPeiSongAsc);
            this.pnlPeiSong.Controls.Add(this.label13);
            this.pnlPeiSong.Controls.Add(this.subaddPeiSongSchemeCnt);
            this.pnlPeiSong.Controls.Add(this.label14);
            this.pnlPeiSong.Controls.Add(this.label15);
            this.pnlPeiSong.Controls.Add(this.edtPeiSongSchemeName);
            this.pnlPeiSong.Controls.Add(this.label16);
            this.pnlPeiSong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPeiSong.Location = new System.Drawing.Point(0, 0);
            this.pnlPeiSong.Name = "pnlPeiSong";
            this.pnlPeiSong.Size = new System.Drawing.Size(532, 524);
            this.pnlPeiSong.TabIndex = 1;
            // 
            // chkOrderWX
            // 
            this.chkOrderWX.BackColor = System.Drawing.Color.Transparent;
            this.chkOrderWX.ConerRadius = 24;
            this.chkOrderWX.FillColor = System.Drawing.Color.Transparent;
            this.chkOrderWX.IsAllowShowRect = true;
            this.chkOrderWX.IsChecked = true;
            this.chkOrderWX.IsRadius = false;
            this.chkOrderWX.IsShowRect = false;
            this.chkOrderWX.Location = new System.Drawing.Point(337, 300);
            this.chkOrderWX.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkOrderWX.Name = "chkOrderWX";
            this.chkOrderWX.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkOrderWX.RectWidth = 1;
            this.chkOrderWX.Size = new System.Drawing.Size(22, 22);
            this.chkOrderWX.TabIndex = 192;
            // 
            // chkOrderThree
            // 
            this.chkOrderThree.BackColor = System.Drawing.Color.Transparent;
            this.chkOrderThree.ConerRadius = 24;
            this.chkOrderThree.FillColor = System.Drawing.Color.Transparent;
            this.chkOrderThree.IsAllowShowRect = true;
            this.chkOrderThree.IsChecked = true;
            this.chkOrderThree.IsRadius = false;
            this.chkOrderThree.IsShowRect = false;
            this.chkOrderThree.Location = new System.Drawing.Point(140, 299);
            this.chkOrderThree.MinimumSize = new System.Drawing.Size(22, 22);
            this.chkOrderThree.Name = "chkOrderThree";
            this.chkOrderThree.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.chkOrderThree.RectWidth = 1;
            this.chkOrderThree.Size = new System.Drawing.Size(22, 22);
            this.chkOrderThree.TabIndex = 191;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label22.Location = new System.Drawing.Point(360, 301);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(122, 21);
            this.label22.TabIndex = 190;
            this.label22.Tag = "themeColor";
            this.label22.Text = "小程序商城订单";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label23.Location = new System.Drawing.Point(166, 300);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(154, 21);
            this.label23.TabIndex = 189;
            this.label23.Tag = "themeColor";
            this.label23.Text = "第三方平台外卖订单";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label17.Location = new System.Drawing.Point(8, 299);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 21);
            this.label17.TabIndex = 173;
            this.label17.Tag = "themeColor";
            this.label17.Text = "订单来源：";
            // 
            // btnPeiSongPackHead
            // 
            this.btnPeiSongPackHead.BackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongPackHead.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongPackHead.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPeiSongPackHead.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPeiSongPackHead.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPeiSongPackHead.BtnText = "只打印套餐头";
            this.btnPeiSongPackHead.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPeiSongPackHead.ConerRadius = 10;
            this.btnPeiSongPackHead.CtlName = null;
            this.btnPeiSongPackHead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPeiSongPackHead.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnPeiSongPackHead.ImgBtn_TransFillColor = true;
            this.btnPeiSongPackHead.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPeiSongPackHead.IsAllowCheckd = true;
            this.btnPeiSongPackHead.IsAllowShowRect = true;
            this.btnPeiSongPackHead.IsChecked = true;
            this.btnPeiSongPackHead.IsChecked_Tips = false;
            this.btnPeiSongPackHead.IsClickCancel = true;
            this.btnPeiSongPackHead.IsRadioButton = false;
            this.btnPeiSongPackHead.IsRadius = false;
            this.btnPeiSongPackHead.IsShowRect = true;
            this.btnPeiSongPackHead.IsShowTips = false;
            this.btnPeiSongPackHead.IsThemeButton = true;
            this.btnPeiSongPackHead.Location = new System.Drawing.Point(322, 239);
            this.btnPeiSongPackHead.Name = "btnPeiSongPackHead";
            this.btnPeiSongPackHead.RadioButtonGroup = "PeiSongPack";
            this.btnPeiSongPackHead.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPeiSongPackHead.RectWidth = 1;
            this.btnPeiSongPackHead.Size = new System.Drawing.Size(183, 36);
            this.btnPeiSongPackHead.TabIndex = 172;
            this.btnPeiSongPackHead.TabStop = false;
            this.btnPeiSongPackHead.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPeiSongPackHead.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongPackHead.TipsForeColor = System.Drawing.Color.White;
            this.btnPeiSongPackHead.TipsText = "";
            // 
            // btnPeiSongPackAll
            // 
            this.btnPeiSongPackAll.BackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongPackAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongPackAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPeiSongPackAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPeiSongPackAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPeiSongPackAll.BtnText = "全部打印";
            this.btnPeiSongPackAll.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPeiSongPackAll.ConerRadius = 10;
            this.btnPeiSongPackAll.CtlName = null;
            this.btnPeiSongPackAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPeiSongPackAll.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnPeiSongPackAll.ImgBtn_TransFillColor = true;
            this.btnPeiSongPackAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPeiSongPackAll.IsAllowCheckd = true;
            this.btnPeiSongPackAll.IsAllowShowRect = true;
            this.btnPeiSongPackAll.IsChecked = true;
            this.btnPeiSongPackAll.IsChecked_Tips = false;
            this.btnPeiSongPackAll.IsClickCancel = true;
            this.btnPeiSongPackAll.IsRadioButton = false;
            this.btnPeiSongPackAll.IsRadius = false;
            this.btnPeiSongPackAll.IsShowRect = true;
            this.btnPeiSongPackAll.IsShowTips = false;
            this.btnPeiSongPackAll.IsThemeButton = true;
            this.btnPeiSongPackAll.Location = new System.Drawing.Point(139, 239);
            this.btnPeiSongPackAll.Name = "btnPeiSongPackAll";
            this.btnPeiSongPackAll.RadioButtonGroup = "PeiSongPack";
            this.btnPeiSongPackAll.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPeiSongPackAll.RectWidth = 1;
            this.btnPeiSongPackAll.Size = new System.Drawing.Size(183, 36);
            this.btnPeiSongPackAll.TabIndex = 171;
            this.btnPeiSongPackAll.TabStop = false;
            this.btnPeiSongPackAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPeiSongPackAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongPackAll.TipsForeColor = System.Drawing.Color.White;
            this.btnPeiSongPackAll.TipsText = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label12.Location = new System.Drawing.Point(8, 245);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(122, 21);
            this.label12.TabIndex = 170;
            this.label12.Tag = "themeColor";
            this.label12.Text = "套餐打印规则：";
            // 
            // cbxPeiSongSchemePrinter
            // 
            this.cbxPeiSongSchemePrinter.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.cbxPeiSongSchemePrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbxPeiSongSchemePrinter.ForeColor = System.Drawing.Color.White;
            this.cbxPeiSongSchemePrinter.FormattingEnabled = true;
            this.cbxPeiSongSchemePrinter.ItemHeight = 24;
            this.cbxPeiSongSchemePrinter.Location = new System.Drawing.Point(139, 79);
            this.cbxPeiSongSchemePrinter.Name = "cbxPeiSongSchemePrinter";
            this.cbxPeiSongSchemePrinter.Size = new System.Drawing.Size(366, 30);
            this.cbxPeiSongSchemePrinter.Style = belbebex.ui.metro.MetroColorStyle.Teal;
            this.cbxPeiSongSchemePrinter.TabIndex = 169;
            this.cbxPeiSongSchemePrinter.Tag = "printer";
            this.cbxPeiSongSchemePrinter.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxPeiSongSchemePrinter.UseCustomBackColor = true;
            this.cbxPeiSongSchemePrinter.UseCustomForeColor = true;
            this.cbxPeiSongSchemePrinter.UseSelectable = true;
            // 
            // btnPeiSongCls
            // 
            this.btnPeiSongCls.BackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongCls.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongCls.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPeiSongCls.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPeiSongCls.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPeiSongCls.BtnText = "按分类打印";
            this.btnPeiSongCls.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPeiSongCls.ConerRadius = 10;
            this.btnPeiSongCls.CtlName = null;
            this.btnPeiSongCls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPeiSongCls.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnPeiSongCls.ImgBtn_TransFillColor = true;
            this.btnPeiSongCls.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPeiSongCls.IsAllowCheckd = true;
            this.btnPeiSongCls.IsAllowShowRect = true;
            this.btnPeiSongCls.IsChecked = true;
            this.btnPeiSongCls.IsChecked_Tips = false;
            this.btnPeiSongCls.IsClickCancel = true;
            this.btnPeiSongCls.IsRadioButton = false;
            this.btnPeiSongCls.IsRadius = false;
            this.btnPeiSongCls.IsShowRect = true;
            this.btnPeiSongCls.IsShowTips = false;
            this.btnPeiSongCls.IsThemeButton = true;
            this.btnPeiSongCls.Location = new System.Drawing.Point(383, 185);
            this.btnPeiSongCls.Name = "btnPeiSongCls";
            this.btnPeiSongCls.RadioButtonGroup = "PeiSongOrderBy";
            this.btnPeiSongCls.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPeiSongCls.RectWidth = 1;
            this.btnPeiSongCls.Size = new System.Drawing.Size(122, 36);
            this.btnPeiSongCls.TabIndex = 168;
            this.btnPeiSongCls.TabStop = false;
            this.btnPeiSongCls.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPeiSongCls.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongCls.TipsForeColor = System.Drawing.Color.White;
            this.btnPeiSongCls.TipsText = "";
            // 
            // btnPeiSongDesc
            // 
            this.btnPeiSongDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongDesc.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongDesc.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPeiSongDesc.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPeiSongDesc.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPeiSongDesc.BtnText = "下单时间倒序";
            this.btnPeiSongDesc.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPeiSongDesc.ConerRadius = 10;
            this.btnPeiSongDesc.CtlName = null;
            this.btnPeiSongDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPeiSongDesc.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnPeiSongDesc.ImgBtn_TransFillColor = true;
            this.btnPeiSongDesc.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPeiSongDesc.IsAllowCheckd = true;
            this.btnPeiSongDesc.IsAllowShowRect = true;
            this.btnPeiSongDesc.IsChecked = true;
            this.btnPeiSongDesc.IsChecked_Tips = false;
            this.btnPeiSongDesc.IsClickCancel = true;
            this.btnPeiSongDesc.IsRadioButton = false;
            this.btnPeiSongDesc.IsRadius = false;
            this.btnPeiSongDesc.IsShowRect = true;
            this.btnPeiSongDesc.IsShowTips = false;
            this.btnPeiSongDesc.IsThemeButton = true;
            this.btnPeiSongDesc.Location = new System.Drawing.Point(261, 185);
            this.btnPeiSongDesc.Name = "btnPeiSongDesc";
            this.btnPeiSongDesc.RadioButtonGroup = "PeiSongOrderBy";
            this.btnPeiSongDesc.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPeiSongDesc.RectWidth = 1;
            this.btnPeiSongDesc.Size = new System.Drawing.Size(122, 36);
            this.btnPeiSongDesc.TabIndex = 167;
            this.btnPeiSongDesc.TabStop = false;
            this.btnPeiSongDesc.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPeiSongDesc.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongDesc.TipsForeColor = System.Drawing.Color.White;
            this.btnPeiSongDesc.TipsText = "";
            // 
            // btnPeiSongAsc
            // 
            this.btnPeiSongAsc.BackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongAsc.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongAsc.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPeiSongAsc.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPeiSongAsc.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPeiSongAsc.BtnText = "下单时间顺序";
            this.btnPeiSongAsc.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPeiSongAsc.ConerRadius = 10;
            this.btnPeiSongAsc.CtlName = null;
            this.btnPeiSongAsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPeiSongAsc.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnPeiSongAsc.ImgBtn_TransFillColor = true;
            this.btnPeiSongAsc.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPeiSongAsc.IsAllowCheckd = true;
            this.btnPeiSongAsc.IsAllowShowRect = true;
            this.btnPeiSongAsc.IsChecked = true;
            this.btnPeiSongAsc.IsChecked_Tips = false;
            this.btnPeiSongAsc.IsClickCancel = true;
            this.btnPeiSongAsc.IsRadioButton = false;
            this.btnPeiSongAsc.IsRadius = false;
            this.btnPeiSongAsc.IsShowRect = true;
            this.btnPeiSongAsc.IsShowTips = false;
            this.btnPeiSongAsc.IsThemeButton = true;
            this.btnPeiSongAsc.Location = new System.Drawing.Point(139, 185);
            this.btnPeiSongAsc.Name = "btnPeiSongAsc";
            this.btnPeiSongAsc.RadioButtonGroup = "PeiSongOrderBy";
            this.btnPeiSongAsc.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPeiSongAsc.RectWidth = 1;
            this.btnPeiSongAsc.Size = new System.Drawing.Size(122, 36);
            this.btnPeiSongAsc.TabIndex = 166;
            this.btnPeiSongAsc.TabStop = false;
            this.btnPeiSongAsc.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPeiSongAsc.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPeiSongAsc.TipsForeColor = System.Drawing.Color.White;
            this.btnPeiSongAsc.TipsText = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label13.Location = new System.Drawing.Point(8, 191);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(122, 21);
            this.label13.TabIndex = 165;
            this.label13.Tag = "themeColor";
            this.label13.Text = "菜品打印顺序：";
            // 
            // subaddPeiSongSchemeCnt
            // 
            this.subaddPeiSongSchemeCnt.BackColor = System.Drawing.Color.Transparent;
            this.subaddPeiSongSchemeCnt.ChangeValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.subaddPeiSongSchemeCnt.ConerRadius = 24;
            this.subaddPeiSongSchemeCnt.DecimalPlaces = 0;
            this.subaddPeiSongSchemeCnt.FillColor = System.Drawing.Color.Transparent;
            this.subaddPeiSongSchemeCnt.InputValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddPeiSongSchemeCnt.IsAllowShowRect = true;
            this.subaddPeiSongSchemeCnt.IsNegative = false;
            this.subaddPeiSongSchemeCnt.IsRadius = false;
            this.subaddPeiSongSchemeCnt.IsShowRect = false;
            this.subaddPeiSongSchemeCnt.Location = new System.Drawing.Point(140, 135);
            this.subaddPeiSongSchemeCnt.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddPeiSongSchemeCnt.MinimumSize = new System.Drawing.Size(85, 26);
            this.subaddPeiSongSchemeCnt.Name = "subaddPeiSongSchemeCnt";
            this.subaddPeiSongSchemeCnt.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.subaddPeiSongSchemeCnt.RectWidth = 1;
            this.subaddPeiSongSchemeCnt.Size = new System.Drawing.Size(112, 27);
            this.subaddPeiSongSchemeCnt.TabIndex = 164;
            this.subaddPeiSongSchemeCnt.txtEnabled = true;
            this.subaddPeiSongSchemeCnt.TxtSelectBackColorValue = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(99)))), ((int)(((byte)(102)))));
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label14.Location = new System.Drawing.Point(8, 137);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 21);
            this.label14.TabIndex = 163;
            this.label14.Tag = "themeColor";
            this.label14.Text = "打印数量：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label15.Location = new System.Drawing.Point(8, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(106, 21);
            this.label15.TabIndex = 162;
            this.label15.Tag = "themeColor";
            this.label15.Text = "关联打印机：";
            // 
            // edtPeiSongSchemeName
            // 
            this.edtPeiSongSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.edtPeiSongSchemeName.ConerRadius = 5;
            this.edtPeiSongSchemeName.DecimalPlaces = 2;
            this.edtPeiSongSchemeName.FillColor = System.Drawing.Color.White;
            this.edtPeiSongSchemeName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtPeiSongSchemeName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.edtPeiSongSchemeName.IconText = null;
            this.edtPeiSongSchemeName.IsAllowShowRect = true;
            this.edtPeiSongSchemeName.IsGoodSearch = false;
            this.edtPeiSongSchemeName.IsNegatice = false;
            this.edtPeiSongSchemeName.IsRadius = true;
            this.edtPeiSongSchemeName.IsShowIcon = false;
            this.edtPeiSongSchemeName.IsShowRect = true;
            this.edtPeiSongSchemeName.IsThemeTxt = true;
            this.edtPeiSongSchemeName.Location = new System.Drawing.Point(140, 22);
            this.edtPeiSongSchemeName.MaxLength = 100;
            this.edtPeiSongSchemeName.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edtPeiSongSchemeName.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPeiSongSchemeName.Name = "edtPeiSongSchemeName";
            this.edtPeiSongSchemeName.Padding = new System.Windows.Forms.Padding(5);
            this.edtPeiSongSchemeName.PasswordChar = '\0';
            this.edtPeiSongSchemeName.PromptColor = System.Drawing.Color.Gray;
            this.edtPeiSongSchemeName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtPeiSongSchemeName.PromptText = "";
            this.edtPeiSongSchemeName.ReadOnly = false;
            this.edtPeiSongSchemeName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.edtPeiSongSchemeName.RectWidth = 1;
            this.edtPeiSongSchemeName.SelectionStart = 0;
            this.edtPeiSongSchemeName.Size = new System.Drawing.Size(366, 36);
            this.edtPeiSongSchemeName.TabIndex = 161;
            this.edtPeiSongSchemeName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.edtPeiSongSchemeName.TxtContent = "";
            this.edtPeiSongSchemeName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.edtPeiSongSchemeName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtPeiSongSchemeName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label16.Location = new System.Drawing.Point(8, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 21);
            this.label16.TabIndex = 160;
            this.label16.Tag = "themeColor";
            this.label16.Text = "方案名称：";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pnlJiaoBan);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(532, 524);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "对账单";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pnlJiaoBan
            // 
            this.pnlJiaoBan.Controls.Add(this.cbxDuiZhangSchemePrinter);
            this.pnlJiaoBan.Controls.Add(this.subaddDuiZhanggSchemeCnt);
            this.pnlJiaoBan.Controls.Add(this.label19);
            this.pnlJiaoBan.Controls.Add(this.label20);
            this.pnlJiaoBan.Controls.Add(this.edtDuiZhangSchemeName);
            this.pnlJiaoBan.Controls.Add(this.label21);
            this.pnlJiaoBan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJiaoBan.Location = new System.Drawing.Point(0, 0);
            this.pnlJiaoBan.Name = "pnlJiaoBan";
            this.pnlJiaoBan.Size = new System.Drawing.Size(532, 524);
            this.pnlJiaoBan.TabIndex = 2;
            // 
            // cbxDuiZhangSchemePrinter
            // 
            this.cbxDuiZhangSchemePrinter.AutoCompleteCustomSource.AddRange(new string[] {
            "是",
            "否"});
            this.cbxDuiZhangSchemePrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbxDuiZhangSchemePrinter.ForeColor = System.Drawing.Color.White;
            this.cbxDuiZhangSchemePrinter.FormattingEnabled = true;
            this.cbxDuiZhangSchemePrinter.ItemHeight = 24;
            this.cbxDuiZhangSchemePrinter.Location = new System.Drawing.Point(139, 79);
            this.cbxDuiZhangSchemePrinter.Name = "cbxDuiZhangSchemePrinter";
            this.cbxDuiZhangSchemePrinter.Size = new System.Drawing.Size(366, 30);
            this.cbxDuiZhangSchemePrinter.Style = belbebex.ui.metro.MetroColorStyle.Teal;
            this.cbxDuiZhangSchemePrinter.TabIndex = 178;
            this.cbxDuiZhangSchemePrinter.Tag = "printer";
            this.cbxDuiZhangSchemePrinter.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxDuiZhangSchemePrinter.UseCustomBackColor = true;
            this.cbxDuiZhangSchemePrinter.UseCustomForeColor = true;
            this.cbxDuiZhangSchemePrinter.UseSelectable = true;
            // 
            // subaddDuiZhanggSchemeCnt
            // 
            this.subaddDuiZhanggSchemeCnt.BackColor = System.Drawing.Color.Transparent;
            this.subaddDuiZhanggSchemeCnt.ChangeValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.subaddDuiZhanggSchemeCnt.ConerRadius = 6;
            this.subaddDuiZhanggSchemeCnt.DecimalPlaces = 0;
            this.subaddDuiZhanggSchemeCnt.FillColor = System.Drawing.Color.Transparent;
            this.subaddDuiZhanggSchemeCnt.InputValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddDuiZhanggSchemeCnt.IsAllowShowRect = true;
            this.subaddDuiZhanggSchemeCnt.IsNegative = false;
            this.subaddDuiZhanggSchemeCnt.IsRadius = false;
            this.subaddDuiZhanggSchemeCnt.IsShowRect = false;
            this.subaddDuiZhanggSchemeCnt.Location = new System.Drawing.Point(140, 135);
            this.subaddDuiZhanggSchemeCnt.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.subaddDuiZhanggSchemeCnt.MinimumSize = new System.Drawing.Size(85, 26);
            this.subaddDuiZhanggSchemeCnt.Name = "subaddDuiZhanggSchemeCnt";
            this.subaddDuiZhanggSchemeCnt.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.subaddDuiZhanggSchemeCnt.RectWidth = 1;
            this.subaddDuiZhanggSchemeCnt.Size = new System.Drawing.Size(112, 27);
            this.subaddDuiZhanggSchemeCnt.TabIndex = 174;
            this.subaddDuiZhanggSchemeCnt.txtEnabled = true;
            this.subaddDuiZhanggSchemeCnt.TxtSelectBackColorValue = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(99)))), ((int)(((byte)(102)))));
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label19.Location = new System.Drawing.Point(8, 137);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 21);
            this.label19.TabIndex = 173;
            this.label19.Tag = "themeColor";
            this.label19.Text = "打印数量：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label20.Location = new System.Drawing.Point(8, 83);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 21);
            this.label20.TabIndex = 172;
            this.label20.Tag = "themeColor";
            this.label20.Text = "关联打印机：";
            // 
            // edtDuiZhangSchemeName
            // 
            this.edtDuiZhangSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.edtDuiZhangSchemeName.ConerRadius = 5;
            this.edtDuiZhangSchemeName.DecimalPlaces = 2;
            this.edtDuiZhangSchemeName.FillColor = System.Drawing.Color.White;
            this.edtDuiZhangSchemeName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtDuiZhangSchemeName.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.edtDuiZhangSchemeName.IconText = null;
            this.edtDuiZhangSchemeName.IsAllowShowRect = true;
            this.edtDuiZhangSchemeName.IsGoodSearch = false;
            this.edtDuiZhangSchemeName.IsNegatice = false;
            this.edtDuiZhangSchemeName.IsRadius = true;
            this.edtDuiZhangSchemeName.IsShowIcon = false;
            this.edtDuiZhangSchemeName.IsShowRect = true;
            this.edtDuiZhangSchemeName.IsThemeTxt = true;
            this.edtDuiZhangSchemeName.Location = new System.Drawing.Point(140, 22);
            this.edtDuiZhangSchemeName.MaxLength = 100;
            this.edtDuiZhangSchemeName.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edtDuiZhangSchemeName.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtDuiZhangSchemeName.Name = "edtDuiZhangSchemeName";
            this.edtDuiZhangSchemeName.Padding = new System.Windows.Forms.Padding(5);
            this.edtDuiZhangSchemeName.PasswordChar = '\0';
            this.edtDuiZhangSchemeName.PromptColor = System.Drawing.Color.Gray;
            this.edtDuiZhangSchemeName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtDuiZhangSchemeName.PromptText = "";
            this.edtDuiZhangSchemeName.ReadOnly = false;
            this.edtDuiZhangSchemeName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.edtDuiZhangSchemeName.RectWidth = 1;
            this.edtDuiZhangSchemeName.SelectionStart = 0;
            this.edtDuiZhangSchemeName.Size = new System.Drawing.Size(366, 36);
            this.edtDuiZhangSchemeName.TabIndex = 171;
            this.edtDuiZhangSchemeName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.edtDuiZhangSchemeName.TxtContent = "";
            this.edtDuiZhangSchemeName.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.edtDuiZhangSchemeName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtDuiZhangSchemeName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label21.Location = new System.Drawing.Point(8, 29);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 21);
            this.label21.TabIndex = 170;
            this.label21.Tag = "themeColor";
            this.label21.Text = "方案名称：";
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDel.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDel.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDel.BtnText = "删除";
            this.btnDel.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnDel.ConerRadius = 10;
            this.btnDel.CtlName = null;
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.FillColor = System.Drawing.Color.White;
            this.btnDel.ImgBtn_TransFillColor = true;
            this.btnDel.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.IsAllowCheckd = false;
            this.btnDel.IsAllowShowRect = false;
            this.btnDel.IsChecked = false;
            this.btnDel.IsChecked_Tips = false;
            this.btnDel.IsClickCancel = false;
            this.btnDel.IsRadioButton = false;
            this.btnDel.IsRadius = true;
            this.btnDel.IsShowRect = false;
            this.btnDel.IsShowTips = false;
            this.btnDel.IsThemeButton = false;
            this.btnDel.Location = new System.Drawing.Point(431, 620);
            this.btnDel.Margin = new System.Windows.Forms.Padding(0);
            this.btnDel.Name = "btnDel";
            this.btnDel.RadioButtonGroup = "";
            this.btnDel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnDel.RectWidth = 1;
            this.btnDel.Size = new System.Drawing.Size(180, 52);
            this.btnDel.TabIndex = 154;
            this.btnDel.TabStop = false;
            this.btnDel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnDel.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDel.TipsForeColor = System.Drawing.Color.White;
            this.btnDel.TipsText = "";
            this.btnDel.BtnClick += new System.EventHandler(this.btnDel_BtnClick);
            // 
            // NewFrmSchemeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmSchemeSet";
            this.ShowInTaskbar = false;
            this.Text = "NewFrmSchemeSet";
            this.Load += new System.EventHandler(this.NewFrmSchemeSet_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbLeft.ResumeLayout(false);
            this.cbScheme.ResumeLayout(false);
            this.pnlBtnScheme.ResumeLayout(false);
            this.cbPara.ResumeLayout(false);
            this.pnlPic.ResumeLayout(false);
            this.pnlPicCtrl.ResumeLayout(false);
            this.pnlPicCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.pnlLine.ResumeLayout(false);
            this.pnlParam.ResumeLayout(false);
            this.pageCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlJieZhang.ResumeLayout(false);
            this.pnlJieZhang.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnlChuDa.ResumeLayout(false);
            this.pnlChuDa.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.pnlPeiSong.ResumeLayout(false);
            this.pnlPeiSong.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.pnlJiaoBan.ResumeLayout(false);
            this.pnlJiaoBan.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
