/*
 * Turns a JSON CMS payload into an array of CMSData entities. GetCMSDataList accepts either an
 * object holding a "modules" array or a bare array, and passes each element to GetCMSData.
 * GetCMSData reads "id" and "tid", then picks a parser for the "data" object based on the template
 * ID. Seven templates become a CMSRecommendGroup of CMSRecommendItem entries, "t_filter_1" becomes
 * CMSDimension entries with nested CMSTag trees, and "t_cate_1" becomes CMSCategory entries. Every
 * method is static and reads only its argument, so calls share no state.
 */
using WELNOTIA.Data.Entity;
using System.Collections.Generic;
using System.Linq;
using Windows.Data.Json;

namespace WELNOTIA.Device.WINRT
{
    public static class CMSDataParsing
    {
        public static CMSData[] GetCMSDataList(string input)
        {
            JsonObject jo;
            JsonArray modules;
            // A payload whose root parses as an object is read through its "modules" key; any
            // other input is parsed as a bare array, and JsonArray.Parse throws if it is not one.
            if (JsonObject.TryParse(input, out jo))
            {
                modules = jo.GetNamedArray("modules", null);
            }
            else
            {
                modules = JsonArray.Parse(input);
            }
            List<CMSData> list = new List<CMSData>();
            foreach (var item in modules)
            {
                // GetObject throws if an element is not a JSON object. GetCMSData returns null for
                // modules without "data", so the returned array can contain null entries.
                list.Add(GetCMSData(item.GetObject()));
            }
            return list.ToArray();
        }

        static CMSData GetCMSData(JsonObject jo)
        {
            CMSData cmsData = new CMSData();
            // "id" and "tid" are read without defaults, so GetNamedString throws when either is
            // absent or not a string.
            cmsData.ID = jo.GetNamedString("id");
            cmsData.TemplateID = jo.GetNamedString("tid");
            // A module lacking a "data" key produces null instead of a CMSData.
            if (jo.ContainsKey("data"))
            {
                // Seven template IDs share the recommend-group parser; filters and categories each
                // have their own parser.
                switch (cmsData.TemplateID)
                {
                    case "t_slide_1":
                        cmsData.Data = GetRecommendGroup(jo.GetNamedObject("data"), cmsData.TemplateID);
                        break;
                    case "t_horizontal_1":
                        cmsData.Data = GetRecommendGroup(jo.GetNamedObject("data"), cmsData.TemplateID);
                        break;
                    case "t_horizontal_2":
                        cmsData.Data = GetRecommendGroup(jo.GetNamedObject("data"), cmsData.TemplateID);
                        break;
                    case "t_vertical_1":
                        cmsData.Data = GetRecommendGroup(jo.GetNamedObject("data"), cmsData.TemplateID);
                        break;
                    case "t_vertical_2":
                        cmsData.Data = GetRecommendGroup(jo.GetNamedObject("data"), cmsData.TemplateID);
                        break;
                    case "t_topic_1":
                        cmsData.Data = GetRecommendGroup(jo.GetNamedObject("data"), cmsData.TemplateID);
                        break;
                    case "t_topic_2":
                        cmsData.Data = GetRecommendGroup(jo.GetNamedObject("data"), cmsData.TemplateID);
                        break;
                    case "t_filter_1":
                        cmsData.Data = GetCMSFilters(jo.GetNamedObject("data"));
                        break;
                    case "t_cate_1":
                        cmsData.Data = GetCMSCategories(jo.GetNamedObject("data"));
                        break;
                    // An unknown template still yields a CMSData carrying its ID and TemplateID,
                    // but with Data set to null.
                    default:
                        cmsData.Data = null;
                        break;
                }
                return cmsData;
            }
            else
            {
                return null;
            }
        }

