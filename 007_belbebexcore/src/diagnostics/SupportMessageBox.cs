/*
 * Builds and shows a modal information box with one OK button; the chained setters return the same
 * instance, so caption and text can be set in any order before Show.
 */
using System.Windows.Forms;

namespace belbebex.core.diagnostics
{
    /// <summary>
    /// 提示框：依次设置标题、内容后显示，如
    /// <c>new SupportMessageBox().Caption("标题").Message("内容").Show()</c>
    /// </summary>
    public class SupportMessageBox
    {
        private string _caption = string.Empty;

        private string _message = string.Empty;

        /// <summary>
        /// 标题
        /// </summary>
        public SupportMessageBox Caption(string caption)
        {
            _caption = caption;
            return this;
        }

        /// <summary>
        /// 内容
        /// </summary>
        public SupportMessageBox Message(string message)
        {
            _message = message;
            return this;
        }

        /// <summary>
        /// 显示提示框，用户关闭后返回
        /// </summary>
        public DialogResult Show()
        {
            // An unset caption or message stays an empty string; the message comes first in
            // MessageBox.Show's arguments.
            return MessageBox.Show(_message, _caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
