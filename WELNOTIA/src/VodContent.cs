/*
 * Turns CMS recommendation entities and VIP video, tab and cover entities into Recommend items and
 * RecommendGroup lists. Each Recommend constructor maps one entity kind to a title, image, target
 * type and link. Image and link strings are kept only when they parse as absolute URIs, and VIP
 * entries get a native player link built from their ID. Each RecommendGroup constructor builds its
 * Items from the matching Recommend constructor and filters out entries it cannot link to. Every
 * property is set only during construction.
 */
namespace WELNOTIA
{
    using System;

    /// <summary>
    /// An item in a recommendation group, such as a title with an image and the link it opens.
    /// </summary>
    public class Recommend
    {
        public string Title { get; private set; }

        public string Subtitle { get; private set; }

        public string Overlap { get; private set; }

        public Uri Image { get; private set; }

        public TargetType TargetType { get; private set; }

        public Uri Link { get; private set; }

        internal Recommend(WELNOTIA.Data.Entity.CMSRecommendItem data)
        {
            this.Title = data.Title;
            this.Subtitle = data.Subtitle;
            this.Overlap = data.Overlap;
            // Image stays null unless the string is non-blank and a well-formed absolute URI, so a
            // relative path such as "img/a.png" is dropped rather than throwing.
            if (!string.IsNullOrWhiteSpace(data.Image) && Uri.IsWellFormedUriString(data.Image, UriKind.Absolute))
            {
                this.Image = new Uri(data.Image);
            }

            // A blank Target leaves TargetType at the enum's default value.
            if (!string.IsNullOrWhiteSpace(data.Target))
            {
                this.TargetType = Context.ConvertTargetType(data.Target);
            }

            if (!string.IsNullOrWhiteSpace(data.Link) && Uri.IsWellFormedUriString(data.Link, UriKind.Absolute))
            {
                this.Link = new Uri(data.Link);
            }
        }

        internal Recommend(WELNOTIA.Data.Entity.VIPVideo data)
        {
            this.Title = data.Title;
            this.Subtitle = data.Subtitle;
            // VIP videos have no overlap text, so Overlap is set to an empty string rather than
            // left null.
            this.Overlap = string.Empty;
            if (!string.IsNullOrWhiteSpace(data.Image) && Uri.IsWellFormedUriString(data.Image, UriKind.Absolute))
            {
                this.Image = new Uri(data.Image);
            }

            this.TargetType = TargetType.Native;
            // Every VIP video opens natively through a fixed player link with the video ID
            // appended.
            this.Link = new Uri("app://host.example/v4/player/halfscreen?type=vod&vid=" + data.ID);
        }

        internal Recommend(WELNOTIA.Data.Entity.VIPCover data)
        {
            this.Title = data.Title;
            this.Subtitle = string.Empty;
            this.Overlap = string.Empty;
            if (!string.IsNullOrWhiteSpace(data.Image) && Uri.IsWellFormedUriString(data.Image, UriKind.Absolute))
            {
                this.Image = new Uri(data.Image);
            }

            // JumpKind 0 gives a native player link built from the ID, and 1 opens Url in a web
            // browser. Any other value leaves TargetType at its default and Link null, which is
            // why the cover-list group keeps only kinds 0 and 1.
            if (data.JumpKind == 0)
            {
                this.TargetType = TargetType.Native;
                this.Link = new Uri("app://host.example/v4/player/halfscreen?type=vod&vid=" + data.ID);
            }

            if (data.JumpKind == 1)
            {
                this.TargetType = TargetType.WebBrowser;
                this.Link = new Uri(data.Url);
            }
        }
    }

    /// <summary>
    /// A titled list of Recommend items, with a template ID and an optional target and location for
    /// the group as a whole.
    /// </summary>
    public class RecommendGroup
    {
        public string Title { get; private set; }

        public TargetType TargetType { get; private set; }

        public Uri Location { get; private set; }

        public string Source { get; private set; }

        public Recommend[] Items { get; private set; }

        public string TemplateID { get; private set; }

        internal RecommendGroup(WELNOTIA.Data.Entity.CMSRecommendGroup data)
        {
            this.Title = data.Title;

            if (!string.IsNullOrWhiteSpace(data.Target))
            {
                this.TargetType = Context.ConvertTargetType(data.Target);
            }

            // Location stays null when the group's Link is blank.
            if (!string.IsNullOrWhiteSpace(data.Link))
            {
                this.Location = new Uri(data.Link);
            }

            this.Source = data.Source;
            this.TemplateID = data.TemplateID;
            // A missing or empty item list gives an empty array, so Items is never null for CMS
            // groups.
            if (data.Itmes == null || data.Itmes.Length == 0)
            {
                this.Items = new Recommend[0];
            }
            else
            {
                var items = new System.Collections.Generic.List<Recommend>();
                this.Items = new Recommend[data.Itmes.Length];
                for (int i = 0; i < data.Itmes.Length; i++)
                {
                    // An item is kept only when both its Link and Image are absolute URIs. For
                    // example, three items where one has a relative image give an Items array of
                    // length 2. Recommend alone would keep such an item with a null Image, so this
                    // filter is stricter.
                    if (Uri.IsWellFormedUriString(data.Itmes[i].Link, UriKind.Absolute) && Uri.IsWellFormedUriString(data.Itmes[i].Image, UriKind.Absolute))
                    {
                        items.Add(new Recommend(data.Itmes[i]));
                    }
                }

                this.Items = items.ToArray();
            }
        }

        // 推荐置顶tab
        internal RecommendGroup(WELNOTIA.Data.Entity.VIPTab data)
        {
            this.Title = data.Name;

            // Tab groups always use the vertical template, and cover lists use the slide template.
            this.TemplateID = "t_vertical_1";

            // Items stays null when VideoList or its Items is null, unlike the CMS constructor's
            // empty array. Every video is added without filtering, and Location, Source and
            // TargetType are never set.
            if (data.VideoList != null && data.VideoList.Items != null)
            {
                var items = new System.Collections.Generic.List<Recommend>();
                foreach (var item in data.VideoList.Items)
                {
                    items.Add(new Recommend(item));
                }

                this.Items = items.ToArray();
            }
        }

        // cover list
        internal RecommendGroup(WELNOTIA.Data.Entity.VIPCoverList data)
        {
            // Cover lists have no name, so Title stays null.
            this.TemplateID = "t_slide_1";

            if (data.Items != null)
            {
                var items = new System.Collections.Generic.List<Recommend>();
                foreach (var item in data.Items)
                {
                    if (item.JumpKind == 0 || item.JumpKind == 1)
                    {
                        items.Add(new Recommend(item));
                    }
                }

                this.Items = items.ToArray();
            }
        }
    }
}
