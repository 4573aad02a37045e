// Stand-in for the app's servers: per-user favourites and watch history (E22-E24), kept in
// memory. Not the real service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace StandIn
{
    /// <summary>
    /// /v4/{username}/{Favorites|Recent} with header "Authorization: tk=UrlEncode(token)"; a token
    /// that is missing or not the user's gives 401. GET lists the entries, POST {"modify":[...]}
    /// upserts by Id and POST {"remove":[{"Id":..}]} removes.
    /// </summary>
    public sealed class SyncService
    {
        private sealed class Entry
        {
            public int Id;
            public int SubId;
            public int Pos;
            public long ModifyTime;
        }

        private readonly Catalogue _catalogue;
        private readonly PassportService _passport;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Dictionary<int, Entry>> _lists = new Dictionary<string, Dictionary<int, Entry>>(StringComparer.Ordinal);

        public SyncService(Catalogue catalogue, PassportService passport)
        {
            _catalogue = catalogue;
            _passport = passport;
        }

        public Response Handle(Request r)
        {
            string[] segments = r.Segments;
            string username = segments[1];
            string kind = segments[2];
            if (kind != "Favorites" && kind != "Recent")
                return Response.NotFound();

            string authorization = r.Header("Authorization");
            string token = authorization != null && authorization.StartsWith("tk=", StringComparison.Ordinal)
                ? WebUtility.UrlDecode(authorization.Substring(3))
                : null;
            string owner = _passport.UserOfToken(token);
            if (owner == null || !string.Equals(owner, username, StringComparison.OrdinalIgnoreCase))
                return Response.Text(401, "unauthorized");

            string key = owner.ToLowerInvariant() + "/" + kind;
            lock (_lock)
            {
                Dictionary<int, Entry> list;
                if (!_lists.TryGetValue(key, out list))
                    _lists[key] = list = new Dictionary<int, Entry>();
                switch (r.Method)
                {
                    case "GET":
                        return List(list);
                    case "POST":
                        return Change(list, r);
                    default:
                        return Response.Text(405, "GET or POST only");
                }
            }
        }

        /// <summary>
        /// Newest first; every value a JSON string. Name, SubName, VideoType (4 live, 3 on demand)
        /// and Duration come from the catalogue; entries for unknown channels are left out.
        /// </summary>
        private Response List(Dictionary<int, Entry> list)
        {
            var items = new JsonArray();
            foreach (Entry entry in list.Values.OrderByDescending(e => e.ModifyTime))
            {
                Channel channel = _catalogue.FindChannel(entry.Id);
                if (channel == null)
                    continue;
                Video video = channel.Videos.FirstOrDefault(v => v.Id == entry.SubId);
                items.Add(new JsonObject
                {
                    ["Id"] = S(entry.Id),
                    ["SubId"] = S(entry.SubId),
                    ["Name"] = channel.Title,
                    ["SubName"] = video == null ? "" : video.Title,
                    ["_mt"] = entry.ModifyTime.ToString(CultureInfo.InvariantCulture),
                    ["Pos"] = S(entry.Pos),
                    ["VideoType"] = channel.Live ? "4" : "3",
                    ["Duration"] = S(video == null ? channel.DurationSecond : video.Duration)
                });
            }
            return Response.Json(items);
        }

        private static string S(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static Response Change(Dictionary<int, Entry> list, Request r)
        {
            JsonObject body;
            try
            {
                body = JsonNode.Parse(r.BodyText) as JsonObject;
            }
            catch (JsonException)
            {
                body = null;
            }
            if (body == null)
                throw new BadRequestException("body must be a JSON object");

            var modify = new List<Entry>();
            if (body["modify"] is JsonArray changed)
            {
                foreach (JsonNode node in changed)
                {
                    JsonObject item = node as JsonObject ?? throw new BadRequestException("modify items must be objects");
                    long modifyTime = Long(item["ModifyTime"], -1);
                    modify.Add(new Entry
                    {
                        Id = RequireId(item),
                        SubId = (int)Long(item["SubId"], 0),
                        Pos = (int)Long(item["Pos"], 0),
                        ModifyTime = modifyTime >= 0 ? modifyTime : DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                    });
                }
            }
            var remove = new List<int>();
            if (body["remove"] is JsonArray removed)
            {
                foreach (JsonNode node in removed)
                    remove.Add(RequireId(node as JsonObject ?? throw new BadRequestException("remove items must be objects")));
            }
            if (body["modify"] == null && body["remove"] == null)
                throw new BadRequestException("body needs \"modify\" or \"remove\"");

            foreach (Entry entry in modify)
                list[entry.Id] = entry;
            foreach (int id in remove)
                list.Remove(id);
            return Response.Json(new JsonObject { ["modified"] = modify.Count, ["removed"] = remove.Count });
        }

        private static int RequireId(JsonObject item)
        {
            long id = Long(item["Id"], 0);
            if (id <= 0 || id > int.MaxValue)
                throw new BadRequestException("Id must be a positive integer");
            return (int)id;
        }

        /// <summary>A value sent as a JSON string (as the app does) or number.</summary>
        private static long Long(JsonNode node, long fallback)
        {
            if (node is JsonValue value)
            {
                if (value.TryGetValue(out string text))
                {
                    long parsed;
                    if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
                        return parsed;
                    throw new BadRequestException("'" + text + "' is not a number");
                }
                if (value.TryGetValue(out double number))
                    return (long)number;
            }
            return fallback;
        }
    }
}
