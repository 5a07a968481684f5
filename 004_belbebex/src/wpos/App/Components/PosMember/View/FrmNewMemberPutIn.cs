/*
 * Shows a modal dialog where the cashier types, scans or swipes a member code, looks the member up
 * through PosApi and reports the outcome to the caller through DialogResult and Tag. The OK button
 * and the member-info button both call GetVipInfo, which resets the shared _posMembers,
 * _vipInformationList and _isMemberAvailable fields. The buttons then read those fields to decide
 * whether to return the member, show a message, clear the box or offer quick card creation. An
 * optional IC card reader worker fills the text box: it starts when the form is shown or the box
 * is emptied, and stops after a read, when no device is found, during quick creation and on
 * closing. Window height, the keyboard panel and the rounded window region follow the
 * expand-keyboard option and the theme.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos;
using belbebex.pos.context;
using belbebex.pos.equipments.ic;
using belbebex.pos.@extension;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Properties;

namespace belbebex.wpos.App.Components.PosMember.View
{
	public class FrmNewMemberPutIn : Form
	{
		private readonly NormalDialogTheme _themeInfo;

		/// <summary>
		/// Option set passed in by the caller; FoldUpKeyBoard writes IsExpandKeyBoardAll back into
		/// it, so the keyboard state chosen here is kept in this object.
		/// </summary>
		private PosOptStruc _posOptPrm;

		/// <summary>
		/// Last card number delivered by the IC worker, including empty values and the no-device
		/// text.
		/// </summary>
		private string _cardNo;

		private readonly TenantRegisterService service = new TenantRegisterService();

		private PosMemberUtil _posMembers;

		/// <summary>
		/// Rows from the text search. GetVipInfo refills it on every call. A non-empty list with no
		/// member returned means the search matched but no single member was settled on, and the
		/// buttons then clear the box instead of offering quick creation.
		/// </summary>
		private List<Vipinformation> _vipInformationList;

		/// <summary>
		/// Set false by GetVipInfo when the chosen member's status is missing or not "0"; the
		/// buttons use it, together with a null result, to show the unavailable-member message.
		/// </summary>
		private bool _isMemberAvailable = true;

		private static readonly ILog _log;

		/// <summary>
		/// Card reader worker; null unless the configured reader type matches in StartIcWorker, and
		/// set back to null by StopIcWorker so a later start builds a new one.
		/// </summary>
		private IcCardReadingWorker _worker;

		private IContainer components;

		protected Panel pnlTop;

		protected MoveFormLabel moveLbl;

		protected Panel pnlBottom;

		protected BtnEx btnOK;

		protected BtnEx btnCancel;

		protected Panel pnlBody;

		private Panel pnlKeyBoard;

		private KeyBoardAll keyBoardAll1;

		private Panel pnlBodyTop;

		private LabelEx readerErrorLabel;

		private LabelEx lblTips;

		private KeyBoardWidget keyBoardWidget1;

		private BtnEx btnVipInfo;

		public RadiusTextBoxEx txtCode1;

		private BtnEx btnNewMembers;

		private BtnEx btnKeyboard;

		public FrmNewMemberPutIn(PosOptStruc posOptPrm)
		{
			// The theme must exist before InitializeComponent and GetRoundedRectPath read it.
			_themeInfo = new NormalDialogTheme(Theme.CurrentTheme);
			CheckForIllegalCrossThreadCalls = true;
			InitializeComponent();
			// Runs after InitializeComponent because it attaches handlers to controls created
			// there.
			SetBindKeypadEvent();
			moveLbl.MoveLoactionEvent += delegate(Point x)
			{
				base.Location = x;
			};
			keyBoardAll1.ThemeColor = _themeInfo.ThemeColor.Str2ThemeColorEnum<string>();
			_posOptPrm = posOptPrm;
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, base.IsHandleCreated ? base.Handle.ToString() : "0");
		}

		private void SetTheme()
		{
			// Sets the height before OnLoad calls ResizeForm, so the rounded region is built from
			// the final size.
			FoldUpKeyBoard(_posOptPrm.IsExpandKeyBoardAll);
			_isMemberAvailable = true;
			txtCode1.Text = "";
			// Scan-only mode makes the box read-only, so a code can arrive only from a scanner or
			// the card reader, and it shows the red hint.
			if (_posOptPrm.SearchMemberOnlyScan)
			{
				txtCode1.ReadOnly = true;
				lblTips.ForeColor = Color.Red;
				lblTips.Visible = true;
			}
			else
			{
				txtCode1.ReadOnly = false;
				lblTips.Visible = false;
			}
			readerErrorLabel.Visible = false;
			if (!_themeInfo.IsDefaultTheme)
			{
				BackgroundImage?.Dispose();
				BackgroundImage = null;
				BackColor = _themeInfo.BackColor;
				moveLbl.ForeColor = _themeInfo.TxtTitleColor;
				pnlBody.BackColor = _themeInfo.ContentBackColor;
				btnCancel.ThemeColor = _themeInfo.ThemeColor.Str2ThemeColorEnum<string>();
				btnOK.ThemeColor = _themeInfo.ThemeColor.Str2ThemeColorEnum<string>();
			}
			// Self-weighing tills hide new-member, member-info and keyboard buttons, and collapse
			// the keyboard even if the option asked for it expanded.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash)
			{
				btnNewMembers.Visible = false;
				btnVipInfo.Visible = false;
				btnKeyboard.Visible = false;
				if (_posOptPrm.IsExpandKeyBoardAll)
				{
					FoldUpKeyBoard(isExpand: false);
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			SetTheme();
			ResizeForm();
			lblTips.AutoSize = true;
			readerErrorLabel.AutoSize = true;
			base.OnLoad(e);
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}", DateTime.Now, base.Handle.ToString(), (base.Owner == null) ? "NULL" : base.Owner.GetType().ToString());
		}

		private void FrmNewMemberPutIn_Shown(object sender, EventArgs e)
		{
			// Focus goes to the text box before the reader starts, so scanned text lands there.
			Activate();
			txtCode1.Focus();
			StartIcWorker();
			_log.Debug("Form shown");
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (e is FormClosingEventArgs formClosingEventArgs)
			{
				_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，reason={1}, handle={2}, dialogResult={3}", DateTime.Now, formClosingEventArgs.CloseReason, base.Handle, base.DialogResult);
			}
			else
			{
				_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，cancel_event={1}, handle={2}, dialogResult={3}", DateTime.Now, e.Cancel, base.Handle, base.DialogResult);
			}
			// Stops the reader before the base class raises FormClosing, for every close path:
			// Cancel, Escape, or a DialogResult set by a button.
			StopIcWorker();
			base.OnClosing(e);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}", DateTime.Now, base.IsHandleCreated ? base.Handle.ToInt32() : 0, (base.Owner == null) ? "NULL" : base.Owner.GetType().ToString());
		}

		private void SetBindKeypadEvent()
		{
			btnVipInfo.BtnClick += btnMemberQuery_Click;
			btnNewMembers.BtnClick += btnNewMembers_Click;
			btnCancel.BtnClick += btnCancel_BtnClick;
			btnOK.BtnClick += btnOK_Click;
			txtCode1.TextBoxExChanged += txtCode_TextChanged;
		}

		private void StartIcWorker()
		{
			// Only one reader model gets a worker. Because of the null check, a call made while a
			// worker exists reuses it and only calls Start again; this happens when the text box
			// is emptied.
			if (_worker == null && _posOptPrm.blICCard && _posOptPrm.iICRWTYPE == "明华URF-R330（IC卡）")
			{
				_worker = new IcCardReadingWorker(this, new IcCardOptions
				{
					ReaderType = "Urf_R330",
					IsCustomConfig = _posOptPrm.iICCustomConfig,
					CardSector = _posOptPrm.iICSector,
					CardPiece = _posOptPrm.iICPiece,
					CardNoLen = _posOptPrm.iICCardLength
				});
				_worker.ReadCardNoEvent += OnReadCardNo;
			}
			if (_posOptPrm.blICCard)
			{
				_worker?.Start();
			}
		}

		private void StopIcWorker()
		{
			if (_worker != null)
			{
				_worker.ReadCardNoEvent -= OnReadCardNo;
				_worker.Stop();
				_worker.Dispose();
				_worker = null;
			}
		}

		private void OnReadCardNo(object sender, IcCardReadingEventArgs e)
		{
			_cardNo = e.CardNo;
			// An empty read means the reader is waiting. The prompt shows only while the box is
			// empty, so a typed code is not covered by it.
			if (string.IsNullOrWhiteSpace(_cardNo))
			{
				readerErrorLabel.Text = "设备读卡中，请刷卡";
				readerErrorLabel.Visible = string.IsNullOrWhiteSpace(txtCode1.Text);
				return;
			}
			// The worker reports a missing device through this exact text rather than an error.
			// The worker is stopped for good, and the user is told to reopen the window.
			if (_cardNo == "未检测到设备")
			{
				_log.Debug("读卡失败，未检测到设备");
				readerErrorLabel.Text = "请连接设备并重新打开该窗口";
				readerErrorLabel.Visible = true;
				StopIcWorker();
				return;
			}
			readerErrorLabel.Visible = false;
			txtCode1.Text = _cardNo;
			txtCode1.SelectAll();
			// A successful read stops the reader so the code stays put. Clearing the box later
			// restarts it through txtCode_TextChanged.
			if (!string.IsNullOrEmpty(txtCode1.Text))
			{
				StopIcWorker();
			}
		}

		private void FrmNewMemberPutIn_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Enter and Escape reach the form even while the text box has
			// focus. Enter runs the same path as the OK button.
			if (e.KeyCode == Keys.Return)
			{
				btnOK_Click(this, EventArgs.Empty);
			}
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void btnCancel_BtnClick(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Returns the member with DialogResult.OK. CurrTransactionInfo.CurrPosMemberUtil is
		/// assigned before any check, so a failed lookup stores null there.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode1.Text))
			{
				this.ShowOkDialog("请输入会员号或手机号");
				return;
			}
			CheckTxtFirstLetters();
			bool isInterrupt = false;
			PosMemberUtil posMemberUtil = GetVipInfo(ref isInterrupt);
			CurrTransactionInfo.CurrPosMemberUtil = posMemberUtil;
			// A disabled member leaves GetVipInfo returning null with _isMemberAvailable false.
			// This is checked first so that case is not shown as not found.
			if (!_isMemberAvailable && posMemberUtil == null)
			{
				this.ShowOkDialog("该会员号停用！");
				return;
			}
			if (posMemberUtil?.posMember != null)
			{
				base.Tag = posMemberUtil;
				base.DialogResult = DialogResult.OK;
				Close();
				return;
			}
			txtCode1.Focus();
			txtCode1.SelectAll();
			// When isInterrupt is true, GetVipInfo has already shown a dialog, so no further
			// message or quick-create offer follows.
			if (!isInterrupt)
			{
				// Matches existed but none was chosen (the selection was cancelled, or a
				// self-weighing till got several), so the box is cleared for a new search.
				// Self-weighing tills keep the text.
				if (_vipInformationList != null && _vipInformationList.Count > 0)
				{
					if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash)
					{
						txtCode1.Text = string.Empty;
					}
				}
				else if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(txtCode1.Text.Trim()) && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash)
				{
					// Quick creation is offered only when an auth card is set and the text is not
					// blank.
					CreateMemberQuickly();
				}
				else if (posMemberUtil?.posMember == null)
				{
					this.ShowOkDialog("未查询到会员信息");
				}
			}
		}

		private void btnNewMembers_Click(object sender, EventArgs e)
		{
			if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.xinzenghuiyuan, true, this))
			{
				WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
				return;
			}
			_log.Debug("卡号页面点击了【新增会员】按钮");
			// For a modal form, setting a DialogResult other than None ends ShowDialog, so Abort
			// tells the caller to open member creation. The button does not call Close.
			base.DialogResult = DialogResult.Abort;
		}

		private void CheckTxtFirstLetters()
		{
			string firstLetters = PosFuncPub.GetFirstLetters(txtCode1.Text);
			// Replaces the box text with the helper's result only when that result is at least 19
			// characters and starts with "wx" in any case. This lines up with the 19-character WX
			// branch in GetVipInfo.
			if (!string.IsNullOrEmpty(firstLetters) && firstLetters.Length >= 19 && firstLetters.Substring(0, 2).ToLower() == "wx")
			{
				txtCode1.Text = firstLetters;
				txtCode1.SelectionStart = txtCode1.Text.Length;
			}
		}

		/// <summary>
		/// Same lookup as btnOK_Click, but a found member ends the dialog with DialogResult.Yes.
		/// CurrTransactionInfo is not touched, and the self-weighing checks are not applied.
		/// </summary>
		private void btnMemberQuery_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode1.Text))
			{
				this.ShowOkDialog("请输入会员号或手机号");
				return;
			}
			CheckTxtFirstLetters();
			bool isInterrupt = false;
			PosMemberUtil vipInfo = GetVipInfo(ref isInterrupt);
			if (!_isMemberAvailable && vipInfo == null)
			{
				this.ShowOkDialog("该会员号不可用！");
			}
			else if (vipInfo?.posMember != null)
			{
				base.Tag = vipInfo;
				base.DialogResult = DialogResult.Yes;
			}
			else
			{
				if (isInterrupt)
				{
					return;
				}
				if (_vipInformationList != null && _vipInformationList.Count > 0)
				{
					txtCode1.Text = string.Empty;
				}
				else if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(txtCode1.Text.Trim()))
				{
					CreateMemberQuickly();
				}
				else if (vipInfo?.posMember == null)
				{
					this.ShowOkDialog("未查询到会员信息");
				}
			}
		}

		private void txtCode_TextChanged(object sender, EventArgs e)
		{
			// Emptying the box, by hand or by the clear after a cancelled selection, makes the
			// reader listen for a card again.
			if (string.IsNullOrWhiteSpace(txtCode1.Text))
			{
				StartIcWorker();
			}
		}

		private void keyBoardAll1_FoldUpClick(object sender, EventArgs e)
		{
			FoldUpKeyBoard(!_posOptPrm.IsExpandKeyBoardAll);
			ResizeForm();
		}

		private void FoldUpKeyBoard(bool isExpand)
		{
			// Expanded is 680 px high with a 550 px body; collapsed is 440 px with a 304 px body,
			// which equals the height of pnlBodyTop. Callers must run ResizeForm afterwards so the
			// window region matches.
			if (isExpand)
			{
				Height = 680;
				pnlBody.Height = 550;
				pnlKeyBoard.Visible = true;
				keyBoardAll1.Visible = true;
				_posOptPrm.IsExpandKeyBoardAll = true;
			}
			else
			{
				keyBoardAll1.Visible = false;
				pnlKeyBoard.Visible = false;
				Height = 440;
				pnlBody.Height = 304;
				_posOptPrm.IsExpandKeyBoardAll = false;
			}
		}

		/// <summary>
		/// Returns the member wrapper, or null after showing or logging the reason. It starts with
		/// an authorisation check and then resets the shared lookup fields. Texts containing "WX"
		/// with a trimmed length of at least 19 are verified as a code. Other texts are searched,
		/// narrowed to one id, and then fetched by that id. isInterrupt becomes true when the
		/// server's lowercase message field is empty and the capitalised Message field is shown
		/// instead.
		/// </summary>
		private PosMemberUtil GetVipInfo(ref bool isInterrupt)
		{
			try
			{
				if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, this))
				{
					this.ShowOkDialog("请先获得授权后再操作！");
					return null;
				}
				_isMemberAvailable = true;
				_posMembers = new PosMemberUtil();
				_vipInformationList = new List<Vipinformation>();
				_log.Info("查询内容：" + txtCode1.Text);
				if (string.IsNullOrEmpty(txtCode1.Text))
				{
					return null;
				}
				if (txtCode1.Text.ToUpper().Contains("WX") && txtCode1.Text.Trim().Length >= 19)
				{
					// Drops the first 8 characters of the trimmed text: a 20-character code gives
					// a 12-character vipCode, which is passed with the full text.
					string vipCode = txtCode1.Text.Trim().Substring(8, txtCode1.Text.Trim().Length - 8);
					try
					{
						JObject jObject = JsonUtil.JsonToJObject(PosApi.CkeckVipCode(vipCode, txtCode1.Text.Trim()));
						// The verify response is accepted with either "Result" or "result"
						// spelling; the member fetch below accepts only "result".
						if ("SUCCESS".Equals((string)jObject["Result"]) || "SUCCESS".Equals((string)jObject["result"]))
						{
							JObject jObject2 = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(vipCode));
							if ("SUCCESS".Equals((string)jObject2["result"]))
							{
								JObject jObject3 = (JObject)jObject2["data"];
								string wxMemberStatus = (string)jObject2["data"]?["status"];
								// Only status "0" is accepted; a missing status also marks the
								// member unavailable.
								if (wxMemberStatus == null || !wxMemberStatus.Equals("0"))
								{
									_isMemberAvailable = false;
									return null;
								}
								_posMembers.posMember = DowloadBaseData.JsonToPosMember(jObject3);
								_posMembers.posMemberGrade = DowloadBaseData.JsonToMemberType(jObject3);
								string[] array = jObject3?["labelName"]?.ToString().Split(',');
								string wxMemberLabels = "";
								if (array != null)
								{
									string[] array2 = array;
									foreach (string wxMemberLabel in array2)
									{
										// Joins the comma-separated labels with "、": "a,b,c"
										// becomes "a、b、c". A missing labelName leaves an empty
										// string.
										wxMemberLabels = ((!string.IsNullOrEmpty(wxMemberLabels)) ? (wxMemberLabels + "、" + wxMemberLabel) : wxMemberLabel);
									}
								}
								_posMembers.posMemberLable = wxMemberLabels;
								return _posMembers;
							}
							string verifyMessage = (string)jObject["message"];
							if (string.IsNullOrEmpty(verifyMessage))
							{
								isInterrupt = true;
								string verifyFallbackMessage = (string)jObject["Message"];
								this.ShowOkDialog(verifyFallbackMessage);
							}
							else
							{
								string messageToShow = verifyMessage;
								this.ShowOkDialog(messageToShow);
							}
							return null;
						}
						string verifyErrorMessage = jObject["message"]?.ToString();
						if (string.IsNullOrEmpty(verifyErrorMessage))
						{
							isInterrupt = true;
							verifyErrorMessage = jObject["Message"]?.ToString();
						}
						this.ShowOkDialog(verifyErrorMessage);
						return null;
					}
					catch (Exception ex)
					{
						_log.Error("操作异常",ex);
						return null;
					}
				}
				JObject jObject4 = JsonUtil.JsonToJObject(PosApi.QryVipByText(txtCode1.Text.Trim(), "0", "1", "20"));
				if ("True".Equals((string)jObject4["isSuccess"]))
				{
					JArray jArray = (JArray)jObject4["data"]?["rows"];
					if (jObject4["data"]?["total"] == null || jArray == null)
					{
						return null;
					}
					int memberTotal = jObject4["data"]["total"].Obj2Int();
					if (memberTotal > 0 && jArray.Count > 0)
					{
						// A row that fails to deserialize is logged and skipped, so the list can
						// end up shorter than memberTotal.
						foreach (JObject item in jArray)
						{
							try
							{
								Vipinformation vipinformation = JsonConvert.DeserializeObject<Vipinformation>(item.ToString());
								_vipInformationList.Add(vipinformation);
							}
							catch (Exception ex2)
							{
								_log.Error(item["id"]?.ToString() + "json解析失败",ex2);
							}
						}
					}
					else
					{
						return null;
					}
					string selectedVipId;
					// With total 1 and one parsed row, the id is used directly. Total 3 with only
					// one row parsed, or total 1 with none parsed, falls to the next check and
					// returns null.
					if (memberTotal == 1 && _vipInformationList.Count == 1)
					{
						selectedVipId = _vipInformationList[0].id;
					}
					else
					{
						if (_vipInformationList.Count <= 1)
						{
							return null;
						}
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsSelfWeighingCash)
						{
							this.ShowOkDialog("当前会员信息无法精准定位会员，请补充会员信息后重新搜索");
							return null;
						}
						// Several rows open a selection dialog. Its Tag holds the chosen id, and
						// any result other than OK returns null with the list still filled.
						using (FrmNewMemberSelection frmNewMemberSelection = new FrmNewMemberSelection(_vipInformationList))
						{
							frmNewMemberSelection.TopMost = true;
							if (frmNewMemberSelection.ShowDialog(this) != DialogResult.OK)
							{
								return null;
							}
							selectedVipId = frmNewMemberSelection.Tag.ToString();
						}
					}
					// The chosen member is fetched again by id, and that response, not the search
					// row, supplies the member, its grade and its labels.
					JObject jObject5 = JsonUtil.JsonToJObject(PosApi.QryVipById(selectedVipId));
					if (!"SUCCESS".Equals((string)jObject5["result"]))
					{
						return null;
					}
					string memberStatus = (string)jObject5["data"]?["status"];
					if (memberStatus == null || !memberStatus.Equals("0"))
					{
						_isMemberAvailable = false;
						return null;
					}
					JObject jObject6 = (JObject)jObject5["data"];
					_posMembers.posMember = DowloadBaseData.JsonToPosMember(jObject6);
					_posMembers.posMemberGrade = DowloadBaseData.JsonToMemberType(jObject6);
					string[] array3 = jObject6?["labelName"]?.ToString().Split(',');
					string memberLabels = "";
					if (array3 != null)
					{
						string[] array4 = array3;
						foreach (string memberLabel in array4)
						{
							memberLabels = ((!string.IsNullOrEmpty(memberLabels)) ? (memberLabels + "、" + memberLabel) : memberLabel);
						}
					}
					_posMembers.posMemberLable = memberLabels;
					return _posMembers;
				}
				// A search response whose isSuccess is not "True" shows msg, or Message when msg
				// is empty.
				string queryErrorMessage = jObject4["msg"]?.ToString();
				if (string.IsNullOrEmpty(queryErrorMessage))
				{
					queryErrorMessage = jObject4["Message"]?.ToString();
					isInterrupt = true;
				}
				this.ShowOkDialog(queryErrorMessage);
				return null;
			}
			catch (Exception ex3)
			{
				_log.Error(ex3);
				return null;
			}
		}

		private void CreateMemberQuickly()
		{
			// The reader is stopped while the confirm and create dialogs are open, and the finally
			// block restarts it on every exit path, including cancel and missing rights.
			StopIcWorker();
			try
			{
				FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
				// Passes 10 as the last SetInit argument.
				frmNewConfirmDialog.SetInit("未查询到相关会员信息，是否需要进行快速办卡？", "温馨提示", "前往办卡", "取消", true, false, false, false, 10);
				DialogResult dialogResult = frmNewConfirmDialog.ShowDialog(this);
				frmNewConfirmDialog.Dispose();
				if (dialogResult != DialogResult.OK)
				{
					return;
				}
				if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.xinzenghuiyuan, true, this))
				{
					WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
					return;
				}
				// Pre-fills the phone field only for an entry that is exactly 11 digits after
				// trimming. Any other text reaches the form only through its constructor argument.
				using (FrmNewMemberCreateQuickly frmNewMemberCreateQuickly = new FrmNewMemberCreateQuickly(txtCode1.Text, true))
				{
					frmNewMemberCreateQuickly.TopMost = true;
					if (txtCode1.Text.Trim().Length == 11 && txtCode1.Text.Trim().All(char.IsDigit))
					{
						frmNewMemberCreateQuickly.metrotbTel.Text = txtCode1.Text.Trim();
					}
					if (frmNewMemberCreateQuickly.ShowDialog(this) == DialogResult.OK)
					{
						this.ShowOkDialog("会员新建成功");
					}
				}
			}
			finally
			{
				StartIcWorker();
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// The mask is the bitwise complement of the value OR-ed into ExStyle, so the same
				// bit is cleared in Style and set in ExStyle.
				createParams.Style &= -33554433;
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		private void ResizeForm()
		{
			SetWindowRegion();
			// Centres the pair in the bottom panel: with a width of 984 and 184-wide buttons,
			// Cancel sits at x 308 and OK at x 492, the same as the designer positions.
			btnCancel.Location = new Point(pnlBottom.Width / 2 - btnCancel.Width, 8);
			btnOK.Location = new Point(pnlBottom.Width / 2, 8);
		}

		private void SetWindowRegion()
		{
			Rectangle rect = new Rectangle(0, 0, Width, Height);
			// Rebuilt from the current Width and Height, so it must run after every height change
			// made by FoldUpKeyBoard.
			GraphicsPath roundedRectPath = GetRoundedRectPath(rect, 10);
			base.Region = new Region(roundedRectPath);
		}

		/// <summary>
		/// radius is used as the side of each corner arc's bounding square. For a 1024x680 rect the
		/// squares sit at (0,0), (1014,0), (1014,670) and (0,670), traced clockwise. Black and
		/// default themes get a plain rectangle.
		/// </summary>
		private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
		{
			int num = radius;
			Rectangle rectangle = new Rectangle(rect.Location, new Size(num, num));
			GraphicsPath graphicsPath = new GraphicsPath();
			if (_themeInfo != null)
			{
				if (_themeInfo.ThemeColor == "BlackTheme" || _themeInfo.ThemeColor == "DefaultTheme")
				{
					graphicsPath.AddRectangle(rect);
					return graphicsPath;
				}
			}
			graphicsPath.AddArc(rectangle, 180f, 90f);
			rectangle.X = rect.Right - num;
			graphicsPath.AddArc(rectangle, 270f, 90f);
			rectangle.Y = rect.Bottom - num;
			graphicsPath.AddArc(rectangle, 0f, 90f);
			rectangle.X = rect.Left;
			graphicsPath.AddArc(rectangle, 90f, 90f);
			graphicsPath.CloseFigure();
			return graphicsPath;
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
		/// Designer layout. The keyboard button is wired to keyBoardAll1_FoldUpClick here, and
		/// KeyPreview, Shown and KeyDown are set up for the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMemberPutIn));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.moveLbl = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCancel = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlKeyBoard = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.pnlBodyTop = new System.Windows.Forms.Panel();
            this.readerErrorLabel = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblTips = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.btnVipInfo = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtCode1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnNewMembers = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnKeyboard = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlKeyBoard.SuspendLayout();
            this.pnlBodyTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.moveLbl);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(20, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(984, 50);
            this.pnlTop.TabIndex = 1;
            // 
            // moveLbl
            // 
            this.moveLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveLbl.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.moveLbl.ForeColor = System.Drawing.Color.Snow;
            this.moveLbl.Location = new System.Drawing.Point(0, 0);
            this.moveLbl.Name = "moveLbl";
            this.moveLbl.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.moveLbl.Size = new System.Drawing.Size(984, 50);
            this.moveLbl.TabIndex = 0;
            this.moveLbl.Text = "录入会员";
            this.moveLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(20, 600);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(984, 80);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnOK.BtnText = "确定";
            this.btnOK.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOK.ConerRadius = 10;
            this.btnOK.CtlName = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FillColor = System.Drawing.Color.Transparent;
            this.btnOK.ImgBtn_TransFillColor = true;
            this.btnOK.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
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
            this.btnOK.Location = new System.Drawing.Point(492, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.RadioButtonGroup = "";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(184, 60);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.btnOK.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOK.TipsForeColor = System.Drawing.Color.White;
            this.btnOK.TipsText = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.BtnForeColor = System.Drawing.Color.White;
            this.btnCancel.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnCancel.BtnText = "取消";
            this.btnCancel.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCancel.ConerRadius = 10;
            this.btnCancel.CtlName = null;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.Transparent;
            this.btnCancel.ImgBtn_TransFillColor = true;
            this.btnCancel.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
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
            this.btnCancel.Location = new System.Drawing.Point(308, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadioButtonGroup = "";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(184, 60);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.btnCancel.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.TipsForeColor = System.Drawing.Color.White;
            this.btnCancel.TipsText = "";
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.pnlBody.Controls.Add(this.pnlKeyBoard);
            this.pnlBody.Controls.Add(this.pnlBodyTop);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(20, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(984, 550);
            this.pnlBody.TabIndex = 3;
            // 
            // pnlKeyBoard
            // 
            this.pnlKeyBoard.Controls.Add(this.keyBoardAll1);
            this.pnlKeyBoard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKeyBoard.Location = new System.Drawing.Point(0, 310);
            this.pnlKeyBoard.Name = "pnlKeyBoard";
            this.pnlKeyBoard.Size = new System.Drawing.Size(984, 240);
            this.pnlKeyBoard.TabIndex = 33;
            this.pnlKeyBoard.Visible = false;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
            this.keyBoardAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(984, 240);
            this.keyBoardAll1.TabIndex = 0;
            this.keyBoardAll1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            this.keyBoardAll1.Visible = false;
            // 
            // pnlBodyTop
            // 
            this.pnlBodyTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlBodyTop.Controls.Add(this.readerErrorLabel);
            this.pnlBodyTop.Controls.Add(this.lblTips);
            this.pnlBodyTop.Controls.Add(this.keyBoardWidget1);
            this.pnlBodyTop.Controls.Add(this.btnVipInfo);
            this.pnlBodyTop.Controls.Add(this.txtCode1);
            this.pnlBodyTop.Controls.Add(this.btnNewMembers);
            this.pnlBodyTop.Controls.Add(this.btnKeyboard);
            this.pnlBodyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBodyTop.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyTop.Name = "pnlBodyTop";
            this.pnlBodyTop.Size = new System.Drawing.Size(984, 304);
            this.pnlBodyTop.TabIndex = 32;
            // 
            // readerErrorLabel
            // 
            this.readerErrorLabel.BackColor = System.Drawing.Color.Transparent;
            this.readerErrorLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.readerErrorLabel.FontSize = 14;
            this.readerErrorLabel.ForeColor = System.Drawing.Color.White;
            this.readerErrorLabel.IsBold = false;
            this.readerErrorLabel.IsThemeTxt = true;
            this.readerErrorLabel.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.readerErrorLabel.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.readerErrorLabel.Location = new System.Drawing.Point(68, 134);
            this.readerErrorLabel.Name = "readerErrorLabel";
            this.readerErrorLabel.Size = new System.Drawing.Size(259, 25);
            this.readerErrorLabel.TabIndex = 9;
            this.readerErrorLabel.Text = "请连接设备并重新打开该窗口";
            this.readerErrorLabel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.readerErrorLabel.Visible = false;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lblTips.FontSize = 15;
            this.lblTips.ForeColor = System.Drawing.Color.White;
            this.lblTips.IsBold = false;
            this.lblTips.IsThemeTxt = true;
            this.lblTips.LabelFont = new System.Drawing.Font("微软雅黑", 15F);
            this.lblTips.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblTips.Location = new System.Drawing.Point(66, 40);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(232, 27);
            this.lblTips.TabIndex = 8;
            this.lblTips.Text = "注：仅支持刷卡录入会员";
            this.lblTips.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.Dock = System.Windows.Forms.DockStyle.Right;
            this.keyBoardWidget1.EnabledCancelAndOKButton = false;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(632, 0);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(352, 304);
            this.keyBoardWidget1.TabIndex = 7;
            this.keyBoardWidget1.TabStop = false;
            // 
            // btnVipInfo
            // 
            this.btnVipInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnVipInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipInfo.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipInfo.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVipInfo.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnVipInfo.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnVipInfo.BtnText = "会员信息";
            this.btnVipInfo.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnVipInfo.ConerRadius = 15;
            this.btnVipInfo.CtlName = null;
            this.btnVipInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipInfo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnVipInfo.ImgBtn_TransFillColor = true;
            this.btnVipInfo.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipInfo.IsAllowCheckd = false;
            this.btnVipInfo.IsAllowShowRect = true;
            this.btnVipInfo.IsChecked = false;
            this.btnVipInfo.IsChecked_Tips = false;
            this.btnVipInfo.IsClickCancel = true;
            this.btnVipInfo.IsRadioButton = false;
            this.btnVipInfo.IsRadius = true;
            this.btnVipInfo.IsShowRect = false;
            this.btnVipInfo.IsShowTips = false;
            this.btnVipInfo.IsThemeButton = true;
            this.btnVipInfo.Location = new System.Drawing.Point(262, 219);
            this.btnVipInfo.Name = "btnVipInfo";
            this.btnVipInfo.RadioButtonGroup = "";
            this.btnVipInfo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnVipInfo.RectWidth = 1;
            this.btnVipInfo.Size = new System.Drawing.Size(120, 60);
            this.btnVipInfo.TabIndex = 6;
            this.btnVipInfo.TabStop = false;
            this.btnVipInfo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.btnVipInfo.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipInfo.TipsForeColor = System.Drawing.Color.White;
            this.btnVipInfo.TipsText = "";
            // 
            // txtCode1
            // 
            this.txtCode1.BackColor = System.Drawing.Color.Transparent;
            this.txtCode1.ConerRadius = 20;
            this.txtCode1.DecimalPlaces = 2;
            this.txtCode1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCode1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCode1.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtCode1.IconText = null;
            this.txtCode1.IsAllowShowRect = true;
            this.txtCode1.IsNegatice = false;
            this.txtCode1.IsRadius = true;
            this.txtCode1.IsShowIcon = false;
            this.txtCode1.IsShowRect = true;
            this.txtCode1.IsThemeTxt = true;
            this.txtCode1.Location = new System.Drawing.Point(68, 72);
            this.txtCode1.Margin = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.txtCode1.MaxLength = 32767;
            this.txtCode1.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCode1.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.Padding = new System.Windows.Forms.Padding(5);
            this.txtCode1.PasswordChar = '\0';
            this.txtCode1.PromptColor = System.Drawing.Color.Gray;
            this.txtCode1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode1.PromptText = "";
            this.txtCode1.ReadOnly = false;
            this.txtCode1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCode1.RectWidth = 1;
            this.txtCode1.SelectionStart = 0;
            this.txtCode1.Size = new System.Drawing.Size(314, 51);
            this.txtCode1.TabIndex = 0;
            this.txtCode1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.txtCode1.TxtContent = "";
            this.txtCode1.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCode1.TxtFont = new System.Drawing.Font("微软雅黑", 18F);
            this.txtCode1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnNewMembers
            // 
            this.btnNewMembers.BackColor = System.Drawing.Color.Transparent;
            this.btnNewMembers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewMembers.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNewMembers.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewMembers.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnNewMembers.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNewMembers.BtnText = "新增会员";
            this.btnNewMembers.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnNewMembers.ConerRadius = 15;
            this.btnNewMembers.CtlName = null;
            this.btnNewMembers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewMembers.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(77)))), ((int)(((byte)(88)))));
            this.btnNewMembers.ImgBtn_TransFillColor = true;
            this.btnNewMembers.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewMembers.IsAllowCheckd = false;
            this.btnNewMembers.IsAllowShowRect = true;
            this.btnNewMembers.IsChecked = false;
            this.btnNewMembers.IsChecked_Tips = false;
            this.btnNewMembers.IsClickCancel = true;
            this.btnNewMembers.IsRadioButton = false;
            this.btnNewMembers.IsRadius = true;
            this.btnNewMembers.IsShowRect = false;
            this.btnNewMembers.IsShowTips = false;
            this.btnNewMembers.IsThemeButton = true;
            this.btnNewMembers.Location = new System.Drawing.Point(68, 219);
            this.btnNewMembers.Name = "btnNewMembers";
            this.btnNewMembers.RadioButtonGroup = "";
            this.btnNewMembers.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnNewMembers.RectWidth = 1;
            this.btnNewMembers.Size = new System.Drawing.Size(120, 60);
            this.btnNewMembers.TabIndex = 3;
            this.btnNewMembers.TabStop = false;
            this.btnNewMembers.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.btnNewMembers.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNewMembers.TipsForeColor = System.Drawing.Color.White;
            this.btnNewMembers.TipsText = "";
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKeyboard.BackgroundImage")));
            this.btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnKeyboard.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Keyboard;
            this.btnKeyboard.BtnText = "";
            this.btnKeyboard.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnKeyboard.ConerRadius = 10;
            this.btnKeyboard.CtlName = null;
            this.btnKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeyboard.FillColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.ImgBtn_TransFillColor = true;
            this.btnKeyboard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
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
            this.btnKeyboard.Location = new System.Drawing.Point(479, 72);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.RadioButtonGroup = "";
            this.btnKeyboard.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnKeyboard.RectWidth = 1;
            this.btnKeyboard.Size = new System.Drawing.Size(72, 50);
            this.btnKeyboard.TabIndex = 5;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.ThemeColor = belbebex.pos.ui.ThemeColorEnum.蓝色主题;
            this.btnKeyboard.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.TipsForeColor = System.Drawing.Color.White;
            this.btnKeyboard.TipsText = "";
            this.btnKeyboard.BtnClick += new System.EventHandler(this.keyBoardAll1_FoldUpClick);
            // 
            // FrmNewMemberPutIn
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 680);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewMemberPutIn";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FrmNewMemberPutIn_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewMemberPutIn_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlKeyBoard.ResumeLayout(false);
            this.pnlBodyTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Creates the class logger once, before any instance's constructor writes to it.
        /// </summary>
        static FrmNewMemberPutIn()
		{
			_log = LogManager.GetLogger(typeof(FrmNewMemberPutIn));
		}
	}
}
