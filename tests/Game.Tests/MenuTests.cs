/*
 * Drives level 1's menu through the host's simulated pointer, keys and typing, finding controls by
 * their drawn text. Each test loads the level and runs a second before its first click. It then
 * checks the statics on MainMenu and SaveData, PlayerPrefs, the host's log or the save file on
 * disk. Panels need further waits of 1.5 to 2 seconds before their own controls are drawn and can
 * be clicked.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void PanelsOpenOnlyOnceSlidInShowTheSaveAndReturn()
	{
		Load(1);
		Host.Run(1);
		Click("Рекорды и достижения");
		// Straight after the click the panel has not slid in yet, so its back button is not drawn;
		// the 1.5 second run below is what opens it.
		Assert.Null(Drawn("Назад"));
		Host.Run(1.5f);
		Assert.Equal("Результаты", MainMenu.BoxTitle);
		Assert.NotNull(Drawn("-"));

		Click("достижения");
		Host.Run(1.5f);
		Assert.Contains(Host.Controls, c => c.Kind == "Texture" && c.Text == "dosTexture1a" && Host.OnScreen(c));
		Assert.NotNull(Drawn("[достижение закрыто]"));
		Assert.NotNull(Drawn("Наименование: Вставший на тропу."));

		// Set by hand just before the statistics page opens, so the count drawn there is 4.
		SaveData.statistics[3] = 4;
		Click("статистика");
		Host.Run(1.5f);
		Assert.NotNull(Drawn("Всего забегов - 4"));

		// A short press of escape returns to the main box at once, with no extra run needed.
		Host.Key("escape", 0.02f);
		Assert.Equal("Меню", MainMenu.BoxTitle);
		Host.Run(1);
		Click("Авторы");
		Host.Run(1.5f);
		Click("Блог drasalio");
		Click("скачать свежую версию");
		// Each of the two link buttons adds one OpenURL line to the host's log.
		Assert.Equal(2, Host.log.Count(l => l.StartsWith("OpenURL http://drasalio.example/")));
		Click("Назад");
		Host.Run(1);
		Click("Выход");
		Assert.True(Host.Quitting);
	}

	[Fact]
	public void SettingsChangeTheSaveAndBackWritesIt()
	{
		Load(1);
		Host.Run(1);
		Click("Настройки и Помощь");
		Host.Run(2);
		Click("разрешение экрана");
		Host.Frame();
		Click("На весь экран");
		Click("1024x768");
		Assert.Equal(1024, Screen.width);
		Assert.Equal(768, Screen.height);
		Assert.False(Screen.fullScreen);
		Click("тени (снижает FPS)");
		Click("легко");
		// Each slider takes a click at the right end of its bar.
		foreach (GUIControl slider in Host.Controls.Where(c => c.Kind == "Slider" && Host.OnScreen(c)).ToList())
		{
			// Clicking one pixel short of the end and one pixel inside the top is why the checks
			// below accept a narrow range rather than one exact value.
			Host.Click(slider.Rect.x + slider.Rect.width - 1, slider.Rect.y + 1);
		}
		Host.Run(1);
		Click("Назад");

		// Reloads the statics from the file that "Назад" wrote, so the checks see the saved values
		// rather than what is left in memory.
		SaveData.ReadSave();
		Assert.Equal(false, SaveData.optionsBoolean[2]);
		Assert.Equal(true, SaveData.optionsBoolean[1]);
		Assert.Equal(1, SaveData.optionsInt[1]);
		Assert.InRange((float)SaveData.options[3], 15.5f, 16f);
		Assert.InRange((float)SaveData.options[1], 0.09f, 0.1f);
		Assert.InRange((float)SaveData.options[2], 0.29f, 0.3f);
		Assert.Equal("Меню", MainMenu.BoxTitle);
	}

	[Fact]
	public void TheNameBoxTakesAtMostTwentyOneCharactersAndDoneWritesIt()
	{
		Load(1);
		Host.Run(1);
		Click("Player");
		ClickField();
		// Six backspaces clear the default name "Player"; the 30 characters typed after them are
		// cut to 21, "Alexandra-the-runner-".
		Host.Type("\b\b\b\b\b\bAlexandra-the-runner-of-tracks");
		Click("готово");
		// The name is the save file's second line.
		Assert.Equal("Alexandra-the-runner-", File.ReadAllLines("save.dob")[1]);
		Assert.NotNull(Drawn("Alexandra-the-runner-"));
	}

	[Fact]
	public void PlayOpensTheModesTheDifficultyFollowsThePointerAndEachModeStartsARun()
	{
		Load(1);
		Host.Run(1);
		Assert.Null(Drawn("обычная"));
		Click("Играть");
		Host.Run(1);
		Assert.Null(Drawn("сложно"));
		// Over the game-mode box (pointer origin bottom left).
		Host.Point(100, 300);
		Host.Run(1);
		Click("легко");
		Assert.Equal(1, SaveData.optionsInt[1]);
		Click("тренировочная");
		Assert.Equal(2, Host.Level);
		Assert.True(MainMenu.tren);

		Load(1);
		Host.Run(1);
		// After a training pick, MainMenu.tren stays set and the menu draws "Тренироваться" in
		// place of "Играть".
		Assert.Null(Drawn("Играть"));
		Click("Тренироваться");
		Assert.Equal(2, Host.Level);
		Load(1);
		Host.Run(1);
		Click("Тренироваться");
		Load(1);
		// Clearing tren by hand brings the "Играть" button back for the next runs.
		MainMenu.tren = false;
		Host.Run(1);
		Click("Играть");
		Host.Run(2);
		Click("средне");
		Click("обычная");
		Assert.Equal(2, Host.Level);
		Assert.False(MainMenu.tren);
		// The run plays the difficulty picked, and its summary shows it.
		Host.Run(0.1f);
		Assert.Equal(2, SaveData.optionsInt[1]);
		// Seven seconds of w and two more of waiting bring up the run's summary, whose difficulty
		// label begins with a space.
		Host.Key("w", 7);
		Host.Run(2);
		Assert.NotNull(Drawn(" средне"));
	}

	[Fact]
	public void TheTipLineScrollsAndIsRedrawnFromTheStartEveryFortySeconds()
	{
		Load(1);
		Host.Run(1);
		float first = Tip().Rect.x;
		Host.Run(1);
		float second = Tip().Rect.x;
		// The tip moves 50 pixels left per second.
		Assert.Equal(first - 50, second);
		Host.Run(39);
		// By 41 seconds after the load, the tip has been redrawn from its start, so it sits right
		// of where it was.
		Assert.True(Tip().Rect.x > second);
	}

	static GUIControl Tip()
	{
		return Host.Controls.Last(c => c.Text != null && c.Text.StartsWith("Совет"));
	}

	[Fact]
	public void TheCommandBoxWipesPrefsAndOpensTheFirstRunPages()
	{
		Load(1);
		Host.Run(1);
		PlayerPrefs.SetInt("openInt", 1);
		// Tab opens the command box.
		Host.Key("tab", 0.02f);
		Host.Run(1);
		ClickField();
		Host.Type("deleteallsave");
		// The command acts as soon as its text is typed, with no confirming click.
		Assert.False(PlayerPrefs.HasKey("openInt"));
		// Thirteen backspaces erase "deleteallsave" before the next command.
		Host.Type(new string('\b', 13) + "startwindow");
		Host.Run(0.1f);
		ClickField();
		Host.Type("Raven");
		// The name typed on the first-run page goes straight into PlayerPrefs.
		Assert.Equal("Raven", PlayerPrefs.GetString("pozivnoy"));
		Click("Далее");
		Assert.Contains(Host.Controls, c => c.Text != null && c.Text.StartsWith("Теперь, Raven,"));
		Click("Далее");
		Click("Далее");
		Click("Далее");
		Assert.NotNull(Drawn("Как вы желаете пройти вводный курс?"));
		Click("Пропустить");
		// Skipping closes the first-run pages: widows is back to 0 and the main box shows again.
		Assert.Equal(0, MainMenu.widows);
		Assert.Equal("Меню", MainMenu.BoxTitle);
	}
}
