/*
 * Routes in-app navigation on a Frame. Nav picks a page from a target kind: web targets always
 * open WebPage, URI targets do nothing, and app targets have their Uri path parsed segment by
 * segment. NativeNav, V4Handler, CateHandler and PlayerHandler share one enumerator over
 * Uri.Segments, and each advances it once before reading, so every handler consumes exactly the
 * next segment. A null type at any stage means no navigation. NavItem is separate: it maps a
 * tapped view model to its navigation command.
 */
using WELNOTIA.App.ViewModel;
using System;
using System.Collections;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.Common
{
    public static class Router
    {
        /// <summary>
        /// The parameter is passed unchanged to the chosen page; the Uri is used only to choose the
        /// page type for APP targets.
        /// </summary>
        public async static void Nav(this Frame frame, Uri location, TargetType targetType, object parameter)
        {
            switch (targetType)
            {
                case TargetType.APP:
                    var type = NativeNav(location);
                    if (type != null)
                    {
                        // The live category page is never opened; a one-button message dialog is
                        // shown and awaited instead, and the break skips the Navigate call.
                        if (type == typeof(LiveCategoryPage))
                        {
                            var _msg = new MessageDialog("直播频道即将归来。");

                            _msg.Commands.Add(new UICommand("退下"));

                            await _msg.ShowAsync();
                            break;
                        }
                        frame.Navigate(type, parameter);

                    }
                    break;
                // WEB targets ignore location entirely; the page gets only the parameter.
                case TargetType.WEB:
                    frame.Navigate(typeof(WebPage), parameter);
                    break;
                case TargetType.URI:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A tapped item runs its view model's navigation command: a category tile, a slide or
        /// recommendation, a recommendation group (its header link), a history or favourite entry,
        /// a live event or a channel. Anything else does nothing.
        /// </summary>
        public static void NavItem(object item)
        {
            System.Windows.Input.ICommand command =
                item is CategoryItemViewModel category ? category.NavCommand
                : item is RecommendViewModel recommend ? recommend.NavCommand
                : item is RecommendGroupViewModel group ? group.HeaderNavCommand
                : item is SyncItemViewModel sync ? sync.NavCommand
                : item is LiveEventViewModel liveEvent ? liveEvent.NavCommand
                : item is VodChannelItemViewModel channel ? channel.NavCommand
                : null;
            // Commands are always queried and run with a null parameter, so each view model's
            // command must carry its own target data.
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }

        static Type NativeNav(Uri location)
        {
            //v4/
            var enumerator = location.Segments.GetEnumerator();
            if (enumerator.MoveNext())
            {
                // The second segment must be exactly "v4/" (case-sensitive, trailing slash
                // included), otherwise null is returned.
                if (enumerator.MoveNext())
                {
                    var key = enumerator.Current as string;
                    switch (key)
                    {
                        case "v4/":
                            return V4Handler(enumerator, location);
                    }
                }
            }

            return null;
        }

        static Type V4Handler(IEnumerator enumerator, Uri location)
        {
            // A Uri that ends after "v4/" has no further segment, so no page is found.
            if (!enumerator.MoveNext())
                return null;
            var relative = enumerator.Current as string;


            // Matching is case-insensitive here, but the trailing slash is required; "cate"
            // without one would not match because it would be the last segment.
            switch (relative.ToLower())
            {
                case "cate/":
                    return CateHandler(enumerator);
                case "player/":
                    return PlayerHandler(enumerator,location);
            }

            return null;
        }

        static Type CateHandler(IEnumerator enumerator)
        {
            if (!enumerator.MoveNext())
                return null;
            var key = enumerator.Current as string;

            // Every key except "live" yields VodCategoryPage, including unknown keys, so the named
            // cases only document the known categories.
            switch (key.ToLower())
            {
                case "live":
                    return typeof(LiveCategoryPage);
                case "movie":
                    return typeof(VodCategoryPage);
                case "tv":
                    return typeof(VodCategoryPage);
                case "cartoon":
                    return typeof(VodCategoryPage);
                case "zongyi":
                    return typeof(VodCategoryPage);
                case "8":
                    return typeof(VodCategoryPage);
                case "sports":
                    return typeof(VodCategoryPage);
                case "news":
                    return typeof(VodCategoryPage);
                case "travel":
                    return typeof(VodCategoryPage);
                case "in":
                    return typeof(VodCategoryPage);
                case "finance":
                    return typeof(VodCategoryPage);
                case "joke":
                    return typeof(VodCategoryPage);
                case "documentary":
                    return typeof(VodCategoryPage);
                case "game":
                    return typeof(VodCategoryPage);
                case "kid":
                    return typeof(VodCategoryPage);
                case "auto":
                    return typeof(VodCategoryPage);
                case "viptv":
                    return typeof(VodCategoryPage);
                case "charts":
                    return typeof(VodCategoryPage);
                case "music":
                    return typeof(VodCategoryPage);
                default:
                    // The default also makes any unrecognised category open the VOD category page
                    // rather than fail.
                    return typeof(VodCategoryPage);
            }
        }
        static Type PlayerHandler(IEnumerator enumerator, Uri location)
        {
            if (!enumerator.MoveNext())
                return null;
            var key = enumerator.Current as string;

            // Both half-screen and full-screen segments are accepted and lead to the same checks
            // below.
            if (key.ToLower() !="halfscreen" && key.ToLower()!="fullscreen")
            {
                return null;
            }

            // Query.Contains is a plain substring test on the raw query, so "?type=vod" and
            // "?x=1&type=vod" both match; live playback and any other type yield null.
            if (location.Query.Contains("type=vod"))
            {
                return typeof(HalfScreenVodPage);
            }
            else if (location.Query.Contains("type=live"))
            {
                return null;
            }
            
            return null;
        }
    }
}
