using UnityEngine;

public class tatoos : MonoBehaviour {
	private float timer ;
	public Sprite[] sp ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer > 1){
			// The int overload of Random.Range excludes the max, so only sp[0] and sp[1] are ever
			// picked.
			GetComponent<SpriteRenderer>().sprite = sp[Random.Range(0,2)];
			transform.position = new Vector2(Random.Range(-0.74f,0.87f),Random.Range(0.88f,2.29f));
			transform.eulerAngles = new Vector3(0,0,Random.Range(0f,180f));
			timer = 0 ;
		}
	}
}
