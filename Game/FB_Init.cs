/*
 * On start, turns on the Facebook plugin's logging, initializes it with the app ID and permission
 * list, then logs out.
 */
using UnityEngine;

public class FB_Init : MonoBehaviour {

	private static string appID = "YOUR_FACEBOOK_APP_ID";
	private static string[] permissions = new string[]{ "publish_stream" };
	// Use this for initialization
	void Start () {
		FacebookUnityPlugin.EnableLog();
		FacebookUnityPlugin.Init(appID , permissions);
		FacebookUnityPlugin.Logout();
	}
	
}
