using UnityEngine;

#if UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif

namespace InfinityEngine
{
	/// <summary>
	/// Scene loader.
	/// 
	/// To load a scene with a delay please use this
	/// 
	/// E.g :
	///     Invoke("LoadLevel", delay);
	///     void LoadLevel()
	///     { 
	///         Application.LoadLevel(sceneName);
	///     }
	/// </summary>
	public class SceneLoader : MonoBehaviour 
	{
		public Scene scene;
		public float delay;
		public bool loadOnStart;
	
		void OnValidate()
		{
			delay = Mathf.Clamp(delay, 0f, delay);
		}

		void Start()
		{
			if(loadOnStart) Load();
		}

		public void Load()
		{
			Infinity.LoadLevelAfterDelay((string)scene, delay);
		}
	}
}
