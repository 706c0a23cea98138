// The start: it does the engine's part for the scripts in src/, on the stand-in in stubs/. It loads the game
// scene, then runs one event a line from standard input and prints the state after each.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program {

	public static void Main(string[] args)
	{
		if(args.Length>0)
			mode_selection.level=args[0];
		load();
		Console.WriteLine(state());
		string line;
		while((line=Console.ReadLine())!=null)
		{
			Console.WriteLine(step(line));
			if(Application.levelAsked!=null)
				return;
		}
	}

	// Finds an object of the current scene by name, active or not.
	public static GameObject obj(string name)
	{
		return GameObject.all.Find(g => g.name==name);
	}

	static GameObject make(string name, string tag="Untagged")
	{
		GameObject g=new GameObject(name);
		g.tag=tag;
		return g;
	}

	// Loads the game scene in place of any that is there, sets the scripts' fields and calls their Start.
	public static void load()
	{
		GameObject.all.Clear();
		Application.levelAsked=null;
		make("Player", "Player");
		GameObject cam1=make("cam1", "MainCamera");
		GameObject cam2=make("cam2");
		cam2.SetActive(false);
		GameObject whenpause=make("whenpause");
		make("left");
		make("right");
		make("Cube");
		make("CubeEND");
		make("closecall");
		AudioSource music=make("music").AddComponent<AudioSource>();
		AudioSource crash=make("crash").AddComponent<AudioSource>();
		AudioSource closecallsound=make("closecallsound").AddComponent<AudioSource>();
		GameObject addmoB=make("addmoB");
		addmoB.AddComponent<GoogleMobileAdsDemoScript>();

		PauseScript p=make("pausemenu").AddComponent<PauseScript>();
		p.cam1=cam1;
		p.cam2=cam2;
		p.whenpause=whenpause;
		p.musicc=music;
		p.addmoB=addmoB;
		carscript c1=make("car1").AddComponent<carscript>();
		carscript2 c2=make("car2").AddComponent<carscript2>();
		c2.tt2=make("speed").AddComponent<Text>();
		foreach(dynamic c in new Component[] { c1, c2 })
		{
			c.crash=crash;
			c.mainmusic=music;
			c.closecallsound=closecallsound;
			c.whenpause=whenpause;
			c.addmoB=addmoB;
		}
		make("hello").AddComponent<NewBehaviourScript>();
		make("backbutton").AddComponent<back>();

		foreach(GameObject g in GameObject.all.ToArray())
			if(g.activeSelf)
				g.SendMessage("Start");
	}

	// Runs one event: "frame", "hit CAR NAME", or a button word, optionally followed by the object it is on.
	// Returns the state, or the name of another scene that a script asked for.
	public static string step(string line)
	{
		string[] w=line.Split(' ');
		if(w[0]=="hit")
			obj(w[1]).SendMessage("OnCollisionEnter", new Collision { gameObject=obj(w[2]) });
		else
			foreach(GameObject g in GameObject.all.ToArray())
				if(g.activeSelf && Application.levelAsked==null && (w.Length==1 || g.name==w[1]))
					g.SendMessage(w[0]=="frame" ? "Update" : w[0]);
		if(Application.levelAsked is string)
			return "scene "+Application.levelAsked;
		if(Application.levelAsked!=null)
			load();
		return state();
	}

	public static string state()
	{
		return "score "+scoretext.count+" high "+highscorescript.h_score+" time "+Time.timeScale
			+" car1 "+obj("car1").transform.position.z+" car2 "+obj("car2").transform.position.z
			+" speed "+obj("speed").GetComponent<Text>().text+" panel "+obj("whenpause").activeSelf
			+" music "+obj("music").GetComponent<AudioSource>().isPlaying+" buttons "+obj("left").activeSelf
			+" cam2 "+obj("cam2").activeSelf+" player "+obj("Player").activeSelf;
	}
}
