using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    ///修改功能快捷键的Form界面 
    /// </summary>
    public partial class NewFrmShortcutKeys : BaseCornerDialog
    {
        
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmShortcutKeys));
            this.pnlBodyPage2 = new System.Windows.Forms.Panel();
            this.metroPanel3 = new System.Windows.Forms.Panel();
            this.BillWriteOff = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx22 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ShuaXin = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx16 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx17 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.PiLiangWanCheng = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.JieShouDingDan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx20 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.kawuchuzhichaxun = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx18 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.label7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.kawujifentiaozheng = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.label8 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.kawuhuiyuantingyong = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel58 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel56 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.kawuxinzenghuiyuan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel57 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel38 = new System.Windows.Forms.Panel();
            this.btnpagedown_next = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnpageup_next = new belbebex.pos.ui.UserControls.BtnEx();
            this.label9 = new System.Windows.Forms.Label();
            this.metroLabel48 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel52 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel51 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel49 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel50 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroPanel4 = new System.Windows.Forms.Panel();
            this.AntiCheckout = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx21 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.CrossPosReturn = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx19 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ChongDaChuDa = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx15 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ZDYPayment1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.TuiCiDan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel47 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ChongDaDanJu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.mcbZDYPayment1 = new belbebex.ui.metro.Controls.MetroComboBox();
            this.TongBuShangChuan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.TuiKuanTuiHuo = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx10 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx11 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx12 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx13 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx14 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ZDYPayment5 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.mcbZDYPayment5 = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel63 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ZDYPayment4 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.ZDYPayment3 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.ZDYPayment2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.mcbZDYPayment3 = new belbebex.ui.metro.Controls.MetroComboBox();
            this.metroLabel54 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel62 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel61 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.mcbZDYPayment2 = new belbebex.ui.metro.Controls.MetroComboBox();
            this.mcbZDYPayment4 = new belbebex.ui.metro.Controls.MetroComboBox();
            this.shortcut_left_next = new System.Windows.Forms.Panel();
            this.yhq = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx29 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.jhtg = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx28 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ModifyChange = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.AllChangeStored = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx24 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx25 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.kuaijiezhifu2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.AutomationPrintSatement = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.kuaijiezhifu1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.jifenzhifu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.huizhifu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel36 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel8 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.weixinzhifu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel21 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel59 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel44 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.label5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.zhifubao = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.chuzhizhifu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.xianjinzhifu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.zhengdanzhekou = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.zhengdanyouhui = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel33 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel34 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel35 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel37 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel38 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel45 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlBodyPage1 = new System.Windows.Forms.Panel();
            this.shortcut_right = new System.Windows.Forms.Panel();
            this.GuiGe = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx9 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.KuaiSuJianDang = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.KouWei = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.DaoGouYuan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.LuRuXuHao = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.DianHuaWaiMai = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.ShouQuan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx8 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.qudan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.dianjiluruhuiyuan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.huiyuantuika = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.danpinzhekou = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.gaijia = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.luruxiugaishuliang = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel46 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel_page = new System.Windows.Forms.Panel();
            this.btnpagedown = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnpageup = new belbebex.pos.ui.UserControls.BtnEx();
            this.label_page = new System.Windows.Forms.Label();
            this.metroLabel22 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel41 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel40 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel39 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.shortcut_center = new System.Windows.Forms.Panel();
            this.TGCheck = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx27 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.AreaQryStock = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx26 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.LastPrint = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.UnCodeGood = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.diancanshuliangjian = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.diancanshuliangjia = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.caipinzengsong = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.caipinshanchu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.zhengdanbeizhu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.shujugengxin = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.kaiqianxiang = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.tuihuo = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.jiezhang = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.maluru = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.guadanqudan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.qingkong = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel23 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel24 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel25 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel26 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel27 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel28 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel29 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel30 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel31 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel32 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel42 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel43 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.shortcut_left = new System.Windows.Forms.Panel();
            this.pricetagprint = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx30 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.barcodedownload = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx23 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.qiehuandaokawu = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.qiehuanzhiguqing = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.qiehuanzhibaobiao = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.qiehuanzhishezhi = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.qiehuanzhizhangdan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.qiehuandaodingdan = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.jiaoban = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.suoping = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.qiehuanshouyin = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel19 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.label3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.label2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.label1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel20 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel18 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel17 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel16 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel15 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel14 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel13 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel12 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel11 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel10 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel9 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.label_Notice = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnEdit = new belbebex.pos.ui.UserControls.BtnEx();
            this.checkBoxOpenShortKeyShow = new belbebex.ui.metro.Controls.MetroCheckBox();
            this.MZKQry = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx31 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyPage2.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.panel38.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.shortcut_left_next.SuspendLayout();
            this.pnlBodyPage1.SuspendLayout();
            this.shortcut_right.SuspendLayout();
            this.panel_page.SuspendLayout();
            this.shortcut_center.SuspendLayout();
            this.shortcut_left.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.checkBoxOpenShortKeyShow);
            this.pnlTop.Size = new System.Drawing.Size(864, 50);
            this.pnlTop.Controls.SetChildIndex(this.moveLbl, 0);
            this.pnlTop.Controls.SetChildIndex(this.checkBoxOpenShortKeyShow, 0);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(864, 50);
            this.moveLbl.Text = "快捷键帮助";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 8);
            this.btnOK.Size = new System.Drawing.Size(115, 60);
            this.btnOK.BtnClick += new System.EventHandler(this.button_ok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BtnText = "编辑";
            this.btnCancel.Location = new System.Drawing.Point(-103, 8);
            this.btnCancel.Size = new System.Drawing.Size(115, 60);
            this.btnCancel.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnEdit);
            this.pnlBottom.Controls.Add(this.label4);
            this.pnlBottom.Controls.Add(this.label_Notice);
            this.pnlBottom.Location = new System.Drawing.Point(20, 709);
            this.pnlBottom.Size = new System.Drawing.Size(864, 80);
            this.pnlBottom.Controls.SetChildIndex(this.label_Notice, 0);
            this.pnlBottom.Controls.SetChildIndex(this.label4, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnEdit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnOK, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlBodyPage2);
            this.pnlBody.Controls.Add(this.pnlBodyPage1);
            this.pnlBody.Size = new System.Drawing.Size(864, 659);
            // 
            // pnlBodyPage2
            // 
            this.pnlBodyPage2.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBodyPage2.Controls.Add(this.metroPanel3);
            this.pnlBodyPage2.Controls.Add(this.metroPanel4);
            this.pnlBodyPage2.Controls.Add(this.shortcut_left_next);
            this.pnlBodyPage2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBodyPage2.Location = new System.Drawing.Point(861, 0);
            this.pnlBodyPage2.Name = "pnlBodyPage2";
            this.pnlBodyPage2.Size = new System.Drawing.Size(854, 659);
            this.pnlBodyPage2.TabIndex = 86;
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.metroPanel3.Controls.Add(this.BillWriteOff);
            this.metroPanel3.Controls.Add(this.labelEx22);
            this.metroPanel3.Controls.Add(this.ShuaXin);
            this.metroPanel3.Controls.Add(this.labelEx16);
            this.metroPanel3.Controls.Add(this.labelEx17);
            this.metroPanel3.Controls.Add(this.PiLiangWanCheng);
            this.metroPanel3.Controls.Add(this.JieShouDingDan);
            this.metroPanel3.Controls.Add(this.labelEx20);
            this.metroPanel3.Controls.Add(this.kawuchuzhichaxun);
            this.metroPanel3.Controls.Add(this.label6);
            this.metroPanel3.Controls.Add(this.labelEx18);
            this.metroPanel3.Controls.Add(this.label7);
            this.metroPanel3.Controls.Add(this.kawujifentiaozheng);
            this.metroPanel3.Controls.Add(this.label8);
            this.metroPanel3.Controls.Add(this.kawuhuiyuantingyong);
            this.metroPanel3.Controls.Add(this.metroLabel58);
            this.metroPanel3.Controls.Add(this.metroLabel56);
            this.metroPanel3.Controls.Add(this.kawuxinzenghuiyuan);
            this.metroPanel3.Controls.Add(this.metroLabel57);
            this.metroPanel3.Controls.Add(this.panel38);
            this.metroPanel3.Controls.Add(this.metroLabel48);
            this.metroPanel3.Controls.Add(this.metroLabel52);
            this.metroPanel3.Controls.Add(this.metroLabel51);
            this.metroPanel3.Controls.Add(this.metroLabel49);
            this.metroPanel3.Controls.Add(this.metroLabel50);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.Location = new System.Drawing.Point(570, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(282, 657);
            this.metroPanel3.TabIndex = 4;
            // 
            // BillWriteOff
            // 
            this.BillWriteOff.BackColor = System.Drawing.Color.Transparent;
            this.BillWriteOff.ConerRadius = 10;
            this.BillWriteOff.DecimalPlaces = 2;
            this.BillWriteOff.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.BillWriteOff.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.BillWriteOff.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BillWriteOff.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.BillWriteOff.IconText = null;
            this.BillWriteOff.IsAllowShowRect = true;
            this.BillWriteOff.IsGoodSearch = false;
            this.BillWriteOff.IsNegatice = false;
            this.BillWriteOff.IsRadius = true;
            this.BillWriteOff.IsShowIcon = false;
            this.BillWriteOff.IsShowRect = true;
            this.BillWriteOff.IsThemeTxt = true;
            this.BillWriteOff.Location = new System.Drawing.Point(164, 167);
            this.BillWriteOff.Margin = new System.Windows.Forms.Padding(4);
            this.BillWriteOff.MaxLength = 32767;
            this.BillWriteOff.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BillWriteOff.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.BillWriteOff.Name = "BillWriteOff";
            this.BillWriteOff.Padding = new System.Windows.Forms.Padding(7);
            this.BillWriteOff.PasswordChar = '\0';
            this.BillWriteOff.PromptColor = System.Drawing.Color.Gray;
            this.BillWriteOff.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BillWriteOff.PromptText = "";
            this.BillWriteOff.ReadOnly = true;
            this.BillWriteOff.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.BillWriteOff.RectWidth = 1;
            this.BillWriteOff.SelectionStart = 0;
            this.BillWriteOff.Size = new System.Drawing.Size(100, 35);
            this.BillWriteOff.TabIndex = 175;
            this.BillWriteOff.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.BillWriteOff.TxtContent = "H";
            this.BillWriteOff.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.BillWriteOff.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BillWriteOff.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.BillWriteOff.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.BillWriteOff.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.BillWriteOff.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx22
            // 
            this.labelEx22.AutoSize = true;
            this.labelEx22.BackColor = System.Drawing.Color.Transparent;
            this.labelEx22.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx22.FontSize = 10;
            this.labelEx22.ForeColor = System.Drawing.Color.White;
            this.labelEx22.IsBold = false;
            this.labelEx22.IsThemeTxt = true;
            this.labelEx22.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx22.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx22.Location = new System.Drawing.Point(36, 171);
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.Size = new System.Drawing.Size(79, 20);
            this.labelEx22.TabIndex = 167;
            this.labelEx22.Text = "订单核销：";
            this.labelEx22.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // ShuaXin
            // 
            this.ShuaXin.BackColor = System.Drawing.Color.Transparent;
            this.ShuaXin.ConerRadius = 10;
            this.ShuaXin.DecimalPlaces = 2;
            this.ShuaXin.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.ShuaXin.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ShuaXin.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ShuaXin.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.ShuaXin.IconText = null;
            this.ShuaXin.IsAllowShowRect = true;
            this.ShuaXin.IsGoodSearch = false;
            this.ShuaXin.IsNegatice = false;
            this.ShuaXin.IsRadius = true;
            this.ShuaXin.IsShowIcon = false;
            this.ShuaXin.IsShowRect = true;
            this.ShuaXin.IsThemeTxt = true;
            this.ShuaXin.Location = new System.Drawing.Point(164, 31);
            this.ShuaXin.Margin = new System.Windows.Forms.Padding(4);
            this.ShuaXin.MaxLength = 32767;
            this.ShuaXin.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ShuaXin.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.ShuaXin.Name = "ShuaXin";
            this.ShuaXin.Padding = new System.Windows.Forms.Padding(7);
            this.ShuaXin.PasswordChar = '\0';
            this.ShuaXin.PromptColor = System.Drawing.Color.Gray;
            this.ShuaXin.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ShuaXin.PromptText = "";
            this.ShuaXin.ReadOnly = true;
            this.ShuaXin.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.ShuaXin.RectWidth = 1;
            this.ShuaXin.SelectionStart = 0;
            this.ShuaXin.Size = new System.Drawing.Size(100, 35);
            this.ShuaXin.TabIndex = 172;
            this.ShuaXin.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.ShuaXin.TxtContent = "F2";
            this.ShuaXin.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.ShuaXin.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ShuaXin.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.ShuaXin.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.ShuaXin.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.ShuaXin.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx16
            // 
            this.labelEx16.BackColor = System.Drawing.Color.Transparent;
            this.labelEx16.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx16.FontSize = 12;
            this.labelEx16.ForeColor = System.Drawing.Color.White;
            this.labelEx16.IsBold = false;
            this.labelEx16.IsThemeTxt = true;
            this.labelEx16.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx16.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx16.Location = new System.Drawing.Point(7, 5);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Size = new System.Drawing.Size(228, 19);
            this.labelEx16.TabIndex = 181;
            this.labelEx16.Text = "订单界面快捷键(非全局)";
            this.labelEx16.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // labelEx17
            // 
            this.labelEx17.AutoSize = true;
            this.labelEx17.BackColor = System.Drawing.Color.Transparent;
            this.labelEx17.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx17.FontSize = 10;
            this.labelEx17.ForeColor = System.Drawing.Color.White;
            this.labelEx17.IsBold = false;
            this.labelEx17.IsThemeTxt = true;
            this.labelEx17.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx17.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx17.Location = new System.Drawing.Point(35, 42);
            this.labelEx17.Name = "labelEx17";
            this.labelEx17.Size = new System.Drawing.Size(51, 20);
            this.labelEx17.TabIndex = 167;
            this.labelEx17.Text = "刷新：";
            this.labelEx17.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // PiLiangWanCheng
            // 
            this.PiLiangWanCheng.BackColor = System.Drawing.Color.Transparent;
            this.PiLiangWanCheng.ConerRadius = 10;
            this.PiLiangWanCheng.DecimalPlaces = 2;
            this.PiLiangWanCheng.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.PiLiangWanCheng.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.PiLiangWanCheng.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.PiLiangWanCheng.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.PiLiangWanCheng.IconText = null;
            this.PiLiangWanCheng.IsAllowShowRect = true;
            this.PiLiangWanCheng.IsGoodSearch = false;
            this.PiLiangWanCheng.IsNegatice = false;
            this.PiLiangWanCheng.IsRadius = true;
            this.PiLiangWanCheng.IsShowIcon = false;
            this.PiLiangWanCheng.IsShowRect = true;
            this.PiLiangWanCheng.IsThemeTxt = true;
            this.PiLiangWanCheng.Location = new System.Drawing.Point(164, 75);
            this.PiLiangWanCheng.Margin = new System.Windows.Forms.Padding(4);
            this.PiLiangWanCheng.MaxLength = 32767;
            this.PiLiangWanCheng.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PiLiangWanCheng.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.PiLiangWanCheng.Name = "PiLiangWanCheng";
            this.PiLiangWanCheng.Padding = new System.Windows.Forms.Padding(7);
            this.PiLiangWanCheng.PasswordChar = '\0';
            this.PiLiangWanCheng.PromptColor = System.Drawing.Color.Gray;
            this.PiLiangWanCheng.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PiLiangWanCheng.PromptText = "";
            this.PiLiangWanCheng.ReadOnly = true;
            this.PiLiangWanCheng.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.PiLiangWanCheng.RectWidth = 1;
            this.PiLiangWanCheng.SelectionStart = 0;
            this.PiLiangWanCheng.Size = new System.Drawing.Size(100, 35);
            this.PiLiangWanCheng.TabIndex = 173;
            this.PiLiangWanCheng.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.PiLiangWanCheng.TxtContent = "F3";
            this.PiLiangWanCheng.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.PiLiangWanCheng.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.PiLiangWanCheng.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.PiLiangWanCheng.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.PiLiangWanCheng.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.PiLiangWanCheng.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // JieShouDingDan
            // 
            this.JieShouDingDan.BackColor = System.Drawing.Color.Transparent;
            this.JieShouDingDan.ConerRadius = 10;
            this.JieShouDingDan.DecimalPlaces = 2;
            this.JieShouDingDan.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.JieShouDingDan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.JieShouDingDan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.JieShouDingDan.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.JieShouDingDan.IconText = null;
            this.JieShouDingDan.IsAllowShowRect = true;
            this.JieShouDingDan.IsGoodSearch = false;
            this.JieShouDingDan.IsNegatice = false;
            this.JieShouDingDan.IsRadius = true;
            this.JieShouDingDan.IsShowIcon = false;
            this.JieShouDingDan.IsShowRect = true;
            this.JieShouDingDan.IsThemeTxt = true;
            this.JieShouDingDan.Location = new System.Drawing.Point(164, 121);
            this.JieShouDingDan.Margin = new System.Windows.Forms.Padding(4);
            this.JieShouDingDan.MaxLength = 32767;
            this.JieShouDingDan.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.JieShouDingDan.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.JieShouDingDan.Name = "JieShouDingDan";
            this.JieShouDingDan.Padding = new System.Windows.Forms.Padding(7);
            this.JieShouDingDan.PasswordChar = '\0';
            this.JieShouDingDan.PromptColor = System.Drawing.Color.Gray;
            this.JieShouDingDan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.JieShouDingDan.PromptText = "";
            this.JieShouDingDan.ReadOnly = true;
            this.JieShouDingDan.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.JieShouDingDan.RectWidth = 1;
            this.JieShouDingDan.SelectionStart = 0;
            this.JieShouDingDan.Size = new System.Drawing.Size(100, 35);
            this.JieShouDingDan.TabIndex = 174;
            this.JieShouDingDan.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.JieShouDingDan.TxtContent = "F3";
            this.JieShouDingDan.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.JieShouDingDan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.JieShouDingDan.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.JieShouDingDan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.JieShouDingDan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.JieShouDingDan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx20
            // 
            this.labelEx20.AutoSize = true;
            this.labelEx20.BackColor = System.Drawing.Color.Transparent;
            this.labelEx20.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx20.FontSize = 10;
            this.labelEx20.ForeColor = System.Drawing.Color.White;
            this.labelEx20.IsBold = false;
            this.labelEx20.IsThemeTxt = true;
            this.labelEx20.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx20.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx20.Location = new System.Drawing.Point(36, 125);
            this.labelEx20.Name = "labelEx20";
            this.labelEx20.Size = new System.Drawing.Size(79, 20);
            this.labelEx20.TabIndex = 165;
            this.labelEx20.Text = "接收订单：";
            this.labelEx20.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // kawuchuzhichaxun
            // 
            this.kawuchuzhichaxun.BackColor = System.Drawing.Color.Transparent;
            this.kawuchuzhichaxun.ConerRadius = 10;
            this.kawuchuzhichaxun.DecimalPlaces = 2;
            this.kawuchuzhichaxun.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.kawuchuzhichaxun.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.kawuchuzhichaxun.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.kawuchuzhichaxun.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.kawuchuzhichaxun.IconText = null;
            this.kawuchuzhichaxun.IsAllowShowRect = true;
            this.kawuchuzhichaxun.IsGoodSearch = false;
            this.kawuchuzhichaxun.IsNegatice = false;
            this.kawuchuzhichaxun.IsRadius = true;
            this.kawuchuzhichaxun.IsShowIcon = false;
            this.kawuchuzhichaxun.IsShowRect = true;
            this.kawuchuzhichaxun.IsThemeTxt = true;
            this.kawuchuzhichaxun.Location = new System.Drawing.Point(163, 357);
            this.kawuchuzhichaxun.Margin = new System.Windows.Forms.Padding(4);
            this.kawuchuzhichaxun.MaxLength = 32767;
            this.kawuchuzhichaxun.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kawuchuzhichaxun.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.kawuchuzhichaxun.Name = "kawuchuzhichaxun";
            this.kawuchuzhichaxun.Padding = new System.Windows.Forms.Padding(7);
            this.kawuchuzhichaxun.PasswordChar = '\0';
            this.kawuchuzhichaxun.PromptColor = System.Drawing.Color.Gray;
            this.kawuchuzhichaxun.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kawuchuzhichaxun.PromptText = "";
            this.kawuchuzhichaxun.ReadOnly = true;
            this.kawuchuzhichaxun.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.kawuchuzhichaxun.RectWidth = 1;
            this.kawuchuzhichaxun.SelectionStart = 0;
            this.kawuchuzhichaxun.Size = new System.Drawing.Size(100, 35);
            this.kawuchuzhichaxun.TabIndex = 179;
            this.kawuchuzhichaxun.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.kawuchuzhichaxun.TxtContent = "F5";
            this.kawuchuzhichaxun.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.kawuchuzhichaxun.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.kawuchuzhichaxun.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.kawuchuzhichaxun.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.kawuchuzhichaxun.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.kawuchuzhichaxun.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label6.FontSize = 10;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.IsBold = false;
            this.label6.IsThemeTxt = true;
            this.label6.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.label6.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.label6.Location = new System.Drawing.Point(187, 451);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 20);
            this.label6.TabIndex = 180;
            this.label6.Text = "-";
            this.label6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // labelEx18
            // 
            this.labelEx18.AutoSize = true;
            this.labelEx18.BackColor = System.Drawing.Color.Transparent;
            this.labelEx18.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx18.FontSize = 10;
            this.labelEx18.ForeColor = System.Drawing.Color.White;
            this.labelEx18.IsBold = false;
            this.labelEx18.IsThemeTxt = true;
            this.labelEx18.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx18.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx18.Location = new System.Drawing.Point(35, 90);
            this.labelEx18.Name = "labelEx18";
            this.labelEx18.Size = new System.Drawing.Size(79, 20);
            this.labelEx18.TabIndex = 163;
            this.labelEx18.Text = "批量完成：";
            this.labelEx18.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label7.FontSize = 10;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.IsBold = false;
            this.label7.IsThemeTxt = true;
            this.label7.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.label7.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.label7.Location = new System.Drawing.Point(186, 423);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 20);
            this.label7.TabIndex = 178;
            this.label7.Text = "+";
            this.label7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // kawujifentiaozheng
            // 
            this.kawujifentiaozheng.BackColor = System.Drawing.Color.Transparent;
            this.kawujifentiaozheng.ConerRadius = 10;
            this.kawujifentiaozheng.DecimalPlaces = 2;
            this.kawujifentiaozheng.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.kawujifentiaozheng.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.kawujifentiaozheng.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.kawujifentiaozheng.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.kawujifentiaozheng.IconText = null;
            this.kawujifentiaozheng.IsAllowShowRect = true;
            this.kawujifentiaozheng.IsGoodSearch = false;
            this.kawujifentiaozheng.IsNegatice = false;
            this.kawujifentiaozheng.IsRadius = true;
            this.kawujifentiaozheng.IsShowIcon = false;
            this.kawujifentiaozheng.IsShowRect = true;
            this.kawujifentiaozheng.IsThemeTxt = true;
            this.kawujifentiaozheng.Location = new System.Drawing.Point(163, 319);
            this.kawujifentiaozheng.Margin = new System.Windows.Forms.Padding(4);
            this.kawujifentiaozheng.MaxLength = 32767;
            this.kawujifentiaozheng.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kawujifentiaozheng.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.kawujifentiaozheng.Name = "kawujifentiaozheng";
            this.kawujifentiaozheng.Padding = new System.Windows.Forms.Padding(7);
            this.kawujifentiaozheng.PasswordChar = '\0';
            this.kawujifentiaozheng.PromptColor = System.Drawing.Color.Gray;
            this.kawujifentiaozheng.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kawujifentiaozheng.PromptText = "";
            this.kawujifentiaozheng.ReadOnly = true;
            this.kawujifentiaozheng.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.kawujifentiaozheng.RectWidth = 1;
            this.kawujifentiaozheng.SelectionStart = 0;
            this.kawujifentiaozheng.Size = new System.Drawing.Size(100, 35);
            this.kawujifentiaozheng.TabIndex = 178;
            this.kawujifentiaozheng.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.kawujifentiaozheng.TxtContent = "F4";
            this.kawujifentiaozheng.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.kawujifentiaozheng.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.kawujifentiaozheng.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.kawujifentiaozheng.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.kawujifentiaozheng.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.kawujifentiaozheng.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label8.FontSize = 10;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.IsBold = false;
            this.label8.IsThemeTxt = true;
            this.label8.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.label8.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.label8.Location = new System.Drawing.Point(186, 395);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 20);
            this.label8.TabIndex = 176;
            this.label8.Text = "/";
            this.label8.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // kawuhuiyuantingyong
            // 
            this.kawuhuiyuantingyong.BackColor = System.Drawing.Color.Transparent;
            this.kawuhuiyuantingyong.ConerRadius = 10;
            this.kawuhuiyuantingyong.DecimalPlaces = 2;
            this.kawuhuiyuantingyong.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.kawuhuiyuantingyong.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.kawuhuiyuantingyong.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.kawuhuiyuantingyong.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.kawuhuiyuantingyong.IconText = null;
            this.kawuhuiyuantingyong.IsAllowShowRect = true;
            this.kawuhuiyuantingyong.IsGoodSearch = false;
            this.kawuhuiyuantingyong.IsNegatice = false;
            this.kawuhuiyuantingyong.IsRadius = true;
            this.kawuhuiyuantingyong.IsShowIcon = false;
            this.kawuhuiyuantingyong.IsShowRect = true;
            this.kawuhuiyuantingyong.IsThemeTxt = true;
            this.kawuhuiyuantingyong.Location = new System.Drawing.Point(163, 282);
            this.kawuhuiyuantingyong.Margin = new System.Windows.Forms.Padding(4);
            this.kawuhuiyuantingyong.MaxLength = 32767;
            this.kawuhuiyuantingyong.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kawuhuiyuantingyong.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.kawuhuiyuantingyong.Name = "kawuhuiyuantingyong";
            this.kawuhuiyuantingyong.Padding = new System.Windows.Forms.Padding(7);
            this.kawuhuiyuantingyong.PasswordChar = '\0';
            this.kawuhuiyuantingyong.PromptColor = System.Drawing.Color.Gray;
            this.kawuhuiyuantingyong.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kawuhuiyuantingyong.PromptText = "";
            this.kawuhuiyuantingyong.ReadOnly = true;
            this.kawuhuiyuantingyong.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.kawuhuiyuantingyong.RectWidth = 1;
            this.kawuhuiyuantingyong.SelectionStart = 0;
            this.kawuhuiyuantingyong.Size = new System.Drawing.Size(100, 35);
            this.kawuhuiyuantingyong.TabIndex = 177;
            this.kawuhuiyuantingyong.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.kawuhuiyuantingyong.TxtContent = "F3";
            this.kawuhuiyuantingyong.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.kawuhuiyuantingyong.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.kawuhuiyuantingyong.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.kawuhuiyuantingyong.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.kawuhuiyuantingyong.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.kawuhuiyuantingyong.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel58
            // 
            this.metroLabel58.AutoSize = true;
            this.metroLabel58.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel58.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel58.FontSize = 10;
            this.metroLabel58.ForeColor = System.Drawing.Color.White;
            this.metroLabel58.IsBold = false;
            this.metroLabel58.IsThemeTxt = true;
            this.metroLabel58.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel58.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel58.Location = new System.Drawing.Point(35, 394);
            this.metroLabel58.Name = "metroLabel58";
            this.metroLabel58.Size = new System.Drawing.Size(51, 20);
            this.metroLabel58.TabIndex = 175;
            this.metroLabel58.Text = "读卡：";
            this.metroLabel58.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // metroLabel56
            // 
            this.metroLabel56.AutoSize = true;
            this.metroLabel56.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel56.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel56.FontSize = 10;
            this.metroLabel56.ForeColor = System.Drawing.Color.White;
            this.metroLabel56.IsBold = false;
            this.metroLabel56.IsThemeTxt = true;
            this.metroLabel56.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel56.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel56.Location = new System.Drawing.Point(35, 450);
            this.metroLabel56.Name = "metroLabel56";
            this.metroLabel56.Size = new System.Drawing.Size(51, 20);
            this.metroLabel56.TabIndex = 179;
            this.metroLabel56.Text = "退卡：";
            this.metroLabel56.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // kawuxinzenghuiyuan
            // 
            this.kawuxinzenghuiyuan.BackColor = System.Drawing.Color.Transparent;
            this.kawuxinzenghuiyuan.ConerRadius = 10;
            this.kawuxinzenghuiyuan.DecimalPlaces = 2;
            this.kawuxinzenghuiyuan.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.kawuxinzenghuiyuan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.kawuxinzenghuiyuan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.kawuxinzenghuiyuan.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.kawuxinzenghuiyuan.IconText = null;
            this.kawuxinzenghuiyuan.IsAllowShowRect = true;
            this.kawuxinzenghuiyuan.IsGoodSearch = false;
            this.kawuxinzenghuiyuan.IsNegatice = false;
            this.kawuxinzenghuiyuan.IsRadius = true;
            this.kawuxinzenghuiyuan.IsShowIcon = false;
            this.kawuxinzenghuiyuan.IsShowRect = true;
            this.kawuxinzenghuiyuan.IsThemeTxt = true;
            this.kawuxinzenghuiyuan.Location = new System.Drawing.Point(163, 244);
            this.kawuxinzenghuiyuan.Margin = new System.Windows.Forms.Padding(4);
            this.kawuxinzenghuiyuan.MaxLength = 32767;
            this.kawuxinzenghuiyuan.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kawuxinzenghuiyuan.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.kawuxinzenghuiyuan.Name = "kawuxinzenghuiyuan";
            this.kawuxinzenghuiyuan.Padding = new System.Windows.Forms.Padding(7);
            this.kawuxinzenghuiyuan.PasswordChar = '\0';
            this.kawuxinzenghuiyuan.PromptColor = System.Drawing.Color.Gray;
            this.kawuxinzenghuiyuan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kawuxinzenghuiyuan.PromptText = "";
            this.kawuxinzenghuiyuan.ReadOnly = true;
            this.kawuxinzenghuiyuan.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.kawuxinzenghuiyuan.RectWidth = 1;
            this.kawuxinzenghuiyuan.SelectionStart = 0;
            this.kawuxinzenghuiyuan.Size = new System.Drawing.Size(100, 35);
            this.kawuxinzenghuiyuan.TabIndex = 176;
            this.kawuxinzenghuiyuan.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.kawuxinzenghuiyuan.TxtContent = "F2";
            this.kawuxinzenghuiyuan.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.kawuxinzenghuiyuan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.kawuxinzenghuiyuan.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.kawuxinzenghuiyuan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.kawuxinzenghuiyuan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.kawuxinzenghuiyuan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel57
            // 
            this.metroLabel57.AutoSize = true;
            this.metroLabel57.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel57.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel57.FontSize = 10;
            this.metroLabel57.ForeColor = System.Drawing.Color.White;
            this.metroLabel57.IsBold = false;
            this.metroLabel57.IsThemeTxt = true;
            this.metroLabel57.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel57.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel57.Location = new System.Drawing.Point(35, 422);
            this.metroLabel57.Name = "metroLabel57";
            this.metroLabel57.Size = new System.Drawing.Size(51, 20);
            this.metroLabel57.TabIndex = 177;
            this.metroLabel57.Text = "充值：";
            this.metroLabel57.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            // 
            // panel38
            // 
            this.panel38.Controls.Add(this.btnpagedown_next);
            this.panel38.Controls.Add(this.btnpageup_next);
            this.panel38.Controls.Add(this.label9);
            this.panel38.Location = new System.Drawing.Point(18, 508);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(253, 47);
            this.panel38.TabIndex = 86;
            // 
            // btnpagedown_next
            // 
            this.btnpagedown_next.BackColor = System.Drawing.Color.Transparent;
            this.btnpagedown_next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnpagedown_next.BackgroundImage")));
            this.btnpagedown_next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpagedown_next.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnpagedown_next.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpagedown_next.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnpagedown_next.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PageNext_Big;
            this.btnpagedown_next.BtnText = "";
            this.btnpagedown_next.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnpagedown_next.ConerRadius = 10;
            this.btnpagedown_next.CtlName = null;
            this.btnpagedown_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpagedown_next.FillColor = System.Drawing.Color.Transparent;
            this.btnpagedown_next.ImgBtn_TransFillColor = true;
            this.btnpagedown_next.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpagedown_next.IsAllowCheckd = false;
            this.btnpagedown_next.IsAllowShowRect = true;
            this.btnpagedown_next.IsChecked = false;
            this.btnpagedown_next.IsChecked_Tips = false;
            this.btnpagedown_next.IsClickCancel = true;
            this.btnpagedown_next.IsRadioButton = false;
            this.btnpagedown_next.IsRadius = false;
            this.btnpagedown_next.IsShowRect = false;
            this.btnpagedown_next.IsShowTips = false;
            this.btnpagedown_next.IsThemeButton = true;
            this.btnpagedown_next.Location = new System.Drawing.Point(157, 1);
            this.btnpagedown_next.Name = "btnpagedown_next";
            this.btnpagedown_next.RadioButtonGroup = "";
            this.btnpagedown_next.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnpagedown_next.RectWidth = 1;
            this.btnpagedown_next.Size = new System.Drawing.Size(68, 45);
            this.btnpagedown_next.TabIndex = 28;
            this.btnpagedown_next.TabStop = false;
            this.btnpagedown_next.Tag = "nextdown";
            this.btnpagedown_next.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.btnpagedown_next.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnpagedown_next.TipsForeColor = System.Drawing.Color.White;
            this.btnpagedown_next.TipsText = "";
            // 
            // btnpageup_next
            // 
            this.btnpageup_next.BackColor = System.Drawing.Color.Transparent;
            this.btnpageup_next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnpageup_next.BackgroundImage")));
            this.btnpageup_next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpageup_next.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnpageup_next.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpageup_next.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnpageup_next.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnpageup_next.BtnText = "";
            this.btnpageup_next.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnpageup_next.ConerRadius = 10;
            this.btnpageup_next.CtlName = null;
            this.btnpageup_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpageup_next.FillColor = System.Drawing.Color.Transparent;
            this.btnpageup_next.ImgBtn_TransFillColor = true;
            this.btnpageup_next.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpageup_next.IsAllowCheckd = false;
            this.btnpageup_next.IsAllowShowRect = true;
            this.btnpageup_next.IsChecked = false;
            this.btnpageup_next.IsChecked_Tips = false;
            this.btnpageup_next.IsClickCancel = true;
            this.btnpageup_next.IsRadioButton = false;
            this.btnpageup_next.IsRadius = false;
            this.btnpageup_next.IsShowRect = false;
            this.btnpageup_next.IsShowTips = false;
            this.btnpageup_next.IsThemeButton = true;
            this.btnpageup_next.Location = new System.Drawing.Point(29, 1);
            this.btnpageup_next.Name = "btnpageup_next";
            this.btnpageup_next.RadioButtonGroup = "";
            this.btnpageup_next.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnpageup_next.RectWidth = 1;
            this.btnpageup_next.Size = new System.Drawing.Size(68, 45);
            this.btnpageup_next.TabIndex = 28;
            this.btnpageup_next.TabStop = false;
            this.btnpageup_next.Tag = "nextup";
            this.btnpageup_next.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.btnpageup_next.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnpageup_next.TipsForeColor = System.Drawing.Color.White;
            this.btnpageup_next.TipsText = "";
            this.btnpageup_next.BtnClick += new System.EventHandler(this.btnpageup_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
