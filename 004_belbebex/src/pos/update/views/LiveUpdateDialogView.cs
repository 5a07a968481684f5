/*
 * An update prompt control: setting MessageType fills the message label and shows or hides the
 * cancel button, and each button click is re-raised as ButtonOkClick or ButtonCancelClick with a
 * new ButtonClickEventArgs for the hosting form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using Theme = belbebex.pos.ui.Theme;
using belbebex.pos.update.Properties;
using belbebex.ui.metro;

namespace belbebex.pos.update.views
{
    public partial class LiveUpdateDialogView : UserControl
    {
        [Description("ButtonOKClick")]
        [Browsable(true)]
        public event EventHandler<ButtonClickEventArgs> ButtonOkClick;
        [Description("ButtonCancelClick")]
        [Browsable(true)]
        public event EventHandler<ButtonClickEventArgs> ButtonCancelClick;

        public LiveUpdateDialogView()
        {
            InitializeComponent();
            //在禁止跨多线程非法访问
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// The getter returns the label text, not the last type set. Only the exact, case-sensitive
        /// values "Update" and "MustUpdate" act; "MustUpdate" hides cancel so OK is the only
        /// choice, and any other value leaves label and button unchanged.
        /// </summary>
        public string MessageType
        {
            get { return lblMessage.Text; }
            set
            {
                if (value == "Update")
                {
                    btnCancel.Visible = true;
                    lblMessage.Text = "系统有新版，您可以选择点击确定升级，或者点击取消继续使用当前版本。";
                }
                else if (value == "MustUpdate")
                {
                    btnCancel.Visible = false;
                    lblMessage.Text = "系统必须升级到新版，请点击确定进行升级。";
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ButtonClickEventArgs a = new ButtonClickEventArgs();
            // With no subscriber the click is ignored.
            if (ButtonOkClick != null)
                ButtonOkClick(this, a);
        }        
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ButtonClickEventArgs a = new ButtonClickEventArgs();
            if (ButtonCancelClick != null)
                ButtonCancelClick(this, a);
        }
    }
}
