/*
 * Checks the game's scripts by playing frames through Host and Program's helpers and asserting on
 * scene contents, texts, time scale and positions. xUnit builds a new instance per test, so the
 * constructor gives each test a freshly laid-out level 1 at timeScale 1. Counts of frames map to
 * time at 60 per second.
 */
using System;
using UnityEngine;
using Xunit;
using static Program;

// One class, as the stand-in's state is static.
public class Tests {
	public Tests() {
		Host.layout = Layout;
		Time.timeScale = 1;
		Host.Load(1);
	}

	[Fact]
	public void SplashHandsOver() {
		SystemInfo.deviceModel = "Moto 3600";
		Host.Load(0);
		Input.mouseButton = true;
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		SystemInfo.deviceModel = "Moto 360";
		Host.Load(0);
		// 200 frames, about 3.3 s, must still show the splash; by 240, or 4 s, it must have handed
		// over.
		Play(200);
		Assert.Equal(0, Application.loadedLevel);
		Play(40);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Equal(1, PlayerPrefs.GetInt("ismoto360"));
	}

	[Fact]
	public void CameraFollowsAndPauses() {
		Transform camera = Camera.main.transform, block = new GameObject("block").transform;
		block.position = new Vector3(3, 8, 0);
		// A P pressed in the level's first frame must not pause.
		Input.keyDown = KeyCode.P;
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
		camera.GetComponent<followplayer>().updatetrans(block);
		Play(120);
		Assert.Equal(8, camera.position.y, 2);
		Assert.Equal(0, camera.position.x);
		camera.position = new Vector3(0, 0, -10);
		Input.keyDown = KeyCode.P;
		// Paused, deltaTime is 0, so the camera must stay at y 0 though the block is at 8.
		Play(9);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, camera.position.y);
		Input.keyDown = KeyCode.P;
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CloudTurnsOnlyOutward() {
		Host.Frame();
		Transform cloud = Find("cloud").transform;
		cloudmovescrpit move = cloud.GetComponent<cloudmovescrpit>();
		foreach (float side in new[] { 1f, -1f }) {
			cloud.position = new Vector3(5.5f * side, 5, 0);
			move.increment = 0.5f * side;
			Host.Frame();
			// 5.5 plus the 0.5 step reaches 6 and the step must flip inward; at 7, already moving
			// inward, it must not flip back.
			Assert.Equal(6 * side, cloud.position.x);
			Assert.Equal(-0.5f * side, move.increment);
			cloud.position = new Vector3(7 * side, 5, 0);
			Host.Frame();
			Assert.Equal(-0.5f * side, move.increment);
		}
	}

	[Fact]
	public void CloudsSpawnAboveCamera() {
		Transform last = Find("lastcloud").transform;
		Camera.main.transform.position = new Vector3(0, 40, -10);
		for (int i = 0; i < 600; i++) {
			float y = last.position.y;
			Host.Frame();
			Assert.True(last.position.y == y || last.position.y - y >= 3 && last.position.y - y <= 13);
		}
		Assert.InRange(last.position.y, 50, 63);
		foreach (GameObject o in Host.scene.FindAll(o => o.name == "cloud"))
			Assert.InRange(Math.Abs(o.GetComponent<cloudmovescrpit>().increment), 0.001f, 0.01f);
	}

	[Fact]
	public void FarBelowCameraIsDestroyed() {
		GameObject cloud = Find("cloud");
		// The cloud is at y 5, so it must survive a camera 9.9 above it and be gone at 10.1.
		Camera.main.transform.position = new Vector3(0, 14.9f, -10);
		Host.Frame();
		Assert.Contains(cloud, Host.scene);
		Camera.main.transform.position = new Vector3(0, 15.1f, -10);
		Host.Frame();
		Assert.DoesNotContain(cloud, Host.scene);
	}

	[Fact]
	public void ScoreShowsLaterWithBest() {
		TextMesh built = Find("heightbuilt").GetComponent<TextMesh>(), best = Find("maximumheight").GetComponent<TextMesh>();
		foreach (var (score, maximum) in new[] { (7, 7), (3, 7), (9, 9) }) {
			Find("gameover").GetComponent<gameoverscrpit>().setscore(score);
			// Texts must change after 24 frames and by 36, between 0.4 and 0.6 s; the best keeps
			// the highest score, 7 then 7 then 9.
			Play(24);
			Assert.NotEqual("Height Built: " + score, built.text);
			Play(12);
			Assert.Equal("Height Built: " + score, built.text);
			Assert.Equal("Maximum Height: " + maximum, best.text);
		}
	}

	[Fact]
	public void ScoreTextsDrawOnUI() {
		Host.Frame();
		foreach (string name in new[] { "heightbuilt", "maximumheight", "cloud" }) {
			Renderer renderer = Find(name).GetComponent<Renderer>();
			Assert.Equal(name == "cloud" ? "frontblocks" : "UI", renderer.sortingLayerName);
			Assert.Equal(10, renderer.sortingOrder);
		}
	}

	[Fact]
	public void TapOnReplayReloads() {
		GameObject replay = Find("replay");
		// Colliders are unit boxes and the replay sits at the origin, so an offset of 1 misses and
		// 0 hits, reloading level 1 with a new replay.
		Tap(1, 0);
		Assert.Contains(replay, Host.scene);
		Tap(0, 0);
		Assert.DoesNotContain(replay, Host.scene);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("replay"));
	}
}
