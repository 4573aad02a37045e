// Stand-in for the app's servers: a loopback HTTP proxy that answers every request itself
// (CONNECT to the passport host is answered with TLS on a certificate made at start). Not the real service.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace StandIn
{
    /// <summary>
    /// The stand-in for all of the app's servers. Clients reach it as an HTTP proxy
    /// (http_proxy/https_proxy or HttpClient.DefaultProxy = <see cref="ProxyUri"/>): plain http
    /// requests arrive in absolute form, https requests through CONNECT, and are answered inside
    /// the tunnel over TLS with a self-signed certificate for the passport host, which clients trust
    /// through SSL_CERT_FILE. Listens on 127.0.0.1 only.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        /// <summary>The only host reached over https; the certificate is made for it.</summary>
        public const string TlsHost = "api.passport.welnotia.com";

        private static readonly object CertificateLock = new object();
        private static X509Certificate2 _certificate;

        private readonly TcpListener _listener;
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly ConcurrentDictionary<TcpClient, bool> _clients = new ConcurrentDictionary<TcpClient, bool>();
        private readonly Router _router;
        private readonly X509Certificate2 _tlsCertificate;
        private int _disposed;

        public int Port { get; private set; }

        public Uri ProxyUri
        {
            get { return new Uri("http://127.0.0.1:" + Port.ToString(CultureInfo.InvariantCulture)); }
        }

        private StandInServer(Router router, X509Certificate2 certificate, int port)
        {
            _router = router;
            _tlsCertificate = certificate;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _ = AcceptLoop();
        }

        /// <summary>
        /// Loads the data file, writes the certificate (PEM) to certificatePath (unless that file holds
        /// anything else than a stand-in certificate) and starts listening on
        /// 127.0.0.1:port (0 = any free port). One certificate is made per process and shared by every
        /// server started in it, so a client that has already loaded SSL_CERT_FILE keeps trusting it.
        /// </summary>
        public static StandInServer Start(string dataFile, string certificatePath, int port = 0)
        {
            Catalogue catalogue = Catalogue.Load(dataFile);
            X509Certificate2 certificate = GetCertificate();
            string pem = certificate.ExportCertificatePem() + "\n";
            lock (CertificateLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(certificatePath)));
                string held = File.Exists(certificatePath) ? File.ReadAllText(certificatePath) : string.Empty;
                // Only a file that holds nothing or one stand-in certificate is written over (never a CA bundle).
                if (held.Trim().Length > 0 && !IsStandInCertificate(held))
                    throw new IOException(certificatePath + " is not the stand-in's own certificate file: use the README's command, which names one.");
                if (held != pem)
                    File.WriteAllText(certificatePath, pem);
            }
            return new StandInServer(new Router(catalogue), certificate, port);
        }

        private static bool IsStandInCertificate(string pem)
        {
            try
            {
                return pem.Split("-----BEGIN").Length == 2 && X509Certificate2.CreateFromPem(pem).Subject == "CN=" + TlsHost;
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        private static X509Certificate2 GetCertificate()
        {
            lock (CertificateLock)
            {
                if (_certificate == null)
                {
                    using (RSA rsa = RSA.Create(2048))
                    {
                        var request = new CertificateRequest("CN=" + TlsHost, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                        var names = new SubjectAlternativeNameBuilder();
                        names.AddDnsName(TlsHost);
                        request.CertificateExtensions.Add(names.Build());
                        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                        request.CertificateExtensions.Add(new X509KeyUsageExtension(
                            X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, false));
                        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
                            new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
                        using (X509Certificate2 made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
                        {
                            // Round trip through PKCS#12 so that SslStream gets a key it can use.
                            _certificate = X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pkcs12), null);
                        }
                    }
                }
                return _certificate;
            }
        }

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _disposed, 1) != 0)
                return;
            _stop.Cancel();
            _listener.Stop();
            foreach (TcpClient client in _clients.Keys)
                client.Dispose();
        }

        private async Task AcceptLoop()
        {
            while (!_stop.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync(_stop.Token);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            _clients[client] = true;
            try
            {
                client.NoDelay = true;
                Stream stream = client.GetStream();
                var reader = new HttpReader(stream);
                string tunnelHost = null;
                CancellationToken token = _stop.Token;

                while (!token.IsCancellationRequested)
                {
                    RequestHead head = await reader.ReadHeadAsync(token);
                    if (head == null)
                        break;

                    if (head.Method == "CONNECT")
                    {
                        string host = head.Target;
                        int colon = host.LastIndexOf(':');
                        if (colon > 0)
                            host = host.Substring(0, colon);
                        if (tunnelHost != null || !string.Equals(host, TlsHost, StringComparison.OrdinalIgnoreCase))
                        {
                            await WriteAsync(stream, Response.NotFound(), false, true, token);
                            break;
                        }
                        byte[] established = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        await stream.WriteAsync(established, 0, established.Length, token);
                        await stream.FlushAsync(token);

                        var ssl = new SslStream(stream, false);
                        await ssl.AuthenticateAsServerAsync(new SslServerAuthenticationOptions
                        {
                            ServerCertificate = _tlsCertificate,
                            ClientCertificateRequired = false
                        }, token);
                        stream = ssl;
                        reader = new HttpReader(ssl);
                        tunnelHost = host.ToLowerInvariant();
                        continue;
                    }

                    Request request = head.ToRequest(tunnelHost);
                    request.Body = await reader.ReadBodyAsync(head, token);

                    Response response = _router.Handle(request);
                    string acceptEncoding = head.Header("Accept-Encoding") ?? string.Empty;
                    bool gzip = acceptEncoding.IndexOf("gzip", StringComparison.OrdinalIgnoreCase) >= 0;
                    bool close = head.WantsClose;
                    await WriteAsync(stream, response, gzip, close, token);
                    if (close)
                        break;
                }
            }
            catch (Exception)
            {
                // A dropped connection, a failed handshake or the server stopping: the connection ends.
            }
            finally
            {
                _clients.TryRemove(client, out _);
                client.Dispose();
            }
        }

        private static async Task WriteAsync(Stream stream, Response response, bool gzip, bool close, CancellationToken token)
        {
            byte[] body = response.Body;
            if (gzip && body.Length > 0)
            {
                using (var compressed = new MemoryStream())
                {
                    using (var zip = new GZipStream(compressed, CompressionLevel.Fastest, true))
                        zip.Write(body, 0, body.Length);
                    body = compressed.ToArray();
                }
            }
            else
            {
                gzip = false;
            }

            var head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(response.Status).Append(' ').Append(Response.ReasonPhrase(response.Status)).Append("\r\n");
            head.Append("Content-Type: ").Append(response.ContentType).Append("\r\n");
            head.Append("Content-Length: ").Append(body.Length).Append("\r\n");
            if (gzip)
                head.Append("Content-Encoding: gzip\r\n");
            head.Append("Connection: ").Append(close ? "close" : "keep-alive").Append("\r\n\r\n");
            byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
            await stream.WriteAsync(headBytes, 0, headBytes.Length, token);
            await stream.WriteAsync(body, 0, body.Length, token);
            await stream.FlushAsync(token);
        }

        /// <summary>A request line and its headers.</summary>
        private sealed class RequestHead
        {
            public string Method;
            public string Target;
            public string Version;
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public string Header(string name)
            {
                string value;
                return Headers.TryGetValue(name, out value) ? value : null;
            }

            public bool WantsClose
            {
                get
                {
                    string connection = (Header("Connection") ?? Header("Proxy-Connection") ?? string.Empty).ToLowerInvariant();
                    if (Version == "HTTP/1.0")
                        return !connection.Contains("keep-alive");
                    return connection.Contains("close");
                }
            }

            /// <summary>Absolute form (through the proxy) or origin form (inside a tunnel, or direct).</summary>
            public Request ToRequest(string tunnelHost)
            {
                var request = new Request { Method = Method };
                string pathAndQuery;
                if (Target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || Target.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    int schemeEnd = Target.IndexOf("://", StringComparison.Ordinal);
                    int pathStart = Target.IndexOf('/', schemeEnd + 3);
                    string authority = pathStart < 0 ? Target.Substring(schemeEnd + 3) : Target.Substring(schemeEnd + 3, pathStart - schemeEnd - 3);
                    request.Host = StripPort(authority);
                    pathAndQuery = pathStart < 0 ? "/" : Target.Substring(pathStart);
                }
                else
                {
                    request.Host = tunnelHost ?? StripPort(Header("Host") ?? string.Empty);
                    pathAndQuery = Target;
                }
                int fragment = pathAndQuery.IndexOf('#');
                if (fragment >= 0)
                    pathAndQuery = pathAndQuery.Substring(0, fragment);
                int question = pathAndQuery.IndexOf('?');
                request.Path = question < 0 ? pathAndQuery : pathAndQuery.Substring(0, question);
                request.RawQuery = question < 0 ? string.Empty : pathAndQuery.Substring(question + 1);
                foreach (var pair in Headers)
                    request.Headers[pair.Key] = pair.Value;
                return request;
            }

            private static string StripPort(string authority)
            {
                int colon = authority.LastIndexOf(':');
                if (colon > 0 && authority.IndexOf(']') < colon)
                    authority = authority.Substring(0, colon);
                return authority.ToLowerInvariant();
            }
        }

        /// <summary>Reads HTTP/1.1 requests from a stream, several per connection.</summary>
        private sealed class HttpReader
        {
            private readonly Stream _stream;
            private readonly byte[] _buffer = new byte[16 * 1024];
            private int _position;
            private int _length;

            public HttpReader(Stream stream)
            {
                _stream = stream;
            }

            /// <summary>The next request's head, or null when the client closed the connection.</summary>
            public async Task<RequestHead> ReadHeadAsync(CancellationToken token)
            {
                string line;
                do
                {
                    line = await ReadLineAsync(token);
                    if (line == null)
                        return null;
                }
                while (line.Length == 0);

                string[] parts = line.Split(' ');
                if (parts.Length != 3)
                    throw new IOException("malformed request line");
                var head = new RequestHead { Method = parts[0].ToUpperInvariant(), Target = parts[1], Version = parts[2].ToUpperInvariant() };
                while (true)
                {
                    line = await ReadLineAsync(token);
                    if (line == null)
                        throw new IOException("connection closed in headers");
                    if (line.Length == 0)
                        break;
                    int colon = line.IndexOf(':');
                    if (colon <= 0)
                        continue;
                    string name = line.Substring(0, colon).Trim();
                    string value = line.Substring(colon + 1).Trim();
                    string existing;
                    head.Headers[name] = head.Headers.TryGetValue(name, out existing) ? existing + ", " + value : value;
                }
                return head;
            }

            public async Task<byte[]> ReadBodyAsync(RequestHead head, CancellationToken token)
            {
                string lengthText = head.Header("Content-Length");
                if (lengthText == null)
                    return new byte[0];
                int length = int.Parse(lengthText, NumberStyles.None, CultureInfo.InvariantCulture);
                return await ReadExactAsync(length, token);
            }

            private async Task<bool> FillAsync(CancellationToken token)
            {
                if (_position > 0)
                {
                    Buffer.BlockCopy(_buffer, _position, _buffer, 0, _length - _position);
                    _length -= _position;
                    _position = 0;
                }
                int read = await _stream.ReadAsync(_buffer, _length, _buffer.Length - _length, token);
                _length += read;
                return read > 0;
            }

            /// <summary>A line without its CRLF (or LF), or null at the end of the stream.</summary>
            private async Task<string> ReadLineAsync(CancellationToken token)
            {
                var line = new MemoryStream();
                while (true)
                {
                    for (int i = _position; i < _length; i++)
                    {
                        if (_buffer[i] == (byte)'\n')
                        {
                            line.Write(_buffer, _position, i - _position);
                            _position = i + 1;
                            byte[] bytes = line.ToArray();
                            int count = bytes.Length > 0 && bytes[bytes.Length - 1] == (byte)'\r' ? bytes.Length - 1 : bytes.Length;
                            return Encoding.Latin1.GetString(bytes, 0, count);
                        }
                    }
                    line.Write(_buffer, _position, _length - _position);
                    _position = _length;
                    if (!await FillAsync(token))
                        return line.Length == 0 ? null : throw new IOException("connection closed in a line");
                }
            }

            private async Task<byte[]> ReadExactAsync(int count, CancellationToken token)
            {
                byte[] result = new byte[count];
                int done = 0;
                while (done < count)
                {
                    if (_position == _length && !await FillAsync(token))
                        throw new IOException("connection closed in body");
                    int take = Math.Min(count - done, _length - _position);
                    Buffer.BlockCopy(_buffer, _position, result, done, take);
                    _position += take;
                    done += take;
                }
                return result;
            }
        }
    }
}
