// Stand-in for the Unity engine: scenes by build index; loading one clears the objects of the last.
using UnityEngine.SceneManagement;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            active.buildIndex = sceneBuildIndex;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => new AsyncOperation { scene = sceneBuildIndex, frame = Time.frameCount };
    }
}

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal int scene, frame;
        bool loaded;

        public float progress => isDone ? 1f : 0.9f;

        /// <summary>
        /// Unlike Unity, the load happens only when isDone is read after frameCount moves; progress
        /// stays 0.9 till then.
        /// </summary>
        public bool isDone
        {
            get
            {
                if (!loaded && Time.frameCount > frame)
                {
                    loaded = true;
                    SceneManager.LoadScene(scene);
                }
                return loaded;
            }
        }
    }
}
