/*
 * Turns the play scene into a result screen the first time one of two static flags is raised. On
 * completion it reads the elapsed time from TimeControl and stops the timer. It then converts the
 * time against a per-level constant, rates it, adds the level reward to "Score" and writes
 * "Level{n}Comlt", which Menu reads to unlock buttons and environments. On failure it stops the
 * timer and shows the failed panel. In both cases, unless "ADSUNLOCK" is 1, it shows a native
 * banner and tries a full-screen ad. The once flag is reset only in Start, so each scene load
 * handles at most one outcome.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class LevelComplete : MonoBehaviour {
	
	/// <summary>
	/// Static, so other scripts can raise it to 1. Update handles it and puts it back to 0.
	/// </summary>
	public static int Levelfailed ;
	/// <summary>
	/// A value of 1 opens the results. A value of 2 is just cleared back to 0 with nothing else
	/// done.
	/// </summary>
	public static int LevelCmplt = 0;
	public  Text Score;
	
	public Text time;
	public Text performance;
	/// <summary>
	/// Blocks a second pass through either result branch until Start runs again.
	/// </summary>
	private bool once = false;
	
	public GameObject LevelCompltPnl;
	public GameObject GameControl;
	public GameObject LevelfailedPnl;

	public GameObject goodImage;
	public GameObject goodImage1;
	public GameObject VeryGoodImage;
	public GameObject VeryGoodImage1;
	public GameObject ExcellentImage;
	public GameObject ExcellentImage1;


	public GameObject TimeCOntrolScript;
	private int scores;
	/// <summary>
	/// First holds the raw TimeControl.timeOfEach value, then the converted value that is shown and
	/// rated.
	/// </summary>
	private float completeTime;
	
	// Use this for initialization
	void Start () {
		// The statics outlive scene loads, so they are cleared here. Otherwise a leftover 1 from
		// the last play would open a result panel on the first frame.
		once = false;
		LevelCmplt = 0;
		Levelfailed = 0;
		// The ad SDKs are set up and videos and interstitials are fetched at scene start. This
		// gives them time to be ready, which Update checks with IsReady/isAvailable before showing
		// anything.
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Completion is tested first. If both flags are 1 in the same frame, the win is processed
		// and once then blocks the failure branch.
		if(LevelCmplt == 1 && once==false)
		{
			
			// timeOfEach is read before the timer object is turned off below, so the value is the
			// one at the moment of completion.
			completeTime = TimeControl.timeOfEach;
		    admob.Admob.Instance().removeBanner ("defaultBanner");
			once = true;
			
			// StopLevelTime is zeroed and the timer object deactivated so the timer stops while
			// the panel is up.
			TimeControl.StopLevelTime = 0;
			TimeCOntrolScript.gameObject.SetActive(false);
			// "Level" is written by Menu.OnLevelSelection. Each branch below has the same shape
			// and differs only in the base constant, the rating bands, the reward and the flag
			// key. A level outside 1 to 12 gets no reward, but the panel and ads still show.
			if(PlayerPrefs.GetInt("Level")==1)
			{
				Score.text ="$100";
				// For example, a timeOfEach of 40 gives 100 - 40 = 60, shown as "60 sec" and rated
				// Excellent because 60 < 70.
				completeTime = 100 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				// The bands are: below 70 Excellent, 70 to under 85 Very Good, 85 to under 100
				// Good. A value of 100 or more matches none, so no rating text or image is set.
				if (completeTime >= 70 && completeTime < 85)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 70)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 85 && completeTime < 100)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
                // The reward is added to the saved total that the garage spends: 250 becomes 350.
                // The Score label shows only the reward, not the new total.
                scores=PlayerPrefs.GetInt("Score");
				scores=scores + 100;
				PlayerPrefs.SetInt("Score",scores);
				
				// Menu.Start reads this flag and hides LevelLockImage[0] when it is 1.
				PlayerPrefs.SetInt("Level1Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==2)
			{
				Score.text ="$200";
				// Levels 2, 6, 10 and 11 use base 130 with bands at 95 and 115. For example, a
				// timeOfEach of 20 gives 110, rated Very Good.
				completeTime = 130 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 95 && completeTime < 115)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 95)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 115 && completeTime < 130)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
			
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 200;
				PlayerPrefs.SetInt("Score",scores);
				
				// Menu.Start reads Level2Comlt to unlock index 1.
				PlayerPrefs.SetInt("Level2Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==3)
			{
				Score.text ="$300";
				// Levels 3 and 9 use base 150 with bands at 120 and 135. For example, a timeOfEach
				// of 10 gives 140, rated Good.
				completeTime = 150 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 120 && completeTime < 135)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 120)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 135 && completeTime < 150)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
			
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 300;
				PlayerPrefs.SetInt("Score",scores);
				
				// Level3Comlt also unlocks the evening environment in Menu.
				PlayerPrefs.SetInt("Level3Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==4)
			{
				Score.text ="$400";
				// Levels 4, 8 and 12 use base 110 with bands at 80 and 95. For example, a
				// timeOfEach of 35 gives 75, rated Excellent.
				completeTime = 110 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 80 && completeTime < 95)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 80)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 95 && completeTime < 110)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 400;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level4Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==5)
			{
				Score.text ="$500";
				// Levels 5 and 7 use base 155 with bands at 125 and 140. For example, a timeOfEach
				// of 25 gives 130, rated Very Good.
				completeTime = 155 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 125 && completeTime < 140)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 125)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 140 && completeTime < 155)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 500;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level5Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==6)
			{
				Score.text ="$600";
				completeTime = 130 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 95 && completeTime < 115)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 95)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 115 && completeTime < 130)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 600;
				PlayerPrefs.SetInt("Score",scores);
				
				// Level6Comlt also unlocks the night environment in Menu.
				PlayerPrefs.SetInt("Level6Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==7)
			{
				Score.text ="$700";
				completeTime = 155 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 125 && completeTime < 140)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 125)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 140 && completeTime < 155)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 700;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level7Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==8)
			{
				Score.text ="$800";
				completeTime = 110 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 80 && completeTime < 95)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 80)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
				}
				else if (completeTime >= 95 && completeTime < 110)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 800;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level8Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==9)
			{
				Score.text ="$900";
				completeTime = 150 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 120 && completeTime < 135)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 120)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 135 && completeTime < 150)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 900;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level9Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==10)
			{
				Score.text ="$1000";
				completeTime = 130 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 95 && completeTime < 115)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 95)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 115 && completeTime < 130)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 1000;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level10Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==11)
			{
				Score.text ="$1100";
				completeTime = 130 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 95 && completeTime < 115)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 95)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 115 && completeTime < 130)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 1100;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level11Comlt",1);
			}
			else if(PlayerPrefs.GetInt("Level")==12)
			{
				Score.text ="$1200";
				completeTime = 110 -completeTime;
				
				time.text = completeTime.ToString("0") + " sec";
				if (completeTime >= 80 && completeTime < 95)
				{
					performance.text = "Very Good";
					VeryGoodImage.gameObject.SetActive(true);
					VeryGoodImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime < 80)
				{
					performance.text = "Excellent";
					ExcellentImage.gameObject.SetActive(true);
					ExcellentImage1.gameObject.SetActive(true);
					
				}
				else if (completeTime >= 95 && completeTime < 110)
				{
					performance.text = "Good";
					goodImage.gameObject.SetActive(true);
					goodImage1.gameObject.SetActive(true);
					
				}
				
				scores=PlayerPrefs.GetInt("Score");
				scores=scores + 1200;
				PlayerPrefs.SetInt("Score",scores);
				
				PlayerPrefs.SetInt("Level12Comlt",1);
			}

			// "ADSUNLOCK" set to 1 skips every ad call below. Any other value, including a missing
			// key (0), shows ads.
			if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
			{
				// Any banner under the "large" tag is removed before a 280x250 one is shown at the
				// top left under the same tag.
				admob.Admob.Instance().removeNativeBanner ("large");
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.TOP_LEFT,0,"YOUR_ADMOB_LARGE_NATIVE_UNIT_ID","large");
			}
			
			LevelCompltPnl.gameObject.SetActive(true);
			
			// The gameplay object is turned off while the results show.
			GameControl.gameObject.SetActive(false);
			// The flag goes back to 0, but once stays true, so raising the flag again does nothing
			// until Start runs.
			LevelCmplt = 0;
			

			if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
			{
				// At most one full-screen ad is shown, tried in this order: Unity Ads, the
				// preloaded AppLovin interstitial (preloading the next one), Heyzap video, Heyzap
				// interstitial. If none is ready, nothing is shown.
				if (UnityEngine.Advertisements.Advertisement.IsReady()) {
					UnityEngine.Advertisements.Advertisement.Show () ;
				} else if (AppLovin.HasPreloadedInterstitial()) {
					AppLovin.ShowInterstitial ();
					AppLovin.PreloadInterstitial();
				} 
				else if (Heyzap.HZVideoAd.isAvailable()) {
					Heyzap.HZVideoAd.show ();
				}
				else if (Heyzap.HZInterstitialAd.isAvailable()) {
					Heyzap.HZInterstitialAd.show ();
				}
			}
			
		}
		else if(LevelCmplt == 2)
		{
			LevelCmplt = 0;
		}
		
		else if(Levelfailed == 1 && once == false)
		{
			print("Failed");
			once = true;
			
			// As on completion, the timer is stopped and hidden so it no longer runs behind the
			// failed panel.
			TimeControl.StopLevelTime = 0;
			TimeCOntrolScript.gameObject.SetActive(false);
			
			
			// The flag is cleared at once, while once keeps this branch from running again this
			// scene.
			Levelfailed = 0;

			if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
			{
				// On failure the default banner is removed only when ads are on. The completion
				// branch removes it in every case.
				admob.Admob.Instance().removeBanner ("defaultBanner");
				admob.Admob.Instance().removeNativeBanner ("large");
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.TOP_LEFT,0,"YOUR_ADMOB_LARGE_NATIVE_UNIT_ID","large");
			}
			LevelfailedPnl.gameObject.SetActive(true);
			GameControl.gameObject.SetActive(false);
			if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
			{
				// The failure order is reversed: Heyzap interstitial, then Heyzap video, then
				// Unity Ads. AppLovin is not tried here.
				if (Heyzap.HZInterstitialAd.isAvailable()) {
					Heyzap.HZInterstitialAd.show ();
				} 
				else if (Heyzap.HZVideoAd.isAvailable()) {
					Heyzap.HZVideoAd.show ();
				} 
				else if (UnityEngine.Advertisements.Advertisement.IsReady()) {
					UnityEngine.Advertisements.Advertisement.Show ();
				} 
			}
		}
	}
	
	/// <summary>
	/// The panels are hidden before the Menu scene loads, so nothing from the results shows during
	/// the switch.
	/// </summary>
	public void Home()
	{
		LevelCompltPnl.gameObject.SetActive(false);
		LevelfailedPnl.gameObject.SetActive(false);
		
		SceneManager.LoadScene("Menu");
	}
}
