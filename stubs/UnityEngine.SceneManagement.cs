// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). Scenes are not written, so a
// load only ends the current one: every object not kept by DontDestroyOnLoad is destroyed.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active = "";

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string sceneName)
        {
            foreach (var go in Engine.objects.ToList())
            {
                var root = go.transform;
                while (root.parent != null) root = root.parent;
                if (!root.gameObject.kept && !go.destroyed) Engine.DestroyNow(root.gameObject);
            }
            active = sceneName;
        }
    }
}
