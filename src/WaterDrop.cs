using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class WaterDrop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider entering this trigger fails the level, because no tag is checked.
	/// </summary>
	void OnTriggerEnter (Collider collision)
	{
        print("199999999");
        LevelComplete.Levelfailed=1;

     


	}
}
