/*
 * Runs the bus's two-stop sequence through trigger volumes. Staying 50 physics callbacks in
 * StartStop opens the doors, freezes the bus, switches cameras and lets passengers board until all
 * have entered or 15 seconds pass; WaitAndShowStop then closes the doors, restores the main camera
 * and swaps StartStop for FinalStop. Staying 50 callbacks in FinalStop releases the passengers at
 * the door and later sets GameManagMtn.BusStop to 2.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour
{
    public Transform[] LevelBusStartingPoint;
    /// <summary>
    /// Counts consecutive OnTriggerStay calls inside a stop; reaching exactly 50 fires the stop,
    /// and leaving early resets it.
    /// </summary>
    private int StopStay;

    private GameObject[] Passenger;
    private GameObject StartStop;
    private GameObject FinalStop;
    /// <summary>
    /// Boarded count, compared with Passenger.Length, so it must reach the number of passengers
    /// found in Start.
    /// </summary>
    private int PassengersInBus;
    private GameObject[] Doors1;
    private GameObject[] Doors2;

    void Start()
    {
        // FindGameObjectsWithTag returns only active objects, so passengers inactive at this
        // moment are never counted toward the boarding goal.
        Passenger = GameObject.FindGameObjectsWithTag("Passenger");

        Debug.Log(Passenger.Length);
        StartStop = GameObject.FindGameObjectWithTag("StartStop");
        FinalStop = GameObject.FindGameObjectWithTag("FinalStop");
        // Looked up before deactivation since tag lookups skip inactive objects; hidden so the
        // final stop cannot fire first.
        FinalStop.SetActive(false);

        Doors1 = GameObject.FindGameObjectsWithTag("D1");
        Doors2 = GameObject.FindGameObjectsWithTag("D2");

        foreach (GameObject p in Passenger)
        {
            p.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void OnTriggerEnter(Collider other)
    { 
        if (StartStop.activeInHierarchy && other.gameObject.CompareTag("Passenger"))
        {
            other.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.SetActive(false);
            PassengersInBus++; 

            if (PassengersInBus == Passenger.Length)
            {
                // Stopping by name works because the timeout was started by name; this keeps it
                // from running WaitAndShowStop a second time.
                StopCoroutine("BackToBUsIfPassengersNotRide");
                StartCoroutine("WaitAndShowStop");
            }
        }
        if (other.gameObject.CompareTag("Offroad"))
        { 
        }
    }

    IEnumerator WaitAndShowStop()
    {
        foreach (GameObject p in Doors1)
        {
            p.GetComponent<Animator>().SetBool("IsDoorOpen", false);
        }
        foreach (GameObject obj in Doors2)
        {
            obj.GetComponent<Animator>().SetBool("IsDoorOpen", false);
        }
        GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(2f);

        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None; 
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = true;
        GameObject.FindGameObjectWithTag("StopCamera").GetComponent<Camera>().enabled = false;

        // After this swap the StartStop branches no longer fire and the FinalStop trigger becomes
        // reachable.
        StartStop.SetActive(false);
        FinalStop.SetActive(true); 

        yield break;
    }

    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("StartStop"))
        {
            StopStay++;

            // With Unity's default 0.02 s fixed step, 50 calls is about one second parked in the
            // trigger; the equality test fires once.
            if (StopStay == 50)
            {
                GetComponent<AudioSource>().Play();
                other.GetComponent<BoxCollider>().enabled = false;  
                foreach (GameObject p in Doors1)
                {
                    p.GetComponent<Animator>().SetBool("IsDoorOpen", true);
                }
                foreach (GameObject p in Doors2)
                {
                    p.GetComponent<Animator>().SetBool("IsDoorOpen", true);
                }
                GameManagMtn.BusStop = 1;
                StopStay = 0;
                foreach (GameObject p in Passenger)
                {
                    p.GetComponent<BoxCollider>().enabled = true;
                    p.GetComponent<MoveTowardsBus>().PassengersWalk(); 
                }
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
                GameObject.FindGameObjectWithTag("StopCamera").GetComponent<Camera>().enabled = true;
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = false;
                StartCoroutine("BackToBUsIfPassengersNotRide"); 
            } 
        }
        else if (other.gameObject.CompareTag("FinalStop"))
        {
            StopStay++;

            if (StopStay == 50)
            {
                GetComponent<AudioSource>().Play();
                other.GetComponent<BoxCollider>().enabled = false;  

                foreach (GameObject p in Doors1)
                {
                    p.GetComponent<Animator>().SetBool("IsDoorOpen", true);
                }
                foreach (GameObject p in Doors2)
                {
                    p.GetComponent<Animator>().SetBool("IsDoorOpen", true);
                }

                StopStay = 0;
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
                GameObject.FindGameObjectWithTag("StopCamera").GetComponent<Camera>().enabled = true;
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = false;
                foreach (GameObject p in Passenger)
                {
                    // Passengers reappear at the door with box colliders off, so the door trigger
                    // in MoveTowardsBus does not hide them again.
                    p.transform.position=GameObject.FindGameObjectWithTag("BusDoor").transform.position;
                    p.GetComponent<BoxCollider>().enabled = false;
                    p.SetActive(true);
                }
                StartCoroutine("LevelCmplt"); 
            }
        }
    }

    public void OnTriggerExit(Collider other)
    { 
        if (other.gameObject.CompareTag("StartStop") || other.gameObject.CompareTag("FinalStop"))
        {
            // A stop left before 50 calls restarts from zero on the next entry; a completed count
            // was already reset.
            if (StopStay < 50)
            {
                StopStay = 0;
            }
        } 
    }

    IEnumerator BackToBUsIfPassengersNotRide()
    {
        // Boarding timeout: if not all passengers board within 15 s, the stop closes anyway.
        yield return new WaitForSeconds(15f);
        StartCoroutine("WaitAndShowStop");
        yield break;
    }
    IEnumerator LevelCmplt()
    {
        yield return new WaitForSeconds(1);
        GameManagMtn.BusStop = 2;
        yield break;
    }
}
