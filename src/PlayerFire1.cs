/*
 * Shows a level-complete panel once the shared counter GamePlay.globalDeath reaches this
 * component's localDeath threshold. On the first OnGUI call past the threshold it plays the
 * victory sound and requests a display ad. On every such call it draws the panel, handles its
 * three buttons and saves level1cleared to PlayerPrefs. Each button zeroes globalDeath, then loads
 * scene 4, reloads the current scene or loads scene 1. Start clears the static goToNext and
 * isLevel2 so they begin false each time the scene loads.
 */
using UnityEngine;

public class PlayerFire1 : MonoBehaviour {
	public int countEnemy; 	
	public Texture levelClear;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;

	public int zombieCollectionActive;
	
	public static bool isLevel2;
	public static bool goToNext;

	

	/// <summary>
	/// Screen size is read once when the component is created, and all panel rectangles are scaled
	/// from these two values.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;

	
	public GUISkin gameCleardSkin;
	/// <summary>
	/// Any button clears this, so the panel and its buttons are no longer drawn on later OnGUI
	/// calls.
	/// </summary>
	public bool levelClearCheck = true;
	
	public FPSInputController fpsInputController;
	public FPSController fpsController;

	public GunHanddle gunHandle;

	public AudioClip victorySound;

	public static bool isLevel2Cleared = false;

	public Texture hideTexture;
	public AudioClip buttonClick;

	public int localDeath;

	/// <summary>
	/// Limits the victory sound and the ad request to one run instead of one per OnGUI call.
	/// </summary>
	public bool checkAudio = true;

	void onModuleFailedEvent()
	{
		loadDisplayAd ();
	}

	void loadDisplayAd()
	{
		AdController.initAdWithSectionId("YOUR_AD_SECTION_ID",AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}

	// Use this for initialization
	void Start () {
		goToNext = false;
		isLevel2 = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){

		GUI.skin = gameCleardSkin;
		// OnGUI can run several times a frame, so everything in this branch except the checkAudio
		// block repeats on each call while the threshold holds, including the PlayerPrefs save and
		// the zombieCollectionActive increment.
		if (GamePlay.globalDeath >= localDeath) {
			if (checkAudio){
				loadDisplayAd();
				PlayAudioClip(victorySound, transform.position, 1F);
				checkAudio = false;
			}

			print("Equal Zero");	
			goToNext = true;

			if(levelClearCheck){

				GUI.DrawTexture (new Rect (SW*0.0f, SH*0.0f, SW*1f, SH*1f), hideTexture);
				GUI.DrawTexture (new Rect (SW*0.27f, SH*0.1f, SW*0.6f, SH*0.8f), levelClear);
				
				// Positions scale with the screen: on 1280x720 this button sits at x 448, y 201.6,
				// and is 360 by 72, since its width is also taken from SH.
				if (GUI.Button(new Rect(SW*0.35f, SH*0.28f, SH*0.5f, SH*0.1f), string.Empty, gameCleardSkin.customStyles[2]))
				{
					AudioListener.volume = PlayerPrefs.GetFloat("SoundOn");
					Application.LoadLevel(4);
					audio.PlayOneShot(buttonClick, 2F);
					levelClearCheck = false;

					// globalDeath is static and outlives the scene, so it is zeroed here or a
					// scene using the same check would start already at its threshold.
					GamePlay.globalDeath = 0;

					loadDisplayAd();
				}
				
				
				if (GUI.Button(new Rect(SW*0.35f, SH*0.43f, SH*0.5f, SH*0.1f), string.Empty, gameCleardSkin.customStyles[1]))
				{
					AudioListener.volume = PlayerPrefs.GetFloat("SoundOn");

					GamePlay.globalDeath = 0;	
					Application.LoadLevel(Application.loadedLevel);
					levelClearCheck = false;
					audio.PlayOneShot(buttonClick, 2F);
				}
				
				if (GUI.Button(new Rect(SW*0.35f, SH*0.58f, SH*0.5f, SH*0.1f), string.Empty, gameCleardSkin.customStyles[0]))
				{
					GamePlay.globalDeath = 0;
					Application.LoadLevel(1);
					audio.PlayOneShot(buttonClick, 2F);
					levelClearCheck = false;
				}
			}
			PlayerPrefs.SetString("level1cleared","true");
			PlayerPrefs.Save();
			print("level 1 comleted");
			zombieCollectionActive ++;
			
		}
		
		// This is set on every OnGUI call, whether or not the threshold was reached.
		isLevel2 = true;
		
	}

	/// <summary>
	/// Plays the clip twice: from a new GameObject at position with minDistance 20, and as a
	/// one-shot at volume scale 2 on this object's own AudioSource.
	/// </summary>
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume) {
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance = 20;
		source.Play ();
		audio.PlayOneShot(clip, 2F);
	}

}
