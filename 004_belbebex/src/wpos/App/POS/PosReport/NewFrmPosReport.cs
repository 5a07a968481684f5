/*
 * A report menu that shows nine image buttons in a four-column grid and opens a modal report
 * window for each one. Most handlers create a NewFrmReportData, set its Tag to a report key, and
 * show it as a dialog owned by the hosting form inside a using block. The daily-settlement button
 * uses NewFrmDailySettlement instead and loads its data before showing it. When
 * CurrUserLogin.Business is "2", three captions and two report keys change. Each handler logs any
 * exception through the shared static logger instead of letting it leave the click event.
 */
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosReport
{
    public class NewFrmPosReport : BaseUC
    {
        public NewFrmPosReport()
        {
            InitializeComponent();
            // This property is static, so it applies to every control in the process, not only to
            // this one.
            CheckForIllegalCrossThreadCalls = true;
            // This runs after InitializeComponent so these captions replace the designer text.
            // They keep the same four leading line breaks as the designer captions.
            if (CurrUserLogin.Business == "2")
            {
                btnchangxiao.Text = "\r\n\r\n\r\n\r\n单品销售报表";
                bnzengsong.Text = "\r\n\r\n\r\n\r\n收款员报表";
                btntuicai.Text = "\r\n\r\n\r\n\r\n退货统计";              
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint this window and all its child windows
                // together, double-buffered, which cuts flicker behind the transparent buttons.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// The report key depends on the business setting: "销售报表" when Business is "2", otherwise
        /// "changxiao".
        /// </summary>
        private void btnchangxiao_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    if (CurrUserLogin.Business == "2")
                    {
                        rdata.Tag = "销售报表";
                    }
                    else
                    {
                        rdata.Tag = "changxiao";
                    }
                    // ShowDialog blocks here until the report closes, and then the using block
                    // disposes the window.
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了畅销报表出错", ex);
            }
        }

        private void btntuicai_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    rdata.Tag = "tuicai";
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了退货统计出错", ex);
            }
        }
         

        /// <summary>
        /// This uses the same key switch as the sales button: "收款员报表" when Business is "2",
        /// otherwise "zengsong".
        /// </summary>
        private void bnzengsong_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    if (CurrUserLogin.Business == "2")
                    {
                        rdata.Tag = "收款员报表";
                    }
                    else
                    {
                        rdata.Tag = "zengsong";
                    }
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了收款员报表出错", ex);
            }
        }

        private void btnbanci_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    rdata.Tag = "收银员班次统计";
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了收银员班次统计出错", ex);
            }
        }

        /// <summary>
        /// The designer wires this handler to btnPayment's BtnClick.
        /// </summary>
        private void metroButton3_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    rdata.Tag = "zhifu";
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了支付方式统计出错", ex);
            }
        }

        /// <summary>
        /// The designer wires this handler to btnchuzhi's BtnClick. It is the only report that
        /// checks connectivity first.
        /// </summary>
        private void chuzhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Offline mode is checked before the cloud link. Whichever check fails first shows
                // its message and returns without opening a report.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "离线模式无法进行此操作");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(FindForm(), "云平台连接异常，暂无法操作");
                    return;
                }
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    rdata.Tag = "chuzhi";
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了储值报表出错", ex);
            }
        }

        private void metroBtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    rdata.Tag = "zhuxiao";
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了卡注销报表出错", ex);
            }
        }

        private void metroBtnDayWork_Click(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmReportData rdata = new NewFrmReportData())
                {
                    rdata.Tag = "ribanci";
                    rdata.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了日班次报表出错", ex);
            }
        }

        private void btnDailySettlement_BtnClick(object sender, EventArgs e)
        {
            try
            {
                using (NewFrmDailySettlement frm = new NewFrmDailySettlement())
                {
                    // SetDataSource runs before ShowDialog, so the settlement data is loaded
                    // before the window appears.
                    frm.SetDataSource();
                    frm.ShowDialog(FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击了日结报表出错", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null if nothing added a container, so it is disposed only when
            // present. The base class is always disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has four 25% columns and four rows: three at 29.55% and one at 11.35%, which
        /// adds up to 100%. Rows 0 and 1 are full. Row 2 holds only the daily-settlement button,
        /// and row 3 stays empty as bottom spacing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewFrmPosReport));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnDailySettlement = new BtnEx();
            this.metroBtnDayWork = new BtnEx();
            this.metroBtnCancel = new BtnEx();
            this.btnPayment = new BtnEx();
            this.bnzengsong = new BtnEx();
            this.btntuicai = new BtnEx();
            this.btnchangxiao = new BtnEx();
            this.btnbanci = new BtnEx();
            this.btnchuzhi = new BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.pnlTop.Size = new Size(0x3ec, 0);
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Location = new Point(10, 0);
            this.pnlBody.Size = new Size(0x3ec, 0x2f6);
            this.pnlBody.Controls.SetChildIndex(this.cbRight, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.cbBody.Dock = DockStyle.Bottom;
            this.cbBody.Location = new Point(0, 0x2f6);
            this.cbBody.Size = new Size(0x3ec, 0);
            this.splitLine_V1.Size = new Size(0, 0x2f6);
            this.cbRight.Size = new Size(0, 0x2f6);
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.Controls.Add(this.btnDailySettlement, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroBtnDayWork, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroBtnCancel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnPayment, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.bnzengsong, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btntuicai, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnchangxiao, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnbanci, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnchuzhi, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(0x19, 0x2d, 0x19, 0x2d);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 29.55f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 29.55f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 29.55f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.35f));
            this.tableLayoutPanel1.Size = new Size(0x3ec, 0x2f6);
            this.tableLayoutPanel1.TabIndex = 6;
            this.btnDailySettlement.BackColor = Color.Transparent;
            this.btnDailySettlement.BackgroundImage = (Image)resources.GetObject("btnDailySettlement.BackgroundImage");
            this.btnDailySettlement.BackgroundImageLayout = ImageLayout.Center;
            this.btnDailySettlement.BtnBackColor = Color.Transparent;
            this.btnDailySettlement.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnDailySettlement.BtnForeColor = Color.White;
            this.btnDailySettlement.BtnImgType = BtnImgType.Report_Daily_settlement;
            this.btnDailySettlement.BtnText = "\r\n\r\n\r\n\r\n日结报表";
            this.btnDailySettlement.BtnType = BtnType.Img;
            this.btnDailySettlement.ConerRadius = 0x18;
            this.btnDailySettlement.CtlName = null;
            this.btnDailySettlement.Cursor = Cursors.Hand;
            this.btnDailySettlement.Dock = DockStyle.Fill;
            this.btnDailySettlement.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.btnDailySettlement.ImgBtn_TransFillColor = false;
            this.btnDailySettlement.ImgLayout = ImageLayout.Center;
            this.btnDailySettlement.IsAllowCheckd = false;
            this.btnDailySettlement.IsAllowShowRect = true;
            this.btnDailySettlement.IsChecked = false;
            this.btnDailySettlement.IsChecked_Tips = false;
            this.btnDailySettlement.IsClickCancel = true;
            this.btnDailySettlement.IsRadioButton = false;
            this.btnDailySettlement.IsRadius = true;
            this.btnDailySettlement.IsShowRect = false;
            this.btnDailySettlement.IsShowTips = false;
            this.btnDailySettlement.IsThemeButton = true;
            this.btnDailySettlement.Location = new Point(0x21, 0x1bf);
            this.btnDailySettlement.Margin = new Padding(8);
            this.btnDailySettlement.Name = "btnDailySettlement";
            this.btnDailySettlement.RadioButtonGroup = "";
            this.btnDailySettlement.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.btnDailySettlement.RectWidth = 1;
            this.btnDailySettlement.Size = new Size(0xde, 0xb5);
            this.btnDailySettlement.TabIndex = 8;
            this.btnDailySettlement.TabStop = false;
            this.btnDailySettlement.ThemeColor = ThemeColorEnum.defaultColor;
            this.btnDailySettlement.TipsBackColor = Color.Transparent;
            this.btnDailySettlement.TipsForeColor = Color.White;
            this.btnDailySettlement.TipsText = "";
            this.btnDailySettlement.BtnClick += new EventHandler(this.btnDailySettlement_BtnClick);
            this.metroBtnDayWork.BackColor = Color.Transparent;
            this.metroBtnDayWork.BackgroundImage = (Image)resources.GetObject("metroBtnDayWork.BackgroundImage");
            this.metroBtnDayWork.BackgroundImageLayout = ImageLayout.Center;
            this.metroBtnDayWork.BtnBackColor = Color.Transparent;
            this.metroBtnDayWork.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.metroBtnDayWork.BtnForeColor = Color.White;
            this.metroBtnDayWork.BtnImgType = BtnImgType.Report_Day_Shift;
            this.metroBtnDayWork.BtnText = "\r\n\r\n\r\n\r\n日班次汇总";
            this.metroBtnDayWork.BtnType = BtnType.Img;
            this.metroBtnDayWork.ConerRadius = 0x18;
            this.metroBtnDayWork.CtlName = null;
            this.metroBtnDayWork.Cursor = Cursors.Hand;
            this.metroBtnDayWork.Dock = DockStyle.Fill;
            this.metroBtnDayWork.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.metroBtnDayWork.ImgBtn_TransFillColor = false;
            this.metroBtnDayWork.ImgLayout = ImageLayout.Center;
            this.metroBtnDayWork.IsAllowCheckd = false;
            this.metroBtnDayWork.IsAllowShowRect = true;
            this.metroBtnDayWork.IsChecked = false;
            this.metroBtnDayWork.IsChecked_Tips = false;
            this.metroBtnDayWork.IsClickCancel = true;
            this.metroBtnDayWork.IsRadioButton = false;
            this.metroBtnDayWork.IsRadius = true;
            this.metroBtnDayWork.IsShowRect = false;
            this.metroBtnDayWork.IsShowTips = false;
            this.metroBtnDayWork.IsThemeButton = true;
            this.metroBtnDayWork.Location = new Point(0x10f, 250);
            this.metroBtnDayWork.Margin = new Padding(8);
            this.metroBtnDayWork.Name = "metroBtnDayWork";
            this.metroBtnDayWork.RadioButtonGroup = "";
            this.metroBtnDayWork.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.metroBtnDayWork.RectWidth = 1;
            this.metroBtnDayWork.Size = new Size(0xde, 0xb5);
            this.metroBtnDayWork.TabIndex = 5;
            this.metroBtnDayWork.TabStop = false;
            this.metroBtnDayWork.ThemeColor = ThemeColorEnum.defaultColor;
            this.metroBtnDayWork.TipsBackColor = Color.Transparent;
            this.metroBtnDayWork.TipsForeColor = Color.White;
            this.metroBtnDayWork.TipsText = "";
            this.metroBtnDayWork.BtnClick += new EventHandler(this.metroBtnDayWork_Click);
            this.metroBtnCancel.BackColor = Color.Transparent;
            this.metroBtnCancel.BackgroundImage = (Image)resources.GetObject("metroBtnCancel.BackgroundImage");
            this.metroBtnCancel.BackgroundImageLayout = ImageLayout.Center;
            this.metroBtnCancel.BtnBackColor = Color.Transparent;
            this.metroBtnCancel.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.metroBtnCancel.BtnForeColor = Color.White;
            this.metroBtnCancel.BtnImgType = BtnImgType.Report_Card_Logoff;
            this.metroBtnCancel.BtnText = "\r\n\r\n\r\n\r\n卡注销统计";
            this.metroBtnCancel.BtnType = BtnType.Img;
            this.metroBtnCancel.ConerRadius = 0x18;
            this.metroBtnCancel.CtlName = null;
            this.metroBtnCancel.Cursor = Cursors.Hand;
            this.metroBtnCancel.Dock = DockStyle.Fill;
            this.metroBtnCancel.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.metroBtnCancel.ImgBtn_TransFillColor = false;
            this.metroBtnCancel.ImgLayout = ImageLayout.Center;
            this.metroBtnCancel.IsAllowCheckd = false;
            this.metroBtnCancel.IsAllowShowRect = true;
            this.metroBtnCancel.IsChecked = false;
            this.metroBtnCancel.IsChecked_Tips = false;
            this.metroBtnCancel.IsClickCancel = true;
            this.metroBtnCancel.IsRadioButton = false;
            this.metroBtnCancel.IsRadius = true;
            this.metroBtnCancel.IsShowRect = false;
            this.metroBtnCancel.IsShowTips = false;
            this.metroBtnCancel.IsThemeButton = true;
            this.metroBtnCancel.Location = new Point(0x2eb, 250);
            this.metroBtnCancel.Margin = new Padding(8);
            this.metroBtnCancel.Name = "metroBtnCancel";
            this.metroBtnCancel.RadioButtonGroup = "";
            this.metroBtnCancel.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.metroBtnCancel.RectWidth = 1;
            this.metroBtnCancel.Size = new Size(0xe0, 0xb5);
            this.metroBtnCancel.TabIndex = 7;
            this.metroBtnCancel.TabStop = false;
            this.metroBtnCancel.ThemeColor = ThemeColorEnum.defaultColor;
            this.metroBtnCancel.TipsBackColor = Color.Transparent;
            this.metroBtnCancel.TipsForeColor = Color.White;
            this.metroBtnCancel.TipsText = "";
            this.metroBtnCancel.BtnClick += new EventHandler(this.metroBtnCancel_Click);
            this.btnPayment.BackColor = Color.Transparent;
            this.btnPayment.BackgroundImage = (Image)resources.GetObject("btnPayment.BackgroundImage");
            this.btnPayment.BackgroundImageLayout = ImageLayout.Center;
            this.btnPayment.BtnBackColor = Color.Transparent;
            this.btnPayment.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnPayment.BtnForeColor = Color.White;
            this.btnPayment.BtnImgType = BtnImgType.Report_Payment;
            this.btnPayment.BtnText = "\r\n\r\n\r\n\r\n支付方式统计";
            this.btnPayment.BtnType = BtnType.Img;
            this.btnPayment.ConerRadius = 0x18;
            this.btnPayment.CtlName = null;
            this.btnPayment.Cursor = Cursors.Hand;
            this.btnPayment.Dock = DockStyle.Fill;
            this.btnPayment.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.btnPayment.ImgBtn_TransFillColor = false;
            this.btnPayment.ImgLayout = ImageLayout.Center;
            this.btnPayment.IsAllowCheckd = false;
            this.btnPayment.IsAllowShowRect = true;
            this.btnPayment.IsChecked = false;
            this.btnPayment.IsChecked_Tips = false;
            this.btnPayment.IsClickCancel = true;
            this.btnPayment.IsRadioButton = false;
            this.btnPayment.IsRadius = true;
            this.btnPayment.IsShowRect = false;
            this.btnPayment.IsShowTips = false;
            this.btnPayment.IsThemeButton = true;
            this.btnPayment.Location = new Point(0x2eb, 0x35);
            this.btnPayment.Margin = new Padding(8);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.RadioButtonGroup = "";
            this.btnPayment.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.btnPayment.RectWidth = 1;
            this.btnPayment.Size = new Size(0xe0, 0xb5);
            this.btnPayment.TabIndex = 3;
            this.btnPayment.TabStop = false;
            this.btnPayment.ThemeColor = ThemeColorEnum.defaultColor;
            this.btnPayment.TipsBackColor = Color.Transparent;
            this.btnPayment.TipsForeColor = Color.White;
            this.btnPayment.TipsText = "";
            this.btnPayment.BtnClick += new EventHandler(this.metroButton3_Click);
            this.bnzengsong.BackColor = Color.Transparent;
            this.bnzengsong.BackgroundImage = (Image)resources.GetObject("bnzengsong.BackgroundImage");
            this.bnzengsong.BackgroundImageLayout = ImageLayout.Center;
            this.bnzengsong.BtnBackColor = Color.Transparent;
            this.bnzengsong.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.bnzengsong.BtnForeColor = Color.White;
            this.bnzengsong.BtnImgType = BtnImgType.Report_Present;
            this.bnzengsong.BtnText = "\r\n\r\n\r\n\r\n赠送统计";
            this.bnzengsong.BtnType = BtnType.Img;
            this.bnzengsong.ConerRadius = 0x18;
            this.bnzengsong.CtlName = null;
            this.bnzengsong.Cursor = Cursors.Hand;
            this.bnzengsong.Dock = DockStyle.Fill;
            this.bnzengsong.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.bnzengsong.ImgBtn_TransFillColor = false;
            this.bnzengsong.ImgLayout = ImageLayout.Center;
            this.bnzengsong.IsAllowCheckd = false;
            this.bnzengsong.IsAllowShowRect = true;
            this.bnzengsong.IsChecked = false;
            this.bnzengsong.IsChecked_Tips = false;
            this.bnzengsong.IsClickCancel = true;
            this.bnzengsong.IsRadioButton = false;
            this.bnzengsong.IsRadius = true;
            this.bnzengsong.IsShowRect = false;
            this.bnzengsong.IsShowTips = false;
            this.bnzengsong.IsThemeButton = true;
            this.bnzengsong.Location = new Point(0x1fd, 0x35);
            this.bnzengsong.Margin = new Padding(8);
            this.bnzengsong.Name = "bnzengsong";
            this.bnzengsong.RadioButtonGroup = "";
            this.bnzengsong.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.bnzengsong.RectWidth = 1;
            this.bnzengsong.Size = new Size(0xde, 0xb5);
            this.bnzengsong.TabIndex = 2;
            this.bnzengsong.TabStop = false;
            this.bnzengsong.ThemeColor = ThemeColorEnum.defaultColor;
            this.bnzengsong.TipsBackColor = Color.Transparent;
            this.bnzengsong.TipsForeColor = Color.White;
            this.bnzengsong.TipsText = "";
            this.bnzengsong.BtnClick += new EventHandler(this.bnzengsong_Click);
            this.btntuicai.BackColor = Color.Transparent;
            this.btntuicai.BackgroundImage = (Image)resources.GetObject("btntuicai.BackgroundImage");
            this.btntuicai.BackgroundImageLayout = ImageLayout.Center;
            this.btntuicai.BtnBackColor = Color.Transparent;
            this.btntuicai.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btntuicai.BtnForeColor = Color.White;
            this.btntuicai.BtnImgType = BtnImgType.Report_Refund;
            this.btntuicai.BtnText = "\r\n\r\n\r\n\r\n退货统计";
            this.btntuicai.BtnType = BtnType.Img;
            this.btntuicai.ConerRadius = 0x18;
            this.btntuicai.CtlName = null;
            this.btntuicai.Cursor = Cursors.Hand;
            this.btntuicai.Dock = DockStyle.Fill;
            this.btntuicai.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.btntuicai.ImgBtn_TransFillColor = false;
            this.btntuicai.ImgLayout = ImageLayout.Center;
            this.btntuicai.IsAllowCheckd = false;
            this.btntuicai.IsAllowShowRect = true;
            this.btntuicai.IsChecked = false;
            this.btntuicai.IsChecked_Tips = false;
            this.btntuicai.IsClickCancel = true;
            this.btntuicai.IsRadioButton = false;
            this.btntuicai.IsRadius = true;
            this.btntuicai.IsShowRect = false;
            this.btntuicai.IsShowTips = false;
            this.btntuicai.IsThemeButton = true;
            this.btntuicai.Location = new Point(0x10f, 0x35);
            this.btntuicai.Margin = new Padding(8);
            this.btntuicai.Name = "btntuicai";
            this.btntuicai.RadioButtonGroup = "";
            this.btntuicai.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.btntuicai.RectWidth = 1;
            this.btntuicai.Size = new Size(0xde, 0xb5);
            this.btntuicai.TabIndex = 1;
            this.btntuicai.TabStop = false;
            this.btntuicai.ThemeColor = ThemeColorEnum.defaultColor;
            this.btntuicai.TipsBackColor = Color.Transparent;
            this.btntuicai.TipsForeColor = Color.White;
            this.btntuicai.TipsText = "";
            this.btntuicai.BtnClick += new EventHandler(this.btntuicai_Click);
            this.btnchangxiao.BackColor = Color.Transparent;
            this.btnchangxiao.BackgroundImage = (Image)resources.GetObject("btnchangxiao.BackgroundImage");
            this.btnchangxiao.BackgroundImageLayout = ImageLayout.Center;
            this.btnchangxiao.BtnBackColor = Color.Transparent;
            this.btnchangxiao.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnchangxiao.BtnForeColor = Color.White;
            this.btnchangxiao.BtnImgType = BtnImgType.Report_Best_Selling;
            this.btnchangxiao.BtnText = "\r\n\r\n\r\n\r\n畅销报表";
            this.btnchangxiao.BtnType = BtnType.Img;
            this.btnchangxiao.ConerRadius = 0x18;
            this.btnchangxiao.CtlName = null;
            this.btnchangxiao.Cursor = Cursors.Hand;
            this.btnchangxiao.Dock = DockStyle.Fill;
            this.btnchangxiao.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.btnchangxiao.ImgBtn_TransFillColor = false;
            this.btnchangxiao.ImgLayout = ImageLayout.Center;
            this.btnchangxiao.IsAllowCheckd = false;
            this.btnchangxiao.IsAllowShowRect = true;
            this.btnchangxiao.IsChecked = false;
            this.btnchangxiao.IsChecked_Tips = false;
            this.btnchangxiao.IsClickCancel = true;
            this.btnchangxiao.IsRadioButton = false;
            this.btnchangxiao.IsRadius = true;
            this.btnchangxiao.IsShowRect = false;
            this.btnchangxiao.IsShowTips = false;
            this.btnchangxiao.IsThemeButton = true;
            this.btnchangxiao.Location = new Point(0x21, 0x35);
            this.btnchangxiao.Margin = new Padding(8);
            this.btnchangxiao.Name = "btnchangxiao";
            this.btnchangxiao.RadioButtonGroup = "";
            this.btnchangxiao.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.btnchangxiao.RectWidth = 1;
            this.btnchangxiao.Size = new Size(0xde, 0xb5);
            this.btnchangxiao.TabIndex = 0;
            this.btnchangxiao.TabStop = false;
            this.btnchangxiao.ThemeColor = ThemeColorEnum.defaultColor;
            this.btnchangxiao.TipsBackColor = Color.Transparent;
            this.btnchangxiao.TipsForeColor = Color.White;
            this.btnchangxiao.TipsText = "";
            this.btnchangxiao.BtnClick += new EventHandler(this.btnchangxiao_Click);
            this.btnbanci.BackColor = Color.Transparent;
            this.btnbanci.BackgroundImage = (Image)resources.GetObject("btnbanci.BackgroundImage");
            this.btnbanci.BackgroundImageLayout = ImageLayout.Center;
            this.btnbanci.BtnBackColor = Color.Transparent;
            this.btnbanci.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnbanci.BtnForeColor = Color.White;
            this.btnbanci.BtnImgType = BtnImgType.Report_Cashier_Shift;
            this.btnbanci.BtnText = "\r\n\r\n\r\n\r\n收银员班次报表";
            this.btnbanci.BtnType = BtnType.Img;
            this.btnbanci.ConerRadius = 0x18;
            this.btnbanci.CtlName = null;
            this.btnbanci.Cursor = Cursors.Hand;
            this.btnbanci.Dock = DockStyle.Fill;
            this.btnbanci.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.btnbanci.ImgBtn_TransFillColor = false;
            this.btnbanci.ImgLayout = ImageLayout.Center;
            this.btnbanci.IsAllowCheckd = false;
            this.btnbanci.IsAllowShowRect = true;
            this.btnbanci.IsChecked = false;
            this.btnbanci.IsChecked_Tips = false;
            this.btnbanci.IsClickCancel = true;
            this.btnbanci.IsRadioButton = false;
            this.btnbanci.IsRadius = true;
            this.btnbanci.IsShowRect = false;
            this.btnbanci.IsShowTips = false;
            this.btnbanci.IsThemeButton = true;
            this.btnbanci.Location = new Point(0x21, 250);
            this.btnbanci.Margin = new Padding(8);
            this.btnbanci.Name = "btnbanci";
            this.btnbanci.RadioButtonGroup = "";
            this.btnbanci.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.btnbanci.RectWidth = 1;
            this.btnbanci.Size = new Size(0xde, 0xb5);
            this.btnbanci.TabIndex = 4;
            this.btnbanci.TabStop = false;
            this.btnbanci.ThemeColor = ThemeColorEnum.defaultColor;
            this.btnbanci.TipsBackColor = Color.Transparent;
            this.btnbanci.TipsForeColor = Color.White;
            this.btnbanci.TipsText = "";
            this.btnbanci.BtnClick += new EventHandler(this.btnbanci_Click);
            this.btnchuzhi.BackColor = Color.Transparent;
            this.btnchuzhi.BackgroundImage = (Image)resources.GetObject("btnchuzhi.BackgroundImage");
            this.btnchuzhi.BackgroundImageLayout = ImageLayout.Center;
            this.btnchuzhi.BtnBackColor = Color.Transparent;
            this.btnchuzhi.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnchuzhi.BtnForeColor = Color.White;
            this.btnchuzhi.BtnImgType = BtnImgType.Report_Vip_Store;
            this.btnchuzhi.BtnText = "\r\n\r\n\r\n\r\n会员储值统计";
            this.btnchuzhi.BtnType = BtnType.Img;
            this.btnchuzhi.ConerRadius = 0x18;
            this.btnchuzhi.CtlName = null;
            this.btnchuzhi.Cursor = Cursors.Hand;
            this.btnchuzhi.Dock = DockStyle.Fill;
            this.btnchuzhi.FillColor = Color.FromArgb(100, 0, 0, 0);
            this.btnchuzhi.ImgBtn_TransFillColor = false;
            this.btnchuzhi.ImgLayout = ImageLayout.Center;
            this.btnchuzhi.IsAllowCheckd = false;
            this.btnchuzhi.IsAllowShowRect = true;
            this.btnchuzhi.IsChecked = false;
            this.btnchuzhi.IsChecked_Tips = false;
            this.btnchuzhi.IsClickCancel = true;
            this.btnchuzhi.IsRadioButton = false;
            this.btnchuzhi.IsRadius = true;
            this.btnchuzhi.IsShowRect = false;
            this.btnchuzhi.IsShowTips = false;
            this.btnchuzhi.IsThemeButton = true;
            this.btnchuzhi.Location = new Point(0x1fd, 250);
            this.btnchuzhi.Margin = new Padding(8);
            this.btnchuzhi.Name = "btnchuzhi";
            this.btnchuzhi.RadioButtonGroup = "";
            this.btnchuzhi.RectColor = Color.FromArgb(100, 0x38, 0xce, 0xcb);
            this.btnchuzhi.RectWidth = 1;
            this.btnchuzhi.Size = new Size(0xde, 0xb5);
            this.btnchuzhi.TabIndex = 6;
            this.btnchuzhi.TabStop = false;
            this.btnchuzhi.ThemeColor = ThemeColorEnum.defaultColor;
            this.btnchuzhi.TipsBackColor = Color.Transparent;
            this.btnchuzhi.TipsForeColor = Color.White;
            this.btnchuzhi.TipsText = "";
            this.btnchuzhi.BtnClick += new EventHandler(this.chuzhi_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "NewFrmPosReport";
            base.Size = new Size(0x400, 0x300);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This one logger is shared by every instance and is used by every click handler.
        /// </summary>
        static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmPosReport));

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        public BtnEx metroBtnDayWork;

        public BtnEx metroBtnCancel;

        public BtnEx btnPayment;

        public BtnEx bnzengsong;

        public BtnEx btntuicai;

        public BtnEx btnchangxiao;

        public BtnEx btnbanci;

        public BtnEx btnchuzhi;

        public BtnEx btnDailySettlement;
    }
}
