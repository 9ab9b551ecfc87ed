/*
 * Drives the start screen. It caps the frame rate and restores the saved sound choice. It then
 * shows a loading panel for three seconds before Main swaps in the main panel. From there the
 * player can rate the game, toggle sound, or go on to the Garage scene. The saved "Sound" key uses
 * 1 for muted and 2 for on; musicOnff writes it and Start reads it back on the next launch.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

	public GameObject Loadingpanel;
	public GameObject MainPanel;
	public GameObject soundOn;
	public GameObject soundOff;

	/// <summary>
	/// The default true matches a missing "Sound" key, which leaves the volume as it is.
	/// </summary>
	private bool isSoundOn = true ;
	

	// Use this for initialization
	void Start () {
		Application.targetFrameRate = 30;

		if (PlayerPrefs.GetInt("ADSUNLOCK")!=1) 
		{
			admob.Admob.Instance ().removeNativeBanner ("large");
			admob.Admob.Instance ().removeNativeBanner ("small");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_LARGE_NATIVE_UNIT_ID", "large");
		}

		// A value of 1 mutes and 2 unmutes. Any other value, including 0 for a missing key, leaves
		// the volume and icons as they are in the scene.
		if(PlayerPrefs.GetInt("Sound")==1) {
			AudioListener.volume = 0;
			isSoundOn = false;
			soundOff.gameObject.SetActive (true);
			soundOn.gameObject.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("Sound")==2)
		{
			AudioListener.volume = 1f;
			soundOff.gameObject.SetActive (false);
			soundOn.gameObject.SetActive (true);
			isSoundOn = true;
		}
		Loadingpanel.gameObject.SetActive (true);
		MainPanel.gameObject.SetActive (false);

		// Main is called by name after 3 seconds, so renaming Main means changing this string too.
		Invoke ("Main" , 3.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Main()
	{
		if (PlayerPrefs.GetInt("ADSUNLOCK")!=1) 
		{
		admob.Admob.Instance ().removeNativeBanner ("large");
		// The large banner moves to the top right once the main panel replaces the loading panel.
		admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_LARGE_NATIVE_UNIT_ID", "large");
		}
		Loadingpanel.gameObject.SetActive (false);
		MainPanel.gameObject.SetActive (true);
	}
	public void  OnRateUsClick(){
		
		Application.OpenURL("market://details?id=com.brivevik.games.bus.simulator.game.free");
	}

	public void play()
	{
		// Both native banners are removed before the Garage scene loads.
		admob.Admob.Instance().removeNativeBanner ("large");
		admob.Admob.Instance().removeNativeBanner ("small");
		SceneManager.LoadScene("Garage");
}
	public void musicOnff()
	{
		
		// Each call flips the state and saves it: on becomes "Sound" 1 with volume 0, off becomes
		// "Sound" 2 with volume 1.
		if (isSoundOn) {
			AudioListener.volume = 0;
			isSoundOn = false;
			soundOff.gameObject.SetActive (true);
			soundOn.gameObject.SetActive (false);
			PlayerPrefs.SetInt("Sound",1);
		} else if(!isSoundOn){
			isSoundOn = true;
			soundOff.gameObject.SetActive (false);
			soundOn.gameObject.SetActive (true);
			AudioListener.volume = 1;
			PlayerPrefs.SetInt("Sound",2);
		}
	}
}
