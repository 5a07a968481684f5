/*
 * Runs a dialog that finds printers and lets the user pick one or add one by hand. Once the form
 * is first shown, a long-running task looks for USB printers and then pings every address in each
 * local IPv4 /24 subnet, and only hosts that also accept TCP port 9100 are listed. Each find
 * becomes a clickable button laid out in two columns, and choosing one (or the manual button)
 * hides this form and opens NewPrintTypeChoose. If that dialog returns OK, its printer id is
 * copied into _PrinterID and this form closes with OK. The scan thread and the UI share _lstBtn,
 * the row and column counters and the Scanning flag, and closing the form cancels the scan through
 * _cts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using log4net;

using belbebex.core.diagnostics;
using belbebex.pos.constant;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.themes;
using belbebex.core.extension;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosConfig.View;

namespace belbebex.pos.ui.Forms
{
    public class NewPrintScan : Form
    {
        /// <summary>
        /// The lock is static, so button creation is serialized across every open instance of this
        /// form, not just this one.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewConfirmDialog));
        private bool _hadScan = false;
        private static readonly object _locker = new object();
        private NormalDialogTheme _themeInfo;
        /// <summary>
        /// Set once FormClosing begins; the scan loop and AddPrinterBtn check it along with
        /// Disposing and stop early.
        /// </summary>
        private bool inFormClosing = false;
        /// <summary>
        /// Grid position of the next result button; AddPrinterBtn advances them and a rescan resets
        /// both to 0.
        /// </summary>
        private int BtnRowIdx = 0;//按钮行索引
        private int BtnClmIdx = 0;//按钮列索引
        /// <summary>
        /// Stays -1 unless NewPrintTypeChoose returns OK, in which case it holds that dialog's
        /// _PrinterId.
        /// </summary>
        public int _PrinterID = -1;

        /// <summary>
        /// Result buttons in the order they were added; its Count is the number shown when a scan
        /// finishes.
        /// </summary>
        private List<PrintScanInfoBtn> _lstBtn = new List<PrintScanInfoBtn>();
        private bool _scanning = false;
        private bool _havePrinter = false;
        public string ChoosePrinterName = "";
        public PrinterType ChoosePrinterType;

        /// <summary>
        /// Cancelled by FreeScanThread when the form closes, and ScanPrint polls it between steps.
        /// A rescan reuses the same source.
        /// </summary>
        CancellationTokenSource _cts = new CancellationTokenSource();

        private IContainer components = null;
        private NewBackGroundPanel pnlBtm;
        public ImageButton btnOk;
        public MetroLabel lblTitile;
        private Panel pnlPrint;
        private PictureBox picGif;
        private Label lblTip2;
        private Label lblTip1;
        private Label lblScanTip;
        private Label lblResultTip;
        private Label lblReScan;
        public MetroLabel metroLabel1;

        /// <summary>
        /// Shows the scanning tip while true. When false it shows the rescan link and the result
        /// text instead, with the result text built from _lstBtn.Count. lblScanTip and lblResultTip
        /// sit at the same spot, so only one is visible at a time.
        /// </summary>
        public bool Scanning
        {
            get { return _scanning; }
            set
            {
                // The field is updated even while the form is closing, so AddPrinterBtn still sees
                // the latest value; only the label updates are skipped.
                _scanning = value;
                if (inFormClosing || this.Disposing) { return; }
                // The scan thread asks and invokes through the form, not the labels: Mono answers
                // InvokeRequired false for a hidden label whose handle is not made yet, and once a
                // ping has left a SynchronizationContext on the scan thread InvokeAndClose would show
                // it there, which throws.
                if (InvokeRequired)
                {
                    this.InvokeAndClose(() => { lblReScan.Visible = !value; });
                }
                else
                {
                    lblReScan.Visible = !value;
                }
                if (InvokeRequired)
                {
                    this.InvokeAndClose(() => { lblResultTip.Visible = !value; });
                }
                else
                {
                    lblResultTip.Visible = !value;
                }
                if (InvokeRequired)
                {
                    this.InvokeAndClose(() => { lblScanTip.Visible = value; });
                }
                else
                {
                    lblScanTip.Visible = value;
                }
                if (!value)
                {
                    if (InvokeRequired)
                    {
                        this.InvokeAndClose(() => { lblResultTip.Text = $"已完成搜索，共搜索出{_lstBtn.Count.ToString()}台打印机"; });
                    }
                    else
                    {
                        lblResultTip.Text = $"已完成搜索，共搜索出{_lstBtn.Count.ToString()}台打印机";
                    }
                }
            }
        }
        /// <summary>
        /// Only a change of value does anything: the first found printer hides the animation and
        /// both hint labels, and CreateScanThread sets it false to show them again.
        /// </summary>
        public bool HavePrinter
        {
            get { return _havePrinter; }
            set
            {
                if (_havePrinter != value)
                {
                    _havePrinter = value;
                    if (picGif.InvokeRequired)
                    {
                        picGif.InvokeAndClose(() => { picGif.Visible = !value; });
                    }
                    else
                    {
                        picGif.Visible = !value;
                    }
                    if (lblTip1.InvokeRequired)
                    {
                        lblTip1.InvokeAndClose(() => { lblTip1.Visible = !value; });
                    }
                    else
                    {
                        lblTip1.Visible = !value;
                    }
                    if (lblTip2.InvokeRequired)
                    {
                        lblTip2.InvokeAndClose(() => { lblTip2.Visible = !value; });
                    }
                    else
                    {
                        lblTip2.Visible = !value;
                    }

                }
            }
        }

        public NewPrintScan()
        {
            // This static setting applies to every control in the process, making any off-thread
            // control access throw. That is why every update from the scan thread goes through an
            // invoke.
            Control.CheckForIllegalCrossThreadCalls = true;

            InitializeComponent();

            _themeInfo = new NormalDialogTheme(Theme.CurrentTheme);

            // Replaces the source made by the field initializer, so each new form starts with an
            // uncancelled token.
            _cts = new CancellationTokenSource();
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        protected override void OnLoad(EventArgs e)
        {
            // The theme chosen in the constructor is replaced here by the one Theme resolves for
            // this form, and that one drives both SetTheme and the rounded corners.
            _themeInfo = Theme.NormalDialogThemeInfoOf(this);
            SetTheme();

            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                SetWindowRegion();
            }
            lblTitile.AutoSize = true;
            base.OnLoad(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            var ce = e as FormClosingEventArgs;
            if (ce != null)
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，reason={1}, handle={2}", DateTime.Now, ce.CloseReason, this.Handle);
            else
                _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosing，cancel_event={1}, handle={2}", DateTime.Now, e.Cancel, this.Handle);

            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnClosed, Handle={1}, Owner={2}", DateTime.Now,
                IsHandleCreated ? Handle.ToInt32() : 0, (this.Owner == null ? "NULL" : this.Owner.GetType().ToString()));
        }

        private void SetTheme()
        {
            // With the default theme the designer's dark colours and images stay as they are.
            if (_themeInfo == null || _themeInfo.IsDefaultTheme) { return; }
            this.BackColor = _themeInfo.AroundColor;
            this.BackgroundImage = _themeInfo.BackImg;
            lblTitile.ForeColor = _themeInfo.TxtTitleColor;
            btnOk.BackgroundImage = _themeInfo.ImgOk;

            lblScanTip.ForeColor = lblReScan.ForeColor = Color.FromArgb(24, 144, 225);
            pnlPrint.BackColor = Color.White;
            picGif.Image = Properties.Resources.printScan白;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var p = base.CreateParams;
                // Adds an extended window style bit to the window's creation parameters; the base
                // parameters are kept and only ORed with it.
                p.ExStyle |= 0x02000000;
                return p;
            }
        }

        private void FrmConfirmDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even when a child control has focus,
            // and it acts like clicking the close label.
            if (e.KeyCode == Keys.Escape)
            {
                metroLabel1_MouseDown(null, null);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The first two arguments differ from btnPrinter_Add (true here, false there), and no
            // printer type name is passed, which is how the manual-add path is opened.
            using (NewPrintTypeChoose dlg = new NewPrintTypeChoose(true, true, PrinterType.Inner, "", -1, null))
            {
                this.SuspendLayout();
                this.Hide();
                this.ResumeLayout();
                // This form is hidden while the child dialog runs. Cancel closes it as Cancel, OK
                // closes it with the chosen id, and any other result shows it again.
                DialogResult result = dlg.ShowDialog(this);
                if (result == DialogResult.Cancel)
                {
                    base.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else if (result == DialogResult.OK)
                {
                    base.DialogResult = DialogResult.OK;
                    _PrinterID = dlg._PrinterId;
                    this.Close();
                }
                else
                {
                    /*dialog result 没有返回ok时重新显示窗口*/
                    this.Show();
                }
            }
        }

        private void btnOk_MouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk_Move;
        }

        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = _themeInfo.ImgOk;
        }

        /// <summary>
        /// 设置圆角
        /// </summary>
        private void SetWindowRegion()
        {
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // The radius is 10 and GetRoundedRectPath uses it as the arc diameter. On a 918×642
            // form the corner arcs are 10×10 boxes starting at x 908 and y 632.
            GraphicsPath graphicsPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(graphicsPath);
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius is used directly as the arc box size, so each corner curves over radius
            // pixels, not twice that.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // top left arc   
            path.AddArc(arcRect, 180, 90);

            // top right arc
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // bottom right arc
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // bottom left arc 
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            // Closing the figure joins the four arcs with straight edges, so the region covers the
            // whole rectangle minus the corners.
            path.CloseFigure();
            return path;
        }

        #region 扫描打印机

        /// <summary>
        /// 扫描打印机(同时扫描usb/网络打印机)
        /// </summary>
        /// <returns></returns>
        private void ScanPrint()
        {
            _log.Debug("开始扫描打印机");
            try
            {
                if (inFormClosing || this.Disposing) { return; }
                if (_cts.IsCancellationRequested) { return; }
                // ScanPrint starts right after StartNew, before CreateScanThread sets Scanning to
                // true. AddPrinterBtn drops any result while Scanning is false, so this wait keeps
                // early USB finds from being lost.
                Thread.Sleep(1000);
                if (_cts.IsCancellationRequested) { return; }
                /***********1.先搜索USB打印机*********/
                try
                {
                    libUsbContorl.UsbOperation usbHeper = new libUsbContorl.UsbOperation();
                    usbHeper.FindUSBPrinter();
                    if (usbHeper.mCurrentDevicePath != null && usbHeper.mCurrentDevicePath.Count > 0)
                    {
                        int i = 1;
                        foreach (string path in usbHeper.mCurrentDevicePath)
                        {
                            if (_cts.IsCancellationRequested) { return; }
                            if (!string.IsNullOrEmpty(path))
                            {
                                string[] Strs = path.Split('#');
                                // The description is the second '#'-separated part of the device
                                // path; for "a#b#c" it is "b". A path with no '#' throws here, and
                                // the catch below moves on to the network scan.
                                AddPrinterBtn(PrinterType.Usb, Strs[1].ToString());
                                i++;
                                if (!inFormClosing && !this.Disposing) { Thread.Sleep(5); } else { return; }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A USB failure is only logged, so the network search still runs.
                    _log.Debug("扫描USB打印机遇到异常,继续执行扫描网络打印机", e);
                }
                /***********2.再搜索网口打印机*********/
                #region webport打印机搜寻
                List<string> IPnts = new List<string>();
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (_cts.IsCancellationRequested) { return; }
                    if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        foreach (UnicastIPAddressInformation entry in adapter.GetIPProperties().UnicastAddresses)
                        {
                            if (_cts.IsCancellationRequested) { return; }
                            if (entry.Address.AddressFamily == AddressFamily.InterNetwork)  //-->使用AddressFamily.InterNetwork属性，筛选出IPv4地址
                            {
                                var hostIp = entry.Address.ToString();//主机IP
                                _log.Debug("获取的ip：" + hostIp);
                                string ipPoint = "";
                                try
                                {
                                    ipPoint = hostIp.Remove(hostIp.LastIndexOf('.'));//取IP网段
                                }
                                catch (Exception ex)
                                {
                                    _log.Debug("获取网段出现异常：" + ex.Message);
                                    continue;
                                }
                                // Two adapters on the same subnet add one prefix, so no address
                                // range is pinged twice.
                                if (!string.IsNullOrEmpty(ipPoint) && !IPnts.Contains(ipPoint))
                                {
                                    IPnts.Add(ipPoint);
                                }
                            }
                        }
                    }
                }
                if (IPnts.Count > 0)
                {
                    foreach (string subStr in IPnts)
                    {
                        // Pings .1 through .255 for every prefix, 10 ms apart, so about 2.6
                        // seconds of sending per subnet. The replies come back later, on the ping
                        // handler.
                        for (int i = 1; i <= 255; i++)
                        {
                            if (_cts.IsCancellationRequested) { return; }
                            // The Ping is disposed by the handler once it has answered, not here
                            // while the request is still out.
                            Ping pingSender = new Ping();
                            {
                                pingSender.PingCompleted += new PingCompletedEventHandler(_myPing_PingCompleted);
                                string ipStr = subStr + "." + i.ToString();
                                // The address, not the string: Mono looks a string up by reverse DNS
                                // first and throws for an address without a name, ending the scan.
                                pingSender.SendAsync(IPAddress.Parse(ipStr), 1000, null);
                            }
                            if (!inFormClosing && !this.Disposing) { Thread.Sleep(10); } else { return; }
                        }
                    }
                    if (!inFormClosing && !this.Disposing)
                    {
                        if (_cts.IsCancellationRequested) { return; }
                        // Waits 20 seconds so late ping replies and their port checks can still
                        // add buttons. Once finally sets Scanning to false, AddPrinterBtn ignores
                        // further replies.
                        Thread.Sleep(20000);
                        if (_cts.IsCancellationRequested) { return; }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                _log.Debug("扫描打印机遇到异常.", e);
            }
            finally
            {
                // Runs on every exit path, including cancellation and errors, so the tip labels
                // always switch to the finished state. During closing the setter skips the labels.
                Scanning = false;
                _log.Debug("扫描打印机完成");
            }
        }

        /// <summary>
        /// NEW--检测WEBport IP打印机线程处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _myPing_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            // A successful ping alone does not count as a printer; the host must also accept a TCP
            // connection on port 9100, the raw print port. A ping that failed (Error set) has no
            // Reply.
            if (e.Reply?.Status == IPStatus.Success)
            {
                // Stays false unless the port 9100 connect finishes within the 50 ms wait below.
                bool bConnect = false;
                using (TcpClient _tmpclient = new TcpClient())
                {
                    _tmpclient.SendTimeout = 1000;
                    IPAddress ip = System.Net.IPAddress.Parse(e.Reply.Address.ToString());
                    IAsyncResult result = null;
                    try
                    {
                        result = _tmpclient.BeginConnect(ip, 9100, null, null);
                        // The wait only bounds how long we look. Connected is read right
                        // afterwards, and a connect that completes later counts as no printer.
                        result.AsyncWaitHandle.WaitOne(50);
                        bConnect = _tmpclient.Connected;
                    }
                    catch (Exception ex)
                    {
                        _log.Debug("扫描打印机时连接ip失败，排除此ip。" + ex.Message);
                        bConnect = false;
                    }
                    finally
                    {
                        // Closes the wait handle the async connect created, whether or not the
                        // connect finished.
                        if (result != null)
                            result.AsyncWaitHandle?.Close();
                    }
                    _tmpclient.Close();
                }
                if (bConnect)
                {
                    // Uses the replying address as the button text, so each network printer is
                    // listed by its IPv4 address.
                    AddPrinterBtn(PrinterType.Webport, e.Reply.Address.ToString());
                }
            }
        }

        private void AddPrinterBtn(PrinterType printType, string printDescription)
        {
            // USB results and ping handlers can call this at the same time. The lock keeps the
            // counter read, the button add and the counter advance together, so two buttons never
            // get the same cell.
            lock (_locker)
            {
                if (inFormClosing || this.Disposing) { return; }
                // Results that arrive after a scan ended or before it started are dropped, which
                // keeps the finished count consistent with the list.
                if (!Scanning) { return; }
                this.HavePrinter = true;

                // Two columns 429 px apart and rows 140 px apart. The fifth button (column 0, row
                // 2) lands at (20, 340). The values are computed before the invoke so the lambda
                // uses this call's cell.
                int Lx = 20 + 429 * BtnClmIdx;//每列的左间距+按钮宽度
                int Ly = 60 + 140 * BtnRowIdx;//每行的顶间距+行高

                if (pnlPrint.InvokeRequired)
                {
                    // The button is created inside the invoke so it is made on the UI thread that
                    // owns pnlPrint.
                    pnlPrint.InvokeAndClose(() =>
                    {
                        var _PrintScanInfoBtn = new PrintScanInfoBtn();
                        _PrintScanInfoBtn.PrintType = printType;
                        _PrintScanInfoBtn.Description = printDescription;
                        _PrintScanInfoBtn.Location = new Point(Lx, Ly); ;
                        _PrintScanInfoBtn.BtnClick += btnPrinter_Add;
                        pnlPrint.Controls.Add(_PrintScanInfoBtn);
                        _lstBtn.Add(_PrintScanInfoBtn);

                    });
                }
                else
                {
                    var _PrintScanInfoBtn = new PrintScanInfoBtn();
                    _PrintScanInfoBtn.PrintType = printType;
                    _PrintScanInfoBtn.Description = printDescription;
                    _PrintScanInfoBtn.Location = new Point(Lx, Ly);
                    _PrintScanInfoBtn.BtnClick += btnPrinter_Add;
                    pnlPrint.Controls.Add(_PrintScanInfoBtn);
                    _lstBtn.Add(_PrintScanInfoBtn);
                }
                BtnClmIdx++;
                // After the second column the next button wraps to column 0 of a new row.
                if (BtnClmIdx >= 2)
                {
                    BtnClmIdx = 0;
                    BtnRowIdx++;
                }
            }

        }

        /// <summary>
        /// Remembers the clicked button's type and description in the public fields, then passes
        /// them to NewPrintTypeChoose so it opens already filled in.
        /// </summary>
        private void btnPrinter_Add(object sender, EventArgs e)
        {
            PrintScanInfoBtn _btn = sender as PrintScanInfoBtn;
            ChoosePrinterType = _btn.PrintType;
            ChoosePrinterName = _btn.Description;

            using (NewPrintTypeChoose dlg = new NewPrintTypeChoose(false, true, ChoosePrinterType, ChoosePrinterName, -1, null))
            {
                this.SuspendLayout();
                this.Hide();
                this.ResumeLayout();
                DialogResult result = dlg.ShowDialog(this);
                if (result == DialogResult.Cancel)
                {
                    // Unlike btnOk_Click, DialogResult is not set before closing here.
                    this.Close();
                }
                else if (result == DialogResult.OK)
                {
                    base.DialogResult = DialogResult.OK;
                    _PrinterID = dlg._PrinterId;
                    this.Close();
                }
                else
                {
                    /*dialog result 没有返回ok时重新显示窗口*/
                    this.Show();
                }
            }
        }


        private void NewPrintScan_Shown(object sender, EventArgs e)
        {
            // Shown can fire again, for example after Hide/Show around the child dialogs, so this
            // flag makes the automatic scan run only once. Later scans come from the rescan link.
            if (!_hadScan)
            {
                _hadScan = true;
                CreateScanThread();
            }
        }

        private void NewPrintScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Flagged before cancelling so loops that see either signal stop. Ping replies already
            // in flight can still arrive, and AddPrinterBtn drops them.
            inFormClosing = true;
            FreeScanThread();
        }

        private void CreateScanThread()
        {
            HavePrinter = false;
            // LongRunning asks for a dedicated thread, since ScanPrint blocks for many seconds in
            // sleeps. The token also cancels the task if it has not started yet.
            Task.Factory.StartNew(ScanPrint, _cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default).LogExceptions();
            // Set after the task is queued; ScanPrint's first one-second sleep covers the gap
            // before any result is added.
            Scanning = true;
        }

        private void FreeScanThread()
        {
            _cts?.Cancel();

        }

        #endregion

        private void metroLabel1_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lblReScan_MouseClick(object sender, MouseEventArgs e)
        {
            //清空控件
            foreach (PrintScanInfoBtn _btn in _lstBtn)
            {
                // Buttons are removed from the panel and disposed, not just hidden, so the next
                // scan starts from an empty grid at cell (0, 0).
                pnlPrint.Controls.Remove(_btn);
                _btn.Dispose();
            }
            _lstBtn.Clear();
            //行列计数置为0
            BtnRowIdx = 0;
            BtnClmIdx = 0;
            //重新扫
            CreateScanThread();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The scanning tip starts visible and both the result text and rescan link start hidden,
        /// matching Scanning = true. The panel scrolls automatically once rows of result buttons
        /// pass its 484 px height.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPrint = new Panel();
            this.lblResultTip = new Label();
            this.lblReScan = new Label();
            this.lblScanTip = new Label();
            this.lblTip2 = new Label();
            this.lblTip1 = new Label();
            this.picGif = new PictureBox();
            this.lblTitile = new MetroLabel();
            this.pnlBtm = new NewBackGroundPanel();
            this.btnOk = new ImageButton();
            this.metroLabel1 = new MetroLabel();
            this.pnlPrint.SuspendLayout();
            ((ISupportInitialize)(this.picGif)).BeginInit();
            this.pnlBtm.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPrint
            // 
            this.pnlPrint.AutoScroll = true;
            this.pnlPrint.BackColor = Color.FromArgb(47, 57, 70);
            this.pnlPrint.Controls.Add(this.lblResultTip);
            this.pnlPrint.Controls.Add(this.lblReScan);
            this.pnlPrint.Controls.Add(this.lblScanTip);
            this.pnlPrint.Controls.Add(this.lblTip2);
            this.pnlPrint.Controls.Add(this.lblTip1);
            this.pnlPrint.Controls.Add(this.picGif);
            this.pnlPrint.Location = new Point(20, 66);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new Size(878, 484);
            this.pnlPrint.TabIndex = 7;
            // 
            // lblResultTip
            // 
            this.lblResultTip.AutoSize = true;
            this.lblResultTip.BackColor = Color.Transparent;
            this.lblResultTip.Font = new Font("微软雅黑", 14F);
            this.lblResultTip.ForeColor = Color.Gray;
            this.lblResultTip.Location = new Point(20, 20);
            this.lblResultTip.Name = "lblResultTip";
            this.lblResultTip.Size = new Size(300, 25);
            this.lblResultTip.TabIndex = 5;
            this.lblResultTip.Text = "已完成搜索，共搜索出10台打印机";
            this.lblResultTip.Visible = false;
            // 
            // lblReScan
            // 
            this.lblReScan.AutoSize = true;
            this.lblReScan.BackColor = Color.Transparent;
            this.lblReScan.Cursor = Cursors.Hand;
            this.lblReScan.Font = new Font("微软雅黑", 14F);
            this.lblReScan.ForeColor = Color.FromArgb(0, 192, 188);
            this.lblReScan.Location = new Point(360, 20);
            this.lblReScan.Name = "lblReScan";
            this.lblReScan.Size = new Size(88, 25);
            this.lblReScan.TabIndex = 4;
            this.lblReScan.Text = "重新扫描";
            this.lblReScan.Visible = false;
            this.lblReScan.MouseClick += new MouseEventHandler(this.lblReScan_MouseClick);
            // 
            // lblScanTip
            // 
            this.lblScanTip.AutoSize = true;
            this.lblScanTip.BackColor = Color.Transparent;
            this.lblScanTip.Font = new Font("微软雅黑", 14F);
            this.lblScanTip.ForeColor = Color.FromArgb(0, 192, 188);
            this.lblScanTip.Location = new Point(20, 20);
            this.lblScanTip.Name = "lblScanTip";
            this.lblScanTip.Size = new Size(198, 25);
            this.lblScanTip.TabIndex = 3;
            this.lblScanTip.Text = "正在搜索其他打印机...";
            // 
            // lblTip2
            // 
            this.lblTip2.AutoSize = true;
            this.lblTip2.BackColor = Color.Transparent;
            this.lblTip2.Font = new Font("微软雅黑", 14F);
            this.lblTip2.ForeColor = Color.Gray;
            this.lblTip2.Location = new Point(273, 444);
            this.lblTip2.Name = "lblTip2";
            this.lblTip2.Size = new Size(354, 25);
            this.lblTip2.TabIndex = 2;
            this.lblTip2.Text = "请将打印机与POS收银机处于同一网络下";
            // 
            // lblTip1
            // 
            this.lblTip1.AutoSize = true;
            this.lblTip1.BackColor = Color.Transparent;
            this.lblTip1.Font = new Font("微软雅黑", 18F);
            this.lblTip1.ForeColor = Color.White;
            this.lblTip1.Location = new Point(359, 403);
            this.lblTip1.Name = "lblTip1";
            this.lblTip1.Size = new Size(182, 31);
            this.lblTip1.TabIndex = 1;
            this.lblTip1.Text = "正在搜索打印机";
            // 
            // picGif
            // 
            this.picGif.BackColor = Color.Transparent;
            this.picGif.Image = Properties.Resources.printScan暗;
            this.picGif.Location = new Point(298, 80);
            this.picGif.Name = "picGif";
            this.picGif.Size = new Size(300, 300);
            this.picGif.TabIndex = 0;
            this.picGif.TabStop = false;
            // 
            // lblTitile
            // 
            this.lblTitile.BackColor = Color.Transparent;
            this.lblTitile.BorderColor = Color.FromArgb(224, 224, 224);
            this.lblTitile.FontShape = LabelFontShape.Bold;
            this.lblTitile.Location = new Point(18, 15);
            this.lblTitile.Name = "lblTitile";
            this.lblTitile.Size = new Size(178, 25);
            this.lblTitile.TabIndex = 4;
            this.lblTitile.Text = "添加打印机";
            this.lblTitile.UseCustomBackColor = true;
            this.lblTitile.UseCustomForeColor = true;
            // 
            // pnlBtm
            // 
            this.pnlBtm.BackColor = Color.Transparent;
            this.pnlBtm.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlBtm.Controls.Add(this.btnOk);
            this.pnlBtm.Dock = DockStyle.Bottom;
            this.pnlBtm.Location = new Point(0, 568);
            this.pnlBtm.Name = "pnlBtm";
            this.pnlBtm.Size = new Size(918, 74);
            this.pnlBtm.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Left;
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BackgroundImage = Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = Color.FromArgb(204, 204, 204);
            this.btnOk.FontWeight = ButtonFontShape.Bold;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new Point(369, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(180, 52);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "手动添加";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new EventHandler(this.btnOk_MouseMove);
            this.btnOk.MouseLeave += new EventHandler(this.btnOk_MouseLeave);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = Color.Transparent;
            this.metroLabel1.BorderColor = Color.FromArgb(224, 224, 224);
            this.metroLabel1.FontShape = LabelFontShape.Bold;
            this.metroLabel1.FontSize = LabelFontSize.Size24;
            this.metroLabel1.Location = new Point(859, 9);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(39, 37);
            this.metroLabel1.TabIndex = 8;
            this.metroLabel1.Text = "×";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.MouseDown += new MouseEventHandler(this.metroLabel1_MouseDown);
            // 
            // NewPrintScan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(35, 41, 57);
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(918, 642);
            this.ControlBox = false;
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.pnlPrint);
            this.Controls.Add(this.lblTitile);
            this.Controls.Add(this.pnlBtm);
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "NewPrintScan";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmNewConfimDialog";
            this.FormClosing += new FormClosingEventHandler(this.NewPrintScan_FormClosing);
            this.Shown += new EventHandler(this.NewPrintScan_Shown);
            this.KeyDown += new KeyEventHandler(this.FrmConfirmDialog_KeyDown);
            this.pnlPrint.ResumeLayout(false);
            this.pnlPrint.PerformLayout();
            ((ISupportInitialize)(this.picGif)).EndInit();
            this.pnlBtm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
