// Stand-in for Unity Ads: a rewarded video is always ready and is reported as watched to the end
// (ShowResult.Finished) at once. Shows nothing. Not Unity Ads; see README.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>How many videos were shown since the last Engine.Reset.</summary>
        public static int ShownCount;

        static Advertisement()
        {
            Engine.Resetting += () => ShownCount = 0;
        }

        public static bool IsReady(string placementId) { return true; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShownCount++;
            Console.WriteLine("[UnityAds] rewarded video shown");
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
