/*
 * Turns command-line tokens into a CdsOptions: null input gives default options, and each name, in
 * short or long form, is read together with the token after it as its value. The four window
 * values are gathered in a Rectangle, which is set on the options only if any of them is nonzero.
 */
using belbebex.pos.cds;
using System.Drawing;

namespace belbebex.app.cds.application
{
    /// <summary>
    /// 命令行参数解析
    /// </summary>
    public static class ArgsParser
    {
        readonly static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ArgsParser));

        /// <summary>
        /// 解析命令行启动参数
        /// </summary>
        /// <param name="args">启动参数</param>
        public static CdsOptions Parse(string[] args)
        {
            var options = new CdsOptions();
            if (args is null)
                return options;

            var bounds = Rectangle.Empty;
            // Options are read in name/value pairs, with i moving by 2. A flag without a value,
            // such as --debug, steps i back by 1 so the next name is read in turn.
            for (int i = 0; i < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "-S":
                    case "--server":
                        // A name in the last position has no value and is ignored.
                        if (args.Length <= i + 1)
                            continue;
                        options.SocketServerIp = args[i + 1];
                        continue;
                    case "-P":
                    case "--port":
                        if (args.Length <= i + 1)
                            continue;
                        // int.Parse throws on a non-numeric value, and nothing here catches it, so
                        // the exception leaves Parse.
                        options.SocketServerPort = int.Parse(args[i + 1]);
                        continue;
                    case "-X":
                    case "--x":
                        if (args.Length <= i + 1)
                            continue;
                        bounds.X = int.Parse(args[i + 1]);
                        continue;
                    case "-Y":
                    case "--y":
                        if (args.Length <= i + 1)
                            continue;
                        bounds.Y = int.Parse(args[i + 1]);
                        continue;
                    case "-W":
                    case "--width":
                        if (args.Length <= i + 1)
                            continue;
                        bounds.Width = int.Parse(args[i + 1]);
                        continue;
                    case "-H":
                    case "--height":
                        if (args.Length <= i + 1)
                            continue;
                        bounds.Height = int.Parse(args[i + 1]);
                        continue;
                    case "--parent":
                    case "-PID":
                        if (args.Length <= i + 1)
                            continue;
                        options.MasterProcessId = int.Parse(args[i + 1]);
                        continue;
                    case "--debug":
                        options.Debug = true;
                        // Worked case for {"--debug","-P","9000"}: i becomes -1 here, the loop
                        // adds 2, and at i=1 it reads -P with 9000.
                        i--;
                        continue;
                    // An unknown name logs the usage text and the loop still moves by 2, so the
                    // next token is skipped as if it were a value; {"-Z","-P","9000"} reads -Z,
                    // then 9000, and the port stays unset.
                    default: _log.Warn("\r\nUsage:\r\n  [-S|--server] 服务器地址\r\n  [-P|--port] 服务器端口\r\n  [-X|--x] 窗口左上角 x 坐标\r\n  [-Y|--y] 窗口左上角 y 坐标\r\n  [-W|--width] 窗口宽度\r\n  [-H|--height] 窗口高度\r\n  [-PID|--parent] 主程序进程 ID\r\n  [--debug] 调试模式\r\n"); break;

                }
            }

            // Rectangle.Empty is all zeros, so passing only -X 0 -Y 0 leaves MainWindowBounds at
            // its default.
            if (bounds != Rectangle.Empty)
            {
                options.MainWindowBounds = bounds;
            }

            return options;
        }
    }
}
