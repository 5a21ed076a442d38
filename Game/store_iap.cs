/*
 * Shows Android in-app purchase state on a store screen. On start, it loads purchases and checks
 * three product IDs. For an owned product, it hides the item and its button and shows the
 * purchased marker; otherwise it does the reverse. It also stores a 1 or 0 flag for each product.
 * Each Buy method starts a purchase and sends stageSelect_main_in to this object; none calls
 * checkStore.
 */
using UnityEngine;

public class store_iap : MonoBehaviour {

	/// <summary>
	/// Indices 0, 1 and 2 of all three arrays pair with the three product IDs, in the order
	/// checkStore tests them.
	/// </summary>
	public GameObject[] storeItem;
	public GameObject[] storeItem_purchased;
	public GameObject[] storeItem_btn;

	// Use this for initialization
	void Start () {
		checkStore();
	}
	void checkStore(){
		// only for test
		print("ddd");
		// Purchases are loaded before any HasPurchased query below.
		AndroidPurchases.Load ();

		if  ( AndroidPurchases.HasPurchased("store1033noad" ))
		{
			storeItem[0].active = false;
			storeItem_btn[0].active = false;
			storeItem_purchased[0].active = true;
			PreviewLabs.PlayerPrefs.SetInt("anod",1);
		}
		else
		{
			storeItem[0].active = true;
			storeItem_btn[0].active = true;
			storeItem_purchased[0].active = false;
			// Writing 0 when the product is not owned clears any 1 stored by an earlier check.
			PreviewLabs.PlayerPrefs.SetInt("anod",0);
		}

		if  ( AndroidPurchases.HasPurchased("store8294landmine" ))
		{
			storeItem[1].active = false;
			storeItem_btn[1].active = false;
			storeItem_purchased[1].active = true;
			PreviewLabs.PlayerPrefs.SetInt("LnoM",1);
		}
		else
		{
			storeItem[1].active = true;
			storeItem_btn[1].active = true;
			storeItem_purchased[1].active = false;

			PreviewLabs.PlayerPrefs.SetInt("LnoM",0);
		}
		if  ( AndroidPurchases.HasPurchased("store4401machinegun" ))
		{
			storeItem[2].active = false;
			storeItem_btn[2].active = false;
			storeItem_purchased[2].active = true;
			PreviewLabs.PlayerPrefs.SetInt("GnoN",1);
		}
		else
		{
			storeItem[2].active = true;
			storeItem_btn[2].active = true;
			storeItem_purchased[2].active = false;
			PreviewLabs.PlayerPrefs.SetInt("GnoN",0);
		}

	}
	public void Buy_Ad(){
		AndroidPurchases.PurchaseItem("store1033noad");
		// Without a SendMessageOptions argument, Unity logs an error if no component on this
		// GameObject handles stageSelect_main_in.
		SendMessage("stageSelect_main_in");
	}
	public void Buy_Mine(){
		AndroidPurchases.PurchaseItem("store8294landmine" );
		SendMessage("stageSelect_main_in");
	}
	public void Buy_Gun(){
		AndroidPurchases.PurchaseItem("store4401machinegun" );
		SendMessage("stageSelect_main_in");
	}
}
