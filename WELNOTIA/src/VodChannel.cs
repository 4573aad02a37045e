/*
 * Wraps a VOD channel entity, or a channel from search results, as a read-only channel with
 * catalog details on top of the EPGChannel base. Either constructor copies the fields once, and
 * LoadVideo fetches the channel's videos on demand through the current context's data provider.
 */
namespace WELNOTIA
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public class VodChannel : EPGChannel
    {
        public string Category { get; private set; }

        public string Director { get; private set; }

        public string Actor { get; private set; }

        public string Year { get; private set; }

        public string Area { get; private set; }

        public string Score { get; private set; }

        public TimeSpan Duration { get; private set; }

        public string Description { get; private set; }

        internal VodChannel(WELNOTIA.Data.Entity.EPGChannel data) : base(data)
        {
            this.Category = data.Category;
            this.Director = data.Director;
            this.Actor = data.Actor;
            this.Year = data.Year;
            this.Area = data.Area;
            // Score comes from the entity's Mark field here, while the search-result constructor
            // reads its Score field.
            this.Score = data.Mark;
            // The entity stores the length in seconds, so a value of 5400 becomes a TimeSpan of
            // 1:30:00.
            this.Duration = TimeSpan.FromSeconds(data.DurationSecond);
            this.Description = data.Content;
        }

        /// <summary>
        /// Search results carry no synopsis, so Description stays null for entries built here.
        /// </summary>
        internal VodChannel(WELNOTIA.Data.Entity.SearchResult.Channel data) : base(data)
        {
            // Category is filled from the search result's Catalog field.
            this.Category = data.Catalog;
            this.Director = data.Director;
            this.Actor = data.Actor;
            this.Year = data.Year;
            this.Area = data.Area;
            this.Score = data.Score;
            this.Duration = TimeSpan.FromSeconds(data.DurationSeconds);
        }

        public async Task<VodVideoCollection> LoadVideo(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The second argument is 0 when the current account's IsBlock flag is set and 1
            // otherwise. Both the provider and the account are read from Context.Current when the
            // call runs, and the fetched data goes unchanged into a new VodVideoCollection.
            var data = await Context.Current.NetDataProvider.GetEPGVideos(this.ID, Context.Current.CurrentAccount.IsBlock ? 0 : 1, cancellationToken);
            return new VodVideoCollection(data);
        }
    }
}
