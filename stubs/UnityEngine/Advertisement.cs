// Stand-in for Unity Ads: no network; an ad shown is a line on the console.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported = true;
        static bool initialized;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        /// <summary>
        /// Ready at once after Initialize, unlike Unity Ads.
        /// </summary>
        public static bool IsReady() => initialized;

        public static void Show() => System.Console.WriteLine("Ad shown");
    }
}
