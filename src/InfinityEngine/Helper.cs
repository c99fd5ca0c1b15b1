/*
 * Exposes Unity's Application calls as public instance methods, so UI events can quit the app or
 * open a web or Android market link.
 */
using UnityEngine;

namespace InfinityEngine
{
	public class Helper : MonoBehaviour 
	{
		public void Quit()
		{
			Application.Quit();			
		}
	
		public void OpenUrl(string url)
		{
			Application.OpenURL(url);
		}
		
		public void OpenAndroidMarketUrl(string packageName)
		{
			Application.OpenURL(string.Format("market://details?id={0}", packageName));
		}
	}
}
