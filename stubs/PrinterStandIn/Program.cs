// Plain stand-in for a network ESC/POS receipt printer (a device): listens on 127.0.0.1 (port 9100 unless
// given) and appends every byte it receives to a file, answering the status request DLE EOT n with "online".
// Usage: mono PrinterStandIn.exe [file [port]]   (default file printer-standin.prn, default port 9100)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PrinterStandIn
{
    public static class Program
    {
        private static readonly object FileLock = new object();

        public static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "printer-standin.prn";
            int port = args.Length > 1 ? int.Parse(args[1]) : 9100;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("打印机替身在 127.0.0.1:" + port + " 等待连接，收到的数据追加到 " + Path.GetFullPath(path));
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, path)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, string path)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var buffer = new byte[4096];
                // 状态请求 DLE EOT n 可能跨两次读到，记住上一次末尾的字节
                int last2 = -1, last1 = -1;
                int read;
                try
                {
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (FileLock)
                        {
                            using (var file = new FileStream(path, FileMode.Append, FileAccess.Write))
                            {
                                file.Write(buffer, 0, read);
                            }
                        }
                        for (int i = 0; i < read; i++)
                        {
                            if (last2 == 0x10 && last1 == 0x04)
                            {
                                // 0x12：联机，钱箱关，无错误
                                stream.WriteByte(0x12);
                            }
                            last2 = last1;
                            last1 = buffer[i];
                        }
                    }
                }
                catch (IOException)
                {
                    // 对方断开
                }
                Console.WriteLine("连接结束 " + DateTime.Now.ToString("HH:mm:ss"));
            }
        }
    }
}
