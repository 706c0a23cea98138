/*
 * Moves an obstacle car toward negative z at the shared mode_selection.car_SPEED and shows that
 * speed in the tt2 text each frame. A collision with an object named closecall adds a point to
 * both score counters, and one with the Player stops the music, freezes time, shows the pause
 * panel, hides the player car and shows an ad. gameover_restart sets speeds for the stored level
 * and reloads the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class carscript2 : MonoBehaviour {

	
	public  static float cars_speed=50.0f;
	public  AudioSource crash;
	public AudioSource mainmusic;
	public AudioSource closecallsound;
	public GameObject whenpause;
	private bool dontmove=false;
	private GameObject cube;
	private GameObject cubeend;
	private GameObject camera1;
	private GameObject maincar;
	public  Text tt2;
	private int i;
	public GameObject addmoB;

	void Start () {
		
		closecallsound.volume=0.3f;
		 cube=GameObject.Find("Cube");
		 cubeend=GameObject.Find("CubeEND");
		 camera1=GameObject.FindWithTag("MainCamera");
		 maincar=GameObject.FindGameObjectWithTag("Player");

	}
	
	void Update () {

		if(dontmove==false)
		{
			transform.position = new Vector3(transform.position.x,transform.position.y , transform.position.z -mode_selection.car_SPEED *Time.deltaTime);
		}
		// The label is refreshed even after a crash, when dontmove has stopped movement.
		tt2.text=mode_selection.car_SPEED.ToString();
	}
		
	void OnCollisionEnter(Collision col)
	{
		
		if(col.gameObject.name == "closecall")
		{
			highscorescript.h_score++;
			scoretext.count++;
			closecallsound.Play();
		}
		
		if (col.gameObject.name == "Cube")
		{
		}
		
		if (col.gameObject.tag == "Player")
		{
			mainmusic.Stop();
			crash.Play();

			Time.timeScale=0;
			whenpause.SetActive(true);
			dontmove=true;
			maincar.SetActive(false);
			Debug.Log("GAMEOVER");
			addmoB.GetComponent<GoogleMobileAdsDemoScript>().showAdd();
		}
	
	}

	public void gameover_restart()
	{
		scoretext.count=0;
		// A level other than easy, medium or hard leaves the speeds as they are, while hard gives
		// car 200, terrain 100 and spawn 0.2.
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
		whenpause.SetActive(false);
		Application.LoadLevel(Application.loadedLevel);
		
	}
	
}
