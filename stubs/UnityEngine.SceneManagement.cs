// Stand-in for Unity's scene manager (namespace UnityEngine.SceneManagement). Loading a scene
// destroys the objects of the scene before and makes the new one active; the host builds its
// objects when sceneLoaded tells it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
        public GameObject[] GetRootGameObjects() => SceneManager.objects.ToArray();
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        // Not Unity's API: the game's build list, which the host hands in at start.
        public static string[] buildList = new string[0];
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static Scene active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(buildList, sceneName));

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var g in objects.ToArray())
                Object.Destroy(g);
            active = new Scene { name = buildList[sceneBuildIndex], buildIndex = sceneBuildIndex };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
