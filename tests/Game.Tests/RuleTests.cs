/*
 * Checks the run's rule scripts by loading a level, writing static fields of global, SaveData,
 * MainMenu and CharacterMotor directly, then advancing the test host with Frame, Run or simulated
 * keys and asserting on the same statics or on objects in Host.Objects. Static state persists
 * between the steps of one test, so each assignment must come before the frame that is meant to
 * read it. Piece and Children place a component at a given x and find the objects it parented.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	/// <summary>
	/// One row per bonus number, 1 to 8, with the info text it must set; roll 4 expects an empty
	/// text and is checked instead by the clock rising 25, from 100 to 125.
	/// </summary>
	[Theory]
	[InlineData(1, "ускорение пополнено")]
	[InlineData(2, "ускорение")]
	[InlineData(3, "замедление")]
	[InlineData(4, "")]
	[InlineData(5, "гравитация понижена")]
	[InlineData(6, "ускорение таймера")]
	[InlineData(7, "таймер замедлен")]
	[InlineData(8, "тропа остановлена")]
	public void EachBonusAppliesItsEffectUntilItsTicksRunOut(int roll, string message)
	{
		Load(2);
		global.time = 100;
		global.bonusN = roll;
		global.bonusActivSpeed = true;
		Host.Frame();
		Assert.Equal(message, global.guiTextInfText);
		Assert.False(global.bonusActivSpeed);
		switch (roll)
		{
			case 1: Assert.Equal(169, global.SprintStamina); break;
			case 2: Assert.Equal(1.5f, CharacterMotor.ao); break;
			case 3: Assert.Equal(0.7f, CharacterMotor.ao); break;
			case 4: Assert.Equal(125, global.time); break;
			case 5: Assert.Equal(0.5f, CharacterMotor.ap); break;
			case 6: Assert.Equal(0.6f, global.bonusBonusTime); break;
			case 7: Assert.Equal(1.7f, global.bonusBonusTime); break;
			case 8: Assert.True(global.bonusTrop); break;
		}
		// Rolls 1 and 4 take effect at once and leave bonusTime at 0; the other six start a
		// countdown of 200.
		Assert.Equal(roll == 1 || roll == 4 ? 0 : 200, global.bonusTime);
		Host.Run(7);
		Assert.Equal(0, global.bonusN);
		Assert.Equal(new[] { 1f, 1f, 1f }, new[] { CharacterMotor.ao, CharacterMotor.ap, global.bonusBonusTime });
		Assert.False(global.bonusTrop);
	}

	[Fact]
	public void APickupOfMinusOneRollsOneOfTheEight()
	{
		Load(2);
		global.bonusN = -1;
		global.bonusActivSpeed = true;
		Host.Frame();
		Assert.InRange(global.bonusN, 0, 8);
		Assert.False(global.bonusActivSpeed);
	}

	[Fact]
	public void PiecesFollowTheirWeightLessTheDepthPenaltyTheWidthAndTheTurningBounds()
	{
		Load(2);
		Collider player = Player.GetComponent<CharacterController>();
		UnityScript.Lang.Array[] weights = { null, segments.FirstValues, segments.SecondValues, segments.ThirdValues };
		int turns = 0;
		for (int run = 0; run < 300; run++)
		{
			// Each run cycles four inputs at once; run 5, for example, gives difficulty 3,
			// namberSegment 5, segmentsMode 2 and povorot -4.
			int difficulty = 1 + run % 3;
			SaveData.optionsInt[1] = difficulty;
			global.namberSegment = run % 90;
			global.segmentsMode = 1 + run % 4;
			int before = global.povorot = run % 19 - 9;
			create trigger = new GameObject("create").AddComponent<create>();
			// Entering twice must still spawn only one piece: the final log check expects exactly
			// 300 lines with an underscore for 300 triggers.
			trigger.OnTriggerEnter(player);
			trigger.OnTriggerEnter(player);
			string name = Host.Objects.Last().name;
			int i = Enumerable.Range(0, segments.ItemNames.length).First(k => name == segments.ItemNames[k] + "(Clone)");
			int offset = segments.Offsets[i];
			// The weight must beat 7 - namberSegment / 8 in integer division: segment 0 gives 7,
			// segment 56 gives 0 and segment 89 gives -4, so late segments admit pieces that early
			// ones exclude.
			Assert.True((int)weights[difficulty][i] - (7 - global.namberSegment / 8) > 0);
			Assert.True((int)segments.Widths[i] >= global.segmentsMode);
			Assert.Equal(trigger.povorot == 1, offset != 0);
			Assert.InRange(before + offset, -9, 9);
			Assert.Equal(before + offset, global.povorot);
			if (offset != 0) turns++;
			Object.Destroy(trigger.gameObject);
		}
		Assert.InRange(turns, 1, 299);
		Assert.Equal(300, Host.log.Count(l => l.Contains("_")));
	}

	[Fact]
	public void TheEleventhPieceGetsAMarkerAndABonusComesOnlyAfterFivePieces()
	{
		Load(2);
		// With timeCheckF at 11 the new piece is the eleventh, and waa appears two units above its
		// position, at (0, 2, 40).
		global.timeCheckF = 11;
		GameObject eleventh = new GameObject("create");
		eleventh.transform.position = new Vector3(0, 0, 40);
		eleventh.AddComponent<create>();
		Host.Frame();
		Assert.Equal(new Vector3(0, 2, 40), Host.Find("waa(Clone)").transform.position);

		for (int i = 0; i < 200; i++)
		{
			global.bonusIntSpawn = i % 6;
			new GameObject("create").AddComponent<create>();
			Host.Frame();
		}
		Assert.DoesNotContain(Host.Objects, o => o.name.StartsWith("wa") && o.name != "waa(Clone)");
		// bonusIntSpawn is set to 6 before every piece, and the loop stops once a frame leaves it
		// at 1; only then must an extra wa object exist.
		for (int i = 0; i < 400 && global.bonusIntSpawn != 1; i++)
		{
			global.bonusIntSpawn = 6;
			new GameObject("create").AddComponent<create>();
			Host.Frame();
		}
		Assert.Contains(Host.Objects, o => o.name.StartsWith("wa") && o.name != "waa(Clone)");
	}

	[Fact]
	public void TheTrackNarrowsInBandsOfSegmentsByDifficulty()
	{
		Load(2);
		// Each row is {difficulty, namberSegment, expected segmentsMode}, applied in order on one
		// loaded level; at difficulty 3, segment 5 gives 4 and segment 20 gives 2.
		int[,] bands = { { 3, 5, 4 }, { 3, 12, 3 }, { 3, 20, 2 }, { 3, 40, 1 }, { 3, 8, 1 }, { 2, 20, 3 }, { 2, 70, 1 }, { 1, 40, 3 }, { 1, 100, 2 }, { 1, 130, 1 } };
		for (int i = 0; i < bands.GetLength(0); i++)
		{
			SaveData.optionsInt[1] = bands[i, 0];
			global.namberSegment = bands[i, 1];
			Host.Frame();
			Assert.Equal(bands[i, 2], global.segmentsMode);
		}
	}

	[Fact]
	public void ObstaclesSpawnByDifficultyAndWidthAndOldPiecesGo()
	{
		Load(2);
		// At the loaded defaults a white weight of 50 spawns zaa one unit below its piece, while
		// red 50 spawns nothing; at namberSegment 12 it spawns zab.
		n white = Piece<n>(0, o => o.white = 50);
		n red = Piece<n>(10, o => o.red = 50);
		Host.Frame();
		Assert.Equal("zaa(Clone)", Children(white).Single().name);
		Assert.Equal(new Vector3(0, -1, 0), Children(white).Single().transform.position);
		Assert.Empty(Children(red));

		global.namberSegment = 12;
		Host.Frame();
		Assert.Equal("zab(Clone)", Children(Piece<n>(20, o => o.red = 50)).Single().name);
		SaveData.optionsInt[1] = 1;
		Host.Frame();
		Assert.Empty(Children(Piece<n>(30, o => o.white = 50)));

		// The distroy piece is made while numberInt is 3 and must survive at 23 and be gone at 24,
		// which is 21 past its starting count.
		global.numberInt = 3;
		distroy old = Piece<distroy>(40, null);
		global.numberInt = 23;
		Host.Frame();
		Assert.NotNull(Host.Find("distroy"));
		global.numberInt = 24;
		Host.Frame();
		Assert.Null(Host.Find("distroy"));
	}

	static System.Collections.Generic.List<GameObject> Children(Component parent)
	{
		return Host.Objects.Where(o => o.transform.parent == parent.transform).ToList();
	}

	/// <summary>
	/// Naming the object after the type lets Host.Find locate it by type name, and the frame before
	/// returning gives the script its first update.
	/// </summary>
	static T Piece<T>(float x, System.Action<T> setup) where T : MonoBehaviour, new()
	{
		GameObject piece = new GameObject(typeof(T).Name);
		piece.transform.position = new Vector3(x, 0, 0);
		T script = piece.AddComponent(setup);
		Host.Frame();
		return script;
	}

	[Fact]
	public void TheSummaryKeepsTheEndReasonHistoryTheStreakAndTheAchievementFlags()
	{
		Load(1);
		// Sets the state a finished run leaves in MainMenu and global, reloads level 1 and waits
		// 1.5 s so the summary can draw and save.
		void End(int reason, int points, int distance)
		{
			MainMenu.widows = 4;
			MainMenu.MainWindowTarget = 75;
			MainMenu.SaveRequested = true;
			MainMenu.FailReason = reason;
			global.points = points;
			global.distance = distance;
			Load(1);
			Host.Run(1.5f);
		}
		End(1, 0, 0);
		Assert.NotNull(Drawn("ошибка №1"));
		End(2, 40, 0);
		Assert.NotNull(Drawn("неплохая попытка"));
		End(4, 700, 0);
		Assert.NotNull(Drawn("отлично"));
		Assert.Equal(12, SaveData.progress[3]);
		Assert.Equal(0, SaveData.progress[4]);
		// Two reasons in turn are not all four.
		End(1, 0, 0);
		Assert.Equal(0, SaveData.progress[4]);
		End(3, 2500, 0);
		Assert.NotNull(Drawn("мастер"));
		End(5, 0, 1200);
		Assert.Equal(2135, SaveData.progress[3]);
		Assert.Equal(1, SaveData.progress[4]);
		Assert.Equal(1, SaveData.progress[1]);
		// 3240 is the points of every End so far: 40 + 700 + 2500.
		Assert.Equal(3240, SaveData.statistics[1]);

		for (int i = 0; i < 4; i++) End(2, 0, 0);
		Assert.Equal(0, SaveData.progress[6]);
		End(2, 0, 0);
		// Five reason-2 ends in a row bring progress[5] to 5, and only the fifth sets progress[6];
		// statistics[3] reaches 11, the six earlier ends plus these five.
		Assert.Equal(5, SaveData.progress[5]);
		Assert.Equal(1, SaveData.progress[6]);
		Assert.Equal(2222, SaveData.progress[3]);
		Assert.Equal(11, SaveData.statistics[3]);
	}

	[Fact]
	public void FiftyMetresBeforeTheClockStartsOpensTheHiddenAchievement()
	{
		Load(2);
		Player.GetComponent<global>().distance1 = 75 * 51;
		Host.Key("w", 0.5f);
		Assert.True(global.activ);
		Assert.Equal(1, SaveData.progress[2]);
	}

	[Fact]
	public void TheBlackBlockAndTheFanEndTheRunWithTheirReasonTheFanOnlyWhileTheTrackMoves()
	{
		Load(2);
		Host.Key("w", 0.2f);
		Box<distroy1>(new Vector3(0, 1, 5), new Vector3(10, 2, 1));
		Host.Key("w", 0.5f);
		Assert.Equal(1, Host.Level);
		Assert.Equal(3, MainMenu.FailReason);

		Load(2);
		Box<deathVentil>(new Vector3(0, 1, 5), new Vector3(10, 2, 1));
		global.bonusN = 8;
		global.bonusActivSpeed = true;
		Host.Key("w", 1);
		Assert.Equal(2, Host.Level);
		// While bonus 8 holds, the fan only blocks: the player stops near z = 4, against the fan
		// volume's near face at 4.5.
		Assert.InRange(Player.transform.position.z, 3.9f, 4.1f);
		// Zeroing bonusTime lets the next frame end bonus 8, after which the same fan ends the run
		// with reason 5.
		global.bonusTime = 0;
		Host.Frame();
		Host.Key("w", 0.2f);
		Assert.Equal(1, Host.Level);
		Assert.Equal(5, MainMenu.FailReason);
	}

	[Fact]
	public void InTrainingAFallOrAHazardRespawnsAboveTheLastCheckpoint()
	{
		MainMenu.tren = true;
		Load(2);
		Box<pointAndTime>(new Vector3(0, 1, 3), new Vector3(10, 2, 1));
		Box<distroy1>(new Vector3(0, 1, 8), new Vector3(10, 2, 1));
		// Runs until the black block sends the player back.
		Host.Hold("w");
		for (float z = -1; Player.transform.position.z > z; Host.Frame()) z = Player.transform.position.z;
		Host.Release("w");
		Assert.Equal(2, Host.Level);
		Assert.Equal(100, global.time);
		// The checkpoint at z = 3 with y = 1 gives a respawn at (0, 4, 3), and the clock stays at
		// 100 in training.
		Assert.Equal(new Vector3(0, 4, 3), Player.transform.position);
		Assert.Equal(20f, global.state, 0);

		Player.transform.position = new Vector3(0, -60, 3);
		Host.Frame();
		Host.Frame();
		Assert.Equal(new Vector3(0, 4, 3), Player.transform.position);
		Assert.Equal(2, Host.Level);
	}

	[Fact]
	public void BonusEightHoldsPlatformsParticlesAnimationsAndSpinners()
	{
		Load(2);
		ParticleSystem particles = new GameObject("particles").AddComponent<ParticleSystem>();
		particles.gameObject.AddComponent<ventilyatorParticle>();
		Animation resting = new GameObject("resting").AddComponent<Animation>();
		resting.gameObject.AddComponent<platformAnimation>();
		GrinBox1 spin = new GameObject("spin").AddComponent<GrinBox1>(g => g.SpinY = 90);
		Box<platformTurbo>(new Vector3(0, 1, 0), new Vector3(10, 2, 4));
		Host.Run(1);
		Assert.True(global.platformTurbo);
		Assert.Equal(6f, particles.startSize);
		Assert.InRange(global.platformAnimation, 1, 5);
		int played = resting.played.Count;

		global.bonusN = 8;
		global.bonusActivSpeed = true;
		Host.Run(0.2f);
		// platformTurbo is cleared by hand once bonus 8 is active and must stay false, with
		// particles, platformAnimation and the spinner held while the resting animation keeps
		// playing through to p001.
		global.platformTurbo = false;
		Vector3 angles = spin.transform.localEulerAngles;
		Host.Run(1);
		Assert.False(global.platformTurbo);
		Assert.Equal(0f, particles.startSize);
		Assert.Equal(0, global.platformAnimation);
		Assert.True(resting.played.Count > played + 40);
		Assert.Equal("p001", resting.played.Last());
		Assert.Equal(angles, spin.transform.localEulerAngles);
	}
}
