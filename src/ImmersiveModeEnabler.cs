/*
 * On Awake, immediately loads the scene whose build index follows the current one.
 */
using UnityEngine;
public class ImmersiveModeEnabler : MonoBehaviour {
	
	void Awake() {
		Application.LoadLevel(Application.loadedLevel+1);
	}
}
