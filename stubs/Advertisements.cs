// Stand-in for Unity Ads, not the ad service: no network is asked, a video is ready once a game id
// is set, and showing one prints a line.
using System;

namespace UnityEngine.Advertisements {
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement {
        // What the viewer does with a video: Finished, unless a test sets another.
        public static ShowResult viewerResult = ShowResult.Finished;

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode) { isInitialized = !string.IsNullOrEmpty(gameId); }

        public static bool IsReady() { return isInitialized; }

        public static bool IsReady(string placementId) { return isInitialized; }

        public static void Show(ShowOptions options) {
            Console.WriteLine("Unity Ads video shown");
            options.resultCallback(viewerResult);
        }
    }
}
