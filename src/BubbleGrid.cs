using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bubbles of the board by cell. A cell outside the grid, or whose bubble was destroyed
/// elsewhere, reads as empty.
/// </summary>
public class BubbleGrid : MonoBehaviour
{
	private Bubble[,] _bubbles = new Bubble[G.rows, G.cols];

	/// <summary>
	/// Destroys the bubbles left on the board and empties every cell.
	/// </summary>
	public void Reset()
	{
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				if (_bubbles[row, col] != null)
				{
					Destroy(_bubbles[row, col].gameObject);
				}
				_bubbles[row, col] = null;
			}
		}
	}

	public void Set(int row, int col, Bubble bubble)
	{
		_bubbles[row, col] = bubble;
	}

	public void Set(Index index, Bubble bubble)
	{
		Set(index.row, index.col, bubble);
	}

	public Bubble Get(int row, int col)
	{
		if (row < 0 || row >= G.rows || col < 0 || col >= G.cols || _bubbles[row, col] == null)
		{
			return null;
		}
		return _bubbles[row, col];
	}

	public Bubble Get(Index index)
	{
		return Get(index.row, index.col);
	}

	/// <summary>
	/// Empties the cell; the bubble itself is left to its fall.
	/// </summary>
	public void Remove(Index index)
	{
		_bubbles[index.row, index.col] = null;
	}

	public int Count
	{
		get { return All().Count; }
	}

	/// <summary>
	/// The lowest occupied row, -1 for an empty board.
	/// </summary>
	public int MaxRow
	{
		get
		{
			for (int row = G.rows - 1; row >= 0; row--)
			{
				for (int col = 0; col < G.cols; col++)
				{
					if (Get(row, col) != null)
					{
						return row;
					}
				}
			}
			return -1;
		}
	}

	/// <summary>
	/// Moves every bubble to its cell after the ceiling moved.
	/// </summary>
	public void Recalculate(LBRect rect)
	{
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				Bubble bubble = Get(row, col);
				if (bubble != null)
				{
					bubble.transform.position = Misc.IndexToPosition(rect, new Index(row, col), bubble.transform.position.z);
				}
			}
		}
	}

	public List<Bubble.Type> GetAllUniqueTypes()
	{
		List<Bubble.Type> types = new List<Bubble.Type>();
		foreach (Bubble bubble in All())
		{
			if (!types.Contains(bubble.type))
			{
				types.Add(bubble.type);
			}
		}
		return types;
	}

	public List<Bubble> GetSameObj(Bubble.Type type)
	{
		return All().FindAll(bubble => bubble.type == type);
	}

	/// <summary>
	/// The other bubbles of the cell's row.
	/// </summary>
	public List<Bubble> GetRowElements(Index index)
	{
		List<Bubble> result = new List<Bubble>();
		for (int col = 0; col < G.cols; col++)
		{
			if (col != index.col && Get(index.row, col) != null)
			{
				result.Add(Get(index.row, col));
			}
		}
		return result;
	}

	/// <summary>
	/// The other bubbles of the cell's column.
	/// </summary>
	public List<Bubble> GetColomElements(Index index)
	{
		List<Bubble> result = new List<Bubble>();
		for (int row = 0; row < G.rows; row++)
		{
			if (row != index.row && Get(row, index.col) != null)
			{
				result.Add(Get(row, index.col));
			}
		}
		return result;
	}

	private List<Bubble> All()
	{
		List<Bubble> result = new List<Bubble>();
		for (int row = 0; row < G.rows; row++)
		{
			for (int col = 0; col < G.cols; col++)
			{
				if (Get(row, col) != null)
				{
					result.Add(Get(row, col));
				}
			}
		}
		return result;
	}
}
