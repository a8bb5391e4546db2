// Plays the Unity player's part: lays out each level, plays frames and feeds taps.
using System;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		// args[0] must parse as an int; it is both the block's y and the score later given to
		// setscore.
		int height = int.Parse(args[0]), frames = 0;
		if (args.Length > 1)
			SystemInfo.deviceModel = args[1];
		Host.layout = Layout;
		// Level 0 stays until a script calls Application.LoadLevel; Host.Frame loads the pending
		// level at its end, so frames counts every frame up to and including that one.
		for (Host.Load(0); Application.loadedLevel == 0; frames++)
			Host.Frame();
		Console.WriteLine("splash handed over after " + frames + " frames, screen " + Screen.orientation);
		Transform camera = Camera.main.transform, block = new GameObject("block").transform;
		block.position = new Vector3(0, height, 0);
		camera.GetComponent<followplayer>().updatetrans(block);
		Play(180);
		Console.WriteLine("camera at x " + camera.position.x + ", y " + camera.position.y + "; clouds: " + Host.scene.FindAll(o => o.GetComponent<cloudmovescrpit>() != null).Count);
		Find("gameover").GetComponent<gameoverscrpit>().setscore(height);
		Play(30);
		Console.WriteLine(Find("heightbuilt").GetComponent<TextMesh>().text + ", " + Find("maximumheight").GetComponent<TextMesh>().text);
		// Screen points are offsets from the camera, so y -camera.y aims at world y 0, where the
		// replay collider sits: a camera at y 8 gives a tap at (0, -8).
		Tap(0, -camera.position.y);
	}

	/// <summary>
	/// Level 0 gets only the splash; any other level builds the camera, one cloud handed to the
	/// spawner as cloud1, the game-over panel with two texts, and the replay collider.
	/// </summary>
	public static void Layout(int level) {
		Console.WriteLine("level " + level + " laid out");
		if (level == 0) {
			new GameObject("splash", typeof(SpriteRenderer), typeof(loadmainscene));
			return;
		}
		new GameObject("Main Camera", typeof(Camera), typeof(followplayer)).transform.position = new Vector3(0, 0, -10);
		Transform cloud = new GameObject("cloud", typeof(SpriteRenderer), typeof(cloudmovescrpit), typeof(deleteifbelowcamerascript), typeof(ontopofbuildings)).transform;
		cloud.position = new Vector3(0, 5, 0);
		cloudspawningscrpit spawner = new GameObject("cloudspawner", typeof(cloudspawningscrpit)).GetComponent<cloudspawningscrpit>();
		spawner.cloud1 = cloud;
		spawner.lasttransform = new GameObject("lastcloud").transform;
		// Vector3 is a struct, so lastcloud gets its own copy of the cloud's position rather than
		// following it.
		spawner.lasttransform.position = cloud.position;
		Transform panel = new GameObject("panel").transform;
		panel.parent = new GameObject("gameover", typeof(gameoverscrpit)).transform;
		foreach (string name in new[] { "heightbuilt", "maximumheight" })
			new GameObject(name, typeof(TextMesh), typeof(Renderer), typeof(ontopofbuildings)).transform.parent = panel;
		new GameObject("replay", typeof(Collider), typeof(checkforreplaytap));
	}

	public static void Play(int frames) {
		for (int i = 0; i < frames; i++)
			Host.Frame();
	}

	// The stand-in's screen points are world units from the camera's centre.
	public static void Tap(float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseButtonDown = Input.mouseButton = true;
		Host.Frame();
	}

	public static GameObject Find(string name) => Host.scene.Find(o => o.name == name);
}
