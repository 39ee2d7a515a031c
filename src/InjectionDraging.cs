using UnityEngine;

public class InjectionDraging : TourchDrag {
	// TubeBound takes the injection only while this equals AppController.CurentTaskNumber.
	public int MyTaskNumber ;
}
