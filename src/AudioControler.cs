/*
 * Keeps a shared mute flag and two toggle buttons in step. Start shows the button that matches
 * isMute. On each mouse release it raycasts into the scene: hitting the object named Unmute mutes
 * and stops both sources, and hitting Mute unmutes and restarts them with pozadie as the
 * background clip.
 */
using UnityEngine;

public class AudioControler : MonoBehaviour {
	/// <summary>
	/// Static, so the setting lasts beyond this object, and other scripts check it before they play
	/// a sound.
	/// </summary>
	public static bool isMute;
	public GameObject Unmute;
	public GameObject Mute;
	public AudioClip pozadie;
	public GameObject SkriptControler;
	public GameObject backGround;

	// Use this for initialization
	void Start () {
		if (isMute == true) {
			Unmute.SetActive(false);
			Mute.SetActive(true);			
		}
		else{
			Unmute.SetActive(true);
			Mute.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (ray, out hit))
			{

				string s = hit.collider.gameObject.name;
				switch (s) {
				case "Unmute":
					{
						isMute = true;
						Unmute.SetActive(false);
						Mute.SetActive(true);
						SkriptControler.GetComponent<AudioSource>().Stop();
						backGround.GetComponent<AudioSource>().Stop();
					}
					break;
				case "Mute":
					{
						isMute = false;
						Unmute.SetActive(true);
						Mute.SetActive(false);
						backGround.GetComponent<AudioSource>().clip = pozadie;
						SkriptControler.GetComponent<AudioSource>().Play();
						backGround.GetComponent<AudioSource>().Play();
					}
					break;
				}
			}
		}
	}
}
