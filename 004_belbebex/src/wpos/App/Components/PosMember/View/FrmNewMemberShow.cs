/*
 * Shows one member's profile in a borderless dialog and offers member actions: edit, top-up,
 * refund, points adjustment, times-card use, coupons, card reissue and card-face-number entry. The
 * caller fills _posMember through GetPosMember and can put times-card rows into pp before showing
 * the form. The Load handler then copies _posMember into the labels through SetInit and lays pp
 * out as buttons in panel1. The action handlers instead cast the form's Tag to PosMemberUtil, and
 * after a successful sub-dialog they call Refurbish, which refetches the member by id, writes it
 * back into Tag and rewrites the labels. Times-card buttons are rebuilt by RefreshSecendCard with
 * the same grid rules as Load, and configured cashier shortcuts reach the same handlers through
 * the KeyDown handler.
 */
using Newtonsoft.Json.Linq;
using belbebex.core.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.ui.metro.Drawing;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.Models;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.POS.PosMember.Controller;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using log4net;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    /// The DialogResult left on close tells the caller what happened: OK from the consume action,
    /// No from member log-out or a refund whose dialog reports _isRefundCard, and Cancel from the
    /// title close button or a refund that did not do so.
    /// </summary>
    public sealed class FrmNewMemberShow : BaseCornerForm
    {
        /// <summary>
        /// One logger for every instance; the Debug entries carry millisecond timestamps so
        /// construction and Load can be lined up in the log.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberShow));
        public string VipCode;

        public string VipName;

        public string VipScore;

        public string BrilanixVipStore;

        /// <summary>
        /// Times-card rows drawn as buttons when the form loads. Each row is read for
        /// tmRemainTimes, tmIntervalType, typeName and tmGoodsName, and for createAt with
        /// tmInterval or endTime depending on the interval type. As an empty array it makes the
        /// Load handler skip the layout unless the caller fills or replaces it first.
        /// </summary>
        public JArray pp = new JArray();

        /// <summary>
        /// Member being worked on. GetPosMember sets it for the first display; each action handler
        /// overwrites it from Tag before use, and Refurbish reads its id.
        /// </summary>
        private PosMemberUtil _posMember;

        public bool IsEntered { get; set; }
        /// <summary>
        /// 取消会员
        /// </summary>
        public bool ShowVipForCancel { get; set; } = true;

        /// <summary>
        /// Theme resources for this dialog. The constructor sets them from the current theme and
        /// OnLoad replaces them with the per-form lookup, so SetTheme and the hover handlers see
        /// the OnLoad value.
        /// </summary>
        private SampleInputDialogTheme themeInfo;

        /// <summary>
        /// Used only by the card-reissue flow, to record card numbers against the member's phone
        /// with a 0 or 1 flag.
        /// </summary>
        private PosConfigBC _posConfigBc = new PosConfigBC();

        /// <summary>
        /// Extra window style for this form. CreateParams is read when the window handle is
        /// created, so the bit only affects windows created after this override applies.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs one extended style bit into whatever the base form already requested,
                // keeping its other bits.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// The flag only sets the initial visibility of the consume or cancel button; the Load
        /// handler focuses that button only when it is visible.
        /// </summary>
        public FrmNewMemberShow(bool btnMemberConsumptionOrCancellationVisible = true)
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is a static Control property, so this assignment
            // applies to every control in the process, not only to this form.
            CheckForIllegalCrossThreadCalls = true;
            // The title strip reports a new screen position while it is dragged, and the
            // borderless form moves itself there.
            this.moveFormLabel2.MoveLoactionEvent += (x) => { Location = x; };
            BackColor = Color.FromArgb(35, 41, 57);
            btnMemberConsumptionOrCancellation.Visible = btnMemberConsumptionOrCancellationVisible;
            themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            // Testing IsHandleCreated first avoids reading Handle, which would force the window
            // handle to be created during construction; "0" is logged in that case.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, this.IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public PosMemberUtil GetPosMember(string str = "")
        {
            // Fetches the member through GetVipInfo and stores the result in _posMember. It must
            // run before the form loads for SetInit to fill the labels. An empty id, a failed
            // lookup or a disabled member gives null, and then SetInit only hides the two card
            // buttons.
            return this._posMember = GetVipInfo(str);
        }

        /// <summary>
        ///  初始化会员信息
        /// </summary>
        /// <returns></returns>
        bool SetInit()
        {
            // Copies the member into the read-only labels. Refurbish repeats the same assignments
            // for data that has been refetched, so a new field has to be added in both places.
            if (this._posMember != null)
            {
                this.txtCode.Text = this._posMember.posMember.idcode;
                // The reissue button shows only when the card code is empty or whitespace; the
                // KeyDown handler reads this same visibility to decide whether the VipLoseCard
                // shortcut is live.
                btnRepair.Visible = string.IsNullOrEmpty(this.txtCode.Text.Trim());
                
                this.txtName.Text = this._posMember.posMember.vipname;

                labFacename.Text = this._posMember.posMember.cardFaceNum;
                // The face-number button likewise shows only when no face number is stored, and
                // its visibility gates the VipCardNo shortcut.
                btnCardFaceNum.Visible = string.IsNullOrEmpty(this.labFacename.Text.Trim());

                // Only a value of 1 shows the male text; any other value, 0 included, shows the
                // female text.
                if (1 == this._posMember.posMember.sex)
                {
                    this.txtSex.Text = "男";
                }
                else
                {
                    this.txtSex.Text = "女";
                }
                this.txtbirthDay.Text = this._posMember.posMember.birthday;
                // The phone number goes through PosFuncPub.GetVipEncryptPhone before display, not
                // straight from the record.
                this.txtTel.Text = PosFuncPub.GetVipEncryptPhone(this._posMember.posMember.phone1);
                this.txtEmail.Text = this._posMember.posMember.email;
                this.txtStore.Text = this._posMember.posMember.vipstore.ToString();
                this.txtremainingscore.Text = this._posMember.posMember.remainingscore.ToString();
                this.txtType.Text = this._posMember.posMemberGrade.gradename;
               
                edtMemo.Text = this._posMember.posMember.memo;

                // Label text as GetVipInfo joined it from the server's labelName field.
                metroLabel11.Text = this._posMember.posMemberLable;
            }
            else
            {
                // Without a member, neither card action is offered.
                btnRepair.Visible = btnCardFaceNum.Visible = false;
            }

            string str = "";
            // The shortcut hint is added only when the cashier option to show key values is on; a
            // null CurrReadAllOpt skips the hint.
            if (CurrUserLogin.CurrReadAllOpt != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue)
            {
                if (ShowVipForCancel)
                {
                    // The ?. operator gives null when no shortcut named VipLogOut exists; the null
                    // check below then skips the rename.
                    str = CurrUserLogin.ShortCuts.FirstOrDefault(x => x.Name == "VipLogOut")?.KeyString;
                }

                if (str != null && str.Contains("Control"))
                {
                    // A key string containing Control is shown with Ctrl in its place on the
                    // button.
                    str = str.Replace("Control", "Ctrl");
                }
            }

            // The text built here decides what the button does, because its click handler branches
            // on whether BtnText contains the consume label. When ShowVipForCancel is false the
            // hint is never looked up, so the text is the consume label followed by a single
            // space.
            btnMemberConsumptionOrCancellation.Text = (ShowVipForCancel ? "取消会员" : "会员消费") + " "+str+"";

            // Always true, so the early return in the Load handler never fires.
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Theming and resizing run before base.OnLoad, which raises the Load event, so
            // FrmNewMemberShow_Load runs after the final theme and size are in place.
            themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            // ResizeForm runs only for a non-default theme; the default theme keeps the designer
            // size.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                ResizeForm();
            }
            base.OnLoad(e);
        }

        //关闭窗口事件
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Both title close buttons route here and leave Cancel as the result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewMemberShow_Load(object sender, EventArgs e)
        {
            // Logs the handle and the owner's type, or NULL when the form was shown without an
            // owner.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle, Owner == null ? "NULL" : Owner.GetType().ToString());
            if (btnMemberConsumptionOrCancellation.Visible)
            {
                // The consume or cancel button receives focus only when the constructor left it
                // visible.
                btnMemberConsumptionOrCancellation.Focus();
            }
            // Makes the read-only memo box take its container's colour.
            edtMemo.BackColor = edtMemo.Parent.BackColor;
          
            if (!SetInit()) return;
            // The times-card grid is built only from a non-empty pp; with no rows panel1 stays
            // empty.
            if (pp != null && pp.Count > 0)
            {
                this.InvokeAndClose(new System.Threading.ThreadStart(() =>
                {
                    // Columns come from the panel width at 160 pixels per button; the designer
                    // width of 466 gives 2 columns. A panel narrower than 160 pixels would make
                    // this 0.
                    int maxrow = panel1.Width / 160;

                    // Rows are pp.Count / columns + 1. For example, 5 cards in 2 columns give 2 +
                    // 1 = 3 rows, or 6 slots, and unused slots stay empty because the loop returns
                    // once every row has been used.
                    int xxx = pp.Count / maxrow;

                    int ccount = 0;
                    for (int y = 0; y < xxx + 1; y++)
                    {
                        for (int x = 0; x < maxrow; x++)
                        {
                            // The return ends the whole layout delegate, not just the inner loop.
                            if (ccount >= pp.Count)
                            {
                                return;
                            }
                            bool isShow = false;
                            // A card with no uses left is skipped by scanning ahead to the next
                            // row whose tmRemainTimes is not "0". The slot (x, y) is kept, so the
                            // next usable card takes the place the empty one would have had. If no
                            // such row remains, or reading a row throws, the layout stops.
                            if (pp[ccount]["tmRemainTimes"].ToString() == "0")
                            {
                                for (int i = ccount; i < pp.Count; i++)
                                {
                                    try
                                    {
                                        if (pp[i]["tmRemainTimes"].ToString() == "0")
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            ccount = i;
                                            isShow = true;
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                        return;
                                    }
                                }
                                // Every remaining row has zero uses, so nothing more is drawn.
                                if (!isShow)
                                {
                                    return;
                                }
                            }
                            // Validity text by tmIntervalType: "1" means unlimited, "2" means a
                            // number of days counted from createAt, and any other value uses
                            // endTime.
                            string formatDate = "";
                            try
                            {
                                //时间格式(yyyy/MM/dd hh:mm:ss)
                                DateTime nowTime = DateTime.Now;

                                if (pp[ccount]["tmIntervalType"].ToString().Trim().Equals("1"))
                                {
                                    formatDate = "有效期：无限期";
                                }
                                else if (pp[ccount]["tmIntervalType"].ToString().Trim().Equals("2"))
                                {
                                    //时间差
                                    int timeDifferent = Convert.ToInt32(pp[ccount]["tmInterval"].ToString());
                                    //获得创建时间
                                    string createTime = pp[ccount]["createAt"].ToString();
                                    // Example: a card created at moment C with tmInterval 30
                                    // expires at C plus 30 days, printed as yyyy.MM.dd. It counts
                                    // as expired only once the current time passes that moment,
                                    // with the time of day included.
                                    DateTime dtCreateTime = Convert.ToDateTime(createTime);
                                    dtCreateTime = dtCreateTime.AddDays(timeDifferent);
                                    string strDateTime = dtCreateTime.ToString("yyyy.MM.dd");

                                    if (nowTime > Convert.ToDateTime(createTime).AddDays(timeDifferent))
                                    {
                                        formatDate = "已过期";
                                        // An expired card is not drawn. ccount moves past it and x
                                        // is decremented so the loop's x++ returns to the same
                                        // column, leaving no gap in the grid.
                                        ccount += 1;
                                        x = x - 1;
                                        if (ccount >= pp.Count)
                                        {
                                            return;
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        formatDate = "有效期：" + strDateTime;
                                    }
                                }
                                else
                                {
                                    // A missing endTime yields an empty string, which
                                    // Convert.ToDateTime rejects with a FormatException. The catch
                                    // below then shows the card as unlimited.
                                    string createTime = pp[ccount]["endTime"] != null ? pp[ccount]["endTime"].ToString() : "";


                                    if (nowTime > Convert.ToDateTime(createTime))
                                    {
                                        formatDate = "已过期";
                                        ccount += 1;
                                        x = x - 1;
                                        if (ccount >= pp.Count)
                                        {
                                            return;
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        formatDate = "有效期：" + Convert.ToDateTime(createTime).ToString("yyyy.MM.dd");
                                    }
                                }
                            }
                            catch
                            {
                                // Any parse failure in this block, such as a non-numeric
                                // tmInterval or an unreadable date, shows the unlimited text and
                                // still draws the card.
                                formatDate = "有效期：无限期";
                            }
                            // Each card becomes one 160x80 image button with three white text
                            // lines: type name at the top, goods and remaining uses in the middle,
                            // and validity at the bottom.
                            List<MultiColor> mulColor = new List<MultiColor>();
                            ImageButton metroButton = new ImageButton();
                            metroButton.IsMutilColors = true;
                            MultiColor multiColor = new MultiColor();
                            multiColor.Text = pp[ccount]["typeName"].ToString();
                            multiColor.Alignment = ContentAlignment.TopCenter;
                            multiColor.DefaultColor = Color.White;
                            multiColor.DisableColor = Color.White;
                            multiColor.HoverColor = Color.White;
                            multiColor.PressColor = Color.White;
                            multiColor.FontSize = ButtonFontSize.Middle;
                            mulColor.Add(multiColor);
                            MultiColor multiColor2 = new MultiColor();
                            // The JToken values are concatenated in their string form, so goods
                            // name N and 3 remaining uses give "N X 3".
                            multiColor2.Text = pp[ccount]["tmGoodsName"] + " X " + pp[ccount]["tmRemainTimes"];
                            multiColor2.Alignment = ContentAlignment.MiddleLeft;
                            multiColor2.DefaultColor = Color.White;
                            multiColor2.DisableColor = Color.White;
                            multiColor2.HoverColor = Color.White;
                            multiColor2.PressColor = Color.White;
                            multiColor2.FontSize = ButtonFontSize.Middle;
                            mulColor.Add(multiColor2);

                            MultiColor multiColor3 = new MultiColor();
                            multiColor3.Text = formatDate;
                            multiColor3.Alignment = ContentAlignment.BottomLeft;
                            multiColor3.DefaultColor = Color.White;
                            multiColor3.DisableColor = Color.White;
                            multiColor3.HoverColor = Color.White;
                            multiColor3.PressColor = Color.White;
                            multiColor3.FontSize = ButtonFontSize.Middle;
                            mulColor.Add(multiColor3);

                            metroButton.DoubleText = true;
                            metroButton.MutilColors = mulColor;

                            metroButton.Width = 160;
                            metroButton.Height = 80;
                            // Slots have 10-pixel horizontal and 15-pixel vertical gaps. Column
                            // x=1 in row y=1 sits at (10*2 + 160, 15*2 + 80) = (180, 110).
                            metroButton.Location = new System.Drawing.Point(10 * (1 + x) + metroButton.Width * x, 15 * (1 + y) + metroButton.Height * y);
                            metroButton.BackColor = Color.FromArgb(68, 77, 89);
                            metroButton.ForeColor = Color.White;
                            metroButton.IsNewButton = true;
                            metroButton.IsShowBorderColor = Color.FromArgb(56,206,203);
                            metroButton.UseCustomForeColor = true;
                            metroButton.UseCustomBackColor = true;
                            metroButton.FontSize = ButtonFontSize.Large;
                            metroButton.FontWeight = ButtonFontShape.Heavy;
                            // The button keeps its source row in Tag.
                            metroButton.Tag = pp[ccount];
                            // The add runs through InvokeAndClose on panel1, with layout suspended
                            // around it so each add triggers one layout pass.
                            this.panel1.InvokeAndClose(new MethodInvoker(() =>
                            {
                                panel1.SuspendLayout();
                                panel1.Controls.Add(metroButton);
                                panel1.ResumeLayout();
                            }));

                            // Moves to the next row for the next slot; the skip paths above have
                            // already moved it past zero-use and expired cards.
                            ccount += 1;
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Hover images come from themeInfo, which holds the OnLoad value by the time the mouse can
        /// reach the button.
        /// </summary>
        private void Btn_WeightMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk_Move;
        }

        private void Btn_WeightMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = themeInfo.ImgOk;
        }

        /// <summary>
        /// The close button swaps between two resource images on hover.
        /// </summary>
        private void Btn_CloseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版标题栏图标关闭;
        }

        private void Btn_CloseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版标题栏图标交班;
        }

        /// <summary>
        /// 编辑操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewMembers_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击会员编辑");

                // A false result from the rights check for huiyuanxiugai stops the edit with a
                // message.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuanxiugai, true, this))
                {
                    WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                    return;
                }


                // The member comes from Tag, not from the value GetPosMember stored. A Tag of
                // another type throws InvalidCastException, which the catch below logs.
                this._posMember = (PosMemberUtil)this.Tag;
                using (var frm = new FrmNewMemberEditor())
                {
                    // The editor gets a freshly fetched copy by id, not the displayed object; if
                    // that lookup fails the editor receives null.
                    var posMemberUtil = GetVipInfo(_posMember.posMember.id.ToString());
                    frm.PosMember = posMemberUtil;
                    // Only an OK from the editor refreshes the labels through Refurbish.
                    if (DialogResult.OK == frm.ShowDialog(this))
                    {
                        //重新获取会员信息
                        Refurbish();

                    };

                }
            }
            catch (Exception w)
            {
                _log.Error("点击会员编辑出错", w);
            }
        }

        /// <summary>
        /// 会员退款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMemberRefundCard_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【会员退款】按钮");
                // The refund needs the huiyuantuika right, checked the same way as the edit.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuantuika, true, this))
                {
                    WindowsControl.ShowTextWindows(this, "无此权限无法进行操作！");
                    return;
                }


                this._posMember = (PosMemberUtil)this.Tag;
                using (var frm = new FrmNewMemberRefundCard(1, this._posMember.posMember))
                {
                    if (DialogResult.OK == frm.ShowDialog(this))
                    {
                        // After a confirmed refund this dialog closes too. The sub-dialog's
                        // _isRefundCard flag selects No, so the caller can react to the refund;
                        // otherwise the result is Cancel.
                        DialogResult = frm._isRefundCard ? DialogResult.No : DialogResult.Cancel;
                        Close();
                    };
                }
            }
            catch (Exception w)
            {
                _log.Error("点击会员退款出错", w);
            }
        }

        /// <summary>
        /// 积分调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPointsAdjustment_Click(object sender, EventArgs e)
        {

            _log.Debug("点击了【积分调整】按钮");
            // The points path has no try/catch of its own, so an exception from the cast or the
            // dialog reaches whatever raised this handler.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.jifentiaozheng, true, this))
            {
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作！");
                return;
            }


            // Same Tag source as the other actions; Refurbish runs only on OK.
            this._posMember = (PosMemberUtil)this.Tag;
            using (var frm = new FrmNewMemberPointAdjust(this._posMember.posMember))
            {
                if (DialogResult.OK == frm.ShowDialog(this))
                {
                    //重新获取会员信息
                    Refurbish();
                };
            }
        }

        private void btnMemberConsumptionOrCancellation_Click(object sender, EventArgs e)
        {
            // The sender must be the BtnEx itself for the text check, so the KeyDown handler
            // passes btnMemberConsumptionOrCancellation rather than the form.
            var sendr = sender as BtnEx;
            // Text containing the consume label, as written by SetInit when ShowVipForCancel is
            // false, closes with OK; any other text takes the member-cancel path.
            if (sendr.BtnText.Contains("会员消费"))
            {
                this.Close();
                this.DialogResult = DialogResult.OK;
                return;
            }
            //退香功能判断
            if (sendr.Tag != null && sendr.Tag.ToString() == "hadpay")
            {
                WindowsControl.ShowTextWindows(this, "已经支付不允许再登出会员");
                return;
            }
           // The cancel path closes with No, which is how the caller is told to drop the member.
           this.Close();
            this.DialogResult = DialogResult.No;
           
        }

        private void btnMemberStock_Click(object sender, EventArgs e)
        {
            // Top-up dialog for the member, seeded with the member and the grade id as text, or an
            // empty string when the member record is missing.
            this._posMember = (PosMemberUtil)this.Tag;
            using (var frm = new FrmNewMemberUpdate())
            {
                // The grade id is passed as text.
                frm.SetInit(this._posMember.posMember, this._posMember.posMember != null ? _posMember.posMember.gradeid.ToString() : "");
                if (DialogResult.OK == frm.ShowDialog(this))
                {
                    //重新获取会员信息
                    Refurbish();
                    // After a successful top-up the times cards are fetched again with three empty
                    // filters and redrawn, because the top-up may change them. isSuccess matches
                    // "true" in any letter case.
                    var data = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(_posMember.posMember.id.ToString(), "", "", ""));
                    if (data["isSuccess"] != null && data["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                    {
                        if (data["isSuccess"] != null && data["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                        {
                            if (data["data"] != null)
                            {
                                JArray mJArray = (JArray)data["data"]["rows"];
                                RefreshSecendCard(mJArray);
                            }
                        }
                    }
                }
            }
        }

        private void btnMenberQuery_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击次卡消费");
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.cikaxiaofei, true, this))
                {
                    WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                    return;
                }

                // Times-card use needs at least one payment entry with code CKZF and paymentstatus
                // 0. A null PayInfoList skips this check entirely.
                if (CurrUserLogin.CurrReadAllOpt.PayInfoList != null)
                {
                    // FindAll returns a list, so this outer test only guards the count check
                    // inside it.
                    if (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode.Equals("CKZF")) != null)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode.Equals("CKZF")).Count <= 0)
                        {
                            WindowsControl.ShowTextWindows(this, "当前次卡支付不可用请前往后台设置！");
                            return;
                        }
                    }
                }

                // The member comes from Tag; its id queries the times-card list with no extra
                // filters.
                _posMember = (PosMemberUtil)this.Tag;
                var data = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(_posMember.posMember.id.ToString(), "", "", ""));

                // The consumer dialog opens only when the response has data and isSuccess is
                // "true" in any letter case; otherwise a message says the member has no times
                // cards.
                if (data["data"] != null && data["isSuccess"] != null && data["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                {
                    JArray mJArray = (JArray)data["data"]["rows"];
                    using (var frmMemberCard = new FrmNewMemberConsumerCard())
                    {
                        frmMemberCard.VipId = _posMember.posMember.id;
                        frmMemberCard.Data = mJArray;
                        frmMemberCard.ShowDialog(this);
                        // The list is fetched again after the dialog closes, whatever its result,
                        // so uses taken inside it show in the refreshed buttons.
                        var data1 = JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(_posMember.posMember.id.ToString(), "", "", ""));
                        if (data1["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                        {
                            mJArray = (JArray)data1["data"]["rows"];
                            RefreshSecendCard(mJArray);
                        }
                    }
                }
                else
                {
                    // Shown when the query fails or returns no data block.
                    var msg = "当前会员未有次卡消费信息！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true,false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this);
                        confirmDialog.Dispose();
                    }
                }
            }
            catch (Exception er)
            {
                _log.Error("点击次卡消费出现问题", er);
            }
        }

        private PosMemberUtil GetVipInfo(string Vipid)
        {
            // Returns a member built from the server's data block: the record, the grade, the
            // trading password when present, and the label text. It returns null for an empty id,
            // for a result other than "SUCCESS", and for any status other than "0".
            var posMember = new PosMemberUtil();
            if (!string.IsNullOrEmpty(Vipid))
            {
                JObject jsonObject = JsonUtil.JsonToJObject(PosApi.QryVipById(Vipid));

                if ("SUCCESS".Equals((string)jsonObject["result"]))
                {
                    // A status other than "0" marks a disabled member, and that member is not
                    // shown.
                    if (!((string)jsonObject["data"]["status"]).Equals("0")) /*非0代表禁用状态*/
                    {
                        return null;
                    }
                    JObject dirData = (JObject)jsonObject["data"];
                    posMember.posMember = DowloadBaseData.JsonToPosMember(dirData);
                    posMember.posMemberGrade = DowloadBaseData.JsonToMemberType(dirData);
                    // The trading password is copied only when the field exists; otherwise
                    // MemberPassword keeps its default.
                    if (dirData["passwordForTrading"] != null)
                    {
                        posMember.MemberPassword = dirData["passwordForTrading"].ToString();
                    }
                    // Splitting on commas and joining again returns the same text, except that
                    // leading empty entries are dropped: ",a,b" becomes "a,b", while "a,,b" stays
                    // "a,,b".
                    string[] vs = jsonObject["data"]["labelName"].ToString().Split(',');
                    string str = "";
                    foreach (var item in vs)
                    {
                        if (string.IsNullOrEmpty(str))
                        {
                            str = item;
                        }
                        else
                        {
                            str = str + "," + item;
                        }
                    }
                    // An empty labelName yields an empty label string.
                    posMember.posMemberLable = str;
                    return posMember;
                }
            }
            return null;
        }

        private void Refurbish()
        {
            // Refetches by the id in _posMember. Each shown caller has already set _posMember from
            // Tag, so the id is the one the user acted on.
            var newPosMember = GetVipInfo(_posMember.posMember.id.ToString());
            if (newPosMember != null)
            {
                // Tag takes the fresh object so later handlers read current data; _posMember
                // itself keeps the object it held before.
                Tag = newPosMember;
                txtCode.Text = newPosMember.posMember.idcode;
                btnRepair.Visible = string.IsNullOrEmpty(this.txtCode.Text.Trim());
                txtName.Text = newPosMember.posMember.vipname;

                labFacename.Text = newPosMember.posMember.cardFaceNum;
                btnCardFaceNum.Visible = string.IsNullOrEmpty(this.labFacename.Text.Trim());

                if (1 == newPosMember.posMember.sex)
                {
                    this.txtSex.Text = "男";
                }
                else
                {
                    this.txtSex.Text = "女";
                }
                txtbirthDay.Text = newPosMember.posMember.birthday;
                txtTel.Text = PosFuncPub.GetVipEncryptPhone(newPosMember.posMember.phone1);
                txtEmail.Text = newPosMember.posMember.email;
                txtStore.Text = newPosMember.posMember.vipstore.ToString();
                txtremainingscore.Text = newPosMember.posMember.remainingscore.ToString();
                txtType.Text = newPosMember.posMemberGrade.gradename;
                edtMemo.Text = newPosMember.posMember.memo;

                metroLabel11.Text = newPosMember.posMemberLable;
            }
            else
            {
                // If the refetch fails, the labels keep their old values and only the two card
                // buttons are hidden.
                btnRepair.Visible = btnCardFaceNum.Visible = false;
            }
        }

        private void RefreshSecendCard(JArray mJArray)
        {
            // A null or empty list leaves the current buttons as they are; only a list with rows
            // clears and rebuilds the panel.
            if (mJArray != null && mJArray.Count > 0)
            {
                this.InvokeAndClose(new System.Threading.ThreadStart(() =>
                {
                    // The existing buttons are disposed and then the collection is cleared, before
                    // the new grid is built with the same rules as the Load handler.
                    foreach (Control control in panel1.Controls)
                    {
                        control.Dispose();
                    }
                    panel1.Controls.Clear();

                    // Same column and row arithmetic as in the Load handler: 466 / 160 gives 2
                    // columns, and Count / 2 + 1 rows.
                    int maxrow = panel1.Width / 160;

                    int xxx = mJArray.Count / maxrow;

                    int ccount = 0;
                    for (int y = 0; y < xxx + 1; y++)
                    {


                        for (int x = 0; x < maxrow; x++)
                        {
                            if (ccount >= mJArray.Count)
                            {
                                return;
                            }
                            bool isShow = false;
                            if (mJArray[ccount]["tmRemainTimes"].ToString() == "0")
                            {
                                for (int i = ccount; i < mJArray.Count; i++)
                                {
                                    try
                                    {
                                        if (mJArray[i]["tmRemainTimes"].ToString() == "0")
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            ccount = i;
                                            isShow = true;
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                        return;
                                    }
                                }
                                if (!isShow)
                                {
                                    return;
                                }
                            }
                            string formatDate = "";
                            try
                            {
                                //时间格式(yyyy/MM/dd hh:mm:ss)
                                DateTime nowTime = DateTime.Now;

                                if (mJArray[ccount]["tmIntervalType"].ToString().Trim().Equals("1"))
                                {
                                    formatDate = "有效期：无限期";
                                }
                                else if (mJArray[ccount]["tmIntervalType"].ToString().Trim().Equals("2"))
                                {
                                    //时间差
                                    int timeDifferent = Convert.ToInt32(mJArray[ccount]["tmInterval"].ToString());
                                    //获得创建时间
                                    string createTime = mJArray[ccount]["createAt"].ToString();
                                    DateTime dtCreateTime = Convert.ToDateTime(createTime);
                                    dtCreateTime = dtCreateTime.AddDays(timeDifferent);
                                    string strDateTime = dtCreateTime.ToString("yyyy.MM.dd");

                                    if (nowTime > Convert.ToDateTime(createTime).AddDays(timeDifferent))
                                    {
                                        formatDate = "已过期";
                                        ccount += 1;
                                        x = x - 1;
                                        if (ccount >= mJArray.Count)
                                        {
                                            return;
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        formatDate = "有效期：" + strDateTime;
                                    }
                                }
                                else
                                {
                                    string createTime = mJArray[ccount]["endTime"] != null ? mJArray[ccount]["endTime"].ToString() : "";


                                    if (nowTime > Convert.ToDateTime(createTime))
                                    {
                                        formatDate = "已过期";
                                        ccount += 1;
                                        x = x - 1;
                                        if (ccount >= mJArray.Count)
                                        {
                                            return;
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        formatDate = "有效期：" + Convert.ToDateTime(createTime).ToString("yyyy.MM.dd");
                                    }
                                }
                            }
                            catch
                            {
                                formatDate = "有效期：无限期";
                            }

                            List<MultiColor> mulColor = new List<MultiColor>();
                            ImageButton metroButton = new ImageButton();
                            metroButton.IsMutilColors = true;
                            MultiColor multiColor = new MultiColor();
                            multiColor.Text = mJArray[ccount]["typeName"].ToString();
                            multiColor.Alignment = ContentAlignment.TopCenter;
                            multiColor.DefaultColor = Color.White;
                            multiColor.DisableColor = Color.White;
                            multiColor.HoverColor = Color.White;
                            multiColor.PressColor = Color.White;
                            multiColor.FontSize = ButtonFontSize.Middle;
                            mulColor.Add(multiColor);
                            MultiColor multiColor2 = new MultiColor();
                            multiColor2.Text = mJArray[ccount]["tmGoodsName"] + " X " + mJArray[ccount]["tmRemainTimes"];
                            multiColor2.Alignment = ContentAlignment.MiddleLeft;
                            multiColor2.DefaultColor = Color.White;
                            multiColor2.DisableColor = Color.White;
                            multiColor2.HoverColor = Color.White;
                            multiColor2.PressColor = Color.White;
                            multiColor2.FontSize = ButtonFontSize.Middle;
                            mulColor.Add(multiColor2);

                            MultiColor multiColor3 = new MultiColor();
                            multiColor3.Text = formatDate;
                            multiColor3.Alignment = ContentAlignment.BottomLeft;
                            multiColor3.DefaultColor = Color.White;
                            multiColor3.DisableColor = Color.White;
                            multiColor3.HoverColor = Color.White;
                            multiColor3.PressColor = Color.White;
                            multiColor3.FontSize = ButtonFontSize.Middle;
                            mulColor.Add(multiColor3);

                            metroButton.DoubleText = true;
                            metroButton.MutilColors = mulColor;

                            metroButton.Width = 160;
                            metroButton.Height = 80;
                            metroButton.Location = new System.Drawing.Point(10 * (1 + x) + metroButton.Width * x, 15 * (1 + y) + metroButton.Height * y);
                            metroButton.Tag = mJArray[ccount];
                            metroButton.BackColor = Color.FromArgb(68, 77, 89);
                            metroButton.ForeColor = Color.White;
                            metroButton.IsNewButton = true;
                            metroButton.IsShowBorderColor = Color.FromArgb(56, 206, 203);
                            metroButton.UseCustomForeColor = true;
                            metroButton.UseCustomBackColor = true;
                            metroButton.FontSize = ButtonFontSize.Large;
                            metroButton.FontWeight = ButtonFontShape.Heavy;

                            // Same InvokeAndClose wrapper and suspended-layout add as in the
                            // initial layout.
                            this.panel1.InvokeAndClose(new MethodInvoker(() =>
                            {
                                panel1.SuspendLayout();
                                panel1.Controls.Add(metroButton);
                                panel1.ResumeLayout();
                            }));

                            ccount += 1;
                        }
                    }
                }));
            }
        }

        private void FrmMemberShow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so the form sees keys before the focused control.
            // Return closes the form, but the method carries on, so the shortcut checks below
            // still run.
            if (e.KeyCode == Keys.Return)
            {
                this.Close();
            }

            // With quick keys turned off, only Return and Escape do anything.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
            {
                // noModifier is false only when exactly one of Alt, Shift or Control is held.
                // Ctrl+Shift together matches none of the three and counts as no modifier.
                bool noModifier = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && !(e.Modifiers == Keys.Control);
                // A shortcut matches in one of two ways. If it has no base key, its key must be
                // pressed with no modifier. If it has a base key, the modifiers must equal that
                // base key and the key value must match. The same pattern repeats for every
                // shortcut below. The key value is the key code without the modifiers (Mono's
                // KeyValue carries them).
                if (CurrUserLogin.GetShortCutByName("huiyuantuika").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("huiyuantuika").IsBaseKey || CurrUserLogin.GetShortCutByName("huiyuantuika").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("huiyuantuika").BaseKey && CurrUserLogin.GetShortCutByName("huiyuantuika").KeyValue == (int)e.KeyCode)
                {
                    // The first shortcut that matches runs and returns, so when two names share a
                    // key the one tested earlier here wins.
                    this.btnMemberRefundCard_Click(this, EventArgs.Empty);
                    return;
                }
                else if (CurrUserLogin.GetShortCutByName("kawujifentiaozheng").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("kawujifentiaozheng").IsBaseKey || CurrUserLogin.GetShortCutByName("kawujifentiaozheng").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("kawujifentiaozheng").BaseKey && CurrUserLogin.GetShortCutByName("kawujifentiaozheng").KeyValue == (int)e.KeyCode)
                {
                    this.btnPointsAdjustment_Click(this, EventArgs.Empty);
                    return;
                }
                else if (CurrUserLogin.GetShortCutByName("kawuchongzhi").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("kawuchongzhi").IsBaseKey || CurrUserLogin.GetShortCutByName("kawuchongzhi").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("kawuchongzhi").BaseKey && CurrUserLogin.GetShortCutByName("kawuchongzhi").KeyValue == (int)e.KeyCode)
                {
                    this.btnMemberStock_Click(this, EventArgs.Empty);
                    return;
                }
                else if (CurrUserLogin.GetShortCutByName("VipTimesCard").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("VipTimesCard").IsBaseKey || CurrUserLogin.GetShortCutByName("VipTimesCard").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("VipTimesCard").BaseKey && CurrUserLogin.GetShortCutByName("VipTimesCard").KeyValue == (int)e.KeyCode)
                {
                    btnMenberQuery_Click(this, EventArgs.Empty);
                    return;
                }
                else if (CurrUserLogin.GetShortCutByName("VipEdit").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("VipEdit").IsBaseKey || CurrUserLogin.GetShortCutByName("VipEdit").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("VipEdit").BaseKey && CurrUserLogin.GetShortCutByName("VipEdit").KeyValue == (int)e.KeyCode)
                {
                    btnNewMembers_Click(this, EventArgs.Empty);
                    return;
                }
                else if (CurrUserLogin.GetShortCutByName("yhq").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("yhq").IsBaseKey || CurrUserLogin.GetShortCutByName("yhq").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("yhq").BaseKey && CurrUserLogin.GetShortCutByName("yhq").KeyValue == (int)e.KeyCode)
                {
                    btnYHQ_BtnClick(this, EventArgs.Empty);
                    return;
                }

                // The log-out shortcut is live only in cancel mode, matching the text SetInit gave
                // the button.
                if (ShowVipForCancel)
                {
                    if (CurrUserLogin.GetShortCutByName("VipLogOut").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("VipLogOut").IsBaseKey || CurrUserLogin.GetShortCutByName("VipLogOut").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("VipLogOut").BaseKey && CurrUserLogin.GetShortCutByName("VipLogOut").KeyValue == (int)e.KeyCode)
                    {
                        btnMemberConsumptionOrCancellation_Click(this.btnMemberConsumptionOrCancellation, EventArgs.Empty);
                        return;
                    }
                }

                // The reissue and face-number shortcuts follow their buttons' visibility, which
                // SetInit and Refurbish set from the member's card code and face number.
                if (btnRepair.Visible)
                {
                    if (CurrUserLogin.GetShortCutByName("VipLoseCard").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("VipLoseCard").IsBaseKey || CurrUserLogin.GetShortCutByName("VipLoseCard").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("VipLoseCard").BaseKey && CurrUserLogin.GetShortCutByName("VipLoseCard").KeyValue == (int)e.KeyCode)
                    {
                        btnRepair_BtnClick(this, EventArgs.Empty);
                        return;
                    }
                }
                if (btnCardFaceNum.Visible)
                {
                    if (CurrUserLogin.GetShortCutByName("VipCardNo").KeyValue == (int)e.KeyCode && noModifier && !CurrUserLogin.GetShortCutByName("VipCardNo").IsBaseKey || CurrUserLogin.GetShortCutByName("VipCardNo").IsBaseKey && e.Modifiers == CurrUserLogin.GetShortCutByName("VipCardNo").BaseKey && CurrUserLogin.GetShortCutByName("VipCardNo").KeyValue == (int)e.KeyCode)
                    {
                        btnCardFaceNum_BtnClick(this, EventArgs.Empty);
                        return;
                    }
                }
            }
            
            // Escape is checked last, so a shortcut bound to Escape that matches first runs its
            // action and returns without closing.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void SetTheme()
        {
            // Only a non-default theme changes anything; the default theme keeps the designer
            // colours.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                BackgroundImage = themeInfo.BackImg;

                BackColor = themeInfo.BackColor;
                metroPanel1.BackColor = themeInfo.ContentBackColor;
                metroLabel11.BackColor = themeInfo.BackColor;
                // The loop visits only controls placed directly on the form, not those nested
                // inside panels.
                foreach (Control item in this.Controls)
                {
                    if (item is MetroLabel)
                    {
                        item.ForeColor = themeInfo.ForeColorLabel;
                    }
                    else if (item.Name == "metropanel1")
                    {
                        if (item is MetroLabel)
                        {
                            (item as MetroLabel).ForeColor = themeInfo.ForeColorLabel;
                        }
                        else if (item is System.Windows.Forms.Panel)
                        {
                            item.BackColor = themeInfo.ContentBackColor;
                        }

                    }

                }
            }
        }

        private void btnYHQ_BtnClick(object sender, EventArgs e)
        {
            _log.Info("点击优惠券");
            try
            {
                // A null Tag casts to null and a Tag of another type throws and is caught here;
                // both cases reach the log-only branch below.
                this._posMember = (PosMemberUtil)this.Tag;

            }
            catch
            {
                this._posMember = null;
            }
            // The coupon window opens only for a member whose id is positive.
            if (this._posMember != null && this._posMember.posMember != null && this._posMember.posMember.id > 0)
            {
                // Coupon view model with 9999999 for both amounts, an empty pay detail and
                // OpenType 0; the member id is passed to the window separately.
                CouponViewModel model = new CouponViewModel
                {
                    FixedAmount = 9999999,
                    CouponAmount = 9999999,
                    PayInfo = new HistLsPayDetailEntityInfo(),
                    OpenType = 0
                };
                using (FrmNewYHQPayment frm = new FrmNewYHQPayment(model, true, this._posMember.posMember.id))
                {
                    _log.Info("打开优惠券窗口进行查看");
                    DialogResult dialogResult = frm.ShowDialog(this);

                    // Any result other than OK disposes the window at once; the using block
                    // disposes it again on exit.
                    if (DialogResult.OK != dialogResult && frm != null)
                    {
                        frm.Dispose();
                        _log.Info("优惠券窗口已关闭");
                    }
                    _log.Info("优惠券窗口已关闭");
                }
            }
            else
            {
                _log.Info("无会员信息，不弹窗");
            }
        }

        /// <summary>
        /// 卡补办
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRepair_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击卡补办");
                try
                {
                    this._posMember = (PosMemberUtil)this.Tag;

                }
                catch
                {
                    this._posMember = null;
                }
                // Reissue needs a member with a positive id; otherwise it only logs.
                if (this._posMember == null || this._posMember.posMember == null || this._posMember.posMember.id <= 0)
                {
                    _log.Info("无会员，退出");
                    return;
                }
                // Two gates apply: the huiyuanbuka right, and then an authorisation through
                // GetSecretKey. The secret key it provides is sent with each card call below.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuanbuka, true, this))
                {
                    WindowsControl.ShowTextWindows(this, "无此权限无法进行操作！");
                    return;
                }

                //授权
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, this))
                {
                    string content = "请先获得授权后再操作！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true,false))
                    {
                        confirmDialog.SetInit(content, false, false);
                        confirmDialog.ShowDialog(this);
                        confirmDialog.Dispose();
                    }
                    return;
                }

                // The controller is built with nulls and used here only for
                // HandleExistAndUserCardVip, which binds the new card to the member.
                var mbl = new NewFrmMemberListViewController(null, null, null);
                var vip = this._posMember.posMember;
                // Asks the server whether the member already has a physical card.
                var data = JsonUtil.JsonToJObject(PosApi.checkCard(vip.id, CurrUserLogin.SecretKey));
                // Either letter case of the result key counts as success. Success means an
                // existing card, and data["Card"] then holds a JSON string whose code field is the
                // old card number.
                if ("SUCCESS".Equals((string)data["Result"]) || "SUCCESS".Equals((string)data["result"]))
                {
                    //已有实体卡的补办处理
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true,false))
                    {
                        confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                        // The user must confirm that the old card stops working before a new
                        // number is asked for.
                        confirmDialog.SetInit("是否确认为该会员补办新卡，补办后原卡将无法使用，是否补办？","提示", "确定", "取消",true, false, false,false, 10);
                        if (DialogResult.OK == confirmDialog.ShowDialog(this))
                        {
                            using (NewCardNoPutIn newCardNoPutIn = new NewCardNoPutIn())
                            {
                                // The number comes back in the input dialog's Tag. Cancelling
                                // gives null and ends the flow with no server call.
                                var cardNo = DialogResult.OK == newCardNoPutIn.ShowDialog(this) ? newCardNoPutIn.Tag.ToString() : null;
                                if (!string.IsNullOrEmpty(cardNo))
                                {
                                    //先作废之前的卡
                                    string olderCardNo = (string)JsonUtil.JsonToJObject((string)data["Card"])["code"];
                                    // The old card is deleted before the new one is bound, so the
                                    // else branch below runs after that deletion has already been
                                    // sent.
                                    PosApi.DeleCard(olderCardNo, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                                    // On a successful binding both numbers are recorded against
                                    // the member's phone: the old one with 0 and the new one with
                                    // 1.
                                    if (mbl.HandleExistAndUserCardVip(vip, cardNo))
                                    {
                                        //记录旧卡数据
                                        _posConfigBc.SaveCardInfo(olderCardNo, vip.phone1, 0);
                                        // The new card is recorded with flag 1; Refurbish then
                                        // runs whether the binding succeeded or not.
                                        _posConfigBc.SaveCardInfo(cardNo, vip.phone1,1);
                                    }
                                    else
                                    {
                                        // 新卡绑定失败时重新关联原卡
                                        PosApi.InitUserCard(olderCardNo, CurrUserLogin.AuthCard, vip.id.ToString(), CurrUserLogin.SecretKey, vip.cardFaceNum ?? "");
                                    }
                                    //重新获取会员信息
                                    Refurbish();
                                }
                            }
                        }
                    }
                }
                else
                {
                    //未有实体卡的补办处理
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true,false))
                    {
                        confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                        // Without an existing card the same input dialog links a first card, and
                        // nothing is deleted.
                        confirmDialog.SetInit("该会员尚未关联实体卡，是否现在关联？", "提示", "确定", "取消", true, false, false, false, 10);
                        if (DialogResult.OK == confirmDialog.ShowDialog(this))
                        {
                            using (NewCardNoPutIn newCardNoPutIn = new NewCardNoPutIn())
                            {
                                var cardNo = DialogResult.OK == newCardNoPutIn.ShowDialog(this) ? newCardNoPutIn.Tag.ToString() : null;
                                if (!string.IsNullOrEmpty(cardNo))
                                {
                                    // Only a successful binding is recorded locally; Refurbish
                                    // runs either way.
                                    if (mbl.HandleExistAndUserCardVip(vip, cardNo))
                                        _posConfigBc.SaveCardInfo(cardNo, vip.phone1,1);
                                    //重新获取会员信息
                                    Refurbish();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                _log.Error("点击了【卡补办】按钮后发生异常",e1);
            }
        }

        /// <summary>
        /// 卡面号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCardFaceNum_BtnClick(object sender, EventArgs e)
        {
            _log.Info("点击补录卡面号");
            try
            {
                this._posMember = (PosMemberUtil)this.Tag;

            }
            catch
            {
                this._posMember = null;
            }
            // Same member guard as the reissue flow: a missing member or an id of zero or less
            // only logs.
            if (this._posMember == null || this._posMember.posMember == null || this._posMember.posMember.id <= 0)
            {
                _log.Info("无会员，退出");
                return;
            }
            // Unlike reissue, this flow does not check a right or ask for authorisation before
            // calling the server.
            var vip = this._posMember.posMember;
            //补录过直接弹框提示
            if (vip != null && !string.IsNullOrEmpty(vip.cardFaceNum))
            {
                // A member who already has a face number must confirm the overwrite; cancelling
                // ends the flow without a server call.
                string content = "是否确认为该会员重新录入卡面号，录入后原卡面号将无法使用，是否录入？";
                using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true,false))
                {
                    confirmDialog.SetInit(content, "提示","确定","取消", true, false, false, false, 10);
                    if (DialogResult.OK != confirmDialog.ShowDialog(this))
                    {
                        return;
                    }
                }
            }
            // The card-number input dialog is reused with a different title; the entered text
            // comes back in its Tag.
            using (NewCardNoPutIn newCardNoPutIn = new NewCardNoPutIn { Text = "请输入卡面号" })
            {
                if (DialogResult.OK == newCardNoPutIn.ShowDialog(this))
                {
                    string cardFaceNum = newCardNoPutIn.Tag.ToString();
                    // The pattern accepts only ASCII letters and digits, so "A12" passes and
                    // "A-12" is rejected. An empty entry skips the check and is sent as it is.
                    if (!string.IsNullOrEmpty(cardFaceNum) && !Regex.IsMatch(cardFaceNum, @"^[0-9a-zA-Z]+$"))
                    {
                        using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            confirmDialog.SetInit("卡面号仅支持数字和字母", false, false);
                            confirmDialog.ShowDialog(this);
                            confirmDialog.Dispose();
                        }
                        return;
                    }
                    // Sends the face number with the secret key from the current login.
                    var resp = JsonUtil.JsonToJObject(PosApi.UpdateCardFaceNum(vip.id.ToString(), CurrUserLogin.SecretKey, cardFaceNum));
                    // Only the capitalised Result key is read. A response without it is not equal
                    // to "SUCCESS", so it shows the Message text as a failure.
                    if ((string)resp["Result"] != "SUCCESS")
                    {
                        string message = (string)resp["Message"];
                        string content = "补录卡面:"+message;
                        using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true,false))
                        {
                            confirmDialog.SetInit(content, false, false);
                            confirmDialog.ShowDialog(this);
                            confirmDialog.Dispose();
                        }
                        return;
                    }
                    // After a success message the labels are refetched, which hides the
                    // face-number button once a number is stored.
                    string msg = "卡面号补录成功";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true,false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this);
                        confirmDialog.Dispose();
                    }
                    //重新获取会员信息
                    Refurbish();
                }
            }
        }

        private void edtMemo_TextChanged(object sender, EventArgs e)
        {
            // The memo is read-only and holds about 66 characters in its box. At 67 or more a
            // vertical scroll bar appears, and it goes away again at 66 or fewer.
            if (edtMemo.Text.Length > 66)
            {
                edtMemo.ScrollBars = ScrollBars.Vertical;
                return;
            }
            edtMemo.ScrollBars = ScrollBars.None;
        }

        private void edtMemo_Enter(object sender, EventArgs e)
        {
            // Clears the selection when the read-only memo gets focus, so no highlighted text
            // appears.
            edtMemo.SelectionLength = 0;
        }

        protected override void Dispose(bool disposing)
        {
            // The runtime buttons in panel1 are disposed first, then the designer components, then
            // the base form.
            if (disposing)
            {
                foreach (Control con in panel1.Controls)
                {
                    con.Dispose();
                }
            }
            #region 自动生成的代码, 供windows窗体设计师支持

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            #endregion 自动生成的代码, 供windows窗体设计师支持
        }

        
        /// <summary>
        /// Designer layout: a 1024x680 borderless form with KeyPreview on, the profile labels and
        /// times-card panel inside metroPanel1, and a draggable title strip. Seven BtnEx action
        /// buttons run along the bottom, and each carries a CtlName that matches a shortcut name
        /// tested in the KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMemberShow));
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnCardFaceNum = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRepair = new belbebex.pos.ui.UserControls.BtnEx();
            this.labFacename = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel15 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.metroLabel11 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel13 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel10 = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtEmail = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtType = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtTel = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtbirthDay = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtSex = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtremainingscore = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtStore = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtName = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtCode = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel12 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel9 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel8 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel7 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel4 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnMemberConsumptionOrCancellation = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroButton1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPointsAdjustment = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMemberRefundCard = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMemberStock = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMenberQuery = new belbebex.pos.ui.UserControls.BtnEx();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroButton2 = new belbebex.pos.ui.Controls.ImageButton();
            this.moveFormLabel2 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.memberTagMtrLabel = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnClose = new belbebex.pos.ui.Controls.ImageButton();
            this.btnNewMembers = new belbebex.pos.ui.Controls.ImageButton();
            this.btnYHQ = new belbebex.pos.ui.UserControls.BtnEx();
            this.edtMemo = new belbebex.pos.ui.Controls.TextBoxEx();
            this.metroPanel1.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.metroPanel1.Controls.Add(this.edtMemo);
            this.metroPanel1.Controls.Add(this.btnCardFaceNum);
            this.metroPanel1.Controls.Add(this.btnRepair);
            this.metroPanel1.Controls.Add(this.labFacename);
            this.metroPanel1.Controls.Add(this.metroLabel15);
            this.metroPanel1.Controls.Add(this.panel1);
            this.metroPanel1.Controls.Add(this.metroLabel11);
            this.metroPanel1.Controls.Add(this.metroLabel13);
            this.metroPanel1.Controls.Add(this.metroLabel10);
            this.metroPanel1.Controls.Add(this.txtEmail);
            this.metroPanel1.Controls.Add(this.txtType);
            this.metroPanel1.Controls.Add(this.txtTel);
            this.metroPanel1.Controls.Add(this.txtbirthDay);
            this.metroPanel1.Controls.Add(this.txtSex);
            this.metroPanel1.Controls.Add(this.txtremainingscore);
            this.metroPanel1.Controls.Add(this.txtStore);
            this.metroPanel1.Controls.Add(this.txtName);
            this.metroPanel1.Controls.Add(this.txtCode);
            this.metroPanel1.Controls.Add(this.metroLabel12);
            this.metroPanel1.Controls.Add(this.metroLabel9);
            this.metroPanel1.Controls.Add(this.metroLabel8);
            this.metroPanel1.Controls.Add(this.metroLabel7);
            this.metroPanel1.Controls.Add(this.metroLabel6);
            this.metroPanel1.Controls.Add(this.metroLabel5);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(23, 55);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(978, 547);
            this.metroPanel1.TabIndex = 7;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnCardFaceNum
            // 
            this.btnCardFaceNum.BackColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCardFaceNum.BackgroundImage")));
            this.btnCardFaceNum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCardFaceNum.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCardFaceNum.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnCardFaceNum.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCardFaceNum.BtnText = "补录卡面号";
            this.btnCardFaceNum.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCardFaceNum.ConerRadius = 10;
            this.btnCardFaceNum.CtlName = "VipCardNo";
            this.btnCardFaceNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardFaceNum.FillColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.ImgBtn_TransFillColor = true;
            this.btnCardFaceNum.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCardFaceNum.IsAllowCheckd = false;
            this.btnCardFaceNum.IsAllowShowRect = true;
            this.btnCardFaceNum.IsChecked = false;
            this.btnCardFaceNum.IsChecked_Tips = false;
            this.btnCardFaceNum.IsClickCancel = true;
            this.btnCardFaceNum.IsRadioButton = false;
            this.btnCardFaceNum.IsRadius = true;
            this.btnCardFaceNum.IsShowRect = false;
            this.btnCardFaceNum.IsShowTips = false;
            this.btnCardFaceNum.IsThemeButton = true;
            this.btnCardFaceNum.Location = new System.Drawing.Point(107, 60);
            this.btnCardFaceNum.Name = "btnCardFaceNum";
            this.btnCardFaceNum.RadioButtonGroup = "";
            this.btnCardFaceNum.RectColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.RectWidth = 1;
            this.btnCardFaceNum.Size = new System.Drawing.Size(123, 38);
            this.btnCardFaceNum.TabIndex = 88;
            this.btnCardFaceNum.TabStop = false;
            this.btnCardFaceNum.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCardFaceNum.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCardFaceNum.TipsForeColor = System.Drawing.Color.White;
            this.btnCardFaceNum.TipsText = "";
            this.btnCardFaceNum.Visible = false;
            this.btnCardFaceNum.BtnClick += new System.EventHandler(this.btnCardFaceNum_BtnClick);
            // 
            // btnRepair
            // 
            this.btnRepair.BackColor = System.Drawing.Color.Transparent;
            this.btnRepair.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRepair.BackgroundImage")));
            this.btnRepair.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepair.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRepair.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepair.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRepair.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRepair.BtnText = "卡补办";
            this.btnRepair.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRepair.ConerRadius = 10;
            this.btnRepair.CtlName = "VipLoseCard";
            this.btnRepair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepair.FillColor = System.Drawing.Color.Transparent;
            this.btnRepair.ImgBtn_TransFillColor = true;
            this.btnRepair.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRepair.IsAllowCheckd = false;
            this.btnRepair.IsAllowShowRect = true;
            this.btnRepair.IsChecked = false;
            this.btnRepair.IsChecked_Tips = false;
            this.btnRepair.IsClickCancel = true;
            this.btnRepair.IsRadioButton = false;
            this.btnRepair.IsRadius = true;
            this.btnRepair.IsShowRect = false;
            this.btnRepair.IsShowTips = false;
            this.btnRepair.IsThemeButton = true;
            this.btnRepair.Location = new System.Drawing.Point(107, 17);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.RadioButtonGroup = "";
            this.btnRepair.RectColor = System.Drawing.Color.Transparent;
            this.btnRepair.RectWidth = 1;
            this.btnRepair.Size = new System.Drawing.Size(123, 38);
            this.btnRepair.TabIndex = 87;
            this.btnRepair.TabStop = false;
            this.btnRepair.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnRepair.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRepair.TipsForeColor = System.Drawing.Color.White;
            this.btnRepair.TipsText = "";
            this.btnRepair.Visible = false;
            this.btnRepair.BtnClick += new System.EventHandler(this.btnRepair_BtnClick);
            // 
            // labFacename
            // 
            this.labFacename.BackColor = System.Drawing.Color.Transparent;
            this.labFacename.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labFacename.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.labFacename.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.labFacename.ForeColor = System.Drawing.Color.White;
            this.labFacename.Location = new System.Drawing.Point(96, 60);
            this.labFacename.Name = "labFacename";
            this.labFacename.Size = new System.Drawing.Size(291, 32);
            this.labFacename.TabIndex = 86;
            this.labFacename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labFacename.UseCustomBackColor = true;
            this.labFacename.UseCustomForeColor = true;
            // 
            // metroLabel15
            // 
            this.metroLabel15.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel15.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel15.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel15.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel15.ForeColor = System.Drawing.Color.White;
            this.metroLabel15.Location = new System.Drawing.Point(27, 60);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(97, 32);
            this.metroLabel15.TabIndex = 85;
            this.metroLabel15.Text = "卡面号：";
            this.metroLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel15.UseCustomBackColor = true;
            this.metroLabel15.UseCustomForeColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(490, 247);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 252);
            this.panel1.TabIndex = 8;
            // 
            // metroLabel11
            // 
            this.metroLabel11.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.metroLabel11.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel11.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel11.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel11.ForeColor = System.Drawing.Color.White;
            this.metroLabel11.Location = new System.Drawing.Point(491, 57);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(466, 108);
            this.metroLabel11.TabIndex = 9;
            this.metroLabel11.Text = "标签";
            this.metroLabel11.UseCustomBackColor = true;
            this.metroLabel11.UseCustomForeColor = true;
            // 
            // metroLabel13
            // 
            this.metroLabel13.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel13.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel13.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel13.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel13.ForeColor = System.Drawing.Color.White;
            this.metroLabel13.Location = new System.Drawing.Point(491, 201);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(139, 32);
            this.metroLabel13.TabIndex = 84;
            this.metroLabel13.Text = "会员次卡余额：";
            this.metroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel13.UseCustomBackColor = true;
            this.metroLabel13.UseCustomForeColor = true;
            // 
            // metroLabel10
            // 
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel10.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel10.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel10.ForeColor = System.Drawing.Color.White;
            this.metroLabel10.Location = new System.Drawing.Point(491, 25);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(100, 32);
            this.metroLabel10.TabIndex = 83;
            this.metroLabel10.Text = "会员标签：";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtEmail.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtEmail.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtEmail.ForeColor = System.Drawing.Color.White;
            this.txtEmail.Location = new System.Drawing.Point(84, 396);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(291, 32);
            this.txtEmail.TabIndex = 81;
            this.txtEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtEmail.UseCustomBackColor = true;
            this.txtEmail.UseCustomForeColor = true;
            // 
            // txtType
            // 
            this.txtType.BackColor = System.Drawing.Color.Transparent;
            this.txtType.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtType.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtType.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtType.ForeColor = System.Drawing.Color.White;
            this.txtType.Location = new System.Drawing.Point(84, 354);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(291, 32);
            this.txtType.TabIndex = 80;
            this.txtType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtType.UseCustomBackColor = true;
            this.txtType.UseCustomForeColor = true;
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.Transparent;
            this.txtTel.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtTel.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtTel.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtTel.ForeColor = System.Drawing.Color.White;
            this.txtTel.Location = new System.Drawing.Point(84, 312);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(291, 32);
            this.txtTel.TabIndex = 79;
            this.txtTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTel.UseCustomBackColor = true;
            this.txtTel.UseCustomForeColor = true;
            // 
            // txtbirthDay
            // 
            this.txtbirthDay.BackColor = System.Drawing.Color.Transparent;
            this.txtbirthDay.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtbirthDay.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtbirthDay.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtbirthDay.ForeColor = System.Drawing.Color.White;
            this.txtbirthDay.Location = new System.Drawing.Point(84, 270);
            this.txtbirthDay.Name = "txtbirthDay";
            this.txtbirthDay.Size = new System.Drawing.Size(291, 32);
            this.txtbirthDay.TabIndex = 78;
            this.txtbirthDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtbirthDay.UseCustomBackColor = true;
            this.txtbirthDay.UseCustomForeColor = true;
            // 
            // txtSex
            // 
            this.txtSex.BackColor = System.Drawing.Color.Transparent;
            this.txtSex.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtSex.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtSex.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtSex.ForeColor = System.Drawing.Color.White;
            this.txtSex.Location = new System.Drawing.Point(84, 228);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(291, 32);
            this.txtSex.TabIndex = 77;
            this.txtSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSex.UseCustomBackColor = true;
            this.txtSex.UseCustomForeColor = true;
            // 
            // txtremainingscore
            // 
            this.txtremainingscore.BackColor = System.Drawing.Color.Transparent;
            this.txtremainingscore.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtremainingscore.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtremainingscore.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtremainingscore.ForeColor = System.Drawing.Color.White;
            this.txtremainingscore.Location = new System.Drawing.Point(116, 186);
            this.txtremainingscore.Name = "txtremainingscore";
            this.txtremainingscore.Size = new System.Drawing.Size(291, 32);
            this.txtremainingscore.TabIndex = 76;
            this.txtremainingscore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtremainingscore.UseCustomBackColor = true;
            this.txtremainingscore.UseCustomForeColor = true;
            // 
            // txtStore
            // 
            this.txtStore.BackColor = System.Drawing.Color.Transparent;
            this.txtStore.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtStore.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtStore.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtStore.ForeColor = System.Drawing.Color.White;
            this.txtStore.Location = new System.Drawing.Point(116, 144);
            this.txtStore.Name = "txtStore";
            this.txtStore.Size = new System.Drawing.Size(291, 32);
            this.txtStore.TabIndex = 75;
            this.txtStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStore.UseCustomBackColor = true;
            this.txtStore.UseCustomForeColor = true;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtName.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtName.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(116, 102);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(291, 32);
            this.txtName.TabIndex = 74;
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.UseCustomBackColor = true;
            this.txtName.UseCustomForeColor = true;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.txtCode.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.txtCode.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.txtCode.ForeColor = System.Drawing.Color.White;
            this.txtCode.Location = new System.Drawing.Point(116, 18);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(291, 32);
            this.txtCode.TabIndex = 73;
            this.txtCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCode.UseCustomBackColor = true;
            this.txtCode.UseCustomForeColor = true;
            // 
            // metroLabel12
            // 
            this.metroLabel12.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel12.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel12.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel12.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel12.ForeColor = System.Drawing.Color.White;
            this.metroLabel12.Location = new System.Drawing.Point(27, 438);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(97, 32);
            this.metroLabel12.TabIndex = 68;
            this.metroLabel12.Text = "备注：";
            this.metroLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel12.UseCustomBackColor = true;
            this.metroLabel12.UseCustomForeColor = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel9.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel9.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel9.ForeColor = System.Drawing.Color.White;
            this.metroLabel9.Location = new System.Drawing.Point(27, 18);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(97, 32);
            this.metroLabel9.TabIndex = 71;
            this.metroLabel9.Text = "会员卡号：";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.UseCustomBackColor = true;
            this.metroLabel9.UseCustomForeColor = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel8.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel8.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.Location = new System.Drawing.Point(27, 186);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(97, 32);
            this.metroLabel8.TabIndex = 70;
            this.metroLabel8.Text = "剩余积分：";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel8.UseCustomBackColor = true;
            this.metroLabel8.UseCustomForeColor = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel7.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(27, 144);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(97, 32);
            this.metroLabel7.TabIndex = 69;
            this.metroLabel7.Text = "当前余额：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(27, 396);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(97, 32);
            this.metroLabel6.TabIndex = 67;
            this.metroLabel6.Text = "邮箱：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(27, 354);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(97, 32);
            this.metroLabel5.TabIndex = 66;
            this.metroLabel5.Text = "类别：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(27, 312);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(97, 32);
            this.metroLabel4.TabIndex = 65;
            this.metroLabel4.Text = "电话：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(27, 270);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(97, 32);
            this.metroLabel3.TabIndex = 64;
            this.metroLabel3.Text = "生日：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(27, 228);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(97, 32);
            this.metroLabel2.TabIndex = 63;
            this.metroLabel2.Text = "性别：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Middle;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(27, 102);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(97, 32);
            this.metroLabel1.TabIndex = 62;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // btnMemberConsumptionOrCancellation
            // 
            this.btnMemberConsumptionOrCancellation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMemberConsumptionOrCancellation.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberConsumptionOrCancellation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMemberConsumptionOrCancellation.BackgroundImage")));
            this.btnMemberConsumptionOrCancellation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemberConsumptionOrCancellation.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMemberConsumptionOrCancellation.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMemberConsumptionOrCancellation.BtnForeColor = System.Drawing.Color.White;
            this.btnMemberConsumptionOrCancellation.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnMemberConsumptionOrCancellation.BtnText = "会员消费";
            this.btnMemberConsumptionOrCancellation.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMemberConsumptionOrCancellation.ConerRadius = 10;
            this.btnMemberConsumptionOrCancellation.CtlName = "VipLogOut";
            this.btnMemberConsumptionOrCancellation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberConsumptionOrCancellation.FillColor = System.Drawing.Color.Transparent;
            this.btnMemberConsumptionOrCancellation.ImgBtn_TransFillColor = true;
            this.btnMemberConsumptionOrCancellation.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemberConsumptionOrCancellation.IsAllowCheckd = false;
            this.btnMemberConsumptionOrCancellation.IsAllowShowRect = true;
            this.btnMemberConsumptionOrCancellation.IsChecked = false;
            this.btnMemberConsumptionOrCancellation.IsChecked_Tips = false;
            this.btnMemberConsumptionOrCancellation.IsClickCancel = true;
            this.btnMemberConsumptionOrCancellation.IsRadioButton = false;
            this.btnMemberConsumptionOrCancellation.IsRadius = false;
            this.btnMemberConsumptionOrCancellation.IsShowRect = false;
            this.btnMemberConsumptionOrCancellation.IsShowTips = false;
            this.btnMemberConsumptionOrCancellation.IsThemeButton = true;
            this.btnMemberConsumptionOrCancellation.Location = new System.Drawing.Point(807, 606);
            this.btnMemberConsumptionOrCancellation.Name = "btnMemberConsumptionOrCancellation";
            this.btnMemberConsumptionOrCancellation.RadioButtonGroup = "";
            this.btnMemberConsumptionOrCancellation.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnMemberConsumptionOrCancellation.RectWidth = 1;
            this.btnMemberConsumptionOrCancellation.Size = new System.Drawing.Size(194, 62);
            this.btnMemberConsumptionOrCancellation.TabIndex = 1;
            this.btnMemberConsumptionOrCancellation.TabStop = false;
            this.btnMemberConsumptionOrCancellation.Tag = " ";
            this.btnMemberConsumptionOrCancellation.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMemberConsumptionOrCancellation.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMemberConsumptionOrCancellation.TipsForeColor = System.Drawing.Color.White;
            this.btnMemberConsumptionOrCancellation.TipsText = "";
            this.btnMemberConsumptionOrCancellation.BtnClick += new System.EventHandler(this.btnMemberConsumptionOrCancellation_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.Transparent;
            this.metroButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroButton1.BackgroundImage")));
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton1.BtnBackColor = System.Drawing.Color.Transparent;
            this.metroButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroButton1.BtnForeColor = System.Drawing.Color.White;
            this.metroButton1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.metroButton1.BtnText = "编辑会员";
            this.metroButton1.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.metroButton1.ConerRadius = 10;
            this.metroButton1.CtlName = "VipEdit";
            this.metroButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroButton1.FillColor = System.Drawing.Color.Transparent;
            this.metroButton1.ImgBtn_TransFillColor = true;
            this.metroButton1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton1.IsAllowCheckd = false;
            this.metroButton1.IsAllowShowRect = true;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsChecked_Tips = false;
            this.metroButton1.IsClickCancel = true;
            this.metroButton1.IsRadioButton = false;
            this.metroButton1.IsRadius = false;
            this.metroButton1.IsShowRect = false;
            this.metroButton1.IsShowTips = false;
            this.metroButton1.IsThemeButton = true;
            this.metroButton1.Location = new System.Drawing.Point(537, 606);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.RadioButtonGroup = "";
            this.metroButton1.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.metroButton1.RectWidth = 1;
            this.metroButton1.Size = new System.Drawing.Size(125, 62);
            this.metroButton1.TabIndex = 2;
            this.metroButton1.TabStop = false;
            this.metroButton1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.metroButton1.TipsBackColor = System.Drawing.Color.Transparent;
            this.metroButton1.TipsForeColor = System.Drawing.Color.White;
            this.metroButton1.TipsText = "";
            this.metroButton1.BtnClick += new System.EventHandler(this.btnNewMembers_Click);
            // 
            // btnPointsAdjustment
            // 
            this.btnPointsAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPointsAdjustment.BackColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPointsAdjustment.BackgroundImage")));
            this.btnPointsAdjustment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPointsAdjustment.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPointsAdjustment.BtnForeColor = System.Drawing.Color.White;
            this.btnPointsAdjustment.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnPointsAdjustment.BtnText = "积分调整";
            this.btnPointsAdjustment.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPointsAdjustment.ConerRadius = 10;
            this.btnPointsAdjustment.CtlName = "kawujifentiaozheng";
            this.btnPointsAdjustment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPointsAdjustment.FillColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.ImgBtn_TransFillColor = true;
            this.btnPointsAdjustment.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPointsAdjustment.IsAllowCheckd = false;
            this.btnPointsAdjustment.IsAllowShowRect = true;
            this.btnPointsAdjustment.IsChecked = false;
            this.btnPointsAdjustment.IsChecked_Tips = false;
            this.btnPointsAdjustment.IsClickCancel = true;
            this.btnPointsAdjustment.IsRadioButton = false;
            this.btnPointsAdjustment.IsRadius = false;
            this.btnPointsAdjustment.IsShowRect = false;
            this.btnPointsAdjustment.IsShowTips = false;
            this.btnPointsAdjustment.IsThemeButton = true;
            this.btnPointsAdjustment.Location = new System.Drawing.Point(409, 606);
            this.btnPointsAdjustment.Name = "btnPointsAdjustment";
            this.btnPointsAdjustment.RadioButtonGroup = "";
            this.btnPointsAdjustment.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnPointsAdjustment.RectWidth = 1;
            this.btnPointsAdjustment.Size = new System.Drawing.Size(125, 62);
            this.btnPointsAdjustment.TabIndex = 3;
            this.btnPointsAdjustment.TabStop = false;
            this.btnPointsAdjustment.Tag = " ";
            this.btnPointsAdjustment.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPointsAdjustment.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.TipsForeColor = System.Drawing.Color.White;
            this.btnPointsAdjustment.TipsText = "";
            this.btnPointsAdjustment.BtnClick += new System.EventHandler(this.btnPointsAdjustment_Click);
            // 
            // btnMemberRefundCard
            // 
            this.btnMemberRefundCard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMemberRefundCard.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberRefundCard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMemberRefundCard.BackgroundImage")));
            this.btnMemberRefundCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemberRefundCard.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMemberRefundCard.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMemberRefundCard.BtnForeColor = System.Drawing.Color.White;
            this.btnMemberRefundCard.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnMemberRefundCard.BtnText = "会员退款";
            this.btnMemberRefundCard.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMemberRefundCard.ConerRadius = 10;
            this.btnMemberRefundCard.CtlName = "huiyuantuika";
            this.btnMemberRefundCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberRefundCard.FillColor = System.Drawing.Color.Transparent;
            this.btnMemberRefundCard.ImgBtn_TransFillColor = true;
            this.btnMemberRefundCard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemberRefundCard.IsAllowCheckd = false;
            this.btnMemberRefundCard.IsAllowShowRect = true;
            this.btnMemberRefundCard.IsChecked = false;
            this.btnMemberRefundCard.IsChecked_Tips = false;
            this.btnMemberRefundCard.IsClickCancel = true;
            this.btnMemberRefundCard.IsRadioButton = false;
            this.btnMemberRefundCard.IsRadius = false;
            this.btnMemberRefundCard.IsShowRect = false;
            this.btnMemberRefundCard.IsShowTips = false;
            this.btnMemberRefundCard.IsThemeButton = true;
            this.btnMemberRefundCard.Location = new System.Drawing.Point(281, 606);
            this.btnMemberRefundCard.Name = "btnMemberRefundCard";
            this.btnMemberRefundCard.RadioButtonGroup = "";
            this.btnMemberRefundCard.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnMemberRefundCard.RectWidth = 1;
            this.btnMemberRefundCard.Size = new System.Drawing.Size(125, 62);
            this.btnMemberRefundCard.TabIndex = 4;
            this.btnMemberRefundCard.TabStop = false;
            this.btnMemberRefundCard.Tag = " ";
            this.btnMemberRefundCard.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMemberRefundCard.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMemberRefundCard.TipsForeColor = System.Drawing.Color.White;
            this.btnMemberRefundCard.TipsText = "";
            this.btnMemberRefundCard.BtnClick += new System.EventHandler(this.btnMemberRefundCard_Click);
            // 
            // btnMemberStock
            // 
            this.btnMemberStock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMemberStock.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMemberStock.BackgroundImage")));
            this.btnMemberStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemberStock.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMemberStock.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMemberStock.BtnForeColor = System.Drawing.Color.White;
            this.btnMemberStock.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnMemberStock.BtnText = "会员储值";
            this.btnMemberStock.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMemberStock.ConerRadius = 10;
            this.btnMemberStock.CtlName = "kawuchongzhi";
            this.btnMemberStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberStock.FillColor = System.Drawing.Color.Transparent;
            this.btnMemberStock.ImgBtn_TransFillColor = true;
            this.btnMemberStock.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMemberStock.IsAllowCheckd = false;
            this.btnMemberStock.IsAllowShowRect = true;
            this.btnMemberStock.IsChecked = false;
            this.btnMemberStock.IsChecked_Tips = false;
            this.btnMemberStock.IsClickCancel = true;
            this.btnMemberStock.IsRadioButton = false;
            this.btnMemberStock.IsRadius = false;
            this.btnMemberStock.IsShowRect = false;
            this.btnMemberStock.IsShowTips = false;
            this.btnMemberStock.IsThemeButton = true;
            this.btnMemberStock.Location = new System.Drawing.Point(152, 606);
            this.btnMemberStock.Name = "btnMemberStock";
            this.btnMemberStock.RadioButtonGroup = "";
            this.btnMemberStock.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnMemberStock.RectWidth = 1;
            this.btnMemberStock.Size = new System.Drawing.Size(125, 62);
            this.btnMemberStock.TabIndex = 5;
            this.btnMemberStock.TabStop = false;
            this.btnMemberStock.Tag = " ";
            this.btnMemberStock.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMemberStock.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMemberStock.TipsForeColor = System.Drawing.Color.White;
            this.btnMemberStock.TipsText = "";
            this.btnMemberStock.BtnClick += new System.EventHandler(this.btnMemberStock_Click);
            // 
            // btnMenberQuery
            // 
            this.btnMenberQuery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMenberQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnMenberQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMenberQuery.BackgroundImage")));
            this.btnMenberQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMenberQuery.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMenberQuery.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMenberQuery.BtnForeColor = System.Drawing.Color.White;
            this.btnMenberQuery.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnMenberQuery.BtnText = "次卡消费";
            this.btnMenberQuery.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMenberQuery.ConerRadius = 10;
            this.btnMenberQuery.CtlName = "VipTimesCard";
            this.btnMenberQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenberQuery.FillColor = System.Drawing.Color.Transparent;
            this.btnMenberQuery.ImgBtn_TransFillColor = true;
            this.btnMenberQuery.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMenberQuery.IsAllowCheckd = false;
            this.btnMenberQuery.IsAllowShowRect = true;
            this.btnMenberQuery.IsChecked = false;
            this.btnMenberQuery.IsChecked_Tips = false;
            this.btnMenberQuery.IsClickCancel = true;
            this.btnMenberQuery.IsRadioButton = false;
            this.btnMenberQuery.IsRadius = false;
            this.btnMenberQuery.IsShowRect = false;
            this.btnMenberQuery.IsShowTips = false;
            this.btnMenberQuery.IsThemeButton = true;
            this.btnMenberQuery.Location = new System.Drawing.Point(23, 606);
            this.btnMenberQuery.Name = "btnMenberQuery";
            this.btnMenberQuery.RadioButtonGroup = "";
            this.btnMenberQuery.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnMenberQuery.RectWidth = 1;
            this.btnMenberQuery.Size = new System.Drawing.Size(125, 62);
            this.btnMenberQuery.TabIndex = 6;
            this.btnMenberQuery.TabStop = false;
            this.btnMenberQuery.Tag = " ";
            this.btnMenberQuery.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMenberQuery.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMenberQuery.TipsForeColor = System.Drawing.Color.White;
            this.btnMenberQuery.TipsText = "";
            this.btnMenberQuery.BtnClick += new System.EventHandler(this.btnMenberQuery_Click);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.metroButton2);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel2);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(1024, 60);
            this.newBackGroundPanel1.TabIndex = 13;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(88, 25);
            this.lbltitile.TabIndex = 10;
            this.lbltitile.Text = "会员信息";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.Transparent;
            this.metroButton2.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版标题栏图标交班;
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButton2.FontSize = belbebex.ui.metro.ButtonFontSize.Middle;
            this.metroButton2.FontWeight = belbebex.ui.metro.ButtonFontShape.Heavy;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(959, 12);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(53, 44);
            this.metroButton2.TabIndex = 22;
            this.metroButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseVisualStyleBackColor = false;
            this.metroButton2.Click += new System.EventHandler(this.btnClose_Click);
            this.metroButton2.MouseEnter += new System.EventHandler(this.Btn_CloseMove);
            this.metroButton2.MouseLeave += new System.EventHandler(this.Btn_CloseLeave);
            // 
            // moveFormLabel2
            // 
            this.moveFormLabel2.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel2.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel2.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel2.Name = "moveFormLabel2";
            this.moveFormLabel2.Size = new System.Drawing.Size(1024, 60);
            this.moveFormLabel2.TabIndex = 12;
            this.moveFormLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(900, 72);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberTagMtrLabel
            // 
            this.memberTagMtrLabel.BackColor = System.Drawing.Color.Transparent;
            this.memberTagMtrLabel.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.memberTagMtrLabel.FontShape = belbebex.ui.metro.LabelFontShape.Heavy;
            this.memberTagMtrLabel.ForeColor = System.Drawing.Color.White;
            this.memberTagMtrLabel.Location = new System.Drawing.Point(12, 9);
            this.memberTagMtrLabel.Name = "memberTagMtrLabel";
            this.memberTagMtrLabel.Size = new System.Drawing.Size(412, 108);
            this.memberTagMtrLabel.TabIndex = 57;
            this.memberTagMtrLabel.UseCustomBackColor = true;
            this.memberTagMtrLabel.UseCustomForeColor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版标题栏图标交班;
            this.btnClose.BackgroundImageDown = null;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.BackgroundImageUp = null;
            this.btnClose.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FontSize = belbebex.ui.metro.ButtonFontSize.Middle;
            this.btnClose.FontWeight = belbebex.ui.metro.ButtonFontShape.Heavy;
            this.btnClose.IsChecked = false;
            this.btnClose.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClose.IsShowBottomLine = false;
            this.btnClose.Location = new System.Drawing.Point(821, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(53, 44);
            this.btnClose.TabIndex = 21;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseCustomBackColor = true;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNewMembers
            // 
            this.btnNewMembers.BackColor = System.Drawing.Color.Transparent;
            this.btnNewMembers.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版称重按钮_点击状态;
            this.btnNewMembers.BackgroundImageDown = null;
            this.btnNewMembers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewMembers.BackgroundImageUp = null;
            this.btnNewMembers.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnNewMembers.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btnNewMembers.FontWeight = belbebex.ui.metro.ButtonFontShape.Heavy;
            this.btnNewMembers.ForeColor = System.Drawing.Color.White;
            this.btnNewMembers.IsChecked = false;
            this.btnNewMembers.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnNewMembers.IsShowBottomLine = false;
            this.btnNewMembers.Location = new System.Drawing.Point(121, 77);
            this.btnNewMembers.Name = "btnNewMembers";
            this.btnNewMembers.Size = new System.Drawing.Size(111, 52);
            this.btnNewMembers.TabIndex = 20;
            this.btnNewMembers.Text = "编辑会员";
            this.btnNewMembers.UseCustomBackColor = true;
            this.btnNewMembers.UseCustomForeColor = true;
            this.btnNewMembers.UseVisualStyleBackColor = false;
            this.btnNewMembers.Click += new System.EventHandler(this.btnNewMembers_Click);
            this.btnNewMembers.MouseEnter += new System.EventHandler(this.Btn_WeightMouseMove);
            this.btnNewMembers.MouseLeave += new System.EventHandler(this.Btn_WeightMouseLeave);
            // 
            // btnYHQ
            // 
            this.btnYHQ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnYHQ.BackColor = System.Drawing.Color.Transparent;
            this.btnYHQ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnYHQ.BackgroundImage")));
            this.btnYHQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnYHQ.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnYHQ.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYHQ.BtnForeColor = System.Drawing.Color.White;
            this.btnYHQ.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnYHQ.BtnText = "优惠券";
            this.btnYHQ.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnYHQ.ConerRadius = 10;
            this.btnYHQ.CtlName = "yhq";
            this.btnYHQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYHQ.FillColor = System.Drawing.Color.Transparent;
            this.btnYHQ.ImgBtn_TransFillColor = true;
            this.btnYHQ.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnYHQ.IsAllowCheckd = false;
            this.btnYHQ.IsAllowShowRect = true;
            this.btnYHQ.IsChecked = false;
            this.btnYHQ.IsChecked_Tips = false;
            this.btnYHQ.IsClickCancel = true;
            this.btnYHQ.IsRadioButton = false;
            this.btnYHQ.IsRadius = false;
            this.btnYHQ.IsShowRect = false;
            this.btnYHQ.IsShowTips = false;
            this.btnYHQ.IsThemeButton = true;
            this.btnYHQ.Location = new System.Drawing.Point(666, 606);
            this.btnYHQ.Name = "btnYHQ";
            this.btnYHQ.RadioButtonGroup = "";
            this.btnYHQ.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnYHQ.RectWidth = 1;
            this.btnYHQ.Size = new System.Drawing.Size(125, 62);
            this.btnYHQ.TabIndex = 14;
            this.btnYHQ.TabStop = false;
            this.btnYHQ.Tag = " ";
            this.btnYHQ.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnYHQ.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnYHQ.TipsForeColor = System.Drawing.Color.White;
            this.btnYHQ.TipsText = "";
            this.btnYHQ.BtnClick += new System.EventHandler(this.btnYHQ_BtnClick);
            // 
            // edtMemo
            // 
            this.edtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edtMemo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.edtMemo.DecimalPlaces = 2;
            this.edtMemo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.edtMemo.ForeColor = System.Drawing.Color.White;
            this.edtMemo.IsNegatice = false;
            this.edtMemo.IsShowRect = false;
            this.edtMemo.Location = new System.Drawing.Point(84,444);
            this.edtMemo.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtMemo.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.edtMemo.Multiline = true;
            this.edtMemo.Name = "edtMemo";
            this.edtMemo.PromptColor = System.Drawing.Color.Gray;
            this.edtMemo.PromptFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtMemo.PromptText = "";
            this.edtMemo.ReadOnly = true;
            this.edtMemo.RectColor = System.Drawing.Color.Empty;
            this.edtMemo.RectWidth = 1;
            this.edtMemo.ShortcutsEnabled = false;
            this.edtMemo.Size = new System.Drawing.Size(381, 65);
            this.edtMemo.TabIndex = 89;
            this.edtMemo.TabStop = false;
            this.edtMemo.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.edtMemo.TextChanged += new System.EventHandler(this.edtMemo_TextChanged);
            this.edtMemo.Enter += new System.EventHandler(this.edtMemo_Enter);
            // 
            // FrmNewMemberShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 680);
            this.Controls.Add(this.btnYHQ);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.btnMemberConsumptionOrCancellation);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.btnPointsAdjustment);
            this.Controls.Add(this.btnMemberRefundCard);
            this.Controls.Add(this.btnMemberStock);
            this.Controls.Add(this.btnMenberQuery);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewMemberShow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewMemberShow";
            this.Load += new System.EventHandler(this.FrmNewMemberShow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberShow_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        /// <summary>
        /// Shows the member's label text set by SetInit and Refurbish; SetTheme gives it the theme
        /// back colour.
        /// </summary>
        private belbebex.ui.metro.Controls.MetroLabel metroLabel11;
        /// <summary>
        /// Scrolling host for the times-card buttons. Its width of 466 sets the two-column grid,
        /// and AutoScroll lets rows beyond its 252-pixel height scroll.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel13;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel10;
        private belbebex.ui.metro.Controls.MetroLabel txtEmail;
        private belbebex.ui.metro.Controls.MetroLabel txtType;
        private belbebex.ui.metro.Controls.MetroLabel txtTel;
        private belbebex.ui.metro.Controls.MetroLabel txtbirthDay;
        private belbebex.ui.metro.Controls.MetroLabel txtSex;
        private belbebex.ui.metro.Controls.MetroLabel txtremainingscore;
        private belbebex.ui.metro.Controls.MetroLabel txtStore;
        private belbebex.ui.metro.Controls.MetroLabel txtName;
        private belbebex.ui.metro.Controls.MetroLabel txtCode;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel12;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel9;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel8;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel7;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel6;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel5;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel4;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private System.ComponentModel.IContainer components;
        private belbebex.pos.ui.Controls.ImageButton btnClose;
        private belbebex.pos.ui.Controls.ImageButton btnNewMembers;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.ui.metro.Controls.MetroLabel memberTagMtrLabel;
        public belbebex.pos.ui.UserControls.BtnEx btnMenberQuery;
        public belbebex.pos.ui.UserControls.BtnEx btnMemberStock;
        public belbebex.pos.ui.UserControls.BtnEx btnMemberRefundCard;
        public belbebex.pos.ui.UserControls.BtnEx btnPointsAdjustment;
        /// <summary>
        /// Public; its Tag is compared with "hadpay" in the click handler, and its text comes from
        /// SetInit.
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnMemberConsumptionOrCancellation;
        /// <summary>
        /// Bottom edit button, wired to btnNewMembers_Click, with CtlName VipEdit to match the edit
        /// shortcut.
        /// </summary>
        private belbebex.pos.ui.UserControls.BtnEx metroButton1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel2;
        private belbebex.pos.ui.Controls.ImageButton metroButton2;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        public belbebex.pos.ui.UserControls.BtnEx btnYHQ;
        private belbebex.ui.metro.Controls.MetroLabel labFacename;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel15;
        /// <summary>
        /// Hidden in the designer; shown by SetInit or Refurbish only while the member has no face
        /// number.
        /// </summary>
        private belbebex.pos.ui.UserControls.BtnEx btnCardFaceNum;
        /// <summary>
        /// Hidden in the designer; shown by SetInit or Refurbish only while the member has no card
        /// code.
        /// </summary>
        private belbebex.pos.ui.UserControls.BtnEx btnRepair;
        /// <summary>
        /// Read-only, multiline memo without a border; its scroll bar follows the 66-character rule
        /// in its TextChanged handler.
        /// </summary>
        private belbebex.pos.ui.Controls.TextBoxEx edtMemo;
    }
}
