/*
 * Walks a passenger toward the object tagged BusDoor and deactivates it on touching that door's
 * trigger. Movement is gated by the static passengerwalk, which all instances share and every
 * Start resets to 0; while it is 1, Update plays the walk animation, faces the door and moves
 * toward it at one unit per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveTowardsBus : MonoBehaviour
{
    private float speed = 2;
    private Transform target;

    [HideInInspector]
    public bool MoveBusIsAtStop;
    public static int passengerwalk = 0;
    void Awake()
    {
        target = GameObject.FindGameObjectWithTag("BusDoor").transform;
    }
void Start()
    {
     passengerwalk=0;

    }
    void Update()
    {
        if (passengerwalk == 1)
        {

            PassengersWalk();
            transform.LookAt(target);
            transform.position = Vector3.MoveTowards(transform.position, target.position,Time.deltaTime);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("BusDoor"))
        {
            gameObject.SetActive(false);
        }
    }

    public void NewTarget(Transform ntarget)
    {
        GetComponent<Animator>().SetBool("IsWalk", true);
        GetComponent<NavMeshAgent>().SetDestination(ntarget.transform.position);
    }

    public void PassengersWalk()
    {
        GetComponent<Animator>().SetBool("IsWalk", true);
    }
}
