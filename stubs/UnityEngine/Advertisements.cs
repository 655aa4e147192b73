// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad is shown. IsReady() is true;
// Show calls resultCallback with the result named by GAME_AD_RESULT (Finished by default; Skipped or Failed).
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
        public static bool IsReady() { return true; }
        public static bool IsReady(string placementId) { return true; }
        public static void Show() { Show(null, null); }
        public static void Show(ShowOptions options) { Show(null, options); }
        public static void Show(string placementId, ShowOptions options)
        {
            string named = Environment.GetEnvironmentVariable("GAME_AD_RESULT");
            ShowResult result = Enum.TryParse(named, true, out ShowResult r) ? r : ShowResult.Finished;
            Debug.Log("Ad stand-in: no ad shown, result " + result);
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }
    }
}
