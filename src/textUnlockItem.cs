/*
 * Each GUI pass while AppController.isDialogue is false, labels the object's screen point, flipped
 * to GUI's top-down rows, with an unlock offer of Diffrence stars.
 */
using UnityEngine;

public class textUnlockItem : MonoBehaviour {

	public GUISkin bubbleStyle;
	public static int Diffrence;

	void OnGUI(){
		if(!AppController.isDialogue){
			Vector2 rectPosition = Camera.main.WorldToScreenPoint (gameObject.transform.position);
			GUI.Label(new Rect(rectPosition.x , Screen.height - rectPosition.y , 0 , 0) , "Unlock this Item\nfor "+Diffrence+" Stars" ,bubbleStyle.customStyles[0]);
		}
	}
}
