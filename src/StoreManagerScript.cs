/*
 * Grants in-app purchase rewards by polling PlayerPrefs keys each frame. A product id stored under
 * "ProductID" is matched against Items by SetPurchaseID, which credits coins or removes ads once
 * per product key, and CheckResponse then deletes it. Ids waiting under "ProductID_11" to
 * "ProductID_99" are moved one at a time into "ProductID" by CheckPurchasedID and credited on
 * later frames. Start restores ad flags, keeps the object across scenes, initialises GoogleIAB,
 * and sends consume and inventory queries for the six ids.
 */
using System;
using System.Text;
using UnityEngine;

public class StoreManagerScript : MonoBehaviour
{
	/// <summary>
	/// Set to 2 or 3 when a mode-unlock product is credited; isOnceUpdateValue is set on every coin
	/// or remove-ads match, even a repeat.
	/// </summary>
	public static int isModeUpdateValue;
	public static bool isOnceUpdateValue=false;
	
	private string[] Items;
	private int[] ItemsPrice;
	public static int ActualCash;
	public static bool isRemoveAds;
	public static bool isInterestialAds;
	/// <summary>
	/// CheckResponse passes this to CheckPurchasedID before resetting it to "N.A.", so a queued
	/// copy of the id just credited is deleted instead of being moved back into "ProductID".
	/// </summary>
	private string PurchaseId = "NA";
	
	void Start()
	{
		// Only the key's presence counts; its stored value is not read.
		if(PlayerPrefs.HasKey ("isInterestialAds"))
			isInterestialAds = true;
		
		if(PlayerPrefs.HasKey("isRemoveAds"))
		{
			isRemoveAds = true;
			
			// Calls hideAds on the activity's static "ctx" object through JNI; the using blocks
			// dispose both Java references.
			using(AndroidJavaClass group=new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject tes=group.GetStatic<AndroidJavaObject>("ctx"))
					tes.Call("hideAds", new object[]{true});
			}
		}
		// Keeps this object, and its per-frame polling, alive across scene loads.
		DontDestroyOnLoad(gameObject);

		Items = new string[]{"crazygames.games.bww.pack1",
			"crazygames.games.bww.pack2",
			"crazygames.games.bww.pack3",
			"crazygames.games.bww.pack4",
			"crazygames.games.bww.pack5",
			"crazygames.games.bww.removeads"
		};
		// Prices by Items index: pack1 gives 50, pack5 gives 750, removeads gives 50. Both arrays
		// must keep the same length and order.
		ItemsPrice = new int[] {50,150,300,500,750,50};

		string key2 = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		
		Prime31.GoogleIAB.init( key2 );
		
		
		string[] ids2 = new string[] 
		{
			"crazygames.games.bww.pack1", "crazygames.games.bww.pack2", "crazygames.games.bww.pack3",
			"crazygames.games.bww.pack4", "crazygames.games.bww.pack5", "crazygames.games.bww.removeads"
		};
		
		// Consume is sent before the inventory query; ids2 lists the same products as Items.
		Prime31.GoogleIAB.consumeProducts( ids2 );
		
