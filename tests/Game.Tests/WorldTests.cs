/*
 * Checks the effects of platform, obstacle, camera, scoreboard, light and debug scripts by placing
 * each on a bare object or trigger volume, letting the test host run frames or keys, and then
 * reading transforms, physics values and static fields. Several tests build objects step by step
 * on one loaded level, so later assertions depend on earlier frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	[Fact]
	public void TurboCarriesBlueLiftsTheFanPushesAndTheBlueZoneFlies()
	{
		StartRun();
		GameObject turbo = Box<platformTurbo>(new Vector3(0, 1, 6), new Vector3(10, 2, 4)).gameObject;
		Box<platformTurbo1>(new Vector3(0, 1, 7), new Vector3(10, 2, 6));
		Host.Frame();
		Host.Frame();
		Assert.True(global.platformTurbo);
		Host.Run(0.3f);
		// 0.3 s on turbo carries the player past z = 9, and platformTurbo is false again once past
		// it.
		Assert.True(Player.transform.position.z > 9);
		Assert.False(global.platformTurbo);
		Object.Destroy(turbo);

		Teleport(3);
		GameObject blue = Box<BluePlatform>(new Vector3(0, 1, 3), new Vector3(10, 2, 2)).gameObject;
		Host.Frame();
		Host.Frame();
		Assert.InRange(global.platformBlueInt, 16f, 18f);
		Assert.True(CharacterMotor.gravityGlobal < 0);
		Object.Destroy(blue);
		Host.Run(0.5f);

		Teleport(15);
		Box<ventilyator>(new Vector3(0, 1, 14), new Vector3(10, 2, 2));
		// ventilyator1 at Level 1 sets ventilyator to 1, ventilyatorInt to at least 12 and
		// maxFallSpeedGlobal to 0.025 within 0.06 s, pushing the player past z = 15.5.
		Box<ventilyator1>(new Vector3(0, 1, 16), new Vector3(10, 2, 6), v => v.Level = 1);
		Host.Run(0.06f);
		Assert.Equal(1, global.ventilyator);
		Assert.True(Player.GetComponent<global>().ventilyatorInt >= 12);
		Assert.Equal(0.025f, CharacterMotor.maxFallSpeedGlobal, 3);
		Assert.True(Player.transform.position.z > 15.5f);

		Teleport(-2);
		Box<blueG>(new Vector3(0, 2, -2), new Vector3(10, 6, 2));
		Host.Frame();
		Host.Frame();
		Assert.True(global.blueG);
		Assert.Equal(0.02f, CharacterMotor.maxFallSpeedGlobal);
		float y = Player.transform.position.y;
		Host.Key("space", 0.5f);
		Assert.True(Player.transform.position.y > y);
		Teleport(8);
		Assert.False(global.blueG);
	}

	[Fact]
	public void ObstaclesMoveTurnJitterAndDropAndThePlayerPushesLooseBodies()
	{
		Load(2);
		// All four positions are set to (0, 2, 0), so the box can only head to y = 2 and must be
		// above 1.5 after a second.
		GameObject yellow = Box<YeloyBox>(new Vector3(0, 1, 0.5f), new Vector3(10, 2, 1), b => b.pos1 = b.pos2 = b.pos3 = b.pos4 = new Vector3(0, 2, 0)).gameObject;
		GrinBox1 spin = new GameObject("spin").AddComponent<GrinBox1>(g => { g.random = false; g.SpinY = 90; });
		Animation replay = new GameObject("replay").AddComponent<Animation>();
		replay.gameObject.AddComponent<GrinBox2>();
		StartBox slide = new GameObject("slide").AddComponent<StartBox>(s => s.posinion1 = new Vector3(0, 0, 2));
		RandomTumbler tumbler = new GameObject("tumbler").AddComponent<RandomTumbler>();
		SpinRotator rotator = new GameObject("rotator").AddComponent<SpinRotator>(r => r.RotationSpeed = new Vector3(0, 45, 0));
		rotateTime turner = new GameObject("turner").AddComponent<rotateTime>(r => r.pos = new Vector3(0, 30, 0));
		GameObject jitter = new GameObject("jitter");
		jitter.transform.position = new Vector3(3, 3, 3);
		jitter.AddComponent<blueR>();
		jitter.AddComponent<distroy1>();
		TimedDropper dropper = new GameObject("dropper").AddComponent<TimedDropper>();
		GameObject crate = new GameObject("crate");
		crate.transform.position = new Vector3(0, 1, 8);
		crate.AddComponent<BoxCollider>(b => b.size = new Vector3(10, 2, 1));
		Rigidbody body = crate.AddComponent<Rigidbody>();

		Host.Key("w", 1);
		Assert.True(yellow.transform.position.y > 1.5f);
		// One second at SpinY 90 with random off turns the spinner to about 90 degrees;
		// RotationSpeed 45 and pos 30 give about 45 and 30.
		Assert.InRange(spin.transform.localEulerAngles.y, 80f, 100f);
		Assert.True(replay.played.Count > 40);
		Assert.Equal(2f, slide.transform.position.z, 0);
		Assert.InRange(tumbler.transform.localEulerAngles.magnitude, 1f, 720f);
		Assert.InRange(rotator.transform.localEulerAngles.y, 40f, 50f);
		Assert.InRange(turner.transform.localEulerAngles.y, 25f, 35f);
		// An object carrying both blueR and distroy1 may drift no more than 0.02 from (3, 3, 3).
		Assert.InRange(Vector3.Distance(jitter.transform.position, new Vector3(3, 3, 3)), 0f, 0.02f);
		Assert.InRange(body.velocity.z, 2f, 4f);

		Host.Run(1.5f);
		Assert.Single(Host.Objects, o => o.name == "wwa(Clone)");
		// 2.5 s in, dropper sits at local y -0.3 and one wwa clone exists; two seconds more remove
		// dropper.
		Assert.Equal(-0.3f, dropper.transform.localPosition.y, 3);
		Host.Run(2);
		Assert.Null(Host.Find("dropper"));

		// With a step that does not divide the way, the slide still stops on its target.
		Time.timeScale = 0.7f;
		StartBox late = new GameObject("late").AddComponent<StartBox>(s => s.posinion1 = new Vector3(0, 0, 1));
		Host.Run(2);
		Assert.Equal(new Vector3(0, 0, 1), late.transform.position);
	}

	[Fact]
	public void TheCameraFollowsTheMusicOptionPlaysAClipOnceActiveAndPublishesItsPose()
	{
		Load(2);
		GameObject camera = Host.Find("Camera");
		AudioSource music = camera.GetComponent<AudioSource>();
		GameObject board = new GameObject("board");
		board.transform.position = new Vector3(0, 1, 10);
		board.AddComponent<CheckTime>();
		Host.Run(0.2f);
		Assert.Empty(music.played);
		// Before the player moves, no music has played and the volume is 0.1; after walking a clip
		// starting with SoundClip has played, and pausing sets the volume to 0.5.
		Assert.Equal(0.1f, music.volume);
		Host.Key("w", 0.5f);
		Assert.StartsWith("SoundClip", music.played[0]);
		Assert.Equal(camera.transform.position, (Vector3)globalCamera.positionZ);
		Host.Frame();
		Vector3 toCamera = (camera.transform.position - board.transform.position).normalized;
		// The CheckTime board turns so its forward points at the camera, within 0.05 of the
		// normalised direction.
		Assert.InRange(Vector3.Distance(board.transform.forward, toCamera), 0f, 0.05f);
		Host.Key("escape", 0.02f);
		Assert.Equal(0.5f, music.volume);
	}

	[Fact]
	public void BoardsShowTheirTimeDigitAndThePlatformTimerCountsTenths()
	{
		Load(2);
		Renderer[] boards = new Renderer[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject board = new GameObject("board" + i);
			boards[i] = board.AddComponent<Renderer>();
		}
		boards[0].gameObject.AddComponent<CheckTime1>();
		boards[1].gameObject.AddComponent<CheckTime2>();
		boards[2].gameObject.AddComponent<CheckTime3>();
		Box<PlatformTimer>(new Vector3(0, 1, 3), new Vector3(10, 2, 1));
		Box<TimerLogger>(new Vector3(0, 1, 13), new Vector3(10, 2, 1));
		global.time = 137;
		Host.Frame();
		Host.Frame();
		// time 137 splits into units, tens and hundreds on CheckTime1, 2 and 3: Texture7,
		// Texture3, Texture1; a negative time shows FallbackTexture on the units board.
		Assert.Equal(new[] { "Texture7", "Texture3", "Texture1" }, boards.Select(b => b.material.mainTexture.name));
		global.time = -5;
		Host.Frame();
		Host.Frame();
		Assert.Equal("FallbackTexture", boards[0].material.mainTexture.name);

		Host.Key("w", 1.3f);
		Assert.False(PlatformTimer.bore);
		// Crossing from the timer platform at z = 3 to the logger at z = 13 takes 8 to 11 tenths,
		// and the logger's last log line is that count.
		Assert.InRange(PlatformTimer.timea, 8, 11);
		Assert.Equal(PlatformTimer.timea.ToString(), Host.log.Last());
	}

	[Fact]
	public void TheLightsShadowsFollowTheSavedOption()
	{
		Load(2);
		Light light = Host.Find("Light").GetComponent<Light>();
		Assert.Equal(LightShadows.None, light.shadows);
		SaveData.optionsBoolean[1] = true;
		Host.Frame();
		// Shadows are None while optionsBoolean[1] is false and Hard one frame after it turns
		// true.
		Assert.Equal(LightShadows.Hard, light.shadows);
	}

	[Fact]
	public void DebugToolsRoundTripTheSaveAndDataAndSetGravity()
	{
		GameObject cross = new GameObject("gravity");
		cross.AddComponent<gravity>();
		Host.Frame();
		// Clicks on the gravity cross: above the centre sets +10 y, left -10 x, right +10 x, and
		// the centre resets to -10 y.
		Host.Click(95, 35);
		Assert.Equal(new Vector3(0, 10, 0), Physics.gravity);
		Host.Click(35, 95);
		Assert.Equal(new Vector3(-10, 0, 0), Physics.gravity);
		Host.Click(155, 95);
		Assert.Equal(new Vector3(10, 0, 0), Physics.gravity);
		Host.Click(95, 95);
		Assert.Equal(new Vector3(0, -10, 0), Physics.gravity);
		Object.Destroy(cross);

		new GameObject("tools").AddComponent<tests>();
		Host.Frame();
		// The tools component logs four lines on its first frame; Чтение then shows True, and a
		// Запись followed by Чтение restores the player name.
		Assert.Equal(new[] { "1 7", "2 4", "3 5", "4 8 4" }, Host.log.Take(4));
		Click("Чтение");
		Assert.Equal("True", Host.Controls.First(c => c.Kind == "Label").Text);
		SaveData.player = "Tester";
		Click("Запись");
		SaveData.player = "";
		Click("Чтение");
		Assert.Equal("Tester", SaveData.player);

		tests.WriteData();
		tests.ReadData();
		Assert.Contains("Строка 42: 42", Host.log);
		// WriteData and ReadData log one line per row, the last being row 100.
		Assert.Equal("Строка 100: 100", Host.log.Last());

		Click("меню");
		Assert.Equal(1, Host.Level);
	}
}
