/*
 * Only acts while the InjectionDraging on other's parent has a MyTaskNumber equal to
 * AppController.CurentTaskNumber. Once the colliders overlap, it activates injectActive, hides the
 * hint and other's parent, and disables itself and its collider, so this happens only once. Until
 * then it shows the hint only while the pointer is over the parent's collider. When no hint is
 * assigned, the first child stands in for it.
 */
using UnityEngine;

public class TubeBound : MonoBehaviour {
	
	public GameObject other ;
	public GameObject injectActive ;
    public GameObject hint;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			if(other.transform.parent.gameObject.GetComponent<InjectionDraging>().MyTaskNumber == AppController.CurentTaskNumber){
				if(GetComponent<Collider2D>().bounds.Intersects(other.GetComponent<Collider2D>().bounds) && GetComponent<Collider2D>()){
					injectActive.SetActive(true);
					GetComponent<TubeBound>().enabled = false ;
					GetComponent<Collider2D>().enabled = false;
					
					if(hint)
						hint.SetActive(false);
					else
						gameObject.transform.GetChild(0).gameObject.SetActive(false);
					other.transform.parent.gameObject.SetActive(false);
				}

				//check if Object received collider component match any touches in screen
				if(other.transform.parent.gameObject.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2())){
					if(hint)
						hint.SetActive(true);
					else
						gameObject.transform.GetChild(0).gameObject.SetActive(true);
				}else{
					if(hint)
						hint.SetActive(false);
					else
						gameObject.transform.GetChild(0).gameObject.SetActive(false);
				}
			}
	}
}
