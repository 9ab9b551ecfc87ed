using UnityEngine;

public class LvlSvnDest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider entering sets the bus stop stage to 3.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		GameManagMtn.BusStop = 3;

	}
}
