// Stand-in for the app's servers: the HTTP request and reply the stand-in handles. Not the real service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Linq;

namespace StandIn
{
    /// <summary>One HTTP request, with its target split into host, path and query.</summary>
    public sealed class Request
    {
        public string Method { get; set; }
        public string Host { get; set; }
        /// <summary>The path as sent (still escaped).</summary>
        public string Path { get; set; }
        /// <summary>The query as sent (still escaped), without '?'.</summary>
        public string RawQuery { get; set; }
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body { get; set; } = new byte[0];
        public DateTime Time { get; } = DateTime.Now;

        private Dictionary<string, string> _query;

        /// <summary>Query values, URL-decoded; the first of repeated names wins.</summary>
        public Dictionary<string, string> Query
        {
            get
            {
                if (_query == null)
                    _query = ParseQuery(RawQuery);
                return _query;
            }
        }

        public static Dictionary<string, string> ParseQuery(string raw)
        {
            var query = new Dictionary<string, string>(StringComparer.Ordinal);
            if (string.IsNullOrEmpty(raw))
                return query;
            foreach (string pair in raw.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string name = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                if (!query.ContainsKey(name))
                    query.Add(name, value);
            }
            return query;
        }

        /// <summary>The decoded value, or null when the name is missing.</summary>
        public string Q(string name)
        {
            string value;
            return Query.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>An integer query value; a missing or malformed value is a bad request.</summary>
        public int Int(string name)
        {
            int value;
            if (int.TryParse(Q(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value;
            throw new BadRequestException("query value '" + name + "' must be an integer");
        }

        public int Int(string name, int fallback)
        {
            int value;
            return int.TryParse(Q(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        public string Header(string name)
        {
            string value;
            return Headers.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The path split at '/', each segment URL-decoded.</summary>
        public string[] Segments
        {
            get
            {
                string[] parts = Path.Trim('/').Split('/');
                for (int i = 0; i < parts.Length; i++)
                    parts[i] = Uri.UnescapeDataString(parts[i]);
                return parts;
            }
        }

        public string BodyText
        {
            get { return Encoding.UTF8.GetString(Body); }
        }
    }

    /// <summary>A malformed request, answered with 400.</summary>
    public sealed class BadRequestException : Exception
    {
        public BadRequestException(string message) : base(message) { }
    }

    /// <summary>One HTTP reply.</summary>
    public sealed class Response
    {
        public int Status { get; set; } = 200;
        public string ContentType { get; set; } = "text/plain; charset=utf-8";
        public byte[] Body { get; set; } = new byte[0];

        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        public static Response Text(int status, string text)
        {
            return new Response { Status = status, Body = Encoding.UTF8.GetBytes(text) };
        }

        public static Response NotFound()
        {
            return Text(404, "not found");
        }

        public static Response Json(JsonNode node)
        {
            return new Response
            {
                ContentType = "application/json; charset=utf-8",
                Body = Encoding.UTF8.GetBytes(node.ToJsonString(JsonOptions))
            };
        }

        public static Response Json(string json)
        {
            return new Response { ContentType = "application/json; charset=utf-8", Body = Encoding.UTF8.GetBytes(json) };
        }

        public static string ToJson(JsonNode node)
        {
            return node.ToJsonString(JsonOptions);
        }

        public static Response Xml(XElement root)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = false };
            using (var stream = new System.IO.MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                    new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(writer);
                return new Response { ContentType = "text/xml; charset=utf-8", Body = stream.ToArray() };
            }
        }

        public static string ReasonPhrase(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 400: return "Bad Request";
                case 401: return "Unauthorized";
                case 403: return "Forbidden";
                case 404: return "Not Found";
                case 405: return "Method Not Allowed";
                default: return status >= 500 ? "Internal Server Error" : "Status";
            }
        }
    }
}
