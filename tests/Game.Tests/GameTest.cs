using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test runs in a folder of its own, on a fresh host and with the game's statics back at
/// their first values, and drives the start's levels as a player would.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	readonly string previous = Environment.CurrentDirectory;

	protected GameTest()
	{
		Directory.CreateDirectory(folder);
		Environment.CurrentDirectory = folder;
		Host.Reset();
		foreach (Type type in typeof(global).Assembly.GetTypes())
		{
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			}
			// Reflection no longer reruns a type initializer; a call to it in IL does.
			if (type.TypeInitializer == null) continue;
			DynamicMethod rerun = new DynamicMethod("rerun", null, Type.EmptyTypes, type.Module, true);
			ILGenerator il = rerun.GetILGenerator();
			il.Emit(OpCodes.Call, type.TypeInitializer);
			il.Emit(OpCodes.Ret);
			rerun.Invoke(null, null);
		}
		Levels.Register();
	}

	public void Dispose()
	{
		Host.Reset();
		Environment.CurrentDirectory = previous;
		Directory.Delete(folder, true);
	}

	/// <summary>Builds the level and runs its first frame.</summary>
	protected static void Load(int level)
	{
		Host.LoadLevel(level);
		Host.Frame();
	}

	/// <summary>Level 2 with the clock started: the player has walked out of the start trigger.</summary>
	protected static void StartRun()
	{
		Load(2);
		Host.Key("w", 0.5f);
	}

	protected static GUIControl Drawn(string text)
	{
		return Host.Controls.LastOrDefault(c => c.Text == text && Host.OnScreen(c));
	}

	protected static void Click(string text)
	{
		Assert.True(Host.Click(text), "no control " + text);
	}

	/// <summary>Clicks the middle of the on-screen text field.</summary>
	protected static void ClickField()
	{
		Rect r = Host.Controls.Last(c => c.Kind == "TextField" && Host.OnScreen(c)).Rect;
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	protected static GameObject Player { get { return Host.Find("Player"); } }

	/// <summary>Puts the player on the track's middle line at that depth and runs a frame.</summary>
	protected static void Teleport(float z)
	{
		Player.transform.position = new Vector3(0, 1, z);
		Host.Frame();
	}

	/// <summary>Puts a box with the script where the player will move into it.</summary>
	protected static T Box<T>(Vector3 position, Vector3 size, Action<T> setup = null) where T : MonoBehaviour, new()
	{
		GameObject box = new GameObject(typeof(T).Name);
		box.transform.position = position;
		box.AddComponent<BoxCollider>(b => { b.isTrigger = true; b.size = size; });
		return box.AddComponent(setup);
	}
}
