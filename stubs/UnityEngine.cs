// A plain stand-in for the Unity engine, which these machines don't have: only the members that src/ and
// example/ call. It keeps the scene's objects and calls the scripts' messages by name; it draws, plays and
// simulates nothing more.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject {
		// The objects of the current scene, active or not.
		public static List<GameObject> all=new List<GameObject>();
		public string name;
		public string tag="Untagged";
		public bool activeSelf=true;
		public Transform transform=new Transform();
		private List<Component> components=new List<Component>();

		public GameObject(string name)
		{
			this.name=name;
			all.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf=value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c=new T();
			c.gameObject=this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.activeSelf && g.name==name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return all.Find(g => g.activeSelf && g.tag==tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		// Calls the method of that name, private or public, on each component that has one.
		public void SendMessage(string methodName, object value=null)
		{
			foreach(Component c in components.ToArray())
			{
				MethodInfo m=c.GetType().GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
				if(m!=null)
					m.Invoke(c, m.GetParameters().Length==0 ? null : new object[] { value });
			}
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x=x;
			this.y=y;
			this.z=z;
		}
	}

	public class AudioSource : Component {
		public float volume=1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying=true;
		}

		public void Stop()
		{
			isPlaying=false;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public static class Time {
		public static float timeScale=1;
		// One fixed frame step of 0.02 s, scaled like the engine's.
		public static float deltaTime { get { return 0.02f*timeScale; } }
	}

	public static class Application {
		public static int loadedLevel=0;
		// The level that a script asked for, by number or name, until the start loads it.
		public static object levelAsked;

		public static void LoadLevel(int level)
		{
			GameObject.all.Clear();
			levelAsked=level;
		}

		public static void LoadLevel(string name)
		{
			GameObject.all.Clear();
			levelAsked=name;
		}
	}

	public static class Debug {
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
