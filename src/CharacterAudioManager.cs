/*
 * Plays a sound on the object's AudioSource, chosen by a string key. "jump", "land" and "strafe"
 * each pick a random clip from their array, and "fall" uses the single clip. Start must run first
 * so that the AudioSource is cached.
 */
using UnityEngine;

public class CharacterAudioManager : MonoBehaviour {

	public AudioClip[] jumpSound, landSound, strafeSound;
	public AudioClip fallSound;
	AudioSource audioSource;

	// Use this for initialization
	void Start () {

		audioSource = GetComponent<AudioSource>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlaySound (string sound) {

		AudioClip newClip = null;

		switch (sound) {

		case "jump" :
			// The integer Random.Range leaves out its maximum, so the index falls in 0..Length-1.
			// If the array is empty the index is 0, and indexing it throws. An unknown key leaves
			// newClip null.
			newClip = jumpSound[Mathf.Abs(Random.Range(0, jumpSound.Length))];
			break;
		case "land" :
			newClip = landSound[Mathf.Abs(Random.Range(0, landSound.Length))];
			break;
		case "strafe" :
			newClip = strafeSound[Mathf.Abs(Random.Range(0, strafeSound.Length))];
			break;
		case "fall" :
			newClip = fallSound;
			break;
		}

		audioSource.clip = newClip;
		audioSource.Play();

	}

}
