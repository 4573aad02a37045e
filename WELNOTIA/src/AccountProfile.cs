using WELNOTIA.Data.Entity;
using System;

namespace WELNOTIA
{
    /// <summary>
    /// 帳戶資料錯誤
    /// </summary>
    /// <seealso cref="System.Exception" />
    public class AccountException : Exception
    {
        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public int ErrorCode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountException"/> class.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="message">The message.</param>
        public AccountException(int errorCode, string message ):base(message)
        {
            // ErrorCode keeps the numeric code separate from the text so callers can branch on it.
            ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// 帳戶資料
    /// </summary>
    public class AccountProfile
    {
        /// <summary>
        /// Gets the nickname.
        /// </summary>
        /// <value>The nickname.</value>
        public string NickName { get; private set; }

        /// <summary>
        /// Gets the portrait.
        /// </summary>
        /// <value>The portrait.</value>
        public Uri Portrait { get; private set; }

        /// <summary>
        /// 等級
        /// </summary>
        /// <value>The level.</value>
        public int Level { get; private set; }

        /// <summary>
        /// 會員名稱
        /// </summary>
        /// <value>The grade.</value>
        public string Grade { get; private set; }

        /// <summary>
        /// 經驗值
        /// </summary>
        /// <value>The experience.</value>
        public int Experience { get; private set; }

        /// <summary>
        /// Gets the create time.
        /// </summary>
        /// <value>The create time.</value>
        public DateTime CreateTime { get; private set; }

        /// <summary>
        /// 是否為VIP
        /// </summary>
        public bool IsVip { get; private set; }

        /// <summary>Initializes a new instance of the <see cref="AccountProfile" /> class.</summary>
        /// <param name="profile">The profile.</param>
        /// <param name="vipInfo">The vip information.</param>
        public AccountProfile(UserProfile profile, VIPStatusInfo vipInfo)
        {
            NickName = profile.Nickname;
            // new Uri throws when Portrait is null or not an absolute address, so a profile
            // without a picture fails construction here.
            Portrait = new Uri(profile.Portrait);
            Level = profile.Level;
            Grade = profile.Grade;
            Experience = profile.Experience;
            // Convert.ToDateTime parses with the current culture; a null string yields
            // DateTime.MinValue rather than an error.
            CreateTime = Convert.ToDateTime(profile.CreateTime);
            // Any status other than NOT_VIP counts as VIP, so new status values are treated as VIP
            // by default.
            IsVip = (vipInfo.Status == VIPStatus.NOT_VIP) ? false : true;
        }

    }
}
