/*
 * Modal whole-order discount dialog. The cashier picks one of three modes (rate, amount off, or
 * new order total), then types a value in the text box or on the on-screen keypad. On Return the
 * value is checked against the current user's rate and amount limits; when a limit is exceeded,
 * GetCashierMaxDscRight is asked and may return an authorizing employee. OnLoad applies the theme
 * before the Load handler, which works out the limit tips and opens the last-used mode from
 * PosOptPrm.ProdDscType; each mode switch writes that option back through PosConfigBC. After
 * DialogResult OK the caller reads DscPer or DscAmt (-1 when unset), DscAuth and DscType.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.@extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
	public class FrmNewProdDsc : BaseCornerForm
	{
		private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewProdDsc));

		/// <summary>
		/// Resting background of the quick-pick labels; the hover handlers swap it with
		/// _mouseMoveButtonBackground only when the label currently has the other colour.
		/// </summary>
		private Color _defaultButtonBackground = Color.White;

		private Color _mouseMoveButtonBackground = Color.FromArgb(179, 180, 189);

		/// <summary>
		/// Result in rate mode: the percentage the discountable part keeps, e.g. 85 takes 15% off
		/// CanDscTotal. It is -1 whenever the result is an amount, or validation failed, or the
		/// dialog was cancelled.
		/// </summary>
		public decimal DscPer = decimal.MinusOne;

		/// <summary>
		/// Result in the two amount modes: the money taken off. In mode 3 this is the old total
		/// minus the entered new total, not the entered value. It is -1 in rate mode or on failure.
		/// </summary>
		public decimal DscAmt = decimal.MinusOne;

		// 超出收款员权限时授权本次优惠的员工，未授权为 null
		public PosEmployee DscAuth;

		/// <summary>
		/// Re-entrancy guard for txtBox_TextChanged, which itself assigns txtBox.Text and would
		/// otherwise re-enter.
		/// </summary>
		private bool InTxtChanged;

		/// <summary>
		/// Largest discount the cashier may give alone, computed in FrmNewProdDsc_Load; shown in
		/// the amount-off and new-total prompts.
		/// </summary>
		private decimal CmpMaxDsc;

		/// <summary>
		/// Order total before discount, taken from the constructor's unpid argument; base for the
		/// preview, the mode 3 subtraction and rounding.
		/// </summary>
		private decimal TotalAmountDiscount;

		/// <summary>
		/// Highlight for the selected or hovered mode button under a non-default theme; defColor
		/// plays the same role under the default theme.
		/// </summary>
		private Color thmColor = Color.FromArgb(255, 36, 116, 255);

		private Color defColor = Color.FromArgb(255, 9, 156, 153);

		/// <summary>
		/// Active mode: 1 rate, 2 amount off, 3 new total. Only the three mode-button handlers set
		/// it.
		/// </summary>
		private int dscType;

		/// <summary>
		/// Part of the order that may be discounted, capped at the total by the constructor.
		/// </summary>
		private decimal CanDscTotal;

		/// <summary>
		/// True only in rate mode; picks the message wording and the validation branch in the OK
		/// handler.
		/// </summary>
		private bool _isDsc = true;

		private PosConfigBC _posConfigBc = new PosConfigBC();

		/// <summary>
		/// Rate range shown in lbl3; FrmNewProdDsc_Load replaces the lower bound with the user's
		/// HDscRate.
		/// </summary>
		private string RateTips = "1~99.99";

		private string DscTips = "";

		private ComplexDialogTheme1 themeInfo;

		private IContainer components;

		private NewBackGroundPanel newBackGroundPanel1;

		public MetroLabel lbltitile;

		private MoveFormLabel moveFormLabel1;

		private MetroPanel metroPanel1;

		public MetroLabel lbl1;

		public MetroLabel lblTip;

		public MetroLabel lbl2;

		public MetroLabel lblCanDscTotal;

		public MetroLabel lblBeforeDsc;

		public MetroLabel lblAfterDsc;

		public MetroLabel lbl4;

		public MetroLabel lbl3;

		private ControlBase pnlBtn;

		public BtnEx btnDscRate;

		public BtnEx btnAfterPreferential;

		public BtnEx btnPreferential;

		private RadiusTextBoxEx txtBox;

		private KeyBoardWidget keyBoardWidget1;

		private Label btnQic1;

		private Label btnQic2;

		private Label btnQic4;

		private Label btnQic3;

		/// <summary>
		/// Read-only view of the active mode, for the caller and btnQic_Click.
		/// </summary>
		public int DscType => dscType;

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// ORs one extra extended-style bit into the parameters from the base form; every
				// bit the base already set is kept.
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		/// <summary>
		/// unpid is the order total and candscTotal the discountable part. The constructor clamps
		/// candscTotal to unpid, e.g. (120, 150) gives CanDscTotal 120. Removing the cancel handler
		/// before adding it keeps exactly one subscription.
		/// </summary>
		public FrmNewProdDsc(decimal unpid, decimal candscTotal)
		{
			InitializeComponent();
			moveFormLabel1.MoveLoactionEvent += delegate(Point x)
			{
				base.Location = x;
			};
			txtBox.TextBoxExChanged += txtBox_TextChanged;
			TotalAmountDiscount = unpid;
			CanDscTotal = ((candscTotal > unpid) ? unpid : candscTotal);
			keyBoardWidget1.CancelButtonClicked -= keyBoard_btnCancelClick;
			keyBoardWidget1.CancelButtonClicked += keyBoard_btnCancelClick;
		}

		/// <summary>
		/// The theme must be read before base.OnLoad raises Load. FrmNewProdDsc_Load calls a mode
		/// handler that reads themeInfo.IsDefaultTheme, so themeInfo has to be set by then.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
			SetTheme();
			if (themeInfo != null && !themeInfo.IsDefaultTheme)
			{
				ResizeForm();
			}
			base.OnLoad(e);
		}

		public void SetInit()
		{
		}

		/// <summary>
		/// Key filter for the amount modes; rate mode detaches it. It lets through only digits,
		/// backspace and a dot that can still form a number, and stops typing past two decimals.
		/// </summary>
		private void TxtBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
			{
				e.Handled = true;
			}
			// A dot is refused on empty text. It is also refused when the text parses now but
			// would stop parsing with the dot added, e.g. "1.5" to "1.5."; this blocks a second
			// dot.
			if (e.KeyChar == '.')
			{
				string text = txtBox.Text.Normalize(NormalizationForm.FormKC);
				if (text.Length <= 0)
				{
					e.Handled = true;
				}
				else
				{
					bool f = false;
					f = float.TryParse(text, out var _);
					if (!float.TryParse(text + e.KeyChar, out var _) && f)
					{
						e.Handled = true;
					}
				}
			}
			// Once a dot exists, the caret may not go beyond two places after the last dot. For
			// "12.34" the dot is at index 2 and the caret at 5 > 4, so the key is swallowed.
			if (e.KeyChar != '\b' && ((MetroTextBox)sender).SelectionStart > ((Control)(MetroTextBox)sender).Text.LastIndexOf('.') + 2 && ((Control)(MetroTextBox)sender).Text.IndexOf(".") >= 0)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Validates the entry, writes DscPer or DscAmt plus DscAuth, and closes with OK. It is
		/// reached from Return in FrmNewProdDsc_KeyDown. Every refusal shows a confirm dialog and
		/// returns with the form still open.
		/// </summary>
		private void mynegKeyEditUC_BtnOKClick(object obj)
		{
			decimal enteredValue = 0m;
			if (txtBox.Text.Trim() == "")
			{
				string confirstr = (_isDsc ? "请输入折扣率！" : "请输入优惠金额！");
				ShowConfirmDlg(confirstr);
				txtBox.Focus();
				DscPer = decimal.MinusOne;
				DscAmt = decimal.MinusOne;
				txtBox.Text = "";
				return;
			}
			// FormKC normalization turns full-width digits and dots into ASCII before
			// Convert.ToDecimal parses them.
			string enteredText = txtBox.Text.Trim().Normalize(NormalizationForm.FormKC);
			try
			{
				enteredValue = Convert.ToDecimal(enteredText);
			}
			catch
			{
				string confirstr2 = (_isDsc ? "折扣率输入不正确！" : "优惠金额输入不正确！");
				ShowConfirmDlg(confirstr2);
				txtBox.Focus();
				DscPer = decimal.MinusOne;
				DscAmt = decimal.MinusOne;
				txtBox.Text = "";
				return;
			}
			// Stays null unless GetCashierMaxDscRight fills it through the ref argument. The first
			// authorizer found is then reused for the second limit check.
			PosEmployee discauth = null;
			if (_isDsc)
			{
				// Rate mode accepts values up to 100; exactly zero is rejected just below.
				if (enteredValue.CompareTo(new decimal(100)) > 0)
				{
					string confirstr3 = "折扣率不允许超过100％！";
					ShowConfirmDlg(confirstr3);
					DscAmt = decimal.MinusOne;
					DscPer = decimal.MinusOne;
					txtBox.Focus();
					return;
				}
				if (enteredValue.CompareTo(0m) == 0)
				{
					string confirstr4 = "折扣率输入不正确！";
					ShowConfirmDlg(confirstr4);
					DscAmt = decimal.MinusOne;
					DscPer = decimal.MinusOne;
					txtBox.Focus();
					return;
				}
				// A lower rate is a deeper discount. Below the cashier's HDscRate the right check
				// runs in rate form (true argument), and its refusal shows the cashier's limit
				// first.
				if (enteredValue < CurrUserLogin.CurrentUserRight.HDscRate && !CurrUserLogin.CurrentUserRight.GetCashierMaxDscRight(AuthorityRight.zhengdanzhekou, CurrUserLogin.CurrentUserRight.HDscRate, enteredValue, true, ref discauth, this))
				{
					WindowsControl.ShowTextWindows(this, "您的最大折扣率为：" + CurrUserLogin.CurrentUserRight.HDscRate);
					string rateRefusedMessage = "当前折扣已超过您的最大折扣权限！";
					ShowConfirmDlg(rateRefusedMessage);
					DscAmt = decimal.MinusOne;
					DscPer = decimal.MinusOne;
					txtBox.Focus();
					return;
				}
				// Divisor is 100.0, so this is the money the rate removes. E.g. CanDscTotal 200 at
				// rate 85 gives round(200*15/100, 2) = 30.00.
				decimal val = Math.Round(CanDscTotal * (new decimal(100) - enteredValue) / new decimal(1000, 0, 0, isNegative: false, 1), 2);
				decimal val2 = CurrUserLogin.CurrentUserRight.HDscAmount;
				// The amount ceiling is the cashier's HDscAmount, raised to the authorizer's
				// discountamount when that is larger (missing treated as 0).
				if (discauth != null)
				{
					if (val2 < discauth.discountamount.GetValueOrDefault())
					{
						val2 = discauth.discountamount.GetValueOrDefault();
					}
				}
				else
				{
					val2 = CurrUserLogin.CurrentUserRight.HDscAmount;
				}
				// If no one has authorized yet, the amount right is asked once. If an authorizer
				// already approved the rate, their larger ceiling is final and exceeding it is
				// refused.
				if (val > val2)
				{
					bool isAmountRefused = false;
					if (discauth == null)
					{
						if (!CurrUserLogin.CurrentUserRight.GetCashierMaxDscRight(AuthorityRight.zhengdanzhekou, CurrUserLogin.CurrentUserRight.HDscAmount, val, false, ref discauth, this))
						{
							isAmountRefused = true;
						}
					}
					else
					{
						isAmountRefused = true;
					}
					if (isAmountRefused)
					{
						WindowsControl.ShowTextWindows(this, "您目前的最大优惠额为：" + val2);
						string amountRefusedMessage = "当前优惠额已超过您的最大优惠额权限！";
						ShowConfirmDlg(amountRefusedMessage);
						DscAmt = decimal.MinusOne;
						DscPer = decimal.MinusOne;
						txtBox.Focus();
						return;
					}
				}
				DscPer = enteredValue;
				DscAmt = decimal.MinusOne;
			}
			else
			{
				DscPer = decimal.MinusOne;
				decimal amountOff = 0m;
				// Mode 3 converts the entered new total to an amount off. E.g. total 120 and entry
				// 100 give 20; mode 2 uses the entry as is.
				amountOff = ((dscType != 3) ? enteredValue : (TotalAmountDiscount - enteredValue));
				// The amount may not exceed the discountable part; this refusal leaves DscAmt
				// untouched.
				if (amountOff > CanDscTotal)
				{
					string confirstr5 = "当前优惠额已超过本单可优惠额！";
					ShowConfirmDlg(confirstr5);
					return;
				}
				// Over HDscAmount, the right check runs in amount form (false argument) and may
				// record an authorizer in discauth.
				if (amountOff > CurrUserLogin.CurrentUserRight.HDscAmount && !CurrUserLogin.CurrentUserRight.GetCashierMaxDscRight(AuthorityRight.zhengdanzhekou, CurrUserLogin.CurrentUserRight.HDscAmount, amountOff, false, ref discauth, this))
				{
					string confirstr6 = "当前优惠额已超过您的最大优惠额权限！";
					ShowConfirmDlg(confirstr6);
					return;
				}
				// Rate floor is the cashier's HDscRate, lowered to the authorizer's discountrate
				// when that is smaller (missing treated as 0).
				decimal val3 = CurrUserLogin.CurrentUserRight.HDscRate;
				if (discauth != null)
				{
					if (val3 > discauth.discountrate.GetValueOrDefault())
					{
						val3 = discauth.discountrate.GetValueOrDefault();
					}
				}
				else
				{
					val3 = CurrUserLogin.CurrentUserRight.HDscRate;
				}
				// Rate equivalent of the amount, measured against the whole total rather than
				// CanDscTotal. E.g. 20 off 120 gives 100 - 16.67 = 83.33.
				decimal val4 = new decimal(100) - amountOff / TotalAmountDiscount * new decimal(100);
				// Mirrors the amount check in rate mode: escalate once if nobody has authorized
				// yet; otherwise the authorizer's floor is final.
				if (val4 < val3)
				{
					bool isRateRefused = false;
					if (discauth == null)
					{
						if (!CurrUserLogin.CurrentUserRight.GetCashierMaxDscRight(AuthorityRight.zhengdanzhekou, CurrUserLogin.CurrentUserRight.HDscRate, val4, true, ref discauth, this))
						{
							isRateRefused = true;
						}
					}
					else
					{
						isRateRefused = true;
					}
					if (isRateRefused)
					{
						string confirstr7 = "当前折扣已超过您的最大折扣权限！";
						ShowConfirmDlg(confirstr7);
						DscAmt = decimal.MinusOne;
						DscPer = decimal.MinusOne;
						txtBox.Focus();
						return;
					}
				}
				DscAmt = amountOff;
			}
			// DscAuth is written only on success. Setting DialogResult on the modal form closes
			// it.
			DscAuth = discauth;
			base.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// KeyPreview is on, so the form sees keys before the text box. Tab cycles 1 to 2, 2 to 3,
		/// and any other mode to 1. Keys other than Escape, Return and Tab put focus back in the
		/// text box.
		/// </summary>
		private void FrmNewProdDsc_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
			if (e.KeyCode == Keys.Return)
			{
				mynegKeyEditUC_BtnOKClick(null);
			}
			else if (e.KeyCode == Keys.Tab)
			{
				e.Handled = true;
				if (dscType == 1)
				{
					btnPreferential_Click(null, null);
				}
				else if (dscType == 2)
				{
					btnAfterPreferential_Click(null, null);
				}
				else
				{
					btnDscRate_Click(null, null);
				}
			}
			else if (!txtBox.Focused)
			{
				txtBox.Focus();
			}
		}

		/// <summary>
		/// Cancel from the on-screen keypad clears both results so the caller sees no discount.
		/// </summary>
		private void keyBoard_btnCancelClick(object sender, EventArgs e)
		{
			DscAmt = decimal.MinusOne;
			DscPer = decimal.MinusOne;
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Normalizes, clamps and previews the entry. It turns "." into "0.", caps rate mode at
		/// 99.99 (detected by the caption "整单折扣") and mode 2 at CanDscTotal, then updates
		/// lblAfterDsc.
		/// </summary>
		private void txtBox_TextChanged(object sender, EventArgs e)
		{
			if (InTxtChanged)
			{
				return;
			}
			try
			{
				string s = txtBox.Text.Normalize(NormalizationForm.FormKC);
				InTxtChanged = true;
				if (txtBox.Text == ".")
				{
					txtBox.Text = "0.";
					s = txtBox.Text;
					txtBox.SelectionStart = txtBox.Text.Length;
					txtBox.Focus();
				}
				if (Text == "整单折扣")
				{
					if (!string.IsNullOrEmpty(s) && Convert.ToDecimal(s.Trim()) > new decimal(9999, 0, 0, isNegative: false, 2))
					{
						txtBox.Text = "99.99";
						txtBox.SelectionStart = txtBox.Text.Length;
						txtBox.Focus();
					}
				}
				else if (dscType == 2 && !string.IsNullOrEmpty(s) && Convert.ToDecimal(s) > CanDscTotal)
				{
					txtBox.Text = CanDscTotal.ToString("0.##");
					txtBox.SelectionStart = txtBox.Text.Length;
					txtBox.Focus();
				}
				// Empty input previews the undiscounted total.
				if (string.IsNullOrEmpty(s))
				{
					lblAfterDsc.Text = TotalAmountDiscount.ToString("0.00");
					return;
				}
				decimal num;
				try
				{
					num = Convert.ToDecimal(s);
				}
				catch
				{
					return;
				}
				// Preview per mode. With total 120, CanDscTotal 100 and rate 90, rate mode shows
				// 120 - 10 = 110.00. Amount off shows total minus entry; new total shows the entry
				// itself.
				if (dscType == 1)
				{
					decimal d = Math.Round(CanDscTotal * (new decimal(100) - num) / new decimal(1000, 0, 0, isNegative: false, 1), 2);
					lblAfterDsc.Text = (TotalAmountDiscount - d).ToString("0.00");
				}
				else if (dscType == 2)
				{
					decimal d2 = num;
					lblAfterDsc.Text = (TotalAmountDiscount - d2).ToString("0.00");
				}
				else
				{
					lblAfterDsc.Text = num.ToString("0.00");
				}
			}
			finally
			{
				InTxtChanged = false;
			}
		}

		/// <summary>
		/// Hover tint for mode buttons: thmColor under a custom theme, defColor under the default
		/// one.
		/// </summary>
		private void btn_MouseMove(object sender, EventArgs e)
		{
			if (sender is BtnEx btnEx)
			{
				if (!themeInfo.IsDefaultTheme)
				{
					btnEx.FillColor = (btnEx.RectColor = thmColor);
				}
				else
				{
					btnEx.FillColor = (btnEx.RectColor = defColor);
				}
			}
		}

		/// <summary>
		/// Leaving restores the translucent dark fill unless the button is the checked mode.
		/// </summary>
		private void btn_MouseLeave(object sender, EventArgs e)
		{
			if (sender is BtnEx { IsChecked: false } btnEx)
			{
				btnEx.FillColor = (btnEx.RectColor = Color.FromArgb(100, 0, 0, 0));
			}
		}

		/// <summary>
		/// Switches to rate mode and saves ProdDscType = 1. It detaches the key filter, sets the
		/// caption that txtBox_TextChanged tests for, and highlights only this button; clearing the
		/// text refreshes the preview.
		/// </summary>
		private void btnDscRate_Click(object sender, EventArgs e)
		{
			dscType = 1;
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdDscType = 1;
			_posConfigBc.SaveOpt("ProdDscType", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdDscType.ToString());
			_isDsc = true;
			string text = "请输入折扣率 " + RateTips;
			txtBox.KeyPress -= TxtBox_KeyPress;
			lbltitile.Text = "整单折扣";
			lblCanDscTotal.Text = "¥" + CanDscTotal.ToString("0.00");
			Text = "整单折扣";
			ShowQicBtn(1);
			lbl3.Text = string.Format("折扣区间{0}，优惠金额最高{1}", RateTips, DscTips);
			txtBox.PromptText = text;
			btnDscRate.IsChecked = true;
			btnAfterPreferential.IsChecked = false;
			btnPreferential.IsChecked = false;
			if (!themeInfo.IsDefaultTheme)
			{
				btnDscRate.FillColor = (btnDscRate.RectColor = thmColor);
				btnAfterPreferential.FillColor = (btnAfterPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnPreferential.FillColor = (btnPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
			}
			else
			{
				btnDscRate.FillColor = (btnDscRate.RectColor = defColor);
				btnAfterPreferential.FillColor = (btnAfterPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnPreferential.FillColor = (btnPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
			}
			txtBox.Text = "";
			txtBox.Focus();
			Refresh();
		}

		/// <summary>
		/// Switches to amount-off mode, saves ProdDscType = 2 and IsAfterPreferential "0". The key
		/// filter is detached before attaching so it is subscribed once; the prompt shows CmpMaxDsc
		/// as the ceiling.
		/// </summary>
		private void btnPreferential_Click(object sender, EventArgs e)
		{
			dscType = 2;
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdDscType = 2;
			_posConfigBc.SaveOpt("ProdDscType", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdDscType.ToString());
			_isDsc = false;
			txtBox.KeyPress -= TxtBox_KeyPress;
			txtBox.KeyPress += TxtBox_KeyPress;
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAfterPreferential = false;
			_posConfigBc.SaveOpt("IsAfterPreferential", "0");
			txtBox.PromptText = $"立减 (最多{CmpMaxDsc:0.00}元)";
			lbltitile.Text = "整单优惠";
			lblCanDscTotal.Text = "¥" + CanDscTotal.ToString("0.00");
			Text = "整单优惠";
			ShowQicBtn(2);
			lbl3.Text = string.Format("折扣区间{0}，优惠金额最高{1}", RateTips, DscTips);
			btnDscRate.IsChecked = false;
			btnAfterPreferential.IsChecked = false;
			btnPreferential.IsChecked = true;
			if (!themeInfo.IsDefaultTheme)
			{
				btnDscRate.FillColor = (btnDscRate.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnAfterPreferential.FillColor = (btnAfterPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnPreferential.FillColor = (btnPreferential.RectColor = thmColor);
			}
			else
			{
				btnDscRate.FillColor = (btnDscRate.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnAfterPreferential.FillColor = (btnAfterPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnPreferential.FillColor = (btnPreferential.RectColor = defColor);
			}
			txtBox.Text = "";
			txtBox.Focus();
			Refresh();
		}

		/// <summary>
		/// Switches to new-total mode, saves ProdDscType = 3 and IsAfterPreferential "1". The
		/// prompt shows the lowest total without authorization, e.g. 120 - 40 = 80.00.
		/// </summary>
		private void btnAfterPreferential_Click(object sender, EventArgs e)
		{
			dscType = 3;
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdDscType = 3;
			_posConfigBc.SaveOpt("ProdDscType", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdDscType.ToString());
			_isDsc = false;
			txtBox.KeyPress -= TxtBox_KeyPress;
			txtBox.KeyPress += TxtBox_KeyPress;
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAfterPreferential = true;
			_posConfigBc.SaveOpt("IsAfterPreferential", "1");
			txtBox.PromptText = $"改价 (最低{TotalAmountDiscount - CmpMaxDsc:0.00}元)";
			lbltitile.Text = "整单优惠";
			lblCanDscTotal.Text = "¥" + CanDscTotal.ToString("0.00");
			Text = "整单优惠";
			ShowQicBtn(3);
			lbl3.Text = string.Format("折扣区间{0}，优惠金额最高{1}", RateTips, DscTips);
			btnDscRate.IsChecked = false;
			btnPreferential.IsChecked = false;
			btnAfterPreferential.IsChecked = true;
			if (!themeInfo.IsDefaultTheme)
			{
				btnDscRate.FillColor = (btnDscRate.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnPreferential.FillColor = (btnPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnAfterPreferential.FillColor = (btnAfterPreferential.RectColor = thmColor);
			}
			else
			{
				btnDscRate.FillColor = (btnDscRate.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnPreferential.FillColor = (btnPreferential.RectColor = Color.FromArgb(100, 0, 0, 0));
				btnAfterPreferential.FillColor = (btnAfterPreferential.RectColor = defColor);
			}
			txtBox.Text = "";
			txtBox.Focus();
			Refresh();
		}

		/// <summary>
		/// Fills and shows the four quick-pick labels for a mode. The form is 606 px high when they
		/// are shown and 545 px when hidden, and ResizeForm runs after the height change.
		/// </summary>
		private void ShowQicBtn(int dscType)
		{
			bool flag = false;
			switch (dscType)
			{
			case 1:
				// Labels appear if any of the four configured rates is non-empty. Empty slots keep
				// blank text, which btnQic_Click ignores; the rest show the rate with "%", e.g.
				// "85%".
				if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou1.Trim()) || !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou2.Trim()) || !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou3.Trim()) || !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou4.Trim()))
				{
					btnQic3.Visible = (btnQic4.Visible = (btnQic2.Visible = (btnQic1.Visible = true)));
					flag = true;
					btnQic1.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou1.Trim()) ? "" : (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou1.Trim().Obj2Decimal(0m).ToString("0.##") + "%"));
					btnQic2.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou2.Trim()) ? "" : (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou2.Trim().Obj2Decimal(0m).ToString("0.##") + "%"));
					btnQic3.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou3.Trim()) ? "" : (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou3.Trim().Obj2Decimal(0m).ToString("0.##") + "%"));
					btnQic4.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou4.Trim()) ? "" : (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou4.Trim().Obj2Decimal(0m).ToString("0.##") + "%"));
					break;
				}
				btnQic1.Visible = (btnQic2.Visible = (btnQic3.Visible = (btnQic4.Visible = false)));
				break;
			case 2:
				if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian1.Trim()) || !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian2.Trim()) || !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian3.Trim()) || !string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian4.Trim()))
				{
					btnQic3.Visible = (btnQic4.Visible = (btnQic2.Visible = (btnQic1.Visible = true)));
					flag = true;
					// Amount labels are prefixed with "-", which btnQic_Click strips again before
					// copying into the text box.
					btnQic1.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian1.Trim()) ? "" : "-") + (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian1.Trim()) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian1.Trim().Obj2Decimal(0m).ToString("0.##"));
					btnQic2.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian2.Trim()) ? "" : "-") + (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian2.Trim()) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian2.Trim().Obj2Decimal(0m).ToString("0.##"));
					btnQic3.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian3.Trim()) ? "" : "-") + (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian3.Trim()) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian3.Trim().Obj2Decimal(0m).ToString("0.##"));
					btnQic4.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian4.Trim()) ? "" : "-") + (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian4.Trim()) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian4.Trim().Obj2Decimal(0m).ToString("0.##"));
					break;
				}
				btnQic1.Visible = (btnQic2.Visible = (btnQic3.Visible = (btnQic4.Visible = false)));
				break;
			case 3:
				// Mode 3 shows four fixed rounding labels when OrderQicPirce is on; their texts
				// are matched literally in btnQic_Click.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicPirce)
				{
					btnQic3.Visible = (btnQic4.Visible = (btnQic2.Visible = (btnQic1.Visible = true)));
					flag = true;
					btnQic1.Text = "抹分";
					btnQic2.Text = "抹角";
					btnQic3.Text = "抹元";
					btnQic4.Text = "抹十元";
				}
				else
				{
					btnQic1.Visible = (btnQic2.Visible = (btnQic3.Visible = (btnQic4.Visible = false)));
				}
				break;
			}
			Height = (flag ? 606 : 545);
			ResizeForm();
			Refresh();
		}

		/// <summary>
		/// Under a non-default theme, recolours the title bar and each label, image button and
		/// nested panel in metroPanel1, with text boxes one level further down. Under any theme the
		/// preview ends up red and the tip grey.
		/// </summary>
		private void SetTheme()
		{
			if (!themeInfo.IsDefaultTheme)
			{
				ThemeHelper.GetDigitalKeyboardTheme(themeInfo.ThemeColor);
				BackgroundImage = themeInfo.BackImg;
				BackColor = themeInfo.AroundColor;
				moveFormLabel1.BackColor = themeInfo.BackColor;
				lbltitile.BackColor = themeInfo.BackColor;
				lbltitile.ForeColor = themeInfo.TxtTitleColor;
				metroPanel1.BackColor = themeInfo.ContentBackColor;
				foreach (Control control in metroPanel1.Controls)
				{
					if (control is MetroLabel)
					{
						control.ForeColor = themeInfo.TxtTheme.ForeColorLabel;
						continue;
					}
					if (control is ImageButton)
					{
						if (control is ImageButton imageButton)
						{
							imageButton.ForeColor = themeInfo.ButtonTheme.ForeColorBtn;
							imageButton.BackColor = themeInfo.ButtonTheme.BackColorBtn;
						}
						continue;
					}
					if (!(control is MetroPanel metroPanel))
					{
						continue;
					}
					metroPanel.BackgroundImage = themeInfo.TxtTheme.ImgInputPanel;
					metroPanel.BackgroundImageLayout = ImageLayout.Stretch;
					metroPanel.BackColor = themeInfo.ContentBackColor;
					if (!metroPanel.HasChildren)
					{
						continue;
					}
					foreach (Control control2 in metroPanel.Controls)
					{
						if (control2.HasChildren)
						{
							control2.BackgroundImage = null;
							{
								foreach (Control control3 in control2.Controls)
								{
									// Only MetroTextBox controls inside a child that has its own
									// children get the input colours.
									if (control3 is MetroTextBox)
									{
										(control3 as MetroTextBox).BackColor = themeInfo.TxtTheme.BackColorInput;
										(control3 as MetroTextBox).ForeColor = themeInfo.TxtTheme.ForeColorInput;
									}
								}
								continue;
							}
						}
						if (control2 is MetroPanel)
						{
							control2.BackgroundImage = null;
						}
					}
				}
			}
			lblAfterDsc.ForeColor = Color.Red;
			lblTip.ForeColor = Color.Gray;
		}

		/// <summary>
		/// Keeps the preview right-aligned 10 px from the panel edge as its text width changes,
		/// with lbl4 placed just left of it, 3 px overlapping.
		/// </summary>
		private void lblAfterDsc_SizeChanged(object sender, EventArgs e)
		{
			lblAfterDsc.Left = metroPanel1.Width - lblAfterDsc.Width - 10;
			lbl4.Left = lblAfterDsc.Left - lbl4.Width + 3;
		}

		private void FrmNewProdDsc_Shown(object sender, EventArgs e)
		{
			Refresh();
			txtBox.Focus();
			_log.Debug("整单折扣窗体shown完成");
		}

		private void btnQic_MouseLeave(object sender, EventArgs e)
		{
			if (sender is Label label && label.BackColor == _mouseMoveButtonBackground)
			{
				label.BackColor = _defaultButtonBackground;
			}
		}

		private void btnQic_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender is Label label && label.BackColor == _defaultButtonBackground)
			{
				label.BackColor = _mouseMoveButtonBackground;
			}
		}

		/// <summary>
		/// Clicking a quick-pick label takes mouse capture; refocusing keeps typed and keypad input
		/// going to the text box.
		/// </summary>
		private void btnQic_MouseCaptureChanged(object sender, EventArgs e)
		{
			txtBox.Focus();
		}

		/// <summary>
		/// Rate labels drop the trailing "%" and amount labels the leading "-" before the value
		/// goes into the text box, which triggers the preview. Mode 3 labels round the total down
		/// instead.
		/// </summary>
		private void btnQic_Click(object sender, EventArgs e)
		{
			string text = (sender as Label).Text;
			if (DscType == 1)
			{
				if (!string.IsNullOrEmpty(text))
				{
					txtBox.Text = text.Substring(0, text.Length - 1);
					txtBox.SelectionStart = txtBox.Text.Length;
					txtBox.Focus();
				}
			}
			else if (DscType == 2)
			{
				if (!string.IsNullOrEmpty(text))
				{
					txtBox.Text = text.Substring(1);
					txtBox.SelectionStart = txtBox.Text.Length;
					txtBox.Focus();
				}
			}
			else
			{
				switch (text)
				{
				case "抹分":
					CutZero(new decimal(10));
					break;
				case "抹角":
					CutZero(decimal.One);
					break;
				case "抹元":
					CutZero(new decimal(1, 0, 0, isNegative: false, 1));
					break;
				case "抹十元":
					CutZero(new decimal(1, 0, 0, isNegative: false, 2));
					break;
				}
			}
		}

		/// <summary>
		/// Rounds the total down to a step of 1/degree and enters it as the new total. With 123.45,
		/// degrees 10, 1, 0.1 and 0.01 give 123.4, 123, 120 and 100.
		/// </summary>
		private void CutZero(decimal degree)
		{
			try
			{
				decimal num = Math.Floor(TotalAmountDiscount * degree) / degree;
				txtBox.Text = num.ToString("0.##");
			}
			catch (Exception ex)
			{
				_log.Error("抹零出现异常", ex);
				txtBox.Text = "";
			}
			txtBox.SelectionStart = txtBox.Text.Length;
			txtBox.Focus();
		}

		/// <summary>
		/// Runs after SetTheme, so its background colour replaces any themed one. CmpMaxDsc is the
		/// smallest of the rate-implied amount, HDscAmount and the total. E.g. CanDscTotal 200 at
		/// HDscRate 80 gives 40, then min(40, 50, 250) = 40. An unknown saved mode opens
		/// amount-off.
		/// </summary>
		private void FrmNewProdDsc_Load(object sender, EventArgs e)
		{
			BackColor = Color.FromArgb(35, 41, 57);
			lblBeforeDsc.Text = "¥" + TotalAmountDiscount.ToString("0.00");
			lblAfterDsc.Text = TotalAmountDiscount.ToString("0.00");
			if (!string.IsNullOrEmpty(CurrUserLogin.CurrentUserRight.HDscRate.ToString()))
			{
				RateTips = CurrUserLogin.CurrentUserRight.HDscRate + "~99.99";
			}
			decimal d = Math.Round(CanDscTotal * (new decimal(100) - CurrUserLogin.CurrentUserRight.HDscRate) / new decimal(1000, 0, 0, isNegative: false, 1), 2);
			decimal num = ((CurrUserLogin.CurrentUserRight.HDscAmount > TotalAmountDiscount) ? TotalAmountDiscount : CurrUserLogin.CurrentUserRight.HDscAmount);
			CmpMaxDsc = ((d > num) ? num : d);
			DscTips = CmpMaxDsc.ToString("0.##");
			switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProdDscType)
			{
			case 1:
				btnDscRate_Click(null, null);
				break;
			case 2:
				btnPreferential_Click(null, null);
				break;
			case 3:
				btnAfterPreferential_Click(null, null);
				break;
			default:
				btnPreferential_Click(null, null);
				break;
			}
		}

		/// <summary>
		/// Shows a message modally over this form and disposes it on return.
		/// </summary>
		private void ShowConfirmDlg(string confirstr)
		{
			using FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true);
			frmNewConfirmDialog.SetInit(confirstr, false);
			frmNewConfirmDialog.ShowDialog(this);
		}

		/// <summary>
		/// Queues a full repaint and relayout after the form is shown, so it runs once the Shown
		/// handlers have finished.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			BeginInvoke(new MethodInvoker(delegate
			{
				SuspendLayout();
				Refresh();
				PerformLayout();
				ResumeLayout(performLayout: true);
			}));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It wires the mode buttons' BtnClick, the quick-pick labels' click and
		/// hover events, and the form's Load, Shown and KeyDown; KeyPreview lets the form see keys
		/// first.
		/// </summary>
		private void InitializeComponent()
		{
			metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
			txtBox = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
			pnlBtn = new belbebex.pos.ui.UserControls.ControlBase();
			btnAfterPreferential = new belbebex.pos.ui.UserControls.BtnEx();
			btnPreferential = new belbebex.pos.ui.UserControls.BtnEx();
			btnDscRate = new belbebex.pos.ui.UserControls.BtnEx();
			lblAfterDsc = new belbebex.ui.metro.Controls.MetroLabel();
			lbl4 = new belbebex.ui.metro.Controls.MetroLabel();
			lbl3 = new belbebex.ui.metro.Controls.MetroLabel();
			lblCanDscTotal = new belbebex.ui.metro.Controls.MetroLabel();
			lblBeforeDsc = new belbebex.ui.metro.Controls.MetroLabel();
			lbl2 = new belbebex.ui.metro.Controls.MetroLabel();
			lblTip = new belbebex.ui.metro.Controls.MetroLabel();
			lbl1 = new belbebex.ui.metro.Controls.MetroLabel();
			newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
			lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
			moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
			keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
			btnQic1 = new System.Windows.Forms.Label();
			btnQic2 = new System.Windows.Forms.Label();
			btnQic4 = new System.Windows.Forms.Label();
			btnQic3 = new System.Windows.Forms.Label();
			metroPanel1.SuspendLayout();
			pnlBtn.SuspendLayout();
			newBackGroundPanel1.SuspendLayout();
			SuspendLayout();
			metroPanel1.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
			metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			metroPanel1.Controls.Add(txtBox);
			metroPanel1.Controls.Add(pnlBtn);
			metroPanel1.Controls.Add(lblAfterDsc);
			metroPanel1.Controls.Add(lbl4);
			metroPanel1.Controls.Add(lbl3);
			metroPanel1.Controls.Add(lblCanDscTotal);
			metroPanel1.Controls.Add(lblBeforeDsc);
			metroPanel1.Controls.Add(lbl2);
			metroPanel1.Controls.Add(lblTip);
			metroPanel1.Controls.Add(lbl1);
			metroPanel1.HorizontalScrollbarBarColor = true;
			metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			metroPanel1.HorizontalScrollbarSize = 10;
			metroPanel1.Location = new System.Drawing.Point(18, 42);
			metroPanel1.Name = "metroPanel1";
			metroPanel1.Size = new System.Drawing.Size(402, 241);
			metroPanel1.TabIndex = 81;
			metroPanel1.UseCustomBackColor = true;
			metroPanel1.VerticalScrollbarBarColor = true;
			metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			metroPanel1.VerticalScrollbarSize = 10;
			txtBox.BackColor = System.Drawing.Color.Transparent;
			txtBox.ConerRadius = 15;
			txtBox.DecimalPlaces = 2;
			txtBox.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
			txtBox.IconFont = new System.Drawing.Font("微软雅黑", 10f);
			txtBox.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
			txtBox.IconText = null;
			txtBox.IsAllowShowRect = true;
			txtBox.IsGoodSearch = false;
			txtBox.IsNegatice = false;
			txtBox.IsRadius = true;
			txtBox.IsShowIcon = false;
			txtBox.IsShowRect = true;
			txtBox.IsThemeTxt = true;
			txtBox.Location = new System.Drawing.Point(21, 141);
			txtBox.MaxLength = 32767;
			txtBox.MaxValue = new decimal(0, 0, 0, false, 0);
			txtBox.MinValue = new decimal(new int[4] { -1, -1, -1, int.MinValue });
			txtBox.Name = "txtBox";
			txtBox.Padding = new System.Windows.Forms.Padding(5);
			txtBox.PasswordChar = '\0';
			txtBox.PromptColor = System.Drawing.Color.Gray;
			txtBox.PromptFont = new System.Drawing.Font("微软雅黑", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			txtBox.PromptText = "";
			txtBox.ReadOnly = false;
			txtBox.RectColor = System.Drawing.Color.Gray;
			txtBox.RectWidth = 1;
			txtBox.SelectionStart = 0;
			txtBox.Size = new System.Drawing.Size(369, 35);
			txtBox.TabIndex = 162;
			txtBox.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
			txtBox.TxtContent = "";
			txtBox.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
			txtBox.TxtFont = new System.Drawing.Font("微软雅黑", 12f);
			txtBox.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
			pnlBtn.BackColor = System.Drawing.Color.FromArgb(40, 47, 52);
			pnlBtn.ConerRadius = 15;
			pnlBtn.Controls.Add(btnAfterPreferential);
			pnlBtn.Controls.Add(btnPreferential);
			pnlBtn.Controls.Add(btnDscRate);
			pnlBtn.FillColor = System.Drawing.Color.Transparent;
			pnlBtn.IsAllowShowRect = true;
			pnlBtn.IsRadius = true;
			pnlBtn.IsShowRect = false;
			pnlBtn.Location = new System.Drawing.Point(13, 13);
			pnlBtn.Name = "pnlBtn";
			pnlBtn.RectColor = System.Drawing.Color.Transparent;
			pnlBtn.RectWidth = 1;
			pnlBtn.Size = new System.Drawing.Size(377, 43);
			pnlBtn.TabIndex = 161;
			pnlBtn.TabStop = false;
			btnAfterPreferential.BackColor = System.Drawing.Color.Transparent;
			btnAfterPreferential.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnAfterPreferential.BtnBackColor = System.Drawing.Color.Transparent;
			btnAfterPreferential.BtnFont = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnAfterPreferential.BtnForeColor = System.Drawing.Color.White;
			btnAfterPreferential.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			btnAfterPreferential.BtnText = "改价";
			btnAfterPreferential.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
			btnAfterPreferential.ConerRadius = 10;
			btnAfterPreferential.CtlName = null;
			btnAfterPreferential.Cursor = System.Windows.Forms.Cursors.Hand;
			btnAfterPreferential.FillColor = System.Drawing.Color.FromArgb(36, 116, 255);
			btnAfterPreferential.ImgBtn_TransFillColor = true;
			btnAfterPreferential.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnAfterPreferential.IsAllowCheckd = false;
			btnAfterPreferential.IsAllowShowRect = true;
			btnAfterPreferential.IsChecked = false;
			btnAfterPreferential.IsChecked_Tips = false;
			btnAfterPreferential.IsClickCancel = true;
			btnAfterPreferential.IsRadioButton = false;
			btnAfterPreferential.IsRadius = true;
			btnAfterPreferential.IsShowRect = true;
			btnAfterPreferential.IsShowTips = false;
			btnAfterPreferential.IsThemeButton = false;
			btnAfterPreferential.Location = new System.Drawing.Point(251, 2);
			btnAfterPreferential.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
			btnAfterPreferential.Name = "btnAfterPreferential";
			btnAfterPreferential.RadioButtonGroup = "";
			btnAfterPreferential.RectColor = System.Drawing.Color.FromArgb(36, 116, 255);
			btnAfterPreferential.RectWidth = 1;
			btnAfterPreferential.Size = new System.Drawing.Size(125, 39);
			btnAfterPreferential.TabIndex = 3;
			btnAfterPreferential.TabStop = false;
			btnAfterPreferential.Tag = "51";
			btnAfterPreferential.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
			btnAfterPreferential.TipsBackColor = System.Drawing.Color.Transparent;
			btnAfterPreferential.TipsForeColor = System.Drawing.Color.White;
			btnAfterPreferential.TipsText = "";
			btnAfterPreferential.BtnClick += new System.EventHandler(btnAfterPreferential_Click);
			btnAfterPreferential.MouseEnter += new System.EventHandler(btn_MouseMove);
			btnAfterPreferential.MouseLeave += new System.EventHandler(btn_MouseLeave);
			btnPreferential.BackColor = System.Drawing.Color.Transparent;
			btnPreferential.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnPreferential.BtnBackColor = System.Drawing.Color.Transparent;
			btnPreferential.BtnFont = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnPreferential.BtnForeColor = System.Drawing.Color.White;
			btnPreferential.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			btnPreferential.BtnText = "立减";
			btnPreferential.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
			btnPreferential.ConerRadius = 10;
			btnPreferential.CtlName = null;
			btnPreferential.Cursor = System.Windows.Forms.Cursors.Hand;
			btnPreferential.FillColor = System.Drawing.Color.FromArgb(36, 116, 255);
			btnPreferential.ImgBtn_TransFillColor = true;
			btnPreferential.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnPreferential.IsAllowCheckd = false;
			btnPreferential.IsAllowShowRect = true;
			btnPreferential.IsChecked = false;
			btnPreferential.IsChecked_Tips = false;
			btnPreferential.IsClickCancel = true;
			btnPreferential.IsRadioButton = false;
			btnPreferential.IsRadius = true;
			btnPreferential.IsShowRect = true;
			btnPreferential.IsShowTips = false;
			btnPreferential.IsThemeButton = false;
			btnPreferential.Location = new System.Drawing.Point(126, 2);
			btnPreferential.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
			btnPreferential.Name = "btnPreferential";
			btnPreferential.RadioButtonGroup = "";
			btnPreferential.RectColor = System.Drawing.Color.FromArgb(36, 116, 255);
			btnPreferential.RectWidth = 1;
			btnPreferential.Size = new System.Drawing.Size(125, 39);
			btnPreferential.TabIndex = 2;
			btnPreferential.TabStop = false;
			btnPreferential.Tag = "51";
			btnPreferential.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
			btnPreferential.TipsBackColor = System.Drawing.Color.Transparent;
			btnPreferential.TipsForeColor = System.Drawing.Color.White;
			btnPreferential.TipsText = "";
			btnPreferential.BtnClick += new System.EventHandler(btnPreferential_Click);
			btnPreferential.MouseEnter += new System.EventHandler(btn_MouseMove);
			btnPreferential.MouseLeave += new System.EventHandler(btn_MouseLeave);
			btnDscRate.BackColor = System.Drawing.Color.Transparent;
			btnDscRate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnDscRate.BtnBackColor = System.Drawing.Color.Transparent;
			btnDscRate.BtnFont = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnDscRate.BtnForeColor = System.Drawing.Color.White;
			btnDscRate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
			btnDscRate.BtnText = "折扣";
			btnDscRate.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
			btnDscRate.ConerRadius = 10;
			btnDscRate.CtlName = null;
			btnDscRate.Cursor = System.Windows.Forms.Cursors.Hand;
			btnDscRate.FillColor = System.Drawing.Color.FromArgb(36, 116, 255);
			btnDscRate.ImgBtn_TransFillColor = true;
			btnDscRate.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnDscRate.IsAllowCheckd = false;
			btnDscRate.IsAllowShowRect = true;
			btnDscRate.IsChecked = false;
			btnDscRate.IsChecked_Tips = false;
			btnDscRate.IsClickCancel = true;
			btnDscRate.IsRadioButton = false;
			btnDscRate.IsRadius = true;
			btnDscRate.IsShowRect = true;
			btnDscRate.IsShowTips = false;
			btnDscRate.IsThemeButton = false;
			btnDscRate.Location = new System.Drawing.Point(1, 2);
			btnDscRate.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
			btnDscRate.Name = "btnDscRate";
			btnDscRate.RadioButtonGroup = "";
			btnDscRate.RectColor = System.Drawing.Color.FromArgb(36, 116, 255);
			btnDscRate.RectWidth = 1;
			btnDscRate.Size = new System.Drawing.Size(125, 39);
			btnDscRate.TabIndex = 1;
			btnDscRate.TabStop = false;
			btnDscRate.Tag = "51";
			btnDscRate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
			btnDscRate.TipsBackColor = System.Drawing.Color.Transparent;
			btnDscRate.TipsForeColor = System.Drawing.Color.White;
			btnDscRate.TipsText = "";
			btnDscRate.BtnClick += new System.EventHandler(btnDscRate_Click);
			btnDscRate.MouseEnter += new System.EventHandler(btn_MouseMove);
			btnDscRate.MouseLeave += new System.EventHandler(btn_MouseLeave);
			lblAfterDsc.BackColor = System.Drawing.Color.Transparent;
			lblAfterDsc.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lblAfterDsc.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lblAfterDsc.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			lblAfterDsc.ForeColor = System.Drawing.Color.Red;
			lblAfterDsc.Location = new System.Drawing.Point(297, 210);
			lblAfterDsc.Name = "lblAfterDsc";
			lblAfterDsc.Size = new System.Drawing.Size(92, 21);
			lblAfterDsc.TabIndex = 160;
			lblAfterDsc.Text = "11";
			lblAfterDsc.UseCustomBackColor = true;
			lblAfterDsc.UseCustomForeColor = true;
			lblAfterDsc.SizeChanged += new System.EventHandler(lblAfterDsc_SizeChanged);
			lbl4.BackColor = System.Drawing.Color.Transparent;
			lbl4.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lbl4.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lbl4.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			lbl4.ForeColor = System.Drawing.Color.White;
			lbl4.Location = new System.Drawing.Point(186, 210);
			lbl4.Name = "lbl4";
			lbl4.Size = new System.Drawing.Size(115, 21);
			lbl4.TabIndex = 159;
			lbl4.Text = "优惠后金额：¥";
			lbl4.UseCustomBackColor = true;
			lbl4.UseCustomForeColor = true;
			lbl3.BackColor = System.Drawing.Color.Transparent;
			lbl3.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lbl3.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lbl3.FontSize = belbebex.ui.metro.LabelFontSize.Small;
			lbl3.ForeColor = System.Drawing.Color.Silver;
			lbl3.Location = new System.Drawing.Point(13, 185);
			lbl3.Name = "lbl3";
			lbl3.Size = new System.Drawing.Size(300, 17);
			lbl3.TabIndex = 158;
			lbl3.Text = "折扣率区间{}，优惠金额最高{}";
			lbl3.UseCustomBackColor = true;
			lbl3.UseCustomForeColor = true;
			lblCanDscTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			lblCanDscTotal.BackColor = System.Drawing.Color.Transparent;
			lblCanDscTotal.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lblCanDscTotal.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lblCanDscTotal.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			lblCanDscTotal.ForeColor = System.Drawing.Color.White;
			lblCanDscTotal.Location = new System.Drawing.Point(205, 112);
			lblCanDscTotal.Name = "lblCanDscTotal";
			lblCanDscTotal.Size = new System.Drawing.Size(185, 21);
			lblCanDscTotal.TabIndex = 157;
			lblCanDscTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblCanDscTotal.UseCustomBackColor = true;
			lblCanDscTotal.UseCustomForeColor = true;
			lblBeforeDsc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			lblBeforeDsc.BackColor = System.Drawing.Color.Transparent;
			lblBeforeDsc.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lblBeforeDsc.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lblBeforeDsc.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			lblBeforeDsc.ForeColor = System.Drawing.Color.White;
			lblBeforeDsc.Location = new System.Drawing.Point(204, 85);
			lblBeforeDsc.Name = "lblBeforeDsc";
			lblBeforeDsc.Size = new System.Drawing.Size(185, 21);
			lblBeforeDsc.TabIndex = 156;
			lblBeforeDsc.Text = "¥500";
			lblBeforeDsc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblBeforeDsc.UseCustomBackColor = true;
			lblBeforeDsc.UseCustomForeColor = true;
			lbl2.BackColor = System.Drawing.Color.Transparent;
			lbl2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lbl2.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lbl2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			lbl2.ForeColor = System.Drawing.Color.White;
			lbl2.Location = new System.Drawing.Point(15, 112);
			lbl2.Name = "lbl2";
			lbl2.Size = new System.Drawing.Size(58, 21);
			lbl2.TabIndex = 155;
			lbl2.Text = "可优惠";
			lbl2.UseCustomBackColor = true;
			lbl2.UseCustomForeColor = true;
			lblTip.BackColor = System.Drawing.Color.Transparent;
			lblTip.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lblTip.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lblTip.FontSize = belbebex.ui.metro.LabelFontSize.Small;
			lblTip.ForeColor = System.Drawing.Color.Gray;
			lblTip.Location = new System.Drawing.Point(13, 61);
			lblTip.Name = "lblTip";
			lblTip.Size = new System.Drawing.Size(300, 17);
			lblTip.TabIndex = 154;
			lblTip.Text = "按Tab键可切换折扣优惠、金额优惠、改合计";
			lblTip.UseCustomBackColor = true;
			lblTip.UseCustomForeColor = true;
			lbl1.BackColor = System.Drawing.Color.Transparent;
			lbl1.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lbl1.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lbl1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			lbl1.ForeColor = System.Drawing.Color.White;
			lbl1.Location = new System.Drawing.Point(15, 85);
			lbl1.Name = "lbl1";
			lbl1.Size = new System.Drawing.Size(110, 21);
			lbl1.TabIndex = 150;
			lbl1.Text = "优惠前金额";
			lbl1.UseCustomBackColor = true;
			lbl1.UseCustomForeColor = true;
			newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
			newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			newBackGroundPanel1.Controls.Add(lbltitile);
			newBackGroundPanel1.Controls.Add(moveFormLabel1);
			newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
			newBackGroundPanel1.Name = "newBackGroundPanel1";
			newBackGroundPanel1.Size = new System.Drawing.Size(438, 52);
			newBackGroundPanel1.TabIndex = 22;
			lbltitile.BackColor = System.Drawing.Color.Transparent;
			lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.大15号文字;
			lbltitile.ForeColor = System.Drawing.Color.White;
			lbltitile.Location = new System.Drawing.Point(11, 10);
			lbltitile.Name = "lbltitile";
			lbltitile.Size = new System.Drawing.Size(242, 25);
			lbltitile.TabIndex = 5;
			lbltitile.Text = "商品打折优惠";
			lbltitile.UseCustomBackColor = true;
			lbltitile.UseCustomForeColor = true;
			moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
			moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			moveFormLabel1.ForeColor = System.Drawing.Color.White;
			moveFormLabel1.Location = new System.Drawing.Point(0, 0);
			moveFormLabel1.Name = "moveFormLabel1";
			moveFormLabel1.Size = new System.Drawing.Size(438, 52);
			moveFormLabel1.TabIndex = 4;
			moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			keyBoardWidget1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
			keyBoardWidget1.EnabledCancelAndOKButton = true;
			keyBoardWidget1.EnabledDecimalPoint = true;
			keyBoardWidget1.EnterButtonText = "确定";
			keyBoardWidget1.Location = new System.Drawing.Point(14, 347);
			keyBoardWidget1.Name = "keyBoardWidget1";
			keyBoardWidget1.Size = new System.Drawing.Size(405, 253);
			keyBoardWidget1.TabIndex = 87;
			keyBoardWidget1.TabStop = false;
			btnQic1.BackColor = System.Drawing.Color.White;
			btnQic1.Cursor = System.Windows.Forms.Cursors.Hand;
			btnQic1.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			btnQic1.ForeColor = System.Drawing.Color.FromArgb(74, 105, 223);
			btnQic1.Location = new System.Drawing.Point(19, 288);
			btnQic1.Margin = new System.Windows.Forms.Padding(5);
			btnQic1.Name = "btnQic1";
			btnQic1.Size = new System.Drawing.Size(91, 54);
			btnQic1.TabIndex = 88;
			btnQic1.Tag = "55";
			btnQic1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			btnQic1.Click += new System.EventHandler(btnQic_Click);
			btnQic1.MouseCaptureChanged += new System.EventHandler(btnQic_MouseCaptureChanged);
			btnQic1.MouseLeave += new System.EventHandler(btnQic_MouseLeave);
			btnQic1.MouseMove += new System.Windows.Forms.MouseEventHandler(btnQic_MouseMove);
			btnQic2.BackColor = System.Drawing.Color.White;
			btnQic2.Cursor = System.Windows.Forms.Cursors.Hand;
			btnQic2.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			btnQic2.ForeColor = System.Drawing.Color.FromArgb(74, 105, 223);
			btnQic2.Location = new System.Drawing.Point(120, 288);
			btnQic2.Margin = new System.Windows.Forms.Padding(5);
			btnQic2.Name = "btnQic2";
			btnQic2.Size = new System.Drawing.Size(91, 54);
			btnQic2.TabIndex = 89;
			btnQic2.Tag = "55";
			btnQic2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			btnQic2.Click += new System.EventHandler(btnQic_Click);
			btnQic2.MouseCaptureChanged += new System.EventHandler(btnQic_MouseCaptureChanged);
			btnQic2.MouseLeave += new System.EventHandler(btnQic_MouseLeave);
			btnQic2.MouseMove += new System.Windows.Forms.MouseEventHandler(btnQic_MouseMove);
			btnQic4.BackColor = System.Drawing.Color.White;
			btnQic4.Cursor = System.Windows.Forms.Cursors.Hand;
			btnQic4.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			btnQic4.ForeColor = System.Drawing.Color.FromArgb(74, 105, 223);
			btnQic4.Location = new System.Drawing.Point(322, 288);
			btnQic4.Margin = new System.Windows.Forms.Padding(5);
			btnQic4.Name = "btnQic4";
			btnQic4.Size = new System.Drawing.Size(91, 54);
			btnQic4.TabIndex = 91;
			btnQic4.Tag = "55";
			btnQic4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			btnQic4.Click += new System.EventHandler(btnQic_Click);
			btnQic4.MouseCaptureChanged += new System.EventHandler(btnQic_MouseCaptureChanged);
			btnQic4.MouseLeave += new System.EventHandler(btnQic_MouseLeave);
			btnQic4.MouseMove += new System.Windows.Forms.MouseEventHandler(btnQic_MouseMove);
			btnQic3.BackColor = System.Drawing.Color.White;
			btnQic3.Cursor = System.Windows.Forms.Cursors.Hand;
			btnQic3.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			btnQic3.ForeColor = System.Drawing.Color.FromArgb(74, 105, 223);
			btnQic3.Location = new System.Drawing.Point(221, 288);
			btnQic3.Margin = new System.Windows.Forms.Padding(5);
			btnQic3.Name = "btnQic3";
			btnQic3.Size = new System.Drawing.Size(91, 54);
			btnQic3.TabIndex = 90;
			btnQic3.Tag = "55";
			btnQic3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			btnQic3.Click += new System.EventHandler(btnQic_Click);
			btnQic3.MouseCaptureChanged += new System.EventHandler(btnQic_MouseCaptureChanged);
			btnQic3.MouseLeave += new System.EventHandler(btnQic_MouseLeave);
			btnQic3.MouseMove += new System.Windows.Forms.MouseEventHandler(btnQic_MouseMove);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			base.ClientSize = new System.Drawing.Size(438, 608);
			base.Controls.Add(btnQic4);
			base.Controls.Add(btnQic3);
			base.Controls.Add(btnQic2);
			base.Controls.Add(btnQic1);
			base.Controls.Add(keyBoardWidget1);
			base.Controls.Add(metroPanel1);
			base.Controls.Add(newBackGroundPanel1);
			DoubleBuffered = true;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.KeyPreview = true;
			base.Name = "FrmNewProdDsc";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "FrmNewProdDsc";
			base.Load += new System.EventHandler(FrmNewProdDsc_Load);
			base.Shown += new System.EventHandler(FrmNewProdDsc_Shown);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(FrmNewProdDsc_KeyDown);
			metroPanel1.ResumeLayout(false);
			pnlBtn.ResumeLayout(false);
			newBackGroundPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
