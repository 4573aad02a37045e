/*
 * Wraps the HTTP endpoints the app uses for content modules, EPG channel data, live schedules,
 * search, playback addresses, passport accounts and cloud sync, and turns each response into an
 * entity object. The constructor fixes the auth code, platform strings, app id, version and
 * channel id that later request URIs embed; no field is written after construction, so the methods
 * do not depend on any call order. Each request method builds a URI with HttpUtility.BuildUri,
 * opens its own HttpClient, sends one request and, on a success status, buffers the body,
 * decompresses it when Content-Encoding lists gzip, and hands it to an XmlSerializer, a JSON
 * serializer or a *Parsing helper. A non-success status becomes an HttpRequestException with the
 * status and the request and response text. A failure while decoding a successful body becomes an
 * UnHandleDataException that carries the raw bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using WELNOTIA.Data;
using WELNOTIA.Data.Entity;
using WELNOTIA.Data.Net;
using WELNOTIA.Security;
using WELNOTIA.Security.Hash;
using WELNOTIA.Utility;
using HttpRequestException = WELNOTIA.Data.Net.HttpRequestException;

namespace WELNOTIA.Device.WINRT
{
    using EPGChannel = WELNOTIA.Data.Entity.EPGChannel;
    using SearchResult = WELNOTIA.Data.Entity.SearchResult;
    using PlayInfo = WELNOTIA.Data.Entity.PlayInfo;
    using SyncItem = WELNOTIA.Data.Entity.SyncItem;
    /// <summary>
    /// 数据API访问者
    /// </summary>
    public class NetDataProvider : INetDataProvider
    {
        /// <summary>
        /// Auth code sent as the auth query value by the EPG, parade, search, hot keyword, live
        /// collection and play info requests; the passport and sync requests do not use it.
        /// </summary>
        private string _auth;
        /// <summary>
        /// Platform string used only by GetCMSData, GetLiveRecommendList and Search; the
        /// constructor sets it to "win8" or "iphone".
        /// </summary>
        private string _platform;
        /// <summary>
        /// Platform string used by the EPG-style requests: channel detail, channel list, episode
        /// list, parades, hot keywords, live collection and play info.
        /// </summary>
        private string _epgPlatform;
        /// <summary>
        /// App platform code, sent as appplt on content requests and as from on passport and sync
        /// requests; it is also the host prefix of the two CMS location keys.
        /// </summary>
        private string _appPlt;
        /// <summary>
        /// App version, sent as appver on content requests and as version on passport and sync
        /// requests.
        /// </summary>
        private string _appVersion;
        /// <summary>
        /// App id, sent as appid on content requests and as aid on passport requests.
        /// </summary>
        private string _appID;
        /// <summary>
        /// Marketing channel id, sent as canal by the EPG and passport requests and as channel by
        /// GetCMSData; the constructor always replaces this initial value of 1.
        /// </summary>
        private int _marketChannelID = 1;

        /// <summary>
        ///  产生新的数据API访问者 
        /// </summary>
        /// <param name="auth">鉴权码</param>
        /// <param name="platform">平台</param>
        /// <param name="marketingChannelID">营销销售渠道ID</param>
        /// <param name="appVersion">应用版本</param>
        /// <param name="appID">应用ID</param>
        public NetDataProvider(string auth, Platform platform, int marketingChannelID, string appVersion, string appID)
        {
            // The auth code, version, channel id and app id are stored as given, with no null or
            // format checks, and reach every URI built later unchanged.
            _auth = auth;
            _appVersion = appVersion;
            _marketChannelID = marketingChannelID;
            _appID = appID;

            // Only Platform.Windows8 selects the Windows set; every other Platform value gets the
            // else-branch strings.
            if (platform == Platform.Windows8)
            {
                // On Windows 8, _platform and _epgPlatform hold the same value, so it does not
                // matter which of the two a request uses.
                _platform = "win8";
                _epgPlatform = "win8";
                _appPlt = "wpd";
            }
            else
            {
                // In this branch _platform ("iphone") and _epgPlatform ("wp8") differ, so the
                // choice of field in each request changes what is sent; GetCMSData also rewrites
                // "iphone" for the categories location.
                _platform = "iphone";
                _epgPlatform = "wp8";
                _appPlt = "wph";
            }
        }

        /// <summary>
        /// 获取CMS频道列表Uri地址
        /// </summary>
        /// <returns></returns>
        public string GetCMSCategoriesLocation()
        {
            // No request is made; the string is a position key that callers pass back into
            // GetCMSData, which compares it by exact string equality with this method's result, so
            // the two must stay identical.
            return string.Format("app://{0}.welnotia.com/v4/cate", _appPlt);
        }

        /// <summary>
        /// 获取CMS首页Uri地址
        /// </summary>
        /// <returns></returns>
        public string GetCMSHomeLocation()
        {
            // Builds the same kind of position key as the categories location, differing only in
            // the last segment; GetCMSData sends it unchanged as the location value and applies no
            // platform rewrite for it.
            return string.Format("app://{0}.welnotia.com/v4/home", _appPlt);
        }

        /// <summary>
        /// 获取活动推广数据
        /// </summary>
        /// <param name="position">请求的位置坐标,可以从GetCMSCategoriesLocation()或GetCMSHomeLocation()获取</param>
        /// <param name="userLevel">用户级别</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns>活动推广数据</returns>
        public async Task<CMSData[]> GetCMSData(string position,int userLevel, CancellationToken cancellationToken)
        {

            // The platform value depends on the position: for the categories key with _platform
            // "iphone" it becomes "winphone"; for the home key, or on Windows 8 where _platform is
            // "win8", _platform is sent as it is. The position itself goes into location.
            Uri uri = HttpUtility.BuildUri("http://mtbu.api.welnotia.com/v4/module?lang=zh_cn&platform={0}&appid={1}&appver={2}&appplt={3}&userLevel={4}&channel={5}&location={6}",
              position==GetCMSCategoriesLocation()&&_platform=="iphone"?"winphone":_platform, _appID, _appVersion, _appPlt, userLevel, _marketChannelID, position); 
            // A new client is created per call and disposed on return. Accept-Encoding only offers
            // gzip, and the server may still answer uncompressed, which is why the body branch
            // below checks the response header.
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // With ResponseContentRead the task completes only after the body is buffered.
                // Network errors and cancellation thrown here are outside the try below, so they
                // reach the caller unwrapped.
                using (HttpResponseMessage message = await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    // A success status means any 2xx code; any other status skips the body and
                    // throws HttpRequestException.
                    if (message.IsSuccessStatusCode)
                    {
                        // The bytes are read before the try so that the catch can attach them to
                        // the exception; this also buffers the content, so the later
                        // ReadAsStringAsync reads the same data again.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text comes from a GZipStream read by a
                            // StreamReader, which decodes as UTF-8 unless a byte order mark says
                            // otherwise. Without gzip, ReadAsStringAsync decodes the buffered
                            // content using the response charset when one is given.
                            if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            // The GZipStream wraps the MemoryStream, so disposing
                                            // the reader chain also disposes the stream, and the
                                            // outer using then disposes it a second time, which
                                            // MemoryStream allows.
                                            return CMSDataParsing.GetCMSDataList(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return CMSDataParsing.GetCMSDataList(await message.Content.ReadAsStringAsync());

                            }
                        }
                        catch(Exception ex)
                        {
                            // Any decompression, decoding or CMSDataParsing error is rewrapped
                            // with its message, the original exception and the raw bytes, which
                            // are still compressed when the body was gzip.
                            throw new UnHandleDataException(ex.Message, ex,buffer);
                        }
                    }
                    else
                    {
                        // Reached only for a non-success status; the request and response objects
                        // are passed as their ToString text, which includes method, URI, status
                        // and headers.
                        throw new HttpRequestException(message.StatusCode,message.RequestMessage.ToString(),
                           message.ToString());
                    }
                }
            }       
        }

        /// <summary>
        /// 获取指定日期的直播推荐列表
        /// </summary>
        /// <param name="date">日期格式为yyyyMMdd,如:20140221</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<CMSLiveRecommendList> GetLiveRecommendList(string date, CancellationToken cancellationToken)
        {
          
            // The date becomes a path segment rather than a query value, so a value such as
            // "20140221" selects the resource; the remaining values identify platform and app.
            Uri uri = HttpUtility.BuildUri(
                "http://app.aplus.welnotia.com/mtbu_tvlist/{0}?platform={1}&appid={2}&appver={3}&appplt={4}",
                date,_platform,_appID,_appVersion,_appPlt );


            using (HttpClient client = new HttpClient())
            {
                // Same pattern as GetCMSData: gzip is offered, and the response header, not this
                // request header, decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message =
                    await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    // In this method the success branch always returns or throws, so the throw
                    // after the if runs only for a non-success status.
                    if (message.IsSuccessStatusCode)
                    {
                        // The body is XML read directly into CMSLiveRecommendList; no text
                        // decoding step is needed because XmlSerializer reads the stream and
                        // detects the encoding itself.
                        XmlSerializer xs = new XmlSerializer(typeof(CMSLiveRecommendList));

                        // Buffered before the try so the catch can include the original bytes.
                        byte[] buffer=await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // The check uses the response Content-Encoding header only; a gzip
                                // body without that header would reach the XML reader compressed
                                // and fail there, surfacing as UnHandleDataException.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using(GZipStream gzip=new GZipStream(us,CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as CMSLiveRecommendList;
                                    }
                                }
                                // Reached only when the header does not list gzip; the
                                // MemoryStream is still at position 0 because nothing has read
                                // from it yet.
                                return xs.Deserialize(us) as CMSLiveRecommendList;
                            }
                        }
                        catch (Exception ex)
                        {
                            // XML errors, decompression errors and a failed cast all end here with
                            // the raw bytes attached.
                            throw new UnHandleDataException(ex.Message, ex,buffer);
                        }                          
                        
                    } 
                    // The request and response text lets the caller log what was sent and what
                    // status came back.
                    throw new HttpRequestException(message.StatusCode,message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 获取整个频道的节目单以及单个视频的详细信息
        /// </summary>
        /// <param name="channelID">频道ID(视频ID)</param>
        /// <param name="userLevel">用户级别</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<EPGChannel> GetEPGChannel(int channelID,int userLevel, CancellationToken cancellationToken)
        {

            // The channel ID is sent as vid, with fixed virtual=0, ver=2 and nowplay=1.
            // GetEPGVideos sends the same query to a different path, so the two must change
            // together if the parameters change.
            Uri uri = HttpUtility.BuildUri(
                "http://epg.api.welnotia.com/detailwithoutset.api?auth={0}&canal={1}&userLevel={2}&appid={3}&appver={4}&appplt={5}&vid={6}&virtual=0&ver=2&nowplay=1&platform={7}",
                _auth, _marketChannelID, userLevel,_appID,_appVersion,_appPlt, channelID, _epgPlatform);

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; whether the body is actually compressed is decided by the response
                // header checked below.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

                using (HttpResponseMessage message =
                    await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    // Any non-2xx status skips the parsing block and falls through to the
                    // HttpRequestException below.
                    if (message.IsSuccessStatusCode)
                    {
                        // The XML body is deserialized to EPGChannel, which carries the channel's
                        // program list together with the single video's details.
                        XmlSerializer xs = new XmlSerializer(typeof(EPGChannel));

                        // Buffered before the try so a parsing failure can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // One MemoryStream serves both branches; the gzip branch wraps it and
                            // the plain branch reads it directly.
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as EPGChannel;
                                    }
                                }

                                // Plain body path; the stream is unread at this point, so
                                // deserialization starts at byte 0.
                                return xs.Deserialize(us) as EPGChannel;

                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML or decompression errors together with the raw, possibly
                            // compressed, bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }  


                    }

                    // Reached only for a non-success status, since the success branch always
                    // returns or throws.
                    throw new HttpRequestException(message.StatusCode, message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 获取频道类型的列表
        /// </summary>
        /// <param name="channelTypeID">频道类型ID</param>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">当前页索引</param>
        /// <param name="isPay">只获取需要付费的，为null则不过滤</param>
        /// <param name="isVip">只获取需要VIP的，为null则不过滤</param>
        /// <param name="userLevel">用户级别</param>
        /// <param name="extendParam">扩展参数集合</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<EPGChannelList> GetEPGChannelList(int channelTypeID, int pageSize, int pageIndex,int userLevel, bool? isPay,bool? isVip,Dictionary<string,string> extendParam, CancellationToken cancellationToken)
        {

            // Three-state mapping of isPay: null gives "-1" (no filter), true gives "1", false
            // gives "0". GetValueOrDefault is false for null, so the HasValue test on the true
            // branch changes nothing.
            string pay = "-1";
            if(isPay.GetValueOrDefault()==true &&isPay.HasValue==true)
            {
                pay = "1";
            }
            else  if(isPay.HasValue==true)
            {
                pay = "0";
            }

            // Same three-state mapping as pay: null gives "-1", true gives "1", false gives "0".
            string vip = "-1";
            if (isVip.GetValueOrDefault() == true && isVip.HasValue == true)
            {
                vip = "1";
            }
            else if (isVip.HasValue == true)
            {
                vip = "0";
            }

            // Extra query pairs are collected here as "key=value&" text; an empty or null
            // dictionary leaves this empty.
            string ext = string.Empty;

            if (extendParam != null)
            {
                foreach (var pair in extendParam)
                {
                    // Only the value is URL-encoded and the key is used as given; for example
                    // {"tag": "a b"} adds "tag=a+b&", since WebUtility.UrlEncode turns a space
                    // into "+".
                    ext += pair.Key + "=" + System.Net.WebUtility.UrlEncode(pair.Value) + "&";
                }
            }

            // The extra pairs are appended to the format template itself after "nowplay=1&", so
            // with no extras the URI ends in "&". Because they are part of the template, they pass
            // through BuildUri along with the placeholders.
            string urlFormat = "http://epg.api.welnotia.com/list.api?auth={0}&appver={1}&canal={2}&userLevel={3}&virtual=0&platform={4}&ver=2&type={5}&s={6}&c={7}&pay={8}&vip={9}&appid={10}&appplt={11}&nowplay=1&"+ ext;

            // Argument order follows the placeholders: s={6} receives pageIndex and c={7} receives
            // pageSize, so page 2 of 20 items sends s=2&c=20.
            Uri uri = HttpUtility.BuildUri(urlFormat,
                _auth, _appVersion, _marketChannelID, userLevel, _epgPlatform, channelTypeID, pageIndex, pageSize, pay, vip,_appID,_appPlt); 
            using (HttpClient client =new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));               
                using (HttpResponseMessage message =
                    await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // The XML body is deserialized to EPGChannelList.
                        XmlSerializer xs = new XmlSerializer(typeof(EPGChannelList));

                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip; otherwise
                                // the MemoryStream is read as plain XML.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as EPGChannelList;
                                    }
                                    
                                }
                                // Plain body path; the stream is still at position 0.
                                return xs.Deserialize(us) as EPGChannelList;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }  

                    }
                    else
                    {
                        // Thrown for any non-success status.
                        throw new HttpRequestException(message.StatusCode, message.RequestMessage.ToString(),
                            message.ToString());
                    }
                }
            }

        }     
   
        /// <summary>
        /// 获取剧集列表
        /// </summary>
        /// <param name="channelID">频道ID</param>
        /// <param name="userLevel">用户级别</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <remarks>对于电视剧、动漫或少儿等包含剧集的，这个操作获取剧集列表，对于电影、微电影等不包含剧集的，不要调用这个方法</remarks>
        /// <returns></returns>
        public async Task<EPGVideos> GetEPGVideos(int channelID,int userLevel, CancellationToken cancellationToken)
        {
            // The query is identical to GetEPGChannel's, but the path requests the episode-set
            // variant of the channel detail.
            Uri uri = HttpUtility.BuildUri(
                "http://epg.api.welnotia.com/detailonlyset.api?auth={0}&canal={1}&userLevel={2}&appid={3}&appver={4}&appplt={5}&vid={6}&virtual=0&ver=2&nowplay=1&platform={7}",
                _auth, _marketChannelID, userLevel,_appID,_appVersion,_appPlt, channelID, _epgPlatform);

            using (HttpClient client= new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message =
                    await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // The body is read with the EPGChannel schema, and only its Videos member
                        // is returned, so the other channel details in the response are dropped.
                        XmlSerializer xs = new XmlSerializer(typeof(EPGChannel));
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();
                        try
                        {
                            using (MemoryStream us=new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        // The result of the as-cast is dereferenced here, so a
                                        // null deserialization result ends in the catch and is
                                        // reported as UnHandleDataException.
                                        return (xs.Deserialize(gzip) as EPGChannel).Videos;
                                    }
                                }

                                // Plain body path with the same Videos extraction.
                                return (xs.Deserialize(us) as EPGChannel).Videos;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML, decompression or null-access errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex,buffer);
                        }
                    }
                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode, message.RequestMessage.ToString(),
                                message.ToString());                 
              
                }
            }
        }

        /// <summary>
        /// 获取直播频道的赛程
        /// </summary>
        /// <param name="liveChannelID">直播频道ID</param>
        /// <param name="userLevel">用户级别</param>
        /// <param name="date">日期,20140305</param>
        /// <param name="startDate">开始时间,1404565</param>
        /// <param name="endDate">结束时间,1404565</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<ParadeList> GetLiveParades(int liveChannelID, int userLevel, string date, int startDate,int endDate, CancellationToken cancellationToken)
        {
            // Unlike most EPG requests, this one sends no app id, version, app platform or channel
            // id; date is a string such as "20140305", and start and end are passed as integers.
            Uri uri = HttpUtility.BuildUri(
                "http://epg.api.welnotia.com/live-parade.api?auth={0}&userLevel={1}&platform={2}&vid={3}&date={4}&start={5}&end={6}",
                _auth, userLevel,_epgPlatform,liveChannelID,date,startDate,endDate);

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message = await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if(message.IsSuccessStatusCode)
                    {
                        // The XML body is deserialized to ParadeList.
                        XmlSerializer xs = new XmlSerializer(typeof(ParadeList));
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as ParadeList;
                                    }
                                }

                                // Plain body path; the stream is still at position 0.
                                return xs.Deserialize(us) as ParadeList;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }
                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,message.RequestMessage.ToString(),
                        message.ToString()); 
                }
            }



        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <param name="channelTypeID">频道类型ID</param>
        /// <param name="userLevel">用户级别</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <param name="scopeType">搜索范围</param>
        /// <returns></returns>
        public async Task<SearchResult> Search(string keyword, int channelTypeID, int userLevel,
            CancellationToken cancellationToken, params SearchScopeArg[] scopeType)
        {
            // The identity values go into the query string and are repeated in the JSON body built
            // below; the keyword and scopes travel only in the body.
            Uri uri = HttpUtility.BuildUri(
                "http://so.api.welnotia.com/uniSearch.api?userLevel={0}&appver={1}&platform={2}&appid={3}&auth={4}&appplt={5}",
                userLevel, _appVersion, _platform, _appID, _auth,_appPlt);

            // The request body is built with the WinRT Windows.Data.Json object model rather than
            // a serializer.
            Windows.Data.Json.JsonObject jobj = new Windows.Data.Json.JsonObject();
            jobj.Add("appid", Windows.Data.Json.JsonValue.CreateStringValue(_appID));
            jobj.Add("appplt", Windows.Data.Json.JsonValue.CreateStringValue(_appPlt));
            jobj.Add("appver", Windows.Data.Json.JsonValue.CreateStringValue(_appVersion));
            jobj.Add("auth", Windows.Data.Json.JsonValue.CreateStringValue(_auth));
            jobj.Add("hasVirtual", Windows.Data.Json.JsonValue.CreateBooleanValue(false));
            jobj.Add("kw", Windows.Data.Json.JsonValue.CreateStringValue(keyword));
            jobj.Add("showNav", Windows.Data.Json.JsonValue.CreateBooleanValue(true));
            // CreateNumberValue takes a double, so the channel type ID and user level are sent as
            // JSON numbers.
            jobj.Add("type", Windows.Data.Json.JsonValue.CreateNumberValue(channelTypeID));
            jobj.Add("userLevel", Windows.Data.Json.JsonValue.CreateNumberValue(userLevel));

            // One scope object is added per SearchScopeArg; with no scope arguments the array is
            // sent empty.
            Windows.Data.Json.JsonArray searchScopeArray = new Windows.Data.Json.JsonArray();

            foreach(SearchScopeArg arg in scopeType)
            {
                Windows.Data.Json.JsonObject scope = new Windows.Data.Json.JsonObject();
                // For example, a scope of type 1 with PageSize 20 and PageIndex 1 becomes
                // {"scopeType":1,"ps":20,"pn":1}.
                scope.Add("scopeType", Windows.Data.Json.JsonValue.CreateNumberValue(arg.ScopeType));
                scope.Add("ps", Windows.Data.Json.JsonValue.CreateNumberValue(arg.PageSize));
                scope.Add("pn", Windows.Data.Json.JsonValue.CreateNumberValue(arg.PageIndex));
                searchScopeArray.Add(scope);
            }

            // searchParas is an array holding exactly one entry, which carries every scope and a
            // fixed searchType of 0.
            Windows.Data.Json.JsonArray searchParas=new Windows.Data.Json.JsonArray();

            Windows.Data.Json.JsonObject item = new Windows.Data.Json.JsonObject();
            item.Add("searchScopes",searchScopeArray);
            item.Add("searchType",Windows.Data.Json.JsonValue.CreateNumberValue(0));
            searchParas.Add(item);

            jobj.Add("searchParas", searchParas);

            // Stringify produces the JSON text that becomes the POST body.
            string text = jobj.Stringify();       

            using (HttpClient client =new HttpClient())
            {
                // The JSON text is wrapped as the POST body with StringContent; no media type is
                // given to the constructor.
                StringContent sc = new StringContent(text);
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // A POST rather than a GET; the client's Accept-Encoding header still offers gzip
                // for the response.
                using (HttpResponseMessage message = await client.PostAsync(uri, sc, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text comes through a StreamReader over the
                            // decompressed stream; otherwise through ReadAsStringAsync on the
                            // buffered content.
                            if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            // SearchParsing receives the full response text and
                                            // builds the SearchResult.
                                            return SearchParsing.GetResult(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return SearchParsing.GetResult(await message.Content.ReadAsStringAsync());

                            }
                        }
                        catch (Exception ex)
                        {
                            // Any decompression or SearchParsing error is rewrapped with the raw
                            // bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }
                    else
                    {
                        // Thrown for any non-success status.
                        throw new HttpRequestException(message.StatusCode, message.RequestMessage.ToString(),
                            message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 搜索关键词
        /// </summary>
        /// <param name="userLevel">用户级别</param>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<HotKeywords> GetSearchHotKeywords(int userLevel, int pageIndex,int pageSize, CancellationToken cancellationToken)
        {

            // As with list.api, c carries pageSize and s carries pageIndex; the platform value is
            // the EPG one.
            Uri uri = HttpUtility.BuildUri(
                "http://so.api.welnotia.com/search_hot_keywords.api?auth={0}&platform={1}&userLevel={2}&c={3}&s={4}",
                _auth, _epgPlatform, userLevel, pageSize, pageIndex); 

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

                using (HttpResponseMessage message =
                    await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // The XML body is deserialized to HotKeywords.
                        XmlSerializer xs = new XmlSerializer(typeof(HotKeywords));

                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as HotKeywords;
                                    }
                                }
                                // Plain body path; the stream is still at position 0.
                                return xs.Deserialize(us) as HotKeywords;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message,ex,buffer);
                        }
                    }
                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 获取直播集合
        /// </summary>
        /// <param name="collectionID">集合ID</param>
        /// <param name="startDate">开始日期，20140221</param>
        /// <param name="endDate">结束日期，20140222</param>
        /// <param name="isRecommend">是否推荐</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<LiveCollectionList> GetLiveCollection(int collectionID, string startDate, string endDate, bool isRecommend, CancellationToken cancellationToken)
        {
            // isRecommend is sent as 1 or 0, and the start and end dates are strings such as
            // "20140221"; this request goes to the live-center host.
            Uri uri = HttpUtility.BuildUri(
                "http://livecenter.welnotia.com/api/v1/collection?auth={0}&platform={1}&id={2}&start={3}&end={4}&appid={5}&appver={6}&appplt={7}&recommend={8}",
                _auth,_epgPlatform, collectionID, startDate, endDate,_appID,_appVersion, _appPlt, isRecommend?1:0); 
            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                
                using (HttpResponseMessage message = 
                    await client.GetAsync(uri,HttpCompletionOption.ResponseContentRead,cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // The XML body is deserialized to LiveCollectionList.
                        XmlSerializer xs = new XmlSerializer(typeof(LiveCollectionList));

                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as LiveCollectionList;
                                    }
                                }

                                // Plain body path; the stream is still at position 0.
                                return xs.Deserialize(us) as LiveCollectionList;

                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex,buffer);
                        }
                          
                    }
                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,message.RequestMessage.ToString(),
                        message.ToString());  
                }
            }
        }

        /// <summary>
        /// 获取播放信息
        /// </summary>
        /// <param name="videoID">频道ID</param>
        /// <param name="vvid">视频播放VVID</param>
        /// <param name="userLevel">用户级别</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<PlayInfo[]> GetPlayInfo(int videoID, Guid vvid, int userLevel, CancellationToken cancellationToken)
        {
            // The video ID goes in as id and the Guid vvid as vvid, with fixed type=winrt and
            // gslbversion=2; the platform value is the EPG one.
            Uri uri = HttpUtility.BuildUri("http://play.api.welnotia.com/boxplay.api?auth={0}&platform={1}&type=winrt&gslbversion=2&id={2}&vvid={3}&userLevel={4}",_auth,_epgPlatform,videoID,vvid,userLevel);

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message = await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // Here PlayInfoParsing takes a Stream rather than text, so the
                            // MemoryStream is opened before the gzip check and passed on directly
                            // in the plain case.
                            using (MemoryStream ms = new MemoryStream(buffer))
                            {
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        // The parser reads the decompressed stream while both
                                        // using blocks are still open, so parsing must finish
                                        // before it returns.
                                        return PlayInfoParsing.GetResult(gzip);
                                    }
                                }
                                return PlayInfoParsing.GetResult(ms);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Decompression or PlayInfoParsing errors are rewrapped with the raw
                            // bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }

                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,message.RequestMessage.ToString(),
                        message.ToString());

                }
            }
        }

        /// <summary>
        /// 获取VIP频道数据
        /// </summary>
        /// <param name="userLevel">用户级别</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<VIPTVData> GetVIPTV(int userLevel,CancellationToken cancellationToken)
        {
            // The user query value carries userLevel, not a user name. plt=3 and version=4.0 are
            // fixed, and no auth code is sent.
            Uri uri = HttpUtility.BuildUri("http://viptv.welnotia.com/pp/phoneindex?plt=3&user={0}&version=4.0&appid={1}&appver={2}&appplt={3}",
                userLevel,_appID,_appVersion,_appPlt);
            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message = 
                    await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // The XML body is deserialized to VIPTVData.
                        XmlSerializer xs = new XmlSerializer(typeof(VIPTVData));

                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as VIPTVData;
                                    }
                                }

                                // Plain body path; the stream is still at position 0.
                                return xs.Deserialize(us) as VIPTVData;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }

                        
                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,
                        message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 获取VIP封面数据
        /// </summary>
        /// <param name="userLevel">用户级别</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<VIPTVData> GetVIPTVCover(int userLevel, CancellationToken cancellationToken)
        {
            // Same query as GetVIPTV but a different path, and the result is parsed into the same
            // VIPTVData type.
            Uri uri = HttpUtility.BuildUri("http://viptv.welnotia.com/pp/phoneindexppt?plt=3&user={0}&version=4.0&appid={1}&appver={2}&appplt={3}",
                userLevel, _appID, _appVersion, _appPlt);
            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message =
                    await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Deserializes to VIPTVData, the same type as GetVIPTV.
                        XmlSerializer xs = new XmlSerializer(typeof(VIPTVData));

                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            using (MemoryStream us = new MemoryStream(buffer))
                            {
                                // Decompresses only when the response header lists gzip.
                                if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (GZipStream gzip = new GZipStream(us, CompressionMode.Decompress))
                                    {
                                        return xs.Deserialize(gzip) as VIPTVData;
                                    }
                                }

                                // Plain body path; the stream is still at position 0.
                                return xs.Deserialize(us) as VIPTVData;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps XML or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }


                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,
                        message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 获取WAY节点
        /// </summary>
        /// <param name="username"></param>
        /// <param name="deviceID"></param>
        /// <param name="cryptor"></param>
        /// <param name="keyIndex"></param>
        /// <param name="md5Salt"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<WAYInfo> GetWAYInfo(string username,string deviceID, TripleDESCryptor cryptor,int keyIndex,string md5Salt, CancellationToken cancellationToken)
        {
     
            // The device ID is turned into UTF-8 bytes, encrypted with the supplied 3DES cryptor
            // and Base64-encoded; the same cryptor later decrypts the response, so it must hold
            // the key that matches keyIndex.
            byte[] deviceBuffer = cryptor.Encryption(Encoding.UTF8.GetBytes(deviceID));
            string b64Device = Convert.ToBase64String(deviceBuffer, 0, deviceBuffer.Length);

            // A null or whitespace user name is not encrypted and is sent as an empty ustr.
            string b64username = string.Empty;

            if (!string.IsNullOrWhiteSpace(username))
            {
                byte[] usernameBuffer = cryptor.Encryption(Encoding.UTF8.GetBytes(username));
                b64username = Convert.ToBase64String(usernameBuffer, 0, usernameBuffer.Length);
               
            }
            // The check value is MD5 over the UTF-8 bytes of b64username + b64Device + md5Salt;
            // for example, with an empty user name, a device string "D" and a salt "S", the input
            // is "DS".
            string md5 =
                MD5.GetHashString(Encoding.UTF8.GetBytes(b64username + b64Device + md5Salt));

            // keyIndex is passed unformatted as index, unlike Reg, which pads it to two digits.
            Uri uri = HttpUtility.BuildUri(
                "http://way.welnotia.com/get/winrt?ustr={0}&dstr={1}&md5={2}&index={3}", b64username, b64Device,
                md5, keyIndex);

            // This request sets no Accept-Encoding header and has no gzip branch; the body is
            // treated as Base64 text.
            using (HttpClient client = new HttpClient())
            {
               using (HttpResponseMessage message = 
                    await client.GetAsync(uri,HttpCompletionOption.ResponseContentRead,cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // The decrypted payload is JSON read with DataContractJsonSerializer into
                        // WAYInfo.
                        DataContractJsonSerializer dataJson = new DataContractJsonSerializer(typeof(WAYInfo));
                        // buffer is reassigned in the steps below, so the exception in the catch
                        // carries whichever stage last succeeded: the raw text, the Base64-decoded
                        // bytes or the decrypted bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // The body is decoded as UTF-8 text and then from Base64; a body that
                            // is not valid Base64 throws FormatException here.
                            buffer = Convert.FromBase64String(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                            // Decrypts with the same cryptor that encrypted the request values.
                            buffer = cryptor.Decryption(buffer);
                            using (Stream stream = new MemoryStream(buffer))
                            {
                                // The decrypted bytes are parsed as JSON; a wrong key or padding
                                // problem shows up as a decryption or JSON error, wrapped below.
                                return dataJson.ReadObject(stream) as WAYInfo;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception carries the buffer from the last completed step.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }
                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 获取TOKEN信息
        /// </summary>
        /// <param name="username">PassportID或电子邮件</param>
        /// <param name="password">密码</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<TokenInfo> GetTokenInfoByUsername(string username, string password, CancellationToken cancellationToken)
        {
            // The user name and password are passed as query values to BuildUri; format=json
            // selects the JSON body parsed below.
            Uri uri = HttpUtility.BuildUri(
                "https://api.passport.welnotia.com/v3/login/login.do?username={0}&password={1}&format=json", username,
                password);
            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                // GetAsync without a completion option defaults to buffering the whole response
                // before completing.
                using (HttpResponseMessage message = await client.GetAsync(uri,cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the decompressed text is read with a
                            // StreamReader and passed to PassportParsing.
                            if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            return PassportParsing.GetTokenInfoLoginJson(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The plain path decodes the bytes as UTF-8 directly and ignores
                                // any charset in the response header, unlike the CMS, search and
                                // sync methods, which use ReadAsStringAsync.
                                return PassportParsing.GetTokenInfoLoginJson(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                            }
                        }
                        catch (Exception ex)
                        {
                            // JSON or decompression errors from PassportParsing are wrapped with
                            // the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,
                        message.RequestMessage.ToString(),
                        message.ToString());  
                }
            }
        }

        /// <summary>
        /// 检查帐户名称是否存在
        /// </summary>
        /// <param name="username">帐户名</param>
        /// <param name="loginType">帐户名的类型</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<AccountExistData> CheckAccountExist(string username, LoginType loginType, CancellationToken cancellationToken)
        {
            // The login type becomes the logintype value: Email sends "usermail" and Passport
            // sends "username".
            string passportType = null;
            if (loginType == LoginType.Email)
            {
                passportType = "usermail";
            }
            else if (loginType == LoginType.Passport)
            {
                passportType = "username";
            }
            else
            {
                // Any other LoginType throws ArgumentException before a URI is built or a request
                // is sent.
                throw new ArgumentException();
            }
            // Besides the user name and type, the app platform, version, app id and channel id are
            // sent as from, version, aid and canal.
            Uri uri = HttpUtility.BuildUri("https://api.passport.welnotia.com/v3/query/loginname_exist.do?username={0}&logintype={1}&from={2}&version={3}&format=json&aid={4}&canal={5}",
            username, passportType, _appPlt, _appVersion, _appID, _marketChannelID);

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message =
                    await client.GetAsync(uri, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text is decompressed; otherwise the bytes
                            // are decoded as UTF-8.
                            if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            // PassportParsing builds the AccountExistData from the
                                            // JSON text.
                                            return PassportParsing.GetAccountExist(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return PassportParsing.GetAccountExist(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps JSON or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }

                        
                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode, message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 根据token获取用户名
        /// </summary>
        /// <param name="token">token</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<UsernameData> GetUsernameByToken(string token, CancellationToken cancellationToken)
        {
            // Only the token and format=json are sent; no app identity values are added.
            Uri uri = HttpUtility.BuildUri(
                "https://api.passport.welnotia.com/v3/query/userprofileByToken.do?token={0}&format=json", token);

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message = await client.GetAsync(uri,cancellationToken))
                {
                    if(message.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text is decompressed; otherwise the bytes
                            // are decoded as UTF-8.
                            if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            return PassportParsing.GetUserName(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return PassportParsing.GetUserName(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps JSON or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode, message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }


        /// <summary>
        /// 获取第三方登录的URI
        /// </summary>
        /// <param name="thirdParty">第三方登录</param>
        /// <returns></returns>
        public Uri GetThirdPartyLoginUri(ThirdPartyType thirdParty)
        {


            // No request is made; the method only builds the login URI that the caller opens.
            string thirdPartyType =null;
           
            // Maps each of the four handled ThirdPartyType values to its apptype string; a value
            // outside these cases leaves thirdPartyType null, and null is handed to BuildUri as
            // the apptype argument.
            switch (thirdParty)
            {
                case ThirdPartyType.Alipay:
                    thirdPartyType = "alipay";
                    break;
                case ThirdPartyType.QQ:
                    thirdPartyType = "qq";
                    break;
                case ThirdPartyType.Renren:
                    thirdPartyType = "renren";
                    break;
                case ThirdPartyType.Sina:
                    thirdPartyType = "sina";
                    break;

            }

            // Alongside apptype, the URI carries the app platform, version, app id and channel id
            // as from, version, aid and canal.
            return HttpUtility.BuildUri(
                "HTTPS://api.passport.welnotia.com/v3/login/thirdparty.do?apptype={0}&from={1}&version={2}&aid={3}&canal={4}",
                thirdPartyType,
                _appPlt, _appVersion,_appID, _marketChannelID);
        }

        /// <summary>
        /// 根据第三方登录的验证url获取TOKENINFO
        /// </summary>
        /// <param name="returnUri"></param>
        /// <returns></returns>
        public TokenInfo GetTokenInfoByThirdPartyReturnUri(Uri returnUri)
        {
            // Works without a network call: PassportParsing reads the token information from the
            // return URI the login page redirected to.
            return PassportParsing.GetTokenInfoFromThirdPartyLoginUri(returnUri);
        }

        /// <summary>
        /// 获取用户个人资料
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="token">token</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<UserProfile> GetUserProfile(string username, string token, CancellationToken cancellationToken)
        {
            // The user name and token are the only varying values; format=json selects the JSON
            // body.
            Uri uri = HttpUtility.BuildUri(
                "HTTPS://api.passport.welnotia.com/v3/query/userprofile.do?username={0}&token={1}&format=json", username,
                token);
            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage response = await client.GetAsync(uri,cancellationToken))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await response.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text is decompressed; otherwise the bytes
                            // are decoded as UTF-8.
                            if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            return PassportParsing.GetUserProfile(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return PassportParsing.GetUserProfile(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps JSON or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(response.StatusCode, response.RequestMessage.ToString(),
                        response.ToString());
                }
            }

        }

        /// <summary>
        /// 是否是VIP账户
        /// </summary>
        /// <param name="uername">用户名</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<VIPStatusInfo> GetVIPStatus(string uername, CancellationToken cancellationToken)
        {
            // Only the user name identifies the account; no token is sent, and the app identity
            // values go in from, version, aid and canal.
            Uri uri = HttpUtility.BuildUri(
                "HTTPS://api.passport.welnotia.com/v3/query/viptype.do?username={0}&from={1}&version={2}&format=json&aid={3}&canal={4}",
                uername, _appPlt, _appVersion, _appID, _marketChannelID);
            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage response = await client.GetAsync(uri,cancellationToken))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await response.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text is decompressed; otherwise the bytes
                            // are decoded as UTF-8.
                            if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            return PassportParsing.GetVipStatus(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return PassportParsing.GetVipStatus(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps JSON or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }
                    // Reached only for a non-success status.
                    throw new HttpRequestException(response.StatusCode, response.RequestMessage.ToString(),
                        response.ToString());
                }
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="type">登录类型</param>
        /// <param name="tripleDESCryptor">3DESKEY</param>
        /// <param name="keyIndex">3DESKEY索引</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<TokenInfo> Reg(string username, string password, LoginType type, TripleDESCryptor tripleDESCryptor, int keyIndex, CancellationToken cancellationToken)
        {
            // Each part is URL-encoded before joining, so an "&" inside the user name or password
            // cannot split the pair. For example, "a b" and "x&y" give "a+b&x%26y", which is then
            // UTF-8 encoded, 3DES-encrypted and Base64-encoded into infovalue.
            string value =
                   Convert.ToBase64String(
                       tripleDESCryptor.Encryption(
                           Encoding.UTF8.GetBytes(
                               WebUtility.UrlEncode(username) + "&" + WebUtility.UrlEncode(password))));

            // Email selects the email registration path and every other LoginType selects the user
            // name path; both send the same parameters.
            Uri uri = type == LoginType.Email
                ? HttpUtility.BuildUri(
                    "HTTPS://api.passport.welnotia.com/v3/register/nonveri_email_simple.do?infovalue={0}&index={1}&from={2}&version={3}&format=json&aid={4}&canal={5}",
                    value, keyIndex.ToString("D2"), _appPlt, _appVersion, _appID, _marketChannelID)
                : HttpUtility.BuildUri(

                    "HTTPS://api.passport.welnotia.com/v3/register/username_simple.do?infovalue={0}&index={1}&from={2}&version={3}&format=json&aid={4}&canal={5}",
                    value, keyIndex.ToString("D2"), _appPlt, _appVersion, _appID, _marketChannelID);

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage response = await client.GetAsync(uri,cancellationToken))
                {
                    if (response.IsSuccessStatusCode)
                    {
                       

                            // Buffered before the try so the catch can include the bytes.
                            byte[] buffer = await response.Content.ReadAsByteArrayAsync();

                            try
                            {
                                // When gzip is listed, the text is decompressed; otherwise the
                                // bytes are decoded as UTF-8.
                                if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                                {
                                    using (MemoryStream ms = new MemoryStream(buffer))
                                    {
                                        using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                        {
                                            using (StreamReader str = new StreamReader(gzip))
                                            {
                                                // The registration response is parsed with the
                                                // registration-specific PassportParsing method, not
                                                // the login one.
                                                return PassportParsing.GetTokenInfoFromRegJson(await str.ReadToEndAsync());
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    return PassportParsing.GetTokenInfoFromRegJson(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                                }
                            }
                            catch (Exception ex)
                            {
                                // Wraps JSON or decompression errors with the raw bytes.
                                throw new UnHandleDataException(ex.Message, ex, buffer);
                            }
                    }
                    // Reached only for a non-success status.
                    throw new HttpRequestException(response.StatusCode, response.RequestMessage.ToString(),
                        response.ToString());
                }
            }
        }

        /// <summary>
        /// 获取Cookie信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="token">TOKEN</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task<CookieInfo> GetCookie(string username, string token, CancellationToken cancellationToken)
        {
            // The user name and token go into the query together with the app identity values.
            Uri uri = HttpUtility.BuildUri(
                "https://api.passport.welnotia.com/v3/cookies/query.do?username={0}&token={1}&from={2}&version={3}&format=json&aid={4}&canal={5}",
                username, token, _appPlt, _appVersion, _appID, _marketChannelID);

            using (HttpClient client = new HttpClient())
            {
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message = await client.GetAsync(uri,cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text is decompressed; otherwise the bytes
                            // are decoded as UTF-8.
                            if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            return PassportParsing.GetCookie(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return PassportParsing.GetCookie(Encoding.UTF8.GetString(buffer, 0, buffer.Length));

                            }
                        }
                        catch (Exception ex)
                        {
                            // Wraps JSON or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,
                        message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }

        /// <summary>
        /// 获取云同步项列表
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="token">token</param>
        /// <param name="syncType">类型</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns>返回的项不包括不存在的项</returns>
        public async Task<SyncItem[]> GetSyncItem(string username, string token, SyncType syncType,
            CancellationToken cancellationToken)
        {
            // SyncType.Favorite maps to the "Favorites" path segment; every other SyncType maps to
            // "Recent". PostSyncItem and DeleteSyncItem use the same mapping.
            string type = null;
            if (syncType == SyncType.Favorite)
            {
                type = "Favorites";
            }
            else
            {
                type = "Recent";
            }
            // The user name and list type are path segments; only from and version go into the
            // query.
            Uri uri = HttpUtility.BuildUri("http://sync.welnotia.com/v4/{0}/{1}?from={2}&version={3}", username, type,_appPlt, _appVersion);

            using (HttpClient client = new HttpClient())
            {
                // The token goes into an Authorization header as "tk=" plus the URL-encoded token.
                // TryAddWithoutValidation stores the text as written instead of parsing it as a
                // scheme and parameter.
                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization","tk="+WebUtility.UrlEncode(token));
                // Offers gzip; the response header decides whether to decompress.
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                using (HttpResponseMessage message = await client.GetAsync(uri, HttpCompletionOption.ResponseContentRead, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Buffered before the try so the catch can include the bytes.
                        byte[] buffer = await message.Content.ReadAsByteArrayAsync();

                        try
                        {
                            // When gzip is listed, the text is decompressed; otherwise
                            // ReadAsStringAsync decodes the buffered content.
                            if (message.Content.Headers.ContentEncoding.Contains("gzip"))
                            {
                                using (MemoryStream ms = new MemoryStream(buffer))
                                {
                                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress))
                                    {
                                        using (StreamReader str = new StreamReader(gzip))
                                        {
                                            // SyncItemParsing builds the item array from the JSON
                                            // text.
                                            return SyncItemParsing.GetSyncItemArray(await str.ReadToEndAsync());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return SyncItemParsing.GetSyncItemArray(await message.Content.ReadAsStringAsync());

                            }
                        }
                        catch(Exception ex)
                        {
                            // Wraps JSON or decompression errors with the raw bytes.
                            throw new UnHandleDataException(ex.Message, ex, buffer);
                        }
                    }

                    // Reached only for a non-success status.
                    throw new HttpRequestException(message.StatusCode,
                       message.RequestMessage.ToString(),
                       message.ToString());
                }
            }
        }

        /// <summary>
        /// 提交列表项并修改
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="token">TOKEN</param>
        /// <param name="items">要提交的列表项</param>
        /// <param name="syncType">项的类型</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task PostSyncItem(string username, string token, SyncItem[] items, SyncType syncType, CancellationToken cancellationToken)
        {
            // Same mapping as GetSyncItem: Favorite gives "Favorites" and any other type gives
            // "Recent".
            string type = null;
            if (syncType == SyncType.Favorite)
            {
                type = "Favorites";
            }
            else
            {
                type = "Recent";
            }
            // Same URI as GetSyncItem; this method differs in using POST with a JSON body.
            Uri uri = HttpUtility.BuildUri("http://sync.welnotia.com/v4/{0}/{1}?from={2}&version={3}", username, type, _appPlt, _appVersion);


            string json = string.Empty;

            // An empty array returns before any request. The early return also matters because the
            // trailing-comma removal below would call Remove(-1, 1) on an empty string and throw.
            if (items.Length == 0)
            {
                return;
            }

            foreach (SyncItem item in items)
            {
                // A VideoID of 0 means the item has no sub-item, so SubId is left out of its
                // object.
                if (item.VideoID != 0)
                {
                    // Every value is written as a quoted string, and each object ends with a
                    // comma. For example, ChannelID 12, Position 30 and VideoID 5 produce
                    // {"Id":"12","Pos":"30","SubId":"5","ModifyTime":"…"}, with ModifyTime in its
                    // default string form.
                    json += String.Format(
                   "{{\"Id\":\"{0}\",\"Pos\":\"{1}\",\"SubId\":\"{2}\",\"ModifyTime\":\"{3}\"}},",
                   item.ChannelID, item.Position, item.VideoID, item.ModifyTime);
                }
                else
                {
                    json += String.Format(
                    "{{\"Id\":\"{0}\",\"Pos\":\"{1}\",\"ModifyTime\":\"{2}\"}},",
                    item.ChannelID, item.Position, item.ModifyTime);

                }
            }

            // Drops the comma after the last object; at least one object exists because of the
            // empty check above.
            json = json.Remove(json.Length - 1, 1);

            // Wraps the objects as {"modify":[ … ]}, which the sync endpoint reads as a list of
            // changes.
            json = "{\"modify\":[" + json + "]}";

            using (HttpClient client = new HttpClient())
            {
                // Uses the same tk= Authorization header as GetSyncItem; no Accept-Encoding is set
                // because the response body is not read.
                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", "tk=" + WebUtility.UrlEncode(token));

                StringContent content = new StringContent(json);
                // The JSON is posted as a StringContent body.
                using (HttpResponseMessage message = await client.PostAsync(uri, content, cancellationToken))
                {
                    if (message.IsSuccessStatusCode)
                    {
                        // Any success status ends the call; the response body is ignored.
                        return;
                    }

                    // Thrown for any non-success status so the caller knows the change was not
                    // accepted.
                    throw new HttpRequestException(message.StatusCode,
                        message.RequestMessage.ToString(),
                        message.ToString());
                }
            }          
        }

        /// <summary>
        /// 删除项
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="token">token</param>
        /// <param name="channelID">频道ID</param>
        /// <param name="syncType">项的类型</param>
        /// <param name="cancellationToken">异步操作的取消通知</param>
        /// <returns></returns>
        public async Task DeleteSyncItem(string username, string token, int[] channelID, SyncType syncType, CancellationToken cancellationToken)
        {
            // Same mapping as GetSyncItem: Favorite gives "Favorites" and any other type gives
            // "Recent".
            string type = null;
            if (syncType == SyncType.Favorite)
            {
                type = "Favorites";
            }
            else
            {
                type = "Recent";
            }
            // Same URI as GetSyncItem and PostSyncItem; this method differs only in the JSON body.
            Uri uri = HttpUtility.BuildUri("http://sync.welnotia.com/v4/{0}/{1}?from={2}&version={3}", username, type, _appPlt, _appVersion);
           
            string json = string.Empty;
            // An empty ID array returns before any request, which also keeps the Remove call below
            // away from an empty string.
            if(channelID.Length==0)
            {
                return;
            }

            // Each ID becomes one quoted object, so IDs 3 and 7 build {"Id":"3"},{"Id":"7"},
            // before the trailing comma is removed.
            foreach (int id in channelID)
            {
                json += String.Format(
                  "{{\"Id\":\"{0}\"}},",
                   id);
            }

            // Drops the comma after the last object; at least one object exists because of the
            // empty check above.
            json = json.Remove(json.Length - 1, 1);

            // Wraps the objects as {"remove":[ … ]}, for example
            // {"remove":[{"Id":"3"},{"Id":"7"}]}.
            json = "{\"remove\":[" + json + "]}";

            using (HttpClient client =new HttpClient())
            {
                // Uses the same tk= Authorization header as the other sync calls.
                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization","tk="+WebUtility.UrlEncode(token));

                StringContent content = new StringContent(json);
                // The JSON is posted as a StringContent body, and no Accept-Encoding is set.
                using (HttpResponseMessage message = await client.PostAsync(uri, content,cancellationToken))
                {
                    if(message.IsSuccessStatusCode)
                    {
                        // Any success status ends the call; the response body is ignored.
                        return;
                    }

                    // Thrown for any non-success status so the caller knows the removal was not
                    // accepted.
                    throw new HttpRequestException(message.StatusCode,
                        message.RequestMessage.ToString(),
                        message.ToString());
                }
            }
        }
    }
}
