// Stand-in for the Unity Ads plugin (UnityEngine.Advertisements). No ad network is reached:
// whether a rewarded video is ready, and how its viewer ends it, are this stand-in's settings.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool videoReady;
        public static ShowResult viewerEnds = ShowResult.Finished;

        public static bool IsReady(string placementId) { return videoReady; }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("video " + placementId + ": " + viewerEnds);
            options.resultCallback(viewerEnds);
        }
    }
}
