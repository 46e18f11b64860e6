/*
 * Plays the intro level on the host clock: the logo text is drawn and the camera holds at z -10
 * until about three seconds, then both change, and by seven seconds the save file exists and level
 * 1 draws its five buttons.
 */
using System.IO;
using Xunit;

public class IntroTests : GameTest
{
	[Fact]
	public void LogoShowsThreeTicksThenTheCameraMovesAndAfterSevenTheSaveIsMadeAndTheMenuLoads()
	{
		Load(0);
		UnityEngine.Transform camera = UnityEngine.Host.Find("Camera").transform;
		UnityEngine.Host.Run(2.5f);
		Assert.NotNull(Drawn("drasalio"));
		Assert.Equal(-10f, camera.position.z);
		UnityEngine.Host.Run(1);
		Assert.Null(Drawn("drasalio"));
		Assert.Equal(20.5f, camera.position.z);
		Assert.False(File.Exists("save.dob"));

		UnityEngine.Host.Run(4);
		Assert.Equal(1, UnityEngine.Host.Level);
		Assert.True(File.Exists("save.dob"));
		Assert.Equal(3, SaveData.optionsInt[1]);
		UnityEngine.Host.Run(1);
		foreach (string button in new[] { "Играть", "Рекорды и достижения", "Настройки и Помощь", "Авторы", "Выход" })
		{
			Assert.NotNull(Drawn(button));
		}
	}
}
