using UnityEngine;

public class spryJems : MonoBehaviour {

	public GameObject other;
	public static int value ;
	private void OnDisable() {
		// Each item that shrinks away adds one here. Every instance's Start sets it back to zero.
		value ++ ;
	}
	// Use this for initialization
	void Start () {
		value = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(GetComponent<Collider2D>().bounds.Intersects(other.GetComponent<Collider2D>().bounds)){
			transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0,0,1), Time.smoothDeltaTime * 2);
		}
		// Lerp never reaches zero, so 0.2 is the cut-off that hides the item.
		if(transform.localScale.x <= 0.2f)
			gameObject.SetActive(false);

		//check if Object received collider component match any touches in screen 
		if(other.transform.parent.gameObject.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
				gameObject.transform.GetChild(0).gameObject.SetActive(true);
			else
				gameObject.transform.GetChild(0).gameObject.SetActive(false);
	}
}
