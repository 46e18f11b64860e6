using System.IO;
using Xunit;

public class SaveFileTests : GameTest
{
	[Fact]
	public void CreateWriteAndReadKeepTheSaveAndMoveTheTopScoreToRowOne()
	{
		SaveData.CreateSave();
		Assert.Equal("Player", SaveData.player);
		Assert.Equal(false, SaveData.optionsBoolean[1]);
		Assert.Equal(true, SaveData.optionsBoolean[2]);
		Assert.Equal(3, SaveData.optionsInt[1]);
		Assert.Equal(10f, SaveData.options[3]);
		Assert.Equal(0, SaveData.statistics[7]);
		Assert.Equal(0, SaveData.point[113]);
		Assert.Equal("00/00/0000", SaveData.date[32]);
		Assert.Equal("-", SaveData.names[21]);

		// Row 5 of table 2 (index 52) beats the rest; one pass takes it to row 1, while the
		// latest run (row 11) rises only until it meets the higher score, to row 6.
		SaveData.point[52] = 480;
		SaveData.names[52] = "Ann";
		SaveData.date[52] = "01/02/2026";
		SaveData.point[112] = 120;
		SaveData.statistics[3] = 7;
		SaveData.WriteSave();
		SaveData.point[12] = -1;
		SaveData.ReadSave();
		Assert.Equal(480, SaveData.point[12]);
		Assert.Equal("Ann", SaveData.names[12]);
		Assert.Equal("01/02/2026", SaveData.date[12]);
		Assert.Equal(120, SaveData.point[62]);
		Assert.Equal(7, SaveData.statistics[3]);

		// statistics[3] is the third statistics pair: lines 25 and 26.
		string[] lines = File.ReadAllLines("save.dob");
		lines[25] = (int.Parse(lines[25]) + 1).ToString();
		File.WriteAllLines("save.dob", lines);
		SaveData.ReadSave();
		Assert.Equal(0, SaveData.statistics[3]);
		Assert.Equal(480, SaveData.point[12]);
	}

	[Fact]
	public void LargeTotalsSurviveEveryWrite()
	{
		SaveData.CreateSave();
		SaveData.statistics[1] = 150000;
		for (int i = 0; i < 30; i++)
		{
			SaveData.WriteSave();
			SaveData.ReadSave();
			Assert.Equal(150000, SaveData.statistics[1]);
		}
	}
}
