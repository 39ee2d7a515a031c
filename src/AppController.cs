using UnityEngine;

public class AppController : MonoBehaviour {
	public static bool isDialogue = false ;
	public static bool isMusic = true ;
	public static int CurentTaskNumber = 0 ;
	public static AudioSource tapSound ;

	void Awake () {
		// EconomyHandler.Start compares the scene's cost with the stars loaded here.
		EconomyHandler.GetStars();
		tapSound = GetComponent<AudioSource>();
	}

	// Sizes are given for a 480 x 800 screen.
	public static float getMWidth(float value){
		return value * Screen.width / 480f ;
	}
	public static float getMHeight(float value){
		return value * Screen.height / 800f ;
	}
}
