/*
 * Turns the JSON replies of the account service, and the query string of a third-party login
 * return address, into entity objects such as TokenInfo, UserProfile, VIPStatusInfo and
 * CookieInfo. Each public method stands alone and keeps no state: it parses its input, copies the
 * top-level message and errorCode, and then reads the result part only under the conditions that
 * method checks. Most string fields are URL-decoded on the way in. Malformed JSON, or a required
 * string key that is absent, makes the Windows.Data.Json calls throw instead of returning a partly
 * filled object.
 */
using WELNOTIA.Data.Entity;
using System;
using System.Collections.Generic;
using System.Net;
using Windows.Data.Json;

namespace WELNOTIA.Device.WINRT
{
    /// <summary>
    /// 解析登录token json串
    /// </summary>
    public static class PassportParsing
    {
        #region 登录接口解析
        /// <summary>
        /// 解析token用于获得数据
        /// </summary>
        /// <param name="jsonStr">传入getOp接口返回的json带引发</param>
        /// <returns>根据数据返回对象</returns>
        public static TokenInfo GetTokenInfoLoginJson(string jsonStr)
        {
            TokenInfo tInfo = new TokenInfo();

            // Parse throws on text that is not valid JSON, so the caller gets an exception and not
            // a TokenInfo carrying an error code.
            JsonObject jInfo = JsonObject.Parse(jsonStr);

            tInfo.Message = WebUtility.UrlDecode(jInfo.GetNamedString("message"));
            // A missing errorCode becomes -1, so it cannot match FunResult.Success; the cast drops
            // any fractional part. The message key has no default and must be present.
            tInfo.ErrorCode = (int)jInfo.GetNamedNumber("errorCode", -1);
            if (tInfo.ErrorCode == FunResult.Success)
            {
                // In the login reply, result is an object holding username and token; both keys
                // must exist when the call succeeded, or GetNamedString throws.
                JsonObject result = jInfo.GetNamedObject("result");
                tInfo.Username = WebUtility.UrlDecode(result.GetNamedString("username"));
                tInfo.Token = WebUtility.UrlDecode(result.GetNamedString("token"));
            }

            return tInfo;
        }
        /// <summary>
        /// 解析传入JSON字符串,将数据封装到tokenInfo后返回
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static TokenInfo GetTokenInfoFromRegJson(string jsonStr)
        {
            TokenInfo tInfo = new TokenInfo();

            JsonObject jInfo = JsonObject.Parse(jsonStr);

            tInfo.Message = WebUtility.UrlDecode(jInfo.GetNamedString("message"));
            tInfo.ErrorCode = (int)jInfo.GetNamedNumber("errorCode", -1);
            // Unlike the login reply, result here is a plain string holding the token itself; the
            // ContainsKey and JSON null checks leave Token unset when the server sends no token or
            // an explicit null.
            if (tInfo.ErrorCode == FunResult.Success && jInfo.ContainsKey("result") && jInfo.GetNamedValue("result").ValueType != JsonValueType.Null)
            {
                tInfo.Token = WebUtility.UrlDecode(jInfo.GetNamedString("result"));
            }

            return tInfo;
        }
        /// <summary>
        /// 解析第三方登录URL获得token
        /// </summary>
        /// <param name="returnUri"></param>
        /// <returns></returns>
        public static TokenInfo GetTokenInfoFromThirdPartyLoginUri(Uri returnUri)
        {
            TokenInfo tInfo = new TokenInfo();
            // Starts at -1 so that a return address without an errorCode parameter reads as a
            // failure.
            tInfo.ErrorCode = -1;

            // Drops the leading question mark of Uri.Query; an address with no query has an empty
            // Query, and Remove then throws.
            string query = returnUri.Query.Remove(0, 1);
            var queryKVs = query.Split('&');
            foreach (string kv in queryKVs)
            {
                // A pair whose value contains an equals sign splits into more than two parts and
                // is skipped, as is a bare key; for example "token=ab%2Bc" gives Token "ab+c",
                // while "token=a=b" is ignored.
                var keyValue = kv.Split('=');
                if (keyValue != null && keyValue.Length == 2)
                {
                    // Unrecognised keys are ignored, and if a key repeats, its last occurrence
                    // wins.
                    if (keyValue[0] == "token")
                    {
                        tInfo.Token = WebUtility.UrlDecode(keyValue[1]);
                    }
                    else if (keyValue[0] == "errorCode")
                    {
                        // Convert.ToInt32 throws FormatException if the errorCode value is not an
                        // integer.
                        tInfo.ErrorCode = Convert.ToInt32(keyValue[1]);
                    }
                    else if (keyValue[0] == "userName")
                    {
                        tInfo.Username = WebUtility.UrlDecode(keyValue[1]);
                    }
                    else if (keyValue[0] == "msg")
                    {
                        tInfo.Message = WebUtility.UrlDecode(keyValue[1]);
                    }
                }
            }

            return tInfo;
        }
        #endregion

        #region 判断账号是否已存在接口
        /// <summary>
        /// 解析服务器传回的是否存在字符串
        /// </summary>
        /// <param name="jsonStr">服务器传回的是否存在字符串</param>
        /// <returns></returns>
        public static AccountExistData GetAccountExist(string jsonStr)
        {
            AccountExistData data = new AccountExistData();

            JsonObject jInfo = JsonObject.Parse(jsonStr);

            data.Message = WebUtility.UrlDecode(jInfo.GetNamedString("message"));
            data.ErrorCode = (int)jInfo.GetNamedNumber("errorCode", -1);
            // Only errorCode 5 counts as existing; every other code, including -1 when errorCode
            // is absent, gives false, so a server error also reads as not existing.
            if (data.ErrorCode == 5)//账户已存在
            {
                data.IsExist = true;
            }
            else
            {
                data.IsExist = false;
            }

            return data;
        }
        #endregion

