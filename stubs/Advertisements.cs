// Stand-in for Unity's ad service (UnityEngine.Advertisements): no ad is ever ready and Show
// answers Failed, unless a test's own call to Load gives it an ad that ends with the result given.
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
        internal static ShowResult? loaded;

        /// <summary>For tests only: makes one ad ready, which ends with this result when shown.</summary>
        public static void Load(ShowResult result) => loaded = result;

        public static bool IsReady(string placementId) => loaded != null;

        public static void Show(string placementId, ShowOptions options)
        {
            var result = loaded ?? ShowResult.Failed;
            loaded = null;
            options.resultCallback?.Invoke(result);
        }
    }
}
