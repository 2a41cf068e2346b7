/*
 * Counts a timer down each frame; when it runs out, it plays the movie, shows the ad UI and
 * restarts the countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdSnake : MonoBehaviour {

	public MobileMoviePlayer MobileMoviePlayer;
	public float TimeAdSnake;
	public GameObject adsUI;
	public Text T1;
	public Text T2;

	void Start()
	{
		if (PlayerPrefs.GetInt("LanguagesFile_##TT") != 0) {
			T1.text = "Install";
			T2.text = "My second game";
		}
		// The first showing comes after 120 seconds, and later ones every 15*60 = 900 seconds.
		TimeAdSnake = 120;
	}

	void Update () {
		TimeAdSnake -= 1 * Time.deltaTime;
		if (TimeAdSnake <= 0) {
			MobileMoviePlayer.Play ();
			TimeAdSnake = 15*60;
			adsUI.SetActive (true);
			
		}
	} 

	public void OpenURL(string URL){
		Application.OpenURL (URL);
	}
}
