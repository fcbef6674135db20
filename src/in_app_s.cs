/*
 * Runs an in-game store on two currencies kept in PlayerPrefs: gold under "Gold_bar" and money
 * under "Total_money". The cashN methods trade a fixed amount of gold for a fixed amount of money
 * and refresh the matching labels. The goldN methods start a purchase through the Prime31
 * GoogleIAB plugin. Purchase results come back as static flags on StoreManagerScript and
 * GoogleIABEventListener, which Update polls every frame and clears before acting, so each result
 * is handled once. Start must run first, since it caches the two panels that the other methods
 * show and hide.
 */
using UnityEngine;
using Prime31;

public class in_app_s : MonoBehaviour {

	GameObject sry_prompt;
	/// <summary>
	/// g_label, g_label1 and g_label2 all show the Gold_bar balance, and m_label to m_label2 show
	/// the Total_money balance. Every path that changes a balance rewrites all three of that kind,
	/// so each field must be assigned.
	/// </summary>
	public GameObject g_label ;
	public GameObject g_label1 ;
	public GameObject g_label2 ;
	public GameObject m_label ;
	public GameObject m_label1 ;
	public GameObject m_label2 ;
	GameObject Item_owned;

	/// <summary>
	/// Money granted by cash1 to cash5, paired by number with the gold prices gold1_a to gold5_a
	/// below. For example, cash3 costs 300 gold and adds 150000 money.
	/// </summary>
	int cash1_amount=10000;
	int cash2_amount=50000;
	int cash3_amount=150000;
	int cash4_amount=300000;
	int cash5_amount=500000;

	int gold1_a=50;
	int gold2_a=150;
	int gold3_a=300;
	int gold4_a=500;
	int gold5_a=750;

	GameObject Buy_gold_panel;
	void Start () { 


		string[] skus = new string[]{"crazygames.games.bww.pack1","crazygames.games.bww.pack2","crazygames.games.bww.pack3","crazygames.games.bww.pack4","crazygames.games.bww.pack5","crazygames.games.bww.removeads"}; 
		// GameObject.Find only returns active objects, so both panels must be active in the scene
		// when Start runs; they are looked up once here, then hidden and reached later through the
		// cached fields.
		Buy_gold_panel = GameObject.Find("Buy_gold_panel");
		Buy_gold_panel.SetActive(false);

		Item_owned = GameObject.Find("Item_owned");
		Item_owned.SetActive(false);

		// Only the presence of the key matters, not its value; it restores the remove-ads state
		// into the shared StoreManagerScript flag on each start.
		if(PlayerPrefs.HasKey("isRemoveAds"))
		{
			StoreManagerScript.isRemoveAds = true;
		}
	}

