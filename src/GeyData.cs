/*
 * Counts time2 down by frame time and loads scene 3 once it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class GeyData : MonoBehaviour
{
	public string URL;
	public string Date;
	private bool Post;
	public float time;
	public Text S;
	public float time2 = 10;

	void Update ()
	{
		time2 -= 1 * Time.deltaTime;
		if (time2 <= 0) {
			Application.LoadLevel(3);
		}
	}
}
