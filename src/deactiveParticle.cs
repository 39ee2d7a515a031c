using UnityEngine;

public class deactiveParticle : MonoBehaviour {
	public float DeactiveTime = 1 ;
	private float timer ;

	void OnEnable () {
		timer = 0 ;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime ;
		if(timer >= DeactiveTime)
			gameObject.SetActive(false);
	}
}
