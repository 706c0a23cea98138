// A plain stand-in for the game's ad script, built on the Google Mobile Ads plug-in: it shows no ad and only
// logs that one was asked for.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public void showAdd()
	{
		Debug.Log ("an ad was asked for");
	}
}
