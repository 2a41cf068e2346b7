/*
 * Serializable holder for one list of strings and one list of Texture2D assets.
 */
using UnityEngine;

[System.Serializable]
public class PotionII
{
	public System.Collections.Generic.List<string> name;
	public System.Collections.Generic.List<Texture2D> texture;
}
