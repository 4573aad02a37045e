// Stand-in for the app's servers: which host and path each endpoint (E1-E24) answers on. Not the real service.
using System;

namespace StandIn
{
    /// <summary>Hands each request to the service for its host and path; anything else is 404.</summary>
    public sealed class Router
    {
        private readonly ContentService _content;
        private readonly SearchService _search;
        private readonly PassportService _passport;
        private readonly SyncService _sync;

        public Router(Catalogue catalogue)
        {
            _content = new ContentService(catalogue);
            _search = new SearchService(catalogue);
            _passport = new PassportService(catalogue);
            _sync = new SyncService(catalogue, _passport);
        }

        public Response Handle(Request request)
        {
            try
            {
                return Route(request) ?? Response.NotFound();
            }
            catch (BadRequestException ex)
            {
                return Response.Text(400, ex.Message);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("stand-in server: " + request.Method + " " + request.Host + request.Path + ": " + ex);
                return Response.Text(500, ex.Message);
            }
        }

        private Response Route(Request r)
        {
            string path = r.Path;
            switch (r.Host)
            {
                case "mtbu.api.welnotia.com":
                    if (path == "/v4/module")
                        return Get(r, _content.Module);
                    break;
                case "app.aplus.welnotia.com":
                    if (path.StartsWith("/mtbu_tvlist/", StringComparison.Ordinal))
                        return Get(r, _content.LiveRecommendList);
                    break;
                case "epg.api.welnotia.com":
                    switch (path)
                    {
                        case "/detailwithoutset.api":
                            return Get(r, _content.ChannelDetail);
                        case "/list.api":
                            return Get(r, _content.ChannelList);
                        case "/detailonlyset.api":
                            return Get(r, _content.ChannelVideos);
                        case "/live-parade.api":
                            return Get(r, _content.LiveParades);
                    }
                    break;
                case "so.api.welnotia.com":
                    switch (path)
                    {
                        case "/uniSearch.api":
                            return r.Method == "POST" ? _search.Search(r) : Response.Text(405, "POST only");
                        case "/search_hot_keywords.api":
                            return Get(r, _search.HotKeywords);
                    }
                    break;
                case "livecenter.welnotia.com":
                    if (path == "/api/v1/collection")
                        return Get(r, _content.LiveCollection);
                    break;
                case "play.api.welnotia.com":
                    if (path == "/boxplay.api")
                        return Get(r, _content.PlayInfo);
                    break;
                case "viptv.welnotia.com":
                    switch (path)
                    {
                        case "/pp/phoneindex":
                            return Get(r, _content.VipTabs);
                        case "/pp/phoneindexppt":
                            return Get(r, _content.VipCovers);
                    }
                    break;
                case "way.welnotia.com":
                    if (path == "/get/winrt")
                        return Get(r, _passport.Way);
                    break;
                case "api.passport.welnotia.com":
                    switch (path)
                    {
                        case "/v3/login/login.do":
                            return Get(r, _passport.Login);
                        case "/v3/query/loginname_exist.do":
                            return Get(r, _passport.LoginNameExist);
                        case "/v3/query/userprofileByToken.do":
                            return Get(r, _passport.UsernameByToken);
                        case "/v3/query/userprofile.do":
                            return Get(r, _passport.UserProfile);
                        case "/v3/query/viptype.do":
                            return Get(r, _passport.VipType);
                        case "/v3/register/nonveri_email_simple.do":
                            return Get(r, x => _passport.Register(x, true));
                        case "/v3/register/username_simple.do":
                            return Get(r, x => _passport.Register(x, false));
                        case "/v3/cookies/query.do":
                            return Get(r, _passport.Cookie);
                    }
                    break;
                case "sync.welnotia.com":
                    if (r.Segments.Length == 3 && r.Segments[0] == "v4")
                        return _sync.Handle(r);
                    break;
            }
            return null;
        }

        private static Response Get(Request r, Func<Request, Response> handler)
        {
            return r.Method == "GET" ? handler(r) : Response.Text(405, "GET only");
        }
    }
}