		Prime31.GoogleIAB.queryInventory( ids2 );
	}
	

	void Update()
	{
		
		// If CheckPurchasedID returns false, either nothing is queued or the first queued key
		// matched PurchaseId exactly and was deleted; the second call then tries the next queued
		// key.
		if(!CheckResponse())
		{
			CheckResponse();
			if(!CheckPurchasedID(PurchaseId))
			{
				CheckPurchasedID(PurchaseId);
			}
		}
		
					
					
	}

	private bool CheckResponse()
	{
		
		if(PlayerPrefs.HasKey("ProductID"))
		{
			PurchaseId = PlayerPrefs.GetString("ProductID");

			// The key is removed only for a recognised id. An unrecognised one is read again and
			// returns true every frame, so Update promotes no queued ids meanwhile.
			if(SetPurchaseID())
			{
				PlayerPrefs.DeleteKey("ProductID");
				CheckPurchasedID(PurchaseId);
				PurchaseId = "N.A.";
			}
			
			return true;
		}
		return false;
	}

	private bool SetPurchaseID()
	{
		
		
		// Contains also covers Equals, and the first matching branch wins. Example: ActualCash 100
		// and pack3 store "5K"=300 and set ActualCash to 400; a second pack3 finds "5K" and adds
		// nothing.
		if(PurchaseId.Contains(Items[0]) || PurchaseId.Equals(Items[0]))
		{
			if(!PlayerPrefs.HasKey("1K"))
			{
				PlayerPrefs.SetInt("1K",ItemsPrice[0]);
				PlayerPrefs.SetInt("isInterestialAds",1);
				isInterestialAds = true;
				// The base is the in-memory static ActualCash, not the stored "ActualCash"
				// preference.
				PlayerPrefs.SetInt("ActualCash",ActualCash+PlayerPrefs.GetInt("1K"));
				ActualCash = PlayerPrefs.GetInt("ActualCash");
			}

			isOnceUpdateValue = true;
		 	return true;
		}
		  
		else if(PurchaseId.Contains(Items[1])|| PurchaseId.Equals(Items[1]))
		{
			if(!PlayerPrefs.HasKey("2K"))
			{
				PlayerPrefs.SetInt("2K",ItemsPrice[1]);
				PlayerPrefs.SetInt("isInterestialAds",1);
				isInterestialAds = true;
				PlayerPrefs.SetInt("ActualCash",ActualCash+PlayerPrefs.GetInt("2K"));
				ActualCash = PlayerPrefs.GetInt("ActualCash");
			}

			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains(Items[2])|| PurchaseId.Equals(Items[2])	)
		{
			if(!PlayerPrefs.HasKey("5K"))
			{
				PlayerPrefs.SetInt("5K",ItemsPrice[2]);
				PlayerPrefs.SetInt("isInterestialAds",1);
				isInterestialAds = true;
				PlayerPrefs.SetInt("ActualCash",ActualCash+PlayerPrefs.GetInt("5K"));
				ActualCash = PlayerPrefs.GetInt("ActualCash");
			}

			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains(Items[3]) || PurchaseId.Equals(Items[3]))
		{
			if(!PlayerPrefs.HasKey("10K"))
			{
				PlayerPrefs.SetInt("10K",ItemsPrice[3]);
				PlayerPrefs.SetInt("isInterestialAds",1);
				isInterestialAds = true;
				PlayerPrefs.SetInt("ActualCash",ActualCash+PlayerPrefs.GetInt("10K"));
				ActualCash = PlayerPrefs.GetInt("ActualCash");
			}

			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains(Items[4]) || PurchaseId.Equals(Items[4]))
		{
			if(!PlayerPrefs.HasKey("20K"))
			{
				PlayerPrefs.SetInt("20K",ItemsPrice[4]);
				PlayerPrefs.SetInt("isInterestialAds",1);
				isInterestialAds = true;
				PlayerPrefs.SetInt("ActualCash",ActualCash+PlayerPrefs.GetInt("20K"));
				ActualCash = PlayerPrefs.GetInt("ActualCash");
			}

			isOnceUpdateValue = true;
			return true;
		}
		else if(PurchaseId.Contains(Items[5]) || PurchaseId.Equals(Items[5]))
		{
			if(!PlayerPrefs.HasKey("50K"))
			{
				PlayerPrefs.SetInt("50K",ItemsPrice[5]);
				PlayerPrefs.SetInt("isInterestialAds",1);
				// Unlike the coin packs, this also sets isRemoveAds and hides ads at once, the
				// same call Start makes on later launches.
				PlayerPrefs.SetInt("isRemoveAds",1);
				PlayerPrefs.SetInt("ActualCash",ActualCash+PlayerPrefs.GetInt("50K"));
				ActualCash = PlayerPrefs.GetInt("ActualCash");
				isInterestialAds = true;
				isRemoveAds = true;
				using(AndroidJavaClass group=new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject tes=group.GetStatic<AndroidJavaObject>("ctx"))
						tes.Call("hideAds", new object[]{true});
				}
			}
			
			isOnceUpdateValue = true;
			
			return true;
		}
		else if(Items.Length > 6 && (PurchaseId.Contains(Items[6]) || PurchaseId.Equals(Items[6])))
		{
			if(!PlayerPrefs.HasKey("Mode_2_Open"))
			{
				PlayerPrefs.SetInt("Mode_2_Open",1);
				PlayerPrefs.SetInt("isInterestialAds",1);
				isInterestialAds = true;
				isModeUpdateValue = 2;
			}
			return true;
		}
		else if(Items.Length > 7 && (PurchaseId.Contains(Items[7]) || PurchaseId.Equals(Items[7])))
		{
			if(!PlayerPrefs.HasKey("Mode_3_Open"))
			{
				PlayerPrefs.SetInt("Mode_3_Open",1);
				PlayerPrefs.SetInt("isInterestialAds",1);
				isInterestialAds = true;
				isModeUpdateValue = 3;
			}
			return true;
		}
		
		return false;
	}

	private bool CheckPurchasedID(string PID)
	{
	// Queued keys are checked from _11 to _99, and only the first present one is handled per call.
	// The condition is false only when PID equals the queued id exactly; then the key is just
	// deleted. Example: PID "NA" with "ProductID_11" holding pack2 copies pack2 into "ProductID".
	if(PlayerPrefs.HasKey("ProductID_11"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_11")) || !PID.Equals(PlayerPrefs.GetString("ProductID_11")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_11"));
			PlayerPrefs.DeleteKey("ProductID_11");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_11");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_22"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_22")) || !PID.Equals(PlayerPrefs.GetString("ProductID_22")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_22"));
			PlayerPrefs.DeleteKey("ProductID_22");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_22");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_33"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_33")) || !PID.Equals(PlayerPrefs.GetString("ProductID_33")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_33"));
			PlayerPrefs.DeleteKey("ProductID_33");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_33");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_44"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_44")) || !PID.Equals(PlayerPrefs.GetString("ProductID_44")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_44"));
			PlayerPrefs.DeleteKey("ProductID_44");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_44");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_55"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_55")) || !PID.Equals(PlayerPrefs.GetString("ProductID_55")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_55"));
			PlayerPrefs.DeleteKey("ProductID_55");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_55");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_66"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_66")) || !PID.Equals(PlayerPrefs.GetString("ProductID_66")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_66"));
			PlayerPrefs.DeleteKey("ProductID_66");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_66");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_77"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_77")) || !PID.Equals(PlayerPrefs.GetString("ProductID_77")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_77"));
			PlayerPrefs.DeleteKey("ProductID_77");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_77");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_88"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_88")) || !PID.Equals(PlayerPrefs.GetString("ProductID_88")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_88"));
			PlayerPrefs.DeleteKey("ProductID_88");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_88");
			return false;
		}
	}
	else if(PlayerPrefs.HasKey("ProductID_99"))
	{
		if(!PID.Contains(PlayerPrefs.GetString("ProductID_99")) || !PID.Equals(PlayerPrefs.GetString("ProductID_99")))
		{
			PlayerPrefs.SetString("ProductID",PlayerPrefs.GetString("ProductID_99"));
			PlayerPrefs.DeleteKey("ProductID_99");
			return true;
		}
		else
		{
			PlayerPrefs.DeleteKey("ProductID_99");
			return false;
		}
	}
	return false;
	}
	
}
