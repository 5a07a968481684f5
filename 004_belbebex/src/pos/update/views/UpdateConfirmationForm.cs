/*
 * A borderless, topmost dialog asking the user to accept a software update. The constructor
 * records whether the update is mandatory. On Load the form hosts a LiveUpdateDialogView in
 * pnlMain and passes that flag on as its message type. It closes with DialogResult.OK or Cancel
 * when the view's buttons are clicked, leaving the choice in DialogResult.
 */
using System;
using belbebex.pos.update;
using System.Drawing;
using belbebex.ui.metro.Controls;
using belbebex.core.extension;
using System.Windows.Forms;


namespace belbebex.pos.update.views
{
    public sealed partial class UpdateConfirmationForm : Form
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UpdateConfirmationForm));
        /// <summary>
        /// Read only on Load; true makes the view hide its cancel button.
        /// </summary>
        private readonly bool _mustUpdate;
        public UpdateConfirmationForm(bool mustUpdate = false)
        {
            InitializeComponent();
            //在禁止跨多线程非法访问
            CheckForIllegalCrossThreadCalls = true;
            Text = "软件更新";
            _mustUpdate = mustUpdate;
        }


        #region 事件处理

        //窗体启动的时候
        private void LiveUpdateStatusForm_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(35,41,57);
            // The form has no border or control box, so dragging the title label moves it instead.
            this.moveFormLabel1.MoveLoactionEvent += (x) => { this.Location = x; };

            LiveUpdateDialogView viewDialog = new LiveUpdateDialogView();
            viewDialog.ButtonOkClick += viewDialog_ButtonOKClick;
            viewDialog.ButtonCancelClick += viewDialog_ButtonCancelClick;

            viewDialog.MessageType = _mustUpdate ? "MustUpdate" : "Update";

            AddViewToPanel(pnlMain, viewDialog);
        }

        //点击确定按钮
        private void viewDialog_ButtonOKClick(object sender, ButtonClickEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        //点击取消按钮
        private void viewDialog_ButtonCancelClick(object sender, ButtonClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region 主要实现
        /// <summary>
        /// Matches AddViewToPanel's signature so the call can be sent back onto the UI thread.
        /// </summary>
        private delegate void AddControlToPanelFunc(MetroPanel pnl, Control control);
        private void AddViewToPanel(MetroPanel pnl, Control control)
        {
            if (pnl == null || control == null) return;

            // Off the UI thread, the view is added only if the panel has a handle and is not
            // disposed; otherwise it is silently dropped.
            if (InvokeRequired)
            {
                if (pnl.IsHandleCreated && !pnl.IsDisposed)
                    this.InvokeAndClose(new AddControlToPanelFunc(AddViewToPanel), pnl, control);
            }
            else pnl.Controls.Add(control);

        }

        #endregion

        #region 减少窗体绘制闪烁
        /// <summary>
        /// Together the two flags let Windows paint the form and all its child controls in one
        /// buffered pass.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                Params.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                Params.ExStyle |= 0x02000000; //WS_EX_COMPOSITE 
                return Params;
            }
        }
        #endregion
    }
}
