/*
 * A static flag, isTimeOver, that other scripts and the tests read and set.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour {
	public static bool isTimeOver ;
}