	void  Update (){ 
		// The flag is cleared before the notice is shown, so Item_owned opens once for each time
		// the flag is raised rather than on every frame.
		if (GoogleIABEventListener.isTransactionAlreadyDone) {
			GoogleIABEventListener.isTransactionAlreadyDone=false;
			Item_owned.SetActive(true);
		}

		// The flag is consumed even when no "ActualCash" key is waiting, in which case nothing is
		// credited.
		if (StoreManagerScript.isOnceUpdateValue) {
			StoreManagerScript.isOnceUpdateValue = false;
		
			if (PlayerPrefs.HasKey ("ActualCash")) {
				int after_add_gold = PlayerPrefs.GetInt ("Gold_bar");
				// Example: Gold_bar 40 and ActualCash 150 give 190. The key is deleted right away
				// so that a later flag cannot add the same amount again.
				after_add_gold = after_add_gold + PlayerPrefs.GetInt ("ActualCash");
				PlayerPrefs.DeleteKey ("ActualCash");
				PlayerPrefs.SetInt ("Gold_bar", after_add_gold);

				g_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
				g_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
				g_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
				// Zeroes the static amount in step with removing the saved key.
				StoreManagerScript.ActualCash = 0;

				// Runs only after a credit in this branch. It reads the static ctx field of the
				// Android activity class through JNI and calls its hideAds method with true; the
				// using blocks release both Java references at once.
				if (StoreManagerScript.isRemoveAds) {
					using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
						using (AndroidJavaObject ctx = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
							ctx.Call ("hideAds", true);
						}
					}
				}	


			}
		}
	}

	/// <summary>
	/// Trades gold1_a gold for cash1_amount money when the balance covers it; for example, 70 gold
	/// becomes 20 and money grows by 10000. Otherwise it opens the buy-gold prompt. In both cases
	/// the panel at "UI Root/cash_panel" is found by path and closed, so it must be active when
	/// this runs.
	/// </summary>
	void cash1(){

		if (PlayerPrefs.GetInt ("Gold_bar") >= gold1_a) {

			int total_gold = PlayerPrefs.GetInt ("Total_money");
			total_gold = total_gold + cash1_amount;
			PlayerPrefs.SetInt ("Total_money", total_gold);

			int gold_minus = PlayerPrefs.GetInt ("Gold_bar");
			gold_minus = gold_minus - gold1_a;
			PlayerPrefs.SetInt ("Gold_bar", gold_minus);

			m_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();

			g_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();

			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		} else {
			Buy_gold_panel.SetActive (true);
			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		}
		
	}
	/// <summary>
	/// Same steps as cash1 with gold2_a and cash2_amount: 150 gold for 50000 money.
	/// </summary>
	void cash2(){

		if (PlayerPrefs.GetInt ("Gold_bar") >= gold2_a) {

			int total_gold = PlayerPrefs.GetInt ("Total_money");
			total_gold = total_gold + cash2_amount;
			PlayerPrefs.SetInt ("Total_money", total_gold);

			int gold_minus = PlayerPrefs.GetInt ("Gold_bar");
			gold_minus = gold_minus - gold2_a;
			PlayerPrefs.SetInt ("Gold_bar", gold_minus);

			m_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();

			g_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();

			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		} else {
			Buy_gold_panel.SetActive (true);
			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		}	
	}
	/// <summary>
	/// Same steps as cash1: 300 gold for 150000 money.
	/// </summary>
	void cash3(){

		if (PlayerPrefs.GetInt ("Gold_bar") >= gold3_a) {

			int total_gold = PlayerPrefs.GetInt ("Total_money");
			total_gold = total_gold + cash3_amount;
			PlayerPrefs.SetInt ("Total_money", total_gold);

			int gold_minus = PlayerPrefs.GetInt ("Gold_bar");
			gold_minus = gold_minus - gold3_a;
			PlayerPrefs.SetInt ("Gold_bar", gold_minus);

			m_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();

			g_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();

			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		} else {
			Buy_gold_panel.SetActive (true);
			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		}	
	}
	/// <summary>
	/// Same steps as cash1: 500 gold for 300000 money.
	/// </summary>
	void cash4(){

		if (PlayerPrefs.GetInt ("Gold_bar") >= gold4_a) {

			int total_gold = PlayerPrefs.GetInt ("Total_money");
			total_gold = total_gold + cash4_amount;
			PlayerPrefs.SetInt ("Total_money", total_gold);

			int gold_minus = PlayerPrefs.GetInt ("Gold_bar");
		     	gold_minus = gold_minus - gold4_a;
			PlayerPrefs.SetInt ("Gold_bar", gold_minus);

			m_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();

			g_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();

			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		} else {
			Buy_gold_panel.SetActive (true);
			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		}	
	}
	/// <summary>
	/// Same steps as cash1: 750 gold for 500000 money.
	/// </summary>
	void cash5(){

		if (PlayerPrefs.GetInt ("Gold_bar") >= gold5_a) {

			int total_gold = PlayerPrefs.GetInt ("Total_money");
			total_gold = total_gold + cash5_amount;
			PlayerPrefs.SetInt ("Total_money", total_gold);

			int gold_minus = PlayerPrefs.GetInt ("Gold_bar");
			gold_minus = gold_minus - gold5_a;
			PlayerPrefs.SetInt ("Gold_bar", gold_minus);


			m_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			m_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();

			g_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();
			g_label2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Gold_bar").ToString ();

			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		} else {
			Buy_gold_panel.SetActive (true);
			GameObject cash_panel = GameObject.Find ("UI Root/cash_panel");
			cash_panel.SetActive (false);
		}	
	}


	/// <summary>
	/// Each goldN method first consumes all six SKUs, since Google Play lets an item be bought
	/// again only after its earlier purchase is consumed, and then asks the plugin to buy one. This
	/// one buys the remove-ads SKU; gold2 to gold6 buy packs one to five, one number lower than the
	/// method name.
	/// </summary>
	void gold1(){
		
		ConsumeMultipleProducts();
		GoogleIAB.purchaseProduct("crazygames.games.bww.removeads", "payload that gets stored and returned"); 
	}
	void gold2(){
		ConsumeMultipleProducts();
		GoogleIAB.purchaseProduct("crazygames.games.bww.pack1", "payload that gets stored and returned");	
	}
	void gold3(){
		ConsumeMultipleProducts();
		GoogleIAB.purchaseProduct("crazygames.games.bww.pack2", "payload that gets stored and returned");
	}
	void gold4(){
		ConsumeMultipleProducts();
		GoogleIAB.purchaseProduct("crazygames.games.bww.pack3", "payload that gets stored and returned");
	}
	void gold5(){
		ConsumeMultipleProducts();
		GoogleIAB.purchaseProduct("crazygames.games.bww.pack4", "payload that gets stored and returned");
	}
	void gold6(){
		ConsumeMultipleProducts();
		GoogleIAB.purchaseProduct("crazygames.games.bww.pack5", "payload that gets stored and returned");
	}

	/// <summary>
	/// FindChild searches only the direct children of this object, so gold_panel must sit right
	/// under it.
	/// </summary>
	void Buy_gold_yes()
	{
		transform.FindChild("gold_panel").gameObject.SetActive (true);
		Buy_gold_panel.SetActive (false);
	
	}
	void Buy_gold_no(){
		Buy_gold_panel.SetActive (false);

	}
		

	/// <summary>
	/// Asks the plugin to consume the same six SKUs that Start lists; every goldN method calls this
	/// before its purchase.
	/// </summary>
	private void ConsumeMultipleProducts()
	{
		string [] skus = new string[]{"crazygames.games.bww.pack1","crazygames.games.bww.pack2","crazygames.games.bww.pack3","crazygames.games.bww.pack4","crazygames.games.bww.pack5","crazygames.games.bww.removeads"}; 
		GoogleIAB.consumeProducts( skus );
	}

	/// <summary>
	/// Closes the already-owned notice that Update opens.
	/// </summary>
	void close_item(){
		Item_owned.SetActive(false);
	}
}
