/*
 * Runs the pause menu: pause stops the music, freezes time with timeScale 0, shows the pause panel
 * and hides the left and right controls, and resume undoes each of those steps. restart and
 * mainmenu reset the score and reload a scene.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	public GameObject cam1;
	public GameObject cam2;
	public GameObject whenpause;
	public AudioSource musicc;
	private GameObject left;
	private GameObject right;
	private int campresses=0;
	public GameObject addmoB;

	void Start () {

		left=GameObject.Find ("left");
		right=GameObject.Find ("right");
		// Calling resume here makes every load start unpaused with music, since timeScale is
		// global and stays at 0 after a pause.
		resume ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void pause()
	{
		musicc.Stop();
		Time.timeScale=0;
		whenpause.SetActive(true);
		left.SetActive(false);
		right.SetActive(false);

	}

	public void resume()
	{
		musicc.Play();
		whenpause.SetActive(false);
		left.SetActive(true);
		right.SetActive(true);
		Time.timeScale=1;
	}

	public void restart()
	{
		scoretext.count=0;
		if(mode_selection.level=="easy")
		{
			mode_selection.car_SPEED=60f;
			mode_selection.terrain_SPEED=50f;
			mode_selection.spawn_TIME=1f;
		}
		else if(mode_selection.level=="medium")
		{
			mode_selection.car_SPEED=100f;
			mode_selection.terrain_SPEED=80f;
			mode_selection.spawn_TIME=0.7f;
		}
		else if(mode_selection.level=="hard")
		{
			mode_selection.car_SPEED=200f;
			mode_selection.terrain_SPEED=100f;
			mode_selection.spawn_TIME=0.2f;
		}


		Application.LoadLevel(Application.loadedLevel);

	}

	public void changecam()
	{
		campresses++;
		// Odd press counts show cam2 and even ones show cam1, so press 1 gives cam2 and press 2
		// gives cam1 again.
		if(campresses%2!=0)
		{
			cam1.SetActive(false);
			cam2.SetActive(true);
		}
		else
		{
			cam2.SetActive(false);
			cam1.SetActive(true);
		}

	}

	public void mainmenu()
	{
		addmoB.GetComponent<GoogleMobileAdsDemoScript>().showAdd();
		scoretext.count=0;
		Application.LoadLevel("Home");
	}


}
