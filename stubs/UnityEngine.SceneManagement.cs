// Stand-in for Unity's engine (UnityEngine.SceneManagement): the host gives SceneManager the build
// list and a builder that makes a scene's objects.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static string[] buildList;
        public static Action<string> builder;
        static Scene active;
        static string pending;

        public static Scene GetActiveScene() => active;

        /// <summary>Takes effect at the end of the frame; until then the old scene stays active.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Array.IndexOf(buildList, sceneName) < 0) Debug.Log("Scene '" + sceneName + "' is not in the build list");
            else pending = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex) => LoadScene(buildList[sceneBuildIndex]);

        internal static void LoadPending()
        {
            if (pending == null) return;
            active = new Scene { name = pending, buildIndex = Array.IndexOf(buildList, pending) };
            pending = null;
            Engine.objects.Clear();
            builder(active.name);
            Engine.StartScripts();
        }
    }
}
