// Stand-in for the Windows Runtime: the Windows.Web.Http request message, method and cookie, and the base protocol
// filter with its cookie manager. The app's cookie store is one per process and is shared with the WebView, as on
// the phone; nothing is sent from here. Not the phone's code.
using System;
using System.Collections.Generic;
using Windows.Web.Http.Headers;

namespace Windows.Web.Http
{
    public sealed class HttpMethod
    {
        public HttpMethod(string method)
        {
            if (string.IsNullOrEmpty(method))
                throw new ArgumentException("A method is needed.", "method");
            this.Method = method;
        }

        public static HttpMethod Get
        {
            get { return new HttpMethod("GET"); }
        }

        public string Method { get; private set; }

        public override string ToString()
        {
            return this.Method;
        }
    }

    public sealed class HttpRequestMessage
    {
        public HttpRequestMessage(HttpMethod method, Uri uri)
        {
            this.Method = method;
            this.RequestUri = uri;
            this.Headers = new HttpRequestHeaderCollection();
        }

        public HttpMethod Method { get; set; }

        public Uri RequestUri { get; set; }

        public HttpRequestHeaderCollection Headers { get; private set; }
    }

    public sealed class HttpCookie
    {
        public HttpCookie(string name, string domain, string path)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("A cookie needs a name.", "name");
            this.Name = name;
            this.Domain = domain;
            this.Path = string.IsNullOrEmpty(path) ? "/" : path;
            this.Value = string.Empty;
        }

        public string Name { get; private set; }

        public string Domain { get; private set; }

        public string Path { get; private set; }

        public string Value { get; set; }

        public bool Secure { get; set; }

        public DateTimeOffset? Expires { get; set; }

        public override string ToString()
        {
            return this.Name + "=" + this.Value;
        }
    }

    /// <summary>
    /// Unlike the Windows Runtime's read-only cookie collection, this is a List the caller can
    /// change; GetCookies fills a new one on each call, so changes to it do not reach the manager's
    /// store.
    /// </summary>
    public sealed class HttpCookieCollection : List<HttpCookie>
    {
        internal HttpCookieCollection(IEnumerable<HttpCookie> cookies)
            : base(cookies)
        {
        }
    }
}

namespace Windows.Web.Http.Headers
{
    public sealed class HttpRequestHeaderCollection : Dictionary<string, string>
    {
        internal HttpRequestHeaderCollection()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}

namespace Windows.Web.Http.Filters
{
    public sealed class HttpCookieManager
    {
        internal static readonly HttpCookieManager Shared = new HttpCookieManager();

        private readonly List<HttpCookie> _cookies = new List<HttpCookie>();

        private HttpCookieManager()
        {
        }

        /// <summary>Stores the cookie, replacing one with the same name, domain and path; true when it replaced one.</summary>
        public bool SetCookie(HttpCookie cookie, bool thirdParty)
        {
            // thirdParty is not read in this stub; the Windows Runtime takes it as marking the
            // cookie as a third-party one.
            if (cookie == null)
                throw new ArgumentNullException("cookie");
            lock (this._cookies)
            {
                var replaced = this._cookies.RemoveAll(c => Same(c, cookie)) > 0;
                this._cookies.Add(cookie);
                return replaced;
            }
        }

        /// <summary>The stored cookies that a request to the address would carry.</summary>
        public HttpCookieCollection GetCookies(Uri uri)
        {
            var matching = new List<HttpCookie>();
            lock (this._cookies)
            {
                foreach (var cookie in this._cookies)
                {
                    if (cookie.Expires.HasValue && cookie.Expires.Value < DateTimeOffset.Now)
                        continue;
                    if (cookie.Secure && uri.Scheme != "https")
                        continue;
                    var domain = (cookie.Domain ?? string.Empty).TrimStart('.');
                    if (!string.Equals(uri.Host, domain, StringComparison.OrdinalIgnoreCase)
                        && !uri.Host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (!uri.AbsolutePath.StartsWith(cookie.Path, StringComparison.Ordinal))
                        continue;
                    matching.Add(cookie);
                }
            }
            return new HttpCookieCollection(matching);
        }

        private static bool Same(HttpCookie a, HttpCookie b)
        {
            return a.Name == b.Name
                && string.Equals(a.Domain, b.Domain, StringComparison.OrdinalIgnoreCase)
                && a.Path == b.Path;
        }
    }

    public sealed class HttpBaseProtocolFilter
    {
        public HttpCookieManager CookieManager
        {
            get { return HttpCookieManager.Shared; }
        }
    }
}
