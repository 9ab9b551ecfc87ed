/*
 * Runs the menu where the player first picks an environment and then a level. Start reads the
 * "Level{n}Comlt" flags written by LevelComplete to lock level buttons. Level 3 and level 6
 * completion also open the evening and night choices. OnEnvirnmentSelected stores the choice in
 * the static GameManagMtn.Envirnment and switches to the level panel. OnLevelSelection saves the
 * level under "Level" and loads "AdLoading"; LevelComplete later reads that key to choose its
 * reward branch.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {

	public GameObject levelSelectionPanel;
	public GameObject EnvironmentSelection;
	public GameObject evening ;
	public GameObject night ;
	public Button Eveningbtn ;
	public Button NightBtn ;
	/// <summary>
	/// LevelLockImage and LevelButtons are parallel arrays. Index i is gated by "Level{i+1}Comlt",
	/// and Start indexes up to 10, so each needs at least 11 elements.
	/// </summary>
	public GameObject[] LevelLockImage;
	public Button[] LevelButtons;
	
	// Use this for initialization
	void Start () {
		
		// With ads on, the large banner from the loading screen is swapped for a 280x80 "small"
		// banner at the bottom.
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1)
		{
			admob.Admob.Instance().removeNativeBanner ("large");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80),admob.AdPosition.BOTTOM_CENTER,0,"YOUR_ADMOB_SMALL_NATIVE_UNIT_ID","small");
		}
		
		
		// Evening opens after level 3 is completed and night after level 6. Without the flag,
		// their cover objects and buttons keep their scene state.
		if(PlayerPrefs.GetInt("Level3Comlt")==1)
		{
			evening.gameObject.SetActive(false);
			Eveningbtn.interactable = true;
		}
		
		if(PlayerPrefs.GetInt("Level6Comlt")==1)
		{
			night.gameObject.SetActive(false);
			NightBtn.interactable = true;
		}
		
		
		// Level1Comlt gates index 0. When it is set, the lock image is hidden and the button keeps
		// its scene setting. Otherwise the lock shows and the button is disabled. The blocks below
		// repeat this for indexes 1 to 10.
		if(PlayerPrefs.GetInt("Level1Comlt") ==1)
		{
			LevelLockImage[0].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[0].gameObject.SetActive(true);
			LevelButtons[0].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level2Comlt") ==1)
		{
			LevelLockImage[1].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[1].gameObject.SetActive(true);
			LevelButtons[1].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level3Comlt") ==1)
		{
			LevelLockImage[2].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[2].gameObject.SetActive(true);
			LevelButtons[2].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level4Comlt") ==1)
		{
			LevelLockImage[3].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[3].gameObject.SetActive(true);
			LevelButtons[3].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level5Comlt") ==1)
		{
			LevelLockImage[4].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[4].gameObject.SetActive(true);
			LevelButtons[4].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level6Comlt") ==1)
		{
			LevelLockImage[5].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[5].gameObject.SetActive(true);
			LevelButtons[5].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level7Comlt") ==1)
		{
			LevelLockImage[6].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[6].gameObject.SetActive(true);
			LevelButtons[6].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level8Comlt") ==1)
		{
			LevelLockImage[7].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[7].gameObject.SetActive(true);
			LevelButtons[7].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level9Comlt") ==1)
		{
			LevelLockImage[8].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[8].gameObject.SetActive(true);
			LevelButtons[8].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level10Comlt") ==1)
		{
			LevelLockImage[9].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[9].gameObject.SetActive(true);
			LevelButtons[9].interactable = false;
		}
		if(PlayerPrefs.GetInt("Level11Comlt") ==1)
		{
			LevelLockImage[10].gameObject.SetActive(false);
		}
		else
		{
			LevelLockImage[10].gameObject.SetActive(true);
			LevelButtons[10].interactable = false;
		}
		
		// This removal runs even when "ADSUNLOCK" is 1, unlike the calls above.
		admob.Admob.Instance().removeNativeBanner ("large");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void MountainDrive()
	{
		SceneManager.LoadScene("Mountain");
	}
	public void BridgeDrive()
	{
		SceneManager.LoadScene("playMode");
	}
	
	/// <summary>
	/// env comes from the argument set on each environment button. It is stored in a static so it
	/// survives the scene load.
	/// </summary>
	public void OnEnvirnmentSelected(int env)
	{
		GameManagMtn.Envirnment = env;
		EnvironmentSelection.gameObject.SetActive(false);
		levelSelectionPanel.gameObject.SetActive (true);
	
	}
	public void OnLevelSelection(int l)
	{
		admob.Admob.Instance().removeNativeBanner ("small");
		// LevelComplete reads this key to pick its reward branch. It has branches for 1 to 12.
		PlayerPrefs.SetInt("Level",l);
		SceneManager.LoadScene("AdLoading");
	}
	
	/// <summary>
	/// The small banner is removed before leaving, so it does not stay up over the garage.
	/// </summary>
	public void BackEnvironment()
	{
		admob.Admob.Instance().removeNativeBanner ("small");
		SceneManager.LoadScene("Garage");
	}
	/// <summary>
	/// Returns to the environment panel without changing the stored environment.
	/// </summary>
	public void BackLevel()
	{
		levelSelectionPanel.gameObject.SetActive (false);
		EnvironmentSelection.gameObject.SetActive (true);
	}

}
