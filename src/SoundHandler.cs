/*
 * Plays the game's looping background music and one-shot sound effects on this object's
 * AudioSource. Public static bool flags act as requests: each Update serves at most one raised
 * flag, in a fixed priority order, and plays and clears it only when the "muzic" preference is 1.
 * The private SoundChange field starts false and is reset by OnDisable and OnLevelWasLoaded, so
 * the next Update clears several effect flags and picks the background clip for the current scene.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour 
{
	public static bool is_sound2;
	/// <summary>
	/// Loaded from the "muzic" preference in Start, where 1 means sound on; Update reads the
	/// preference directly rather than this field.
	/// </summary>
	public static int muzic = 1;
	public AudioClip Bg;
	public AudioClip ButtonClip;
	public AudioClip ButtonClick;
	public AudioClip Coin;
	public AudioClip  explosion1;
	public AudioClip  explosion2;
	public AudioClip  explosion3;
	public AudioClip  explosion4;
	public AudioClip  in_game_bg;
	public AudioClip  machine_gun;
	public AudioClip  missile_fire;
	public AudioClip  writing;
	public AudioClip  level_completed;
	public AudioClip  level_failed;

	void Start()
	{

		if (!PlayerPrefs.HasKey("muzic"))
		{
			// On first run, store 1 so sound starts enabled; muzic keeps its initial value of 1.
			PlayerPrefs.SetInt("muzic",1);
		}
		else
		{
				muzic = PlayerPrefs.GetInt("muzic");
		}
		
		// Drops effect and level-result requests left over from before this object started.
		isexplosion1 = false;
		isexplosion2 = false;
		isexplosion3 = false;
		ismachine_gun = false;
		ismissile_fire = false;
		
		islevelfailed = false;
		islevelcompleted = false;
		
	}
	
	
	
	public static bool isexplosion1;
	public static bool isexplosion2;
	public static bool ismachine_gun;
	public static bool ismissile_fire;
	public static bool isexplosion3;
	public static bool isexplosion4;
	public static bool isin_game_bg;
	public static bool iswriting;
	public static bool iswritingfalse;

	public static bool islevelcompleted;
	public static bool islevelfailed;
	public static bool isButtonClick;
	public static bool isCoin;
	
	

	void Update()
	{

		// SoundChange is false on the first frame and after a disable or scene load, so this block
		// runs once per such event: it drops pending weapon sounds and chooses the background
		// loop.
		if(!SoundChange)
		{
			isexplosion1 = false;
			isexplosion2 = false;
			isexplosion3 = false;
			ismachine_gun = false;
			ismissile_fire = false;
			
			
			SoundChange = true;
			checkedOnceOnDisable();
			
		}
		

		// Only the first raised flag in this chain is served per frame. If the preference is
		// missing or not 1, the flag stays set, so that branch is chosen again every frame and the
		// flags below it wait.
		if(isexplosion1)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					isexplosion1 = false;
					audio.PlayOneShot(explosion1,1);
					
				}
			}
		}
		else if(isexplosion2)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					isexplosion2 = false;
					audio.PlayOneShot(explosion2,1);
					
				}
			}
		}	
		else if(isexplosion3)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					isexplosion3 = false;
					audio.PlayOneShot(explosion3,1);
					
				}
			}
		}	
		else if(isexplosion4)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					isexplosion4 = false;
					audio.PlayOneShot(explosion4,1);
					
				}
			}
		}	
		else if(ismachine_gun)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					ismachine_gun = false;
					audio.PlayOneShot(machine_gun,1);
					
				}
			}
		}	
		else if(ismissile_fire)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					ismissile_fire = false;
					audio.PlayOneShot(missile_fire,1);
					
				}
			}
		}	
		else if(iswriting)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					iswriting = false;
					audio.PlayOneShot(writing,1);
					
				}
			}
		}
		
		else if(isButtonClick)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					isButtonClick = false;
					audio.PlayOneShot(ButtonClick,1);
					
				}
			}
		}	
		else if(isCoin)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					isCoin = false;
					audio.PlayOneShot(Coin,1);
					
				}
			}
		}
		
		else if(islevelcompleted)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					islevelcompleted = false;
					// Clearing the clip means the next background selection sees a different clip
					// and calls Play again; for example, after a level result, the Bg check in
					// checkedOnceOnDisable restarts the loop.
					audio.clip = null;
					audio.PlayOneShot(level_completed,1);
					
				}
			}
		}
		else if(islevelfailed)
		{
			if(PlayerPrefs.HasKey("muzic"))
			{
				if(PlayerPrefs.GetInt("muzic")==1)
				{
					islevelfailed = false;
					audio.clip = null;
					audio.PlayOneShot(level_failed,1);
					
				}
			}
		}
	}
	
	bool SoundChange;

	void checkedOnceOnDisable()
	{
		// The clip is reassigned and restarted only when it differs, so moving between scenes that
		// share Bg keeps the music going without a restart. Any scene not named here reaches the
		// last branch, which clears the clip and stops playback.
		if(Application.loadedLevelName == "engine")
		{
			
			if(audio.clip != Bg)
			{
				audio.clip = Bg;
				audio.loop = true;
				audio.Play();
			}
		}


		else if(Application.loadedLevelName == "home 4")
		{
			
			if(audio.clip != Bg)
			{
				audio.clip = Bg;
				audio.loop = true;
				audio.Play();
			}
		}
		else if(Application.loadedLevelName == "gameplay_edit 1")
		{		
			if(audio.clip != in_game_bg )
			{	
				audio.clip = in_game_bg; 
				audio.loop = true;
				audio.Play();
			}
		}

		else if(Application.loadedLevelName == "ScoreBoard")
		{
			if(audio.clip != Bg)
			{
				audio.clip = Bg;
				audio.loop = true;
				audio.Play();
			}
		}
		else if(Application.loadedLevelName != "home 4" || Application.loadedLevelName != "ScoreBoard")
		{
			audio.clip = null;
			audio.loop = false;
			audio.Stop();
		}
	}	


	private void SoundControl()
	{
		if(PlayerPrefs.HasKey("muzic"))
		{	
			if(PlayerPrefs.GetInt("muzic")==1)
			{
				audio.PlayOneShot(ButtonClip);
			}
		}
	}

	void OnDisable()
	{ 
		// Forces the background check on the first Update after this object is enabled again.
		SoundChange = false;
	}
	
	void OnLevelWasLoaded()
	{ 
		SoundChange = false;
	}

}
