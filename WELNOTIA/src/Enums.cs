namespace WELNOTIA
{
    /// <summary>
    /// 同步类型. The app names the same two lists otherwise: favourites are written as VodChannel
    /// and read as Favorites, history is written as VodVideo and read as Recent.
    /// </summary>
    public enum SyncType
    {
        Favorite,
        Recent,
        Favorites = Favorite,
        VodChannel = Favorite,
        VodVideo = Recent
    }

    /// <summary>
    /// 目标类别: APP, WEB and URI are the app's names for Native, WebBrowser and HTML.
    /// </summary>
    public enum TargetType
    {
        Native = 1,
        WebBrowser,
        HTML,
        APP = Native,
        WEB = WebBrowser,
        URI = HTML
    }

    /// <summary>
    /// 数据来源
    /// </summary>
    public enum DataSource
    {
        Cache,
        RemoteHost,
        Online = RemoteHost
    }

    /// <summary>
    /// 登录类型: Mail and PhoneNumber are the app's names for Email and Passport.
    /// </summary>
    public enum LoginType
    {
        Email,
        Passport,
        Mail = Email,
        PhoneNumber = Passport
    }

    /// <summary>
    /// VIP状态
    /// </summary>
    public enum VIPStatus
    {
        NOT_VIP,
        普通VIP,
        尊享VIP
    }

    /// <summary>
    /// Result codes shared by the passport replies; a reply's ErrorCode is compared with these.
    /// </summary>
    public static class FunResult
    {
        public const int Success = 0;
    }
}
