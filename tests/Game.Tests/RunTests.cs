/*
 * Drives the run level through the test host and checks its rules from outside. StartRun, Teleport
 * and Box put the player and trigger volumes in place, Host.Key, Hold, Look and Click simulate
 * input, and assertions read the static fields of global, SaveData and MainMenu. Each test runs
 * its steps in sequence on the same statics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void TheStartTriggerStartsTheClockTheHudSplitsItAndZeroEndsTheRun()
	{
		StartRun();
		Assert.True(global.activ);
		Assert.True(globalCamera.activate);
		int time = global.time;
		// The clock is already running when StartRun returns, so only the range 190 to 199 is
		// certain; one second later it is exactly 10 lower.
		Assert.InRange(time, 190, 199);
		Host.Run(1);
		Assert.Equal(time - 10, global.time);
		// TimeDigit1 is the units and TimeDigit2 the tens, so 185 gives 5 and 8, and the HUD
		// texture for the tens is named namber2 plus that digit.
		Assert.Equal(global.time % 10, global.TimeDigit1);
		Assert.Equal(global.time / 10 % 10, global.TimeDigit2);
		Assert.Contains(Host.Controls, c => c.Kind == "Texture" && c.Text == "namber2" + global.TimeDigit2);
		// The overlays keep one texture each from frame to frame.
		global hud = Player.GetComponent<global>();
		Texture[] overlays = { hud.stateTexture, hud.rgTexture };
		Host.Frame();
		Assert.Equal(overlays, new[] { hud.stateTexture, hud.rgTexture });

		global.points = 251;
		Host.Frame();
		// 251 splits lowest digit first into 1, 5, 2; passing 250 also shows "250" and raises
		// pointsInfo to 500.
		Assert.Equal(new[] { 1, 5, 2 }, new[] { global.PointsDigit1, global.PointsDigit2, global.PointsDigit3 });
		Assert.Equal("250", global.guiTextInfText);
		Assert.Equal(500, global.pointsInfo);

		global.time = 66;
		Host.Run(0.1f);
		Assert.Equal("мало времени", global.guiTextInfText);

		global.time = 1;
		global.points = 70;
		Host.Run(0.1f);
		// At time 1 the run ends within 0.1 s with reason 2, and the 70 points become a pointsB2
		// of 10.
		Assert.Equal(1, Host.Level);
		Assert.Equal(2, MainMenu.FailReason);
		Assert.Equal(10, MainMenu.pointsB2);
	}

	[Fact]
	public void ACreateTriggerSpawnsOneWeightedPieceAtItsPlace()
	{
		Load(2);
		Teleport(24);
		Host.Frame();
		GameObject piece = Assert.Single(Host.Objects, o => o.name.EndsWith("(Clone)"));
		int index = Enumerable.Range(0, segments.ItemNames.length).First(i => piece.name == segments.ItemNames[i] + "(Clone)");
		// ThirdValues is the difficulty 3 table, matching the default difficulty, and the piece
		// must pass the depth, width and turn rules at the trigger's position.
		int depthPenalty = 7 - global.namberSegment / 8;
		Assert.True((int)segments.ThirdValues[index] > depthPenalty);
		Assert.True((int)segments.Widths[index] >= global.segmentsMode);
		Assert.Equal(Host.Find("Create").transform.position, piece.transform.position);
		Assert.Equal(Host.Find("Create").GetComponent<create>().povorot == 1, (int)segments.Offsets[index] != 0);
	}

	[Fact]
	public void CheckpointsPayOnceMoveTheRespawnAndWarnWhenGoingBack()
	{
		StartRun();
		GameObject check = Box<pointAndTime>(new Vector3(0, 1, 8), new Vector3(10, 2, 1), p => { p.points = 10; p.time = 5; }).gameObject;
		Box<timeCheck>(new Vector3(0, 1, 11), new Vector3(10, 2, 1));
		Box<timeCheckSp>(new Vector3(0, 1, 14), new Vector3(10, 2, 1), t => { t.time = 7; t.point = 3; });
		Host.Frame();
		int points = global.points;
		Host.Key("w", 0.3f);
		Assert.Equal(points + 10, global.points);
		Assert.Equal(1, global.numberInt);
		Assert.Equal(check.transform.position, global.positionResp);
		// The payout is read before reaching the timeCheck box, which then shows it, zeroes
		// timeCheck, sets timeCheckG to 9, counts statistics[5] and removes itself.
		int payout = global.timeCheck + global.timeCheckG;
		Assert.True(global.timeCheck >= 8);

		Host.Key("w", 0.3f);
		Assert.Equal(payout, global.guiTextTimeInt);
		Assert.Equal(0, global.timeCheck);
		Assert.Equal(9, global.timeCheckG);
		Assert.Equal(1, SaveData.statistics[5]);
		Assert.Null(Host.Find("timeCheck"));

		points = global.points;
		Host.Key("w", 0.3f);
		Assert.Equal(points + 3, global.points);
		Assert.Equal(7, global.guiTextTimeInt);

		// With namberSegmentPlayer forced to 5, walking back warns and leaves numberInt at 1.
		global.namberSegmentPlayer = 5;
		Host.Key("s", 0.8f);
		Assert.Equal("развернись", global.guiTextInfText);
		Assert.Equal(1, global.numberInt);
	}

	[Fact]
	public void KeysRunSprintCrouchAndJumpAndTheMouseTurnsThePlayer()
	{
		StartRun();
		Transform player = Player.transform;
		float z = player.position.z;
		Host.Key("w", 0.5f);
		float walked = player.position.z - z;
		Assert.InRange(walked, 4.5f, 6f);

		global.SprintStamina = 100;
		Host.Hold("left shift");
		z = player.position.z;
		Host.Key("w", 0.5f);
		Host.Release("left shift");
		Assert.True(player.position.z - z > walked * 1.3f);
		// Sprinting for 0.5 s from 100 stamina must leave between 1 and 85.
		Assert.InRange(global.SprintStamina, 1, 85);

		CharacterController controller = Player.GetComponent<CharacterController>();
		Host.Hold("left ctrl");
		Host.Frame();
		Assert.Equal(1f, controller.height);
		Assert.Equal(1f, CharacterMotor.am);
		Host.Release("left ctrl");
		Host.Frame();
		Assert.Equal(2f, controller.height);
		Assert.Equal(2f, CharacterMotor.am);

		Host.Run(0.5f);
		float ground = player.position.y;
		Host.Key("space", 0.1f);
		Assert.True(player.position.y > ground + 0.5f);

		// A hard landing jolts the state up.
		player.position = new Vector3(0, 12, player.position.z);
		Host.Frame();
		for (int i = 0; i < 200 && !Player.GetComponent<CharacterController>().isGrounded; i++) Host.Frame();
		Host.Run(0.06f);
		Assert.True(global.state > 5);

		Host.Look(9, 0);
		Assert.InRange(player.localEulerAngles.y, 80f, 100f);
	}

	[Fact]
	public void PickupsRollABonusTimeTurnsIntoPointsInsideTheBoxAndRedTints()
	{
		StartRun();
		Box<bonus>(new Vector3(0, 1, 7), new Vector3(10, 2, 1), b => { b.alpha = 4; b.beta = true; });
		Box<m>(new Vector3(0, 1, 8), new Vector3(10, 2, 1));
		Box<bonusBox>(new Vector3(0, 1, 11), new Vector3(10, 2, 4));
		Host.Frame();
		int time = global.time;
		Host.Key("w", 0.3f);
		Assert.Equal(1, SaveData.statistics[4]);
		Assert.Null(Host.Find("bonus"));
		// alpha 4 with beta set gives 25 time; the clock rises only 20 to 25 because it keeps
		// ticking during the 0.3 s.
		Assert.Equal(25, global.guiTextTimeInt);
		Assert.InRange(global.time, time + 20, time + 25);
		Assert.Null(Host.Find("m"));
		Assert.Equal(0.7f, global.rgTextureColor.r);
		Assert.InRange(global.rgTextureFloat, 0.1f, 0.25f);

		Host.Key("w", 0.2f);
		Assert.True(global.bonusBox);
		int points = global.points;
		Host.Run(1);
		// Inside bonusBox the points rise by 10 over one second.
		Assert.Equal(points + 10, global.points);
		Host.Key("w", 0.5f);
		Assert.False(global.activ1);
		Assert.Equal("порядок", global.guiTextInfText);
	}

	[Fact]
	public void EscapePausesTheRunItsSlidersSetTheOptionsAndContinueResumes()
	{
		StartRun();
		Host.Key("escape", 0.02f);
		Assert.True(global.pause);
		Assert.Equal(0f, Time.timeScale);
		int time = global.time;
		Host.Run(1);
		Assert.Equal(time, global.time);
		GUIControl music = Host.Controls.First(c => c.Kind == "Slider");
		Host.Click(music.Rect.x + 1, music.Rect.y + 1);
		// Clicking one unit inside the slider's left edge sets options[1] to about 0.
		Assert.InRange((float)SaveData.options[1], 0f, 0.001f);
		Click("Продолжить");
		Host.Frame();
		Assert.False(global.pause);
		Assert.Equal(1f, Time.timeScale);
		Host.Run(1);
		// After continuing, the clock runs again and drops more than 8 in a second.
		Assert.True(global.time < time - 8);
	}
}
