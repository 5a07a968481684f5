/*
 * Shows a settings popup over the payout form, reading its options from
 * CurrUserLogin.CurrReadAllOpt.PosOptPrm and writing each change straight back. The constructor
 * keeps the payout form and builds the controls. OnLoad applies the theme before base.OnLoad
 * raises Load, so SetInit fills themed controls. Each change handler updates the in-memory option,
 * persists it through PosConfigBC.SaveOpt under a key string, and usually mirrors it onto the
 * payout form. Only edt_TextChanged checks the onReadOpt flag that SetInit raises. The form closes
 * when it loses activation or when × is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.pos.@extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosConfig.View
{
	/// <summary>
	/// Borderless form with no taskbar entry and StartPosition Manual, so the caller must set its
	/// location.
	/// </summary>
	public class NewCashSysConfig : BaseCornerForm
	{
		/// <summary>
		/// Theme info fetched in OnLoad; when it is null or the default theme, ResizeForm is
		/// skipped.
		/// </summary>
		private belbebex.pos.ui.themes.ComplexDialogTheme1 themeInfo;

		private static readonly ILog _log = LogManager.GetLogger(typeof(NewCashSysConfig));

		/// <summary>
		/// Payout form whose labels, panels, buttons and change panel the handlers change directly,
		/// with no null check.
		/// </summary>
		private FrmNewPayOut _FrmNewPayOut;

		/// <summary>
		/// Persists each option as a key plus a string value; the handlers call it right after
		/// updating the in-memory option.
		/// </summary>
		private PosConfigBC _posConfigBc;

		/// <summary>
		/// Set to true only while SetInit copies options into the controls, so edt_TextChanged does
		/// not clamp or re-save values as they load.
		/// </summary>
		private bool onReadOpt;

		private IContainer components;

		private belbebex.pos.ui.Controls.NewBackGroundPanel pnlSys;

		private Label lblSerial;

		private belbebex.ui.metro.Controls.MetroComboBox cbxSerial;

		private belbebex.pos.ui.UserControls.BtnSwitchNew btnShowDeskNum;

		private Label lblShowSerialMode;

		private Panel pnlAutoOpenMoneyBox;

		private Panel pnlVipCash;

		private Panel pnlEatType;

		private Panel pnlMemo;

		private Panel pnlGuide;

		private Panel pnlShowSerialMode;

		private Panel pnlSerial;

		private Panel pnlTitle;

		private Label label1;

		private Label lblClose;

		private Label lblShowMemo;

		private belbebex.pos.ui.UserControls.BtnSwitchNew btnShowMemo;

		private Label lblShowGuide;

		private belbebex.pos.ui.UserControls.BtnSwitchNew btnShowGuide;

		private Label label2;

		private belbebex.ui.metro.Controls.MetroCheckBox chkDaBao;

		private belbebex.ui.metro.Controls.MetroCheckBox chkWaiMai;

		private Label lblVipCash;

		private belbebex.ui.metro.Controls.MetroComboBox cbxVipCash;

		private Label lblAutoOpenMoneyBox;

		private belbebex.pos.ui.UserControls.BtnSwitchNew btnAutoOpenMoneyBox;

		private Panel pnlOpenPayment;

		private Panel pnlBillofSettlement;

		private Panel pnlSpeechCheckOut;

		private Label lblSpeechCheckOut;

		private belbebex.pos.ui.UserControls.BtnSwitchNew btnSpeechCheckOut;

		private Label lblBillofSettlement;

		private belbebex.ui.metro.Controls.MetroComboBox cbxBillofSettlement;

		private Label lblOpenPayment;

		private belbebex.pos.ui.UserControls.BtnSwitchNew btnOpenPayment;

		private belbebex.ui.metro.Controls.MetroCheckBox chkTangShi;

		private Panel pnlQicGaiJia;

		private Panel pnlQicLiJian;

		private Panel pnlQicZheKou;

		private Label lblQicZheKou;

		private belbebex.pos.ui.UserControls.ControlBase ctlBaseZheKou;

		private Panel pnlLine1;

		private Label lblQicLiJian;

		private belbebex.pos.ui.UserControls.ControlBase ctlBaseLiJian;

		private Panel panel3;

		private Panel panel5;

		private Panel panel6;

		private Panel panel2;

		private Panel panel1;

		private TextBox edtZheKou4;

		private TextBox edtZheKou3;

		private TextBox edtZheKou2;

		private TextBox edtZheKou1;

		private Label label6;

		private Label label5;

		private Label label4;

		private Label label3;

		private TextBox edtLiJian4;

		private TextBox edtLiJian3;

		private TextBox edtLiJian2;

		private TextBox edtLiJian1;

		private Label label14;

		private Label label13;

		private Label label12;

		private Label label11;

		private Label label10;

		private Label label9;

		private Label label8;

		private Label label7;

		private Label label15;

		private belbebex.pos.ui.UserControls.BtnSwitchNew btnQicPrice;

		private Panel pnlBorder;

		/// <summary>
		/// Only stores the payout form and builds the controls; no options are read until the Load
		/// event.
		/// </summary>
		public NewCashSysConfig(FrmNewPayOut FrmNewPayOut)
		{
			_FrmNewPayOut = FrmNewPayOut;
			_posConfigBc = new PosConfigBC();
			InitializeComponent();
		}

		/// <summary>
		/// SetTheme runs before base.OnLoad, and base.OnLoad raises Load, whose handler calls
		/// SetInit.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			themeInfo = belbebex.pos.ui.Theme.ComplexDialogTheme1InfoOf(this);
			SetTheme();
			if (themeInfo != null && !themeInfo.IsDefaultTheme)
			{
				ResizeForm();
			}
			base.OnLoad(e);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// ORs an extended window style bit into the base parameters on each read, so the
				// style is applied whenever the window handle is created.
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		/// <summary>
		/// Clicking outside the popup closes it; nothing is lost because every control saved its
		/// value when it changed.
		/// </summary>
		private void NewCashSysConfig_Deactivate(object sender, EventArgs e)
		{
			Close();
		}

		private void NewCashSysConfig_Load(object sender, EventArgs e)
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			// Mono 下再设一次会按 14 px 默认字体再放大一次，而窗口高度已取自放大过的收款窗口，底部便落到屏幕外。
			if (Environment.OSVersion.Platform != PlatformID.Unix)
			{
				base.AutoScaleDimensions = new SizeF(6f, 12f);
				base.AutoScaleMode = AutoScaleMode.Font;
			}
			// The try/finally clears the flag even if SetInit throws, so later edits to the text
			// boxes are still saved.
			onReadOpt = true;
			try
			{
				SetInit();
			}
			finally
			{
				onReadOpt = false;
			}
		}

		/// <summary>
		/// A ThemeColor of exactly "WhiteTheme" selects the light colors; any other value takes the
		/// dark branch. Both branches then overwrite the form BackColor.
		/// </summary>
		private void SetTheme()
		{
			if (themeInfo != null && !themeInfo.IsDefaultTheme)
			{
				BackColor = themeInfo.ContentBackColor;
			}
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
			{
				BackColor = Color.Gray;
				btnShowDeskNum.TrueColor = Color.FromArgb(36, 116, 255);
				btnShowDeskNum.FalseColor = Color.FromArgb(188, 193, 199);
				btnShowGuide.TrueColor = Color.FromArgb(36, 116, 255);
				btnShowGuide.FalseColor = Color.FromArgb(188, 193, 199);
				btnShowMemo.TrueColor = Color.FromArgb(36, 116, 255);
				btnShowMemo.FalseColor = Color.FromArgb(188, 193, 199);
				btnAutoOpenMoneyBox.TrueColor = Color.FromArgb(36, 116, 255);
				btnAutoOpenMoneyBox.FalseColor = Color.FromArgb(188, 193, 199);
				btnSpeechCheckOut.TrueColor = Color.FromArgb(36, 116, 255);
				btnSpeechCheckOut.FalseColor = Color.FromArgb(188, 193, 199);
				btnOpenPayment.TrueColor = Color.FromArgb(36, 116, 255);
				btnOpenPayment.FalseColor = Color.FromArgb(188, 193, 199);
				btnQicPrice.TrueColor = Color.FromArgb(36, 116, 255);
				btnQicPrice.FalseColor = Color.FromArgb(188, 193, 199);
				chkDaBao.Style = belbebex.ui.metro.MetroColorStyle.White;
				chkTangShi.Style = belbebex.ui.metro.MetroColorStyle.White;
				chkWaiMai.Style = belbebex.ui.metro.MetroColorStyle.White;
				pnlTitle.BackColor = Color.White;
				pnlSys.BackColor = Color.White;
			}
			else
			{
				label1.ForeColor = Color.White;
				lblClose.ForeColor = Color.White;
				pnlTitle.BackColor = Color.FromArgb(76, 91, 110);
				BackColor = pnlTitle.BackColor;
				pnlSys.BackColor = Color.FromArgb(47, 57, 69);
				// The dark walk goes at most three levels: Panel rows of pnlSys, then their
				// labels, metro check boxes and ControlBase boxes, then the labels and text boxes
				// inside those boxes. Combo boxes and switches keep their designer colors.
				foreach (Control control in pnlSys.Controls)
				{
					if (!(control is Panel))
					{
						continue;
					}
					(control as Panel).BackColor = Color.FromArgb(47, 57, 69);
					foreach (Control control2 in (control as Panel).Controls)
					{
						if (control2 is Label)
						{
							(control2 as Label).ForeColor = Color.White;
						}
						else if (control2 is belbebex.ui.metro.Controls.MetroCheckBox)
						{
							(control2 as belbebex.ui.metro.Controls.MetroCheckBox).ForeColor = Color.White;
						}
						else
						{
							if (!(control2 is belbebex.pos.ui.UserControls.ControlBase))
							{
								continue;
							}
							foreach (Control control3 in (control2 as belbebex.pos.ui.UserControls.ControlBase).Controls)
							{
								if (control3 is Label)
								{
									(control3 as Label).ForeColor = Color.White;
								}
								else if (control3 is TextBox)
								{
									(control3 as TextBox).BackColor = Color.FromArgb(47, 57, 69);
									(control3 as TextBox).ForeColor = Color.White;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Closes on MouseDown rather than Click, so the form closes as soon as the button is
		/// pressed.
		/// </summary>
		private void lblClose_MouseDown(object sender, MouseEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Copies every option into its control. Integer flags count as on only when equal to 1.
		/// </summary>
		private void SetInit()
		{
			// SerialMode 1, 2 and 3 map to combo indexes 0, 1 and 2. Any other value leaves the
			// combo and its label unchanged.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
			{
				cbxSerial.SelectedIndex = 0;
				lblShowSerialMode.Text = "结账时显示序号";
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
			{
				cbxSerial.SelectedIndex = 1;
				lblShowSerialMode.Text = "结账时显示桌台";
			}
			else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
			{
				cbxSerial.SelectedIndex = 2;
				lblShowSerialMode.Text = "结账时显示取餐号";
			}
			btnShowDeskNum.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDeskNum == 1;
			btnShowGuide.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowGuide == 1;
			btnShowMemo.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowMemo == 1;
			chkTangShi.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTangShi == 1;
			chkDaBao.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDaBao == 1;
			chkWaiMai.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowWaiMai == 1;
			// The eat-type row is shown only when Business is exactly "1".
			if (CurrUserLogin.Business != "1")
			{
				pnlEatType.Visible = false;
			}
			// VipCashType and IsPrintmBillofSettlement are used directly as indexes, so each must
			// lie in 0..2 to match the three items in its combo.
			cbxVipCash.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCashType;
			btnAutoOpenMoneyBox.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticCashBoxOrder;
			btnSpeechCheckOut.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut;
			cbxBillofSettlement.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintmBillofSettlement;
			btnOpenPayment.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation;
			// An empty option shows as empty. Otherwise the value goes through Obj2Decimal with 0
			// as the fallback argument and is formatted as "0.##", so "8.50" shows as "8.5" and
			// "10" stays "10".
			edtZheKou1.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou1) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou1.Obj2Decimal(0m).ToString("0.##"));
			edtZheKou2.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou2) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou2.Obj2Decimal(0m).ToString("0.##"));
			edtZheKou3.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou3) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou3.Obj2Decimal(0m).ToString("0.##"));
			edtZheKou4.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou4) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou4.Obj2Decimal(0m).ToString("0.##"));
			edtLiJian1.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian1) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian1.Obj2Decimal(0m).ToString("0.##"));
			edtLiJian2.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian2) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian2.Obj2Decimal(0m).ToString("0.##"));
			edtLiJian3.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian3) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian3.Obj2Decimal(0m).ToString("0.##"));
			edtLiJian4.Text = (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian4) ? "" : CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian4.Obj2Decimal(0m).ToString("0.##"));
			btnQicPrice.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicPirce;
			// The row shows when LaunchMode is not 1 or TableFastCollectmoney is set, and Business
			// is "1". For example, LaunchMode 1 with fast collect off hides the row.
			pnlSerial.Visible = (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode || CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney) && CurrUserLogin.Business == "1";
			pnlShowSerialMode.Visible = (1 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode || CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableFastCollectmoney) && CurrUserLogin.Business == "1";
		}

		/// <summary>
		/// Maps combo index 0..2 to SerialMode 1..3 and relabels the payout form. The input prompt
		/// is replaced only while no desk number is entered, so a typed number is not overwritten.
		/// Other indexes, such as -1, change nothing.
		/// </summary>
		private void metroComboBox_Serial_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cbxSerial.SelectedIndex)
			{
			case 0:
				lblShowSerialMode.Text = "结账时显示序号";
				_FrmNewPayOut.lblDskNum.Text = "序号";
				if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
				{
					_FrmNewPayOut.lblInputIdx.Text = "请输入序号";
				}
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode = 1;
				_posConfigBc.SaveOpt("SerialMode", "1");
				break;
			case 1:
				lblShowSerialMode.Text = "结账时显示桌台";
				_FrmNewPayOut.lblDskNum.Text = "桌台";
				if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
				{
					_FrmNewPayOut.lblInputIdx.Text = "请输入桌台";
				}
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode = 2;
				_posConfigBc.SaveOpt("SerialMode", "2");
				break;
			case 2:
				lblShowSerialMode.Text = "结账时显示取餐号";
				_FrmNewPayOut.lblDskNum.Text = "取餐号";
				if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo))
				{
					_FrmNewPayOut.lblInputIdx.Text = "请输入取餐号";
				}
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode = 3;
				_posConfigBc.SaveOpt("SerialMode", "3");
				break;
			}
		}

		/// <summary>
		/// Each toggle follows the same pattern: store 1 or 0, save that number as text, then show
		/// or hide the matching part of the payout form.
		/// </summary>
		private void btnShowDeskNum_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDeskNum = (btnShowDeskNum.Checked ? 1 : 0);
			_posConfigBc.SaveOpt("IsShowDeskNum", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDeskNum.ToString());
			_FrmNewPayOut.pnlIndx.Visible = btnShowDeskNum.Checked;
		}

		private void btnShowGuide_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowGuide = (btnShowGuide.Checked ? 1 : 0);
			_posConfigBc.SaveOpt("IsShowGuide", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowGuide.ToString());
			_FrmNewPayOut.pnlGuide.Visible = btnShowGuide.Checked;
		}

		private void btnShowMemo_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowMemo = (btnShowMemo.Checked ? 1 : 0);
			_posConfigBc.SaveOpt("IsShowMemo", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowMemo.ToString());
			_FrmNewPayOut.pnlMemo.Visible = btnShowMemo.Checked;
		}

		private void chkTangShi_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTangShi = (chkTangShi.Checked ? 1 : 0);
			_posConfigBc.SaveOpt("IsShowTangShi", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTangShi.ToString());
			_FrmNewPayOut.btnTangShi.Visible = chkTangShi.Checked;
		}

		private void chkDaBao_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDaBao = (chkDaBao.Checked ? 1 : 0);
			_posConfigBc.SaveOpt("IsShowDaBao", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowDaBao.ToString());
			_FrmNewPayOut.btnDaBao.Visible = chkDaBao.Checked;
		}

		private void chkWaiMai_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowWaiMai = (chkWaiMai.Checked ? 1 : 0);
			_posConfigBc.SaveOpt("IsShowWaiMai", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowWaiMai.ToString());
			_FrmNewPayOut.btnWaiMai.Visible = chkWaiMai.Checked;
		}

		/// <summary>
		/// AutoCheck is false for these three check boxes, so the toggle happens here. Flipping
		/// Checked raises the CheckedChanged handler above, which saves the value.
		/// </summary>
		private void chkTangShi_Click(object sender, EventArgs e)
		{
			chkTangShi.Checked = !chkTangShi.Checked;
		}

		private void chkDaBao_Click(object sender, EventArgs e)
		{
			chkDaBao.Checked = !chkDaBao.Checked;
		}

		private void chkWaiMai_Click(object sender, EventArgs e)
		{
			chkWaiMai.Checked = !chkWaiMai.Checked;
		}

		/// <summary>
		/// The boolean option is persisted as "1" when checked and "0" when unchecked.
		/// </summary>
		private void btnAutoOpenMoneyBox_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.AutomaticCashBoxOrder = btnAutoOpenMoneyBox.Checked;
			_posConfigBc.SaveOpt("AutomaticCashBoxOrder", (!btnAutoOpenMoneyBox.Checked) ? "0" : "1");
		}

		private void btnSpeechCheckOut_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_IsSpeechCheckOut = btnSpeechCheckOut.Checked;
			_posConfigBc.SaveOpt("IsSpeechCheckOut", (!btnSpeechCheckOut.Checked) ? "0" : "1");
		}

		private void cbxBillofSettlement_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected index (0..2) is both stored and handed to the payout form's
			// PrintJieZhang.
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintmBillofSettlement = cbxBillofSettlement.SelectedIndex;
			_FrmNewPayOut.PrintJieZhang = cbxBillofSettlement.SelectedIndex;
			_posConfigBc.SaveOpt("IsPrintmBillofSettlement", cbxBillofSettlement.SelectedIndex.ToString());
		}

		private void btnOpenPayment_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation = btnOpenPayment.Checked;
			// The persisted text is inverted relative to the in-memory flag: checked saves "0" and
			// unchecked saves "1".
			_posConfigBc.SaveOpt("PaymenConfirmation", (!btnOpenPayment.Checked) ? "1" : "0");
		}

		private void btnQicPrice_CheckedChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicPirce = btnQicPrice.Checked;
			_posConfigBc.SaveOpt("OrderQicPirce", (!btnQicPrice.Checked) ? "0" : "1");
		}

		/// <summary>
		/// Saves the index first, so it persists even if the recalculation below fails. The amount
		/// d is split between the two SetPnlChange arguments according to the index.
		/// </summary>
		private void cbxVipCash_SelectedIndexChanged(object sender, EventArgs e)
		{
			CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipCashType = cbxVipCash.SelectedIndex;
			_posConfigBc.SaveOpt("VipCashType", cbxVipCash.SelectedIndex.ToString());
			try
			{
				// A null Tag counts as 0. A Tag that is not a boxed decimal throws
				// InvalidCastException, which is caught and logged below.
				decimal d = (decimal)(_FrmNewPayOut.lblStored.Tag ?? 0m) + (decimal)(_FrmNewPayOut.lblChange.Tag ?? 0m);
				switch (cbxVipCash.SelectedIndex)
				{
				// Index 1 splits off the fractional part. For example, d = 12.75 gives num = 12
				// and calls SetPnlChange(0.75, 12).
				case 1:
				{
					decimal num = Math.Floor(d);
					_FrmNewPayOut.SetPnlChange(d - num, num);
					break;
				}
				case 2:
					_FrmNewPayOut.SetPnlChange(d, 0m);
					break;
				default:
					_FrmNewPayOut.SetPnlChange(0m, d);
					break;
				}
			}
			catch (Exception ex)
			{
				_log.Error("修改会员转储方式后重新计算出现异常", ex);
			}
		}

		/// <summary>
		/// Allows only backspace, digits and a single dot. A digit is blocked when the caret is
		/// after the dot and two decimals already exist. For "12.34", the dot is at index 2 and
		/// Length minus 2 is 3, so typing at caret 5 is refused while typing at caret 1 is allowed.
		/// </summary>
		private void edt_KeyPress(object sender, KeyPressEventArgs e)
		{
			_ = (sender as TextBox).Tag.ToString().Substring(0, 14) == "OrderQicZheKou";
			if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
			else if (char.IsDigit(e.KeyChar))
			{
				if ((sender as TextBox).SelectionStart > (sender as TextBox).Text.IndexOf('.') && (sender as TextBox).Text.IndexOf(".") >= 0 && (sender as TextBox).Text.Length - (sender as TextBox).Text.IndexOf('.') > 2)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
			else if (e.KeyChar == '.')
			{
				if ((sender as TextBox).Text.Contains("."))
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clamps the entry, stores it in the option named by the box's Tag, and saves it. Tags are
		/// set in InitializeComponent and double as the SaveOpt keys.
		/// </summary>
		private void edt_TextChanged(object sender, EventArgs e)
		{
			if (!onReadOpt)
			{
				TextBox textBox = sender as TextBox;
				string keyId = textBox.Tag.ToString();
				string keyId2 = keyId;
				// Discount keys cap at 99.99 and reduction keys cap at 9999. Typing "120" into a
				// discount box rewrites it to "99.99" and moves the caret to the end.
				decimal d = ((keyId2.Substring(0, 14) != "OrderQicZheKou") ? 9999m : 99.99m);
				if (textBox.Text.Obj2Decimal(0m) > d)
				{
					// Assigning Text raises this handler again. The inner call sees 99.99, which
					// is within the cap, and saves it; the outer call then saves the same text
					// again.
					textBox.Text = d.ToString();
					textBox.SelectionStart = textBox.Text.Length;
					textBox.Focus();
				}
				switch (keyId)
				{
				case "OrderQicZheKou1":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou1 = textBox.Text.Trim();
					break;
				case "OrderQicZheKou2":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou2 = textBox.Text.Trim();
					break;
				case "OrderQicZheKou3":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou3 = textBox.Text.Trim();
					break;
				case "OrderQicZheKou4":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicZheKou4 = textBox.Text.Trim();
					break;
				case "OrderQicLiJian1":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian1 = textBox.Text.Trim();
					break;
				case "OrderQicLiJian2":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian2 = textBox.Text.Trim();
					break;
				case "OrderQicLiJian3":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian3 = textBox.Text.Trim();
					break;
				case "OrderQicLiJian4":
					CurrUserLogin.CurrReadAllOpt.PosOptPrm.OrderQicLiJian4 = textBox.Text.Trim();
					break;
				// A Tag that matches none of the eight keys returns without saving.
				default:
					return;
				}
				// Saves the trimmed text, which may be empty when the box is cleared.
				_posConfigBc.SaveOpt(keyId, textBox.Text.Trim());
			}
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then lets the base form
		/// release itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows docked Top are added to pnlSys in reverse of their on-screen order, because the
		/// last-added control is docked first; pnlSerial, added last, sits at the top. A new row
		/// must be added in the matching position. The event handlers and the text-box Tag keys are
		/// wired here.
		/// </summary>
		private void InitializeComponent()
		{
			pnlSys = new belbebex.pos.ui.Controls.NewBackGroundPanel();
			pnlQicGaiJia = new System.Windows.Forms.Panel();
			label15 = new System.Windows.Forms.Label();
			btnQicPrice = new belbebex.pos.ui.UserControls.BtnSwitchNew();
			pnlQicLiJian = new System.Windows.Forms.Panel();
			lblQicLiJian = new System.Windows.Forms.Label();
			ctlBaseLiJian = new belbebex.pos.ui.UserControls.ControlBase();
			edtLiJian4 = new System.Windows.Forms.TextBox();
			edtLiJian3 = new System.Windows.Forms.TextBox();
			edtLiJian2 = new System.Windows.Forms.TextBox();
			edtLiJian1 = new System.Windows.Forms.TextBox();
			label14 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label10 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			panel3 = new System.Windows.Forms.Panel();
			panel5 = new System.Windows.Forms.Panel();
			panel6 = new System.Windows.Forms.Panel();
			pnlQicZheKou = new System.Windows.Forms.Panel();
			ctlBaseZheKou = new belbebex.pos.ui.UserControls.ControlBase();
			edtZheKou4 = new System.Windows.Forms.TextBox();
			edtZheKou3 = new System.Windows.Forms.TextBox();
			edtZheKou2 = new System.Windows.Forms.TextBox();
			edtZheKou1 = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			panel1 = new System.Windows.Forms.Panel();
			pnlLine1 = new System.Windows.Forms.Panel();
			lblQicZheKou = new System.Windows.Forms.Label();
			pnlOpenPayment = new System.Windows.Forms.Panel();
			lblOpenPayment = new System.Windows.Forms.Label();
			btnOpenPayment = new belbebex.pos.ui.UserControls.BtnSwitchNew();
			pnlBillofSettlement = new System.Windows.Forms.Panel();
			cbxBillofSettlement = new belbebex.ui.metro.Controls.MetroComboBox();
			lblBillofSettlement = new System.Windows.Forms.Label();
			pnlSpeechCheckOut = new System.Windows.Forms.Panel();
			lblSpeechCheckOut = new System.Windows.Forms.Label();
			btnSpeechCheckOut = new belbebex.pos.ui.UserControls.BtnSwitchNew();
			pnlAutoOpenMoneyBox = new System.Windows.Forms.Panel();
			lblAutoOpenMoneyBox = new System.Windows.Forms.Label();
			btnAutoOpenMoneyBox = new belbebex.pos.ui.UserControls.BtnSwitchNew();
			pnlVipCash = new System.Windows.Forms.Panel();
			lblVipCash = new System.Windows.Forms.Label();
			cbxVipCash = new belbebex.ui.metro.Controls.MetroComboBox();
			pnlEatType = new System.Windows.Forms.Panel();
			chkTangShi = new belbebex.ui.metro.Controls.MetroCheckBox();
			chkWaiMai = new belbebex.ui.metro.Controls.MetroCheckBox();
			chkDaBao = new belbebex.ui.metro.Controls.MetroCheckBox();
			label2 = new System.Windows.Forms.Label();
			pnlMemo = new System.Windows.Forms.Panel();
			lblShowMemo = new System.Windows.Forms.Label();
			btnShowMemo = new belbebex.pos.ui.UserControls.BtnSwitchNew();
			pnlGuide = new System.Windows.Forms.Panel();
			lblShowGuide = new System.Windows.Forms.Label();
			btnShowGuide = new belbebex.pos.ui.UserControls.BtnSwitchNew();
			pnlShowSerialMode = new System.Windows.Forms.Panel();
			lblShowSerialMode = new System.Windows.Forms.Label();
			btnShowDeskNum = new belbebex.pos.ui.UserControls.BtnSwitchNew();
			pnlSerial = new System.Windows.Forms.Panel();
			lblSerial = new System.Windows.Forms.Label();
			cbxSerial = new belbebex.ui.metro.Controls.MetroComboBox();
			pnlTitle = new System.Windows.Forms.Panel();
			lblClose = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			pnlBorder = new System.Windows.Forms.Panel();
			pnlSys.SuspendLayout();
			pnlQicGaiJia.SuspendLayout();
			pnlQicLiJian.SuspendLayout();
			ctlBaseLiJian.SuspendLayout();
			pnlQicZheKou.SuspendLayout();
			ctlBaseZheKou.SuspendLayout();
			pnlOpenPayment.SuspendLayout();
			pnlBillofSettlement.SuspendLayout();
			pnlSpeechCheckOut.SuspendLayout();
			pnlAutoOpenMoneyBox.SuspendLayout();
			pnlVipCash.SuspendLayout();
			pnlEatType.SuspendLayout();
			pnlMemo.SuspendLayout();
			pnlGuide.SuspendLayout();
			pnlShowSerialMode.SuspendLayout();
			pnlSerial.SuspendLayout();
			pnlTitle.SuspendLayout();
			pnlBorder.SuspendLayout();
			SuspendLayout();
			pnlSys.AutoScroll = true;
			pnlSys.Controls.Add(pnlQicGaiJia);
			pnlSys.Controls.Add(pnlQicLiJian);
			pnlSys.Controls.Add(pnlQicZheKou);
			pnlSys.Controls.Add(pnlOpenPayment);
			pnlSys.Controls.Add(pnlBillofSettlement);
			pnlSys.Controls.Add(pnlSpeechCheckOut);
			pnlSys.Controls.Add(pnlAutoOpenMoneyBox);
			pnlSys.Controls.Add(pnlVipCash);
			pnlSys.Controls.Add(pnlEatType);
			pnlSys.Controls.Add(pnlMemo);
			pnlSys.Controls.Add(pnlGuide);
			pnlSys.Controls.Add(pnlShowSerialMode);
			pnlSys.Controls.Add(pnlSerial);
			pnlSys.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlSys.Location = new System.Drawing.Point(0, 45);
			pnlSys.Name = "pnlSys";
			pnlSys.Size = new System.Drawing.Size(423, 485);
			pnlSys.TabIndex = 0;
			pnlQicGaiJia.Controls.Add(label15);
			pnlQicGaiJia.Controls.Add(btnQicPrice);
			pnlQicGaiJia.Dock = System.Windows.Forms.DockStyle.Top;
			pnlQicGaiJia.Location = new System.Drawing.Point(0, 654);
			pnlQicGaiJia.Name = "pnlQicGaiJia";
			pnlQicGaiJia.Size = new System.Drawing.Size(406, 45);
			pnlQicGaiJia.TabIndex = 117;
			label15.AutoSize = true;
			label15.BackColor = System.Drawing.Color.Transparent;
			label15.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label15.ForeColor = System.Drawing.Color.Black;
			label15.Location = new System.Drawing.Point(15, 10);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(118, 24);
			label15.TabIndex = 111;
			label15.Text = "整单快速改价";
			btnQicPrice.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnQicPrice.BackColor = System.Drawing.Color.Transparent;
			btnQicPrice.Checked = false;
			btnQicPrice.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
			btnQicPrice.Location = new System.Drawing.Point(349, 12);
			btnQicPrice.Name = "btnQicPrice";
			btnQicPrice.Size = new System.Drawing.Size(42, 22);
			btnQicPrice.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
			btnQicPrice.TabIndex = 112;
			btnQicPrice.Texts = null;
			btnQicPrice.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
			btnQicPrice.CheckedChanged += new System.EventHandler(btnQicPrice_CheckedChanged);
			pnlQicLiJian.Controls.Add(lblQicLiJian);
			pnlQicLiJian.Controls.Add(ctlBaseLiJian);
			pnlQicLiJian.Dock = System.Windows.Forms.DockStyle.Top;
			pnlQicLiJian.Location = new System.Drawing.Point(0, 564);
			pnlQicLiJian.Name = "pnlQicLiJian";
			pnlQicLiJian.Size = new System.Drawing.Size(406, 90);
			pnlQicLiJian.TabIndex = 116;
			lblQicLiJian.AutoSize = true;
			lblQicLiJian.BackColor = System.Drawing.Color.Transparent;
			lblQicLiJian.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblQicLiJian.ForeColor = System.Drawing.Color.Black;
			lblQicLiJian.Location = new System.Drawing.Point(12, 5);
			lblQicLiJian.Name = "lblQicLiJian";
			lblQicLiJian.Size = new System.Drawing.Size(118, 24);
			lblQicLiJian.TabIndex = 113;
			lblQicLiJian.Text = "整单快速立减";
			ctlBaseLiJian.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			ctlBaseLiJian.BackColor = System.Drawing.Color.Transparent;
			ctlBaseLiJian.ConerRadius = 10;
			ctlBaseLiJian.Controls.Add(edtLiJian4);
			ctlBaseLiJian.Controls.Add(edtLiJian3);
			ctlBaseLiJian.Controls.Add(edtLiJian2);
			ctlBaseLiJian.Controls.Add(edtLiJian1);
			ctlBaseLiJian.Controls.Add(label14);
			ctlBaseLiJian.Controls.Add(label13);
			ctlBaseLiJian.Controls.Add(label12);
			ctlBaseLiJian.Controls.Add(label11);
			ctlBaseLiJian.Controls.Add(label10);
			ctlBaseLiJian.Controls.Add(label9);
			ctlBaseLiJian.Controls.Add(label8);
			ctlBaseLiJian.Controls.Add(label7);
			ctlBaseLiJian.Controls.Add(panel3);
			ctlBaseLiJian.Controls.Add(panel5);
			ctlBaseLiJian.Controls.Add(panel6);
			ctlBaseLiJian.FillColor = System.Drawing.Color.Transparent;
			ctlBaseLiJian.IsAllowShowRect = true;
			ctlBaseLiJian.IsRadius = true;
			ctlBaseLiJian.IsShowRect = true;
			ctlBaseLiJian.Location = new System.Drawing.Point(14, 36);
			ctlBaseLiJian.Name = "ctlBaseLiJian";
			ctlBaseLiJian.RectColor = System.Drawing.Color.Silver;
			ctlBaseLiJian.RectWidth = 1;
			ctlBaseLiJian.Size = new System.Drawing.Size(376, 44);
			ctlBaseLiJian.TabIndex = 112;
			edtLiJian4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtLiJian4.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtLiJian4.Location = new System.Drawing.Point(308, 10);
			edtLiJian4.Name = "edtLiJian4";
			edtLiJian4.Size = new System.Drawing.Size(48, 26);
			edtLiJian4.TabIndex = 123;
			edtLiJian4.Tag = "OrderQicLiJian4";
			edtLiJian4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtLiJian4.TextChanged += new System.EventHandler(edt_TextChanged);
			edtLiJian4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			edtLiJian3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtLiJian3.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtLiJian3.Location = new System.Drawing.Point(212, 10);
			edtLiJian3.Name = "edtLiJian3";
			edtLiJian3.Size = new System.Drawing.Size(48, 26);
			edtLiJian3.TabIndex = 122;
			edtLiJian3.Tag = "OrderQicLiJian3";
			edtLiJian3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtLiJian3.TextChanged += new System.EventHandler(edt_TextChanged);
			edtLiJian3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			edtLiJian2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtLiJian2.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtLiJian2.Location = new System.Drawing.Point(118, 9);
			edtLiJian2.Name = "edtLiJian2";
			edtLiJian2.Size = new System.Drawing.Size(48, 26);
			edtLiJian2.TabIndex = 121;
			edtLiJian2.Tag = "OrderQicLiJian2";
			edtLiJian2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtLiJian2.TextChanged += new System.EventHandler(edt_TextChanged);
			edtLiJian2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			edtLiJian1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtLiJian1.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtLiJian1.Location = new System.Drawing.Point(24, 10);
			edtLiJian1.Name = "edtLiJian1";
			edtLiJian1.Size = new System.Drawing.Size(48, 26);
			edtLiJian1.TabIndex = 120;
			edtLiJian1.Tag = "OrderQicLiJian1";
			edtLiJian1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtLiJian1.TextChanged += new System.EventHandler(edt_TextChanged);
			edtLiJian1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			label14.AutoSize = true;
			label14.BackColor = System.Drawing.Color.Transparent;
			label14.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label14.ForeColor = System.Drawing.Color.Black;
			label14.Location = new System.Drawing.Point(351, 10);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(28, 24);
			label14.TabIndex = 119;
			label14.Text = "元";
			label13.AutoSize = true;
			label13.BackColor = System.Drawing.Color.Transparent;
			label13.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label13.ForeColor = System.Drawing.Color.Black;
			label13.Location = new System.Drawing.Point(254, 10);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(28, 24);
			label13.TabIndex = 118;
			label13.Text = "元";
			label12.AutoSize = true;
			label12.BackColor = System.Drawing.Color.Transparent;
			label12.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label12.ForeColor = System.Drawing.Color.Black;
			label12.Location = new System.Drawing.Point(160, 10);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(28, 24);
			label12.TabIndex = 117;
			label12.Text = "元";
			label11.AutoSize = true;
			label11.BackColor = System.Drawing.Color.Transparent;
			label11.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label11.ForeColor = System.Drawing.Color.Black;
			label11.Location = new System.Drawing.Point(66, 10);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(28, 24);
			label11.TabIndex = 116;
			label11.Text = "元";
			label10.AutoSize = true;
			label10.BackColor = System.Drawing.Color.Transparent;
			label10.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label10.ForeColor = System.Drawing.Color.Black;
			label10.Location = new System.Drawing.Point(285, 10);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(28, 24);
			label10.TabIndex = 115;
			label10.Text = "减";
			label9.AutoSize = true;
			label9.BackColor = System.Drawing.Color.Transparent;
			label9.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label9.ForeColor = System.Drawing.Color.Black;
			label9.Location = new System.Drawing.Point(191, 10);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(28, 24);
			label9.TabIndex = 114;
			label9.Text = "减";
			label8.AutoSize = true;
			label8.BackColor = System.Drawing.Color.Transparent;
			label8.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label8.ForeColor = System.Drawing.Color.Black;
			label8.Location = new System.Drawing.Point(97, 10);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(28, 24);
			label8.TabIndex = 113;
			label8.Text = "减";
			label7.AutoSize = true;
			label7.BackColor = System.Drawing.Color.Transparent;
			label7.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label7.ForeColor = System.Drawing.Color.Black;
			label7.Location = new System.Drawing.Point(1, 10);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(28, 24);
			label7.TabIndex = 112;
			label7.Text = "减";
			panel3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			panel3.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
			panel3.Location = new System.Drawing.Point(282, -2);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(1, 49);
			panel3.TabIndex = 99;
			panel5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			panel5.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
			panel5.Location = new System.Drawing.Point(188, -2);
			panel5.Name = "panel5";
			panel5.Size = new System.Drawing.Size(1, 49);
			panel5.TabIndex = 98;
			panel6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			panel6.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
			panel6.Location = new System.Drawing.Point(94, -2);
			panel6.Name = "panel6";
			panel6.Size = new System.Drawing.Size(1, 49);
			panel6.TabIndex = 97;
			pnlQicZheKou.Controls.Add(ctlBaseZheKou);
			pnlQicZheKou.Controls.Add(lblQicZheKou);
			pnlQicZheKou.Dock = System.Windows.Forms.DockStyle.Top;
			pnlQicZheKou.Location = new System.Drawing.Point(0, 474);
			pnlQicZheKou.Name = "pnlQicZheKou";
			pnlQicZheKou.Size = new System.Drawing.Size(406, 90);
			pnlQicZheKou.TabIndex = 115;
			ctlBaseZheKou.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			ctlBaseZheKou.BackColor = System.Drawing.Color.Transparent;
			ctlBaseZheKou.ConerRadius = 10;
			ctlBaseZheKou.Controls.Add(edtZheKou4);
			ctlBaseZheKou.Controls.Add(edtZheKou3);
			ctlBaseZheKou.Controls.Add(edtZheKou2);
			ctlBaseZheKou.Controls.Add(edtZheKou1);
			ctlBaseZheKou.Controls.Add(label6);
			ctlBaseZheKou.Controls.Add(label5);
			ctlBaseZheKou.Controls.Add(label4);
			ctlBaseZheKou.Controls.Add(label3);
			ctlBaseZheKou.Controls.Add(panel2);
			ctlBaseZheKou.Controls.Add(panel1);
			ctlBaseZheKou.Controls.Add(pnlLine1);
			ctlBaseZheKou.FillColor = System.Drawing.Color.Transparent;
			ctlBaseZheKou.IsAllowShowRect = true;
			ctlBaseZheKou.IsRadius = true;
			ctlBaseZheKou.IsShowRect = true;
			ctlBaseZheKou.Location = new System.Drawing.Point(13, 33);
			ctlBaseZheKou.Name = "ctlBaseZheKou";
			ctlBaseZheKou.RectColor = System.Drawing.Color.Silver;
			ctlBaseZheKou.RectWidth = 1;
			ctlBaseZheKou.Size = new System.Drawing.Size(376, 44);
			ctlBaseZheKou.TabIndex = 111;
			edtZheKou4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtZheKou4.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtZheKou4.Location = new System.Drawing.Point(295, 8);
			edtZheKou4.Name = "edtZheKou4";
			edtZheKou4.Size = new System.Drawing.Size(48, 26);
			edtZheKou4.TabIndex = 118;
			edtZheKou4.Tag = "OrderQicZheKou4";
			edtZheKou4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtZheKou4.TextChanged += new System.EventHandler(edt_TextChanged);
			edtZheKou4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			edtZheKou3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtZheKou3.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtZheKou3.Location = new System.Drawing.Point(202, 8);
			edtZheKou3.Name = "edtZheKou3";
			edtZheKou3.Size = new System.Drawing.Size(48, 26);
			edtZheKou3.TabIndex = 117;
			edtZheKou3.Tag = "OrderQicZheKou3";
			edtZheKou3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtZheKou3.TextChanged += new System.EventHandler(edt_TextChanged);
			edtZheKou3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			edtZheKou2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtZheKou2.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtZheKou2.Location = new System.Drawing.Point(109, 8);
			edtZheKou2.Name = "edtZheKou2";
			edtZheKou2.Size = new System.Drawing.Size(48, 26);
			edtZheKou2.TabIndex = 116;
			edtZheKou2.Tag = "OrderQicZheKou2";
			edtZheKou2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtZheKou2.TextChanged += new System.EventHandler(edt_TextChanged);
			edtZheKou2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			edtZheKou1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			edtZheKou1.Font = new System.Drawing.Font("微软雅黑", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			edtZheKou1.Location = new System.Drawing.Point(15, 9);
			edtZheKou1.Name = "edtZheKou1";
			edtZheKou1.Size = new System.Drawing.Size(48, 26);
			edtZheKou1.TabIndex = 115;
			edtZheKou1.Tag = "OrderQicZheKou1";
			edtZheKou1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			edtZheKou1.TextChanged += new System.EventHandler(edt_TextChanged);
			edtZheKou1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edt_KeyPress);
			label6.AutoSize = true;
			label6.BackColor = System.Drawing.Color.Transparent;
			label6.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label6.ForeColor = System.Drawing.Color.Black;
			label6.Location = new System.Drawing.Point(347, 10);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(26, 24);
			label6.TabIndex = 114;
			label6.Text = "%";
			label5.AutoSize = true;
			label5.BackColor = System.Drawing.Color.Transparent;
			label5.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label5.ForeColor = System.Drawing.Color.Black;
			label5.Location = new System.Drawing.Point(254, 10);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(26, 24);
			label5.TabIndex = 113;
			label5.Text = "%";
			label4.AutoSize = true;
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label4.ForeColor = System.Drawing.Color.Black;
			label4.Location = new System.Drawing.Point(161, 10);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(26, 24);
			label4.TabIndex = 112;
			label4.Text = "%";
			label3.AutoSize = true;
			label3.BackColor = System.Drawing.Color.Transparent;
			label3.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label3.ForeColor = System.Drawing.Color.Black;
			label3.Location = new System.Drawing.Point(66, 10);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(26, 24);
			label3.TabIndex = 111;
			label3.Text = "%";
			panel2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			panel2.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
			panel2.Location = new System.Drawing.Point(282, -2);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(1, 49);
			panel2.TabIndex = 99;
			panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			panel1.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
			panel1.Location = new System.Drawing.Point(188, -2);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(1, 49);
			panel1.TabIndex = 98;
			pnlLine1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			pnlLine1.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
			pnlLine1.Location = new System.Drawing.Point(94, -2);
			pnlLine1.Name = "pnlLine1";
			pnlLine1.Size = new System.Drawing.Size(1, 49);
			pnlLine1.TabIndex = 97;
			lblQicZheKou.AutoSize = true;
			lblQicZheKou.BackColor = System.Drawing.Color.Transparent;
			lblQicZheKou.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblQicZheKou.ForeColor = System.Drawing.Color.Black;
			lblQicZheKou.Location = new System.Drawing.Point(12, 3);
			lblQicZheKou.Name = "lblQicZheKou";
			lblQicZheKou.Size = new System.Drawing.Size(118, 24);
			lblQicZheKou.TabIndex = 110;
			lblQicZheKou.Text = "整单快速折扣";
			pnlOpenPayment.Controls.Add(lblOpenPayment);
			pnlOpenPayment.Controls.Add(btnOpenPayment);
			pnlOpenPayment.Dock = System.Windows.Forms.DockStyle.Top;
			pnlOpenPayment.Location = new System.Drawing.Point(0, 429);
			pnlOpenPayment.Name = "pnlOpenPayment";
			pnlOpenPayment.Size = new System.Drawing.Size(406, 45);
			pnlOpenPayment.TabIndex = 114;
			lblOpenPayment.AutoSize = true;
			lblOpenPayment.BackColor = System.Drawing.Color.Transparent;
			lblOpenPayment.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblOpenPayment.ForeColor = System.Drawing.Color.Black;
			lblOpenPayment.Location = new System.Drawing.Point(12, 10);
			lblOpenPayment.Name = "lblOpenPayment";
			lblOpenPayment.Size = new System.Drawing.Size(118, 24);
			lblOpenPayment.TabIndex = 109;
			lblOpenPayment.Text = "找零弹出确认";
			btnOpenPayment.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnOpenPayment.BackColor = System.Drawing.Color.Transparent;
			btnOpenPayment.Checked = false;
			btnOpenPayment.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
			btnOpenPayment.Location = new System.Drawing.Point(346, 12);
			btnOpenPayment.Name = "btnOpenPayment";
			btnOpenPayment.Size = new System.Drawing.Size(42, 22);
			btnOpenPayment.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
			btnOpenPayment.TabIndex = 110;
			btnOpenPayment.Texts = null;
			btnOpenPayment.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
			btnOpenPayment.CheckedChanged += new System.EventHandler(btnOpenPayment_CheckedChanged);
			pnlBillofSettlement.Controls.Add(cbxBillofSettlement);
			pnlBillofSettlement.Controls.Add(lblBillofSettlement);
			pnlBillofSettlement.Dock = System.Windows.Forms.DockStyle.Top;
			pnlBillofSettlement.Location = new System.Drawing.Point(0, 384);
			pnlBillofSettlement.Name = "pnlBillofSettlement";
			pnlBillofSettlement.Size = new System.Drawing.Size(406, 45);
			pnlBillofSettlement.TabIndex = 113;
			cbxBillofSettlement.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			cbxBillofSettlement.AutoCompleteCustomSource.AddRange(new string[]
			{
				"是",
				"否"
			});
			cbxBillofSettlement.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			cbxBillofSettlement.FontSize = belbebex.ui.metro.ComboBoxFontSize.Medium;
			cbxBillofSettlement.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
			cbxBillofSettlement.FormattingEnabled = true;
			cbxBillofSettlement.ItemHeight = 29;
			cbxBillofSettlement.Items.AddRange(new object[]
			{
				"自动打印",
				"手动确认",
				"不打印"
			});
			cbxBillofSettlement.Location = new System.Drawing.Point(228, 5);
			cbxBillofSettlement.Name = "cbxBillofSettlement";
			cbxBillofSettlement.Size = new System.Drawing.Size(160, 35);
			cbxBillofSettlement.Style = belbebex.ui.metro.MetroColorStyle.Red;
			cbxBillofSettlement.TabIndex = 109;
			cbxBillofSettlement.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
			cbxBillofSettlement.UseCustomBackColor = true;
			cbxBillofSettlement.UseCustomForeColor = true;
			cbxBillofSettlement.UseSelectable = true;
			cbxBillofSettlement.SelectedIndexChanged += new System.EventHandler(cbxBillofSettlement_SelectedIndexChanged);
			lblBillofSettlement.AutoSize = true;
			lblBillofSettlement.BackColor = System.Drawing.Color.Transparent;
			lblBillofSettlement.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblBillofSettlement.ForeColor = System.Drawing.Color.Black;
			lblBillofSettlement.Location = new System.Drawing.Point(12, 10);
			lblBillofSettlement.Name = "lblBillofSettlement";
			lblBillofSettlement.Size = new System.Drawing.Size(100, 24);
			lblBillofSettlement.TabIndex = 108;
			lblBillofSettlement.Text = "打印结账单";
			pnlSpeechCheckOut.Controls.Add(lblSpeechCheckOut);
			pnlSpeechCheckOut.Controls.Add(btnSpeechCheckOut);
			pnlSpeechCheckOut.Dock = System.Windows.Forms.DockStyle.Top;
			pnlSpeechCheckOut.Location = new System.Drawing.Point(0, 339);
			pnlSpeechCheckOut.Name = "pnlSpeechCheckOut";
			pnlSpeechCheckOut.Size = new System.Drawing.Size(406, 45);
			pnlSpeechCheckOut.TabIndex = 112;
			lblSpeechCheckOut.AutoSize = true;
			lblSpeechCheckOut.BackColor = System.Drawing.Color.Transparent;
			lblSpeechCheckOut.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblSpeechCheckOut.ForeColor = System.Drawing.Color.Black;
			lblSpeechCheckOut.Location = new System.Drawing.Point(12, 10);
			lblSpeechCheckOut.Name = "lblSpeechCheckOut";
			lblSpeechCheckOut.Size = new System.Drawing.Size(118, 24);
			lblSpeechCheckOut.TabIndex = 107;
			lblSpeechCheckOut.Text = "收款成功语音";
			btnSpeechCheckOut.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnSpeechCheckOut.BackColor = System.Drawing.Color.Transparent;
			btnSpeechCheckOut.Checked = false;
			btnSpeechCheckOut.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
			btnSpeechCheckOut.Location = new System.Drawing.Point(346, 10);
			btnSpeechCheckOut.Name = "btnSpeechCheckOut";
			btnSpeechCheckOut.Size = new System.Drawing.Size(42, 22);
			btnSpeechCheckOut.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
			btnSpeechCheckOut.TabIndex = 108;
			btnSpeechCheckOut.Texts = null;
			btnSpeechCheckOut.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
			btnSpeechCheckOut.CheckedChanged += new System.EventHandler(btnSpeechCheckOut_CheckedChanged);
			pnlAutoOpenMoneyBox.Controls.Add(lblAutoOpenMoneyBox);
			pnlAutoOpenMoneyBox.Controls.Add(btnAutoOpenMoneyBox);
			pnlAutoOpenMoneyBox.Dock = System.Windows.Forms.DockStyle.Top;
			pnlAutoOpenMoneyBox.Location = new System.Drawing.Point(0, 294);
			pnlAutoOpenMoneyBox.Name = "pnlAutoOpenMoneyBox";
			pnlAutoOpenMoneyBox.Size = new System.Drawing.Size(406, 45);
			pnlAutoOpenMoneyBox.TabIndex = 111;
			lblAutoOpenMoneyBox.AutoSize = true;
			lblAutoOpenMoneyBox.BackColor = System.Drawing.Color.Transparent;
			lblAutoOpenMoneyBox.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblAutoOpenMoneyBox.ForeColor = System.Drawing.Color.Black;
			lblAutoOpenMoneyBox.Location = new System.Drawing.Point(12, 10);
			lblAutoOpenMoneyBox.Name = "lblAutoOpenMoneyBox";
			lblAutoOpenMoneyBox.Size = new System.Drawing.Size(136, 24);
			lblAutoOpenMoneyBox.TabIndex = 105;
			lblAutoOpenMoneyBox.Text = "结账自动开钱箱";
			btnAutoOpenMoneyBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnAutoOpenMoneyBox.BackColor = System.Drawing.Color.Transparent;
			btnAutoOpenMoneyBox.Checked = false;
			btnAutoOpenMoneyBox.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
			btnAutoOpenMoneyBox.Location = new System.Drawing.Point(346, 10);
			btnAutoOpenMoneyBox.Name = "btnAutoOpenMoneyBox";
			btnAutoOpenMoneyBox.Size = new System.Drawing.Size(42, 22);
			btnAutoOpenMoneyBox.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
			btnAutoOpenMoneyBox.TabIndex = 106;
			btnAutoOpenMoneyBox.Texts = null;
			btnAutoOpenMoneyBox.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
			btnAutoOpenMoneyBox.CheckedChanged += new System.EventHandler(btnAutoOpenMoneyBox_CheckedChanged);
			pnlVipCash.Controls.Add(lblVipCash);
			pnlVipCash.Controls.Add(cbxVipCash);
			pnlVipCash.Dock = System.Windows.Forms.DockStyle.Top;
			pnlVipCash.Location = new System.Drawing.Point(0, 249);
			pnlVipCash.Name = "pnlVipCash";
			pnlVipCash.Size = new System.Drawing.Size(406, 45);
			pnlVipCash.TabIndex = 110;
			lblVipCash.AutoSize = true;
			lblVipCash.BackColor = System.Drawing.Color.Transparent;
			lblVipCash.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblVipCash.ForeColor = System.Drawing.Color.Black;
			lblVipCash.Location = new System.Drawing.Point(12, 11);
			lblVipCash.Name = "lblVipCash";
			lblVipCash.Size = new System.Drawing.Size(154, 24);
			lblVipCash.TabIndex = 104;
			lblVipCash.Text = "会员收银零转储：";
			cbxVipCash.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			cbxVipCash.AutoCompleteCustomSource.AddRange(new string[]
			{
				"是",
				"否"
			});
			cbxVipCash.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			cbxVipCash.FontSize = belbebex.ui.metro.ComboBoxFontSize.Medium;
			cbxVipCash.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
			cbxVipCash.FormattingEnabled = true;
			cbxVipCash.ItemHeight = 29;
			cbxVipCash.Items.AddRange(new object[]
			{
				"不转储",
				"转零头",
				"全部转储"
			});
			cbxVipCash.Location = new System.Drawing.Point(228, 5);
			cbxVipCash.Name = "cbxVipCash";
			cbxVipCash.Size = new System.Drawing.Size(160, 35);
			cbxVipCash.Style = belbebex.ui.metro.MetroColorStyle.Red;
			cbxVipCash.TabIndex = 103;
			cbxVipCash.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
			cbxVipCash.UseCustomBackColor = true;
			cbxVipCash.UseCustomForeColor = true;
			cbxVipCash.UseSelectable = true;
			cbxVipCash.SelectedIndexChanged += new System.EventHandler(cbxVipCash_SelectedIndexChanged);
			pnlEatType.Controls.Add(chkTangShi);
			pnlEatType.Controls.Add(chkWaiMai);
			pnlEatType.Controls.Add(chkDaBao);
			pnlEatType.Controls.Add(label2);
			pnlEatType.Dock = System.Windows.Forms.DockStyle.Top;
			pnlEatType.Location = new System.Drawing.Point(0, 180);
			pnlEatType.Name = "pnlEatType";
			pnlEatType.Size = new System.Drawing.Size(406, 69);
			pnlEatType.TabIndex = 109;
			chkTangShi.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			chkTangShi.AutoCheck = false;
			chkTangShi.AutoSize = true;
			chkTangShi.FontSize = belbebex.ui.metro.CheckBoxFontSize.Medium;
			chkTangShi.Location = new System.Drawing.Point(178, 38);
			chkTangShi.Name = "chkTangShi";
			chkTangShi.Size = new System.Drawing.Size(66, 25);
			chkTangShi.TabIndex = 111;
			chkTangShi.Text = "堂食";
			chkTangShi.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
			chkTangShi.UseCustomBackColor = true;
			chkTangShi.UseCustomForeColor = true;
			chkTangShi.UseSelectable = true;
			chkTangShi.CheckedChanged += new System.EventHandler(chkTangShi_CheckedChanged);
			chkTangShi.Click += new System.EventHandler(chkTangShi_Click);
			chkWaiMai.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			chkWaiMai.AutoCheck = false;
			chkWaiMai.AutoSize = true;
			chkWaiMai.BackColor = System.Drawing.Color.Transparent;
			chkWaiMai.FontSize = belbebex.ui.metro.CheckBoxFontSize.Medium;
			chkWaiMai.Location = new System.Drawing.Point(322, 38);
			chkWaiMai.Name = "chkWaiMai";
			chkWaiMai.Size = new System.Drawing.Size(66, 25);
			chkWaiMai.TabIndex = 110;
			chkWaiMai.Text = "外卖";
			chkWaiMai.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
			chkWaiMai.UseCustomBackColor = true;
			chkWaiMai.UseCustomForeColor = true;
			chkWaiMai.UseSelectable = true;
			chkWaiMai.CheckedChanged += new System.EventHandler(chkWaiMai_CheckedChanged);
			chkWaiMai.Click += new System.EventHandler(chkWaiMai_Click);
			chkDaBao.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			chkDaBao.AutoCheck = false;
			chkDaBao.AutoSize = true;
			chkDaBao.FontSize = belbebex.ui.metro.CheckBoxFontSize.Medium;
			chkDaBao.Location = new System.Drawing.Point(250, 38);
			chkDaBao.Name = "chkDaBao";
			chkDaBao.Size = new System.Drawing.Size(66, 25);
			chkDaBao.TabIndex = 109;
			chkDaBao.Text = "打包";
			chkDaBao.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
			chkDaBao.UseCustomBackColor = true;
			chkDaBao.UseCustomForeColor = true;
			chkDaBao.UseSelectable = true;
			chkDaBao.CheckedChanged += new System.EventHandler(chkDaBao_CheckedChanged);
			chkDaBao.Click += new System.EventHandler(chkDaBao_Click);
			label2.AutoSize = true;
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label2.ForeColor = System.Drawing.Color.Black;
			label2.Location = new System.Drawing.Point(12, 10);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(154, 24);
			label2.TabIndex = 108;
			label2.Text = "结账显示就餐方式";
			pnlMemo.Controls.Add(lblShowMemo);
			pnlMemo.Controls.Add(btnShowMemo);
			pnlMemo.Dock = System.Windows.Forms.DockStyle.Top;
			pnlMemo.Location = new System.Drawing.Point(0, 135);
			pnlMemo.Name = "pnlMemo";
			pnlMemo.Size = new System.Drawing.Size(406, 45);
			pnlMemo.TabIndex = 108;
			lblShowMemo.AutoSize = true;
			lblShowMemo.BackColor = System.Drawing.Color.Transparent;
			lblShowMemo.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblShowMemo.ForeColor = System.Drawing.Color.Black;
			lblShowMemo.Location = new System.Drawing.Point(12, 11);
			lblShowMemo.Name = "lblShowMemo";
			lblShowMemo.Size = new System.Drawing.Size(154, 24);
			lblShowMemo.TabIndex = 107;
			lblShowMemo.Text = "结账显示整单备注";
			btnShowMemo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnShowMemo.BackColor = System.Drawing.Color.Transparent;
			btnShowMemo.Checked = false;
			btnShowMemo.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
			btnShowMemo.Location = new System.Drawing.Point(346, 11);
			btnShowMemo.Name = "btnShowMemo";
			btnShowMemo.Size = new System.Drawing.Size(42, 22);
			btnShowMemo.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
			btnShowMemo.TabIndex = 108;
			btnShowMemo.Texts = null;
			btnShowMemo.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
			btnShowMemo.CheckedChanged += new System.EventHandler(btnShowMemo_CheckedChanged);
			pnlGuide.Controls.Add(lblShowGuide);
			pnlGuide.Controls.Add(btnShowGuide);
			pnlGuide.Dock = System.Windows.Forms.DockStyle.Top;
			pnlGuide.Location = new System.Drawing.Point(0, 90);
			pnlGuide.Name = "pnlGuide";
			pnlGuide.Size = new System.Drawing.Size(406, 45);
			pnlGuide.TabIndex = 107;
			lblShowGuide.AutoSize = true;
			lblShowGuide.BackColor = System.Drawing.Color.Transparent;
			lblShowGuide.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblShowGuide.ForeColor = System.Drawing.Color.Black;
			lblShowGuide.Location = new System.Drawing.Point(12, 11);
			lblShowGuide.Name = "lblShowGuide";
			lblShowGuide.Size = new System.Drawing.Size(136, 24);
			lblShowGuide.TabIndex = 105;
			lblShowGuide.Text = "结账显示导购员";
			btnShowGuide.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnShowGuide.BackColor = System.Drawing.Color.Transparent;
			btnShowGuide.Checked = false;
			btnShowGuide.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
			btnShowGuide.Location = new System.Drawing.Point(346, 12);
			btnShowGuide.Name = "btnShowGuide";
			btnShowGuide.Size = new System.Drawing.Size(42, 22);
			btnShowGuide.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
			btnShowGuide.TabIndex = 106;
			btnShowGuide.Texts = null;
			btnShowGuide.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
			btnShowGuide.CheckedChanged += new System.EventHandler(btnShowGuide_CheckedChanged);
			pnlShowSerialMode.Controls.Add(lblShowSerialMode);
			pnlShowSerialMode.Controls.Add(btnShowDeskNum);
			pnlShowSerialMode.Dock = System.Windows.Forms.DockStyle.Top;
			pnlShowSerialMode.Location = new System.Drawing.Point(0, 45);
			pnlShowSerialMode.Name = "pnlShowSerialMode";
			pnlShowSerialMode.Size = new System.Drawing.Size(406, 45);
			pnlShowSerialMode.TabIndex = 106;
			lblShowSerialMode.AutoSize = true;
			lblShowSerialMode.BackColor = System.Drawing.Color.Transparent;
			lblShowSerialMode.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblShowSerialMode.ForeColor = System.Drawing.Color.Black;
			lblShowSerialMode.Location = new System.Drawing.Point(12, 10);
			lblShowSerialMode.Name = "lblShowSerialMode";
			lblShowSerialMode.Size = new System.Drawing.Size(118, 24);
			lblShowSerialMode.TabIndex = 103;
			lblShowSerialMode.Text = "结账显示序号";
			btnShowDeskNum.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnShowDeskNum.BackColor = System.Drawing.Color.Transparent;
			btnShowDeskNum.Checked = false;
			btnShowDeskNum.FalseColor = System.Drawing.Color.FromArgb(188, 193, 199);
			btnShowDeskNum.Location = new System.Drawing.Point(346, 10);
			btnShowDeskNum.Name = "btnShowDeskNum";
			btnShowDeskNum.Size = new System.Drawing.Size(42, 22);
			btnShowDeskNum.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
			btnShowDeskNum.TabIndex = 104;
			btnShowDeskNum.Texts = null;
			btnShowDeskNum.TrueColor = System.Drawing.Color.FromArgb(0, 192, 188);
			btnShowDeskNum.CheckedChanged += new System.EventHandler(btnShowDeskNum_CheckedChanged);
			pnlSerial.Controls.Add(lblSerial);
			pnlSerial.Controls.Add(cbxSerial);
			pnlSerial.Dock = System.Windows.Forms.DockStyle.Top;
			pnlSerial.Location = new System.Drawing.Point(0, 0);
			pnlSerial.Name = "pnlSerial";
			pnlSerial.Size = new System.Drawing.Size(406, 45);
			pnlSerial.TabIndex = 105;
			lblSerial.AutoSize = true;
			lblSerial.BackColor = System.Drawing.Color.Transparent;
			lblSerial.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblSerial.ForeColor = System.Drawing.Color.Black;
			lblSerial.Location = new System.Drawing.Point(12, 9);
			lblSerial.Name = "lblSerial";
			lblSerial.Size = new System.Drawing.Size(154, 24);
			lblSerial.TabIndex = 102;
			lblSerial.Text = "自定义序号名称：";
			cbxSerial.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			cbxSerial.AutoCompleteCustomSource.AddRange(new string[]
			{
				"是",
				"否"
			});
			cbxSerial.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			cbxSerial.FontSize = belbebex.ui.metro.ComboBoxFontSize.Medium;
			cbxSerial.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
			cbxSerial.FormattingEnabled = true;
			cbxSerial.ItemHeight = 29;
			cbxSerial.Items.AddRange(new object[]
			{
				"序号",
				"桌台",
				"取餐号"
			});
			cbxSerial.Location = new System.Drawing.Point(228, 5);
			cbxSerial.Name = "cbxSerial";
			cbxSerial.Size = new System.Drawing.Size(160, 35);
			cbxSerial.Style = belbebex.ui.metro.MetroColorStyle.Red;
			cbxSerial.TabIndex = 101;
			cbxSerial.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
			cbxSerial.UseCustomBackColor = true;
			cbxSerial.UseCustomForeColor = true;
			cbxSerial.UseSelectable = true;
			cbxSerial.SelectedIndexChanged += new System.EventHandler(metroComboBox_Serial_SelectedIndexChanged);
			pnlTitle.Controls.Add(lblClose);
			pnlTitle.Controls.Add(label1);
			pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			pnlTitle.Location = new System.Drawing.Point(0, 0);
			pnlTitle.Name = "pnlTitle";
			pnlTitle.Size = new System.Drawing.Size(423, 45);
			pnlTitle.TabIndex = 113;
			lblClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			lblClose.AutoSize = true;
			lblClose.BackColor = System.Drawing.Color.Transparent;
			lblClose.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblClose.ForeColor = System.Drawing.Color.Black;
			lblClose.Location = new System.Drawing.Point(381, 5);
			lblClose.Name = "lblClose";
			lblClose.Size = new System.Drawing.Size(32, 31);
			lblClose.TabIndex = 105;
			lblClose.Text = "×";
			lblClose.MouseDown += new System.Windows.Forms.MouseEventHandler(lblClose_MouseDown);
			label1.AutoSize = true;
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label1.ForeColor = System.Drawing.Color.Black;
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(46, 24);
			label1.TabIndex = 104;
			label1.Text = "设置";
			pnlBorder.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			pnlBorder.Controls.Add(pnlSys);
			pnlBorder.Controls.Add(pnlTitle);
			pnlBorder.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			pnlBorder.Location = new System.Drawing.Point(1, 1);
			pnlBorder.Name = "pnlBorder";
			pnlBorder.Size = new System.Drawing.Size(423, 530);
			pnlBorder.TabIndex = 106;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			base.ClientSize = new System.Drawing.Size(425, 532);
			base.Controls.Add(pnlBorder);
			DoubleBuffered = true;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "NewCashSysConfig";
			base.RadiusWidth = 1;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "NewTopButtonView";
			base.Deactivate += new System.EventHandler(NewCashSysConfig_Deactivate);
			base.Load += new System.EventHandler(NewCashSysConfig_Load);
			pnlSys.ResumeLayout(false);
			pnlQicGaiJia.ResumeLayout(false);
			pnlQicGaiJia.PerformLayout();
			pnlQicLiJian.ResumeLayout(false);
			pnlQicLiJian.PerformLayout();
			ctlBaseLiJian.ResumeLayout(false);
			ctlBaseLiJian.PerformLayout();
			pnlQicZheKou.ResumeLayout(false);
			pnlQicZheKou.PerformLayout();
			ctlBaseZheKou.ResumeLayout(false);
			ctlBaseZheKou.PerformLayout();
			pnlOpenPayment.ResumeLayout(false);
			pnlOpenPayment.PerformLayout();
			pnlBillofSettlement.ResumeLayout(false);
			pnlBillofSettlement.PerformLayout();
			pnlSpeechCheckOut.ResumeLayout(false);
			pnlSpeechCheckOut.PerformLayout();
			pnlAutoOpenMoneyBox.ResumeLayout(false);
			pnlAutoOpenMoneyBox.PerformLayout();
			pnlVipCash.ResumeLayout(false);
			pnlVipCash.PerformLayout();
			pnlEatType.ResumeLayout(false);
			pnlEatType.PerformLayout();
			pnlMemo.ResumeLayout(false);
			pnlMemo.PerformLayout();
			pnlGuide.ResumeLayout(false);
			pnlGuide.PerformLayout();
			pnlShowSerialMode.ResumeLayout(false);
			pnlShowSerialMode.PerformLayout();
			pnlSerial.ResumeLayout(false);
			pnlSerial.PerformLayout();
			pnlTitle.ResumeLayout(false);
			pnlTitle.PerformLayout();
			pnlBorder.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
