using UnityEngine;

public class back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads the scene named "home", replacing the current scene.
	/// </summary>
	public void back_button()
	    {
	
	
		Application.LoadLevel ("home");
		}
}
