/*
 * A borderless popup lists stored notifications one at a time and lets the user page through them.
 * On load it asks TradeProdBC for the message list with argument 0, records its count and a
 * current index, and shows the first entry through ShowCurrMsg. The two paging handlers move that
 * shared index and call ShowCurrMsg again. For an entry whose status is 0, ShowCurrMsg marks it
 * through the business object and posts a JSON receipt with code "03" through PosApi.GetRespones,
 * while the unread counter shown at the bottom is kept in CurrUserLogin.CurrReadAllOpt.MsgCnt.
 */
namespace belbebex.wpos.App.Components.PosTrade.View
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using belbebex.pos.ui.Controls;
    using belbebex.pos.ui.Forms;
    using belbebex.ui.metro;
    using belbebex.ui.metro.Controls;
    using log4net;
    using belbebex.pos.utils;
    using belbebex.wpos.Properties;
    using belbebex.pos.model.cashierdb.table;
    using Newtonsoft.Json;


    public class FrmNewPopMsg : Form
    {
        #region 初始化类实例以及变量定义
        private TradeProdBC _msgbc = new TradeProdBC();                                                                         //消息的业务类
        private List<messagenotification> _msgnotificationlst = new List<messagenotification>();           //消息的实体类
        private messagenotification _currmsgnotification = new messagenotification();           //消息的实体类
        /// <summary>
        /// Position in _msgnotificationlst; the paging handlers check bounds before moving it, so
        /// it stays within 0..SumCnt-1.
        /// </summary>
        private int CurrIndex;          //当前消息的索引
        /// <summary>
        /// Set only on load when the list is non-empty; otherwise it stays 0.
        /// </summary>
        private int SumCnt;          //当前消息总数
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewPopMsg));         //日志记录
        #endregion

        #region 控件定义
        private System.ComponentModel.IContainer components = null;
        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel labTitle;
        private Panel panel1;
        private Label label1;
        private Label lblSendTime;
        private Label lblContent;
        private MetroPanel metroPanel1;
        private MetroPanel metroPanel3;
        private Label lblNoRead;
        private MetroPanel metroPanel2;
        private ImageButton btnNext;
        private ImageButton btnLast;
        private ImageButton btnClose;
        public MetroLabel lbltitile;
        private MetroLabel lblTitle;
        #endregion

        public FrmNewPopMsg()
        {
            InitializeComponent();
            // This is a static WinForms switch, so it affects every control in the process and not
            // just this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The form has no border, so dragging the title label reports a new point and the form
            // moves there.
            labTitle.MoveLoactionEvent += (x => this.Location = x);
            this.BackColor = Color.FromArgb(35, 41, 57);
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {   

            this.Close();
        }
        
        /// <summary>
        /// 上一条消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLast_Click(object sender, EventArgs e)
        {
            // An index of 0 means there is no earlier entry, and an empty list also lands here.
            // The button is disabled until a successful forward step enables it again.
            if (this._msgnotificationlst==null || this.CurrIndex == 0)
            {
                string msg = "当前已是第一条消息！";
                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                dlg.SetInit(msg, false, false);
                dlg.ShowDialog(this);
                this.btnLast.Enabled = false;
            }
            else
            {
                // btnNext may have been disabled at the end of the list, so stepping back makes it
                // usable again.
                if (!this.btnNext.Enabled)
                {
                    this.btnNext.Enabled = true;
                }
                this.CurrIndex = this.CurrIndex - 1;
                this.ShowCurrMsg(this.CurrIndex);
            }


        }
        /// <summary>
        /// 下一条消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Example: with SumCnt 3, index 2 is the last entry and gets the notice. With an empty
            // list SumCnt is 0, so index 0 >= -1 also gets the notice and nothing is indexed.
            if (this._msgnotificationlst==null || this.CurrIndex >= (this.SumCnt - 1))
            {
                string msg = "当前已是最后一条消息！";
                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                dlg.SetInit(msg, false, false);
                dlg.ShowDialog(this);
                this.btnNext.Enabled = false;
            }
            else
            {
                if (!this.btnLast.Enabled)
                {
                    this.btnLast.Enabled = true;
                }
                this.CurrIndex = this.CurrIndex + 1;
                this.ShowCurrMsg(this.CurrIndex);
                //每阅读一条消息，未读消息总数减1
                if (CurrUserLogin.CurrReadAllOpt.MsgCnt>0)
                {
                    // The counter is lowered only while it is positive, so this path stops it at
                    // 0. It is lowered on every forward step, whatever the status of the entry.
                    CurrUserLogin.CurrReadAllOpt.MsgCnt=CurrUserLogin.CurrReadAllOpt.MsgCnt-1;
                    lblNoRead.Text = "未读消息：" + CurrUserLogin.CurrReadAllOpt.MsgCnt + "条";
                }


               
            }
            

        }

        //根据索引下表显示当前消息
        public void ShowCurrMsg(int CurrIndex)
        {
            // Callers must pass an index inside the list, because the indexer throws otherwise.
            // The labels are overwritten with the chosen entry's time, title and content.
            this._currmsgnotification = this._msgnotificationlst[CurrIndex];
            lblSendTime.Text = "发送时间：" + this._currmsgnotification.sendtime;
            lblTitle.Text = this._currmsgnotification.title;
            lblContent.Text = this._currmsgnotification.content;
            // Only unread entries, with status 0, are marked and acknowledged, so revisiting an
            // entry sends no second receipt as long as its status has changed.
            if (this._msgnotificationlst[CurrIndex].status == 0)
            {
                long Id;
                Id = this._msgnotificationlst[CurrIndex].id;
                // The local status update happens before the receipt, and its outcome is not
                // checked.
                this._msgbc.SetMsgStatus(Id);
                Common.ResponseMessage responseMessage = new Common.ResponseMessage
                {
                    code = "03",
                    message =
                    {
                        id = Id.ToString(),
                        employeeId = CurrUserLogin.CurrentUserRight.CashierID.ToString(),
                        employeeName= CurrUserLogin.CurrentUserRight.CashierName,
                        employeeCode= CurrUserLogin.CurrentUserRight.CashierCode,
                        branchId= CurrUserLogin.BranchId.ToString(),
                        branchName= CurrUserLogin.BranchName,
                        branchCode= CurrUserLogin.BranchCode,
                        tenantId = CurrUserLogin.PosTenantId,
                        tenantName= CurrUserLogin.PosTenantCode,
                        tenantCode= CurrUserLogin.PosTenantCode,
                        updateTime= DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    }                    

                };
                // The result is judged only by whether the reply text contains the success phrase.
                // Either outcome is just logged at Debug level, and the entry stays marked.
                string responseResult = JsonConvert.SerializeObject(responseMessage);
                string respones = belbebex.wpos.App.Components.PosWeb.PosApi.GetRespones(responseResult);
                if (respones.Contains("放入消息回执队列成功！"))
                {
                    _log.Debug("收到消息回执成功："+responseResult);
                }
                else
                {
                    _log.Debug("收到消息回执失败：" + responseResult);
                }
               
            }
        }
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewPopMsg_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now,
                this.Handle.ToString(), (Owner == null) ? "NULL" : Owner.GetType().ToString());
            
            // The argument 0 is passed as-is to the business object, and a null or empty result
            // leaves the form showing its designer texts.
            this._msgnotificationlst = this._msgbc.GetAllMsgList(0);
            // For a non-empty list the first entry is shown, and the counter is lowered once, here
            // without the positive check used in btnNext_Click.
            if ((this._msgnotificationlst!=null)&& (this._msgnotificationlst.Count>0))
            {
                this.SumCnt = this._msgnotificationlst.Count;
                this.CurrIndex = 0;
                ShowCurrMsg(this.CurrIndex);
                //每阅读一条消息，未读消息总数减1
                CurrUserLogin.CurrReadAllOpt.MsgCnt=CurrUserLogin.CurrReadAllOpt.MsgCnt-1;
                lblNoRead.Text = "未读消息：" + CurrUserLogin.CurrReadAllOpt.MsgCnt + "条";
            }


        }

        /// <summary>
        /// This handler is wired to MouseEnter of all three buttons and swaps in the pressed image,
        /// while MouseLeave restores the default.
        /// </summary>
        private void Btn_MouseMove(object sender, System.EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版取消按钮点击;
        }

        private void Btn_MouseLeave(object sender, System.EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = Properties.Resources.新版取消按钮默认;
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so only base disposal does work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Builds a 680x540 layout. A 47-pixel title bar is docked at the top, the content panel
        /// sits below it, and the bottom bar has the paging buttons on the left, the unread label
        /// in the middle and the close button on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.newBackGroundPanel1 = new NewBackGroundPanel();
            this.lbltitile = new MetroLabel();
            this.labTitle = new MoveFormLabel();
            this.panel1 = new Panel();
            this.lblTitle = new MetroLabel();
            this.label1 = new Label();
            this.lblSendTime = new Label();
            this.lblContent = new Label();
            this.metroPanel1 = new MetroPanel();
            this.metroPanel3 = new MetroPanel();
            this.lblNoRead = new Label();
            this.metroPanel2 = new MetroPanel();
            this.btnNext = new ImageButton();
            this.btnLast = new ImageButton();
            this.btnClose = new ImageButton();
            this.newBackGroundPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.labTitle);
            this.newBackGroundPanel1.Dock = DockStyle.Top;
            this.newBackGroundPanel1.Location = new Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new Size(680, 47);
            this.newBackGroundPanel1.TabIndex = 3;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = Color.Transparent;
            this.lbltitile.BorderColor = Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = LabelFontShape.Regular;
            this.lbltitile.ForeColor = Color.White;
            this.lbltitile.Location = new Point(16, 17);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new Size(82, 24);
            this.lbltitile.TabIndex = 21;
            this.lbltitile.Text = "消息通知";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // labTitle
            // 
            this.labTitle.Dock = DockStyle.Fill;
            this.labTitle.Font = new Font("新宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = Color.White;
            this.labTitle.Location = new Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new Size(680, 47);
            this.labTitle.TabIndex = 0;
            this.labTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(47, 57, 70);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblSendTime);
            this.panel1.Controls.Add(this.lblContent);
            this.panel1.Location = new Point(20, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(642, 407);
            this.panel1.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.BorderColor = Color.FromArgb(212, 212, 212);
            this.lblTitle.FontSize = LabelFontSize.Tall;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(79, 60);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(551, 99);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "标题";
            this.lblTitle.UseCustomBackColor = true;
            this.lblTitle.UseCustomForeColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(10, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(624, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "-----------------------------------------------------------------------------";
            // 
            // lblSendTime
            // 
            this.lblSendTime.AutoSize = true;
            this.lblSendTime.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblSendTime.ForeColor = Color.White;
            this.lblSendTime.Location = new Point(13, 14);
            this.lblSendTime.Name = "lblSendTime";
            this.lblSendTime.Size = new Size(72, 16);
            this.lblSendTime.TabIndex = 2;
            this.lblSendTime.Text = "发送时间";
            // 
            // lblContent
            // 
            this.lblContent.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblContent.ForeColor = Color.White;
            this.lblContent.Location = new Point(12, 159);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new Size(618, 234);
            this.lblContent.TabIndex = 1;
            this.lblContent.Text = "消息内容1 one\r\n消息内容2 two";
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = Color.Transparent;
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.Controls.Add(this.btnClose);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new Point(0, 466);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new Size(680, 63);
            this.metroPanel1.TabIndex = 6;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = Color.Transparent;
            this.metroPanel3.Controls.Add(this.lblNoRead);
            this.metroPanel3.Dock = DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new Point(261, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new Size(265, 63);
            this.metroPanel3.TabIndex = 5;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // lblNoRead
            // 
            this.lblNoRead.AutoSize = true;
            this.lblNoRead.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblNoRead.ForeColor = Color.White;
            this.lblNoRead.Location = new Point(59, 18);
            this.lblNoRead.Name = "lblNoRead";
            this.lblNoRead.Size = new Size(120, 16);
            this.lblNoRead.TabIndex = 2;
            this.lblNoRead.Text = "未读消息：15条";
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.btnNext);
            this.metroPanel2.Controls.Add(this.btnLast);
            this.metroPanel2.Dock = DockStyle.Left;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new Size(261, 63);
            this.metroPanel2.TabIndex = 4;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.BackgroundImage = Properties.Resources.新版取消按钮默认;
            this.btnNext.BackgroundImageDown = null;
            this.btnNext.BackgroundImageLayout = ImageLayout.Center;
            this.btnNext.BackgroundImageUp = null;
            this.btnNext.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnNext.Dock = DockStyle.Left;
            this.btnNext.FontWeight = ButtonFontShape.Regular;
            this.btnNext.ForeColor = Color.White;
            this.btnNext.IsChecked = false;
            this.btnNext.IsShowBorderColor = Color.Transparent;
            this.btnNext.IsShowBottomLine = false;
            this.btnNext.Location = new Point(0, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(143, 63);
            this.btnNext.TabIndex = 15;
            this.btnNext.Text = "下一条";
            this.btnNext.UseCustomBackColor = true;
            this.btnNext.UseCustomForeColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnNext.MouseEnter += new EventHandler(this.Btn_MouseMove);
            this.btnNext.MouseLeave += new EventHandler(this.Btn_MouseLeave);
            // 
            // btnLast
            // 
            this.btnLast.BackColor = Color.Transparent;
            this.btnLast.BackgroundImage = Properties.Resources.新版取消按钮默认;
            this.btnLast.BackgroundImageDown = null;
            this.btnLast.BackgroundImageLayout = ImageLayout.Center;
            this.btnLast.BackgroundImageUp = null;
            this.btnLast.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnLast.Dock = DockStyle.Right;
            this.btnLast.FontWeight = ButtonFontShape.Regular;
            this.btnLast.ForeColor = Color.White;
            this.btnLast.IsChecked = false;
            this.btnLast.IsShowBorderColor = Color.Transparent;
            this.btnLast.IsShowBottomLine = false;
            this.btnLast.Location = new Point(141, 0);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(120, 63);
            this.btnLast.TabIndex = 13;
            this.btnLast.Text = "上一条";
            this.btnLast.UseCustomBackColor = true;
            this.btnLast.UseCustomForeColor = true;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            this.btnLast.MouseEnter += new EventHandler(this.Btn_MouseMove);
            this.btnLast.MouseLeave += new EventHandler(this.Btn_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = Properties.Resources.新版取消按钮默认;
            this.btnClose.BackgroundImageDown = null;
            this.btnClose.BackgroundImageLayout = ImageLayout.Center;
            this.btnClose.BackgroundImageUp = null;
            this.btnClose.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnClose.Dock = DockStyle.Right;
            this.btnClose.FontWeight = ButtonFontShape.Regular;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.IsChecked = false;
            this.btnClose.IsShowBorderColor = Color.Transparent;
            this.btnClose.IsShowBottomLine = false;
            this.btnClose.Location = new Point(526, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(154, 63);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseCustomBackColor = true;
            this.btnClose.UseCustomForeColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.MouseEnter += new EventHandler(this.Btn_MouseMove);
            this.btnClose.MouseLeave += new EventHandler(this.Btn_MouseLeave);
            // 
            // FrmNewPopMsg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(680, 540);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmNewPopMsg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmNewPopMsg";
            this.Load += new EventHandler(this.FrmNewPopMsg_Load);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel3.PerformLayout();
            this.metroPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
