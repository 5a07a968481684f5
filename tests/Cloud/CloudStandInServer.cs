using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace belbebex.tests.Cloud
{
    /// <summary>
    /// The cloud back office stand-in (stubs/CloudStandIn, copied beside the tests) run under mono on a
    /// free 127.0.0.1 port over a copy of its example store; a test starts one and ends it when done.
    /// Posts go out as PosService sends them: a form body, UTF-8.
    /// </summary>
    public sealed class CloudStandInServer : IDisposable
    {
        private readonly string _dir;
        private readonly Process _process;

        public CloudStandInServer()
        {
            // CodeBase, not Location: the xunit runner shadow-copies assemblies but not the example store
            var here = Path.GetDirectoryName(new Uri(typeof(CloudStandIn.CloudStore).Assembly.CodeBase).LocalPath);
            _dir = Path.Combine(Path.GetTempPath(), "belbebex-cloud-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            StorePath = Path.Combine(_dir, "cloud-store.json");
            File.Copy(Path.Combine(here, "cloud-store.example.json"), StorePath);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            Host = "http://127.0.0.1:" + port;

            // stdout is read only up to the start line; the request log lines after it stay in the pipe
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(here, "CloudStandIn.exe") + "\" \"" + StorePath + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            if (_process.StandardOutput.ReadLine() == null)
            {
                Dispose();
                throw new InvalidOperationException("the cloud stand-in did not start on " + Host);
            }
        }

        public string Host { get; }

        public string StorePath { get; }

        /// <summary>POSTs a form and returns the status and the body (also for 4xx replies).</summary>
        public HttpStatusCode PostForm(string path, string form, out string body)
        {
            var request = (HttpWebRequest) WebRequest.Create(Host + path);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
            var payload = Encoding.UTF8.GetBytes(form);
            request.ContentLength = payload.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(payload, 0, payload.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse) request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse) ex.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                body = reader.ReadToEnd();
                return response.StatusCode;
            }
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit();
            }
            Directory.Delete(_dir, true);
        }
    }
}
