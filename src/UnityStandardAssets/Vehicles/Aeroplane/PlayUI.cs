/*
 * Runs one flight level inside the gameplay scene: on load it reads the saved "Level" number,
 * turns on that level's objects and one of three aircraft, and starts a one-second countdown. UI
 * handlers then toggle the wheels, drop a bomb, pause, resume, restart or leave, while
 * LevelComplete freezes play and saves an unlock flag for the next level. Global Time.timeScale
 * and AudioListener.volume are the shared state: pause, failure and completion set them to 0 and
 * Awake restores them to 1. Static flags are set just before scene changes so they can still be
 * read afterwards.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Vehicles.Aeroplane;
using UnityEngine.UI;
namespace UnityStandardAssets.Vehicles.Aeroplane
{
	public class PlayUI : MonoBehaviour {
		/// <summary>
		/// Mirrors the Animator's WheelClose flag; it starts false, so the first toggle closes the
		/// wheels.
		/// </summary>
		private bool IsWheelsClose;
		private GameObject Wheels;
		/// <summary>
		/// Slots are not in level-number order: Awake puts saved level 12 in slot 2 and level 5 in
		/// slot 3, so check that mapping before reordering the array.
		/// </summary>
		public GameObject[]Level;
		public GameObject AirPlane;
		public GameObject AirPlane2;
		public GameObject AirPlane3;
		public GameObject FireButton;
		public GameObject BombButton;
		/// <summary>
		/// Static, so it outlives a scene instance; Awake zeroes it so a restart or new level
		/// counts from scratch.
		/// </summary>
		public static int EnemyDestroyed = 0;
		public GameObject PlayPanel;
		public GameObject PausePanel;
		public GameObject LevelFail;
		public GameObject LevelCompletePanel;
		/// <summary>
		/// Spawn poses for aircraft that must not start where they sit in the scene: slot 0 for
		/// level 12, slot 1 for levels 4 and 11, slot 2 for level 10.
		/// </summary>
		public GameObject[]LevelStartPosition;
		public Slider SpeedSlider;

		public GameObject InstructionImage;

		private int time;
		private int i;
		public Text TimeText;
		/// <summary>
		/// Makes LevelComplete's body run once per loaded scene even if it is called again.
		/// </summary>
		private bool IsLevelUnlock;
			/// <summary>
			/// Set by NextLevel and OnHome right before a scene change; being static, the values
			/// are still there in the next scene.
			/// </summary>
			public static bool IsNextLevelClick;
		public static bool isLoading;

		void Awake(){
			EnemyDestroyed = 0;
			// timeScale and volume are global and survive scene loads, so a level entered after a
			// pause, failure or completion would otherwise start frozen and muted.
			Time.timeScale = 1;
			AudioListener.volume = 1f;
			// Each saved level number picks a Level slot, an aircraft, a time limit and optional
			// start pose, throttle and instruction; for example level 3 enables AirPlane2,
			// Level[5], the fire button and message 4 with 180 seconds. A number not listed
			// activates nothing and leaves time at 0.
			if (PlayerPrefs.GetInt ("Level") == 1) {
				Level [0].SetActive (true);
				AirPlane.SetActive(true);
				InstructionMessage(1);
				time = 120;

			} else if (PlayerPrefs.GetInt ("Level") == 2) {
				Level [1].SetActive (true);
				AirPlane.SetActive(true);
				time = 120;
			}else if (PlayerPrefs.GetInt ("Level") == 12) {
				Level [2].SetActive (true);

				// The pose and throttle 0.3 are set before the aircraft is activated, so it
				// appears already placed and moving slowly.
				AirPlane.transform.position = LevelStartPosition[0].transform.position;
				AirPlane.transform.rotation = LevelStartPosition[0].transform.rotation;
				SpeedSlider.value = 0.3f;
				AirPlane.SetActive(true);
				time = 110;
			}else if (PlayerPrefs.GetInt ("Level") == 5) {
				Level [3].SetActive (true);
				AirPlane.SetActive(true);
				time = 130;
			}else if (PlayerPrefs.GetInt ("Level") == 6) {
				Level [4].SetActive (true);
				AirPlane.SetActive(true);
				time = 350;
			}else if (PlayerPrefs.GetInt ("Level") == 3) {
				AirPlane2.SetActive(true);
				Level [5].SetActive (true);
				FireButton.SetActive(true);
				InstructionMessage(4);
				time = 180;
			}else if (PlayerPrefs.GetInt ("Level") == 4) {
				AirPlane2.transform.position = LevelStartPosition[1].transform.position;
				AirPlane2.transform.rotation = LevelStartPosition[1].transform.rotation;
				AirPlane2.SetActive(true);
				Level [6].SetActive (true);
				SpeedSlider.value = 0.3f;
				FireButton.SetActive(true);
				InstructionMessage(5);
				time = 200;
			}else if (PlayerPrefs.GetInt ("Level") == 10) {
				AirPlane2.transform.position = LevelStartPosition[2].transform.position;
				AirPlane2.transform.rotation = LevelStartPosition[2].transform.rotation;
				AirPlane2.SetActive(true);
				Level [7].SetActive (true);
				SpeedSlider.value = 0.3f;
				// GameObject.Find only sees active objects, so Bullets and Bullets2 must be active
				// at this point for these calls to reach them.
				GameObject.Find("Bullets").SetActive (false);
				GameObject.Find("Bullets2").SetActive (false);
				time = 130;
			}else if (PlayerPrefs.GetInt ("Level") == 9) {
				AirPlane2.SetActive(true);
				Level [8].SetActive (true);
				FireButton.SetActive(true);
				InstructionMessage(5);
				time = 180;
			}else if (PlayerPrefs.GetInt ("Level") == 11) {
				AirPlane2.transform.position = LevelStartPosition[1].transform.position;
				AirPlane2.transform.rotation = LevelStartPosition[1].transform.rotation;
				AirPlane2.SetActive(true);
				Level [9].SetActive (true);
				SpeedSlider.value = 0.3f;
				FireButton.SetActive(true);
				InstructionMessage(5);
				time = 200;
			}else if (PlayerPrefs.GetInt ("Level") == 7) {
				AirPlane3.SetActive(true);
				Level [10].SetActive (true);
				time = 120;
			}else if (PlayerPrefs.GetInt ("Level") == 8) {
				AirPlane3.SetActive(true);
				Level [11].SetActive (true);
				time = 130;
			}else if (PlayerPrefs.GetInt ("Level") == 13) {
				AirPlane3.SetActive(true);
				Level [12].SetActive (true);
				BombButton.SetActive(true);
				InstructionMessage(7);
				time = 130;
			}else if (PlayerPrefs.GetInt ("Level") == 14) {
				AirPlane2.SetActive(true);
				Level [13].SetActive (true);
				FireButton.SetActive(true);
				InstructionMessage(8);
				time = 180;
			}else if (PlayerPrefs.GetInt ("Level") == 15) {
				AirPlane.SetActive(true);
				Level [14].SetActive (true);
				time = 350;
			}
				
			StartCoroutine ("TimeLeft");
		}

		// Use this for initialization
		void Start () {
			AdsScript.RemoveCenterNativeAd ();
			AdsScript.ShowAdmob ();
			AdsScript.ShowTopRightBanner ();

		}
		
		public void OnWheelsOpenClose(){
			if (IsWheelsClose == false) {
				GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetBool ("WheelClose",true);
				IsWheelsClose = true;
				Debug.Log ("1");
			} else {
				GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetBool ("WheelClose",false);
				IsWheelsClose = false;
				Debug.Log ("0");
			}

		}

		/// <summary>
		/// The Bomb and BombViewCam children are activated before the by-name lookups because
		/// GameObject.Find returns only active objects; clearing their parent then leaves them in
		/// world space so they stop following the aircraft.
		/// </summary>
		public void OnBombClick(){
			GameObject.FindGameObjectWithTag ("Player").transform.FindChild ("Bomb").gameObject.SetActive (true);
			GameObject.Find ("Bomb").transform.parent = null;
			GameObject.FindGameObjectWithTag ("Player").transform.FindChild ("BombViewCam").gameObject.SetActive (true);
			GameObject.Find ("BombViewCam").transform.parent = null;

		}

		/// <summary>
		/// Shows the panel with one of eight texts and schedules DisableImage to hide it. Messages
		/// 1 and 3 also light the matching hand animation on the throttle slider; messages 4 to 8
		/// set a font size while 1 to 3 keep the current one. Any other number shows the panel with
		/// its existing text.
		/// </summary>
		public void InstructionMessage(int message)
		{
			InstructionImage.SetActive (true);
			if (message == 1) {
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Move the throttle full up";
				SpeedSlider.transform.FindChild("HandUpAnimated").gameObject.SetActive(true);
			}
			else if (message == 2) {
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Now move the Steer down to fly";
				
			}
			else if (message == 3) {
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Move the throttle full down";
				SpeedSlider.transform.FindChild("HandDownAnimated").gameObject.SetActive(true);
			}
			else if (message == 4) {
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().fontSize = 25;
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Enemy base found, Move fast and destroy it";
			}else if (message==5) 
			{
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().fontSize = 20;
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Multiple Enemy bases found, Destroy them immediately";
			}else if (message==6) 
			{
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().fontSize = 20;
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Drop the Bomb when u are exactly above the enemy base";
			}else if (message==7) 
			{
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().fontSize = 18;
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Enemy's Submarine is in your waters, Destroy immediately";
			}else if (message==8) 
			{
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().fontSize = 22;
				InstructionImage.transform.FindChild("Text").gameObject.GetComponent<Text>().text = "Enemy's Ships is in your waters, Destroy them";
			}
			StartCoroutine ("DisableImage");
		}

		/// <summary>
		/// Ticks once per scaled second, so a pause with timeScale 0 halts the countdown. From 120
		/// the text reads 119 after one second and the level fails after 120; since failure sets
		/// timeScale to 0, the wait never ends again and the loop effectively stops.
		/// </summary>
		IEnumerator TimeLeft(){
			while(true){
				yield return new WaitForSeconds(1);
				time=time-1;
				TimeText.text = time.ToString();
				if(time==0){
					Time.timeScale = 0; 
					LevelFail.SetActive (true);
					AudioListener.volume = 0f;
				}
			}
		}

		/// <summary>
		/// The 5-second wait is in scaled time, so pausing delays the hide. Find only returns
		/// active objects, so whichever hand animation is showing gets turned off.
		/// </summary>
		IEnumerator DisableImage(){
			yield return new WaitForSeconds(5);
			InstructionImage.SetActive(false);
			if(GameObject.Find("HandUpAnimated")){
				GameObject.Find("HandUpAnimated").SetActive(false);
			}else if(GameObject.Find("HandDownAnimated")){
				GameObject.Find("HandDownAnimated").SetActive(false);
			}
		}

		/// <summary>
		/// Setting timeScale to 0 also halts TimeLeft and DisableImage, whose waits run in scaled
		/// time.
		/// </summary>
		public void OnPause()
		{
			AdsScript.ShowAdOnLevelCompleteOrPause ();
			AdsScript.RemoveBanner ();
			
			PlayPanel.SetActive(false);
			PausePanel.SetActive(true);
			AudioListener.volume=0f;
			Time.timeScale = 0;
		}
		public void OnResume()
		{
			PlayPanel.SetActive(true);
			PausePanel.SetActive(false);
			AudioListener.volume=1;
			Time.timeScale = 1f;
		}
		public void onRestart()
		{
	
			// Reloading runs Awake again, which resets time, volume, the enemy count and the
			// countdown from the saved level.
			Application.LoadLevel ("GamePlay");
		
		}
		public void OnHome()
		{
			AdsScript.RemoveBanner ();
			isLoading = true;
			Application.LoadLevel ("Loading");
		}
		
	   public void NextLevel()
		{
            IsNextLevelClick = true;
            AdsScript.RemoveBanner ();
			Application.LoadLevel("MainMenu");
			AdsScript.ShowTopRightBanner ();
			AdsScript.ShowBottomRightNativeAd ();
		}
		
		public void LevelComplete()
		{
			// A second call after completion finds the flag set and returns, so the panel, unlock
			// and coroutine stop happen once.
			if (!IsLevelUnlock) {
				AudioListener.volume=0f;
				PlayPanel.SetActive(false);
				LevelCompletePanel.SetActive(true);
				UnlockLevels ();
				// A GamePlay component must exist in the scene; stopping by name only ends
				// coroutines that component started by name.
				FindObjectOfType<GamePlay>().StopCoroutine("WaitForGameOver");
				
				// Freezing time last also halts TimeLeft, so the countdown cannot fail a completed
				// level.
				Time.timeScale = 0;
				IsLevelUnlock = true;
			}
		}
		public void OnRateUsClick()
		{
			
			// Opens the game's store listing through a market URI handled by the Android store
			// app.
			Application.OpenURL("market://details?id=com.telnoto.aiplane.flight.pilot.simulator.free");
			
		}
		
		/// <summary>
		/// Stores "T" under the key for the level after the current one; for example level 12
		/// writes LevelThirteenUnlock. Level 15 and unlisted numbers write nothing.
		/// </summary>
		private void UnlockLevels()
		{
			if (PlayerPrefs.GetInt ("Level") == 1) {
				
				PlayerPrefs.SetString ("LevelTwoUnlock", "T");

			} else if (PlayerPrefs.GetInt ("Level") == 2) {
				
				PlayerPrefs.SetString ("LevelThreeUnlock", "T");
				
			}
			else if (PlayerPrefs.GetInt ("Level") == 3) {
				PlayerPrefs.SetString ("LevelFourUnlock", "T");
				
			}
			else if (PlayerPrefs.GetInt ("Level") == 4) {
				
				PlayerPrefs.SetString ("LevelFiveUnlock", "T");
			}
			else if (PlayerPrefs.GetInt ("Level") == 5) {
				PlayerPrefs.SetString ("LevelSixUnlock", "T");
				
				
			}
			else if (PlayerPrefs.GetInt ("Level") == 6) {
				PlayerPrefs.SetString ("LevelSevenUnlock", "T");
				
			}
			else if (PlayerPrefs.GetInt ("Level") == 7) {
				PlayerPrefs.SetString ("LevelEightUnlock", "T");
				
			}
			
			else if (PlayerPrefs.GetInt ("Level") == 8) {
				PlayerPrefs.SetString ("LevelNineUnlock", "T");
				
			}
			else if (PlayerPrefs.GetInt ("Level") == 9) {
				PlayerPrefs.SetString ("LevelTenUnlock", "T");
				
			}
	
			else if (PlayerPrefs.GetInt ("Level") == 10) {
				PlayerPrefs.SetString ("LevelElevenUnlock", "T");
				
			}
			else if (PlayerPrefs.GetInt ("Level") == 11) {
				
				PlayerPrefs.SetString ("LevelTwelveUnlock", "T");
			}
			else if (PlayerPrefs.GetInt ("Level") == 12) {
				
				PlayerPrefs.SetString ("LevelThirteenUnlock", "T");
			}
			else if (PlayerPrefs.GetInt ("Level") == 13) {
				
				PlayerPrefs.SetString ("LevelFourteenUnlock", "T");
			}
				
			else if (PlayerPrefs.GetInt ("Level") == 14) {
				
				PlayerPrefs.SetString ("LevelFifteenUnlock", "T");
			}
		}

	}
}
