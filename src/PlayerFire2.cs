/*
 * Runs the same level-complete flow as PlayerFire1, but has no flag to hide the panel, so it is
 * drawn on every OnGUI call once GamePlay.globalDeath reaches localDeath. The first such call
 * plays the victory sound and requests an ad. Each such call then draws the panel, handles three
 * buttons and saves level2cleared to PlayerPrefs. The buttons zero globalDeath, then load scene 5,
 * reload the current scene or load scene 1. Start resets the static goToNext and isLevel2.
 */
using UnityEngine;

public class PlayerFire2 : MonoBehaviour {
	public int countEnemy; 
	public GameObject zombieCollection;
	public Texture levelClear;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;

	public int zombieCollectionActive;

	public static bool isLevel2;
	public static bool goToNext;
	
	private float SW = Screen.width;
	private float SH = Screen.height;
	
	public GUISkin gameCleardSkin;
	
	public FPSInputController fpsInputController;
	public FPSController fpsController;
	
	public GunHanddle gunHandle;
	public AudioClip victorySound;

	public static bool isLevel2Cleared = false;

	public Texture hideTexture;
	public AudioClip buttonClick;

	public int localDeath;

	/// <summary>
	/// Makes the victory sound and ad request happen on the first qualifying OnGUI call only.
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
		// Because this check is re-evaluated on each OnGUI call, PlayerPrefs is written and
		// zombieCollectionActive rises once per call while the check holds.
		if (GamePlay.globalDeath >= localDeath) {
			if (checkAudio){
				PlayAudioClip(victorySound, transform.position, 1F);
				loadDisplayAd();
				checkAudio = false;
			}
			
			print("Equal Zero");	
			goToNext = true;			


			GUI.DrawTexture (new Rect (SW*0.0f, SH*0.0f, SW*1f, SH*1f), hideTexture);
			GUI.DrawTexture (new Rect (SW*0.27f, SH*0.1f, SW*0.6f, SH*0.8f), levelClear);
			
			// Layout uses fractions of the screen size: on 800x600 this button is at x 280, y 168,
			// and is 300 wide and 60 tall.
			if (GUI.Button(new Rect(SW*0.35f, SH*0.28f, SH*0.5f, SH*0.1f), string.Empty, gameCleardSkin.customStyles[2]))
			{
				AudioListener.volume = PlayerPrefs.GetFloat("SoundOn");

				// globalDeath is static and survives the scene change, so it is zeroed before
				// loading.
				GamePlay.globalDeath = 0;				
				Application.LoadLevel(5);
				audio.PlayOneShot(buttonClick, 2F);
				loadDisplayAd();
			}
			
			
			if (GUI.Button(new Rect(SW*0.35f, SH*0.43f, SH*0.5f, SH*0.1f), string.Empty, gameCleardSkin.customStyles[1]))
			{
				AudioListener.volume = PlayerPrefs.GetFloat("SoundOn");
				GamePlay.globalDeath = 0;	
				Application.LoadLevel(Application.loadedLevel);
				audio.PlayOneShot(buttonClick, 2F);
			}
			
			if (GUI.Button(new Rect(SW*0.35f, SH*0.58f, SH*0.5f, SH*0.1f), string.Empty, gameCleardSkin.customStyles[0]))
			{
				GamePlay.globalDeath = 0;
				Application.LoadLevel(1);
				audio.PlayOneShot(buttonClick, 2F);
			}
			PlayerPrefs.SetString("level2cleared","true");
			PlayerPrefs.Save();
			print("level 1 comleted");
			
			zombieCollectionActive ++;
			
		}
		
		// This is set on each OnGUI call, whether or not the threshold was met.
		isLevel2 = true;
	}

	/// <summary>
	/// Starts the clip on a fresh, positioned AudioSource with minDistance 20, and also plays it as
	/// a one-shot at volume scale 2 on this object's AudioSource.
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
