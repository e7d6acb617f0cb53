/*
 * Plays one session end to end: it picks an excavator on the selection screen, builds the level
 * that choice loaded, then feeds it contacts, a tile, a tap click and a move onto the parking,
 * printing state after each step. Engine state is static, so order matters, and Scenes.Level
 * clears the selection screen's objects.
 */
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scenes in code, steps frames, feeds clicks and contacts, and
/// prints what the scripts did.
/// </summary>
public static class Program {
	static void Show (string what) {
		System.Console.WriteLine("== " + what);
	}
	static void Dialogs () {
		GameDialogs d = GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>();
		Show("time " + GameObject.Find("time").GetComponent<TextMesh>().text + ", paused " + d.paused.activeSelf
			+ ", times up " + d.timesUp.activeSelf + ", failed " + d.failed.activeSelf + ", success " + d.success.activeSelf
			+ ", timeScale " + Time.timeScale);
	}

	static void Main () {
		Scenes.Selection();
		Engine.Frame(0.1f);
		// The press is cleared at the end of the next frame, so each click is followed by a frame.
		Scenes.Click("left");
		Engine.Frame(0.1f);
		Engine.Frame(0.1f);
		Show("chosen excavator: " + excavatorselectionscript.bus);
		Scenes.Click("select");
		Engine.Frame(0.1f);
		Show("scene loaded: " + Application.loadedLevel);

		GameObject bus = Scenes.Level(Application.loadedLevel);
		Engine.Frame(1f);
		Engine.Frame(1f);
		Dialogs();
		Collision cone = new Collision(GameObject.Find("cone").GetComponent<Collider>());
		Engine.Send(bus, "OnCollisionEnter", cone);
		Engine.Send(bus, "OnCollisionExit", cone);
		Show("lives left: " + System.Array.FindAll(bus.GetComponent<collisiondetector>().jalnotraLife, o => o.activeSelf).Length);
		GameObject tile = GameObject.Find("Plane");
		Engine.Send(bus, "OnTriggerEnter", tile.GetComponent<Collider>());
		Show("tile ploughed: " + (tile.renderer.material.mainTexture != null));
		// The ray starts at (-5, 5, 0) and runs along +z into the tap's box from z 4.5, missing
		// the pause box at x 5.
		Scenes.Click("tap");
		Engine.Frame(1f);
		Show("waterfall shown: " + GameObject.Find("waterfall").activeSelf);
		bus.transform.position = new Vector3(10, 1, 0);
		for (int i = 0; i < 3; i++)
			Engine.Frame(0.5f);
		Show("parked, kinematic: " + bus.GetComponent<Rigidbody>().isKinematic);
		Dialogs();
	}
}
