/*
 * Lets the player drag this object by touch and eases it back home on release. A press on its
 * collider plays sound, stops the animator, applies the x/y drag scale, stores the grab offset and
 * starts following the pointer. Release or cancel of touch 0 restores the scale and sets off the
 * return ease, because animTime was reset to 0 on the press. Once its collider overlaps other's,
 * it shows animObject and hides itself and the arrow.
 */
using UnityEngine;

public class TourchDrag : MonoBehaviour {

	public GameObject arrow ;
	public GameObject other ;
	public GameObject animObject;
	public bool detected ;
	public float x = 1f;
	public float y = 1f;
	private Vector2 offset ;
	private Vector3 initialPosition ;
	/// <summary>
	/// Starts at 2 in Awake, so no return ease runs before the first press.
	/// </summary>
	private float animTime ;
	private Vector3 initialScale ;
	
	void Awake()
	{
		animTime = 2f ;
		detected = false ;
		initialPosition = transform.position;
		initialScale = transform.localScale ;
	}
		
	// Update is called once per frame
	void Update () {
		
		if(GetComponent<Collider2D>().bounds.Intersects(other.GetComponent<Collider2D>().bounds)){
			animObject.SetActive(true);
			gameObject.SetActive(false);
			arrow.SetActive(false);
		}
		
		if( !AppController.isDialogue && Utility.isClicked_2D(GetComponent<Collider2D>() ) ){
			
            if (AppController.isMusic && GetComponent<AudioSource>()) {
                
				GetComponent<AudioSource>().Play();
			}
            
            GetComponent<Animator>().SetTrigger("stop");
			Utility.SoundPollInitCall();
			animTime = 0 ;
			transform.localScale = new Vector3(x,y,1) ;
			// Keeps the grab point under the finger; e.g. with the object at (1,2) and the touch
			// at (0.5,2), the offset is (0.5,0).
			offset = new Vector2(transform.position.x - Utility.getPositionVector2().x , transform.position.y - Utility.getPositionVector2().y);
			detected = true ;
			arrow.SetActive(true);
		}
		
		//drag part
		if(detected){
			transform.position = new Vector3(Utility.getPositionVector2().x + offset.x , Utility.getPositionVector2().y + offset.y , transform.position.z );			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled){ 
                
                detected = false ;
                arrow.SetActive(false);
				transform.localScale = initialScale ;
			}
		}
		//end of drag part
		if(!detected && animTime < 1 ){
			
			animTime += 0.05f ;
			if(animTime > 1)
				detected = false ;
			transform.position = new Vector3(Mathf.Lerp(transform.position.x , initialPosition.x , animTime) , Mathf.Lerp(transform.position.y , initialPosition.y , animTime) ,transform.position.z );
		}
	}
}
