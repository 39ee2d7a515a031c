using UnityEngine;

public class dlgCancel : MonoBehaviour {

	public GameObject dlg ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!AppController.isDialogue && Utility.isClicked_2D(GetComponent<Collider2D>())){
			dlg.SetActive(false);
			// Clears the flag EconomyHandler raises when it shows a dialog.
			GameTimer.isTimeOver = false ;
		}
	}
}
