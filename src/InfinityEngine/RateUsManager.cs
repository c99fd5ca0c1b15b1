using UnityEngine;
using UnityEngine.UI;

#if UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif

using InfinityEngine.Extensions;

namespace InfinityEngine
{
	/// <summary>
	/// Using this script to create a prompt popup to ask players to rate us
	/// . Call Method Request when is the good time to ask .
	/// </summary>
	public class RateUsManager : MonoBehaviour 
	{	
		[SerializeField] private Button btnYes = null;
		[SerializeField] private Button btnLater = null;
		[SerializeField] private Button btnNever = null;
		
		[SerializeField] private CanvasGroup popupCanvasGroup;
	
		[SerializeField] private int NumberOfLevelPlayedToShowRateUs = 2;
		
		[SerializeField] private string iOSURL = string.Empty;
		[SerializeField] private string ANDROIDURL = string.Empty;

		private string NUM_OF_LEVEL_PLAYED = "___NUM_OF_LEVEL_PLAYED___";
		
		void Awake()
		{
			popupCanvasGroup.alpha = 0f;
			Request();
			
		}
		
		void AddListeners()
		{
			btnYes.onClick.AddListener(OnClickedYes);
			btnLater.onClick.AddListener(OnClickedLater);
			btnNever.onClick.AddListener(OnClickedNever);
		}
		
		#region "Buttons"
		
		void OnClickedYes()
		{
			#if UNITY_IPHONE
			Application.OpenURL(iOSURL);
			#endif
			
			#if UNITY_ANDROID
			Application.OpenURL(ANDROIDURL);
			#endif
			
			PlayerPrefs.SetInt(NUM_OF_LEVEL_PLAYED,-1);
			PlayerPrefs.Save();

			HidePopup();
		}
		
		void OnClickedLater()
		{
			PlayerPrefs.SetInt(NUM_OF_LEVEL_PLAYED,0);
			PlayerPrefs.Save();

			HidePopup();
		}
		
		void OnClickedNever()
		{
			PlayerPrefs.SetInt(NUM_OF_LEVEL_PLAYED,-1);
			PlayerPrefs.Save();

			HidePopup();
		}
		
		#endregion
		
		#region "Private methods"
		
		void Request()
		{

			AddListeners();
			
			int numberOfLevelsPlayed = PlayerPrefs.GetInt(NUM_OF_LEVEL_PLAYED,0);
			if(numberOfLevelsPlayed == -1)
			{
				this.gameObject.SetActive(false);
				return;
			}
			
			numberOfLevelsPlayed += 1;
			
			if(numberOfLevelsPlayed >= NumberOfLevelPlayedToShowRateUs)
			{
				PromptPopup();
			}
			else
			{
				PlayerPrefs.SetInt(NUM_OF_LEVEL_PLAYED, numberOfLevelsPlayed);
				this.gameObject.SetActive(false);
			}
			
			PlayerPrefs.Save();
		}
		
		void PromptPopup()
		{
			popupCanvasGroup.DOFadeIn(1f).Start();
		}
		
		void HidePopup()
		{
			popupCanvasGroup.DOFadeOut(1f).Start();
		}
		
		#endregion
		
		
	}
}
