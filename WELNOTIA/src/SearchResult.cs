/*
 * Wraps a search response in objects the app uses. The response's types become EPGType objects.
 * Each scope goes to the positive or non-positive slot by its ScopeType, and every channel inside
 * a scope is built as a VodChannel.
 */
using System.Collections.Generic;
using PE = WELNOTIA.Data.Entity;

namespace WELNOTIA
{
    public class SearchResult
    {
        public string[] SuggestKeywords { get; private set; }

        public SearchScope PositiveFilm { get; private set; }
        public SearchScope NonPositiveFilm { get; private set; }

        public EPGType[] Types { get; private set; }

        public EPGType Type { get; private set; }

        public string Keyword { get; private set; }


        /// <summary>
        /// Types is an empty array when the response has none. A scope with ScopeType 0 fills
        /// PositiveFilm, 1 fills NonPositiveFilm, and any other value is ignored. A later scope of
        /// the same type replaces an earlier one. A missing scope leaves its property null.
        /// </summary>
        internal SearchResult(PE.SearchResult data, string keyword, EPGType type)
        {
            this.SuggestKeywords = data.SuggestKeywords;
            var types = new List<EPGType>();
            if (data.Types != null)
            {
                foreach (var item in data.Types)
                {
                    types.Add(new EPGType(item.ID, item.Title));
                }
            }
            this.Types = types.ToArray();
            this.Keyword = keyword;
            this.Type = type;
            if (data.Scopes != null)
            {
                foreach (var item in data.Scopes)
                {
                    if (item.ScopeType == 0)
                    {
                        this.PositiveFilm = new SearchScope(item);
                    }
                    else if (item.ScopeType == 1)
                    {
                        this.NonPositiveFilm = new SearchScope(item);
                    }
                }
            }
        }

    }

    public class SearchScope
    {
        public EPGType[] Types { get; private set; }

        public VodChannel[] Channels { get; private set; }

        public bool isPositiveFilm { get; private set; }

        public int Count { get; private set; }

        /// <summary>
        /// Count is copied from the response, not taken from Channels.Length, so it can exceed the
        /// channels returned on this page. Channels and Types are empty arrays, never null, when
        /// the response lacks them.
        /// </summary>
        internal SearchScope(PE.SearchResult.Scope data)
        {
            this.isPositiveFilm = data.ScopeType == 0;
            this.Count = data.Count;
            var channels = new List<VodChannel>();
            if (data.Channels != null)
            {
                foreach (var item in data.Channels)
                {
                    channels.Add(new VodChannel(item));
                }
            }
            this.Channels = channels.ToArray();
            {
                var types = new List<EPGType>();
                if (data.Types != null)
                {
                    foreach (var item in data.Types)
                    {
                        types.Add(new EPGType(item.ID, item.Title));
                    }
                }
                this.Types = types.ToArray();
            }
        }
    }
}
