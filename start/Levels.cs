using UnityEngine;

/// <summary>
/// The three levels as the host builds them: 0 the intro, 1 the menu, 2 a run. Each holds the
/// objects the scripts expect, with only the scene values they need.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		Host.RegisterLevel(0, Intro);
		Host.RegisterLevel(1, Menu);
		Host.RegisterLevel(2, Run);
	}

	static void Intro()
	{
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		camera.AddComponent<intro>();
	}

	static void Menu()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		menu.AddComponent<MainMenu>();
	}

	static void Run()
	{
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(0, 1, 0);
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<CharacterMotor>();
		// Standing height 2, crouched 1.
		player.AddComponent<global>(g => g.newHeight = 1);
		// The body turns left and right only; the camera looks up and down.
		player.AddComponent<mouse>(m => { m.minimumY = 0; m.maximumY = 0; });
		player.AddComponent<PushBody>();

		GameObject tracker = new GameObject("ControllerPositionTracker");
		tracker.transform.parent = player.transform;
		tracker.transform.localPosition = new Vector3(0, 0, 1);
		tracker.AddComponent<ControllerPositionTracker>();

		GameObject camera = new GameObject("Camera");
		camera.transform.parent = player.transform;
		camera.transform.localPosition = new Vector3(0, 0.85f, 0);
		AudioSource music = camera.AddComponent<AudioSource>();
		camera.AddComponent<globalCamera>(c => c.audio_Source = music);
		camera.AddComponent<mouse>(m => { m.HorizontalScale = 0; m.minimumY = -60; m.maximumY = 60; });

		new GameObject("Segments").AddComponent<segments>();

		GameObject light = new GameObject("Light");
		light.AddComponent<Light>();
		light.AddComponent<shadow>();

		// The start platform: top at y 0, from z -5 to 25.
		GameObject platform = new GameObject("Platform");
		platform.transform.position = new Vector3(0, -0.5f, 10);
		platform.AddComponent<BoxCollider>(b => b.size = new Vector3(10, 1, 30));

		GameObject start = new GameObject("StartTrigger");
		start.transform.position = new Vector3(0, 1, 1);
		start.AddComponent<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(10, 2, 4); });
		start.AddComponent<startTrigger>(t => t.time = 200);

		GameObject create = new GameObject("Create");
		create.transform.position = new Vector3(0, 1, 24);
		create.AddComponent<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(10, 2, 2); });
		create.AddComponent<create>();
	}
}
