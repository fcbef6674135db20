/*
 * Drives a 30-level selection map. Start seeds per-level rewards, loads or creates the saved
 * unlock and completion arrays in PlayerPrefs, sets static repair cost and time tiers from the
 * unlocked count, and then paints every level button through map_mv. Clicking a button
 * (OnLevelBtnClick) moves a pulsing Animator to that button, stores it as "current_level" and
 * refreshes the mission labels and bar through ch_mission. Levels 11 and 21 are gated behind ship
 * and XP prefs. Start_mission applies the same gates, then start_fn2 either loads the gameplay
 * scene or shows a service-required notice, depending on the selected ship's saved health and
 * service flag.
 */
using UnityEngine;
using System.Collections;

public class levels : MonoBehaviour {
	public Sprite locked;
	public Sprite current;
	public Sprite completed;
	public Sprite none;
	/// <summary>
	/// Filled by map_mv with the button objects; index i holds level i+1, so level 1 is at index 0.
	/// </summary>
	GameObject[] levelBtn = new GameObject[30];
	GameObject[] levelBtn_bg = new GameObject[30];
	GameObject panel1;
	GameObject panel2;
	public static int get_level_no;
	public static bool isLevelBtnPressed;
	public static bool isStartBTnPressed;
	/// <summary>
	/// Static, and replaced in Start by the saved arrays, so other scripts see the loaded state.
	/// Index i is level i+1; the gates check isCompleted[9] and isCompleted[19], which are levels
	/// 10 and 20.
	/// </summary>
	public static bool[] isUnlock;
	public static bool[] isCompleted;
	/// <summary>
	/// One-based level number parsed from the clicked button's name; used as curr_level-1 to index
	/// the per-level arrays.
	/// </summary>
	int curr_level;
	GameObject service_req;
	public RuntimeAnimatorController contr;
	public RuntimeAnimatorController hanger_contr;
	/// <summary>
	/// Money shown for each level, index = level-1. The labels read this in-memory table, not the
	/// saved "level_money" pref.
	/// </summary>
	int[] level_money=new int[30];
	string[] m_name=new string[30];
	/// <summary>
	/// Counts the true entries of the saved unlock array during Start; it is an instance field, so
	/// it starts from 0 each time this component is created.
	/// </summary>
	int get_total_level_clr=0;
	bool[] total_clr_level=new bool[30];
	/// <summary>
	/// Static tier values chosen in Start from the unlocked-level count, readable by other scripts
	/// without a reference to this component.
	/// </summary>
	public static int cash_repair;
	public static int gold_repair;
	public static int service_time;
	GameObject detail_panel;
	GameObject d1,d2;
	int[] get_gold_arr=new int[30];
	public Sprite hang_sp;
	public Sprite red_bar;
	public Sprite yellow_bar;
	public Sprite green_bar;
	/// <summary>
	/// Small state value shared by WaitForAnimationComplete and start_fn2: 0 or 2 lets the
	/// coroutine call Hanger and unmute the writing sound; 1 makes the next service notice restart
	/// its typewriter and move to 2.
	/// </summary>
	public int set_bool_service;
	public GameObject hanger;
	public GameObject writing_sound;
	bool check_start;
	string currentBtnName;
	/// <summary>
	/// GameObject.Find only returns active objects, so service_req is looked up and kept before
	/// being deactivated; later code could not find it again by name.
	/// </summary>
	void Awake(){
		service_req=GameObject.Find("service_req");
		service_req.SetActive(false);
		writing_sound.GetComponent<AudioSource>().mute=true;
	}
	/// <summary>
	/// Starts the coroutine by its string name, so renaming WaitForAnimationComplete would break
	/// this call without a compile error. The sound is muted right away rather than after the wait.
	/// </summary>
	public void ls()
	{
		StartCoroutine("WaitForAnimationComplete");
		writing_sound.GetComponent<AudioSource>().mute=true;
	}
	IEnumerator WaitForAnimationComplete()
	{
		
		// A fixed two-second delay, measured in scaled game time, before acting.
		yield return new WaitForSeconds(2f);
		// For state 0 (initial) or 2 (set after a service notice), this asks the home_page1
		// component on "UI Root" to run Hanger. It then moves to 1 so repeat calls skip Hanger
		// until start_fn2 sets 2 again.
		if(set_bool_service==2 || set_bool_service==0){
			GameObject.Find("UI Root").GetComponent<home_page1>().Hanger();
		}
		set_bool_service=1;
		if(PlayerPrefs.GetInt("muzic")==1)
		{
			writing_sound.GetComponent<AudioSource>().mute=true;
		}
	}
	public void stop_sound(){
		writing_sound.GetComponent<AudioSource>().mute=true;
	}
	/// <summary>
	/// Order matters here: the panels are found and hidden first, then rewards and saved arrays are
	/// prepared, and map_mv runs last because it indexes isUnlock and isCompleted.
	/// </summary>
	void Start() {
		check_start=true;
		// These objects must be found while still active and cached, since Find cannot locate them
		// once SetActive(false) runs.
		detail_panel=GameObject.Find("detail_panel");
		d1=GameObject.Find("d1");
		d2=GameObject.Find("d2");
		d1.SetActive(false);
		d2.SetActive(false);
		detail_panel.SetActive(false);

		// Reward table in tiers of three to four levels, for example levels 1-3 pay 300 and levels
		// 28-30 pay 3000.
		level_money[0]=300;
		level_money[1]=300;
		
			level_money[2]=300;
		level_money[3]=500;
		
			level_money[4]=500;

		level_money[5]=500;
		level_money[6]=500;
		
			level_money[7]=1000;
		level_money[8]=1000;
			level_money[9]=1000;
		
		level_money[10]=1300;
		
			level_money[11]=1300;
		level_money[12]=1300;
			level_money[13]=1500;
		
		level_money[14]=1500;
		
			level_money[15]=1500;
		level_money[16]=1500;
			level_money[17]=2000;
		
		level_money[18]=2000;
			level_money[19]=2000;
		level_money[20]=2300;
			level_money[21]=2300;
		
		level_money[22]=2300;
			level_money[23]=2500;
		level_money[24]=2500;level_money[25]=2500;
		
		level_money[26]=2500;
			level_money[27]=3000;
		level_money[28]=3000;level_money[29]=3000;


		
		// The table is saved only on first run; an existing "level_money" pref is never
		// overwritten by later changes to this table.
		if(!PlayerPrefs.HasKey("level_money"))
		{
			
			PlayerPrefsX.SetIntArray("level_money",level_money);
		}

		// Fresh 30-entry arrays with only level 1 unlocked. If saved keys exist, the loaded arrays
		// replace these wholesale, so the saved length decides the array size.
		isCompleted = new bool [30];
		isUnlock = new bool [30];
		isUnlock[0]=true;

		if(!PlayerPrefs.HasKey("isLevelUnlock") ) {
			PlayerPrefsX.SetBoolArray("isLevelUnlock", isUnlock);
		} else {
			isUnlock =PlayerPrefsX.GetBoolArray("isLevelUnlock") ;
		}
		if(!PlayerPrefs.HasKey("isLevelCompleted") ) {
			PlayerPrefsX.SetBoolArray("isLevelCompleted", isCompleted);
		} else {
			isCompleted = PlayerPrefsX.GetBoolArray("isLevelCompleted");
		}


		// Read back from prefs, which on a first run were just written above, so the count always
		// uses the same data as isUnlock.
		total_clr_level=PlayerPrefsX.GetBoolArray("isLevelUnlock");


		// The counter grows inside the loop and the tier is re-chosen on every pass, so the values
		// left at the end come from the full count. Example: 9 unlocked levels end in the 8-10
		// branch, giving cash 300, gold 3, time 3.
		for(int i=0;i<total_clr_level.Length;i++){
			if(total_clr_level[i]==true){
				get_total_level_clr++;
			}
			if(get_total_level_clr<=3){
				cash_repair=100;gold_repair=1;service_time=1;
			}
			else if(get_total_level_clr>=4 && get_total_level_clr<8){
				cash_repair=200;
				gold_repair=2;service_time=2;
			}
			else if(get_total_level_clr>=8 && get_total_level_clr<11){
				cash_repair=300;gold_repair=3;service_time=3;
			}
			else if(get_total_level_clr>=11 && get_total_level_clr<14){
				cash_repair=500;gold_repair=5;service_time=5;
			}
			else if(get_total_level_clr>=14 && get_total_level_clr<18){
				cash_repair=600;gold_repair=6;service_time=6;
			}
			else if(get_total_level_clr>=18 && get_total_level_clr<21){
				cash_repair=700;gold_repair=7;service_time=7;
			}
			else if(get_total_level_clr>=21 && get_total_level_clr<24){
				cash_repair=900;gold_repair=9;service_time=9;
			}
			else if(get_total_level_clr>=24 && get_total_level_clr<28){
				cash_repair=1000;gold_repair=10;service_time=10;
			}
			else if(get_total_level_clr>=24){
				cash_repair=1100;gold_repair=11;service_time=11;
			}
		}
		



		// Runs only after isUnlock and isCompleted hold their saved values, so the buttons reflect
		// progress.
		map_mv();


	}
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Looks up each button as "level_no/N" and its background as "N_bg" for N = 1..30, then sets
	/// each button's sprite and collider from unlock and completion state; a missing object throws
	/// at that index.
	/// </summary>
	public void map_mv() {
		for(int i=0; i<=29; i ++){
			levelBtn[i] = GameObject.Find("level_no/"+(i+1));
			levelBtn_bg[i] = GameObject.Find((i+1)+"_bg");
			// A locked level gets no collider and no UIButtonMessage, so it cannot be clicked.
			if(isUnlock[i] == false) {
				levelBtn[i].GetComponent<BoxCollider>().enabled = false;
				levelBtn[i].GetComponent<UIButtonMessage>().enabled = false;
				levelBtn[i].GetComponent<UI2DSprite>().sprite2D = locked;
			} else if(isUnlock[i] == true){
				// An unlocked level gets the current sprite, and its background sprite is cleared
				// to none.
				levelBtn[i].GetComponent<UI2DSprite>().sprite2D = current;
				levelBtn[i].GetComponent<BoxCollider>().enabled = true;
				levelBtn_bg[i].GetComponent<UI2DSprite>().sprite2D = none;
			}
			// Checked after the unlock branch, so the completed sprite wins over current for a
			// level that is both unlocked and completed.
			if(isCompleted[i] == true){
				levelBtn[i].GetComponent<UI2DSprite>().sprite2D = completed;
				levelBtn[i].GetComponent<BoxCollider>().enabled = true;
				levelBtn_bg[i].GetComponent<UI2DSprite>().sprite2D = none;
			}
		}
	}
	
