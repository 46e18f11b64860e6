using System.Linq;
using UnityEngine;
using Xunit;

public class RunEndTests : GameTest
{
	[Fact]
	public void AFallOrAnEndFromPauseOpensTheSummaryAndWritesTheSaveOnce()
	{
		Load(2);
		Host.Key("w", 7);
		Host.Run(2);
		Assert.Equal(1, Host.Level);
		Assert.NotNull(Drawn(" падение с тропы"));
		Assert.NotNull(Drawn(" " + MainMenu.distance + "м"));
		Assert.True(MainMenu.distance > 20);
		Assert.Equal(1, SaveData.statistics[3]);
		Assert.Equal(1, SaveData.progress[3]);
		Assert.Equal(MainMenu.pointsAll, SaveData.point[113]);
		Assert.Single(Host.log, l => l == "Запись сохранения");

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
		Assert.Equal(2, Host.log.Count(l => l == "Запись сохранения"));
	}
}
