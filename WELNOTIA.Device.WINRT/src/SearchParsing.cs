/*
 * Turns the JSON reply of the combined search call into a SearchResult holding suggested keywords,
 * category navigation entries and per-scope video lists. GetResult walks result, then videoResult,
 * then scopedVideosList, handing each scope to GetScope, which reads its own navigation through
 * GetTypes and its videos through GetChannel. Missing objects and arrays are read with defaults
 * and become empty arrays, and entries still carrying their default id or an empty title are
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WELNOTIA.Data.Entity;
using Windows.Data.Json;

namespace WELNOTIA.Device.WINRT
{
    using SearchResult = WELNOTIA.Data.Entity.SearchResult;
    /// <summary>
    /// 解析搜索类的API
    /// </summary>
    public static class SearchParsing
    {
        #region 统搜接口JSON解析
        public static SearchResult GetResult(string jsonStr)
        {
            var json = JsonObject.Parse(jsonStr);
            // A missing result becomes an empty object, so the lookups below return their null
            // defaults and the SearchResult gets empty keyword, type and scope arrays.
            var jResult = json.GetNamedObject("result", new JsonObject());
            var result = new SearchResult();
            result.SuggestKeywords = GetKeywords(jResult.GetNamedArray("suggestWords", null));
            var scopeList = new List<SearchResult.Scope>();
            var videoResult = jResult.GetNamedObject("videoResult",null);
            if (videoResult != null)
            {
                var jScopes = videoResult.GetNamedArray("scopedVideosList", null);
                if (jScopes != null)
                {
                    foreach (var jScope in jScopes)
                    {
                        scopeList.Add(GetScope(jScope.GetObject()));
                    }
                }
                result.Types = GetTypes(videoResult.GetNamedArray("navigation", null));
            }
            else
            {
                // Without videoResult, Types is set to an empty array and not left unset.
                result.Types = new SearchResult.EPGType[0];
            }

            result.Scopes = scopeList.ToArray();

            return result;
        }
        private static string[] GetKeywords(JsonArray ja)
        {
            var keywords = new List<string>();
            if (ja != null)
            {
                foreach (var jWord in ja)
                {
                    // GetString throws if an element of suggestWords is not a JSON string.
                    keywords.Add(jWord.GetString());
                }

            }

            return keywords.ToArray();
        }
        private static SearchResult.EPGType[] GetTypes(JsonArray ja)
        {
            var types = new List<SearchResult.EPGType>();
            if (ja != null)
            {
                foreach (var navi in ja)
                {
                    var jNavi = navi.GetObject();
                    var type = new SearchResult.EPGType();
                    type.ID = (int)jNavi.GetNamedNumber("id", -2);
                    type.Title = jNavi.GetNamedString("name", string.Empty);

                    // -2 is the default used when id is absent, so entries without an id, or with
                    // a blank name, are left out.
                    if (type.ID != -2 && !string.IsNullOrWhiteSpace(type.Title))
                    {
                        types.Add(type);
                    }
                }

            }

            return types.ToArray();
        }
        private static SearchResult.Channel GetChannel(JsonObject jo)
        {
            var result = new SearchResult.Channel();
            result.Title = jo.GetNamedString("title", string.Empty);
            result.Area = jo.GetNamedString("area", string.Empty);
            result.Description = jo.GetNamedString("description", string.Empty);
            result.ID = (int)jo.GetNamedNumber("id", -1);
            result.ScreenShort = jo.GetNamedString("shotPic", string.Empty);
            result.Image = jo.GetNamedString("coverPic", string.Empty);
            // Year is formatted with no decimals under the current culture: 2015 gives "2015", and
            // a missing year gives "0".
            result.Year = jo.GetNamedNumber("year", 0).ToString("F0");
            result.Type = (int)jo.GetNamedNumber("type", -2);
            result.Catalog = jo.GetNamedString("catalog", string.Empty);
            // Score keeps one decimal: 7.56 gives "7.6", and a missing score gives "0.0".
            result.Score = jo.GetNamedNumber("score", 0).ToString("F1");
            result.DurationSeconds = (int)jo.GetNamedNumber("durationSeconds", 0);
            var dirs = jo.GetNamedArray("directors", null);
            if (dirs != null)
            {
                foreach (var dir in dirs)
                {
                    var jDir = dir.GetObject();
                    // Director titles are appended with no separator, so directors A and B give
                    // "AB"; actors below are joined the same way.
                    result.Director += jDir.GetNamedString("title", string.Empty);
                }
            }
            var actors = jo.GetNamedArray("actors", null);
            if (actors != null)
            {
                foreach (var actor in actors)
                {
                    var jActor = actor.GetObject();
                    result.Actor += jActor.GetNamedString("title", string.Empty);
                }
            }
            return result;
        }
        private static SearchResult.Scope GetScope(JsonObject jo)
        {
            var result = new SearchResult.Scope();
            result.Types = GetTypes(jo.GetNamedArray("navigation", null));

            // ScopeType and Count fall back to -1 when their keys are absent.
            result.ScopeType = (int)jo.GetNamedNumber("scopeType", -1);
            result.Count = (int)jo.GetNamedNumber("showNumber", -1);
            var jChannels = jo.GetNamedArray("videos", null);
            var channels = new List<SearchResult.Channel>();
            if (jChannels != null)
            {
                foreach (var jChannel in jChannels)
                {
                    var channel = GetChannel(jChannel.GetObject());
                    // Videos whose id is missing (left at -1) or whose title is empty are dropped
                    // before the array is built.
                    if (channel.ID != -1 && !string.IsNullOrEmpty(channel.Title))
                        channels.Add(channel);
                }
            }
            result.Channels = channels.ToArray();

            return result;
        }
        #endregion
    }
}
