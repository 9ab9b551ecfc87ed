/*
 * Hides the remove-ads button when the ADSUNLOCK pref is 1, and loads scene index 2 on click.
 */
using UnityEngine;


public class RemoveAdButton : MonoBehaviour
{

    public GameObject removeADSButton;
    
    void Start()
    {
      
     if (PlayerPrefs.GetInt("ADSUNLOCK") == 1)
     {
      removeADSButton.SetActive(false);
     }
    
     else removeADSButton.SetActive(true);

    }

    void Update()
    {
 
    }

    public void onClick()
    {
        Application.LoadLevel(2);
    }
}
