// Stand-in for the app's servers: CMS modules, EPG channels, episodes, live programmes, live
// collections, live recommendations, play info and VIP pages (E1-E6, E9-E12). Not the real service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace StandIn
{
    public sealed class ContentService
    {
        /// <summary>Query names of list.api that are not filter tags.</summary>
        private static readonly HashSet<string> ListParameters = new HashSet<string>(StringComparer.Ordinal)
        {
            "auth", "appver", "cancal", "canal", "userLevel", "virtual", "platform", "ver", "type", "s", "c",
            "pay", "vip", "appid", "appplt", "nowplay"
        };

        private static readonly HashSet<string> GroupTemplates = new HashSet<string>(StringComparer.Ordinal)
        {
            "t_slide_1", "t_horizontal_1", "t_horizontal_2", "t_vertical_1", "t_vertical_2", "t_topic_1", "t_topic_2"
        };

        private readonly Catalogue _catalogue;

        public ContentService(Catalogue catalogue)
        {
            _catalogue = catalogue;
        }

        internal static string LocalTime(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        internal static string Day(DateTime time)
        {
            return time.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static DateTime ToMinute(DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0, time.Kind);
        }

        private static DateTime ParseDay(string text)
        {
            DateTime day;
            if (DateTime.TryParseExact(text, new[] { "yyyy-MM-dd", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
                return day;
            throw new BadRequestException("date must be yyyy-MM-dd");
        }

        #region E1 CMS modules

        /// <summary>
        /// E1: the modules stored for the location's path and query, as {"modules":[...]}. Group items
        /// given as {"vid":N} are filled from the catalogue, and "{appplt}" becomes the request's appplt.
        /// </summary>
        public Response Module(Request r)
        {
            string location = r.Q("location");
            Uri uri;
            if (string.IsNullOrEmpty(location) || !Uri.TryCreate(location, UriKind.Absolute, out uri))
                throw new BadRequestException("location must be an absolute URI");
            JsonNode stored = _catalogue.Cms[uri.PathAndQuery];
            if (stored == null)
                return Response.NotFound();

            var modules = new JsonArray();
            foreach (JsonNode module in stored.AsArray())
            {
                JsonObject copy = module.DeepClone().AsObject();
                string tid = (string)copy["tid"];
                JsonObject data = copy["data"] as JsonObject;
                if (GroupTemplates.Contains(tid) && data != null && data["dlist"] is JsonArray items)
                {
                    foreach (JsonNode item in items)
                        FillItem(item.AsObject());
                }
                modules.Add(copy);
            }

            string appplt = new string((r.Q("appplt") ?? "").Where(char.IsLetterOrDigit).ToArray());
            if (appplt.Length == 0)
                appplt = "wph";
            string json = Response.ToJson(new JsonObject { ["modules"] = modules }).Replace("{appplt}", appplt);
            return Response.Json(json);
        }

        private void FillItem(JsonObject item)
        {
            if (!item.ContainsKey("vid"))
                return;
            int vid = (int)item["vid"];
            Channel channel = _catalogue.FindChannel(vid);
            if (channel == null)
                throw new InvalidOperationException("data.json: CMS item names unknown channel " + vid);
            item.Remove("vid");
            SetDefault(item, "title", channel.Title);
            SetDefault(item, "subtitle", string.IsNullOrEmpty(channel.Subtitle) ? channel.Catalog : channel.Subtitle);
            SetDefault(item, "overlap", "");
            SetDefault(item, "img", channel.Img);
            SetDefault(item, "target", "native");
            SetDefault(item, "link", "app://{appplt}.welnotia.com/v4/player/halfscreen?type=" + (channel.Live ? "live" : "vod") + "&vid=" + vid);
        }

        private static void SetDefault(JsonObject item, string name, string value)
        {
            if (!item.ContainsKey(name))
                item[name] = value;
        }

        #endregion

        #region E2 live recommendations

        /// <summary>E2: /mtbu_tvlist/{yyyy-MM-dd}/platform=...; times are the data's hour offsets from now, moved to that day.</summary>
        public Response LiveRecommendList(Request r)
        {
            string[] segments = r.Segments;
            if (segments.Length < 2)
                throw new BadRequestException("date missing");
            DateTime day = ParseDay(segments[1]);
            DateTime now = ToMinute(r.Time);
            DateTime origin = now.AddDays((day - now.Date).Days);

            var list = new XElement("liveList");
            foreach (LiveRecommend item in _catalogue.LiveRecommend)
            {
                DateTime begin = origin.AddHours(item.StartHours);
                list.Add(new XElement("live",
                    new XElement("id", item.Id),
                    new XElement("title", item.Title),
                    new XElement("startTime", LocalTime(begin)),
                    new XElement("endTime", LocalTime(begin.AddHours(item.Hours))),
                    new XElement("img", item.Img),
                    new XElement("icon", item.Icon),
                    new XElement("vtype", item.Vtype)));
            }
            return Response.Xml(list);
        }

        #endregion

        #region E3-E6 EPG

        private Channel RequireChannel(Request r)
        {
            return _catalogue.FindChannel(r.Int("vid"));
        }

        /// <summary>E3: a channel's details, without its episode list.</summary>
        public Response ChannelDetail(Request r)
        {
            Channel channel = RequireChannel(r);
            return channel == null ? Response.NotFound() : Response.Xml(ChannelElement(channel, r.Time));
        }

        /// <summary>E5: only the channel's episode list.</summary>
        public Response ChannelVideos(Request r)
        {
            Channel channel = RequireChannel(r);
            if (channel == null)
                return Response.NotFound();
            var list = new XElement("video_list2",
                new XAttribute("maxBytes", channel.Videos.Select(v => Encoding.UTF8.GetByteCount(v.Title)).DefaultIfEmpty(0).Max()),
                new XAttribute("maxChars", channel.Videos.Select(v => v.Title.Length).DefaultIfEmpty(0).Max()),
                new XAttribute("isNumber", channel.IsNumber));
            foreach (Video video in channel.Videos)
                list.Add(VideoElement(channel, video));
            return Response.Xml(new XElement("v", new XElement("vid", channel.Id), list));
        }

        /// <summary>
        /// E4: the channels in list "type", filtered by pay/vip (-1 = any) and by every other query
        /// pair k=v (the channel's tag k must hold v; an empty v does not filter), page s (1-based) of size c.
        /// </summary>
        public Response ChannelList(Request r)
        {
            int type = r.Int("type");
            int page = Math.Max(1, r.Int("s", 1));
            int size = Math.Min(200, r.Int("c", 20));
            int pay = r.Int("pay", -1);
            int vip = r.Int("vip", -1);
            var tags = r.Query.Where(p => !ListParameters.Contains(p.Key) && p.Value.Length > 0).ToList();

            IEnumerable<Channel> matches = _catalogue.Channels.Where(c =>
                c.InList(type)
                && (pay == -1 || c.Pay == (pay == 1))
                && (vip == -1 || c.Vip == (vip == 1))
                && tags.All(t => TagMatches(c.Tag(t.Key), t.Value)));

            var list = new XElement("vlist");
            if (size > 0)
            {
                foreach (Channel channel in matches.Skip((page - 1) * size).Take(size))
                    list.Add(ChannelElement(channel, r.Time));
            }
            return Response.Xml(list);
        }

        private static bool TagMatches(string channelValue, string wanted)
        {
            if (string.IsNullOrEmpty(channelValue))
                return false;
            return channelValue.Split(',').Any(v => string.Equals(v.Trim(), wanted, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>E6: a live channel's programme for the days date+start .. date+end-1.</summary>
        public Response LiveParades(Request r)
        {
            Channel channel = RequireChannel(r);
            if (channel == null)
                return Response.NotFound();
            DateTime day = ParseDay(r.Q("date"));
            int start = r.Int("start", 0);
            int end = Math.Min(r.Int("end", 1), start + 7);

            var v = new XElement("v", new XElement("vid", channel.Id));
            if (channel.Live)
            {
                for (int d = start; d < end; d++)
                {
                    DateTime date = day.AddDays(d);
                    var list = new XElement("parade_list", new XAttribute("date", Day(date)));
                    foreach (ScheduleSlot slot in channel.Schedule)
                        list.Add(ParadeElement("parade", date, slot));
                    v.Add(list);
                }
            }
            return Response.Xml(v);
        }

        private static XElement ParadeElement(string name, DateTime date, ScheduleSlot slot)
        {
            return new XElement(name,
                new XAttribute("begin_time", LocalTime(date.Add(slot.BeginTime))),
                new XAttribute("end_time", LocalTime(date.Add(slot.EndTime))),
                slot.Title);
        }

        /// <summary>The &lt;v&gt; element of E3 and E4; live channels carry nowplay/willplay from their schedule.</summary>
        private XElement ChannelElement(Channel channel, DateTime now)
        {
            int bestFt = channel.Ft.DefaultIfEmpty(0).Max();
            var v = new XElement("v",
                new XElement("vid", channel.Id),
                new XElement("title", channel.Title),
                new XElement("subtitle", channel.Subtitle),
                new XElement("type", channel.Type),
                new XElement("vt", channel.Live ? "4" : "3"),
                new XElement("cataId", channel.Type),
                new XElement("catalog", channel.Catalog),
                new XElement("director", channel.Director),
                new XElement("act", channel.Act),
                new XElement("year", channel.Year),
                new XElement("area", channel.Area),
                new XElement("imgurl", channel.Img),
                new XElement("sloturl", channel.Slot),
                new XElement("state", channel.Videos.Count.ToString(CultureInfo.InvariantCulture)),
                // As the service documents, total_state is empty for films and live channels.
                new XElement("total_state", channel.Type == 1 || channel.Live ? "" : (object)channel.Videos.Count),
                new XElement("vsTitle", channel.Videos.Count == 0 ? "" : channel.Videos[channel.Videos.Count - 1].Title),
                new XElement("mark", channel.Mark),
                new XElement("hot", channel.Hot),
                new XElement("PV", channel.Pv),
                new XElement("bitrate", Bitrate(bestFt)),
                new XElement("resolution", Format(bestFt).ToLowerInvariant()),
                new XElement("duration", channel.DurationSecond / 60),
                new XElement("durationSecond", channel.DurationSecond),
                new XElement("content", channel.Content),
                new XElement("onlinetime", channel.OnlineTime),
                new XElement("vip", channel.Vip),
                new XElement("pay", channel.Pay));

            if (channel.Live && channel.Schedule.Count > 0)
            {
                DateTime today = now.Date;
                TimeSpan time = now.TimeOfDay;
                int current = channel.Schedule.FindIndex(s => s.BeginTime <= time && time < s.EndTime);
                if (current < 0)
                    current = 0;
                int next = (current + 1) % channel.Schedule.Count;
                v.Add(ParadeElement("nowplay", today, channel.Schedule[current]));
                v.Add(ParadeElement("willplay", next == 0 ? today.AddDays(1) : today, channel.Schedule[next]));
            }

            if (channel.Videos.Count > 0)
                v.Add(VideoElement(channel, channel.Videos[0]));
            return v;
        }

        private static XElement VideoElement(Channel channel, Video video)
        {
            return new XElement("playlink2",
                new XAttribute("id", video.Id),
                new XAttribute("title", video.Title),
                new XAttribute("duration", video.Duration),
                new XAttribute("sloturl", channel.Slot),
                new XAttribute("ftAll", 0),
                new XAttribute("pay", video.Pay || channel.Pay),
                new XAttribute("date", video.Date));
        }

        private int Bitrate(int ft)
        {
            List<int> rates = _catalogue.Play.Bitrates;
            return rates[Math.Min(Math.Max(ft, 0), rates.Count - 1)];
        }

        private string Format(int ft)
        {
            List<string> formats = _catalogue.Play.Formats;
            return formats[Math.Min(Math.Max(ft, 0), formats.Count - 1)];
        }

        #endregion

        #region E9 live collections

        /// <summary>
        /// E9: the collection's sections that overlap the days today+start .. today+end-1 (recommend=1:
        /// only recommended ones), grouped by their start day. Times are the data's hour offsets from now.
        /// </summary>
        public Response LiveCollection(Request r)
        {
            int id = r.Int("id");
            LiveCollection collection = _catalogue.LiveCollections.FirstOrDefault(c => c.Id == id);
            if (collection == null)
                return Response.NotFound();
            int start = r.Int("start", 0);
            int end = r.Int("end", 1);
            bool recommendOnly = r.Q("recommend") == "1";
            DateTime now = ToMinute(r.Time);
            DateTime from = now.Date.AddDays(start);
            DateTime to = now.Date.AddDays(end);

            var sections = collection.Sections
                .Select(s => new { Section = s, Begin = now.AddHours(s.StartHours), End = now.AddHours(s.StartHours + s.Hours) })
                .Where(s => s.Begin < to && s.End > from && (!recommendOnly || s.Section.Recommend))
                .OrderBy(s => s.Begin)
                .GroupBy(s => s.Begin.Date);

            var element = new XElement("collection",
                new XElement("id", collection.Id),
                new XElement("title", collection.Title),
                new XElement("image", collection.Image),
                new XElement("discription", collection.Description),
                new XElement("server_time", LocalTime(r.Time)));
            foreach (var day in sections)
            {
                var list = new XElement("sections", new XAttribute("day", Day(day.Key)));
                foreach (var s in day)
                {
                    LiveSection section = s.Section;
                    list.Add(new XElement("section",
                        new XElement("id", section.Id),
                        new XElement("start_time", LocalTime(s.Begin)),
                        new XElement("end_time", LocalTime(s.End)),
                        new XElement("title", section.Title),
                        new XElement("is_recommend", section.Recommend),
                        new XElement("vip_pay", section.VipPay),
                        new XElement("visible", section.Visible),
                        new XElement("catalogs",
                            new XElement("catalog", new XAttribute("id", section.Catalog.Id),
                                new XElement("title", section.Catalog.Title),
                                new XElement("image", section.Catalog.Image))),
                        new XElement("streams",
                            new XElement("stream",
                                new XElement("id", section.Stream.Id),
                                new XElement("title", section.Stream.Title),
                                new XElement("channel_id", section.Stream.ChannelId)))));
                }
                element.Add(list);
            }
            return Response.Xml(new XElement("collections", element));
        }

        #endregion

        #region E10 play info

        /// <summary>
        /// E10: one item per quality of the video (an episode ID, or a live channel ID), valid for
        /// PlaySettings.ExpireHours; an unknown ID gives an &lt;error&gt; reply.
        /// </summary>
        public Response PlayInfo(Request r)
        {
            int id = r.Int("id");
            Guid vvid;
            if (!Guid.TryParse(r.Q("vvid"), out vvid))
                throw new BadRequestException("vvid must be a GUID");
            Channel channel;
            Video video;
            if (!_catalogue.TryFindPlayable(id, out channel, out video))
                return Response.Xml(new XElement("error", new XAttribute("code", 404), "video not found"));

            DateTime now = DateTime.UtcNow;
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc);
            DateTime expire = now.AddHours(_catalogue.Play.ExpireHours);
            string st = now.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
            string expireText = expire.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
            double duration = video == null ? 0 : video.Duration;

            var root = new XElement("playinfo");
            foreach (int ft in channel.FtOf(video).OrderBy(f => f))
            {
                int bitrate = Bitrate(ft);
                string rid = id.ToString(CultureInfo.InvariantCulture) + "_" + ft.ToString(CultureInfo.InvariantCulture) + (video == null ? ".m3u8" : ".mp4");
                string key = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(rid + "|" + vvid.ToString("D") + "|" + expireText)));
                root.Add(new XElement("item",
                    new XAttribute("ft", ft),
                    new XAttribute("sh", _catalogue.Play.Host),
                    new XAttribute("st", st),
                    new XAttribute("bwt", _catalogue.Play.Bwt),
                    new XAttribute("bitrate", bitrate),
                    new XAttribute("rid", rid),
                    new XAttribute("filesize", (ulong)(bitrate * 1000L / 8 * duration)),
                    new XAttribute("duration", duration.ToString("R", CultureInfo.InvariantCulture)),
                    new XAttribute("key", key),
                    new XAttribute("expire", expireText),
                    new XAttribute("format", Format(ft))));
            }
            return Response.Xml(root);
        }

        #endregion

        #region E11-E12 VIP

        /// <summary>E11: the VIP tabs, each with its videos from the catalogue.</summary>
        public Response VipTabs(Request r)
        {
            var tabs = new XElement("tabs");
            foreach (VipTab tab in _catalogue.Vip.Tabs)
            {
                var videos = new XElement("vlist");
                foreach (int vid in tab.Videos)
                {
                    Channel channel = _catalogue.FindChannel(vid);
                    if (channel == null)
                        continue;
                    videos.Add(new XElement("v",
                        new XElement("vid", channel.Id),
                        new XElement("title", channel.Title),
                        new XElement("subtitle", string.IsNullOrEmpty(channel.Subtitle) ? channel.Catalog : channel.Subtitle),
                        new XElement("cover_imgurl", channel.Img),
                        new XElement("sloturl", channel.Slot),
                        new XElement("score", "0")));
                }
                tabs.Add(new XElement("tab",
                    new XElement("index", tab.Index),
                    new XElement("name", tab.Name),
                    new XElement("clickid", tab.ClickId),
                    videos));
            }
            return Response.Xml(new XElement("root", tabs));
        }

        /// <summary>E12: the VIP covers (jumpkind 0 = player, 1 = url).</summary>
        public Response VipCovers(Request r)
        {
            var list = new XElement("list");
            foreach (VipCover cover in _catalogue.Vip.Covers)
            {
                list.Add(new XElement("c",
                    new XElement("vid", cover.Vid),
                    new XElement("jumpkind", cover.JumpKind),
                    new XElement("url", cover.Url),
                    new XElement("title", cover.Title),
                    new XElement("cover_imgurl", cover.Img)));
            }
            return Response.Xml(new XElement("root", list));
        }

        #endregion
    }
}
