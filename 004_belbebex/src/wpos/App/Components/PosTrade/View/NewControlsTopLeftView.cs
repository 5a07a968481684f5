/*
 * A WinForms user control for the top-left block of a POS trade screen. It holds a
 * transaction-number label, a clickable previous-bill label, a member entry button, a hold-order
 * button and an expand button. The constructor builds the layout, applies theme settings read from
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm, and republishes clicks on the previous-bill label and
 * the hold-order button as this control's own events. Hover handlers swap images and text colours
 * taken from fields that ThemeColor can overwrite. Public properties expose label text, colours
 * and visibility, and btnDisbursementsVisible also collapses or restores the bottom row and the
 * control height.
 */
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosTrade.Controller;
using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.Controls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
	public class NewControlsTopLeftView : UserControl
	{
		// 按钮图片
		Image Default_Vip_Image = Properties.Resources.新版点击录入会员;
		Image Selected_Vip_Image = Properties.Resources.新版点击录入会员悬浮;
		// 按钮字体颜色
		Color Default_VipForeColor_Color = Color.FromArgb(0, 192, 188);
		/// <summary>
		/// Both colours are equal, so hovering btnVip changes only its image; the white theme also
		/// sets both to the same (199, 147, 43).
		/// </summary>
		Color Selected_VipForeColor_Color = Color.FromArgb(0, 192, 188);



		Image Default_Bill_Image = Properties.Resources.上一单;		
		Image Selected_Bill_Image = Properties.Resources.上一单悬浮;


		/// <summary>
		/// btnDisbursements images, used by btnList_MouseMove and btnList_Mouseleave.
		/// </summary>
		Image Default_Disbursements_Image = Properties.Resources.新版挂单;
		Image Selected_Disbursements_Image = Properties.Resources.新版挂单悬浮;

		// 按钮字体颜色
		Color Selected_Disbursements_FontColor = Color.FromArgb(0, 192, 188);
		/// <summary>
		/// These match in the default theme, but in the white theme the hover colour becomes white
		/// while the normal colour becomes blue (36, 116, 255).
		/// </summary>
		Color Default_Disbursements_FontColor = Color.FromArgb(0, 192, 188);
        #region  窗体定义
		public NewControlsTopLeftView()
		{
			InitializeComponent();
			// This is a static flag, so cross-thread checks apply to every control in the process,
			// not only this one.
			Control.CheckForIllegalCrossThreadCalls = true;
			// Must follow InitializeComponent, because ThemeColor writes to the controls it
			// creates.
			ThemeColor();
            // Removing before adding leaves one subscription, so a click raises
            // BtnPreviousBillClick once.
            this.lblBillNumber.Click -= BtnPreviousBill_Click;
            this.lblBillNumber.Click += BtnPreviousBill_Click;

			this.btnDisbursements.BtnClick -= BtnDisbursementsClick_Click;
			this.btnDisbursements.BtnClick += BtnDisbursementsClick_Click;
		}

		// 按钮鼠标悬浮效果方法
		private void btn_MouseMove(object sender, EventArgs e)
		{
			try
			{
				// Any exception, including the one from a null sender when the as cast fails, is
				// swallowed so a hover never throws.
				VipBtnEx b = (sender as VipBtnEx);
				b.BackgroundImage = Selected_Vip_Image;
				b.BtnForeColor = Selected_VipForeColor_Color;
			}
			catch (Exception)
			{
			}
		}

		// 按钮鼠标悬浮效果方法
		private void btn_Mouseleave(object sender, EventArgs e)
		{
			try
			{
				VipBtnEx b = (sender as VipBtnEx);
				b.BackgroundImage = Default_Vip_Image;
				b.BtnForeColor = Default_VipForeColor_Color;
			}
			catch (Exception)
			{
			}
		}
		private void btnList_MouseMove(object sender, EventArgs e)
		{
			try {
				BtnEx b = (sender as BtnEx);
				b.BackgroundImage = Selected_Disbursements_Image;
				b.BtnForeColor = Selected_Disbursements_FontColor;
			}
			catch (Exception) { }
		}
		private void btnList_Mouseleave(object sender, EventArgs e)
		{
			try
			{
				BtnEx b = (sender as BtnEx);
				b.BackgroundImage = Default_Disbursements_Image;
				b.BtnForeColor = Default_Disbursements_FontColor;
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Uses resource images directly rather than fields, so the theme does not change the
		/// expand button's hover images.
		/// </summary>
		private void btnExtension_MouseMove(object sender, EventArgs e)
		{
			try
			{
				ImageButton b = (sender as ImageButton);
				b.BackgroundImage = Properties.Resources.新版展开按钮_悬浮;
			}
			catch (Exception) { }
		}

		private void btnExtension_Mouseleave(object sender, EventArgs e)
		{
			try
			{
				ImageButton b = (sender as ImageButton);
				b.BackgroundImage = Properties.Resources.新版展开按钮;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Returns early in design mode so the designer never reads the login options. In the white
		/// theme, sale edition 1 gets a stretched background image; other editions instead get a
		/// black bill label on a light (234, 238, 246) fill. The new default images and colours are
		/// applied to btnVip and btnDisbursements at once, since the hover handlers only run on
		/// mouse events.
		/// </summary>
		private void ThemeColor()
		{
			if (belbebex.pos.ui.Theme.IsDesignMode(this))
				return;
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
			{
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
				{
				    this.BackgroundImage = Properties.Resources.新版会员背景白主题;
				    this.BackgroundImageLayout = ImageLayout.Stretch;
				}
				else
				{
				    lblBillNumber.ForeColor = Color.Black;
				    controlBase1.BackColor = Color.FromArgb(234, 238, 246);
				}
				
				
                controlBase1.IsRadius = true;
				controlBase1.ForeColor = Color.White;
				
				Default_Vip_Image = Properties.Resources.新版点击录入会员白主题;
				Selected_Vip_Image = Properties.Resources.新版点击录入会员悬浮白主题;
				Default_VipForeColor_Color = Color.FromArgb(199, 147, 43);
				Selected_VipForeColor_Color = Color.FromArgb(199, 147, 43);
				btnVip.BackgroundImage = Default_Vip_Image;
                btnVip.ForeColor = Default_VipForeColor_Color;

				Default_Bill_Image = Properties.Resources.上一单白色主题;
				Selected_Bill_Image = Properties.Resources.上一单白色主题悬浮;
				
				Default_Disbursements_Image = Properties.Resources.新版挂单白主题;
				Selected_Disbursements_Image = Properties.Resources.新版挂单悬浮白主题;
				btnDisbursements.BackgroundImage = Default_Disbursements_Image;
				Default_Disbursements_FontColor = Color.FromArgb(36, 116, 255);
				Selected_Disbursements_FontColor = Color.White;
				btnDisbursements.ForeColor = Default_Disbursements_FontColor;

				// The shift is relative, so each call moves the panel another 8 px down; it must
				// run only once, as it does from the constructor.
				panelLendingInformation.Location = new Point(panelLendingInformation.Location.X, panelLendingInformation.Location.Y + 8);
			}
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
			{
				// Gives btnVip 5 px above, 5 px right and 10 px below; Viprefreh resets this to
				// right-only 5 px.
				panel1.Padding = new Padding(0, 5, 5, 10);
			}
		}

		//会员刷新
		public void Viprefreh()
		{
			// Whatever the theme, the label is then set back to white and the panel fill to
			// transparent. This undoes the black-label look that ThemeColor sets for white-theme
			// editions other than 1.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
			{
				this.BackgroundImage = Properties.Resources.新版会员背景白主题;
				this.BackgroundImageLayout = ImageLayout.Stretch;
			}
			lblBillNumber.ForeColor = Color.White;
			controlBase1.BackColor = Color.Transparent;
			panel1.Padding = new Padding(0, 0, 5, 0);
			// Forces an immediate repaint so the new background and colours show without waiting
			// for the next invalidation.
			this.Refresh();
		}

		public bool PreviousBillVisibility
		{
			get
			{
                return this.lblBillNumber.Visible;
			}
			set
			{
				this.lblBillNumber.Visible = value;
			}
		}
        /// <summary>
        /// 是否显示待取订单
        /// </summary>
        public bool IsShowPendingOrder
        {
            // panel3 is the bottom row, holding the hold-order button, the lending panel and the
            // table label.
            get { return this.panel3.Visible; }
            set { this.panel3.Visible = value; }
        }

		public string BtnPreviousBillText
		{
			get
			{
				return this.lblBillNumber.Text;
			}
			set
			{
				this.lblBillNumber.Text = value;
			}
		}

        public Color BtnBillNumberForeColor
        {
            // Despite the name, this reads and writes the transaction-number label, not the
            // previous-bill label.
            get { return labTransactionStatus.ForeColor; }
            set { labTransactionStatus.ForeColor = value; }
        }

        //交易单按钮Text
        public string labBillNumberText
        {
	        get
	        {
		        return labTransactionStatus.Text;
	        }
	        set
	        {
		        labTransactionStatus.Text = value;
	        }
        }

        public event EventHandler BtnPreviousBillClick;
        private void BtnPreviousBill_Click(object sender, EventArgs e)
        {
            // The original sender (the inner label) is passed on, so subscribers do not receive
            // this view as sender.
            if (BtnPreviousBillClick != null)
                BtnPreviousBillClick.Invoke(sender, e);
        }

        public event EventHandler BtnDisbursementsClick;
        private void BtnDisbursementsClick_Click(object sender, EventArgs e)
        {
            if (BtnDisbursementsClick != null)
                BtnDisbursementsClick.Invoke(sender, e);
        }

        public bool btnDisbursementsVisible
        {
            get
            {
                return btnDisbursements.Visible;
            }
            set
            {
                btnDisbursements.Visible = value;
                // The bottom row is collapsed only when both the hold-order button and the table
                // label are hidden, and opened again when the button is shown. The check uses value
                // because Visible reads false while the panel is not shown yet. Height 77 is the
                // 127 px designer height minus the 50 px bottom row.
                if (!value && !labTable.Visible)
                {
                    panel3.Visible = false;
                    tableLayoutPanel1.RowCount = 1;
                    Height = 77;
                    // Mono's TableLayoutPanel still keeps a row for the hidden panel3 (its cell is row 1), which took
                    // the 50 px of its style and left the bill row squeezed under the title bar
                    tableLayoutPanel1.RowStyles[1].Height = 0;
                }
                else if (value && tableLayoutPanel1.RowCount == 1)
                {
                    // Restores only from the collapsed state (RowCount 1), so showing the button
                    // again on a full-height control changes nothing. Example: hiding it with
                    // labTable hidden gives a height of 77; showing it again gives 127.
                    panel3.Visible = true;
                    tableLayoutPanel1.RowCount = 2;
                    Height = 127;
                    tableLayoutPanel1.RowStyles[1].Height = 50;
                }

            }
        }

        #endregion

        #region 以下为设计器自动生成的代码，界面交互请不要修改

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        public MetroPanel panelLendingInformation;
        public MetroLabel labTable;
        private ControlBase controlBase1;
        public TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.TableLayoutPanel tlpBill;
        private System.Windows.Forms.Panel panel1;
        public belbebex.pos.ui.UserControls.VipBtnEx btnVip;
        private MetroLabel labTransactionStatus;
        public belbebex.pos.ui.UserControls.BtnEx btnDisbursements;
        private MetroLabel lblBillNumber;
        public pos.ui.Controls.ImageButton btnExtension;
        private Panel panel3;
        #endregion
        /// <summary>
        /// tableLayoutPanel1 has a fill column and a 20 px column for btnExtension, which spans
        /// both rows. Its rows are a fill row (77 px at height 127) and the 50 px panel3 row.
        /// Inside the fill row, tlpBill stacks the transaction label over lblBillNumber on the
        /// left, with panel1 holding btnVip across both rows on the right. SuspendLayout and
        /// ResumeLayout batch layout while children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDisbursements = new belbebex.pos.ui.UserControls.BtnEx();
            this.panelLendingInformation = new belbebex.ui.metro.Controls.MetroPanel();
            this.labTable = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tlpBill = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnVip = new belbebex.pos.ui.UserControls.VipBtnEx();
            this.labTransactionStatus = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblBillNumber = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnExtension = new belbebex.pos.ui.Controls.ImageButton();
            this.controlBase1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tlpBill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 24;
            this.controlBase1.Controls.Add(this.tableLayoutPanel1);
            this.controlBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBase1.FillColor = System.Drawing.Color.Transparent;
            this.controlBase1.IsAllowShowRect = false;
            this.controlBase1.IsRadius = false;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(0, 0);
            this.controlBase1.Margin = new System.Windows.Forms.Padding(0);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.White;
            this.controlBase1.RectWidth = 2;
            this.controlBase1.Size = new System.Drawing.Size(400, 127);
            this.controlBase1.TabIndex = 47;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExtension, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 127);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.btnDisbursements);
            this.panel3.Controls.Add(this.panelLendingInformation);
            this.panel3.Controls.Add(this.labTable);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(5, 77);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(375, 50);
            this.panel3.TabIndex = 38;
            // 
            // btnDisbursements
            // 
            this.btnDisbursements.BackColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版挂单;
            this.btnDisbursements.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDisbursements.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisbursements.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnDisbursements.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDisbursements.BtnText = "挂单";
            this.btnDisbursements.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnDisbursements.ConerRadius = 10;
            this.btnDisbursements.CtlName = "guadanqudan";
            this.btnDisbursements.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisbursements.FillColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.ImgBtn_TransFillColor = true;
            this.btnDisbursements.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDisbursements.IsAllowCheckd = false;
            this.btnDisbursements.IsAllowShowRect = false;
            this.btnDisbursements.IsChecked = false;
            this.btnDisbursements.IsChecked_Tips = false;
            this.btnDisbursements.IsClickCancel = false;
            this.btnDisbursements.IsRadioButton = false;
            this.btnDisbursements.IsRadius = false;
            this.btnDisbursements.IsShowRect = false;
            this.btnDisbursements.IsShowTips = false;
            this.btnDisbursements.IsThemeButton = false;
            this.btnDisbursements.Location = new System.Drawing.Point(1, 7);
            this.btnDisbursements.Margin = new System.Windows.Forms.Padding(3, 5, 30, 10);
            this.btnDisbursements.Name = "btnDisbursements";
            this.btnDisbursements.RadioButtonGroup = "";
            this.btnDisbursements.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnDisbursements.RectWidth = 1;
            this.btnDisbursements.Size = new System.Drawing.Size(90, 42);
            this.btnDisbursements.TabIndex = 36;
            this.btnDisbursements.TabStop = false;
            this.btnDisbursements.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnDisbursements.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.TipsForeColor = System.Drawing.Color.White;
            this.btnDisbursements.TipsText = "";
            this.btnDisbursements.MouseEffecting += new System.EventHandler(this.btnList_MouseMove);
            this.btnDisbursements.MouseEffected += new System.EventHandler(this.btnList_Mouseleave);
            // 
            // panelLendingInformation
            // 
            this.panelLendingInformation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLendingInformation.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelLendingInformation.HorizontalScrollbarBarColor = true;
            this.panelLendingInformation.HorizontalScrollbarHighlightOnWheel = false;
            this.panelLendingInformation.HorizontalScrollbarSize = 10;
            this.panelLendingInformation.Location = new System.Drawing.Point(104, 0);
            this.panelLendingInformation.Name = "panelLendingInformation";
            this.panelLendingInformation.Size = new System.Drawing.Size(271, 50);
            this.panelLendingInformation.TabIndex = 39;
            this.panelLendingInformation.UseCustomBackColor = true;
            this.panelLendingInformation.VerticalScrollbarBarColor = true;
            this.panelLendingInformation.VerticalScrollbarHighlightOnWheel = false;
            this.panelLendingInformation.VerticalScrollbarSize = 10;
            // 
            // labTable
            // 
            this.labTable.AutoSize = true;
            this.labTable.BorderColor = System.Drawing.Color.Transparent;
            this.labTable.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labTable.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labTable.ForeColor = System.Drawing.Color.White;
            this.labTable.Location = new System.Drawing.Point(9, 8);
            this.labTable.Name = "labTable";
            this.labTable.Size = new System.Drawing.Size(101, 21);
            this.labTable.TabIndex = 44;
            this.labTable.Text = "桌台号：001";
            this.labTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTable.UseCustomBackColor = true;
            this.labTable.UseCustomForeColor = true;
            this.labTable.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tlpBill);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(5, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(375, 77);
            this.panel4.TabIndex = 39;
            // 
            // tlpBill
            // 
            this.tlpBill.ColumnCount = 2;
            this.tlpBill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.98551F));
            this.tlpBill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.01449F));
            this.tlpBill.Controls.Add(this.panel1, 1, 0);
            this.tlpBill.Controls.Add(this.labTransactionStatus, 0, 0);
            this.tlpBill.Controls.Add(this.lblBillNumber, 0, 1);
            this.tlpBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBill.Location = new System.Drawing.Point(0, 0);
            this.tlpBill.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBill.Name = "tlpBill";
            this.tlpBill.RowCount = 2;
            this.tlpBill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tlpBill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tlpBill.Size = new System.Drawing.Size(375, 77);
            this.tlpBill.TabIndex = 47;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnVip);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(183, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.tlpBill.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(192, 77);
            this.panel1.TabIndex = 9;
            // 
            // btnVip
            // 
            this.btnVip.BackColor = System.Drawing.Color.Transparent;
            this.btnVip.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版点击录入会员;
            this.btnVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVip.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVip.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVip.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnVip.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnVip.BtnText = "录入会员";
            this.btnVip.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnVip.ConerRadius = 10;
            this.btnVip.CtlName = "dianjiluruhuiyuan";
            this.btnVip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVip.FillColor = System.Drawing.Color.Transparent;
            this.btnVip.ImgBtn_TransFillColor = true;
            this.btnVip.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVip.IsAllowCheckd = false;
            this.btnVip.IsAllowShowRect = false;
            this.btnVip.IsChecked = false;
            this.btnVip.IsChecked_Tips = false;
            this.btnVip.IsClickCancel = false;
            this.btnVip.IsRadioButton = false;
            this.btnVip.IsRadius = false;
            this.btnVip.IsShowRect = false;
            this.btnVip.IsShowTips = false;
            this.btnVip.IsThemeButton = false;
            this.btnVip.Location = new System.Drawing.Point(0, 0);
            this.btnVip.Margin = new System.Windows.Forms.Padding(0);
            this.btnVip.Name = "btnVip";
            this.btnVip.RadioButtonGroup = "";
            this.btnVip.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnVip.RectWidth = 1;
            this.btnVip.Size = new System.Drawing.Size(187, 77);
            this.btnVip.TabIndex = 35;
            this.btnVip.TabStop = false;
            this.btnVip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnVip.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVip.TipsForeColor = System.Drawing.Color.White;
            this.btnVip.TipsText = "";
            this.btnVip.MouseEffecting += new System.EventHandler(this.btn_MouseMove);
            this.btnVip.MouseEffected += new System.EventHandler(this.btn_Mouseleave);
            // 
            // labTransactionStatus
            // 
            this.labTransactionStatus.AutoSize = true;
            this.labTransactionStatus.BorderColor = System.Drawing.Color.Transparent;
            this.labTransactionStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTransactionStatus.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labTransactionStatus.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labTransactionStatus.ForeColor = System.Drawing.Color.White;
            this.labTransactionStatus.Location = new System.Drawing.Point(3, 0);
            this.labTransactionStatus.Name = "labTransactionStatus";
            this.labTransactionStatus.Size = new System.Drawing.Size(177, 36);
            this.labTransactionStatus.TabIndex = 43;
            this.labTransactionStatus.Text = "交易单号：0001";
            this.labTransactionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labTransactionStatus.UseCustomBackColor = true;
            this.labTransactionStatus.UseCustomForeColor = true;
            // 
            // lblBillNumber
            // 
            this.lblBillNumber.AutoSize = true;
            this.lblBillNumber.BorderColor = System.Drawing.Color.Transparent;
            this.lblBillNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBillNumber.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblBillNumber.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.lblBillNumber.ForeColor = System.Drawing.Color.White;
            this.lblBillNumber.Location = new System.Drawing.Point(3, 36);
            this.lblBillNumber.Name = "lblBillNumber";
            this.lblBillNumber.Size = new System.Drawing.Size(177, 41);
            this.lblBillNumber.TabIndex = 44;
            this.lblBillNumber.Text = "上一单";
            this.lblBillNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBillNumber.UseCustomBackColor = true;
            this.lblBillNumber.UseCustomForeColor = true;
            // 
            // btnExtension
            // 
            this.btnExtension.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnExtension.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版展开按钮;
            this.btnExtension.BackgroundImageDown = null;
            this.btnExtension.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExtension.BackgroundImageUp = null;
            this.btnExtension.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnExtension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExtension.FontSize = belbebex.ui.metro.ButtonFontSize.Default;
            this.btnExtension.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnExtension.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.btnExtension.IsChecked = false;
            this.btnExtension.IsNewButton = true;
            this.btnExtension.IsShowBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnExtension.IsShowBottomLine = false;
            this.btnExtension.Location = new System.Drawing.Point(380, 0);
            this.btnExtension.Margin = new System.Windows.Forms.Padding(0);
            this.btnExtension.Name = "btnExtension";
            this.tableLayoutPanel1.SetRowSpan(this.btnExtension, 2);
            this.btnExtension.Size = new System.Drawing.Size(20, 127);
            this.btnExtension.TabIndex = 40;
            this.btnExtension.Theme = belbebex.ui.metro.MetroThemeStyle.Default;
            this.btnExtension.UseCustomBackColor = true;
            this.btnExtension.UseCustomForeColor = true;
            this.btnExtension.UseVisualStyleBackColor = false;
            // 
            // NewControlsTopLeftView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.controlBase1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NewControlsTopLeftView";
            this.Size = new System.Drawing.Size(400, 127);
            this.controlBase1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tlpBill.ResumeLayout(false);
            this.tlpBill.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
