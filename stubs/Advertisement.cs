// Stand-in for the ad service of UnityEngine.Advertisements (ADSManager, GameMan): no network and no
// real ads. No placement is ready until Initialize has run; an ad that is shown plays to its end
// unless the caller has set how the next one ends.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized;
        /// <summary>How the next ad ends; null plays it to its end.</summary>
        public static ShowResult? nextResult;
        /// <summary>The placements shown so far, in order.</summary>
        public static readonly List<string> shown = new List<string>();

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId) => Show(placementId, new ShowOptions());

        public static void Show(string placementId, ShowOptions options)
        {
            shown.Add(placementId);
            ShowResult result = nextResult ?? ShowResult.Finished;
            nextResult = null;
            options.resultCallback?.Invoke(result);
        }
    }
}
