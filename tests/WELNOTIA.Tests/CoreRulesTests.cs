/*
 * Tests core-library rules on entities built in memory, with no server started. These cover how
 * Filter keeps dimensions and picks default tags, what happens when a tag is reselected, how
 * AccountProfile reads VIP status and creation time, and which category Category.BuildCategory
 * returns for the live link and for an unknown link.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WELNOTIA;
using WELNOTIA.Data.Entity;
using Xunit;

namespace WELNOTIA.Tests
{
    /// <summary>
    /// Rules of the core library that need no providers.
    /// </summary>
    public class CoreRulesTests
    {
        /// <summary>
        /// Titles are "t" plus the id, so a tag is known by its ID alone.
        /// </summary>
        private static CMSTag Tag(string id, string param, params CMSTag[] subTags)
        {
            return new CMSTag { ID = id, Title = "t" + id, Param = param, SubTags = subTags };
        }

        /// <summary>
        /// Four dimensions, of which the test below expects only "1" and "2" to be kept. Tag "b"
        /// carries a sub-dimension, and the "year" dimension names a default tag, "none", that it
        /// does not have.
        /// </summary>
        private static Filter TwoDimensions()
        {
            return new Filter(new[]
            {
                new CMSDimension { ID = "1", Title = "type", DefaultTagID = "b", Tags = new[]
                {
                    Tag("a", "type=1"),
                    Tag("b", "type=2", Tag("x", "area=x"), Tag("0", "area=0"))
                } },
                new CMSDimension { ID = "0", Title = "skipped", Tags = new[] { Tag("-1", "k=v") } },
                new CMSDimension { ID = "2", Title = "year", DefaultTagID = "none", Tags = new[] { Tag("y1", "year=1"), Tag("y2", "year=2") } },
                new CMSDimension { ID = "3", Title = "empty", Tags = new CMSTag[0] }
            });
        }

        [Fact]
        public void FilterKeepsTaggedDimensionsAndSelectsDefaultsDownTheSubDimensions()
        {
            var filter = TwoDimensions();

            Assert.Equal(new[] { "1", "2" }, filter.Dimensions.Select(d => d.ID));
            // Default "b", its sub-dimension's default "0", then the first tag of a dimension whose default is unknown.
            Assert.Equal(new[] { "b", "0", "y1" }, filter.SelectedTags.Select(t => t.ID));
        }

        [Fact]
        public void SelectingATagResetsTheOutgoingSubDimensionAndRefusesForeignTags()
        {
            var filter = TwoDimensions();
            var type = filter.Dimensions[0];
            var b = type.SelectedTag;
            // Selects index 1, tag "0", in b's sub-dimension before switching away from b.
            b.SubDimension.SelectedTag = b.SubDimension.Tags[1];

            type.SelectedTag = type.Tags[0];
            Assert.Equal(new[] { "a", "y1" }, filter.SelectedTags.Select(t => t.ID));
            // The outgoing sub-dimension resets to its first tag, "x", not to the default "0".
            Assert.Same(b.SubDimension.Tags[0], b.SubDimension.SelectedTag);

            // Both a tag from another dimension and null throw ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => type.SelectedTag = filter.Dimensions[1].Tags[0]);
            Assert.Throws<ArgumentOutOfRangeException>(() => type.SelectedTag = null);
        }

        [Theory]
        [InlineData(VIPStatus.NOT_VIP, false)]
        [InlineData(VIPStatus.普通VIP, true)]
        public void AccountProfileCountsEveryStatusButNotVipAsVip(VIPStatus status, bool isVip)
        {
            // CreateTime arrives as text; the last assert checks that it is parsed into a
            // DateTime.
            var profile = new UserProfile { Nickname = "n", Portrait = "http://img.welnotia.com/face.png", Level = 3, Grade = "g", Experience = 10, CreateTime = "2015-05-08 15:10:00" };

            var accountProfile = new AccountProfile(profile, new VIPStatusInfo { Status = status });

            Assert.Equal(isVip, accountProfile.IsVip);
            Assert.Equal(new DateTime(2015, 5, 8, 15, 10, 0), accountProfile.CreateTime);
        }

        [Fact]
        public async Task BuildCategoryGivesLiveForTheLiveLinkAndNullForUnknownLinks()
        {
            // The live link gives a LiveCategory and an unknown path gives null, both without any
            // provider.
            Assert.IsType<LiveCategory>(await Category.BuildCategory(new Uri("app://wph.welnotia.com/v4/cate/live")));
            Assert.Null(await Category.BuildCategory(new Uri("app://wph.welnotia.com/v4/other/page")));
        }
    }
}
