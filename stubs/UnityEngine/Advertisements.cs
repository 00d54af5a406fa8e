// Stand-in for the engine's video ads: no ad is shown, the call prints one line.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show()
        {
            Debug.Log("ad: video");
        }
    }
}
