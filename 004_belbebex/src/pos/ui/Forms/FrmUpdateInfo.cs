/*
 * Shows a borderless, themed dialog that downloads an update package as soon as it appears. The
 * Shown handler removes any old package and starts a background thread that calls
 * PosService.DownloadFile with SetLblTxt as a callback. On success the thread sets DialogResult to
 * OK and closes the form. On failure it shows a message in lblText and relabels the cancel button.
 * Every close runs FrmUpdateInfo_FormClosing, which aborts a download thread that is still alive.
 */
using log4net;
using belbebex.core.extension;
using belbebex.pos.constant;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
namespace belbebex.pos.ui.Forms
{
	public partial class FrmUpdateInfo : Form
	{
		private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewConfirmDialog));
		private NormalDialogTheme _themeInfo;
        private String downloadUrl;
        private Thread _downth;

        public FrmUpdateInfo(String downUrl)
		{
			// With this set, touching a control from a thread other than the one that created it
			// throws, so the download thread sends its label and button changes through
			// InvokeRequired checks.
			Control.CheckForIllegalCrossThreadCalls = true;
			this.InitializeComponent();
            this.downloadUrl = downUrl;
			this._themeInfo = new NormalDialogTheme(Theme.CurrentTheme);
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, this.IsHandleCreated ? this.Handle.ToString() : "0");
		}

        protected override void OnLoad(EventArgs e)
		{
			// Replaces the theme built in the constructor. When it is null or the default theme,
			// SetTheme and the region step are both skipped and the designer colours stay.
			this._themeInfo = Theme.NormalDialogThemeInfoOf(this);
			this.SetTheme();
			if (this._themeInfo != null && !this._themeInfo.IsDefaultTheme)
			{
				this.SetWindowRegion();
			}
			this.lblTitile.AutoSize = true;
            base.OnLoad(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}, Message={3}", new object[]
			{
				DateTime.Now,
				this.Handle,
				(this.Owner == null) ? "NULL" : this.Owner.GetType().ToString(),
				this.lblText.Text
			});
		}
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			FormClosingEventArgs fromClosingArgs = e as FormClosingEventArgs;
			if (fromClosingArgs != null)
			{
				_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，reason={1}, handle={2}", DateTime.Now, fromClosingArgs.CloseReason, this.Handle);
			}
			else
			{
				_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，cancel_event={1}, handle={2}", DateTime.Now, e.Cancel, this.Handle);
			}
			base.OnClosing(e);
		}
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			_log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}", DateTime.Now, this.IsHandleCreated ? this.Handle.ToInt32() : 0, (this.Owner == null) ? "NULL" : this.Owner.GetType().ToString());
		}
		private void SetTheme()
		{
			if (this._themeInfo == null || this._themeInfo.IsDefaultTheme)
			{
				return;
			}
			this.BackColor = this._themeInfo.AroundColor;
			this.BackgroundImage = this._themeInfo.BackImg;
			this.lblTitile.ForeColor = this._themeInfo.TxtTitleColor;
            this.richTextBox1.ForeColor = this.lblText.ForeColor = this._themeInfo.ContentColor;
			this.richTextBox1.BackColor = this.lblText.BackColor = this._themeInfo.ContentBackColor;
			this.btnCancel.BackgroundImage = this._themeInfo.ImgCancel;
		}
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams result = base.CreateParams;
				// ORs one extra extended-style flag into the base parameters, keeping every style
				// the base Form already requested.
				result.ExStyle |= 33554432;
				return result;
			}
		}
        private void FrmConfirmDialog_KeyDown(object sender, KeyEventArgs e)
		{
            ImageButton s = new ImageButton();
		}
        private void btnCancel_MouseMove(object sender, EventArgs e)
		{
			(sender as ImageButton).BackgroundImage = this._themeInfo.ImgCancel_Move;
		}
        private void btnCancel_MouseLeave(object sender, EventArgs e)
		{
			(sender as ImageButton).BackgroundImage = this._themeInfo.ImgCancel;
		}
		private void SetWindowRegion()
		{
			Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
			GraphicsPath FormPath = this.GetRoundedRectPath(rect, 10);
			base.Region = new Region(FormPath);
		}
		/// <summary>
		/// Adds four quarter arcs clockwise from the top-left. Diameter equals radius, so the 10
		/// passed in gives 10x10 arc boxes. For a 446x311 window they sit at (0,0), (436,0),
		/// (436,301) and (0,301), and CloseFigure joins them with straight edges.
		/// </summary>
		private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
		{
			int diameter = radius;
			Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
			GraphicsPath path = new GraphicsPath();
			path.AddArc(arcRect, 180f, 90f);
			arcRect.X = rect.Right - diameter;
			path.AddArc(arcRect, 270f, 90f);
			arcRect.Y = rect.Bottom - diameter;
			path.AddArc(arcRect, 0f, 90f);
			arcRect.X = rect.Left;
			path.AddArc(arcRect, 90f, 90f);
			path.CloseFigure();
			return path;
		}

		private void FrmUpdateInfo_Shown(object sender, EventArgs e)
		{
			try
			{
				if (!Directory.Exists(SystemFilePath.DirDownload))
				{
					Directory.CreateDirectory(SystemFilePath.DirDownload);
				}
				// Removes a package left from an earlier run before the new download writes to the
				// same path.
				if (File.Exists(SystemFilePath.UpdateFileName))
				{
					File.Delete(SystemFilePath.UpdateFileName);
				}

				this._downth = new Thread(() =>
				{
				var isOk = false;
				// SetLblTxt is passed as the callback, and it handles the hop from this worker
				// thread to the UI thread itself.
				if (!PosService.DownloadFile(this.downloadUrl, SystemFilePath.UpdateFileName, 30000, null, SetLblTxt))
				{
					_log.InfoFormat("从 '{0}' 下载升级包失败", this.downloadUrl);
				}
				else
				{
					_log.InfoFormat("从 '{0}' 下载升级包成功", this.downloadUrl);
					isOk = true;
				}
				if (isOk)
				{
					// Set before Close so that a caller using ShowDialog receives OK.
					this.DialogResult = DialogResult.OK;
					if (this.InvokeRequired)
                    {
                        this.InvokeAndClose(new Action(() => { Close(); }));
                    }
                    else
                    {
                        Close();
                    }
				}
				else
				{
					SetLblTxt("下载升级包失败，请稍后重试。");
                    // The form stays open on failure. The button still carries DialogResult.Cancel
                    // and now reads 关闭.
                    btnCancel.InvokeAndClose(new Action(() => { btnCancel.Text = "关闭"; }));
				}
            });
				this._downth.IsBackground = true;
				this._downth.Start();
			}
			catch (Exception ex)
			{
                _log.Error("下载升级包出错", ex);
			}
		}
		public void SetLblTxt(string msg)
		{
			// Can be called from the UI thread or the download thread. Off the UI thread, the
			// assignment goes through InvokeAndClose.
			if (this.lblText.InvokeRequired)
			{
				this.lblText.InvokeAndClose(new Action(() => { this.lblText.Text = msg; }));
			}
			else
			{
				this.lblText.Text = msg;
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void FrmUpdateInfo_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Also runs when the worker closes the form after success. A thread still alive, for
			// example when the user cancels mid-download, is aborted, and the field is cleared.
			if (this._downth != null)
			{
				if (_downth.IsAlive)
				{
					this._downth.Abort();
				}
				this._downth = null;
			}
		}
	}
}
