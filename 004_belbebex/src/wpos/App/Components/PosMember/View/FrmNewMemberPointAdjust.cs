/*
 * Lets a cashier give points to a member or deduct points from them, then prints a receipt. On
 * Load, SetInit shows the caller's member on the labels and fetches the server record into
 * _posMember, along with any trading password. The give and deduct buttons set isGetOrGive, which
 * btnOK_Click reads to choose its checks and the type code it sends to PosApi.AddVipScore. On
 * success the form reloads the balance through GetVipInfo, prints on a background thread and
 * closes with OK. Whether the full keyboard is expanded is read from and written back to the
 * shared CurrUserLogin options, so the next dialog opens the same way.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;

    public partial class FrmNewMemberPointAdjust : BaseCornerDialog
    {
        #region 变量
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberPointAdjust));
        string vipPwd = string.Empty;//会员卡密码
        /// <summary>
        /// Filled from the server record; when it is not empty, a deduction must pass the password
        /// dialog first.
        /// </summary>
        string passwordForTrading = string.Empty;//会员交易密码
        PosMemberBC _posMemberBc;
        /// <summary>
        /// Server copy of the member; stays null until QryVipById returns SUCCESS, and deductions
        /// are refused while it is null.
        /// </summary>
        PosMember _posMember;
        /// <summary>
        /// Member passed by the caller; it supplies the displayed fields and the id used for server
        /// lookups.
        /// </summary>
        PosMember mPosMemberUtil;
        public bool isPay;
        public bool _forceOpen = false;//强制显示窗体
        /// <summary>
        /// 是否赠送积分：赠送积分/积分扣减
        /// </summary>
        bool isGetOrGive = false;
        #endregion

        #region 构造函数  FrmNewMemberPointAdjust
        public FrmNewMemberPointAdjust(PosMember mPosMemberUtil)
        {
            InitializeComponent();
            // Makes cross-thread control access throw; the print thread below touches only a field
            // and an entity, never a control.
            CheckForIllegalCrossThreadCalls = true;
            this.mPosMemberUtil = mPosMemberUtil;
            this.keyBoardAll1.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
            // Handle is read only if it already exists, because reading it earlier would force the
            // window to be created inside the constructor.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, this.IsHandleCreated ? this.Handle.ToString() : "0");
        }
        #endregion

        #region 变量
        List<Thread> _threads;
        #endregion

        #region SetInit 窗体数据初始化
        private void SetInit()
        {
            // btnOK comes from the base dialog, so its handler is attached here rather than in the
            // designer code.
            btnOK.BtnClick += new EventHandler(btnOK_Click);
            //取消线程数组
            _threads = new List<Thread>();
            _posMemberBc = new PosMemberBC();
            if (this.mPosMemberUtil != null)
            {
                this.metrotbNum.Text = this.mPosMemberUtil.vipcode;
                this.labcardnum.Text = this.mPosMemberUtil.idcode;
                labfacename.Text = this.mPosMemberUtil.cardFaceNum;
                this.metrotbMemberName.Text = this.mPosMemberUtil.vipname;
                this.metrotbHavePoint.Text = this.mPosMemberUtil.remainingscore.ToString();
                // If the lookup result is not SUCCESS, _posMember stays null and
                // passwordForTrading stays empty.
                string dataJson = PosApi.QryVipById(mPosMemberUtil.id.ToString());
                JObject obj = JsonUtil.JsonToJObject(dataJson);
                if ("SUCCESS".Equals((string)obj["result"]))
                {
                    JObject data = (JObject)obj["data"];
                    _posMember = DowloadBaseData.JsonToPosMember(data);
                    // A missing key gives an empty string, which skips the password prompt later.
                    passwordForTrading = data["passwordForTrading"] == null ? "" : data["passwordForTrading"].ToString();
                }
            }
            // Matches the default of isGetOrGive (false), so deduct mode is both shown and active.
            btnSubtractPoint.IsChecked = true;//默认是积分扣减
            // Restores the keyboard state that was last saved in the shared options.
            FoldUpKeyBoard(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
        }
        #endregion

        #region 窗体加载 FrmNewMemberPointAdjust_Load
        private void FrmNewMemberPointAdjust_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, this.Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            SetInit();
        }
        #endregion

        #region 窗体事件 FrmNewMemberPointAdjust_KeyDown
        private void FrmNewMemberPointAdjust_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs exactly the same validation and submit path as the OK button.
                this.btnOK_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 确定 btnOK_Click
        /// <summary>
        /// Checks run in order (empty amount, deduction balance, remark characters, give limit,
        /// trading password) and the first failure shows a message and returns without calling the
        /// server.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(this.txtAdjustPoint.Text.Trim()))
            {
                FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                confirm.SetInit("调整积分不能为空", false, false);
                confirm.ShowDialog(this);
                confirm.Dispose();
                return;
            }
            // Only deduct mode parses the amount and compares it to the server balance: with 50
            // available, 60 is rejected and 50 is accepted, which leaves 0.
            if (!isGetOrGive)
            {
                decimal adjustPoint;
                if (_posMember == null || !decimal.TryParse(this.txtAdjustPoint.Text.Trim(), out adjustPoint))
                {
                    FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                    confirm.SetInit("积分调整失败！", false, false);
                    confirm.ShowDialog(this);
                    confirm.Dispose();
                    return;
                }
                //积分扣减不允许大于可用积分
                if (adjustPoint > _posMember.remainingscore)
                {
                    FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                    confirm.SetInit("调整积分大于可用积分", false, false);
                    confirm.ShowDialog(this);
                    confirm.Dispose();
                    return;
                }
            }

            // A remark containing '&' is rejected before anything is sent.
            if (this.txtRemark.Text.Contains("&"))
            {
                FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                confirm.SetInit("备注不能包含特殊字符", false, false);
                confirm.ShowDialog(this);
                confirm.Dispose();
                return;
            }
            // The 99999 ceiling applies to gifts only; deductions are bounded by the balance
            // instead.
            if (isGetOrGive && Convert.ToDecimal(this.txtAdjustPoint.Text.Trim()) > 99999)//赠送积分不能大于99999,积分扣减失败
            {
                FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                confirm.SetInit("调整积分不可以大于99999", false, false);
                confirm.ShowDialog(this);
                confirm.Dispose();
                return;
            }

            ///积分扣减时要校验会员设置的交易密码
            if (!isGetOrGive && !string.IsNullOrEmpty(passwordForTrading))
            {
                // Cancelling or failing the password dialog aborts quietly, with no message.
                using (FrmNewMemberSetPwd frmMemberPwd = new FrmNewMemberSetPwd(true, passwordForTrading, false))
                {
                    if (frmMemberPwd.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            try
            {
                //调整积分入库
                string jsonString = PosApi.AddVipScore(isGetOrGive ? 3 : 2,
                    this.txtAdjustPoint.Text.Trim(),
                    this.txtRemark.Text.Trim(), _posMember.id, string.Empty);
                JObject obj = JsonUtil.JsonToJObject(jsonString);
                // The response is accepted with either capitalisation of the result key.
                if ("SUCCESS".Equals((string)obj["Result"]) || "SUCCESS".Equals((string)obj["result"]))
                {
                    // Sets a flag on the shared vip-card state that other screens can read.
                    CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = true;
                    FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                    confirm.SetInit("积分调整成功！", false, false);
                    confirm.ShowDialog(this);
                    confirm.Dispose();
                    //打印
                    MemberEntity.MemberPointAdjustEntity MemberPointAdjustEntity = new MemberEntity.MemberPointAdjustEntity();
                    MemberPointAdjustEntity.memberCode = _posMember.idcode;
                    MemberPointAdjustEntity.adjustPoint = this.txtAdjustPoint.Text;//调整积分
                    MemberPointAdjustEntity.oldPoint = _posMember.remainingscore.ToString();
                    MemberPointAdjustEntity.remark = this.txtRemark.Text;//调整备注
                    MemberPointAdjustEntity.memberName = _posMember.vipname;//会员姓名
                    // Reloads the member so the labels and adjustAllPoint show the new balance; if
                    // the reload fails, adjustAllPoint is empty.
                    _posMember = GetVipInfo();
                    if (_posMember != null)
                    {
                        this.metrotbMemberName.Text = _posMember.vipname;
                        this.metrotbHavePoint.Text = _posMember.remainingscore.ToString();
                    }
                    MemberPointAdjustEntity.adjustAllPoint = _posMember != null ? _posMember.remainingscore.ToString() : string.Empty;
                    // Printing runs on a background thread so the dialog can close at once;
                    // printer errors are only logged.
                    Thread printThread = new Thread(() =>
                    {
                        _log.DebugFormat("Thread start: '{0}'", "PrintPointAdjust");
                        try
                        {
                            PosPrintController _posPrint = new PosPrintController();
                            _posPrint.PrintPointAdjust(!isGetOrGive ? "积分扣减" : "积分赠送", MemberPointAdjustEntity, false);

                        }
                        catch (Exception ex)
                        {
                            _log.Debug("积分调整打印出错", ex);
                        }
                        _log.DebugFormat("Thread end: '{0}'", "PrintPointAdjust");
                    });
                    // A background thread does not keep the process alive if the app exits during
                    // printing.
                    printThread.IsBackground = true;
                    printThread.Start();


                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    //调整失败
                    FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                    // Falls back to the "Message" key when "message" is absent.
                    confirm.SetInit("积分调整失败:" + ((string)obj["message"] == null ? (string)obj["Message"] : (string)obj["message"]), false, false);
                    confirm.ShowDialog(this);
                    confirm.Dispose();
                }
            }
            catch (Exception ex)
            {
                //调整失败
                FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false);
                // The exception text comes first, followed by the fixed failure text.
                confirm.SetInit(ex.Message + "积分调整失败！", false, false);
                confirm.ShowDialog(this);
                confirm.Dispose();
            }

        }
        #endregion

        #region 积分赠送扣减 btnGivePiont_Click/btnSubtractPoint_Click
        /// <summary>
        /// The two buttons act as a pair: checking one unchecks the other and sets the mode flag.
        /// </summary>
        private void btnGivePiont_Click(object sender, EventArgs e)
        {
            this.btnSubtractPoint.IsChecked = false;
            btnGivePiont.IsChecked = true;
            isGetOrGive = true;
        }
        private void btnSubtractPoint_Click(object sender, EventArgs e)
        {
            this.btnGivePiont.IsChecked = false;
            btnSubtractPoint.IsChecked = true;
            isGetOrGive = false;
        }
        #endregion

        #region 针对折叠式键盘的接口方法 btnKeyBoardAll_BtnClick
        /// <summary>
        /// Both this button and the keyboard's own fold-up control call this handler; it flips the
        /// saved state, then lets the base form re-layout.
        /// </summary>
        private void btnKeyBoardAll_BtnClick(object sender, EventArgs e)
        {
            FoldUpKeyBoard(!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);

            this.ResizeForm();
            this.Refresh();
        }
        #endregion

        #region 展开/折叠键盘 FoldUpKeyBoard
        /// <summary>
        /// Expanded height 770 is the collapsed 530 plus the keyboard panel's 240. The collapsed
        /// body height of 386 equals pnlBodyTop's height, so only the top panel stays visible. The
        /// chosen state is saved for later dialogs.
        /// </summary>
        private void FoldUpKeyBoard(bool isExpand)
        {
            if (isExpand)
            {
                this.Height = 530 + 240;
                pnlKeyBoardAll.Visible = true;
                keyBoardAll1.Visible = true;
                pnlBody.Height = 640;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = true;
            }
            else
            {
                keyBoardAll1.Visible = false;
                pnlKeyBoardAll.Visible = false;
                this.Height = 530;
                pnlBody.Height = 386;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = false;
            }
        }
        #endregion

        #region 初始化控件属性 InitConrolProperties
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children together, which cuts flicker
                // when the form resizes.
                cp.ExStyle |= 0x02000000;   // 使用双缓冲 Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        private void FrmNewMemberPointAdjust_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, such as after a confirm dialog closes, putting focus back
            // on the amount box.
            this.txtAdjustPoint.Focus();
        }

        /// <summary>
        /// Re-reads the member after a successful adjustment. It verifies the card code twice, once
        /// with leading non-alphanumeric characters stripped and once as is, and on success loads
        /// the record by the id from the raw-code response. It returns null when metrotbNum is
        /// empty, or when a verification succeeds but the record query fails.
        /// </summary>
        private PosMember GetVipInfo()
        {
            bool IsError = false;
            if (!string.IsNullOrEmpty(this.metrotbNum.Text))
            {
                string vipCodeNum = this.metrotbNum.Text;
                char[] chars = vipCodeNum.ToCharArray();
                int val = 0;
                // Counts leading characters that are not ASCII letters or digits: for "#A123" the
                // count is 1, and the code becomes "A123".
                foreach (var item in chars)
                {
                    if (
                        (item >= '0' && item <= '9')
                         || (item >= 'A' && item <= 'Z') || (item >= 'a' && item <= 'z'))
                    {
                        break;
                    }
                    val += 1;
                }
                vipCodeNum = vipCodeNum.Substring(val, vipCodeNum.Length - val);
                string jsonStr2 = PosApi.VerifyUserCard(vipCodeNum, CurrUserLogin.SecretKey);
                string jsonStr = PosApi.VerifyUserCard(this.metrotbNum.Text.Trim(), CurrUserLogin.SecretKey);
                JObject _obj2 = JsonUtil.JsonToJObject(jsonStr2);
                JObject _obj = JsonUtil.JsonToJObject(jsonStr);
                // Either verification reporting SUCCESS is enough to proceed.
                if ("SUCCESS".Equals((string)_obj["Result"]) || "SUCCESS".Equals((string)_obj2["Result"]))
                {
                    string jsonString = PosApi.QryVipById((string)_obj["Vip"]);
                    JObject obj = JsonUtil.JsonToJObject(jsonString);
                    if ("SUCCESS".Equals((string)obj["result"]))
                    {
                        JObject data = (JObject)obj["data"];
                        _posMember = DowloadBaseData.JsonToPosMember(data);
                        passwordForTrading = data["passwordForTrading"] == null ? "" : data["passwordForTrading"].ToString();
                        return _posMember;
                    }
                }
                else
                {
                    // Set only when both verifications fail; that case falls back to looking up
                    // the caller's member by id.
                    IsError = true;
                }
            }
            if (!string.IsNullOrEmpty(this.metrotbNum.Text) & IsError)
            {
                string jsonString = PosApi.QryVipById(mPosMemberUtil.id.ToString());
                JObject obj = JsonUtil.JsonToJObject(jsonString);
                if ("SUCCESS".Equals((string)obj["result"]))
                {
                    JObject data = (JObject)obj["data"];
                    _posMember = DowloadBaseData.JsonToPosMember(data);
                    // This fallback path does not refresh passwordForTrading.
                    return _posMember;
                }
            }
            return null;
        }

        #region 图片按钮事件 Btn_PayMouseMove/Btn_PayMouseLeave/Btn_MouseMove/Btn_MouseLeave
        /// <summary>
        /// Switch the OK image between its hover and normal theme pictures.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ((sender as ImageButton)).BackgroundImage = themeInfo.ImgOk_Move;
        }
        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ((sender as ImageButton)).BackgroundImage = themeInfo.ImgOk;
        }

        /// <summary>
        /// Switch the cancel image between its hover and normal theme pictures.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ((sender as ImageButton)).BackgroundImage = themeInfo.ImgCancel_Move;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ((sender as ImageButton)).BackgroundImage = themeInfo.ImgCancel;
        }
        #endregion

    }
}
