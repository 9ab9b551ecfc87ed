// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement): scenes are the
// layouts the host registered with Engine.AddScene.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name
        {
            get { return Engine.SceneName; }
        }

        /// <summary>
        /// Objects here have no parents, so every object of the scene is a root.
        /// </summary>
        public GameObject[] GetRootGameObjects()
        {
            return Engine.Objects.ToArray();
        }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The scene opens at the end of the frame. A name with no layout stays where it is, with
        /// Unity's complaint.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (!Engine.Open(sceneName))
            {
                Debug.Log("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            }
        }

        public static Scene GetActiveScene()
        {
            return new Scene();
        }
    }
}
