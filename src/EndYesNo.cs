/*
 * Hides the quit popup at start; its buttons close it or quit.
 */
using UnityEngine;

public class EndYesNo : MonoBehaviour {

	public GameObject Quit;

	void Start () {

		Quit.SetActive (false);

	}
	
	void Update () {

	}


	public void EndPopupClose(){
		Quit.SetActive (false);
	}

	public void AppQuit(){
		Application.Quit ();
	}


}
