// Stand-in for the app's servers: passport accounts (login, registration, tokens, profiles, VIP
// type, cookies) and the WAY service (E13-E21). Accounts and tokens live in memory. Not the real service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace StandIn
{
    public sealed class PassportService
    {
        /// <summary>errorCode values of the passport replies.</summary>
        public const int Success = 0;
        public const int BadParameter = 1;
        public const int WrongPassword = 2;
        public const int InvalidToken = 3;
        public const int NoSuchUser = 4;
        public const int UserExists = 5;
        public const int BadUsername = 6;
        public const int BadPassword = 7;

        private readonly Catalogue _catalogue;
        private readonly object _lock = new object();
        private readonly List<User> _users;
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>(StringComparer.Ordinal);

        public PassportService(Catalogue catalogue)
        {
            _catalogue = catalogue;
            _users = catalogue.Users.Select(u => u.Copy()).ToList();
        }

        #region accounts

        /// <summary>The account whose user name (or e-mail) is the given name, ignoring case.</summary>
        private User FindUser(string name)
        {
            return _users.FirstOrDefault(u => string.Equals(u.Username, name, StringComparison.OrdinalIgnoreCase)
                || (!string.IsNullOrEmpty(u.Email) && string.Equals(u.Email, name, StringComparison.OrdinalIgnoreCase)));
        }

        private string NewToken(User user)
        {
            string token = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16));
            _tokens[token] = user.Username;
            return token;
        }

        /// <summary>The user name a token was issued to, or null.</summary>
        public string UserOfToken(string token)
        {
            lock (_lock)
            {
                string username;
                return token != null && _tokens.TryGetValue(token, out username) ? username : null;
            }
        }

        /// <summary>The account, when the token was issued to the user named username.</summary>
        private User Authorized(string username, string token)
        {
            string owner = UserOfToken(token);
            if (owner == null || !string.Equals(owner, username, StringComparison.OrdinalIgnoreCase))
                return null;
            return FindUser(owner);
        }

        #endregion

        #region replies

        private static string Encode(string text)
        {
            return WebUtility.UrlEncode(text ?? string.Empty);
        }

        /// <summary>{"errorCode":N,"message":"url-encoded text","result":...}</summary>
        private static Response Reply(int errorCode, string message, JsonNode result = null)
        {
            return Response.Json(new JsonObject
            {
                ["errorCode"] = errorCode,
                ["message"] = Encode(message),
                ["result"] = result
            });
        }

        #endregion

        /// <summary>E14: log in by user name or e-mail; success issues a new token.</summary>
        public Response Login(Request r)
        {
            string username = r.Q("username");
            string password = r.Q("password");
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                return Reply(BadParameter, "参数错误");
            lock (_lock)
            {
                User user = FindUser(username);
                if (user == null)
                    return Reply(NoSuchUser, "用户不存在");
                if (user.Password != password)
                    return Reply(WrongPassword, "密码错误");
                string token = NewToken(user);
                return Reply(Success, "登录成功", new JsonObject
                {
                    ["username"] = Encode(user.Username),
                    ["token"] = Encode(token)
                });
            }
        }

        /// <summary>E15: errorCode 5 when the name is taken (logintype usermail also matches e-mails).</summary>
        public Response LoginNameExist(Request r)
        {
            string username = r.Q("username");
            string type = r.Q("logintype");
            if (string.IsNullOrEmpty(username) || (type != "usermail" && type != "username"))
                return Reply(BadParameter, "参数错误");
            lock (_lock)
            {
                bool exists = type == "usermail"
                    ? FindUser(username) != null
                    : _users.Any(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));
                return exists ? Reply(UserExists, "用户名已存在") : Reply(Success, "用户名可用");
            }
        }

        /// <summary>E16: the user name of a token (result null when the token is unknown).</summary>
        public Response UsernameByToken(Request r)
        {
            string username = UserOfToken(r.Q("token"));
            return username == null
                ? Reply(InvalidToken, "token无效")
                : Reply(Success, "查询成功", Encode(username));
        }

        /// <summary>E18: the profile of the user, when the token is theirs.</summary>
        public Response UserProfile(Request r)
        {
            lock (_lock)
            {
                User user = Authorized(r.Q("username"), r.Q("token"));
                if (user == null)
                    return Reply(InvalidToken, "token无效");
                return Reply(Success, "查询成功", new JsonObject
                {
                    ["username"] = Encode(user.Username),
                    ["facePic"] = Encode(user.FacePic),
                    ["nickname"] = Encode(user.Nickname),
                    ["gradeName"] = Encode(user.GradeName),
                    ["createTime"] = Encode(user.CreateTime),
                    ["level"] = user.Level,
                    ["experience"] = user.Experience
                });
            }
        }

        /// <summary>E19: the message ends "viptype:N" (0 none, 1 ordinary VIP, 2 premium VIP).</summary>
        public Response VipType(Request r)
        {
            lock (_lock)
            {
                User user = FindUser(r.Q("username") ?? string.Empty);
                if (user == null)
                    return Reply(NoSuchUser, "用户不存在");
                return Reply(Success, "viptype:" + user.VipType.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// E20: infovalue = base64(3DES(UrlEncode(user) + "&amp;" + UrlEncode(password))) with the key
        /// at "index" (1-based). E-mail registration needs an '@' in the name, the other a name
        /// without '@' or spaces; passwords need 6 characters. The result is a new token.
        /// </summary>
        public Response Register(Request r, bool email)
        {
            string[] pair;
            try
            {
                byte[] plain = Decrypt(r.Q("infovalue"), r.Q("index"));
                pair = Encoding.UTF8.GetString(plain).Split('&');
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentException)
            {
                return Reply(BadParameter, "参数错误");
            }
            if (pair.Length != 2)
                return Reply(BadParameter, "参数错误");
            string username = WebUtility.UrlDecode(pair[0]);
            string password = WebUtility.UrlDecode(pair[1]);

            if (email)
            {
                int at = username.IndexOf('@');
                if (at <= 0 || at == username.Length - 1 || username.Any(char.IsWhiteSpace))
                    return Reply(BadUsername, "邮箱格式不正确");
            }
            else if (username.Length == 0 || username.Length > 32 || username.Contains('@') || username.Any(char.IsWhiteSpace))
            {
                return Reply(BadUsername, "用户名格式不正确");
            }
            if (password.Length < 6)
                return Reply(BadPassword, "密码长度不能少于6位");

            lock (_lock)
            {
                if (FindUser(username) != null)
                    return Reply(UserExists, "用户名已存在");
                var user = new User
                {
                    Username = username,
                    Email = email ? username : null,
                    Password = password,
                    Nickname = email ? username.Substring(0, username.IndexOf('@')) : username,
                    Level = _catalogue.NewUser.Level,
                    Experience = 0,
                    GradeName = _catalogue.NewUser.GradeName,
                    VipType = 0,
                    CreateTime = ContentService.LocalTime(r.Time),
                    FacePic = _catalogue.NewUser.FacePic
                };
                _users.Add(user);
                return Reply(Success, "注册成功", Encode(NewToken(user)));
            }
        }

        /// <summary>E21: the account cookie values, when the token is the user's.</summary>
        public Response Cookie(Request r)
        {
            lock (_lock)
            {
                string token = r.Q("token");
                User user = Authorized(r.Q("username"), token);
                if (user == null)
                    return Reply(InvalidToken, "token无效");
                return Reply(Success, "查询成功", new JsonObject
                {
                    ["ppToken"] = token,
                    ["PPKey"] = Md5Hex(user.Username + "|" + token + "|" + _catalogue.Keys.HashSalt),
                    ["PPName"] = Uri.EscapeDataString(user.Username),
                    ["UDI"] = Md5Hex("udi|" + user.Username)
                });
            }
        }

        /// <summary>
        /// E13: ustr/dstr are base64(3DES(user or device ID)) with the key at "index", md5 =
        /// lower-hex MD5(ustr + dstr + HashSalt). iscool is false for a user marked "blocked" and for
        /// a device listed in way.blockedDevices. The reply is base64(3DES(JSON)) with the same key.
        /// </summary>
        public Response Way(Request r)
        {
            string ustr = r.Q("ustr") ?? string.Empty;
            string dstr = r.Q("dstr");
            string md5 = r.Q("md5");
            string index = r.Q("index");
            if (string.IsNullOrEmpty(dstr) || string.IsNullOrEmpty(md5))
                throw new BadRequestException("dstr and md5 are required");
            if (!string.Equals(md5, Md5Hex(ustr + dstr + _catalogue.Keys.HashSalt), StringComparison.Ordinal))
                return Response.Text(403, "md5 mismatch");

            string device;
            string username = string.Empty;
            try
            {
                device = Encoding.UTF8.GetString(Decrypt(dstr, index));
                if (ustr.Length > 0)
                    username = Encoding.UTF8.GetString(Decrypt(ustr, index));
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentException)
            {
                throw new BadRequestException("ustr/dstr do not decrypt with key " + index);
            }

            int userType = 0;
            bool blocked = _catalogue.Way.BlockedDevices.Contains(device);
            lock (_lock)
            {
                User user = username.Length > 0 ? FindUser(username) : null;
                if (user != null)
                {
                    blocked |= user.Blocked;
                    userType = user.VipType;
                }
            }

            // Members in the DataContract order (by name), as DataContractJsonSerializer writes them.
            var info = new JsonObject
            {
                ["areacode"] = _catalogue.Way.AreaCode,
                ["daytype"] = r.Time.DayOfWeek == DayOfWeek.Saturday || r.Time.DayOfWeek == DayOfWeek.Sunday,
                ["dctime"] = 0,
                ["iscool"] = !blocked,
                ["localcode"] = "",
                ["ppi"] = "",
                ["time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                ["usertype"] = userType
            };
            byte[] cipher = Encrypt(Encoding.UTF8.GetBytes(Response.ToJson(info)), index);
            return Response.Text(200, Convert.ToBase64String(cipher));
        }

        #region crypto

        private TripleDES Cipher(string index)
        {
            int keyIndex;
            if (!int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out keyIndex)
                || keyIndex < 1 || keyIndex > _catalogue.Keys.KeySet.Count)
                throw new ArgumentException("key index out of range");
            TripleDES des = TripleDES.Create();
            des.Key = Convert.FromBase64String(_catalogue.Keys.KeySet[keyIndex - 1]);
            return des;
        }

        private byte[] Decrypt(string base64, string index)
        {
            // A '+' sent unescaped arrives as a space.
            byte[] cipher = Convert.FromBase64String((base64 ?? string.Empty).Replace(' ', '+'));
            using (TripleDES des = Cipher(index))
                return des.DecryptCbc(cipher, Convert.FromBase64String(_catalogue.Keys.Iv));
        }

        private byte[] Encrypt(byte[] plain, string index)
        {
            using (TripleDES des = Cipher(index))
                return des.EncryptCbc(plain, Convert.FromBase64String(_catalogue.Keys.Iv));
        }

        internal static string Md5Hex(string text)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }

        #endregion
    }
}