        static CMSRecommendGroup GetRecommendGroup(JsonObject jo, string templateID)
        {
            CMSRecommendGroup group = new CMSRecommendGroup();
            // The template ID is copied onto the group because the JSON "data" object does not
            // carry it.
            group.TemplateID = templateID;
            group.Title = jo.GetNamedString("title", string.Empty);
            group.Target= jo.GetNamedString("target", string.Empty);
            group.Link = jo.GetNamedString("link", string.Empty);
            group.Source = jo.GetNamedString("source", string.Empty);
            // A missing "dlist" falls back to an empty array, so Itmes becomes a zero-length array
            // rather than null.
            var recommendList = jo.GetNamedArray("dlist", new JsonArray());
            group.Itmes = new CMSRecommendItem[recommendList.Count];
            for (int i = 0; i < group.Itmes.Length; i++)
            {
                group.Itmes[i] = GetRecommend(recommendList[i].GetObject());
            }
            return group;
        }

        static CMSRecommendItem GetRecommend(JsonObject jo)
        {
            CMSRecommendItem item = new CMSRecommendItem();
            item.Title = jo.GetNamedString("title", string.Empty);
            item.Overlap = jo.GetNamedString("overlap", string.Empty);
            item.Subtitle = jo.GetNamedString("subtitle", string.Empty);
            item.Target = jo.GetNamedString("target", string.Empty);
            item.Link = jo.GetNamedString("link", string.Empty);
            item.Image = jo.GetNamedString("img", string.Empty);
            return item;
        }

        static CMSDimension[] GetCMSFilters(JsonObject jo)
        {
            // As with recommend groups, a missing "dlist" yields an empty dimension array rather
            // than null.
            var filterlist= jo.GetNamedArray("dlist", new JsonArray());
            var dimensionlist=new CMSDimension[filterlist.Count];
            for (int i = 0; i < filterlist.Count; i++)
			{
			    dimensionlist[i]=GetCMSFilter(filterlist[i].GetObject());
			}
            return dimensionlist;
        }

        static CMSDimension GetCMSFilter(JsonObject jo)
        {
            CMSDimension filter = new CMSDimension();
            filter.ID = jo.GetNamedString("id", string.Empty);
            filter.Title = jo.GetNamedString("title", string.Empty);
            filter.DefaultTagID = jo.GetNamedString("default_tag", string.Empty);
            // A missing "tags" key gives an empty Tags array.
            filter.Tags = GetCMSTags(jo.GetNamedArray("tags", new JsonArray()));
            return filter;
        }

        /// <summary>
        /// Recurses through "subtags", so one call can build a tag tree of any depth present in the
        /// JSON.
        /// </summary>
        static CMSTag[] GetCMSTags(JsonArray ja)
        {
            var tags = new CMSTag[ja.Count];
            for (int i = 0; i < ja.Count; i++)
            {
                CMSTag tag = new CMSTag();
                var jo=ja[i].GetObject();
                tag.ID = jo.GetNamedString("id", string.Empty);
                tag.Title = jo.GetNamedString("title", string.Empty);
                tag.Param = jo.GetNamedString("param", string.Empty);
                tag.Position = jo.GetNamedString("position", string.Empty);
                // SubTags is assigned only when the key exists. Unlike Tags, it is never given an
                // empty-array default here.
                if (jo.ContainsKey("subtags"))
                {
                    tag.SubTags = GetCMSTags(jo.GetNamedArray("subtags"));
                }
                tags[i] = tag;
            }
            return tags;
        }



        /// <summary>
        /// Unlike GetCMSFilters, this returns null when "dlist" is absent. For example, {} yields
        /// null, while {"dlist":[]} yields a zero-length array.
        /// </summary>
        public static CMSCategory[] GetCMSCategories(JsonObject jo)
        {
            if (jo.ContainsKey("dlist"))
            {
                var clist = jo.GetNamedArray("dlist");
                var arr = new CMSCategory[clist.Count];
                for (int i = 0; i < clist.Count; i++)
                {
                    CMSCategory category = new CMSCategory();
                    var jCategory = clist[i].GetObject();
                    category.Title = jCategory.GetNamedString("title", string.Empty);
                    category.Icon = jCategory.GetNamedString("icon", string.Empty);
                    category.Target = jCategory.GetNamedString("target", string.Empty);
                    category.Link = jCategory.GetNamedString("link", string.Empty);
                    arr[i] = category;
                }
                return arr;
            }
            else
            {
                return null;
            }
        }

    }
}
