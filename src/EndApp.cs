using UnityEngine;
using UnityEngine.UI;
 
public class EndApp : MonoBehaviour {
 
	public GameObject Quit;
 
	// Update is called once per frame
	void Update () {
 
		// Escape opens the quit dialog, and so does the hardware back key on Android.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Quit.SetActive (true);	
		} 
	}
 
	public void EndPopupOpen(){
		Quit.SetActive (true);
	}
 
}
