using InfinityEngine.Interpolations;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace InfinityEngine
{
    public static class Infinity
    {
        public static Color RandomColor()
        {
            return new Color(Random.value, Random.value, Random.value, 1f);
        }

        /// <summary>
        /// Loads the scene once delay seconds of frames have passed.
        /// </summary>
        public static void LoadLevelAfterDelay(string name, float delay)
        {
            new Interpolable(delay, (interpolable, t) => { }).OnComplete(arg => SceneManager.LoadScene(name)).Start();
        }
    }
}
