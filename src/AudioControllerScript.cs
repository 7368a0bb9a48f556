/*
 * Keeps the last awoken instance static and plays clips once through its AudioSource.
 */
using UnityEngine;

public class AudioControllerScript : MonoBehaviour {
	public static AudioControllerScript instance;

	void Awake () {
		instance = this;
	}

	public void PlaySingle(AudioClip clip){
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
