using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View.Common;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.POS.PosTrade;

namespace belbebex.wpos.App.POS.PosMessage
{
    public partial class FrmNewMessage : BaseUC
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMessage));

        TradeProdBC _tradeProdBc = TradeProdBC.Instance;
        readonly int _btnPackHigh = 132;

        readonly int _btnPackWith = 165;

        private List<messagenotification> _messageNoReadList;
        private List<messagenotification> _messageReadList;
        private ResponseMessage _responseMessage;
        public FrmNewMessage()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// Adds the single fixed "data update" category button to the left panel. It is created
        /// already checked and has no click handler.
        /// </summary>
        private void LoadSystem()
        {
            var btnWangting1 = new BtnEx
            {
                IsThemeButton = true,
                ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                BtnType = BtnType.Normal,
                IsRadius = true,
                ConerRadius = 15,
                Text = "数据更新通知",
                Size = new Size(_btnPackWith, _btnPackHigh),
                Location = new Point(5, 10),
                BackgroundImageLayout = ImageLayout.Stretch,
                TabStop = false,
                IsChecked = true
            };
            this.pnlMessage.SuspendLayout();
            this.pnlMessage.Controls.Add(btnWangting1);
            this.pnlMessage.ResumeLayout();
        }
        private void LoadControl(List<messagenotification> x, List<messagenotification> y)
        {
            // Unread notices are placed first, one per row. Each row is the button height plus a
            // 10 px gap, with a 10 px top margin. For example, with a height of 132, index 2 sits
            // at y = 142 * 2 + 10 = 294.
            for (int index = 0; index < x.Count; index++)
            {
                var btnWangting1 = new BtnEx
                {
                    Text = "未读" + Environment.NewLine + x[index].title,
                    ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                    BtnType = BtnType.Normal,
                    IsRadius = true,
                    IsAllowCheckd = true,
                    ConerRadius = 15,
                    Name = x[index].id.ToString(),
                    Tag = x[index].id,
                    Size = new Size(_btnPackWith, _btnPackHigh),
                    Location = new Point(0, (_btnPackHigh+10) * index+10),

                    TabStop = false
                };
                btnWangting1.BtnClick += BigButtonClick;

                this.pnlPreView.SuspendLayout();
                this.pnlPreView.Controls.Add(btnWangting1);
                this.pnlPreView.ResumeLayout();
            }
            for (int index = 0; index < y.Count; index++)
            {
                var btnWangting1 = new BtnEx()
                {
                    ThemeColor =belbebex.pos.ui.themes.ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor),
                    BtnType = belbebex.pos.ui.themes.BtnType.Normal,
                    IsRadius = true,
                    IsAllowCheckd = true,
                    ConerRadius = 15,
                    Text = "已读" + Environment.NewLine + y[index].title,
                    Name = y[index].id.ToString(),
                    Tag = y[index].id,
                    Size = new Size(_btnPackWith, _btnPackHigh),
                    Location = new Point(0, (_btnPackHigh + 10) * (index +x.Count) + 10),

                    TabStop = false
                };
                btnWangting1.BtnClick += BigButtonClick;
                this.pnlPreView.SuspendLayout();
                this.pnlPreView.Controls.Add(btnWangting1);
                this.pnlPreView.ResumeLayout();
            }

        }
        /// <summary>
        /// Rebuilds the whole screen from the two stored message lists, with status 0 for unread
        /// and 1 for read. Any exception is logged and swallowed, which can leave the list half
        /// built.
        /// </summary>
        public void SetInit()
        {
            try
            {
                // The right pane takes whatever width the left column does not use, minus a 20 px
                // margin.
                this.cbRight.Width = this.Width - this.cbBody.Width - 20;
                _messageNoReadList = _tradeProdBc.GetAllMsgList(0);
                _messageReadList = _tradeProdBc.GetAllMsgList(1);
                // Each old button is disposed before Clear, because Clear only detaches controls
                // and would leave their handles alive.
                foreach (Control item in this.pnlPreView.Controls)
                {
                    item.Dispose();
                }

                this.pnlPreView.Controls.Clear();
                LoadControl(_messageNoReadList, _messageReadList);
                LoadSystem();

            }

            catch (Exception ex)
            {
                _log.Error("SetInit 发生错误", ex);
            }
        }
        private void FrmNewMessage_Load(object sender, EventArgs e)
        {
            _log.Debug("Form Load, Parent=" + (Parent == null ? "NULL" : Parent.GetType().ToString()));
        }


        /// <summary>
        /// Handles a click on any notice button. Both lists are looked up by the button's Tag id;
        /// the read list is checked first, so an id found in both is shown as read and sends no
        /// receipt. A button with no Tag leaves both lookups null and only shows the content panel
        /// with empty text.
        /// </summary>
        void BigButtonClick(object obj, EventArgs e)
        {
            try
            {
                var oldmessage = string.Empty;
                List<messagenotification> x = null;
                List<messagenotification> y = null;
                var currGoodBtn = obj as BtnEx;
                // Unchecks every other notice button so that only the clicked one stays
                // highlighted.
                this.pnlPreView.Controls.OfType<BtnEx>().Where(b => b != currGoodBtn).ToList().ForEach(b => { b.IsChecked = false; });

                if (currGoodBtn != null && currGoodBtn.Tag != null)
                {
                    x = _messageReadList.Where(p => p.id == Convert.ToInt32(currGoodBtn.Tag)).ToList();
                    y = _messageNoReadList.Where(p => p.id == Convert.ToInt32(currGoodBtn.Tag)).ToList();

                    long id = Convert.ToInt32(currGoodBtn.Tag);
                    _tradeProdBc.SetMsgStatus(id);
                }
                if (x != null && x.Count > 0)
                {
                    labTime.Text = x[0].sendtime.ToString();
                    labtitle.Text = x[0].title;

                    oldmessage = x[0].content;

                    currGoodBtn.Text = "已读" + Environment.NewLine + x[0].title;
                }
                else if (y != null && y.Count > 0)
                {
                    labTime.Text = y[0].sendtime.ToString();
                    labtitle.Text = y[0].title;

                    oldmessage = y[0].content;
                    currGoodBtn.Text = "已读" + Environment.NewLine + y[0].title;
                    // The receipt is sent only when the notice status is not 48. The status is set
                    // just above this check, but y[0] is the object loaded before the click, so
                    // its status still holds the value from when the lists were last read.
                    if (y[0].status != 48)
                    {
                        long id = Convert.ToInt32(currGoodBtn.Tag);
                        _tradeProdBc.SetMsgStatus(id);
                        //消息回执
                        _responseMessage = new ResponseMessage
                        {
                            code = "03",
                            message =
                            {
                                id = y[0].id.ToString(),
                                employeeId = CurrUserLogin.CurrentUserRight.CashierID.ToString(),
                                employeeName = CurrUserLogin.CurrentUserRight.CashierName,
                                employeeCode = CurrUserLogin.CurrentUserRight.CashierCode,
                                branchId = CurrUserLogin.BranchId.ToString(),
                                branchName = CurrUserLogin.BranchName,
                                branchCode = CurrUserLogin.BranchCode,
                                tenantId = CurrUserLogin.PosTenantId,
                                tenantName = CurrUserLogin.PosTenantCode,
                                tenantCode = CurrUserLogin.PosTenantCode,
                                updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            }
                        };
                        // Success is judged only by whether the server response contains this
                        // exact text. Any other reply, including a changed wording, is logged as a
                        // failure and is not retried.
                        if (PosApi.GetRespones(JsonConvert.SerializeObject(_responseMessage)).Contains("放入消息回执队列成功！"))
                        {
                            _log.Debug("收到消息回执成功："+ oldmessage);
                        }
                        else
                        {
                            _log.Debug("收到消息回执失败：" + oldmessage);

                        }
                    }

                    // The notice buttons are removed before LoadControl adds the new set at the
                    // same positions.
                    var goodsConfigButtons =
                    (from c in this.pnlPreView.Controls.OfType<BtnEx>()
                     select c).ToList();
                    foreach (var c in goodsConfigButtons)
                    {
                        this.pnlPreView.Controls.Remove(c);
                    }
                    // The unread count and both lists are read again after the status change, so
                    // the rebuilt buttons and the count show the new state. The fields
                    // _messageNoReadList and _messageReadList are not updated here and keep their
                    // SetInit contents.
                    CurrUserLogin.CurrReadAllOpt.MsgCnt = _tradeProdBc.GetMsgCnt();
                     x = _tradeProdBc.GetAllMsgList(0);
                     y = _tradeProdBc.GetAllMsgList(1);
                    this.LoadControl(x, y);
                }
                labContent.Text = oldmessage;
                pnlContent.Visible = true;

            }
            catch (Exception ex)
            {
                _log.Error("BigButtonClick Error", ex);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // WS_EX_COMPOSITED makes the whole window and its children paint double-buffered,
                // which reduces flicker when many buttons are added or removed.
                parms.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return parms;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Child buttons are created at run time rather than by the designer, so they are
                // not in the components container and are disposed here by hand.
                foreach (var item in this.pnlPreView.Controls)
                {
                    ((Control)item).Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
