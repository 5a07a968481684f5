/*
 * Shows a grid of toggle buttons for order-rejection reasons plus a free-text box, and hands the
 * choice back to the caller. The constructor fills _DicReason from one of two fixed lists chosen
 * by isMeiTuan, then CreateBtn turns each entry into a button tagged with its code. A click stores
 * the code in ReasonCode and copies the text into metroReason. OK accepts a code or typed text,
 * falling back to the list's catch-all code, and returns the text through Tag.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosOrder {
	/// <summary>
	/// 订单拒绝原因选择窗口
	/// </summary>
	public partial class FrmOrderRefusalReason: BaseCornerDialog {

		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(FrmOrderRefusalReason));

		/// <summary>
		/// 选中的原因编码
		/// </summary>
		public string ReasonCode;
		private bool _IsMeiTuan;
		private int MaxY;
		/// <summary>
		/// Maps display text to reason code; keys must be unique because Add throws on a repeated
		/// key.
		/// </summary>
		private Dictionary<string, string> _DicReason = new Dictionary<string, string>();

		/// <summary>
		/// SetReson must run before CreateBtn, which builds one button per dictionary entry; the
		/// designer parks both footer buttons at negative x, so they are moved into view here.
		/// </summary>
		public FrmOrderRefusalReason(bool isMeiTuan = true) {
			this.InitializeComponent();
			this.btnCancel.Location = new Point(92, 6);
			this.btnOK.Location = new Point(292, 6);
			this.ReasonCode = string.Empty;
			this._IsMeiTuan = isMeiTuan;
			this.SetReson();
			this.CreateBtn();
		}

		/// <summary>
		/// Calling this a second time adds keys that are already present, so Add throws.
		/// </summary>
		public void SetReson() {
			if(this._IsMeiTuan) {
				this._DicReason.Add("商家超时接单", "2001");
				this._DicReason.Add("非顾客原因修改订单", "2002");
				this._DicReason.Add("非客户原因取消订单", "2003");
				this._DicReason.Add("配送延退", "2004");
				this._DicReason.Add("售后投诉", "2005");
				this._DicReason.Add("用户要求取消", "2006");
				this._DicReason.Add("店铺太忙", "2008");
				this._DicReason.Add("商品已售完", "2009");
				this._DicReason.Add("地址无法配送", "2010");
				this._DicReason.Add("店铺已打烊", "2011");
				this._DicReason.Add("联系不上用户", "2012");
				this._DicReason.Add("重复订单", "2013");
				this._DicReason.Add("配送员取餐慢", "2014");
				this._DicReason.Add("配送员送餐慢", "2015");
				this._DicReason.Add("配送员丢餐、少餐、餐酒", "2016");
				this._DicReason.Add("其他原因", "2007");
			} else {
				this._DicReason.Add("用户信息错误", "fakeOrder");
				this._DicReason.Add("联系不上用户", "contactUserFailed");
				this._DicReason.Add("商品已经售完", "foodSoldOut");
				this._DicReason.Add("商家已经打烊", "restaurantClosed");
				this._DicReason.Add("超出配送范围", "distanceTooFar");
				this._DicReason.Add("商家现在太忙", "restaurantTooBusy");
				this._DicReason.Add("用户要求取消", "forceRejectOrder");
				this._DicReason.Add("暂时无法配送", "deliveryFault");
				this._DicReason.Add("不满足起送要求", "notSatisfiedDeliveryRequirement");
				this._DicReason.Add("其他原因", "others");
			}
		}
		private void CreateBtn() {
			int count = 0;
			int colcount = 0;
			foreach(KeyValuePair<string, string> item in this._DicReason) {
				var btn = new BtnEx();
				btn.BackColor = Color.Transparent;
				btn.BtnBackColor = Color.Transparent;
				btn.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
				btn.BtnForeColor = Color.FromArgb(175, 185, 199);
				btn.BtnImgType = BtnImgType.Default;
				btn.BtnText = item.Key;
				btn.BtnType = BtnType.Label;
				btn.ConerRadius = 10;
				btn.CtlName = null;
				btn.Cursor = System.Windows.Forms.Cursors.Hand;
				btn.FillColor = Color.FromArgb(59, 68, 83);
				btn.ImgBtn_TransFillColor = true;
				btn.ImgLayout = ImageLayout.Stretch;
				btn.IsAllowCheckd = true;
				btn.IsAllowShowRect = true;
				btn.IsChecked = false;
				btn.IsChecked_Tips = false;
				btn.IsClickCancel = true;
				btn.IsRadioButton = true;
				btn.RadioButtonGroup = "reason";
				btn.IsRadius = false;
				btn.IsShowRect = false;
				btn.IsShowTips = false;
				btn.IsThemeButton = true;
				// Three buttons per row, 182 px apart across and 55 px down: the second entry sits
				// at (24+182, 19) = (206, 19), and the fourth wraps to colcount 0, count 1, giving
				// (24, 74).
				btn.Location = new System.Drawing.Point(24 + (158 + 24) * colcount, 16 + 3 + ((36 + 19) * count));//158   36
				btn.Name = "btn" + item.Value;
				btn.RadioButtonGroup = "";
				btn.RectColor = Color.FromArgb(56, 206, 203);
				btn.RectWidth = 1;
				btn.Size = new System.Drawing.Size(158, 36);
				btn.TabIndex = 142;
				btn.TabStop = false;
				btn.ThemeColor = ThemeColorEnum.Default;
				btn.TipsBackColor = Color.Transparent;
				btn.TipsForeColor = Color.White;
				btn.TipsText = "";
				btn.Tag = item.Value;
				btn.BtnClick += btn_BtnClick;
				colcount++;
				if(colcount > 2) {
					colcount = 0;
					count++;
				}
				this.pnlBody.Controls.Add(btn);
				this.MaxY = btn.Top;
			}
		}
		private void btn_BtnClick(object sender, EventArgs e) {
			try {
				BtnEx btn = sender as BtnEx;
				if(btn != null) {
					_log.Debug("点击原因：" + btn.Text);
					// A later click overwrites both the code and the box, so the last button
					// clicked wins; typing afterwards changes only the text, not ReasonCode.
					this.ReasonCode = btn.Tag as string;
					this.metroReason.Text = btn.Text;
				}
			} catch(Exception ex) {
				_log.Error(ex);
			}
		}

		private void btnOK_BtnClick(object sender, EventArgs e) {
			// Blocks only when both are empty: a clicked reason, or text typed without clicking,
			// is enough.
			if(string.IsNullOrEmpty(this.ReasonCode) && string.IsNullOrEmpty(this.metroReason.Text)) {
				using(FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false)) {
					frm.SetInit("拒绝原因不可为空", false, false);
					frm.ShowDialog(this);
				}
				return;
			}
			if(string.IsNullOrEmpty(this.ReasonCode)) {
				// Typed text with no clicked button is sent under the code that SetReson gives the
				// final entry of the chosen list.
				ReasonCode = this._IsMeiTuan ? "2007" : "others";

			};
			// If a button was clicked and the box then cleared, Tag holds an empty string while
			// ReasonCode keeps the code.
			this.Tag = this.metroReason.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_BtnClick_1(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// WS_EX_COMPOSITED: the window and its children are painted together off-screen.
		/// </summary>
		protected override CreateParams CreateParams { get { var createParams = base.CreateParams; createParams.ExStyle |= 0x02000000; return createParams; } }

		/// <summary>
		/// Copies pnlBody's colour onto the box at display time and focuses it when it can take
		/// focus, so keys go straight to it.
		/// </summary>
		private void FrmOrderRefusalReason_Shown(object sender, EventArgs e) {
			this.metroReason.BackColor = this.pnlBody.BackColor;
			// Other themes paint the body dark, so the typed text takes the theme's content colour.
			if(this.themeInfo != null && !this.themeInfo.IsDefaultTheme) {
				this.metroReason.ForeColor = this.themeInfo.ContentColor;
			}
			if(this.metroReason.CanFocus) {
				this.metroReason.Focus();
			}
		}
	}
}