	/// <summary>
	/// Handles a level button press. Levels 11 and 21 get special handling once the level before
	/// them is completed; any other level, or those two while still gated by completion, take the
	/// last branch, which only acts when the level differs from "current_level".
	/// </summary>
	void OnLevelBtnClick() {
		// The button name must be a plain integer; int.Parse throws on anything else.
		curr_level = int.Parse(UIButtonMessage.BtnName);
		if( curr_level==11 && isCompleted[9]==true){
			// The old button is found through the still-stored "current_level", so this must run
			// before SetInt overwrites it. Otherwise its Animator would stay and keep pulsing.
			if(curr_level!=PlayerPrefs.GetInt("current_level")){
				Destroy(GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).GetComponent<Animator>());
				GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).transform.localScale=new Vector3(1f,1f,1f);
			}
			PlayerPrefs.SetInt("current_level",curr_level);
			// Mission names and gold counts come from saved arrays indexed by level-1; a saved
			// array shorter than the level would throw.
			m_name=PlayerPrefsX.GetStringArray("Mission_Name");
			GameObject.Find("Mission_1_name").GetComponent<UILabel>().text=m_name[curr_level-1].ToString();
			GameObject.Find("gold_count").GetComponent<UILabel>().text=PlayerPrefsX.GetIntArray("gold_bar_level")[curr_level-1].ToString();
			GameObject.Find("money_count").GetComponent<UILabel>().text=level_money[curr_level-1].ToString();
			// Shows only the "objN" label matching the stored current level and hides the other
			// 29.
			for(int i=1;i<=30;i++){
				if(i==PlayerPrefs.GetInt("current_level")){
					GameObject.Find("obj"+i).GetComponent<UILabel>().enabled=true;
				}
				else{
					GameObject.Find("obj"+i).GetComponent<UILabel>().enabled=false;
				}
			}
			// ch_mission reads "current_level" from prefs, so it must follow the SetInt above.
			ch_mission();
			if(GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).GetComponent<Animator>()==null)
			{
				GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).AddComponent<Animator>().runtimeAnimatorController=contr;
			}
			// Level 11 shows the requirement notice if either the "ship2_ulock" pref is 0 or the
			// XP level is below 5. Example: ship owned but XP level 4 still shows the notice.
			if(PlayerPrefs.GetInt("ship2_ulock")==0 || PlayerPrefs.GetInt("xp_level_number")<5){
				detail_panel.SetActive(true);
				d1.SetActive(true);
				d2.SetActive(false);
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					writing_sound.GetComponent<AudioSource>().mute=false;
				}
				d1.GetComponent<UILabel>().text="Buy  NAVARIN [RA-20] and reach to lvl 5";
				d1.GetComponent<TypewriterEffect>().ResetToBeginning();
			}
			else if(PlayerPrefs.GetInt("ship2_ulock")==1 && PlayerPrefs.GetInt("xp_level_number")>=5){
				// When both conditions hold, the current unlock array is saved and the panel
				// hidden; the level is not started from here.
				PlayerPrefsX.SetBoolArray("isLevelUnlock", isUnlock);
				detail_panel.SetActive(false);
			}
		}
		else if( curr_level==21 && isCompleted[19]==true){
			if(curr_level!=PlayerPrefs.GetInt("current_level")){
				Destroy(GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).GetComponent<Animator>());
				GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).transform.localScale=new Vector3(1f,1f,1f);
			}
			PlayerPrefs.SetInt("current_level",curr_level);
			m_name=PlayerPrefsX.GetStringArray("Mission_Name");
			GameObject.Find("Mission_1_name").GetComponent<UILabel>().text=m_name[curr_level-1].ToString();
			GameObject.Find("gold_count").GetComponent<UILabel>().text=PlayerPrefsX.GetIntArray("gold_bar_level")[curr_level-1].ToString();
			GameObject.Find("money_count").GetComponent<UILabel>().text=level_money[curr_level-1].ToString();
			for(int i=1;i<=30;i++){
				if(i==PlayerPrefs.GetInt("current_level")){
					GameObject.Find("obj"+i).GetComponent<UILabel>().enabled=true;
				}
				else{
					GameObject.Find("obj"+i).GetComponent<UILabel>().enabled=false;
				}
			}
			ch_mission();
			if(GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).GetComponent<Animator>()==null)
			{
				GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).AddComponent<Animator>().runtimeAnimatorController=contr;
			}
			if(PlayerPrefs.GetInt("ship3_ulock")==0 || PlayerPrefs.GetInt("xp_level_number")<11){
				detail_panel.SetActive(true);
				d1.SetActive(false);
				d2.SetActive(true);
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					writing_sound.GetComponent<AudioSource>().mute=false;
				}
				d2.GetComponent<UILabel>().text="Buy kirishima [15-z] and reach to lvl 11";
				d2.GetComponent<TypewriterEffect>().ResetToBeginning();
			}
			if(PlayerPrefs.GetInt("ship3_ulock")==1 && PlayerPrefs.GetInt("xp_level_number")>=11){
				
				PlayerPrefsX.SetBoolArray("isLevelUnlock", isUnlock);
				detail_panel.SetActive(false);
			}
		}
		else if(curr_level!=PlayerPrefs.GetInt("current_level")){
			detail_panel.SetActive(false);
			m_name=PlayerPrefsX.GetStringArray("Mission_Name");
			GameObject.Find("Mission_1_name").GetComponent<UILabel>().text=m_name[curr_level-1].ToString();
			// The Animator is destroyed while "current_level" still names the old level; the
			// SetInt comes after.
			Destroy(GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).GetComponent<Animator>());
			GameObject.Find("gold_count").GetComponent<UILabel>().text=PlayerPrefsX.GetIntArray("gold_bar_level")[curr_level-1].ToString();
			GameObject.Find("money_count").GetComponent<UILabel>().text=level_money[curr_level-1].ToString();
			// The animation leaves the button scaled, so the old button is set back to unit scale
			// by hand after its Animator is removed.
			GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).transform.localScale=new Vector3(1f,1f,1f);
			PlayerPrefs.SetInt("current_level",curr_level);
			if(GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).GetComponent<Animator>()==null)
			{
				GameObject.Find("level_no/"+PlayerPrefs.GetInt("current_level")).AddComponent<Animator>().runtimeAnimatorController=contr;
			}
			for(int i=1;i<=30;i++){
				if(i==PlayerPrefs.GetInt("current_level")){
					GameObject.Find("obj"+i).GetComponent<UILabel>().enabled=true;
				}
				else{
					GameObject.Find("obj"+i).GetComponent<UILabel>().enabled=false;
				}
			}
			ch_mission();
		}
	}
	/// <summary>
	/// Start-button handler: reruns the level 11 and 21 gates against the stored level so a gated
	/// level cannot start, and otherwise hands off to start_fn2.
	/// </summary>
	void Start_mission(){
		int level_no=PlayerPrefs.GetInt("current_level");
		if(level_no==11 && isCompleted[9]==true){
			if(PlayerPrefs.GetInt("ship2_ulock")==0 || PlayerPrefs.GetInt("xp_level_number")<5){
				detail_panel.SetActive(true);
				d1.SetActive(true);
				d2.SetActive(false);
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					writing_sound.GetComponent<AudioSource>().mute=false;
				}
				d1.GetComponent<UILabel>().text="Buy  NAVARIN [RA-20] and reach to lvl 5";
				d1.GetComponent<TypewriterEffect>().ResetToBeginning();
			}
			else
			{
				start_fn2();
			}
		}
		else if(level_no==21 && isCompleted[19]==true){
			if(PlayerPrefs.GetInt("ship3_ulock")==0 || PlayerPrefs.GetInt("xp_level_number")<11){
				detail_panel.SetActive(true);
				d1.SetActive(false);
				d2.SetActive(true);
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					writing_sound.GetComponent<AudioSource>().mute=false;
				}
				d2.GetComponent<UILabel>().text="Buy kirishima [15-Z] and reach to lvl 11";
				d2.GetComponent<TypewriterEffect>().ResetToBeginning();
			}
			else
			{
				start_fn2();
			}
		}
		else{
			start_fn2();
		}
	}
	/// <summary>
	/// Branches on "selected_ship" from 1 to 3 with the same logic per ship; any other value does
	/// nothing, so no scene loads and no notice appears.
	/// </summary>
	void start_fn2(){
		if(PlayerPrefs.GetInt("selected_ship")==1 ){
			// A ship can launch only if its saved health is above zero and its service flag is 0;
			// otherwise the service notice is shown instead.
			if(PlayerPrefs.GetFloat("ship1_health") >0 && PlayerPrefs.GetInt("ship1_service_req")==0){
				// Static flag on bar_filling, set before the scene change so that class can see it
				// after the load.
				bar_filling.ResetToBegin=true;
			// Calls static Android activity methods through JNI; the using blocks dispose the Java
			// references once each call ends. This only works in an Android player.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) { 
				using(AndroidJavaObject playerActivityContext = jc.GetStatic<AndroidJavaObject>("ctx")) {
					playerActivityContext.Call("hideplusOneButton",true);
				}
			}
			using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) { 
				using(AndroidJavaObject playerActivityContext = jc.GetStatic<AndroidJavaObject>("ctx")) {
					playerActivityContext.Call("hideAds",true);
				}
			}
			// Loads the gameplay scene by name, which must be in the build settings.
			Application.LoadLevel("gameplay_edit 1");

			}
			else{
				// Restarts the fade on every failed launch so the notice reappears even if it is
				// already shown.
				service_req.SetActive(true);
				service_req.GetComponent<TweenAlpha>().enabled=true;
				service_req.GetComponent<TweenAlpha>().ResetToBeginning();
				service_req.GetComponent<UILabel>().text="SERVICE REQUIRED";
				// From state 1 this moves to 2 and replays the typewriter; because the next check
				// sees 2, the writing sound is also unmuted in the same call when music is on.
				if(set_bool_service==1)
				{
					set_bool_service=2;
					service_req.GetComponent<TypewriterEffect>().ResetToBeginning();
				}
				if(set_bool_service==2 || set_bool_service==0){
					if(PlayerPrefs.GetInt("muzic")==1)
					{
						writing_sound.GetComponent<AudioSource>().mute=false;
					}
				}
				
				
				// The hanger Animator and sprite are added only once; later failed launches find
				// the existing Animator and skip this.
				if(hanger.GetComponent<Animator>()==null)
				{
					hanger.AddComponent<Animator>().runtimeAnimatorController=hanger_contr;
					hanger.GetComponent<UI2DSprite>().sprite2D=hang_sp;
				}
			}
			
			
		}
		else if(PlayerPrefs.GetInt("selected_ship")==2 ){
			// Same launch or service check as ship 1, using the ship2 health and service prefs.
			if(PlayerPrefs.GetFloat("ship2_health") >0 && PlayerPrefs.GetInt("ship2_service_req")==0){
				bar_filling.ResetToBegin=true;
			using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) { 
				using(AndroidJavaObject playerActivityContext = jc.GetStatic<AndroidJavaObject>("ctx")) {
					playerActivityContext.Call("hideplusOneButton",true);

				}
			}
			using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) { 
				using(AndroidJavaObject playerActivityContext = jc.GetStatic<AndroidJavaObject>("ctx")) {
					playerActivityContext.Call("hideAds",true);
				}
			}
			Application.LoadLevel("gameplay_edit 1");

			}
			else{
				service_req.SetActive(true);
				service_req.GetComponent<TweenAlpha>().enabled=true;
				service_req.GetComponent<TweenAlpha>().ResetToBeginning();
				service_req.GetComponent<UILabel>().text="SERVICE REQUIRED";
				if(set_bool_service==1)
				{
					set_bool_service=2;
					service_req.GetComponent<TypewriterEffect>().ResetToBeginning();
				}
				if(set_bool_service==2 || set_bool_service==0){
					if(PlayerPrefs.GetInt("muzic")==1)
					{
						writing_sound.GetComponent<AudioSource>().mute=false;
					}
				}
				
				
				if(hanger.GetComponent<Animator>()==null)
				{
					hanger.AddComponent<Animator>().runtimeAnimatorController=hanger_contr;
					hanger.GetComponent<UI2DSprite>().sprite2D=hang_sp;
				}
			}
			
		}
		else if(PlayerPrefs.GetInt("selected_ship")==3 ){
			// Same launch or service check as ship 1, using the ship3 health and service prefs.
			if(PlayerPrefs.GetFloat("ship3_health") >0 && PlayerPrefs.GetInt("ship3_service_req")==0){
				bar_filling.ResetToBegin=true;
			using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) { 
				using(AndroidJavaObject playerActivityContext = jc.GetStatic<AndroidJavaObject>("ctx")) {
					playerActivityContext.Call("hideplusOneButton",true);
				}
			}
			using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) { 
				using(AndroidJavaObject playerActivityContext = jc.GetStatic<AndroidJavaObject>("ctx")) {
					playerActivityContext.Call("hideAds",true);
				}
			}
				Application.LoadLevel("gameplay_edit 1");

			}
			else{
				service_req.SetActive(true);
				service_req.GetComponent<TweenAlpha>().enabled=true;
				service_req.GetComponent<TweenAlpha>().ResetToBeginning();
				service_req.GetComponent<UILabel>().text="SERVICE REQUIRED";
				if(set_bool_service==1)
				{
					set_bool_service=2;
					service_req.GetComponent<TypewriterEffect>().ResetToBeginning();
				}
				if(set_bool_service==2 || set_bool_service==0){
					if(PlayerPrefs.GetInt("muzic")==1)
					{
						writing_sound.GetComponent<AudioSource>().mute=false;
					}
				}
				
				
				if(hanger.GetComponent<Animator>()==null)
				{
					hanger.AddComponent<Animator>().runtimeAnimatorController=hanger_contr;
					hanger.GetComponent<UI2DSprite>().sprite2D=hang_sp;
				}
			}
			
		}
	}

	/// <summary>
	/// Sets the mission bar fill, threat label and overlay colour from the stored "current_level";
	/// a value outside 1 to 30 leaves all three unchanged.
	/// </summary>
	void ch_mission(){
		switch(PlayerPrefs.GetInt("current_level")){
			case 1:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.09f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="FACTORIES";
				// The bar colour follows the fill: green for most early levels, yellow from level
				// 10 and for levels 17-20 and 24-26, and red for levels 27-30.
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 2:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.1f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 3:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.15f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 4:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.2f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 5:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.2f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 6:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.25f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 7:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.4f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="SOVEREIGN";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 8:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.35f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 9:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.35f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 10:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.5f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="SOVEREIGN";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 11:
				// Level 11 drops back to a 0.2 fill after level 10's 0.5, and level 21 likewise to
				// 0.3, so the bar does not grow steadily across levels.
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.2f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 12:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.2f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 13:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.35f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 14:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.35f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 15:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.4f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 16:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.4f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 17:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.5f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="SOVEREIGN";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 18:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.55f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 19:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.55f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 20:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.7f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="SOVEREIGN";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 21:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.3f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 22:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.3f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 23:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.35f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="BATTLESHIP";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=green_bar;
				break;
			case 24:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.5f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="INFANTORY";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 25:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.55f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 26:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.6f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=yellow_bar;
				break;
			case 27:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.75f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="SOVEREIGN";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=red_bar;
				break;
			case 28:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.8f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=red_bar;
				break;
			case 29:
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=0.9f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="PLANES";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=red_bar;
				break;
			case 30:
				// Level 30 is the only level with a full 1.0 fill.
				GameObject.Find("mission_bar").GetComponent<UISlider>().value=1f;
				GameObject.Find("Threats_value").GetComponent<UILabel>().text="SOVEREIGN";
				GameObject.Find("mission_bar").transform.FindChild("Overlay").gameObject.GetComponent<UI2DSprite>().sprite2D=red_bar;
				break;

		}
	}

}
