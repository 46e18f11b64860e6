/*
 * Keeps options, progress, statistics and three 11-row score tables in static arrays, and stores
 * them as text lines in save.dob. Numbers are written as pairs of a key and value times key plus
 * key. A pair is read back as a value only when it divides evenly. CreateSave writes defaults and
 * then loads them through ReadSave. WriteSave sorts the score tables and rewrites the file.
 * ReadSave must read lines in exactly the order the writers emit them.
 */
using System;
using System.Globalization;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SaveData : MonoBehaviour
{
	public SaveData()
	{
	}

	[NonSerialized]
	public static float version;

	[NonSerialized]
	public static string player;

	/// <summary>
	/// Option arrays are indexed from 1 and hold two booleans, one int and, in options, three
	/// floats.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array optionsBoolean;

	[NonSerialized]
	public static UnityScript.Lang.Array optionsInt;

	[NonSerialized]
	public static UnityScript.Lang.Array options;

	[NonSerialized]
	public static UnityScript.Lang.Array progress;

	[NonSerialized]
	public static UnityScript.Lang.Array statistics;

	/// <summary>
	/// Indexed as row * 10 + table, with rows 1–11 and tables 1–3, so row 3 of table 2 sits at
	/// index 32. The date and names arrays use the same layout.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array point;

	[NonSerialized]
	public static UnityScript.Lang.Array date;

	[NonSerialized]
	public static UnityScript.Lang.Array names;

	static SaveData()
	{
		version = 1f;
		player = "Player";
		optionsBoolean = new UnityScript.Lang.Array();
		optionsInt = new UnityScript.Lang.Array();
		options = new UnityScript.Lang.Array();
		progress = new UnityScript.Lang.Array();
		statistics = new UnityScript.Lang.Array();
		point = new UnityScript.Lang.Array();
		date = new UnityScript.Lang.Array();
		names = new UnityScript.Lang.Array();
	}

	public static void CreateSave()
	{
		Debug.Log("Создание сохранения");
		// The file order is version, player, two booleans, one int and three floats. Then come 6
		// progress pairs, 7 statistics pairs, 33 score pairs, 33 dates and 33 names.
		StreamWriter streamWriter = new StreamWriter("save.dob");
		streamWriter.WriteLine("1.00");
		streamWriter.WriteLine("Player");
		streamWriter.WriteLine("false");
		streamWriter.WriteLine("true");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("0.1");
		streamWriter.WriteLine("0.2");
		streamWriter.WriteLine("10.0");
		for (int i = 1; i < 7; i++)
		{
			int key = UnityEngine.Random.Range(1, 999999);
			// This encodes the value 0: stored equals key, which ReadSave decodes as (key - key) /
			// key = 0.
			int stored = 0 * key + key;
			streamWriter.WriteLine(key);
			streamWriter.WriteLine(stored);
		}
		for (int j = 1; j < 8; j++)
		{
			int key = UnityEngine.Random.Range(1, 999999);
			int stored = 0 * key + key;
			streamWriter.WriteLine(key);
			streamWriter.WriteLine(stored);
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				int key = UnityEngine.Random.Range(1, 999999);
				int stored = 0 * key + key;
				streamWriter.WriteLine(key);
				streamWriter.WriteLine(stored);
			}
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				streamWriter.WriteLine("00/00/0000");
			}
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				streamWriter.WriteLine("-");
			}
		}
		streamWriter.Flush();
		streamWriter.Close();
		// Loads the defaults just written into the static arrays.
		ReadSave();
	}

	public static void WriteSave()
	{
		Debug.Log("Запись сохранения");
		// Makes one pass per table from row 11 up to row 2, swapping a row with the row above when
		// its score is higher. This carries each table's highest score to row 1 and lets a new
		// score at row 11 rise past every lower score above it.
		int sortTable = 3;
		while (sortTable > 0)
		{
			int sortRow = 11;
			while (sortRow > 1)
			{
				// Comparison is late-bound because the arrays hold boxed values. Names and dates
				// swap along with the scores so each entry stays with its score.
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", point[sortRow * 10 + sortTable], point[sortRow * 10 + sortTable - 10])))
				{
					object swapPoint = point[sortRow * 10 + sortTable];
					point[sortRow * 10 + sortTable] = point[sortRow * 10 + sortTable - 10];
					point[sortRow * 10 + sortTable - 10] = swapPoint;
					object swapName = names[sortRow * 10 + sortTable];
					names[sortRow * 10 + sortTable] = names[sortRow * 10 + sortTable - 10];
					names[sortRow * 10 + sortTable - 10] = swapName;
					object swapDate = date[sortRow * 10 + sortTable];
					date[sortRow * 10 + sortTable] = date[sortRow * 10 + sortTable - 10];
					date[sortRow * 10 + sortTable - 10] = swapDate;
				}
				sortRow--;
			}
			sortTable--;
		}
		StreamWriter streamWriter = new StreamWriter("save.dob");
		streamWriter.WriteLine(version.ToString(CultureInfo.InvariantCulture));
		streamWriter.WriteLine(player);
		// Index 0 is not written; these loops cover indices 1–2, 1 and 1–3, matching ReadSave.
		for (int i = 1; i < 3; i++)
		{
			streamWriter.WriteLine(optionsBoolean[i]);
		}
		for (int j = 1; j < 2; j++)
		{
			streamWriter.WriteLine(optionsInt[j]);
		}
		for (int k = 1; k < 4; k++)
		{
			// Invariant culture keeps the decimal separator a dot so float.Parse in ReadSave reads
			// it back.
			streamWriter.WriteLine(Convert.ToString(options[k], CultureInfo.InvariantCulture));
		}
		for (int l = 1; l < 7; l++)
		{
			// For example, value 5 with key 7 is stored as 5 * 7 + 7 = 42. A new key is drawn on
			// each save.
			int key = UnityEngine.Random.Range(1, 1000);
			// Keys stay below 1000, so value times key fits an int for values up to two million.
			int stored = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", progress[l], key), key));
			streamWriter.WriteLine(key);
			streamWriter.WriteLine(stored);
		}
		for (int m = 1; m < 8; m++)
		{
			int key = UnityEngine.Random.Range(1, 1000);
			int stored = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", statistics[m], key), key));
			streamWriter.WriteLine(key);
			streamWriter.WriteLine(stored);
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				int key = UnityEngine.Random.Range(1, 1000);
				int stored = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", point[row * 10 + table], key), key));
				streamWriter.WriteLine(key);
				streamWriter.WriteLine(stored);
			}
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				// Dates and names are plain text lines in the same table-by-table order as the
				// scores.
				streamWriter.WriteLine(date[row * 10 + table]);
			}
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				streamWriter.WriteLine(names[row * 10 + table]);
			}
		}
		streamWriter.Flush();
		streamWriter.Close();
	}

	public static void ReadSave()
	{
		// File.OpenText throws when save.dob does not exist, so on a first run CreateSave must
		// produce the file before this method is called.
		Debug.Log("Чтение сохранения");
		using StreamReader streamReader = File.OpenText("save.dob");
		version = float.Parse(streamReader.ReadLine(), CultureInfo.InvariantCulture);
		player = streamReader.ReadLine();
		for (int i = 1; i < 3; i++)
		{
			optionsBoolean[i] = bool.Parse(streamReader.ReadLine());
		}
		for (int j = 1; j < 2; j++)
		{
			optionsInt[j] = int.Parse(streamReader.ReadLine());
		}
		for (int k = 1; k < 4; k++)
		{
			options[k] = float.Parse(streamReader.ReadLine(), CultureInfo.InvariantCulture);
		}
		for (int l = 1; l < 7; l++)
		{
			int key = int.Parse(streamReader.ReadLine());
			int stored = int.Parse(streamReader.ReadLine());
			// Decodes the pair: for 42 and 7, (42 - 7) % 7 is 0, so the value is 35 / 7 = 5. A
			// pair that does not divide evenly yields 0.
			int remainder = (stored - key) % key;
			progress[l] = ((remainder != 0) ? 0 : ((stored - key) / key));
		}
		for (int m = 1; m < 8; m++)
		{
			int key = int.Parse(streamReader.ReadLine());
			int stored = int.Parse(streamReader.ReadLine());
			int remainder = (stored - key) % key;
			statistics[m] = ((remainder != 0) ? 0 : ((stored - key) / key));
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				int key = int.Parse(streamReader.ReadLine());
				int stored = int.Parse(streamReader.ReadLine());
				int remainder = (stored - key) % key;
				point[row * 10 + table] = ((remainder != 0) ? 0 : ((stored - key) / key));
			}
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				date[row * 10 + table] = streamReader.ReadLine();
			}
		}
		for (int table = 1; table < 4; table++)
		{
			for (int row = 1; row < 12; row++)
			{
				names[row * 10 + table] = streamReader.ReadLine();
			}
		}
		streamReader.Close();
	}

	public virtual void Main()
	{
	}
}
