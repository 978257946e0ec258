// Stand-in for UnityEngine.SceneManagement: scene switches happen at the end of the frame (Engine),
// and sceneLoaded is raised after the switch. Not Unity; see README.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        internal static void RaiseLoaded(string name) { sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single); }
        internal static void ClearHandlers() { sceneLoaded = null; }

        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.RequestScene(sceneName); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.RequestScene(sceneName, true); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Engine.RequestScene(sceneName, true); }
    }
}
