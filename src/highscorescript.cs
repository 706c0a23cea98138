/*
 * Keeps the high score in a static field, so it outlives each scene's objects.
 */
using UnityEngine;

public class highscorescript : MonoBehaviour {

	public static int h_score=0;
}
