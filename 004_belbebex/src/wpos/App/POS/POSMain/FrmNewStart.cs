/*
 * Borderless, centered startup window that shows the product name and version, plus a one-line
 * status, while update checks run. The caller drives it. CheckVersionUpdate and CheckPatchUpdate
 * each post a status through ShowState and then run their update service synchronously, logging
 * and swallowing any exception so startup continues. Because ShowState sets and repaints the label
 * directly, both must be called on the thread that owns the form.
 */
using log4net;
using belbebex.pos.product;
using belbebex.pos.update;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// 启动进度窗口：程序启动时显示，期间检查版本更新和补丁更新
    /// </summary>
    public class FrmNewStart : Form
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewStart));

        private readonly Label _lblTitle = new Label();
        private readonly Label _lblState = new Label();

        public FrmNewStart()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(480, 160);
            BackColor = Color.FromArgb(81, 96, 114);

            _lblTitle.Dock = DockStyle.Top;
            _lblTitle.Height = 90;
            _lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            _lblTitle.ForeColor = Color.White;
            _lblTitle.Font = new Font(Font.FontFamily, 18F);
            _lblTitle.Text = POSInformation.FullApplicationName + " " + POSInformation.Version;

            _lblState.Dock = DockStyle.Fill;
            _lblState.TextAlign = ContentAlignment.MiddleCenter;
            _lblState.ForeColor = Color.White;
            _lblState.Text = "正在启动……";

            // The title is added last, so it docks first at the top. The state label fills the
            // rest, 70 of the 160 pixels.
            Controls.Add(_lblState);
            Controls.Add(_lblTitle);
        }

        /// <summary>
        /// 检查版本更新（LiveUpdate）
        /// </summary>
        public void CheckVersionUpdate()
        {
            ShowState("正在检查版本更新……");
            try
            {
                // Exceptions are logged and swallowed here, so a failed check does not break the
                // caller's startup sequence.
                new LiveUpdateService().Update(this);
            }
            catch (Exception ex)
            {
                _log.Error("检查版本更新失败", ex);
            }
        }

        /// <summary>
        /// 检查补丁更新
        /// </summary>
        public void CheckPatchUpdate()
        {
            ShowState("正在检查补丁更新……");
            try
            {
                new PatchUpdateService().Update();
            }
            catch (Exception ex)
            {
                _log.Error("检查补丁更新失败", ex);
            }
        }

        private void ShowState(string text)
        {
            _log.Info(text);
            _lblState.Text = text;
            // Refresh paints the new text at once, because the update call that follows runs
            // synchronously and would otherwise keep a UI-thread caller from painting.
            _lblState.Refresh();
        }
    }
}
