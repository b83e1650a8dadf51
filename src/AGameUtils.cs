using UnityEngine;

namespace Assets.Scripts
{
    /// <summary>
    /// Store links, built from the app's own identifier and its company's name.
    /// </summary>
    public static class AGameUtils
    {
        public static void rateUsLink()
        {
            Application.OpenURL("market://details?id=" + Application.identifier);
        }

        public static void moreAppsLink()
        {
            Application.OpenURL("market://search?q=pub:" + Application.companyName);
        }
    }
}
