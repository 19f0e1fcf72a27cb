/*
 * Drives the main menu. The mute state of the attached AudioSource and the music button sprite are
 * restored from GameVars. Ad and Play Games setup waits until a stored policy acceptance exists,
 * and the menu buttons are handled here. Sign-in results go to GameVars.isLoggedIn and to the
 * "socialSignIn" preference, which Start reads to decide whether to try sign-in automatically.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class eventHandlerMain : MonoBehaviour {

	public GameObject mainHolder;
	public GameObject textHolder;
	private Image musicBtn;
	private Sprite musicOnBtn;
	public Sprite musicOffBtn;

	public void Awake() {
		musicBtn = GameObject.Find("btn_music").GetComponent<Image>();
		// The sprite shown at load is kept as the "on" image so musicBtnClick can restore it; this
		// must run before the check below swaps in musicOffBtn.
		musicOnBtn = musicBtn.sprite;
		AudioListener.pause = false;
		if (GameVars.disableMusic) {
			GetComponent<AudioSource>().mute = true;
			musicBtn.sprite = musicOffBtn;
		} else {
			GetComponent<AudioSource>().mute = false;
		}
	}
	
	public void Start () {

		// Until the policy is accepted, nothing is initialized and the policy text stays visible;
		// acceptPolicy performs the same setup once accepted.
		if (PlayerPrefs.GetInt("acceptPolicy") == 1) {
			textHolder.SetActive(false);
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
			GooglePlayGames.PlayGamesPlatform.Activate();
			// A stored 1 means the last sign-in failed, so automatic sign-in is skipped; the
			// leaderboard and achievements buttons still retry.
			if (PlayerPrefs.GetInt("socialSignIn") == 0) {
				Social.localUser.Authenticate(OnAuthCB);
			}
		}
	}

	public void leaderBoardBtn() {
		// Without sign-in this only starts authentication; OnAuthCB records the result but does
		// not open the leaderboard afterward.
		if (!GameVars.isLoggedIn) {
			Social.localUser.Authenticate(OnAuthCB);
		} else {
			Social.ShowLeaderboardUI();
		}
	}
	
	public void achievementsBtn() {
		if (!GameVars.isLoggedIn) {
			Social.localUser.Authenticate(OnAuthCB);
		} else {
			Social.ShowAchievementsUI();
		}
	}
	
	public void acceptPolicy() {
		PlayerPrefs.SetInt("acceptPolicy", 1);
		textHolder.SetActive(false);
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
		GooglePlayGames.PlayGamesPlatform.Activate();
		if (PlayerPrefs.GetInt("socialSignIn") == 0) {
			Social.localUser.Authenticate(OnAutoFirstTime);
		}
	}
	
	public void leanMorePolicy() {
		Application.OpenURL("http://www.studio.example/privacy-policy.html");
	}

	public void social1Btn() {
		Application.OpenURL("https://www.facebook.com/ExampleStudio");
	}

	public void social2Btn() {
		Application.OpenURL("https://www.twitter.com/ExampleStudio");
	}
	
	public void startGameBtn () {
		mainHolder.animation.Play("levelSelectAnimation");
	}

	public void rateGameBtn() {
		Application.OpenURL("market://details?id=" + "YOUR_APP_PACKAGE_ID");
	}
	
	/// <summary>
	/// Mute, sprite and GameVars.disableMusic change together so the button always matches the
	/// audio state.
	/// </summary>
	public void musicBtnClick () {
		if (!GameVars.disableMusic) {
			GetComponent<AudioSource>().mute = true;
			musicBtn.sprite = musicOffBtn;
			GameVars.disableMusic = true;
		} else {
			GetComponent<AudioSource>().mute = false;
			musicBtn.sprite = musicOnBtn;
			GameVars.disableMusic = false;
		}
	}

	#region SocialCallback
	public void OnAuthCB(bool result) {
		if (result) {
			GameVars.isLoggedIn = true;
			PlayerPrefs.SetInt("socialSignIn", 0);
		} else {
			GameVars.isLoggedIn = false;	
			PlayerPrefs.SetInt("socialSignIn", 1);
		}
	}
	#endregion

	#region SocialCallback
	/// <summary>
	/// Unlike OnAuthCB, a failure here leaves GameVars.isLoggedIn unchanged.
	/// </summary>
	public void OnAutoFirstTime(bool result) {
		if (result) {
			GameVars.isLoggedIn = true;
			PlayerPrefs.SetInt("socialSignIn", 0);
		} else {
			PlayerPrefs.SetInt("socialSignIn", 1);
		}
	}
	#endregion
}
