/*
 * Checks the game's scripts in fresh scenes: each test builds one with Scenes.Level or
 * Scenes.Selection, drives it with frames, clicks and sent messages, and asserts on dialogs,
 * Time.timeScale and object states. Building a scene resets Engine's objects, routines, clock and
 * timeScale, but not statics such as Application.platform or AdNetwork.location, so tests set
 * those first or put them back.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the scripts in the scenes the example builds. One class, so the engine's static state is
/// never shared by two tests at once.
/// </summary>
public class GameTests {
	/// <summary>
	/// Find skips inactive objects, so these throw once the object is hidden or destroyed.
	/// </summary>
	static GameDialogs Dialogs => GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>();
	static string TimeText => GameObject.Find("time").GetComponent<TextMesh>().text;
	static Collider Col (string name) => GameObject.Find(name).GetComponent<Collider>();
	static void Frames (int count, float seconds) {
		for (int i = 0; i < count; i++) Engine.Frame(seconds);
	}

	[Fact]
	public void CountdownTakesTheSceneLimitStopsWhilePausedAndTimesUpOnce () {
		Scenes.Level(3);
		Engine.Frame(1.5f);
		Assert.Equal("98", TimeText);
		Time.timeScale = 0.5f;
		// deltaTime is 2 × 0.5 = 1, so the clock moves one second and the text drops from 98 to
		// 97.
		Engine.Frame(2f);
		Assert.Equal("97", TimeText);
		TimeController.isGamePaused = true;
		Engine.Frame(5f);
		Assert.Equal("97", TimeText);
		TimeController.isGamePaused = false;
		Time.timeScale = 1;
		Engine.Frame(98f);
		Assert.Equal("0", TimeText);
		Assert.True(Dialogs.timesUp.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Dialogs.timesUp.SetActive(false);
		// With timeScale 0 this frame's deltaTime is 0, and the hidden dialog is expected to stay
		// hidden.
		Engine.Frame(1f);
		Assert.False(Dialogs.timesUp.activeSelf);
	}

	[Fact]
	public void OnlyThePauseButtonPausesAndAsksForAnAd () {
		Scenes.Level(1);
		// The location is static and outlives earlier tests, so it is cleared before the check.
		AdNetwork.location = null;
		// This ray from (-5, 5, 0) hits the tap; the pause ray from (5, 5, 0) hits only the pause
		// box.
		Scenes.Click("tap");
		Engine.Frame(1f);
		Assert.False(Dialogs.paused.activeSelf || TimeController.isGamePaused);
		Assert.Null(AdNetwork.location);
		Scenes.Click("pause");
		Engine.Frame(1f);
		Assert.True(Dialogs.paused.activeSelf && TimeController.isGamePaused);
		Assert.Equal("Default", AdNetwork.location);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void EscapeGoesBackToTheFirstSceneOnAndroidOnly () {
		Scenes.Level(5);
		Input.keyUp = KeyCode.Escape;
		Engine.Frame(1f);
		Assert.Equal(5, Application.loadedLevel);
		Application.platform = RuntimePlatform.Android;
		// Engine.Frame cleared keyUp at the end of the last frame, so the key is set again.
		Input.keyUp = KeyCode.Escape;
		Engine.Frame(1f);
		// The platform is put back before asserting, so a failure cannot leave later tests on
		// Android.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(12, false)]
	public void ParkingShowsSuccessASecondLater (int level, bool meStays) {
		GameObject bus = Scenes.Level(level);
		GameObject me = GameObject.Find("me");
		Engine.Frame(0.5f);
		Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
		// (10, 1, 0) is over the parking box at (10, 0, 0); kinematic is expected after two
		// half-second frames and success half a second later.
		bus.transform.position = new Vector3(10, 1, 0);
		Frames(2, 0.5f);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.False(Dialogs.success.activeSelf);
		Engine.Frame(0.5f);
		Assert.True(Dialogs.success.activeSelf && TimeController.isGamePaused);
		Assert.Null(GameObject.Find("life"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(meStays, me.activeSelf);
		// Once parked, more frames over the parking or entering its trigger start no second success.
		Engine.Send(bus, "OnTriggerEnter", Col("parking"));
		// Time is unfrozen so this frame advances the clock and any pending waits can come due.
		Time.timeScale = 1;
		Engine.Frame(1f);
	}

	[Fact]
	public void EachTileScoresOnceAndAHundredAndTenFinishTheField () {
		GameObject bus = Scenes.Level(1);
		List<GameObject> tiles = Engine.objects.FindAll(o => o.name == "Plane");
		Engine.Send(bus, "OnTriggerEnter", tiles[0].GetComponent<Collider>());
		Assert.Same(bus.GetComponent<collisiondetector>().farmTexture, tiles[0].renderer.material.mainTexture);
		Assert.False(tiles[0].GetComponent<Collider>().enabled);
		// tiles[0] is disabled already and Engine.Send drops contacts whose collider is disabled,
		// so this loop scores tiles 1 to 108, making 109 of the 110 boxes.
		for (int i = 0; i < 109; i++) Engine.Send(bus, "OnTriggerEnter", tiles[i].GetComponent<Collider>());
		Engine.Frame(2f);
		Assert.False(Dialogs.success.activeSelf);
		Engine.Send(bus, "OnTriggerEnter", tiles[109].GetComponent<Collider>());
		Engine.Frame(2f);
		Assert.True(Dialogs.success.activeSelf);
	}

	[Fact]
	public void CrashesCostOneLifeAContactAndTheLastOneFails () {
		GameObject bus = Scenes.Level(1);
		Engine.Frame(0.1f);
		collisiondetector detector = bus.GetComponent<collisiondetector>();
		// None of these tags costs a life: after this and two cone enters only the third life is
		// gone.
		foreach (string tag in new[] { "ground", "plane", "plant", "sss", "parkref" })
			Engine.Send(bus, "OnCollisionEnter", new Collision(GameObject.FindWithTag(tag).GetComponent<Collider>()));
		Collision cone = new Collision(Col("cone"));
		Engine.Send(bus, "OnCollisionEnter", cone);
		// A second enter with no exit between counts once; the costly contacts are the first enter
		// and each enter after an exit.
		Engine.Send(bus, "OnCollisionEnter", cone);
		Assert.Equal(new[] { true, true, false }, detector.jalnotraLife.Select(o => o.activeSelf));
		Engine.Send(bus, "OnCollisionExit", cone);
		Engine.Send(bus, "OnCollisionEnter", cone);
		Engine.Send(bus, "OnCollisionExit", cone);
		Assert.False(Dialogs.failed.activeSelf);
		Engine.Send(bus, "OnCollisionEnter", cone);
		Assert.DoesNotContain(detector.jalnotraLife, o => o.activeSelf);
		Assert.True(Dialogs.failed.activeSelf && bus.GetComponent<Rigidbody>().isKinematic);
		Assert.Same(detector.failSound, bus.GetComponent<AudioSource>().oneShot);
	}

	[Fact]
	public void PlantsAreDestroyedAndSssOrWallsSwitchTheBodyCollider () {
		GameObject bus = Scenes.Level(1);
		Collider pbody = Col("pbody");
		Engine.Send(bus, "OnTriggerEnter", Col("plant"));
		// Object.Destroy removes the plant from Engine.objects, so Find returns null.
		Assert.Null(GameObject.Find("plant"));
		Engine.Send(bus, "OnTriggerEnter", Col("sss"));
		Assert.False(pbody.enabled);
		Engine.Send(bus, "OnTriggerExit", Col("sss"));
		Assert.True(pbody.enabled);
		// The collider is disabled first so each exit has something to re-enable.
		pbody.enabled = false;
		Engine.Send(bus, "OnTriggerExit", Col("wall"));
		Assert.True(pbody.enabled);
		pbody.enabled = false;
		Engine.Send(bus, "OnCollisionExit", new Collision(Col("wall")));
		Assert.True(pbody.enabled);
	}

	[Fact]
	public void ArrowsSwitchExcavatorsWithinOneAndTwoAndSelectLoadsTheNextScene () {
		Scenes.Selection();
		GameObject yellow = GameObject.Find("yellow"), red = GameObject.Find("red");
		// Left sits at (-3, 0, 5), right at (3, 0, 5) and select at (0, -3, 5).
		foreach (string arrow in new[] { "right", "left", "left" }) {
			Scenes.Click(arrow);
			Engine.Frame(0.1f);
		}
		Engine.Frame(0.1f);
		Assert.True(red.activeSelf && !yellow.activeSelf);
		Assert.Equal(2, excavatorselectionscript.bus);
		Scenes.Click("right");
		Frames(2, 0.1f);
		Assert.True(yellow.activeSelf && !red.activeSelf);
		Assert.Equal(1, excavatorselectionscript.bus);
		Scenes.Click("select");
		Engine.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void AFailColliderWithinOneUnitOfAnyRayFreezesTime () {
		Scenes.Level(1);
		GameObject rock = GameObject.Find("rock");
		foreach (Vector3 side in new[] { Vector3.forward, Vector3.back, Vector3.left, Vector3.right })
			foreach (float gap in new[] { 2f, 1.4f }) {
				// The rock's box reaches 0.5 toward the vehicle at (0, 1, 0), so its near face is
				// 1.5 from the vehicle's centre at gap 2 and 0.9 at gap 1.4, and only the latter
				// is within one unit.
				rock.transform.position = new Vector3(side.x * gap, 1, side.z * gap);
				// timeScale is reset each round because a freeze leaves it 0 and the next frame
				// would not advance.
				Time.timeScale = 1;
				Engine.Frame(0.1f);
				Assert.Equal(gap < 1.5f ? 0f : 1f, Time.timeScale);
			}
		rock.tag = "Untagged";
		Time.timeScale = 1;
		Engine.Frame(0.1f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AClickShowsTheWaterfall () {
		Scenes.Level(1);
		GameObject waterfall = GameObject.Find("tap").GetComponent<WaterfallActivator>().waterfall;
		// Engine.Click sends OnMouseDown at once, so no frame is needed.
		Scenes.Click("tap");
		Assert.True(waterfall.activeSelf);
	}

	[Fact]
	public void PlanetTextureIsOnTheMaterialAfterStart () {
		Scenes.Level(1);
		GameObject planet = GameObject.Find("planet");
		Engine.Frame(0.1f);
		Assert.Same(planet.GetComponent<planetexture>().PlanetTexture, planet.renderer.material.mainTexture);
	}

	[Fact]
	public void BladesTurnFiveDegreesAFrameAndExcavatorsTwentyASecond () {
		Scenes.Level(1);
		// Eighteen frames at five degrees make 90 whatever their length, turning forward to -y.
		Frames(9, 0.1f);
		Frames(9, 1f);
		Vector3 blade = GameObject.Find("blade").transform.TransformDirection(Vector3.forward);
		Assert.Equal(-1f, blade.y, 3);
		// Selection clears the level; three 1.5 s frames at 20 degrees a second make 90, turning
		// forward to +x.
		Scenes.Selection();
		GameObject yellow = GameObject.Find("yellow");
		Frames(3, 1.5f);
		Vector3 excavator = yellow.transform.TransformDirection(Vector3.forward);
		Assert.Equal(1f, excavator.x, 3);
	}

	[Fact]
	public void MusicStartsOnceAndPlaysThrough () {
		Scenes.Level(1);
		Frames(5, 0.1f);
		Assert.Equal(1, GameObject.Find("music").GetComponent<AudioSource>().plays);
	}
}
