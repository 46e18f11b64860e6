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

	/// <summary>
	/// Writes a fresh save in the layout ReadSave expects, then loads it.
	/// </summary>
	public static void CreateSave()
	{
		Debug.Log("Создание сохранения");
		StreamWriter streamWriter = new StreamWriter("save.dob");
		streamWriter.WriteLine("1.00");
		streamWriter.WriteLine("Player");
		streamWriter.WriteLine("false");
		streamWriter.WriteLine("true");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("0.1");
		streamWriter.WriteLine("0.2");
		streamWriter.WriteLine("10.0");
		// Each number is stored as a key and key times value plus key; here every value starts at
		// 0.
		for (int i = 1; i < 7; i++)
		{
			int num = UnityEngine.Random.Range(1, 999999);
			int value = 0 * num + num;
			streamWriter.WriteLine(num);
			streamWriter.WriteLine(value);
		}
		// Seven statistics pairs follow six progress pairs.
		for (int j = 1; j < 8; j++)
		{
			int num2 = UnityEngine.Random.Range(1, 999999);
			int value2 = 0 * num2 + num2;
			streamWriter.WriteLine(num2);
			streamWriter.WriteLine(value2);
		}
		// Three tables of eleven scores each.
		for (int k = 1; k < 4; k++)
		{
			for (int l = 1; l < 12; l++)
			{
				int num3 = UnityEngine.Random.Range(1, 999999);
				int value3 = 0 * num3 + num3;
				streamWriter.WriteLine(num3);
				streamWriter.WriteLine(value3);
			}
		}
		// Dates and names follow in the same table-then-row order.
		for (int m = 1; m < 4; m++)
		{
			for (int n = 1; n < 12; n++)
			{
				streamWriter.WriteLine("00/00/0000");
			}
		}
		for (int num4 = 1; num4 < 4; num4++)
		{
			for (int num5 = 1; num5 < 12; num5++)
			{
				streamWriter.WriteLine("-");
			}
		}
		streamWriter.Flush();
		streamWriter.Close();
		ReadSave();
	}

	public static void WriteSave()
	{
		Debug.Log("Запись сохранения");
		// One bubble pass per table moves larger scores toward row 1; the index is row times 10
		// plus table.
		int num = 3;
		while (num > 0)
		{
			int num2 = 11;
			while (num2 > 1)
			{
				// A single pass places only the highest score first; lower rows may stay unsorted.
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", point[num2 * 10 + num], point[num2 * 10 + num - 10])))
				{
					object obj = point[num2 * 10 + num];
					point[num2 * 10 + num] = point[num2 * 10 + num - 10];
					point[num2 * 10 + num - 10] = obj;
					// Names and dates move with their score to keep rows aligned.
					object obj2 = names[num2 * 10 + num];
					names[num2 * 10 + num] = names[num2 * 10 + num - 10];
					names[num2 * 10 + num - 10] = obj2;
					object obj3 = date[num2 * 10 + num];
					date[num2 * 10 + num] = date[num2 * 10 + num - 10];
					date[num2 * 10 + num - 10] = obj3;
				}
				num2--;
			}
			num--;
		}
		StreamWriter streamWriter = new StreamWriter("save.dob");
		streamWriter.WriteLine(version.ToString(CultureInfo.InvariantCulture));
		streamWriter.WriteLine(player);
		// Slots start at 1; slot 0 is never written or read.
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
			streamWriter.WriteLine(Convert.ToString(options[k], CultureInfo.InvariantCulture));
		}
		for (int l = 1; l < 7; l++)
		{
			// A new random key each save; e.g. value 4 with key 10 stores 10 and 50.
			int num3 = UnityEngine.Random.Range(1, 1000);
			// Keys stay below 1000, so value times key fits an int for values up to two million.
			int value = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", progress[l], num3), num3));
			streamWriter.WriteLine(num3);
			streamWriter.WriteLine(value);
		}
		for (int m = 1; m < 8; m++)
		{
			int num4 = UnityEngine.Random.Range(1, 1000);
			int value2 = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", statistics[m], num4), num4));
			streamWriter.WriteLine(num4);
			streamWriter.WriteLine(value2);
		}
		for (int n = 1; n < 4; n++)
		{
			for (int num5 = 1; num5 < 12; num5++)
			{
				int num6 = UnityEngine.Random.Range(1, 1000);
				int value3 = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", point[num5 * 10 + n], num6), num6));
				streamWriter.WriteLine(num6);
				streamWriter.WriteLine(value3);
			}
		}
		for (int num7 = 1; num7 < 4; num7++)
		{
			for (int num8 = 1; num8 < 12; num8++)
			{
				streamWriter.WriteLine(date[num8 * 10 + num7]);
			}
		}
		for (int num9 = 1; num9 < 4; num9++)
		{
			for (int num10 = 1; num10 < 12; num10++)
			{
				streamWriter.WriteLine(names[num10 * 10 + num9]);
			}
		}
		streamWriter.Flush();
		streamWriter.Close();
	}

	/// <summary>
	/// Lines must be read in exactly the order WriteSave writes them.
	/// </summary>
	public static void ReadSave()
	{
		Debug.Log("Чтение сохранения");
		using StreamReader streamReader = File.OpenText("save.dob");
		// Invariant culture keeps the decimal point the same across locales.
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
			int num = int.Parse(streamReader.ReadLine());
			int num2 = int.Parse(streamReader.ReadLine());
			// Decodes (stored minus key) divided by key; a remainder means a tampered pair and
			// yields 0.
			int num3 = (num2 - num) % num;
			progress[l] = ((num3 != 0) ? 0 : ((num2 - num) / num));
		}
		for (int m = 1; m < 8; m++)
		{
			int num4 = int.Parse(streamReader.ReadLine());
			int num5 = int.Parse(streamReader.ReadLine());
			int num6 = (num5 - num4) % num4;
			statistics[m] = ((num6 != 0) ? 0 : ((num5 - num4) / num4));
		}
		for (int n = 1; n < 4; n++)
		{
			for (int num7 = 1; num7 < 12; num7++)
			{
				// A key of 0 would make the remainder throw, since keys are written as at least 1.
				int num8 = int.Parse(streamReader.ReadLine());
				int num9 = int.Parse(streamReader.ReadLine());
				int num10 = (num9 - num8) % num8;
				// Scores go back to row times 10 plus table, matching WriteSave.
				point[num7 * 10 + n] = ((num10 != 0) ? 0 : ((num9 - num8) / num8));
			}
		}
		for (int num11 = 1; num11 < 4; num11++)
		{
			for (int num12 = 1; num12 < 12; num12++)
			{
				date[num12 * 10 + num11] = streamReader.ReadLine();
			}
		}
		for (int num13 = 1; num13 < 4; num13++)
		{
			for (int num14 = 1; num14 < 12; num14++)
			{
				names[num14 * 10 + num13] = streamReader.ReadLine();
			}
		}
		streamReader.Close();
	}

	public virtual void Main()
	{
	}
}
