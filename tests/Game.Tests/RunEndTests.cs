using System.Linq;
using UnityEngine;
using Xunit;

public class RunEndTests : GameTest
{
	[Fact]
	public void AFallOrAnEndFromPauseOpensTheSummaryAndWritesTheSaveOnce()
	{
		Load(2);
		Box<timeCheck>(new Vector3(0, 1, 8), new Vector3(10, 2, 1));
		Box<bonus>(new Vector3(0, 1, 11), new Vector3(10, 2, 1));
		Host.Key("w", 7);
		Host.Run(2);
		Assert.Equal(1, Host.Level);
		Assert.NotNull(Drawn(" падение с тропы"));
		Assert.NotNull(Drawn(" " + MainMenu.distance + "м"));
		Assert.True(MainMenu.distance > 20);
		Assert.Equal(1, SaveData.statistics[3]);
		Assert.Equal(1, SaveData.progress[3]);
		Assert.Equal(MainMenu.pointsAll, SaveData.point[113]);
		// The run writes what it counted before the menu rereads the save; the summary writes once.
		Assert.Equal(2, Host.log.Count(l => l == "Запись сохранения"));
		// What the run counted reaches the file.
		SaveData.ReadSave();
		Assert.Equal(1, SaveData.statistics[5]);
		Assert.Equal(1, SaveData.statistics[4]);

		Click("Повторить");
		Assert.Equal(2, Host.Level);
		Host.Run(0.5f);
		Host.Key("escape", 0.02f);
		Assert.True(global.pause);
		Click("Закончить");
		Host.Run(2);
		Assert.Equal(1, Host.Level);
		Assert.NotNull(Drawn(" принудительный выход в меню"));
		Assert.Equal(2, SaveData.statistics[3]);
		Assert.Equal(1, SaveData.progress[3]);
		// Повторить, the run's end and the summary each wrote once more.
		Assert.Equal(5, Host.log.Count(l => l == "Запись сохранения"));
	}
}
