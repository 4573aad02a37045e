/*
 * Turns entity data into objects the app uses: channels, content types, a browsable filter tree
 * and homepage recommendation groups. BuildChannel looks at an entity's VideoType and builds
 * either a LiveChannel or a VodChannel. Filter builds a Dimension for each usable CMS dimension.
 * Each Tag that has sub-tags holds its own nested Dimension, so a selection is a chain down that
 * tree. HomepageCategory can fill its groups from the storage cache with Initial, or from the
 * network with Load, which also writes the result back to the cache under the same location key.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using WELNOTIA.Data.Net;
using ECN = WELNOTIA.Data.Entity.EPGChannel;
using PE = WELNOTIA.Data.Entity;

namespace WELNOTIA
{
    /// <summary>
    /// Base for live and on-demand channels; BuildChannel picks the concrete type from the entity's
    /// VideoType.
    /// </summary>
    public abstract class EPGChannel
    {
        public int ID { get; private set; }
        public int Type { get; private set; }
        public string Title { get; private set; }
        public bool IsPay { get; private set; }
        public bool IsVIP { get; private set; }
        public Uri Poster { get; private set; }
        public Uri ScreenShort { get; private set; }

        /// <summary>
        /// Poster and ScreenShort stay null when the source string is blank. A non-blank value must
        /// be an absolute URI, or the Uri constructor throws UriFormatException.
        /// </summary>
        protected EPGChannel(ECN data)
        {
            this.ID = data.ID;
            this.Type = data.TypeID;
            this.Title = data.Title;
            
            if (!string.IsNullOrWhiteSpace(data.Image))
            {
                this.Poster = new Uri(data.Image);
            }
            if (!string.IsNullOrWhiteSpace(data.ScreenShort))
            {
                this.ScreenShort = new Uri(data.ScreenShort);
            }
            this.IsVIP = data.IsVIP;
            this.IsPay = data.IsPay;
        }

        /// <summary>
        /// Search results carry no pay flag, so IsPay is fixed at false whatever the entity holds.
        /// </summary>
        protected EPGChannel(PE.SearchResult.Channel data)
        {
            this.ID = data.ID;
            this.Type = data.Type;
            this.Title = data.Title;
            if (!string.IsNullOrWhiteSpace(data.Image))
            {
                this.Poster = new Uri(data.Image);
            }
            if (!string.IsNullOrWhiteSpace(data.ScreenShort))
            {
                this.ScreenShort = new Uri(data.ScreenShort);
            }
            this.IsVIP = data.IsVip;
            this.IsPay = false;
        }

        public static EPGChannel BuildChannel(ECN data)
        {
            // A VideoType containing "4" or "0" gives a LiveChannel and anything else gives a
            // VodChannel. A null VideoType throws before either is built.
            if (data.VideoType.Contains("4") || data.VideoType.Contains("0"))
            {
                return new LiveChannel(data);
            }
            else
            {
                return new VodChannel(data);
            }
        }
    }

    public class EPGType
    {
        public int TypeID { get; private set; }

        public string Title { get; private set; }

        internal EPGType(int id, string title)
        {
            this.TypeID = id;
            this.Title = title;
        }

        /// <summary>
        /// Each call returns a new instance, so compare TypeID rather than references.
        /// </summary>
        public static EPGType AllType()
        {
            return new EPGType(-2, "全部");
        }
    }

    public class Filter
    {
        /// <summary>
        /// Skips null dimensions, dimensions with no tags and the dimension whose ID is "0". A null
        /// data array throws at data.Length.
        /// </summary>
        internal Filter(PE.CMSDimension[] data)
        {
            var dimensions = new System.Collections.Generic.List<Dimension>();
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != null && data[i].Tags != null && data[i].Tags.Length > 0 && data[i].ID != "0")
                {
                    dimensions.Add(new Dimension(data[i]));
                }
            }
            this.Dimensions = dimensions.ToArray();
        }

        public Dimension[] Dimensions { get; private set; }

        /// <summary>
        /// Flattens the current selection into a list: each top-level selected tag, then each
        /// selected tag down its SubDimension chain. For example, dimension A selecting tag X,
        /// whose sub-dimension selects Y, contributes [X, Y].
        /// </summary>
        public Tag[] SelectedTags
        {
            get
            {
                if (this.Dimensions == null)
                {
                    return new Tag[0];
                }

                var list = new System.Collections.Generic.List<Tag>();
                foreach (Dimension dim in this.Dimensions)
                {
                    list.Add(dim.SelectedTag);
                    var tag = dim.SelectedTag;
                    while (tag.SubDimension != null)
                    {
                        list.Add(tag.SubDimension.SelectedTag);
                        tag = tag.SubDimension.SelectedTag;
                    }
                }
                return list.ToArray();
            }
        }

        public class Dimension
        {
            /// <summary>
            /// At least one tag must survive filtering, or tags[0] throws. If several tags match
            /// DefaultTagID the last one wins. If none match, the first tag is selected.
            /// </summary>
            internal Dimension(PE.CMSDimension data)
            {
                this.Title = data.Title;
                this.ID = data.ID;
                if (data.Tags != null)
                {
                    var tags = new System.Collections.Generic.List<Tag>();
                    for (int i = 0; i < data.Tags.Length; i++)
                    {
                        // A tag with ID "-1" is dropped only inside a dimension whose own ID is
                        // "0".
                        if (data.ID == "0" && data.Tags[i].ID == "-1")
                        {
                            continue;
                        }
                        var tag = new Tag(data.Tags[i]);
                        if (data.Tags[i].ID == data.DefaultTagID)
                        {
                            this._selectedTag = tag;
                        }
                        tags.Add(tag);
                    }
                    this.Tags = tags.ToArray();
                    if (this.SelectedTag == null)
                    {
                        this._selectedTag = tags[0];
                    }
                }
            }

            public string ID { get; private set; }

            public string Title { get; private set; }

            public Tag[] Tags { get; private set; }

            Tag _selectedTag;
            public Tag SelectedTag
            {
                get
                {
                    return this._selectedTag;
                }
                set
                {
                    // Tag does not override Equals, so only the exact Tag instances held in Tags
                    // are accepted; any other value throws ArgumentOutOfRangeException. Before
                    // switching, the previously selected tag's sub-dimension is reset to its first
                    // tag. This happens through this same setter, so deeper levels reset too.
                    // Returning to that tag later therefore starts from its default, and
                    // reselecting the current tag also resets its children.
                    if (TagExist(value))
                    {
                        if (_selectedTag != null && _selectedTag.SubDimension != null && _selectedTag.SubDimension.Tags != null && _selectedTag.SubDimension.Tags.Length > 0)
                        {
                            _selectedTag.SubDimension.SelectedTag = _selectedTag.SubDimension.Tags[0];
                        }
                        _selectedTag = value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                }
            }

            /// <summary>
            /// Returns false when Tags is null, so every assignment to SelectedTag then throws.
            /// </summary>
            private bool TagExist(Tag tag)
            {
                if (Tags != null)
                {
                    return this.Tags.Contains(tag);
                }
                return false;
            }
        }
        public class Tag
        {
            internal Tag(PE.CMSTag data)
            {
                this.ID = data.ID;
                this.Title = data.Title;
                this.Param = data.Param;
                if (data.SubTags != null && data.SubTags.Length > 0)
                {
                    // The nested dimension reuses this tag's title and uses "0" as its default ID.
                    // A sub-tag whose ID is "0" starts selected; otherwise the first sub-tag does.
                    this.SubDimension = new Dimension(new PE.CMSDimension { DefaultTagID = "0", Tags = data.SubTags, Title = this.Title });
                }
            }

            public string ID { get; private set; }
            public string Title { get; private set; }

            public string Param { get; private set; }

            public Tag[] SubTags { get; private set; }

            public Dimension SubDimension { get; private set; }
        }
    }

    public class HomepageCategory : Category
    {
        internal HomepageCategory(Uri location) : base(location)
        {
        }

        public RecommendGroup[] RecommendGroups { get; private set; }

        /// <summary>
        /// Reads cached groups stored under the location string. When nothing is stored,
        /// RecommendGroups keeps its previous value, which is null before any Load.
        /// </summary>
        internal async override Task Initial()
        {
            PE.CMSRecommendGroup[] data = await Context.Current.StorageProvider.GetRecommend(Location.ToString());
            if (data != null)
            {
                var list = new System.Collections.Generic.List<RecommendGroup>();
                foreach (var item in data)
                {
                    list.Add(new RecommendGroup(item));
                }
                this.RecommendGroups = list.ToArray();
            }
        }

        public async override Task Load(CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The second argument is 0 for a blocked account and 1 otherwise. Only items whose
            // Data is a CMSRecommendGroup are kept, and items of other kinds are skipped.
            var items = await Context.Current.NetDataProvider.GetCMSData(this.Location.ToString(), Context.Current.CurrentAccount.IsBlock ? 0 : 1, cancellationToken);
            var groups = new System.Collections.Generic.List<RecommendGroup>();
            var recommends = new System.Collections.Generic.List<PE.CMSRecommendGroup>();
            foreach (var item in items)
            {
                if (item.Data != null && item.Data is PE.CMSRecommendGroup)
                {
                    var data = item.Data as PE.CMSRecommendGroup;
                    recommends.Add(data);
                    groups.Add(new RecommendGroup(data));
                }
            }
            // The groups are saved before RecommendGroups is assigned. If saving throws, the
            // property keeps its old value, and a later Initial reads back exactly what was saved
            // here.
            await Context.Current.StorageProvider.SaveRecommend(this.Location.ToString(), recommends.ToArray());
            this.RecommendGroups = groups.ToArray();
        }
    }
}
