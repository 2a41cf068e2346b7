// placeholder until the stand-in lands
using UnityEngine;
public class MobileMoviePlayer : MonoBehaviour { public void Play() { } }
