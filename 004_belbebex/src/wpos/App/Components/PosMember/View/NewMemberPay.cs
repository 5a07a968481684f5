/*
 * A borderless dialog that identifies a store member, shows the member's stored balance and
 * deposit, and on confirmation copies the member into TmpPayInfo and closes with DialogResult.OK.
 * A member can come from the sale's current VipID, an IC card polled by the timer, typed card or
 * phone text, or a code containing "WX", and each is looked up through PosApi. The amount due
 * travels in the form's Tag. SetInit copies Tag into yuanTotolPrice and snapshots TmpPayInfo, so
 * recoveryData can undo a repricing by _paycontroller.recalculate before another member is tried.
 * GoToPay and the Load handler both run NewMemberPayLoad; after that, Enter, the OK button or a
 * card read drive UserPay or GetNo, and Pay checks the trading password and balance before
 * closing. _status marks whether a member is resolved for the current text, and every edit of
 * txtCode resets it.
 */
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View {
	/// <summary>
	/// Tag carries the amount due into the dialog. After the cashier accepts a partial payment, Tag
	/// is overwritten with the usable balance, so the caller reads it back after OK.
	/// </summary>
	public class NewMemberPay : BaseCornerForm {
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(NewMemberPay));

		/// <summary>
		/// The member resolved by the last successful lookup. Pay, btnMemberStock_Click and the
		/// balance code all dereference it.
		/// </summary>
		public belbebex.pos.model.cashierdb.table.PosMember _posMember;
		/// <summary>
		/// 0 until a member has been resolved for the current txtCode text, 1 afterwards.
		/// txtCode_TextChanged sets it back to 0 on any edit.
		/// </summary>
		public int _status;
		/// <summary>
		/// The member's vipstore as a decimal, with the value -999 mapped to 0. The payable part is
		/// _canPay minus deposit.
		/// </summary>
		private decimal _canPay;
		/// <summary>
		/// Any thread in this list that is still alive is aborted when the form closes.
		/// </summary>
		private List<System.Threading.Thread> _threads;

		private PosMemberBC _posMemberBc;
		/// <summary>
		/// Set by Pay after the trading-password step. The payment branch of Pay runs only while it
		/// is true.
		/// </summary>
		private bool ispwd;

		/// <summary>
		/// The owner window for every message box and sub-dialog. GoToPay sets it to the caller's
		/// form, and the Load handler sets it to this form.
		/// </summary>
		private Form _owner;

		private NewPayOutController _paycontroller;

		public HistLsPayDetailEntityInfo TmpPayInfo = new HistLsPayDetailEntityInfo();

		/// <summary>
		/// The trimmed txtCode text captured by GetVipInfo at the moment of the text lookup.
		/// </summary>
		private string code = "";

		/// <summary>
		/// GetVipInfo(true, ...) sets this to false when the member came from the sale's VipID,
		/// which sends Pay through its InvokeAndClose password branch. That branch and every text
		/// change set it back to true.
		/// </summary>
		private bool iscardnoORphone = true;

		/// <summary>
		/// The amount due when SetInit ran. Tag is restored to it on every text change and in
		/// recoveryData, which discards any repriced total.
		/// </summary>
		private decimal yuanTotolPrice;

		/// <summary>
		/// Cleared after the first successful lookup in UserPay. Every later lookup calls
		/// recoveryData first, so pricing applied for the previous member is rolled back.
		/// </summary>
		private bool isFirst = true;

		/// <summary>
		/// The grade's deposit read from the checkVipType response. It becomes 0 when the field is
		/// empty or cannot be converted to decimal.
		/// </summary>
		private decimal deposit;

		/// <summary>
		/// recoveryData writes _oldlabWF back into this form's unpaid-amount label.
		/// </summary>
		private FrmNewPayMeony _frmPayOutNew;

		private string _oldlabWF;

		/// <summary>
		/// The product list as it was before this dialog opened. recoveryData rebuilds
		/// CurrRetailProdInfo from it.
		/// </summary>
		private List<RetailProdInfo> oldcurrRetailProdInfo = new List<RetailProdInfo>();

		/// <summary>
		/// The snapshot of TmpPayInfo taken in SetInit. recoveryData restores from it.
		/// </summary>
		private HistLsPayDetailEntityInfo oldtmpPayInfo = new HistLsPayDetailEntityInfo();

		/// <summary>
		/// Passed unchanged to _paycontroller.recalculate together with _isPayment.
		/// </summary>
		private bool isJieZhangForm;

		private bool _isPayment;

		/// <summary>
		/// Set to false when the member record's status is not "0". UserPay then refuses the member
		/// even though the lookup returned true.
		/// </summary>
		private bool iscanuse = true;
		/// <summary>
		/// 是否为快捷支付的方式
		/// </summary>
		private bool _isExpressPaymen;

		private SampleInputDialogTheme themeInfo;

		/// <summary>
		/// The candidate members returned by a text search. It is rebuilt on each text lookup and
		/// passed to the selection dialog when more than one matches.
		/// </summary>
		private List<Vipinformation> _listVipInformation;

		private System.ComponentModel.IContainer components;
		private MetroPanel metroPanel1;
		private System.Windows.Forms.Timer timer1;
		private NewBackGroundPanel newBackGroundPanel1;
		public MetroLabel lbltitile;
		private MoveFormLabel moveFormLabel1;
		private MetroLabel metroLabel4;
		private BtnEx btnMemberStock;
		private MetroLabel lblCanUseMoney;
		private MetroLabel lblTel;
		private MetroLabel lblName;
		private PictureBox pictureBox1;
		private MetroLabel metroLabel3;
		private MetroLabel metroLabel2;
		private MetroLabel metroLabel1;
		private MetroLabel metroLabel5;
		private MetroLabel lblCardNo;
		private MetroLabel metroLabel6;
		private MetroLabel lblYuE;
		private MetroLabel metroLabel9;
		private MetroLabel metroLabel7;
		private KeyBoardWidget keyBoardWidget1;
		protected Panel pnlBottom;
		protected BtnEx btnOK;
		protected BtnEx btnCancel;
		private BtnEx btnKeyboard;
		private Panel pnlKeyBoard;
		private KeyBoardAll keyBoardAll1;
		private RadiusTextBoxEx txtCode;
		private Panel pnlinfo;
		private MetroLabel lblYJTip;
		private PictureBox picYJTip;

		/// <summary>
		/// Only wires controls and stores collaborators; no member data is loaded here. Tag must be
		/// set before GoToPay or Show, because SetInit reads it later.
		/// </summary>
		public NewMemberPay(NewPayOutController paycontroller, FrmNewPayMeony _frmPayOutNew, string oldlabWF, List<RetailProdInfo> _oldcurrRetailProdInfo, bool isExpressPaymen, bool isJieZhangForm = false, bool isPayment = false) {
			InitializeComponent();
			//检查线程
			CheckForIllegalCrossThreadCalls = true;
			//设置双缓存
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			// The title label drags the borderless form by reporting new locations.
			moveFormLabel1.MoveLoactionEvent += (x) => { Location = x; };

			_threads = new List<System.Threading.Thread>();

			btnCancel.BtnClick += btnCancel_BtnClick;
			btnOK.BtnClick += btnOK_Click;
			_isExpressPaymen = isExpressPaymen;
			_paycontroller = paycontroller;
			this._frmPayOutNew = _frmPayOutNew;
			_oldlabWF = oldlabWF;
			oldcurrRetailProdInfo = _oldcurrRetailProdInfo;
			BackColor = Color.FromArgb(35, 41, 57);
			themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
			// The log checks IsHandleCreated first, because reading Handle would otherwise create
			// the window handle as a side effect.
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
			this.isJieZhangForm = isJieZhangForm;
			// Applies the stored keyboard preference. FoldUpKeyBoard also writes the value back
			// into the same option.
			FoldUpKeyBoard(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
			_isPayment = isPayment;
		}
		/// <summary>
		/// 初始化数据
		/// </summary>
		private void SetInit() {
			try {
				_status = 0;
				yuanTotolPrice = Convert.ToDecimal(Tag);
				// This snapshot must be taken before any lookup changes TmpPayInfo, otherwise
				// recoveryData would restore an already modified record.
				oldtmpPayInfo = JsonUtil.CopyToT<HistLsPayDetailEntityInfo>(TmpPayInfo, new HistLsPayDetailEntityInfo());
				// With SearchMemberOnlyScan set, the text box is read-only and members can arrive
				// only through card reads or programmatic text.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SearchMemberOnlyScan) {
					metroLabel1.Text = "仅支持刷卡录入会员";
					txtCode.ReadOnly = true;
				}
				else {
					metroLabel1.Text = "请刷卡确认或扫描微信动态密码";
					txtCode.ReadOnly = false;
				}
				// Selects the first installed input language whose layout name contains "美式键盘". If
				// none matches, the current language stays as it is.
				foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages) {
					if (lang != null && lang.LayoutName != null && lang.LayoutName.Contains("美式键盘")) {
						InputLanguage.CurrentInputLanguage = lang;
						break;
					}
				}
			}
			catch (Exception ex) {
				_log.Error(ex);
			}
		}

		#region 窗体样式
		/// <summary>
		/// themeInfo is replaced here with the theme for this form instance. ResizeForm runs only
		/// for non-default themes.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
			SetTheme();
			if (themeInfo != null && !themeInfo.IsDefaultTheme) {
				ResizeForm();
			}
			base.OnLoad(e);
		}
		#endregion

		/// <summary>
		/// 定时器，会一直刷卡
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer1_Tick(object sender, EventArgs e) {
			GetNo();
		}
		/// <summary>
		/// 线程处理刷卡
		/// </summary>
		private void GetNo() {
			if (string.IsNullOrEmpty(txtCode.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard) {
				this.InvokeAndClose((System.Threading.ThreadStart)(() => {
					timer1.Enabled = false;
				}));
				CardFactory cardFactory = new CardFactory();
				ICard ic = cardFactory.GetInstance("Urf_R330");
				string cardno = "";
				// The reader settings (custom config, sector, piece, card length) all come from
				// the POS options. cardno receives the card number, or a status text on failure.
				if (ic.ReadCard("", ref cardno, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength)) {
					this.InvokeAndClose((System.Threading.ThreadStart)(() => {
						// Assigning the text fires txtCode_TextChanged, which clears the labels
						// and resets _status before the checks below run.
						txtCode.Text = cardno;
						decimal fkje = Convert.ToDecimal(Tag);
						// With an amount due of zero or less, the card number is shown but no
						// lookup is made.
						if (fkje > 0) {
							if (_status == 0) {
								if (!string.IsNullOrEmpty(txtCode.Text) && GetVipInfo()) {
									try {
										JObject jo1 = JsonUtil.JsonToJObject(PosApi.checkVipType(_posMember.gradeid));
										if ("0".Equals(((string)jo1["success"]))) {
											JObject obj = (jo1["object"] != null && jo1["object"].ToString() != "") ? (JObject)jo1["object"] : null;
											if (obj != null) {
												try {
													deposit = (obj["deposit"] != null && obj["deposit"].ToString() != "") ? (decimal)(obj["deposit"]) : (decimal)0;
												}
												catch {
													deposit = 0;
												}
											}
										}
										// A vipstore of -999 is treated as an empty balance. Any
										// exception in this block also leaves _canPay at 0.
										_canPay = Convert.ToDecimal(_posMember.vipstore);
										if (_canPay == -999) {
											_canPay = 0;
										}
										this.InvokeAndClose((System.Threading.ThreadStart)(() => {
											lblTel.Text = PosFuncPub.GetVipEncryptPhone(_posMember.phone1);
											lblName.Text = _posMember.vipname;
											lblCardNo.Text = _posMember.vipcode;
											metroLabel3.Visible = true;
										}));
										// The sale is repriced for the member only when no payment
										// has been recorded yet (TotalPay not above 0).
										if (!(CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0)) {
											_paycontroller.recalculate(this.TmpPayInfo, this, isJieZhangForm, _isPayment);
										}
									}
									catch {
										_canPay = 0;
									}
									decimal fkje1 = Convert.ToDecimal(Tag);
									this.SetBalanceShowInfo(_canPay, deposit, fkje1);

									_status = 1;
								}
							}
							else {
								// Shortfall case. For example, with _canPay 80, deposit 20 and
								// fkje 100, the usable 60 is below 100. Express payment only
								// informs the cashier. Otherwise the cashier may accept, which
								// sets Tag to 60 and DialogResult to OK; on a modal form this
								// closes the dialog.
								if ((_canPay - deposit) < fkje) {
									FrmNewConfirmDialog frmcdialog = new FrmNewConfirmDialog(true, true);
									string msg = "";
									DialogResult result;
									if (_isExpressPaymen) {
										msg = "卡中余额不足,快捷支付不可使用，应支付" + fkje + "元，卡中余额可支付" + (_canPay - deposit) + "元,";
										frmcdialog.SetInit(msg, false);
										result = frmcdialog.ShowDialog(_owner);
									}
									else {
										lblYuE.Text = deposit.ToString("0.00") + "元";
										msg = "卡中余额不足，应支付" + fkje + "元，卡中余额可支付" + (_canPay - deposit) + "元，押金" + deposit + "元，是否使用卡中余额支付该账单部分金额？";
										frmcdialog.SetInit(msg, "提示", "确定", "取消", true, false);
										result = frmcdialog.ShowDialog(_owner);
										if (DialogResult.OK == result) {
											if (TmpPayInfo != null) {
												TmpPayInfo.VipID = _posMember.id;
												TmpPayInfo.vipCode = _posMember.vipcode;
												TmpPayInfo.VipName = _posMember.vipname;
												TmpPayInfo.vipTel = _posMember.phone1;
												TmpPayInfo.OldBalance = 0 + deposit;
												if (!string.IsNullOrEmpty(code)) {
													TmpPayInfo.vipCardNo = "WX";
												}
												else {
													TmpPayInfo.vipCardNo = code;
												}
											}
											this.Tag = _canPay - deposit;
											DialogResult = DialogResult.OK;
										}
									}
								}
							}
						}
					}));
				}
				else {
					// The read failed. The box is cleared and polling is re-armed at 500 ms. The
					// reader's text "未检测到设备" is echoed as a hint to reopen the window.
					this.InvokeAndClose((System.Threading.ThreadStart)(() => {
						txtCode.Text = null;
						if (string.IsNullOrEmpty(txtCode.Text.Trim())) {
							timer1.Enabled = true;
							timer1.Interval = 500;
						}
						if (cardno == "未检测到设备") {
							txtCode.Text = "请关闭重启该窗口";
							timer1.Enabled = false;
						}
					}));
				}
				// Re-enables polling after every read attempt, on success and on failure alike.
				this.InvokeAndClose((System.Threading.ThreadStart)(() => {
					timer1.Enabled = true;
				}));
			}
		}
		/// <summary>
		/// 查询会员信息
		/// </summary>
		/// <param name="ifid">是否接收外部传入会员号</param>
		/// <param name="vipId"></param>
		/// <returns></returns>
		private bool GetVipInfo(bool ifid = false, long vipId = 0) {

			// Lookup by member id for a member already attached to the sale. A member who already
			// has a paid "HYQB" line in this sale's payment details is rejected, and so is a
			// record whose status is not 0.
			if (ifid) { //直接根据Id查询会员信息
				_posMemberBc = new PosMemberBC();
				PosMemberUtil memberUtil = _posMemberBc.GetPosMembersByVipIdText(vipId.ToString());
				if (memberUtil.posMember != null) {

					foreach (var item in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1)) {
						if (memberUtil.posMember.id.ToString() == item.VipID.ToString() && item.PayType.Contains("HYQB")) {
							string msg = "本次消费该会员已支付过一次，请使用现金支付或更换会员卡";
							FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
							FrmConfirmDialog.SetInit(msg, false);
							FrmConfirmDialog.ShowDialog(_owner);
							txtCode.Text = "";
							return false;
						}
					}
					iscardnoORphone = false;
					_posMember = memberUtil.posMember;
					if (_posMember != null && _posMember.status != 0) {
						string msg = "该会员卡已停用！请启用后重新操作！";
						txtCode.Text = "";
						iscanuse = false;
						FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
						FrmConfirmDialog.SetInit(msg, false);
						FrmConfirmDialog.ShowDialog(_owner);
						return false;
					}
					return true;
				}
				return false;
			}
			// Text path. The payer id starts as the sale's member, and the operator must pass the
			// GetSecretKey authorisation before any query is sent.
			CurrUserLogin.CurrSaleTradeInfo.PayVipId = CurrUserLogin.CurrSaleTradeInfo.VipID;
			bool GetAuthFlage = CurrUserLogin.CurrentUserRight.GetSecretKey(false, this);
			if (!GetAuthFlage) {
				string msg = "请先获得授权后再操作！";
				FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
				FrmConfirmDialog.SetInit(msg, false);
				FrmConfirmDialog.ShowDialog(_owner);
				return false;
			}
			_log.Info("查询内容：" + txtCode.Text);
			if (!string.IsNullOrEmpty(txtCode.Text)) {
				iscanuse = true;
				string retValue = "";
				code = txtCode.Text.Trim();
				bool isWechat = false;
				string vipid = "";
				string cardNos = "";
				string phone = string.Empty;
				string vipName = string.Empty;
				// Codes containing "WX" must be at least 19 characters long. cardNos is everything
				// after the first 8 characters, so a 20-character code yields a 12-character
				// cardNos.
				if (code.ToUpper().Contains("WX")) {
					if (code.Length < 19) {
						string msg = "当前录入码长度不正确，请重新录入！";
						FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
						FrmConfirmDialog.SetInit(msg, false);
						FrmConfirmDialog.ShowDialog(_owner);
						txtCode.Focus();
						txtCode.SelectAll();
						return false;
					}
					cardNos = code.Substring(8, code.Trim().Length - 8);
					try { retValue = PosApi.CkeckVipCode(cardNos, code); }
					catch {
						return false;
					}
					JObject check = JsonUtil.JsonToJObject(retValue);
					// The verification reply may spell the result key as "Result" or "result", so
					// both are accepted.
					if (!"SUCCESS".Equals((string)check["Result"]) && !"SUCCESS".Equals((string)check["result"])) {
						FrmHelper.ShowOkDialog(_owner, "未查询到会员信息");
						return false;
					}
					if (code.ToUpper().Contains("WX")) {
					JObject Temp = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(cardNos));
					// A record with status other than "0" still returns true here, with iscanuse
					// cleared so UserPay refuses it. TmpPayInfo is not filled on this path.
					if ("SUCCESS".Equals((string)Temp["result"])) {
						JObject data = (JObject)Temp["data"];
						if (!((string)Temp["data"]["status"]).Equals("0")) {
							iscanuse = false;
						}
						_posMember = DowloadBaseData.JsonToPosMember(data);
						// Clearing and then setting the text fires txtCode_TextChanged twice,
						// which resets _status and the labels before the caller continues.
						txtCode.Text = ""; //SearchMemberOnlyScan控制下
						txtCode.Text = cardNos;
						txtCode.Focus();
						txtCode.SelectAll();
						return true;
					}
					else {
						// The error text is taken from "message", or from "Message" when the first
						// is empty.
						string msg = (string)Temp["message"];
						if (string.IsNullOrEmpty(msg)) {
							string msg1 = (string)Temp["Message"];
							FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
							FrmConfirmDialog.SetInit(msg1, false);
							FrmConfirmDialog.ShowDialog(_owner);
						}
						else {
							string msg1 = msg;
							FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
							FrmConfirmDialog.SetInit(msg1, false);
							FrmConfirmDialog.ShowDialog(_owner);
						}
						txtCode.Focus();
						txtCode.SelectAll();
						return false;
					}
					}
				}
				else {
					// Any other text is searched as free text. The reply carries "isSuccess" plus
					// data.rows and data.total.
					retValue = PosApi.QryVipByText(txtCode.Text.Trim(), "0", "1", "20");
				}
				_listVipInformation = new List<Vipinformation>();
				JObject jo = JsonUtil.JsonToJObject(retValue);
				if ("True".Equals((string)jo["isSuccess"])) {
					if (!isWechat) {
						JArray rows = (JArray)jo["data"]["rows"];
						int total = jo["data"]["total"].Obj2Int(0);
						// Each row is parsed into a Vipinformation. A single row that fails to
						// parse aborts the whole lookup.
						if (total > 0 && rows.Count > 0) {
							for (int i = 0; i < rows.Count; i++) {
								JObject obj = (JObject)rows[i];
								Vipinformation jObject = new Vipinformation();
								try {
									jObject = JsonUtil.JsonToObject<Vipinformation>(obj.ToString());
									_listVipInformation.Add(jObject);
								}
								catch (Exception ex) {
									_log.Error(obj["id"]?.ToString() + "json解析失败", ex);
									return false;
								}
							}
						}
						else {
							FrmHelper.ShowOkDialog(_owner, "未查询到会员信息");
							txtCode.Focus();
							txtCode.SelectAll();
							return false;
						}
						// Exactly one hit is taken directly. Several hits open
						// FrmNewMemberSelection, which returns the chosen id in its Tag;
						// cancelling it returns false.
						if (total == 1 && _listVipInformation.Count == 1) {
							vipid = _listVipInformation[0].id;
							phone = _listVipInformation[0].phone;
							vipName = _listVipInformation[0].vipName;
						}
						else if (_listVipInformation.Count > 1) {
							using (FrmNewMemberSelection FrmVipSelection = new FrmNewMemberSelection(_listVipInformation)) {
								if (FrmVipSelection.ShowDialog(_owner) == DialogResult.OK) {
									vipid = FrmVipSelection.Tag.ToString();
									var vipInformation = _listVipInformation.Where(x => x.id == vipid).FirstOrDefault();
									if (vipInformation == null) {
										return false;
									}
									phone = vipInformation.phone;
									vipName = vipInformation.vipName;
								}
								else {
									txtCode.Focus();
									txtCode.SelectAll();
									return false;
								}
							}
						}
						else {
							FrmHelper.ShowOkDialog(_owner, "未查询到会员信息");
							txtCode.Focus();
							txtCode.SelectAll();
							return false;
						}
						// These values are written before the duplicate-payment and status checks
						// below, so they keep the chosen candidate even when the method later
						// returns false.
						TmpPayInfo.VipID = Convert.ToInt64(vipid);
						CurrUserLogin.CurrSaleTradeInfo.PayVipId = TmpPayInfo.VipID;
						TmpPayInfo.vipCardNo = code;
						TmpPayInfo.vipTel = phone;
						TmpPayInfo.VipName = vipName;
					}
					else {
						TmpPayInfo.vipCardNo = "WX";
					}
					if (string.IsNullOrEmpty(vipid)) {
						return false;
					}
					// A member may pay from the wallet ("HYQB") only once per sale. Any paid
					// detail line with this member's id and that pay type rejects the lookup.
					foreach (var item in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1)) {
						if (vipid == item.VipID.ToString() && item.PayType.Contains("HYQB")) {
							string msg = "本次消费该会员已支付过一次，请使用现金支付或更换会员卡";
							FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
							FrmConfirmDialog.SetInit(msg, false);
							FrmConfirmDialog.ShowDialog(_owner);
							txtCode.Text = "";
							return false;
						}
					}
					// Fetches the full record by id. It supplies _posMember, the grade and the
					// labels, and a status other than 0 stops the payment.
					JObject jo1 = JsonUtil.JsonToJObject(PosApi.QryVipById(vipid));
					if ("SUCCESS".Equals((string)jo1["result"])) {
						PosMemberUtil pmu = new PosMemberUtil();
						if (!((string)jo1["data"]["status"]).Equals("0")) {
							iscanuse = false;
						}
						JObject data = (JObject)jo1["data"];
						_posMember = DowloadBaseData.JsonToPosMember(data);
						pmu.posMember = _posMember;
						pmu.posMemberGrade = DowloadBaseData.JsonToMemberType(data);
						if (_posMember != null && _posMember.status != 0) {
							string msg = "该会员卡已停用！请启用后重新操作！";
							txtCode.Text = "";
							iscanuse = false;
							FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
							FrmConfirmDialog.SetInit(msg, false);
							FrmConfirmDialog.ShowDialog(_owner);
							FrmConfirmDialog.Dispose();
							txtCode.Focus();
							txtCode.SelectAll();
							return false;
						}
						// Comma-separated label names are joined with "、". For example, "a,b"
						// becomes "a、b".
						string[] lables = data["labelName"].ToString().Split(',');
						string lbStr = "";
						foreach (string item in lables) {
							if (string.IsNullOrEmpty(lbStr)) {
								lbStr = item;
							}
							else {
								lbStr = lbStr + "、" + item;
							}
						}
						pmu.posMemberLable = lbStr;
						// Writing the code back fires txtCode_TextChanged, so the caller must fill
						// the balance labels after this method returns.
						txtCode.Text = ""; //SearchMemberOnlyScan控制下
						txtCode.Text = code;
						txtCode.Focus();
						txtCode.SelectAll();
						return true;
					}
					else {
						// Shows the "message" field of the by-id reply, or "失败原因不明" when it is
						// empty. The method then falls through to return false.
						string msg = (string)jo1["message"];
						string msg1 = (string)jo["Message"];
						if (string.IsNullOrEmpty(msg)) {
							msg = "失败原因不明";
						}
						FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true);
						frm.SetInit("未查询到会员信息，请重试！失败原因：" + msg, false);
						frm.ShowDialog(_owner);
						frm.Dispose();
						txtCode.Focus();
						txtCode.SelectAll();
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The return value is whatever the synchronous flow left in DialogResult. It stays Cancel
		/// unless a preloaded member was found and Pay accepted.
		/// </summary>
		public DialogResult GoToPay(Form owner) {
			_owner = owner;
			NewMemberPayLoad();
			DialogResult = DialogResult.Cancel;
			//如果是小程序会员码，直接调用查询逻辑
			if (!string.IsNullOrEmpty(txtCode.Text)) {
				// txtCode holds the preloaded member's name and the balance label is filled, so
				// UserPay sets _status to 1 and goes straight to Pay.
				txtCode_KeyDown(null, new KeyEventArgs(Keys.Enter));
			}
			return DialogResult;
		}

		/// <summary>
		/// The timer and the preload both run only after GetSecretKey authorises the operator.
		/// Without authorisation the form stays empty and no card polling starts.
		/// </summary>
		private void NewMemberPayLoad() {
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
			this.ActiveControl = txtCode;
			SetInit();
			bool GetAuthFlage = CurrUserLogin.CurrentUserRight.GetSecretKey(false, this);
			if (GetAuthFlage) {
				timer1.Enabled = true;
				long vipId = 0;
				string vipName = string.Empty;
				if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0) {
					vipId = CurrUserLogin.CurrSaleTradeInfo.VipID;
					vipName = CurrUserLogin.CurrSaleTradeInfo.VipName;
				}
				if (vipId != 0) {
					// Setting the name fires txtCode_TextChanged, which clears the labels. They
					// are refilled below when GetVipInfo(true, ...) succeeds.
					txtCode.Text = vipName;
					if (GetVipInfo(true, vipId)) {
						try {
							JObject jo1 = JsonUtil.JsonToJObject(PosApi.checkVipType(_posMember.gradeid));
							if ("0".Equals(((string)jo1["success"]))) {
								JObject obj = (jo1["object"] != null && jo1["object"].ToString() != "") ? (JObject)jo1["object"] : null;
								if (obj != null) {
									try {
										deposit = (obj["deposit"] != null && obj["deposit"].ToString() != "") ? (decimal)(obj["deposit"]) : 0;
									}
									catch {
										deposit = 0;
									}
								}
							}
							_canPay = Convert.ToDecimal(_posMember.vipstore);
							if (_canPay == -999) {
								_canPay = 0;
							}
							lblTel.Text = PosFuncPub.GetVipEncryptPhone(_posMember.phone1);
							lblName.Text = _posMember.vipname;
							lblCardNo.Text = _posMember.vipcode;
						}
						catch {
							_canPay = 0;
						}
						decimal fkje = Convert.ToDecimal(Tag);
						//押金
						this.SetBalanceShowInfo(_canPay, deposit, fkje);
					}
					else {
						txtCode.Text = "";
					}
				}
			}
		}
		private void NewMemberPay_Load(object sender, EventArgs e) {
			// Dialogs opened while loading use this form as their owner.
			_owner = this;
			NewMemberPayLoad();
		}
		/// <summary>
		/// Replaces the text with PosFuncPub.GetFirstLetters output only when that output is at
		/// least 19 characters long and starts with "wx" in any case. The cursor is then moved to
		/// the end.
		/// </summary>
		private void CheckTxtFirstLetters() {
			string firstLetter = PosFuncPub.GetFirstLetters(txtCode.Text);
			if (!string.IsNullOrEmpty(firstLetter) && firstLetter.Length >= 19 && firstLetter.Substring(0, 2).ToLower() == "wx") {
				txtCode.Text = firstLetter;
				txtCode.SelectionStart = txtCode.Text.Length;
			}
		}
		/// <summary>
		/// 回车事件，检查动态码
		/// </summary>
		private void UserPay() {
			// Shared by Enter and the OK button. Once a member is shown (non-empty text and
			// balance label), it goes straight to Pay. Otherwise it looks the member up, prices
			// and displays the balance, and then calls Pay immediately unless the CZPayConfirm
			// option asks for a second confirmation press.
			decimal fkje = Convert.ToDecimal(Tag);
			if (fkje > 0) {
				if (!string.IsNullOrEmpty(txtCode.Text) && !string.IsNullOrEmpty(lblCanUseMoney.Text)) {
					_status = 1;
					CheckTxtFirstLetters();
				}
				if (_status == 0) {
					CheckTxtFirstLetters();
					// A lookup runs only while the balance label is empty. GetVipInfo is evaluated
					// last, so it is skipped when either text check fails.
					bool found = !string.IsNullOrEmpty(txtCode.Text) && string.IsNullOrEmpty(lblCanUseMoney.Text) && GetVipInfo();
					if (found) {
						if (!iscanuse) {
							string msg = "该会员号不可用！";
							FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
							FrmConfirmDialog.SetInit(msg, false);
							FrmConfirmDialog.ShowDialog(_owner);
							FrmConfirmDialog.Dispose();
							return;
						}
						// Rolls back the pricing of the previous member before applying the new
						// one.
						if (!isFirst) {
							recoveryData();
						}
						isFirst = false;
						try {
							JObject jo1 = JsonUtil.JsonToJObject(PosApi.checkVipType(_posMember.gradeid));
							if ("0".Equals(((string)jo1["success"]))) {
								JObject obj = (jo1["object"] != null && jo1["object"].ToString() != "") ? (JObject)jo1["object"] : null;
								if (obj != null) {
									try {
										deposit = (obj["deposit"] != null && obj["deposit"].ToString() != "") ? (decimal)(obj["deposit"]) : 0;
									}
									catch {
										deposit = 0;
									}
								}
							}
							_canPay = Convert.ToDecimal(_posMember.vipstore);
							if (_canPay == -999) {
								_canPay = 0;
							}
							this.InvokeAndClose((System.Threading.ThreadStart)(() => {
								lblTel.Text = PosFuncPub.GetVipEncryptPhone(_posMember.phone1);
								lblName.Text = _posMember.vipname;
								lblCardNo.Text = _posMember.vipcode;
							}));
						}
						catch {
							_canPay = 0;
						}
						_status = 1;
						// The member is copied into TmpPayInfo only when the record has a positive
						// id.
						if (TmpPayInfo != null && _posMember.id > 0) {
							TmpPayInfo.VipID = _posMember.id;
							TmpPayInfo.vipCode = _posMember.vipcode;
							TmpPayInfo.VipName = _posMember.vipname;
							TmpPayInfo.vipTel = _posMember.phone1;
							
							if (!string.IsNullOrEmpty(code)) {
								TmpPayInfo.vipCardNo = "WX";
							}
							else {
								TmpPayInfo.vipCardNo = code;
							}
						}



						if (!(CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0)) {
							_paycontroller.recalculate(TmpPayInfo, this, isJieZhangForm, _isPayment);
						}
						decimal fkje1 = Convert.ToDecimal(Tag);
						//押金
						this.SetBalanceShowInfo(_canPay, deposit, fkje1);
					}
					// With CZPayConfirm set, the first press only displays the balance. The next
					// press finds the label filled and reaches Pay through the branch above.
					if (found && _posMember != null && _posMember.id > 0 && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.CZPayConfirm) {
						Pay(fkje);
					}
				}
				else {
					Pay(fkje);
				}
			}
			else {
				// An amount due of 0 or less is refused and the result is set to Cancel.
				string msg = "支付金额为0不能支付！";
				FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
				FrmConfirmDialog.SetInit(msg, false);
				FrmConfirmDialog.ShowDialog(_owner);
				FrmConfirmDialog.Dispose();
				DialogResult = DialogResult.Cancel;
			}
		}

		private void txtCode_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				UserPay();
			}
		}
		/// <summary>
		/// 是否为折叠键盘
		/// </summary>
		/// <param name="isExpand">展开</param>
		private void FoldUpKeyBoard(bool isExpand) {
			if (isExpand) {
				Height = 748;
				pnlKeyBoard.Visible = true;
				keyBoardAll1.Visible = true;
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = true;
			}
			else {
				keyBoardAll1.Visible = false;
				pnlKeyBoard.Visible = false;
				Height = 508;
				CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = false;
			}
		}
		private void keyBoardAll1_FoldUpClick(object sender, EventArgs e) {
			FoldUpKeyBoard(!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
			// After a resize, the window region is rebuilt for the new size and the form is
			// recentred. For example, with a 1040-pixel working area and a height of 748, the top
			// edge is at (1040 - 748) / 2 = 146.
			Rectangle rect = new Rectangle(0, 0,
			 this.Width, this.Height);
			GraphicsPath path = GetRoundedRectPath(rect, 10);
			this.Region = new Region(path);
			Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - Width) / 2,
				(Screen.PrimaryScreen.WorkingArea.Height - Height) / 2);
		}
		/// <summary>
		/// 获取圆角矩形路径
		/// </summary>
		/// <param name="rect">指定矩形对象</param>
		/// <param name="radius">圆角大小</param>
		/// <returns></returns>
		private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius) {
			// The radius argument is used as the arc box size, so passing 10 gives corners of a
			// 10-pixel box. The themes "BlackTheme" and "DefaultTheme" get a plain rectangle
			// instead of rounded corners.
			int diameter = radius;
			Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
			GraphicsPath path = new GraphicsPath();
			if (themeInfo != null) {
				if (themeInfo.ThemeColor == "BlackTheme" || themeInfo.ThemeColor == "DefaultTheme") {
					path.AddRectangle(rect);
					return path;
				}
			}
			// Corners are added clockwise from top-left, and CloseFigure joins the last arc back
			// to the first.
			path.AddArc(arcRect, 180, 90); //左上角圆角
			arcRect.X = rect.Right - diameter; //右上角圆角
			path.AddArc(arcRect, 270, 90);
			arcRect.Y = rect.Bottom - diameter; //右下角圆角
			path.AddArc(arcRect, 0, 90);
			arcRect.X = rect.Left; //左下角圆角
			path.AddArc(arcRect, 90, 90);
			path.CloseFigure();
			return path;
		}

		/// <summary>
		/// Runs in three steps: an early stop when nothing is usable, a trading-password check
		/// against a fresh record, and then either full payment or a partial-payment prompt. Every
		/// successful path closes the form.
		/// </summary>
		private void Pay(decimal payInfo) {
			if (lblYuE.Text == "余额不足以支付") {
				// Usable balance, clamped at 0. For example, a balance of 30 with a deposit of 50
				// gives -20, clamped to 0, and the cashier is told to recharge.
				decimal bc = _canPay - deposit;
				if (bc < 0) {
					bc = 0;
				}
				if (bc == 0) {
					string msg = string.Format("卡内余额{0}元，包含押金{1}元，可用余额{2}元，请充值", _canPay.ToString("0.00"), deposit.ToString("0.00"), bc.ToString("0.00"));
					using (FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true)) {
						FrmConfirmDialog.SetInit(msg, false);
						FrmConfirmDialog.ShowDialog(_owner);
						FrmConfirmDialog.Dispose();
					}

					return;
				}
			}

			// The member's trading password is read fresh by id. A blank password passes without a
			// prompt; otherwise FrmNewMemberSetPwd must return OK.
			if (!iscardnoORphone) {
				this.InvokeAndClose((System.Threading.ThreadStart)(() => {
					JObject jo = JsonUtil.JsonToJObject(PosApi.QryVipById(_posMember.id.ToString()));
					if ("SUCCESS".Equals((string)jo["result"])) {
						JObject mem = (JObject)jo["data"];
						if (mem != null) {
							string passwordForTrading = (string)mem["passwordForTrading"];
							if (string.IsNullOrWhiteSpace(passwordForTrading)) {
								ispwd = true;
								iscardnoORphone = true;
							}
							else {
								using (FrmNewMemberSetPwd FrmPassWord = new FrmNewMemberSetPwd(true, passwordForTrading, false)) {
									if (FrmPassWord.ShowDialog(_owner) == DialogResult.OK) {
										ispwd = true;
										iscardnoORphone = true;
									}
									else {
										CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
										ispwd = false;
										TmpPayInfo.VipID = _posMember.id;
										TmpPayInfo.vipCode = _posMember.vipcode;
										TmpPayInfo.VipName = _posMember.vipname;
										TmpPayInfo.vipTel = _posMember.phone1;
										TmpPayInfo.OldBalance = 0 + deposit;
										if (!string.IsNullOrEmpty(code)) {
											TmpPayInfo.vipCardNo = "WX";
										}
										else {
											TmpPayInfo.vipCardNo = code;
										}
									}
								}
							}
						}
					}
					else {

						FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
						FrmConfirmDialog.SetInit("请查询会员信息失败。" + jo["Message"]?.ToString(), false);
						FrmConfirmDialog.ShowDialog(_owner);
						FrmConfirmDialog.Dispose();
					}
				}));
			}
			else {
				JObject jo = JsonUtil.JsonToJObject(PosApi.QryVipById(_posMember.id.ToString()));
				if ("SUCCESS".Equals((string)jo["result"])) {
					string passwordForTrading = (string)jo["data"]["passwordForTrading"];
					// On this path, the literal text "null" also counts as no password.
					if (string.IsNullOrWhiteSpace(passwordForTrading) || passwordForTrading == "null") {
						ispwd = true;
					}
					else {
						using (FrmNewMemberSetPwd FrmPassWord = new FrmNewMemberSetPwd(true, passwordForTrading, false)) {
							if (FrmPassWord.ShowDialog(_owner) == DialogResult.OK) {
								ispwd = true;
							}
							else {
								ispwd = false;
							}
						}

					}
				}
			}
			if (ispwd) {
				// Shortfall. A zero balance is refused outright. Express payment and self-weighing
				// tills only inform the cashier. Otherwise the cashier may accept a partial
				// payment, which puts the usable amount in Tag and closes with OK.
				if ((_canPay - deposit) < payInfo) {
					FrmNewConfirmDialog frmcdialog = new FrmNewConfirmDialog(true, true);
					string msg = "";
					DialogResult result;
					if (_canPay == 0) {
						string msgNo = "卡中可用金额为0不能支付,请先储值！";
						FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
						FrmConfirmDialog.SetInit(msgNo, false);
						FrmConfirmDialog.ShowDialog(_owner);
						FrmConfirmDialog.Dispose();
						return;
					}
					if (_isExpressPaymen || CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash) {// 如果是自助收退款走该分支
						msg = "卡中余额不足,快捷支付不可使用，应支付" + payInfo + "元，卡中余额可支付" + (_canPay - deposit) + "元,";
						frmcdialog.SetInit(msg, false);
						result = frmcdialog.ShowDialog(_owner);
						frmcdialog.Dispose();
						return;
					}
					else {
						msg = "卡中余额不足，应支付" + payInfo + "元，卡中余额可支付" + (_canPay - deposit) + "元，押金" + deposit + "元，是否使用卡中余额支付该账单部分金额？";
						frmcdialog.SetInit(msg, "提示", "确定", "取消", true, false);
						result = frmcdialog.ShowDialog(_owner);
						frmcdialog.Dispose();
					}
					if (DialogResult.OK == result) {
						if (TmpPayInfo != null) {
							TmpPayInfo.VipID = _posMember.id;
							TmpPayInfo.vipCode = _posMember.vipcode;
							TmpPayInfo.VipName = _posMember.vipname;
							TmpPayInfo.vipTel = _posMember.phone1;
							TmpPayInfo.OldBalance = 0 + deposit;
							if (!string.IsNullOrEmpty(code)) {
								TmpPayInfo.vipCardNo = "WX";
							}
							else {
								TmpPayInfo.vipCardNo = code;
							}
						}
						this.Tag = _canPay - deposit;
						DialogResult = DialogResult.OK;
						Close();
					}
					else {
						DialogResult = DialogResult.Cancel;
						Close();
					}

				}
				else {
					if (TmpPayInfo != null) {
						// The sale's mobile phone is taken from this member only when the sale had
						// no member before.
						if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0) {
							CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
						}
						TmpPayInfo.VipID = _posMember.id;
						TmpPayInfo.vipCode = _posMember.vipcode;
						TmpPayInfo.VipName = _posMember.vipname;
						TmpPayInfo.vipTel = _posMember.phone1;
						// The balance after payment. For example, vipstore 150 and payInfo 100
						// give 50; the deposit is not subtracted.
						TmpPayInfo.OldBalance = Convert.ToDecimal(_posMember.vipstore) - payInfo;
						// The card number is the member's idcode, or "WX" when idcode is empty.
						if (string.IsNullOrEmpty(_posMember.idcode)) {
							TmpPayInfo.vipCardNo = "WX";
						}
						else {
							TmpPayInfo.vipCardNo = _posMember.idcode;
						}
					}
					DialogResult = DialogResult.OK;
					Close();
				}
			}
		}

		/// <summary>
		/// 还原
		/// </summary>
		private void recoveryData() {
			// Restores Tag, the unpaid label and the product list from the snapshots, and
			// recalculates totals from oldcurrRetailProdInfo. It then drops "HYQB" payment lines
			// with PayTotal 0 and restores TmpPayInfo from the SetInit snapshot.
			Tag = yuanTotolPrice;
			_frmPayOutNew.frmNewPayOut1.labUnpaid.Text = _oldlabWF;
			CurrUserLogin.CurrRetailProdInfo.Clear();
			foreach (belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo item in oldcurrRetailProdInfo) {
				CurrUserLogin.CurrRetailProdInfo.Add(JsonUtil.CopyToT<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo>(item, new belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo()));
			}
			PosCalculate.CalTotal(true, oldcurrRetailProdInfo, true, false, true, true, false);
			CurrUserLogin.CurrHistLsPayDetailEntityInfo.RemoveAll(v => v.PayTotal == 0 && v.PayType == "HYQB");
			TmpPayInfo = JsonUtil.CopyToT<HistLsPayDetailEntityInfo>(oldtmpPayInfo, new HistLsPayDetailEntityInfo());
		}

		private void txtCode_TextChanged(object sender, EventArgs e) {
			// Any change to the text, including assignments made inside this class, discards the
			// shown member and restores the original amount, so the next Enter performs a fresh
			// lookup.
			Tag = yuanTotolPrice;
			lblName.Text = "";
			lblCardNo.Text = "";
			lblCanUseMoney.Text = "";
			lblTel.Text = "";
			lblYuE.Text = "";
			_status = 0;
			iscardnoORphone = true;
		}
		/// <summary>
		/// KeyPreview is on, so these keys reach the form before the focused control. Escape stops
		/// polling and cancels.
		/// </summary>
		private void NewMemberPay_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyValue== (int)Keys.Escape) {
                timer1.Enabled = false;
				timer1.Stop();
				btnCancel_BtnClick(sender,null);
			}
			if (e.KeyCode == Keys.Enter) {
				// The sender is passed on to keyCodeSaleNewView1_Btn0Click, which acts only when
				// the sender is an ImageButton.
				keyCodeSaleNewView1_Btn0Click(sender);
			}
		}

		private void NewMemberPay_FormClosing(object sender, FormClosingEventArgs e) {
			// Disposing the timer stops further ticks, and with them card reads, after the form
			// starts closing.
			timer1.Dispose();
			foreach (System.Threading.Thread _thread in _threads) {
				if (_thread.IsAlive) {
					_thread.Abort();
				}
			}
		}
		/// <summary>
		/// The ImageButton's Tag holds a virtual-key code. Two keybd_event calls then send a key
		/// press and its release (flag 2), which reach whichever control has focus.
		/// </summary>
		private void keyCodeSaleNewView1_Btn0Click(object obj) {
			if (!(obj is ImageButton)) {
				return;
			}
			int keyValue = Convert.ToInt32((obj as ImageButton).Tag.ToString());
			PosPub.keybd_event((byte)keyValue, 0, 0, 0);
			PosPub.keybd_event((byte)keyValue, 0, 2, 0);
		}

		/// <summary>
		/// Labels and text boxes in pnlinfo are recoloured only for non-default themes. The button
		/// colours are set in every case, so themeInfo must not be null when this runs.
		/// </summary>
		private void SetTheme() {
			if (themeInfo != null && !themeInfo.IsDefaultTheme) {
				//set background 
				BackgroundImage = themeInfo.BackImg;
				BackColor = themeInfo.AroundColor;
				moveFormLabel1.BackColor = themeInfo.BackColor;
				//set title 
				lbltitile.BackColor = themeInfo.BackColor;
				lbltitile.ForeColor = themeInfo.TxtTitleColor;
				//set pnl content
				foreach (Control item in pnlinfo.Controls) {
					if (item is MetroLabel) {
						item.ForeColor = themeInfo.ForeColorLabel;
					}
					else if (item is belbebex.ui.metro.Controls.MetroTextBox) {
						item.ForeColor = themeInfo.ForeColorInput;
						item.BackColor = themeInfo.BackColorInput;
					}
				}
				lblYuE.ForeColor = Color.Red;
			}
			btnCancel.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
			btnOK.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
		}

		private void btnMemberStock_Click(object sender, EventArgs e) {
			_log.Info("点击会员储值");
			// Recharging needs a resolved member, since the update form is initialised from
			// _posMember and its grade id.
			if (_posMember == null) {
				string msg = "请先录入会员并查询余额，再进行储值！";
				FrmNewConfirmDialog FrmConfirmDialog = new FrmNewConfirmDialog(true, true);
				FrmConfirmDialog.SetInit(msg, false);
				FrmConfirmDialog.ShowDialog(_owner);
				FrmConfirmDialog.Dispose();
				return;
			}
			//进入储值界面
			using (FrmNewMemberUpdate updateForm = new FrmNewMemberUpdate()) {
				updateForm.SetInit(_posMember, _posMember != null ? _posMember.gradeid.ToString() : "");
				// After a confirmed recharge, the deposit and vipstore are read again and the
				// balance labels are redrawn against the current Tag. The card label shows idcode
				// here.
				if (updateForm.ShowDialog(_owner) == DialogResult.OK) {
					try {
						JObject jo1 = JsonUtil.JsonToJObject(PosApi.checkVipType(_posMember.gradeid));
						if ("0".Equals(((string)jo1["success"]))) {
							JObject obj = (jo1["object"] != null && jo1["object"].ToString() != "") ? (JObject)jo1["object"] : null;
							if (obj != null) {
								try {
									deposit = (obj["deposit"] != null && obj["deposit"].ToString() != "") ? (decimal)(obj["deposit"]) : 0;
								}
								catch {
									deposit = 0;
								}
							}
						}

						_canPay = Convert.ToDecimal(_posMember.vipstore);
						if (_canPay == -999) {
							_canPay = 0;
						}
						lblTel.Text = PosFuncPub.GetVipEncryptPhone(_posMember.phone1);
						lblName.Text = _posMember.vipname;
						lblCardNo.Text = _posMember.idcode;
					}
					catch {
						_canPay = 0;
					}
					decimal fkje = Convert.ToDecimal(Tag);
					//押金
					this.SetBalanceShowInfo(_canPay, deposit, fkje);
				}
			}
		}
		/// <summary>
		///  设置 卡内余额、支付后余额际显示 现金红包余额 +储值余额
		///  卡内余额、支付后余额与押金无关
		/// </summary>
		/// <param name="canPay"></param>
		/// <param name="YaJin"></param>
		/// <param name="needPay"></param>
		private void SetBalanceShowInfo(decimal canPay, decimal YaJin, decimal needPay) {
			// Worked example: canPay 120, YaJin 20, needPay 90. The balance label reads
			// "120.00元(包含押金20元)" and the deposit tip is shown. The usable 100 is not below 90, so
			// after-payment shows "30.00元" (canPay - needPay). With needPay 110, 100 < 110 shows
			// "余额不足以支付", the exact text Pay compares against.
			if (YaJin > 0) {
				lblCanUseMoney.Text = string.Format("{0}元(包含押金{1}元)", canPay.ToString("0.00"), YaJin.ToString("0.##"));
			}
			else {
				lblCanUseMoney.Text = canPay.ToString("0.00") + "元";
			}
			picYJTip.Visible = lblYJTip.Visible = YaJin > 0;
			if (canPay - YaJin < needPay) {
				lblYuE.Text = "余额不足以支付";
			}
			else {
				lblYuE.Text = (canPay - needPay).ToString("0.00") + "元";
			}
		}

		/// <summary>
		/// Hover swaps in the theme's highlighted image, and leaving restores the normal one.
		/// themeInfo must therefore be set.
		/// </summary>
		private void Btn_MouseMove(object sender, EventArgs e) {
			(sender as ImageButton).BackgroundImage = themeInfo.ImgCancel_Move;
		}

		private void Btn_MouseLeave(object sender, EventArgs e) {
			(sender as ImageButton).BackgroundImage = themeInfo.ImgCancel;
		}

		private void NewMemberPay_Shown(object sender, EventArgs e) {

		}

		private void btnCancel_BtnClick(object sender, EventArgs e) {
			// Sets Cancel explicitly before closing, so a caller reading DialogResult sees Cancel.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnOK_Click(object sender, EventArgs e) {
            // Same path as pressing Enter in the code box.
            UserPay();
		}

		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				// Adds the extended window style bit 0x02000000 to the creation parameters of this
				// form's window.
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		protected override void Dispose(bool disposing) {
			// Disposes the designer components container, which owns timer1, before the base form.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout code. The timer starts at 500 ms, txtCode's change and key events are
		/// wired to the lookup handlers, KeyPreview is enabled, and the keyboard panel starts
		/// hidden below the info panel.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMemberPay));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.newBackGroundPanel1 = new NewBackGroundPanel();
			this.lbltitile = new MetroLabel();
			this.moveFormLabel1 = new MoveFormLabel();
			this.metroPanel1 = new MetroPanel();
			this.pnlinfo = new Panel();
			this.picYJTip = new PictureBox();
			this.lblYJTip = new MetroLabel();
			this.txtCode = new RadiusTextBoxEx();
			this.btnKeyboard = new BtnEx();
			this.keyBoardWidget1 = new KeyBoardWidget();
			this.lblYuE = new MetroLabel();
			this.metroLabel9 = new MetroLabel();
			this.metroLabel7 = new MetroLabel();
			this.lblCardNo = new MetroLabel();
			this.metroLabel6 = new MetroLabel();
			this.metroLabel5 = new MetroLabel();
			this.lblCanUseMoney = new MetroLabel();
			this.lblTel = new MetroLabel();
			this.lblName = new MetroLabel();
			this.pictureBox1 = new PictureBox();
			this.metroLabel3 = new MetroLabel();
			this.metroLabel2 = new MetroLabel();
			this.metroLabel1 = new MetroLabel();
			this.btnMemberStock = new BtnEx();
			this.metroLabel4 = new MetroLabel();
			this.pnlBottom = new Panel();
			this.btnOK = new BtnEx();
			this.btnCancel = new BtnEx();
			this.pnlKeyBoard = new Panel();
			this.keyBoardAll1 = new KeyBoardAll();
			this.newBackGroundPanel1.SuspendLayout();
			this.metroPanel1.SuspendLayout();
			this.pnlinfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picYJTip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.pnlKeyBoard.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// newBackGroundPanel1
			// 
			this.newBackGroundPanel1.BackColor = Color.Transparent;
			this.newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
			this.newBackGroundPanel1.Controls.Add(this.lbltitile);
			this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
			this.newBackGroundPanel1.Dock = DockStyle.Top;
			this.newBackGroundPanel1.Location = new Point(0, 0);
			this.newBackGroundPanel1.Name = "newBackGroundPanel1";
			this.newBackGroundPanel1.Size = new Size(898, 52);
			this.newBackGroundPanel1.TabIndex = 94;
			// 
			// lbltitile
			// 
			this.lbltitile.AutoSize = true;
			this.lbltitile.BackColor = Color.Transparent;
			this.lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
			this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.lbltitile.ForeColor = Color.White;
			this.lbltitile.Location = new Point(15, 18);
			this.lbltitile.Name = "lbltitile";
			this.lbltitile.Size = new Size(88, 25);
			this.lbltitile.TabIndex = 20;
			this.lbltitile.Text = "会员支付";
			this.lbltitile.UseCustomBackColor = true;
			this.lbltitile.UseCustomForeColor = true;
			// 
			// moveFormLabel1
			// 
			this.moveFormLabel1.BackColor = Color.Transparent;
			this.moveFormLabel1.Dock = DockStyle.Fill;
			this.moveFormLabel1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.moveFormLabel1.ForeColor = Color.White;
			this.moveFormLabel1.Location = new Point(0, 0);
			this.moveFormLabel1.Name = "moveFormLabel1";
			this.moveFormLabel1.Size = new Size(898, 52);
			this.moveFormLabel1.TabIndex = 19;
			this.moveFormLabel1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// metroPanel1
			// 
			this.metroPanel1.BackColor = Color.Transparent;
			this.metroPanel1.Controls.Add(this.pnlinfo);
			this.metroPanel1.Dock = DockStyle.Fill;
			this.metroPanel1.HorizontalScrollbarBarColor = true;
			this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel1.HorizontalScrollbarSize = 10;
			this.metroPanel1.Location = new Point(0, 52);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Padding = new Padding(0, 0, 0, 2);
			this.metroPanel1.Size = new Size(898, 395);
			this.metroPanel1.TabIndex = 26;
			this.metroPanel1.UseCustomBackColor = true;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			// 
			// pnlinfo
			// 
			this.pnlinfo.BackColor = Color.FromArgb(80, 83, 93);
			this.pnlinfo.Controls.Add(this.picYJTip);
			this.pnlinfo.Controls.Add(this.lblYJTip);
			this.pnlinfo.Controls.Add(this.txtCode);
			this.pnlinfo.Controls.Add(this.btnKeyboard);
			this.pnlinfo.Controls.Add(this.keyBoardWidget1);
			this.pnlinfo.Controls.Add(this.lblYuE);
			this.pnlinfo.Controls.Add(this.metroLabel9);
			this.pnlinfo.Controls.Add(this.metroLabel7);
			this.pnlinfo.Controls.Add(this.lblCardNo);
			this.pnlinfo.Controls.Add(this.metroLabel6);
			this.pnlinfo.Controls.Add(this.metroLabel5);
			this.pnlinfo.Controls.Add(this.lblCanUseMoney);
			this.pnlinfo.Controls.Add(this.lblTel);
			this.pnlinfo.Controls.Add(this.lblName);
			this.pnlinfo.Controls.Add(this.pictureBox1);
			this.pnlinfo.Controls.Add(this.metroLabel3);
			this.pnlinfo.Controls.Add(this.metroLabel2);
			this.pnlinfo.Controls.Add(this.metroLabel1);
			this.pnlinfo.Controls.Add(this.btnMemberStock);
			this.pnlinfo.Controls.Add(this.metroLabel4);
			this.pnlinfo.Location = new Point(12, 10);
			this.pnlinfo.Name = "pnlinfo";
			this.pnlinfo.Size = new Size(874, 379);
			this.pnlinfo.TabIndex = 130;
			// 
			// picYJTip
			// 
			this.picYJTip.BackgroundImage = Properties.Resources.注意图标;
			this.picYJTip.BackgroundImageLayout = ImageLayout.Stretch;
			this.picYJTip.Location = new Point(65, 237);
			this.picYJTip.Name = "picYJTip";
			this.picYJTip.Size = new Size(13, 13);
			this.picYJTip.TabIndex = 131;
			this.picYJTip.TabStop = false;
			this.picYJTip.Visible = false;
			// 
			// lblYJTip
			// 
			this.lblYJTip.BackColor = Color.Transparent;
			this.lblYJTip.BorderColor = Color.FromArgb(212, 212, 212);
			this.lblYJTip.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.lblYJTip.FontSize = belbebex.ui.metro.LabelFontSize.Small;
			this.lblYJTip.ForeColor = Color.White;
			this.lblYJTip.Location = new Point(84, 235);
			this.lblYJTip.Name = "lblYJTip";
			this.lblYJTip.Size = new Size(121, 21);
			this.lblYJTip.TabIndex = 130;
			this.lblYJTip.Text = "备注：押金不可支付";
			this.lblYJTip.UseCustomBackColor = true;
			this.lblYJTip.UseCustomForeColor = true;
			this.lblYJTip.Visible = false;
			// 
			// txtCode
			// 
			this.txtCode.BackColor = Color.Transparent;
			this.txtCode.ConerRadius = 20;
			this.txtCode.DecimalPlaces = 2;
			this.txtCode.FillColor = Color.FromArgb(51, 61, 75);
			this.txtCode.IconFont = new Font("微软雅黑", 10F);
			this.txtCode.IconForeColor = Color.FromArgb(2, 190, 187);
			this.txtCode.IconText = null;
			this.txtCode.IsAllowShowRect = true;
			this.txtCode.IsGoodSearch = false;
			this.txtCode.IsNegatice = false;
			this.txtCode.IsRadius = true;
			this.txtCode.IsShowIcon = false;
			this.txtCode.IsShowRect = true;
			this.txtCode.IsThemeTxt = true;
			this.txtCode.Location = new Point(147, 14);
			this.txtCode.MaxLength = 32767;
			this.txtCode.MaxValue = 0m;
			this.txtCode.MinValue = decimal.MinValue;
			this.txtCode.Name = "txtCode";
			this.txtCode.Padding = new Padding(5);
			this.txtCode.PasswordChar = '\0';
			this.txtCode.PromptColor = Color.Gray;
			this.txtCode.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.txtCode.PromptText = "";
			this.txtCode.ReadOnly = false;
			this.txtCode.RectColor = Color.FromArgb(68, 80, 95);
			this.txtCode.RectWidth = 1;
			this.txtCode.SelectionStart = 0;
			this.txtCode.Size = new Size(243, 36);
			this.txtCode.TabIndex = 129;
			this.txtCode.ThemeColor = ThemeColorEnum.Default;
			this.txtCode.TxtContent = "";
			this.txtCode.TxtFillColor = Color.FromArgb(61, 67, 71);
			this.txtCode.TxtFont = new Font("微软雅黑", 12F);
			this.txtCode.TxtType = TxtInputType.Normal;
			this.txtCode.TextBoxExChanged += new System.EventHandler(this.txtCode_TextChanged);
			this.txtCode.TextBoxKeyDown += new KeyEventHandler(this.txtCode_KeyDown);
			// 
			// btnKeyboard
			// 
			this.btnKeyboard.BackColor = Color.Transparent;
			this.btnKeyboard.BackgroundImage = ((Image)(resources.GetObject("btnKeyboard.BackgroundImage")));
			this.btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnKeyboard.BtnBackColor = Color.Transparent;
			this.btnKeyboard.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnKeyboard.BtnForeColor = Color.FromArgb(0, 192, 188);
			this.btnKeyboard.BtnImgType = BtnImgType.Keyboard;
			this.btnKeyboard.BtnText = "";
			this.btnKeyboard.BtnType = BtnType.Img;
			this.btnKeyboard.ConerRadius = 10;
			this.btnKeyboard.CtlName = null;
			this.btnKeyboard.Cursor = Cursors.Hand;
			this.btnKeyboard.FillColor = Color.Transparent;
			this.btnKeyboard.ImgBtn_TransFillColor = true;
			this.btnKeyboard.ImgLayout = ImageLayout.Stretch;
			this.btnKeyboard.IsAllowCheckd = false;
			this.btnKeyboard.IsAllowShowRect = true;
			this.btnKeyboard.IsChecked = false;
			this.btnKeyboard.IsChecked_Tips = false;
			this.btnKeyboard.IsClickCancel = true;
			this.btnKeyboard.IsRadioButton = false;
			this.btnKeyboard.IsRadius = false;
			this.btnKeyboard.IsShowRect = false;
			this.btnKeyboard.IsShowTips = false;
			this.btnKeyboard.IsThemeButton = true;
			this.btnKeyboard.Location = new Point(400, 11);
			this.btnKeyboard.Name = "btnKeyboard";
			this.btnKeyboard.RadioButtonGroup = "";
			this.btnKeyboard.RectColor = Color.FromArgb(56, 206, 203);
			this.btnKeyboard.RectWidth = 1;
			this.btnKeyboard.Size = new Size(72, 50);
			this.btnKeyboard.TabIndex = 128;
			this.btnKeyboard.TabStop = false;
			this.btnKeyboard.ThemeColor = ThemeColorEnum.Default;
			this.btnKeyboard.TipsBackColor = Color.Transparent;
			this.btnKeyboard.TipsForeColor = Color.White;
			this.btnKeyboard.TipsText = "";
			this.btnKeyboard.BtnClick += new System.EventHandler(this.keyBoardAll1_FoldUpClick);
			// 
			// keyBoardWidget1
			// 
			this.keyBoardWidget1.BackColor = Color.Transparent;
			this.keyBoardWidget1.EnabledCancelAndOKButton = false;
			this.keyBoardWidget1.EnabledDecimalPoint = true;
			this.keyBoardWidget1.EnterButtonText = "确定";
			this.keyBoardWidget1.Location = new Point(484, 6);
			this.keyBoardWidget1.Name = "keyBoardWidget1";
			this.keyBoardWidget1.Size = new Size(379, 348);
			this.keyBoardWidget1.TabIndex = 127;
			this.keyBoardWidget1.TabStop = false;
			// 
			// lblYuE
			// 
			this.lblYuE.BackColor = Color.Transparent;
			this.lblYuE.BorderColor = Color.FromArgb(212, 212, 212);
			this.lblYuE.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
			this.lblYuE.ForeColor = Color.Red;
			this.lblYuE.Location = new Point(158, 254);
			this.lblYuE.Name = "lblYuE";
			this.lblYuE.Size = new Size(232, 32);
			this.lblYuE.TabIndex = 126;
			this.lblYuE.TextAlign = ContentAlignment.MiddleLeft;
			this.lblYuE.UseCustomBackColor = true;
			this.lblYuE.UseCustomForeColor = true;
			// 
			// metroLabel9
			// 
			this.metroLabel9.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel9.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel9.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.metroLabel9.ForeColor = Color.White;
			this.metroLabel9.Location = new Point(23, 252);
			this.metroLabel9.Name = "metroLabel9";
			this.metroLabel9.Size = new Size(124, 34);
			this.metroLabel9.TabIndex = 125;
			this.metroLabel9.Text = "支付后余额：";
			this.metroLabel9.TextAlign = ContentAlignment.MiddleRight;
			this.metroLabel9.UseCustomBackColor = true;
			this.metroLabel9.UseCustomForeColor = true;
			// 
			// metroLabel7
			// 
			this.metroLabel7.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel7.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel7.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.metroLabel7.ForeColor = Color.White;
			this.metroLabel7.Location = new Point(23, 158);
			this.metroLabel7.Name = "metroLabel7";
			this.metroLabel7.Size = new Size(124, 34);
			this.metroLabel7.TabIndex = 124;
			this.metroLabel7.Text = "会员电话：";
			this.metroLabel7.TextAlign = ContentAlignment.MiddleRight;
			this.metroLabel7.UseCustomBackColor = true;
			this.metroLabel7.UseCustomForeColor = true;
			// 
			// lblCardNo
			// 
			this.lblCardNo.BackColor = Color.Transparent;
			this.lblCardNo.BorderColor = Color.FromArgb(212, 212, 212);
			this.lblCardNo.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.lblCardNo.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.lblCardNo.ForeColor = Color.White;
			this.lblCardNo.Location = new Point(158, 118);
			this.lblCardNo.Name = "lblCardNo";
			this.lblCardNo.Size = new Size(232, 34);
			this.lblCardNo.TabIndex = 123;
			this.lblCardNo.TextAlign = ContentAlignment.MiddleLeft;
			this.lblCardNo.UseCustomBackColor = true;
			this.lblCardNo.UseCustomForeColor = true;
			// 
			// metroLabel6
			// 
			this.metroLabel6.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.metroLabel6.ForeColor = Color.White;
			this.metroLabel6.Location = new Point(23, 118);
			this.metroLabel6.Name = "metroLabel6";
			this.metroLabel6.Size = new Size(124, 34);
			this.metroLabel6.TabIndex = 122;
			this.metroLabel6.Text = "会员卡号：";
			this.metroLabel6.TextAlign = ContentAlignment.MiddleRight;
			this.metroLabel6.UseCustomBackColor = true;
			this.metroLabel6.UseCustomForeColor = true;
			// 
			// metroLabel5
			// 
			this.metroLabel5.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.metroLabel5.ForeColor = Color.White;
			this.metroLabel5.Location = new Point(23, 76);
			this.metroLabel5.Name = "metroLabel5";
			this.metroLabel5.Size = new Size(124, 34);
			this.metroLabel5.TabIndex = 121;
			this.metroLabel5.Text = "会员名称：";
			this.metroLabel5.TextAlign = ContentAlignment.MiddleRight;
			this.metroLabel5.UseCustomBackColor = true;
			this.metroLabel5.UseCustomForeColor = true;
			// 
			// lblCanUseMoney
			// 
			this.lblCanUseMoney.BackColor = Color.Transparent;
			this.lblCanUseMoney.BorderColor = Color.FromArgb(212, 212, 212);
			this.lblCanUseMoney.FontShape = belbebex.ui.metro.LabelFontShape.Bold;
			this.lblCanUseMoney.ForeColor = Color.White;
			this.lblCanUseMoney.Location = new Point(158, 201);
			this.lblCanUseMoney.Name = "lblCanUseMoney";
			this.lblCanUseMoney.Size = new Size(221, 32);
			this.lblCanUseMoney.TabIndex = 120;
			this.lblCanUseMoney.TextAlign = ContentAlignment.MiddleLeft;
			this.lblCanUseMoney.UseCustomBackColor = true;
			this.lblCanUseMoney.UseCustomForeColor = true;
			// 
			// lblTel
			// 
			this.lblTel.BackColor = Color.Transparent;
			this.lblTel.BorderColor = Color.FromArgb(212, 212, 212);
			this.lblTel.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.lblTel.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.lblTel.ForeColor = Color.White;
			this.lblTel.Location = new Point(158, 160);
			this.lblTel.Name = "lblTel";
			this.lblTel.Size = new Size(232, 32);
			this.lblTel.TabIndex = 17;
			this.lblTel.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTel.UseCustomBackColor = true;
			this.lblTel.UseCustomForeColor = true;
			// 
			// lblName
			// 
			this.lblName.BackColor = Color.Transparent;
			this.lblName.BorderColor = Color.FromArgb(212, 212, 212);
			this.lblName.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.lblName.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.lblName.ForeColor = Color.White;
			this.lblName.Location = new Point(158, 76);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(232, 34);
			this.lblName.TabIndex = 16;
			this.lblName.TextAlign = ContentAlignment.MiddleLeft;
			this.lblName.UseCustomBackColor = true;
			this.lblName.UseCustomForeColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = Properties.Resources.注意图标;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox1.Location = new Point(157, 54);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(13, 13);
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// metroLabel3
			// 
			this.metroLabel3.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.metroLabel3.ForeColor = Color.White;
			this.metroLabel3.Location = new Point(23, 199);
			this.metroLabel3.Name = "metroLabel3";
			this.metroLabel3.Size = new Size(124, 34);
			this.metroLabel3.TabIndex = 13;
			this.metroLabel3.Text = "会员余额：";
			this.metroLabel3.TextAlign = ContentAlignment.MiddleRight;
			this.metroLabel3.UseCustomBackColor = true;
			this.metroLabel3.UseCustomForeColor = true;
			// 
			// metroLabel2
			// 
			this.metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.metroLabel2.ForeColor = Color.White;
			this.metroLabel2.Location = new Point(3, 14);
			this.metroLabel2.Name = "metroLabel2";
			this.metroLabel2.Size = new Size(144, 34);
			this.metroLabel2.TabIndex = 12;
			this.metroLabel2.Text = "会员验证信息：";
			this.metroLabel2.TextAlign = ContentAlignment.MiddleRight;
			this.metroLabel2.UseCustomBackColor = true;
			this.metroLabel2.UseCustomForeColor = true;
			// 
			// metroLabel1
			// 
			this.metroLabel1.BackColor = Color.Transparent;
			this.metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Small;
			this.metroLabel1.ForeColor = Color.White;
			this.metroLabel1.Location = new Point(168, 52);
			this.metroLabel1.Name = "metroLabel1";
			this.metroLabel1.Size = new Size(227, 21);
			this.metroLabel1.TabIndex = 11;
			this.metroLabel1.Text = "支持刷卡与是扫描小程序会员码识别会员";
			this.metroLabel1.UseCustomBackColor = true;
			this.metroLabel1.UseCustomForeColor = true;
			// 
			// btnMemberStock
			// 
			this.btnMemberStock.BackColor = Color.Transparent;
			this.btnMemberStock.BackgroundImage = ((Image)(resources.GetObject("btnMemberStock.BackgroundImage")));
			this.btnMemberStock.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnMemberStock.BtnBackColor = Color.Transparent;
			this.btnMemberStock.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnMemberStock.BtnForeColor = Color.FromArgb(2, 190, 187);
			this.btnMemberStock.BtnImgType = BtnImgType.Default;
			this.btnMemberStock.BtnText = "会员储值";
			this.btnMemberStock.BtnType = BtnType.Img;
			this.btnMemberStock.ConerRadius = 10;
			this.btnMemberStock.CtlName = null;
			this.btnMemberStock.Cursor = Cursors.Hand;
			this.btnMemberStock.FillColor = Color.Transparent;
			this.btnMemberStock.ImgBtn_TransFillColor = true;
			this.btnMemberStock.ImgLayout = ImageLayout.Stretch;
			this.btnMemberStock.IsAllowCheckd = false;
			this.btnMemberStock.IsAllowShowRect = true;
			this.btnMemberStock.IsChecked = false;
			this.btnMemberStock.IsChecked_Tips = false;
			this.btnMemberStock.IsClickCancel = true;
			this.btnMemberStock.IsRadioButton = false;
			this.btnMemberStock.IsRadius = true;
			this.btnMemberStock.IsShowRect = false;
			this.btnMemberStock.IsShowTips = false;
			this.btnMemberStock.IsThemeButton = true;
			this.btnMemberStock.Location = new Point(197, 286);
			this.btnMemberStock.Name = "btnMemberStock";
			this.btnMemberStock.RadioButtonGroup = "";
			this.btnMemberStock.RectColor = Color.Transparent;
			this.btnMemberStock.RectWidth = 1;
			this.btnMemberStock.Size = new Size(126, 57);
			this.btnMemberStock.TabIndex = 79;
			this.btnMemberStock.TabStop = false;
			this.btnMemberStock.ThemeColor = ThemeColorEnum.Default;
			this.btnMemberStock.TipsBackColor = Color.Transparent;
			this.btnMemberStock.TipsForeColor = Color.White;
			this.btnMemberStock.TipsText = "";
			this.btnMemberStock.BtnClick += new System.EventHandler(this.btnMemberStock_Click);
			this.btnMemberStock.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
			this.btnMemberStock.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
			// 
			// metroLabel4
			// 
			this.metroLabel4.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
			this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
			this.metroLabel4.ForeColor = Color.White;
			this.metroLabel4.Location = new Point(137, 339);
			this.metroLabel4.Margin = new Padding(0);
			this.metroLabel4.Name = "metroLabel4";
			this.metroLabel4.Size = new Size(232, 34);
			this.metroLabel4.TabIndex = 50;
			this.metroLabel4.Text = "余额不足时，请储值后支付";
			this.metroLabel4.TextAlign = ContentAlignment.MiddleRight;
			this.metroLabel4.UseCustomBackColor = true;
			this.metroLabel4.UseCustomForeColor = true;
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = Color.Transparent;
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 687);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new Size(898, 71);
			this.pnlBottom.TabIndex = 95;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.None;
			this.btnOK.BackColor = Color.Transparent;
			this.btnOK.BackgroundImage = ((Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnOK.BtnBackColor = Color.Transparent;
			this.btnOK.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnOK.BtnForeColor = Color.White;
			this.btnOK.BtnImgType = BtnImgType.Ok;
			this.btnOK.BtnText = "确定";
			this.btnOK.BtnType = BtnType.Img;
			this.btnOK.ConerRadius = 10;
			this.btnOK.CtlName = null;
			this.btnOK.Cursor = Cursors.Hand;
			this.btnOK.FillColor = Color.Transparent;
			this.btnOK.ImgBtn_TransFillColor = true;
			this.btnOK.ImgLayout = ImageLayout.Stretch;
			this.btnOK.IsAllowCheckd = false;
			this.btnOK.IsAllowShowRect = true;
			this.btnOK.IsChecked = false;
			this.btnOK.IsChecked_Tips = false;
			this.btnOK.IsClickCancel = true;
			this.btnOK.IsRadioButton = false;
			this.btnOK.IsRadius = false;
			this.btnOK.IsShowRect = false;
			this.btnOK.IsShowTips = false;
			this.btnOK.IsThemeButton = true;
			this.btnOK.Location = new Point(449, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.RadioButtonGroup = "";
			this.btnOK.RectColor = Color.FromArgb(56, 206, 203);
			this.btnOK.RectWidth = 1;
			this.btnOK.Size = new Size(184, 60);
			this.btnOK.TabIndex = 0;
			this.btnOK.TabStop = false;
			this.btnOK.ThemeColor = ThemeColorEnum.Default;
			this.btnOK.TipsBackColor = Color.Transparent;
			this.btnOK.TipsForeColor = Color.White;
			this.btnOK.TipsText = "";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.None;
			this.btnCancel.BackColor = Color.Transparent;
			this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnCancel.BtnBackColor = Color.Transparent;
			this.btnCancel.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnCancel.BtnForeColor = Color.White;
			this.btnCancel.BtnImgType = BtnImgType.Cancel;
			this.btnCancel.BtnText = "取消";
			this.btnCancel.BtnType = BtnType.Img;
			this.btnCancel.ConerRadius = 10;
			this.btnCancel.CtlName = null;
			this.btnCancel.Cursor = Cursors.Hand;
			this.btnCancel.FillColor = Color.Transparent;
			this.btnCancel.ImgBtn_TransFillColor = true;
			this.btnCancel.ImgLayout = ImageLayout.Stretch;
			this.btnCancel.IsAllowCheckd = false;
			this.btnCancel.IsAllowShowRect = true;
			this.btnCancel.IsChecked = false;
			this.btnCancel.IsChecked_Tips = false;
			this.btnCancel.IsClickCancel = true;
			this.btnCancel.IsRadioButton = false;
			this.btnCancel.IsRadius = false;
			this.btnCancel.IsShowRect = false;
			this.btnCancel.IsShowTips = false;
			this.btnCancel.IsThemeButton = true;
			this.btnCancel.Location = new Point(265, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RadioButtonGroup = "";
			this.btnCancel.RectColor = Color.FromArgb(56, 206, 203);
			this.btnCancel.RectWidth = 1;
			this.btnCancel.Size = new Size(184, 60);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.TabStop = false;
			this.btnCancel.ThemeColor = ThemeColorEnum.Default;
			this.btnCancel.TipsBackColor = Color.Transparent;
			this.btnCancel.TipsForeColor = Color.White;
			this.btnCancel.TipsText = "";
			// 
			// pnlKeyBoard
			// 
			this.pnlKeyBoard.BackColor = Color.Transparent;
			this.pnlKeyBoard.Controls.Add(this.keyBoardAll1);
			this.pnlKeyBoard.Dock = DockStyle.Bottom;
			this.pnlKeyBoard.ForeColor = Color.Transparent;
			this.pnlKeyBoard.Location = new Point(0, 447);
			this.pnlKeyBoard.Name = "pnlKeyBoard";
			this.pnlKeyBoard.Size = new Size(898, 240);
			this.pnlKeyBoard.TabIndex = 96;
			this.pnlKeyBoard.Visible = false;
			// 
			// keyBoardAll1
			// 
			this.keyBoardAll1.BackColor = Color.FromArgb(77, 92, 111);
			this.keyBoardAll1.Dock = DockStyle.Fill;
			this.keyBoardAll1.ForeColor = Color.White;
			this.keyBoardAll1.IsAllowFoldUp = true;
			this.keyBoardAll1.IsSearch = false;
			this.keyBoardAll1.LblFoldupEnale = true;
			this.keyBoardAll1.Location = new Point(0, 0);
			this.keyBoardAll1.Margin = new Padding(0);
			this.keyBoardAll1.Name = "keyBoardAll1";
			this.keyBoardAll1.Size = new Size(898, 240);
			this.keyBoardAll1.TabIndex = 0;
			this.keyBoardAll1.ThemeColor = ThemeColorEnum.Default;
			this.keyBoardAll1.UnCodeGoods = "无码商品";
			this.keyBoardAll1.FoldUpClick += new System.EventHandler(this.keyBoardAll1_FoldUpClick);
			// 
			// NewMemberPay
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(56, 60, 67);
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(898, 758);
			this.Controls.Add(this.metroPanel1);
			this.Controls.Add(this.pnlKeyBoard);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.newBackGroundPanel1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "NewMemberPay";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "NewMemberPay";
			this.FormClosing += new FormClosingEventHandler(this.NewMemberPay_FormClosing);
			this.Load += new System.EventHandler(this.NewMemberPay_Load);
			this.Shown += new System.EventHandler(this.NewMemberPay_Shown);
			this.KeyDown += new KeyEventHandler(this.NewMemberPay_KeyDown);
			this.newBackGroundPanel1.ResumeLayout(false);
			this.newBackGroundPanel1.PerformLayout();
			this.metroPanel1.ResumeLayout(false);
			this.pnlinfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picYJTip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.pnlKeyBoard.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
