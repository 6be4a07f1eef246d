using UnityEngine;
using UnityEngine.UI;

public class MenuFunctions : MonoBehaviour {

	public GameObject MenuButtons;
	public GameObject QuitDialog;
	public GameObject LevelSelect;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject Unlock2;
	public GameObject Unlock3;
	public GameObject Loading;
	
	private bool showQuitDialog = false;
	private bool checkAd = true;
	
	
	public Image music;
	public Image sound;
	public Sprite MusicOff;
	public Sprite MusicOn;
	public Sprite SoundOff;
	public Sprite SoundOn;

	void Awake(){
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
	}

	
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// Time.timeScale survives scene loads, so a level left at 0 would freeze this menu,
		// including the 1.5 second Invoke delays.
		Time.timeScale = 1;
		//check to see the saved values and setup the UI accordingly
		if(PlayerPrefs.GetInt("MUSIC", 1) == 0){
			// Pausing the listener silences all audio, not just music. SOUND only changes the
			// stored value and the icon here.
			AudioListener.pause = true;
			music.sprite = MusicOff;
		}else{
			AudioListener.pause = false;
			music.sprite = MusicOn;
		}
		
		if(PlayerPrefs.GetInt("SOUND", 1) == 0){
			sound.sprite = SoundOff;
		}else{
			sound.sprite = SoundOn;
		}

		// check which levels are unlocked
		if(PlayerPrefs.GetInt("COIN1", 0) > 5000){
			// The lock objects' active state is the unlock flag that GreenHills and SnowMountains
			// read. It is set only here, and exactly 5000 coins still keeps level two locked.
			lock2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("COIN2", 0) >  12000){
			lock3.SetActive(false);
		}
	}
	
	
	void Update() {
		// checkAd limits the interstitial to one showing per menu load; without it, show would be
		// called every frame while an ad is available.
		if (HZInterstitialAd.isAvailable("default") && checkAd) {
			HZInterstitialAd.show("default");
			checkAd = false;
			HZBannerAd.show(HZBannerAd.POSITION_BOTTOM);
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Escape leaves level select first, and only otherwise toggles the quit dialog.
			if (LevelSelect.active) {
				LevelSelect.SetActive(false);
				MenuButtons.SetActive(true);
			} else {
				QuitDialogSwitch ();
			}
		}
	}
	
	//Launch the city level 
	public void CityScene () {
		Loading.SetActive(true);
		Application.LoadLevel ("cityScene");
	}
	//Launch the Second level, check to see if it's locked
	public void GreenHills () {
		if (!lock2.active)
		{
			Loading.SetActive(true);
			Application.LoadLevel ("greenHills");
		}
		else
		{
			Unlock2.SetActive(true);
			Invoke("DisableWindows",1.5f);
		}
	}

	void DisableWindows(){
		Unlock2.SetActive(false);
		Unlock3.SetActive(false);
	}

	//Launch third level, check to see if it;s locked
	public void SnowMountains () {
		if (!lock3.active)
		{
			Loading.SetActive(true);
			Application.LoadLevel ("SnowMountains");
		}else{
			Unlock3.SetActive(true);
			Invoke("DisableWindows",1.5f);}
	}
	//show level select buttons or hide level select buttons
	public void Play () {
		LevelSelect.SetActive (true);
		QuitDialog.SetActive (false);
	}
	//rate on google play
	public void RateUs () {
		Application.OpenURL("market://details?id=com.racing.Motostunt");
	}
	//show other games
	public void More () {
		Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
	}
	//turn music on or off, set up the sprite image
	public void Music(){
		if(PlayerPrefs.GetInt("MUSIC", 1) == 1){
			PlayerPrefs.SetInt("MUSIC", 0);
			AudioListener.pause = true;
			music.sprite = MusicOff;
		}else{
			PlayerPrefs.SetInt ("MUSIC", 1);
			AudioListener.pause = false;
			music.sprite = MusicOn;
		}
	}
	//turn sfx on or off, set up the sprite image
	public void Sound(){
		if(PlayerPrefs.GetInt("SOUND", 1) == 1){
			PlayerPrefs.SetInt ("SOUND", 0);
			sound.sprite = SoundOff;
		}else{
			PlayerPrefs.SetInt ("SOUND", 1);
			sound.sprite = SoundOn;
		}
	}
	
	//Quit functions
	//quit the game for real
	public void Yes(){
		Application.Quit ();
	}
	//cancel quit the game dialog
	public void No(){
		QuitDialogSwitch();
	}
	//shows or hides the quit dialog
	void QuitDialogSwitch() {
		showQuitDialog = !showQuitDialog;
		
		if(showQuitDialog) {
			MenuButtons.SetActive(false);
			QuitDialog.SetActive(true);
		} else {
			MenuButtons.SetActive(true);
			QuitDialog.SetActive(false);
		}
	}

}
