using UnityEngine;
using UnityEngine.UI;
public class ParentTyre : MonoBehaviour {

   public GameObject SetParentTyre;
   
	void Start () {
      
     
    }
    // Update is called once per frame
  void  Update (){

        // Copies the world rotation of SetParentTyre every frame, replacing any other rotation on
        // this object.
        transform.rotation = SetParentTyre.transform.rotation;

	}
}
