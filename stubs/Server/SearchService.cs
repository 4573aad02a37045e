// Stand-in for the app's servers: search over the catalogue and hot keywords (E7, E8). Not the real service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace StandIn
{
    public sealed class SearchService
    {
        private readonly Catalogue _catalogue;

        public SearchService(Catalogue catalogue)
        {
            _catalogue = catalogue;
        }

        /// <summary>
        /// E7: the on-demand channels whose title contains "kw" (ignoring case). Each requested scope
        /// (0 = features, 1 = other videos, by the channel's "feature" flag) gets the matches of type
        /// "type" (-2 = all), page pn (1-based) of size ps, with showNumber = the number of those matches.
        /// </summary>
        public Response Search(Request r)
        {
            JsonNode body;
            try
            {
                body = JsonNode.Parse(r.BodyText);
            }
            catch (JsonException)
            {
                throw new BadRequestException("body must be JSON");
            }
            if (!(body is JsonObject query))
                throw new BadRequestException("body must be a JSON object");

            string keyword = (Text(query["kw"]) ?? "").Trim();
            int type = Number(query["type"], -2);
            List<Channel> matches = keyword.Length == 0
                ? new List<Channel>()
                : _catalogue.Channels.Where(c => !c.Live && c.Title.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0).ToList();

            var scopes = new JsonArray();
            if (query["searchParas"] is JsonArray paras)
            {
                foreach (JsonNode para in paras)
                {
                    if (!(para is JsonObject paraObject) || !(paraObject["searchScopes"] is JsonArray requested))
                        continue;
                    foreach (JsonNode scope in requested)
                    {
                        if (scope is JsonObject scopeObject)
                            scopes.Add(Scope(matches, type, Number(scopeObject["scopeType"], 1), Number(scopeObject["ps"], 10), Number(scopeObject["pn"], 1)));
                    }
                }
            }

            var result = new JsonObject
            {
                ["suggestWords"] = new JsonArray(matches.Select(c => (JsonNode)c.Title).Distinct().Take(5).ToArray()),
                ["videoResult"] = new JsonObject
                {
                    ["navigation"] = Navigation(matches),
                    ["scopedVideosList"] = scopes
                }
            };
            return Response.Json(new JsonObject { ["errorCode"] = 0, ["result"] = result });
        }

        private JsonObject Scope(List<Channel> matches, int type, int scopeType, int pageSize, int pageIndex)
        {
            List<Channel> inScope = matches.Where(c => (c.Feature ? 0 : 1) == scopeType).ToList();
            List<Channel> typed = type == -2 ? inScope : inScope.Where(c => c.Type == type).ToList();
            IEnumerable<Channel> page = pageSize > 0 && pageIndex > 0
                ? typed.Skip((pageIndex - 1) * pageSize).Take(pageSize)
                : Enumerable.Empty<Channel>();
            return new JsonObject
            {
                ["scopeType"] = scopeType,
                ["showNumber"] = typed.Count,
                ["navigation"] = Navigation(inScope),
                ["videos"] = new JsonArray(page.Select(c => (JsonNode)Video(c)).ToArray())
            };
        }

        /// <summary>The types present among the channels, in the order of the type table.</summary>
        private JsonArray Navigation(IEnumerable<Channel> channels)
        {
            var present = new HashSet<int>(channels.Select(c => c.Type));
            return new JsonArray(_catalogue.Types.Where(t => present.Contains(t.Id))
                .Select(t => (JsonNode)new JsonObject { ["id"] = t.Id, ["name"] = t.Name }).ToArray());
        }

        private static JsonObject Video(Channel channel)
        {
            int year;
            int.TryParse(channel.Year, NumberStyles.Integer, CultureInfo.InvariantCulture, out year);
            double mark;
            double.TryParse(channel.Mark, NumberStyles.Float, CultureInfo.InvariantCulture, out mark);
            return new JsonObject
            {
                ["id"] = channel.Id,
                ["title"] = channel.Title,
                ["area"] = channel.Area,
                ["description"] = channel.Content,
                ["shotPic"] = channel.Slot,
                ["coverPic"] = channel.Img,
                ["catalog"] = channel.Catalog,
                ["year"] = year,
                ["type"] = channel.Type,
                ["score"] = mark / 10,
                ["durationSeconds"] = channel.DurationSecond,
                ["directors"] = Names(channel.Director),
                ["actors"] = Names(channel.Act)
            };
        }

        private static JsonArray Names(string list)
        {
            return new JsonArray(list.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(n => (JsonNode)new JsonObject { ["title"] = n }).ToArray());
        }

        private static string Text(JsonNode node)
        {
            return node is JsonValue value && value.TryGetValue(out string text) ? text : null;
        }

        private static int Number(JsonNode node, int fallback)
        {
            if (node is JsonValue value)
            {
                if (value.TryGetValue(out double number))
                    return (int)number;
                if (value.TryGetValue(out string text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsed))
                    return parsed;
            }
            return fallback;
        }

        /// <summary>E8: the hot keywords by count (highest first), page s (1-based) of size c.</summary>
        public Response HotKeywords(Request r)
        {
            int size = r.Int("c", 10);
            int page = Math.Max(1, r.Int("s", 1));
            var keywords = new XElement("keywords");
            if (size > 0)
            {
                foreach (HotKeyword keyword in _catalogue.HotKeywords.OrderByDescending(k => k.Count).Skip((page - 1) * size).Take(size))
                    keywords.Add(new XElement("keyword", new XAttribute("count", keyword.Count), new XAttribute("type", keyword.Type), keyword.Text));
            }
            return Response.Xml(keywords);
        }
    }
}
