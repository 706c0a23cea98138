using UnityEngine;

public class mode_selection : MonoBehaviour {

	// The level chooser that sets these is not in the project, so they start at the easy level's values.
	public static string level="easy";
	public static float car_SPEED=60f;
	public static float terrain_SPEED=50f;
	public static float spawn_TIME=1f;
}
