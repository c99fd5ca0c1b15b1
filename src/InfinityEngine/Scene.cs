namespace InfinityEngine
{
    /// <summary>
    /// A scene of the build, kept by name.
    /// </summary>
    [System.Serializable]
    public class Scene
    {
        public string name;

        public static explicit operator string(Scene scene)
        {
            return scene.name;
        }
    }
}
