using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level layouts of Resources/levels: a line with the level's number, then one line a row.
/// </summary>
public class Levels : MonoBehaviour
{
	public int current;
	private Dictionary<int, LevelData> _levels = new Dictionary<int, LevelData>();

	public void Load()
	{
		_levels.Clear();
		TextAsset file = Resources.Load("levels") as TextAsset;
		string[] lines = file.text.Replace("\r", "").Split('\n');
		for (int i = 0; i + G.rows < lines.Length; i++)
		{
			int number;
			if (int.TryParse(lines[i], out number))
			{
				LevelData level = new LevelData();
				for (int row = 0; row < G.rows; row++)
				{
					for (int col = 0; col < G.cols; col++)
					{
						level.data[row, col] = lines[i + 1 + row][col];
					}
				}
				_levels[number] = level;
				i += G.rows;
			}
		}
	}

	/// <summary>
	/// The layout of level i, or null where there is none.
	/// </summary>
	public LevelData GetLevel(int i)
	{
		LevelData level;
		return _levels.TryGetValue(i, out level) ? level : null;
	}
}
