/*
 * Walks a passenger toward the object tagged "PassengerReturn" while the static passengerwalk is
 * 1, playing its walk animation. The passenger deactivates itself on touching that object's
 * trigger. passengerwalk is shared by every instance, so one assignment starts them all. Start
 * resets it to 0.
 */
using UnityEngine;

public class MoveToStop : MonoBehaviour {

	Transform target;
	[HideInInspector]
	public bool MoveBusIsAtStop;

	public static  int passengerwalk = 0;
	 float speed = 2;

	void Start () {
		
		passengerwalk = 0;
		// A "PassengerReturn" object must exist when Start runs, or reading .transform fails.
		target = GameObject.FindGameObjectWithTag("PassengerReturn").transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(passengerwalk==1)
		{
			print("2222");
			PassengersWalk();
			transform.LookAt (target);
			// Time.deltaTime is the step limit, so the passenger moves at most 1 unit per second.
			transform.position = Vector3.MoveTowards (transform.position, target.position, Time.deltaTime);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// Touching the return point hides this passenger.
		if(other.gameObject.CompareTag("PassengerReturn"))
		{
			gameObject.SetActive(false);
		}
	}
	 public void NewTarget(Transform ntarget)
	{
		GetComponent<Animator> ().SetBool ("IsWalk", true);
		GetComponent<NavMeshAgent> ().SetDestination (ntarget.transform.position);
	}
	public void PassengersWalk()
	{
		GetComponent<Animator> ().SetBool ("IsWalk", true);
	}
}
