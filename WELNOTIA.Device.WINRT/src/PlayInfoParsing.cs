using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace WELNOTIA.Device.WINRT
{
    /// <summary>
    /// 解析播放信息. The reply is UTF-8 XML:
    /// &lt;playinfo&gt;&lt;item ft="1" sh="media.welnotia.com" st="2026-12-14T10:00:00Z" bwt="5" bitrate="1200"
    /// rid="10001_1.mp4" filesize="123456" duration="3600.5" key="abcdef" expire="2026-12-14T12:00:00Z" format="HD"/&gt;...&lt;/playinfo&gt;
    /// with one item per quality. Every attribute is required; times are ISO 8601 UTC and numbers use
    /// the invariant culture. A reply whose root is &lt;error&gt;, or that has no items, gives an empty array.
    /// </summary>
    public static class PlayInfoParsing
    {
        public static Data.Entity.PlayInfo[] GetResult(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            var list = new List<Data.Entity.PlayInfo>();
            if (root.Name.LocalName == "error")
            {
                return list.ToArray();
            }
            if (root.Name.LocalName != "playinfo")
            {
                throw new FormatException("Unexpected play reply root <" + root.Name.LocalName + ">.");
            }
            foreach (XElement item in root.Elements("item"))
            {
                var info = new Data.Entity.PlayInfo();
                info.ft = int.Parse(GetAttribute(item, "ft"), CultureInfo.InvariantCulture);
                info.Sh = GetAttribute(item, "sh");
                info.St = GetTime(item, "st");
                info.Bwt = int.Parse(GetAttribute(item, "bwt"), CultureInfo.InvariantCulture);
                info.Bitrate = int.Parse(GetAttribute(item, "bitrate"), CultureInfo.InvariantCulture);
                info.Rid = GetAttribute(item, "rid");
                info.FileSize = ulong.Parse(GetAttribute(item, "filesize"), CultureInfo.InvariantCulture);
                info.TotalDuration = double.Parse(GetAttribute(item, "duration"), NumberStyles.Float, CultureInfo.InvariantCulture);
                info.Key = GetAttribute(item, "key");
                info.Expire = GetTime(item, "expire");
                info.Format = GetAttribute(item, "format");
                list.Add(info);
            }
            return list.ToArray();
        }

        static string GetAttribute(XElement item, string name)
        {
            XAttribute attribute = item.Attribute(name);
            if (attribute == null)
            {
                throw new FormatException("The play item has no \"" + name + "\" attribute.");
            }
            return attribute.Value;
        }

        static DateTime GetTime(XElement item, string name)
        {
            return DateTime.Parse(GetAttribute(item, name), CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }
    }
}
