/*
 * Extension methods on Form that show or close a shared loading overlay and show a modal alert.
 * When called off the UI thread, each method queues its work on the form's thread with
 * BeginInvoke; otherwise it runs the work directly. Both loading methods go through the FrmHelper
 * instance returned by GetInstance(), so every form shares the same helper object.
 */
using belbebex.pos.ui.Forms;
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.FrmCommonUtil;

namespace belbebex.wpos.App.Components.CommonControl
{
    public static class GAC
    {
        /// <summary>
        /// 展示等待框
        /// </summary>
        /// <param name="thisForm"></param>
        /// <param name="text"></param>
        /// <param name="showCancelButton"></param>
        public static void ShowLoading(this Form thisForm, string text, bool showCancelButton = false, Action cancelAction = null)
        {
            if (thisForm.InvokeRequired)
            {
                // BeginInvoke queues the delegate and returns at once, so the overlay appears only
                // after ShowLoading has returned.
                thisForm.BeginInvoke(new Action<Form, string, bool, Action>((owner, textLocal, showCancelButtonLocal, cancelActionLocal) =>
                {
                    // Null, empty or whitespace-only text shows nothing, on either thread.
                    if (!String.IsNullOrWhiteSpace(text))
                    {
                        FrmHelper.GetInstance().LoadingShow(owner, text, showCancelButton, cancelAction);
                    }
                }), thisForm, text, showCancelButton, cancelAction);
            }
            else
            {
                var owner = thisForm;
                if (!String.IsNullOrWhiteSpace(text))
                {
                    FrmHelper.GetInstance().LoadingShow(owner, text, showCancelButton, cancelAction);
                }
            }
        }

        /// <summary>
        /// 关闭等待狂
        /// </summary>
        /// <param name="thisForm"></param>
        public static void CloseLoading(this Form thisForm)
        {
            // The form only picks the thread to run on; the close request itself goes to the
            // shared FrmHelper instance.
            void CloseLoadingAction(Form owner)
            {
                FrmHelper.GetInstance().LoadingClose();
            }

            if (thisForm.InvokeRequired)
            {
                thisForm.BeginInvoke(new Action<Form>(CloseLoadingAction), thisForm);
            }
            else
            {
                CloseLoadingAction(thisForm);
            }
        }

        /// <summary>
        /// 警告框
        /// </summary>
        public static void Alert(this Form thisForm, string message)
        {
            if (thisForm.InvokeRequired)
            {
                // Off the UI thread Alert returns immediately. On the UI thread it blocks until
                // the user closes the modal dialog.
                thisForm.BeginInvoke(new Action<Form, string>(ShowAlertDialogAction), thisForm, message);

            }
            else
            {
                ShowAlertDialogAction(thisForm, message);
            }
        }

        /// <summary>
        /// 展示确认框
        /// </summary>
        /// <param name="owner">父窗体对象</param>
        /// <param name="text">文字</param>
        private static void ShowAlertDialogAction(Form owner, string text)
        {
            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
            dialog.SetInit(text, false, false);
            // ShowDialog(owner) makes the dialog modal to the owner form.
            dialog.ShowDialog(owner);
            return;
        }
    }
}
