// Stand-in for the mobile ads plug-in that TriggerWin calls (the global Advertisements.Instance and
// MobileAds.ScreenWriter): no network and no real ads. A rewarded video shown after Initialize
// plays to its end.
using UnityEngine.Events;

public class Advertisements
{
    public static Advertisements Instance { get; } = new Advertisements();

    public bool debug;
    bool initialized;

    public void Initialize() => initialized = true;

    public void ShowRewardedVideo(UnityAction<bool> completeMethod)
    {
        if (initialized) completeMethod(true);
    }
}

namespace MobileAds
{
    public static class ScreenWriter
    {
        public static void Write(object message) => System.Console.WriteLine(message);
    }
}
