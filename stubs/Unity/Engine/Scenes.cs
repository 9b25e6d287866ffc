// Stands in for UnityEngine.SceneManagement: scenes are built by the builders the host registers.
using UnityEngine;
using UnityStandIn;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Loads at the end of the current frame.
        public static void LoadScene(string sceneName) { Runtime.s_loads.Add(new AsyncOperation(sceneName, 1)); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation(sceneName, 4);
            Runtime.s_loads.Add(op);
            return op;
        }
    }
}
