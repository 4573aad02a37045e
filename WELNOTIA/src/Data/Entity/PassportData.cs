/*
 * Passport reply types that only hold data; each subclass adds its own fields to the ErrorCode and
 * Message it inherits, so code that takes a PassportData can read the status of any reply.
 */
namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// Base for every passport reply; subclasses add their payload next to the shared error code
    /// and message.
    /// </summary>
    public class PassportData
    {
        /// <summary>
        /// An int property reads 0 until it is set, so 0 cannot tell a reply with no code from one
        /// that sent 0.
        /// </summary>
        public int ErrorCode { get; set; }
        public string Message { get; set; }
    }

    public class CookieInfo : PassportData
    {
        public string Cookie { get; set; }
    }

    public class AccountExistData : PassportData
    {
        /// <summary>
        /// IsExist defaults to false, so a reply that never sets it reads as an account that does
        /// not exist.
        /// </summary>
        public bool IsExist { get; set; }
    }

    public class TokenInfo : PassportData
    {
        public string Username { get; set; }
        public string Token { get; set; }
    }

    public class UsernameData : PassportData
    {
        public string Username { get; set; }
    }

    public class UserProfile : PassportData
    {
        public string Username { get; set; }
        public string Portrait { get; set; }
        public string Nickname { get; set; }
        public int Level { get; set; }
        public string Grade { get; set; }
        public int Experience { get; set; }
        public string CreateTime { get; set; }
    }

    public class VIPStatusInfo : PassportData
    {
        public VIPStatus Status { get; set; }
    }

}
