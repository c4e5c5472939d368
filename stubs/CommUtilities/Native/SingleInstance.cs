// Replaces the maker's single-instance guard (Zenvitor.CommUtilities.Native.SingleInstance), which
// held a named mutex. Does the real work in a form that also holds across processes under Mono
// (where named mutexes are private to a process): the first instance listens on 127.0.0.1 at a
// free port and keeps the port in a file in the temp folder; a later start that reaches that
// listener knows an instance runs, and Win32.SendArgs hands its text over the same connection.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using log4net;

namespace Zenvitor.CommUtilities.Native
{
    public static class SingleInstance
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SingleInstance));

        private static TcpListener listener;

        private static string Greeting
        {
            get { return "Zenvitor.SingleInstance " + AppName; }
        }

        private static string AppName
        {
            get { return Assembly.GetEntryAssembly()?.GetName().Name ?? "Zenvitor"; }
        }

        private static string PortFile
        {
            get { return Path.Combine(Path.GetTempPath(), AppName + "-" + Environment.UserName + ".instance"); }
        }

        /// <summary>
        /// Returns true when this is the only running instance (it then owns the guard until
        /// ReleaseMutex), false when another instance already runs.
        /// </summary>
        public static bool CreateMutex()
        {
            if (listener != null || Connect(null))
            {
                log.Info("Another instance is running.");
                return false;
            }

            try
            {
                listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                File.WriteAllText(PortFile, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
                new Thread(Listen) { IsBackground = true, Name = "SingleInstance" }.Start(listener);
            }
            catch (Exception ex)
            {
                // Without the guard the program still runs; only the second-start check is lost.
                log.ErrorFormat("Could not create the single-instance guard: {0}", ex.Message);
            }
            return true;
        }

        public static void ReleaseMutex()
        {
            if (listener == null)
            {
                return;
            }
            TcpListener server = listener;
            listener = null;
            try
            {
                string port = ((IPEndPoint)server.LocalEndpoint).Port.ToString();
                server.Stop();
                if (File.Exists(PortFile) && File.ReadAllText(PortFile).Trim() == port)
                {
                    File.Delete(PortFile);
                }
            }
            catch (Exception ex)
            {
                log.WarnFormat("Error releasing the single-instance guard: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Connects to the running instance and, when line is not null, hands it that line. Returns
        /// false when no instance answers.
        /// </summary>
        internal static bool Connect(string line)
        {
            int port;
            if (!File.Exists(PortFile) || !int.TryParse(File.ReadAllText(PortFile).Trim(), out port))
            {
                return false;
            }
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    client.ReceiveTimeout = 3000;
                    using (var stream = client.GetStream())
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                    {
                        // A port now used by some other program does not send our greeting.
                        if (reader.ReadLine() != Greeting)
                        {
                            return false;
                        }
                        writer.WriteLine(line ?? "");
                        writer.Flush();
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void Listen(object state)
        {
            var server = (TcpListener)state;
            while (true)
            {
                try
                {
                    using (TcpClient client = server.AcceptTcpClient())
                    {
                        client.ReceiveTimeout = 3000;
                        using (var stream = client.GetStream())
                        using (var reader = new StreamReader(stream, Encoding.UTF8))
                        using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                        {
                            writer.WriteLine(Greeting);
                            writer.Flush();
                            string line = reader.ReadLine();
                            if (!string.IsNullOrEmpty(line))
                            {
                                Zenvitor.WinAPI.Win32.ReceiveArgs(line);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (server != listener)
                    {
                        return;
                    }
                    log.WarnFormat("Single-instance listener: {0}", ex.Message);
                }
            }
        }
    }
}
