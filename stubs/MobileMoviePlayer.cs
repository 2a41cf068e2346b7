// Stands in for the MobileMoviePlayer video plug-in: no video is played; Play() only counts the
// calls and logs them.
using UnityEngine;

public class MobileMoviePlayer : MonoBehaviour {
	
	public int Plays;
	
	public void Play ()
	{
		Plays++;
		Debug.Log("MobileMoviePlayer: Play");
	}
}
