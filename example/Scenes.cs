using UnityEngine;

/// <summary>
/// Builds in code the scenes the scripts expect, with the names, tags and fields they look up:
/// the excavator selection screen (scene 0) and a level. Buttons stand at z 5, in front of the
/// camera's rays from screen points at z 0.
/// </summary>
public static class Scenes {
	static GameObject Make (string name, string tag = "Untagged") {
		return new GameObject(name) { tag = tag };
	}
	static GameObject Box (string name, string tag, float x, float y, float z) {
		GameObject o = Make(name, tag);
		o.transform.position = new Vector3(x, y, z);
		o.AddComponent<BoxCollider>();
		return o;
	}
	static GameObject Hidden (string name) {
		GameObject o = Make(name);
		o.SetActive(false);
		return o;
	}
	static GameObject Camera (int level) {
		Engine.Clear();
		Application.loadedLevel = level;
		GameObject cam = Make("Main Camera", "MainCamera");
		cam.AddComponent<Camera>();
		return cam;
	}
	/// Clicks the screen point in front of the named object.
	public static void Click (string name) {
		Vector3 at = GameObject.Find(name).transform.position;
		Engine.Click(new Vector3(at.x, at.y, 0));
	}

	public static void Selection () {
		excavatorselectionscript s = Camera(0).AddComponent<excavatorselectionscript>();
		s.yellow = Make("yellow");
		s.yellow.AddComponent<rotationexcavator>();
		s.red = Make("red");
		s.red.AddComponent<rotationexcavator>();
		s.left = Box("left", "Untagged", -3, 0, 5);
		s.right = Box("right", "Untagged", 3, 0, 5);
		Box("select", "Untagged", 0, -3, 5);
	}

	/// Returns the vehicle, which stands at (0, 1, 0) facing +z; the parking is at (10, 0, 0).
	public static GameObject Level (int level) {
		GameObject cam = Camera(level);
		GameDialogs dialogs = cam.AddComponent<GameDialogs>();
		dialogs.paused = Hidden("paused");
		dialogs.timesUp = Hidden("timesUp");
		dialogs.failed = Hidden("failed");
		dialogs.success = Hidden("success");
		TimeController timer = cam.AddComponent<TimeController>();
		timer.cam = cam.camera;
		timer.timeTM = Make("time").AddComponent<TextMesh>();
		timer.buttonPaused = Box("pause", "Untagged", 5, 5, 5);

		GameObject bus = Box("bus", "Player", 0, 1, 0);
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<AudioSource>();
		bus.AddComponent<playerscript>();
		collisiondetector detector = bus.AddComponent<collisiondetector>();
		detector.farmTexture = new Texture();
		detector.failSound = new AudioClip();
		detector.parking = Box("parking", "Untagged", 10, 0, 0);
		detector.parkingRef = Box("parkingRef", "parkref", 10, 0, 10);
		detector.jalnotraLife = new GameObject[] { Make("life1"), Make("life2"), Make("life3") };
		detector.lifeCount = 3;
		Make("life");
		Make("me", "me");
		Box("pbody", "pbody", 0, 1, 20);
		Box("cone", "Untagged", 0, 1, 30);
		Box("rock", "fail", 0, 1, 40);
		string[] tags = { "ground", "plant", "sss", "wall" };
		for (int i = 0; i < tags.Length; i++)
			Box(tags[i], tags[i], 20, 1, 10 * i);
		for (int i = 0; i < 110; i++)
			Box("Plane", "plane", i, -50, 50).AddComponent<Renderer>();

		WaterfallActivator tap = Box("tap", "Untagged", -5, 5, 5).AddComponent<WaterfallActivator>();
		tap.water = Make("water");
		tap.waterfall = Hidden("waterfall");
		GameObject planet = Make("planet");
		planet.AddComponent<Renderer>();
		planet.AddComponent<planetexture>().PlanetTexture = new Texture();
		Make("blade").AddComponent<rotateblade>();
		GameObject music = Make("music");
		music.AddComponent<AudioSource>();
		music.AddComponent<AudioPlayer>();
		return bus;
	}
}
