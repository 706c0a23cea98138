using UnityEngine;

/// <summary>
/// Logs one fixed message to the console when the component starts.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Debug.Log ("HELLO");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
