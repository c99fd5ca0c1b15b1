/*
 * Static helpers over integer values keyed by string, built only on VP.GetInt, VP.SetInt and
 * VP.Save, with VP.Save called right after every write.
 */
using UnityEngine;
using InfinityEngine.Serialization;

namespace InfinityEngine
{
	public class ScoreManager
	{
		public static int Get(string key, int defaultValue = 0)
		{
			return VP.GetInt(key, defaultValue);
		}
		
		public static bool SetIFBestScore(string key, int value)
		{
			int v =  VP.GetInt(key);
            // Because the test is >=, an equal score is written again and the method still returns
            // true.
            if (value >= v)
            {
				VP.SetInt(key, value);
				VP.Save();
				return true;
			}
			return false;
		}
		
		public static void Set(string key, int value)
		{
			VP.SetInt(key, value);
			VP.Save();
		}
		
		public static void IncreaseValueOf(string key, int value)
		{
			VP.SetInt(key, VP.GetInt(key) + value);
			VP.Save();
		}
	}
}
