// 云端后台替身（无法获得的云服务器的替身）：在 127.0.0.1 上以 HTTP 回答收银机 PosService 的调用，
// 每个应答都由请求和数据存储文件（见 CloudStore）算出。
// 用法：mono CloudStandIn.exe 存储文件 [端口]   （端口缺省 18080；收银机的 PosHome=http://127.0.0.1，PosServicePort=:端口）
using System;
using System.Net;

namespace CloudStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("用法：mono CloudStandIn.exe 存储文件 [端口]");
                return 2;
            }
            var store = new CloudStore(args[0]);
            int port = args.Length > 1 ? int.Parse(args[1]) : 18080;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("云端后台替身已启动 http://127.0.0.1:" + port + "/ ，存储文件 " + System.IO.Path.GetFullPath(args[0]));
            var router = new Router(store);
            while (true)
            {
                // 每个请求在线程池里处理：一个请求体迟迟不到时，其余请求照常应答（分派本身在 Router 里逐个进行）
                HttpListenerContext context = listener.GetContext();
                System.Threading.ThreadPool.QueueUserWorkItem(_ => router.Handle(context));
            }
        }
    }
}
