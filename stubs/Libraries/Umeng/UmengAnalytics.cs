// Stand-in for the Umeng analytics client (UmengSDK). Nothing is collected or sent; each call leaves a debug trace
// line. Not the library's code.
using System;
using System.Diagnostics;

namespace UmengSDK
{
    public static class UmengAnalytics
    {
        public static void StartTrack(string appKey)
        {
            Debug.WriteLine("umeng: session start " + appKey);
        }

        public static void EndTrack()
        {
            Debug.WriteLine("umeng: session end");
        }

        public static void TrackPageStart(string pageName)
        {
            Debug.WriteLine("umeng: page start " + pageName);
        }

        public static void TrackPageEnd(string pageName)
        {
            Debug.WriteLine("umeng: page end " + pageName);
        }

        public static void TrackException(Exception e, string message)
        {
            Debug.WriteLine("umeng: exception " + message + " " + e);
        }

        public static void TrackError(string error)
        {
            Debug.WriteLine("umeng: error " + error);
        }
    }
}
