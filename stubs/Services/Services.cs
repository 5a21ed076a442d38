// Stand-ins for the device services the game calls: ads (AdMob), sign-in and posting (Facebook)
// and in-app billing (Android purchases). Nothing is reached over the network.
using System.Collections.Generic;

/// <summary>Ad stand-in: records whether ads show, and prints a line when they show or hide.</summary>
public class AdMobUnityPlugin
{
	public static bool Started, Showing;
	public static void StartAds() { Started = true; ShowAds(); }
	public static void ShowAds() { Showing = true; UnityEngine.Engine.Out("ads shown"); }
	public static void HideAds() { Showing = false; UnityEngine.Engine.Out("ads hidden"); }
}

/// <summary>Sign-in stand-in: a login succeeds, and a request is answered with a JSON object whose id is made from the request.</summary>
public class FacebookUnityPlugin
{
	public static string response = "";
	public static void EnableLog() { }
	public static void Init(string appId, string[] permissions) { }
	public static void Login() { response = "Login Successful."; }
	public static void Logout() { response = ""; }

	public static void GenericRequest(string graphPath, string parameters, string httpMethod, string tag)
	{
		uint h = 2166136261;
		foreach (char c in graphPath + parameters + httpMethod) h = (h ^ c) * 16777619;
		response = "{\"id\":\"" + h.ToString("x8") + "\"}";
	}
}

/// <summary>Billing stand-in: it answers unpaid, and PurchaseItem buys nothing.</summary>
public class AndroidPurchases
{
	static readonly HashSet<string> bought = new HashSet<string>();
	public static void myInit() { }
	public static void Load() { }
	public static bool HasPurchased(string productId) { return bought.Contains(productId); }
	public static void PurchaseItem(string productId) { }

	/// <summary>Marks a product bought; only a test calls this.</summary>
	internal static void MarkBought(string productId) { bought.Add(productId); }
	internal static void Clear() { bought.Clear(); }
}
