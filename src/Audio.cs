using UnityEngine;

public class Audio : MonoBehaviour {

	public AudioClip kill;



	/// <summary>
	/// Counts bombs that have left play, hits and landings both; GameManagerLaser stops firing at
	/// 51.
	/// </summary>
	public static int laserOn;
	// Use this for initialization
	void Start () {
		laserOn = 0; //iteracia na ukonzenie laser level

	}

	public void AudioBirdKiller(){
		if (AudioControler.isMute == false)
		{
			GetComponent<AudioSource>().clip = kill;
			GetComponent<AudioSource>().Play();
		}
		laserOn++;
	}
}
