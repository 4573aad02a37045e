// Stand-in for the app's servers: command line entry of the stand-in server. Not the real service.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace StandIn
{
    public static class Program
    {
        /// <summary>
        /// StandInServer [--port N] [--data FILE] [--cert FILE]: serves until Ctrl+C or SIGTERM.
        /// Defaults: port 8888, data.json beside the program, certificate at $SSL_CERT_FILE or
        /// ./standin-cert.pem.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8888;
            string data = Path.Combine(AppContext.BaseDirectory, "data.json");
            string certificate = Environment.GetEnvironmentVariable("SSL_CERT_FILE");
            if (string.IsNullOrEmpty(certificate))
                certificate = Path.Combine(Directory.GetCurrentDirectory(), "standin-cert.pem");

            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--port":
                        if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out port))
                            return Usage();
                        i++;
                        break;
                    case "--data":
                        if (value == null)
                            return Usage();
                        data = value;
                        i++;
                        break;
                    case "--cert":
                        if (value == null)
                            return Usage();
                        certificate = value;
                        i++;
                        break;
                    default:
                        return Usage();
                }
            }

            StandInServer started;
            try
            {
                started = StandInServer.Start(data, certificate, port);
            }
            catch (IOException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            using (var stopped = new ManualResetEventSlim())
            using (StandInServer server = started)
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stopped.Set();
                };
                using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, context =>
                {
                    context.Cancel = true;
                    stopped.Set();
                }))
                {
                    Console.WriteLine("stand-in server on " + server.ProxyUri.ToString().TrimEnd('/') + ", certificate " + Path.GetFullPath(certificate));
                    stopped.Wait();
                }
            }
            return 0;
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: StandInServer [--port N] [--data FILE] [--cert FILE]");
            return 2;
        }
    }
}
