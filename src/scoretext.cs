/*
 * Keeps the current score in one static field, outside any scene object.
 */
using UnityEngine;

public class scoretext : MonoBehaviour {

	public static int count=0;
}
