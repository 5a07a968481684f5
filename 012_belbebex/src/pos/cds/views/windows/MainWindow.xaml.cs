/*
 * Hosts the customer display window that is tied to a master process. The constructor requires
 * that process, stores its id in the options and places the window at the configured rectangle.
 * Once the window has loaded, it is maximized and kept on top if it sits on a secondary monitor,
 * and the process ends if it sits on the primary one. A display-settings subscription repeats this
 * choice whenever monitors change: with a single monitor left the process exits, otherwise the
 * window is maximized again at the configured position.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using log4net;
using Microsoft.Win32;
using belbebex.pos.cds.controls;
using belbebex.pos.cds.utils;
using belbebex.pos.cds.vmodels.windows;
using Screen = System.Windows.Forms.Screen;

namespace belbebex.pos.cds.views.windows
{
    public partial class MainWindow : Window
    {
        public MainWindow()
            : this(null)
        {
        }

        public MainWindow(Process masterProcess)
            : this(new CdsOptions(), masterProcess)
        {
        }

        /// <summary>
        /// A null master process throws before any UI is created, and the parameterless chain
        /// passes null, so a process must always be supplied. Missing options fall back to
        /// defaults, and the process id is copied into them.
        /// </summary>
        public MainWindow(CdsOptions options, Process masterProcess)
        {
            MasterProcess = masterProcess ?? throw new InvalidOperationException("没有发现主程序进程，无法启动");
            Options = options ?? new CdsOptions();
            Options.MasterProcessId = MasterProcess.Id;

            InitializeComponent();
            Loaded += MainWindow_Loaded;
            Left = Options.MainWindowLeft;
            Top = Options.MainWindowTop;
            Width = Options.MainWindowSize.Width;
            Height = Options.MainWindowSize.Height;
            Topmost = false;

            // 界面元素根据容器尺寸自适应
            RelativeSizeAttach.InitRatio(Width,Height,1024,768);
            // The handler reruns the screen decision whenever monitors are added, removed or
            // reconfigured.
            SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
        }

        public Process MasterProcess { get; }
        public CdsOptions Options { get; }
        private static readonly ILog _log = LogManager.GetLogger(typeof(MainWindow));
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The monitor is resolved here because GetScreen needs the window handle, which exists
            // only once the window is loaded.
            var screen = GetScreen();
            _log.InfoFormat("窗口完成加载，程序处于 {0} 屏，位置：({1},{2}) ({3},{4})", screen.Primary ? "主屏" : "副屏", Left, Top, Width, Height);
            if (!screen.Primary)
            {
                FullScreen();
                return;
            }
            Windowing();
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, System.EventArgs e)
        {
            // Only one monitor left means the secondary display is gone, and Windowing then ends
            // the process.
            if (Screen.AllScreens.Length == 1)
            {
                _log.InfoFormat("系统显示设置发生改变，程序处于主屏，副屏掉屏");
                Windowing();
                return;
            }

            FullScreen();
            _log.InfoFormat("系统显示设置发生改变，程序恢复显示到副屏，位置：({0},{1}) ({2},{3})", Left, Top, Width, Height);
        }

        private Screen GetScreen()
        {
            return Screen.FromHandle(new WindowInteropHelper(this).Handle);
        }

        private void Windowing()
        {
            // Ends the whole process with exit code 1, so nothing after a call to this method
            // runs.
            System.Environment.Exit(1);
        }

        private void FullScreen()
        {
            // Position and size are set again before maximizing, so the window maximizes on the
            // monitor that holds the configured rectangle and then stays on top.
            Left = Options.MainWindowLeft;
            Top = Options.MainWindowTop;
            Width = Options.MainWindowSize.Width;
            Height = Options.MainWindowSize.Height;
            WindowState = WindowState.Maximized;
            Topmost = true;
        }
    }
}
