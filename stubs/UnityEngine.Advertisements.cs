// Stand-in for the Unity Ads SDK (namespace UnityEngine.Advertisements): shows no ad, prints and
// keeps the game id that it was initialized with.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static string gameId;

        // True, as on the phones the game is made for.
        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode)
        {
            Debug.Log("Unity Ads initialized: " + gameId);
            Advertisement.gameId = gameId;
        }
    }
}
