// Stand-in for the SceneLoader of the third-party scene-transition asset: loads the named scene at once,
// through the engine stand-in, with no transition.
using UnityEngine;

namespace KetosGames.SceneTransition
{
    public static class SceneLoader
    {
        public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
    }
}
