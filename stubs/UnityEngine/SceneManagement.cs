// Stand-in for the Unity engine (the host, not rebuilt): scene loading. No scene files exist here,
// so loading a scene only records it as loaded (and, for Single, as the active scene).
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive,
    }

    public struct Scene
    {
        public string name { get; internal set; }

        public bool isLoaded { get; internal set; }
    }

    public static class SceneManager
    {
        private static readonly List<string> loaded = new List<string>();
        private static string active = "";

        public static Scene GetActiveScene()
        {
            return GetSceneByName(active);
        }

        public static Scene GetSceneByName(string name)
        {
            return new Scene { name = name, isLoaded = loaded.Contains(name) };
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                loaded.Clear();
                active = sceneName;
            }
            loaded.Add(sceneName);
            return new AsyncOperation();
        }
    }
}
