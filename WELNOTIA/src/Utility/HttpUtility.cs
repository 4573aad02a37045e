using System;

namespace WELNOTIA.Utility
{
    public static class HttpUtility
    {
        /// <summary>
        /// Fills the format's placeholders with the arguments, each escaped as URI data, so that
        /// base64 text, app:// links and user names arrive unchanged.
        /// </summary>
        public static Uri BuildUri(string format, params object[] args)
        {
            var escaped = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                escaped[i] = Uri.EscapeDataString(Convert.ToString(args[i]) ?? string.Empty);

            return new Uri(string.Format(format, escaped));
        }
    }
}
