/*
 * Runs the garage screen, where the player views one of three buses at a time and can buy the
 * locked ones with saved score. Bus1, Bus2 and Bus3 each show one model and its name and set
 * BusSelect. They also check the saved "Bus2Buy"/"Bus3Buy" flags to decide whether the price panel
 * shows and whether Next is usable. Bus2Buy and Bus3Buy take the price from "Score" and set those
 * flags, which unlocks the bus on later visits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GarageControl : MonoBehaviour {

	public GameObject[] Bus;
	/// <summary>
	/// Static, so it keeps its value across scene loads. It counts from 1 to 3 while the Bus array
	/// is indexed from 0, so BusSelect 2 goes with Bus[1].
	/// </summary>
	public static int BusSelect = 0 ;
	public Button nextBtn;
	public GameObject Bus2Cash;
	public GameObject Bus3Cash;
	public Text score;
	public GameObject firstBusname;
	public GameObject SecondBusname;
	public GameObject thirdBusname;


	private int userscore;
	private int scores;


	// Use this for initialization
	void Start () {
		firstBusname.SetActive(true);
		SecondBusname.SetActive(false);
		thirdBusname.SetActive(false);

		// Start always falls back to the first bus, which never needs buying, so Next stays
		// usable.
		BusSelect = 1;
		Bus2Cash.gameObject.SetActive(false);
		Bus3Cash.gameObject.SetActive(false);

		// GetInt returns 0 for a missing key, so a first run shows a score of 0.
		userscore=PlayerPrefs.GetInt("Score");
		score.text = userscore.ToString();

		// All models are hidden and then only Bus[0] is shown. Bus must have at least one element,
		// and the selectors below index up to Bus[2].
		for(int i=0;i<Bus.Length;i++)
		{Bus[i].gameObject.SetActive(false);}
		Bus[0].gameObject.SetActive(true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Bus1()
	{        firstBusname.SetActive(true);
		     SecondBusname.SetActive(false);
		     thirdBusname.SetActive(false);
	
		     nextBtn.interactable = true;
				Bus2Cash.gameObject.SetActive(false);
		        Bus3Cash.gameObject.SetActive(false);
				BusSelect = 1;
				Bus[0].gameObject.SetActive(true);
				Bus[1].gameObject.SetActive(false);
		        Bus[2].gameObject.SetActive(false);

				
	}
	public void Bus2()
	{
		firstBusname.SetActive(false);
		SecondBusname.SetActive(true);
		thirdBusname.SetActive(false);
		Bus3Cash.gameObject.SetActive(false);
		// The flag reads 0 until Bus2Buy stores 1, so an unbought bus shows its price panel and
		// blocks Next.
		if(PlayerPrefs.GetInt("Bus2Buy")!=1)
			{
		nextBtn.interactable = false;
		Bus2Cash.gameObject.SetActive(true);
				Bus3Cash.gameObject.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("Bus2Buy")==1)
		{
			Bus2Cash.gameObject.SetActive(false);
			nextBtn.interactable = true;
		}
		BusSelect = 2;
		Bus[1].gameObject.SetActive(true);
		Bus[0].gameObject.SetActive(false);
		Bus[2].gameObject.SetActive(false);
	}
	public void Bus3()
	{
		firstBusname.SetActive(false);
		SecondBusname.SetActive(false);
		thirdBusname.SetActive(true);
		Bus2Cash.gameObject.SetActive(false);
		if(PlayerPrefs.GetInt("Bus3Buy")!=1)
		{
			nextBtn.interactable = false;
			Bus2Cash.gameObject.SetActive(false);
			Bus3Cash.gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Bus3Buy")==1)
		{
			Bus3Cash.gameObject.SetActive(false);
			nextBtn.interactable = true;
		}
		BusSelect = 3;

		Bus[2].gameObject.SetActive(true);
		Bus[0].gameObject.SetActive(false);
		Bus[1].gameObject.SetActive(false);
	}

	public void next()
	{
		SceneManager.LoadScene("Menu");
	}

	public void Bus2Buy()
	{

		 scores = PlayerPrefs.GetInt("Score");
		// The price is 1000: a score of 1500 leaves 500 and unlocks the bus. At 999 or less
		// nothing changes and the price panel stays.
		if(scores>=1000)
		{
			scores = scores - 1000;
			PlayerPrefs.SetInt("Score",scores);
			score.text = scores.ToString();
			Bus2Cash.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Bus2Buy",1);
			nextBtn.interactable = true;
		}
		

	}
	public void Bus3Buy()
	{
		scores = PlayerPrefs.GetInt("Score");
		// The price is 2000: a score of 2500 leaves 500. Below 2000 the bus stays locked.
		if(scores>=2000)
		{
			scores = scores - 2000;
			PlayerPrefs.SetInt("Score",scores);
			score.text =scores.ToString();
			Bus3Cash.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Bus3Buy",1);
			nextBtn.interactable = true;
		}
		
		
	}
	public void BackGarage()
	{

		SceneManager.LoadScene("Loading");
	}
}
