/*
 * Runs a private mosquitto broker for one test. The constructor picks a free loopback port, writes
 * a config file into a new temp directory, starts the broker and polls until it accepts TCP
 * connections. Publish runs mosquitto_pub against that port. Dispose kills the process and deletes
 * the directory, so each instance is used once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace belbebex.tests.Mqtt
{
    /// <summary>
    /// A local mosquitto (Debian's package, installed by .ci/run) on a free 127.0.0.1 port,
    /// anonymous clients allowed; a test starts one and ends it when done.
    /// </summary>
    public sealed class MosquittoBroker : IDisposable
    {
        private readonly string _dir;
        private Process _process;

        public MosquittoBroker()
        {
            var mosquitto = FindProgram("mosquitto");
            if (mosquitto == null || FindProgram("mosquitto_pub") == null)
            {
                throw new InvalidOperationException("mosquitto and mosquitto_pub are not installed: install Debian's mosquitto and mosquitto-clients (apt-get install -y mosquitto mosquitto-clients) to run the MQTT tests.");
            }

            // Binding to port 0 lets the OS choose a free port, and the listener is stopped at
            // once so that mosquitto can bind the port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();

            _dir = Path.Combine(Path.GetTempPath(), "belbebex-mosquitto-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            var config = Path.Combine(_dir, "mosquitto.conf");
            File.WriteAllText(config, "listener " + Port + " 127.0.0.1\nallow_anonymous true\nlog_dest none\n");
            _process = Process.Start(new ProcessStartInfo(mosquitto, "-c " + config) { UseShellExecute = false });
            // Polls up to 50 times, 100 ms apart (about 5 seconds), and returns from the
            // constructor on the first successful connect.
            for (var i = 0; i < 50; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // The process is killed before throwing, because a using statement never calls Dispose
            // for a constructor that throws.
            Stop();
            throw new InvalidOperationException("mosquitto did not listen on 127.0.0.1:" + Port);
        }

        public int Port { get; }

        public void Stop()
        {
            // Because only a running process is killed, a test can call Stop and Dispose can call
            // it again afterwards.
            if (_process != null && !_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit();
            }
        }

        /// <summary>Publishes one QoS 1 message with mosquitto_pub (the payload goes through stdin).</summary>
        public void Publish(string topic, string payload)
        {
            // -s reads all of stdin as one payload, so the payload needs no shell quoting, and -q
            // 1 publishes at QoS 1.
            var pub = Process.Start(new ProcessStartInfo(FindProgram("mosquitto_pub"), $"-h 127.0.0.1 -p {Port} -q 1 -t {topic} -s")
            {
                UseShellExecute = false,
                RedirectStandardInput = true
            });
            pub.StandardInput.Write(payload);
            // Closing stdin ends the payload, and mosquitto_pub waits for that before it
            // publishes.
            pub.StandardInput.Close();
            // A timeout after 10 seconds or a non-zero exit code throws.
            if (!pub.WaitForExit(10000) || pub.ExitCode != 0)
            {
                throw new InvalidOperationException("mosquitto_pub failed on topic " + topic);
            }
        }

        public void Dispose()
        {
            Stop();
            Directory.Delete(_dir, true);
        }

        private static string FindProgram(string name)
        {
            // PATH is searched first, then /usr/sbin and /usr/bin, so the programs are found even
            // when those directories are not on PATH. Entries are split on ':' as on Unix.
            foreach (var dir in (Environment.GetEnvironmentVariable("PATH") + ":/usr/sbin:/usr/bin").Split(':'))
            {
                var path = Path.Combine(dir, name);
                // Empty entries, such as those produced by '::' or an unset PATH, are skipped.
                if (dir.Length > 0 && File.Exists(path))
                {
                    return path;
                }
            }
            return null;
        }
    }
}