        #region 获取个人信息接口
        /// <summary>
        /// 解析服务器传回的获取个人信息字符串
        /// </summary>
        /// <param name="jsonStr">服务器传回的获取个人信息字符串</param>
        /// <returns></returns>
        public static UserProfile GetUserProfile(string jsonStr)
        {
            UserProfile data = new UserProfile();

            JsonObject jInfo = JsonObject.Parse(jsonStr);

            data.Message = WebUtility.UrlDecode(jInfo.GetNamedString("message"));
            data.ErrorCode = (int)jInfo.GetNamedNumber("errorCode", -1);
            if (data.ErrorCode == FunResult.Success)
            {
                JsonObject user = jInfo.GetNamedObject("result");
                data.Username = WebUtility.UrlDecode(user.GetNamedString("username"));
                data.Portrait = WebUtility.UrlDecode(user.GetNamedString("facePic"));
                data.Nickname = WebUtility.UrlDecode(user.GetNamedString("nickname"));
                // Level and experience fall back to 0 when absent, while the string fields have no
                // default and throw if missing.
                data.Level = (int)user.GetNamedNumber("level", 0);
                data.Grade = WebUtility.UrlDecode(user.GetNamedString("gradeName"));
                data.Experience = (int)user.GetNamedNumber("experience", 0);
                data.CreateTime = WebUtility.UrlDecode(user.GetNamedString("createTime"));
            }

            return data;
        }
        #endregion

        #region VIP状态接口
        /// <summary>
        /// 解析服务器传回的VIP状态
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static VIPStatusInfo GetVipStatus(string jsonStr)
        {
            JsonObject jInfo = JsonObject.Parse(jsonStr);
            VIPStatusInfo vipStatus = new VIPStatusInfo();

            vipStatus.ErrorCode = (int)jInfo.GetNamedNumber("errorCode", -1);
            vipStatus.Message = WebUtility.UrlDecode(jInfo.GetNamedString("message"));
            // The VIP kind is read only from the end of the decoded message, and errorCode is not
            // consulted; for example a message ending in "viptype:2" gives 尊享VIP, and a message
            // ending any other way gives NOT_VIP.
            if (vipStatus.Message.EndsWith("viptype:1"))
            {
                vipStatus.Status = VIPStatus.普通VIP;
                return vipStatus;
            }
            if (vipStatus.Message.EndsWith("viptype:2"))
            {
                vipStatus.Status = VIPStatus.尊享VIP;
                return vipStatus;
            }
            vipStatus.Status = VIPStatus.NOT_VIP;

            return vipStatus;
        }
        #endregion

        #region 解密昵称
        /// <summary>
        /// 解析解密昵称
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static UsernameData GetUserName(string jsonStr)
        {
            JsonObject jInfo = JsonObject.Parse(jsonStr);
            UsernameData myData = new UsernameData();

            myData.ErrorCode = (int)jInfo.GetNamedNumber("errorCode", -1);
            myData.Message = WebUtility.UrlDecode(jInfo.GetNamedString("message"));
            // No errorCode check here: Username is filled whenever result is present and not JSON
            // null, and is left unset otherwise.
            if (jInfo.ContainsKey("result") && jInfo.GetNamedValue("result").ValueType != JsonValueType.Null)
            {
                myData.Username = WebUtility.UrlDecode(jInfo.GetNamedString("result"));
            }

            return myData;
        }
        #endregion

        #region 返回Cookie
        /// <summary>
        /// 解析Cookie字符串
        /// </summary>
        /// <param name="jsonStr">包含Cookie信息的第三方json字符串</param>
        /// <returns></returns>
        public static CookieInfo GetCookie(string jsonStr)
        {
            JsonObject jInfo = JsonObject.Parse(jsonStr);
            CookieInfo cookieInfo = new CookieInfo();

            cookieInfo.ErrorCode = (int)jInfo.GetNamedNumber("errorCode", -1);
            cookieInfo.Message = WebUtility.UrlDecode(jInfo.GetNamedString("message"));
            string cookie = string.Empty;
            // Cookie stays an empty string when result is missing or null; errorCode is not
            // checked.
            if (jInfo.ContainsKey("result") && jInfo.GetNamedValue("result").ValueType != JsonValueType.Null)
            {
                JsonObject result = jInfo.GetNamedObject("result");
                // Builds a cookie-header style string from four fields, each followed by "; " and
                // not URL-decoded; for example values a, b, c and d give "ppToken=a; PPKey=b;
                // PPName=c; UDI=d; ". Any of the four keys missing makes GetNamedString throw.
                cookie += "ppToken=" + result.GetNamedString("ppToken") + "; ";
                cookie += "PPKey=" + result.GetNamedString("PPKey") + "; ";
                cookie += "PPName=" + result.GetNamedString("PPName") + "; ";
                cookie += "UDI=" + result.GetNamedString("UDI") + "; ";
            }

            cookieInfo.Cookie = cookie;

            return cookieInfo;
        }
        #endregion

    }
}
