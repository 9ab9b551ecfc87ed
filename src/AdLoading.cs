using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Between the level menu (or a restart) and the level: opens the level scene that GameManagMtn
/// runs.
/// </summary>
public class AdLoading : MonoBehaviour {

	void Start () {
		SceneManager.LoadScene("Mountain");
	}
}
