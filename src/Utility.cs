using UnityEngine;

public static class Utility {

	// The world point under the finger.
	public static Vector2 getPositionVector2(){
		if(Input.touchCount > 0)
			return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
		return Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	public static TouchPhase getTouched_Phase2D(int index){
		if(index < Input.touchCount)
			return Input.GetTouch(index).phase;
		return TouchPhase.Ended;
	}
	// True when a touch began this frame on the given collider.
	public static bool isClicked_2D(Collider2D collider){
		return Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began && Physics2D.OverlapPoint(getPositionVector2()) == collider;
	}
	public static void SoundPollInitCall(){
		if(AppController.isMusic && AppController.tapSound)
			AppController.tapSound.Play();
	}
}
