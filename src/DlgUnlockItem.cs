using UnityEngine;

public class DlgUnlockItem : MonoBehaviour {
	public GameObject dlg ;
	public GameObject thisBtn ;

	public GameObject GameItem;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!AppController.isDialogue && Utility.isClicked_2D(GetComponent<Collider2D>())){
			//clicked to unlock Item
			GameItem.SetActive(true);
			thisBtn.SetActive(false);
			dlg.SetActive(false);
			GameTimer.isTimeOver = false ;
			// Deducts this scene's star cost and saves an unlock key for the loaded level index.
			EconomyHandler.UnloackItem(Application.loadedLevel);
		}
	}

}
