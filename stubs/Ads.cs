// Stand-ins for the ad services: they show no ad and log what they were asked.
using UnityEngine;

public class AdLoadWarning
{
    public static AdLoadWarning Instance = new AdLoadWarning();

    public void CallAdWarning(AdsMainManagerController.AdType type) => Debug.Log("Ads: " + type + " ad warning");
}

public class AdsMainManagerController
{
    public enum AdType { EXIT }

    public static AdsMainManagerController instance = new AdsMainManagerController();

    public void Load_Banner_Ad() => Debug.Log("Ads: banner loaded");
}

public class AdCallingHelper
{
    public static AdCallingHelper AdCallingHelper_ins = new AdCallingHelper();

    public void HideBigBanner() => Debug.Log("Ads: big banner hidden");
}
