// Does the engine's part for the scripts in src/: builds each scene that they load, with the
// objects and prefabs that the scene files would hold and the fields wired as the Inspector would.
using UnityEngine;

public static class Scenes {
	public static void Register() {
		Engine.scenes["MenuScene"] = MenuScene;
		Engine.scenes["HowToPlayScene"] = HowToPlayScene;
	}

	private static void MenuScene() {
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		GameObject background = Make("Background", 0, 0, 5);
		background.AddComponent<AudioSource>();
		GameObject menuObject = Make("Menu", 0, 0, 0);
		menuObject.AddComponent<AudioSource>();
		Menu menu = menuObject.AddComponent<Menu>();
		menu.useLayout = true;
		menu.menuskin = new GUISkin();
		menu.pozadie = Clip("pozadie");
		menu.tap = Clip("tap");
		menu.backGround = background;
		AudioControler sound = Make("Sound", 0, 0, 0).AddComponent<AudioControler>();
		sound.SkriptControler = menuObject;
		sound.backGround = background;
		sound.pozadie = menu.pozadie;
		sound.Unmute = Button("Unmute", 7, 4, -5, null);
		sound.Unmute.AddComponent<SetPositionMenu>();
		sound.Mute = Button("Mute", 7, 4, -5, null);
		sound.Mute.AddComponent<SetPositionMenu>();
		Clouds();
	}

	private static void HowToPlayScene() {
		GameObject aCamera = Make("Main Camera", 0, 0, -10);
		aCamera.AddComponent<Camera>();
		aCamera.AddComponent<AudioSource>();
		GameObject help = Make("HowToPlay", 0, 0, 0);
		help.AddComponent<AudioSource>();
		HowToPLay howToPlay = help.AddComponent<HowToPLay>();
		howToPlay.useLayout = true;
		howToPlay.menuskin = new GUISkin();
		howToPlay.tap = Clip("tap");
		howToPlay.pozadie = Clip("pozadie");
		howToPlay.aCamera = aCamera;
		Clouds();
	}

	private static void Clouds() {
		Make("Mrak1", 0, 0, 0).AddComponent<Mrak1Moveing1>();
		Make("Mrak2", 0, 0, 0).AddComponent<Mrak1Moveing2>();
		Make("Mraky", 0, 0, 0).AddComponent<MrakMoveing>().mrak1Prefeb = Prefab("Mrak");
	}

	private static GameObject Make(string name, float x, float y, float z) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>An object that taps can hit, inside the given panel if there is one.</summary>
	private static GameObject Button(string name, float x, float y, float z, GameObject panel) {
		GameObject o = Make(name, x, y, z);
		o.AddComponent<Collider>();
		o.transform.parent = panel == null ? null : panel.transform;
		return o;
	}

	/// <summary>Held outside the scene, only to be copied by Instantiate.</summary>
	private static GameObject Prefab(string name) {
		GameObject o = new GameObject(name);
		Engine.objects.Remove(o);
		return o;
	}

	private static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}
}
