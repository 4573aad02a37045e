/*
 * Builds one SyncItem per element of a JSON array text, keeping the array's order, by reading each
 * field as a string and converting numeric ones.
 */
using Windows.Data.Json;
using System;
using System.Collections.Generic;
using WELNOTIA.Data.Entity;

namespace WELNOTIA.Device.WINRT
{
    using SyncItem = WELNOTIA.Data.Entity.SyncItem;
    public static class SyncItemParsing
    {
        public static SyncItem[] GetSyncItemArray(string jsonStr)
        {
            // Malformed JSON or a non-array root makes Parse throw.
            JsonArray array = JsonArray.Parse(jsonStr);
            List<SyncItem> itemList = new List<SyncItem>();
            SyncItem item;
            JsonObject obj;
            foreach(IJsonValue json in array)
            {
                item = new SyncItem();

                obj = json.GetObject();
                // Numeric fields arrive as JSON strings; a missing key falls back to "0", giving
                // 0, while non-numeric text makes Convert throw.
                item.ChannelID = Convert.ToInt32(obj.GetNamedString("Id", "0"));
                item.VideoID = Convert.ToInt32(obj.GetNamedString("SubId", "0"));
                // Name has no fallback, so an element lacking it throws.
                item.Title = obj.GetNamedString("Name");
                item.Subtitle = obj.GetNamedString("SubName", String.Empty);
                item.ModifyTime = Convert.ToInt64(obj.GetNamedString("_mt", "0"));
                item.Position = Convert.ToInt32(obj.GetNamedString("Pos", "0"));
                item.VideoType = Convert.ToInt32(obj.GetNamedString("VideoType", "0"));
                item.Duration = Convert.ToInt32(obj.GetNamedString("Duration", "0"));

                itemList.Add(item);
            }
            return itemList.ToArray();
        }
    }
}
