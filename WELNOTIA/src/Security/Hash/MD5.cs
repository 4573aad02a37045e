namespace WELNOTIA.Security.Hash
{
    public static class MD5
    {
        /// <summary>
        /// The MD5 digest as 32 lower-case hex digits.
        /// </summary>
        public static string GetHashString(byte[] data)
        {
            return System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(data)).ToLowerInvariant();
        }
    }
}
