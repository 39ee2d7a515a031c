/*
 * Draws the message asking for more stars at this object's screen position on every OnGUI pass
 * while no dialogue is open. Diffrence is set by EconomyHandler.Start.
 */
using UnityEngine;

public class textNeedtoPlayPreviousDlg : MonoBehaviour {

	public GUISkin bubbleStyle;
	private Vector2 rectPosition ;
	public string text;
	public static int Diffrence;
	public int fontSize=25 ; 
	public float xPosition = 20.0f;
	public float ypositon = 5.0f;
	public Color textColor = Color.white ;

	void OnGUI(){
		
		if(!AppController.isDialogue){
			text = "Earn "+Diffrence+" more Stars\n"+"To Play this Level" ;

			rectPosition = Camera.main.WorldToScreenPoint (gameObject.transform.position);
			// Changes the shared GUISkin's first custom style itself, so the colour and size carry
			// over to anything else drawing with that style.
			bubbleStyle.customStyles[0].normal.textColor = textColor ;
			bubbleStyle.customStyles[0].fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
	
			// Screen points have their origin at the bottom left and GUI rects at the top left, so
			// y is flipped by subtracting it from Screen.height.
			GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(xPosition) , Screen.height - rectPosition.y - AppController.getMHeight(ypositon) , 0 , 0) , text ,bubbleStyle.customStyles[0]);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
